/*
 * Holds one set of values (a list of references, three optional single references and an optional
 * flag) and converts it to and from XML. ToXml writes the children inside an element whose name
 * the caller passes, in a fixed order, and leaves out anything that is null or not marked as set.
 * FromXml reads the same children back from an XmlScanner in that same order by comparing raw
 * characters at the scanner's cursor. For each child element, the scanner's tag stack holds that
 * child's name for as long as the child is being read. The reference children can be read as any
 * of several types that are assignable to DDX_REF_T, chosen from the type that GetXmlType reports.
 */
namespace MELRELOR
{
    using System.Collections.Generic; 
    using XmlHelper;

    /// <summary>
    /// Plain data holder whose properties expose the protected fields directly, with no checks,
    /// copies or defaults beyond what the fields start with.
    /// </summary>
    public class MO_CIP_VALUES_T 
    { 
        /// <summary>
        /// Stays null until the first CALCULATION-RASTER-TRANSFER element is read, so null and an
        /// empty list are both possible and ToXml writes nothing for either.
        /// </summary>
        protected List<DDX_REF_T> m_CALCULATION_RASTER_TRANSFER; 
        /// <summary>
        /// The three single references are written only when they are not null, and each is filled
        /// only when its element is present in the input.
        /// </summary>
        protected DDX_REF_T m_VALUE_AFTER_RESET; 
        protected DDX_REF_T m_VALUE_IN_PREDRIVE; 
        protected DDX_REF_T m_VALUE_IN_POSTDRIVE; 
        /// <summary>
        /// Only written when m_COMPLEMENTSpecified is true, so a false value that was never set and
        /// an explicit false written to the output are kept apart.
        /// </summary>
        protected bool m_COMPLEMENT; 
        /// <summary>
        /// Flag that says whether COMPLEMENT takes part in the XML; both the COMPLEMENT setter and
        /// FromXml set it to true.
        /// </summary>
        protected bool m_COMPLEMENTSpecified; 
 
        public List<DDX_REF_T> CALCULATION_RASTER_TRANSFER 
        { 
                get { return m_CALCULATION_RASTER_TRANSFER; } 
                set { m_CALCULATION_RASTER_TRANSFER = value; } 
        } 
 
        public DDX_REF_T VALUE_AFTER_RESET 
        { 
                get { return m_VALUE_AFTER_RESET; } 
                set { m_VALUE_AFTER_RESET = value; } 
        } 
 
        public DDX_REF_T VALUE_IN_PREDRIVE 
        { 
                get { return m_VALUE_IN_PREDRIVE; } 
                set { m_VALUE_IN_PREDRIVE = value; } 
        } 
 
        public DDX_REF_T VALUE_IN_POSTDRIVE 
        { 
                get { return m_VALUE_IN_POSTDRIVE; } 
                set { m_VALUE_IN_POSTDRIVE = value; } 
        } 
 
