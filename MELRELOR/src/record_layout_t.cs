/*
 * Converts one record-layout entry between its in-memory object and XML text. ToXml writes an
 * element with required TYPE and ID attributes, then SHORT-NAME, any LONG-NAME and DESC entries,
 * an optional ASAM-SDGS and any CHANGE-REQUEST references, in that fixed order. FromXml reverses
 * this. It scans attributes directly in the XmlScanner's character buffer by comparing packed
 * character pairs, then reads the child elements in the same order, pushing each expected tag name
 * onto the scanner's tag stack while it works. Both directions use the inherited ID, name and
 * description fields, and a null list means the matching element is absent.
 */
#region Namespace inclusion
using System;
using System.Collections.Generic;
using XmlHelper;
using MELRELOR;
#endregion
namespace MELRELOR
{
#region Data Object base class
    /// <summary>
    /// Provides the type for memory structures containing the definition of a record layout applicable for an 
    /// axis or value containers, shared axes, curves and maps defined in the ECU description file.
    /// </summary>
    public class RECORD_LAYOUT_T : BASE_T
    {
#region Properties
        // Required Fields:
        protected EXT_ENTITY_TYPE_T m_TYPE = new EXT_ENTITY_TYPE_T();
        /// <summary>
        /// The backing field starts at the enum's default value. FromXml always overwrites it,
        /// because it rejects input without a TYPE attribute.
        /// </summary>
        public EXT_ENTITY_TYPE_T TYPE { get { return m_TYPE; } set { m_TYPE = value; } }

