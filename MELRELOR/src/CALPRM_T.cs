/*
 * Converts a calibration-parameter record to and from XML text. ToXml writes the start tag with
 * its ID attribute. It then writes the descriptive children held in base-type fields, then
 * CATEGORY, then the optional AXIS-SET, always in one fixed order. FromXml reads that same order
 * back from a scanner's UTF-16 buffer, matching tag names with raw pointer reads and handing each
 * child to its own type's FromXml. The two methods share that element order, so a child moved in
 * one must be moved in the other. Scanner state (the index m_dwIdx, the tag stack
 * m_asTagStack/m_nTOS and m_sCurAttr) is advanced in place by every step.
 */
using System;
using System.Collections.Generic;

namespace MELRELOR
{ // --- begin of namespace MELRELOR

    /// <summary>
    /// Adds a category and an axis set to the fields inherited from INSTR_T, and supplies the
    /// matching ToXml/FromXml pair that the scanner and writer call.
    /// </summary>
    public class CALPRM_T : INSTR_T
    {
        // --- begin of class CALPRM_T

        protected CALPRM_CATEGORY_T m_CATEGORY;
        /// <summary>
        /// Null means no AXIS-SET element: ToXml skips it when null, and FromXml leaves it null
        /// when the element is absent.
        /// </summary>
        protected AXIS_SET_T m_AXIS_SET;

        /// <summary>
        /// CATEGORY
        /// </summary>
        public CALPRM_CATEGORY_T CATEGORY
        {
            // --- begin of property CATEGORY

            get
            {
                return this.m_CATEGORY;
            }

            set
            {
                // Stored without a range check. ToXml writes a label only for values below 7, so
                // any larger value serializes as an empty CATEGORY element.
                this.m_CATEGORY = value;
            }

            // --- end of property CATEGORY
        }

        /// <summary>
        /// AXIS-SET
        /// </summary>
        public AXIS_SET_T AXIS_SET
        {
            // --- begin of property AXIS_SET

            get
            {
                return this.m_AXIS_SET;
            }

            set
            {
                // Null is accepted here and simply drops the AXIS-SET element from the output.
                this.m_AXIS_SET = value;
            }

            // --- end of property AXIS_SET
        }

