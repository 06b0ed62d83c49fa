/*
 * Maps one XML element of type MO_CONFIGURATION-VALUE_T to and from an object, adding a CONFIGURED
 * flag, two repeatable V_VF_T lists and a CONFIGURED-BY reference to the value data held in the
 * base class. ToXml writes the opening tag with its CONFIGURED and ID-REF attributes, then the
 * child elements in a fixed order, then the closing tag. FromXml reads the two attributes in any
 * order and requires both. It then reads the children in that same fixed order by comparing
 * characters directly in the scanner buffer, each comparison guarded by an Ensure call. While it
 * reads the children, the scanner's tag stack holds the name of the element being read.
 */
using System.Collections.Generic;
using XmlHelper;

namespace MELRELOR
{
    /// <summary>
    /// Inherits ID-REF, VALUES-CODED, VALUES-PHYS and DATASPACE storage from
    /// MO_CONFIGURATION_BASE_VALUE_T and adds the members below, each with a plain get/set
    /// property.
    /// </summary>
    public class MO_CONFIGURATION_VALUE_T : MO_CONFIGURATION_BASE_VALUE_T
    {
        /// <summary>
        /// Always written as an attribute, even when false, because FromXml rejects an element that
        /// lacks it.
        /// </summary>
        protected bool m_CONFIGURED = false;
        /// <summary>
        /// Stays null until FromXml meets the first ARRAYSIZE element; a null list makes ToXml
        /// write no ARRAYSIZE elements at all.
        /// </summary>
        protected List<V_VF_T> m_ARRAYSIZE = null;
        /// <summary>
        /// Filled and written the same way as ARRAYSIZE, with the element name MAX-AXIS-POINTS.
        /// </summary>
        protected List<V_VF_T> m_MAX_AXIS_POINTS = null;
        /// <summary>
        /// FromXml may store any of the types listed in its xsi:type switch here, all held through
        /// the DDX_REF_T field type.
        /// </summary>
        protected DDX_REF_T m_CONFIGURED_BY = null;

        public bool CONFIGURED { get => m_CONFIGURED; set => m_CONFIGURED = value; }
        public List<V_VF_T> ARRAYSIZE { get => m_ARRAYSIZE; set => m_ARRAYSIZE = value; }
        public List<V_VF_T> MAX_AXIS_POINTS { get => m_MAX_AXIS_POINTS; set => m_MAX_AXIS_POINTS = value; }
        public DDX_REF_T CONFIGURED_BY { get => m_CONFIGURED_BY; set => m_CONFIGURED_BY = value; }

