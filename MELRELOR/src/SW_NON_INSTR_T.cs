/*
 * Writes an SW_NON_INSTR_T object as an XML element, and rebuilds one from a scanner that is
 * positioned inside such an element. ToXml emits the start tag with the ID attribute, then each
 * non-null child in a fixed order, then the end tag. FromXml reads the ID, then tries each child
 * slot once, in that same order. Both methods must therefore list the children in the same
 * sequence for written output to read back. While FromXml tries a child slot, it pushes that
 * slot's tag name on the scanner's tag stack and pops it afterwards. The caller, guided by
 * bScanEndTag, reads this element's own end tag.
 */
#pragma warning disable 0162

namespace MELRELOR
{
	/// <summary>
	/// Adds DEF-FILE and DATATYPE-REF to the members it inherits. The other fields used below, such
	/// as m_ID, m_SHORT_NAME and the source-section lists, are not declared here, so they come from
	/// SW_BASE_T or its bases.
	/// </summary>
	public class SW_NON_INSTR_T : MELRELOR.SW_BASE_T
	{
		/// <summary>
		/// Text of the DEF-FILE element. When it is null, ToXml writes no DEF-FILE, and FromXml
		/// leaves it null if no DEF-FILE element was present.
		/// </summary>
		protected string m_DEF_FILE;
		/// <summary>
		/// Declared as DDX_REF_T, but FromXml may store here the result of any of the thirteen
		/// factory calls in the DATATYPE-REF slot. The type name the scanner reports picks the
		/// factory. Null means no DATATYPE-REF element.
		/// </summary>
		protected MELRELOR.DDX_REF_T m_DATATYPE_REF;
		
		/// <summary>
		/// Plain accessor with no checks. Setting null drops DEF-FILE from the next ToXml output.
		/// </summary>
		public string	DEF_FILE
		{
			get { return this.m_DEF_FILE; }
			set { this.m_DEF_FILE = value; }
		}
		
		/// <summary>
		/// Plain accessor. Any object assignable to DDX_REF_T is accepted, and ToXml later writes
		/// it with DDX_REF_T as its declared type.
		/// </summary>
		public MELRELOR.DDX_REF_T	DATATYPE_REF
		{
			get { return this.m_DATATYPE_REF; }
			set { this.m_DATATYPE_REF = value; }
		}
		
		/// <summary>
		/// Appends this object as one element named sTag, and ends each tag line with CR LF. sType
		/// is the type name the caller declares for the slot. Only when sType differs from
		/// SW_NON-INSTR_T (hyphenated, unlike the class name) is an xsi:type attribute added. That
		/// way the element names its own type when it is written into a slot declared with another
		/// type.
		/// </summary>
		internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, 
			string sTag, string sType)
		{

			unsafe
			{
				// Capacity to reserve before the start tag is appended: 5 + tag length + 6 + 8 per
				// ID character + 14 + 12. For a 12-character sTag and a 4-character ID this is 5 +
				// 12 + 6 + 32 + 14 + 12 = 81. A null ID adds 0 instead of its length times 8.
				uint dwLength = (uint) 5 + (uint) sTag.Length + (uint) 6 + 
					((m_ID != null)		  ? 
						(uint) m_ID.Length * 8 : 0) +
					14 +
					(uint) 12;
				// Called once with the full estimate, before any InternalAppend of the start tag.
				// This mirrors the Ensure call that comes before the end tag.
				sbXml.Ensure((uint) dwLength);

				// Write Class or Element Tag
				sbXml.InternalAppend('<');
				sbXml.InternalAppend(sTag);
				// Plain string comparison against the hyphenated name. A caller that passes
				// SW_NON-INSTR_T gets no xsi:type. Any other value, including the underscore
				// spelling of the class name, gets one.
				if (sType != "SW_NON-INSTR_T")
				{
					sbXml.InternalAppend(" xsi:type=\"SW_NON-INSTR_T\"");
				}

				// Write Directly Assigned Attributes
				sbXml.InternalAppend(" ID=\"");
					// The ID goes through EncodeAppend rather than InternalAppend. The m_ID term
					// of the size estimate grows with this value at 8 per character.
					sbXml.EncodeAppend(m_ID);
				sbXml.InternalAppend('"');
				// Closes the start tag and its line, so each child element begins on a line of its
				// own.
				sbXml.InternalAppend('>', '\r', '\n');

			} // unsafe

			// Children are written in the order FromXml tries them: SHORT-NAME, LONG-NAME, DESC,
			// ASAM-SDGS, CONF-UNIT, DECL-FILE, DECL-SRCSEC, DEF-SRCSEC, ACCESS-FREQ, REP-MODEL,
			// VAR-CRITERION, SYMBOL-LINK, MC-NAME, DEF-FILE, DATATYPE-REF. FromXml tries each slot
			// only once, so moving one here and not there makes FromXml pass over it. FromXml
			// requires SHORT-NAME, so an object meant to be read back needs it set.
			if (m_SHORT_NAME != null)
				m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");

			if (m_LONG_NAME != null) {
				// Works on an array copy of the list and skips null entries. A list of three with
				// one null writes two LONG-NAME elements, and an empty list writes none.
				MELRELOR.LONG_NAME[] ao = (MELRELOR.LONG_NAME[]) m_LONG_NAME.ToArray();
				for (int i = 0; i < ao.Length; i++) {
					if (ao[i] == null)
						continue;
					ao[i].ToXml(sbXml, "LONG-NAME");
				} // for
			} // if

			// Same pattern as LONG-NAME: each non-null entry becomes one DESC element, in list
			// order.
			if (m_DESC != null) {
				MELRELOR.DESC[] ao = (MELRELOR.DESC[]) m_DESC.ToArray();
				for (int i = 0; i < ao.Length; i++) {
					if (ao[i] == null)
						continue;
					ao[i].ToXml(sbXml, "DESC");
				} // for
			} // if

			// A single optional child, written only when it is set.
			if (m_ASAM_SDGS != null)
				m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");

			// Text children are written with Append and literal tags, and only the value is
			// encoded. No attributes are written, and FromXml skips any attributes it meets on
			// these tags.
			if (m_CONF_UNIT != null) {
				sbXml.Append("<CONF-UNIT>");
				sbXml.EncodeAppend(m_CONF_UNIT);
				sbXml.Append("</CONF-UNIT>\r\n");
			}

			// Same text-element pattern as CONF-UNIT.
			if (m_DECL_FILE != null) {
				sbXml.Append("<DECL-FILE>");
				sbXml.EncodeAppend(m_DECL_FILE);
				sbXml.Append("</DECL-FILE>\r\n");
			}

			// Each reference passes DDX_REF_T as the declared type. FromXml reads these slots back
			// through GetXmlType with that same default name.
			if (m_DECL_SRCSEC != null) {
				MELRELOR.DDX_REF_T[] ao = (MELRELOR.DDX_REF_T[]) m_DECL_SRCSEC.ToArray();
				for (int i = 0; i < ao.Length; i++) {
					if (ao[i] == null)
						continue;
					ao[i].ToXml(sbXml, "DECL-SRCSEC", "DDX_REF_T");
				} // for
			} // if

			// DEF-SRCSEC follows the DECL-SRCSEC pattern, and null entries are skipped.
			if (m_DEF_SRCSEC != null) {
				MELRELOR.DDX_REF_T[] ao = (MELRELOR.DDX_REF_T[]) m_DEF_SRCSEC.ToArray();
				for (int i = 0; i < ao.Length; i++) {
					if (ao[i] == null)
						continue;
					ao[i].ToXml(sbXml, "DEF-SRCSEC", "DDX_REF_T");
				} // for
			} // if

			// A single reference written with DDX_REF_T as the declared type. FromXml accepts
			// fewer type names for this slot than for the list slots.
			if (m_ACCESS_FREQ != null)
				m_ACCESS_FREQ.ToXml(sbXml, "ACCESS-FREQ", "DDX_REF_T");

			// Written the same way as ACCESS-FREQ.
			if (m_REP_MODEL != null)
				m_REP_MODEL.ToXml(sbXml, "REP-MODEL", "DDX_REF_T");

			// A list of references, written with the same pattern as DECL-SRCSEC.
			if (m_VAR_CRITERION != null) {
				MELRELOR.DDX_REF_T[] ao = (MELRELOR.DDX_REF_T[]) m_VAR_CRITERION.ToArray();
				for (int i = 0; i < ao.Length; i++) {
					if (ao[i] == null)
						continue;
					ao[i].ToXml(sbXml, "VAR-CRITERION", "DDX_REF_T");
				} // for
			} // if

			// SYMBOL-LINK is written without a declared-type argument. FromXml reads it with one
			// fixed factory and no type lookup.
			if (m_SYMBOL_LINK != null)
				m_SYMBOL_LINK.ToXml(sbXml, "SYMBOL-LINK");

			// MC-NAME text element, written the same way as CONF-UNIT.
			if (m_MC_NAME != null) {
				sbXml.Append("<MC-NAME>");
				sbXml.EncodeAppend(m_MC_NAME);
				sbXml.Append("</MC-NAME>\r\n");
			}

			// This class's own text field comes after the inherited children, matching its place
			// in FromXml.
			if (m_DEF_FILE != null) {
				sbXml.Append("<DEF-FILE>");
				sbXml.EncodeAppend(m_DEF_FILE);
				sbXml.Append("</DEF-FILE>\r\n");
			}

			// The last child in the sequence, and also this class's own field.
			if (m_DATATYPE_REF != null)
				m_DATATYPE_REF.ToXml(sbXml, "DATATYPE-REF", "DDX_REF_T");

			// End Tag
			unsafe
			{
				// Exact size of the end tag: '<' and '/' make 2, then the tag, then '>' CR LF make
				// 3. A 12-character tag therefore reserves 17.
				sbXml.Ensure((uint) (5 + sTag.Length));
				sbXml.InternalAppend('<', '/');
				sbXml.InternalAppend(sTag);
				sbXml.InternalAppend('>', '\r', '\n');
			} // unsafe
		} // ToXml

