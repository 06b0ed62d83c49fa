/*
 * Writes and reads one VARIABLE_MEMBER_T element, a subclass of ARRAY_ELEM_T with a required ID
 * attribute and a fixed sequence of optional or repeated members. ToXml writes the opening tag
 * with the ID, adding an xsi:type attribute when the caller's declared type differs. It then
 * writes each present member in a fixed order and closes the tag, all through the shared
 * XmlStreamWriter buffer. FromXml reads the same members back in the same order from an
 * XmlScanner: it compares raw 16-bit units of the scanner buffer against packed constants and
 * hands each complex child to that child type's own FromXml. Members declared as DDX_REF_T are
 * polymorphic, and GetXmlType picks which subclass reader runs. Both methods depend on the member
 * order matching; reordering one side alone makes the reader pass over members.
 */
namespace MELRELOR {
    using XmlHelper;
    
    /// <summary>
    /// Presence is kept as state on the object itself. A reference member that is null, or a value
    /// member whose Specified flag is false, counts as absent. Reading leaves absent members in
    /// exactly that state, and writing treats that state as "omit". As a result a write followed by
    /// a read keeps which members exist as well as their values.
    /// </summary>
    public class VARIABLE_MEMBER_T : MELRELOR.ARRAY_ELEM_T {
        