        /// <summary>
        /// Begin of XmlHelper API
        /// </summary>
        internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
        {
            // Estimates the characters needed for the start tag so that one Ensure call covers the
            // InternalAppend calls that follow. The closing tag gets its own Ensure at the end.
            int nSize = 0;
            nSize += 5 + sTag.Length; // <sTag
            nSize += 6;
            // Reserves eight characters per ID character before EncodeAppend writes the attribute
            // value. A null ID reserves nothing.
            nSize += m_ID == null ? 0 : m_ID.Length * 8;
            nSize += 8;
            nSize += 12;
            // The reservation is made once, up front, because the InternalAppend calls below write
            // without reserving room themselves.
            sbXml.Ensure((uint)nSize);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // The xsi:type attribute is written only when the caller's declared type differs from
            // this class. A call with sType "CALPRM_T" writes no attribute; any other sType writes
            // xsi:type="CALPRM_T", which lets a reader using GetXmlType choose this class.
            if (sType != "CALPRM_T")
            {
                sbXml.InternalAppend(" xsi:type=\"CALPRM_T\"");
            }
            sbXml.InternalAppend(" ID=\"");
            sbXml.EncodeAppend(m_ID);
            sbXml.InternalAppend('"');
            sbXml.InternalAppend('>', '\r', '\n');
            // Children are written in exactly the order FromXml checks for them. Each one is
            // emitted only when its field is non-null.
            if (m_SHORT_NAME != null) m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
            // Null entries inside the LONG-NAME, DESC and CHANGE-REQUEST lists are skipped, so the
            // list count can exceed the number of elements written.
            if (m_LONG_NAME != null)
                foreach (LONG_NAME o in m_LONG_NAME)
                    if (Object.ReferenceEquals(o, null) == false)
                        o.ToXml(sbXml, "LONG-NAME");
            if (m_DESC != null)
                foreach (DESC o in m_DESC)
                    if (Object.ReferenceEquals(o, null) == false)
                        o.ToXml(sbXml, "DESC");
            if (m_ASAM_SDGS != null) m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
            if (m_CHANGE_REQUEST != null)
                foreach (DDX_REF_T o in m_CHANGE_REQUEST)
                    if (Object.ReferenceEquals(o, null) == false)
                        o.ToXml(sbXml, "CHANGE-REQUEST","DDX_REF_T");
            if (m_DATA_DEF_PROPS != null) m_DATA_DEF_PROPS.ToXml(sbXml, "DATA-DEF-PROPS");
            if (m_ARRAY_PROPS != null) m_ARRAY_PROPS.ToXml(sbXml, "ARRAY-PROPS");
            // VISIBILITY is written only when its Specified flag is set. FromXml sets that flag
            // when it reads the element, so an absent element stays absent on a round trip.
            if (m_VISIBILITYSpecified)
            {
                sbXml.Append("<VISIBILITY>");
                // Values of 3 or more write an empty VISIBILITY element instead of indexing the
                // label table.
                if ((int)m_VISIBILITY < 3)
                    sbXml.Append(EnumLabels.aVISIBILITY_T[(int)m_VISIBILITY]);
                sbXml.Append("</VISIBILITY>\r\n");
            }
            if (m_ADDR_INFO != null) m_ADDR_INFO.ToXml(sbXml, "ADDR-INFO");
            // CATEGORY is always written, even at its default value, because FromXml throws
            // ElementNotOptional when it is missing from an element with content.
            sbXml.Append("<CATEGORY>");
            // Values of 7 or more produce an empty CATEGORY element rather than indexing past the
            // label table.
            if ((int)m_CATEGORY < 7)
                sbXml.Append(EnumLabels.aCALPRM_CATEGORY_T[(int)m_CATEGORY]);
            sbXml.Append("</CATEGORY>\r\n");
            if (m_AXIS_SET != null) m_AXIS_SET.ToXml(sbXml, "AXIS-SET");
            // The closing tag needs "</" plus the tag plus ">\r\n", that is 5 plus the tag length.
            // For a tag of 8 characters that is 13.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        /// <summary>
        /// Builds a new instance from the scanner, starting just after the element name.
        /// bScanEndTag comes back true when the start tag ended in '&gt;' and had content; callers
        /// in this file then match and consume the closing tag themselves. It comes back false when
        /// bCloseTag reports a self-closed element.
        /// </summary>
        internal unsafe static CALPRM_T FromXml(XmlHelper.XmlScanner s, out System.Boolean bScanEndTag)
        {
            CALPRM_T self = new CALPRM_T();
            // Tracks whether the required attribute was seen, so that a repeat and an absence can
            // each be reported.
            System.Boolean bAssigned = false;

            // Each pass handles one attribute. The loop ends only on '>' or "/>"; every other
            // attribute is passed to SkipAttribute and ignored.
            while (true)
            {
                s.SkipWhitespace();
                s.Ensure(3); // should be sufficient for most cases

                // Holds the attribute name while the start tag's attributes are scanned. It is
                // reset to null once they end.
                s.m_sCurAttr = "ID";
                // Reads characters idx and idx+1 as one uint and compares them to a constant, then
                // requires '=' at idx+2. On a match the index skips those 3 characters and
                // GetAttrString reads the value.
                if ((*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) == 4456521) && (*(char*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) == '='))
                {
                    s.m_dwIdx += 3;
                    // A second occurrence of the attribute in the same start tag throws
                    // AttributeAlreadyDefined instead of overwriting the first value.
                    if (bAssigned) throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");
                    self.m_ID = s.GetAttrString();
                    bAssigned = true;
                }
                else if ((*(char*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>' || 
                          (*(char*)((byte*)s.m_aw + s.m_dwIdx * 2) == '/') && (*(char*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) == '>')))
                    break;
                else
                    s.SkipAttribute();
            }; // end of while
            s.m_sCurAttr = null;

            // The attribute is mandatory: a start tag without it throws MissingAttributeInClass,
            // naming this class.
            if (!bAssigned) throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "CALPRM_T");

            // A plain '>' is consumed here and means content follows. Any other character (the
            // "/>" case) is left to bCloseTag, whose result becomes bScanEndTag.
            bScanEndTag = true;
            if (*(char*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>')
                s.m_dwIdx++;
            else
                bScanEndTag = s.bCloseTag();

            s.SkipWhitespace();

            // With no content, every child read is skipped and the object is returned with only
            // its attribute set. Required children are therefore enforced only when the element
            // has content.
            if (bScanEndTag)
            {
                // Every child section pushes its tag name before matching and pops it afterwards,
                // keeping m_nTOS balanced whether or not the child is present.
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
                // "<SHORT-NAME" is 11 characters, and bIsEndOfName(11) looks at one more, so 12
                // characters are touched past m_dwIdx.
                s.Ensure(12);
                // The character at idx+2 is checked first as a quick reject. Five uint reads then
                // cover idx+1 through idx+10, and each is XORed with a constant; the OR of the
                // results is zero only if every pair matched. Pointers step 2 bytes per character
                // because the buffer is UTF-16. If there is no match, the required element is
                // missing and ElementNotOptional is thrown.
                if ((*(char*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<') && 
                    (*(char*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) == 'H') &&
                    (((*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) ^ 0x480053) | 
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2) ^ 0x52004F) |
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2) ^ 0x2D0054) |
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2) ^ 0x41004E) |
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 9) * 2) ^ 0x45004D)) == 0) && s.bIsEndOfName(11))
                {
                    s.m_dwIdx += 11; // strlen("<SHORT-NAME")
                    Boolean bNewTag;
                    self.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bNewTag);
                    // When the child had content, its closing tag is still unread and must be
                    // matched here before the next sibling is examined.
                    if (bNewTag)
                    {
                        // "</SHORT-NAME" is 12 characters, plus one more for the '>' test after
                        // the skip, giving 13.
                        s.Ensure(13);
                        // Any mismatch means extra child elements are still in the way, so
                        // SkipUnknownElements is called with the tag name. The index is then
                        // advanced past the closing name either way.
                        if (((*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) ^ 0x2F003c) |
                            (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) ^ 0x480053) |
                            (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2) ^ 0x52004F) |
                            (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2) ^ 0x2D0054) |
                            (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2) ^ 0x41004E) |
                            (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 10) * 2) ^ 0x45004D)) != 0)
                            s.SkipUnknownElements("SHORT-NAME");
                        s.m_dwIdx += 12; // .length("</SHORT-NAME>");
                        // '>' is consumed directly; any other character is left to CloseTag.
                        if (*(char*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                        s.SkipWhitespace();
                }
                else
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "SHORT-NAME");
                s.m_nTOS--;

                // LONG-NAME may appear zero or more times. The loop reads entries until the next
                // element is not a LONG-NAME start tag.
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
                while (true)
                {
                    s.Ensure(11);
                    if ((*(char*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<') && 
                        (*(char*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) == 'O') &&
                        (((*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) ^ 0x4f004c) | 
                         (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2) ^ 0x47004E) |
                         (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2) ^ 0x4E002D) |
                         (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2) ^ 0x4D0041) |
                         (uint)(*(char*)((byte*)s.m_aw + (s.m_dwIdx + 9) * 2) ^ 'E')) == 0) && s.bIsEndOfName(10))
                    {
                        s.m_dwIdx += 10; // strlen("<LONG-NAME");
                        // The list is created only when the first entry is found, so with no
                        // entries it stays null and ToXml writes none.
                        if (self.m_LONG_NAME == null) self.m_LONG_NAME = new List<LONG_NAME>();
                        Boolean bNewTag;
                        self.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bNewTag));
                        if (bNewTag)
                        {
                            s.Ensure(12);
                            if (((*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) ^ 0x2F003c) |
                                (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) ^ 0x4F004c) |
                                (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2) ^ 0x47004E) |
                                (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2) ^ 0x4E002D) |
                                (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2) ^ 0x4D0041) |
                                (uint)(*(char*)((byte*)s.m_aw + (s.m_dwIdx + 10) * 2) ^ 'E')) != 0)
                                s.SkipUnknownElements("LONG-NAME");
                            s.m_dwIdx += 11; // .length("</LONG-NAME>");
                            if (*(char*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace();
                        }
                        else
                            s.SkipWhitespace();
                        continue; // <LONG-NAME is optional, can occur multiple times                        
                    }
                    else
                        break;
                }

                // Shrinks list capacity to the final count once all entries are read.
                if (self.m_LONG_NAME != null) self.m_LONG_NAME.TrimExcess();
                s.m_nTOS--;

                // DESC follows the same repeated pattern. "<DESC" is 5 characters plus one for
                // bIsEndOfName, hence Ensure(6).
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "DESC";
                while (true)
                {
                    s.Ensure(6);
                    if ((*(char*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<') && 
                        (*(char*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) == 'E') &&
                        (((*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) ^ 0x450044) | 
                         (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2) ^ 0x430053)) == 0) && s.bIsEndOfName(5))
                    {
                        s.m_dwIdx += 5; // strlen("<DESC");
                        if (self.m_DESC == null) self.m_DESC = new List<DESC>();
                        Boolean bNewTag;
                        self.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bNewTag));
                        if (bNewTag)
                        {
                            s.Ensure(7);
                            if (((*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) ^ 0x2F003c) |
                                (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) ^ 0x450044) |
                                (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2) ^ 0x430053)) != 0)
                                s.SkipUnknownElements("DESC");
                            s.m_dwIdx += 6; // .length("</DESC>");
                            if (*(char*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace();
                        }
                        else
                            s.SkipWhitespace();
                        continue; // <DESC is optional, can occur multiple times                        
                    }
                    else
                        break;
                }

                if (self.m_DESC != null) self.m_DESC.TrimExcess();
                s.m_nTOS--;

                // ASAM-SDGS is optional and single: when absent, the field stays null and no
                // exception is thrown.
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
                s.Ensure(11);
                if ((*(char*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<') && 
                    (*(char*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) == 'S') &&
                    (((*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) ^ 0x530041) | 
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2) ^ 0x4D0041) |
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2) ^ 0x53002D) |
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2) ^ 0x470044) |
                     (uint)(*(char*)((byte*)s.m_aw + (s.m_dwIdx + 9) * 2) ^ 'S')) == 0) && s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10; // strlen("<ASAM-SDGS");
                    Boolean bNewTag;
                    self.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bNewTag);
                    if (bNewTag)
                    {
                        s.Ensure(12);
                        if (((*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) ^ 0x2F003c) |
                            (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) ^ 0x530041) |
                            (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2) ^ 0x4D0041) |
                            (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2) ^ 0x53002D) |
                            (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2) ^ 0x470044) |
                            (uint)(*(char*)((byte*)s.m_aw + (s.m_dwIdx + 10) * 2) ^ 'S')) != 0)
                            s.SkipUnknownElements("ASAM-SDGS");
                        s.m_dwIdx += 11; // .length("</ASAM-SDGS>");
                        if (*(char*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                        s.SkipWhitespace();
                }
                s.m_nTOS--;

                // CHANGE-REQUEST entries repeat, and each one can carry a different concrete type
                // chosen from its xsi:type.
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "CHANGE-REQUEST";
                while (true)
                {
                    s.Ensure(16);
                    if ((*(char*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<') && 
                        (*(char*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) == 'H') &&
                        (((*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) ^ 0x480043) |
                         (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2) ^ 0x4E0041) |
                         (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2) ^ 0x450047) |
                         (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2) ^ 0x52002D) |
                         (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 9) * 2) ^ 0x510045) |
                         (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 11) * 2) ^ 0x450055) |
                         (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 13) * 2) ^ 0x540053)) == 0) && s.bIsEndOfName(15))
                    {
                        s.m_dwIdx += 15; // strlen("<CHANGE-REQUEST");
                        if (self.m_CHANGE_REQUEST == null) self.m_CHANGE_REQUEST = new List<DDX_REF_T>();
                        // Starts as true so that, if the type name matches no branch below,
                        // nothing is added but the closing tag is still scanned.
                        Boolean bNewTag = true;
                        // Returns the element's type name, falling back to DDX_REF_T; the array
                        // passed in lists the names accepted.
                        String sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        // Each branch calls the concrete type's FromXml. Because the result is
                        // added to a List<DDX_REF_T>, every type named here must derive from
                        // DDX_REF_T.
                        if (sXmlType == "DDX_REF_T")
                            self.m_CHANGE_REQUEST.Add(DDX_REF_T.FromXml(s, out bNewTag));
                        else if (sXmlType == "MO_CT_T")
                            self.m_CHANGE_REQUEST.Add(MO_CT_T.FromXml(s, out bNewTag));
                        else if (sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                            self.m_CHANGE_REQUEST.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bNewTag));
                        else if (sXmlType == "MO_ACTION-MEMBER-T")
                            self.m_CHANGE_REQUEST.Add(MO_ACTION_MEMBER_T.FromXml(s, out bNewTag));
                        else if (sXmlType == "MO_CNT-ELEM-REF_T")
                            self.m_CHANGE_REQUEST.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bNewTag));
                        else if (sXmlType == "MO_IF-ELEM-REF_T")
                            self.m_CHANGE_REQUEST.Add(MO_IF_ELEM_REF_T.FromXml(s, out bNewTag));
                        else if (sXmlType == "MO_CIP-CONFIGURATION_T")
                            self.m_CHANGE_REQUEST.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bNewTag));
                        else if (sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
                            self.m_CHANGE_REQUEST.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bNewTag));
                        else if (sXmlType == "MO_CONFIGURATION-VALUE_T")
                            self.m_CHANGE_REQUEST.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bNewTag));
                        else if (sXmlType == "MO_CONTAINER-SPECIFIC-VALUE_T")
                            self.m_CHANGE_REQUEST.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bNewTag));
                        else if (sXmlType == "MO_DATA-VARIANT-CONFIG_T")
                            self.m_CHANGE_REQUEST.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bNewTag));
                        else if (sXmlType == "MO_DATA-VARIANT_T")
                            self.m_CHANGE_REQUEST.Add(MO_DATA_VARIANT_T.FromXml(s, out bNewTag));
                        else if (sXmlType == "MO_CRITERION-VALUE_T")
                            self.m_CHANGE_REQUEST.Add(MO_CRITERION_VALUE_T.FromXml(s, out bNewTag));
                        else if (sXmlType == "MO_ENUM-TYPE-REF_T")
                            self.m_CHANGE_REQUEST.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bNewTag));
                        else if (sXmlType == "CONNECTION-POINT-REF_T")
                            self.m_CHANGE_REQUEST.Add(CONNECTION_POINT_REF_T.FromXml(s, out bNewTag));
                        else if (sXmlType == "RASTER-SETUP_T")
                            self.m_CHANGE_REQUEST.Add(RASTER_SETUP_T.FromXml(s, out bNewTag));
                        if (bNewTag)
                        {
                            s.Ensure(17);
                            if (((*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) ^ 0x2F003c) |
                                (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) ^ 0x480043) |
                                (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2) ^ 0x4E0041) |
                                (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2) ^ 0x450047) |
                                (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2) ^ 0x52002D) |
                                (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 10) * 2) ^ 0x510045) |
                                (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 12) * 2) ^ 0x450055) |
                                (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 14) * 2) ^ 0x540053)) != 0)
                                s.SkipUnknownElements("CHANGE-REQUEST");
                            s.m_dwIdx += 16; // .length("</CHANGE-REQUEST>");
                            if (*(char*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace();
                        }
                        else
                            s.SkipWhitespace();
                        continue; // <CHANGE-REQUEST is optional, can occur multiple times                        
                    }
                    else
                        break;
                }

                // Trims the list once the last CHANGE-REQUEST entry has been read.
                if (self.m_CHANGE_REQUEST != null) self.m_CHANGE_REQUEST.TrimExcess();
                s.m_nTOS--;

                // DATA-DEF-PROPS is required: if it is missing, ElementNotOptional is thrown.
                // "<DATA-DEF-PROPS" is 15 characters plus one for bIsEndOfName, hence Ensure(16).
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "DATA-DEF-PROPS";
                s.Ensure(16);
                if ((*(char*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<') && 
                    (*(char*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) == 'A') &&
                    (((*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) ^ 0x410044) | 
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2) ^ 0x410054) |
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2) ^ 0x44002D) |
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2) ^ 0x460045) |
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 9) * 2) ^ 0x50002D) |
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 11) * 2) ^ 0x4F0052) |
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 13) * 2) ^ 0x530050)) == 0) && s.bIsEndOfName(15))
                {
                    s.m_dwIdx += 15; // strlen("<DATA-DEF-PROPS");
                    Boolean bNewTag;
                    self.m_DATA_DEF_PROPS = DATA_DEF_PROPS_T.FromXml(s, out bNewTag);
                    if (bNewTag)
                    {
                        s.Ensure(17);
                        if (((*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) ^ 0x2F003c) |
                            (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) ^ 0x410044) |
                            (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2) ^ 0x410054) |
                            (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2) ^ 0x44002D) |
                            (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2) ^ 0x460045) |
                            (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 10) * 2) ^ 0x50002D) |
                            (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 12) * 2) ^ 0x4F0052) |
                            (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 14) * 2) ^ 0x530050)) != 0)
                            s.SkipUnknownElements("DATA-DEF-PROPS");
                        s.m_dwIdx += 16; // .length("</DATA-DEF-PROPS>");
                        if (*(char*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                        s.SkipWhitespace();
                }
                else
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "DATA-DEF-PROPS");
                s.m_nTOS--;

                // ARRAY-PROPS is optional; when it is absent, the field stays null.
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "ARRAY-PROPS";
                s.Ensure(13);
                if ((*(char*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<') && 
                    (*(char*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) == 'R') &&
                    (((*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) ^ 0x520041) |
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2) ^ 0x410052) |
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2) ^ 0x2D0059) |
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2) ^ 0x520050) |
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 9) * 2) ^ 0x50004F) |
                     (uint)(*(char*)((byte*)s.m_aw + (s.m_dwIdx + 11) * 2) ^ 'S')) == 0) && s.bIsEndOfName(12))
                {
                    s.m_dwIdx += 12; // strlen("<ARRAY-PROPS");
                    Boolean bNewTag;
                    self.m_ARRAY_PROPS = ARRAY_PROPS_T.FromXml(s, out bNewTag);
                    if (bNewTag)
                    {
                        s.Ensure(14);
                        if (((*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) ^ 0x2F003c) |
                            (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) ^ 0x520041) |
                            (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2) ^ 0x410052) |
                            (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2) ^ 0x2D0059) |
                            (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2) ^ 0x520050) |
                            (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 10) * 2) ^ 0x50004F) |
                            (uint)(*(char*)((byte*)s.m_aw + (s.m_dwIdx + 12) * 2) ^ 'S')) != 0)
                            s.SkipUnknownElements("ARRAY-PROPS");
                        s.m_dwIdx += 13; // .length("</ARRAY-PROPS>");
                        if (*(char*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                        s.SkipWhitespace();
                }
                s.m_nTOS--;

                // VISIBILITY holds enum text directly instead of a child object, so no child
                // FromXml or bNewTag is involved.
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "VISIBILITY";
                s.Ensure(12);
                if ((*(char*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<') && 
                    (*(char*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) == 'I') &&
                    (((*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) ^ 0x490056) |
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2) ^ 0x490053) |
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2) ^ 0x490042) |
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2) ^ 0x49004C) |
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 9) * 2) ^ 0x590054)) == 0) && s.bIsEndOfName(11))
                {
                    s.m_dwIdx += 11; // strlen("<VISIBILITY");
                    // Attributes on this element are ignored before its text is read.
                    s.SkipAttributes();
                    // GetEnumValue maps the element text to an index in the label table; that
                    // index is cast to the enum.
                    self.m_VISIBILITY = (VISIBILITY_T)s.GetEnumValue(EnumLabels.aVISIBILITY_T);
                    // Setting the flag ensures that ToXml writes the value back out.
                    self.m_VISIBILITYSpecified = true;
                    // "</VISIBILITY" is 12 characters, plus one for the '>' test, giving 13.
                    s.Ensure(13);
                    if (((*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) ^ 0x2F003c) |
                        (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) ^ 0x490056) |
                        (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2) ^ 0x490053) |
                        (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2) ^ 0x490042) |
                        (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2) ^ 0x49004C) |
                        (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 10) * 2) ^ 0x590054)) != 0)
                        s.SkipUnknownElements("VISIBILITY");
                    s.m_dwIdx += 12; // strlen("</VISIBILITY>");
                    if (*(char*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                    s.SkipWhitespace();
                }
                s.m_nTOS--;

                // ADDR-INFO is optional and single, read the same way as ARRAY-PROPS.
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "ADDR-INFO";
                s.Ensure(11);
                if ((*(char*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<') && 
                    (*(char*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) == 'D') &&
                    (((*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) ^ 0x440041) |
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2) ^ 0x520044) |
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2) ^ 0x49002D) |
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2) ^ 0x46004E) |
                     (uint)(*(char*)((byte*)s.m_aw + (s.m_dwIdx + 9) * 2) ^ 'O')) == 0) && s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10; // strlen("<ADDR-INFO");
                    Boolean bNewTag;
                    self.m_ADDR_INFO = ADDR_INFO_T.FromXml(s, out bNewTag);
                    if (bNewTag)
                    {
                        s.Ensure(12);
                        if (((*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) ^ 0x2F003c) |
                            (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) ^ 0x440041) |
                            (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2) ^ 0x520044) |
                            (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2) ^ 0x49002D) |
                            (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2) ^ 0x46004E) |
                            (uint)(*(char*)((byte*)s.m_aw + (s.m_dwIdx + 10) * 2) ^ 'O')) != 0)
                            s.SkipUnknownElements("ADDR-INFO");
                        s.m_dwIdx += 11; // .length("</ADDR-INFO>");
                        if (*(char*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                        s.SkipWhitespace();
                }
                s.m_nTOS--;

                // CATEGORY is required and, unlike VISIBILITY, has no Specified flag, because
                // ToXml always writes it.
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "CATEGORY";
                s.Ensure(10);
                if ((*(char*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<') && 
                    (*(char*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) == 'A') &&
                    (((*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) ^ 0x410043) |
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2) ^ 0x450054) |
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2) ^ 0x4F0047) |
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2) ^ 0x590052)) == 0) && s.bIsEndOfName(9))
                {
                    s.m_dwIdx += 9; // strlen("<CATEGORY");
                    s.SkipAttributes();
                    // The label table given to GetEnumValue is the same one ToXml indexes, so
                    // labels round-trip through the same positions.
                    self.m_CATEGORY = (CALPRM_CATEGORY_T)s.GetEnumValue(EnumLabels.aCALPRM_CATEGORY_T);
                    s.Ensure(11);
                    if (((*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) ^ 0x2F003c) |
                        (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) ^ 0x410043) |
                        (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2) ^ 0x450054) |
                        (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2) ^ 0x4F0047) |
                        (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2) ^ 0x590052)) != 0)
                        s.SkipUnknownElements("CATEGORY");
                    // "</CATEGORY" is 10 characters; the Ensure(11) above covers it plus the
                    // following '>' test.
                    s.m_dwIdx += 10; // strlen("</CATEGORY>");
                    if (*(char*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                    s.SkipWhitespace();
                }
                else
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "CATEGORY");
                s.m_nTOS--;

                // AXIS-SET is the last optional child. Anything left after it is not read by this
                // method.
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "AXIS-SET";
                s.Ensure(10);
                if ((*(char*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<') && 
                    (*(char*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) == 'X') &&
                    (((*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) ^ 0x580041) |
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2) ^ 0x530049) |
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2) ^ 0x53002D) |
                     (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2) ^ 0x540045)) == 0) && s.bIsEndOfName(9))
                {
                    s.m_dwIdx += 9; // strlen("<AXIS-SET");
                    Boolean bNewTag;
                    self.m_AXIS_SET = AXIS_SET_T.FromXml(s, out bNewTag);
                    if (bNewTag)
                    {
                        s.Ensure(11);
                        if (((*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) ^ 0x2F003c) |
                            (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) ^ 0x580041) |
                            (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2) ^ 0x530049) |
                            (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2) ^ 0x53002D) |
                            (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2) ^ 0x540045)) != 0)
                            s.SkipUnknownElements("AXIS-SET");
                        s.m_dwIdx += 10; // .length("</AXIS-SET>");
                        if (*(char*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                        s.SkipWhitespace();
                }
                s.m_nTOS--;
            }

            // After an element with content, the index is left at this element's own closing tag,
            // which the caller consumes when bScanEndTag is true.
            return self;
        }
        /// <summary>
        /// End of XmlHelper API
        /// </summary>
    } // --- end of class CALPRM_T

} // --- end of namespace MELRELOR
