/*
 * Holds one record's fields and turns it into XML and back. The fields are references to a
 * compu-method, a unit and a refresh source, two numeric limits, coded and physical value sets, a
 * display format, a 64-bit mask and a visibility value. ToXml writes one element whose children
 * come in a fixed order. Value-typed children are written only when their Specified flag is set,
 * and reference-typed children only when they are non-null. FromXml reads from a character scanner
 * positioned just after the start-tag name: it parses the attributes, requires ID, looks for each
 * child once in that same order, and leaves its own end tag for the caller. The property setters
 * that raise a Specified flag give objects built in code the same state that FromXml produces from
 * input.
 */
using System;
using System.Xml;
using System.Collections.Generic;

#pragma warning disable 0162, 0219, 0414
namespace MELRELOR
{
    /// <summary>
    /// Extends BASE_T. The inherited fields m_ID, m_SHORT_NAME, m_LONG_NAME, m_DESC, m_ASAM_SDGS
    /// and m_CHANGE_REQUEST are written and read here together with this class's own members, and
    /// always ahead of them, both in ToXml and in FromXml.
    /// </summary>
    public class ARRAY_ELEM_T : BASE_T
    {
        /// <summary>
        /// Reference fields use null to mean absent. ToXml skips a null reference, and FromXml
        /// leaves the field null unless the matching child is present and its resolved type name
        /// has a branch there.
        /// </summary>
        protected DDX_REF_T m_COMPU_METHOD_REF;
        protected DDX_REF_T m_UNIT_REF;
        /// <summary>
        /// A double, ulong or enum cannot be null, so each value-typed field is paired with a
        /// Specified flag. The flag alone decides whether the child is written: a LOWER_LIMIT of
        /// 0.0 with the flag false produces no element at all.
        /// </summary>
        protected System.Double m_LOWER_LIMIT;
        protected System.Boolean m_LOWER_LIMITSpecified;
        protected System.Double m_UPPER_LIMIT;
        protected System.Boolean m_UPPER_LIMITSpecified;
        /// <summary>
        /// VALUES_CODED and VALUES_PHYS are parsed and written by their own types' FromXml and
        /// ToXml. This class only recognises their start tags and consumes their end tags.
        /// </summary>
        protected VALUES_CODED_T m_VALUES_CODED;
        protected VALUES_PHYS_T m_VALUES_PHYS;
        /// <summary>
        /// DISPLAY_FORMAT is a string, so null already means absent and no flag is needed. An empty
        /// string is still written, as an empty DISPLAY-FORMAT element.
        /// </summary>
        protected System.String m_DISPLAY_FORMAT;
        /// <summary>
        /// BITMASK covers the whole unsigned 64-bit range. It is read with GetUInt64 and written
        /// through the writer's Append overload for ulong.
        /// </summary>
        protected System.UInt64 m_BITMASK;
        protected System.Boolean m_BITMASKSpecified;
        /// <summary>
        /// MAX_REFRESH, like COMPU_METHOD_REF and UNIT_REF, can hold any DDX_REF_T-compatible
        /// object whose type name has a branch in FromXml's section for that child.
        /// </summary>
        protected DDX_REF_T m_MAX_REFRESH;
        /// <summary>
        /// VISIBILITY is turned into text and back through the EnumLabels.aVISIBILITY_T table,
        /// indexed by the enum's integer value.
        /// </summary>
        protected VISIBILITY_T m_VISIBILITY;
        protected System.Boolean m_VISIBILITYSpecified;

        public DDX_REF_T COMPU_METHOD_REF
        {
            get { return m_COMPU_METHOD_REF; }
            set { m_COMPU_METHOD_REF = value; }
        }

        public DDX_REF_T UNIT_REF
        {
            get { return m_UNIT_REF; }
            set { m_UNIT_REF = value; }
        }

        public System.Double LOWER_LIMIT
        {
            get { return m_LOWER_LIMIT; }
            // Any assignment marks the value as present, so a limit set in code is serialized.
            // Setting LOWER_LIMITSpecified to false afterwards suppresses the element again but
            // keeps the stored number.
            set { m_LOWER_LIMIT = value; LOWER_LIMITSpecified = true;}
        }

        /// <summary>
        /// After FromXml, false means no LOWER-LIMIT element was in the input. Callers may also
        /// clear it to drop the limit from output without touching LOWER_LIMIT.
        /// </summary>
        public System.Boolean LOWER_LIMITSpecified
        {
            get { return m_LOWER_LIMITSpecified; }
            set { m_LOWER_LIMITSpecified = value; }
        }

        public System.Double UPPER_LIMIT
        {
            get { return m_UPPER_LIMIT; }
            // Same rule as LOWER_LIMIT: every assignment sets UPPER_LIMITSpecified to true,
            // including an assignment of 0.0.
            set { m_UPPER_LIMIT = value; UPPER_LIMITSpecified = true;}
        }

        public System.Boolean UPPER_LIMITSpecified
        {
            get { return m_UPPER_LIMITSpecified; }
            set { m_UPPER_LIMITSpecified = value; }
        }

        public VALUES_CODED_T VALUES_CODED
        {
            get { return m_VALUES_CODED; }
            set { m_VALUES_CODED = value; }
        }

        public VALUES_PHYS_T VALUES_PHYS
        {
            get { return m_VALUES_PHYS; }
            set { m_VALUES_PHYS = value; }
        }

        public System.String DISPLAY_FORMAT
        {
            get { return m_DISPLAY_FORMAT; }
            set { m_DISPLAY_FORMAT = value; }
        }

        public System.UInt64 BITMASK
        {
            get { return m_BITMASK; }
            // Assigning any value, 0 included, marks the mask as present, so it will be written.
            set { m_BITMASK = value; BITMASKSpecified = true;}
        }

        public System.Boolean BITMASKSpecified
        {
            get { return m_BITMASKSpecified; }
            set { m_BITMASKSpecified = value; }
        }

        public DDX_REF_T MAX_REFRESH
        {
            get { return m_MAX_REFRESH; }
            set { m_MAX_REFRESH = value; }
        }

        public VISIBILITY_T VISIBILITY
        {
            get { return m_VISIBILITY; }
            // Setting the enum marks it present. Whether its label text is actually written
            // depends on the range check in ToXml.
            set { m_VISIBILITY = value; VISIBILITYSpecified = true;}
        }

        public System.Boolean VISIBILITYSpecified
        {
            get { return m_VISIBILITYSpecified; }
            set { m_VISIBILITYSpecified = value; }
        }

        //simple write functions
        internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
        {
            // Writes this object as one element named sTag, with its children in the order FromXml
            // expects. The first Ensure sizes the start tag as 5 plus the tag length, 6 for the ID
            // frame (space, ID, equals sign and two quotes), eight per ID character, and 24 more.
            // For sTag ARRAY-ELEM (10 characters) and a 4-character ID that gives 5 + 10 + 6 + 32
            // + 12 + 12 = 77. A null ID adds nothing to the sum.
            uint dwLength = (uint)(5 + sTag.Length
                    + 6 + ((m_ID == null) ? 0 : (m_ID.Length * 8)) + 12 + 12);

            // Ensure is called before the run of InternalAppend calls that build the start tag,
            // and again before the end tag. The children in between go through Append,
            // EncodeAppend or their own ToXml.
            sbXml.Ensure(dwLength);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);

            // sType is the type name the caller's slot declares. When it is anything other than
            // ARRAY-ELEM_T, an xsi:type attribute naming this class is added, giving for example
            // <TAG xsi:type="ARRAY-ELEM_T" ID="...">. A caller passing ARRAY-ELEM_T gets a start
            // tag with ID as its only attribute.
            if (sType != "ARRAY-ELEM_T")
            {
                sbXml.InternalAppend(" xsi:type=\"");
                sbXml.InternalAppend("ARRAY-ELEM_T");
                sbXml.InternalAppend('\"');
            }

            // ID is emitted unconditionally, even when m_ID is null. This matches FromXml, which
            // throws MissingAttributeInClass when the attribute is absent. The value goes through
            // EncodeAppend rather than the raw InternalAppend used for the fixed text around it.
            sbXml.InternalAppend(" ID=\"");
            sbXml.EncodeAppend(m_ID);
            sbXml.InternalAppend('\"');

            // The start tag always ends with '>' and CRLF and is never self-closing. When FromXml
            // reads this output it therefore takes the '>' path, sets bScanEndTag to true, and the
            // caller then looks for a matching end tag.
            sbXml.InternalAppend('>', '\r', '\n');

