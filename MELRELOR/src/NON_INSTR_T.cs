/*
 * Reads and writes one XML element type whose content is a fixed sequence of children. The
 * sequence is SHORT-NAME, LONG-NAME, DESC, ASAM-SDGS, CHANGE-REQUEST, DATA-DEF-PROPS, ARRAY-PROPS,
 * VISIBILITY and ADDR-INFO, and the element carries an ID attribute. ToXml streams the element
 * through an XmlStreamWriter by reserving capacity and then appending each present child in schema
 * order. FromXml is a hand-rolled scanner over the XmlScanner's UTF-16 buffer: it reads the
 * attributes first and then the children in exactly that order. Each child is delegated to the
 * child type's own FromXml, and the scanner's tag stack tracks which element is expected for error
 * reporting. The write order and the read order must stay identical, or output written here will
 * not parse back.
 */
using System.Collections.Generic;

namespace MELRELOR
{
    /// <summary>
    /// Adds the data-definition, array, visibility and address-info parts to the members inherited
    /// from BASE_T (ID, SHORT-NAME, LONG-NAME, DESC, ASAM-SDGS, CHANGE-REQUEST), which both methods
    /// also read and write.
    /// </summary>
    public class NON_INSTR_T : BASE_T
    {
        /// <summary>
        /// Required on input: FromXml throws if the DATA-DEF-PROPS child is absent, but ToXml
        /// simply omits it when this is null.
        /// </summary>
        protected DATA_DEF_PROPS_T m_DATA_DEF_PROPS;   // complex

        /// <summary>
        /// Optional child; null means no ARRAY-PROPS element is written, and it stays null when the
        /// element is absent on input.
        /// </summary>
        protected ARRAY_PROPS_T m_ARRAY_PROPS;   // complex

        /// <summary>
        /// A value type has no null, so presence is tracked separately in m_VISIBILITYSpecified.
        /// ToXml writes VISIBILITY only when that flag is true, whatever this field holds.
        /// </summary>
        protected VISIBILITY_T m_VISIBILITY;   // enum
        protected bool m_VISIBILITYSpecified;

        /// <summary>
        /// Optional child, written last and read last; null when absent.
        /// </summary>
        protected ADDR_INFO_T m_ADDR_INFO;   // complex

        public DATA_DEF_PROPS_T DATA_DEF_PROPS { get => m_DATA_DEF_PROPS; set => m_DATA_DEF_PROPS = value; }

        public ARRAY_PROPS_T ARRAY_PROPS { get => m_ARRAY_PROPS; set => m_ARRAY_PROPS = value; }

        /// <summary>
        /// Assigning through this property also marks the value as specified, so it will be
        /// serialized even if it equals the enum's default.
        /// </summary>
        public VISIBILITY_T VISIBILITY { get => m_VISIBILITY; set { m_VISIBILITY = value; m_VISIBILITYSpecified = true; } }
        /// <summary>
        /// Setting this to false suppresses the VISIBILITY element in ToXml without clearing the
        /// stored enum value.
        /// </summary>
        public bool VISIBILITYSpecified { get => m_VISIBILITYSpecified; set => m_VISIBILITYSpecified = value; }

        public ADDR_INFO_T ADDR_INFO { get => m_ADDR_INFO; set => m_ADDR_INFO = value; }

