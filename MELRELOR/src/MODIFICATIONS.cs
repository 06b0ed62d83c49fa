namespace MELRELOR
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public class MODIFICATIONS {
        
        protected System.Collections.Generic.List<MODIFICATION> m_MODIFICATION;

        /// <remarks/>
        public List<MODIFICATION> MODIFICATION
        {
            get
            {
                return this.m_MODIFICATION;
            }
            set
            {
                this.m_MODIFICATION = value;
            }
        }


        //---------------------------------------------------------------
        //
        // [METHOD]: ToXml
        //
        // [PURPOSE]: Generate the XML string for this element.
        //
        // [ARGUMENTS]: 
        //    sbXml = The string buffer we're going to append to.
        //    sTag = Usually this will be the name of the element, but some
        //    elements are "reused" so sometimes it will be some other name.
        //
        // Return = void
        //---------------------------------------------------------------

        internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
        {
            if (m_MODIFICATION == null || m_MODIFICATION.Count == 0)
            {
                sbXml.Ensure((uint)(5 + sTag.Length));
                sbXml.InternalAppend('<');
                sbXml.InternalAppend(sTag);
                sbXml.InternalAppend('/', '>', '\r', '\n');
                return;
            }
            // Five covers the longer closing tag as well: '<', '/', the tag, '>', CR and LF add up
            // to the tag length plus 5.
            uint capacity = (uint)(5 + sTag.Length);
            sbXml.Ensure(capacity);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>',
                                 '\r',
                                 '\n');

            // Null items are skipped.
            if (m_MODIFICATION != null)
            {
                foreach (MODIFICATION item in m_MODIFICATION)
                {
                    if (item != null)
                    {
                        item.ToXml(sbXml,
                                   "MODIFICATION");
                    }
                }
            }
           
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<',
                                 '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>',
                                 '\r',
                                 '\n');

        }  //  End of method ToXml()


        //---------------------------------------------------------------
        //
        // [METHOD]: FromXml
        //
        // [PURPOSE]: Parse this element and its MODIFICATION child
        //            elements.
        //
        // [ARGUMENTS]: 
        //            scan = XmlScanner class that contains the XML text
        //                   we're parsing.
        //            bScanEndTag = Out arguement.  Since this is a 
        //                   complex type, and we reuse the program for 
        //                   everything, we need to report back whether 
        //                   this is a single tag element (like <FILING/>) 
        //                   or something with more to parse like 
        //                   <FILING>. If so, we have to deal with 
        //                   scanning the end tag at the top of the 
        //                   program that instigated this call. 
        //
        // Return = New instance of class MODIFICATIONS.
        //
        // bScanEndTag, used to communicate info back to the
        // caller about how to scan the end tag.
        //
        //---------------------------------------------------------------

        internal static unsafe MODIFICATIONS FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            MODIFICATIONS result = new MODIFICATIONS();
            // This stays true unless the attribute scan finds a self-closing tag such as
            // <MODIFICATIONS/>.
            bScanEndTag = true;

            // The basic problem is to handle <ELEMENT ...> and <ELEMENT/> correctly.
            
            if (s.m_aw[s.m_dwIdx] == '>')
            {
                // Fast track common case of no attributes.
                ++s.m_dwIdx;
            }
            else
            { 
                // Attributes.                
                bScanEndTag = s.bSkipAttributesAndCloseTag();
            }

            // DANGER - Fall through and get the actual element value here if one exists.
            s.SkipWhitespace();
            // A self-closing element skips the loop below. It returns with a null list and is not
            // rejected as empty.
            if (bScanEndTag)
            {
                // Pushed here and popped before returning. The exception thrown below leaves this
                // entry on the stack.
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "MODIFICATION";
                

                // This is required, potentially an array.
                for ( ; ; )
                {
                    // Fourteen characters cover '<', the 12-letter name and the one character
                    // after it, which bIsEndOfName(13) inspects. Each UInt32 read compares two
                    // UTF-16 characters at once, and the single 'M' test turns most other tags
                    // away before the wider compare.
                    s.Ensure(14);
                    // Any tag that is not exactly MODIFICATION ends the loop, and so does a longer
                    // name sharing this prefix.
                    if (s.m_aw[s.m_dwIdx] != '<' ||
                        s.m_aw[s.m_dwIdx + 1u] != 'M' ||
                        0 != ((*(UInt32*)&s.m_aw[s.m_dwIdx + 1u]) ^ 0x004F004D /* MO */ | 
                              (*(UInt32*)&s.m_aw[s.m_dwIdx + 3u]) ^ 0x00490044 /* DI */ |
                              (*(UInt32*)&s.m_aw[s.m_dwIdx + 5u]) ^ 0x00490046 /* FI */ |
                              (*(UInt32*)&s.m_aw[s.m_dwIdx + 7u]) ^ 0x00410043 /* CA */ |
                              (*(UInt32*)&s.m_aw[s.m_dwIdx + 9u]) ^ 0x00490054 /* TI */ |
                              (*(UInt32*)&s.m_aw[s.m_dwIdx + 11u]) ^ 0x004E004F /* ON */) ||
                        !s.bIsEndOfName(13)) 
                        break;
                    
		            // This moves past '<' and the name, so the child parser starts at its
		            // attributes or its '>'.
		            s.m_dwIdx += 13;
                    if (result.m_MODIFICATION == null)
                    {
                        result.m_MODIFICATION = new List<MODIFICATION>();
                    }
                    bool bChildScanEndTag;
                    result.m_MODIFICATION.Add(MELRELOR.MODIFICATION.FromXml(s, out bChildScanEndTag));

                    // The end tag is scanned here only when the child was not self-closing.
                    // Otherwise only whitespace is skipped.
                    if (bChildScanEndTag)
                    {
                        // Fifteen characters hold "</MODIFICATION" (14) plus the next character,
                        // which is tested for '>' below.
                        s.Ensure(15);
                        if (0 != ((*(UInt32*)&s.m_aw[s.m_dwIdx]) ^ 0x002F003C /* </ */ | 
                                  (*(UInt32*)&s.m_aw[s.m_dwIdx + 2u]) ^ 0x004F004D /* MO */ | 
                                  (*(UInt32*)&s.m_aw[s.m_dwIdx + 4u]) ^ 0x00490044 /* DI */ |
                                  (*(UInt32*)&s.m_aw[s.m_dwIdx + 6u]) ^ 0x00490046 /* FI */ |
                                  (*(UInt32*)&s.m_aw[s.m_dwIdx + 8u]) ^ 0x00410043 /* CA */ |
                                  (*(UInt32*)&s.m_aw[s.m_dwIdx + 10u]) ^ 0x00490054 /* TI */ |
                                  (*(UInt32*)&s.m_aw[s.m_dwIdx + 12u]) ^ 0x004E004F /* ON */))
                        {
                            // Content before the expected end tag is skipped. The 14-character
                            // advance that follows relies on the scanner then resting on
                            // "</MODIFICATION".
                            s.SkipUnknownElements("MODIFICATION");
                        }
                        
						s.m_dwIdx += 14;
                        if (s.m_aw[s.m_dwIdx] == '>')
                        {
                            ++s.m_dwIdx;
                        }
                        else
                        {
                            // This handles whitespace or other text between the name and '>' in
                            // the end tag.
                            s.CloseTag();
                        }

                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }

                // At least one MODIFICATION element is required.
                if (result.m_MODIFICATION == null)
                {
                    // An element written as <MODIFICATIONS></MODIFICATIONS> with no MODIFICATION
                    // child ends up here.
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "MODIFICATION");
                }

                // The list is not added to after parsing, so its spare capacity is released.
                result.m_MODIFICATION.TrimExcess();

                s.m_nTOS--;
            }
            
            return result;
        }  //  End of FromXml().
    }
}