            // The inherited children come first: SHORT-NAME, then every LONG-NAME and DESC entry,
            // then ASAM-SDGS, then the CHANGE-REQUEST entries. This order must match FromXml,
            // which looks for each name once and in sequence.
            if (m_SHORT_NAME != null)
                m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");

            // Null entries in the list are skipped rather than written, so a list read back can be
            // shorter than the one written. An empty list writes no elements, and FromXml then
            // reads the field back as null rather than as an empty list.
            if (m_LONG_NAME != null)
            {
                foreach (var v in m_LONG_NAME)
                    if (v != null) v.ToXml(sbXml, "LONG-NAME");
            }

            if (m_DESC != null)
            {
                foreach (var v in m_DESC)
                    if (v != null) v.ToXml(sbXml, "DESC");
            }

            if (m_ASAM_SDGS != null)
                m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");

            if (m_CHANGE_REQUEST != null)
            {
                // Each change request is passed DDX_REF_T as its declared type. That is the same
                // name FromXml gives GetXmlType for this slot when reading the entries back.
                foreach (var v in m_CHANGE_REQUEST)
                    if (v != null) v.ToXml(sbXml, "CHANGE-REQUEST", "DDX_REF_T");
            }

            // The three single references (COMPU-METHOD-REF, UNIT-REF and MAX-REFRESH) also pass
            // DDX_REF_T as the declared type, matching the GetXmlType call used for each when
            // reading.
            if (m_COMPU_METHOD_REF != null)
                m_COMPU_METHOD_REF.ToXml(sbXml, "COMPU-METHOD-REF", "DDX_REF_T");

            if (m_UNIT_REF != null)
                m_UNIT_REF.ToXml(sbXml, "UNIT-REF", "DDX_REF_T");

            // XmlConvert.ToString writes the xsd:double form, for example 1.5 or INF, independent
            // of the current culture, so no locale decimal separator reaches the output. The value
            // is read back by the scanner's GetDouble.
            if (m_LOWER_LIMITSpecified)
            {
                sbXml.Append("<LOWER-LIMIT>");
                sbXml.Append(XmlConvert.ToString(m_LOWER_LIMIT));
                sbXml.Append("</LOWER-LIMIT>\r\n");
            }

            if (m_UPPER_LIMITSpecified)
            {
                sbXml.Append("<UPPER-LIMIT>");
                sbXml.Append(XmlConvert.ToString(m_UPPER_LIMIT));
                sbXml.Append("</UPPER-LIMIT>\r\n");
            }

            // Each value set writes its whole element, start and end tags included, under the tag
            // name passed here.
            if (m_VALUES_CODED != null)
                m_VALUES_CODED.ToXml(sbXml, "VALUES-CODED");

            if (m_VALUES_PHYS != null)
                m_VALUES_PHYS.ToXml(sbXml, "VALUES-PHYS");

            // The string goes through EncodeAppend as element text, while the fixed tag text
            // around it goes through Append unchanged.
            if (m_DISPLAY_FORMAT != null)
            {
                sbXml.Append("<DISPLAY-FORMAT>");
                sbXml.EncodeAppend(m_DISPLAY_FORMAT);
                sbXml.Append("</DISPLAY-FORMAT>\r\n");
            }

            // Only the flag decides output, so a mask of 0 that was set in code or read from input
            // is still written as a BITMASK element.
            if (m_BITMASKSpecified)
            {
                sbXml.Append("<BITMASK>");
                sbXml.Append(m_BITMASK);
                sbXml.Append("</BITMASK>\r\n");
            }

            if (m_MAX_REFRESH != null)
                m_MAX_REFRESH.ToXml(sbXml, "MAX-REFRESH", "DDX_REF_T");

            // A label is written only for values below 3; for any larger value the element is
            // emitted empty, as <VISIBILITY></VISIBILITY>. For example, a value of 1 writes the
            // label at index 1 of EnumLabels.aVISIBILITY_T, the same table GetEnumValue uses when
            // FromXml reads it back.
            if (m_VISIBILITYSpecified)
            {
                sbXml.Append("<VISIBILITY>");
                if ((int)m_VISIBILITY < 3)
                    sbXml.Append(EnumLabels.aVISIBILITY_T[(int)m_VISIBILITY]);
                sbXml.Append("</VISIBILITY>\r\n");
            }

            // Reserving 5 plus the tag length covers '<', '/', '>', CR and LF around the name; for
            // a 10-character tag that is 15.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');

        }

        // specific read function
        internal static unsafe ARRAY_ELEM_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            // Reads one element whose '<' and name the caller has already consumed, so scanning
            // starts at the attributes. It returns the new object and uses bScanEndTag to tell the
            // caller whether an end tag follows. It never consumes its own end tag, yet it does
            // consume each child's end tag after that child's FromXml returns, so callers of this
            // method must do the same. Each child name is matched by comparing characters in
            // s.m_aw from s.m_dwIdx after an Ensure call sized for that comparison.
            ARRAY_ELEM_T e = new ARRAY_ELEM_T();

            // Records whether ID has already been read, so that a second ID attribute is rejected
            // instead of silently overwriting the first.
            bool bID = false;

            // Each pass of this loop does one of three things: it takes ID=, stops at '>' or '/>',
            // or skips one other attribute. Attributes other than ID are never stored on the
            // object.
            while (true)
            {
                s.SkipWhitespace();

                // Three characters ('I', 'D' and '=') are compared, hence Ensure(3). The '/>' test
                // in the else branch reads only the first two of them.
                s.Ensure(3);
                s.m_sCurAttr = "ID";
                if (s.m_aw[s.m_dwIdx] == 'I' &&
                    s.m_aw[s.m_dwIdx + 1] == 'D' &&
                    s.m_aw[s.m_dwIdx + 2] == '=')
                {
                    s.m_dwIdx += 3;

                    // A repeated ID throws AttributeAlreadyDefined. The index has already moved
                    // past 'ID=' at that point, so the scanner is on the second value when the
                    // exception is raised.
                    if (bID) throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");
                    // GetAttrString reads the attribute value that follows the equals sign into
                    // the inherited m_ID.
                    e.m_ID = s.GetAttrString();
                    bID = true;
                }
                else
                {
                    // Reaching '>' or '/>' ends the attribute list. The index is left on that
                    // character so that the code after the loop can tell an open tag from a
                    // self-closing one.
                    if (s.m_aw[s.m_dwIdx] == '>' ||
                        (s.m_aw[s.m_dwIdx] == '/' && s.m_aw[s.m_dwIdx + 1] == '>'))
                        break;

                    // Any other attribute is skipped as a whole, and the next pass begins by
                    // skipping whitespace again.
                    s.SkipAttribute();
                }
            }
            // m_sCurAttr is cleared once attributes are done. Inside the loop it is set to ID on
            // every pass, whatever attribute is actually present.
            s.m_sCurAttr = null;

