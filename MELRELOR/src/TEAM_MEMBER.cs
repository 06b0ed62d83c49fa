/*
 * Serializes a team member record to XML text and parses it back from a character scanner. ToXml
 * writes the element with its ID and optional OID attributes, then each non-null child in a fixed
 * order. SHORT-NAME, LONG-NAME, DESC and ROLES are written by those types' own ToXml; the eight
 * contact strings become simple encoded text elements. FromXml reads the attributes, then expects
 * the children in that same order, handing the nested ones to their types' FromXml and reading
 * text for the rest. Both directions share one writer or scanner with the nested types; the
 * scanner's buffer index and tag stack are advanced and pushed or popped by every child step.
 */
using System.Text;
using XmlHelper;

namespace MELRELOR {
	/// <summary>
	/// Holds one member's identity attributes, four nested description objects and eight contact
	/// strings; all fields start null, and on output a null field other than m_ID is simply
	/// omitted.
	/// </summary>
	public class TEAM_MEMBER {
		/// <summary>
		/// Always written as the ID attribute, and required by FromXml, which throws when it is
		/// missing.
		/// </summary>
		protected string m_ID = null;
		/// <summary>
		/// Optional; the OID attribute is emitted only when this is non-null.
		/// </summary>
		protected string m_OID = null;
		protected SHORT_NAME m_SHORT_NAME = null;
		protected LONG_NAME m_LONG_NAME = null;
		protected DESC m_DESC = null;
		protected ROLES m_ROLES = null;
		protected string m_DEPARTMENT = null;
		protected string m_ADDRESS = null;
		protected string m_ZIP = null;
		protected string m_CITY = null;
		protected string m_PHONE = null;
		protected string m_FAX = null;
		protected string m_EMAIL = null;
		protected string m_HOMEPAGE = null;
		public string ID { set { m_ID = value; } get { return m_ID; } }
		public string OID { set { m_OID = value; } get { return m_OID; } }
		public SHORT_NAME SHORT_NAME { set { m_SHORT_NAME = value; } get { return m_SHORT_NAME; } }
		public LONG_NAME LONG_NAME { set { m_LONG_NAME = value; } get { return m_LONG_NAME; } }
		public DESC DESC { set { m_DESC = value; } get { return m_DESC; } }
		public ROLES ROLES { set { m_ROLES = value; } get { return m_ROLES; } }
		public string DEPARTMENT { set { m_DEPARTMENT = value; } get { return m_DEPARTMENT; } }
		public string ADDRESS { set { m_ADDRESS = value; } get { return m_ADDRESS; } }
		public string ZIP { set { m_ZIP = value; } get { return m_ZIP; } }
		public string CITY { set { m_CITY = value; } get { return m_CITY; } }
		public string PHONE { set { m_PHONE = value; } get { return m_PHONE; } }
		public string FAX { set { m_FAX = value; } get { return m_FAX; } }
		public string EMAIL { set { m_EMAIL = value; } get { return m_EMAIL; } }
		public string HOMEPAGE { set { m_HOMEPAGE = value; } get { return m_HOMEPAGE; } }

		/// <summary>
		/// Appends this member as an element named sTag, so the same writer serves whatever tag the
		/// caller uses. Children are written in the order FromXml reads them, which a round trip
		/// depends on.
		/// </summary>
		internal void ToXml(XmlStreamWriter sbXml, string sTag)
		{
			// Reserves room before the InternalAppend calls: 18 characters for the fixed markup
			// plus the tag, and eight per ID and OID character as headroom for encoding. For tag
			// TEAM-MEMBER (11 characters), a 3-character ID and no OID this is 5+11+6+24+7 = 53.
			sbXml.Ensure((uint)(5 + sTag.Length + 6 + (m_ID != null ? m_ID.Length * 8 : 0) + 7 + (m_OID != null ? m_OID.Length * 8 : 0)));
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);

			sbXml.InternalAppend(" ID=\"");
			sbXml.EncodeAppend(m_ID);
			sbXml.InternalAppend('"');

			if (m_OID != null) {
				sbXml.InternalAppend(" OID=\"");
				sbXml.EncodeAppend(m_OID);
				sbXml.InternalAppend('"');
			}
			// The start tag is always closed with '>' and a line break, so the output never uses
			// the self-closing form.
			sbXml.InternalAppend('>', '\r', '\n');

			// Nested objects write their own elements under the tag names given here, which must
			// match the names FromXml looks for.
			if (m_SHORT_NAME != null)
				m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");

