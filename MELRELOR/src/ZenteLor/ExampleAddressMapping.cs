/*
 * Converts an object holding a nested ExTBase member and a 64-bit length to XML text and back.
 * ToXml writes the open tag, then the member through its own ToXml, then a Length element and the
 * close tag. FromXml starts just past this element's open tag name and reads both children in a
 * fixed order, pushing each name on the scanner's tag stack while it is read. It leaves the
 * element's own close tag to the caller.
 */
namespace ZenteLor
{
    ///<summary>Memory addresses</summary>
    public class ExampleAddressMapping
    {
        #region Fields
        /// <summary>
        /// ToXml skips this element when it is null, but FromXml requires it.
        /// </summary>
        protected ExTBase m_TBaseMember;
        
        protected ulong m_Length;
        #endregion
        #region Properties

        ///<summary>No description</summary>
        public ExTBase TBaseMember {
            get
            {
                return m_TBaseMember; 
            }
            set
            {
                m_TBaseMember = value; 
            }
        }

        ///<summary>No description</summary>
        public ulong Length {
            get
            {
                return m_Length; 
            }
            set
            {
                m_Length = value; 
            }
        }
        #endregion

        #region Serialization/Deserialization support

        ///<summary>Writes XML to an XmlStreamWriter</summary>
        internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
        {
            // 5 plus the tag length fits the longer close form: tag "Map" needs 8, exactly
            // '</Map>' plus CR and LF.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
            if (m_TBaseMember != null) {
                m_TBaseMember.ToXml(sbXml, "TBaseMember");
            }
            sbXml.Append("<Length>");
            sbXml.Append(m_Length); 
            sbXml.Append("</Length>\r\n");
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        ///<summary>Parses XML elements into a new object instance</summary>
        internal static unsafe ExampleAddressMapping FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            ExampleAddressMapping obj = new ZenteLor.ExampleAddressMapping();
            bScanEndTag = true;
            // bScanEndTag tells the caller whether a close tag still follows. It is true after a
            // plain '>'; otherwise it takes whatever bSkipAttributesAndCloseTag reports.
            if (s.m_aw[s.m_dwIdx] == '>')
            {
            	s.m_dwIdx++;	// It was already verified as open tag by FromXml in calling class
            }
            else
            {
            	// Parse attributes if any and skip open tag end
            	bScanEndTag = s.bSkipAttributesAndCloseTag();
            }

            // No attributes in this class
            s.SkipWhitespace();

            const string TBaseMember = "TBaseMember";

            // Push the child name on the tag stack; the decrement after the if/else pops it on
            // every path that does not throw.
            s.m_nTOS ++;
            s.m_asTagStack[s.m_nTOS] = TBaseMember;

            // Room for '<', the 11-character name and the character that bIsEndOfName(12) tests.
            s.Ensure(TBaseMember.Length + 2);

            // Each 32-bit read takes two characters. Subtracting the expected constant from each
            // and OR-ing the differences gives zero only if all of them match. bIsEndOfName(12)
            // then tests the character after the name.
            if (s.m_aw[s.m_dwIdx] == '<'
                && s.m_aw[s.m_dwIdx + 1] == 'T'
                && ((*(uint*) (s.m_aw + s.m_dwIdx + 1) - 0x420054
                   | *(uint*) (s.m_aw + s.m_dwIdx + 3) - 0x730061
                   | *(uint*) (s.m_aw + s.m_dwIdx + 5) - 0x4D0065
                   | *(uint*) (s.m_aw + s.m_dwIdx + 7) - 0x6D0065
                   | *(uint*) (s.m_aw + s.m_dwIdx + 9) - 0x650062
                   | (uint) s.m_aw[s.m_dwIdx + 11] - 0x72))
                    == 0
                && s.bIsEndOfName(12))
            {
	            s.m_dwIdx += 12;	// Skip open tag name
                bool bScanEndTag_TBaseMember = false;
                // When the out flag is false, no close tag is scanned for this child.
                obj.m_TBaseMember = ExTBase.FromXml(s, out bScanEndTag_TBaseMember);
                if(bScanEndTag_TBaseMember)
                {
                   // '</' plus the 11 name characters are compared, plus one more character for
                   // the '>' test.
                   s.Ensure(14);
                   if ((*(uint*) (s.m_aw + s.m_dwIdx) - 0x2F003C
                        | *(uint*) (s.m_aw + s.m_dwIdx + 2) - 0x420054
                        | *(uint*) (s.m_aw + s.m_dwIdx + 4) - 0x730061
                        | *(uint*) (s.m_aw + s.m_dwIdx + 6) - 0x4D0065
                        | *(uint*) (s.m_aw + s.m_dwIdx + 8) - 0x6D0065
                        | *(uint*) (s.m_aw + s.m_dwIdx + 10) - 0x650062
                        | (uint) s.m_aw[s.m_dwIdx + 12] - 0x72)
                        != 0)
                   {
                       // Skips whatever stands before the expected close tag. The fixed
                       // 13-character advance below relies on the position then sitting on that
                       // tag.
                       s.SkipUnknownElements(TBaseMember);
                   }
	              s.m_dwIdx += 13;	// Skip close tag (assumed no attributes)
	              // A '>' right after the name ends the tag; otherwise CloseTag consumes the rest.
	              if (s.m_aw[s.m_dwIdx] == '>')
	              {
	              	s.m_dwIdx++;
	              }
	              else
	              {
	                s.CloseTag();
	              }
                  s.SkipWhitespace();
                }
            }
            else
            {
                 // Mandatory: a missing or out-of-order element aborts the parse.
                 throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, TBaseMember);
            }
            s.m_nTOS --;

            const string Length = "Length";

            s.m_nTOS ++;
            s.m_asTagStack[s.m_nTOS] = Length;

            s.Ensure(Length.Length + 2);

            if (s.m_aw[s.m_dwIdx] == '<'
                && s.m_aw[s.m_dwIdx + 1] == 'L'
                && ((*(uint*) (s.m_aw + s.m_dwIdx + 1) - 0x65004C
                   | *(uint*) (s.m_aw + s.m_dwIdx + 3) - 0x67006E
                   | *(uint*) (s.m_aw + s.m_dwIdx + 5) - 0x680074))
                    == 0
                && s.bIsEndOfName(7))
            {
	            s.m_dwIdx += 7;	// Skip open tag name
                s.SkipAttributes();
                obj.m_Length = s.GetUInt64();
                // Nine characters: '</' plus the six-character name are compared, plus one for the
                // '>' test.
                s.Ensure(9);
                if ((*(uint*) (s.m_aw + s.m_dwIdx) - 0x2F003C
                     | *(uint*) (s.m_aw + s.m_dwIdx + 2) - 0x65004C
                     | *(uint*) (s.m_aw + s.m_dwIdx + 4) - 0x67006E
                     | *(uint*) (s.m_aw + s.m_dwIdx + 6) - 0x680074)
                     != 0)
                {
                    s.SkipUnknownElements(Length);
                }
	            s.m_dwIdx += 8;	// Skip close tag (assumed no attributes)
	            if (s.m_aw[s.m_dwIdx] == '>')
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
                 throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, Length);
            }
            s.m_nTOS --;
            return obj;
        }
        #endregion
    }
}