        /// <summary>
        /// sTag is the element name to write and sType is the type the caller expects at that
        /// position; the output must keep the child order that FromXml reads.
        /// </summary>
        internal override void ToXml(XmlStreamWriter sbXml, string sTag, string sType)
        {
            // Reserves room for everything up to and including the opening tag's line end in one
            // step. For example, sTag "VALUE" with a 10-char ID-REF reserves 5+5+14+30+10+80+24+12
            // = 180 chars.
            sbXml.Ensure((uint)(5 + sTag.Length + 14 + 30 + 10 + (m_ID_REF != null ? m_ID_REF.Length * 8 : 0) + 24 + 12));      // Just ensure here is enough space, no checking later on! + 12 is space for further surrounding characters in function itself
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // When the caller expects a different (base) type, the xsi:type attribute tells a
            // reader to parse this element as MO_CONFIGURATION-VALUE_T.
            if (sType != "MO_CONFIGURATION-VALUE_T")
                sbXml.InternalAppend(" xsi:type=\"MO_CONFIGURATION-VALUE_T\"");
            sbXml.InternalAppend(" CONFIGURED=\"");
            if (m_CONFIGURED)
                sbXml.InternalAppend("true");
            else
                sbXml.InternalAppend("false");
            sbXml.InternalAppend('"');
            sbXml.InternalAppend(" ID-REF=\"");
            // EncodeAppend writes the ID-REF value, unlike the fixed text around it, which goes
            // through InternalAppend.
            sbXml.EncodeAppend(m_ID_REF);
            sbXml.InternalAppend('"');
            // The opening tag is never self-closed, so a closing tag is written even when no child
            // elements follow.
            sbXml.InternalAppend('>', '\r', '\n');

            // Elements
            if (m_VALUES_CODED != null)
                m_VALUES_CODED.ToXml(sbXml, "VALUES-CODED");
            // Child order here (VALUES-CODED, VALUES-PHYS, DATASPACE, ARRAYSIZE, MAX-AXIS-POINTS,
            // CONFIGURED-BY) must match FromXml, which checks for each name only once and in this
            // sequence.
            if (m_VALUES_PHYS != null)
                m_VALUES_PHYS.ToXml(sbXml, "VALUES-PHYS");
            if (m_DATASPACE != null)
                m_DATASPACE.ToXml(sbXml, "DATASPACE");
            // Each list entry becomes its own ARRAYSIZE element; null entries are skipped, so an
            // all-null list writes nothing.
            if (m_ARRAYSIZE != null)
                foreach (V_VF_T o in m_ARRAYSIZE)
                    if (o != null)
                        o.ToXml(sbXml, "ARRAYSIZE");
            if (m_MAX_AXIS_POINTS != null)
                foreach (V_VF_T o in m_MAX_AXIS_POINTS)
                    if (o != null)
                        o.ToXml(sbXml, "MAX-AXIS-POINTS");
            // Passes "DDX_REF_T" as the expected type, the same default type FromXml uses when it
            // reads CONFIGURED-BY.
            if (m_CONFIGURED_BY != null)
                m_CONFIGURED_BY.ToXml(sbXml, "CONFIGURED-BY", "DDX_REF_T");

            // Finish
            sbXml.Ensure((uint)(5 + sTag.Length));
            // The space for the closing tag is reserved separately, because the child writers in
            // between have used up the earlier reservation.
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }
        /// <summary>
        /// Expects the scanner to sit just after the element name of the opening tag, and returns a
        /// new object. bScanEndTag comes back false when the tag was self-closed, telling the
        /// caller there is no end tag to consume.
        /// </summary>
        internal static unsafe MO_CONFIGURATION_VALUE_T FromXml(XmlScanner s, out bool bScanEndTag)
        {
            // Despite its name, this flag records only whether the CONFIGURED attribute has been
            // seen.
            bool bClassAttrAlreadyDefined = false;
            bool bID_REFSet = false;

            MO_CONFIGURATION_VALUE_T o = new MO_CONFIGURATION_VALUE_T();

            // Extract Attributes
            for (; ; )
            {
                // Each loop pass handles one attribute: skip whitespace, then match a known name
                // or a tag end, or skip an unknown attribute.
                s.SkipWhitespace();
                // 11 is the length of "CONFIGURED=", the longest prefix compared below, so every
                // indexed read in this pass stays within the buffer.
                s.Ensure(11);
                // Records which attribute is being matched; it is reassigned for ID-REF and
                // cleared after the loop.
                s.m_sCurAttr = "CONFIGURED";
                if (s.m_aw[s.m_dwIdx] == 'C' && s.m_aw[s.m_dwIdx + 1u] == 'O' && s.m_aw[s.m_dwIdx + 2u] == 'N' &&
                    s.m_aw[s.m_dwIdx + 3u] == 'F' && s.m_aw[s.m_dwIdx + 4u] == 'I' && s.m_aw[s.m_dwIdx + 5u] == 'G' &&
                    s.m_aw[s.m_dwIdx + 6u] == 'U' && s.m_aw[s.m_dwIdx + 7u] == 'R' && s.m_aw[s.m_dwIdx + 8u] == 'E' &&
                    s.m_aw[s.m_dwIdx + 9u] == 'D' && s.m_aw[s.m_dwIdx + 10u] == '=')
                {
                    s.m_dwIdx += 11u;  // Skip Attribute
                    // A second CONFIGURED attribute throws AttributeAlreadyDefined instead of
                    // overwriting the first value.
                    if (bClassAttrAlreadyDefined)
                        throw new XmlScanException(Error.AttributeAlreadyDefined, "CONFIGURED");
                    o.m_CONFIGURED = s.GetAttrBoolean();
                    bClassAttrAlreadyDefined = true;
                }
                else
                {
                    // "ID-REF=" is 7 chars, already covered by the Ensure(11) above.
                    s.m_sCurAttr = "ID-REF";
                    if (s.m_aw[s.m_dwIdx] == 'I' && s.m_aw[s.m_dwIdx + 1u] == 'D' && s.m_aw[s.m_dwIdx + 2u] == '-' &&
                        s.m_aw[s.m_dwIdx + 3u] == 'R' && s.m_aw[s.m_dwIdx + 4u] == 'E' && s.m_aw[s.m_dwIdx + 5u] == 'F' &&
                        s.m_aw[s.m_dwIdx + 6u] == '=')
                    {
                        // Advances past "ID-REF=", leaving the scanner at the value that
                        // GetAttrString reads.
                        s.m_dwIdx += 7u;  // Skip Attribute
                        // A repeated ID-REF attribute likewise throws rather than replacing the
                        // stored value.
                        if (bID_REFSet)
                            throw new XmlScanException(Error.AttributeAlreadyDefined, "ID-REF");
                        o.m_ID_REF = s.GetAttrString();
                        bID_REFSet = true;
                    }
                    else if (s.m_aw[s.m_dwIdx] == '>' || (s.m_aw[s.m_dwIdx] == '/' && s.m_aw[s.m_dwIdx + 1u] == '>'))
                        break;
                    else
                        s.SkipAttribute();     // If we don't know it, skip it :)
                }
            }
            // Both required attributes must be present. For example, an element with CONFIGURED
            // but no ID-REF leaves bID_REFSet false and throws MissingAttributeInClass.
            s.m_sCurAttr = null;
            if (!(bClassAttrAlreadyDefined & bID_REFSet))
                throw new XmlScanException(Error.MissingAttributeInClass, "MO_CONFIGURATION-VALUE_T");

            // Check for short-closed tag
            bScanEndTag = true;
            // A plain '>' means child elements may follow. Otherwise bCloseTag decides, and a
            // false result skips all child parsing below.
            if (s.m_aw[s.m_dwIdx] == '>')
                s.m_dwIdx++;
            else
                bScanEndTag = s.bCloseTag();
            // Whitespace after the tag is skipped so the child name checks can start right at a
            // '<'.
            s.SkipWhitespace();

            // Extract Elements
            if (bScanEndTag)
            {
                // Pushes the first child name onto the tag stack. Later steps overwrite this top
                // slot rather than growing the stack.
                s.m_nTOS += 1; s.m_asTagStack[s.m_nTOS] = "VALUES-CODED";
                // 14 covers "<VALUES-CODED" (13 chars) plus the following char that bIsEndOfName
                // checks, which keeps a longer name with the same prefix from matching.
                s.Ensure(14);
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1u] == 'V' && s.m_aw[s.m_dwIdx + 2u] == 'A' &&
                    s.m_aw[s.m_dwIdx + 3u] == 'L' && s.m_aw[s.m_dwIdx + 4u] == 'U' && s.m_aw[s.m_dwIdx + 5u] == 'E' &&
                    s.m_aw[s.m_dwIdx + 6u] == 'S' && s.m_aw[s.m_dwIdx + 7u] == '-' && s.m_aw[s.m_dwIdx + 8u] == 'C' &&
                    s.m_aw[s.m_dwIdx + 9u] == 'O' && s.m_aw[s.m_dwIdx + 10u] == 'D' && s.m_aw[s.m_dwIdx + 11u] == 'E' &&
                    s.m_aw[s.m_dwIdx + 12u] == 'D' && s.bIsEndOfName(13u))
                {
                    // Skips past "<VALUES-CODED" so the child parser starts at its attributes.
                    s.m_dwIdx += 13u;
                    o.m_VALUES_CODED = VALUES_CODED_T.FromXml(s, out bool bElemScanEndTag);
                    if (bElemScanEndTag)
                    {
                        // 15 covers "</VALUES-CODED" (14 chars) plus the char tested for '>' just
                        // after it.
                        s.Ensure(15);
                        if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 1u] != '/' || s.m_aw[s.m_dwIdx + 2u] != 'V' ||
                            s.m_aw[s.m_dwIdx + 3u] != 'A' || s.m_aw[s.m_dwIdx + 4u] != 'L' || s.m_aw[s.m_dwIdx + 5u] != 'U' ||
                            s.m_aw[s.m_dwIdx + 6u] != 'E' || s.m_aw[s.m_dwIdx + 7u] != 'S' || s.m_aw[s.m_dwIdx + 8u] != '-' ||
                            s.m_aw[s.m_dwIdx + 9u] != 'C' || s.m_aw[s.m_dwIdx + 10u] != 'O' || s.m_aw[s.m_dwIdx + 11u] != 'D' ||
                            s.m_aw[s.m_dwIdx + 12u] != 'E' || s.m_aw[s.m_dwIdx + 13u] != 'D')
                            s.SkipUnknownElements("VALUES-CODED");
                        // 14 is the length of "</VALUES-CODED".
                        s.m_dwIdx += 14u;    // Skip whole tag
                        // A '>' right after the name is consumed directly; anything else is
                        // handled by CloseTag.
                        if (s.m_aw[s.m_dwIdx] == '>')
                            s.m_dwIdx++;   // Skip Tag
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                        s.SkipWhitespace();
                }
                // Decrementing and then incrementing replaces the top stack entry, so the depth
                // stays one above the parent element.
                s.m_nTOS -= 1; s.m_nTOS += 1; s.m_asTagStack[s.m_nTOS] = "VALUES-PHYS";
                // 13 = "<VALUES-PHYS" (12 chars) plus one end-of-name char; the end-tag check
                // below needs 14 for the same reason.
                s.Ensure(13);
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1u] == 'V' && s.m_aw[s.m_dwIdx + 2u] == 'A' &&
                    s.m_aw[s.m_dwIdx + 3u] == 'L' && s.m_aw[s.m_dwIdx + 4u] == 'U' && s.m_aw[s.m_dwIdx + 5u] == 'E' &&
                    s.m_aw[s.m_dwIdx + 6u] == 'S' && s.m_aw[s.m_dwIdx + 7u] == '-' && s.m_aw[s.m_dwIdx + 8u] == 'P' &&
                    s.m_aw[s.m_dwIdx + 9u] == 'H' && s.m_aw[s.m_dwIdx + 10u] == 'Y' && s.m_aw[s.m_dwIdx + 11u] == 'S' &&
                    s.bIsEndOfName(12u))
                {
                    s.m_dwIdx += 12u;
                    o.m_VALUES_PHYS = VALUES_PHYS_T.FromXml(s, out bool bElemScanEndTag);
                    if (bElemScanEndTag)
                    {
                        s.Ensure(14);
                        if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 1u] != '/' || s.m_aw[s.m_dwIdx + 2u] != 'V' ||
                            s.m_aw[s.m_dwIdx + 3u] != 'A' || s.m_aw[s.m_dwIdx + 4u] != 'L' || s.m_aw[s.m_dwIdx + 5u] != 'U' ||
                            s.m_aw[s.m_dwIdx + 6u] != 'E' || s.m_aw[s.m_dwIdx + 7u] != 'S' || s.m_aw[s.m_dwIdx + 8u] != '-' ||
                            s.m_aw[s.m_dwIdx + 9u] != 'P' || s.m_aw[s.m_dwIdx + 10u] != 'H' || s.m_aw[s.m_dwIdx + 11u] != 'Y' ||
                            s.m_aw[s.m_dwIdx + 12u] != 'S')
                            s.SkipUnknownElements("VALUES-PHYS");
                        s.m_dwIdx += 13u;    // Skip whole tag
                        if (s.m_aw[s.m_dwIdx] == '>')
                            s.m_dwIdx++;   // Skip Tag
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                        s.SkipWhitespace();
                }
                // Each optional child is checked only once, so a child that appears out of the
                // written order is not read here and is left at the scanner position for the
                // caller.
                s.m_nTOS -= 1; s.m_nTOS += 1; s.m_asTagStack[s.m_nTOS] = "DATASPACE";
                // 11 = "<DATASPACE" (10 chars) plus one end-of-name char.
                s.Ensure(11);
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1u] == 'D' && s.m_aw[s.m_dwIdx + 2u] == 'A' &&
                    s.m_aw[s.m_dwIdx + 3u] == 'T' && s.m_aw[s.m_dwIdx + 4u] == 'A' && s.m_aw[s.m_dwIdx + 5u] == 'S' &&
                    s.m_aw[s.m_dwIdx + 6u] == 'P' && s.m_aw[s.m_dwIdx + 7u] == 'A' && s.m_aw[s.m_dwIdx + 8u] == 'C' &&
                    s.m_aw[s.m_dwIdx + 9u] == 'E' && s.bIsEndOfName(10u))
                {
                    s.m_dwIdx += 10u;
                    o.m_DATASPACE = MO_DATASPACE_T.FromXml(s, out bool bElemScanEndTag);
                    if (bElemScanEndTag)
                    {
                        s.Ensure(12);
                        if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 1u] != '/' || s.m_aw[s.m_dwIdx + 2u] != 'D' ||
                            s.m_aw[s.m_dwIdx + 3u] != 'A' || s.m_aw[s.m_dwIdx + 4u] != 'T' || s.m_aw[s.m_dwIdx + 5u] != 'A' ||
                            s.m_aw[s.m_dwIdx + 6u] != 'S' || s.m_aw[s.m_dwIdx + 7u] != 'P' || s.m_aw[s.m_dwIdx + 8u] != 'A' ||
                            s.m_aw[s.m_dwIdx + 9u] != 'C' || s.m_aw[s.m_dwIdx + 10u] != 'E')
                            s.SkipUnknownElements("DATASPACE");
                        s.m_dwIdx += 11u;    // Skip whole tag
                        if (s.m_aw[s.m_dwIdx] == '>')
                            s.m_dwIdx++;   // Skip Tag
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                        s.SkipWhitespace();
                }
                // ARRAYSIZE may repeat, so the loop below keeps parsing until the next element has
                // a different name; with zero occurrences the list stays null.
                s.m_nTOS -= 1; s.m_nTOS += 1; s.m_asTagStack[s.m_nTOS] = "ARRAYSIZE";
                while (true)
                {
                    // 11 = "<ARRAYSIZE" plus its end-of-name char.
                    s.Ensure(11);
                    if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 1u] != 'A' || s.m_aw[s.m_dwIdx + 2u] != 'R' ||
                        s.m_aw[s.m_dwIdx + 3u] != 'R' || s.m_aw[s.m_dwIdx + 4u] != 'A' || s.m_aw[s.m_dwIdx + 5u] != 'Y' ||
                        s.m_aw[s.m_dwIdx + 6u] != 'S' || s.m_aw[s.m_dwIdx + 7u] != 'I' || s.m_aw[s.m_dwIdx + 8u] != 'Z' ||
                        s.m_aw[s.m_dwIdx + 9u] != 'E' || !s.bIsEndOfName(10u))
                        break;
                    s.m_dwIdx += 10u;
                    // The list is created on the first match only, so the null-versus-empty
                    // distinction that ToXml relies on is kept.
                    o.m_ARRAYSIZE = o.m_ARRAYSIZE ?? new List<V_VF_T>();
                    o.m_ARRAYSIZE.Add(V_VF_T.FromXml(s, out bool bElemScanEndTag));
                    if (bElemScanEndTag)
                    {
                        s.Ensure(12);
                        if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 1u] != '/' || s.m_aw[s.m_dwIdx + 2u] != 'A' ||
                            s.m_aw[s.m_dwIdx + 3u] != 'R' || s.m_aw[s.m_dwIdx + 4u] != 'R' || s.m_aw[s.m_dwIdx + 5u] != 'A' ||
                            s.m_aw[s.m_dwIdx + 6u] != 'Y' || s.m_aw[s.m_dwIdx + 7u] != 'S' || s.m_aw[s.m_dwIdx + 8u] != 'I' ||
                            s.m_aw[s.m_dwIdx + 9u] != 'Z' || s.m_aw[s.m_dwIdx + 10u] != 'E')
                            s.SkipUnknownElements("ARRAYSIZE");
                        // 11 is the length of "</ARRAYSIZE".
                        s.m_dwIdx += 11u;    // Skip whole tag
                        if (s.m_aw[s.m_dwIdx] == '>')
                            s.m_dwIdx++;   // Skip Tag
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                        s.SkipWhitespace();
                }
                // Shrinks the list's capacity to its count once all entries are read; with no
                // entries it stays null.
                o.m_ARRAYSIZE?.TrimExcess();     // Save a little bit of space
                // MAX-AXIS-POINTS is read with the same loop pattern as ARRAYSIZE, into its own
                // lazily created list.
                s.m_nTOS -= 1; s.m_nTOS += 1; s.m_asTagStack[s.m_nTOS] = "MAX-AXIS-POINTS";
                while (true)
                {
                    // 17 = "<MAX-AXIS-POINTS" (16 chars) plus the end-of-name char.
                    s.Ensure(17);
                    if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 1u] != 'M' || s.m_aw[s.m_dwIdx + 2u] != 'A' ||
                        s.m_aw[s.m_dwIdx + 3u] != 'X' || s.m_aw[s.m_dwIdx + 4u] != '-' || s.m_aw[s.m_dwIdx + 5u] != 'A' ||
                        s.m_aw[s.m_dwIdx + 6u] != 'X' || s.m_aw[s.m_dwIdx + 7u] != 'I' || s.m_aw[s.m_dwIdx + 8u] != 'S' ||
                        s.m_aw[s.m_dwIdx + 9u] != '-' || s.m_aw[s.m_dwIdx + 10u] != 'P' || s.m_aw[s.m_dwIdx + 11u] != 'O' ||
                        s.m_aw[s.m_dwIdx + 12u] != 'I' || s.m_aw[s.m_dwIdx + 13u] != 'N' || s.m_aw[s.m_dwIdx + 14u] != 'T' ||
                        s.m_aw[s.m_dwIdx + 15u] != 'S' || !s.bIsEndOfName(16u))
                        break;
                    s.m_dwIdx += 16u;
                    o.m_MAX_AXIS_POINTS = o.m_MAX_AXIS_POINTS ?? new List<V_VF_T>();
                    o.m_MAX_AXIS_POINTS.Add(V_VF_T.FromXml(s, out bool bElemScanEndTag));
                    if (bElemScanEndTag)
                    {
                        s.Ensure(18);
                        if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 1u] != '/' || s.m_aw[s.m_dwIdx + 2u] != 'M' ||
                            s.m_aw[s.m_dwIdx + 3u] != 'A' || s.m_aw[s.m_dwIdx + 4u] != 'X' || s.m_aw[s.m_dwIdx + 5u] != '-' ||
                            s.m_aw[s.m_dwIdx + 6u] != 'A' || s.m_aw[s.m_dwIdx + 7u] != 'X' || s.m_aw[s.m_dwIdx + 8u] != 'I' ||
                            s.m_aw[s.m_dwIdx + 9u] != 'S' || s.m_aw[s.m_dwIdx + 10u] != '-' || s.m_aw[s.m_dwIdx + 11u] != 'P' ||
                            s.m_aw[s.m_dwIdx + 12u] != 'O' || s.m_aw[s.m_dwIdx + 13u] != 'I' || s.m_aw[s.m_dwIdx + 14u] != 'N' ||
                            s.m_aw[s.m_dwIdx + 15u] != 'T' || s.m_aw[s.m_dwIdx + 16u] != 'S')
                            s.SkipUnknownElements("MAX-AXIS-POINTS");
                        // 17 is the length of "</MAX-AXIS-POINTS".
                        s.m_dwIdx += 17u;    // Skip whole tag
                        if (s.m_aw[s.m_dwIdx] == '>')
                            s.m_dwIdx++;   // Skip Tag
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                        s.SkipWhitespace();
                }
                o.m_MAX_AXIS_POINTS?.TrimExcess();     // Save a little bit of space
                // The last optional child, CONFIGURED-BY, may be any of several types chosen by
                // xsi:type.
                s.m_nTOS -= 1; s.m_nTOS += 1; s.m_asTagStack[s.m_nTOS] = "CONFIGURED-BY";
                // 15 = "<CONFIGURED-BY" (14 chars) plus the end-of-name char.
                s.Ensure(15);
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1u] == 'C' && s.m_aw[s.m_dwIdx + 2u] == 'O' &&
                    s.m_aw[s.m_dwIdx + 3u] == 'N' && s.m_aw[s.m_dwIdx + 4u] == 'F' && s.m_aw[s.m_dwIdx + 5u] == 'I' &&
                    s.m_aw[s.m_dwIdx + 6u] == 'G' && s.m_aw[s.m_dwIdx + 7u] == 'U' && s.m_aw[s.m_dwIdx + 8u] == 'R' &&
                    s.m_aw[s.m_dwIdx + 9u] == 'E' && s.m_aw[s.m_dwIdx + 10u] == 'D' && s.m_aw[s.m_dwIdx + 11u] == '-' &&
                    s.m_aw[s.m_dwIdx + 12u] == 'B' && s.m_aw[s.m_dwIdx + 13u] == 'Y' && s.bIsEndOfName(14u))
                {
                    s.m_dwIdx += 14u;
                    // Starts true, so if GetXmlType returns a name that matches no case below,
                    // nothing is assigned and the end tag is still expected.
                    bool bSubClass = true;
                    // GetXmlType is given "DDX_REF_T" as the default and a list of accepted type
                    // names; the returned name picks which FromXml reads the element.
                    switch (s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T))
                    {
                        case "DDX_REF_T": o.m_CONFIGURED_BY = DDX_REF_T.FromXml(s, out bSubClass); break;
                        case "MO_CT_T": o.m_CONFIGURED_BY = MO_CT_T.FromXml(s, out bSubClass); break;
                        case "MO_STRUCT-INSTANCE-MEMBER-DATA_T": o.m_CONFIGURED_BY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bSubClass); break;
                        case "MO_ACTION-MEMBER-T": o.m_CONFIGURED_BY = MO_ACTION_MEMBER_T.FromXml(s, out bSubClass); break;
                        case "MO_CNT-ELEM-REF_T": o.m_CONFIGURED_BY = MO_CNT_ELEM_REF_T.FromXml(s, out bSubClass); break;
                        case "MO_CIP-CONFIGURATION_T": o.m_CONFIGURED_BY = MO_CIP_CONFIGURATION_T.FromXml(s, out bSubClass); break;
                        case "MO_CONFIGURATION-BASE-VALUE_T": o.m_CONFIGURED_BY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSubClass); break;
                        case "MO_DATA-VARIANT-CONFIG_T": o.m_CONFIGURED_BY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSubClass); break;
                        case "MO_DATA-VARIANT_T": o.m_CONFIGURED_BY = MO_DATA_VARIANT_T.FromXml(s, out bSubClass); break;
                        case "MO_CRITERION-VALUE_T": o.m_CONFIGURED_BY = MO_CRITERION_VALUE_T.FromXml(s, out bSubClass); break;
                        case "MO_ENUM-TYPE-REF_T": o.m_CONFIGURED_BY = MO_ENUM_TYPE_REF_T.FromXml(s, out bSubClass); break;
                        case "CONNECTION-POINT-REF_T": o.m_CONFIGURED_BY = CONNECTION_POINT_REF_T.FromXml(s, out bSubClass); break;
                        case "RASTER-SETUP_T": o.m_CONFIGURED_BY = RASTER_SETUP_T.FromXml(s, out bSubClass); break;
                    }
                    // bSubClass here holds the chosen parser's end-tag flag: true means a closing
                    // "</CONFIGURED-BY" tag must still be consumed.
                    if (bSubClass)
                    {
                        s.Ensure(16);
                        if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 1u] != '/' || s.m_aw[s.m_dwIdx + 2u] != 'C' ||
                            s.m_aw[s.m_dwIdx + 3u] != 'O' || s.m_aw[s.m_dwIdx + 4u] != 'N' || s.m_aw[s.m_dwIdx + 5u] != 'F' ||
                            s.m_aw[s.m_dwIdx + 6u] != 'I' || s.m_aw[s.m_dwIdx + 7u] != 'G' || s.m_aw[s.m_dwIdx + 8u] != 'U' ||
                            s.m_aw[s.m_dwIdx + 9u] != 'R' || s.m_aw[s.m_dwIdx + 10u] != 'E' || s.m_aw[s.m_dwIdx + 11u] != 'D' ||
                            s.m_aw[s.m_dwIdx + 12u] != '-' || s.m_aw[s.m_dwIdx + 13u] != 'B' || s.m_aw[s.m_dwIdx + 14u] != 'Y')
                            s.SkipUnknownElements("CONFIGURED-BY");
                        // 15 is the length of "</CONFIGURED-BY".
                        s.m_dwIdx += 15u;    // Skip whole tag
                        if (s.m_aw[s.m_dwIdx] == '>')
                            s.m_dwIdx++;   // Skip Tag
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                        s.SkipWhitespace();
                }
                // Undoes the single push made at the start of child parsing. A self-closed element
                // pushes nothing and pops nothing.
                s.m_nTOS -= 1; // Pop
            }
            // Fields whose elements were absent keep their defaults: false for CONFIGURED when not
            // set, null for the lists and references.
            return o;
        }
    }
}
