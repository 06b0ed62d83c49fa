/*
 * Maps the ASAM-DATA-CONSTR element to an object holding a required ID attribute and five child
 * values, and converts it in both directions with a shared XmlHelper writer and scanner. ToXml
 * writes the start tag with its ID, then each non-null child in a fixed order, then the end tag.
 * FromXml is entered with the scanner just past the element name. It reads the attributes, then
 * tries each child once in that same order. It leaves the element's own end tag for the caller and
 * reports through bScanEndTag whether the caller must read one. Child objects are written and
 * parsed by their own ToXml and FromXml methods.
 */
using System.Text;

namespace MELRELOR
{
	//     <xsd:complexType name="ASAM-DATA-CONSTR">

	/// <summary>
	/// ASAM-DATA-CONSTR
	/// </summary>
	public class ASAM_DATA_CONSTR
	{
		#region MEMBERS

		/// <summary>
		/// Required when parsing: FromXml throws if the ID attribute is absent or appears twice.
		/// ToXml always writes it as the only attribute.
		/// </summary>
		protected string m_ID;

		/// <summary>
		/// The only child FromXml insists on, and only when the start tag leads to child content.
		/// </summary>
		protected SHORT_NAME m_SHORT_NAME;
		protected LONG_NAME m_LONG_NAME;
		protected DESC m_DESC;
		/// <summary>
		/// Held as plain text rather than an object, so ToXml and FromXml handle its tag inline.
		/// </summary>
		protected string m_CATEGORY;

		protected ASAM_DATA_CONSTR_RULES m_ASAM_DATA_CONSTR_RULES;
		#endregion

		#region PROPERTIES

		/// <summary>
		/// ID required attribute
		/// </summary>
		public string ID
		{
			get { return m_ID; }
			set { m_ID = value; }
		}

		public SHORT_NAME SHORT_NAME
		{
			get { return m_SHORT_NAME; }
			set { m_SHORT_NAME = value; }
		}

		public LONG_NAME LONG_NAME
		{
			get { return m_LONG_NAME; }
			set { m_LONG_NAME = value; }
		}

		public DESC DESC
		{
			get { return m_DESC; }
			set { m_DESC = value; }
		}

		public string CATEGORY
		{
			get { return m_CATEGORY; }
			set { m_CATEGORY = value; }
		}

		public ASAM_DATA_CONSTR_RULES ASAM_DATA_CONSTR_RULES
		{
			get { return m_ASAM_DATA_CONSTR_RULES; }
			set { m_ASAM_DATA_CONSTR_RULES = value; }
		}
		#endregion

		#region XML support: ToXml(), FromXml()

		/// <summary>
		/// The caller supplies the tag name, so the same object can be written under any name. Null
		/// members are left out, and the children come out in the order FromXml tries them.
		/// </summary>
		internal unsafe void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
		{
			// Reserves room for the start tag. The 10 fixed characters written below are '<', '
			// ID="' (5), the closing quote and '>' with CRLF (3), plus the tag itself. Each ID
			// character gets 8 characters for the encoded value. For the 16-character tag
			// ASAM-DATA-CONSTR and an ID of 2 characters, this gives 5 + 16 + 6 + 16 = 43.
			int cch = 5 + sTag.Length + 6 + (m_ID == null ? 0 : 8 * m_ID.Length);
			sbXml.Ensure((uint)cch);

			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend(" ID=\"");
			sbXml.EncodeAppend(m_ID);
			sbXml.InternalAppend('\"');
			sbXml.InternalAppend('>', '\r', '\n');

			if (m_SHORT_NAME != null) m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");

			if (m_LONG_NAME != null) m_LONG_NAME.ToXml(sbXml, "LONG-NAME");

			if (m_DESC != null) m_DESC.ToXml(sbXml, "DESC");

			// EncodeAppend encodes the text, and FromXml reads it back with GetString.
			if (m_CATEGORY != null)
			{
				sbXml.Append("<CATEGORY>");
				sbXml.EncodeAppend(m_CATEGORY);
				sbXml.Append("</CATEGORY>\r\n");
			}

			if (m_ASAM_DATA_CONSTR_RULES != null)
				m_ASAM_DATA_CONSTR_RULES.ToXml(sbXml, "ASAM-DATA-CONSTR-RULES");

			// 5 plus the tag length covers '</', the tag, '>' and CRLF exactly. For a 16-character
			// tag that is 21.
			sbXml.Ensure((uint)(5 + sTag.Length));
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}