        /// <summary>
        /// Serializes this object as an element named sTag. sType is the type name the caller
        /// expects at this position. When it differs from this class's schema type name, an
        /// xsi:type attribute is added so a reader can pick the right class. Children are appended
        /// in the same order FromXml consumes them.
        /// </summary>
        internal override void ToXml( XmlHelper.XmlStreamWriter sbXml, string sTag, string sType )
        {
            // Capacity estimate for the opening tag: the fixed counts cover the punctuation, the
            // optional xsi:type text and the line break, and each ID character is allowed up to 8
            // output characters. For example, a 10-character tag and a 4-character ID reserve
            // 5+10+6+32+11+12 = 76 characters.
            int iLen = 5 + sTag.Length + 6 + (m_ID != null ? m_ID.Length * 8 : 0) + 11 + 12;
            // Ensure is called before the InternalAppend calls, which rely on the space already
            // being reserved.
            sbXml.Ensure((uint)iLen);
            
            sbXml.InternalAppend('<' );
            sbXml.InternalAppend(sTag);
            
            // Only a caller declaring a different type name (for example a base-type slot) gets
            // the xsi:type attribute; writing it unconditionally would add redundant type
            // information.
            if (sType != "NON-INSTR_T")
            {
                sbXml.InternalAppend(" xsi:type=\"NON-INSTR_T\"");
            }
            
            // The ID goes through EncodeAppend rather than InternalAppend so its characters are
            // escaped for an attribute value.
            sbXml.InternalAppend(" ID=\"");
            sbXml.EncodeAppend(m_ID);
            sbXml.InternalAppend('"' );
            
            // Every element written here ends with CR LF after its opening and closing tags.
            sbXml.InternalAppend('>', '\r', '\n');

            // Inherited children are written first, each only when non-null. List entries that are
            // null are skipped, so a list with only null entries produces no elements.
            if (m_SHORT_NAME != null)
            {
                m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
            }

            // Each LONG-NAME list entry becomes its own LONG-NAME element, in list order.
            if (m_LONG_NAME != null)
            {
                foreach (LONG_NAME item in m_LONG_NAME)
                {
                    if (item != null)
                    {
                        item.ToXml(sbXml, "LONG-NAME");
                    }
                }
            }

            if (m_DESC != null)
            {
                foreach (DESC item in m_DESC)
                {
                    if (item != null)
                    {
                        item.ToXml(sbXml, "DESC");
                    }
                }
            }

            if (m_ASAM_SDGS != null)
            {
                m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
            }

            // CHANGE-REQUEST entries are passed DDX_REF_T as the expected type. Entries of a
            // derived class can therefore emit an xsi:type attribute, which FromXml uses to pick
            // the class again.
            if (m_CHANGE_REQUEST != null)
            {
                foreach (DDX_REF_T item in m_CHANGE_REQUEST)
                {
                    if (item != null)
                    {
                        item.ToXml(sbXml, "CHANGE-REQUEST", "DDX_REF_T");
                    }
                }
            }

            // The two complex children of this class follow the inherited ones, matching the read
            // order in FromXml.
            if (m_DATA_DEF_PROPS != null)
            {
                m_DATA_DEF_PROPS.ToXml( sbXml, "DATA-DEF-PROPS");
            }
            if (m_ARRAY_PROPS != null)
            {
                m_ARRAY_PROPS.ToXml( sbXml, "ARRAY-PROPS");
            }

            // The enum is written as its text label from EnumLabels.aVISIBILITY_T, the same table
            // FromXml passes to GetEnumValue, so labels round-trip.
            if (m_VISIBILITYSpecified)
            {
                {
                    sbXml.Append( "<VISIBILITY>" );
                    // Only enum values 0 to 2 are looked up in the label table. Any other numeric
                    // value produces an empty VISIBILITY element.
                    if ((int)m_VISIBILITY < 3)
                    {
                        sbXml.Append( EnumLabels.aVISIBILITY_T[(int)m_VISIBILITY] );
                    }
                    sbXml.Append( "</VISIBILITY>\r\n" );
                }
            }

            if (m_ADDR_INFO != null)
            {
                m_ADDR_INFO.ToXml( sbXml, "ADDR-INFO");
            }

            // Reserves room for the closing tag: 5 covers the angle brackets, the slash and CR LF
            // around the tag name.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend( '<', '/' );
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n' );
        } // NON_INSTR_T.ToXml
        
    
        /// <summary>
        /// Parses one element whose opening tag name has already been consumed by the caller, with
        /// the cursor on the attributes. bScanEndTag tells the caller whether element content and a
        /// closing tag follow (true) or the tag was self-closing (false). In both cases the
        /// returned object carries the parsed ID.
        /// </summary>
        internal static NON_INSTR_T FromXml( XmlHelper.XmlScanner s, out bool bScanEndTag )
        {
            // The object is created up front and filled in as parts are recognized; absent
            // optional parts keep their default null or false values.
            NON_INSTR_T rThis = new NON_INSTR_T();
            unsafe
            {

                // aw is a raw pointer into the scanner's character buffer. After every Ensure and
                // every nested FromXml call, aw and dwIdx are reloaded from the scanner, so each
                // check reads the scanner's current buffer and position.
                char* aw = s.m_aw;
                uint dwIdx;
                // Tracks whether ID has been seen, both to reject a second ID and to enforce that
                // the attribute is present.
                bool bID = false;

                for(;;)
                {
                    // Attribute loop: each pass skips whitespace, then either reads ID, stops at
                    // the end of the tag, or skips one unrecognized attribute.
                    s.SkipWhitespace();
                    // Three characters must be buffered because the ID test reads two characters
                    // through one 32-bit load plus the '=' after them.
                    s.Ensure(3);
                    
                    // m_sCurAttr names the attribute being examined, presumably for the scanner's
                    // error reporting; it is cleared once the attribute loop ends.
                    s.m_sCurAttr = "ID";
                    aw = s.m_aw; dwIdx = s.m_dwIdx;
                    // The 32-bit read compares two UTF-16 characters at once against the attribute
                    // name, and the third character must be '='. An ID written with whitespace
                    // before '=' does not match here and falls through to SkipAttribute.
                    if (*( (uint*)(aw + dwIdx ) ) == 0x00440049 && aw[dwIdx + 2] == (ushort)( '='))
                    {
                        // Moves past the name and '=' so GetAttrString starts at the quoted value.
                        s.m_dwIdx = dwIdx+=3;
                        
                        // A repeated ID attribute is an error rather than a silent overwrite.
                        if (bID)
                        {
                            throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");
                        }
                        rThis.m_ID = s.GetAttrString();
                        bID = true;
                        continue;
                    }

                    // Both '>' and '/>' end the attribute list. The cursor is left on them so the
                    // end-of-tag step below can tell an empty element from one with content.
                    if (aw[dwIdx] == ('>') || ( aw[dwIdx] == ( '/') && aw[dwIdx + 1] == ('>') ))
                    {
                        break;
                    }
                    // Any attribute other than ID is consumed and ignored.
                    s.SkipAttribute();
                    // Continue to the next attribute.
                } // forever attribute loop

                s.m_sCurAttr = null;

                // ID is mandatory. Its absence is reported with this class's schema type name, not
                // with the tag name used in the document.
                if (bID == false)
                {
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "NON-INSTR_T");
                }
                
                // Look for end of tag 
                bScanEndTag = true;
                // A plain '>' means content follows. Anything else ('/>' or trailing characters)
                // is handed to bCloseTag, whose result decides whether content is scanned at all.
                aw = s.m_aw; dwIdx = s.m_dwIdx;
                if (aw[dwIdx] == ('>') )
                {
                    s.m_dwIdx++;
                }
                else
                {
                    bScanEndTag = s.bCloseTag();
                }                

                s.SkipWhitespace();

                // Start expecting elements
                if (bScanEndTag == true)
                {
                    // Child scanning. Each child pushes its name on the tag stack, tests whether
                    // its opening tag is at the cursor, delegates to the child type's FromXml,
                    // then checks and consumes the matching closing tag. The m_nTOS-- and m_nTOS++
                    // pairs between children leave the depth unchanged, so each child name
                    // overwrites the same stack slot.
                    s.m_nTOS++;
                    s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
                    // Twelve characters cover '<', the ten-character name and one more character,
                    // which bIsEndOfName inspects to reject a longer tag name that merely starts
                    // the same way.
                    s.Ensure(12);
                    aw = s.m_aw; dwIdx = s.m_dwIdx;
                    // The tag name is compared two UTF-16 characters per 32-bit load at odd
                    // offsets after '<'. The single character compared at offset 2 is checked
                    // before the 32-bit loads.
                    if (aw[dwIdx] == ( '<' ) && aw[dwIdx + 2] == (ushort)( 'H' )
                        && *( (uint*)(aw + dwIdx + 1 ) ) == 0x00480053
                        && *( (uint*)(aw + dwIdx + 3 ) ) == 0x0052004F
                        && *( (uint*)(aw + dwIdx + 5 ) ) == 0x002D0054
                        && *( (uint*)(aw + dwIdx + 7 ) ) == 0x0041004E
                        && *( (uint*)(aw + dwIdx + 9 ) ) == 0x0045004D
                        && s.bIsEndOfName(11))
                    {
                    	// Advances past '<' and the name so the child's FromXml begins at its
                    	// attributes, the same contract this method has with its own caller.
                    	s.m_dwIdx = dwIdx+=11;
                    	bool bFound_SHORT_NAME;
                        rThis.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml( s, out bFound_SHORT_NAME );
                        // When the child reported content and a closing tag, that closing tag is
                        // checked here. A self-closing child needs only the whitespace skip.
                        if (bFound_SHORT_NAME == true)
                        {
                            // Thirteen characters cover '</', the ten-character name and the
                            // following character, which is examined as '>' after the advance
                            // below.
                            s.Ensure(13);
                            aw = s.m_aw; dwIdx = s.m_dwIdx;
                            if (!( *( (uint*)(aw + dwIdx ) ) == 0x002F003C
                                && *( (uint*)(aw + dwIdx + 2 ) ) == 0x00480053
                                && *( (uint*)(aw + dwIdx + 4 ) ) == 0x0052004F
                                && *( (uint*)(aw + dwIdx + 6 ) ) == 0x002D0054
                                && *( (uint*)(aw + dwIdx + 8 ) ) == 0x0041004E
                                && *( (uint*)(aw + dwIdx + 10 ) ) == 0x0045004D))
                            {
                                // If the expected closing tag is not at the cursor,
                                // SkipUnknownElements is called with the element name to consume
                                // the unexpected content first.
                                s.SkipUnknownElements("SHORT-NAME");
                            }

                            // Steps over '</' and the name; the next character should be '>' or
                            // something CloseTag handles.
                            s.m_dwIdx += 12;
                            
                            // Look for end of tag 
                            aw = s.m_aw; dwIdx = s.m_dwIdx;
                            // A directly following '>' is consumed inline; otherwise CloseTag
                            // deals with whatever sits before it.
                            if (aw[dwIdx] == ('>') )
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
                        // SHORT-NAME is required: an element with content but no SHORT-NAME as its
                        // first child fails here.
                        throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "SHORT-NAME");
                    }
                    // Pop the previous child name and push the next in the same slot; the stack
                    // depth seen by nested calls stays one above the caller's.
                    s.m_nTOS--;
                    s.m_nTOS++;
                    s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
                    // LONG-NAME may repeat. The loop reads consecutive LONG-NAME elements and
                    // stops at the first tag that is not one, leaving the cursor there for the
                    // next child test.
                    for(;;)
                    {
                        // Eleven characters cover '<', the nine-character name and the character
                        // checked by bIsEndOfName(10).
                        s.Ensure(11);
                        aw = s.m_aw; dwIdx = s.m_dwIdx;
                        if (!( aw[dwIdx] == ( '<' ) && aw[dwIdx + 2] == (ushort)( 'O' )
                            && *( (uint*)(aw + dwIdx + 1 ) ) == 0x004F004C
                            && *( (uint*)(aw + dwIdx + 3 ) ) == 0x0047004E
                            && *( (uint*)(aw + dwIdx + 5 ) ) == 0x004E002D
                            && *( (uint*)(aw + dwIdx + 7 ) ) == 0x004D0041
                            && aw[dwIdx + 9] == (ushort)( 'E' )
                            && s.bIsEndOfName(10)))
                        {
                            break;
                        }
                        
                        s.m_dwIdx = dwIdx+=10;
                        // The list is created only when at least one element is found, so
                        // m_LONG_NAME stays null rather than empty when there are none.
                        if (rThis.m_LONG_NAME == null)
                        {
                            rThis.m_LONG_NAME = new List<MELRELOR.LONG_NAME>();
                        }
                        bool bFound_LONG_NAME;
                        // The child's result is added even when it was self-closing; bFound only
                        // controls whether a closing tag is expected.
                        rThis.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml( s, out bFound_LONG_NAME ));
                        if (bFound_LONG_NAME == true)
                        {
                            // Twelve characters cover '</', the nine-character name and the
                            // character after it; the cursor then advances by 11.
                            s.Ensure(12);
                            aw = s.m_aw; dwIdx = s.m_dwIdx;
                            if (!( *( (uint*)(aw + dwIdx ) ) == 0x002F003C
                                && *( (uint*)(aw + dwIdx + 2 ) ) == 0x004F004C
                                && *( (uint*)(aw + dwIdx + 4 ) ) == 0x0047004E
                                && *( (uint*)(aw + dwIdx + 6 ) ) == 0x004E002D
                                && *( (uint*)(aw + dwIdx + 8 ) ) == 0x004D0041
                                && aw[dwIdx + 10] == (ushort)( 'E' )))
                            {
                                s.SkipUnknownElements("LONG-NAME");
                            }

                            s.m_dwIdx += 11;
                            
                            // Look for end of tag 
                            aw = s.m_aw; dwIdx = s.m_dwIdx;
                            if (aw[dwIdx] == ('>') )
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
                    } // forever LONG_NAME loop

                    // Shrinks the list's capacity to its count once no more entries can be added.
                    if( rThis.m_LONG_NAME != null )
                    {
                        rThis.m_LONG_NAME.TrimExcess();
                    }

                    s.m_nTOS--;
                    s.m_nTOS++;
                    s.m_asTagStack[s.m_nTOS] = "DESC";
                    // DESC is read with the same repeat pattern as LONG-NAME; the short name needs
                    // only six buffered characters for the opening test and seven for the closing
                    // test.
                    for(;;)
                    {
                        s.Ensure(6);
                        aw = s.m_aw; dwIdx = s.m_dwIdx;
                        if (!( aw[dwIdx] == ( '<' ) && aw[dwIdx + 2] == (ushort)( 'E' )
                            && *( (uint*)(aw + dwIdx + 1 ) ) == 0x00450044
                            && *( (uint*)(aw + dwIdx + 3 ) ) == 0x00430053
                            && s.bIsEndOfName(5)))
                        {
                            break;
                        }
                        
                        s.m_dwIdx = dwIdx+=5;
                        if (rThis.m_DESC == null)
                        {
                            rThis.m_DESC = new List<MELRELOR.DESC>();
                        }
                        bool bFound_DESC;
                        // Each DESC is appended in document order, which ToXml reproduces.
                        rThis.m_DESC.Add(MELRELOR.DESC.FromXml( s, out bFound_DESC ));
                        if (bFound_DESC == true)
                        {
                            s.Ensure(7);
                            aw = s.m_aw; dwIdx = s.m_dwIdx;
                            if (!( *( (uint*)(aw + dwIdx ) ) == 0x002F003C
                                && *( (uint*)(aw + dwIdx + 2 ) ) == 0x00450044
                                && *( (uint*)(aw + dwIdx + 4 ) ) == 0x00430053))
                            {
                                s.SkipUnknownElements("DESC");
                            }

                            s.m_dwIdx += 6;
                            
                            // Look for end of tag 
                            aw = s.m_aw; dwIdx = s.m_dwIdx;
                            if (aw[dwIdx] == ('>') )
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
                    } // forever DESC loop

                    if( rThis.m_DESC != null )
                    {
                        rThis.m_DESC.TrimExcess();
                    }

                    // ASAM-SDGS is optional and single: no exception when absent, and m_ASAM_SDGS
                    // stays null.
                    s.m_nTOS--;
                    s.m_nTOS++;
                    s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
                    // Eleven characters cover '<', the nine-character name and the end-of-name
                    // check at offset 10.
                    s.Ensure(11);
                    aw = s.m_aw; dwIdx = s.m_dwIdx;
                    if (aw[dwIdx] == ( '<' ) && aw[dwIdx + 2] == (ushort)( 'S' )
                        && *( (uint*)(aw + dwIdx + 1 ) ) == 0x00530041
                        && *( (uint*)(aw + dwIdx + 3 ) ) == 0x004D0041
                        && *( (uint*)(aw + dwIdx + 5 ) ) == 0x0053002D
                        && *( (uint*)(aw + dwIdx + 7 ) ) == 0x00470044
                        && aw[dwIdx + 9] == (ushort)( 'S' )
                        && s.bIsEndOfName(10))
                    {
                    	s.m_dwIdx = dwIdx+=10;
                    	bool bFound_ASAM_SDGS;
                        // As with the other single children, the child parser consumes its own
                        // attributes and content; this method consumes only its closing tag.
                        rThis.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml( s, out bFound_ASAM_SDGS );
                        if (bFound_ASAM_SDGS == true)
                        {
                            s.Ensure(12);
                            aw = s.m_aw; dwIdx = s.m_dwIdx;
                            if (!( *( (uint*)(aw + dwIdx ) ) == 0x002F003C
                                && *( (uint*)(aw + dwIdx + 2 ) ) == 0x00530041
                                && *( (uint*)(aw + dwIdx + 4 ) ) == 0x004D0041
                                && *( (uint*)(aw + dwIdx + 6 ) ) == 0x0053002D
                                && *( (uint*)(aw + dwIdx + 8 ) ) == 0x00470044
                                && aw[dwIdx + 10] == (ushort)( 'S' )))
                            {
                                s.SkipUnknownElements("ASAM-SDGS");
                            }

                            s.m_dwIdx += 11;
                            
                            // Look for end of tag 
                            aw = s.m_aw; dwIdx = s.m_dwIdx;
                            if (aw[dwIdx] == ('>') )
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
                    // CHANGE-REQUEST repeats, and each occurrence may be a DDX_REF_T or one of
                    // several other classes chosen by the element's declared type.
                    s.m_nTOS--;
                    s.m_nTOS++;
                    s.m_asTagStack[s.m_nTOS] = "CHANGE-REQUEST";
                    for(;;)
                    {
                        s.Ensure(16); // Length of first tag
                        aw = s.m_aw; dwIdx = s.m_dwIdx;
                        if (!( aw[dwIdx] == ( '<' ) && aw[dwIdx + 2] == (ushort)( 'H' )
                            && *( (uint*)(aw + dwIdx + 1 ) ) == 0x00480043
                            && *( (uint*)(aw + dwIdx + 3 ) ) == 0x004E0041
                            && *( (uint*)(aw + dwIdx + 5 ) ) == 0x00450047
                            && *( (uint*)(aw + dwIdx + 7 ) ) == 0x0052002D
                            && *( (uint*)(aw + dwIdx + 9 ) ) == 0x00510045
                            && *( (uint*)(aw + dwIdx + 11 ) ) == 0x00450055
                            && *( (uint*)(aw + dwIdx + 13 ) ) == 0x00540053
                            && s.bIsEndOfName(15)))
                        {
                            break;
                        }
                        
                        // Advances past '<' and the fourteen-character name before GetXmlType
                        // inspects the attributes for a type declaration.
                        s.m_dwIdx = dwIdx+=15;
                        if (rThis.m_CHANGE_REQUEST == null)
                        {
                            rThis.m_CHANGE_REQUEST = new List<MELRELOR.DDX_REF_T>();
                        }
                        // bFound starts true because the FromXml chosen below sets it. If the
                        // returned type name matches none of the branches, nothing is added and
                        // the closing tag is still expected.
                        bool bFound_CHANGE_REQUEST = true;
                        // GetXmlType resolves the element's type name against the allowed names in
                        // TypeArrays.aTypesDDX_REF_T, with DDX_REF_T as the default. The result
                        // selects which class parses the element.
                        string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        // The branch strings use the hyphenated schema names while the classes use
                        // underscores, so a new allowed type needs both an entry in the type array
                        // and a branch here.
                        if (sType == "DDX_REF_T")
                        {
                            rThis.m_CHANGE_REQUEST.Add(MELRELOR.DDX_REF_T.FromXml( s, out bFound_CHANGE_REQUEST));
                        }
                        else if(sType == "MO_CT_T")
                        {
                            rThis.m_CHANGE_REQUEST.Add(MO_CT_T.FromXml( s, out bFound_CHANGE_REQUEST ));
                        }
                        else if(sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                        {
                            rThis.m_CHANGE_REQUEST.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml( s, out bFound_CHANGE_REQUEST ));
                        }
                        else if(sType == "MO_ACTION-MEMBER-T")
                        {
                            rThis.m_CHANGE_REQUEST.Add(MO_ACTION_MEMBER_T.FromXml( s, out bFound_CHANGE_REQUEST ));
                        }
                        else if(sType == "MO_CNT-ELEM-REF_T")
                        {
                            rThis.m_CHANGE_REQUEST.Add(MO_CNT_ELEM_REF_T.FromXml( s, out bFound_CHANGE_REQUEST ));
                        }
                        else if(sType == "MO_IF-ELEM-REF_T")
                        {
                            rThis.m_CHANGE_REQUEST.Add(MO_IF_ELEM_REF_T.FromXml( s, out bFound_CHANGE_REQUEST ));
                        }
                        else if(sType == "MO_CIP-CONFIGURATION_T")
                        {
                            rThis.m_CHANGE_REQUEST.Add(MO_CIP_CONFIGURATION_T.FromXml( s, out bFound_CHANGE_REQUEST ));
                        }
                        else if(sType == "MO_CONFIGURATION-BASE-VALUE_T")
                        {
                            rThis.m_CHANGE_REQUEST.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml( s, out bFound_CHANGE_REQUEST ));
                        }
                        else if(sType == "MO_CONFIGURATION-VALUE_T")
                        {
                            rThis.m_CHANGE_REQUEST.Add(MO_CONFIGURATION_VALUE_T.FromXml( s, out bFound_CHANGE_REQUEST ));
                        }
                        else if(sType == "MO_CONTAINER-SPECIFIC-VALUE_T")
                        {
                            rThis.m_CHANGE_REQUEST.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml( s, out bFound_CHANGE_REQUEST ));
                        }
                        else if(sType == "MO_DATA-VARIANT-CONFIG_T")
                        {
                            rThis.m_CHANGE_REQUEST.Add(MO_DATA_VARIANT_CONFIG_T.FromXml( s, out bFound_CHANGE_REQUEST ));
                        }
                        else if(sType == "MO_DATA-VARIANT_T")
                        {
                            rThis.m_CHANGE_REQUEST.Add(MO_DATA_VARIANT_T.FromXml( s, out bFound_CHANGE_REQUEST ));
                        }
                        else if(sType == "MO_CRITERION-VALUE_T")
                        {
                            rThis.m_CHANGE_REQUEST.Add(MO_CRITERION_VALUE_T.FromXml( s, out bFound_CHANGE_REQUEST ));
                        }
                        else if(sType == "MO_ENUM-TYPE-REF_T")
                        {
                            rThis.m_CHANGE_REQUEST.Add(MO_ENUM_TYPE_REF_T.FromXml( s, out bFound_CHANGE_REQUEST ));
                        }
                        else if(sType == "CONNECTION-POINT-REF_T")
                        {
                            rThis.m_CHANGE_REQUEST.Add(CONNECTION_POINT_REF_T.FromXml( s, out bFound_CHANGE_REQUEST ));
                        }
                        else if(sType == "RASTER-SETUP_T")
                        {
                            rThis.m_CHANGE_REQUEST.Add(RASTER_SETUP_T.FromXml( s, out bFound_CHANGE_REQUEST ));
                        }
                        // The closing tag is checked the same way for every chosen class, since
                        // the element name is the same whatever its declared type.
                        if (bFound_CHANGE_REQUEST == true)
                        {
                            // Seventeen characters cover '</', the fourteen-character name and the
                            // following character; the cursor then advances by 16.
                            s.Ensure(17);
                            aw = s.m_aw; dwIdx = s.m_dwIdx;
                            if (!( *( (uint*)(aw + dwIdx ) ) == 0x002F003C
                                && *( (uint*)(aw + dwIdx + 2 ) ) == 0x00480043
                                && *( (uint*)(aw + dwIdx + 4 ) ) == 0x004E0041
                                && *( (uint*)(aw + dwIdx + 6 ) ) == 0x00450047
                                && *( (uint*)(aw + dwIdx + 8 ) ) == 0x0052002D
                                && *( (uint*)(aw + dwIdx + 10 ) ) == 0x00510045
                                && *( (uint*)(aw + dwIdx + 12 ) ) == 0x00450055
                                && *( (uint*)(aw + dwIdx + 14 ) ) == 0x00540053))
                            {
                                s.SkipUnknownElements("CHANGE-REQUEST");
                            }

                            s.m_dwIdx += 16;
                            
                            // Look for end of tag 
                            aw = s.m_aw; dwIdx = s.m_dwIdx;
                            if (aw[dwIdx] == ('>') )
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
                    } // forever CHANGE_REQUEST loop

                    // Trims the polymorphic list once the run of CHANGE-REQUEST elements has
                    // ended.
                    if( rThis.m_CHANGE_REQUEST != null )
                    {
                        rThis.m_CHANGE_REQUEST.TrimExcess();
                    }

                    s.m_nTOS--;
                    s.m_nTOS++;
                    s.m_asTagStack[s.m_nTOS] = "DATA-DEF-PROPS";
                    // Sixteen characters cover '<', the fourteen-character name and the
                    // end-of-name check at offset 15.
                    s.Ensure(16);
                    aw = s.m_aw; dwIdx = s.m_dwIdx;
                    if (aw[dwIdx] == ( '<' ) && aw[dwIdx + 2] == (ushort)( 'A' )
                        && *( (uint*)(aw + dwIdx + 1 ) ) == 0x00410044
                        && *( (uint*)(aw + dwIdx + 3 ) ) == 0x00410054
                        && *( (uint*)(aw + dwIdx + 5 ) ) == 0x0044002D
                        && *( (uint*)(aw + dwIdx + 7 ) ) == 0x00460045
                        && *( (uint*)(aw + dwIdx + 9 ) ) == 0x0050002D
                        && *( (uint*)(aw + dwIdx + 11 ) ) == 0x004F0052
                        && *( (uint*)(aw + dwIdx + 13 ) ) == 0x00530050
                        && s.bIsEndOfName(15))
                    {
                    	s.m_dwIdx = dwIdx+=15;
                    	bool bFound_DATA_DEF_PROPS;
                        // DATA-DEF-PROPS is the second required child; its absence throws at the
                        // else branch below.
                        rThis.m_DATA_DEF_PROPS = DATA_DEF_PROPS_T.FromXml( s, out bFound_DATA_DEF_PROPS );
                        if (bFound_DATA_DEF_PROPS == true)
                        {
                            s.Ensure(17);
                            aw = s.m_aw; dwIdx = s.m_dwIdx;
                            if (!( *( (uint*)(aw + dwIdx ) ) == 0x002F003C
                                && *( (uint*)(aw + dwIdx + 2 ) ) == 0x00410044
                                && *( (uint*)(aw + dwIdx + 4 ) ) == 0x00410054
                                && *( (uint*)(aw + dwIdx + 6 ) ) == 0x0044002D
                                && *( (uint*)(aw + dwIdx + 8 ) ) == 0x00460045
                                && *( (uint*)(aw + dwIdx + 10 ) ) == 0x0050002D
                                && *( (uint*)(aw + dwIdx + 12 ) ) == 0x004F0052
                                && *( (uint*)(aw + dwIdx + 14 ) ) == 0x00530050))
                            {
                                s.SkipUnknownElements("DATA-DEF-PROPS");
                            }

                            s.m_dwIdx += 16;
                            
                            // Look for end of tag 
                            aw = s.m_aw; dwIdx = s.m_dwIdx;
                            if (aw[dwIdx] == ('>') )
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
                        // Reaching this point means the optional elements before it were absent or
                        // already consumed and the next tag is something else, so the element is
                        // rejected.
                        throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "DATA-DEF-PROPS");
                    }
                    s.m_nTOS--;
                    s.m_nTOS++;
                    s.m_asTagStack[s.m_nTOS] = "ARRAY-PROPS";
                    // ARRAY-PROPS is optional; thirteen characters cover '<', the eleven-character
                    // name and the end-of-name check at offset 12.
                    s.Ensure(13);
                    aw = s.m_aw; dwIdx = s.m_dwIdx;
                    if (aw[dwIdx] == ( '<' ) && aw[dwIdx + 2] == (ushort)( 'R' )
                        && *( (uint*)(aw + dwIdx + 1 ) ) == 0x00520041
                        && *( (uint*)(aw + dwIdx + 3 ) ) == 0x00410052
                        && *( (uint*)(aw + dwIdx + 5 ) ) == 0x002D0059
                        && *( (uint*)(aw + dwIdx + 7 ) ) == 0x00520050
                        && *( (uint*)(aw + dwIdx + 9 ) ) == 0x0050004F
                        && aw[dwIdx + 11] == (ushort)( 'S' )
                        && s.bIsEndOfName(12))
                    {
                    	s.m_dwIdx = dwIdx+=12;
                    	bool bFound_ARRAY_PROPS;
                        // The result is stored directly; a self-closing ARRAY-PROPS still yields
                        // whatever object its FromXml returns.
                        rThis.m_ARRAY_PROPS = ARRAY_PROPS_T.FromXml( s, out bFound_ARRAY_PROPS );
                        if (bFound_ARRAY_PROPS == true)
                        {
                            s.Ensure(14);
                            aw = s.m_aw; dwIdx = s.m_dwIdx;
                            if (!( *( (uint*)(aw + dwIdx ) ) == 0x002F003C
                                && *( (uint*)(aw + dwIdx + 2 ) ) == 0x00520041
                                && *( (uint*)(aw + dwIdx + 4 ) ) == 0x00410052
                                && *( (uint*)(aw + dwIdx + 6 ) ) == 0x002D0059
                                && *( (uint*)(aw + dwIdx + 8 ) ) == 0x00520050
                                && *( (uint*)(aw + dwIdx + 10 ) ) == 0x0050004F
                                && aw[dwIdx + 12] == (ushort)( 'S' )))
                            {
                                s.SkipUnknownElements("ARRAY-PROPS");
                            }

                            s.m_dwIdx += 13;
                            
                            // Look for end of tag 
                            aw = s.m_aw; dwIdx = s.m_dwIdx;
                            if (aw[dwIdx] == ('>') )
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
                    s.m_asTagStack[s.m_nTOS] = "VISIBILITY";
                    // VISIBILITY is a simple-content element, so it is parsed inline rather than
                    // by a child class.
                    s.Ensure(12);
                    aw = s.m_aw; dwIdx = s.m_dwIdx;
                    if (aw[dwIdx] == ( '<' ) && aw[dwIdx + 2] == (ushort)( 'I' )
                        && *( (uint*)(aw + dwIdx + 1 ) ) == 0x00490056
                        && *( (uint*)(aw + dwIdx + 3 ) ) == 0x00490053
                        && *( (uint*)(aw + dwIdx + 5 ) ) == 0x00490042
                        && *( (uint*)(aw + dwIdx + 7 ) ) == 0x0049004C
                        && *( (uint*)(aw + dwIdx + 9 ) ) == 0x00590054
                        && s.bIsEndOfName(11))
                    {
                    	s.m_dwIdx = dwIdx+=11;
                        // Attributes on VISIBILITY are ignored; the cursor is moved to its text
                        // content.
                        s.SkipAttributes();
                    	// GetEnumValue maps the text to a position in the same label table ToXml
                    	// uses for writing, and that position is cast to the enum.
                    	rThis.m_VISIBILITY = (VISIBILITY_T)s.GetEnumValue(EnumLabels.aVISIBILITY_T);
                        // Marked as specified so a value read from XML is written back even if it
                        // equals the enum default.
                        rThis.m_VISIBILITYSpecified = true;
                        s.Ensure(13);
                        aw = s.m_aw; dwIdx = s.m_dwIdx;
                        if (!( *( (uint*)(aw + dwIdx ) ) == 0x002F003C
                            && *( (uint*)(aw + dwIdx + 2 ) ) == 0x00490056
                            && *( (uint*)(aw + dwIdx + 4 ) ) == 0x00490053
                            && *( (uint*)(aw + dwIdx + 6 ) ) == 0x00490042
                            && *( (uint*)(aw + dwIdx + 8 ) ) == 0x0049004C
                            && *( (uint*)(aw + dwIdx + 10 ) ) == 0x00590054))
                        {
                            s.SkipUnknownElements("VISIBILITY");
                        }

                        // Twelve characters cover '</' and the ten-character name, after which '>'
                        // or CloseTag finishes the tag. VISIBILITY has no self-closing case
                        // because its text was already read.
                        s.m_dwIdx += 12;
                        
                        // Look for end of tag 
                        aw = s.m_aw; dwIdx = s.m_dwIdx;
                        if (aw[dwIdx] == ('>') )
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
                    s.m_asTagStack[s.m_nTOS] = "ADDR-INFO";
                    // ADDR-INFO is the last optional child; eleven characters cover '<', the
                    // nine-character name and the end-of-name check.
                    s.Ensure(11);
                    aw = s.m_aw; dwIdx = s.m_dwIdx;
                    if (aw[dwIdx] == ( '<' ) && aw[dwIdx + 2] == (ushort)( 'D' )
                        && *( (uint*)(aw + dwIdx + 1 ) ) == 0x00440041
                        && *( (uint*)(aw + dwIdx + 3 ) ) == 0x00520044
                        && *( (uint*)(aw + dwIdx + 5 ) ) == 0x0049002D
                        && *( (uint*)(aw + dwIdx + 7 ) ) == 0x0046004E
                        && aw[dwIdx + 9] == (ushort)( 'O' )
                        && s.bIsEndOfName(10))
                    {
                    	s.m_dwIdx = dwIdx+=10;
                    	bool bFound_ADDR_INFO;
                        // Anything left after ADDR-INFO is not consumed here; it is up to the
                        // caller, which expects this element's closing tag next.
                        rThis.m_ADDR_INFO = ADDR_INFO_T.FromXml( s, out bFound_ADDR_INFO );
                        if (bFound_ADDR_INFO == true)
                        {
                            s.Ensure(12);
                            aw = s.m_aw; dwIdx = s.m_dwIdx;
                            if (!( *( (uint*)(aw + dwIdx ) ) == 0x002F003C
                                && *( (uint*)(aw + dwIdx + 2 ) ) == 0x00440041
                                && *( (uint*)(aw + dwIdx + 4 ) ) == 0x00520044
                                && *( (uint*)(aw + dwIdx + 6 ) ) == 0x0049002D
                                && *( (uint*)(aw + dwIdx + 8 ) ) == 0x0046004E
                                && aw[dwIdx + 10] == (ushort)( 'O' )))
                            {
                                s.SkipUnknownElements("ADDR-INFO");
                            }

                            s.m_dwIdx += 11;
                            
                            // Look for end of tag 
                            aw = s.m_aw; dwIdx = s.m_dwIdx;
                            if (aw[dwIdx] == ('>') )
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
                    // Pops the last child name, restoring the tag stack depth the caller had on
                    // entry.
                    s.m_nTOS--;
                }
            }
            // For a self-closing element the returned object holds only the ID and defaults, and
            // bScanEndTag tells the caller not to look for a closing tag.
            return rThis;
        } // NON-INSTR_T.FromXml
    }
}