        /// <summary>
        /// Output the object to an XML writer
        /// </summary>
        /// <param name="sbXml">The XmlStreamWriter to write to</param>
        /// <param name="sTag">The XML element tag, after the open '<' and before any attribute</param>
        /// <param name="sType">The runtime type reported by the calling function</param>
        internal override void ToXml(XmlStreamWriter sbXml, string sTag, string sType)
        {
            // Make sure that the XmlStreamWriter has enough space for the open tag and its attributes
            int cBytes = 5 +                                   // "<" + " "
                sTag.Length +                                  // tag before any attributes
                8 + 9 +                                        // "TYPE=" + value
                6 + (m_ID != null ? m_ID.Length * 8 : 0) +     // "ID=" + value
                15 + 12;                                       // ">" + line end
            // Space for the open tag and its attributes is reserved once, up front. For example, a
            // 13-character tag with a 2-character ID gives 5+13+8+9+6+16+15+12 = 84. Each ID
            // character counts eight, so the ID term here is 16.
            sbXml.Ensure((uint)cBytes);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // xsi:type is written only when the caller's declared type differs from this class. A
            // reader can then tell the actual type even where a base type was expected.
            if (sType != "RECORD-LAYOUT_T") // don't overspecify
                sbXml.InternalAppend(" xsi:type=\"RECORD-LAYOUT_T\"");
            // Attributes from this level
            sbXml.InternalAppend(' ');
            sbXml.InternalAppend("TYPE=\"");
            // Only enum values below 8 have a label in the table. For any other value the
            // attribute is written as TYPE="".
            if ((int)m_TYPE < 8)
                sbXml.Append(EnumLabels.aEXT_ENTITY_TYPE_T[(int)m_TYPE]);
            sbXml.InternalAppend('"');
            sbXml.InternalAppend(' ');
            sbXml.InternalAppend("ID=\"");
            // The ID is taken from the data and goes through EncodeAppend. The fixed markup around
            // it uses InternalAppend.
            sbXml.EncodeAppend(m_ID);
            sbXml.InternalAppend('"');
            sbXml.InternalAppend('>', '\r', '\n');
            // Sub-elements from this level

            if (m_SHORT_NAME != null) m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
            // Children are written in the same order that FromXml expects them. Null fields and
            // null list entries are skipped, so an absent element produces no output.
            if (m_LONG_NAME != null) foreach (LONG_NAME _e in m_LONG_NAME) if (_e != null) _e.ToXml(sbXml, "LONG-NAME");
            if (m_DESC != null) foreach (DESC _g in m_DESC) if (_g != null) _g.ToXml(sbXml, "DESC");
            if (m_ASAM_SDGS != null) m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
            // The list's declared type is passed as sType, the same way this class's own sType is
            // compared when the open tag is written. Entries of derived types can then mark their
            // actual type.
            if (m_CHANGE_REQUEST != null) foreach (DDX_REF_T _i in m_CHANGE_REQUEST) if (_i != null) _i.ToXml(sbXml, "CHANGE-REQUEST", "DDX_REF_T");

            // End tag
            sbXml.Ensure((uint)(5 + sTag.Length));
            // The end tag gets its own reservation just before this line. The child writes above
            // may have used the space reserved for the open tag.
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');

        } // RECORD_LAYOUT_T.ToXml
        /// <summary>
        /// The scanner index is expected just after the element name, as the child calls below also
        /// arrange. bScanEndTag reports whether a separate closing tag still has to be consumed.
        /// Duplicate or missing attributes and a missing SHORT-NAME raise XmlScanException.
        /// </summary>
        internal static unsafe RECORD_LAYOUT_T FromXml(XmlScanner s, out bool bScanEndTag)
        {
            RECORD_LAYOUT_T _this = new RECORD_LAYOUT_T();
            // These flags serve two purposes: they reject a second TYPE or ID, and they enforce
            // that both attributes appear once the loop ends.
            bool bTYPE = false;
            bool bID = false;
            // Scan the attributes until we hit a closing '>' or '/>'
            while (true)
            {
                s.SkipWhitespace();
                // Five characters cover "TYPE=", the longest prefix tested here. The
                // three-character "ID=" check and the two-character '/>' check also fit within
                // them.
                s.Ensure(5);
                // The current attribute name is recorded before each attempt and cleared after the
                // loop. It stays set while the value is being read.
                s.m_sCurAttr = "TYPE";
                // Each uint read takes two UTF-16 characters at once. In little-endian order the
                // low half holds the first character, so (('Y' << 16) + 'T') matches the text
                // "TY". The three reads together with the '=' test match exactly "TYPE=".
                if (*(ushort*)&s.m_aw[s.m_dwIdx] == 'T' &&
                    *(uint*)&s.m_aw[s.m_dwIdx] == (('Y' << 16) + 'T') &&          // 'TY'
                    *(uint*)&s.m_aw[s.m_dwIdx + 2] == (('E' << 16) + 'P') &&      // 'PE'
                    *(ushort*)&s.m_aw[s.m_dwIdx + 4] == '=')                      // '='
                {
                    // The index moves past all five characters of "TYPE=", so the value read
                    // starts at the opening quote or whatever follows the '='.
                    s.m_dwIdx += 5;        // Go AFTER the delimiter
                    if (bTYPE)
                        throw new XmlScanException(Error.AttributeAlreadyDefined, "TYPE");
                    // The attribute text is mapped back through the same label table that ToXml
                    // uses, so a value written as a label reads back as its enum index.
                    _this.m_TYPE = (EXT_ENTITY_TYPE_T)s.GetAttrEnumValue(EnumLabels.aEXT_ENTITY_TYPE_T);
                    bTYPE = true;
                }
                // ID
                else
                {
                    s.m_sCurAttr = "ID";
                    // The '=' must come directly after "ID". A longer name such as "IDX" fails
                    // this test and is skipped as an unknown attribute.
                    if (*(uint*)&s.m_aw[s.m_dwIdx] == (('D' << 16) + 'I') &&      // 'ID'
                        *(ushort*)&s.m_aw[s.m_dwIdx + 2] == '=')                  // '='
                    {
                        s.m_dwIdx += 3;        // Go AFTER the delimiter
                        if (bID)
                            throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
                        _this.m_ID = s.GetAttrString();
                        bID = true;
                    }
                    else
                    {
                        // The loop stops only at '>' or '/>'. Any other attribute name is passed
                        // over by SkipAttribute, so unknown attributes are tolerated rather than
                        // rejected.
                        if (*(ushort*)&s.m_aw[s.m_dwIdx] == '>' ||
                            (*(ushort*)&s.m_aw[s.m_dwIdx] == '/' && *(ushort*)&s.m_aw[s.m_dwIdx + 1] == '>'))
                            break;
                        s.SkipAttribute();
                    }
                }
            } // while
            s.m_sCurAttr = null;
            // Both attributes are mandatory. The error names the class rather than the missing
            // attribute.
            if (!bTYPE || !bID)
                throw new XmlScanException(Error.MissingAttributeInClass, "RECORD-LAYOUT_T");
            // Skip bytes until the end of this tag
            bScanEndTag = true;
            // A plain '>' means children and a closing tag follow. Otherwise bCloseTag decides,
            // and a false result ends parsing with only the attributes set.
            if (*(ushort*)&s.m_aw[s.m_dwIdx] == '>')
                s.m_dwIdx += 1;  // Go AFTER the delimiter
            else
                bScanEndTag = s.bCloseTag();

            s.SkipWhitespace();
            if (bScanEndTag)
            {
                // The tag stack grows by one slot for the children. Each section below pops and
                // pushes again, so all sections reuse that slot, and the stack returns to its
                // entry depth at the end.
                s.m_nTOS++;
                // SHORT-NAME
                s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
                // Twelve characters are needed: eleven for "<SHORT-NAME" and one more that
                // bIsEndOfName inspects at offset 11.
                s.Ensure(12);
                // bIsEndOfName(11) rejects a longer name that merely starts with "SHORT-NAME", so
                // only the exact tag is matched.
                if (*(ushort*)&s.m_aw[s.m_dwIdx] == '<' &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 1] == (('H' << 16) + 'S')) &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 3] == (('R' << 16) + 'O')) &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 5] == (('-' << 16) + 'T')) &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 7] == (('A' << 16) + 'N')) &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 9] == (('E' << 16) + 'M')) &&
                    s.bIsEndOfName(11))
                {
                    s.m_dwIdx += 11; // advance to first character in tag
                    bool bEndTag;
                    // The child parser starts just after the tag name and reports whether its
                    // closing tag remains to be consumed.
                    _this.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bEndTag);
                    if (bEndTag)  // move to tag end
                    {
                        // Thirteen characters cover "</SHORT-NAME" (twelve) plus the '>' or other
                        // character checked after it.
                        s.Ensure(13);
                        if ((*(uint*)&s.m_aw[s.m_dwIdx] != (('/' << 16) + '<')) ||
                            (*(uint*)&s.m_aw[s.m_dwIdx + 2] != (('H' << 16) + 'S')) ||
                            (*(uint*)&s.m_aw[s.m_dwIdx + 4] != (('R' << 16) + 'O')) ||
                            (*(uint*)&s.m_aw[s.m_dwIdx + 6] != (('-' << 16) + 'T')) ||
                            (*(uint*)&s.m_aw[s.m_dwIdx + 8] != (('A' << 16) + 'N')) ||
                            (*(uint*)&s.m_aw[s.m_dwIdx + 10] != (('E' << 16) + 'M')))
                            s.SkipUnknownElements("SHORT-NAME");
                        // This fixed advance of twelve relies on the index sitting at
                        // "</SHORT-NAME", reached either directly or after SkipUnknownElements has
                        // passed over unexpected content.
                        s.m_dwIdx += 12; // skip the end tag name
                        // A '>' directly after the name is stepped over. Anything else, such as
                        // whitespace before '>', is handled by CloseTag.
                        if (*(ushort*)&s.m_aw[s.m_dwIdx] == '>')
                            s.m_dwIdx += 1;  // Go AFTER the delimiter
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                else
                {
                    // SHORT-NAME must be the first child. Its absence aborts parsing even though
                    // the elements after it are optional.
                    throw new XmlScanException(Error.ElementNotOptional, "SHORT-NAME");
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
                // LONG-NAME may repeat any number of times, and the loop runs until the next
                // element is something else.
                for (; ; )
                {
                    s.Ensure(11);
                    if (*(ushort*)&s.m_aw[s.m_dwIdx] == '<' &&
                        (*(uint*)&s.m_aw[s.m_dwIdx + 1] == (('O' << 16) + 'L')) &&
                        (*(uint*)&s.m_aw[s.m_dwIdx + 3] == (('G' << 16) + 'N')) &&
                        (*(uint*)&s.m_aw[s.m_dwIdx + 5] == (('N' << 16) + '-')) &&
                        (*(uint*)&s.m_aw[s.m_dwIdx + 7] == (('M' << 16) + 'A')) &&
                        (*(ushort*)&s.m_aw[s.m_dwIdx + 9] == 'E') &&
                        s.bIsEndOfName(10))
                    {
                        s.m_dwIdx += 10; // advance to first character in tag
                        // The list is created only when the first LONG-NAME is found. A layout
                        // without one keeps a null list, which ToXml then skips.
                        if (_this.m_LONG_NAME == null)
                            _this.m_LONG_NAME = new List<LONG_NAME>();
                        bool bEndTag;
                        _this.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bEndTag));
                        if (bEndTag)
                        {
                            s.Ensure(12);  // move to tag end
                            if ((*(uint*)&s.m_aw[s.m_dwIdx] != (('/' << 16) + '<')) ||
                                (*(uint*)&s.m_aw[s.m_dwIdx + 2] != (('O' << 16) + 'L')) ||
                                (*(uint*)&s.m_aw[s.m_dwIdx + 4] != (('G' << 16) + 'N')) ||
                                (*(uint*)&s.m_aw[s.m_dwIdx + 6] != (('N' << 16) + '-')) ||
                                (*(uint*)&s.m_aw[s.m_dwIdx + 8] != (('M' << 16) + 'A')) ||
                                (*(ushort*)&s.m_aw[s.m_dwIdx + 10] != 'E'))
                                s.SkipUnknownElements("LONG-NAME");
                            s.m_dwIdx += 11; // skip the end tag name
                            if (*(ushort*)&s.m_aw[s.m_dwIdx] == '>')
                                s.m_dwIdx += 1;  // Go AFTER the delimiter
                            else
                                s.CloseTag();
                            s.SkipWhitespace();
                        }
                        else
                        {
                            s.SkipWhitespace();
                        }
                    }
                    else
                    {
                        // The first non-matching element ends this section, and the index stays on
                        // it for the DESC check. An element that appears out of the fixed order is
                        // therefore not read by this method.
                        break;
                    }
                } // loop
                // Once the count is final, spare list capacity is released.
                if (_this.m_LONG_NAME != null)
                    _this.m_LONG_NAME.TrimExcess();
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "DESC";
                for (; ; )
                {
                    // Six characters cover "<DESC" plus the one that bIsEndOfName checks. Seven
                    // are needed for "</DESC" and its delimiter.
                    s.Ensure(6);
                    if (*(ushort*)&s.m_aw[s.m_dwIdx] == '<' &&
                        (*(uint*)&s.m_aw[s.m_dwIdx + 1] == (('E' << 16) + 'D')) &&
                        (*(uint*)&s.m_aw[s.m_dwIdx + 3] == (('C' << 16) + 'S')) &&
                        s.bIsEndOfName(5))
                    {
                        s.m_dwIdx += 5; // advance to first character in tag
                        if (_this.m_DESC == null)
                            _this.m_DESC = new List<DESC>();
                        bool bEndTag;
                        _this.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bEndTag));
                        if (bEndTag)
                        {
                            s.Ensure(7);  // move to tag end
                            if ((*(uint*)&s.m_aw[s.m_dwIdx] != (('/' << 16) + '<')) ||
                                (*(uint*)&s.m_aw[s.m_dwIdx + 2] != (('E' << 16) + 'D')) ||
                                (*(uint*)&s.m_aw[s.m_dwIdx + 4] != (('C' << 16) + 'S')))
                                s.SkipUnknownElements("DESC");
                            s.m_dwIdx += 6; // skip the end tag name
                            if (*(ushort*)&s.m_aw[s.m_dwIdx] == '>')
                                s.m_dwIdx += 1;  // Go AFTER the delimiter
                            else
                                s.CloseTag();
                            s.SkipWhitespace();
                        }
                        else
                        {
                            s.SkipWhitespace();
                        }
                    }
                    else
                    {
                        break;
                    }
                } // loop
                if (_this.m_DESC != null)
                    _this.m_DESC.TrimExcess();
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
                s.Ensure(11);
                // ASAM-SDGS is optional and single. With no else branch, an absent element leaves
                // the field null.
                if (*(ushort*)&s.m_aw[s.m_dwIdx] == '<' &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 1] == (('S' << 16) + 'A')) &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 3] == (('M' << 16) + 'A')) &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 5] == (('S' << 16) + '-')) &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 7] == (('G' << 16) + 'D')) &&
                    (*(ushort*)&s.m_aw[s.m_dwIdx + 9] == 'S') &&
                    s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10; // advance to first character in tag
                    bool bEndTag;
                    _this.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bEndTag);
                    if (bEndTag)
                    {
                        s.Ensure(12);  // move to tag end
                        if ((*(uint*)&s.m_aw[s.m_dwIdx] != (('/' << 16) + '<')) ||
                            (*(uint*)&s.m_aw[s.m_dwIdx + 2] != (('S' << 16) + 'A')) ||
                            (*(uint*)&s.m_aw[s.m_dwIdx + 4] != (('M' << 16) + 'A')) ||
                            (*(uint*)&s.m_aw[s.m_dwIdx + 6] != (('S' << 16) + '-')) ||
                            (*(uint*)&s.m_aw[s.m_dwIdx + 8] != (('G' << 16) + 'D')) ||
                            (*(ushort*)&s.m_aw[s.m_dwIdx + 10] != 'S'))
                            s.SkipUnknownElements("ASAM-SDGS");
                        // Eleven characters are skipped for "</ASAM-SDGS", matching the Ensure(12)
                        // before the comparison.
                        s.m_dwIdx += 11; // skip the end tag name
                        if (*(ushort*)&s.m_aw[s.m_dwIdx] == '>')
                            s.m_dwIdx += 1;  // Go AFTER the delimiter
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "CHANGE-REQUEST";
                for (; ; )
                {
                    // Sixteen characters cover "<CHANGE-REQUEST" (fifteen) plus the character that
                    // bIsEndOfName checks.
                    s.Ensure(16);
                    if (*(ushort*)&s.m_aw[s.m_dwIdx] == '<' &&
                        (*(uint*)&s.m_aw[s.m_dwIdx + 1] == (('H' << 16) + 'C')) &&
                        (*(uint*)&s.m_aw[s.m_dwIdx + 3] == (('N' << 16) + 'A')) &&
                        (*(uint*)&s.m_aw[s.m_dwIdx + 5] == (('E' << 16) + 'G')) &&
                        (*(uint*)&s.m_aw[s.m_dwIdx + 7] == (('R' << 16) + '-')) &&
                        (*(uint*)&s.m_aw[s.m_dwIdx + 9] == (('Q' << 16) + 'E')) &&
                        (*(uint*)&s.m_aw[s.m_dwIdx + 11] == (('E' << 16) + 'U')) &&
                        (*(uint*)&s.m_aw[s.m_dwIdx + 13] == (('T' << 16) + 'S')) &&
                        s.bIsEndOfName(15))
                    {
                        s.m_dwIdx += 15; // advance to first character in tag
                        if (_this.m_CHANGE_REQUEST == null)
                            _this.m_CHANGE_REQUEST = new List<DDX_REF_T>();
                        bool bAdded = true;
                        // The element's xsi:type is resolved against the allowed type list, with
                        // "DDX_REF_T" as the default when no type is given.
                        string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        // Each resolved type name selects its own parser. All results go into the
                        // same List<DDX_REF_T>, mirroring how ToXml writes them back through
                        // DDX_REF_T's interface.
                        if (sType == "DDX_REF_T")
                            _this.m_CHANGE_REQUEST.Add(DDX_REF_T.FromXml(s, out bAdded));
                        else if (sType == "MO_CT_T")
                            _this.m_CHANGE_REQUEST.Add(MO_CT_T.FromXml(s, out bAdded));
                        else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                            _this.m_CHANGE_REQUEST.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bAdded));
                        else if (sType == "MO_ACTION-MEMBER-T")
                            _this.m_CHANGE_REQUEST.Add(MO_ACTION_MEMBER_T.FromXml(s, out bAdded));
                        else if (sType == "MO_CNT-ELEM-REF_T")
                            _this.m_CHANGE_REQUEST.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bAdded));
                        else if (sType == "MO_IF-ELEM-REF_T")
                            _this.m_CHANGE_REQUEST.Add(MO_IF_ELEM_REF_T.FromXml(s, out bAdded));
                        else if (sType == "MO_CIP-CONFIGURATION_T")
                            _this.m_CHANGE_REQUEST.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bAdded));
                        else if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
                            _this.m_CHANGE_REQUEST.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bAdded));
                        else if (sType == "MO_CONFIGURATION-VALUE_T")
                            _this.m_CHANGE_REQUEST.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bAdded));
                        else if (sType == "MO_CONTAINER-SPECIFIC-VALUE_T")
                            _this.m_CHANGE_REQUEST.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bAdded));
                        else if (sType == "MO_DATA-VARIANT-CONFIG_T")
                            _this.m_CHANGE_REQUEST.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bAdded));
                        else if (sType == "MO_DATA-VARIANT_T")
                            _this.m_CHANGE_REQUEST.Add(MO_DATA_VARIANT_T.FromXml(s, out bAdded));
                        else if (sType == "MO_CRITERION-VALUE_T")
                            _this.m_CHANGE_REQUEST.Add(MO_CRITERION_VALUE_T.FromXml(s, out bAdded));
                        else if (sType == "MO_ENUM-TYPE-REF_T")
                            _this.m_CHANGE_REQUEST.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bAdded));
                        else if (sType == "CONNECTION-POINT-REF_T")
                            _this.m_CHANGE_REQUEST.Add(CONNECTION_POINT_REF_T.FromXml(s, out bAdded));
                        else if (sType == "RASTER-SETUP_T")
                            _this.m_CHANGE_REQUEST.Add(RASTER_SETUP_T.FromXml(s, out bAdded));

                        // bAdded comes from the child parser, in the same way as bEndTag above. It
                        // is true when a closing "</CHANGE-REQUEST" still has to be consumed.
                        if (bAdded)
                        {
                            s.Ensure(17);  // move to tag end
                            if ((*(uint*)&s.m_aw[s.m_dwIdx] != (('/' << 16) + '<')) ||
                                (*(uint*)&s.m_aw[s.m_dwIdx + 2] != (('H' << 16) + 'C')) ||
                                (*(uint*)&s.m_aw[s.m_dwIdx + 4] != (('N' << 16) + 'A')) ||
                                (*(uint*)&s.m_aw[s.m_dwIdx + 6] != (('E' << 16) + 'G')) ||
                                (*(uint*)&s.m_aw[s.m_dwIdx + 8] != (('R' << 16) + '-')) ||
                                (*(uint*)&s.m_aw[s.m_dwIdx + 10] != (('Q' << 16) + 'E')) ||
                                (*(uint*)&s.m_aw[s.m_dwIdx + 12] != (('E' << 16) + 'U')) ||
                                (*(uint*)&s.m_aw[s.m_dwIdx + 14] != (('T' << 16) + 'S')))
                                s.SkipUnknownElements("CHANGE-REQUEST");
                            // Sixteen characters are skipped for "</CHANGE-REQUEST", matching the
                            // Ensure(17) before the comparison.
                            s.m_dwIdx += 16; // skip the end tag name
                            if (*(ushort*)&s.m_aw[s.m_dwIdx] == '>')
                                s.m_dwIdx += 1;  // Go AFTER the delimiter
                            else
                                s.CloseTag();
                            s.SkipWhitespace();
                        }
                        else
                        {
                            s.SkipWhitespace();
                        }
                    }
                    else
                    {
                        break;
                    }
                } // loop
                if (_this.m_CHANGE_REQUEST != null)
                    _this.m_CHANGE_REQUEST.TrimExcess();
                // This pop restores the tag stack to the depth it had when the attributes were
                // scanned.
                s.m_nTOS--;
            }
            // For a self-closing element the object comes back with only TYPE and ID set, with no
            // SHORT-NAME and null child lists.
            return _this;
        } // RECORD_LAYOUT_T.FromXml
#endregion
    } // class RECORD_LAYOUT_T : BASE_T
#endregion
} // namespace MELRELOR