		/// <summary>
		/// Parses one ASAM-DATA-CONSTR with the scanner positioned on its attributes, just after
		/// the element name. When bScanEndTag comes back true, the caller must consume the matching
		/// end tag itself. When it comes back false, the caller reads no end tag for this element.
		/// </summary>
		internal unsafe static ASAM_DATA_CONSTR FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
		{
			ASAM_DATA_CONSTR msg = new ASAM_DATA_CONSTR();
			// Attributes
			const uint AttrID_32 = ('D' << 16) + 'I';
			bool bHasID = false;

			// Each pass does one of three things: consumes ID="...", stops at '>' or '/>', or
			// hands any other attribute to SkipAttribute. An ID only matches when '=' follows the
			// name directly, with no space in between.
			while (true)
			{
				s.SkipWhitespace();
				s.Ensure(3);	// ensure we can access the 32-bit wide chars to be compared

				// Holds "ID" for the whole loop, including while SkipAttribute runs. It is set
				// back to null once the loop ends.
				s.m_sCurAttr = "ID";
				// AttrID_32 holds 'I' in the low 16 bits and 'D' in the high 16 bits. Reading the
				// two characters at m_dwIdx as one uint therefore matches the text "ID" on a
				// little-endian layout, and the third character must be '='.
				if (*(uint*)(s.m_aw + s.m_dwIdx) == AttrID_32 && s.m_aw[s.m_dwIdx + 2] == '=')
				{	// ID="..."
					s.m_dwIdx += 3;
					// A second ID attribute on the same start tag is rejected rather than
					// overwriting the first.
					if (bHasID)
						throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");

					msg.m_ID = s.GetAttrString();

					bHasID = true;
				}
				else if (s.m_aw[s.m_dwIdx] == '>' || (s.m_aw[s.m_dwIdx] == '/' && s.m_aw[s.m_dwIdx + 1] == '>'))	// check for start-end ( <TAG ... /> ) tag
					break;
				else
					s.SkipAttribute();
			}
			s.m_sCurAttr = null;

			if (!bHasID)
				throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "ASAM-DATA-CONSTR");

			bScanEndTag = true;
			// A plain '>' means content follows. Anything else, such as '/>', goes to bCloseTag,
			// and its result decides whether the child elements are read.
			if (s.m_aw[s.m_dwIdx] == '>')
				s.m_dwIdx += 1;
			else
				bScanEndTag = s.bCloseTag();

			s.SkipWhitespace();

