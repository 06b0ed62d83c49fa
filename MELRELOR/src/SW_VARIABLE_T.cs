/*
 * Writes and reads the XML form of one variable record. ToXml emits a start tag with an optional
 * DATASPACE attribute and an ID attribute, then each non-null child in a fixed order, then the end
 * tag. FromXml walks a 16-bit character buffer owned by XmlScanner, advancing its index m_dwIdx,
 * and fills the same fields by testing for the same children in the same order, so the two methods
 * must stay in step. While a child is being looked for, its name sits on the scanner's tag stack.
 * Every DDX_REF_T-typed child is built by one of several parsers, chosen by the type name
 * GetXmlType returns.
 */
using XmlHelper;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace MELRELOR
{
    //class used for representing variables

    public class SW_VARIABLE_T : SW_INSTR_T
    {
        #region XML output

        /// <summary>
        /// Serializes this variable as an element named sTag. sType is the type name the caller
        /// expects in that slot; when it differs, an xsi:type attribute names SW_VARIABLE_T.
        /// Children are written only when non-null, and null list entries are skipped. The child
        /// order below must match FromXml, which tests for each child only at the position where
        /// the previous one ended, so reordering these blocks produces output FromXml will not read
        /// back into the same fields.
        /// </summary>
        internal override void ToXml(XmlStreamWriter sbXml, string sTag, string sType)
        {
            // Size estimate for the start tag, handed to Ensure before the InternalAppend calls
            // that follow. The fixed terms add to 60, and each ID character gets eight characters
            // of room. Example: a tag "SW-VARIABLE" (11 characters) and a 4-character ID give
            // 5+11+13+11+6+32+13+12 = 103; a null ID adds 0 for the ID term.
            int iLen = 5 + sTag.Length + 13 + 11 + 6 + (m_ID != null ? m_ID.Length * 8 : 0) + 13 + 12;
            sbXml.Ensure((uint)iLen);

            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // A caller that writes this object into a slot declared with another type name gets
            // the xsi:type attribute, which FromXml's callers read with GetXmlType to choose the
            // parser.
            if (sType != "SW_VARIABLE_T")
            {
                sbXml.InternalAppend(" xsi:type=\"SW_VARIABLE_T\"");
            }
            // DATASPACE is written only when its Specified flag is set. FromXml sets that flag
            // only when the attribute is present, so an unset flag round-trips as an absent
            // attribute, and the enum's default value is never emitted on its own.
            if (m_DATASPACESpecified)
            {
                sbXml.InternalAppend(" DATASPACE=\"");
                // Only enum values below 3 are looked up in the label table; any other value
                // leaves the quotes empty, giving DATASPACE="".
                if ((int)m_DATASPACE < 3)
                {
                    sbXml.Append(EnumLabels.aSW_DATASPACE_KIND_T[(int)m_DATASPACE]);
                }
                sbXml.InternalAppend('\"');
            }
            // ID is written on every call because FromXml throws MissingAttributeInClass for an
            // element without it.
            sbXml.InternalAppend(" ID=\"");
            sbXml.EncodeAppend(m_ID);
            //End of attribute
            sbXml.InternalAppend('\"');
            // Closes the start tag and ends the line, so each child element begins on a line of
            // its own.
            sbXml.InternalAppend('>', '\r', '\n');
            // FromXml treats SHORT-NAME as required and throws ElementNotOptional when content is
            // present without it, so output written while m_SHORT_NAME is null cannot be parsed
            // back by FromXml.
            if (m_SHORT_NAME != null)
            {
                m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
            }
            // LONG-NAME may repeat: each non-null list entry becomes its own element, in list
            // order, matching the loop in FromXml that appends entries as it meets them.
            if (m_LONG_NAME != null)
            {
                foreach (LONG_NAME Element in m_LONG_NAME)
                {
                    if (Element != null)
                    {
                        Element.ToXml(sbXml, "LONG-NAME");
                    }
                }
            }
            // DESC repeats in the same way as LONG-NAME, one element per non-null list entry.
            if (m_DESC != null)
            {
                foreach (DESC Element in m_DESC)
                {
                    if (Element != null)
                    {
                        Element.ToXml(sbXml, "DESC");
                    }
                }
            }
            // ASAM-SDGS is a single optional child; FromXml leaves the field null when the element
            // is absent, and here null means nothing is written.
            if (m_ASAM_SDGS != null)
            {
                m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
            }
            // CONF-UNIT, DECL-FILE, MC-NAME and DEF-FILE are text-only children written inline
            // through EncodeAppend. FromXml reads them back with GetString after skipping any
            // attributes on them.
            if (m_CONF_UNIT != null)
            {
                sbXml.Append("<CONF-UNIT>");
                sbXml.EncodeAppend(m_CONF_UNIT);
                sbXml.Append("</CONF-UNIT>\r\n");
            }
            if (m_DECL_FILE != null)
            {
                sbXml.Append("<DECL-FILE>");
                sbXml.EncodeAppend(m_DECL_FILE);
                sbXml.Append("</DECL-FILE>\r\n");
            }

            // Reference children pass DDX_REF_T as the slot's type name, so an entry's own ToXml
            // receives the declared type and can compare it with its runtime type, the way this
            // class does with sType.
            if (m_DECL_SRCSEC != null)
            {
                foreach (DDX_REF_T Element in m_DECL_SRCSEC)
                {
                    if (Element != null)
                    {
                        Element.ToXml(sbXml, "DECL-SRCSEC", "DDX_REF_T");
                    }
                }
            }
            // DEF-SRCSEC uses the same list-of-references form as DECL-SRCSEC and is written right
            // after it, the order in which FromXml looks for the two.
            if (m_DEF_SRCSEC != null)
            {
                foreach (DDX_REF_T Element in m_DEF_SRCSEC)
                {
                    if (Element != null)
                    {
                        Element.ToXml(sbXml, "DEF-SRCSEC", "DDX_REF_T");
                    }
                }
            }
            // ACCESS-FREQ and REP-MODEL are single references: at most one element each, written
            // only when set.
            if (m_ACCESS_FREQ != null)
            {
                m_ACCESS_FREQ.ToXml(sbXml, "ACCESS-FREQ", "DDX_REF_T");
            }
            if (m_REP_MODEL != null)
            {
                m_REP_MODEL.ToXml(sbXml, "REP-MODEL", "DDX_REF_T");
            }
            // VAR-CRITERION is another repeating reference list, written in list order between
            // REP-MODEL and SYMBOL-LINK.
            if (m_VAR_CRITERION != null)
            {
                foreach (DDX_REF_T Element in m_VAR_CRITERION)
                {
                    if (Element != null)
                    {
                        Element.ToXml(sbXml, "VAR-CRITERION", "DDX_REF_T");
                    }
                }
            }
            // SYMBOL-LINK takes no type name argument; FromXml builds it directly with
            // SW_SYMBOL_LINK_T.FromXml rather than through a type lookup.
            if (m_SYMBOL_LINK != null)
            {
                m_SYMBOL_LINK.ToXml(sbXml, "SYMBOL-LINK");
            }
            if (m_MC_NAME != null)
            {
                sbXml.Append("<MC-NAME>");
                sbXml.EncodeAppend(m_MC_NAME);
                sbXml.Append("</MC-NAME>\r\n");
            }
            if (m_DEF_FILE != null)
            {
                sbXml.Append("<DEF-FILE>");
                sbXml.EncodeAppend(m_DEF_FILE);
                sbXml.Append("</DEF-FILE>\r\n");
            }
            // DATATYPE-REF is the last child; it is also the last one FromXml tests for before
            // returning.
            if (m_DATATYPE_REF != null)
            {
                m_DATATYPE_REF.ToXml(sbXml, "DATATYPE-REF", "DDX_REF_T");
            }
            //Close tag
            sbXml.Ensure((uint)(5 + sTag.Length));
            // The Ensure just above reserves 5 + sTag.Length characters for '</', the tag, '>' and
            // CR LF; for an 11-character tag that is 16.
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }
        #endregion

        #region XML parsing
        //=========================

        internal unsafe static SW_VARIABLE_T FromXml(XmlScanner s, out bool bScanEndTag)
        {
            // Parses one element whose caller has already moved m_dwIdx past '<' and the element
            // name, as this method does before calling its children's parsers. The result is
            // filled in place from attributes and then children. On return, bScanEndTag tells the
            // caller whether a closing tag still has to be consumed (true) or the element had no
            // content (false).
            SW_VARIABLE_T swVariableT = new SW_VARIABLE_T();
            //This loop handles the attributes of this tag
            bool bDATASPACE = false;
            // Flags that record which attributes were seen, so a repeated attribute throws and a
            // missing ID can be detected once the attribute list ends.
            bool bID = false;
            // Each pass skips whitespace and tests the current position against the two known
            // attribute names. A match consumes the name, its '=' and its value, then restarts the
            // loop; '>' or '/>' ends the loop; anything else is skipped as an attribute this class
            // does not store.
            while (true)
            {
                s.SkipWhitespace();

                // Ensure(10) covers the ten characters of "DATASPACE=" that the test reads. Each
                // uint read spans two adjacent 16-bit characters. Subtracting the expected pair
                // and OR-ing all five differences gives zero only when all ten characters match,
                // so one test stands in for ten comparisons. The single-character check on 'D'
                // first rejects most other names cheaply.
                s.Ensure(10);
                // m_sCurAttr names the attribute currently being matched; it is cleared once the
                // attribute list has been read.
                s.m_sCurAttr = "DATASPACE";
                //compare variable name to attribute name with wide character-compare
                if ((*(ushort*)(s.m_aw + s.m_dwIdx)) == 'D'
                    && (((*(uint*)(s.m_aw + s.m_dwIdx)) - 0x00410044)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 0x00410054)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 0x00500053)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 6)) - 0x00430041)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 8)) - 0x003d0045)) == 0)
                {
                    //The variable name is this attribute name, so jump behind
                    //the pattern 'DATASPACE='
                    s.m_dwIdx += 10;
                    // A second DATASPACE in the same start tag throws AttributeAlreadyDefined
                    // instead of overwriting the first value.
                    if (bDATASPACE)
                    {
                        throw new XmlScanException(Error.AttributeAlreadyDefined, "DATASPACE");
                    }
                    // GetAttrEnumValue reads the quoted value and maps it through the same label
                    // table ToXml writes from, so the stored value is an index into that table.
                    // The Specified flag is what makes ToXml write the attribute back.
                    swVariableT.m_DATASPACE = (SW_DATASPACE_KIND_T)s.GetAttrEnumValue(EnumLabels.aSW_DATASPACE_KIND_T);
                    swVariableT.m_DATASPACESpecified = true;
                    bDATASPACE = true;
                    continue;
                }
                // The ID test reads three characters: one uint for the two-letter name and one
                // 16-bit read for the '=' that follows. The '=' check keeps longer names that
                // start with the same two letters from matching.
                s.m_sCurAttr = "ID";
                //compare variable name to attribute name with wide character-compare
                if ((*(uint*)(s.m_aw + s.m_dwIdx)) == 0x00440049
                    && (*(ushort*)(s.m_aw + s.m_dwIdx + 2)) == '=')
                {
                    //The variable name is this attribute name, so jump behind
                    //the pattern 'ID='
                    s.m_dwIdx += 3;
                    if (bID)
                    {
                        throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
                    }
                    // GetAttrString reads the quoted value; the ID is stored as text with no
                    // further checks.
                    swVariableT.m_ID = s.GetAttrString();
                    bID = true;
                    continue;
                }
                // '>' means content follows; '/' followed by '>' is the empty-element form. Either
                // one ends the attribute list.
                if ((*(ushort*)(s.m_aw + s.m_dwIdx)) == '>' | ((*(ushort*)(s.m_aw + s.m_dwIdx)) == '/' && (*(ushort*)(s.m_aw + s.m_dwIdx + 1)) == '>'))
                {
                    break; //Exit the while-loop
                }
                else
                {
                    // An unrecognized attribute is passed over without being stored, so extra
                    // attributes do not fail the parse, and they are not written back by ToXml.
                    s.SkipAttribute();
                }
            }
            s.m_sCurAttr = null;
            // The ID check runs only after the whole attribute list has been read, so a repeated
            // attribute earlier in the tag is reported before a missing ID.
            if (!(bID))
            {
                throw new XmlScanException(Error.MissingAttributeInClass, "SW_VARIABLE_T");
            }
            // bScanEndTag defaults to true for the '>' form, where content and a closing tag
            // follow.
            bScanEndTag = true;
            if ((*(ushort*)(s.m_aw + s.m_dwIdx)) == '>')
            {
                s.m_dwIdx++;
            }
            else
            {
                // For the '/>' form, bCloseTag consumes the rest of the tag and its result becomes
                // bScanEndTag. When that result is false no children are read, and the
                // required-SHORT-NAME check below is not reached.
                bScanEndTag = s.bCloseTag();
            }
            s.SkipWhitespace();
            // Children are read only when the element has content; otherwise the object returns
            // with just its attributes set.
            if (bScanEndTag)
            {
                // Pushes one slot above the current top of the tag stack and stores the name of
                // the child being looked for. The -- and ++ pairs between children leave the count
                // unchanged, so each later child name overwrites this same slot, and the single
                // decrement at the end pops it.
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
                // Ensure(12) covers '<', the ten characters of SHORT-NAME, and the following
                // character that bIsEndOfName inspects.
                s.Ensure(3 + 9);
                // The quick test on 'O' at offset 3 (the third letter of SHORT-NAME) runs before
                // the five-pair comparison over offsets 1 to 10. bIsEndOfName(11) then requires
                // the name to end right there, so a longer tag name starting with SHORT-NAME is
                // not taken for it.
                if ((*(ushort*)(s.m_aw + s.m_dwIdx)) == '<'
                    && (*(ushort*)(s.m_aw + s.m_dwIdx + 3)) == 'O'
                    && ((((*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 0x00480053)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 0x0052004f)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 5)) - 0x002d0054)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 7)) - 0x0041004e)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 9)) - 0x0045004d)) == 0)
                    && s.bIsEndOfName(3 + 8))
                {
                    // Advances 11 characters: '<' plus the ten-character name, leaving the index
                    // at the child's attributes as SHORT_NAME.FromXml expects.
                    s.m_dwIdx += 3 + 8;
                    bool bScanEndTag1;
                    // The child parser consumes its attributes and content and reports through
                    // bScanEndTag1 whether its closing tag is still pending.
                    swVariableT.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bScanEndTag1);
                    if ((bScanEndTag1))
                    {
                        // Ensure(13) covers '</', the ten name characters and the one character
                        // tested for '>' after them.
                        s.Ensure(4 + 9);
                        // When the text here is not the expected closing tag, SkipUnknownElements
                        // is called with the child's name. The fixed advance that follows assumes
                        // the index then sits at "</SHORT-NAME".
                        if (((((*(uint*)(s.m_aw + s.m_dwIdx)) - 0x002f003c)
                        |((*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 0x00480053)
                        |((*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 0x0052004f)
                        |((*(uint*)(s.m_aw + s.m_dwIdx + 6)) - 0x002d0054)
                        |((*(uint*)(s.m_aw + s.m_dwIdx + 8)) - 0x0041004e)
                        |((*(uint*)(s.m_aw + s.m_dwIdx + 10)) - 0x0045004d)) != 0))
                        {
                            s.SkipUnknownElements("SHORT-NAME");
                        }
                        // Advances 12 characters, past '</' and the name, so the next character is
                        // either '>' or whatever CloseTag must consume.
                        s.m_dwIdx += 4 + 8;
                        // A '>' directly after the name is consumed here; otherwise CloseTag is
                        // left to finish the closing tag.
                        if ((*(ushort*)(s.m_aw + s.m_dwIdx)) == '>')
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
                        // The child was in empty-element form, so there is no closing tag to read
                        // and only whitespace is skipped before the next child.
                        s.SkipWhitespace();
                    }
                }
                else
                {
                    // SHORT-NAME is the one required child: an element with content that does not
                    // begin with it throws ElementNotOptional.
                    throw new XmlScanException(Error.ElementNotOptional, "SHORT-NAME");
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "LONG-NAME";

                // Reads LONG-NAME children for as long as the next element is one. Ensure(11)
                // covers '<', the nine name characters and the character bIsEndOfName checks; the
                // comparison reads four pairs plus one single character, covering offsets 1 to 9.
                while (true)
                {
                    s.Ensure(3 + 8);
                    if (((*(ushort*)(s.m_aw + s.m_dwIdx)) == '<')
                        && ((*(ushort*)(s.m_aw + s.m_dwIdx + 3)) == 'N')
                        && ((((*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 0x004f004c)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 0x0047004e)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 5)) - 0x004e002d)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 7)) - 0x004d0041)
                        | ((*(ushort*)(s.m_aw + s.m_dwIdx + 9)) - 0x0045)) == 0)
                        && s.bIsEndOfName(3 + 7))
                    {
                        // Advances 10 characters: '<' plus the nine-character name.
                        s.m_dwIdx += 3 + 7;
                        // The list is created only when the first LONG-NAME is found, so it stays
                        // null when there is none and ToXml then writes nothing for it.
                        if ((swVariableT.m_LONG_NAME == null))
                        {
                            swVariableT.m_LONG_NAME = new List<LONG_NAME>();
                        }
                        bool bScanEndTag1;
                        swVariableT.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bScanEndTag1));
                        if ((bScanEndTag1))
                        {
                            // Ensure(12) covers "</LONG-NAME" (11 characters) and the one tested
                            // for '>'; the advance below is 11.
                            s.Ensure(4 + 8);
                            if (((((*(uint*)(s.m_aw + s.m_dwIdx)) - 0x002f003c)
                            | ((*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 0x004f004c)
                            | ((*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 0x0047004e)
                            | ((*(uint*)(s.m_aw + s.m_dwIdx + 6)) - 0x004e002d)
                            | ((*(uint*)(s.m_aw + s.m_dwIdx + 8)) - 0x004d0041)
                            | ((*(ushort*)(s.m_aw + s.m_dwIdx + 10)) - 0x0045)) != 0))
                            {
                                s.SkipUnknownElements("LONG-NAME");
                            }
                            s.m_dwIdx += 4 + 7;
                            if ((*(ushort*)(s.m_aw + s.m_dwIdx)) == '>')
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
                    else
                    {
                        // The first child that is not LONG-NAME ends the loop and is then tested
                        // against the next expected name.
                        break; //Exit the while-loop
                    }
                }
                if ((swVariableT.m_LONG_NAME != null))
                {
                    // TrimExcess drops the list's spare capacity once no more entries can be added
                    // to it.
                    swVariableT.m_LONG_NAME.TrimExcess();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "DESC";

                // DESC repeats like LONG-NAME. Ensure(6) covers '<', the four name characters and
                // the end-of-name check; the quick test on 'S' is followed by a two-pair
                // comparison.
                while (true)
                {
                    s.Ensure(3 + 3);
                    if (((*(ushort*)(s.m_aw + s.m_dwIdx)) == '<')
                        && ((*(ushort*)(s.m_aw + s.m_dwIdx + 3)) == 'S')
                        && ((((*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 0x00450044)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 0x00430053)) == 0)
                        && s.bIsEndOfName(3 + 2))
                    {
                        // Advances 5 characters: '<' plus "DESC".
                        s.m_dwIdx += 3 + 2;
                        if ((swVariableT.m_DESC == null))
                        {
                            swVariableT.m_DESC = new List<DESC>();
                        }
                        bool bScanEndTag1;
                        swVariableT.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bScanEndTag1));
                        if ((bScanEndTag1))
                        {
                            // Ensure(7) covers "</DESC" (6 characters) and one more for '>'; the
                            // advance below is 6.
                            s.Ensure(4 + 3);
                            if (((((*(uint*)(s.m_aw + s.m_dwIdx)) - 0x002f003c)
                            | ((*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 0x00450044)
                            | ((*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 0x00430053)) != 0))
                            {
                                s.SkipUnknownElements("DESC");
                            }
                            s.m_dwIdx += 4 + 2;
                            if ((*(ushort*)(s.m_aw + s.m_dwIdx)) == '>')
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
                    else
                    {
                        break; //Exit the while-loop
                    }
                }
                if ((swVariableT.m_DESC != null))
                {
                    // Drops the unused capacity of the DESC list once it is complete.
                    swVariableT.m_DESC.TrimExcess();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                // ASAM-SDGS is optional and appears at most once; when the test fails, the field
                // stays null and parsing moves on to CONF-UNIT.
                s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
                // Ensure(11) covers '<', the nine characters of ASAM-SDGS and the end-of-name
                // check; the advance below is 10.
                s.Ensure(3 + 8);
                if ((*(ushort*)(s.m_aw + s.m_dwIdx)) == '<'
                    && (*(ushort*)(s.m_aw + s.m_dwIdx + 3)) == 'A'
                    && ((((*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 0x00530041)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 0x004d0041)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 5)) - 0x0053002d)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 7)) - 0x00470044)
                    | ((*(ushort*)(s.m_aw + s.m_dwIdx + 9)) - 0x0053)) == 0)
                    && s.bIsEndOfName(3 + 7))
                {
                    s.m_dwIdx += 3 + 7;
                    bool bScanEndTag1;
                    swVariableT.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bScanEndTag1);
                    if ((bScanEndTag1))
                    {
                        // Ensure(12) covers "</ASAM-SDGS" (11 characters) plus one for '>'; the
                        // advance below is 11.
                        s.Ensure(4 + 8);
                        if (((((*(uint*)(s.m_aw + s.m_dwIdx)) - 0x002f003c)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 0x00530041)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 0x004d0041)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 6)) - 0x0053002d)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 8)) - 0x00470044)
                        | ((*(ushort*)(s.m_aw + s.m_dwIdx + 10)) - 0x0053)) != 0))
                        {
                            s.SkipUnknownElements("ASAM-SDGS");
                        }
                        s.m_dwIdx += 4 + 7;
                        if ((*(ushort*)(s.m_aw + s.m_dwIdx)) == '>')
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
                s.m_nTOS--;
                s.m_nTOS++;
                // CONF-UNIT is an optional text child with nine characters in its name: Ensure(11)
                // for the start, an advance of 10.
                s.m_asTagStack[s.m_nTOS] = "CONF-UNIT";
                s.Ensure(3 + 8);
                if ((*(ushort*)(s.m_aw + s.m_dwIdx)) == '<'
                    && (*(ushort*)(s.m_aw + s.m_dwIdx + 3)) == 'N'
                    && ((((*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 0x004f0043)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 0x0046004e)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 5)) - 0x0055002d)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 7)) - 0x0049004e)
                    | ((*(ushort*)(s.m_aw + s.m_dwIdx + 9)) - 0x0054)) == 0)
                    && s.bIsEndOfName(3 + 7))
                {
                    s.m_dwIdx += 3 + 7;
                    // Attributes on the text child are skipped and not stored. GetString then
                    // reads the text, after which the index is expected to sit at the closing tag
                    // that the following test checks.
                    s.SkipAttributes();
                    swVariableT.m_CONF_UNIT = s.GetString();
                    // Ensure(12) covers "</CONF-UNIT" (11 characters) and one for '>'; the advance
                    // below is 11.
                    s.Ensure(4 + 8);
                    if (((((*(uint*)(s.m_aw + s.m_dwIdx)) - 0x002f003c)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 0x004f0043)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 0x0046004e)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 6)) - 0x0055002d)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 8)) - 0x0049004e)
                    | ((*(ushort*)(s.m_aw + s.m_dwIdx + 10)) - 0x0054)) != 0))
                    {
                        s.SkipUnknownElements("CONF-UNIT");
                    }
                    s.m_dwIdx += 4 + 7;
                    if ((*(ushort*)(s.m_aw + s.m_dwIdx)) == '>')
                    {
                        s.m_dwIdx++;
                    }
                    else
                    {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                // DECL-FILE is read in the same way as CONF-UNIT; both names have nine characters,
                // so the Ensure sizes and advances are the same.
                s.m_asTagStack[s.m_nTOS] = "DECL-FILE";
                s.Ensure(3 + 8);
                if ((*(ushort*)(s.m_aw + s.m_dwIdx)) == '<'
                    && (*(ushort*)(s.m_aw + s.m_dwIdx + 3)) == 'C'
                    && ((((*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 0x00450044)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 0x004c0043)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 5)) - 0x0046002d)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 7)) - 0x004c0049)
                    | ((*(ushort*)(s.m_aw + s.m_dwIdx + 9)) - 0x0045)) == 0)
                    && s.bIsEndOfName(3 + 7))
                {
                    s.m_dwIdx += 3 + 7;
                    s.SkipAttributes();
                    // The text of DECL-FILE is stored as read; ToXml writes it back inside the
                    // same tags.
                    swVariableT.m_DECL_FILE = s.GetString();
                    s.Ensure(4 + 8);
                    if ((((*(uint*)(s.m_aw + s.m_dwIdx)) - 0x002f003c)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 0x00450044)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 0x004c0043)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 6)) - 0x0046002d)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 8)) - 0x004c0049)
                        | ((*(ushort*)(s.m_aw + s.m_dwIdx + 10)) - 0x0045)) != 0) //Check closing tag
                    {
                        s.SkipUnknownElements("DECL-FILE");
                    }
                    s.m_dwIdx += 4 + 7;
                    if ((*(ushort*)(s.m_aw + s.m_dwIdx)) == '>')
                    {
                        s.m_dwIdx++;
                    }
                    else
                    {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                // DECL-SRCSEC repeats and holds references. Its name has 11 characters: Ensure(13)
                // for '<', the name and the end-of-name check, and an advance of 12.
                s.m_asTagStack[s.m_nTOS] = "DECL-SRCSEC";
                while (true)
                {
                    s.Ensure(3 + 10);
                    if (((*(ushort*)(s.m_aw + s.m_dwIdx)) == '<')
                        && ((*(ushort*)(s.m_aw + s.m_dwIdx + 3)) == 'C')
                        && ((((*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 0x00450044)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 0x004c0043)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 5)) - 0x0053002d)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 7)) - 0x00430052)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 9)) - 0x00450053)
                        | ((*(ushort*)(s.m_aw + s.m_dwIdx + 11)) - 0x0043)) == 0)
                            && s.bIsEndOfName(3 + 9))
                    {
                        s.m_dwIdx += 3 + 9;
                        if ((swVariableT.m_DECL_SRCSEC == null))
                        {
                            // Created only on the first DECL-SRCSEC so that an absent list stays
                            // null.
                            swVariableT.m_DECL_SRCSEC = new List<DDX_REF_T>();
                        }
                        // Starts as true because the out argument is assigned only inside
                        // whichever branch runs. When the type name matches no branch, nothing is
                        // added to the list and the closing-tag test below still runs.
                        bool bScanEndTag1 = true;
                        // GetXmlType is given the default type name and the table of allowed type
                        // names, and returns the name that picks a parser. XML type names use
                        // hyphens where class names use underscores; for example MO_CNT-ELEM-REF_T
                        // selects MO_CNT_ELEM_REF_T.
                        string sXmlType1 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        if (sXmlType1 == "DDX_REF_T") //must be "DDX_REF_T"
                        {
                            // The base parser handles elements typed as DDX_REF_T itself.
                            swVariableT.m_DECL_SRCSEC.Add(DDX_REF_T.FromXml(s, out bScanEndTag1));
                        }
                        else //one of derived types
                        {
                            // Every derived parser's result is added to a List<DDX_REF_T>, so each
                            // of these classes derives from DDX_REF_T. The branches test the names
                            // one at a time and stop at the first match.
                            if (sXmlType1 == "MO_CT_T") //must be "MO_CT_T"
                            {
                                swVariableT.m_DECL_SRCSEC.Add(MO_CT_T.FromXml(s, out bScanEndTag1));
                            }
                            else
                            {
                                if (sXmlType1 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") //must be "MO_STRUCT-INSTANCE-MEMBER-DATA_T"
                                {
                                    swVariableT.m_DECL_SRCSEC.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag1));
                                }
                                else
                                {
                                    if (sXmlType1 == "MO_ACTION-MEMBER-T") //must be "MO_ACTION-MEMBER-T"
                                    {
                                        swVariableT.m_DECL_SRCSEC.Add(MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag1));
                                    }
                                    else
                                    {
                                        if (sXmlType1 == "MO_CNT-ELEM-REF_T") //must be "MO_CNT-ELEM-REF_T"
                                        {
                                            swVariableT.m_DECL_SRCSEC.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag1));
                                        }
                                        else
                                        {
                                            if (sXmlType1 == "MO_IF-ELEM-REF_T") //must be "MO_IF-ELEM-REF_T"
                                            {
                                                swVariableT.m_DECL_SRCSEC.Add(MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTag1));
                                            }
                                            else
                                            {
                                                if (sXmlType1 == "MO_CIP-CONFIGURATION_T") //must be "MO_CIP-CONFIGURATION_T"
                                                {
                                                    swVariableT.m_DECL_SRCSEC.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag1));
                                                }
                                                else
                                                {
                                                    if (sXmlType1 == "MO_CONFIGURATION-BASE-VALUE_T") //must be "MO_CONFIGURATION-BASE-VALUE_T"
                                                    {
                                                        swVariableT.m_DECL_SRCSEC.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag1));
                                                    }
                                                    else
                                                    {
                                                        if (sXmlType1 == "MO_CONFIGURATION-VALUE_T") //must be "MO_CONFIGURATION-VALUE_T"
                                                        {
                                                            swVariableT.m_DECL_SRCSEC.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTag1));
                                                        }
                                                        else
                                                        {
                                                            if (sXmlType1 == "MO_CONTAINER-SPECIFIC-VALUE_T") //must be "MO_CONTAINER-SPECIFIC-VALUE_T"
                                                            {
                                                                swVariableT.m_DECL_SRCSEC.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTag1));
                                                            }
                                                            else
                                                            {
                                                                if (sXmlType1 == "MO_DATA-VARIANT-CONFIG_T") //must be "MO_DATA-VARIANT-CONFIG_T"
                                                                {
                                                                    swVariableT.m_DECL_SRCSEC.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag1));
                                                                }
                                                                else
                                                                {
                                                                    if (sXmlType1 == "MO_DATA-VARIANT_T") //must be "MO_DATA-VARIANT_T"
                                                                    {
                                                                        swVariableT.m_DECL_SRCSEC.Add(MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag1));
                                                                    }
                                                                    else
                                                                    {
                                                                        if (sXmlType1 == "MO_CRITERION-VALUE_T") //must be "MO_CRITERION-VALUE_T"
                                                                        {
                                                                            swVariableT.m_DECL_SRCSEC.Add(MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag1));
                                                                        }
                                                                        else
                                                                        {
                                                                            if (sXmlType1 == "MO_ENUM-TYPE-REF_T") //must be "MO_ENUM-TYPE-REF_T"
                                                                            {
                                                                                swVariableT.m_DECL_SRCSEC.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag1));
                                                                            }
                                                                            else
                                                                            {
                                                                                if (sXmlType1 == "CONNECTION-POINT-REF_T") //must be "CONNECTION-POINT-REF_T"
                                                                                {
                                                                                    swVariableT.m_DECL_SRCSEC.Add(CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag1));
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (sXmlType1 == "RASTER-SETUP_T") //must be "RASTER-SETUP_T"
                                                                                    {
                                                                                        swVariableT.m_DECL_SRCSEC.Add(RASTER_SETUP_T.FromXml(s, out bScanEndTag1));
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if ((bScanEndTag1))
                        {
                            // Ensure(14) covers "</DECL-SRCSEC" (13 characters) plus one for '>';
                            // the advance below is 13.
                            s.Ensure(4 + 10);
                            if (((((*(uint*)(s.m_aw + s.m_dwIdx)) - 0x002f003c)
                            | ((*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 0x00450044)
                            | ((*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 0x004c0043)
                            | ((*(uint*)(s.m_aw + s.m_dwIdx + 6)) - 0x0053002d)
                            | ((*(uint*)(s.m_aw + s.m_dwIdx + 8)) - 0x00430052)
                            | ((*(uint*)(s.m_aw + s.m_dwIdx + 10)) - 0x00450053)
                            | ((*(ushort*)(s.m_aw + s.m_dwIdx + 12)) - 0x0043)) != 0))//Check closing tag
                            {
                                s.SkipUnknownElements("DECL-SRCSEC");
                            }
                            // Skips '</' and the 11-character name.
                            s.m_dwIdx += 4 + 9;
                            if ((*(ushort*)(s.m_aw + s.m_dwIdx)) == '>')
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
                    else
                    {
                        break; //Exit the while-loop
                    }
                }
                if ((swVariableT.m_DECL_SRCSEC != null))
                {
                    // Trims the DECL-SRCSEC list once no further entries can follow.
                    swVariableT.m_DECL_SRCSEC.TrimExcess();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                // DEF-SRCSEC is checked only after every DECL-SRCSEC has been read, matching
                // ToXml's order. Its name has 10 characters: Ensure(12) and an advance of 11.
                s.m_asTagStack[s.m_nTOS] = "DEF-SRCSEC";

                while (true)
                {
                    s.Ensure(3 + 9);
                    if (((*(ushort*)(s.m_aw + s.m_dwIdx)) == '<')
                        && ((*(ushort*)(s.m_aw + s.m_dwIdx + 3)) == 'F')
                        && ((((*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 0x00450044)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 0x002d0046)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 5)) - 0x00520053)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 7)) - 0x00530043)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 9)) - 0x00430045)) == 0)
                        && s.bIsEndOfName(3 + 8))
                    {
                        s.m_dwIdx += 3 + 8;
                        if ((swVariableT.m_DEF_SRCSEC == null))
                        {
                            swVariableT.m_DEF_SRCSEC = new List<DDX_REF_T>();
                        }
                        // Same setup as for DECL-SRCSEC: the flag starts true because no call
                        // assigns it when the type name matches no branch.
                        bool bScanEndTag1 = true;
                        // The same type lookup and parser chain as DECL-SRCSEC, with the result
                        // added to the DEF-SRCSEC list.
                        string sXmlType1 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        if (sXmlType1 == "DDX_REF_T") //must be "DDX_REF_T"
                        {
                            swVariableT.m_DEF_SRCSEC.Add(DDX_REF_T.FromXml(s, out bScanEndTag1));
                        }
                        else //one of derived types
                        {
                            if (sXmlType1 == "MO_CT_T") //must be "MO_CT_T"
                            {
                                swVariableT.m_DEF_SRCSEC.Add(MO_CT_T.FromXml(s, out bScanEndTag1));
                            }
                            else
                            {
                                if (sXmlType1 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") //must be "MO_STRUCT-INSTANCE-MEMBER-DATA_T"
                                {
                                    swVariableT.m_DEF_SRCSEC.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag1));
                                }
                                else
                                {
                                    if (sXmlType1 == "MO_ACTION-MEMBER-T") //must be "MO_ACTION-MEMBER-T"
                                    {
                                        swVariableT.m_DEF_SRCSEC.Add(MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag1));
                                    }
                                    else
                                    {
                                        if (sXmlType1 == "MO_CNT-ELEM-REF_T") //must be "MO_CNT-ELEM-REF_T"
                                        {
                                            swVariableT.m_DEF_SRCSEC.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag1));
                                        }
                                        else
                                        {
                                            if (sXmlType1 == "MO_IF-ELEM-REF_T") //must be "MO_IF-ELEM-REF_T"
                                            {
                                                swVariableT.m_DEF_SRCSEC.Add(MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTag1));
                                            }
                                            else
                                            {
                                                if (sXmlType1 == "MO_CIP-CONFIGURATION_T") //must be "MO_CIP-CONFIGURATION_T"
                                                {
                                                    swVariableT.m_DEF_SRCSEC.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag1));
                                                }
                                                else
                                                {
                                                    if (sXmlType1 == "MO_CONFIGURATION-BASE-VALUE_T") //must be "MO_CONFIGURATION-BASE-VALUE_T"
                                                    {
                                                        swVariableT.m_DEF_SRCSEC.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag1));
                                                    }
                                                    else
                                                    {
                                                        if (sXmlType1 == "MO_CONFIGURATION-VALUE_T") //must be "MO_CONFIGURATION-VALUE_T"
                                                        {
                                                            swVariableT.m_DEF_SRCSEC.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTag1));
                                                        }
                                                        else
                                                        {
                                                            if (sXmlType1 == "MO_CONTAINER-SPECIFIC-VALUE_T") //must be "MO_CONTAINER-SPECIFIC-VALUE_T"
                                                            {
                                                                swVariableT.m_DEF_SRCSEC.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTag1));
                                                            }
                                                            else
                                                            {
                                                                if (sXmlType1 == "MO_DATA-VARIANT-CONFIG_T") //must be "MO_DATA-VARIANT-CONFIG_T"
                                                                {
                                                                    swVariableT.m_DEF_SRCSEC.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag1));
                                                                }
                                                                else
                                                                {
                                                                    if (sXmlType1 == "MO_DATA-VARIANT_T") //must be "MO_DATA-VARIANT_T"
                                                                    {
                                                                        swVariableT.m_DEF_SRCSEC.Add(MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag1));
                                                                    }
                                                                    else
                                                                    {
                                                                        if (sXmlType1 == "MO_CRITERION-VALUE_T") //must be "MO_CRITERION-VALUE_T"
                                                                        {
                                                                            swVariableT.m_DEF_SRCSEC.Add(MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag1));
                                                                        }
                                                                        else
                                                                        {
                                                                            if (sXmlType1 == "MO_ENUM-TYPE-REF_T") //must be "MO_ENUM-TYPE-REF_T"
                                                                            {
                                                                                swVariableT.m_DEF_SRCSEC.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag1));
                                                                            }
                                                                            else
                                                                            {
                                                                                if (sXmlType1 == "CONNECTION-POINT-REF_T") //must be "CONNECTION-POINT-REF_T"
                                                                                {
                                                                                    swVariableT.m_DEF_SRCSEC.Add(CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag1));
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (sXmlType1 == "RASTER-SETUP_T") //must be "RASTER-SETUP_T"
                                                                                    {
                                                                                        swVariableT.m_DEF_SRCSEC.Add(RASTER_SETUP_T.FromXml(s, out bScanEndTag1));
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if ((bScanEndTag1))
                        {
                            // Ensure(13) covers "</DEF-SRCSEC" (12 characters) plus one for '>';
                            // the advance below is 12.
                            s.Ensure(4 + 9);
                            if (((((*(uint*)(s.m_aw + s.m_dwIdx)) - 0x002f003c)
                            | ((*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 0x00450044)
                            | ((*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 0x002d0046)
                            | ((*(uint*)(s.m_aw + s.m_dwIdx + 6)) - 0x00520053)
                            | ((*(uint*)(s.m_aw + s.m_dwIdx + 8)) - 0x00530043)
                            | ((*(uint*)(s.m_aw + s.m_dwIdx + 10)) - 0x00430045)) != 0))//Check closing tag
                            {
                                s.SkipUnknownElements("DEF-SRCSEC");
                            }
                            s.m_dwIdx += 4 + 8;
                            if ((*(ushort*)(s.m_aw + s.m_dwIdx)) == '>')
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
                    else
                    {
                        break; //Exit the while-loop
                    }
                }
                if ((swVariableT.m_DEF_SRCSEC != null))
                {
                    // Trims the DEF-SRCSEC list after its last entry.
                    swVariableT.m_DEF_SRCSEC.TrimExcess();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                // ACCESS-FREQ is a single optional reference: there is no loop, so only one such
                // element is taken at this position. Its name has 11 characters: Ensure(13) and an
                // advance of 12.
                s.m_asTagStack[s.m_nTOS] = "ACCESS-FREQ";
                s.Ensure(3 + 10);
                if ((*(ushort*)(s.m_aw + s.m_dwIdx)) == '<'
                    && (*(ushort*)(s.m_aw + s.m_dwIdx + 3)) == 'C'
                    && ((((*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 0x00430041)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 0x00450043)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 5)) - 0x00530053)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 7)) - 0x0046002d)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 9)) - 0x00450052)
                    | ((*(ushort*)(s.m_aw + s.m_dwIdx + 11)) - 0x0051)) == 0)
                    && s.bIsEndOfName(3 + 9))
                {
                    s.m_dwIdx += 3 + 9;
                    // The flag starts true so that the closing-tag test can read it even when no
                    // branch's parser runs.
                    bool bScanEndTag1 = true;
                    // The parser chosen here assigns to the single field instead of adding to a
                    // list.
                    string sXmlType1 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sXmlType1 == "DDX_REF_T") //must be "DDX_REF_T"
                    {
                        swVariableT.m_ACCESS_FREQ = DDX_REF_T.FromXml(s, out bScanEndTag1);
                    }
                    else //one of derived types
                    {
                        if (sXmlType1 == "MO_CT_T") //must be "MO_CT_T"
                        {
                            swVariableT.m_ACCESS_FREQ = MO_CT_T.FromXml(s, out bScanEndTag1);
                        }
                        else
                        {
                            if (sXmlType1 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") //must be "MO_STRUCT-INSTANCE-MEMBER-DATA_T"
                            {
                                swVariableT.m_ACCESS_FREQ = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag1);
                            }
                            else
                            {
                                if (sXmlType1 == "MO_ACTION-MEMBER-T") //must be "MO_ACTION-MEMBER-T"
                                {
                                    swVariableT.m_ACCESS_FREQ = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag1);
                                }
                                else
                                {
                                    if (sXmlType1 == "MO_CNT-ELEM-REF_T") //must be "MO_CNT-ELEM-REF_T"
                                    {
                                        swVariableT.m_ACCESS_FREQ = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag1);
                                    }
                                    else
                                    {
                                        if (sXmlType1 == "MO_CIP-CONFIGURATION_T") //must be "MO_CIP-CONFIGURATION_T"
                                        {
                                            swVariableT.m_ACCESS_FREQ = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag1);
                                        }
                                        else
                                        {
                                            if (sXmlType1 == "MO_CONFIGURATION-BASE-VALUE_T") //must be "MO_CONFIGURATION-BASE-VALUE_T"
                                            {
                                                swVariableT.m_ACCESS_FREQ = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag1);
                                            }
                                            else
                                            {
                                                if (sXmlType1 == "MO_DATA-VARIANT-CONFIG_T") //must be "MO_DATA-VARIANT-CONFIG_T"
                                                {
                                                    swVariableT.m_ACCESS_FREQ = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag1);
                                                }
                                                else
                                                {
                                                    if (sXmlType1 == "MO_DATA-VARIANT_T") //must be "MO_DATA-VARIANT_T"
                                                    {
                                                        swVariableT.m_ACCESS_FREQ = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag1);
                                                    }
                                                    else
                                                    {
                                                        if (sXmlType1 == "MO_CRITERION-VALUE_T") //must be "MO_CRITERION-VALUE_T"
                                                        {
                                                            swVariableT.m_ACCESS_FREQ = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag1);
                                                        }
                                                        else
                                                        {
                                                            if (sXmlType1 == "MO_ENUM-TYPE-REF_T") //must be "MO_ENUM-TYPE-REF_T"
                                                            {
                                                                swVariableT.m_ACCESS_FREQ = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag1);
                                                            }
                                                            else
                                                            {
                                                                if (sXmlType1 == "CONNECTION-POINT-REF_T") //must be "CONNECTION-POINT-REF_T"
                                                                {
                                                                    swVariableT.m_ACCESS_FREQ = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag1);
                                                                }
                                                                else
                                                                {
                                                                    if (sXmlType1 == "RASTER-SETUP_T") //must be "RASTER-SETUP_T"
                                                                    {
                                                                        swVariableT.m_ACCESS_FREQ = RASTER_SETUP_T.FromXml(s, out bScanEndTag1);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if ((bScanEndTag1))
                    {
                        // Ensure(14) covers "</ACCESS-FREQ" (13 characters) plus one for '>'; the
                        // advance below is 13.
                        s.Ensure(4 + 10);
                        if (((((*(uint*)(s.m_aw + s.m_dwIdx)) - 0x002f003c)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 0x00430041)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 0x00450043)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 6)) - 0x00530053)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 8)) - 0x0046002d)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 10)) - 0x00450052)
                        | ((*(ushort*)(s.m_aw + s.m_dwIdx + 12)) - 0x0051)) != 0))
                        {
                            s.SkipUnknownElements("ACCESS-FREQ");
                        }
                        s.m_dwIdx += 4 + 9;
                        if ((*(ushort*)(s.m_aw + s.m_dwIdx)) == '>')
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
                s.m_nTOS--;
                s.m_nTOS++;
                // REP-MODEL is a single optional reference with a nine-character name: Ensure(11)
                // and an advance of 10.
                s.m_asTagStack[s.m_nTOS] = "REP-MODEL";
                s.Ensure(3 + 8);
                if ((*(ushort*)(s.m_aw + s.m_dwIdx)) == '<'
                    && (*(ushort*)(s.m_aw + s.m_dwIdx + 3)) == 'P'
                    && ((((*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 0x00450052)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 0x002d0050)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 5)) - 0x004f004d)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 7)) - 0x00450044)
                    | ((*(ushort*)(s.m_aw + s.m_dwIdx + 9)) - 0x004c)) == 0)
                    && s.bIsEndOfName(3 + 7))
                {
                    s.m_dwIdx += 3 + 7;
                    // The same type lookup as ACCESS-FREQ, with the result stored in m_REP_MODEL.
                    bool bScanEndTag1 = true;
                    string sXmlType1 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sXmlType1 == "DDX_REF_T") //must be "DDX_REF_T"
                    {
                        swVariableT.m_REP_MODEL = DDX_REF_T.FromXml(s, out bScanEndTag1);
                    }
                    else //one of derived types
                    {
                        if (sXmlType1 == "MO_CT_T") //must be "MO_CT_T"
                        {
                            swVariableT.m_REP_MODEL = MO_CT_T.FromXml(s, out bScanEndTag1);
                        }
                        else
                        {
                            if (sXmlType1 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") //must be "MO_STRUCT-INSTANCE-MEMBER-DATA_T"
                            {
                                swVariableT.m_REP_MODEL = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag1);
                            }
                            else
                            {
                                if (sXmlType1 == "MO_ACTION-MEMBER-T") //must be "MO_ACTION-MEMBER-T"
                                {
                                    swVariableT.m_REP_MODEL = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag1);
                                }
                                else
                                {
                                    if (sXmlType1 == "MO_CNT-ELEM-REF_T") //must be "MO_CNT-ELEM-REF_T"
                                    {
                                        swVariableT.m_REP_MODEL = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag1);
                                    }
                                    else
                                    {
                                        if (sXmlType1 == "MO_CIP-CONFIGURATION_T") //must be "MO_CIP-CONFIGURATION_T"
                                        {
                                            swVariableT.m_REP_MODEL = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag1);
                                        }
                                        else
                                        {
                                            if (sXmlType1 == "MO_CONFIGURATION-BASE-VALUE_T") //must be "MO_CONFIGURATION-BASE-VALUE_T"
                                            {
                                                swVariableT.m_REP_MODEL = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag1);
                                            }
                                            else
                                            {
                                                if (sXmlType1 == "MO_DATA-VARIANT-CONFIG_T") //must be "MO_DATA-VARIANT-CONFIG_T"
                                                {
                                                    swVariableT.m_REP_MODEL = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag1);
                                                }
                                                else
                                                {
                                                    if (sXmlType1 == "MO_DATA-VARIANT_T") //must be "MO_DATA-VARIANT_T"
                                                    {
                                                        swVariableT.m_REP_MODEL = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag1);
                                                    }
                                                    else
                                                    {
                                                        if (sXmlType1 == "MO_CRITERION-VALUE_T") //must be "MO_CRITERION-VALUE_T"
                                                        {
                                                            swVariableT.m_REP_MODEL = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag1);
                                                        }
                                                        else
                                                        {
                                                            if (sXmlType1 == "MO_ENUM-TYPE-REF_T") //must be "MO_ENUM-TYPE-REF_T"
                                                            {
                                                                swVariableT.m_REP_MODEL = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag1);
                                                            }
                                                            else
                                                            {
                                                                if (sXmlType1 == "CONNECTION-POINT-REF_T") //must be "CONNECTION-POINT-REF_T"
                                                                {
                                                                    swVariableT.m_REP_MODEL = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag1);
                                                                }
                                                                else
                                                                {
                                                                    if (sXmlType1 == "RASTER-SETUP_T") //must be "RASTER-SETUP_T"
                                                                    {
                                                                        swVariableT.m_REP_MODEL = RASTER_SETUP_T.FromXml(s, out bScanEndTag1);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if ((bScanEndTag1))
                    {
                        // Ensure(12) covers "</REP-MODEL" (11 characters) plus one for '>'; the
                        // advance below is 11.
                        s.Ensure(4 + 8);
                        if (((((*(uint*)(s.m_aw + s.m_dwIdx)) - 0x002f003c)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 0x00450052)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 0x002d0050)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 6)) - 0x004f004d)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 8)) - 0x00450044)
                        | ((*(ushort*)(s.m_aw + s.m_dwIdx + 10)) - 0x004c)) != 0))//Check closing tag
                        {
                            s.SkipUnknownElements("REP-MODEL");
                        }
                        s.m_dwIdx += 4 + 7;
                        if ((*(ushort*)(s.m_aw + s.m_dwIdx)) == '>')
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
                s.m_nTOS--;
                s.m_nTOS++;
                // VAR-CRITERION repeats and holds references. Its name has 13 characters:
                // Ensure(15) for '<', the name and the end-of-name check, and an advance of 14.
                s.m_asTagStack[s.m_nTOS] = "VAR-CRITERION";
                while (true)
                {
                    s.Ensure(3 + 12);
                    if (((*(ushort*)(s.m_aw + s.m_dwIdx)) == '<')
                        && ((*(ushort*)(s.m_aw + s.m_dwIdx + 3)) == 'R')
                        && ((((*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 0x00410056)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 0x002d0052)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 5)) - 0x00520043)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 7)) - 0x00540049)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 9)) - 0x00520045)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 11)) - 0x004f0049)
                        | ((*(ushort*)(s.m_aw + s.m_dwIdx + 13)) - 0x004e)) == 0)
                            && s.bIsEndOfName(3 + 11))
                    {
                        s.m_dwIdx += 3 + 11;
                        if ((swVariableT.m_VAR_CRITERION == null))
                        {
                            // Created only when the first VAR-CRITERION is found, so the list
                            // stays null when none appear.
                            swVariableT.m_VAR_CRITERION = new List<DDX_REF_T>();
                        }
                        // The flag starts true for the same definite-assignment reason as in the
                        // other reference lists; the type lookup that follows picks the parser for
                        // each entry.
                        bool bScanEndTag1 = true;
                        string sXmlType1 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        if (sXmlType1 == "DDX_REF_T") //must be "DDX_REF_T"
                        {
                            swVariableT.m_VAR_CRITERION.Add(DDX_REF_T.FromXml(s, out bScanEndTag1));
                        }
                        else //one of derived types
                        {
                            if (sXmlType1 == "MO_CT_T") //must be "MO_CT_T"
                            {
                                swVariableT.m_VAR_CRITERION.Add(MO_CT_T.FromXml(s, out bScanEndTag1));
                            }
                            else
                            {
                                if (sXmlType1 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") //must be "MO_STRUCT-INSTANCE-MEMBER-DATA_T"
                                {
                                    swVariableT.m_VAR_CRITERION.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag1));
                                }
                                else
                                {
                                    if (sXmlType1 == "MO_ACTION-MEMBER-T") //must be "MO_ACTION-MEMBER-T"
                                    {
                                        swVariableT.m_VAR_CRITERION.Add(MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag1));
                                    }
                                    else
                                    {
                                        if (sXmlType1 == "MO_CNT-ELEM-REF_T") //must be "MO_CNT-ELEM-REF_T"
                                        {
                                            swVariableT.m_VAR_CRITERION.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag1));
                                        }
                                        else
                                        {
                                            if (sXmlType1 == "MO_IF-ELEM-REF_T") //must be "MO_IF-ELEM-REF_T"
                                            {
                                                swVariableT.m_VAR_CRITERION.Add(MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTag1));
                                            }
                                            else
                                            {
                                                if (sXmlType1 == "MO_CIP-CONFIGURATION_T") //must be "MO_CIP-CONFIGURATION_T"
                                                {
                                                    swVariableT.m_VAR_CRITERION.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag1));
                                                }
                                                else
                                                {
                                                    if (sXmlType1 == "MO_CONFIGURATION-BASE-VALUE_T") //must be "MO_CONFIGURATION-BASE-VALUE_T"
                                                    {
                                                        swVariableT.m_VAR_CRITERION.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag1));
                                                    }
                                                    else
                                                    {
                                                        if (sXmlType1 == "MO_CONFIGURATION-VALUE_T") //must be "MO_CONFIGURATION-VALUE_T"
                                                        {
                                                            swVariableT.m_VAR_CRITERION.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTag1));
                                                        }
                                                        else
                                                        {
                                                            if (sXmlType1 == "MO_CONTAINER-SPECIFIC-VALUE_T") //must be "MO_CONTAINER-SPECIFIC-VALUE_T"
                                                            {
                                                                swVariableT.m_VAR_CRITERION.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTag1));
                                                            }
                                                            else
                                                            {
                                                                if (sXmlType1 == "MO_DATA-VARIANT-CONFIG_T") //must be "MO_DATA-VARIANT-CONFIG_T"
                                                                {
                                                                    swVariableT.m_VAR_CRITERION.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag1));
                                                                }
                                                                else
                                                                {
                                                                    if (sXmlType1 == "MO_DATA-VARIANT_T") //must be "MO_DATA-VARIANT_T"
                                                                    {
                                                                        swVariableT.m_VAR_CRITERION.Add(MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag1));
                                                                    }
                                                                    else
                                                                    {
                                                                        if (sXmlType1 == "MO_CRITERION-VALUE_T") //must be "MO_CRITERION-VALUE_T"
                                                                        {
                                                                            swVariableT.m_VAR_CRITERION.Add(MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag1));
                                                                        }
                                                                        else
                                                                        {
                                                                            if (sXmlType1 == "MO_ENUM-TYPE-REF_T") //must be "MO_ENUM-TYPE-REF_T"
                                                                            {
                                                                                swVariableT.m_VAR_CRITERION.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag1));
                                                                            }
                                                                            else
                                                                            {
                                                                                if (sXmlType1 == "CONNECTION-POINT-REF_T") //must be "CONNECTION-POINT-REF_T"
                                                                                {
                                                                                    swVariableT.m_VAR_CRITERION.Add(CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag1));
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (sXmlType1 == "RASTER-SETUP_T") //must be "RASTER-SETUP_T"
                                                                                    {
                                                                                        swVariableT.m_VAR_CRITERION.Add(RASTER_SETUP_T.FromXml(s, out bScanEndTag1));
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if ((bScanEndTag1))
                        {
                            // Ensure(16) covers "</VAR-CRITERION" (15 characters) plus one for
                            // '>'; the advance below is 15.
                            s.Ensure(4 + 12);
                            if (((((*(uint*)(s.m_aw + s.m_dwIdx)) - 0x002f003c)
                            | ((*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 0x00410056)
                            | ((*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 0x002d0052)
                            | ((*(uint*)(s.m_aw + s.m_dwIdx + 6)) - 0x00520043)
                            | ((*(uint*)(s.m_aw + s.m_dwIdx + 8)) - 0x00540049)
                            | ((*(uint*)(s.m_aw + s.m_dwIdx + 10)) - 0x00520045)
                            | ((*(uint*)(s.m_aw + s.m_dwIdx + 12)) - 0x004f0049)
                            | ((*(ushort*)(s.m_aw + s.m_dwIdx + 14)) - 0x004e)) != 0))//Check closing tag
                            {
                                s.SkipUnknownElements("VAR-CRITERION");
                            }
                            s.m_dwIdx += 4 + 11;
                            if ((*(ushort*)(s.m_aw + s.m_dwIdx)) == '>')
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
                    else
                    {
                        break; //Exit the while-loop
                    }
                }
                if ((swVariableT.m_VAR_CRITERION != null))
                {
                    // Trims the VAR-CRITERION list once its entries are complete.
                    swVariableT.m_VAR_CRITERION.TrimExcess();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                // SYMBOL-LINK is a single optional child with an 11-character name (Ensure(13),
                // advance 12). It is parsed directly by SW_SYMBOL_LINK_T.FromXml with no type
                // lookup.
                s.m_asTagStack[s.m_nTOS] = "SYMBOL-LINK";
                s.Ensure(3 + 10);
                if ((*(ushort*)(s.m_aw + s.m_dwIdx)) == '<'
                    && (*(ushort*)(s.m_aw + s.m_dwIdx + 3)) == 'M'
                    && ((((*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 0x00590053)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 0x0042004d)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 5)) - 0x004c004f)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 7)) - 0x004c002d)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 9)) - 0x004e0049)
                    | ((*(ushort*)(s.m_aw + s.m_dwIdx + 11)) - 0x004b)) == 0)
                    && s.bIsEndOfName(3 + 9))
                {
                    s.m_dwIdx += 3 + 9;
                    bool bScanEndTag1;
                    swVariableT.m_SYMBOL_LINK = SW_SYMBOL_LINK_T.FromXml(s, out bScanEndTag1);
                    if ((bScanEndTag1))
                    {
                        // Ensure(14) covers "</SYMBOL-LINK" (13 characters) plus one for '>'; the
                        // advance below is 13.
                        s.Ensure(4 + 10);
                        if (((((*(uint*)(s.m_aw + s.m_dwIdx)) - 0x002f003c)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 0x00590053)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 0x0042004d)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 6)) - 0x004c004f)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 8)) - 0x004c002d)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 10)) - 0x004e0049)
                        | ((*(ushort*)(s.m_aw + s.m_dwIdx + 12)) - 0x004b)) != 0))//Check closing tag
                        {
                            s.SkipUnknownElements("SYMBOL-LINK");
                        }
                        s.m_dwIdx += 4 + 9;
                        if ((*(ushort*)(s.m_aw + s.m_dwIdx)) == '>')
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
                s.m_nTOS--;
                s.m_nTOS++;
                // MC-NAME is an optional text child with a seven-character name: Ensure(9) and an
                // advance of 8. The quick single-character test here is on the hyphen at offset 3.
                s.m_asTagStack[s.m_nTOS] = "MC-NAME";
                s.Ensure(3 + 6);
                if ((*(ushort*)(s.m_aw + s.m_dwIdx)) == '<'
                    && (*(ushort*)(s.m_aw + s.m_dwIdx + 3)) == '-'
                    && ((((*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 0x0043004d)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 0x004e002d)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 5)) - 0x004d0041)
                    | ((*(ushort*)(s.m_aw + s.m_dwIdx + 7)) - 0x0045)) == 0)
                    && s.bIsEndOfName(3 + 5))
                {
                    s.m_dwIdx += 3 + 5;
                    s.SkipAttributes();
                    // Any attributes on MC-NAME are skipped, and the text read by GetString is
                    // stored as it is.
                    swVariableT.m_MC_NAME = s.GetString();
                    // Ensure(10) covers "</MC-NAME" (9 characters) plus one for '>'; the advance
                    // below is 9.
                    s.Ensure(4 + 6);
                    if ((((*(uint*)(s.m_aw + s.m_dwIdx)) - 0x002f003c)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 0x0043004d)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 0x004e002d)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 6)) - 0x004d0041)
                        | ((*(ushort*)(s.m_aw + s.m_dwIdx + 8)) - 0x0045)) != 0) //Check closing tag
                    {
                        s.SkipUnknownElements("MC-NAME");
                    }
                    s.m_dwIdx += 4 + 5;
                    if ((*(ushort*)(s.m_aw + s.m_dwIdx)) == '>')
                    {
                        s.m_dwIdx++;
                    }
                    else
                    {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                // DEF-FILE is an optional text child with an eight-character name. Ensure(10) and
                // an advance of 9; the four pair comparisons cover offsets 1 to 8.
                s.m_asTagStack[s.m_nTOS] = "DEF-FILE";
                s.Ensure(3 + 7);
                if ((*(ushort*)(s.m_aw + s.m_dwIdx)) == '<'
                    && (*(ushort*)(s.m_aw + s.m_dwIdx + 3)) == 'F'
                    && ((((*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 0x00450044)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 0x002d0046)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 5)) - 0x00490046)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 7)) - 0x0045004c)) == 0)
                    && s.bIsEndOfName(3 + 6))
                {
                    s.m_dwIdx += 3 + 6;
                    s.SkipAttributes();
                    swVariableT.m_DEF_FILE = s.GetString();
                    // Ensure(11) covers "</DEF-FILE" (10 characters) plus one for '>'; the advance
                    // below is 10.
                    s.Ensure(4 + 7);
                    if ((((*(uint*)(s.m_aw + s.m_dwIdx)) - 0x002f003c)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 0x00450044)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 0x002d0046)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 6)) - 0x00490046)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 8)) - 0x0045004c)) != 0) //Check closing tag
                    {
                        s.SkipUnknownElements("DEF-FILE");
                    }
                    s.m_dwIdx += 4 + 6;
                    if ((*(ushort*)(s.m_aw + s.m_dwIdx)) == '>')
                    {
                        s.m_dwIdx++;
                    }
                    else
                    {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                // DATATYPE-REF, the last child tested, is a single optional reference with a
                // 12-character name: Ensure(14) and an advance of 13.
                s.m_asTagStack[s.m_nTOS] = "DATATYPE-REF";
                s.Ensure(3 + 11);
                if ((*(ushort*)(s.m_aw + s.m_dwIdx)) == '<'
                    && (*(ushort*)(s.m_aw + s.m_dwIdx + 3)) == 'T'
                    && ((((*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 0x00410044)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 0x00410054)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 5)) - 0x00590054)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 7)) - 0x00450050)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 9)) - 0x0052002d)
                    | ((*(uint*)(s.m_aw + s.m_dwIdx + 11)) - 0x00460045)) == 0)
                    && s.bIsEndOfName(3 + 10))
                {
                    s.m_dwIdx += 3 + 10;
                    // The same type lookup and definite-assignment setup as the other single
                    // references, with the result stored in m_DATATYPE_REF.
                    bool bScanEndTag1 = true;
                    string sXmlType1 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sXmlType1 == "DDX_REF_T") //must be "DDX_REF_T"
                    {
                        swVariableT.m_DATATYPE_REF = DDX_REF_T.FromXml(s, out bScanEndTag1);
                    }
                    else //one of derived types
                    {
                        if (sXmlType1 == "MO_CT_T") //must be "MO_CT_T"
                        {
                            swVariableT.m_DATATYPE_REF = MO_CT_T.FromXml(s, out bScanEndTag1);
                        }
                        else
                        {
                            if (sXmlType1 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") //must be "MO_STRUCT-INSTANCE-MEMBER-DATA_T"
                            {
                                swVariableT.m_DATATYPE_REF = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag1);
                            }
                            else
                            {
                                if (sXmlType1 == "MO_ACTION-MEMBER-T") //must be "MO_ACTION-MEMBER-T"
                                {
                                    swVariableT.m_DATATYPE_REF = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag1);
                                }
                                else
                                {
                                    if (sXmlType1 == "MO_CNT-ELEM-REF_T") //must be "MO_CNT-ELEM-REF_T"
                                    {
                                        swVariableT.m_DATATYPE_REF = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag1);
                                    }
                                    else
                                    {
                                        if (sXmlType1 == "MO_CIP-CONFIGURATION_T") //must be "MO_CIP-CONFIGURATION_T"
                                        {
                                            swVariableT.m_DATATYPE_REF = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag1);
                                        }
                                        else
                                        {
                                            if (sXmlType1 == "MO_CONFIGURATION-BASE-VALUE_T") //must be "MO_CONFIGURATION-BASE-VALUE_T"
                                            {
                                                swVariableT.m_DATATYPE_REF = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag1);
                                            }
                                            else
                                            {
                                                if (sXmlType1 == "MO_DATA-VARIANT-CONFIG_T") //must be "MO_DATA-VARIANT-CONFIG_T"
                                                {
                                                    swVariableT.m_DATATYPE_REF = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag1);
                                                }
                                                else
                                                {
                                                    if (sXmlType1 == "MO_DATA-VARIANT_T") //must be "MO_DATA-VARIANT_T"
                                                    {
                                                        swVariableT.m_DATATYPE_REF = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag1);
                                                    }
                                                    else
                                                    {
                                                        if (sXmlType1 == "MO_CRITERION-VALUE_T") //must be "MO_CRITERION-VALUE_T"
                                                        {
                                                            swVariableT.m_DATATYPE_REF = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag1);
                                                        }
                                                        else
                                                        {
                                                            if (sXmlType1 == "MO_ENUM-TYPE-REF_T") //must be "MO_ENUM-TYPE-REF_T"
                                                            {
                                                                swVariableT.m_DATATYPE_REF = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag1);
                                                            }
                                                            else
                                                            {
                                                                if (sXmlType1 == "CONNECTION-POINT-REF_T") //must be "CONNECTION-POINT-REF_T"
                                                                {
                                                                    swVariableT.m_DATATYPE_REF = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag1);
                                                                }
                                                                else
                                                                {
                                                                    if (sXmlType1 == "RASTER-SETUP_T") //must be "RASTER-SETUP_T"
                                                                    {
                                                                        swVariableT.m_DATATYPE_REF = RASTER_SETUP_T.FromXml(s, out bScanEndTag1);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if ((bScanEndTag1))
                    {
                        // Ensure(15) covers "</DATATYPE-REF" (14 characters) plus one for '>'; the
                        // advance below is 14.
                        s.Ensure(4 + 11);
                        if (((((*(uint*)(s.m_aw + s.m_dwIdx)) - 0x002f003c)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 0x00410044)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 0x00410054)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 6)) - 0x00590054)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 8)) - 0x00450050)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 10)) - 0x0052002d)
                        | ((*(uint*)(s.m_aw + s.m_dwIdx + 12)) - 0x00460045)) != 0))
                        {
                            s.SkipUnknownElements("DATATYPE-REF");
                        }
                        s.m_dwIdx += 4 + 10;
                        if ((*(ushort*)(s.m_aw + s.m_dwIdx)) == '>')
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
                // Pops the slot that held the name of each expected child in turn, returning the
                // tag stack to the depth it had on entry.
                s.m_nTOS--;
            }
            // Content after DATATYPE-REF, or a child out of the expected order, is left at
            // m_dwIdx. The caller's closing-tag test then finds a name other than its own and
            // calls SkipUnknownElements, as this method does for its own children.
            return swVariableT;
        }

        #endregion
    }
}
