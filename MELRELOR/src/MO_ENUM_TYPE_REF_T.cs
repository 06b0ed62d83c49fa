/*
 * Writes a reference with a required ID-REF attribute and an optional ENUM-GROUP child as XML
 * text, and scans it back. ToXml writes the start tag, the attribute and the child in the order
 * FromXml expects them, so written output can be read again. FromXml moves a shared XmlScanner
 * cursor forward, reading attributes first and then the one optional child.
 */
using System;
using XmlHelper;

namespace MELRELOR
{
	public class MO_ENUM_TYPE_REF_T : DDX_REF_T
	{
		protected String m_ENUM_GROUP;

		/// <summary> 
		/// <para>Specifies the associated enumeration group.</para>
		/// </summary> 
		public string ENUM_GROUP
		{
			get { return m_ENUM_GROUP; }
			set { m_ENUM_GROUP = value; }
		}





		/// <summary>
		/// For sTag "STA" and a two-character ID-REF, the estimate is 5+3+10+16+18+12 = 64
		/// characters, reserved before the InternalAppend calls. The xsi:type attribute is written
		/// only when the caller's declared type differs, so a reader can tell which subtype this
		/// is.
		/// </summary>
		internal unsafe override void ToXml(XmlStreamWriter sbXml, string sTag, string sType)
		{
			// Estimate XML output length.
			int nCapacity =
				5 + sTag.Length
				+ 10 // " xsi:type"
				+ (m_ID_REF != null ? m_ID_REF.Length*8 : 0)  // " ID-REF"
				+ 18 // _chContentStart
				+ 12; // "</ENUM-GROUP>"

			sbXml.Ensure((uint)nCapacity);

			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);

			if (sType!="MO_ENUM-TYPE-REF_T")
			{
				sbXml.InternalAppend(" xsi:type=\"MO_ENUM-TYPE-REF_T\"");
			}

			sbXml.InternalAppend(" ID-REF=\"");
			sbXml.EncodeAppend(m_ID_REF);
			sbXml.InternalAppend('"');
			sbXml.InternalAppend('>');

			// A null group leaves out the element entirely. An empty string still writes an empty
			// pair of tags.
			if (m_ENUM_GROUP!=null)
			{
				sbXml.Append("<ENUM-GROUP>");
				sbXml.EncodeAppend(m_ENUM_GROUP);
				sbXml.Append("</ENUM-GROUP>\r\n");
			}	

			// The closing tag needs "</", the tag and ">\r\n", which is sTag.Length + 5
			// characters.
			sbXml.Ensure((uint)(5 + sTag.Length));

			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}


		#region Scanning

