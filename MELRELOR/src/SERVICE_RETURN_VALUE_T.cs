/*
 * Holds a short name, lists of long names and descriptions, and data-definition properties, and
 * converts them to and from XML. ToXml writes an opening tag, then each non-null child in a fixed
 * order, then the closing tag. FromXml reads the children back from a scanner cursor in that same
 * order. While it tries each child, it pushes that child's tag name onto the scanner's tag stack
 * and pops it afterwards. Absent optional children leave their fields null, and an absent
 * DATA-DEF-PROPS throws.
 */
using System.Collections.Generic;

namespace MELRELOR
{
    public class SERVICE_RETURN_VALUE_T
    {
	
		protected SHORT_NAME                               m_SHORT_NAME;
		protected List<LONG_NAME>                          m_LONG_NAME;
		protected List<DESC>                               m_DESC;
		protected DATA_DEF_PROPS_T                         m_DATA_DEF_PROPS;

		public SHORT_NAME SHORT_NAME { get { return m_SHORT_NAME; } set { m_SHORT_NAME = value; } }
		public List<LONG_NAME> LONG_NAME { get { return m_LONG_NAME; } set { m_LONG_NAME = value; } }
		public List<DESC> DESC { get { return m_DESC; } set { m_DESC = value; } }
		public DATA_DEF_PROPS_T DATA_DEF_PROPS { get { return m_DATA_DEF_PROPS; } set { m_DATA_DEF_PROPS = value; } }



		/// <summary>
		/// Reserving the tag length plus 5 covers the closing form "&lt;/", tag, "&gt;", CR, LF.
		/// For example, "RET" reserves 8, which is exactly the length of "&lt;/RET&gt;\r\n". The
		/// opening form needs one character less. Null children and null list items are skipped, so
		/// they produce no output.
		/// </summary>
		internal void	ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
		{
			int nCharactersNeeded;
			{
				nCharactersNeeded = 5;
				nCharactersNeeded += sTag.Length;
			}
			sbXml.Ensure((uint)nCharactersNeeded);
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
			if(m_SHORT_NAME != null)
			{
				m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
			}
			if(m_LONG_NAME != null)
			{
				foreach(LONG_NAME tI in m_LONG_NAME)
				{
					if(tI != null)
					{
						tI.ToXml(sbXml, "LONG-NAME");
					}
				}
			}
			if(m_DESC != null)
			{
				foreach(DESC tI in m_DESC)
				{
					if(tI != null)
					{
						tI.ToXml(sbXml, "DESC");
					}
				}
			}
			if(m_DATA_DEF_PROPS != null)
			{
				m_DATA_DEF_PROPS.ToXml(sbXml, "DATA-DEF-PROPS");
			}
			{
				nCharactersNeeded = 5;
				nCharactersNeeded += sTag.Length;
			}
			sbXml.Ensure((uint)nCharactersNeeded);
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}

		/// <summary>
		/// Compares characters starting at the current index without advancing it. Callers call
		/// Ensure first with at least the text's length.
		/// </summary>
		private unsafe static bool bMatchAt(XmlHelper.XmlScanner s, string sText)
		{
			for(int i = 0; i < sText.Length; i++)
			{
				if(s.m_aw[s.m_dwIdx + (uint)i] != sText[i])
				{
					return false;
				}
			}
			return true;
		}

		private unsafe static void ScanCloseTag(XmlHelper.XmlScanner s, string sTag, string sCloseTag)
		{
			// One character beyond the close-tag text is requested so that the test for '>' right
			// after it can be made.
			s.Ensure(sCloseTag.Length + 1);
			if(!bMatchAt(s, sCloseTag))
			{
				s.SkipUnknownElements(sTag);
			}
			s.m_dwIdx += (uint)sCloseTag.Length;
			if(s.m_aw[s.m_dwIdx] == '>')
			{
				s.m_dwIdx++;
			}
			else
			{
				s.CloseTag();
			}
			s.SkipWhitespace();
		}