        public bool COMPLEMENT 
        { 
                get { return m_COMPLEMENT; } 
                // Assigning any value, false included, marks the flag as specified, so it is
                // emitted afterwards; set COMPLEMENTSpecified to false afterwards to leave it out
                // again.
                set
                { 
                        m_COMPLEMENT = value; 
                   m_COMPLEMENTSpecified = true;
                } 
        }
        /// <summary>
        /// Setting this to false makes ToXml skip the COMPLEMENT element even though m_COMPLEMENT
        /// keeps its value.
        /// </summary>
        public bool COMPLEMENTSpecified
        {
                get { return m_COMPLEMENTSpecified; }
                set { m_COMPLEMENTSpecified = value; }
        }
        #region Ddx_internal
        /// <summary>
        /// Writes the opening tag, then the list items, VALUE-AFTER-RESET, VALUE-IN-PREDRIVE,
        /// VALUE-IN-POSTDRIVE and COMPLEMENT in that order, then the closing tag; the order matches
        /// the fixed order that FromXml expects when it reads the children back.
        /// </summary>
        internal void ToXml(XmlStreamWriter sbXml, string sTag)
        {
            int nLenTag = sTag.Length;
            // The count is the length of the closing form '<', '/', tag, '>', CR, LF, which is one
            // longer than the opening form; for a tag of 4 characters, 9 is passed, the opening
            // tag writes 8 and the closing tag writes 9.
            sbXml.Ensure((uint)(5 + nLenTag));
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
            // Null list items are skipped rather than written as empty elements, so their
            // positions are lost on a round trip.
            if (m_CALCULATION_RASTER_TRANSFER != null)
            {
                foreach (DDX_REF_T elem in m_CALCULATION_RASTER_TRANSFER)
                {
                    if (elem != null)
                    {
                        // Each item writes its own element under the shared name, with DDX_REF_T
                        // passed as the third argument to its own ToXml.
                        elem.ToXml(sbXml, "CALCULATION-RASTER-TRANSFER", "DDX_REF_T");
                    }
                }
            }
            if (m_VALUE_AFTER_RESET != null)
            {
                m_VALUE_AFTER_RESET.ToXml(sbXml, "VALUE-AFTER-RESET", "DDX_REF_T");
            }
            if (m_VALUE_IN_PREDRIVE != null)
            {
                m_VALUE_IN_PREDRIVE.ToXml(sbXml, "VALUE-IN-PREDRIVE", "DDX_REF_T");
            }
            if (m_VALUE_IN_POSTDRIVE != null)
            {
                m_VALUE_IN_POSTDRIVE.ToXml(sbXml, "VALUE-IN-POSTDRIVE", "DDX_REF_T");
            }
            // The value is written as literal true or false between the tags, followed by CR LF
            // like the other lines.
            if (m_COMPLEMENTSpecified)
            {
                sbXml.Append("<COMPLEMENT>");
                if (m_COMPLEMENT)
                {
                    sbXml.Append("true");
                }
                else
                {
                    sbXml.Append("false");
                }
                sbXml.Append("</COMPLEMENT>\r\n");
            }
            // Checked again because the children above have appended to the writer since the first
            // check.
            sbXml.Ensure((uint)(5 + nLenTag));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }
 
