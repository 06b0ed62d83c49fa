using System;
namespace MELRELOR 
{
	/// <summary>
	/// Both children are optional, but when present they must come in this order: RELATED-DOCS,
	/// then ASAM-SDGS. An element out of order is not matched and is left for the caller's end-tag
	/// handling.
	/// </summary>
	public class COMPANY_SPECIFIC_INFO
	{
		
		protected  RELATED_DOCS m_RELATED_DOCS;
		
		public  RELATED_DOCS RELATED_DOCS
		{
			get { return this.m_RELATED_DOCS; }
			set { this.m_RELATED_DOCS = value; }
		}
		
		protected  ASAM_SDGS m_ASAM_SDGS;
		
		public  ASAM_SDGS ASAM_SDGS
		{
			get { return this.m_ASAM_SDGS; }
			set { this.m_ASAM_SDGS = value; }
		}


#region Deserializer
		/// <summary>
		/// Same contract as the other FromXml methods. The position starts just after the element
		/// name, and bScanEndTag tells the caller whether an end tag follows.
		/// </summary>
		unsafe
		internal static COMPANY_SPECIFIC_INFO FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
		{
			COMPANY_SPECIFIC_INFO item = new COMPANY_SPECIFIC_INFO();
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
				s.m_asTagStack[s.m_nTOS] = "RELATED-DOCS";
				// Fourteen covers "<RELATED-DOCS" (13) plus one character for bIsEndOfName.
				s.Ensure(14);
				// The check of the second character comes before the wide compares, so a mismatch
				// fails fast. Note that the prefix "<RELATED-DOC" alone would fail here on
				// bIsEndOfName or on the 'CS' compare.
				if (*(s.m_aw + s.m_dwIdx) == '<' && *(s.m_aw + s.m_dwIdx + 1) == 'R'
					&& *(uint*)(s.m_aw+s.m_dwIdx+1) == 0x00450052 /* RE */
					&& *(uint*)(s.m_aw+s.m_dwIdx+3) == 0x0041004C /* LA */
					&& *(uint*)(s.m_aw+s.m_dwIdx+5) == 0x00450054 /* TE */
					&& *(uint*)(s.m_aw+s.m_dwIdx+7) == 0x002D0044 /* D- */
					&& *(uint*)(s.m_aw+s.m_dwIdx+9) == 0x004F0044 /* DO */
					&& *(uint*)(s.m_aw+s.m_dwIdx+11) == 0x00530043 /* CS */
					&& s.bIsEndOfName(13)   // check end of tag name
				)
				{
					Boolean bScanEnd;
					// note the tag and advance the string pointer to to next element in the XML
					s.m_dwIdx += 13;
					// RELATED_DOCS.FromXml throws if it finds no RELATED-DOC child. An empty
					// RELATED-DOCS element with a separate end tag is therefore an error, while a
					// self-closing one is not.
					item.m_RELATED_DOCS = MELRELOR.RELATED_DOCS.FromXml(s, out bScanEnd);
					if (bScanEnd)
					{
						s.Ensure(15);
						if (*(uint*)(s.m_aw + s.m_dwIdx) != 0x2F003C //  '</' 
							|| *(uint*)(s.m_aw + s.m_dwIdx+2) != 0x00450052 /* RE */
							|| *(uint*)(s.m_aw + s.m_dwIdx+4) != 0x0041004C /* LA */
							|| *(uint*)(s.m_aw + s.m_dwIdx+6) != 0x00450054 /* TE */
							|| *(uint*)(s.m_aw + s.m_dwIdx+8) != 0x002D0044 /* D- */
							|| *(uint*)(s.m_aw + s.m_dwIdx+10) != 0x004F0044 /* DO */
							|| *(uint*)(s.m_aw + s.m_dwIdx+12) != 0x00530043 /* CS */ )
						{
							s.SkipUnknownElements("RELATED-DOCS");
						}
						s.m_dwIdx += 14;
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
					// the RELATED-DOCS tag is Optional, this is legal.
				}
				s.m_nTOS--;
				// handle embedded elements
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
				// Eleven covers "<ASAM-SDGS" (10) plus the character that bIsEndOfName(10) reads.
				s.Ensure(11);
				if (*(s.m_aw + s.m_dwIdx) == '<' && *(s.m_aw + s.m_dwIdx + 1) == 'A'
					&& *(uint*)(s.m_aw+s.m_dwIdx+1) == 0x00530041 /* AS */
					&& *(uint*)(s.m_aw+s.m_dwIdx+3) == 0x004D0041 /* AM */
					&& *(uint*)(s.m_aw+s.m_dwIdx+5) == 0x0053002D /* -S */
					&& *(uint*)(s.m_aw+s.m_dwIdx+7) == 0x00470044 /* DG */
					&& *(s.m_aw + s.m_dwIdx + 9) == 'S'
					&& s.bIsEndOfName(10)   // check end of tag name
				)
				{
					Boolean bScanEnd;
					// note the tag and advance the string pointer to to next element in the XML
					s.m_dwIdx += 10;
					item.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bScanEnd);
					if (bScanEnd)
					{
						s.Ensure(12);
						if (*(uint*)(s.m_aw + s.m_dwIdx) != 0x2F003C //  '</' 
							|| *(uint*)(s.m_aw + s.m_dwIdx+2) != 0x00530041 /* AS */
							|| *(uint*)(s.m_aw + s.m_dwIdx+4) != 0x004D0041 /* AM */
							|| *(uint*)(s.m_aw + s.m_dwIdx+6) != 0x0053002D /* -S */
							|| *(uint*)(s.m_aw + s.m_dwIdx+8) != 0x00470044 /* DG */
							|| *(s.m_aw + s.m_dwIdx + 10) != 'S')
						{
							s.SkipUnknownElements("ASAM-SDGS");
						}
						// Eleven is the length of "</ASAM-SDGS". The advance happens even after
						// SkipUnknownElements, which is expected to leave the position at that end
						// tag.
						s.m_dwIdx += 11;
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
					// the ASAM-SDGS tag is Optional, this is legal.
				}
				s.m_nTOS--;
			}
			return item;
		}
#endregion // Deserializer

#region Serializer
		/// <summary>
		/// Children are written in the same order that FromXml expects, so the output can be parsed
		/// back. Null children are omitted, which matches their optional status on input.
		/// </summary>
		internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
		{
			uint nTagLen = (uint)sTag.Length;
			sbXml.Ensure(5 + nTagLen);
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
			if (this.m_RELATED_DOCS != null) this.m_RELATED_DOCS.ToXml(sbXml,"RELATED-DOCS");
			if (this.m_ASAM_SDGS != null) this.m_ASAM_SDGS.ToXml(sbXml,"ASAM-SDGS");
			sbXml.Ensure(5 + nTagLen);
			sbXml.InternalAppend('<','/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}
#endregion // Serializer
	}
}
