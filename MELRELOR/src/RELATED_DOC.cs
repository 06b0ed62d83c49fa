using System;
namespace MELRELOR 
{
	/// <summary>
	/// Holds one related-document entry: a required XDOC reference followed by an optional DESC.
	/// The parser expects them in that order and rejects a missing XDOC.
	/// </summary>
	public class RELATED_DOC
	{
		
		protected  XDOC m_XDOC;
		
		public  XDOC XDOC
		{
			get { return this.m_XDOC; }
			set { this.m_XDOC = value; }
		}
		
		protected  DESC m_DESC;
		
		public  DESC DESC
		{
			get { return this.m_DESC; }
			set { this.m_DESC = value; }
		}


#region Deserializer
		/// <summary>
		/// Reads from just after the "&lt;RELATED-DOC" name up to, but not including, the matching
		/// end tag. On return bScanEndTag is false when the start tag closed itself, and the caller
		/// must then not look for an end tag.
		/// </summary>
		unsafe
		internal static RELATED_DOC FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
		{
			RELATED_DOC item = new RELATED_DOC();
			bScanEndTag = true;
			// Read any attributes that might be attached to the start tag of this 
			// element.  Note that the return value indicates whether the attribute 
			// processing found the closing '>' of the start tag of this element.  If the
			// indicator is false, then this element has no content and has already been
			// closed - so we can skip any further parsing of the element.
			if (*(s.m_aw + s.m_dwIdx) == '>') s.m_dwIdx++;
			else bScanEndTag = s.bSkipAttributesAndCloseTag();
			// Whitespace must be skipped here because the child checks below compare characters at
			// the current position directly.
			s.SkipWhitespace();
			if (bScanEndTag)
			{
				// handle embedded elements
				s.m_nTOS++;
				// The tag stack records which child is being parsed, so the scanner's error
				// reporting can name it. Every push is paired with the pop after the child is
				// handled.
				s.m_asTagStack[s.m_nTOS] = "XDOC";
				// Six characters cover "<XDOC" plus the one character that bIsEndOfName(5) reads.
				s.Ensure(6);
				if (*(s.m_aw + s.m_dwIdx) == '<' && *(s.m_aw + s.m_dwIdx + 1) == 'X'
					&& *(uint*)(s.m_aw+s.m_dwIdx+1) == 0x00440058 /* XD */
					&& *(uint*)(s.m_aw+s.m_dwIdx+3) == 0x0043004F /* OC */
					&& s.bIsEndOfName(5)   // check end of tag name
				)
				{
					Boolean bScanEnd;
					// note the tag and advance the string pointer to to next element in the XML
					s.m_dwIdx += 5;
					item.m_XDOC = MELRELOR.XDOC.FromXml(s, out bScanEnd);
					if (bScanEnd)
					{
						s.Ensure(7);
						// If the end tag is not "</XDOC", unknown content is skipped up to it. The
						// position then still advances by six, the length of "</XDOC".
						if (*(uint*)(s.m_aw + s.m_dwIdx) != 0x2F003C //  '</' 
							|| *(uint*)(s.m_aw + s.m_dwIdx+2) != 0x00440058 /* XD */
							|| *(uint*)(s.m_aw + s.m_dwIdx+4) != 0x0043004F /* OC */ )
						{
							s.SkipUnknownElements("XDOC");
						}
						s.m_dwIdx += 6;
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
					// Alert the programmer that this tag is required but 
					// no value was provided in the XML instance
					throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "XDOC");
				}
				s.m_nTOS--;
				// handle embedded elements
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "DESC";
				s.Ensure(6);
				// DESC is optional, so a mismatch here leaves the index unchanged for the caller's
				// end-tag check.
				if (*(s.m_aw + s.m_dwIdx) == '<' && *(s.m_aw + s.m_dwIdx + 1) == 'D'
					&& *(uint*)(s.m_aw+s.m_dwIdx+1) == 0x00450044 /* DE */
					&& *(uint*)(s.m_aw+s.m_dwIdx+3) == 0x00430053 /* SC */
					&& s.bIsEndOfName(5)   // check end of tag name
				)
				{
					Boolean bScanEnd;
					// note the tag and advance the string pointer to to next element in the XML
					s.m_dwIdx += 5;
					item.m_DESC = MELRELOR.DESC.FromXml(s, out bScanEnd);
					if (bScanEnd)
					{
						s.Ensure(7);
						if (*(uint*)(s.m_aw + s.m_dwIdx) != 0x2F003C // '</' 
							|| *(uint*)(s.m_aw + s.m_dwIdx+2) != 0x00450044 /* DE */
							|| *(uint*)(s.m_aw + s.m_dwIdx+4) != 0x00430053 /* SC */ )
						{
							s.SkipUnknownElements("DESC");
						}
						s.m_dwIdx += 6;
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
					// the DESC tag is Optional, this is legal.
				}
				s.m_nTOS--;
			}
			return item;
		}
#endregion // Deserializer

#region Serializer
		/// <summary>
		/// Writes the element under the tag name the caller passes in. Null children are left out,
		/// so writing a DESC-less item and reading it back gives a null DESC.
		/// </summary>
		internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
		{
			uint nTagLen = (uint)sTag.Length;
			// Five covers '<', '>' and CRLF, plus one spare, around the tag name. For
			// "RELATED-DOC" that is 5 + 11 = 16.
			sbXml.Ensure(5 + nTagLen);
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
			if (this.m_XDOC != null) this.m_XDOC.ToXml(sbXml,"XDOC");
			if (this.m_DESC != null) this.m_DESC.ToXml(sbXml,"DESC");
			sbXml.Ensure(5 + nTagLen);
			sbXml.InternalAppend('<','/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}
#endregion // Serializer
	}
}