			// Handle child elements
			if (bScanEndTag)
			{
				// Child 'SHORT_NAME' element
				s.m_nTOS += 1;
				// Each child is bracketed by a push onto m_asTagStack through m_nTOS and a
				// matching pop, so the stack depth after the child equals the depth before it.
				s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";

				s.Ensure(12);	// ensure we can access the 32 bit wide chars to be compared

				// '<' and 'S' are checked one at a time. Five uint reads then cover characters 1
				// to 10 in pairs. Each difference is zero only when its pair matches, so the ORed
				// result is zero only for the full 11-character text "<SHORT-NAME".
				// bIsEndOfName(11) is then asked about the character right after it.
				if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'S' &&
					((*(uint*)(s.m_aw + s.m_dwIdx + 1) - ('H' << 16 | 'S'))
					| (*(uint*)(s.m_aw + s.m_dwIdx + 3) - ('R' << 16 | 'O')) | (*(uint*)(s.m_aw + s.m_dwIdx + 5) - ('-' << 16 | 'T'))
					| (*(uint*)(s.m_aw + s.m_dwIdx + 7) - ('A' << 16 | 'N')) | (*(uint*)(s.m_aw + s.m_dwIdx + 9) - ('E' << 16 | 'M'))) == 0 &&
					s.bIsEndOfName(11))
				{	// <SHORT-NAME
					// Moves past the 11 characters of "<SHORT-NAME", leaving the scanner on the
					// child's attributes as SHORT_NAME.FromXml expects.
					s.m_dwIdx += 11;
					bool bScanEndTagS;
					msg.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bScanEndTagS);
					if (bScanEndTagS)
					{
						// The end tag "</SHORT-NAME" is 12 characters: '<' and '/' make the first
						// uint, and the name fills five more pairs.
						s.Ensure(13);
						if ((*(uint*)(s.m_aw + s.m_dwIdx) - ('/' << 16 | '<') | *(uint*)(s.m_aw + s.m_dwIdx + 2) - ('H' << 16 | 'S')
							| *(uint*)(s.m_aw + s.m_dwIdx + 4) - ('R' << 16 | 'O') | *(uint*)(s.m_aw + s.m_dwIdx + 6) - ('-' << 16 | 'T')
							| *(uint*)(s.m_aw + s.m_dwIdx + 8) - ('A' << 16 | 'N') | *(uint*)(s.m_aw + s.m_dwIdx + 10) - ('E' << 16 | 'M')) != 0)
						{
							// Afterwards the code still adds 12 and looks for '>'. It therefore
							// depends on SkipUnknownElements leaving the index at "</SHORT-NAME".
							s.SkipUnknownElements("SHORT-NAME");
						}
						s.m_dwIdx += 12;

						// A '>' directly after the name is the common case. Otherwise CloseTag
						// handles the rest of the end tag.
						if (s.m_aw[s.m_dwIdx] == '>')
							s.m_dwIdx += 1;
						else
							s.CloseTag();

						s.SkipWhitespace();
					}
					else
						s.SkipWhitespace();
				}
				else
				{	// Required tag not found
					// Reached when the first thing after the attributes is not <SHORT-NAME,
					// including when another known child comes first.
					throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "SHORT-NAME");
				}

				s.m_nTOS -= 1;
				// Child 'LONG_NAME' element
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "LONG-NAME";

				s.Ensure(11);	// ensure we can access the 32 bit wide chars to be compared

				// This branch has no else. LONG-NAME, DESC, CATEGORY and ASAM-DATA-CONSTR-RULES
				// are optional here, and a missing one leaves its field null. "<LONG-NAME" has 10
				// characters, so four uint pairs cover characters 1 to 8 and the final 'E' at
				// offset 9 is compared on its own.
				if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'L' &&
					((*(uint*)(s.m_aw + s.m_dwIdx + 1) - ('O' << 16 | 'L'))
					| (*(uint*)(s.m_aw + s.m_dwIdx + 3) - ('G' << 16 | 'N')) | (*(uint*)(s.m_aw + s.m_dwIdx + 5) - ('N' << 16 | '-'))
					| (*(uint*)(s.m_aw + s.m_dwIdx + 7) - ('M' << 16 | 'A')) | (s.m_aw[s.m_dwIdx + 9] - 'E')) == 0 &&
					s.bIsEndOfName(10))
				{	// <LONG-NAME
					s.m_dwIdx += 10;
					bool bScanEndTagL;
					msg.m_LONG_NAME = MELRELOR.LONG_NAME.FromXml(s, out bScanEndTagL);
					if (bScanEndTagL)
					{
						s.Ensure(12);

						if ((*(uint*)(s.m_aw + s.m_dwIdx) - ('/' << 16 | '<') | *(uint*)(s.m_aw + s.m_dwIdx + 2) - ('O' << 16 | 'L')
							| *(uint*)(s.m_aw + s.m_dwIdx + 4) - ('G' << 16 | 'N') | *(uint*)(s.m_aw + s.m_dwIdx + 6) - ('N' << 16 | '-')
							| *(uint*)(s.m_aw + s.m_dwIdx + 8) - ('M' << 16 | 'A') | (s.m_aw[s.m_dwIdx + 10] - 'E')) != 0)
						{
							s.SkipUnknownElements("LONG-NAME");
						}
						// 11 is the length of "</LONG-NAME".
						s.m_dwIdx += 11;

						if (s.m_aw[s.m_dwIdx] == '>')
							s.m_dwIdx += 1;
						else
							s.CloseTag();

						s.SkipWhitespace();
					}
					else
						s.SkipWhitespace();
				}

				s.m_nTOS -= 1;
				// Child 'DESC' element
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "DESC";

				s.Ensure(6);	// ensure we can access the 32 bit wide chars to be compared

				// "<DESC" is 5 characters, so two uint pairs after '<' cover the name.
				if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'D' &&
					((*(uint*)(s.m_aw + s.m_dwIdx + 1) - ('E' << 16 | 'D')) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) - ('C' << 16 | 'S'))) == 0 &&
					s.bIsEndOfName(5))
				{	// <DESC
					s.m_dwIdx += 5;
					bool bScanEndTagD;
					msg.m_DESC = MELRELOR.DESC.FromXml(s, out bScanEndTagD);
					if (bScanEndTagD)
					{
						s.Ensure(7);
						if ((*(uint*)(s.m_aw + s.m_dwIdx) - ('/' << 16 | '<') | *(uint*)(s.m_aw + s.m_dwIdx + 2) - ('E' << 16 | 'D') |
							*(uint*)(s.m_aw + s.m_dwIdx + 4) - ('C' << 16 | 'S')) != 0)
						{
							s.SkipUnknownElements("DESC");
						}
						s.m_dwIdx += 6;

						if (s.m_aw[s.m_dwIdx] == '>')
							s.m_dwIdx += 1;
						else
							s.CloseTag();

						s.SkipWhitespace();
					}
					else
						s.SkipWhitespace();
				}
				s.m_nTOS -= 1;
				// Child 'CATEGORY' element
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "CATEGORY";

				s.Ensure(10);	// ensure we can access the 32 bit wide chars to be compared

				if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'C' &&
					((*(uint*)(s.m_aw + s.m_dwIdx + 1) - ('A' << 16 | 'C')) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) - ('E' << 16 | 'T'))
					| (*(uint*)(s.m_aw + s.m_dwIdx + 5) - ('O' << 16 | 'G')) | (*(uint*)(s.m_aw + s.m_dwIdx + 7) - ('Y' << 16 | 'R'))) == 0 &&
					s.bIsEndOfName(9))
				{	// <CATEGORY
					// CATEGORY has no child object. Its attributes are skipped and GetString reads
					// its text, after which the scanner is expected to sit at the 10-character
					// "</CATEGORY".
					s.m_dwIdx += 9;
					s.SkipAttributes();
					msg.m_CATEGORY = s.GetString();

					s.Ensure(11);	// ensure we can access the 32 bit wide chars to be compared

					if ((*(uint*)(s.m_aw + s.m_dwIdx) - ('/' << 16 | '<') | *(uint*)(s.m_aw + s.m_dwIdx + 2) - ('A' << 16 | 'C') |
						*(uint*)(s.m_aw + s.m_dwIdx + 4) - ('E' << 16 | 'T') | *(uint*)(s.m_aw + s.m_dwIdx + 6) - ('O' << 16 | 'G') |
						*(uint*)(s.m_aw + s.m_dwIdx + 8) - ('Y' << 16 | 'R')) != 0)
					{
						s.SkipUnknownElements("CATEGORY");
					}
					s.m_dwIdx += 10;

					if (s.m_aw[s.m_dwIdx] == '>')
						s.m_dwIdx += 1;
					else
						s.CloseTag();

					s.SkipWhitespace();
				}
				s.m_nTOS -= 1;
				// Child 'ASAM_DATA_CONSTR_RULES' element
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "ASAM-DATA-CONSTR-RULES";

				s.Ensure(24);	// ensure we can access the 32 bit wide chars to be compared

				// "<ASAM-DATA-CONSTR-RULES" is 23 characters, and eleven uint pairs cover
				// characters 1 to 22.
				if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'A' &&
					((*(uint*)(s.m_aw + s.m_dwIdx + 1) - ('S' << 16 | 'A')) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) - ('M' << 16 | 'A'))
					| (*(uint*)(s.m_aw + s.m_dwIdx + 5) - ('D' << 16 | '-')) | (*(uint*)(s.m_aw + s.m_dwIdx + 7) - ('T' << 16 | 'A'))
					| (*(uint*)(s.m_aw + s.m_dwIdx + 9) - ('-' << 16 | 'A')) | (*(uint*)(s.m_aw + s.m_dwIdx + 11) - ('O' << 16 | 'C'))
					| (*(uint*)(s.m_aw + s.m_dwIdx + 13) - ('S' << 16 | 'N')) | (*(uint*)(s.m_aw + s.m_dwIdx + 15) - ('R' << 16 | 'T'))
					| (*(uint*)(s.m_aw + s.m_dwIdx + 17) - ('R' << 16 | '-')) | (*(uint*)(s.m_aw + s.m_dwIdx + 19) - ('L' << 16 | 'U'))
					| (*(uint*)(s.m_aw + s.m_dwIdx + 21) - ('S' << 16 | 'E'))) == 0 &&
					s.bIsEndOfName(23))
				{	// <ASAM-DATA-CONSTR-RULES
					s.m_dwIdx += 23;
					bool bScanEndTagA;
					msg.m_ASAM_DATA_CONSTR_RULES = MELRELOR.ASAM_DATA_CONSTR_RULES.FromXml(s, out bScanEndTagA);
					if (bScanEndTagA)
					{
						s.Ensure(25);

						if ((*(uint*)(s.m_aw + s.m_dwIdx) - ('/' << 16 | '<') | *(uint*)(s.m_aw + s.m_dwIdx + 2) - ('S' << 16 | 'A') |
							*(uint*)(s.m_aw + s.m_dwIdx + 4) - ('M' << 16 | 'A') | *(uint*)(s.m_aw + s.m_dwIdx + 6) - ('D' << 16 | '-') |
							*(uint*)(s.m_aw + s.m_dwIdx + 8) - ('T' << 16 | 'A') | *(uint*)(s.m_aw + s.m_dwIdx + 10) - ('-' << 16 | 'A') |
							*(uint*)(s.m_aw + s.m_dwIdx + 12) - ('O' << 16 | 'C') | *(uint*)(s.m_aw + s.m_dwIdx + 14) - ('S' << 16 | 'N') |
							*(uint*)(s.m_aw + s.m_dwIdx + 16) - ('R' << 16 | 'T') | *(uint*)(s.m_aw + s.m_dwIdx + 18) - ('R' << 16 | '-') |
							*(uint*)(s.m_aw + s.m_dwIdx + 20) - ('L' << 16 | 'U') | *(uint*)(s.m_aw + s.m_dwIdx + 22) - ('S' << 16 | 'E')) != 0)
						{
							s.SkipUnknownElements("ASAM-DATA-CONSTR-RULES");
						}
						// 24 is the length of "</ASAM-DATA-CONSTR-RULES".
						s.m_dwIdx += 24;

						if (s.m_aw[s.m_dwIdx] == '>')
							s.m_dwIdx += 1;
						else
							s.CloseTag();

						s.SkipWhitespace();
					}
					else
						s.SkipWhitespace();
				}
				// Children that do not match at their turn, including any that appear out of this
				// order, are not read here. Whatever is left stays for the caller, whose end-tag
				// check passes it to SkipUnknownElements.
				s.m_nTOS -= 1;

			}
			// When the start tag did not lead to child content, the returned object holds only its
			// ID.
			return msg;
		}
		#endregion
	}	// class ASAM_DATA_CONSTR
}