        /// <summary>
        /// Reads one element whose opening tag name the caller has already consumed, so the cursor
        /// starts at the attributes or at the closing '&gt;'. Children are matched strictly in the
        /// order ToXml writes them; each is optional, and a child found out of order is simply not
        /// matched at its step. The out parameter tells the caller whether it must still read this
        /// element's closing tag.
        /// </summary>
        internal unsafe static MO_CIP_VALUES_T FromXml(XmlScanner s, out bool bScanEndTag)
        {
            MO_CIP_VALUES_T ddx_ref = new MO_CIP_VALUES_T();
            // Starts as true so that an opening tag that ends directly in '>' is treated as having
            // content and a closing tag.
            bScanEndTag = true;
            // Fast path: no attributes, so one character is consumed and the helper is not called.
            if ((s.m_aw[s.m_dwIdx]) == '>')
            {
                s.m_dwIdx++;
            }
            else
            {
                // Otherwise the helper steps over the attributes and decides whether an end tag
                // follows; when it returns false, no children are read and an object with all
                // fields unset is returned.
                bScanEndTag = s.bSkipAttributesAndCloseTag();
            }
            s.SkipWhitespace();
            // All child parsing is inside this block; when the element has no content, the tag
            // stack is left untouched.
            if (bScanEndTag)
            {
                // Pushes a stack entry that each child below overwrites in turn and that is popped
                // once at the end of the block.
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "CALCULATION-RASTER-TRANSFER";
                // Reads any number of consecutive list items and leaves only when the next thing
                // at the cursor is not that opening tag.
                for (;;)
                {
                    // Requested before the pointer reads below; the count covers every character
                    // those reads reach, indexes 0 through 28.
                    s.Ensure(29);
                    // Compares the text at the cursor with a fixed tag name by reading pairs of
                    // UTF-16 characters as 32-bit integers plus single characters, then requires
                    // the name to end right after the 28 characters checked, so a longer name with
                    // the same beginning does not match.
                    if (s.m_aw[s.m_dwIdx] != '<' || *(char*)(s.m_aw + s.m_dwIdx + 8) != 'T' || 
                        *(int*)(s.m_aw + s.m_dwIdx + 1) != 4259907 || *(int*)(s.m_aw + s.m_dwIdx + 3) != 4390988 || 
                        *(int*)(s.m_aw + s.m_dwIdx + 5) != 4980821 || *(int*)(s.m_aw + s.m_dwIdx + 7) != 5505089 || 
                        *(int*)(s.m_aw + s.m_dwIdx + 9) != 5177417 || *(int*)(s.m_aw + s.m_dwIdx + 11) != 2949198 || 
                        *(int*)(s.m_aw + s.m_dwIdx + 13) != 4259922 || *(int*)(s.m_aw + s.m_dwIdx + 15) != 5505107 || 
                        *(int*)(s.m_aw + s.m_dwIdx + 17) != 5374021 || *(int*)(s.m_aw + s.m_dwIdx + 19) != 5505069 || 
                        *(int*)(s.m_aw + s.m_dwIdx + 21) != 4259922 || *(int*)(s.m_aw + s.m_dwIdx + 23) != 5439566 || 
                        *(int*)(s.m_aw + s.m_dwIdx + 25) != 4522054 || *(s.m_aw + s.m_dwIdx + 27) != 'R' || 
                        !s.bIsEndOfName(28))
                    {
                        // Leaves the cursor untouched so that the next optional child can be tried
                        // at the same position.
                        break;
                    }
                    // Moves past '<' and the 27-character name; attributes and the type marker are
                    // read next.
                    s.m_dwIdx += 28;
                    // The list is created only on the first match, which keeps the field null when
                    // no item appears.
                    if (ddx_ref.m_CALCULATION_RASTER_TRANSFER == null)
                    {
                        ddx_ref.m_CALCULATION_RASTER_TRANSFER = new List<DDX_REF_T>();
                    }
                    bool bScanElemEnd = true;
                    string sType;
                    // Asks the scanner for the element's declared type, with DDX_REF_T as the
                    // default, checked against the DDX_REF_T type array.
                    sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    // Each recognized type name calls the FromXml of the matching class. If none
                    // matches, nothing is added, bScanElemEnd stays true, and the closing tag is
                    // still looked for. This list accepts three type names that the single-value
                    // fields below do not: MO_IF-ELEM-REF_T, MO_CONFIGURATION-VALUE_T and
                    // MO_CONTAINER-SPECIFIC-VALUE_T.
                    if (sType == "DDX_REF_T")
                    {
                        ddx_ref.m_CALCULATION_RASTER_TRANSFER.Add(DDX_REF_T.FromXml(s,out bScanElemEnd));
                    }
                    else if (sType == "MO_CT_T")
                    {
                        ddx_ref.m_CALCULATION_RASTER_TRANSFER.Add(MO_CT_T.FromXml(s,out bScanElemEnd));
                    }
                    else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                    {
                        ddx_ref.m_CALCULATION_RASTER_TRANSFER.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,out bScanElemEnd));
                    }
                    else if (sType == "MO_ACTION-MEMBER-T")
                    {
                        ddx_ref.m_CALCULATION_RASTER_TRANSFER.Add(MO_ACTION_MEMBER_T.FromXml(s,out bScanElemEnd));
                    }
                    else if (sType == "MO_CNT-ELEM-REF_T")
                    {
                        ddx_ref.m_CALCULATION_RASTER_TRANSFER.Add(MO_CNT_ELEM_REF_T.FromXml(s,out bScanElemEnd));
                    }
                    else if (sType == "MO_IF-ELEM-REF_T")
                    {
                        ddx_ref.m_CALCULATION_RASTER_TRANSFER.Add(MO_IF_ELEM_REF_T.FromXml(s,out bScanElemEnd));
                    }
                    else if (sType == "MO_CIP-CONFIGURATION_T")
                    {
                        ddx_ref.m_CALCULATION_RASTER_TRANSFER.Add(MO_CIP_CONFIGURATION_T.FromXml(s,out bScanElemEnd));
                    }
                    else if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
                    {
                        ddx_ref.m_CALCULATION_RASTER_TRANSFER.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,out bScanElemEnd));
                    }
                    else if (sType == "MO_CONFIGURATION-VALUE_T")
                    {
                        ddx_ref.m_CALCULATION_RASTER_TRANSFER.Add(MO_CONFIGURATION_VALUE_T.FromXml(s,out bScanElemEnd));
                    }
                    else if (sType == "MO_CONTAINER-SPECIFIC-VALUE_T")
                    {
                        ddx_ref.m_CALCULATION_RASTER_TRANSFER.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s,out bScanElemEnd));
                    }
                    else if (sType == "MO_DATA-VARIANT-CONFIG_T")
                    {
                        ddx_ref.m_CALCULATION_RASTER_TRANSFER.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s,out bScanElemEnd));
                    }
                    else if (sType == "MO_DATA-VARIANT_T")
                    {
                        ddx_ref.m_CALCULATION_RASTER_TRANSFER.Add(MO_DATA_VARIANT_T.FromXml(s,out bScanElemEnd));
                    }
                    else if (sType == "MO_CRITERION-VALUE_T")
                    {
                        ddx_ref.m_CALCULATION_RASTER_TRANSFER.Add(MO_CRITERION_VALUE_T.FromXml(s,out bScanElemEnd));
                    }
                    else if (sType == "MO_ENUM-TYPE-REF_T")
                    {
                        ddx_ref.m_CALCULATION_RASTER_TRANSFER.Add(MO_ENUM_TYPE_REF_T.FromXml(s,out bScanElemEnd));
                    }
                    else if (sType == "CONNECTION-POINT-REF_T")
                    {
                        ddx_ref.m_CALCULATION_RASTER_TRANSFER.Add(CONNECTION_POINT_REF_T.FromXml(s,out bScanElemEnd));
                    }
                    else if (sType == "RASTER-SETUP_T")
                    {
                        ddx_ref.m_CALCULATION_RASTER_TRANSFER.Add(RASTER_SETUP_T.FromXml(s,out bScanElemEnd));
                    }
                    // True when the item's FromXml reports that a closing tag still follows, or
                    // when no type branch ran.
                    if (bScanElemEnd)
                    {
                        // The reads below reach index 29, so this count is one more than for the
                        // opening tag, covering the extra '/' character.
                        s.Ensure(30);
                        // The first integer covers the two leading characters of a closing tag;
                        // the rest repeat the name check shifted by one position.
                        if (*(int*)(s.m_aw + s.m_dwIdx) != 3080252 || *(int*)(s.m_aw + s.m_dwIdx + 2) != 4259907 || 
                            *(int*)(s.m_aw + s.m_dwIdx + 4) != 4390988 || *(int*)(s.m_aw + s.m_dwIdx + 6) != 4980821 || 
                            *(int*)(s.m_aw + s.m_dwIdx + 8) != 5505089 || *(int*)(s.m_aw + s.m_dwIdx + 10) != 5177417 || 
                            *(int*)(s.m_aw + s.m_dwIdx + 12) != 2949198 || *(int*)(s.m_aw + s.m_dwIdx + 14) != 4259922 || 
                            *(int*)(s.m_aw + s.m_dwIdx + 16) != 5505107 || *(int*)(s.m_aw + s.m_dwIdx + 18) != 5374021 || 
                            *(int*)(s.m_aw + s.m_dwIdx + 20) != 5505069 || *(int*)(s.m_aw + s.m_dwIdx + 22) != 4259922 || 
                            *(int*)(s.m_aw + s.m_dwIdx + 24) != 5439566 || *(int*)(s.m_aw + s.m_dwIdx + 26) != 4522054 || 
                            *(s.m_aw + s.m_dwIdx + 28) != 'R')
                        {
                            // When the closing tag does not follow at once, the scanner skips the
                            // content it does not recognize up to this element's closing tag; the
                            // fixed advance below runs either way.
                            s.SkipUnknownElements("CALCULATION-RASTER-TRANSFER");
                        }
                        // Moves past '<', '/' and the name, leaving the cursor at '>' or at
                        // whatever comes before it.
                        s.m_dwIdx += 29;
                        if ((s.m_aw[s.m_dwIdx]) == '>')
                        {
                            s.m_dwIdx++;
                        }
                        else
                        {
                            // Handles anything between the name and '>' in the closing tag.
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else
                    {
                        // A self-closed item has no closing tag, so only the whitespace before the
                        // next sibling is skipped.
                        s.SkipWhitespace();
                    }
                }
                if (ddx_ref.m_CALCULATION_RASTER_TRANSFER != null)
                {
                    // Drops the spare capacity that List growth left behind once the item count is
                    // final.
                    ddx_ref.m_CALCULATION_RASTER_TRANSFER.TrimExcess();
                }
                // The decrement and increment cancel out, so the same stack slot is reused and now
                // holds the next expected child's name.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "VALUE-AFTER-RESET";
                s.Ensure(19);
                // Same matching scheme as for the list, but with a single optional occurrence: a
                // 17-character name after '<', checked through index 17 and then required to end
                // at index 18.
                if (s.m_aw[s.m_dwIdx] == '<' && *(char*)(s.m_aw + s.m_dwIdx + 8) == 'F' && 
                    *(int*)(s.m_aw + s.m_dwIdx + 1) == 4259926 && *(int*)(s.m_aw + s.m_dwIdx + 3) == 5570636 && 
                    *(int*)(s.m_aw + s.m_dwIdx + 5) == 2949189 && *(int*)(s.m_aw + s.m_dwIdx + 7) == 4587585 && 
                    *(int*)(s.m_aw + s.m_dwIdx + 9) == 4522068 && *(int*)(s.m_aw + s.m_dwIdx + 11) == 2949202 && 
                    *(int*)(s.m_aw + s.m_dwIdx + 13) == 4522066 && *(int*)(s.m_aw + s.m_dwIdx + 15) == 4522067 && 
                    *(s.m_aw + s.m_dwIdx + 17) == 'T' && s.bIsEndOfName(18))
                {
                    // Cursor now sits after the name, where GetXmlType reads the attributes.
                    s.m_dwIdx += 18;
                    bool bScanElemEnd = true;
                    string sType;
                    sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    // A second element of the same name is not looked for here; only the first one
                    // is read.
                    if (sType == "DDX_REF_T")
                    {
                        ddx_ref.m_VALUE_AFTER_RESET = DDX_REF_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_CT_T")
                    {
                        ddx_ref.m_VALUE_AFTER_RESET = MO_CT_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                    {
                        ddx_ref.m_VALUE_AFTER_RESET = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_ACTION-MEMBER-T")
                    {
                        ddx_ref.m_VALUE_AFTER_RESET = MO_ACTION_MEMBER_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_CNT-ELEM-REF_T")
                    {
                        ddx_ref.m_VALUE_AFTER_RESET = MO_CNT_ELEM_REF_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_CIP-CONFIGURATION_T")
                    {
                        ddx_ref.m_VALUE_AFTER_RESET = MO_CIP_CONFIGURATION_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
                    {
                        ddx_ref.m_VALUE_AFTER_RESET = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_DATA-VARIANT-CONFIG_T")
                    {
                        ddx_ref.m_VALUE_AFTER_RESET = MO_DATA_VARIANT_CONFIG_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_DATA-VARIANT_T")
                    {
                        ddx_ref.m_VALUE_AFTER_RESET = MO_DATA_VARIANT_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_CRITERION-VALUE_T")
                    {
                        ddx_ref.m_VALUE_AFTER_RESET = MO_CRITERION_VALUE_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_ENUM-TYPE-REF_T")
                    {
                        ddx_ref.m_VALUE_AFTER_RESET = MO_ENUM_TYPE_REF_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "CONNECTION-POINT-REF_T")
                    {
                        ddx_ref.m_VALUE_AFTER_RESET = CONNECTION_POINT_REF_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "RASTER-SETUP_T")
                    {
                        ddx_ref.m_VALUE_AFTER_RESET = RASTER_SETUP_T.FromXml(s,out bScanElemEnd);
                    }
                    // Same closing sequence as for the list items: check the closing tag, skip
                    // unknown content if it is not found, step over the name, then close.
                    if (bScanElemEnd)
                    {
                        s.Ensure(20);
                        // The closing tag is checked through index 18 and matches the opening name
                        // shifted by one character for '/'.
                        if (*(int*)(s.m_aw + s.m_dwIdx) != 3080252 || *(int*)(s.m_aw + s.m_dwIdx + 2) != 4259926 || 
                            *(int*)(s.m_aw + s.m_dwIdx + 4) != 5570636 || *(int*)(s.m_aw + s.m_dwIdx + 6) != 2949189 || 
                            *(int*)(s.m_aw + s.m_dwIdx + 8) != 4587585 || *(int*)(s.m_aw + s.m_dwIdx + 10) != 4522068 || 
                            *(int*)(s.m_aw + s.m_dwIdx + 12) != 2949202 || *(int*)(s.m_aw + s.m_dwIdx + 14) != 4522066 || 
                            *(int*)(s.m_aw + s.m_dwIdx + 16) != 4522067 || *(s.m_aw + s.m_dwIdx + 18) != 'T')
                        {
                            s.SkipUnknownElements("VALUE-AFTER-RESET");
                        }
                        // 19 characters: '<', '/' and the 17-character name.
                        s.m_dwIdx += 19;
                        if ((s.m_aw[s.m_dwIdx]) == '>')
                        {
                            s.m_dwIdx++;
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
                // The slot is reused again, now for the predrive value.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "VALUE-IN-PREDRIVE";
                s.Ensure(19);
                // Shares its first three integer comparisons with VALUE-AFTER-RESET and differs
                // from index 7 on, so the two names are told apart only by the later reads.
                if (s.m_aw[s.m_dwIdx] == '<' && *(char*)(s.m_aw + s.m_dwIdx + 8) == 'N' && 
                    *(int*)(s.m_aw + s.m_dwIdx + 1) == 4259926 && *(int*)(s.m_aw + s.m_dwIdx + 3) == 5570636 && 
                    *(int*)(s.m_aw + s.m_dwIdx + 5) == 2949189 && *(int*)(s.m_aw + s.m_dwIdx + 7) == 5111881 && 
                    *(int*)(s.m_aw + s.m_dwIdx + 9) == 5242925 && *(int*)(s.m_aw + s.m_dwIdx + 11) == 4522066 && 
                    *(int*)(s.m_aw + s.m_dwIdx + 13) == 5374020 && *(int*)(s.m_aw + s.m_dwIdx + 15) == 5636169 && 
                    *(s.m_aw + s.m_dwIdx + 17) == 'E' && s.bIsEndOfName(18))
                {
                    // Cursor advances past '<' and the 17 characters of the name, as for the
                    // previous child.
                    s.m_dwIdx += 18;
                    bool bScanElemEnd = true;
                    string sType;
                    sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sType == "DDX_REF_T")
                    {
                        ddx_ref.m_VALUE_IN_PREDRIVE = DDX_REF_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_CT_T")
                    {
                        ddx_ref.m_VALUE_IN_PREDRIVE = MO_CT_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                    {
                        ddx_ref.m_VALUE_IN_PREDRIVE = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_ACTION-MEMBER-T")
                    {
                        ddx_ref.m_VALUE_IN_PREDRIVE = MO_ACTION_MEMBER_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_CNT-ELEM-REF_T")
                    {
                        ddx_ref.m_VALUE_IN_PREDRIVE = MO_CNT_ELEM_REF_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_CIP-CONFIGURATION_T")
                    {
                        ddx_ref.m_VALUE_IN_PREDRIVE = MO_CIP_CONFIGURATION_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
                    {
                        ddx_ref.m_VALUE_IN_PREDRIVE = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_DATA-VARIANT-CONFIG_T")
                    {
                        ddx_ref.m_VALUE_IN_PREDRIVE = MO_DATA_VARIANT_CONFIG_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_DATA-VARIANT_T")
                    {
                        ddx_ref.m_VALUE_IN_PREDRIVE = MO_DATA_VARIANT_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_CRITERION-VALUE_T")
                    {
                        ddx_ref.m_VALUE_IN_PREDRIVE = MO_CRITERION_VALUE_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_ENUM-TYPE-REF_T")
                    {
                        ddx_ref.m_VALUE_IN_PREDRIVE = MO_ENUM_TYPE_REF_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "CONNECTION-POINT-REF_T")
                    {
                        ddx_ref.m_VALUE_IN_PREDRIVE = CONNECTION_POINT_REF_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "RASTER-SETUP_T")
                    {
                        ddx_ref.m_VALUE_IN_PREDRIVE = RASTER_SETUP_T.FromXml(s,out bScanElemEnd);
                    }
                    // If the object's FromXml reported a self-closed element, no closing tag is
                    // read; only whitespace is skipped.
                    if (bScanElemEnd)
                    {
                        s.Ensure(20);
                        if (*(int*)(s.m_aw + s.m_dwIdx) != 3080252 || *(int*)(s.m_aw + s.m_dwIdx + 2) != 4259926 || 
                            *(int*)(s.m_aw + s.m_dwIdx + 4) != 5570636 || *(int*)(s.m_aw + s.m_dwIdx + 6) != 2949189 || 
                            *(int*)(s.m_aw + s.m_dwIdx + 8) != 5111881 || *(int*)(s.m_aw + s.m_dwIdx + 10) != 5242925 || 
                            *(int*)(s.m_aw + s.m_dwIdx + 12) != 4522066 || *(int*)(s.m_aw + s.m_dwIdx + 14) != 5374020 || 
                            *(int*)(s.m_aw + s.m_dwIdx + 16) != 5636169 || *(s.m_aw + s.m_dwIdx + 18) != 'E')
                        {
                            s.SkipUnknownElements("VALUE-IN-PREDRIVE");
                        }
                        // Same 19-character step as for VALUE-AFTER-RESET, since both names have
                        // the same length.
                        s.m_dwIdx += 19;
                        if ((s.m_aw[s.m_dwIdx]) == '>')
                        {
                            s.m_dwIdx++;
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
                // The slot is reused for the postdrive value.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "VALUE-IN-POSTDRIVE";
                s.Ensure(20);
                // This name is 18 characters long, so the last integer read covers indexes 17 and
                // 18 and no single-character check is needed; the name must then end at index 19.
                if (s.m_aw[s.m_dwIdx] == '<' && *(char*)(s.m_aw + s.m_dwIdx + 8) == 'N' && 
                    *(int*)(s.m_aw + s.m_dwIdx + 1) == 4259926 && *(int*)(s.m_aw + s.m_dwIdx + 3) == 5570636 && 
                    *(int*)(s.m_aw + s.m_dwIdx + 5) == 2949189 && *(int*)(s.m_aw + s.m_dwIdx + 7) == 5111881 && 
                    *(int*)(s.m_aw + s.m_dwIdx + 9) == 5242925 && *(int*)(s.m_aw + s.m_dwIdx + 11) == 5439567 && 
                    *(int*)(s.m_aw + s.m_dwIdx + 13) == 4456532 && *(int*)(s.m_aw + s.m_dwIdx + 15) == 4784210 && 
                    *(int*)(s.m_aw + s.m_dwIdx + 17) == 4522070 && s.bIsEndOfName(19))
                {
                    // One character further than the two previous children because the name is one
                    // character longer.
                    s.m_dwIdx += 19;
                    bool bScanElemEnd = true;
                    string sType;
                    sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sType == "DDX_REF_T")
                    {
                        ddx_ref.m_VALUE_IN_POSTDRIVE = DDX_REF_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_CT_T")
                    {
                        ddx_ref.m_VALUE_IN_POSTDRIVE = MO_CT_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                    {
                        ddx_ref.m_VALUE_IN_POSTDRIVE = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_ACTION-MEMBER-T")
                    {
                        ddx_ref.m_VALUE_IN_POSTDRIVE = MO_ACTION_MEMBER_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_CNT-ELEM-REF_T")
                    {
                        ddx_ref.m_VALUE_IN_POSTDRIVE = MO_CNT_ELEM_REF_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_CIP-CONFIGURATION_T")
                    {
                        ddx_ref.m_VALUE_IN_POSTDRIVE = MO_CIP_CONFIGURATION_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
                    {
                        ddx_ref.m_VALUE_IN_POSTDRIVE = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_DATA-VARIANT-CONFIG_T")
                    {
                        ddx_ref.m_VALUE_IN_POSTDRIVE = MO_DATA_VARIANT_CONFIG_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_DATA-VARIANT_T")
                    {
                        ddx_ref.m_VALUE_IN_POSTDRIVE = MO_DATA_VARIANT_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_CRITERION-VALUE_T")
                    {
                        ddx_ref.m_VALUE_IN_POSTDRIVE = MO_CRITERION_VALUE_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "MO_ENUM-TYPE-REF_T")
                    {
                        ddx_ref.m_VALUE_IN_POSTDRIVE = MO_ENUM_TYPE_REF_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "CONNECTION-POINT-REF_T")
                    {
                        ddx_ref.m_VALUE_IN_POSTDRIVE = CONNECTION_POINT_REF_T.FromXml(s,out bScanElemEnd);
                    }
                    else if (sType == "RASTER-SETUP_T")
                    {
                        ddx_ref.m_VALUE_IN_POSTDRIVE = RASTER_SETUP_T.FromXml(s,out bScanElemEnd);
                    }
                    if (bScanElemEnd)
                    {
                        s.Ensure(21);
                        // All checks are integer reads here, the last one covering indexes 18 and
                        // 19.
                        if (*(int*)(s.m_aw + s.m_dwIdx) != 3080252 || *(int*)(s.m_aw + s.m_dwIdx + 2) != 4259926 || 
                            *(int*)(s.m_aw + s.m_dwIdx + 4) != 5570636 || *(int*)(s.m_aw + s.m_dwIdx + 6) != 2949189 || 
                            *(int*)(s.m_aw + s.m_dwIdx + 8) != 5111881 || *(int*)(s.m_aw + s.m_dwIdx + 10) != 5242925 || 
                            *(int*)(s.m_aw + s.m_dwIdx + 12) != 5439567 || *(int*)(s.m_aw + s.m_dwIdx + 14) != 4456532 || 
                            *(int*)(s.m_aw + s.m_dwIdx + 16) != 4784210 || *(int*)(s.m_aw + s.m_dwIdx + 18) != 4522070)
                        {
                            s.SkipUnknownElements("VALUE-IN-POSTDRIVE");
                        }
                        // 20 characters: '<', '/' and the 18-character name.
                        s.m_dwIdx += 20;
                        if ((s.m_aw[s.m_dwIdx]) == '>')
                        {
                            s.m_dwIdx++;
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
                // The slot is reused for the last child, COMPLEMENT.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "COMPLEMENT";
                s.Ensure(12);
                // A 10-character name checked from index 1 through 10, then required to end at
                // index 11.
                if (s.m_aw[s.m_dwIdx] == '<' && *(char*)(s.m_aw + s.m_dwIdx + 8) == 'E' && 
                    *(int*)(s.m_aw + s.m_dwIdx + 1) == 5177411 && *(int*)(s.m_aw + s.m_dwIdx + 3) == 5242957 && 
                    *(int*)(s.m_aw + s.m_dwIdx + 5) == 4522060 && *(int*)(s.m_aw + s.m_dwIdx + 7) == 4522061 && 
                    *(int*)(s.m_aw + s.m_dwIdx + 9) == 5505102 && s.bIsEndOfName(11))
                {
                    s.m_dwIdx += 11;
                    // Unlike the reference children, no type is looked up; any attributes are
                    // skipped and the text content is read straight away.
                    s.SkipAttributes();
                    // Whatever GetBoolean returns is stored, and the flag below marks the value as
                    // present, so a round trip writes the element again.
                    ddx_ref.m_COMPLEMENT = s.GetBoolean();
                    // Set here directly, not through the property setter, with the same effect.
                    ddx_ref.m_COMPLEMENTSpecified = true;
                    // There is no self-closing branch for this child, so a closing tag is always
                    // looked for after the value.
                    s.Ensure(13);
                    // The closing tag is checked through index 11: '<', '/' and the 10-character
                    // name.
                    if (*(int*)(s.m_aw + s.m_dwIdx) != 3080252 || *(int*)(s.m_aw + s.m_dwIdx + 2) != 5177411 || 
                        *(int*)(s.m_aw + s.m_dwIdx + 4) != 5242957 || *(int*)(s.m_aw + s.m_dwIdx + 6) != 4522060 || 
                        *(int*)(s.m_aw + s.m_dwIdx + 8) != 4522061 || *(int*)(s.m_aw + s.m_dwIdx + 10) != 5505102)
                    {
                        s.SkipUnknownElements("COMPLEMENT");
                    }
                    // 12 characters: '<', '/' and the 10-character name.
                    s.m_dwIdx += 12;
                    if ((s.m_aw[s.m_dwIdx]) == '>')
                    {
                        s.m_dwIdx++;
                    }
                    else
                    {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                // Pops the single stack entry pushed before the list items, bringing the depth
                // back to where it was on entry.
                s.m_nTOS--;
            }
            // Returned even when no child was matched, in which case the lists and references are
            // null and COMPLEMENT is unspecified.
            return ddx_ref;
        }
      
      
        #endregion
     } 
}
