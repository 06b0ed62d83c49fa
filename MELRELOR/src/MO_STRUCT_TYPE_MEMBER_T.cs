/*
 * Converts one struct-type member between an object and XML text: ToXml writes it and FromXml
 * reads it back. Both use the same fixed order: the DDID, DDVID, UUID and ID attributes, then
 * SHORT-NAME, any LONG-NAME and DESC elements, one DATA-TYPE or STRUCT-TYPE choice, and any
 * ARRAYSIZE elements. Each child element is handed to its own type's ToXml or FromXml, so the
 * output of one method has the shape the other expects. FromXml matches names by comparing raw
 * UTF-16 characters in the scanner's buffer two at a time. It also pushes each section's name on
 * the scanner's tag stack and pops it afterwards.
 */
using System.Collections.Generic;
using XmlHelper;
namespace MELRELOR
{
    /// <summary>
    /// Adds the choice and array-size fields to the inherited DDID, DDVID, UUID, ID, SHORT-NAME,
    /// LONG-NAME and DESC fields that both methods read and write.
    /// </summary>
    public class MO_STRUCT_TYPE_MEMBER_T : MO_SIMPLE_ENTITY_T
    {
        /// <summary>
        /// Holds either a MO_DATATYPE_DEF_T read from DATA-TYPE or the object built for
        /// STRUCT-TYPE, whose class follows the type name GetXmlType returns; whenever FromXml
        /// reads the child sections it never leaves this null.
        /// </summary>
        protected object m_Choice; 
        /// <summary>
        /// Stays null when no ARRAYSIZE element was read, because FromXml creates the list only on
        /// the first match and then trims its capacity after the last one.
        /// </summary>
        protected List<V_VF_T> m_ARRAYSIZE; 
        public object Choice { get => m_Choice; set => m_Choice = value; }
        public List<V_VF_T> ARRAYSIZE { get => m_ARRAYSIZE; set => m_ARRAYSIZE = value; }

