/*
 * Holds a symbol name and an optional 64-bit offset, and converts them to and from an element with
 * SYMBOL-NAME and OFFSET children. m_OFFSETSpecified records whether OFFSET carries a value: the
 * OFFSET setter and FromXml set it, and ToXml writes OFFSET only when it is set. FromXml matches
 * child names with packed code-unit comparisons and requires SYMBOL-NAME before the optional
 * OFFSET.
 */
using System;
using MELRELOR;       // for xml stream

namespace MELRELOR
{
	public class SW_SYMBOL_LINK_T {
		protected string m_SYMBOL_NAME;
		protected Int64 m_OFFSET;
		/// <summary>
		/// This flag tells an offset of 0 apart from no offset. When it is false, OFFSET counts as
		/// absent whatever m_OFFSET holds.
		/// </summary>
		protected bool m_OFFSETSpecified;

		public string SYMBOL_NAME
		{
			get
			{
				return this.m_SYMBOL_NAME;
			}
			set
			{
				this.m_SYMBOL_NAME = value;
			}
		}

		public Int64 OFFSET
		{
			get
			{
				return this.m_OFFSET;
			}
			set
			{
				this.m_OFFSET = value;
				// Assigning any value, including 0, marks the offset as present.
				this.m_OFFSETSpecified = true;
			}
		}

		public bool OFFSETSpecified
		{
			get
			{
				return this.m_OFFSETSpecified;
			}
			// Setting this to false hides the offset from ToXml without clearing m_OFFSET.
			set
			{
				this.m_OFFSETSpecified = value;
			}
		}

        /// <summary>
        /// The element is written with no attributes. SYMBOL-NAME is written only when non-null and
        /// OFFSET only when specified, each as text between its own tags followed by CRLF.
        /// </summary>
        internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
        {
            int length = 5 + sTag.Length;
            sbXml.Ensure((uint)length);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>');
            sbXml.InternalAppend('\r');
            sbXml.InternalAppend('\n');
            if (m_SYMBOL_NAME != null)
            {
                sbXml.Append("<SYMBOL-NAME>");
                sbXml.EncodeAppend(m_SYMBOL_NAME);
                sbXml.Append("</SYMBOL-NAME>\r\n");
            }
            if (m_OFFSETSpecified)
            {
                sbXml.Append("<OFFSET>");
                sbXml.Append(m_OFFSET);
                sbXml.Append("</OFFSET>\r\n");
            }
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<');
            sbXml.InternalAppend('/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>');
            sbXml.InternalAppend('\r');
            sbXml.InternalAppend('\n');
        }

        /// <summary>
        /// Attributes on this element are ignored. bSkipAttributesAndCloseTag skips them, and its
        /// result says whether content follows; when none does, both fields keep their defaults.
        /// </summary>
        internal static unsafe SW_SYMBOL_LINK_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            SW_SYMBOL_LINK_T t = new SW_SYMBOL_LINK_T();
            bScanEndTag = true;
            if (*((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx * 2))) == 62) s.m_dwIdx++;
            else bScanEndTag = s.bSkipAttributesAndCloseTag();
            s.SkipWhitespace();
            if (bScanEndTag)
            {
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "SYMBOL-NAME";
                s.Ensure(13);
                // SYMBOL-NAME is required: if the next element does not match, ElementNotOptional
                // is thrown.
                if (*((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx) * 2)) == 60 &&
                    *((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx + 1) * 2)) == 83 &&
                    (*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 1) * 2)) - 5832787 |
                    *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 3) * 2)) - 4325453 |
                    *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 5) * 2)) - 4980815 |
                    *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 7) * 2)) - 5111853 |
                    *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 9) * 2)) - 5046337 |
                    *((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx + 11) * 2)) - 69) == 0 &&
                    s.bIsEndOfName(12))
                {
                    // Attributes on SYMBOL-NAME are skipped and its text is read directly as a
                    // string. No nested reader is called, so the closing tag is checked right
                    // after the text.
                    s.m_dwIdx += 12; s.SkipAttributes();
                    t.m_SYMBOL_NAME = s.GetString();
                    s.Ensure(14);
                    if ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx) * 2)) - 3080252 |
                        *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 2) * 2)) - 5832787 |
                        *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 4) * 2)) - 4325453 |
                        *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 6) * 2)) - 4980815 |
                        *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 8) * 2)) - 5111853 |
                        *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 10) * 2)) - 5046337 |
                        *((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx + 12) * 2))
                        - 69) != 0)
                        s.SkipUnknownElements("SYMBOL-NAME");
                    s.m_dwIdx += 13;
                    if (*((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx * 2))) == 62) s.m_dwIdx++;
                    else s.CloseTag();
                    s.SkipWhitespace();
                }
                else throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "SYMBOL-NAME");
                s.m_nTOS--;
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "OFFSET";
                s.Ensure(8);
                // OFFSET is optional: without a match, m_OFFSET stays 0 and m_OFFSETSpecified
                // stays false.
                if (*((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx) * 2)) == 60 &&
                    *((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx + 1) * 2)) == 79 &&
                    ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 1) * 2)) - 4587599 |
                    *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 3) * 2)) - 5439558 |
                    *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 5) * 2)) - 5505093) == 0) &&
                    s.bIsEndOfName(7))
                {
                    s.m_dwIdx += 7; s.SkipAttributes();
                    // GetInt64 reads the element text as a 64-bit integer. The flag is set
                    // explicitly because the field is assigned directly, bypassing the setter that
                    // would set it.
                    t.m_OFFSET = s.GetInt64();
                    t.m_OFFSETSpecified = true;
                    s.Ensure(9);
                    if ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx) * 2)) - 3080252 |
                        *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 2) * 2)) - 4587599 |
                        *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 4) * 2)) - 5439558 |
                        *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 6) * 2)) - 5505093) != 0)
                        s.SkipUnknownElements("OFFSET");
                    s.m_dwIdx += 8;
                    if (*((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx * 2))) == 62) s.m_dwIdx++;
                    else s.CloseTag();
                    s.SkipWhitespace();
                }
                s.m_nTOS--;
            }
            return t;
        }
    }
}