		/// <summary>
		/// Called after the tag name has been consumed, as MO_UNIT_T does for STA and CBY. Returns
		/// the new instance and reports through bScanEndTag whether content follows the start tag.
		/// </summary>
		internal unsafe static MO_ENUM_TYPE_REF_T FromXml(XmlScanner s, out bool bScanEndTag)
		{
			MO_ENUM_TYPE_REF_T _inst = new MO_ENUM_TYPE_REF_T();

			bool bID_REF = false;

			// ==================================================================
			for(;;)
			{
				s.SkipWhitespace();
				s.Ensure ( 7 ) ;            // "ID-REF="
				s.m_sCurAttr = "ID-REF";
				// Two UTF-16 characters are read as one UInt32, with the first in the low half,
				// and XORed with the expected pair. The ORed results are zero only when all seven
				// characters of "ID-REF=" match. A second ID-REF throws, and other attributes go
				// to SkipAttribute.
				if((s.m_aw[s.m_dwIdx] == 'I') 
					&& (( 
					((*(UInt32*)(s.m_aw+s.m_dwIdx)) ^ (((UInt32) 'D'<<16) ^ ((UInt32) 'I')))
					| ((*(UInt32*)(s.m_aw+s.m_dwIdx+2)) ^ (((UInt32) 'R'<<16) ^ ((UInt32) '-')))
					| ((*(UInt32*)(s.m_aw+s.m_dwIdx+4)) ^ (((UInt32) 'F'<<16) ^ ((UInt32) 'E')))
					| ((UInt32) s.m_aw[s.m_dwIdx+6] ^ ((UInt32) '='))
					) == 0U))
				{
					s.m_dwIdx += 7;
					// 7 = "ID-REF=".Length

					if (bID_REF)
						throw new XmlScanException(Error.AttributeAlreadyDefined, "ID-REF");
					_inst.m_ID_REF = s.GetAttrString();
					bID_REF = true;
				}
				else if (s.m_aw[s.m_dwIdx] == '>' 
					|| (s.m_aw[s.m_dwIdx] == '/' 
					&& s.m_aw[s.m_dwIdx+1] == '>'))
					break;
				else
					s.SkipAttribute();
			}
			// Clears the attribute name set during the loop. A missing ID-REF is then rejected
			// with MissingAttributeInClass.
			s.m_sCurAttr = null;
			// ==================================================================

			// Check that the required attributes were found.

			if (!(bID_REF))
				throw new XmlScanException(Error.MissingAttributeInClass, "MO_ENUM-TYPE-REF_T");

			// Scan the end of the tag.
			bScanEndTag = true;
			// A plain '>' means content follows. Otherwise bCloseTag decides, and a false result
			// skips the child scan.
			if ( s.m_aw[ s.m_dwIdx ] == (Char)( '>' ) )
				s.m_dwIdx ++;
			else 
				bScanEndTag = s.bCloseTag();

			s.SkipWhitespace();

			if (bScanEndTag)
			{
				// ENUM-GROUP stays on the tag stack only while its optional match is tried. If the
				// child is absent, nothing is consumed and m_ENUM_GROUP stays null.
				s.m_nTOS ++;
				// ==================================================================
				s.m_asTagStack [ s.m_nTOS ] = "ENUM-GROUP";
				s.Ensure ( 12 ) ;            // "<ENUM-GROUP"
				// bIsEndOfName(11) keeps a longer name that merely begins with "<ENUM-GROUP" from
				// matching.
				if(s.m_aw[s.m_dwIdx] == '<' 
					&& s.m_aw[s.m_dwIdx+1] == 'E' 
					&& ((
					((*(UInt32*)(s.m_aw+s.m_dwIdx+1)) ^ (((UInt32)'N'<<16) ^ ((UInt32)'E')))
					| ((*(UInt32*)(s.m_aw+s.m_dwIdx+3)) ^ (((UInt32)'M'<<16) ^ ((UInt32)'U')))
					| ((*(UInt32*)(s.m_aw+s.m_dwIdx+5)) ^ (((UInt32)'G'<<16) ^ ((UInt32)'-')))
					| ((*(UInt32*)(s.m_aw+s.m_dwIdx+7)) ^ (((UInt32)'O'<<16) ^ ((UInt32)'R')))
					| ((*(UInt32*)(s.m_aw+s.m_dwIdx+9)) ^ (((UInt32)'P'<<16) ^ ((UInt32)'U')))
					) == 0U) 

					&& s.bIsEndOfName(11)
					)
				{
					s.m_dwIdx += 11;  // 11 chars of "<ENUM-GROUP" consumed.
					s.SkipAttributes();

					_inst.m_ENUM_GROUP = s.GetString();

					// Thirteen characters cover "</ENUM-GROUP" plus the next character, which is
					// tested for '>'. If the closing name is not found here, SkipUnknownElements
					// runs before the index is moved forward by 12.
					s.Ensure(13);
					if ((  
						((*(UInt32*)(s.m_aw+s.m_dwIdx)) ^ (((UInt32)'/'<<16) ^ ((UInt32)'<')))
						| ((*(UInt32*)(s.m_aw+s.m_dwIdx+2)) ^ (((UInt32)'N'<<16) ^ ((UInt32) 'E')))
						| ((*(UInt32*)(s.m_aw+s.m_dwIdx+4)) ^ (((UInt32)'M'<<16) ^ ((UInt32)'U')))
						| ((*(UInt32*)(s.m_aw+s.m_dwIdx+6)) ^ (((UInt32)'G'<<16) ^ ((UInt32)'-')))
						| ((*(UInt32*)(s.m_aw+s.m_dwIdx+8)) ^ (((UInt32)'O'<<16) ^ ((UInt32)'R')))
						| ((*(UInt32*)(s.m_aw+s.m_dwIdx+10)) ^ (((UInt32)'P'<<16) ^ ((UInt32)'U')))
						) != 0U)
					{
						s.SkipUnknownElements("ENUM-GROUP");
					}
					s.m_dwIdx += 12;    // 12 chars of "</ENUM-GROUP" consumed.

					if (s.m_aw[s.m_dwIdx] == '>' )
						s.m_dwIdx ++;
					else
						s.CloseTag();

					s.SkipWhitespace();
				}

				s.m_nTOS --;
				// ==================================================================
			}

			return _inst;
		}


		#endregion	// Scanning

	} // class MO_ENUM_TYPE_REF_T
} // namespace MELRELOR