        /// <summary>
        /// Expects the index to sit just past the element name. When bScanEndTag comes back false,
        /// no children are read, and the caller skips the close-tag scan.
        /// </summary>
        internal unsafe static SERVICE_RETURN_VALUE_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
		{
			SERVICE_RETURN_VALUE_T x = new SERVICE_RETURN_VALUE_T();

			bScanEndTag = true;  //Set to False if element tag was 'closed'
			if(s.m_aw[s.m_dwIdx] == '>')
			{
				s.m_dwIdx++;
			}
			else
			{
				bScanEndTag = s.bSkipAttributesAndCloseTag();
			}
			s.SkipWhitespace();
			if(bScanEndTag)
			{
				{
					s.m_nTOS++;
					s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
					// The prefix "<SHORT-NAME" has 11 characters. The twelfth character lets
					// bIsEndOfName test the character that follows the prefix.
					s.Ensure(12);
					if(bMatchAt(s, "<SHORT-NAME") && s.bIsEndOfName(11))
					{
						s.m_dwIdx += 11;
						bool bScanEndTag_SHORT_NAME = false;  //Set to False if element tag was 'closed'
						x.m_SHORT_NAME = SHORT_NAME.FromXml(s, out bScanEndTag_SHORT_NAME);
						if(bScanEndTag_SHORT_NAME)
						{
							ScanCloseTag(s, "SHORT-NAME", "</SHORT-NAME");
						}
						else
						{
							s.SkipWhitespace();
						}
					}
					s.m_nTOS--;
				}
				{
					s.m_nTOS++;
					s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
					// Reads consecutive LONG-NAME elements until the next element does not match.
					// The list is created only on the first match, so zero items leave the field
					// null and ToXml writes nothing for it.
					while(true)
					{
						s.Ensure(11);
						if(!bMatchAt(s, "<LONG-NAME") || !s.bIsEndOfName(10))
						{
							break;
						}
						s.m_dwIdx += 10;
						if(null == x.m_LONG_NAME)
						{
							x.m_LONG_NAME = new List<LONG_NAME>();
						}
						bool bScanEndTag_LONG_NAME_item = false;  //Set to False if element tag was 'closed'
						x.m_LONG_NAME . Add(MELRELOR.LONG_NAME.FromXml(s, out bScanEndTag_LONG_NAME_item));
						if(bScanEndTag_LONG_NAME_item)
						{
							ScanCloseTag(s, "LONG-NAME", "</LONG-NAME");
						}
						else
						{
							s.SkipWhitespace();
						}
					}
					if(x.m_LONG_NAME != null)
					{
						// Shrinks the list's capacity to its item count once reading has finished.
						x.m_LONG_NAME.TrimExcess();
					}
					s.m_nTOS--;
				}
				{
					s.m_nTOS++;
					s.m_asTagStack[s.m_nTOS] = "DESC";
					// Follows the same pattern as LONG-NAME. Ensure(6) covers the 5-character
					// "<DESC" plus the character checked by bIsEndOfName.
					while(true)
					{
						s.Ensure(6);
						if(!bMatchAt(s, "<DESC") || !s.bIsEndOfName(5))
						{
							break;
						}
						s.m_dwIdx += 5;
						if(null == x.m_DESC)
						{
							x.m_DESC = new List<DESC>();
						}
						bool bScanEndTag_DESC_item = false;  //Set to False if element tag was 'closed'
						x.m_DESC . Add(MELRELOR.DESC.FromXml(s, out bScanEndTag_DESC_item));
						if(bScanEndTag_DESC_item)
						{
							ScanCloseTag(s, "DESC", "</DESC");
						}
						else
						{
							s.SkipWhitespace();
						}
					}
					if(x.m_DESC != null)
					{
						x.m_DESC.TrimExcess();
					}
					s.m_nTOS--;
				}
				{
					s.m_nTOS++;
					s.m_asTagStack[s.m_nTOS] = "DATA-DEF-PROPS";
					s.Ensure(16);
					if(bMatchAt(s, "<DATA-DEF-PROPS") && s.bIsEndOfName(15))
					{
						s.m_dwIdx += 15;
						bool bScanEndTag_DATA_DEF_PROPS = false;  //Set to False if element tag was 'closed'
						x.m_DATA_DEF_PROPS = DATA_DEF_PROPS_T.FromXml(s, out bScanEndTag_DATA_DEF_PROPS);
						if(bScanEndTag_DATA_DEF_PROPS)
						{
							ScanCloseTag(s, "DATA-DEF-PROPS", "</DATA-DEF-PROPS");
						}
						else
						{
							s.SkipWhitespace();
						}
					}
					else
					{
						// Unlike the preceding children, DATA-DEF-PROPS must be present whenever
						// the element has content. Its absence throws ElementNotOptional with the
						// tag name.
						throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "DATA-DEF-PROPS");
					}
					s.m_nTOS--;
				}
			}
			return x;
		}
	}
}
