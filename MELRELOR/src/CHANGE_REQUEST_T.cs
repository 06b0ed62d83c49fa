/*
 * Models a CHANGE-REQUEST_T element, which is an ENTITY_T that adds an optional URI, and converts
 * it to and from XML text. ToXml writes the tag with an ID attribute, adds an xsi:type attribute
 * when the declared type differs, then writes the inherited SHORT-NAME, LONG-NAME, DESC and
 * ASAM-SDGS children and finally URI. FromXml reverses this with an XmlScanner positioned just
 * past the tag name. It reads the attributes, requiring exactly one ID, then reads the children in
 * the same fixed order; SHORT-NAME is mandatory. Child names are matched by comparing UTF-16
 * characters read directly from the scanner's buffer.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using XmlHelper;

namespace MELRELOR
{
	/// <summary>
	/// CHANGE-REQUEST_T Structure.
	/// </summary>
	public class CHANGE_REQUEST_T : ENTITY_T
	{
		#region Members

		/// <summary>
		/// URI Member.
		/// </summary>
		protected System.Uri m_URI = null;

		#region Properties

		/// <summary>
		/// Gets or sets URI.
		/// </summary>
		public System.Uri URI
		{
			get { return m_URI; }
			set { m_URI = value; }
		}

		#endregion

		#endregion

		internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
		{
			// The size adds up as follows: 5 + tag length for '<', the tag, '>' and CR LF; 6 for '
			// ID="' and the closing quote; 8 per ID character for EncodeAppend; and 28 (16 + 12)
			// for the xsi:type attribute text. A 10-character tag with a 4-character ID gives 5 +
			// 10 + 6 + 32 + 28 = 81.
			int nLen = 5 + sTag.Length + 6 + (null != m_ID ? m_ID.Length * (int)8 : 0) + 16 + 12;

			sbXml.Ensure((uint)nLen);

			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);

			// The xsi:type attribute is written only when the declared type passed in is not
			// CHANGE-REQUEST_T.
			if (sType != "CHANGE-REQUEST_T")
				sbXml.InternalAppend(" xsi:type=\"CHANGE-REQUEST_T\"");
			// ID is written on every call, which FromXml depends on, since it throws when ID is
			// absent.
			sbXml.InternalAppend(" ID=\"");
			sbXml.EncodeAppend(m_ID);
			sbXml.InternalAppend('"');
			sbXml.InternalAppend('>', '\r', '\n');
			// Children are written in the order FromXml reads them: SHORT-NAME, LONG-NAME, DESC,
			// ASAM-SDGS, URI. A child out of this order is not read back by FromXml.
			if (null != m_SHORT_NAME)
				m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
			if (null != m_LONG_NAME)
			{
				foreach (LONG_NAME i in m_LONG_NAME)
				{
					if (null != i)
						i.ToXml(sbXml, "LONG-NAME");
				}
			}
			if (null != m_DESC)
			{
				foreach (DESC i in m_DESC)
				{
					if (null != i)
						i.ToXml(sbXml, "DESC");
				}
			}
			if (null != m_ASAM_SDGS)
				m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
			if (null != m_URI)
			{
				sbXml.Append("<URI>");
				// OriginalString writes the URI text as it was given, not the normalised form held
				// by the Uri.
				sbXml.EncodeAppend(m_URI.OriginalString);
				sbXml.Append("</URI>\r\n");
			}
			// The children may have used up the first reservation, so room for the closing tag is
			// reserved again.
			sbXml.Ensure((uint)(5 + sTag.Length));
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}

		/// <summary>
		/// bScanEndTag is false for an empty element, which leaves every child null. When it is
		/// true, the caller must consume the end tag.
		/// </summary>
		static unsafe internal CHANGE_REQUEST_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
		{
			CHANGE_REQUEST_T Obj = new CHANGE_REQUEST_T();
			bool bHaveID = false;

			// Parse the attributes (if any)
			for (; ; )
			{
				s.SkipWhitespace();
				s.Ensure(3);
				s.m_sCurAttr = "ID";
				// Matches "ID=" with no space before '='; the pair is read as one UInt32 with 'I'
				// in the low 16 bits. An attribute written "ID =" is not read as the ID.
				if ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 0)) == ((((UInt32)'D') << 16) | ((UInt32)'I')))
						&& (*((UInt16*)(s.m_aw + (s.m_dwIdx + 2))) == ((UInt16)'='))
						)
				{
					s.m_dwIdx += 3;
					// A second ID attribute throws AttributeAlreadyDefined.
					if (bHaveID)
						throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
					Obj.m_ID = s.GetAttrString();
					bHaveID = true;
					continue;
				}
				// The loop ends at '>' or "/>" and leaves the cursor on it for the close-tag step;
				// any other attribute is skipped.
				if ((*((UInt16*)(s.m_aw + s.m_dwIdx)) == ((UInt16)'>')) ||
						((*((UInt16*)(s.m_aw + s.m_dwIdx)) == ((UInt16)'/')) &&
						(*((UInt16*)(s.m_aw + (s.m_dwIdx + 1))) == ((UInt16)'>'))))
					break;
				s.SkipAttribute();
			}
			s.m_sCurAttr = null;
			// An element with no ID throws MissingAttributeInClass.
			if (!bHaveID)
				throw new XmlScanException(Error.MissingAttributeInClass, "CHANGE-REQUEST_T");

			// Close the Tag (if not already closed)
			bScanEndTag = true;
			// A '>' means content follows; otherwise bCloseTag decides whether the tag closed as
			// empty.
			if (*((UInt16*)(s.m_aw + s.m_dwIdx)) == ((UInt16)'>'))
			{
				s.m_dwIdx += 1;
			}
			else
				bScanEndTag = s.bCloseTag();

			s.SkipWhitespace();

			// Parse child elements
			if (bScanEndTag)
			{
				// Push tag
				s.m_nTOS += 1;
				// Each child group pushes its name onto the scanner's tag stack and pops it
				// afterwards; each pop-then-push pair below simply replaces the top entry.
				s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";

				s.Ensure(12);
				// Ensure(12) covers "<SHORT-NAME" plus the character bIsEndOfName(11) checks. The
				// single 'S' test fails fast for most other tags before the paired reads, and if
				// SHORT-NAME is missing, ElementNotOptional is thrown.
				if (
						*((UInt16*)(s.m_aw + s.m_dwIdx)) == ((UInt16)'<') &&
						*((UInt16*)(s.m_aw + s.m_dwIdx + 1)) == ((UInt16)'S') &&
						(*((UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 1))) == ((((UInt32)'H') << 16) | ((UInt32)'S'))) &&
						(*((UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 3))) == ((((UInt32)'R') << 16) | ((UInt32)'O'))) &&
						(*((UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 5))) == ((((UInt32)'-') << 16) | ((UInt32)'T'))) &&
						(*((UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 7))) == ((((UInt32)'A') << 16) | ((UInt32)'N'))) &&
						(*((UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 9))) == ((((UInt32)'E') << 16) | ((UInt32)'M'))) &&
						s.bIsEndOfName(11)
					)
				{
					s.m_dwIdx += 11;
					bool bScanEndTag_SHORT_NAME;
					Obj.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bScanEndTag_SHORT_NAME);
					if (bScanEndTag_SHORT_NAME)
					{
						s.Ensure(13);
						// A SHORT-NAME with content must be followed by "</SHORT-NAME" (12
						// characters). Otherwise SkipUnknownElements runs before those 12
						// characters are stepped over and the closing '>' is consumed.
						if (((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx))) != ((((UInt32)'/') << 16) | ((UInt32)'<'))) ||
								((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 2))) != ((((UInt32)'H') << 16) | ((UInt32)'S'))) ||
								((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 4))) != ((((UInt32)'R') << 16) | ((UInt32)'O'))) ||
								((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 6))) != ((((UInt32)'-') << 16) | ((UInt32)'T'))) ||
								((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 8))) != ((((UInt32)'A') << 16) | ((UInt32)'N'))) ||
								((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 10))) != ((((UInt32)'E') << 16) | ((UInt32)'M')))
							)
							s.SkipUnknownElements("SHORT-NAME");
						s.m_dwIdx += 12;
						// Close the Tag (if not already closed)
						if (*((UInt16*)(s.m_aw + s.m_dwIdx)) == ((UInt16)'>'))
						{
							s.m_dwIdx += 1;
						}
						else
							s.CloseTag();

						s.SkipWhitespace();
					}
					else
						s.SkipWhitespace();
				}
				else
					throw new XmlScanException(Error.ElementNotOptional, "SHORT-NAME");

				// Pop Tag
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "LONG-NAME";

				// Any number of LONG-NAME elements, including none, are read in a row; the list is
				// created on the first and stays null when there are none.
				for (; ; )
				{
					s.Ensure(11);
					if (
							*((UInt16*)(s.m_aw + s.m_dwIdx)) == ((UInt16)'<') &&
							*((UInt16*)(s.m_aw + s.m_dwIdx + 1)) == ((UInt16)'L') &&
							(*((UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 1))) == ((((UInt32)'O') << 16) | ((UInt32)'L'))) &&
							(*((UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 3))) == ((((UInt32)'G') << 16) | ((UInt32)'N'))) &&
							(*((UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 5))) == ((((UInt32)'N') << 16) | ((UInt32)'-'))) &&
							(*((UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 7))) == ((((UInt32)'M') << 16) | ((UInt32)'A'))) &&
							(*((UInt16*)(s.m_aw + s.m_dwIdx + 9)) == ((UInt16)'E')) &&
							s.bIsEndOfName(10)
						)
					{
						s.m_dwIdx += 10;
						if (null == Obj.m_LONG_NAME)
							Obj.m_LONG_NAME = new System.Collections.Generic.List<LONG_NAME>();
						bool bScanEndTag_LONG_NAME;
						Obj.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bScanEndTag_LONG_NAME));
						if (bScanEndTag_LONG_NAME)
						{
							s.Ensure(12);
							if (((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx))) != ((((UInt32)'/') << 16) | ((UInt32)'<'))) ||
									((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 2))) != ((((UInt32)'O') << 16) | ((UInt32)'L'))) ||
									((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 4))) != ((((UInt32)'G') << 16) | ((UInt32)'N'))) ||
									((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 6))) != ((((UInt32)'N') << 16) | ((UInt32)'-'))) ||
									((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 8))) != ((((UInt32)'M') << 16) | ((UInt32)'A'))) ||
									(*((UInt16*)(s.m_aw + s.m_dwIdx + 10)) != ((UInt16)'E'))
								)
								s.SkipUnknownElements("LONG-NAME");
							s.m_dwIdx += 11;
							// Close the Tag (if not already closed)
							if (*((UInt16*)(s.m_aw + s.m_dwIdx)) == ((UInt16)'>'))
							{
								s.m_dwIdx += 1;
							}
							else
								s.CloseTag();

							s.SkipWhitespace();
						}
						else
							s.SkipWhitespace();
					}
					else
						break;
				}
				if (null != Obj.m_LONG_NAME)
					Obj.m_LONG_NAME.TrimExcess();

				// Pop Tag
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "DESC";

				// DESC elements are read the same way; bIsEndOfName(5) keeps a longer name that
				// starts with DESC from matching.
				for (; ; )
				{
					s.Ensure(6);
					if (
							*((UInt16*)(s.m_aw + s.m_dwIdx)) == ((UInt16)'<') &&
							*((UInt16*)(s.m_aw + s.m_dwIdx + 1)) == ((UInt16)'D') &&
							((*((UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 1))) == ((((UInt32)'E') << 16) | ((UInt32)'D'))) &&
							(*((UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 3))) == ((((UInt32)'C') << 16) | ((UInt32)'S')))) &&
							s.bIsEndOfName(5)
						)
					{
						s.m_dwIdx += 5;
						if (null == Obj.m_DESC)
							Obj.m_DESC = new System.Collections.Generic.List<DESC>();
						bool bScanEndTag_DESC;
						Obj.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bScanEndTag_DESC));
						if (bScanEndTag_DESC)
						{
							s.Ensure(7);
							if (((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx))) != ((((UInt32)'/') << 16) | ((UInt32)'<'))) ||
								((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 2))) != ((((UInt32)'E') << 16) | ((UInt32)'D'))) ||
								((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 4))) != ((((UInt32)'C') << 16) | ((UInt32)'S')))
								)
								s.SkipUnknownElements("DESC");
							s.m_dwIdx += 6;
							// Close the Tag (if not already closed)
							if (*((UInt16*)(s.m_aw + s.m_dwIdx)) == ((UInt16)'>'))
							{
								s.m_dwIdx += 1;
							}
							else
								s.CloseTag();

							s.SkipWhitespace();
						}
						else
							s.SkipWhitespace();
					}
					else
						break;
				}
				if (null != Obj.m_DESC)
					Obj.m_DESC.TrimExcess();

				// Pop Tag
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";

				s.Ensure(11);
				// ASAM-SDGS is optional and read at most once; a second one is not matched here.
				if (
					*((UInt16*)(s.m_aw + s.m_dwIdx)) == ((UInt16)'<') &&
					*((UInt16*)(s.m_aw + s.m_dwIdx + 1)) == ((UInt16)'A') &&
					(*((UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 1))) == ((((UInt32)'S') << 16) | ((UInt32)'A'))) &&
					(*((UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 3))) == ((((UInt32)'M') << 16) | ((UInt32)'A'))) &&
					(*((UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 5))) == ((((UInt32)'S') << 16) | ((UInt32)'-'))) &&
					(*((UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 7))) == ((((UInt32)'G') << 16) | ((UInt32)'D'))) &&
					(*((UInt16*)(s.m_aw + s.m_dwIdx + 9)) == ((UInt16)'S')) &&
					s.bIsEndOfName(10)
					)
				{
					s.m_dwIdx += 10;
					bool bScanEndTag_ASAM_SDGS;
					Obj.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bScanEndTag_ASAM_SDGS);
					if (bScanEndTag_ASAM_SDGS)
					{
						s.Ensure(12);
						if (((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx))) != ((((UInt32)'/') << 16) | ((UInt32)'<'))) ||
								((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 2))) != ((((UInt32)'S') << 16) | ((UInt32)'A'))) ||
								((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 4))) != ((((UInt32)'M') << 16) | ((UInt32)'A')))
								||
								((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 6))) != ((((UInt32)'S') << 16) | ((UInt32)'-'))) ||
								((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 8))) != ((((UInt32)'G') << 16) | ((UInt32)'D'))) ||
								(*((UInt16*)(s.m_aw + s.m_dwIdx + 10)) != ((UInt16)'S'))
							)
							s.SkipUnknownElements("ASAM-SDGS");
						s.m_dwIdx += 11;
						// Close the Tag (if not already closed)
						if (*((UInt16*)(s.m_aw + s.m_dwIdx)) == ((UInt16)'>'))
						{
							s.m_dwIdx += 1;
						}
						else
							s.CloseTag();

						s.SkipWhitespace();
					}
					else
						s.SkipWhitespace();
				}

				// Pop Tag
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "URI";

				s.Ensure(5);
				// URI is optional. After its attributes are skipped, GetUri reads its content, and
				// the end tag "</URI" is then checked directly, with no branch for an empty
				// element.
				if (
						*((UInt16*)(s.m_aw + s.m_dwIdx)) == ((UInt16)'<') &&
						*((UInt16*)(s.m_aw + s.m_dwIdx + 1)) == ((UInt16)'U') &&
						((*((UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 1))) == ((((UInt32)'R') << 16) | ((UInt32)'U'))) &&
						(*((UInt16*)(s.m_aw + s.m_dwIdx + 3)) == ((UInt16)'I'))) &&
						s.bIsEndOfName(4)
					)
				{
					s.m_dwIdx += 4;
					s.SkipAttributes();
					Obj.m_URI = s.GetUri();
					s.Ensure(6);
					if (((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx))) != ((((UInt32)'/') << 16) | ((UInt32)'<'))) ||
							((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 2))) != ((((UInt32)'R') << 16) | ((UInt32)'U'))) ||
							(*((UInt16*)(s.m_aw + s.m_dwIdx + 4)) != ((UInt16)'I'))
						)
						s.SkipUnknownElements("URI");
					s.m_dwIdx += 5;
					// Close the Tag (if not already closed)
					if (*((UInt16*)(s.m_aw + s.m_dwIdx)) == ((UInt16)'>'))
					{
						s.m_dwIdx += 1;
					}
					else
						s.CloseTag();

					s.SkipWhitespace();
				}

				// Pop tag
				s.m_nTOS -= 1;
			}

			// Returns with the cursor on the first character not consumed above, which the caller
			// checks against the element's end tag when bScanEndTag is true.
			return Obj;
		}
	}
}