            // An element without ID throws MissingAttributeInClass naming ARRAY-ELEM_T, so every
            // object this method returns has had m_ID assigned by GetAttrString.
            if (!bID) throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "ARRAY-ELEM_T");

            // bScanEndTag defaults to true. A plain '>' is consumed here and means that children
            // and an end tag follow. Any other case goes to bCloseTag, whose result decides
            // whether children and an end tag are expected; when it is false, no child section
            // runs.
            bScanEndTag = true;
            if (s.m_aw[s.m_dwIdx] == '>')
                s.m_dwIdx++;
            else bScanEndTag = s.bCloseTag();

            // Whitespace after the start tag is skipped so that each child test below can compare
            // from a '<'.
            s.SkipWhitespace();

            // The sections below run in a fixed order and each is checked exactly once: SHORT-NAME
            // (required), LONG-NAME, DESC, ASAM-SDGS, CHANGE-REQUEST, COMPU-METHOD-REF, UNIT-REF,
            // LOWER-LIMIT, UPPER-LIMIT, VALUES-CODED, VALUES-PHYS, DISPLAY-FORMAT, BITMASK,
            // MAX-REFRESH, VISIBILITY. A child that appears after a later-ordered child has
            // already been read is not picked up by its own section.
            if (bScanEndTag)
            {
            
                // Each section pushes the name it is looking for onto s.m_asTagStack and pops it
                // when done. The pushes and pops pair up, so on a normal return m_nTOS is back at
                // the depth it had on entry.
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";

                // Ensure(12) covers the 11 characters of '<SHORT-NAME' plus one more, the
                // character bIsEndOfName(11) inspects, so that a longer name sharing this prefix
                // does not match.
                s.Ensure(12);
                // If the next start tag is not SHORT-NAME, the else branch throws
                // ElementNotOptional. It is the only child this method requires; every later
                // section simply moves on when its tag is absent.
                if (s.m_aw[s.m_dwIdx] == '<' &&
                        s.m_aw[s.m_dwIdx + 1] == 'S' &&
                        s.m_aw[s.m_dwIdx + 2] == 'H' &&
                        s.m_aw[s.m_dwIdx + 3] == 'O' &&
                        s.m_aw[s.m_dwIdx + 4] == 'R' &&
                        s.m_aw[s.m_dwIdx + 5] == 'T' &&
                        s.m_aw[s.m_dwIdx + 6] == '-' &&
                        s.m_aw[s.m_dwIdx + 7] == 'N' &&
                        s.m_aw[s.m_dwIdx + 8] == 'A' &&
                        s.m_aw[s.m_dwIdx + 9] == 'M' &&
                        s.m_aw[s.m_dwIdx + 10] == 'E' &&
                        s.bIsEndOfName(11))
                {
                    // The index moves past '<SHORT-NAME' so that SHORT_NAME.FromXml starts at its
                    // attributes, the same entry point this method expects from its own caller.
                    s.m_dwIdx += 11;

                    bool bScanEndTag2;
                    // bScanEndTag2 reports whether the child has a separate end tag. If the child
                    // was self-closing, there is nothing more of it to consume and only whitespace
                    // is skipped.
                    e.m_SHORT_NAME = SHORT_NAME.FromXml(s, out bScanEndTag2);
                    if (bScanEndTag2)
                    {
                        // Ensure(13) covers the 12 characters of '</SHORT-NAME' plus the character
                        // after the name. If those characters differ, SkipUnknownElements is
                        // called with the expected name before the index is advanced by 12.
                        s.Ensure(13);
                        if (s.m_aw[s.m_dwIdx] != '<' ||
                            s.m_aw[s.m_dwIdx + 1] != '/' ||
                            s.m_aw[s.m_dwIdx + 2] != 'S' ||
                            s.m_aw[s.m_dwIdx + 3] != 'H' ||
                            s.m_aw[s.m_dwIdx + 4] != 'O' ||
                            s.m_aw[s.m_dwIdx + 5] != 'R' ||
                            s.m_aw[s.m_dwIdx + 6] != 'T' ||
                            s.m_aw[s.m_dwIdx + 7] != '-' ||
                            s.m_aw[s.m_dwIdx + 8] != 'N' ||
                            s.m_aw[s.m_dwIdx + 9] != 'A' ||
                            s.m_aw[s.m_dwIdx + 10] != 'M' ||
                            s.m_aw[s.m_dwIdx + 11] != 'E') s.SkipUnknownElements("SHORT-NAME");
                        s.m_dwIdx += 12;
                        // The end tag is finished by a '>' directly after the name, or else
                        // through CloseTag.
                        if (s.m_aw[s.m_dwIdx] == '>')
                            s.m_dwIdx++;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();

                }
                else throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "SHORT-NAME");
                
                // Pops SHORT-NAME. The next push reuses the same slot of m_asTagStack, because
                // m_nTOS returns to the same value.
                s.m_nTOS--;

                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "LONG-NAME";

                // LONG-NAME repeats. The loop takes consecutive LONG-NAME elements and breaks at
                // the first start of anything else, without advancing, so the index stays on that
                // '<' for the next section.
                while (true)
                {
                    // Ensure(11) covers the 10 characters of '<LONG-NAME' plus the one
                    // bIsEndOfName(10) inspects.
                    s.Ensure(11);
                    if (s.m_aw[s.m_dwIdx] != '<' ||
                        s.m_aw[s.m_dwIdx + 1] != 'L' ||
                        s.m_aw[s.m_dwIdx + 2] != 'O' ||
                        s.m_aw[s.m_dwIdx + 3] != 'N' ||
                        s.m_aw[s.m_dwIdx + 4] != 'G' ||
                        s.m_aw[s.m_dwIdx + 5] != '-' ||
                        s.m_aw[s.m_dwIdx + 6] != 'N' ||
                        s.m_aw[s.m_dwIdx + 7] != 'A' ||
                        s.m_aw[s.m_dwIdx + 8] != 'M' ||
                        s.m_aw[s.m_dwIdx + 9] != 'E' ||
                        !s.bIsEndOfName(10)) break;
                    s.m_dwIdx += 10;

                    // The list is created only when the first LONG-NAME is found, so an element
                    // with none leaves m_LONG_NAME null rather than empty.
                    if (e.m_LONG_NAME == null)
                        e.m_LONG_NAME = new List<LONG_NAME>();

                    bool bScanEndTag2;
                    e.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bScanEndTag2));
                    if (bScanEndTag2)
                    {
                        // Ensure(12) covers the 11 characters of '</LONG-NAME' plus the next one;
                        // the index then moves by 11.
                        s.Ensure(12);
                        if (s.m_aw[s.m_dwIdx] != '<' ||
                            s.m_aw[s.m_dwIdx + 1] != '/' ||
                            s.m_aw[s.m_dwIdx + 2] != 'L' ||
                            s.m_aw[s.m_dwIdx + 3] != 'O' ||
                            s.m_aw[s.m_dwIdx + 4] != 'N' ||
                            s.m_aw[s.m_dwIdx + 5] != 'G' ||
                            s.m_aw[s.m_dwIdx + 6] != '-' ||
                            s.m_aw[s.m_dwIdx + 7] != 'N' ||
                            s.m_aw[s.m_dwIdx + 8] != 'A' ||
                            s.m_aw[s.m_dwIdx + 9] != 'M' ||
                            s.m_aw[s.m_dwIdx + 10] != 'E') s.SkipUnknownElements("LONG-NAME");
                        s.m_dwIdx += 11;
                        if (s.m_aw[s.m_dwIdx] == '>')
                            s.m_dwIdx++;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();

                }
                // TrimExcess drops any spare capacity left by list growth, since no more entries
                // will be added here. A null list is left as it is.
                if (e.m_LONG_NAME != null) e.m_LONG_NAME.TrimExcess();
                s.m_nTOS--;

                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "DESC";

                // DESC follows the LONG-NAME pattern: the list is created lazily, one entry is
                // added per element, and the loop exits at the first start tag that is not DESC.
                while (true)
                {
                    // Ensure(6) covers '<DESC' plus the character that bIsEndOfName(5) checks
                    // right after the name.
                    s.Ensure(6);
                    if (s.m_aw[s.m_dwIdx] != '<' ||
                        s.m_aw[s.m_dwIdx + 1] != 'D' ||
                        s.m_aw[s.m_dwIdx + 2] != 'E' ||
                        s.m_aw[s.m_dwIdx + 3] != 'S' ||
                        s.m_aw[s.m_dwIdx + 4] != 'C' ||
                        !s.bIsEndOfName(5)) break;
                    s.m_dwIdx += 5;

                    if (e.m_DESC == null)
                        e.m_DESC = new List<DESC>();

                    bool bScanEndTag2;
                    e.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bScanEndTag2));
                    if (bScanEndTag2)
                    {
                        // Ensure(7) covers the 6 characters of '</DESC' plus the one that is then
                        // checked for '>'.
                        s.Ensure(7);
                        if (s.m_aw[s.m_dwIdx] != '<' ||
                            s.m_aw[s.m_dwIdx + 1] != '/' ||
                            s.m_aw[s.m_dwIdx + 2] != 'D' ||
                            s.m_aw[s.m_dwIdx + 3] != 'E' ||
                            s.m_aw[s.m_dwIdx + 4] != 'S' ||
                            s.m_aw[s.m_dwIdx + 5] != 'C') s.SkipUnknownElements("DESC");
                        s.m_dwIdx += 6;
                        if (s.m_aw[s.m_dwIdx] == '>')
                            s.m_dwIdx++;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();

                }
                // The list is trimmed only when at least one DESC was read; otherwise m_DESC stays
                // null.
                if (e.m_DESC != null) e.m_DESC.TrimExcess();
                s.m_nTOS--;

                s.m_nTOS++;
                // ASAM-SDGS is optional and appears at most once. It is tested a single time; if
                // absent, nothing is consumed and the field keeps its value from construction.
                s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";

                // Ensure(11) covers the 10 characters of '<ASAM-SDGS' plus one for
                // bIsEndOfName(10).
                s.Ensure(11);
                if (s.m_aw[s.m_dwIdx] == '<' &&
                        s.m_aw[s.m_dwIdx + 1] == 'A' &&
                        s.m_aw[s.m_dwIdx + 2] == 'S' &&
                        s.m_aw[s.m_dwIdx + 3] == 'A' &&
                        s.m_aw[s.m_dwIdx + 4] == 'M' &&
                        s.m_aw[s.m_dwIdx + 5] == '-' &&
                        s.m_aw[s.m_dwIdx + 6] == 'S' &&
                        s.m_aw[s.m_dwIdx + 7] == 'D' &&
                        s.m_aw[s.m_dwIdx + 8] == 'G' &&
                        s.m_aw[s.m_dwIdx + 9] == 'S' &&
                        s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10;

                    bool bScanEndTag2;
                    e.m_ASAM_SDGS = ASAM_SDGS.FromXml(s, out bScanEndTag2);
                    if (bScanEndTag2)
                    {
                        s.Ensure(12);
                        if (s.m_aw[s.m_dwIdx] != '<' ||
                            s.m_aw[s.m_dwIdx + 1] != '/' ||
                            s.m_aw[s.m_dwIdx + 2] != 'A' ||
                            s.m_aw[s.m_dwIdx + 3] != 'S' ||
                            s.m_aw[s.m_dwIdx + 4] != 'A' ||
                            s.m_aw[s.m_dwIdx + 5] != 'M' ||
                            s.m_aw[s.m_dwIdx + 6] != '-' ||
                            s.m_aw[s.m_dwIdx + 7] != 'S' ||
                            s.m_aw[s.m_dwIdx + 8] != 'D' ||
                            s.m_aw[s.m_dwIdx + 9] != 'G' ||
                            s.m_aw[s.m_dwIdx + 10] != 'S') s.SkipUnknownElements("ASAM-SDGS");
                        s.m_dwIdx += 11;
                        if (s.m_aw[s.m_dwIdx] == '>')
                            s.m_dwIdx++;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();

                }
                
                s.m_nTOS--;

                s.m_nTOS++;
                // CHANGE-REQUEST repeats, and each entry can be one of several types. GetXmlType
                // is given DDX_REF_T and the candidate list TypeArrays.aTypesDDX_REF_T, and the
                // type name it returns selects which FromXml parses the entry.
                s.m_asTagStack[s.m_nTOS] = "CHANGE-REQUEST";

                while (true)
                {
                    // Ensure(16) covers the 15 characters of '<CHANGE-REQUEST' plus one for
                    // bIsEndOfName(15).
                    s.Ensure(16);
                    if (s.m_aw[s.m_dwIdx] != '<' ||
                        s.m_aw[s.m_dwIdx + 1] != 'C' ||
                        s.m_aw[s.m_dwIdx + 2] != 'H' ||
                        s.m_aw[s.m_dwIdx + 3] != 'A' ||
                        s.m_aw[s.m_dwIdx + 4] != 'N' ||
                        s.m_aw[s.m_dwIdx + 5] != 'G' ||
                        s.m_aw[s.m_dwIdx + 6] != 'E' ||
                        s.m_aw[s.m_dwIdx + 7] != '-' ||
                        s.m_aw[s.m_dwIdx + 8] != 'R' ||
                        s.m_aw[s.m_dwIdx + 9] != 'E' ||
                        s.m_aw[s.m_dwIdx + 10] != 'Q' ||
                        s.m_aw[s.m_dwIdx + 11] != 'U' ||
                        s.m_aw[s.m_dwIdx + 12] != 'E' ||
                        s.m_aw[s.m_dwIdx + 13] != 'S' ||
                        s.m_aw[s.m_dwIdx + 14] != 'T' ||
                        !s.bIsEndOfName(15)) break;
                    s.m_dwIdx += 15;

                    // As with LONG-NAME and DESC, the list exists only once the first entry is
                    // found.
                    if (e.m_CHANGE_REQUEST == null)
                        e.m_CHANGE_REQUEST = new List<DDX_REF_T>();

                    // bScanEndTag2 starts as true because possibly no branch runs. If GetXmlType
                    // returns a name with no branch below, nothing is added to the list, but the
                    // CHANGE-REQUEST end tag is still looked for.
                    bool bScanEndTag2 = true;
                    // Every branch adds its result to a List<DDX_REF_T>, so each listed type is,
                    // by C# typing, assignable to DDX_REF_T.
                    var sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sType == "DDX_REF_T")
                    {
                        var v = DDX_REF_T.FromXml(s, out bScanEndTag2);
                        e.m_CHANGE_REQUEST.Add(v);
                    }
                    else
                    if (sType == "MO_CT_T")
                    {
                        var v = MO_CT_T.FromXml(s, out bScanEndTag2);
                        e.m_CHANGE_REQUEST.Add(v);
                    }
                    else
                    if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                    {
                        var v = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag2);
                        e.m_CHANGE_REQUEST.Add(v);
                    }
                    else
                    if (sType == "MO_ACTION-MEMBER-T")
                    {
                        var v = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag2);
                        e.m_CHANGE_REQUEST.Add(v);
                    }
                    else
                    if (sType == "MO_CNT-ELEM-REF_T")
                    {
                        var v = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag2);
                        e.m_CHANGE_REQUEST.Add(v);
                    }
                    else
                    if (sType == "MO_IF-ELEM-REF_T")
                    {
                        // This list has a branch for MO_IF-ELEM-REF_T, but the three
                        // single-reference sections below do not. There, that type name matches no
                        // branch and the field stays null.
                        var v = MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTag2);
                        e.m_CHANGE_REQUEST.Add(v);
                    }
                    else
                    if (sType == "MO_CIP-CONFIGURATION_T")
                    {
                        var v = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag2);
                        e.m_CHANGE_REQUEST.Add(v);
                    }
                    else
                    if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
                    {
                        var v = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag2);
                        e.m_CHANGE_REQUEST.Add(v);
                    }
                    else
                    if (sType == "MO_CONFIGURATION-VALUE_T")
                    {
                        var v = MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTag2);
                        e.m_CHANGE_REQUEST.Add(v);
                    }
                    else
                    if (sType == "MO_CONTAINER-SPECIFIC-VALUE_T")
                    {
                        var v = MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTag2);
                        e.m_CHANGE_REQUEST.Add(v);
                    }
                    else
                    if (sType == "MO_DATA-VARIANT-CONFIG_T")
                    {
                        var v = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag2);
                        e.m_CHANGE_REQUEST.Add(v);
                    }
                    else
                    if (sType == "MO_DATA-VARIANT_T")
                    {
                        var v = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag2);
                        e.m_CHANGE_REQUEST.Add(v);
                    }
                    else
                    if (sType == "MO_CRITERION-VALUE_T")
                    {
                        var v = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag2);
                        e.m_CHANGE_REQUEST.Add(v);
                    }
                    else
                    if (sType == "MO_ENUM-TYPE-REF_T")
                    {
                        var v = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag2);
                        e.m_CHANGE_REQUEST.Add(v);
                    }
                    else
                    if (sType == "CONNECTION-POINT-REF_T")
                    {
                        var v = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag2);
                        e.m_CHANGE_REQUEST.Add(v);
                    }
                    else
                    if (sType == "RASTER-SETUP_T")
                    {
                        var v = RASTER_SETUP_T.FromXml(s, out bScanEndTag2);
                        e.m_CHANGE_REQUEST.Add(v);
                    }
                    // Ensure(17) covers the 16 characters of '</CHANGE-REQUEST' plus the one that
                    // is then checked for '>'.
                    if (bScanEndTag2)
                    {
                        s.Ensure(17);
                        if (s.m_aw[s.m_dwIdx] != '<' ||
                            s.m_aw[s.m_dwIdx + 1] != '/' ||
                            s.m_aw[s.m_dwIdx + 2] != 'C' ||
                            s.m_aw[s.m_dwIdx + 3] != 'H' ||
                            s.m_aw[s.m_dwIdx + 4] != 'A' ||
                            s.m_aw[s.m_dwIdx + 5] != 'N' ||
                            s.m_aw[s.m_dwIdx + 6] != 'G' ||
                            s.m_aw[s.m_dwIdx + 7] != 'E' ||
                            s.m_aw[s.m_dwIdx + 8] != '-' ||
                            s.m_aw[s.m_dwIdx + 9] != 'R' ||
                            s.m_aw[s.m_dwIdx + 10] != 'E' ||
                            s.m_aw[s.m_dwIdx + 11] != 'Q' ||
                            s.m_aw[s.m_dwIdx + 12] != 'U' ||
                            s.m_aw[s.m_dwIdx + 13] != 'E' ||
                            s.m_aw[s.m_dwIdx + 14] != 'S' ||
                            s.m_aw[s.m_dwIdx + 15] != 'T') s.SkipUnknownElements("CHANGE-REQUEST");
                        s.m_dwIdx += 16;
                        if (s.m_aw[s.m_dwIdx] == '>')
                            s.m_dwIdx++;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();

                }
                // The list is trimmed once all consecutive entries have been read.
                if (e.m_CHANGE_REQUEST != null) e.m_CHANGE_REQUEST.TrimExcess();
                s.m_nTOS--;

                s.m_nTOS++;
                // COMPU-METHOD-REF is optional and single but can be one of several types, like
                // CHANGE-REQUEST. The object returned by the chosen branch goes straight into the
                // field.
                s.m_asTagStack[s.m_nTOS] = "COMPU-METHOD-REF";

                // Ensure(18) covers the 17 characters of '<COMPU-METHOD-REF' plus one for
                // bIsEndOfName(17).
                s.Ensure(18);
                if (s.m_aw[s.m_dwIdx] == '<' &&
                        s.m_aw[s.m_dwIdx + 1] == 'C' &&
                        s.m_aw[s.m_dwIdx + 2] == 'O' &&
                        s.m_aw[s.m_dwIdx + 3] == 'M' &&
                        s.m_aw[s.m_dwIdx + 4] == 'P' &&
                        s.m_aw[s.m_dwIdx + 5] == 'U' &&
                        s.m_aw[s.m_dwIdx + 6] == '-' &&
                        s.m_aw[s.m_dwIdx + 7] == 'M' &&
                        s.m_aw[s.m_dwIdx + 8] == 'E' &&
                        s.m_aw[s.m_dwIdx + 9] == 'T' &&
                        s.m_aw[s.m_dwIdx + 10] == 'H' &&
                        s.m_aw[s.m_dwIdx + 11] == 'O' &&
                        s.m_aw[s.m_dwIdx + 12] == 'D' &&
                        s.m_aw[s.m_dwIdx + 13] == '-' &&
                        s.m_aw[s.m_dwIdx + 14] == 'R' &&
                        s.m_aw[s.m_dwIdx + 15] == 'E' &&
                        s.m_aw[s.m_dwIdx + 16] == 'F' &&
                        s.bIsEndOfName(17))
                {
                    s.m_dwIdx += 17;

                    // Left true so that, when the type name matches none of the branches, the
                    // field stays null while the end tag is still consumed below.
                    bool bScanEndTag2 = true;
                    var sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sType == "DDX_REF_T")
                        e.m_COMPU_METHOD_REF = DDX_REF_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_CT_T")
                        e.m_COMPU_METHOD_REF = MO_CT_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                        e.m_COMPU_METHOD_REF = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_ACTION-MEMBER-T")
                        e.m_COMPU_METHOD_REF = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_CNT-ELEM-REF_T")
                        e.m_COMPU_METHOD_REF = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_CIP-CONFIGURATION_T")
                        e.m_COMPU_METHOD_REF = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
                        e.m_COMPU_METHOD_REF = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_DATA-VARIANT-CONFIG_T")
                        e.m_COMPU_METHOD_REF = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_DATA-VARIANT_T")
                        e.m_COMPU_METHOD_REF = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_CRITERION-VALUE_T")
                        e.m_COMPU_METHOD_REF = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_ENUM-TYPE-REF_T")
                        e.m_COMPU_METHOD_REF = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "CONNECTION-POINT-REF_T")
                        e.m_COMPU_METHOD_REF = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "RASTER-SETUP_T")
                        e.m_COMPU_METHOD_REF = RASTER_SETUP_T.FromXml(s, out bScanEndTag2);
                    if (bScanEndTag2)
                    {
                        // Ensure(19) covers the 18 characters of '</COMPU-METHOD-REF' plus the
                        // character after it; the index then advances by 18.
                        s.Ensure(19);
                        if (s.m_aw[s.m_dwIdx] != '<' ||
                            s.m_aw[s.m_dwIdx + 1] != '/' ||
                            s.m_aw[s.m_dwIdx + 2] != 'C' ||
                            s.m_aw[s.m_dwIdx + 3] != 'O' ||
                            s.m_aw[s.m_dwIdx + 4] != 'M' ||
                            s.m_aw[s.m_dwIdx + 5] != 'P' ||
                            s.m_aw[s.m_dwIdx + 6] != 'U' ||
                            s.m_aw[s.m_dwIdx + 7] != '-' ||
                            s.m_aw[s.m_dwIdx + 8] != 'M' ||
                            s.m_aw[s.m_dwIdx + 9] != 'E' ||
                            s.m_aw[s.m_dwIdx + 10] != 'T' ||
                            s.m_aw[s.m_dwIdx + 11] != 'H' ||
                            s.m_aw[s.m_dwIdx + 12] != 'O' ||
                            s.m_aw[s.m_dwIdx + 13] != 'D' ||
                            s.m_aw[s.m_dwIdx + 14] != '-' ||
                            s.m_aw[s.m_dwIdx + 15] != 'R' ||
                            s.m_aw[s.m_dwIdx + 16] != 'E' ||
                            s.m_aw[s.m_dwIdx + 17] != 'F') s.SkipUnknownElements("COMPU-METHOD-REF");
                        s.m_dwIdx += 18;
                        if (s.m_aw[s.m_dwIdx] == '>')
                            s.m_dwIdx++;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();

                }
                
                s.m_nTOS--;

                s.m_nTOS++;
                // UNIT-REF uses the same optional pattern and the same branch set as
                // COMPU-METHOD-REF.
                s.m_asTagStack[s.m_nTOS] = "UNIT-REF";

                // Ensure(10) covers the 9 characters of '<UNIT-REF' plus one for bIsEndOfName(9).
                s.Ensure(10);
                if (s.m_aw[s.m_dwIdx] == '<' &&
                        s.m_aw[s.m_dwIdx + 1] == 'U' &&
                        s.m_aw[s.m_dwIdx + 2] == 'N' &&
                        s.m_aw[s.m_dwIdx + 3] == 'I' &&
                        s.m_aw[s.m_dwIdx + 4] == 'T' &&
                        s.m_aw[s.m_dwIdx + 5] == '-' &&
                        s.m_aw[s.m_dwIdx + 6] == 'R' &&
                        s.m_aw[s.m_dwIdx + 7] == 'E' &&
                        s.m_aw[s.m_dwIdx + 8] == 'F' &&
                        s.bIsEndOfName(9))
                {
                    s.m_dwIdx += 9;

                    // As in COMPU-METHOD-REF, an unmatched type name leaves m_UNIT_REF null while
                    // the end tag is still consumed.
                    bool bScanEndTag2 = true;
                    var sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sType == "DDX_REF_T")
                        e.m_UNIT_REF = DDX_REF_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_CT_T")
                        e.m_UNIT_REF = MO_CT_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                        e.m_UNIT_REF = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_ACTION-MEMBER-T")
                        e.m_UNIT_REF = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_CNT-ELEM-REF_T")
                        e.m_UNIT_REF = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_CIP-CONFIGURATION_T")
                        e.m_UNIT_REF = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
                        e.m_UNIT_REF = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_DATA-VARIANT-CONFIG_T")
                        e.m_UNIT_REF = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_DATA-VARIANT_T")
                        e.m_UNIT_REF = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_CRITERION-VALUE_T")
                        e.m_UNIT_REF = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_ENUM-TYPE-REF_T")
                        e.m_UNIT_REF = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "CONNECTION-POINT-REF_T")
                        e.m_UNIT_REF = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "RASTER-SETUP_T")
                        e.m_UNIT_REF = RASTER_SETUP_T.FromXml(s, out bScanEndTag2);
                    if (bScanEndTag2)
                    {
                        // Ensure(11) covers the 10 characters of '</UNIT-REF' plus the next one.
                        s.Ensure(11);
                        if (s.m_aw[s.m_dwIdx] != '<' ||
                            s.m_aw[s.m_dwIdx + 1] != '/' ||
                            s.m_aw[s.m_dwIdx + 2] != 'U' ||
                            s.m_aw[s.m_dwIdx + 3] != 'N' ||
                            s.m_aw[s.m_dwIdx + 4] != 'I' ||
                            s.m_aw[s.m_dwIdx + 5] != 'T' ||
                            s.m_aw[s.m_dwIdx + 6] != '-' ||
                            s.m_aw[s.m_dwIdx + 7] != 'R' ||
                            s.m_aw[s.m_dwIdx + 8] != 'E' ||
                            s.m_aw[s.m_dwIdx + 9] != 'F') s.SkipUnknownElements("UNIT-REF");
                        s.m_dwIdx += 10;
                        if (s.m_aw[s.m_dwIdx] == '>')
                            s.m_dwIdx++;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();

                }
                
                s.m_nTOS--;

                s.m_nTOS++;
                // LOWER-LIMIT holds text rather than child elements, so there is no nested FromXml
                // and no bScanEndTag2. Attributes are skipped, the text is parsed as a double, and
                // an end tag is always expected afterwards.
                s.m_asTagStack[s.m_nTOS] = "LOWER-LIMIT";

                s.Ensure(13);
                if (s.m_aw[s.m_dwIdx] == '<' &&
                        s.m_aw[s.m_dwIdx + 1] == 'L' &&
                        s.m_aw[s.m_dwIdx + 2] == 'O' &&
                        s.m_aw[s.m_dwIdx + 3] == 'W' &&
                        s.m_aw[s.m_dwIdx + 4] == 'E' &&
                        s.m_aw[s.m_dwIdx + 5] == 'R' &&
                        s.m_aw[s.m_dwIdx + 6] == '-' &&
                        s.m_aw[s.m_dwIdx + 7] == 'L' &&
                        s.m_aw[s.m_dwIdx + 8] == 'I' &&
                        s.m_aw[s.m_dwIdx + 9] == 'M' &&
                        s.m_aw[s.m_dwIdx + 10] == 'I' &&
                        s.m_aw[s.m_dwIdx + 11] == 'T' &&
                        s.bIsEndOfName(12))
                {
                    // The index moves past '<LOWER-LIMIT' so that SkipAttributes starts right
                    // after the name.
                    s.m_dwIdx += 12;

                    s.SkipAttributes();
                    e.m_LOWER_LIMIT = s.GetDouble();
                    // The flag is set on the field directly, not through the property, which gives
                    // the same state the LOWER_LIMIT setter would.
                    e.m_LOWER_LIMITSpecified = true;
                    // Ensure(14) covers the 13 characters of '</LOWER-LIMIT' plus the one that is
                    // then checked for '>'.
                    s.Ensure(14);
                    if (s.m_aw[s.m_dwIdx] != '<' ||
                        s.m_aw[s.m_dwIdx + 1] != '/' ||
                        s.m_aw[s.m_dwIdx + 2] != 'L' ||
                        s.m_aw[s.m_dwIdx + 3] != 'O' ||
                        s.m_aw[s.m_dwIdx + 4] != 'W' ||
                        s.m_aw[s.m_dwIdx + 5] != 'E' ||
                        s.m_aw[s.m_dwIdx + 6] != 'R' ||
                        s.m_aw[s.m_dwIdx + 7] != '-' ||
                        s.m_aw[s.m_dwIdx + 8] != 'L' ||
                        s.m_aw[s.m_dwIdx + 9] != 'I' ||
                        s.m_aw[s.m_dwIdx + 10] != 'M' ||
                        s.m_aw[s.m_dwIdx + 11] != 'I' ||
                        s.m_aw[s.m_dwIdx + 12] != 'T') s.SkipUnknownElements("LOWER-LIMIT");
                    s.m_dwIdx += 13;
                    if (s.m_aw[s.m_dwIdx] == '>')
                        s.m_dwIdx++;
                    else s.CloseTag();
                    s.SkipWhitespace();
                }
                s.m_nTOS--;

                s.m_nTOS++;
                // UPPER-LIMIT is handled exactly like LOWER-LIMIT, reading into m_UPPER_LIMIT. It
                // is checked after LOWER-LIMIT, so in input the lower limit must come first.
                s.m_asTagStack[s.m_nTOS] = "UPPER-LIMIT";

                s.Ensure(13);
                if (s.m_aw[s.m_dwIdx] == '<' &&
                        s.m_aw[s.m_dwIdx + 1] == 'U' &&
                        s.m_aw[s.m_dwIdx + 2] == 'P' &&
                        s.m_aw[s.m_dwIdx + 3] == 'P' &&
                        s.m_aw[s.m_dwIdx + 4] == 'E' &&
                        s.m_aw[s.m_dwIdx + 5] == 'R' &&
                        s.m_aw[s.m_dwIdx + 6] == '-' &&
                        s.m_aw[s.m_dwIdx + 7] == 'L' &&
                        s.m_aw[s.m_dwIdx + 8] == 'I' &&
                        s.m_aw[s.m_dwIdx + 9] == 'M' &&
                        s.m_aw[s.m_dwIdx + 10] == 'I' &&
                        s.m_aw[s.m_dwIdx + 11] == 'T' &&
                        s.bIsEndOfName(12))
                {
                    s.m_dwIdx += 12;

                    s.SkipAttributes();
                    e.m_UPPER_LIMIT = s.GetDouble();
                    // Setting the flag is what makes ToXml write the value out again; without it,
                    // a parsed limit would be dropped on the next write.
                    e.m_UPPER_LIMITSpecified = true;
                    s.Ensure(14);
                    if (s.m_aw[s.m_dwIdx] != '<' ||
                        s.m_aw[s.m_dwIdx + 1] != '/' ||
                        s.m_aw[s.m_dwIdx + 2] != 'U' ||
                        s.m_aw[s.m_dwIdx + 3] != 'P' ||
                        s.m_aw[s.m_dwIdx + 4] != 'P' ||
                        s.m_aw[s.m_dwIdx + 5] != 'E' ||
                        s.m_aw[s.m_dwIdx + 6] != 'R' ||
                        s.m_aw[s.m_dwIdx + 7] != '-' ||
                        s.m_aw[s.m_dwIdx + 8] != 'L' ||
                        s.m_aw[s.m_dwIdx + 9] != 'I' ||
                        s.m_aw[s.m_dwIdx + 10] != 'M' ||
                        s.m_aw[s.m_dwIdx + 11] != 'I' ||
                        s.m_aw[s.m_dwIdx + 12] != 'T') s.SkipUnknownElements("UPPER-LIMIT");
                    s.m_dwIdx += 13;
                    if (s.m_aw[s.m_dwIdx] == '>')
                        s.m_dwIdx++;
                    else s.CloseTag();
                    s.SkipWhitespace();
                }
                s.m_nTOS--;

                s.m_nTOS++;
                // VALUES-CODED is handed to VALUES_CODED_T.FromXml, which, like this method,
                // starts after the name and reports whether an end tag follows.
                s.m_asTagStack[s.m_nTOS] = "VALUES-CODED";

                // Ensure(14) covers the 13 characters of '<VALUES-CODED' plus one for
                // bIsEndOfName(13).
                s.Ensure(14);
                if (s.m_aw[s.m_dwIdx] == '<' &&
                        s.m_aw[s.m_dwIdx + 1] == 'V' &&
                        s.m_aw[s.m_dwIdx + 2] == 'A' &&
                        s.m_aw[s.m_dwIdx + 3] == 'L' &&
                        s.m_aw[s.m_dwIdx + 4] == 'U' &&
                        s.m_aw[s.m_dwIdx + 5] == 'E' &&
                        s.m_aw[s.m_dwIdx + 6] == 'S' &&
                        s.m_aw[s.m_dwIdx + 7] == '-' &&
                        s.m_aw[s.m_dwIdx + 8] == 'C' &&
                        s.m_aw[s.m_dwIdx + 9] == 'O' &&
                        s.m_aw[s.m_dwIdx + 10] == 'D' &&
                        s.m_aw[s.m_dwIdx + 11] == 'E' &&
                        s.m_aw[s.m_dwIdx + 12] == 'D' &&
                        s.bIsEndOfName(13))
                {
                    s.m_dwIdx += 13;

                    bool bScanEndTag2;
                    e.m_VALUES_CODED = VALUES_CODED_T.FromXml(s, out bScanEndTag2);
                    if (bScanEndTag2)
                    {
                        // Ensure(15) covers the 14 characters of '</VALUES-CODED' plus the one
                        // that is then checked for '>'.
                        s.Ensure(15);
                        if (s.m_aw[s.m_dwIdx] != '<' ||
                            s.m_aw[s.m_dwIdx + 1] != '/' ||
                            s.m_aw[s.m_dwIdx + 2] != 'V' ||
                            s.m_aw[s.m_dwIdx + 3] != 'A' ||
                            s.m_aw[s.m_dwIdx + 4] != 'L' ||
                            s.m_aw[s.m_dwIdx + 5] != 'U' ||
                            s.m_aw[s.m_dwIdx + 6] != 'E' ||
                            s.m_aw[s.m_dwIdx + 7] != 'S' ||
                            s.m_aw[s.m_dwIdx + 8] != '-' ||
                            s.m_aw[s.m_dwIdx + 9] != 'C' ||
                            s.m_aw[s.m_dwIdx + 10] != 'O' ||
                            s.m_aw[s.m_dwIdx + 11] != 'D' ||
                            s.m_aw[s.m_dwIdx + 12] != 'E' ||
                            s.m_aw[s.m_dwIdx + 13] != 'D') s.SkipUnknownElements("VALUES-CODED");
                        s.m_dwIdx += 14;
                        if (s.m_aw[s.m_dwIdx] == '>')
                            s.m_dwIdx++;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();

                }
                
                s.m_nTOS--;

                s.m_nTOS++;
                // VALUES-PHYS follows the same pattern, using VALUES_PHYS_T.FromXml.
                s.m_asTagStack[s.m_nTOS] = "VALUES-PHYS";

                // Ensure(13) covers the 12 characters of '<VALUES-PHYS' plus one for
                // bIsEndOfName(12).
                s.Ensure(13);
                if (s.m_aw[s.m_dwIdx] == '<' &&
                        s.m_aw[s.m_dwIdx + 1] == 'V' &&
                        s.m_aw[s.m_dwIdx + 2] == 'A' &&
                        s.m_aw[s.m_dwIdx + 3] == 'L' &&
                        s.m_aw[s.m_dwIdx + 4] == 'U' &&
                        s.m_aw[s.m_dwIdx + 5] == 'E' &&
                        s.m_aw[s.m_dwIdx + 6] == 'S' &&
                        s.m_aw[s.m_dwIdx + 7] == '-' &&
                        s.m_aw[s.m_dwIdx + 8] == 'P' &&
                        s.m_aw[s.m_dwIdx + 9] == 'H' &&
                        s.m_aw[s.m_dwIdx + 10] == 'Y' &&
                        s.m_aw[s.m_dwIdx + 11] == 'S' &&
                        s.bIsEndOfName(12))
                {
                    s.m_dwIdx += 12;

                    bool bScanEndTag2;
                    e.m_VALUES_PHYS = VALUES_PHYS_T.FromXml(s, out bScanEndTag2);
                    if (bScanEndTag2)
                    {
                        s.Ensure(14);
                        if (s.m_aw[s.m_dwIdx] != '<' ||
                            s.m_aw[s.m_dwIdx + 1] != '/' ||
                            s.m_aw[s.m_dwIdx + 2] != 'V' ||
                            s.m_aw[s.m_dwIdx + 3] != 'A' ||
                            s.m_aw[s.m_dwIdx + 4] != 'L' ||
                            s.m_aw[s.m_dwIdx + 5] != 'U' ||
                            s.m_aw[s.m_dwIdx + 6] != 'E' ||
                            s.m_aw[s.m_dwIdx + 7] != 'S' ||
                            s.m_aw[s.m_dwIdx + 8] != '-' ||
                            s.m_aw[s.m_dwIdx + 9] != 'P' ||
                            s.m_aw[s.m_dwIdx + 10] != 'H' ||
                            s.m_aw[s.m_dwIdx + 11] != 'Y' ||
                            s.m_aw[s.m_dwIdx + 12] != 'S') s.SkipUnknownElements("VALUES-PHYS");
                        s.m_dwIdx += 13;
                        if (s.m_aw[s.m_dwIdx] == '>')
                            s.m_dwIdx++;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();

                }
                
                s.m_nTOS--;

                s.m_nTOS++;
                // DISPLAY-FORMAT is read as text with GetString. Since it has no flag, only a
                // non-null field shows that it was present.
                s.m_asTagStack[s.m_nTOS] = "DISPLAY-FORMAT";

                // Ensure(16) covers the 15 characters of '<DISPLAY-FORMAT' plus one for
                // bIsEndOfName(15).
                s.Ensure(16);
                if (s.m_aw[s.m_dwIdx] == '<' &&
                        s.m_aw[s.m_dwIdx + 1] == 'D' &&
                        s.m_aw[s.m_dwIdx + 2] == 'I' &&
                        s.m_aw[s.m_dwIdx + 3] == 'S' &&
                        s.m_aw[s.m_dwIdx + 4] == 'P' &&
                        s.m_aw[s.m_dwIdx + 5] == 'L' &&
                        s.m_aw[s.m_dwIdx + 6] == 'A' &&
                        s.m_aw[s.m_dwIdx + 7] == 'Y' &&
                        s.m_aw[s.m_dwIdx + 8] == '-' &&
                        s.m_aw[s.m_dwIdx + 9] == 'F' &&
                        s.m_aw[s.m_dwIdx + 10] == 'O' &&
                        s.m_aw[s.m_dwIdx + 11] == 'R' &&
                        s.m_aw[s.m_dwIdx + 12] == 'M' &&
                        s.m_aw[s.m_dwIdx + 13] == 'A' &&
                        s.m_aw[s.m_dwIdx + 14] == 'T' &&
                        s.bIsEndOfName(15))
                {
                    s.m_dwIdx += 15;

                    s.SkipAttributes();
                    e.m_DISPLAY_FORMAT = s.GetString();
                    // Ensure(17) covers the 16 characters of '</DISPLAY-FORMAT' plus the following
                    // one.
                    s.Ensure(17);
                    if (s.m_aw[s.m_dwIdx] != '<' ||
                        s.m_aw[s.m_dwIdx + 1] != '/' ||
                        s.m_aw[s.m_dwIdx + 2] != 'D' ||
                        s.m_aw[s.m_dwIdx + 3] != 'I' ||
                        s.m_aw[s.m_dwIdx + 4] != 'S' ||
                        s.m_aw[s.m_dwIdx + 5] != 'P' ||
                        s.m_aw[s.m_dwIdx + 6] != 'L' ||
                        s.m_aw[s.m_dwIdx + 7] != 'A' ||
                        s.m_aw[s.m_dwIdx + 8] != 'Y' ||
                        s.m_aw[s.m_dwIdx + 9] != '-' ||
                        s.m_aw[s.m_dwIdx + 10] != 'F' ||
                        s.m_aw[s.m_dwIdx + 11] != 'O' ||
                        s.m_aw[s.m_dwIdx + 12] != 'R' ||
                        s.m_aw[s.m_dwIdx + 13] != 'M' ||
                        s.m_aw[s.m_dwIdx + 14] != 'A' ||
                        s.m_aw[s.m_dwIdx + 15] != 'T') s.SkipUnknownElements("DISPLAY-FORMAT");
                    s.m_dwIdx += 16;
                    if (s.m_aw[s.m_dwIdx] == '>')
                        s.m_dwIdx++;
                    else s.CloseTag();
                    s.SkipWhitespace();
                }
                s.m_nTOS--;

                s.m_nTOS++;
                // BITMASK is a text child like the limits, parsed with GetUInt64 and then marked
                // present.
                s.m_asTagStack[s.m_nTOS] = "BITMASK";

                // Ensure(9) covers the 8 characters of '<BITMASK' plus one for bIsEndOfName(8).
                s.Ensure(9);
                if (s.m_aw[s.m_dwIdx] == '<' &&
                        s.m_aw[s.m_dwIdx + 1] == 'B' &&
                        s.m_aw[s.m_dwIdx + 2] == 'I' &&
                        s.m_aw[s.m_dwIdx + 3] == 'T' &&
                        s.m_aw[s.m_dwIdx + 4] == 'M' &&
                        s.m_aw[s.m_dwIdx + 5] == 'A' &&
                        s.m_aw[s.m_dwIdx + 6] == 'S' &&
                        s.m_aw[s.m_dwIdx + 7] == 'K' &&
                        s.bIsEndOfName(8))
                {
                    s.m_dwIdx += 8;

                    s.SkipAttributes();
                    e.m_BITMASK = s.GetUInt64();
                    // Marking the mask present lets ToXml write it back out, even when its value
                    // is 0.
                    e.m_BITMASKSpecified = true;
                    s.Ensure(10);
                    if (s.m_aw[s.m_dwIdx] != '<' ||
                        s.m_aw[s.m_dwIdx + 1] != '/' ||
                        s.m_aw[s.m_dwIdx + 2] != 'B' ||
                        s.m_aw[s.m_dwIdx + 3] != 'I' ||
                        s.m_aw[s.m_dwIdx + 4] != 'T' ||
                        s.m_aw[s.m_dwIdx + 5] != 'M' ||
                        s.m_aw[s.m_dwIdx + 6] != 'A' ||
                        s.m_aw[s.m_dwIdx + 7] != 'S' ||
                        s.m_aw[s.m_dwIdx + 8] != 'K') s.SkipUnknownElements("BITMASK");
                    s.m_dwIdx += 9;
                    if (s.m_aw[s.m_dwIdx] == '>')
                        s.m_dwIdx++;
                    else s.CloseTag();
                    s.SkipWhitespace();
                }
                s.m_nTOS--;

                s.m_nTOS++;
                // MAX-REFRESH is the last reference child and uses the same branch set as
                // COMPU-METHOD-REF and UNIT-REF.
                s.m_asTagStack[s.m_nTOS] = "MAX-REFRESH";

                // Ensure(13) covers the 12 characters of '<MAX-REFRESH' plus one for
                // bIsEndOfName(12).
                s.Ensure(13);
                if (s.m_aw[s.m_dwIdx] == '<' &&
                        s.m_aw[s.m_dwIdx + 1] == 'M' &&
                        s.m_aw[s.m_dwIdx + 2] == 'A' &&
                        s.m_aw[s.m_dwIdx + 3] == 'X' &&
                        s.m_aw[s.m_dwIdx + 4] == '-' &&
                        s.m_aw[s.m_dwIdx + 5] == 'R' &&
                        s.m_aw[s.m_dwIdx + 6] == 'E' &&
                        s.m_aw[s.m_dwIdx + 7] == 'F' &&
                        s.m_aw[s.m_dwIdx + 8] == 'R' &&
                        s.m_aw[s.m_dwIdx + 9] == 'E' &&
                        s.m_aw[s.m_dwIdx + 10] == 'S' &&
                        s.m_aw[s.m_dwIdx + 11] == 'H' &&
                        s.bIsEndOfName(12))
                {
                    s.m_dwIdx += 12;

                    // An unmatched type name leaves m_MAX_REFRESH null while the end tag is still
                    // looked for.
                    bool bScanEndTag2 = true;
                    var sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sType == "DDX_REF_T")
                        e.m_MAX_REFRESH = DDX_REF_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_CT_T")
                        e.m_MAX_REFRESH = MO_CT_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                        e.m_MAX_REFRESH = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_ACTION-MEMBER-T")
                        e.m_MAX_REFRESH = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_CNT-ELEM-REF_T")
                        e.m_MAX_REFRESH = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_CIP-CONFIGURATION_T")
                        e.m_MAX_REFRESH = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
                        e.m_MAX_REFRESH = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_DATA-VARIANT-CONFIG_T")
                        e.m_MAX_REFRESH = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_DATA-VARIANT_T")
                        e.m_MAX_REFRESH = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_CRITERION-VALUE_T")
                        e.m_MAX_REFRESH = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "MO_ENUM-TYPE-REF_T")
                        e.m_MAX_REFRESH = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "CONNECTION-POINT-REF_T")
                        e.m_MAX_REFRESH = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag2);
                    else
                    if (sType == "RASTER-SETUP_T")
                        e.m_MAX_REFRESH = RASTER_SETUP_T.FromXml(s, out bScanEndTag2);
                    if (bScanEndTag2)
                    {
                        s.Ensure(14);
                        if (s.m_aw[s.m_dwIdx] != '<' ||
                            s.m_aw[s.m_dwIdx + 1] != '/' ||
                            s.m_aw[s.m_dwIdx + 2] != 'M' ||
                            s.m_aw[s.m_dwIdx + 3] != 'A' ||
                            s.m_aw[s.m_dwIdx + 4] != 'X' ||
                            s.m_aw[s.m_dwIdx + 5] != '-' ||
                            s.m_aw[s.m_dwIdx + 6] != 'R' ||
                            s.m_aw[s.m_dwIdx + 7] != 'E' ||
                            s.m_aw[s.m_dwIdx + 8] != 'F' ||
                            s.m_aw[s.m_dwIdx + 9] != 'R' ||
                            s.m_aw[s.m_dwIdx + 10] != 'E' ||
                            s.m_aw[s.m_dwIdx + 11] != 'S' ||
                            s.m_aw[s.m_dwIdx + 12] != 'H') s.SkipUnknownElements("MAX-REFRESH");
                        s.m_dwIdx += 13;
                        if (s.m_aw[s.m_dwIdx] == '>')
                            s.m_dwIdx++;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();

                }
                
                s.m_nTOS--;

                s.m_nTOS++;
                // The VISIBILITY text is matched against EnumLabels.aVISIBILITY_T by GetEnumValue,
                // and the returned integer is cast to VISIBILITY_T. ToXml uses the same table, so
                // a label read here is written back unchanged whenever its index is below 3.
                s.m_asTagStack[s.m_nTOS] = "VISIBILITY";

                // Ensure(12) covers the 11 characters of '<VISIBILITY' plus one for
                // bIsEndOfName(11).
                s.Ensure(12);
                if (s.m_aw[s.m_dwIdx] == '<' &&
                        s.m_aw[s.m_dwIdx + 1] == 'V' &&
                        s.m_aw[s.m_dwIdx + 2] == 'I' &&
                        s.m_aw[s.m_dwIdx + 3] == 'S' &&
                        s.m_aw[s.m_dwIdx + 4] == 'I' &&
                        s.m_aw[s.m_dwIdx + 5] == 'B' &&
                        s.m_aw[s.m_dwIdx + 6] == 'I' &&
                        s.m_aw[s.m_dwIdx + 7] == 'L' &&
                        s.m_aw[s.m_dwIdx + 8] == 'I' &&
                        s.m_aw[s.m_dwIdx + 9] == 'T' &&
                        s.m_aw[s.m_dwIdx + 10] == 'Y' &&
                        s.bIsEndOfName(11))
                {
                    s.m_dwIdx += 11;

                    s.SkipAttributes();
                    e.m_VISIBILITY = (VISIBILITY_T)s.GetEnumValue(EnumLabels.aVISIBILITY_T);
                    // As with the other flags, this is set directly on the field, matching what
                    // the VISIBILITY setter does.
                    e.m_VISIBILITYSpecified = true;
                    s.Ensure(13);
                    if (s.m_aw[s.m_dwIdx] != '<' ||
                        s.m_aw[s.m_dwIdx + 1] != '/' ||
                        s.m_aw[s.m_dwIdx + 2] != 'V' ||
                        s.m_aw[s.m_dwIdx + 3] != 'I' ||
                        s.m_aw[s.m_dwIdx + 4] != 'S' ||
                        s.m_aw[s.m_dwIdx + 5] != 'I' ||
                        s.m_aw[s.m_dwIdx + 6] != 'B' ||
                        s.m_aw[s.m_dwIdx + 7] != 'I' ||
                        s.m_aw[s.m_dwIdx + 8] != 'L' ||
                        s.m_aw[s.m_dwIdx + 9] != 'I' ||
                        s.m_aw[s.m_dwIdx + 10] != 'T' ||
                        s.m_aw[s.m_dwIdx + 11] != 'Y') s.SkipUnknownElements("VISIBILITY");
                    s.m_dwIdx += 12;
                    if (s.m_aw[s.m_dwIdx] == '>')
                        s.m_dwIdx++;
                    else s.CloseTag();
                    s.SkipWhitespace();
                }
                // Final pop. The index now sits on whatever follows the last child that was
                // matched; this method does not consume it, and the caller checks it for this
                // element's end tag.
                s.m_nTOS--;
            }

            // Also returned when the start tag led bCloseTag to report no end tag. In that case no
            // child section has run, and the object holds only what its constructor set plus m_ID.
            return e;
        }
    }
}
#pragma warning restore 0162, 0168, 0219