		/// <summary>
		/// Builds an object from the scanner, which must stand just after this element's name, at
		/// its attributes. The child calls below set up the same entry state by moving m_dwIdx past
		/// '&lt;' and the name. On return, bScanEndTag is true when the start tag ended with
		/// '&gt;', and the caller must then match the end tag. Otherwise it holds what bCloseTag
		/// returned. This method never reads this element's own end tag.
		/// </summary>
		internal static unsafe MELRELOR.SW_NON_INSTR_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
		{
			MELRELOR.SW_NON_INSTR_T obj = new MELRELOR.SW_NON_INSTR_T();
			// Tracks the ID across loop passes, both to reject a second ID and to require one
			// after the loop.
			bool bIDFound = false;

			// Reads attributes one at a time until '>' or '/>' is reached. Only ID is stored.
			// Every other attribute, including any xsi:type, goes to SkipAttribute.
			while (true) {
				// Process Attributes
				s.SkipWhitespace();

				// Three characters must be readable to compare against 'I', 'D' and '='. The test
				// is literal, so an attribute written as ID = "x", with spaces, does not match
				// here. It goes to SkipAttribute instead of being stored.
				s.Ensure(3);
				// Records in the scanner which attribute is being read. It is reset to null once
				// the loop ends.
				s.m_sCurAttr = "ID";
				if (s.m_aw[s.m_dwIdx+0] == 'I' && 
					s.m_aw[s.m_dwIdx+1] == 'D' && 
					s.m_aw[s.m_dwIdx+2] == '=') {

					// Read the attribute
					s.m_dwIdx += 3;
					// A repeated ID throws AttributeAlreadyDefined instead of overwriting the
					// first value.
					if (bIDFound)
						throw new XmlHelper.XmlScanException(
							XmlHelper.Error.AttributeAlreadyDefined, "ID");
					// The index is now past 'ID='. GetAttrString reads the value, and the loop
					// restarts to look for more attributes.
					obj.m_ID = s.GetAttrString();
					bIDFound = true;
					continue;
				} // if


				// Check for end of tag
				if (s.m_aw[s.m_dwIdx] == '>' || 
					(s.m_aw[s.m_dwIdx] == '/' && s.m_aw[s.m_dwIdx+1] == '>'))
					break;
				// Neither ID nor the end of the tag, so this attribute is skipped and the loop
				// runs again.
				s.SkipAttribute(); // skip unknown attrs
			} // while

			// Attribute scanning is over, so the marker set for ID is cleared.
			s.m_sCurAttr = null;
			// ID is mandatory. An element without it throws MissingAttributeInClass with the
			// hyphenated type name.
			if (!bIDFound)
				throw new XmlHelper.XmlScanException(
					XmlHelper.Error.MissingAttributeInClass, "SW_NON-INSTR_T");


			// Check if it's a close tag
			bScanEndTag = true;
			// '>' means the start tag is closed and content may follow, so the index steps past
			// it. The loop's other exit is '/>', which bCloseTag handles, and its result becomes
			// bScanEndTag.
			if (s.m_aw[s.m_dwIdx] == '>') {
				s.m_dwIdx++;
			}	
			else {
				bScanEndTag = s.bCloseTag();
			}
			// The child matching below compares characters from m_dwIdx directly, so leading
			// whitespace must be gone first.
			s.SkipWhitespace();

			// Process SubTags
			if (bScanEndTag) {
				{
					// Increment the index of ToS.
					s.m_nTOS ++;
					// Set the tag in the stack
					s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
					// SHORT-NAME is required and must be the first child. Ensure(12) covers '<' at
					// offset 0, the ten name letters at offsets 1 to 10, and offset 11, which
					// bIsEndOfName checks.
					s.Ensure(12);
					if ((s.m_aw[s.m_dwIdx+0] == '<') &&
						(s.m_aw[s.m_dwIdx+1] == 'S') &&
						(s.m_aw[s.m_dwIdx+2] == 'H') &&
						(s.m_aw[s.m_dwIdx+3] == 'O') &&
						(s.m_aw[s.m_dwIdx+4] == 'R') &&
						(s.m_aw[s.m_dwIdx+5] == 'T') &&
						(s.m_aw[s.m_dwIdx+6] == '-') &&
						(s.m_aw[s.m_dwIdx+7] == 'N') &&
						(s.m_aw[s.m_dwIdx+8] == 'A') &&
						(s.m_aw[s.m_dwIdx+9] == 'M') &&
						(s.m_aw[s.m_dwIdx+10] == 'E') &&
						s.bIsEndOfName(11)) {
						// Skips '<SHORT-NAME' (11 characters). This leaves the child's attributes
						// for SHORT_NAME.FromXml, the same entry state this method expects.
						s.m_dwIdx += 11;
						bool bScanEndTag_SHORT_NAME;
						obj.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bScanEndTag_SHORT_NAME);
						// bScanEndTag_SHORT_NAME reports whether the child had content and therefore an explicit
						// close tag. When it is false the child has already ended, and only
						// whitespace remains to skip.
						if (bScanEndTag_SHORT_NAME) {
							// '</SHORT-NAME' is 12 characters, and the character after it is read
							// as well, hence 13.
							s.Ensure(13);
							if ((s.m_aw[s.m_dwIdx+0] != '<') ||
								(s.m_aw[s.m_dwIdx+1] != '/') ||
								(s.m_aw[s.m_dwIdx+2] != 'S') ||
								(s.m_aw[s.m_dwIdx+3] != 'H') ||
								(s.m_aw[s.m_dwIdx+4] != 'O') ||
								(s.m_aw[s.m_dwIdx+5] != 'R') ||
								(s.m_aw[s.m_dwIdx+6] != 'T') ||
								(s.m_aw[s.m_dwIdx+7] != '-') ||
								(s.m_aw[s.m_dwIdx+8] != 'N') ||
								(s.m_aw[s.m_dwIdx+9] != 'A') ||
								(s.m_aw[s.m_dwIdx+10] != 'M') ||
								(s.m_aw[s.m_dwIdx+11] != 'E')) {
								// Any other tag at this point is handed to SkipUnknownElements
								// with the expected name. The 12-character advance that follows
								// assumes the scanner then stands on '</SHORT-NAME'.
								s.SkipUnknownElements("SHORT-NAME");
							}
							s.m_dwIdx += 12;
							// A '>' right after the name ends the close tag. Any other character
							// is left to CloseTag.
							if (s.m_aw[s.m_dwIdx] == '>') {
								s.m_dwIdx ++;
							}
							else {
								s.CloseTag();
							}
							// Whitespace after the close tag is skipped, so the next slot's
							// comparison starts at '<'.
							s.SkipWhitespace();
						}
						else {
							s.SkipWhitespace();
						}
					}
					else {

						// If the first child is not SHORT-NAME, whether it is absent or out of
						// order, ElementNotOptional is thrown.
						throw new XmlHelper.XmlScanException(
							XmlHelper.Error.ElementNotOptional, "SHORT-NAME");
					}
					// Decrement the index of ToS again.
					s.m_nTOS --;
				}

				{
					// Increment the index of ToS.
					s.m_nTOS ++;
					// Set the tag in the stack
					s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
					// Reads zero or more LONG-NAME children, until the next element is something
					// else. With none, m_LONG_NAME stays null and ToXml writes nothing for it.
					while (true) {
						s.Ensure(11);
						if ((s.m_aw[s.m_dwIdx+0] != '<') ||
							(s.m_aw[s.m_dwIdx+1] != 'L') ||
							(s.m_aw[s.m_dwIdx+2] != 'O') ||
							(s.m_aw[s.m_dwIdx+3] != 'N') ||
							(s.m_aw[s.m_dwIdx+4] != 'G') ||
							(s.m_aw[s.m_dwIdx+5] != '-') ||
							(s.m_aw[s.m_dwIdx+6] != 'N') ||
							(s.m_aw[s.m_dwIdx+7] != 'A') ||
							(s.m_aw[s.m_dwIdx+8] != 'M') ||
							(s.m_aw[s.m_dwIdx+9] != 'E') ||
							(s.bIsEndOfName(10) == false)) {
							break;
						}
						// Moves past '<LONG-NAME' (10 characters) to the child's attributes.
						s.m_dwIdx += 10;
						if (obj.m_LONG_NAME == null) {
							// The list is created only on the first match.
							obj.m_LONG_NAME = new System.Collections.Generic.List<MELRELOR.LONG_NAME>();
						}
						bool bScanEndTag_LONG_NAME;
						obj.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bScanEndTag_LONG_NAME));
						if (bScanEndTag_LONG_NAME) {
							// 12 is the 11 characters of '</LONG-NAME' plus the character after
							// them.
							s.Ensure(12);
							if ((s.m_aw[s.m_dwIdx+0] != '<') ||
								(s.m_aw[s.m_dwIdx+1] != '/') ||
								(s.m_aw[s.m_dwIdx+2] != 'L') ||
								(s.m_aw[s.m_dwIdx+3] != 'O') ||
								(s.m_aw[s.m_dwIdx+4] != 'N') ||
								(s.m_aw[s.m_dwIdx+5] != 'G') ||
								(s.m_aw[s.m_dwIdx+6] != '-') ||
								(s.m_aw[s.m_dwIdx+7] != 'N') ||
								(s.m_aw[s.m_dwIdx+8] != 'A') ||
								(s.m_aw[s.m_dwIdx+9] != 'M') ||
								(s.m_aw[s.m_dwIdx+10] != 'E')) {
								s.SkipUnknownElements("LONG-NAME");
							}
							s.m_dwIdx += 11;
							if (s.m_aw[s.m_dwIdx] == '>') {
								s.m_dwIdx ++;
							}
							else {
								s.CloseTag();
							}
							s.SkipWhitespace();
						}
						else {
							s.SkipWhitespace();
						}
					}
					if (obj.m_LONG_NAME != null) {
						// Shrinks the list's capacity to its count once the run of LONG-NAME
						// elements ends.
						obj.m_LONG_NAME.TrimExcess();
					}
					// Decrement the index of ToS again.
					s.m_nTOS --;
				}

				{
					// Increment the index of ToS.
					s.m_nTOS ++;
					// Set the tag in the stack
					s.m_asTagStack[s.m_nTOS] = "DESC";
					// DESC repeats the LONG-NAME loop. The prefix '<DESC' is 5 characters, plus
					// the end-of-name position, so 6.
					while (true) {
						s.Ensure(6);
						if ((s.m_aw[s.m_dwIdx+0] != '<') ||
							(s.m_aw[s.m_dwIdx+1] != 'D') ||
							(s.m_aw[s.m_dwIdx+2] != 'E') ||
							(s.m_aw[s.m_dwIdx+3] != 'S') ||
							(s.m_aw[s.m_dwIdx+4] != 'C') ||
							(s.bIsEndOfName(5) == false)) {
							break;
						}
						s.m_dwIdx += 5;
						if (obj.m_DESC == null) {
							obj.m_DESC = new System.Collections.Generic.List<MELRELOR.DESC>();
						}
						bool bScanEndTag_DESC;
						// Each DESC is added in document order, and ToXml later writes them back
						// in that order.
						obj.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bScanEndTag_DESC));
						if (bScanEndTag_DESC) {
							// '</DESC' is 6 characters, plus the one after it.
							s.Ensure(7);
							if ((s.m_aw[s.m_dwIdx+0] != '<') ||
								(s.m_aw[s.m_dwIdx+1] != '/') ||
								(s.m_aw[s.m_dwIdx+2] != 'D') ||
								(s.m_aw[s.m_dwIdx+3] != 'E') ||
								(s.m_aw[s.m_dwIdx+4] != 'S') ||
								(s.m_aw[s.m_dwIdx+5] != 'C')) {
								s.SkipUnknownElements("DESC");
							}
							s.m_dwIdx += 6;
							if (s.m_aw[s.m_dwIdx] == '>') {
								s.m_dwIdx ++;
							}
							else {
								s.CloseTag();
							}
							s.SkipWhitespace();
						}
						else {
							s.SkipWhitespace();
						}
					}
					if (obj.m_DESC != null) {
						obj.m_DESC.TrimExcess();
					}
					// Decrement the index of ToS again.
					s.m_nTOS --;
				}

				{
					// Increment the index of ToS.
					s.m_nTOS ++;
					// Set the tag in the stack
					s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
					// Optional single ASAM-SDGS. If it is absent, nothing is read and the scanner
					// stays where it was for the next slot.
					s.Ensure(11);
					if ((s.m_aw[s.m_dwIdx+0] == '<') &&
						(s.m_aw[s.m_dwIdx+1] == 'A') &&
						(s.m_aw[s.m_dwIdx+2] == 'S') &&
						(s.m_aw[s.m_dwIdx+3] == 'A') &&
						(s.m_aw[s.m_dwIdx+4] == 'M') &&
						(s.m_aw[s.m_dwIdx+5] == '-') &&
						(s.m_aw[s.m_dwIdx+6] == 'S') &&
						(s.m_aw[s.m_dwIdx+7] == 'D') &&
						(s.m_aw[s.m_dwIdx+8] == 'G') &&
						(s.m_aw[s.m_dwIdx+9] == 'S') &&
						s.bIsEndOfName(10)) {
						s.m_dwIdx += 10;
						bool bScanEndTag_ASAM_SDGS;
						// The slot is tried only once. A second ASAM-SDGS is matched by no later
						// slot and is still unread when this method returns.
						obj.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bScanEndTag_ASAM_SDGS);
						if (bScanEndTag_ASAM_SDGS) {
							s.Ensure(12);
							if ((s.m_aw[s.m_dwIdx+0] != '<') ||
								(s.m_aw[s.m_dwIdx+1] != '/') ||
								(s.m_aw[s.m_dwIdx+2] != 'A') ||
								(s.m_aw[s.m_dwIdx+3] != 'S') ||
								(s.m_aw[s.m_dwIdx+4] != 'A') ||
								(s.m_aw[s.m_dwIdx+5] != 'M') ||
								(s.m_aw[s.m_dwIdx+6] != '-') ||
								(s.m_aw[s.m_dwIdx+7] != 'S') ||
								(s.m_aw[s.m_dwIdx+8] != 'D') ||
								(s.m_aw[s.m_dwIdx+9] != 'G') ||
								(s.m_aw[s.m_dwIdx+10] != 'S')) {
								s.SkipUnknownElements("ASAM-SDGS");
							}
							s.m_dwIdx += 11;
							if (s.m_aw[s.m_dwIdx] == '>') {
								s.m_dwIdx ++;
							}
							else {
								s.CloseTag();
							}
							s.SkipWhitespace();
						}
						else {
							s.SkipWhitespace();
						}
					}
					// Decrement the index of ToS again.
					s.m_nTOS --;
				}

				{
					// Increment the index of ToS.
					s.m_nTOS ++;
					// Set the tag in the stack
					s.m_asTagStack[s.m_nTOS] = "CONF-UNIT";
					// CONF-UNIT holds text: its attributes are skipped and GetString reads the
					// content. Unlike the object slots, there is no bScanEndTag test, so a close
					// tag is always expected after the text.
					s.Ensure(11);
					if ((s.m_aw[s.m_dwIdx+0] == '<') &&
						(s.m_aw[s.m_dwIdx+1] == 'C') &&
						(s.m_aw[s.m_dwIdx+2] == 'O') &&
						(s.m_aw[s.m_dwIdx+3] == 'N') &&
						(s.m_aw[s.m_dwIdx+4] == 'F') &&
						(s.m_aw[s.m_dwIdx+5] == '-') &&
						(s.m_aw[s.m_dwIdx+6] == 'U') &&
						(s.m_aw[s.m_dwIdx+7] == 'N') &&
						(s.m_aw[s.m_dwIdx+8] == 'I') &&
						(s.m_aw[s.m_dwIdx+9] == 'T') &&
						s.bIsEndOfName(10)) {
						s.m_dwIdx += 10;
						s.SkipAttributes();
						obj.m_CONF_UNIT = s.GetString();
						// '</CONF-UNIT' is 11 characters, and one more is read for '>'.
						s.Ensure(12);
						if ((s.m_aw[s.m_dwIdx+0] != '<') ||
							(s.m_aw[s.m_dwIdx+1] != '/') ||
							(s.m_aw[s.m_dwIdx+2] != 'C') ||
							(s.m_aw[s.m_dwIdx+3] != 'O') ||
							(s.m_aw[s.m_dwIdx+4] != 'N') ||
							(s.m_aw[s.m_dwIdx+5] != 'F') ||
							(s.m_aw[s.m_dwIdx+6] != '-') ||
							(s.m_aw[s.m_dwIdx+7] != 'U') ||
							(s.m_aw[s.m_dwIdx+8] != 'N') ||
							(s.m_aw[s.m_dwIdx+9] != 'I') ||
							(s.m_aw[s.m_dwIdx+10] != 'T')) {
							s.SkipUnknownElements("CONF-UNIT");
						}
						// The index advances 11 even after SkipUnknownElements, so by then the
						// scanner must be at '</CONF-UNIT'.
						s.m_dwIdx += 11;
						if (s.m_aw[s.m_dwIdx] == '>') {
							s.m_dwIdx ++;
						}
						else {
							s.CloseTag();
						}
						s.SkipWhitespace();
					}
					// Decrement the index of ToS again.
					s.m_nTOS --;
				}

				{
					// Increment the index of ToS.
					s.m_nTOS ++;
					// Set the tag in the stack
					s.m_asTagStack[s.m_nTOS] = "DECL-FILE";
					// DECL-FILE follows the same text-element steps as CONF-UNIT.
					s.Ensure(11);
					if ((s.m_aw[s.m_dwIdx+0] == '<') &&
						(s.m_aw[s.m_dwIdx+1] == 'D') &&
						(s.m_aw[s.m_dwIdx+2] == 'E') &&
						(s.m_aw[s.m_dwIdx+3] == 'C') &&
						(s.m_aw[s.m_dwIdx+4] == 'L') &&
						(s.m_aw[s.m_dwIdx+5] == '-') &&
						(s.m_aw[s.m_dwIdx+6] == 'F') &&
						(s.m_aw[s.m_dwIdx+7] == 'I') &&
						(s.m_aw[s.m_dwIdx+8] == 'L') &&
						(s.m_aw[s.m_dwIdx+9] == 'E') &&
						s.bIsEndOfName(10)) {
						s.m_dwIdx += 10;
						s.SkipAttributes();
						obj.m_DECL_FILE = s.GetString();
						s.Ensure(12);
						if ((s.m_aw[s.m_dwIdx+0] != '<') ||
							(s.m_aw[s.m_dwIdx+1] != '/') ||
							(s.m_aw[s.m_dwIdx+2] != 'D') ||
							(s.m_aw[s.m_dwIdx+3] != 'E') ||
							(s.m_aw[s.m_dwIdx+4] != 'C') ||
							(s.m_aw[s.m_dwIdx+5] != 'L') ||
							(s.m_aw[s.m_dwIdx+6] != '-') ||
							(s.m_aw[s.m_dwIdx+7] != 'F') ||
							(s.m_aw[s.m_dwIdx+8] != 'I') ||
							(s.m_aw[s.m_dwIdx+9] != 'L') ||
							(s.m_aw[s.m_dwIdx+10] != 'E')) {
							s.SkipUnknownElements("DECL-FILE");
						}
						s.m_dwIdx += 11;
						if (s.m_aw[s.m_dwIdx] == '>') {
							s.m_dwIdx ++;
						}
						else {
							s.CloseTag();
						}
						s.SkipWhitespace();
					}
					// Decrement the index of ToS again.
					s.m_nTOS --;
				}

				{
					// Increment the index of ToS.
					s.m_nTOS ++;
					// Set the tag in the stack
					s.m_asTagStack[s.m_nTOS] = "DECL-SRCSEC";
					// Reads zero or more DECL-SRCSEC references. Each one is built by the factory
					// whose type name GetXmlType returns.
					while (true) {
						s.Ensure(13);
						if ((s.m_aw[s.m_dwIdx+0] != '<') ||
							(s.m_aw[s.m_dwIdx+1] != 'D') ||
							(s.m_aw[s.m_dwIdx+2] != 'E') ||
							(s.m_aw[s.m_dwIdx+3] != 'C') ||
							(s.m_aw[s.m_dwIdx+4] != 'L') ||
							(s.m_aw[s.m_dwIdx+5] != '-') ||
							(s.m_aw[s.m_dwIdx+6] != 'S') ||
							(s.m_aw[s.m_dwIdx+7] != 'R') ||
							(s.m_aw[s.m_dwIdx+8] != 'C') ||
							(s.m_aw[s.m_dwIdx+9] != 'S') ||
							(s.m_aw[s.m_dwIdx+10] != 'E') ||
							(s.m_aw[s.m_dwIdx+11] != 'C') ||
							(s.bIsEndOfName(12) == false)) {
							break;
						}
						s.m_dwIdx += 12;
						if (obj.m_DECL_SRCSEC == null) {
							// The list is created before the type is known. If no branch matches,
							// the list exists but may stay empty, and ToXml then writes no
							// DECL-SRCSEC.
							obj.m_DECL_SRCSEC = new System.Collections.Generic.List<MELRELOR.DDX_REF_T>();
						}
						// bScanEndTag_DECL_SRCSEC starts as true because, if GetXmlType returns a name that matches no
						// branch, nothing is read or added. The code then still expects a close
						// tag here.
						bool bScanEndTag_DECL_SRCSEC = true;
						string asType0;
						// GetXmlType gets DDX_REF_T as the default name, plus the aTypesDDX_REF_T
						// table. The branches compare against hyphenated names such as
						// MO_STRUCT-INSTANCE-MEMBER-DATA_T and MO_ACTION-MEMBER-T, which differ
						// from the class names. A new type therefore needs the exact string
						// GetXmlType returns for it added as a branch.
						asType0 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
						if (asType0 == "DDX_REF_T") {
							// Each factory sets the flag tested below. This list slot has 16
							// branches, three more than the single-valued reference slots.
							obj.m_DECL_SRCSEC.Add(MELRELOR.DDX_REF_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
						}
						else if (asType0 == "MO_CT_T") {
							obj.m_DECL_SRCSEC.Add(MELRELOR.MO_CT_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
						}
						else if (asType0 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
							obj.m_DECL_SRCSEC.Add(MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
						}
						else if (asType0 == "MO_ACTION-MEMBER-T") {
							obj.m_DECL_SRCSEC.Add(MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
						}
						else if (asType0 == "MO_CNT-ELEM-REF_T") {
							obj.m_DECL_SRCSEC.Add(MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
						}
						else if (asType0 == "MO_IF-ELEM-REF_T") {
							obj.m_DECL_SRCSEC.Add(MELRELOR.MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
						}
						else if (asType0 == "MO_CIP-CONFIGURATION_T") {
							obj.m_DECL_SRCSEC.Add(MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
						}
						else if (asType0 == "MO_CONFIGURATION-BASE-VALUE_T") {
							obj.m_DECL_SRCSEC.Add(MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
						}
						else if (asType0 == "MO_CONFIGURATION-VALUE_T") {
							obj.m_DECL_SRCSEC.Add(MELRELOR.MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
						}
						else if (asType0 == "MO_CONTAINER-SPECIFIC-VALUE_T") {
							obj.m_DECL_SRCSEC.Add(MELRELOR.MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
						}
						else if (asType0 == "MO_DATA-VARIANT-CONFIG_T") {
							obj.m_DECL_SRCSEC.Add(MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
						}
						else if (asType0 == "MO_DATA-VARIANT_T") {
							obj.m_DECL_SRCSEC.Add(MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
						}
						else if (asType0 == "MO_CRITERION-VALUE_T") {
							obj.m_DECL_SRCSEC.Add(MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
						}
						else if (asType0 == "MO_ENUM-TYPE-REF_T") {
							obj.m_DECL_SRCSEC.Add(MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
						}
						else if (asType0 == "CONNECTION-POINT-REF_T") {
							obj.m_DECL_SRCSEC.Add(MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
						}
						else if (asType0 == "RASTER-SETUP_T") {
							obj.m_DECL_SRCSEC.Add(MELRELOR.RASTER_SETUP_T.FromXml(s, out bScanEndTag_DECL_SRCSEC));
						}
						if (bScanEndTag_DECL_SRCSEC) {
							// '</DECL-SRCSEC' is 13 characters, or 14 with the character after it.
							s.Ensure(14);
							if ((s.m_aw[s.m_dwIdx+0] != '<') ||
								(s.m_aw[s.m_dwIdx+1] != '/') ||
								(s.m_aw[s.m_dwIdx+2] != 'D') ||
								(s.m_aw[s.m_dwIdx+3] != 'E') ||
								(s.m_aw[s.m_dwIdx+4] != 'C') ||
								(s.m_aw[s.m_dwIdx+5] != 'L') ||
								(s.m_aw[s.m_dwIdx+6] != '-') ||
								(s.m_aw[s.m_dwIdx+7] != 'S') ||
								(s.m_aw[s.m_dwIdx+8] != 'R') ||
								(s.m_aw[s.m_dwIdx+9] != 'C') ||
								(s.m_aw[s.m_dwIdx+10] != 'S') ||
								(s.m_aw[s.m_dwIdx+11] != 'E') ||
								(s.m_aw[s.m_dwIdx+12] != 'C')) {
								s.SkipUnknownElements("DECL-SRCSEC");
							}
							// The 13-character advance assumes the scanner is now on
							// '</DECL-SRCSEC', including after SkipUnknownElements.
							s.m_dwIdx += 13;
							if (s.m_aw[s.m_dwIdx] == '>') {
								s.m_dwIdx ++;
							}
							else {
								s.CloseTag();
							}
							s.SkipWhitespace();
						}
						else {
							s.SkipWhitespace();
						}
					}
					if (obj.m_DECL_SRCSEC != null) {
						obj.m_DECL_SRCSEC.TrimExcess();
					}
					// Decrement the index of ToS again.
					s.m_nTOS --;
				}

				{
					// Increment the index of ToS.
					s.m_nTOS ++;
					// Set the tag in the stack
					s.m_asTagStack[s.m_nTOS] = "DEF-SRCSEC";
					// DEF-SRCSEC repeats the DECL-SRCSEC loop with the same 16 type names; only
					// the tag differs.
					while (true) {
						s.Ensure(12);
						if ((s.m_aw[s.m_dwIdx+0] != '<') ||
							(s.m_aw[s.m_dwIdx+1] != 'D') ||
							(s.m_aw[s.m_dwIdx+2] != 'E') ||
							(s.m_aw[s.m_dwIdx+3] != 'F') ||
							(s.m_aw[s.m_dwIdx+4] != '-') ||
							(s.m_aw[s.m_dwIdx+5] != 'S') ||
							(s.m_aw[s.m_dwIdx+6] != 'R') ||
							(s.m_aw[s.m_dwIdx+7] != 'C') ||
							(s.m_aw[s.m_dwIdx+8] != 'S') ||
							(s.m_aw[s.m_dwIdx+9] != 'E') ||
							(s.m_aw[s.m_dwIdx+10] != 'C') ||
							(s.bIsEndOfName(11) == false)) {
							break;
						}
						s.m_dwIdx += 11;
						if (obj.m_DEF_SRCSEC == null) {
							obj.m_DEF_SRCSEC = new System.Collections.Generic.List<MELRELOR.DDX_REF_T>();
						}
						bool bScanEndTag_DEF_SRCSEC = true;
						string asType1;
						// Uses the same default name and type table as DECL-SRCSEC.
						asType1 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
						if (asType1 == "DDX_REF_T") {
							obj.m_DEF_SRCSEC.Add(MELRELOR.DDX_REF_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
						}
						else if (asType1 == "MO_CT_T") {
							obj.m_DEF_SRCSEC.Add(MELRELOR.MO_CT_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
						}
						else if (asType1 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
							obj.m_DEF_SRCSEC.Add(MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
						}
						else if (asType1 == "MO_ACTION-MEMBER-T") {
							obj.m_DEF_SRCSEC.Add(MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
						}
						else if (asType1 == "MO_CNT-ELEM-REF_T") {
							obj.m_DEF_SRCSEC.Add(MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
						}
						else if (asType1 == "MO_IF-ELEM-REF_T") {
							obj.m_DEF_SRCSEC.Add(MELRELOR.MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
						}
						else if (asType1 == "MO_CIP-CONFIGURATION_T") {
							obj.m_DEF_SRCSEC.Add(MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
						}
						else if (asType1 == "MO_CONFIGURATION-BASE-VALUE_T") {
							obj.m_DEF_SRCSEC.Add(MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
						}
						else if (asType1 == "MO_CONFIGURATION-VALUE_T") {
							obj.m_DEF_SRCSEC.Add(MELRELOR.MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
						}
						else if (asType1 == "MO_CONTAINER-SPECIFIC-VALUE_T") {
							obj.m_DEF_SRCSEC.Add(MELRELOR.MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
						}
						else if (asType1 == "MO_DATA-VARIANT-CONFIG_T") {
							obj.m_DEF_SRCSEC.Add(MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
						}
						else if (asType1 == "MO_DATA-VARIANT_T") {
							obj.m_DEF_SRCSEC.Add(MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
						}
						else if (asType1 == "MO_CRITERION-VALUE_T") {
							obj.m_DEF_SRCSEC.Add(MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
						}
						else if (asType1 == "MO_ENUM-TYPE-REF_T") {
							obj.m_DEF_SRCSEC.Add(MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
						}
						else if (asType1 == "CONNECTION-POINT-REF_T") {
							obj.m_DEF_SRCSEC.Add(MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
						}
						else if (asType1 == "RASTER-SETUP_T") {
							obj.m_DEF_SRCSEC.Add(MELRELOR.RASTER_SETUP_T.FromXml(s, out bScanEndTag_DEF_SRCSEC));
						}
						if (bScanEndTag_DEF_SRCSEC) {
							s.Ensure(13);
							if ((s.m_aw[s.m_dwIdx+0] != '<') ||
								(s.m_aw[s.m_dwIdx+1] != '/') ||
								(s.m_aw[s.m_dwIdx+2] != 'D') ||
								(s.m_aw[s.m_dwIdx+3] != 'E') ||
								(s.m_aw[s.m_dwIdx+4] != 'F') ||
								(s.m_aw[s.m_dwIdx+5] != '-') ||
								(s.m_aw[s.m_dwIdx+6] != 'S') ||
								(s.m_aw[s.m_dwIdx+7] != 'R') ||
								(s.m_aw[s.m_dwIdx+8] != 'C') ||
								(s.m_aw[s.m_dwIdx+9] != 'S') ||
								(s.m_aw[s.m_dwIdx+10] != 'E') ||
								(s.m_aw[s.m_dwIdx+11] != 'C')) {
								s.SkipUnknownElements("DEF-SRCSEC");
							}
							s.m_dwIdx += 12;
							if (s.m_aw[s.m_dwIdx] == '>') {
								s.m_dwIdx ++;
							}
							else {
								s.CloseTag();
							}
							s.SkipWhitespace();
						}
						else {
							s.SkipWhitespace();
						}
					}
					if (obj.m_DEF_SRCSEC != null) {
						obj.m_DEF_SRCSEC.TrimExcess();
					}
					// Decrement the index of ToS again.
					s.m_nTOS --;
				}

				{
					// Increment the index of ToS.
					s.m_nTOS ++;
					// Set the tag in the stack
					s.m_asTagStack[s.m_nTOS] = "ACCESS-FREQ";
					// Optional single reference. Ensure(13) covers '<ACCESS-FREQ' (12 characters)
					// and the end-of-name position.
					s.Ensure(13);
					if ((s.m_aw[s.m_dwIdx+0] == '<') &&
						(s.m_aw[s.m_dwIdx+1] == 'A') &&
						(s.m_aw[s.m_dwIdx+2] == 'C') &&
						(s.m_aw[s.m_dwIdx+3] == 'C') &&
						(s.m_aw[s.m_dwIdx+4] == 'E') &&
						(s.m_aw[s.m_dwIdx+5] == 'S') &&
						(s.m_aw[s.m_dwIdx+6] == 'S') &&
						(s.m_aw[s.m_dwIdx+7] == '-') &&
						(s.m_aw[s.m_dwIdx+8] == 'F') &&
						(s.m_aw[s.m_dwIdx+9] == 'R') &&
						(s.m_aw[s.m_dwIdx+10] == 'E') &&
						(s.m_aw[s.m_dwIdx+11] == 'Q') &&
						s.bIsEndOfName(12)) {
						s.m_dwIdx += 12;
						// This single-valued slot accepts only the type names listed below. Any
						// other name leaves m_ACCESS_FREQ null while bScanEndTag_ACCESS_FREQ stays true.
						bool bScanEndTag_ACCESS_FREQ = true;
						string asType2;
						// Only 13 names have a branch here. MO_IF-ELEM-REF_T,
						// MO_CONFIGURATION-VALUE_T and MO_CONTAINER-SPECIFIC-VALUE_T, which the
						// list slots accept, have none.
						asType2 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
						if (asType2 == "DDX_REF_T") {
							obj.m_ACCESS_FREQ = MELRELOR.DDX_REF_T.FromXml(s, out bScanEndTag_ACCESS_FREQ);
						}
						else if (asType2 == "MO_CT_T") {
							obj.m_ACCESS_FREQ = MELRELOR.MO_CT_T.FromXml(s, out bScanEndTag_ACCESS_FREQ);
						}
						else if (asType2 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
							obj.m_ACCESS_FREQ = MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_ACCESS_FREQ);
						}
						else if (asType2 == "MO_ACTION-MEMBER-T") {
							obj.m_ACCESS_FREQ = MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_ACCESS_FREQ);
						}
						else if (asType2 == "MO_CNT-ELEM-REF_T") {
							obj.m_ACCESS_FREQ = MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_ACCESS_FREQ);
						}
						else if (asType2 == "MO_CIP-CONFIGURATION_T") {
							obj.m_ACCESS_FREQ = MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_ACCESS_FREQ);
						}
						else if (asType2 == "MO_CONFIGURATION-BASE-VALUE_T") {
							obj.m_ACCESS_FREQ = MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_ACCESS_FREQ);
						}
						else if (asType2 == "MO_DATA-VARIANT-CONFIG_T") {
							obj.m_ACCESS_FREQ = MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_ACCESS_FREQ);
						}
						else if (asType2 == "MO_DATA-VARIANT_T") {
							obj.m_ACCESS_FREQ = MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_ACCESS_FREQ);
						}
						else if (asType2 == "MO_CRITERION-VALUE_T") {
							obj.m_ACCESS_FREQ = MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_ACCESS_FREQ);
						}
						else if (asType2 == "MO_ENUM-TYPE-REF_T") {
							obj.m_ACCESS_FREQ = MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_ACCESS_FREQ);
						}
						else if (asType2 == "CONNECTION-POINT-REF_T") {
							obj.m_ACCESS_FREQ = MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_ACCESS_FREQ);
						}
						else if (asType2 == "RASTER-SETUP_T") {
							obj.m_ACCESS_FREQ = MELRELOR.RASTER_SETUP_T.FromXml(s, out bScanEndTag_ACCESS_FREQ);
						}
						if (bScanEndTag_ACCESS_FREQ) {
							s.Ensure(14);
							if ((s.m_aw[s.m_dwIdx+0] != '<') ||
								(s.m_aw[s.m_dwIdx+1] != '/') ||
								(s.m_aw[s.m_dwIdx+2] != 'A') ||
								(s.m_aw[s.m_dwIdx+3] != 'C') ||
								(s.m_aw[s.m_dwIdx+4] != 'C') ||
								(s.m_aw[s.m_dwIdx+5] != 'E') ||
								(s.m_aw[s.m_dwIdx+6] != 'S') ||
								(s.m_aw[s.m_dwIdx+7] != 'S') ||
								(s.m_aw[s.m_dwIdx+8] != '-') ||
								(s.m_aw[s.m_dwIdx+9] != 'F') ||
								(s.m_aw[s.m_dwIdx+10] != 'R') ||
								(s.m_aw[s.m_dwIdx+11] != 'E') ||
								(s.m_aw[s.m_dwIdx+12] != 'Q')) {
								s.SkipUnknownElements("ACCESS-FREQ");
							}
							s.m_dwIdx += 13;
							if (s.m_aw[s.m_dwIdx] == '>') {
								s.m_dwIdx ++;
							}
							else {
								s.CloseTag();
							}
							s.SkipWhitespace();
						}
						else {
							s.SkipWhitespace();
						}
					}
					// Decrement the index of ToS again.
					s.m_nTOS --;
				}

				{
					// Increment the index of ToS.
					s.m_nTOS ++;
					// Set the tag in the stack
					s.m_asTagStack[s.m_nTOS] = "REP-MODEL";
					// REP-MODEL works like ACCESS-FREQ, with the same 13 accepted type names.
					s.Ensure(11);
					if ((s.m_aw[s.m_dwIdx+0] == '<') &&
						(s.m_aw[s.m_dwIdx+1] == 'R') &&
						(s.m_aw[s.m_dwIdx+2] == 'E') &&
						(s.m_aw[s.m_dwIdx+3] == 'P') &&
						(s.m_aw[s.m_dwIdx+4] == '-') &&
						(s.m_aw[s.m_dwIdx+5] == 'M') &&
						(s.m_aw[s.m_dwIdx+6] == 'O') &&
						(s.m_aw[s.m_dwIdx+7] == 'D') &&
						(s.m_aw[s.m_dwIdx+8] == 'E') &&
						(s.m_aw[s.m_dwIdx+9] == 'L') &&
						s.bIsEndOfName(10)) {
						s.m_dwIdx += 10;
						bool bScanEndTag_REP_MODEL = true;
						string asType3;
						asType3 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
						if (asType3 == "DDX_REF_T") {
							obj.m_REP_MODEL = MELRELOR.DDX_REF_T.FromXml(s, out bScanEndTag_REP_MODEL);
						}
						else if (asType3 == "MO_CT_T") {
							obj.m_REP_MODEL = MELRELOR.MO_CT_T.FromXml(s, out bScanEndTag_REP_MODEL);
						}
						else if (asType3 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
							obj.m_REP_MODEL = MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_REP_MODEL);
						}
						else if (asType3 == "MO_ACTION-MEMBER-T") {
							obj.m_REP_MODEL = MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_REP_MODEL);
						}
						else if (asType3 == "MO_CNT-ELEM-REF_T") {
							obj.m_REP_MODEL = MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_REP_MODEL);
						}
						else if (asType3 == "MO_CIP-CONFIGURATION_T") {
							obj.m_REP_MODEL = MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_REP_MODEL);
						}
						else if (asType3 == "MO_CONFIGURATION-BASE-VALUE_T") {
							obj.m_REP_MODEL = MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_REP_MODEL);
						}
						else if (asType3 == "MO_DATA-VARIANT-CONFIG_T") {
							obj.m_REP_MODEL = MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_REP_MODEL);
						}
						else if (asType3 == "MO_DATA-VARIANT_T") {
							obj.m_REP_MODEL = MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_REP_MODEL);
						}
						else if (asType3 == "MO_CRITERION-VALUE_T") {
							obj.m_REP_MODEL = MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_REP_MODEL);
						}
						else if (asType3 == "MO_ENUM-TYPE-REF_T") {
							obj.m_REP_MODEL = MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_REP_MODEL);
						}
						else if (asType3 == "CONNECTION-POINT-REF_T") {
							obj.m_REP_MODEL = MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_REP_MODEL);
						}
						else if (asType3 == "RASTER-SETUP_T") {
							obj.m_REP_MODEL = MELRELOR.RASTER_SETUP_T.FromXml(s, out bScanEndTag_REP_MODEL);
						}
						if (bScanEndTag_REP_MODEL) {
							s.Ensure(12);
							if ((s.m_aw[s.m_dwIdx+0] != '<') ||
								(s.m_aw[s.m_dwIdx+1] != '/') ||
								(s.m_aw[s.m_dwIdx+2] != 'R') ||
								(s.m_aw[s.m_dwIdx+3] != 'E') ||
								(s.m_aw[s.m_dwIdx+4] != 'P') ||
								(s.m_aw[s.m_dwIdx+5] != '-') ||
								(s.m_aw[s.m_dwIdx+6] != 'M') ||
								(s.m_aw[s.m_dwIdx+7] != 'O') ||
								(s.m_aw[s.m_dwIdx+8] != 'D') ||
								(s.m_aw[s.m_dwIdx+9] != 'E') ||
								(s.m_aw[s.m_dwIdx+10] != 'L')) {
								s.SkipUnknownElements("REP-MODEL");
							}
							s.m_dwIdx += 11;
							if (s.m_aw[s.m_dwIdx] == '>') {
								s.m_dwIdx ++;
							}
							else {
								s.CloseTag();
							}
							s.SkipWhitespace();
						}
						else {
							s.SkipWhitespace();
						}
					}
					// Decrement the index of ToS again.
					s.m_nTOS --;
				}

				{
					// Increment the index of ToS.
					s.m_nTOS ++;
					// Set the tag in the stack
					s.m_asTagStack[s.m_nTOS] = "VAR-CRITERION";
					// VAR-CRITERION is a list slot with the full 16 names. '<VAR-CRITERION' is 14
					// characters, hence Ensure(15).
					while (true) {
						s.Ensure(15);
						if ((s.m_aw[s.m_dwIdx+0] != '<') ||
							(s.m_aw[s.m_dwIdx+1] != 'V') ||
							(s.m_aw[s.m_dwIdx+2] != 'A') ||
							(s.m_aw[s.m_dwIdx+3] != 'R') ||
							(s.m_aw[s.m_dwIdx+4] != '-') ||
							(s.m_aw[s.m_dwIdx+5] != 'C') ||
							(s.m_aw[s.m_dwIdx+6] != 'R') ||
							(s.m_aw[s.m_dwIdx+7] != 'I') ||
							(s.m_aw[s.m_dwIdx+8] != 'T') ||
							(s.m_aw[s.m_dwIdx+9] != 'E') ||
							(s.m_aw[s.m_dwIdx+10] != 'R') ||
							(s.m_aw[s.m_dwIdx+11] != 'I') ||
							(s.m_aw[s.m_dwIdx+12] != 'O') ||
							(s.m_aw[s.m_dwIdx+13] != 'N') ||
							(s.bIsEndOfName(14) == false)) {
							break;
						}
						s.m_dwIdx += 14;
						if (obj.m_VAR_CRITERION == null) {
							// The list is created on the first match, even if the type name then
							// matches no branch.
							obj.m_VAR_CRITERION = new System.Collections.Generic.List<MELRELOR.DDX_REF_T>();
						}
						bool bScanEndTag_VAR_CRITERION = true;
						string asType4;
						asType4 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
						if (asType4 == "DDX_REF_T") {
							obj.m_VAR_CRITERION.Add(MELRELOR.DDX_REF_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
						}
						else if (asType4 == "MO_CT_T") {
							obj.m_VAR_CRITERION.Add(MELRELOR.MO_CT_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
						}
						else if (asType4 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
							obj.m_VAR_CRITERION.Add(MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
						}
						else if (asType4 == "MO_ACTION-MEMBER-T") {
							obj.m_VAR_CRITERION.Add(MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
						}
						else if (asType4 == "MO_CNT-ELEM-REF_T") {
							obj.m_VAR_CRITERION.Add(MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
						}
						else if (asType4 == "MO_IF-ELEM-REF_T") {
							obj.m_VAR_CRITERION.Add(MELRELOR.MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
						}
						else if (asType4 == "MO_CIP-CONFIGURATION_T") {
							obj.m_VAR_CRITERION.Add(MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
						}
						else if (asType4 == "MO_CONFIGURATION-BASE-VALUE_T") {
							obj.m_VAR_CRITERION.Add(MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
						}
						else if (asType4 == "MO_CONFIGURATION-VALUE_T") {
							obj.m_VAR_CRITERION.Add(MELRELOR.MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
						}
						else if (asType4 == "MO_CONTAINER-SPECIFIC-VALUE_T") {
							obj.m_VAR_CRITERION.Add(MELRELOR.MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
						}
						else if (asType4 == "MO_DATA-VARIANT-CONFIG_T") {
							obj.m_VAR_CRITERION.Add(MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
						}
						else if (asType4 == "MO_DATA-VARIANT_T") {
							obj.m_VAR_CRITERION.Add(MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
						}
						else if (asType4 == "MO_CRITERION-VALUE_T") {
							obj.m_VAR_CRITERION.Add(MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
						}
						else if (asType4 == "MO_ENUM-TYPE-REF_T") {
							obj.m_VAR_CRITERION.Add(MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
						}
						else if (asType4 == "CONNECTION-POINT-REF_T") {
							obj.m_VAR_CRITERION.Add(MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
						}
						else if (asType4 == "RASTER-SETUP_T") {
							obj.m_VAR_CRITERION.Add(MELRELOR.RASTER_SETUP_T.FromXml(s, out bScanEndTag_VAR_CRITERION));
						}
						if (bScanEndTag_VAR_CRITERION) {
							s.Ensure(16);
							if ((s.m_aw[s.m_dwIdx+0] != '<') ||
								(s.m_aw[s.m_dwIdx+1] != '/') ||
								(s.m_aw[s.m_dwIdx+2] != 'V') ||
								(s.m_aw[s.m_dwIdx+3] != 'A') ||
								(s.m_aw[s.m_dwIdx+4] != 'R') ||
								(s.m_aw[s.m_dwIdx+5] != '-') ||
								(s.m_aw[s.m_dwIdx+6] != 'C') ||
								(s.m_aw[s.m_dwIdx+7] != 'R') ||
								(s.m_aw[s.m_dwIdx+8] != 'I') ||
								(s.m_aw[s.m_dwIdx+9] != 'T') ||
								(s.m_aw[s.m_dwIdx+10] != 'E') ||
								(s.m_aw[s.m_dwIdx+11] != 'R') ||
								(s.m_aw[s.m_dwIdx+12] != 'I') ||
								(s.m_aw[s.m_dwIdx+13] != 'O') ||
								(s.m_aw[s.m_dwIdx+14] != 'N')) {
								s.SkipUnknownElements("VAR-CRITERION");
							}
							// Moves past '</VAR-CRITERION' (15 characters) to the character that
							// should be '>'.
							s.m_dwIdx += 15;
							if (s.m_aw[s.m_dwIdx] == '>') {
								s.m_dwIdx ++;
							}
							else {
								s.CloseTag();
							}
							s.SkipWhitespace();
						}
						else {
							s.SkipWhitespace();
						}
					}
					if (obj.m_VAR_CRITERION != null) {
						obj.m_VAR_CRITERION.TrimExcess();
					}
					// Decrement the index of ToS again.
					s.m_nTOS --;
				}

				{
					// Increment the index of ToS.
					s.m_nTOS ++;
					// Set the tag in the stack
					s.m_asTagStack[s.m_nTOS] = "SYMBOL-LINK";
					// SYMBOL-LINK has one fixed type, so SW_SYMBOL_LINK_T.FromXml is called
					// without a type lookup.
					s.Ensure(13);
					if ((s.m_aw[s.m_dwIdx+0] == '<') &&
						(s.m_aw[s.m_dwIdx+1] == 'S') &&
						(s.m_aw[s.m_dwIdx+2] == 'Y') &&
						(s.m_aw[s.m_dwIdx+3] == 'M') &&
						(s.m_aw[s.m_dwIdx+4] == 'B') &&
						(s.m_aw[s.m_dwIdx+5] == 'O') &&
						(s.m_aw[s.m_dwIdx+6] == 'L') &&
						(s.m_aw[s.m_dwIdx+7] == '-') &&
						(s.m_aw[s.m_dwIdx+8] == 'L') &&
						(s.m_aw[s.m_dwIdx+9] == 'I') &&
						(s.m_aw[s.m_dwIdx+10] == 'N') &&
						(s.m_aw[s.m_dwIdx+11] == 'K') &&
						s.bIsEndOfName(12)) {
						s.m_dwIdx += 12;
						bool bScanEndTag_SYMBOL_LINK;
						// The child sets bScanEndTag_SYMBOL_LINK. When it is false, only
						// whitespace is skipped before the next slot.
						obj.m_SYMBOL_LINK = MELRELOR.SW_SYMBOL_LINK_T.FromXml(s, out bScanEndTag_SYMBOL_LINK);
						if (bScanEndTag_SYMBOL_LINK) {
							s.Ensure(14);
							if ((s.m_aw[s.m_dwIdx+0] != '<') ||
								(s.m_aw[s.m_dwIdx+1] != '/') ||
								(s.m_aw[s.m_dwIdx+2] != 'S') ||
								(s.m_aw[s.m_dwIdx+3] != 'Y') ||
								(s.m_aw[s.m_dwIdx+4] != 'M') ||
								(s.m_aw[s.m_dwIdx+5] != 'B') ||
								(s.m_aw[s.m_dwIdx+6] != 'O') ||
								(s.m_aw[s.m_dwIdx+7] != 'L') ||
								(s.m_aw[s.m_dwIdx+8] != '-') ||
								(s.m_aw[s.m_dwIdx+9] != 'L') ||
								(s.m_aw[s.m_dwIdx+10] != 'I') ||
								(s.m_aw[s.m_dwIdx+11] != 'N') ||
								(s.m_aw[s.m_dwIdx+12] != 'K')) {
								s.SkipUnknownElements("SYMBOL-LINK");
							}
							s.m_dwIdx += 13;
							if (s.m_aw[s.m_dwIdx] == '>') {
								s.m_dwIdx ++;
							}
							else {
								s.CloseTag();
							}
							s.SkipWhitespace();
						}
						else {
							s.SkipWhitespace();
						}
					}
					// Decrement the index of ToS again.
					s.m_nTOS --;
				}

				{
					// Increment the index of ToS.
					s.m_nTOS ++;
					// Set the tag in the stack
					s.m_asTagStack[s.m_nTOS] = "MC-NAME";
					// MC-NAME text element: '<MC-NAME' is 8 characters, plus the end-of-name
					// position.
					s.Ensure(9);
					if ((s.m_aw[s.m_dwIdx+0] == '<') &&
						(s.m_aw[s.m_dwIdx+1] == 'M') &&
						(s.m_aw[s.m_dwIdx+2] == 'C') &&
						(s.m_aw[s.m_dwIdx+3] == '-') &&
						(s.m_aw[s.m_dwIdx+4] == 'N') &&
						(s.m_aw[s.m_dwIdx+5] == 'A') &&
						(s.m_aw[s.m_dwIdx+6] == 'M') &&
						(s.m_aw[s.m_dwIdx+7] == 'E') &&
						s.bIsEndOfName(8)) {
						s.m_dwIdx += 8;
						s.SkipAttributes();
						// GetString reads the text that follows the skipped attributes.
						obj.m_MC_NAME = s.GetString();
						s.Ensure(10);
						if ((s.m_aw[s.m_dwIdx+0] != '<') ||
							(s.m_aw[s.m_dwIdx+1] != '/') ||
							(s.m_aw[s.m_dwIdx+2] != 'M') ||
							(s.m_aw[s.m_dwIdx+3] != 'C') ||
							(s.m_aw[s.m_dwIdx+4] != '-') ||
							(s.m_aw[s.m_dwIdx+5] != 'N') ||
							(s.m_aw[s.m_dwIdx+6] != 'A') ||
							(s.m_aw[s.m_dwIdx+7] != 'M') ||
							(s.m_aw[s.m_dwIdx+8] != 'E')) {
							s.SkipUnknownElements("MC-NAME");
						}
						s.m_dwIdx += 9;
						if (s.m_aw[s.m_dwIdx] == '>') {
							s.m_dwIdx ++;
						}
						else {
							s.CloseTag();
						}
						s.SkipWhitespace();
					}
					// Decrement the index of ToS again.
					s.m_nTOS --;
				}

				{
					// Increment the index of ToS.
					s.m_nTOS ++;
					// Set the tag in the stack
					s.m_asTagStack[s.m_nTOS] = "DEF-FILE";
					// DEF-FILE fills this class's own m_DEF_FILE, using the text-element steps.
					s.Ensure(10);
					if ((s.m_aw[s.m_dwIdx+0] == '<') &&
						(s.m_aw[s.m_dwIdx+1] == 'D') &&
						(s.m_aw[s.m_dwIdx+2] == 'E') &&
						(s.m_aw[s.m_dwIdx+3] == 'F') &&
						(s.m_aw[s.m_dwIdx+4] == '-') &&
						(s.m_aw[s.m_dwIdx+5] == 'F') &&
						(s.m_aw[s.m_dwIdx+6] == 'I') &&
						(s.m_aw[s.m_dwIdx+7] == 'L') &&
						(s.m_aw[s.m_dwIdx+8] == 'E') &&
						s.bIsEndOfName(9)) {
						s.m_dwIdx += 9;
						s.SkipAttributes();
						// Stored directly in the field, so the DEF_FILE property returns it
						// afterwards.
						obj.m_DEF_FILE = s.GetString();
						s.Ensure(11);
						if ((s.m_aw[s.m_dwIdx+0] != '<') ||
							(s.m_aw[s.m_dwIdx+1] != '/') ||
							(s.m_aw[s.m_dwIdx+2] != 'D') ||
							(s.m_aw[s.m_dwIdx+3] != 'E') ||
							(s.m_aw[s.m_dwIdx+4] != 'F') ||
							(s.m_aw[s.m_dwIdx+5] != '-') ||
							(s.m_aw[s.m_dwIdx+6] != 'F') ||
							(s.m_aw[s.m_dwIdx+7] != 'I') ||
							(s.m_aw[s.m_dwIdx+8] != 'L') ||
							(s.m_aw[s.m_dwIdx+9] != 'E')) {
							s.SkipUnknownElements("DEF-FILE");
						}
						s.m_dwIdx += 10;
						if (s.m_aw[s.m_dwIdx] == '>') {
							s.m_dwIdx ++;
						}
						else {
							s.CloseTag();
						}
						s.SkipWhitespace();
					}
					// Decrement the index of ToS again.
					s.m_nTOS --;
				}

				{
					// Increment the index of ToS.
					s.m_nTOS ++;
					// Set the tag in the stack
					s.m_asTagStack[s.m_nTOS] = "DATATYPE-REF";
					// DATATYPE-REF is the last slot tried and uses the same 13 type names as
					// ACCESS-FREQ. Anything after it is left for the caller.
					s.Ensure(14);
					if ((s.m_aw[s.m_dwIdx+0] == '<') &&
						(s.m_aw[s.m_dwIdx+1] == 'D') &&
						(s.m_aw[s.m_dwIdx+2] == 'A') &&
						(s.m_aw[s.m_dwIdx+3] == 'T') &&
						(s.m_aw[s.m_dwIdx+4] == 'A') &&
						(s.m_aw[s.m_dwIdx+5] == 'T') &&
						(s.m_aw[s.m_dwIdx+6] == 'Y') &&
						(s.m_aw[s.m_dwIdx+7] == 'P') &&
						(s.m_aw[s.m_dwIdx+8] == 'E') &&
						(s.m_aw[s.m_dwIdx+9] == '-') &&
						(s.m_aw[s.m_dwIdx+10] == 'R') &&
						(s.m_aw[s.m_dwIdx+11] == 'E') &&
						(s.m_aw[s.m_dwIdx+12] == 'F') &&
						s.bIsEndOfName(13)) {
						s.m_dwIdx += 13;
						// Starts true, so a type name that matches no branch leaves m_DATATYPE_REF
						// null but still leads to the close-tag check.
						bool bScanEndTag_DATATYPE_REF = true;
						string asType5;
						asType5 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
						if (asType5 == "DDX_REF_T") {
							obj.m_DATATYPE_REF = MELRELOR.DDX_REF_T.FromXml(s, out bScanEndTag_DATATYPE_REF);
						}
						else if (asType5 == "MO_CT_T") {
							obj.m_DATATYPE_REF = MELRELOR.MO_CT_T.FromXml(s, out bScanEndTag_DATATYPE_REF);
						}
						else if (asType5 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
							obj.m_DATATYPE_REF = MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_DATATYPE_REF);
						}
						else if (asType5 == "MO_ACTION-MEMBER-T") {
							obj.m_DATATYPE_REF = MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_DATATYPE_REF);
						}
						else if (asType5 == "MO_CNT-ELEM-REF_T") {
							obj.m_DATATYPE_REF = MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_DATATYPE_REF);
						}
						else if (asType5 == "MO_CIP-CONFIGURATION_T") {
							obj.m_DATATYPE_REF = MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_DATATYPE_REF);
						}
						else if (asType5 == "MO_CONFIGURATION-BASE-VALUE_T") {
							obj.m_DATATYPE_REF = MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_DATATYPE_REF);
						}
						else if (asType5 == "MO_DATA-VARIANT-CONFIG_T") {
							obj.m_DATATYPE_REF = MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_DATATYPE_REF);
						}
						else if (asType5 == "MO_DATA-VARIANT_T") {
							obj.m_DATATYPE_REF = MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_DATATYPE_REF);
						}
						else if (asType5 == "MO_CRITERION-VALUE_T") {
							obj.m_DATATYPE_REF = MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_DATATYPE_REF);
						}
						else if (asType5 == "MO_ENUM-TYPE-REF_T") {
							obj.m_DATATYPE_REF = MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_DATATYPE_REF);
						}
						else if (asType5 == "CONNECTION-POINT-REF_T") {
							obj.m_DATATYPE_REF = MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_DATATYPE_REF);
						}
						else if (asType5 == "RASTER-SETUP_T") {
							obj.m_DATATYPE_REF = MELRELOR.RASTER_SETUP_T.FromXml(s, out bScanEndTag_DATATYPE_REF);
						}
						// The close-tag match for DATATYPE-REF compares 14 characters, and
						// Ensure(15) covers the character after them.
						if (bScanEndTag_DATATYPE_REF) {
							s.Ensure(15);
							if ((s.m_aw[s.m_dwIdx+0] != '<') ||
								(s.m_aw[s.m_dwIdx+1] != '/') ||
								(s.m_aw[s.m_dwIdx+2] != 'D') ||
								(s.m_aw[s.m_dwIdx+3] != 'A') ||
								(s.m_aw[s.m_dwIdx+4] != 'T') ||
								(s.m_aw[s.m_dwIdx+5] != 'A') ||
								(s.m_aw[s.m_dwIdx+6] != 'T') ||
								(s.m_aw[s.m_dwIdx+7] != 'Y') ||
								(s.m_aw[s.m_dwIdx+8] != 'P') ||
								(s.m_aw[s.m_dwIdx+9] != 'E') ||
								(s.m_aw[s.m_dwIdx+10] != '-') ||
								(s.m_aw[s.m_dwIdx+11] != 'R') ||
								(s.m_aw[s.m_dwIdx+12] != 'E') ||
								(s.m_aw[s.m_dwIdx+13] != 'F')) {
								s.SkipUnknownElements("DATATYPE-REF");
							}
							s.m_dwIdx += 14;
							if (s.m_aw[s.m_dwIdx] == '>') {
								s.m_dwIdx ++;
							}
							else {
								s.CloseTag();
							}
							s.SkipWhitespace();
						}
						else {
							s.SkipWhitespace();
						}
					}
					// Decrement the index of ToS again.
					s.m_nTOS --;
				}
			}
			// Each slot block raised m_nTOS by one and lowered it again, so on a normal return the
			// tag-stack depth is the same as on entry. An exception thrown inside a block, such as
			// ElementNotOptional, leaves it one higher.
			return obj;
		} // FromXml
	} // Class SW_NON_INSTR_T
} // Namespace MELRELOR
