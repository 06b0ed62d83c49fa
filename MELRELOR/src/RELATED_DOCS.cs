using System;
using System.Collections.Generic;
namespace MELRELOR 
{
	
	/// <summary>
	/// Collection wrapper that requires at least one RELATED-DOC child.
	/// </summary>
	public class RELATED_DOCS
	{
		
		protected  List<RELATED_DOC> m_RELATED_DOC;
		
		public  List<RELATED_DOC> RELATED_DOC
		{
			get { return this.m_RELATED_DOC; }
			set { this.m_RELATED_DOC = value; }
		}


#region Deserializer
		unsafe
		internal static RELATED_DOCS FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
		{
			RELATED_DOCS item = new RELATED_DOCS();
			bScanEndTag = true;
			// Read any attributes that might be attached to the start tag of this 
			// element.  Note that the return value indicates whether the attribute 
			// processing found the closing '>' of the start tag of this element.  If the
			// indicator is false, then this element has no content and has already been
			// closed - so we can skip any further parsing of the element.
			if (*(s.m_aw + s.m_dwIdx) == '>') s.m_dwIdx++;
			else bScanEndTag = s.bSkipAttributesAndCloseTag();
			s.SkipWhitespace();
			if (bScanEndTag)
			{
				// handle embedded elements
				s.m_nTOS++;
				// The tag stack is pushed once for the whole loop, not for each repeated child.
				s.m_asTagStack[s.m_nTOS] = "RELATED-DOC";
				while (true)
				{
					// Thirteen characters cover "<RELATED-DOC" (12) plus the one character that
					// bIsEndOfName(12) reads.
					s.Ensure(13);
					// RELATED-DOC - valid to have multiple values
					if (*(s.m_aw + s.m_dwIdx) == '<' && *(s.m_aw + s.m_dwIdx + 1) == 'R'
						&& *(uint*)(s.m_aw+s.m_dwIdx+1) == 0x00450052 /* RE */
						&& *(uint*)(s.m_aw+s.m_dwIdx+3) == 0x0041004C /* LA */
						&& *(uint*)(s.m_aw+s.m_dwIdx+5) == 0x00450054 /* TE */
						&& *(uint*)(s.m_aw+s.m_dwIdx+7) == 0x002D0044 /* D- */
						&& *(uint*)(s.m_aw+s.m_dwIdx+9) == 0x004F0044 /* DO */
						&& *(s.m_aw + s.m_dwIdx + 11) == 'C'
						&& s.bIsEndOfName(12)   // check end of tag name
					)
					{
						Boolean bScanEnd;
						// note the tag and advance the string pointer to to next element in the XML
						s.m_dwIdx += 12;
						// The list is created lazily, so it stays null when no child matches. That
						// null is what triggers the required-element exception below.
						if (item.m_RELATED_DOC == null) item.m_RELATED_DOC = new List<RELATED_DOC>();
						item.m_RELATED_DOC.Add(MELRELOR.RELATED_DOC.FromXml(s, out bScanEnd));
						if (bScanEnd)
						{
							s.Ensure(14);
							if (*(uint*)(s.m_aw + s.m_dwIdx) != 0x2F003C //  '</' 
								|| *(uint*)(s.m_aw + s.m_dwIdx+2) != 0x00450052 /* RE */
								|| *(uint*)(s.m_aw + s.m_dwIdx+4) != 0x0041004C /* LA */
								|| *(uint*)(s.m_aw + s.m_dwIdx+6) != 0x00450054 /* TE */
								|| *(uint*)(s.m_aw + s.m_dwIdx+8) != 0x002D0044 /* D- */
								|| *(uint*)(s.m_aw + s.m_dwIdx+10) != 0x004F0044 /* DO */
								|| *(s.m_aw + s.m_dwIdx + 12) != 'C')
							{
								s.SkipUnknownElements("RELATED-DOC");
							}
							// Thirteen is the length of "</RELATED-DOC". The closing '>' is
							// handled separately, because whitespace may come before it.
							s.m_dwIdx += 13;
							if (*(s.m_aw + s.m_dwIdx) == '>') s.m_dwIdx++;
							else s.CloseTag();
							s.SkipWhitespace();
						}
						else
						{
							s.SkipWhitespace();
						}
					}
					else
					{
						// The loop ends at the first sibling that is not RELATED-DOC, normally the
						// parent's end tag.
						break;
					}
				}
				if (item.m_RELATED_DOC != null)
				{
					// TrimExcess drops unused list capacity once parsing is finished, since the
					// list is only read after this point.
					item.m_RELATED_DOC.TrimExcess();
				}
				else
				{
					// Alert the programmer that this tag is required but 
					// no value was provided in the XML instance
					throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "RELATED-DOC");
				}
				s.m_nTOS--;
			}
			return item;
		}
#endregion // Deserializer

#region Serializer
		internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
		{
			uint nTagLen = (uint)sTag.Length;
			if (this.m_RELATED_DOC == null || this.m_RELATED_DOC.Count == 0)
			{
				sbXml.Ensure(5 + nTagLen);
				sbXml.InternalAppend('<');
				sbXml.InternalAppend(sTag);
				sbXml.InternalAppend('/', '>', '\r', '\n');
				return;
			}
			sbXml.Ensure(5 + nTagLen);
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
			if (this.m_RELATED_DOC != null)
			{
				foreach( var v in this.m_RELATED_DOC)
				{
					// Null entries are skipped, so an all-null list writes an element that the
					// parser will then reject.
					if (v != null) v.ToXml(sbXml,"RELATED-DOC");
				}
			}
			sbXml.Ensure(5 + nTagLen);
			sbXml.InternalAppend('<','/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}
#endregion // Serializer
	}
}