        /// <summary>
        /// Writes "&lt;sTag ...&gt;", the children, then "&lt;/sTag&gt;", ending each tag with
        /// CRLF; sType is the type name the caller expects and is used only to decide on xsi:type.
        /// </summary>
        internal override void ToXml(XmlStreamWriter sbXml, string sTag, string sType)
        {
            // Adds the tag length and eight units per UUID and ID character to fixed constants for
            // the surrounding markup; the constants sum to 131, so tag "MEMBER" with a 4-character
            // ID and no UUID gives 131 + 6 + 32 = 169.
            int nLen = 5 +
                       sTag.Length +                             // Tag
                       8 +
                       30 +
                       9 +
                       30 +
                       8 +
                       (m_UUID==null? 0 : m_UUID.Length * 8) +   // UUID
                       6 +
                       (m_ID==null ? 0 : m_ID.Length * 8) +      // ID
                       23 +
                       12;
            // Reserves space once, before the opening tag is written; the closing tag reserves its
            // own space below because the child ToXml calls write in between.
            sbXml.Ensure((uint)nLen);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // xsi:type is written only when the caller's expected name differs from this class's
            // XML name; in FromXml such an attribute matches no test and goes to SkipAttribute.
            if (sType != "MO_STRUCT-TYPE-MEMBER_T")
            {
                sbXml.InternalAppend(" xsi:type=\"MO_STRUCT-TYPE-MEMBER_T\"");
            }
            // DDID and DDVID are written only when their Specified flags are set, and FromXml sets
            // those flags only when the attribute appears, so an absent attribute stays absent on
            // a round trip.
            if (m_DDIDSpecified == true)
            {
                sbXml.InternalAppend(" DDID=\"");
                sbXml.InternalAppend(m_DDID);
                sbXml.InternalAppend('\"');
            }
            if (m_DDVIDSpecified == true)
            {
                sbXml.InternalAppend(" DDVID=\"");
                sbXml.InternalAppend(m_DDVID);
                sbXml.InternalAppend('\"');
            }
            // UUID is omitted when null, while ID below is always written; this matches FromXml,
            // which rejects an element that has no ID.
            if (m_UUID != null)
            {
                sbXml.InternalAppend(" UUID=\"");
                sbXml.EncodeAppend(m_UUID);
                sbXml.InternalAppend('\"');
            }
            sbXml.InternalAppend(" ID=\"");
            sbXml.EncodeAppend(m_ID);
            sbXml.InternalAppend('\"');
            // The opening tag always ends with '>' and CRLF, even when no children follow, so this
            // method never writes a self-closing element.
            sbXml.InternalAppend('>', '\r', '\n');

            // Children are written in the order FromXml reads them, because FromXml tries each
            // section once, in sequence, and ends a repeated section at the first element with
            // another name.
            if (m_SHORT_NAME != null)
            {
                m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
            }
            if (m_LONG_NAME != null)
            {
                // Null entries in the lists are skipped instead of being written as empty
                // elements.
                foreach (var v in m_LONG_NAME)
                {
                    if (v != null) v.ToXml(sbXml, "LONG-NAME");
                }
            }
            if (m_DESC != null)
            {
                foreach (var v in m_DESC)
                {
                    if (v != null) v.ToXml(sbXml, "DESC");
                }
            }
            // The DDX_REF_T pattern also matches any class derived from it; "DDX_REF_T" is passed
            // as the expected type name, the role sType has in this method; a null Choice writes
            // nothing here.
            switch (m_Choice)
            {
                case MO_DATATYPE_DEF_T choice:
                    choice.ToXml(sbXml, "DATA-TYPE");
                    break;
                case DDX_REF_T choice:
                    choice.ToXml(sbXml, "STRUCT-TYPE", "DDX_REF_T");
                    break;
            }
            if (m_ARRAYSIZE != null)
            {
                foreach (var v in m_ARRAYSIZE)
                {
                    if (v != null) v.ToXml(sbXml, "ARRAYSIZE");
                }
            }
            // The closing tag needs 5 + tag length units: "</", the tag, '>' and CRLF; for tag
            // "MEMBER" that is 11.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }
        /// <summary>
        /// Entered with the scanner just past "&lt;tag", as this method's own calls to child
        /// FromXml show; bScanEndTag tells the caller whether a closing tag still has to be
        /// consumed. Unsafe because names are compared by reading buffer characters through uint
        /// pointers.
        /// </summary>
        internal static unsafe MO_STRUCT_TYPE_MEMBER_T FromXml(XmlScanner s, out bool bScanEndTag)
        {
            var newinst = new MO_STRUCT_TYPE_MEMBER_T();

            // Each attribute has its own flag, so a duplicate throws AttributeAlreadyDefined; DDID
            // and DDVID also set Specified flags on the instance.
            bool bDDID = false;
            bool bDDVID = false;
            bool bUUID = false;
            bool bID = false;
            // Reads attributes in any order until '>' or "/>"; each test matches the name plus '='
            // and moves past both, so GetAttrUInt64 or GetAttrString starts at the value.
            for (;;)
            {
                s.SkipWhitespace();
                // Six characters are the most any test below reads, since "DDVID=" is six long.
                s.Ensure(6);
                s.m_sCurAttr = "DDID";
                // Each uint read takes two UTF-16 characters, the first in the low 16 bits on
                // little-endian memory, so XOR with 'D' ^ ('D' << 16) is zero only if both are
                // 'D'; OR-ing all parts is zero only for a full "DDID=". The one-character pretest
                // rejects most names before the wider reads.
                if (s.m_aw[s.m_dwIdx] == 'D' && // "DDID"
                    ((*(uint*)&s.m_aw[s.m_dwIdx] ^ 'D' ^ ('D' << 16)) |
                     (*(uint*)&s.m_aw[s.m_dwIdx + 2] ^ 'I' ^ ('D' << 16)) |
                     (s.m_aw[s.m_dwIdx + 4] ^ '=')) == 0)
                {
                    s.m_dwIdx += 5;
                    if (bDDID == true) throw new XmlScanException(Error.AttributeAlreadyDefined, "DDID");
                    newinst.m_DDID = s.GetAttrUInt64();
                    newinst.m_DDIDSpecified = true;
                    bDDID = true;
                    continue;
                }
                s.m_sCurAttr = "DDVID";
                // "DDVID=" is tested after "DDID=" but is never taken for it, because its third
                // character 'V' fails the 'I' comparison above; it needs three uint reads, one
                // more than "DDID=".
                if (s.m_aw[s.m_dwIdx] == 'D' && // "DDVID"
                    ((*(uint*)&s.m_aw[s.m_dwIdx] ^ 'D' ^ ('D' << 16)) |
                     (*(uint*)&s.m_aw[s.m_dwIdx + 2] ^ 'V' ^ ('I' << 16)) |
                     (*(uint*)&s.m_aw[s.m_dwIdx + 4] ^ 'D' ^ ('=' << 16))) == 0)
                {
                    s.m_dwIdx += 6;
                    if (bDDVID == true) throw new XmlScanException(Error.AttributeAlreadyDefined, "DDVID");
                    newinst.m_DDVID = s.GetAttrUInt64();
                    newinst.m_DDVIDSpecified = true;
                    bDDVID = true;
                    continue;
                }
                s.m_sCurAttr = "UUID"; // "UUID"
                // "UUID=" uses the same layout as "DDID=": two uint reads for four letters, then a
                // single read for '='.
                if (s.m_aw[s.m_dwIdx] == 'U' && 
                    ((*(uint*)&s.m_aw[s.m_dwIdx] ^ 'U' ^ ('U' << 16)) |
                     (*(uint*)&s.m_aw[s.m_dwIdx + 2] ^ 'I' ^ ('D' << 16)) |
                     (s.m_aw[s.m_dwIdx + 4] ^ '=')) == 0)
                {
                    s.m_dwIdx += 5;
                    if (bUUID == true) throw new XmlScanException(Error.AttributeAlreadyDefined, "UUID");
                    newinst.m_UUID = s.GetAttrString();
                    bUUID = true;
                    continue;
                }
                s.m_sCurAttr = "ID";
                // Only a name that is exactly "ID" followed by '=' matches here; there is no
                // pretest, and names such as "DDID" or "UUID" begin with other characters.
                if ((*(uint*)&s.m_aw[s.m_dwIdx] ^ 'I' ^ ('D' << 16)) == 0 &&
                     (s.m_aw[s.m_dwIdx + 2] ^ '=') == 0)
                {
                    s.m_dwIdx += 3;
                    if (bID == true) throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
                    newinst.m_ID = s.GetAttrString();
                    bID = true;
                    continue;
                }
                // A name that matched no test and is not the end of the tag goes to SkipAttribute,
                // so unknown attributes are ignored instead of failing.
                if (s.m_aw[s.m_dwIdx] == '>' || (s.m_aw[s.m_dwIdx] == '/' && s.m_aw[s.m_dwIdx + 1] == '>')) break;
                s.SkipAttribute();
            }
            s.m_sCurAttr = null;
            // ID is the only required attribute; without it, parsing throws
            // MissingAttributeInClass with the class's XML name.
            if (bID == false) throw new XmlScanException(Error.MissingAttributeInClass, "MO_STRUCT-TYPE-MEMBER_T");
            // After '>' the element has content and a closing tag; otherwise bCloseTag decides.
            // The child sections run only when bScanEndTag is true; if not, the instance keeps
            // just its attributes.
            bScanEndTag = true;
            if (s.m_aw[s.m_dwIdx] == '>')
            {
                ++s.m_dwIdx;
            }
            else
            {
                bScanEndTag = s.bCloseTag();
            }
            s.SkipWhitespace();
            if (bScanEndTag == true)
            {
                //::--------------------------------------------------------------------------- SHORT-NAME
                ++s.m_nTOS;
                // Each section pushes its element name and pops it at its end, so m_nTOS is back
                // at its entry value whichever sections match.
                s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
                s.Ensure(12);
                // "<SHORT-NAME" is 11 characters: the '<' and 'H' pretests reject early, five uint
                // reads from offset 1 cover "SHORT-NAME", and bIsEndOfName(11) makes sure the name
                // ends there, so "<SHORT-NAMES" does not match.
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx+2] == 'H' && // "SHORT-NAME"
                   ((*(uint*)&s.m_aw[s.m_dwIdx + 1] ^ 'S' ^ ('H' << 16)) |
                    (*(uint*)&s.m_aw[s.m_dwIdx + 3] ^ 'O' ^ ('R' << 16)) |
                    (*(uint*)&s.m_aw[s.m_dwIdx + 5] ^ 'T' ^ ('-' << 16)) |
                    (*(uint*)&s.m_aw[s.m_dwIdx + 7] ^ 'N' ^ ('A' << 16)) |
                    (*(uint*)&s.m_aw[s.m_dwIdx + 9] ^ 'M' ^ ('E' << 16))) == 0 &&
                    s.bIsEndOfName(11))
                {
                    s.m_dwIdx += 11;
                    // The child reports through bDummy whether its closing tag is still pending;
                    // if so, this method consumes that tag right here.
                    newinst.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out var bDummy);
                    if (bDummy == true)
                    {
                        s.Ensure(13);
                        // Looks for "</SHORT-NAME" at the current position and calls
                        // SkipUnknownElements first if something else is there; then it skips 12
                        // characters ("</" plus the 10-character name), and CloseTag handles
                        // anything before '>'.
                        if (((*(uint*)&s.m_aw[s.m_dwIdx] ^ ('<' | ('/' << 16))) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 2] ^ 'S' ^ ('H' << 16)) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 4] ^ 'O' ^ ('R' << 16)) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 6] ^ 'T' ^ ('-' << 16)) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 8] ^ 'N' ^ ('A' << 16)) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 10] ^ 'M' ^ ('E' << 16))) != 0)
                            s.SkipUnknownElements("SHORT-NAME");
                        s.m_dwIdx += 12;
                        if (s.m_aw[s.m_dwIdx] == '>')
                        {
                            ++s.m_dwIdx;
                        }
                        else
                        {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                else
                {
                    // SHORT-NAME is required: if the first child is anything else, parsing fails
                    // with ElementNotOptional.
                    throw new XmlScanException(Error.ElementNotOptional, "SHORT-NAME");
                }
                --s.m_nTOS;
                //::--------------------------------------------------------------------------- LONG-NAME
                ++s.m_nTOS;
                s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
                // LONG-NAME may repeat: the loop reads while elements match and breaks at the
                // first other element, leaving it for the DESC section.
                for (;;)
                {
                    s.Ensure(11);
                    // "<LONG-NAME" is 10 characters: four uint reads cover "LONG-NAM" and a single
                    // read checks the final 'E' at offset 9; the closing "</LONG-NAME" is 11,
                    // hence the skip of 11.
                    if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 2] == 'O' && // "LONG-NAME"
                       ((*(uint*)&s.m_aw[s.m_dwIdx + 1] ^ 'L' ^ ('O' << 16)) |
                        (*(uint*)&s.m_aw[s.m_dwIdx + 3] ^ 'N' ^ ('G' << 16)) |
                        (*(uint*)&s.m_aw[s.m_dwIdx + 5] ^ '-' ^ ('N' << 16)) |
                        (*(uint*)&s.m_aw[s.m_dwIdx + 7] ^ 'A' ^ ('M' << 16)) |
                         (s.m_aw[s.m_dwIdx + 9] ^ 'E')) == 0 &&
                        s.bIsEndOfName(10))
                    {
                        s.m_dwIdx += 10;
                        // The list is created only on the first match, so zero elements leave the
                        // field null instead of holding an empty list.
                        if (newinst.m_LONG_NAME == null)
                        {
                            newinst.m_LONG_NAME = new List<LONG_NAME>();
                        }
                        newinst.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out var bDummy));
                        if (bDummy == true)
                        {
                            s.Ensure(12);
                            if (((*(uint*)&s.m_aw[s.m_dwIdx] ^ ('<' | ('/' << 16))) |
                                (*(uint*)&s.m_aw[s.m_dwIdx + 2] ^ 'L' ^ ('O' << 16)) |
                                (*(uint*)&s.m_aw[s.m_dwIdx + 4] ^ 'N' ^ ('G' << 16)) |
                                (*(uint*)&s.m_aw[s.m_dwIdx + 6] ^ '-' ^ ('N' << 16)) |
                                (*(uint*)&s.m_aw[s.m_dwIdx + 8] ^ 'A' ^ ('M' << 16)) |
                                (s.m_aw[s.m_dwIdx + 10] ^ 'E')) != 0)
                                s.SkipUnknownElements("LONG-NAME");
                            s.m_dwIdx += 11;
                            if (s.m_aw[s.m_dwIdx] == '>')
                            {
                                ++s.m_dwIdx;
                            }
                            else
                            {
                                s.CloseTag();
                            }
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
                }
                // TrimExcess drops unused capacity once the count is final.
                if (newinst.m_LONG_NAME != null) newinst.m_LONG_NAME.TrimExcess();
                --s.m_nTOS;
                //::--------------------------------------------------------------------------- DESC
                ++s.m_nTOS;
                s.m_asTagStack[s.m_nTOS] = "DESC";
                // DESC follows the same repeat pattern: "<DESC" is 5 characters and "</DESC" is 6,
                // matching the skips of 5 and 6.
                for (;;)
                {
                    s.Ensure(6);
                    if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 2] == 'E' && // "DESC"
                       ((*(uint*)&s.m_aw[s.m_dwIdx + 1] ^ 'D' ^ ('E' << 16)) |
                        (*(uint*)&s.m_aw[s.m_dwIdx + 3] ^ 'S' ^ ('C' << 16))) == 0 &&
                        s.bIsEndOfName(5))
                    {
                        s.m_dwIdx += 5;
                        if (newinst.m_DESC == null)
                        {
                            newinst.m_DESC = new List<DESC>();
                        }
                        newinst.m_DESC.Add(MELRELOR.DESC.FromXml(s, out var bDummy));
                        if (bDummy == true)
                        {
                            s.Ensure(7);
                            if (((*(uint*)&s.m_aw[s.m_dwIdx] ^ ('<' | ('/' << 16))) |
                                (*(uint*)&s.m_aw[s.m_dwIdx + 2] ^ 'D' ^ ('E' << 16)) |
                                (*(uint*)&s.m_aw[s.m_dwIdx + 4] ^ 'S' ^ ('C' << 16))) != 0)
                                s.SkipUnknownElements("DESC");
                            s.m_dwIdx += 6;
                            if (s.m_aw[s.m_dwIdx] == '>')
                            {
                                ++s.m_dwIdx;
                            }
                            else
                            {
                                s.CloseTag();
                            }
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
                }
                if (newinst.m_DESC != null) newinst.m_DESC.TrimExcess();
                --s.m_nTOS;
                //::--------------------------------------------------------------------------- DATA-TYPE
                object Choice = null;

                ++s.m_nTOS;
                s.m_asTagStack[s.m_nTOS] = "DATA-TYPE";
                s.Ensure(11);
                // "<DATA-TYPE" (10) and "</DATA-TYPE" (11) follow the same pattern; DATA-TYPE is
                // optional on its own, and whether a choice is missing is checked only after
                // STRUCT-TYPE.
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 2] == 'A' && // "DATA-TYPE"
                   ((*(uint*)&s.m_aw[s.m_dwIdx + 1] ^ 'D' ^ ('A' << 16)) |
                    (*(uint*)&s.m_aw[s.m_dwIdx + 3] ^ 'T' ^ ('A' << 16)) |
                    (*(uint*)&s.m_aw[s.m_dwIdx + 5] ^ '-' ^ ('T' << 16)) |
                    (*(uint*)&s.m_aw[s.m_dwIdx + 7] ^ 'Y' ^ ('P' << 16)) |
                    (s.m_aw[s.m_dwIdx + 9] ^ 'E')) == 0 &&
                    s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10;
                    if (Choice != null) throw new XmlScanException(Error.ChoiceMemberAlreadyAssigned, "DATA-TYPE");
                    Choice = MO_DATATYPE_DEF_T.FromXml(s, out var bDummy);
                    if (bDummy == true)
                    {
                        s.Ensure(12);
                        if (((*(uint*)&s.m_aw[s.m_dwIdx] ^ ('<' | ('/' << 16))) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 2] ^ 'D' ^ ('A' << 16)) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 4] ^ 'T' ^ ('A' << 16)) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 6] ^ '-' ^ ('T' << 16)) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 8] ^ 'Y' ^ ('P' << 16)) |
                            (s.m_aw[s.m_dwIdx + 10] ^ 'E')) != 0)
                            s.SkipUnknownElements("DATA-TYPE");
                        s.m_dwIdx += 11;
                        if (s.m_aw[s.m_dwIdx] == '>')
                        {
                            ++s.m_dwIdx;
                        }
                        else
                        {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                --s.m_nTOS;
                //::--------------------------------------------------------------------------- STRUCT-TYPE
                ++s.m_nTOS;
                s.m_asTagStack[s.m_nTOS] = "STRUCT-TYPE";
                s.Ensure(13);
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx+2] == 'T' && // "STRUCT-TYPE"
                   ((*(uint*)&s.m_aw[s.m_dwIdx + 1] ^ 'S' ^ ('T' << 16)) |
                    (*(uint*)&s.m_aw[s.m_dwIdx + 3] ^ 'R' ^ ('U' << 16)) |
                    (*(uint*)&s.m_aw[s.m_dwIdx + 5] ^ 'C' ^ ('T' << 16)) |
                    (*(uint*)&s.m_aw[s.m_dwIdx + 7] ^ '-' ^ ('T' << 16)) |
                    (*(uint*)&s.m_aw[s.m_dwIdx + 9] ^ 'Y' ^ ('P' << 16)) |
                    (s.m_aw[s.m_dwIdx + 11] ^ 'E')) == 0 &&
                    s.bIsEndOfName(12))
                {
                    s.m_dwIdx += 12;
                    // If DATA-TYPE was already read, a STRUCT-TYPE after it throws
                    // ChoiceMemberAlreadyAssigned, so at most one alternative is accepted.
                    if (Choice != null) throw new XmlScanException(Error.ChoiceMemberAlreadyAssigned, "STRUCT-TYPE");
                    // bDummy starts true because no FromXml runs when the type name matches none
                    // of the branches; the closing tag is still consumed, Choice stays null, and
                    // the check after this section throws.
                    bool bDummy = true;
                    // GetXmlType is given "DDX_REF_T" and TypeArrays.aTypesDDX_REF_T and returns a
                    // type name; the chain below maps that name to the matching class's FromXml.
                    string sPreType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sPreType == "DDX_REF_T")
                    {
                         Choice = DDX_REF_T.FromXml(s, out bDummy);
                    }
                    else if (sPreType == "MO_CT_T")
                    {
                         Choice = MO_CT_T.FromXml(s, out bDummy);
                    }
                    else if (sPreType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                    {
                        Choice = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bDummy);
                    }
                    else if (sPreType == "MO_ACTION-MEMBER-T")
                    {
                        Choice = MO_ACTION_MEMBER_T.FromXml(s, out bDummy);
                    }
                    else if (sPreType == "MO_CNT-ELEM-REF_T")
                    {
                        Choice = MO_CNT_ELEM_REF_T.FromXml(s, out bDummy);
                    }
                    else if (sPreType == "MO_CIP-CONFIGURATION_T")
                    {
                        Choice = MO_CIP_CONFIGURATION_T.FromXml(s, out bDummy);
                    }
                    else if (sPreType == "MO_CONFIGURATION-BASE-VALUE_T")
                    {
                        Choice = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bDummy);
                    }
                    else if (sPreType == "MO_DATA-VARIANT-CONFIG_T")
                    {
                        Choice = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bDummy);
                    }
                    else if (sPreType == "MO_DATA-VARIANT_T")
                    {
                        Choice = MO_DATA_VARIANT_T.FromXml(s, out bDummy);
                    }
                    else if (sPreType == "MO_CRITERION-VALUE_T")
                    {
                        Choice = MO_CRITERION_VALUE_T.FromXml(s, out bDummy);
                    }
                    else if (sPreType == "MO_ENUM-TYPE-REF_T")
                    {
                        Choice = MO_ENUM_TYPE_REF_T.FromXml(s, out bDummy);
                    }
                    else if (sPreType == "CONNECTION-POINT-REF_T")
                    {
                        Choice = CONNECTION_POINT_REF_T.FromXml(s, out bDummy);
                    }
                    else if (sPreType == "RASTER-SETUP_T")
                    {
                        Choice = RASTER_SETUP_T.FromXml(s, out bDummy);
                    }
                    if (bDummy == true)
                    {
                        // "</STRUCT-TYPE" is 13 characters, hence Ensure(14) to cover the
                        // character after it and the skip of 13.
                        s.Ensure(14);
                        if (((*(uint*)&s.m_aw[s.m_dwIdx] ^ ('<' | ('/' << 16))) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 2] ^ 'S' ^ ('T' << 16)) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 4] ^ 'R' ^ ('U' << 16)) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 6] ^ 'C' ^ ('T' << 16)) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 8] ^ '-' ^ ('T' << 16)) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 10] ^ 'Y' ^ ('P' << 16)) |
                            (s.m_aw[s.m_dwIdx + 12] ^ 'E')) != 0)
                            s.SkipUnknownElements("STRUCT-TYPE");
                        s.m_dwIdx += 13;
                        if (s.m_aw[s.m_dwIdx] == '>')
                        {
                            ++s.m_dwIdx;
                        }
                        else
                        {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                --s.m_nTOS;
                // If neither alternative was present, or a STRUCT-TYPE carried an unhandled type
                // name, Choice is still null and ChoiceNotOptionalInClass is thrown.
                if (Choice == null) throw new XmlScanException(Error.ChoiceNotOptionalInClass, "MO_STRUCT-TYPE-MEMBER_T");
                newinst.m_Choice = Choice;
                //::--------------------------------------------------------------------------- ARRAYSIZE
                ++s.m_nTOS;
                s.m_asTagStack[s.m_nTOS] = "ARRAYSIZE";
                // ARRAYSIZE reads zero or more V_VF_T values: "<ARRAYSIZE" is 10 characters and
                // "</ARRAYSIZE" is 11; the first element with any other name ends the loop.
                for (;;)
                {
                    s.Ensure(11);
                    if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 2] == 'R' && // "ARRAYSIZE"
                       ((*(uint*)&s.m_aw[s.m_dwIdx + 1] ^ 'A' ^ ('R' << 16)) |
                        (*(uint*)&s.m_aw[s.m_dwIdx + 3] ^ 'R' ^ ('A' << 16)) |
                        (*(uint*)&s.m_aw[s.m_dwIdx + 5] ^ 'Y' ^ ('S' << 16)) |
                        (*(uint*)&s.m_aw[s.m_dwIdx + 7] ^ 'I' ^ ('Z' << 16)) |
                        (s.m_aw[s.m_dwIdx + 9] ^ 'E')) == 0 &&
                        s.bIsEndOfName(10))
                    {
                        s.m_dwIdx += 10;
                        if (newinst.m_ARRAYSIZE == null)
                        {
                            newinst.m_ARRAYSIZE = new List<V_VF_T>();
                        }
                        newinst.m_ARRAYSIZE.Add(V_VF_T.FromXml(s, out var bDummy));
                        if (bDummy == true)
                        {
                            s.Ensure(12);
                            if (((*(uint*)&s.m_aw[s.m_dwIdx] ^ ('<' | ('/' << 16))) |
                                (*(uint*)&s.m_aw[s.m_dwIdx + 2] ^ 'A' ^ ('R' << 16)) |
                                (*(uint*)&s.m_aw[s.m_dwIdx + 4] ^ 'R' ^ ('A' << 16)) |
                                (*(uint*)&s.m_aw[s.m_dwIdx + 6] ^ 'Y' ^ ('S' << 16)) |
                                (*(uint*)&s.m_aw[s.m_dwIdx + 8] ^ 'I' ^ ('Z' << 16)) |
                                (s.m_aw[s.m_dwIdx + 10] ^ 'E')) != 0)
                                s.SkipUnknownElements("ARRAYSIZE");
                            s.m_dwIdx += 11;
                            if (s.m_aw[s.m_dwIdx] == '>')
                            {
                                ++s.m_dwIdx;
                            }
                            else
                            {
                                s.CloseTag();
                            }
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
                }
                if (newinst.m_ARRAYSIZE != null) newinst.m_ARRAYSIZE.TrimExcess();
                --s.m_nTOS;
            }
            // Returns with the scanner just after the last section that matched; when bScanEndTag
            // is true, the caller consumes this element's closing tag.
            return newinst;
        }
    } // MO_STRUCT_TYPE_MEMBER_T
} // MELRELOR
