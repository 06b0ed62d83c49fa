/*
 * Converts one complex-type record to XML and back again. ToXml writes the KIND and ID attributes,
 * then the base type's child elements in a fixed sequence, and last the Choice list as MEMBER or
 * ENUM-MEMBER elements. FromXml reads that layout from an XmlScanner by comparing raw UTF-16
 * characters at the scanner's cursor. As it goes, it moves the cursor and the scanner's tag stack,
 * and it hands each nested element to its own type's FromXml. Both methods use the same element
 * order, and FromXml tests each element only once in that order, so an element out of sequence is
 * not picked up where it belongs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using XmlHelper;
namespace MELRELOR
{
    /// <summary>
    /// Adds a KIND value and a Choice object to the fields of SW_BASE_T, and converts the whole set
    /// to and from XML. Choice is written out only when it is a
    /// List&lt;SW_COMPLEX_TYPE_MEMBER_T&gt; or a List&lt;DDX_REF_T&gt;.
    /// </summary>
    public class SW_COMPLEX_TYPE_T : SW_BASE_T
    {
        /// <summary>
        /// Written as the KIND attribute. ToXml looks up its text in
        /// EnumLabels.aSW_COMPLEX_TYPE_KIND_T by integer value, and FromXml fills it from that same
        /// label array, so the label array order and the enum order have to stay aligned.
        /// </summary>
        protected SW_COMPLEX_TYPE_KIND_T m_KIND;
        /// <summary>
        /// Holds whichever choice list FromXml found: a List&lt;SW_COMPLEX_TYPE_MEMBER_T&gt; read
        /// from MEMBER elements, or a List&lt;DDX_REF_T&gt; read from ENUM-MEMBER elements. When
        /// the parsed start tag has content, FromXml throws rather than leave this null.
        /// </summary>
        protected Object m_Choice;


        /// <summary>
        /// The setter accepts any enum value without checking its range. ToXml writes an empty KIND
        /// attribute when the integer value is 4 or more.
        /// </summary>
        public SW_COMPLEX_TYPE_KIND_T KIND
        {
            get { return m_KIND; }
            set { m_KIND = value; }
        }


        /// <summary>
        /// Any object can be assigned here. ToXml writes choice elements only for the two list
        /// types; any other object, and null, produce no choice output at all.
        /// </summary>
        public Object Choice
        {
            get { return m_Choice; }
            set { m_Choice = value; }
        }




        /// <summary>
        /// Writes this object as one element named sTag, and ends every tag with CR LF. sType is
        /// the type name the caller expects at this position; when it differs from this class's XML
        /// type name, an xsi:type attribute is added so a reader can tell which concrete type to
        /// build. Null fields and null list entries are skipped and leave no element behind.
        /// </summary>
        internal override void ToXml(XmlStreamWriter sbXml, String sTag, string sType)
        {
            // Size estimate for the start tag. The constants cover the fixed markup, and the ID
            // term allows 8 characters for each ID character because the ID is written through
            // EncodeAppend. Example: sTag "ROW" with ID "ab" gives 5+3+8+6+6+16+17+12 = 73.
            uint uiLen = (uint)(5 + sTag.Length + 8 + 6 + 6 +
              (m_ID != null ? m_ID.Length * 8 : 0) +
              17 + 12);
            // The estimate goes to Ensure before the InternalAppend calls that write the start
            // tag. If the fixed markup written below changes, the constants above have to change
            // with it.
            sbXml.Ensure(uiLen);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // This is a plain string comparison. A caller that passes exactly this class's XML
            // type name gets no xsi:type attribute, and any other name, such as a base type name,
            // gets one.
            if(sType != "SW_COMPLEX-TYPE_T")
            {
                sbXml.InternalAppend(" xsi:type=\"SW_COMPLEX-TYPE_T\"");
            }
            /*===== Attribute KIND =====*/
            sbXml.InternalAppend(" KIND=\"");
            // Only values below 4 are looked up; for any other value the attribute comes out as
            // KIND="" with nothing between the quotes. Example: a KIND whose integer value is 2
            // writes the label at index 2 of the array.
            if(((int)m_KIND) < (4))
            {
                // The enum's integer value is used directly as the array index, so the label array
                // and the enum declaration must list the kinds in the same order.
                sbXml.Append(EnumLabels.aSW_COMPLEX_TYPE_KIND_T[(int) m_KIND]);
            }
            sbXml.InternalAppend('\"');
            /*===== Attribute ID =====*/
            sbXml.InternalAppend(" ID=\"");
            // Only the ID text goes through EncodeAppend; the attribute name and the quotes around
            // it are written as raw markup.
            sbXml.EncodeAppend(m_ID);
            sbXml.InternalAppend('\"');
            // Closes the start tag and ends the line. The child elements follow in exactly the
            // order FromXml looks for them.
            sbXml.InternalAppend('>', '\r', '\n');

            /*===== Element SHORT-NAME =====*/
            if(m_SHORT_NAME != null)
            {
                // FromXml throws ElementNotOptional when SHORT-NAME is missing from an element
                // that has content, so this child has to be present for the output to read back
                // through this class.
                m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
            }

            /*===== Element LONG-NAME =====*/
            if(m_LONG_NAME != null)
            {
                // Each non-null LONG-NAME entry becomes its own element, in list order. Null
                // entries are skipped, so the output can hold fewer elements than the list's
                // Count.
                foreach(LONG_NAME e in m_LONG_NAME)
                {
                    if(e != null)
                    {
                        e.ToXml(sbXml, "LONG-NAME");
                    }
                }
            }

            /*===== Element DESC =====*/
            if(m_DESC != null)
            {
                // Follows the LONG-NAME pattern: one DESC element for each non-null entry, in list
                // order.
                foreach(DESC e in m_DESC)
                {
                    if(e != null)
                    {
                        e.ToXml(sbXml, "DESC");
                    }
                }
            }

            /*===== Element ASAM-SDGS =====*/
            if(m_ASAM_SDGS != null)
            {
                // A single optional child, written only when it is set. FromXml reads it as
                // ASAM_SDGS directly, without an xsi:type lookup.
                m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
            }

            /*===== Element CONF-UNIT =====*/
            if(m_CONF_UNIT != null)
            {
                // A text-only child. The tags are written raw and only the value goes through
                // EncodeAppend. FromXml reads it back with GetString after skipping any attributes
                // on the tag.
                sbXml.Append("<CONF-UNIT>");
                sbXml.EncodeAppend(m_CONF_UNIT);
                sbXml.Append("</CONF-UNIT>\r\n");
            }

            /*===== Element DECL-FILE =====*/
            if(m_DECL_FILE != null)
            {
                // Uses the same text-element pattern as CONF-UNIT, and sits in the same place in
                // FromXml's order.
                sbXml.Append("<DECL-FILE>");
                sbXml.EncodeAppend(m_DECL_FILE);
                sbXml.Append("</DECL-FILE>\r\n");
            }

            /*===== Element DECL-SRCSEC =====*/
            if(m_DECL_SRCSEC != null)
            {
                // Each entry is passed DDX_REF_T as its declared type name, like this method's own
                // sType parameter, so entries of a derived class can mark their concrete type.
                // FromXml resolves that mark through GetXmlType and its chain of type names.
                foreach(DDX_REF_T e in m_DECL_SRCSEC)
                {
                    if(e != null)
                    {
                        e.ToXml(sbXml, "DECL-SRCSEC", "DDX_REF_T");
                    }
                }
            }

            /*===== Element DEF-SRCSEC =====*/
            if(m_DEF_SRCSEC != null)
            {
                // Same handling as DECL-SRCSEC under the DEF-SRCSEC tag. The two lists are kept
                // separate, and FromXml reads every DECL-SRCSEC before any DEF-SRCSEC.
                foreach(DDX_REF_T e in m_DEF_SRCSEC)
                {
                    if(e != null)
                    {
                        e.ToXml(sbXml, "DEF-SRCSEC", "DDX_REF_T");
                    }
                }
            }

            /*===== Element ACCESS-FREQ =====*/
            if(m_ACCESS_FREQ != null)
            {
                // A single DDX_REF_T-typed child, written with the same declared type name as the
                // list entries, so FromXml can run the same type dispatch on it.
                m_ACCESS_FREQ.ToXml(sbXml, "ACCESS-FREQ", "DDX_REF_T");
            }

            /*===== Element REP-MODEL =====*/
            if(m_REP_MODEL != null)
            {
                // Uses the same single-element, typed pattern as ACCESS-FREQ.
                m_REP_MODEL.ToXml(sbXml, "REP-MODEL", "DDX_REF_T");
            }

            /*===== Element VAR-CRITERION =====*/
            if(m_VAR_CRITERION != null)
            {
                // The third DDX_REF_T list. Entries are written in list order, and FromXml
                // rebuilds the list in that same order.
                foreach(DDX_REF_T e in m_VAR_CRITERION)
                {
                    if(e != null)
                    {
                        e.ToXml(sbXml, "VAR-CRITERION", "DDX_REF_T");
                    }
                }
            }

            /*===== Element SYMBOL-LINK =====*/
            if(m_SYMBOL_LINK != null)
            {
                // Called without a declared type name, which matches FromXml: it reads SYMBOL-LINK
                // only as SW_SYMBOL_LINK_T, with no type lookup.
                m_SYMBOL_LINK.ToXml(sbXml, "SYMBOL-LINK");
            }

            /*===== Element MC-NAME =====*/
            if(m_MC_NAME != null)
            {
                // The last text element. It must come before the choice elements, because FromXml
                // looks for MC-NAME before it looks for MEMBER and ENUM-MEMBER.
                sbXml.Append("<MC-NAME>");
                sbXml.EncodeAppend(m_MC_NAME);
                sbXml.Append("</MC-NAME>\r\n");
            }

            /*===== Choice Element ENUM_MEMBER =====*/
            if(m_Choice is List<SW_COMPLEX_TYPE_MEMBER_T>)
            {
                // List<T> is invariant, so m_Choice can pass at most one of the two type tests
                // here. A member list is written as MEMBER elements.
                foreach(SW_COMPLEX_TYPE_MEMBER_T e in (List<SW_COMPLEX_TYPE_MEMBER_T>) m_Choice)
                {
                    if(e != null)
                    {
                        // Each member is passed the member type's XML name as its declared type,
                        // so the member's own ToXml decides whether it needs an xsi:type
                        // attribute.
                        e.ToXml(sbXml, "MEMBER", "SW_COMPLEX-TYPE-MEMBER_T");
                    }
                }
            }
            // A DDX_REF_T list is written under the ENUM-MEMBER tag instead. An empty list of
            // either kind writes nothing, and FromXml rejects an element with no choice children,
            // so the output would not read back.
            if(m_Choice is List<DDX_REF_T>)
            {
                foreach(DDX_REF_T e in (List<DDX_REF_T>) m_Choice)
                {
                    if(e != null)
                    {
                        e.ToXml(sbXml, "ENUM-MEMBER", "DDX_REF_T");
                    }
                }
            }

            // The end tag needs 5 + sTag.Length characters: the angle bracket and slash, the name,
            // the closing bracket, then CR and LF. Example: sTag "ROW" needs 8.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }




        /// <summary>
        /// Builds an object from a scanner whose cursor sits just past this element's tag name, the
        /// same position the calls below leave for each child's FromXml. It reads attributes until
        /// the start tag ends, then, if the tag has content, reads the children in a fixed order
        /// and finishes with the MEMBER or ENUM-MEMBER choice. It does not consume its own end tag:
        /// when bScanEndTag is true the caller matches it, just as this method does for each child.
        /// Input errors are raised as XmlScanException.
        /// </summary>
        unsafe internal static SW_COMPLEX_TYPE_T FromXml(XmlScanner s, out bool bScanEndTag)
        {
            // Fields whose elements are absent keep their default values; for the list fields that
            // means null, not an empty list.
            SW_COMPLEX_TYPE_T o = new SW_COMPLEX_TYPE_T();


            /*===== Read Attributes =====*/
            bool bMandatoryAttribute_KIND = false;
            // These flags record which required attributes were seen, and also catch a second
            // occurrence of the same attribute.
            bool bMandatoryAttribute_ID = false;
            // Attribute loop. Each pass tests the cursor for KIND= and then ID=; otherwise it
            // either stops at the end of the start tag or skips one unknown attribute. Because
            // each pass starts again from the top, the two attributes can appear in either order.
            for(;;)
            {
                s.SkipWhitespace();
                // Five characters is the longest stretch any test in this pass reads, so this
                // single Ensure also covers the ID test and the end-of-tag test.
                s.Ensure(5);
                // m_sCurAttr is set to the attribute about to be tested before each test, and
                // cleared to null once the loop ends.
                s.m_sCurAttr = "KIND";
                // Characters are read straight from the scanner's UTF-16 buffer; the byte offset
                // is the character index m_dwIdx times 2. The single-character test rejects most
                // mismatches cheaply. The full test subtracts the expected constant from each
                // 32-bit read, which spans two characters, and from the last single character,
                // then ORs the differences, so the result is zero only when every position
                // matches. KIND has four letters plus the equals sign, hence the advance by 5.
                if(*(char*) ((byte*)s.m_aw + (s.m_dwIdx * 2)) == 'K' &&
                  (((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) - 0x0049004B) |
                  (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 2) * 2)) - 0x0044004E) |
                  (*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 4) * 2)) - '=')) == 0))
                {
                    s.m_dwIdx += 5;


                    // A second KIND attribute is reported as an error rather than overwriting the
                    // first value.
                    if(bMandatoryAttribute_KIND == true)
                    {
                        throw new XmlScanException(Error.AttributeAlreadyDefined, "KIND");
                    }

                    // The cursor now sits on the attribute value. GetAttrEnumValue gets the same
                    // label array ToXml writes from, and its result is cast to the enum, so a
                    // label's position in the array becomes the enum value.
                    o.m_KIND = (SW_COMPLEX_TYPE_KIND_T) s.GetAttrEnumValue(EnumLabels.aSW_COMPLEX_TYPE_KIND_T);
                    bMandatoryAttribute_KIND = true;
                    continue;
                }
                s.m_sCurAttr = "ID";
                // ID= is three characters: one 32-bit read covers the two letters and a char read
                // covers the equals sign. The Ensure(5) at the top of the pass already covers
                // these positions.
                if(*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == 0x00440049 &&
                    *(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 2) * 2)) == '=')
                {
                    s.m_dwIdx += 3;


                    if(bMandatoryAttribute_ID == true)
                    {
                        throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
                    }

                    // Stored in the base type's m_ID field, which ToXml writes back as the ID
                    // attribute.
                    o.m_ID = s.GetAttrString();
                    bMandatoryAttribute_ID = true;
                    continue;
                }
                // The start tag ends with either '>' or '/>'. The cursor is left on that character
                // so the code after the loop can tell the two forms apart.
                if((*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '>') ||
                  ((*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '/') &&
                  (*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 1) * 2)) == '>')))
                {
                    break;
                }
                // Anything that matches neither attribute and is not the end of the tag is skipped
                // as an attribute this class does not handle, and the loop goes round again.
                s.SkipAttribute();
            }  // for

            s.m_sCurAttr = null;
            // Both attributes are required. The check runs only after the loop, so their order
            // does not matter; missing either one fails with the class's XML type name.
            if(bMandatoryAttribute_KIND == false || bMandatoryAttribute_ID == false)
            {
                throw new XmlScanException(Error.MissingAttributeInClass, "SW_COMPLEX-TYPE_T");
            }

            /*===== ClosingBracket of tag =====*/
            bScanEndTag = true;
            // bScanEndTag is true when the start tag ends with '>', which means content and an end
            // tag follow; for the other form, bCloseTag supplies the value. The flag goes back to
            // the caller, which uses it to decide whether to match an end tag.
            if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '>')
            {
                s.m_dwIdx++;
            }
            else
            {
                bScanEndTag = s.bCloseTag();
            }


            /*===== Read elements =====*/
            s.SkipWhitespace();
            // Children are read only when the start tag has content. For a self-closing start tag
            // the method returns with just the attributes filled in, and the SHORT-NAME and choice
            // checks below do not run.
            if(bScanEndTag == true)
            {
                // Pushes an entry naming the element now expected. Each later section replaces
                // this top entry with a decrement followed by an increment, and the final
                // decrement after MC-NAME restores the depth the stack had on entry.
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";


                /*===== Element SHORT-NAME =====*/
                s.Ensure(12);


                // Start-tag match for SHORT-NAME: '<' plus ten name characters. The 32-bit reads
                // at offsets 1, 3, 5, 7 and 9 each cover two name characters, offset 11 goes to
                // bIsEndOfName, and a match advances the cursor by 11. Ensure(12) covers positions
                // 0 through 11.
                if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '<' &&
                    *(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) == 'O' &&
                  (((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 1) * 2)) - 0x00480053) |
                  (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) - 0x0052004F) |
                  (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 5) * 2)) - 0x002D0054) |
                  (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 7) * 2)) - 0x0041004E) |
                  (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 9) * 2)) - 0x0045004D)) == 0) &&
                    s.bIsEndOfName(11))
                {
                    s.m_dwIdx += 11;
                    // The child parser reports through its own flag whether SHORT-NAME had
                    // content; only in that case is a closing tag expected next.
                    o.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bool bScanEndTag_SHORT_NAME);
                    if(bScanEndTag_SHORT_NAME == true)
                    {
                        // Closing-tag check: the two-character slash form plus the ten name
                        // characters make 12 compared positions. Ensure(13) also covers the
                        // character after them, which is tested for '>'.
                        s.Ensure(13);
                        if(((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) - 0x002F003C) |
                          (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 2) * 2)) - 0x00480053) |
                          (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 4) * 2)) - 0x0052004F) |
                          (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 6) * 2)) - 0x002D0054) |
                          (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 8) * 2)) - 0x0041004E) |
                          (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 10) * 2)) - 0x0045004D)) != 0)
                        {
                            // On a mismatch, SkipUnknownElements is called with the element name,
                            // and the cursor is then advanced by the closing-tag length anyway.
                            s.SkipUnknownElements("SHORT-NAME");
                        }

                        s.m_dwIdx += 12;
                        // A '>' directly after the name is consumed here; anything else is handed
                        // to CloseTag.
                        if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '>')
                        {
                            s.m_dwIdx++;
                        }
                        else
                        {
                            s.CloseTag();
                        }

                        // Whitespace is skipped after every child so the next start-tag test
                        // begins on its '<'.
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                else
                {
                    // SHORT-NAME is the only required child before the choice. Without it the
                    // whole parse fails at this point, before any later element is looked at.
                    throw new XmlScanException(Error.ElementNotOptional, "SHORT-NAME");
                }

                // Replaces the top stack entry with the next expected element; the depth stays the
                // same.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "LONG-NAME";


                /*===== Multiple Element LONG-NAME =====*/
                for(;;)
                {
                    // LONG-NAME may repeat. The loop keeps reading while the next tag matches, and
                    // breaks at the first other tag without consuming it. Example: three LONG-NAME
                    // elements followed by a DESC give a three-entry list and leave the cursor on
                    // the DESC tag.
                    s.Ensure(11);

                    if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '<' &&
                        *(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) == 'N' &&
                      (((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 1) * 2)) - 0x004F004C) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) - 0x0047004E) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 5) * 2)) - 0x004E002D) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 7) * 2)) - 0x004D0041) |
                      (*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 9) * 2)) - 'E')) == 0) && s.bIsEndOfName(10))
                    {
                        s.m_dwIdx += 10;
                        // The list is created only on the first match, so an object with no
                        // LONG-NAME keeps null, which ToXml treats as nothing to write.
                        if(o.m_LONG_NAME == null)
                        {
                            o.m_LONG_NAME = new List<LONG_NAME>();
                        }

                        // The entry is added before its closing tag is checked, so a
                        // SkipUnknownElements call further down does not remove it.
                        o.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bool bScanEndTag_LONG_NAME));
                        if(bScanEndTag_LONG_NAME == true)
                        {
                            s.Ensure(12);
                            if(((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) - 0x002F003C) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 2) * 2)) - 0x004F004C) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 4) * 2)) - 0x0047004E) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 6) * 2)) - 0x004E002D) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 8) * 2)) - 0x004D0041) |
                              (*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 10) * 2)) - 'E')) != 0)
                            {
                                s.SkipUnknownElements("LONG-NAME");
                            }

                            // Eleven positions: the slash form plus the nine name characters,
                            // which the compare above checks with five 32-bit reads and one char
                            // read.
                            s.m_dwIdx += 11;
                            if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '>')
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
                        continue;
                    }
                    break;
                }  // for
                if(o.m_LONG_NAME != null)
                {
                    // TrimExcess drops the list's spare capacity once the last entry is in; the
                    // entries themselves are unchanged.
                    o.m_LONG_NAME.TrimExcess();
                }

                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "DESC";


                /*===== Multiple Element DESC =====*/
                for(;;)
                {
                    s.Ensure(6);

                    // DESC is '<' plus four name characters, so the end-of-name test is at offset
                    // 5 and Ensure(6) covers it. Two 32-bit reads, at offsets 1 and 3, span the
                    // whole name.
                    if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '<' &&
                        *(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) == 'S' &&
                      (((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 1) * 2)) - 0x00450044) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) - 0x00430053)) == 0) && s.bIsEndOfName(5))
                    {
                        s.m_dwIdx += 5;
                        if(o.m_DESC == null)
                        {
                            o.m_DESC = new List<DESC>();
                        }

                        // Each DESC is parsed by its own class and appended in document order,
                        // which is the same order ToXml writes them back.
                        o.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bool bScanEndTag_DESC));
                        if(bScanEndTag_DESC == true)
                        {
                            s.Ensure(7);
                            if(((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) - 0x002F003C) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 2) * 2)) - 0x00450044) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 4) * 2)) - 0x00430053)) != 0)
                            {
                                s.SkipUnknownElements("DESC");
                            }

                            // The six-character closing form (slash pair plus four name
                            // characters) matches the advance by 6.
                            s.m_dwIdx += 6;
                            if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '>')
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
                        continue;
                    }
                    break;
                }  // for
                if(o.m_DESC != null)
                {
                    // Same capacity trim as for LONG-NAME, applied only when at least one DESC was
                    // read.
                    o.m_DESC.TrimExcess();
                }

                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";


                /*===== Element ASAM-SDGS =====*/
                s.Ensure(11);


                // ASAM-SDGS is optional. There is no else branch, so when the tag is absent the
                // cursor stays where it is and the next section tests the same position.
                if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '<' &&
                    *(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) == 'A' &&
                  (((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 1) * 2)) - 0x00530041) |
                  (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) - 0x004D0041) |
                  (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 5) * 2)) - 0x0053002D) |
                  (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 7) * 2)) - 0x00470044) |
                  (*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 9) * 2)) - 'S')) == 0) && s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10;
                    // Read as ASAM_SDGS directly, without an xsi:type lookup, because the field
                    // holds only that one type.
                    o.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bool bScanEndTag_ASAM_SDGS);
                    if(bScanEndTag_ASAM_SDGS == true)
                    {
                        s.Ensure(12);
                        if(((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) - 0x002F003C) |
                          (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 2) * 2)) - 0x00530041) |
                          (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 4) * 2)) - 0x004D0041) |
                          (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 6) * 2)) - 0x0053002D) |
                          (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 8) * 2)) - 0x00470044) |
                          (*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 10) * 2)) - 'S')) != 0)
                        {
                            s.SkipUnknownElements("ASAM-SDGS");
                        }

                        // Eleven positions for the closing form: the slash pair plus nine name
                        // characters.
                        s.m_dwIdx += 11;
                        if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '>')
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
                s.m_asTagStack[s.m_nTOS] = "CONF-UNIT";


                /*===== Element CONF-UNIT =====*/
                s.Ensure(11);


                // CONF-UNIT is a text element: '<' plus nine name characters, with the end-of-name
                // test at offset 10.
                if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '<' &&
                    *(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) == 'N' &&
                  (((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 1) * 2)) - 0x004F0043) |
                  (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) - 0x0046004E) |
                  (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 5) * 2)) - 0x0055002D) |
                  (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 7) * 2)) - 0x0049004E) |
                  (*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 9) * 2)) - 'T')) == 0) && s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10;

                    // SkipAttributes passes over any attributes on the tag, then GetString reads
                    // the text content. The end tag is then matched directly, because no child
                    // parser returns a flag here.
                    s.SkipAttributes();
                    o.m_CONF_UNIT = s.GetString();
                    s.Ensure(12);
                    // The closing form is compared at 11 positions; on a mismatch
                    // SkipUnknownElements runs before the cursor moves 11 further.
                    if(((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) - 0x002F003C) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 2) * 2)) - 0x004F0043) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 4) * 2)) - 0x0046004E) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 6) * 2)) - 0x0055002D) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 8) * 2)) - 0x0049004E) |
                      (*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 10) * 2)) - 'T')) != 0)
                    {
                        s.SkipUnknownElements("CONF-UNIT");
                    }

                    s.m_dwIdx += 11;
                    if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '>')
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
                s.m_asTagStack[s.m_nTOS] = "DECL-FILE";


                /*===== Element DECL-FILE =====*/
                s.Ensure(11);


                // DECL-FILE follows the same text-element steps as CONF-UNIT: a ten-position start
                // pattern, '<' plus nine characters, and an eleven-position closing pattern.
                if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '<' &&
                    *(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) == 'C' &&
                  (((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 1) * 2)) - 0x00450044) |
                  (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) - 0x004C0043) |
                  (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 5) * 2)) - 0x0046002D) |
                  (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 7) * 2)) - 0x004C0049) |
                  (*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 9) * 2)) - 'E')) == 0) && s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10;

                    s.SkipAttributes();
                    // The value is stored as read, and ToXml passes it through EncodeAppend when
                    // writing it back.
                    o.m_DECL_FILE = s.GetString();
                    s.Ensure(12);
                    if(((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) - 0x002F003C) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 2) * 2)) - 0x00450044) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 4) * 2)) - 0x004C0043) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 6) * 2)) - 0x0046002D) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 8) * 2)) - 0x004C0049) |
                      (*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 10) * 2)) - 'E')) != 0)
                    {
                        s.SkipUnknownElements("DECL-FILE");
                    }

                    s.m_dwIdx += 11;
                    if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '>')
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
                s.m_asTagStack[s.m_nTOS] = "DECL-SRCSEC";


                /*===== Multiple Element DECL-SRCSEC =====*/
                for(;;)
                {
                    // DECL-SRCSEC is '<' plus eleven name characters, with end-of-name at offset
                    // 12 and Ensure(13). Each entry may be a DDX_REF_T or one of its listed
                    // subclasses, chosen per element.
                    s.Ensure(13);

                    if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '<' &&
                        *(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) == 'C' &&
                      (((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 1) * 2)) - 0x00450044) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) - 0x004C0043) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 5) * 2)) - 0x0053002D) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 7) * 2)) - 0x00430052) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 9) * 2)) - 0x00450053) |
                      (*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 11) * 2)) - 'C')) == 0) && s.bIsEndOfName(12))
                    {
                        // The cursor now sits just past the tag name. GetXmlType below reads the
                        // element's type before the chosen FromXml is called.
                        s.m_dwIdx += 12;
                        if(o.m_DECL_SRCSEC == null)
                        {
                            o.m_DECL_SRCSEC = new List<DDX_REF_T>();
                        }

                        // Starts as true because it is read after the type dispatch even when
                        // GetXmlType returns a name that no branch compares equal to; in that case
                        // no FromXml call assigns it.
                        bool bScanEndTag_DECL_SRCSEC = true;

                        #region xsi-typed singleton hierarchy
                        // GetXmlType receives the base type name and TypeArrays.aTypesDDX_REF_T,
                        // and returns the type name to build. The if chain maps each name to that
                        // class's FromXml by exact string equality, and every result is stored as
                        // DDX_REF_T.
                        string sDECL_SRCSEC_Type = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        if (sDECL_SRCSEC_Type == "DDX_REF_T")
                        {
                        o.m_DECL_SRCSEC.Add(
                            DDX_REF_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
                        }
                        // derived classes of DDX_REF_T:
                        else if (sDECL_SRCSEC_Type == "MO_CT_T")
                        {
                        o.m_DECL_SRCSEC.Add(
                            MO_CT_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
                        }
                        else if (sDECL_SRCSEC_Type == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                        {
                        o.m_DECL_SRCSEC.Add(
                            MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
                        }
                        else if (sDECL_SRCSEC_Type == "MO_ACTION-MEMBER-T")
                        {
                        o.m_DECL_SRCSEC.Add(
                            MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
                        }
                        else if (sDECL_SRCSEC_Type == "MO_CNT-ELEM-REF_T")
                        {
                        o.m_DECL_SRCSEC.Add(
                            MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
                        }
                        else if (sDECL_SRCSEC_Type == "MO_IF-ELEM-REF_T")
                        {
                        o.m_DECL_SRCSEC.Add(
                            MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
                        }
                        else if (sDECL_SRCSEC_Type == "MO_CIP-CONFIGURATION_T")
                        {
                        o.m_DECL_SRCSEC.Add(
                            MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
                        }
                        else if (sDECL_SRCSEC_Type == "MO_CONFIGURATION-BASE-VALUE_T")
                        {
                        o.m_DECL_SRCSEC.Add(
                            MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
                        }
                        else if (sDECL_SRCSEC_Type == "MO_CONFIGURATION-VALUE_T")
                        {
                        o.m_DECL_SRCSEC.Add(
                            MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
                        }
                        else if (sDECL_SRCSEC_Type == "MO_CONTAINER-SPECIFIC-VALUE_T")
                        {
                        o.m_DECL_SRCSEC.Add(
                            MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
                        }
                        else if (sDECL_SRCSEC_Type == "MO_DATA-VARIANT-CONFIG_T")
                        {
                        o.m_DECL_SRCSEC.Add(
                            MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
                        }
                        else if (sDECL_SRCSEC_Type == "MO_DATA-VARIANT_T")
                        {
                        o.m_DECL_SRCSEC.Add(
                            MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
                        }
                        else if (sDECL_SRCSEC_Type == "MO_CRITERION-VALUE_T")
                        {
                        o.m_DECL_SRCSEC.Add(
                            MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
                        }
                        else if (sDECL_SRCSEC_Type == "MO_ENUM-TYPE-REF_T")
                        {
                        o.m_DECL_SRCSEC.Add(
                            MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
                        }
                        else if (sDECL_SRCSEC_Type == "CONNECTION-POINT-REF_T")
                        {
                        o.m_DECL_SRCSEC.Add(
                            CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
                        }
                        else if (sDECL_SRCSEC_Type == "RASTER-SETUP_T")
                        {
                        o.m_DECL_SRCSEC.Add(
                            RASTER_SETUP_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
                        }
                        #endregion

                        // The closing form for DECL-SRCSEC is 13 positions, the slash pair plus
                        // eleven name characters, hence Ensure(14) and the advance by 13.
                        if(bScanEndTag_DECL_SRCSEC == true)
                        {
                            s.Ensure(14);
                            if(((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) - 0x002F003C) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 2) * 2)) - 0x00450044) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 4) * 2)) - 0x004C0043) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 6) * 2)) - 0x0053002D) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 8) * 2)) - 0x00430052) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 10) * 2)) - 0x00450053) |
                              (*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 12) * 2)) - 'C')) != 0)
                            {
                                s.SkipUnknownElements("DECL-SRCSEC");
                            }

                            s.m_dwIdx += 13;
                            if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '>')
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
                        continue;
                    }
                    break;
                }  // for
                if(o.m_DECL_SRCSEC != null)
                {
                    // Trimmed only when the list exists; with no DECL-SRCSEC elements the field
                    // stays null.
                    o.m_DECL_SRCSEC.TrimExcess();
                }

                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "DEF-SRCSEC";


                /*===== Multiple Element DEF-SRCSEC =====*/
                for(;;)
                {
                    // DEF-SRCSEC is '<' plus ten characters. Ten is even, so five 32-bit reads at
                    // offsets 1 through 9 cover the name exactly, and no trailing single-character
                    // term is needed.
                    s.Ensure(12);

                    if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '<' &&
                        *(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) == 'F' &&
                      ((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 1) * 2)) - 0x00450044) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) - 0x002D0046) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 5) * 2)) - 0x00520053) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 7) * 2)) - 0x00530043) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 9) * 2)) - 0x00430045)) == 0 && s.bIsEndOfName(11))
                    {
                        s.m_dwIdx += 11;
                        if(o.m_DEF_SRCSEC == null)
                        {
                            o.m_DEF_SRCSEC = new List<DDX_REF_T>();
                        }

                        // Same dispatch as for DECL-SRCSEC, but each parsed entry goes into
                        // m_DEF_SRCSEC.
                        bool bScanEndTag_DEF_SRCSEC = true;

                        #region xsi-typed singleton hierarchy
                        string sDEF_SRCSEC_Type = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        if (sDEF_SRCSEC_Type == "DDX_REF_T")
                        {
                        o.m_DEF_SRCSEC.Add(
                            DDX_REF_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
                        }
                        // derived classes of DDX_REF_T:
                        else if (sDEF_SRCSEC_Type == "MO_CT_T")
                        {
                        o.m_DEF_SRCSEC.Add(
                            MO_CT_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
                        }
                        else if (sDEF_SRCSEC_Type == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                        {
                        o.m_DEF_SRCSEC.Add(
                            MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
                        }
                        else if (sDEF_SRCSEC_Type == "MO_ACTION-MEMBER-T")
                        {
                        o.m_DEF_SRCSEC.Add(
                            MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
                        }
                        else if (sDEF_SRCSEC_Type == "MO_CNT-ELEM-REF_T")
                        {
                        o.m_DEF_SRCSEC.Add(
                            MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
                        }
                        else if (sDEF_SRCSEC_Type == "MO_IF-ELEM-REF_T")
                        {
                        o.m_DEF_SRCSEC.Add(
                            MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
                        }
                        else if (sDEF_SRCSEC_Type == "MO_CIP-CONFIGURATION_T")
                        {
                        o.m_DEF_SRCSEC.Add(
                            MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
                        }
                        else if (sDEF_SRCSEC_Type == "MO_CONFIGURATION-BASE-VALUE_T")
                        {
                        o.m_DEF_SRCSEC.Add(
                            MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
                        }
                        else if (sDEF_SRCSEC_Type == "MO_CONFIGURATION-VALUE_T")
                        {
                        o.m_DEF_SRCSEC.Add(
                            MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
                        }
                        else if (sDEF_SRCSEC_Type == "MO_CONTAINER-SPECIFIC-VALUE_T")
                        {
                        o.m_DEF_SRCSEC.Add(
                            MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
                        }
                        else if (sDEF_SRCSEC_Type == "MO_DATA-VARIANT-CONFIG_T")
                        {
                        o.m_DEF_SRCSEC.Add(
                            MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
                        }
                        else if (sDEF_SRCSEC_Type == "MO_DATA-VARIANT_T")
                        {
                        o.m_DEF_SRCSEC.Add(
                            MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
                        }
                        else if (sDEF_SRCSEC_Type == "MO_CRITERION-VALUE_T")
                        {
                        o.m_DEF_SRCSEC.Add(
                            MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
                        }
                        else if (sDEF_SRCSEC_Type == "MO_ENUM-TYPE-REF_T")
                        {
                        o.m_DEF_SRCSEC.Add(
                            MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
                        }
                        else if (sDEF_SRCSEC_Type == "CONNECTION-POINT-REF_T")
                        {
                        o.m_DEF_SRCSEC.Add(
                            CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
                        }
                        else if (sDEF_SRCSEC_Type == "RASTER-SETUP_T")
                        {
                        o.m_DEF_SRCSEC.Add(
                            RASTER_SETUP_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
                        }
                        #endregion

                        if(bScanEndTag_DEF_SRCSEC == true)
                        {
                            s.Ensure(13);
                            // Twelve positions, the slash pair plus ten name characters, covered
                            // exactly by six 32-bit reads.
                            if(((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) - 0x002F003C) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 2) * 2)) - 0x00450044) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 4) * 2)) - 0x002D0046) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 6) * 2)) - 0x00520053) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 8) * 2)) - 0x00530043) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 10) * 2)) - 0x00430045)) != 0)
                            {
                                s.SkipUnknownElements("DEF-SRCSEC");
                            }

                            // The cursor moves past the twelve-position closing form; the '>'
                            // after it is then consumed or handed to CloseTag.
                            s.m_dwIdx += 12;
                            if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '>')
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
                        continue;
                    }
                    break;
                }  // for
                if(o.m_DEF_SRCSEC != null)
                {
                    o.m_DEF_SRCSEC.TrimExcess();
                }

                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ACCESS-FREQ";


                /*===== Element ACCESS-FREQ =====*/
                s.Ensure(13);


                // ACCESS-FREQ holds a single DDX_REF_T or subclass object. It is tested once, so
                // only one ACCESS-FREQ is taken at this point. The start form is '<' plus eleven
                // characters, with end-of-name at offset 12.
                if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '<' &&
                    *(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) == 'C' &&
                  (((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 1) * 2)) - 0x00430041) |
                  (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) - 0x00450043) |
                  (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 5) * 2)) - 0x00530053) |
                  (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 7) * 2)) - 0x0046002D) |
                  (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 9) * 2)) - 0x00450052) |
                  (*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 11) * 2)) - 'Q')) == 0) && s.bIsEndOfName(12))
                {
                    s.m_dwIdx += 12;
                    bool bScanEndTag_ACCESS_FREQ = true;

                    #region xsi-typed singleton hierarchy
                    // Resolves the concrete type the same way as in the list sections, but the
                    // result is assigned to the single field instead of being added to a list.
                    string sACCESS_FREQ_Type = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sACCESS_FREQ_Type == "DDX_REF_T")
                    {
                        o.m_ACCESS_FREQ = DDX_REF_T.FromXml(s, out bScanEndTag_ACCESS_FREQ);
                    }
                    // derived classes of DDX_REF_T:
                    else if (sACCESS_FREQ_Type == "MO_CT_T")
                    {
                        o.m_ACCESS_FREQ = MO_CT_T.FromXml(s, out bScanEndTag_ACCESS_FREQ);
                    }
                    else if (sACCESS_FREQ_Type == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                    {
                        o.m_ACCESS_FREQ = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_ACCESS_FREQ);
                    }
                    else if (sACCESS_FREQ_Type == "MO_ACTION-MEMBER-T")
                    {
                        o.m_ACCESS_FREQ = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_ACCESS_FREQ);
                    }
                    else if (sACCESS_FREQ_Type == "MO_CNT-ELEM-REF_T")
                    {
                        o.m_ACCESS_FREQ = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_ACCESS_FREQ);
                    }
                    else if (sACCESS_FREQ_Type == "MO_CIP-CONFIGURATION_T")
                    {
                        o.m_ACCESS_FREQ = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_ACCESS_FREQ);
                    }
                    else if (sACCESS_FREQ_Type == "MO_CONFIGURATION-BASE-VALUE_T")
                    {
                        o.m_ACCESS_FREQ = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_ACCESS_FREQ);
                    }
                    else if (sACCESS_FREQ_Type == "MO_DATA-VARIANT-CONFIG_T")
                    {
                        o.m_ACCESS_FREQ = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_ACCESS_FREQ);
                    }
                    else if (sACCESS_FREQ_Type == "MO_DATA-VARIANT_T")
                    {
                        o.m_ACCESS_FREQ = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_ACCESS_FREQ);
                    }
                    else if (sACCESS_FREQ_Type == "MO_CRITERION-VALUE_T")
                    {
                        o.m_ACCESS_FREQ = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_ACCESS_FREQ);
                    }
                    else if (sACCESS_FREQ_Type == "MO_ENUM-TYPE-REF_T")
                    {
                        o.m_ACCESS_FREQ = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_ACCESS_FREQ);
                    }
                    else if (sACCESS_FREQ_Type == "CONNECTION-POINT-REF_T")
                    {
                        o.m_ACCESS_FREQ = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_ACCESS_FREQ);
                    }
                    else if (sACCESS_FREQ_Type == "RASTER-SETUP_T")
                    {
                        o.m_ACCESS_FREQ = RASTER_SETUP_T.FromXml(s, out bScanEndTag_ACCESS_FREQ);
                    }
                    #endregion

                    // Only an ACCESS-FREQ with content is followed by a closing tag; 13 positions
                    // are compared, with Ensure(14) covering the character after them.
                    if(bScanEndTag_ACCESS_FREQ == true)
                    {
                        s.Ensure(14);
                        if(((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) - 0x002F003C) |
                          (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 2) * 2)) - 0x00430041) |
                          (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 4) * 2)) - 0x00450043) |
                          (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 6) * 2)) - 0x00530053) |
                          (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 8) * 2)) - 0x0046002D) |
                          (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 10) * 2)) - 0x00450052) |
                          (*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 12) * 2)) - 'Q')) != 0)
                        {
                            s.SkipUnknownElements("ACCESS-FREQ");
                        }

                        s.m_dwIdx += 13;
                        if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '>')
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
                s.m_asTagStack[s.m_nTOS] = "REP-MODEL";


                /*===== Element REP-MODEL =====*/
                s.Ensure(11);


                // REP-MODEL uses the same single, typed pattern as ACCESS-FREQ: '<' plus nine name
                // characters, end-of-name at offset 10.
                if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '<' &&
                    *(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) == 'P' &&
                  (((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 1) * 2)) - 0x00450052) |
                  (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) - 0x002D0050) |
                  (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 5) * 2)) - 0x004F004D) |
                  (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 7) * 2)) - 0x00450044) |
                  (*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 9) * 2)) - 'L')) == 0) && s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10;
                    bool bScanEndTag_REP_MODEL = true;

                    #region xsi-typed singleton hierarchy
                    // Type resolution for REP-MODEL; the chosen subclass's FromXml sets
                    // bScanEndTag_REP_MODEL for the closing-tag step below.
                    string sREP_MODEL_Type = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sREP_MODEL_Type == "DDX_REF_T")
                    {
                        o.m_REP_MODEL = DDX_REF_T.FromXml(s, out bScanEndTag_REP_MODEL);
                    }
                    // derived classes of DDX_REF_T:
                    else if (sREP_MODEL_Type == "MO_CT_T")
                    {
                        o.m_REP_MODEL = MO_CT_T.FromXml(s, out bScanEndTag_REP_MODEL);
                    }
                    else if (sREP_MODEL_Type == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                    {
                        o.m_REP_MODEL = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_REP_MODEL);
                    }
                    else if (sREP_MODEL_Type == "MO_ACTION-MEMBER-T")
                    {
                        o.m_REP_MODEL = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_REP_MODEL);
                    }
                    else if (sREP_MODEL_Type == "MO_CNT-ELEM-REF_T")
                    {
                        o.m_REP_MODEL = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_REP_MODEL);
                    }
                    else if (sREP_MODEL_Type == "MO_CIP-CONFIGURATION_T")
                    {
                        o.m_REP_MODEL = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_REP_MODEL);
                    }
                    else if (sREP_MODEL_Type == "MO_CONFIGURATION-BASE-VALUE_T")
                    {
                        o.m_REP_MODEL = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_REP_MODEL);
                    }
                    else if (sREP_MODEL_Type == "MO_DATA-VARIANT-CONFIG_T")
                    {
                        o.m_REP_MODEL = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_REP_MODEL);
                    }
                    else if (sREP_MODEL_Type == "MO_DATA-VARIANT_T")
                    {
                        o.m_REP_MODEL = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_REP_MODEL);
                    }
                    else if (sREP_MODEL_Type == "MO_CRITERION-VALUE_T")
                    {
                        o.m_REP_MODEL = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_REP_MODEL);
                    }
                    else if (sREP_MODEL_Type == "MO_ENUM-TYPE-REF_T")
                    {
                        o.m_REP_MODEL = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_REP_MODEL);
                    }
                    else if (sREP_MODEL_Type == "CONNECTION-POINT-REF_T")
                    {
                        o.m_REP_MODEL = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_REP_MODEL);
                    }
                    else if (sREP_MODEL_Type == "RASTER-SETUP_T")
                    {
                        o.m_REP_MODEL = RASTER_SETUP_T.FromXml(s, out bScanEndTag_REP_MODEL);
                    }
                    #endregion

                    if(bScanEndTag_REP_MODEL == true)
                    {
                        // Eleven compared positions for the closing form, the slash pair plus nine
                        // name characters, with Ensure(12) covering the next character.
                        s.Ensure(12);
                        if(((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) - 0x002F003C) |
                          (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 2) * 2)) - 0x00450052) |
                          (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 4) * 2)) - 0x002D0050) |
                          (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 6) * 2)) - 0x004F004D) |
                          (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 8) * 2)) - 0x00450044) |
                          (*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 10) * 2)) - 'L')) != 0)
                        {
                            s.SkipUnknownElements("REP-MODEL");
                        }

                        s.m_dwIdx += 11;
                        if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '>')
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
                s.m_asTagStack[s.m_nTOS] = "VAR-CRITERION";


                /*===== Multiple Element VAR-CRITERION =====*/
                for(;;)
                {
                    // VAR-CRITERION has the longest name in this class at thirteen characters, so
                    // the start test spans 14 positions, bIsEndOfName gets offset 14, and
                    // Ensure(15) covers it.
                    s.Ensure(15);

                    if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '<' &&
                        *(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) == 'R' &&
                      (((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 1) * 2)) - 0x00410056) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) - 0x002D0052) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 5) * 2)) - 0x00520043) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 7) * 2)) - 0x00540049) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 9) * 2)) - 0x00520045) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 11) * 2)) - 0x004F0049) |
                      (*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 13) * 2)) - 'N')) == 0) && s.bIsEndOfName(14))
                    {
                        s.m_dwIdx += 14;
                        if(o.m_VAR_CRITERION == null)
                        {
                            o.m_VAR_CRITERION = new List<DDX_REF_T>();
                        }

                        bool bScanEndTag_VAR_CRITERION = true;

                        #region xsi-typed singleton hierarchy
                        // Same type dispatch as for the other DDX_REF_T lists; each result is
                        // appended to m_VAR_CRITERION in document order.
                        string sVAR_CRITERION_Type = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        if (sVAR_CRITERION_Type == "DDX_REF_T")
                        {
                        o.m_VAR_CRITERION.Add(
                            DDX_REF_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
                        }
                        // derived classes of DDX_REF_T:
                        else if (sVAR_CRITERION_Type == "MO_CT_T")
                        {
                        o.m_VAR_CRITERION.Add(
                            MO_CT_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
                        }
                        else if (sVAR_CRITERION_Type == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                        {
                        o.m_VAR_CRITERION.Add(
                            MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
                        }
                        else if (sVAR_CRITERION_Type == "MO_ACTION-MEMBER-T")
                        {
                        o.m_VAR_CRITERION.Add(
                            MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
                        }
                        else if (sVAR_CRITERION_Type == "MO_CNT-ELEM-REF_T")
                        {
                        o.m_VAR_CRITERION.Add(
                            MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
                        }
                        else if (sVAR_CRITERION_Type == "MO_IF-ELEM-REF_T")
                        {
                        o.m_VAR_CRITERION.Add(
                            MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
                        }
                        else if (sVAR_CRITERION_Type == "MO_CIP-CONFIGURATION_T")
                        {
                        o.m_VAR_CRITERION.Add(
                            MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
                        }
                        else if (sVAR_CRITERION_Type == "MO_CONFIGURATION-BASE-VALUE_T")
                        {
                        o.m_VAR_CRITERION.Add(
                            MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
                        }
                        else if (sVAR_CRITERION_Type == "MO_CONFIGURATION-VALUE_T")
                        {
                        o.m_VAR_CRITERION.Add(
                            MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
                        }
                        else if (sVAR_CRITERION_Type == "MO_CONTAINER-SPECIFIC-VALUE_T")
                        {
                        o.m_VAR_CRITERION.Add(
                            MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
                        }
                        else if (sVAR_CRITERION_Type == "MO_DATA-VARIANT-CONFIG_T")
                        {
                        o.m_VAR_CRITERION.Add(
                            MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
                        }
                        else if (sVAR_CRITERION_Type == "MO_DATA-VARIANT_T")
                        {
                        o.m_VAR_CRITERION.Add(
                            MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
                        }
                        else if (sVAR_CRITERION_Type == "MO_CRITERION-VALUE_T")
                        {
                        o.m_VAR_CRITERION.Add(
                            MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
                        }
                        else if (sVAR_CRITERION_Type == "MO_ENUM-TYPE-REF_T")
                        {
                        o.m_VAR_CRITERION.Add(
                            MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
                        }
                        else if (sVAR_CRITERION_Type == "CONNECTION-POINT-REF_T")
                        {
                        o.m_VAR_CRITERION.Add(
                            CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
                        }
                        else if (sVAR_CRITERION_Type == "RASTER-SETUP_T")
                        {
                        o.m_VAR_CRITERION.Add(
                            RASTER_SETUP_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
                        }
                        #endregion

                        if(bScanEndTag_VAR_CRITERION == true)
                        {
                            // Fifteen compared positions for the closing form: the slash pair plus
                            // thirteen name characters.
                            s.Ensure(16);
                            if(((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) - 0x002F003C) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 2) * 2)) - 0x00410056) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 4) * 2)) - 0x002D0052) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 6) * 2)) - 0x00520043) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 8) * 2)) - 0x00540049) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 10) * 2)) - 0x00520045) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 12) * 2)) - 0x004F0049) |
                              (*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 14) * 2)) - 'N')) != 0)
                            {
                                s.SkipUnknownElements("VAR-CRITERION");
                            }

                            s.m_dwIdx += 15;
                            if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '>')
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
                        continue;
                    }
                    break;
                }  // for
                if(o.m_VAR_CRITERION != null)
                {
                    // Trimmed only when at least one VAR-CRITERION was read; otherwise the field
                    // stays null.
                    o.m_VAR_CRITERION.TrimExcess();
                }

                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "SYMBOL-LINK";


                /*===== Element SYMBOL-LINK =====*/
                s.Ensure(13);


                // SYMBOL-LINK is '<' plus eleven characters, with end-of-name at offset 12, and it
                // is read only as SW_SYMBOL_LINK_T, without a type lookup.
                if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '<' &&
                    *(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) == 'M' &&
                  (((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 1) * 2)) - 0x00590053) |
                  (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) - 0x0042004D) |
                  (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 5) * 2)) - 0x004C004F) |
                  (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 7) * 2)) - 0x004C002D) |
                  (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 9) * 2)) - 0x004E0049) |
                  (*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 11) * 2)) - 'K')) == 0) && s.bIsEndOfName(12))
                {
                    s.m_dwIdx += 12;
                    o.m_SYMBOL_LINK = SW_SYMBOL_LINK_T.FromXml(s, out bool bScanEndTag_SYMBOL_LINK);
                    if(bScanEndTag_SYMBOL_LINK == true)
                    {
                        s.Ensure(14);
                        if(((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) - 0x002F003C) |
                          (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 2) * 2)) - 0x00590053) |
                          (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 4) * 2)) - 0x0042004D) |
                          (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 6) * 2)) - 0x004C004F) |
                          (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 8) * 2)) - 0x004C002D) |
                          (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 10) * 2)) - 0x004E0049) |
                          (*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 12) * 2)) - 'K')) != 0)
                        {
                            s.SkipUnknownElements("SYMBOL-LINK");
                        }

                        // Thirteen positions for the closing form: the slash pair plus eleven name
                        // characters.
                        s.m_dwIdx += 13;
                        if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '>')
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
                s.m_asTagStack[s.m_nTOS] = "MC-NAME";


                /*===== Element MC-NAME =====*/
                s.Ensure(9);


                // MC-NAME is '<' plus seven characters. The quick single-character test looks at
                // offset 3, which is the hyphen in the name.
                if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '<' &&
                    *(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) == '-' &&
                  (((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 1) * 2)) - 0x0043004D) |
                  (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) - 0x004E002D) |
                  (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 5) * 2)) - 0x004D0041) |
                  (*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 7) * 2)) - 'E')) == 0) && s.bIsEndOfName(8))
                {
                    s.m_dwIdx += 8;

                    s.SkipAttributes();
                    // Text content read after skipping attributes, as for CONF-UNIT and DECL-FILE.
                    o.m_MC_NAME = s.GetString();
                    s.Ensure(10);
                    if(((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) - 0x002F003C) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 2) * 2)) - 0x0043004D) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 4) * 2)) - 0x004E002D) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 6) * 2)) - 0x004D0041) |
                      (*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 8) * 2)) - 'E')) != 0)
                    {
                        s.SkipUnknownElements("MC-NAME");
                    }

                    // Nine positions for the closing form: the slash pair plus seven name
                    // characters.
                    s.m_dwIdx += 9;
                    if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '>')
                    {
                        s.m_dwIdx++;
                    }
                    else
                    {
                        s.CloseTag();
                    }

                    s.SkipWhitespace();
                }

                // Pops the stack entry used by the ordered children. Each of the two choice
                // sections below pushes and pops its own entry.
                s.m_nTOS--;


                /*===== Element ENUM_MEMBER =====*/
                object oENUM_MEMBER = null;

                // oENUM_MEMBER receives the first choice list that ends up non-null. l_MEMBER
                // collects MEMBER elements and stays null when there are none.
                List<SW_COMPLEX_TYPE_MEMBER_T> l_MEMBER = null;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "MEMBER";


                /*===== Multiple Element MEMBER =====*/
                for(;;)
                {
                    // MEMBER elements are read first. An ENUM-MEMBER that comes before any MEMBER
                    // ends this loop at once, without an error, and is handled by the next
                    // section.
                    s.Ensure(8);

                    if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '<' &&
                        *(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) == 'M' &&
                      (((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 1) * 2)) - 0x0045004D) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) - 0x0042004D) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 5) * 2)) - 0x00520045)) == 0) && s.bIsEndOfName(7))
                    {
                        s.m_dwIdx += 7;
                        if(oENUM_MEMBER != null)
                        {
                            throw new XmlScanException(Error.ChoiceMemberAlreadyAssigned, "MEMBER");
                        }
                        else if(l_MEMBER == null)
                        {
                            l_MEMBER = new List<SW_COMPLEX_TYPE_MEMBER_T>();
                        }

                        // Each MEMBER is parsed directly as SW_COMPLEX_TYPE_MEMBER_T, without a
                        // type lookup.
                        l_MEMBER.Add(SW_COMPLEX_TYPE_MEMBER_T.FromXml(s, out bool bScanEndTag_MEMBER));
                        if(bScanEndTag_MEMBER == true)
                        {
                            s.Ensure(9);
                            if(((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) - 0x002F003C) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 2) * 2)) - 0x0045004D) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 4) * 2)) - 0x0042004D) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 6) * 2)) - 0x00520045)) != 0)
                            {
                                s.SkipUnknownElements("MEMBER");
                            }

                            // Eight positions: the slash pair plus the six letters of MEMBER,
                            // matching the three 32-bit reads after the first one.
                            s.m_dwIdx += 8;
                            if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '>')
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
                        continue;
                    }
                    break;
                }  // for
                if(l_MEMBER != null)
                {
                    l_MEMBER.TrimExcess();
                }

                s.m_nTOS--;
                // The member list becomes the chosen value only when at least one MEMBER was read.
                if(l_MEMBER != null)
                {
                    oENUM_MEMBER = l_MEMBER;
                }

                // ENUM-MEMBER elements form the other choice. Example: MEMBER, MEMBER, ENUM-MEMBER
                // throws at the ENUM-MEMBER. ENUM-MEMBER followed by MEMBER succeeds with a
                // one-entry DDX_REF_T list and leaves the cursor on the MEMBER tag for the caller.
                List<DDX_REF_T> l_ENUM_MEMBER = null;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ENUM-MEMBER";


                /*===== Multiple Element ENUM-MEMBER =====*/
                for(;;)
                {
                    s.Ensure(13);

                    if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '<' &&
                        *(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) == 'U' &&
                      (((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 1) * 2)) - 0x004E0045) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 3) * 2)) - 0x004D0055) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 5) * 2)) - 0x004D002D) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 7) * 2)) - 0x004D0045) |
                      (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 9) * 2)) - 0x00450042) |
                      (*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 11) * 2)) - 'R')) == 0) && s.bIsEndOfName(12))
                    {
                        s.m_dwIdx += 12;
                        // The check runs before the element's content is parsed, so the error is
                        // raised at the offending tag.
                        if(oENUM_MEMBER != null)
                        {
                            throw new XmlScanException(Error.ChoiceMemberAlreadyAssigned, "ENUM-MEMBER");
                        }
                        else if(l_ENUM_MEMBER == null)
                        {
                            l_ENUM_MEMBER = new List<DDX_REF_T>();
                        }

                        bool bScanEndTag_ENUM_MEMBER = true;

                        #region xsi-typed singleton hierarchy
                        // Same type dispatch as for the other DDX_REF_T lists, but the entries go
                        // into the local list first and reach m_Choice only through oENUM_MEMBER.
                        string sENUM_MEMBER_Type = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        if (sENUM_MEMBER_Type == "DDX_REF_T")
                        {
                        l_ENUM_MEMBER.Add(
                            DDX_REF_T.FromXml(s, out bScanEndTag_ENUM_MEMBER));
                        }
                        // derived classes of DDX_REF_T:
                        else if (sENUM_MEMBER_Type == "MO_CT_T")
                        {
                        l_ENUM_MEMBER.Add(
                            MO_CT_T.FromXml(s, out bScanEndTag_ENUM_MEMBER));
                        }
                        else if (sENUM_MEMBER_Type == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                        {
                        l_ENUM_MEMBER.Add(
                            MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_ENUM_MEMBER));
                        }
                        else if (sENUM_MEMBER_Type == "MO_ACTION-MEMBER-T")
                        {
                        l_ENUM_MEMBER.Add(
                            MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_ENUM_MEMBER));
                        }
                        else if (sENUM_MEMBER_Type == "MO_CNT-ELEM-REF_T")
                        {
                        l_ENUM_MEMBER.Add(
                            MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_ENUM_MEMBER));
                        }
                        else if (sENUM_MEMBER_Type == "MO_IF-ELEM-REF_T")
                        {
                        l_ENUM_MEMBER.Add(
                            MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTag_ENUM_MEMBER));
                        }
                        else if (sENUM_MEMBER_Type == "MO_CIP-CONFIGURATION_T")
                        {
                        l_ENUM_MEMBER.Add(
                            MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_ENUM_MEMBER));
                        }
                        else if (sENUM_MEMBER_Type == "MO_CONFIGURATION-BASE-VALUE_T")
                        {
                        l_ENUM_MEMBER.Add(
                            MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_ENUM_MEMBER));
                        }
                        else if (sENUM_MEMBER_Type == "MO_CONFIGURATION-VALUE_T")
                        {
                        l_ENUM_MEMBER.Add(
                            MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTag_ENUM_MEMBER));
                        }
                        else if (sENUM_MEMBER_Type == "MO_CONTAINER-SPECIFIC-VALUE_T")
                        {
                        l_ENUM_MEMBER.Add(
                            MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTag_ENUM_MEMBER));
                        }
                        else if (sENUM_MEMBER_Type == "MO_DATA-VARIANT-CONFIG_T")
                        {
                        l_ENUM_MEMBER.Add(
                            MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_ENUM_MEMBER));
                        }
                        else if (sENUM_MEMBER_Type == "MO_DATA-VARIANT_T")
                        {
                        l_ENUM_MEMBER.Add(
                            MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_ENUM_MEMBER));
                        }
                        else if (sENUM_MEMBER_Type == "MO_CRITERION-VALUE_T")
                        {
                        l_ENUM_MEMBER.Add(
                            MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_ENUM_MEMBER));
                        }
                        else if (sENUM_MEMBER_Type == "MO_ENUM-TYPE-REF_T")
                        {
                        l_ENUM_MEMBER.Add(
                            MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_ENUM_MEMBER));
                        }
                        else if (sENUM_MEMBER_Type == "CONNECTION-POINT-REF_T")
                        {
                        l_ENUM_MEMBER.Add(
                            CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_ENUM_MEMBER));
                        }
                        else if (sENUM_MEMBER_Type == "RASTER-SETUP_T")
                        {
                        l_ENUM_MEMBER.Add(
                            RASTER_SETUP_T.FromXml(s, out bScanEndTag_ENUM_MEMBER));
                        }
                        #endregion

                        if(bScanEndTag_ENUM_MEMBER == true)
                        {
                            s.Ensure(14);
                            if(((*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) - 0x002F003C) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 2) * 2)) - 0x004E0045) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 4) * 2)) - 0x004D0055) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 6) * 2)) - 0x004D002D) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 8) * 2)) - 0x004D0045) |
                              (*(UInt32*) ((byte*)s.m_aw + ((s.m_dwIdx + 10) * 2)) - 0x00450042) |
                              (*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 12) * 2)) - 'R')) != 0)
                            {
                                s.SkipUnknownElements("ENUM-MEMBER");
                            }

                            // Thirteen positions: the slash pair plus the eleven name characters.
                            s.m_dwIdx += 13;
                            if(*(char*) ((byte*)s.m_aw + ((s.m_dwIdx + 0) * 2)) == '>')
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
                        continue;
                    }
                    break;
                }  // for
                if(l_ENUM_MEMBER != null)
                {
                    l_ENUM_MEMBER.TrimExcess();
                }

                s.m_nTOS--;
                // Assigned only when the list exists. At this point oENUM_MEMBER can be non-null
                // only from one of the two lists, because any overlap already threw.
                if(l_ENUM_MEMBER != null)
                {
                    oENUM_MEMBER = l_ENUM_MEMBER;
                }



                // Neither list was found. The choice is required, so the parse fails and names the
                // class's XML type.
                if(oENUM_MEMBER == null)
                {
                    throw new XmlScanException(Error.ChoiceNotOptionalInClass, "SW_COMPLEX-TYPE_T");
                }

                // Stored as a plain object. ToXml tells the two list types apart with type tests
                // when writing.
                o.m_Choice = oENUM_MEMBER;


            }




            // The cursor is left after the last child this method recognised, plus any whitespace
            // that follows it, or just past the start tag when the tag is self-closing.
            return (o);
        }
    }   // End of class SW_COMPLEX_TYPE_T


}