			if (m_LONG_NAME != null)
				m_LONG_NAME.ToXml(sbXml, "LONG-NAME");

			if (m_DESC != null)
				m_DESC.ToXml(sbXml, "DESC");

			if (m_ROLES != null)
				m_ROLES.ToXml(sbXml, "ROLES");

			// Text fields use Append rather than the reserved InternalAppend writes, and
			// EncodeAppend escapes the value between the fixed tags.
			if (m_DEPARTMENT != null) {
				sbXml.Append("<DEPARTMENT>");
				sbXml.EncodeAppend(m_DEPARTMENT);
				sbXml.Append("</DEPARTMENT>\r\n");
			}

			if (m_ADDRESS != null) {
				sbXml.Append("<ADDRESS>");
				sbXml.EncodeAppend(m_ADDRESS);
				sbXml.Append("</ADDRESS>\r\n");
			}

			if (m_ZIP != null) {
				sbXml.Append("<ZIP>");
				sbXml.EncodeAppend(m_ZIP);
				sbXml.Append("</ZIP>\r\n");
			}

			if (m_CITY != null) {
				sbXml.Append("<CITY>");
				sbXml.EncodeAppend(m_CITY);
				sbXml.Append("</CITY>\r\n");
			}

			if (m_PHONE != null) {
				sbXml.Append("<PHONE>");
				sbXml.EncodeAppend(m_PHONE);
				sbXml.Append("</PHONE>\r\n");
			}

			if (m_FAX != null) {
				sbXml.Append("<FAX>");
				sbXml.EncodeAppend(m_FAX);
				sbXml.Append("</FAX>\r\n");
			}

			if (m_EMAIL != null) {
				sbXml.Append("<EMAIL>");
				sbXml.EncodeAppend(m_EMAIL);
				sbXml.Append("</EMAIL>\r\n");
			}

			if (m_HOMEPAGE != null) {
				sbXml.Append("<HOMEPAGE>");
				sbXml.EncodeAppend(m_HOMEPAGE);
				sbXml.Append("</HOMEPAGE>\r\n");
			}

			// The closing tag needs '</', the tag and '>\r\n', so 5 + tag length characters; for
			// TEAM-MEMBER that is 16.
			sbXml.Ensure((uint)(5 + sTag.Length));
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}

		/// <summary>
		/// Parses a member from a scanner positioned just after the element name. When bScanEndTag
		/// comes back true, the scanner is left at this member's closing tag for the caller to
		/// consume, the same way this method consumes its own children's closing tags.
		/// </summary>
		unsafe internal static TEAM_MEMBER FromXml(XmlScanner s, out bool bScanEndTag)
		{
			TEAM_MEMBER obj = new TEAM_MEMBER();
			bool bID = false;
			bool bOID = false;

			// Attribute loop: each pass compares the next characters with ID= or OID=, reading two
			// UTF-16 characters at once as a uint whose low half is the first character. Any other
			// attribute is skipped, and the loop ends at '>' or '/>'.
			while (true) {
				s.SkipWhitespace();
				// Four characters cover the longest comparison, OID=, so the reads below stay
				// within what was ensured.
				s.Ensure(4);
				// m_sCurAttr names the attribute under test and is reset to null once the loop
				// ends.
				s.m_sCurAttr = "ID";

				if (*(uint *)(s.m_aw + s.m_dwIdx) == ('I' | ('D' << 16)) && s.m_aw[s.m_dwIdx+2] == '=') {
					s.m_dwIdx += 3;
					// A repeated ID throws instead of overwriting the first value; OID below
					// follows the same rule.
					if (bID == true) {
						throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");
					}
					obj.m_ID = s.GetAttrString();
					bID = true;
				} else {
					s.m_sCurAttr = "OID";

					// Offsets 0-1 must be 'OI' and 2-3 'D='; a match consumes all four characters
					// before the value is read.
					if (s.m_aw[s.m_dwIdx] == 'O' && *(uint *)(s.m_aw + s.m_dwIdx) == ('O' | ('I' << 16)) && *(uint *)(s.m_aw + s.m_dwIdx + 2) == ('D' | ('=' << 16))) {
						s.m_dwIdx += 4;
						if (bOID == true) {
							throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "OID");
						}
						obj.m_OID = s.GetAttrString();
						bOID = true;
					} else {
						// Neither attribute matched: stop at the end of the start tag, otherwise
						// skip one unknown attribute and test again.
						if (s.m_aw[s.m_dwIdx] == '>' || (s.m_aw[s.m_dwIdx] == '/' && s.m_aw[s.m_dwIdx+1] == '>')) {
							break;  // for(;;)
						}
						s.SkipAttribute();
					}
				}
			}
			s.m_sCurAttr = null;