        /// <summary>
        /// Writes this object as one element named sTag. sType is the type name of the field the
        /// caller holds this object in, and it decides whether xsi:type is written. The output is
        /// the opening tag, then the members in the order FromXml expects, then the closing tag,
        /// with each element line ended by CR LF.
        /// </summary>
        internal override void ToXml(XmlStreamWriter sbXml, string sTag, string sType) {
            // Checking the worst-case-size for writing this element's opening tag.
            uint dwLen = (uint)(5+sTag.Length + 6+ ((m_ID!=null)? (m_ID.Length * 8): 0) + 17+ 12);
            // The InternalAppend calls up to the end of the opening tag rely on this reservation.
            // Any text added to the opening tag must also be added to dwLen.
            sbXml.Ensure(dwLen);
            // The element name comes from the caller, so one object can be written under whatever
            // tag its parent field uses.
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // When the caller's declared type is something else, this attribute names the concrete
            // type so a reader can choose the class. FromXml does the same with GetXmlType for its
            // DDX_REF_T members. Passing exactly "VARIABLE-MEMBER_T" leaves the attribute out.
            if ((sType != "VARIABLE-MEMBER_T")){
                sbXml.InternalAppend(" xsi:type=\"VARIABLE-MEMBER_T\"");
            }
            // The ID attribute is written on every call, which matches FromXml: it throws
            // MissingAttributeInClass for an element that lacks one.
            sbXml.InternalAppend(" ID=\"");
            // EncodeAppend writes the ID in encoded form. The per-character allowance in dwLen is
            // sized for this growth.
            sbXml.EncodeAppend(this.m_ID);
            sbXml.InternalAppend('\"');
            // The opening tag ends with CR LF, like every element line this method writes.
            sbXml.InternalAppend('>', (char)13, (char)10);
            // Members follow in the sequence FromXml reads them: SHORT-NAME, LONG-NAME, DESC,
            // ASAM-SDGS, CHANGE-REQUEST, COMPU-METHOD-REF, UNIT-REF, LOWER-LIMIT, UPPER-LIMIT,
            // VALUES-CODED, VALUES-PHYS, DISPLAY-FORMAT, BITMASK, MAX-REFRESH and VISIBILITY.
            if ((this.m_SHORT_NAME != null)) {
                this.m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
            }
            // A list member writes one element per non-null item and skips null entries. For
            // example, a list of three items with one null writes two LONG-NAME elements. A null
            // or empty list writes nothing.
            if ((this.m_LONG_NAME != null)) {
                foreach (MELRELOR.LONG_NAME item in this.m_LONG_NAME) {
                    if ((item != null)) {
                        item.ToXml(sbXml, "LONG-NAME");
                    }
                }
            }
            // DESC follows the same list rule as LONG-NAME. Items are written in list order, which
            // is the order FromXml appended them.
            if ((this.m_DESC != null)) {
                foreach (MELRELOR.DESC item in this.m_DESC) {
                    if ((item != null)) {
                        item.ToXml(sbXml, "DESC");
                    }
                }
            }
            // This is a single optional complex child. The string passed is its element tag, and
            // the child's own ToXml writes its content.
            if ((this.m_ASAM_SDGS != null)) {
                this.m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
            }
            // Every CHANGE-REQUEST item is passed DDX_REF_T as its declared type. That is the same
            // base type FromXml hands to GetXmlType when it reads this list back.
            if ((this.m_CHANGE_REQUEST != null)) {
                foreach (MELRELOR.DDX_REF_T item in this.m_CHANGE_REQUEST) {
                    if ((item != null)) {
                        item.ToXml(sbXml, "CHANGE-REQUEST", "DDX_REF_T");
                    }
                }
            }
            // COMPU-METHOD-REF uses the same single-reference pattern as UNIT-REF and MAX-REFRESH,
            // each declared as DDX_REF_T.
            if ((this.m_COMPU_METHOD_REF != null)) {
                this.m_COMPU_METHOD_REF.ToXml(sbXml, "COMPU-METHOD-REF", "DDX_REF_T");
            }
            if ((this.m_UNIT_REF != null)) {
                this.m_UNIT_REF.ToXml(sbXml, "UNIT-REF", "DDX_REF_T");
            }
            // A double cannot be null, so value members use a Specified flag. A LOWER_LIMIT of 0.0
            // is written only when the flag is set, and a set flag writes even 0.0.
            if ((this.m_LOWER_LIMITSpecified == true)) {
                // From here on the plain Append methods are used; the reservation made before the
                // opening tag does not cover these elements.
                sbXml.Append("<LOWER-LIMIT>");
                // XmlConvert.ToString gives culture-independent text. For example, 1.5 is written
                // as "1.5" even where the local decimal separator is a comma, and infinities are
                // written as INF and -INF.
                sbXml.Append(System.Xml.XmlConvert.ToString(this.m_LOWER_LIMIT));
                sbXml.Append("</LOWER-LIMIT>\r\n");
            }
            // UPPER-LIMIT is written independently of LOWER-LIMIT. Neither value is compared with
            // the other here.
            if ((this.m_UPPER_LIMITSpecified == true)) {
                sbXml.Append("<UPPER-LIMIT>");
                sbXml.Append(System.Xml.XmlConvert.ToString(this.m_UPPER_LIMIT));
                sbXml.Append("</UPPER-LIMIT>\r\n");
            }
            // VALUES-CODED and VALUES-PHYS are complex children written by their own ToXml. They
            // sit between the limits and DISPLAY-FORMAT, where FromXml looks for them.
            if ((this.m_VALUES_CODED != null)) {
                this.m_VALUES_CODED.ToXml(sbXml, "VALUES-CODED");
            }
            if ((this.m_VALUES_PHYS != null)) {
                this.m_VALUES_PHYS.ToXml(sbXml, "VALUES-PHYS");
            }
            // DISPLAY-FORMAT is free text, so it goes through EncodeAppend. Null marks it absent,
            // so no Specified flag is needed.
            if ((this.m_DISPLAY_FORMAT != null)) {
                sbXml.Append("<DISPLAY-FORMAT>");
                sbXml.EncodeAppend(this.m_DISPLAY_FORMAT);
                sbXml.Append("</DISPLAY-FORMAT>\r\n");
            }
            // BITMASK is an unsigned 64-bit value with its own Specified flag; FromXml fills it
            // with GetUInt64.
            if ((this.m_BITMASKSpecified == true)) {
                sbXml.Append("<BITMASK>");
                sbXml.Append(this.m_BITMASK);
                sbXml.Append("</BITMASK>\r\n");
            }
            // MAX-REFRESH is declared as DDX_REF_T like the other references, so a derived
            // instance is told apart on reading by the same GetXmlType dispatch.
            if ((this.m_MAX_REFRESH != null)) {
                this.m_MAX_REFRESH.ToXml(sbXml, "MAX-REFRESH", "DDX_REF_T");
            }
            // VISIBILITY is an enum member guarded by its Specified flag, so its first enum value
            // is written only when the flag is set.
            if ((this.m_VISIBILITYSpecified == true)) {
                sbXml.Append("<VISIBILITY>");
                // The enum value indexes EnumLabels.aVISIBILITY_T, the same array FromXml parses
                // through with GetEnumValue. Values 3 or higher write an empty element: a value of
                // 5 gives <VISIBILITY></VISIBILITY>.
                if ((((int)(this.m_VISIBILITY)) < 3)) {
                    sbXml.Append(EnumLabels.aVISIBILITY_T[((int)(this.m_VISIBILITY))]);
                }
                sbXml.Append("</VISIBILITY>\r\n");
            }
            // Checking the worst-case-size for writing the closing tag for this element.
            sbXml.Ensure((uint)(5+sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', (char)13, (char)10);
        }
        
        /// <summary>
        /// Builds a VARIABLE_MEMBER_T, starting just past the element name of its opening tag, the
        /// same position this method leaves before calling each child's FromXml. bScanEndTag tells
        /// the caller whether a closing tag still has to be matched. When it is false, no members
        /// were read, and the caller only skips whitespace, as this method does with
        /// bScanEndTagChild.
        /// </summary>
        internal static VARIABLE_MEMBER_T FromXml(XmlScanner s, out bool bScanEndTag) {
            // The object is filled in place. Members missing from the input keep their default
            // null or unset Specified state, which ToXml then omits.
            VARIABLE_MEMBER_T obj = new VARIABLE_MEMBER_T();
            // This flag records whether ID has been seen. It feeds both the duplicate check inside
            // the loop and the missing check after it.
            bool bIDDefined = false;
            // The scanner buffer is read through raw pointers. m_dwIdx counts 16-bit units, so the
            // byte offset is m_dwIdx * 2, and a 32-bit read at unit k covers units k and k+1. Each
            // Ensure(n) below asks for exactly as many units as the reads after it touch.
            unsafe {
                while (true) {
                    // Attribute loop. Each pass skips whitespace, then does one of three things:
                    // reads ID, stops at one of two terminators, or skips one unrecognised
                    // attribute.
                    s.SkipWhitespace();
                    // Three units are needed: one 32-bit read over units 0 and 1, plus one 16-bit
                    // read at unit 2.
                    s.Ensure(3u);
                    s.m_sCurAttr = "ID";
                    // Tests for the ID attribute by comparing units 0 and 1 as one 32-bit word and
                    // unit 2 as a 16-bit word against fixed constants. No string is built for the
                    // test.
                    if ((((*(((uint*)(((byte*)(s.m_aw)) 
                                + (s.m_dwIdx * 2))))) 
                                == 4456521) 
                                && ((*(((ushort*)(((byte*)(s.m_aw)) 
                                    + ((s.m_dwIdx + 2) * 2))))) 
                                == 61))) {
                        // Steps over the three matched units so GetAttrString starts at the value.
                        s.m_dwIdx += 3;
                        // A second ID in the same tag throws instead of overwriting the first
                        // value.
                        if (bIDDefined) {
                            throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
                        }
                        // The attribute value becomes m_ID; it is written back by EncodeAppend in
                        // ToXml.
                        obj.m_ID = s.GetAttrString();
                        bIDDefined = true;
                    }
                    else {
                        // No ID matched here. The loop ends when the current unit equals one
                        // constant, or when the current and next units equal another pair. These
                        // are the two terminators that the code after the loop tells apart.
                        if (((*(((ushort*)(((byte*)(s.m_aw)) 
                                    + (s.m_dwIdx * 2))))) 
                                    == 62) 
                                    || ((((*(((ushort*)(((byte*)(s.m_aw)) 
                                        + (s.m_dwIdx * 2))))) 
                                        == 47) 
                                        && ((*(((ushort*)(((byte*)(s.m_aw)) 
                                            + ((s.m_dwIdx + 1) * 2))))) 
                                        == 62)))) {
                            break;
                        }
                        // Any other attribute is consumed and ignored, so unknown attributes do
                        // not stop parsing.
                        s.SkipAttribute();
                    }
                }
                s.m_sCurAttr = null;
                // ID is required. It is checked only after every attribute has been consumed, so
                // its position among the attributes does not matter.
                if ((bIDDefined == false)) {
                    throw new XmlScanException(Error.MissingAttributeInClass, "VARIABLE-MEMBER_T");
                }
                // bScanEndTag starts as true.
                bScanEndTag = true;
                // This is the same single-unit constant the loop stopped on. Stepping over it
                // keeps bScanEndTag true, so the members below are read.
                if ((((*(((ushort*)(((byte*)(s.m_aw)) 
                            + (s.m_dwIdx * 2))))) 
                            == 62) 
                            == true)) {
                    s.m_dwIdx += 1;
                }
                else {
                    // Any other terminator goes to bCloseTag. Its result decides whether the
                    // member section below runs at all.
                    bScanEndTag = s.bCloseTag();
                }
                // Whitespace is skipped so that the first name test starts on the first
                // non-whitespace unit.
                s.SkipWhitespace();
                // Members are read only when bScanEndTag is true. Otherwise obj is returned
                // holding just its ID.
                if ((bScanEndTag == true)) {
                    // Pushes one slot on the scanner's tag stack holding the name of the member
                    // being looked for. Each later pair of -1 and +1 leaves the depth unchanged
                    // and only replaces the name in this slot. The single -1 at the end pops the
                    // slot.
                    s.m_nTOS += 1;
                    s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
                    // Twelve units are needed: the name test spans units 0 to 10, and the unit at
                    // offset 11 is the one passed to bIsEndOfName.
                    s.Ensure(12u);
                    // Single-unit tests at offsets 0 and 3 reject most other elements cheaply. The
                    // wider test then subtracts a constant from each 32-bit word and ORs the
                    // results. The OR is zero only when every difference is zero, that is, when
                    // every word equals its constant, so one branch checks the whole span.
                    // bIsEndOfName(11) must also hold.
                    if (((*(((ushort*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) == 60)
                                && ((*(((ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) == 79)
                                && ((((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * 2))))) - 4718675))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) - 5374031))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 5) * 2))))) - 2949204))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 7) * 2))))) - 4259918))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 9) * 2))))) - 4522061))) == 0)
                                && s.bIsEndOfName(11)) {
                        // Steps over the 11 matched units so SHORT_NAME.FromXml starts just past
                        // the element name.
                        s.m_dwIdx += 11;
                        bool bScanEndTagChild;
                        // The child reader reports through bScanEndTagChild whether its closing
                        // tag still has to be matched here.
                        obj.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bScanEndTagChild);
                        if ((bScanEndTagChild == true)) {
                            // Thirteen units are needed: the closing test covers units 0 to 11 as
                            // six 32-bit words, and after advancing 12 the unit at offset 12 is
                            // read.
                            s.Ensure(13u);
                            // The closing test uses the same OR-of-differences method. Its span is
                            // one unit longer than the opening name span, 12 against 11. Its first
                            // word is compared with the same constant as in every other closing
                            // test in this method.
                            if ((((*(((uint*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) - 3080252)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * 2))))) - 4718675)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * 2))))) - 5374031)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 6) * 2))))) - 2949204)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 8) * 2))))) - 4259918)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 10) * 2))))) - 4522061)) != 0) {
                                // On a mismatch, SkipUnknownElements is given the expected name.
                                // The index is then advanced by 12 exactly as on a match.
                                s.SkipUnknownElements("SHORT-NAME");
                            }
                            // Steps over the 12-unit closing span whichever way it was reached.
                            s.m_dwIdx += 12;
                            // The closing tag is finished either by the single-unit constant also
                            // tested after the attribute loop, which is stepped over directly, or
                            // by CloseTag for anything else.
                            if ((((*(((ushort*)(((byte*)(s.m_aw)) 
                                        + (s.m_dwIdx * 2))))) 
                                        == 62) 
                                        == true)) {
                                s.m_dwIdx += 1;
                            }
                            else {
                                s.CloseTag();
                            }
                            s.SkipWhitespace();
                        }
                        else {
                            // When the child reported false there is no closing tag to match, so
                            // only whitespace is skipped.
                            s.SkipWhitespace();
                        }
                    }
                    else {
                        // SHORT-NAME is the one required member: anything else in first position
                        // throws ElementNotOptional. Every later member is optional and is passed
                        // over when its name test fails.
                        throw new XmlScanException(Error.ElementNotOptional, "SHORT-NAME");
                    }
                    s.m_nTOS += -1;
                    s.m_nTOS += 1;
                    s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
                    // This loop is for a repeated member. It reads LONG-NAME elements until the
                    // next element fails the name test, so any number of consecutive occurrences
                    // is accepted, including none.
                    for (;;) {
                        // Eleven units are needed: the name test covers units 0 to 9, plus offset
                        // 10 for bIsEndOfName.
                        s.Ensure(11u);
                        if (!(((*(((ushort*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) == 60)
                                    && ((*(((ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) == 78)
                                    && ((((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * 2))))) - 5177420))
                                        | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) - 4653134))
                                        | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 5) * 2))))) - 5111853))
                                        | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 7) * 2))))) - 5046337))
                                        | ((uint)((*(((ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 9) * 2))))) - 69))) == 0)
                                    && s.bIsEndOfName(10))) {
                            break;
                        }
                        // Steps over the ten matched units so LONG_NAME.FromXml starts just past
                        // the name.
                        s.m_dwIdx += 10;
                        // The list is created on the first match only. With no occurrences the
                        // field stays null rather than an empty list, and ToXml writes nothing in
                        // either case.
                        if ((obj.m_LONG_NAME == null)) {
                            obj.m_LONG_NAME = new System.Collections.Generic.List<MELRELOR.LONG_NAME>();
                        }
                        bool bScanEndTagChild;
                        // Items are appended in document order, which ToXml keeps when writing
                        // them back.
                        obj.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bScanEndTagChild));
                        if ((bScanEndTagChild == true)) {
                            // Twelve units are needed: the closing test covers units 0 to 10, then
                            // the unit at offset 11 is read after advancing 11.
                            s.Ensure(12u);
                            if ((((*(((uint*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) - 3080252)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * 2))))) - 5177420)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * 2))))) - 4653134)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 6) * 2))))) - 5111853)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 8) * 2))))) - 5046337)
                                        | ((*(((ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 10) * 2))))) - 69)) != 0) {
                                s.SkipUnknownElements("LONG-NAME");
                            }
                            s.m_dwIdx += 11;
                            if ((((*(((ushort*)(((byte*)(s.m_aw)) 
                                        + (s.m_dwIdx * 2))))) 
                                        == 62) 
                                        == true)) {
                                s.m_dwIdx += 1;
                            }
                            else {
                                s.CloseTag();
                            }
                            s.SkipWhitespace();
                        }
                        else {
                            s.SkipWhitespace();
                        }
                    }
                    // TrimExcess drops spare capacity once the list is complete. For example,
                    // three items in a list grown to capacity 4 end with capacity 3.
                    if ((obj.m_LONG_NAME != null)) {
                        obj.m_LONG_NAME.TrimExcess();
                    }
                    s.m_nTOS += -1;
                    s.m_nTOS += 1;
                    s.m_asTagStack[s.m_nTOS] = "DESC";
                    // DESC uses the same repeated-member loop as LONG-NAME, with a shorter name
                    // span.
                    for (;;) {
                        // Six units are needed: the name test covers units 0 to 4, plus offset 5
                        // for bIsEndOfName.
                        s.Ensure(6u);
                        if (!(((*(((ushort*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) == 60)
                                    && ((*(((ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) == 83)
                                    && ((((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * 2))))) - 4522052))
                                        | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) - 4390995))) == 0)
                                    && s.bIsEndOfName(5))) {
                            break;
                        }
                        // Steps over the five matched units.
                        s.m_dwIdx += 5;
                        if ((obj.m_DESC == null)) {
                            obj.m_DESC = new System.Collections.Generic.List<MELRELOR.DESC>();
                        }
                        bool bScanEndTagChild;
                        obj.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bScanEndTagChild));
                        if ((bScanEndTagChild == true)) {
                            // Seven units are needed: the closing test covers units 0 to 5, then
                            // offset 6 is read after advancing 6.
                            s.Ensure(7u);
                            if ((((*(((uint*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) - 3080252)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * 2))))) - 4522052)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * 2))))) - 4390995)) != 0) {
                                s.SkipUnknownElements("DESC");
                            }
                            s.m_dwIdx += 6;
                            if ((((*(((ushort*)(((byte*)(s.m_aw)) 
                                        + (s.m_dwIdx * 2))))) 
                                        == 62) 
                                        == true)) {
                                s.m_dwIdx += 1;
                            }
                            else {
                                s.CloseTag();
                            }
                            s.SkipWhitespace();
                        }
                        else {
                            s.SkipWhitespace();
                        }
                    }
                    // Same trimming as for LONG-NAME; a field that was never created stays null.
                    if ((obj.m_DESC != null)) {
                        obj.m_DESC.TrimExcess();
                    }
                    s.m_nTOS += -1;
                    s.m_nTOS += 1;
                    s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
                    // Eleven units are needed: the name test covers units 0 to 9, plus offset 10
                    // for bIsEndOfName.
                    s.Ensure(11u);
                    // ASAM-SDGS is optional and single: there is one test and no loop. A second
                    // occurrence is not read here and stays in the input.
                    if (((*(((ushort*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) == 60)
                                && ((*(((ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) == 65)
                                && ((((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * 2))))) - 5439553))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) - 5046337))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 5) * 2))))) - 5439533))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 7) * 2))))) - 4653124))
                                    | ((uint)((*(((ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 9) * 2))))) - 83))) == 0)
                                && s.bIsEndOfName(10)) {
                        s.m_dwIdx += 10;
                        bool bScanEndTagChild;
                        obj.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bScanEndTagChild);
                        if ((bScanEndTagChild == true)) {
                            // Twelve units are needed: the closing test covers units 0 to 10, then
                            // offset 11 is read after advancing 11.
                            s.Ensure(12u);
                            if ((((*(((uint*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) - 3080252)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * 2))))) - 5439553)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * 2))))) - 5046337)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 6) * 2))))) - 5439533)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 8) * 2))))) - 4653124)
                                        | ((*(((ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 10) * 2))))) - 83)) != 0) {
                                s.SkipUnknownElements("ASAM-SDGS");
                            }
                            s.m_dwIdx += 11;
                            if ((((*(((ushort*)(((byte*)(s.m_aw)) 
                                        + (s.m_dwIdx * 2))))) 
                                        == 62) 
                                        == true)) {
                                s.m_dwIdx += 1;
                            }
                            else {
                                s.CloseTag();
                            }
                            s.SkipWhitespace();
                        }
                        else {
                            s.SkipWhitespace();
                        }
                    }
                    s.m_nTOS += -1;
                    s.m_nTOS += 1;
                    s.m_asTagStack[s.m_nTOS] = "CHANGE-REQUEST";
                    // CHANGE-REQUEST is repeated and polymorphic. For each occurrence, the class
                    // that reads it is chosen from the type name GetXmlType returns.
                    for (;;) {
                        // Sixteen units are needed: the name test covers units 0 to 14, plus
                        // offset 15 for bIsEndOfName.
                        s.Ensure(16u);
                        if (!(((*(((ushort*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) == 60)
                                    && ((*(((ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) == 65)
                                    && ((((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * 2))))) - 4718659))
                                        | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) - 5111873))
                                        | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 5) * 2))))) - 4522055))
                                        | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 7) * 2))))) - 5373997))
                                        | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 9) * 2))))) - 5308485))
                                        | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 11) * 2))))) - 4522069))
                                        | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 13) * 2))))) - 5505107))) == 0)
                                    && s.bIsEndOfName(15))) {
                            break;
                        }
                        // Steps over 15 units, so GetXmlType starts just past the element name,
                        // where the attributes begin.
                        s.m_dwIdx += 15;
                        if ((obj.m_CHANGE_REQUEST == null)) {
                            obj.m_CHANGE_REQUEST = new System.Collections.Generic.List<MELRELOR.DDX_REF_T>();
                        }
                        // This starts as true so that the closing-tag handling still runs when no
                        // branch below calls a reader.
                        bool bScanEndTagChild = true;
                        // GetXmlType receives the declared base type and the array of accepted
                        // type names. The chain below maps each returned name to the FromXml of
                        // the class that reads it. A name that matches no branch adds no item for
                        // this element.
                        string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        // Type names are compared by exact string equality. The XML names use
                        // hyphens where the C# class names use underscores: for example,
                        // "CONNECTION-POINT-REF_T" is read by CONNECTION_POINT_REF_T.
                        if ((sXmlType == "DDX_REF_T")) {
                            obj.m_CHANGE_REQUEST.Add(MELRELOR.DDX_REF_T.FromXml(s, out bScanEndTagChild));
                        }
                        else if ((sXmlType == "MO_CT_T")) {
                            obj.m_CHANGE_REQUEST.Add(MELRELOR.MO_CT_T.FromXml(s, out bScanEndTagChild));
                        }
                        else if ((sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")) {
                            obj.m_CHANGE_REQUEST.Add(MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTagChild));
                        }
                        else if ((sXmlType == "MO_ACTION-MEMBER-T")) {
                            obj.m_CHANGE_REQUEST.Add(MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTagChild));
                        }
                        else if ((sXmlType == "MO_CNT-ELEM-REF_T")) {
                            obj.m_CHANGE_REQUEST.Add(MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTagChild));
                        }
                        else if ((sXmlType == "MO_IF-ELEM-REF_T")) {
                            obj.m_CHANGE_REQUEST.Add(MELRELOR.MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTagChild));
                        }
                        else if ((sXmlType == "MO_CIP-CONFIGURATION_T")) {
                            obj.m_CHANGE_REQUEST.Add(MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTagChild));
                        }
                        else if ((sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")) {
                            obj.m_CHANGE_REQUEST.Add(MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTagChild));
                        }
                        else if ((sXmlType == "MO_CONFIGURATION-VALUE_T")) {
                            obj.m_CHANGE_REQUEST.Add(MELRELOR.MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTagChild));
                        }
                        else if ((sXmlType == "MO_CONTAINER-SPECIFIC-VALUE_T")) {
                            obj.m_CHANGE_REQUEST.Add(MELRELOR.MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTagChild));
                        }
                        else if ((sXmlType == "MO_DATA-VARIANT-CONFIG_T")) {
                            obj.m_CHANGE_REQUEST.Add(MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTagChild));
                        }
                        else if ((sXmlType == "MO_DATA-VARIANT_T")) {
                            obj.m_CHANGE_REQUEST.Add(MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out bScanEndTagChild));
                        }
                        else if ((sXmlType == "MO_CRITERION-VALUE_T")) {
                            obj.m_CHANGE_REQUEST.Add(MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTagChild));
                        }
                        else if ((sXmlType == "MO_ENUM-TYPE-REF_T")) {
                            obj.m_CHANGE_REQUEST.Add(MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTagChild));
                        }
                        else if ((sXmlType == "CONNECTION-POINT-REF_T")) {
                            obj.m_CHANGE_REQUEST.Add(MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTagChild));
                        }
                        else if ((sXmlType == "RASTER-SETUP_T")) {
                            obj.m_CHANGE_REQUEST.Add(MELRELOR.RASTER_SETUP_T.FromXml(s, out bScanEndTagChild));
                        }
                        if ((bScanEndTagChild == true)) {
                            // Seventeen units are needed: the closing test covers units 0 to 15,
                            // then offset 16 is read after advancing 16.
                            s.Ensure(17u);
                            if ((((*(((uint*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) - 3080252)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * 2))))) - 4718659)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * 2))))) - 5111873)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 6) * 2))))) - 4522055)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 8) * 2))))) - 5373997)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 10) * 2))))) - 5308485)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 12) * 2))))) - 4522069)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 14) * 2))))) - 5505107)) != 0) {
                                s.SkipUnknownElements("CHANGE-REQUEST");
                            }
                            s.m_dwIdx += 16;
                            if ((((*(((ushort*)(((byte*)(s.m_aw)) 
                                        + (s.m_dwIdx * 2))))) 
                                        == 62) 
                                        == true)) {
                                s.m_dwIdx += 1;
                            }
                            else {
                                s.CloseTag();
                            }
                            s.SkipWhitespace();
                        }
                        else {
                            s.SkipWhitespace();
                        }
                    }
                    // Same trimming as for the other lists; a field that was never created stays
                    // null.
                    if ((obj.m_CHANGE_REQUEST != null)) {
                        obj.m_CHANGE_REQUEST.TrimExcess();
                    }
                    s.m_nTOS += -1;
                    s.m_nTOS += 1;
                    s.m_asTagStack[s.m_nTOS] = "COMPU-METHOD-REF";
                    // Eighteen units are needed: the name test covers units 0 to 16, plus offset
                    // 17 for bIsEndOfName.
                    s.Ensure(18u);
                    // COMPU-METHOD-REF is a single optional reference. Its type dispatch uses the
                    // same DDX_REF_T base as CHANGE-REQUEST but assigns one field instead of
                    // adding to a list.
                    if (((*(((ushort*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) == 60)
                                && ((*(((ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) == 77)
                                && ((((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * 2))))) - 5177411))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) - 5242957))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 5) * 2))))) - 2949205))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 7) * 2))))) - 4522061))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 9) * 2))))) - 4718676))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 11) * 2))))) - 4456527))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 13) * 2))))) - 5373997))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 15) * 2))))) - 4587589))) == 0)
                                && s.bIsEndOfName(17)) {
                        s.m_dwIdx += 17;
                        // This starts as true for the same reason as in CHANGE-REQUEST: the
                        // closing handling runs even if no branch reads anything.
                        bool bScanEndTagChild = true;
                        string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        if ((sXmlType == "DDX_REF_T")) {
                            obj.m_COMPU_METHOD_REF = MELRELOR.DDX_REF_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_CT_T")) {
                            obj.m_COMPU_METHOD_REF = MELRELOR.MO_CT_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")) {
                            obj.m_COMPU_METHOD_REF = MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_ACTION-MEMBER-T")) {
                            obj.m_COMPU_METHOD_REF = MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_CNT-ELEM-REF_T")) {
                            obj.m_COMPU_METHOD_REF = MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_CIP-CONFIGURATION_T")) {
                            obj.m_COMPU_METHOD_REF = MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")) {
                            obj.m_COMPU_METHOD_REF = MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_DATA-VARIANT-CONFIG_T")) {
                            obj.m_COMPU_METHOD_REF = MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_DATA-VARIANT_T")) {
                            obj.m_COMPU_METHOD_REF = MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_CRITERION-VALUE_T")) {
                            obj.m_COMPU_METHOD_REF = MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_ENUM-TYPE-REF_T")) {
                            obj.m_COMPU_METHOD_REF = MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "CONNECTION-POINT-REF_T")) {
                            obj.m_COMPU_METHOD_REF = MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "RASTER-SETUP_T")) {
                            obj.m_COMPU_METHOD_REF = MELRELOR.RASTER_SETUP_T.FromXml(s, out bScanEndTagChild);
                        }
                        if ((bScanEndTagChild == true)) {
                            // Nineteen units are needed: the closing test covers units 0 to 17,
                            // then offset 18 is read after advancing 18.
                            s.Ensure(19u);
                            if ((((*(((uint*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) - 3080252)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * 2))))) - 5177411)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * 2))))) - 5242957)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 6) * 2))))) - 2949205)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 8) * 2))))) - 4522061)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 10) * 2))))) - 4718676)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 12) * 2))))) - 4456527)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 14) * 2))))) - 5373997)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 16) * 2))))) - 4587589)) != 0) {
                                s.SkipUnknownElements("COMPU-METHOD-REF");
                            }
                            s.m_dwIdx += 18;
                            if ((((*(((ushort*)(((byte*)(s.m_aw)) 
                                        + (s.m_dwIdx * 2))))) 
                                        == 62) 
                                        == true)) {
                                s.m_dwIdx += 1;
                            }
                            else {
                                s.CloseTag();
                            }
                            s.SkipWhitespace();
                        }
                        else {
                            s.SkipWhitespace();
                        }
                    }
                    s.m_nTOS += -1;
                    s.m_nTOS += 1;
                    s.m_asTagStack[s.m_nTOS] = "UNIT-REF";
                    // Ten units are needed: the name test covers units 0 to 8, plus offset 9 for
                    // bIsEndOfName.
                    s.Ensure(10u);
                    // UNIT-REF follows the same single polymorphic reference pattern as
                    // COMPU-METHOD-REF.
                    if (((*(((ushort*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) == 60)
                                && ((*(((ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) == 73)
                                && ((((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * 2))))) - 5111893))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) - 5505097))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 5) * 2))))) - 5373997))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 7) * 2))))) - 4587589))) == 0)
                                && s.bIsEndOfName(9)) {
                        s.m_dwIdx += 9;
                        bool bScanEndTagChild = true;
                        string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        if ((sXmlType == "DDX_REF_T")) {
                            obj.m_UNIT_REF = MELRELOR.DDX_REF_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_CT_T")) {
                            obj.m_UNIT_REF = MELRELOR.MO_CT_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")) {
                            obj.m_UNIT_REF = MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_ACTION-MEMBER-T")) {
                            obj.m_UNIT_REF = MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_CNT-ELEM-REF_T")) {
                            obj.m_UNIT_REF = MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_CIP-CONFIGURATION_T")) {
                            obj.m_UNIT_REF = MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")) {
                            obj.m_UNIT_REF = MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_DATA-VARIANT-CONFIG_T")) {
                            obj.m_UNIT_REF = MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_DATA-VARIANT_T")) {
                            obj.m_UNIT_REF = MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_CRITERION-VALUE_T")) {
                            obj.m_UNIT_REF = MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_ENUM-TYPE-REF_T")) {
                            obj.m_UNIT_REF = MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "CONNECTION-POINT-REF_T")) {
                            obj.m_UNIT_REF = MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "RASTER-SETUP_T")) {
                            obj.m_UNIT_REF = MELRELOR.RASTER_SETUP_T.FromXml(s, out bScanEndTagChild);
                        }
                        if ((bScanEndTagChild == true)) {
                            // Eleven units are needed: the closing test covers units 0 to 9, then
                            // offset 10 is read after advancing 10.
                            s.Ensure(11u);
                            if ((((*(((uint*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) - 3080252)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * 2))))) - 5111893)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * 2))))) - 5505097)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 6) * 2))))) - 5373997)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 8) * 2))))) - 4587589)) != 0) {
                                s.SkipUnknownElements("UNIT-REF");
                            }
                            s.m_dwIdx += 10;
                            if ((((*(((ushort*)(((byte*)(s.m_aw)) 
                                        + (s.m_dwIdx * 2))))) 
                                        == 62) 
                                        == true)) {
                                s.m_dwIdx += 1;
                            }
                            else {
                                s.CloseTag();
                            }
                            s.SkipWhitespace();
                        }
                        else {
                            s.SkipWhitespace();
                        }
                    }
                    s.m_nTOS += -1;
                    s.m_nTOS += 1;
                    s.m_asTagStack[s.m_nTOS] = "LOWER-LIMIT";
                    // Thirteen units are needed: the name test covers units 0 to 11, as five
                    // 32-bit words plus a 16-bit word at offset 11, and offset 12 goes to
                    // bIsEndOfName.
                    s.Ensure(13u);
                    // LOWER-LIMIT is a leaf with text content and no child reader. Its attributes
                    // are skipped, the number is read, and the closing tag is always tested
                    // because a leaf returns no bScanEndTagChild.
                    if (((*(((ushort*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) == 60)
                                && ((*(((ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) == 87)
                                && ((((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * 2))))) - 5177420))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) - 4522071))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 5) * 2))))) - 2949202))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 7) * 2))))) - 4784204))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 9) * 2))))) - 4784205))
                                    | ((uint)((*(((ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 11) * 2))))) - 84))) == 0)
                                && s.bIsEndOfName(12)) {
                        s.m_dwIdx += 12;
                        // Any attributes on the leaf are discarded so that GetDouble starts at the
                        // element text.
                        s.SkipAttributes();
                        // If GetDouble throws, the flag assignment on the next line is never
                        // reached, so m_LOWER_LIMITSpecified stays false.
                        obj.m_LOWER_LIMIT = s.GetDouble();
                        obj.m_LOWER_LIMITSpecified = true;
                        // Fourteen units are needed: the closing test covers units 0 to 12, then
                        // offset 13 is read after advancing 13.
                        s.Ensure(14u);
                        if ((((*(((uint*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) - 3080252)
                                    | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * 2))))) - 5177420)
                                    | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * 2))))) - 4522071)
                                    | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 6) * 2))))) - 2949202)
                                    | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 8) * 2))))) - 4784204)
                                    | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 10) * 2))))) - 4784205)
                                    | ((*(((ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 12) * 2))))) - 84)) != 0) {
                            s.SkipUnknownElements("LOWER-LIMIT");
                        }
                        // Steps over the 13-unit closing span. The terminator step and the
                        // whitespace skip after it leave the index at the next sibling.
                        s.m_dwIdx += 13;
                        if ((((*(((ushort*)(((byte*)(s.m_aw)) 
                                    + (s.m_dwIdx * 2))))) 
                                    == 62) 
                                    == true)) {
                            s.m_dwIdx += 1;
                        }
                        else {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    s.m_nTOS += -1;
                    s.m_nTOS += 1;
                    s.m_asTagStack[s.m_nTOS] = "UPPER-LIMIT";
                    // Same leaf pattern and unit counts as LOWER-LIMIT: thirteen for the name test
                    // and fourteen for the closing test.
                    s.Ensure(13u);
                    if (((*(((ushort*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) == 60)
                                && ((*(((ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) == 80)
                                && ((((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * 2))))) - 5242965))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) - 4522064))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 5) * 2))))) - 2949202))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 7) * 2))))) - 4784204))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 9) * 2))))) - 4784205))
                                    | ((uint)((*(((ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 11) * 2))))) - 84))) == 0)
                                && s.bIsEndOfName(12)) {
                        s.m_dwIdx += 12;
                        s.SkipAttributes();
                        // UPPER_LIMIT is read on its own, and no order between the two limits is
                        // checked.
                        obj.m_UPPER_LIMIT = s.GetDouble();
                        obj.m_UPPER_LIMITSpecified = true;
                        s.Ensure(14u);
                        if ((((*(((uint*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) - 3080252)
                                    | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * 2))))) - 5242965)
                                    | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * 2))))) - 4522064)
                                    | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 6) * 2))))) - 2949202)
                                    | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 8) * 2))))) - 4784204)
                                    | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 10) * 2))))) - 4784205)
                                    | ((*(((ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 12) * 2))))) - 84)) != 0) {
                            s.SkipUnknownElements("UPPER-LIMIT");
                        }
                        s.m_dwIdx += 13;
                        if ((((*(((ushort*)(((byte*)(s.m_aw)) 
                                    + (s.m_dwIdx * 2))))) 
                                    == 62) 
                                    == true)) {
                            s.m_dwIdx += 1;
                        }
                        else {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    s.m_nTOS += -1;
                    s.m_nTOS += 1;
                    s.m_asTagStack[s.m_nTOS] = "VALUES-CODED";
                    // Fourteen units are needed: the name test covers units 0 to 12, plus offset
                    // 13 for bIsEndOfName.
                    s.Ensure(14u);
                    // VALUES-CODED is a single optional complex child. Its test shares its first
                    // three compared words with the VALUES-PHYS test, so only the later words tell
                    // the two apart.
                    if (((*(((ushort*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) == 60)
                                && ((*(((ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) == 76)
                                && ((((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * 2))))) - 4259926))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) - 5570636))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 5) * 2))))) - 5439557))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 7) * 2))))) - 4390957))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 9) * 2))))) - 4456527))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 11) * 2))))) - 4456517))) == 0)
                                && s.bIsEndOfName(13)) {
                        s.m_dwIdx += 13;
                        bool bScanEndTagChild;
                        obj.m_VALUES_CODED = MELRELOR.VALUES_CODED_T.FromXml(s, out bScanEndTagChild);
                        if ((bScanEndTagChild == true)) {
                            // Fifteen units are needed: the closing test covers units 0 to 13,
                            // then offset 14 is read after advancing 14.
                            s.Ensure(15u);
                            if ((((*(((uint*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) - 3080252)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * 2))))) - 4259926)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * 2))))) - 5570636)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 6) * 2))))) - 5439557)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 8) * 2))))) - 4390957)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 10) * 2))))) - 4456527)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 12) * 2))))) - 4456517)) != 0) {
                                s.SkipUnknownElements("VALUES-CODED");
                            }
                            s.m_dwIdx += 14;
                            if ((((*(((ushort*)(((byte*)(s.m_aw)) 
                                        + (s.m_dwIdx * 2))))) 
                                        == 62) 
                                        == true)) {
                                s.m_dwIdx += 1;
                            }
                            else {
                                s.CloseTag();
                            }
                            s.SkipWhitespace();
                        }
                        else {
                            s.SkipWhitespace();
                        }
                    }
                    s.m_nTOS += -1;
                    s.m_nTOS += 1;
                    s.m_asTagStack[s.m_nTOS] = "VALUES-PHYS";
                    // Thirteen units are needed: the name test covers units 0 to 11, plus offset
                    // 12 for bIsEndOfName.
                    s.Ensure(13u);
                    if (((*(((ushort*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) == 60)
                                && ((*(((ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) == 76)
                                && ((((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * 2))))) - 4259926))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) - 5570636))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 5) * 2))))) - 5439557))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 7) * 2))))) - 5242925))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 9) * 2))))) - 5832776))
                                    | ((uint)((*(((ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 11) * 2))))) - 83))) == 0)
                                && s.bIsEndOfName(12)) {
                        s.m_dwIdx += 12;
                        bool bScanEndTagChild;
                        obj.m_VALUES_PHYS = MELRELOR.VALUES_PHYS_T.FromXml(s, out bScanEndTagChild);
                        if ((bScanEndTagChild == true)) {
                            // Fourteen units are needed: the closing test covers units 0 to 12,
                            // then offset 13 is read after advancing 13.
                            s.Ensure(14u);
                            if ((((*(((uint*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) - 3080252)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * 2))))) - 4259926)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * 2))))) - 5570636)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 6) * 2))))) - 5439557)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 8) * 2))))) - 5242925)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 10) * 2))))) - 5832776)
                                        | ((*(((ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 12) * 2))))) - 83)) != 0) {
                                s.SkipUnknownElements("VALUES-PHYS");
                            }
                            s.m_dwIdx += 13;
                            if ((((*(((ushort*)(((byte*)(s.m_aw)) 
                                        + (s.m_dwIdx * 2))))) 
                                        == 62) 
                                        == true)) {
                                s.m_dwIdx += 1;
                            }
                            else {
                                s.CloseTag();
                            }
                            s.SkipWhitespace();
                        }
                        else {
                            s.SkipWhitespace();
                        }
                    }
                    s.m_nTOS += -1;
                    s.m_nTOS += 1;
                    s.m_asTagStack[s.m_nTOS] = "DISPLAY-FORMAT";
                    // Sixteen units are needed: the name test covers units 0 to 14, plus offset 15
                    // for bIsEndOfName.
                    s.Ensure(16u);
                    // DISPLAY-FORMAT is a string leaf. GetString reads its text, and a non-null
                    // result is what makes ToXml write it again.
                    if (((*(((ushort*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) == 60)
                                && ((*(((ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) == 83)
                                && ((((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * 2))))) - 4784196))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) - 5242963))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 5) * 2))))) - 4259916))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 7) * 2))))) - 2949209))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 9) * 2))))) - 5177414))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 11) * 2))))) - 5046354))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 13) * 2))))) - 5505089))) == 0)
                                && s.bIsEndOfName(15)) {
                        s.m_dwIdx += 15;
                        s.SkipAttributes();
                        obj.m_DISPLAY_FORMAT = s.GetString();
                        // Seventeen units are needed: the closing test covers units 0 to 15, then
                        // offset 16 is read after advancing 16.
                        s.Ensure(17u);
                        if ((((*(((uint*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) - 3080252)
                                    | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * 2))))) - 4784196)
                                    | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * 2))))) - 5242963)
                                    | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 6) * 2))))) - 4259916)
                                    | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 8) * 2))))) - 2949209)
                                    | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 10) * 2))))) - 5177414)
                                    | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 12) * 2))))) - 5046354)
                                    | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 14) * 2))))) - 5505089)) != 0) {
                            s.SkipUnknownElements("DISPLAY-FORMAT");
                        }
                        s.m_dwIdx += 16;
                        if ((((*(((ushort*)(((byte*)(s.m_aw)) 
                                    + (s.m_dwIdx * 2))))) 
                                    == 62) 
                                    == true)) {
                            s.m_dwIdx += 1;
                        }
                        else {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    s.m_nTOS += -1;
                    s.m_nTOS += 1;
                    s.m_asTagStack[s.m_nTOS] = "BITMASK";
                    // Nine units are needed: the name test covers units 0 to 7, as three 32-bit
                    // words plus a 16-bit word at offset 7, and offset 8 goes to bIsEndOfName.
                    s.Ensure(9u);
                    if (((*(((ushort*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) == 60)
                                && ((*(((ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) == 84)
                                && ((((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * 2))))) - 4784194))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) - 5046356))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 5) * 2))))) - 5439553))
                                    | ((uint)((*(((ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 7) * 2))))) - 75))) == 0)
                                && s.bIsEndOfName(8)) {
                        s.m_dwIdx += 8;
                        s.SkipAttributes();
                        // The text is read as an unsigned 64-bit integer, matching the type ToXml
                        // writes back. The flag is set only once the read returns.
                        obj.m_BITMASK = s.GetUInt64();
                        obj.m_BITMASKSpecified = true;
                        // Ten units are needed: the closing test covers units 0 to 8, then offset
                        // 9 is read after advancing 9.
                        s.Ensure(10u);
                        if ((((*(((uint*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) - 3080252)
                                    | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * 2))))) - 4784194)
                                    | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * 2))))) - 5046356)
                                    | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 6) * 2))))) - 5439553)
                                    | ((*(((ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 8) * 2))))) - 75)) != 0) {
                            s.SkipUnknownElements("BITMASK");
                        }
                        s.m_dwIdx += 9;
                        if ((((*(((ushort*)(((byte*)(s.m_aw)) 
                                    + (s.m_dwIdx * 2))))) 
                                    == 62) 
                                    == true)) {
                            s.m_dwIdx += 1;
                        }
                        else {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    s.m_nTOS += -1;
                    s.m_nTOS += 1;
                    s.m_asTagStack[s.m_nTOS] = "MAX-REFRESH";
                    // Thirteen units for the name test, and fourteen below for the closing test,
                    // the same counts as for the limits.
                    s.Ensure(13u);
                    if (((*(((ushort*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) == 60)
                                && ((*(((ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) == 88)
                                && ((((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * 2))))) - 4259917))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) - 2949208))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 5) * 2))))) - 4522066))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 7) * 2))))) - 5374022))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 9) * 2))))) - 5439557))
                                    | ((uint)((*(((ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 11) * 2))))) - 72))) == 0)
                                && s.bIsEndOfName(12)) {
                        s.m_dwIdx += 12;
                        bool bScanEndTagChild = true;
                        // Same DDX_REF_T dispatch as COMPU-METHOD-REF and UNIT-REF, assigning the
                        // single MAX-REFRESH field.
                        string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        if ((sXmlType == "DDX_REF_T")) {
                            obj.m_MAX_REFRESH = MELRELOR.DDX_REF_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_CT_T")) {
                            obj.m_MAX_REFRESH = MELRELOR.MO_CT_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")) {
                            obj.m_MAX_REFRESH = MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_ACTION-MEMBER-T")) {
                            obj.m_MAX_REFRESH = MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_CNT-ELEM-REF_T")) {
                            obj.m_MAX_REFRESH = MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_CIP-CONFIGURATION_T")) {
                            obj.m_MAX_REFRESH = MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")) {
                            obj.m_MAX_REFRESH = MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_DATA-VARIANT-CONFIG_T")) {
                            obj.m_MAX_REFRESH = MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_DATA-VARIANT_T")) {
                            obj.m_MAX_REFRESH = MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_CRITERION-VALUE_T")) {
                            obj.m_MAX_REFRESH = MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "MO_ENUM-TYPE-REF_T")) {
                            obj.m_MAX_REFRESH = MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "CONNECTION-POINT-REF_T")) {
                            obj.m_MAX_REFRESH = MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTagChild);
                        }
                        else if ((sXmlType == "RASTER-SETUP_T")) {
                            obj.m_MAX_REFRESH = MELRELOR.RASTER_SETUP_T.FromXml(s, out bScanEndTagChild);
                        }
                        if ((bScanEndTagChild == true)) {
                            // Fourteen units are needed: the closing test covers units 0 to 12,
                            // then offset 13 is read after advancing 13.
                            s.Ensure(14u);
                            if ((((*(((uint*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) - 3080252)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * 2))))) - 4259917)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * 2))))) - 2949208)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 6) * 2))))) - 4522066)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 8) * 2))))) - 5374022)
                                        | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 10) * 2))))) - 5439557)
                                        | ((*(((ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 12) * 2))))) - 72)) != 0) {
                                s.SkipUnknownElements("MAX-REFRESH");
                            }
                            s.m_dwIdx += 13;
                            if ((((*(((ushort*)(((byte*)(s.m_aw)) 
                                        + (s.m_dwIdx * 2))))) 
                                        == 62) 
                                        == true)) {
                                s.m_dwIdx += 1;
                            }
                            else {
                                s.CloseTag();
                            }
                            s.SkipWhitespace();
                        }
                        else {
                            s.SkipWhitespace();
                        }
                    }
                    s.m_nTOS += -1;
                    s.m_nTOS += 1;
                    s.m_asTagStack[s.m_nTOS] = "VISIBILITY";
                    // Twelve units are needed: the name test covers units 0 to 10, plus offset 11
                    // for bIsEndOfName.
                    s.Ensure(12u);
                    if (((*(((ushort*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) == 60)
                                && ((*(((ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) == 83)
                                && ((((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * 2))))) - 4784214))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * 2))))) - 4784211))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 5) * 2))))) - 4784194))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 7) * 2))))) - 4784204))
                                    | ((uint)((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 9) * 2))))) - 5832788))) == 0)
                                && s.bIsEndOfName(11)) {
                        s.m_dwIdx += 11;
                        s.SkipAttributes();
                        // GetEnumValue maps the element text through the same label array ToXml
                        // indexes, and the result is cast to VISIBILITY_T. On writing, ToXml looks
                        // up a label only when that value is below 3.
                        obj.m_VISIBILITY = ((VISIBILITY_T)(s.GetEnumValue(EnumLabels.aVISIBILITY_T)));
                        obj.m_VISIBILITYSpecified = true;
                        // Thirteen units are needed: the closing test covers units 0 to 11, then
                        // offset 12 is read after advancing 12.
                        s.Ensure(13u);
                        if ((((*(((uint*)(((byte*)(s.m_aw)) + (s.m_dwIdx * 2))))) - 3080252)
                                    | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * 2))))) - 4784214)
                                    | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * 2))))) - 4784211)
                                    | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 6) * 2))))) - 4784194)
                                    | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 8) * 2))))) - 4784204)
                                    | ((*(((uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 10) * 2))))) - 5832788)) != 0) {
                            s.SkipUnknownElements("VISIBILITY");
                        }
                        s.m_dwIdx += 12;
                        if ((((*(((ushort*)(((byte*)(s.m_aw)) 
                                    + (s.m_dwIdx * 2))))) 
                                    == 62) 
                                    == true)) {
                            s.m_dwIdx += 1;
                        }
                        else {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    // Pops the tag-stack slot pushed for the members, restoring the depth the
                    // caller had.
                    s.m_nTOS += -1;
                }
            }
            // obj is returned either with its members filled or, when bScanEndTag is false, with
            // just its ID. An element that matched no member test stays at the scan position for
            // the caller's closing-tag test. In the pattern used above for children, a failed
            // closing test goes to SkipUnknownElements.
            return obj;
        }
    }
}