			// ID is mandatory; the error reports the element name rather than the attribute.
			if (bID == false) {
				throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "TEAM-MEMBER");
			}

			// A '>' means content follows; otherwise bCloseTag decides. A false result skips all
			// child parsing, so even the required SHORT-NAME is not checked and every child field
			// stays null.
			bScanEndTag = true;
			if (s.m_aw[s.m_dwIdx] == '>')
				s.m_dwIdx++;
			else
				bScanEndTag = s.bCloseTag();

			s.SkipWhitespace();
			if (bScanEndTag) {
				// Each child step pushes its name on the scanner's tag stack and pops it
				// afterwards, keeping m_nTOS balanced whether or not the element is present.
				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";

				// '<SHORT-NAME' is 11 characters; the twelfth is needed for bIsEndOfName(11),
				// which checks the character right after the name.
				s.Ensure(12);
				// The single-character test at offset 1 rejects most other elements before the
				// uint comparisons run.
				if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'S' && *(uint *)(s.m_aw + s.m_dwIdx + 1) == ('S' | ('H' << 16)) && *(uint *)(s.m_aw + s.m_dwIdx + 3) == ('O' | ('R' << 16)) && *(uint *)(s.m_aw + s.m_dwIdx + 5) == ('T' | ('-' << 16)) && *(uint *)(s.m_aw + s.m_dwIdx + 7) == ('N' | ('A' << 16)) && *(uint *)(s.m_aw + s.m_dwIdx + 9) == ('M' | ('E' << 16)) && s.bIsEndOfName(11)) {
					s.m_dwIdx += 11;
					bool bScanEndTag2;
					obj.m_SHORT_NAME = SHORT_NAME.FromXml(s, out bScanEndTag2);
					// When the child had content, its closing '</SHORT-NAME' (12 characters, plus
					// one for the following '>') is expected here; anything else goes to
					// SkipUnknownElements before the index moves past those 12 characters.
					if (bScanEndTag2) {
						s.Ensure(13);
						if (*(uint *)(s.m_aw + s.m_dwIdx + 0) != ('<' | ('/' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 2) != ('S' | ('H' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 4) != ('O' | ('R' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 6) != ('T' | ('-' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 8) != ('N' | ('A' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 10) != ('M' | ('E' << 16))) {
							s.SkipUnknownElements("SHORT-NAME");
						}

						s.m_dwIdx += 12;
						// An adjacent '>' is consumed directly; otherwise CloseTag handles the
						// rest of the tag.
						if (s.m_aw[s.m_dwIdx] == '>')
							s.m_dwIdx++;
						else
							s.CloseTag();

						s.SkipWhitespace();
					} else {
						s.SkipWhitespace();
					}
				} else {
					// SHORT-NAME is the only required child; its absence throws, while every later
					// child is optional.
					throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "SHORT-NAME");
				}
				s.m_nTOS--;

				// Children are matched only in this fixed sequence; an optional element not found
				// at the current position leaves the index unchanged for the next check.
				// '<LONG-NAME' is 10 characters and '</LONG-NAME' 11, hence Ensure(11) and
				// Ensure(12) and the same skip amounts.
				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "LONG-NAME";

				s.Ensure(11);
				// After '<', the nine name characters fill four uint pairs, so the final 'E' is
				// compared on its own.
				if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'L' && *(uint *)(s.m_aw + s.m_dwIdx + 1) == ('L' | ('O' << 16)) && *(uint *)(s.m_aw + s.m_dwIdx + 3) == ('N' | ('G' << 16)) && *(uint *)(s.m_aw + s.m_dwIdx + 5) == ('-' | ('N' << 16)) && *(uint *)(s.m_aw + s.m_dwIdx + 7) == ('A' | ('M' << 16)) && s.m_aw[s.m_dwIdx+9] == 'E' && s.bIsEndOfName(10)) {
					s.m_dwIdx += 10;
					bool bScanEndTag2;
					obj.m_LONG_NAME = LONG_NAME.FromXml(s, out bScanEndTag2);
					if (bScanEndTag2) {
						s.Ensure(12);
						if (*(uint *)(s.m_aw + s.m_dwIdx + 0) != ('<' | ('/' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 2) != ('L' | ('O' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 4) != ('N' | ('G' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 6) != ('-' | ('N' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 8) != ('A' | ('M' << 16)) || s.m_aw[s.m_dwIdx+10] != 'E') {
							s.SkipUnknownElements("LONG-NAME");
						}

						s.m_dwIdx += 11;
						if (s.m_aw[s.m_dwIdx] == '>')
							s.m_dwIdx++;
						else
							s.CloseTag();

						s.SkipWhitespace();
					} else {
						s.SkipWhitespace();
					}
				}
				s.m_nTOS--;

				// '<DESC' is 5 characters and '</DESC' 6, matching Ensure(6), Ensure(7) and the
				// advances below.
				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "DESC";

				s.Ensure(6);
				if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'D' && *(uint *)(s.m_aw + s.m_dwIdx + 1) == ('D' | ('E' << 16)) && *(uint *)(s.m_aw + s.m_dwIdx + 3) == ('S' | ('C' << 16)) && s.bIsEndOfName(5)) {
					s.m_dwIdx += 5;
					bool bScanEndTag2;
					obj.m_DESC = DESC.FromXml(s, out bScanEndTag2);
					if (bScanEndTag2) {
						s.Ensure(7);
						if (*(uint *)(s.m_aw + s.m_dwIdx + 0) != ('<' | ('/' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 2) != ('D' | ('E' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 4) != ('S' | ('C' << 16))) {
							s.SkipUnknownElements("DESC");
						}

						s.m_dwIdx += 6;
						if (s.m_aw[s.m_dwIdx] == '>')
							s.m_dwIdx++;
						else
							s.CloseTag();

						s.SkipWhitespace();
					} else {
						s.SkipWhitespace();
					}
				}
				s.m_nTOS--;

				// '<ROLES' is 6 characters and '</ROLES' 7; the trailing 'S' is compared singly in
				// both checks.
				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "ROLES";

				s.Ensure(7);
				if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'R' && *(uint *)(s.m_aw + s.m_dwIdx + 1) == ('R' | ('O' << 16)) && *(uint *)(s.m_aw + s.m_dwIdx + 3) == ('L' | ('E' << 16)) && s.m_aw[s.m_dwIdx+5] == 'S' && s.bIsEndOfName(6)) {
					s.m_dwIdx += 6;
					bool bScanEndTag2;
					obj.m_ROLES = ROLES.FromXml(s, out bScanEndTag2);
					if (bScanEndTag2) {
						s.Ensure(8);
						if (*(uint *)(s.m_aw + s.m_dwIdx + 0) != ('<' | ('/' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 2) != ('R' | ('O' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 4) != ('L' | ('E' << 16)) || s.m_aw[s.m_dwIdx+6] != 'S') {
							s.SkipUnknownElements("ROLES");
						}

						s.m_dwIdx += 7;
						if (s.m_aw[s.m_dwIdx] == '>')
							s.m_dwIdx++;
						else
							s.CloseTag();

						s.SkipWhitespace();
					} else {
						s.SkipWhitespace();
					}
				}
				s.m_nTOS--;

				// Text children differ from the nested ones: attributes are skipped, GetString
				// reads the content, and the closing tag is always checked, since no self-closed
				// form is handled for them.
				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "DEPARTMENT";

				s.Ensure(12);
				// '<DEPARTMENT' is 11 characters; the closing check covers '</DEPARTMENT', 12,
				// with Ensure(13) leaving room for the '>'.
				if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'D' && *(uint *)(s.m_aw + s.m_dwIdx + 1) == ('D' | ('E' << 16)) && *(uint *)(s.m_aw + s.m_dwIdx + 3) == ('P' | ('A' << 16)) && *(uint *)(s.m_aw + s.m_dwIdx + 5) == ('R' | ('T' << 16)) && *(uint *)(s.m_aw + s.m_dwIdx + 7) == ('M' | ('E' << 16)) && *(uint *)(s.m_aw + s.m_dwIdx + 9) == ('N' | ('T' << 16)) && s.bIsEndOfName(11)) {
					s.m_dwIdx += 11;

					s.SkipAttributes();
					obj.m_DEPARTMENT = s.GetString();
					s.Ensure(13);
					if (*(uint *)(s.m_aw + s.m_dwIdx + 0) != ('<' | ('/' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 2) != ('D' | ('E' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 4) != ('P' | ('A' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 6) != ('R' | ('T' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 8) != ('M' | ('E' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 10) != ('N' | ('T' << 16))) {
						s.SkipUnknownElements("DEPARTMENT");
					}

					s.m_dwIdx += 12;
					if (s.m_aw[s.m_dwIdx] == '>')
						s.m_dwIdx++;
					else
						s.CloseTag();

					s.SkipWhitespace();
				}
				s.m_nTOS--;

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "ADDRESS";

				s.Ensure(9);
				// '<ADDRESS' is 8 characters: pairs at offsets 1, 3 and 5 cover ADDRES, and the
				// last 'S' is compared singly.
				if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'A' && *(uint *)(s.m_aw + s.m_dwIdx + 1) == ('A' | ('D' << 16)) && *(uint *)(s.m_aw + s.m_dwIdx + 3) == ('D' | ('R' << 16)) && *(uint *)(s.m_aw + s.m_dwIdx + 5) == ('E' | ('S' << 16)) && s.m_aw[s.m_dwIdx+7] == 'S' && s.bIsEndOfName(8)) {
					s.m_dwIdx += 8;

					s.SkipAttributes();
					obj.m_ADDRESS = s.GetString();
					s.Ensure(10);
					if (*(uint *)(s.m_aw + s.m_dwIdx + 0) != ('<' | ('/' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 2) != ('A' | ('D' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 4) != ('D' | ('R' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 6) != ('E' | ('S' << 16)) || s.m_aw[s.m_dwIdx+8] != 'S') {
						s.SkipUnknownElements("ADDRESS");
					}

					s.m_dwIdx += 9;
					if (s.m_aw[s.m_dwIdx] == '>')
						s.m_dwIdx++;
					else
						s.CloseTag();

					s.SkipWhitespace();
				}
				s.m_nTOS--;

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "ZIP";

				s.Ensure(5);
				// '<ZIP' is 4 characters and '</ZIP' 5, so the index advances by 4 and then 5.
				if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'Z' && *(uint *)(s.m_aw + s.m_dwIdx + 1) == ('Z' | ('I' << 16)) && s.m_aw[s.m_dwIdx+3] == 'P' && s.bIsEndOfName(4)) {
					s.m_dwIdx += 4;

					s.SkipAttributes();
					obj.m_ZIP = s.GetString();
					s.Ensure(6);
					if (*(uint *)(s.m_aw + s.m_dwIdx + 0) != ('<' | ('/' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 2) != ('Z' | ('I' << 16)) || s.m_aw[s.m_dwIdx+4] != 'P') {
						s.SkipUnknownElements("ZIP");
					}

					s.m_dwIdx += 5;
					if (s.m_aw[s.m_dwIdx] == '>')
						s.m_dwIdx++;
					else
						s.CloseTag();

					s.SkipWhitespace();
				}
				s.m_nTOS--;

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "CITY";

				s.Ensure(6);
				// '<CITY' is 5 characters and '</CITY' 6; both fit whole uint pairs after the
				// first character.
				if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'C' && *(uint *)(s.m_aw + s.m_dwIdx + 1) == ('C' | ('I' << 16)) && *(uint *)(s.m_aw + s.m_dwIdx + 3) == ('T' | ('Y' << 16)) && s.bIsEndOfName(5)) {
					s.m_dwIdx += 5;

					s.SkipAttributes();
					obj.m_CITY = s.GetString();
					s.Ensure(7);
					if (*(uint *)(s.m_aw + s.m_dwIdx + 0) != ('<' | ('/' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 2) != ('C' | ('I' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 4) != ('T' | ('Y' << 16))) {
						s.SkipUnknownElements("CITY");
					}

					s.m_dwIdx += 6;
					if (s.m_aw[s.m_dwIdx] == '>')
						s.m_dwIdx++;
					else
						s.CloseTag();

					s.SkipWhitespace();
				}
				s.m_nTOS--;

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "PHONE";

				s.Ensure(7);
				// '<PHONE' is 6 characters and '</PHONE' 7, with 'E' checked singly.
				if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'P' && *(uint *)(s.m_aw + s.m_dwIdx + 1) == ('P' | ('H' << 16)) && *(uint *)(s.m_aw + s.m_dwIdx + 3) == ('O' | ('N' << 16)) && s.m_aw[s.m_dwIdx+5] == 'E' && s.bIsEndOfName(6)) {
					s.m_dwIdx += 6;

					s.SkipAttributes();
					obj.m_PHONE = s.GetString();
					s.Ensure(8);
					if (*(uint *)(s.m_aw + s.m_dwIdx + 0) != ('<' | ('/' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 2) != ('P' | ('H' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 4) != ('O' | ('N' << 16)) || s.m_aw[s.m_dwIdx+6] != 'E') {
						s.SkipUnknownElements("PHONE");
					}

					s.m_dwIdx += 7;
					if (s.m_aw[s.m_dwIdx] == '>')
						s.m_dwIdx++;
					else
						s.CloseTag();

					s.SkipWhitespace();
				}
				s.m_nTOS--;

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "FAX";

				s.Ensure(5);
				// '<FAX' is 4 characters and '</FAX' 5, with 'X' checked singly.
				if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'F' && *(uint *)(s.m_aw + s.m_dwIdx + 1) == ('F' | ('A' << 16)) && s.m_aw[s.m_dwIdx+3] == 'X' && s.bIsEndOfName(4)) {
					s.m_dwIdx += 4;

					s.SkipAttributes();
					obj.m_FAX = s.GetString();
					s.Ensure(6);
					if (*(uint *)(s.m_aw + s.m_dwIdx + 0) != ('<' | ('/' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 2) != ('F' | ('A' << 16)) || s.m_aw[s.m_dwIdx+4] != 'X') {
						s.SkipUnknownElements("FAX");
					}

					s.m_dwIdx += 5;
					if (s.m_aw[s.m_dwIdx] == '>')
						s.m_dwIdx++;
					else
						s.CloseTag();

					s.SkipWhitespace();
				}
				s.m_nTOS--;

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "EMAIL";

				s.Ensure(7);
				// '<EMAIL' is 6 characters and '</EMAIL' 7, with 'L' checked singly.
				if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'E' && *(uint *)(s.m_aw + s.m_dwIdx + 1) == ('E' | ('M' << 16)) && *(uint *)(s.m_aw + s.m_dwIdx + 3) == ('A' | ('I' << 16)) && s.m_aw[s.m_dwIdx+5] == 'L' && s.bIsEndOfName(6)) {
					s.m_dwIdx += 6;

					s.SkipAttributes();
					obj.m_EMAIL = s.GetString();
					s.Ensure(8);
					if (*(uint *)(s.m_aw + s.m_dwIdx + 0) != ('<' | ('/' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 2) != ('E' | ('M' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 4) != ('A' | ('I' << 16)) || s.m_aw[s.m_dwIdx+6] != 'L') {
						s.SkipUnknownElements("EMAIL");
					}

					s.m_dwIdx += 7;
					if (s.m_aw[s.m_dwIdx] == '>')
						s.m_dwIdx++;
					else
						s.CloseTag();

					s.SkipWhitespace();
				}
				s.m_nTOS--;

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "HOMEPAGE";

				s.Ensure(10);
				// '<HOMEPAGE' is 9 characters and '</HOMEPAGE' 10. This is the last child, so
				// whatever follows it, normally the member's own closing tag, is left for the
				// caller.
				if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'H' && *(uint *)(s.m_aw + s.m_dwIdx + 1) == ('H' | ('O' << 16)) && *(uint *)(s.m_aw + s.m_dwIdx + 3) == ('M' | ('E' << 16)) && *(uint *)(s.m_aw + s.m_dwIdx + 5) == ('P' | ('A' << 16)) && *(uint *)(s.m_aw + s.m_dwIdx + 7) == ('G' | ('E' << 16)) && s.bIsEndOfName(9)) {
					s.m_dwIdx += 9;

					s.SkipAttributes();
					obj.m_HOMEPAGE = s.GetString();
					s.Ensure(11);
					if (*(uint *)(s.m_aw + s.m_dwIdx + 0) != ('<' | ('/' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 2) != ('H' | ('O' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 4) != ('M' | ('E' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 6) != ('P' | ('A' << 16)) || *(uint *)(s.m_aw + s.m_dwIdx + 8) != ('G' | ('E' << 16))) {
						s.SkipUnknownElements("HOMEPAGE");
					}

					s.m_dwIdx += 10;
					if (s.m_aw[s.m_dwIdx] == '>')
						s.m_dwIdx++;
					else
						s.CloseTag();

					s.SkipWhitespace();
				}
				s.m_nTOS--;
			}
			// Absent optional children stay null, which ToXml then omits on output.
			return obj;
		}
	};
}
