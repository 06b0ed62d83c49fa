/*
 * Converts a COLLECTION_T object to and from an XML element that carries a required ID attribute
 * and a fixed sequence of child elements. ToXml writes the start tag, then each non-null child in
 * the order SHORT-NAME, LONG-NAME, DESC, ASAM-SDGS, CHANGE-REQUEST, INPUT, OUTPUT, LOCAL, then the
 * closing tag. FromXml reads the attributes and then the children in that same order, moving an
 * XmlScanner's index m_dwIdx through its character buffer m_aw by hand. The three DDX_REF_T lists
 * declared here sit beside fields inherited from BASE_T, and for each of these list items FromXml
 * picks the concrete class from the element's declared XML type. The reader only looks ahead in
 * this fixed order, so the writer's order has to stay in step with it.
 */
using System.Collections.Generic; // for List<...> 

namespace MELRELOR
{
	/// <summary>
	/// This is the concrete C# class definition for the COLLECTION_T class.
	/// </summary>
	public class COLLECTION_T : BASE_T
	{

		// ====  Collections  ====
		protected List<MELRELOR.DDX_REF_T> m_INPUT;
		/// <summary>
		/// Items of this list are written as INPUT elements. A null list writes nothing, and
		/// FromXml leaves it null when no INPUT element is present, so an empty list comes back as
		/// null after a round trip. The setter stores the given reference as it is.
		/// </summary>
		public List<MELRELOR.DDX_REF_T> INPUT
		{
			get
			{
				return m_INPUT;
			}
			set
			{
				m_INPUT = value;
			}
		}
		/// <summary>
		/// Backing field for OUTPUT. It follows the same null and empty rules as m_INPUT, and its
		/// items are written as OUTPUT elements.
		/// </summary>
		protected List<MELRELOR.DDX_REF_T> m_OUTPUT;
		public List<MELRELOR.DDX_REF_T> OUTPUT
		{
			get
			{
				return m_OUTPUT;
			}
			set
			{
				m_OUTPUT = value;
			}
		}
		/// <summary>
		/// Backing field for LOCAL. Its items are written as LOCAL elements after every OUTPUT
		/// element, and this is also the last section FromXml reads.
		/// </summary>
		protected List<MELRELOR.DDX_REF_T> m_LOCAL;
		public List<MELRELOR.DDX_REF_T> LOCAL
		{
			get
			{
				return m_LOCAL;
			}
			set
			{
				m_LOCAL = value;
			}
		}
		/// <summary>
		/// Serializes an instance of the COLLECTION_T class into XML. Note that sType
		/// is passed and compared, to prevent emission of the xsi:type attribute
		/// when an instance of a base class is serialized.
		/// </summary>
		/// <param name="sbXml">StringBuilder into which XML is serialized</param>
		/// <param name="sTag">Element tag under which this element is to be bracketed.</param>
		/// <param name="sType">COLLECTION_T</param>
		internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType = "COLLECTION_T")
		{
			// Size the output string to include the maximum possible length, to prevent
			// reallocation and the accompanying gobbling of CPU time...
			int maxLen = 5 + sTag.Length + 6 + (m_ID != null ? m_ID.Length * 8 : 0) + 12 + 12;

			// Example of the estimate: with sTag "COLLECTION" (10 characters) and an ID of 2
			// characters, maxLen = 5 + 10 + 6 + 16 + 12 + 12 = 61. A null ID adds 0.
			sbXml.Ensure((uint)maxLen);
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			// The default sType is this class's own name. So the attribute is written only when a
			// caller passes a different declared type. A reader that resolves types from the
			// element can then tell this element is a COLLECTION_T.
			if (sType != "COLLECTION_T")
			{
				sbXml.InternalAppend(" xsi:type=\"COLLECTION_T\"");
			}
			sbXml.InternalAppend(" ID=\"");
			// The ID value goes through EncodeAppend, and maxLen allows up to 8 output characters
			// for each ID character.
			sbXml.EncodeAppend(m_ID);
			sbXml.InternalAppend('\"');
			// The start tag is always closed with '>' plus CRLF, even when no children follow, so
			// this writer never emits the self-closing form. FromXml still accepts either form.
			sbXml.InternalAppend('>', '\r', '\n');

			// SHORT-NAME
			if (m_SHORT_NAME != null)
			{
				// SHORT-NAME is written only when set. It comes first because FromXml expects it
				// as the first child.
				m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
			}

			// LONG-NAME
			if (m_LONG_NAME != null)
			{
				// Null entries are skipped, so the number of LONG-NAME elements written can be
				// lower than the list's Count.
				foreach (MELRELOR.LONG_NAME longNameItem in m_LONG_NAME)
				{
					if (longNameItem != null)
					{
						longNameItem.ToXml(sbXml, "LONG-NAME");
					}
				}
			}

			// DESC
			if (m_DESC != null)
			{
				foreach (MELRELOR.DESC descItem in m_DESC)
				{
					if (descItem != null)
					{
						descItem.ToXml(sbXml, "DESC");
					}
				}
			}

			// ASAM_SDGS
			if (m_ASAM_SDGS != null)
			{
				// ASAM-SDGS is a single optional child. It must come after every DESC and before
				// any CHANGE-REQUEST, because that is where FromXml looks for it.
				m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
			}

			// CHANGE_REQUEST*
			if (m_CHANGE_REQUEST != null)
			{
				foreach (MELRELOR.DDX_REF_T change_requestItem in m_CHANGE_REQUEST)
				{
					if (change_requestItem != null)
					{
						// "DDX_REF_T" is passed as the declared type. The item's ToXml can then
						// compare it with its own type name, as this class does with sType, so a
						// derived item can record its real type.
						change_requestItem.ToXml(sbXml, "CHANGE-REQUEST", "DDX_REF_T");
					}
				}
			}

			// INPUT
			if (m_INPUT != null)
			{
				// INPUT items go after all CHANGE-REQUEST items and before OUTPUT. FromXml stops
				// collecting a section as soon as the next child has a different name.
				foreach (MELRELOR.DDX_REF_T inputItem in m_INPUT)
				{
					if (inputItem != null)
					{
						inputItem.ToXml(sbXml, "INPUT", "DDX_REF_T");
					}
				}
			}

			// OUTPUT
			if (m_OUTPUT != null)
			{
				foreach (MELRELOR.DDX_REF_T outputItem in m_OUTPUT)
				{
					if (outputItem != null)
					{
						outputItem.ToXml(sbXml, "OUTPUT", "DDX_REF_T");
					}
				}
			}

			// LOCAL
			if (m_LOCAL != null)
			{
				foreach (MELRELOR.DDX_REF_T localItem in m_LOCAL)
				{
					if (localItem != null)
					{
						localItem.ToXml(sbXml, "LOCAL", "DDX_REF_T");
					}
				}
			}

			// The closing tag needs exactly 5 + sTag.Length characters. For "COLLECTION" that is
			// "</COLLECTION>" plus CRLF, which is 15.
			sbXml.Ensure((uint)(5 + sTag.Length));
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}


		/// <summary>
		/// Expects the scanner to sit just after the element name "&lt;TAG" of a COLLECTION_T
		/// element, and returns the parsed object. bScanEndTag reports whether a closing tag still
		/// follows: it is false for a self-closing element. Callers in this method treat the same
		/// out value from child readers as the signal to consume "&lt;/TAG&gt;" themselves.
		/// </summary>
		internal unsafe static MELRELOR.COLLECTION_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
		{
			MELRELOR.COLLECTION_T obj = new MELRELOR.COLLECTION_T();
			// Tracks whether ID has been read, so that a second ID is rejected and a missing one
			// is reported after the attribute loop.
			bool __seenID = false;

			while (true)
			{
				// Each pass handles one attribute. The loop ends only on '>' or "/>", and any
				// attribute other than ID is skipped.
				s.SkipWhitespace();
				s.Ensure(3);
				// This is set before each check and cleared after the loop, so m_sCurAttr holds
				// "ID" for the whole attribute phase.
				s.m_sCurAttr = "ID";
				// The match needs "ID=" exactly, with no space before '='. "ID =" would go to
				// SkipAttribute and lead to the missing-attribute exception, and "IDX=" fails on
				// its third character.
				if (s.m_aw[s.m_dwIdx + 0] == 'I' && s.m_aw[s.m_dwIdx + 1] == 'D' && s.m_aw[s.m_dwIdx + 2] == '=')
				{
					s.m_dwIdx += 3;
					if (__seenID)
						throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");
					// The index now sits just past '=', where GetAttrString reads the attribute
					// value.
					obj.m_ID = s.GetAttrString();
					__seenID = true;
				}
				else if (s.m_aw[s.m_dwIdx] == '>' || (s.m_aw[s.m_dwIdx] == '/' && s.m_aw[s.m_dwIdx + 1] == '>'))
					break;
				else s.SkipAttribute();
			}

			s.m_sCurAttr = null;
			// ID is the only required attribute. Other attributes may be absent or repeated, since
			// they are skipped without tracking.
			if (!(__seenID))
				throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "COLLECTION_T");

			// With '>', content follows and the caller must later consume "</TAG>". Otherwise
			// bCloseTag decides: a self-closing element returns an object holding only its ID and
			// attributes.
			bScanEndTag = true;
			if (s.m_aw[s.m_dwIdx] == '>')
				s.m_dwIdx++;
			else
				bScanEndTag = s.bCloseTag();
			s.SkipWhitespace();


			// All child parsing below needs an open element. Each section pushes its name on
			// m_asTagStack, reads its elements, and pops again, so m_nTOS is the same at the end
			// as at the start.
			if (bScanEndTag)
			{

				//'Name': SHORT-NAME
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
				// "<SHORT-NAME" is 11 characters, and bIsEndOfName(11) reads the character after
				// it, so 12 characters must be available.
				s.Ensure(12);
				// The bIsEndOfName check stops a longer name that begins with SHORT-NAME from
				// matching.
				if (s.m_aw[s.m_dwIdx] == '<' &&
					 s.m_aw[s.m_dwIdx + 1] == 'S' && s.m_aw[s.m_dwIdx + 2] == 'H' && s.m_aw[s.m_dwIdx + 3] == 'O' && s.m_aw[s.m_dwIdx + 4] == 'R' &&
					 s.m_aw[s.m_dwIdx + 5] == 'T' && s.m_aw[s.m_dwIdx + 6] == '-' && s.m_aw[s.m_dwIdx + 7] == 'N' && s.m_aw[s.m_dwIdx + 8] == 'A' &&
					 s.m_aw[s.m_dwIdx + 9] == 'M' && s.m_aw[s.m_dwIdx + 10] == 'E' && s.bIsEndOfName(11))
				{
					// This skips only "<SHORT-NAME", so the child's own FromXml starts at that
					// element's attributes, as this method does.
					s.m_dwIdx += 11;

					{
						bool __mustScanEndTag;
						obj.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out __mustScanEndTag);
						if (__mustScanEndTag)
						{
							// "</SHORT-NAME" is 12 characters, plus one for the '>' test after it.
							s.Ensure(13);
							// On a mismatch, SkipUnknownElements is called. The unconditional
							// advance by 12 that follows only lands past the name if the scanner
							// is then at "</SHORT-NAME".
							if ((s.m_aw[s.m_dwIdx + 0] != '<'
							   || s.m_aw[s.m_dwIdx + 1] != '/'
							   || s.m_aw[s.m_dwIdx + 2] != 'S'
							   || s.m_aw[s.m_dwIdx + 3] != 'H'
							   || s.m_aw[s.m_dwIdx + 4] != 'O'
							   || s.m_aw[s.m_dwIdx + 5] != 'R'
							   || s.m_aw[s.m_dwIdx + 6] != 'T'
							   || s.m_aw[s.m_dwIdx + 7] != '-'
							   || s.m_aw[s.m_dwIdx + 8] != 'N'
							   || s.m_aw[s.m_dwIdx + 9] != 'A'
							   || s.m_aw[s.m_dwIdx + 10] != 'M'
							   || s.m_aw[s.m_dwIdx + 11] != 'E'))
								s.SkipUnknownElements("SHORT-NAME");
							s.m_dwIdx += 12;
							// A '>' right after the name is consumed directly. Anything else is
							// left to CloseTag.
							if (s.m_aw[s.m_dwIdx] == '>')
								s.m_dwIdx++;
							else
								s.CloseTag();
							s.SkipWhitespace();
						}
						else
						{
							s.SkipWhitespace();
						}
					}
				}
				else
					throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "SHORT-NAME");
				// SHORT-NAME is mandatory and must be the first child. Any other first child
				// throws ElementNotOptional, before the pop on this line runs.
				s.m_nTOS--;


				//'Name': LONG-NAME
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
				// Zero or more LONG-NAME elements are read back to back. The loop ends at the
				// first child with a different name, which is then left for the later sections.
				for (; ; )
				{
					s.Ensure(11);
					if (s.m_aw[s.m_dwIdx] == '<' &&
						 s.m_aw[s.m_dwIdx + 1] == 'L' && s.m_aw[s.m_dwIdx + 2] == 'O' && s.m_aw[s.m_dwIdx + 3] == 'N' && s.m_aw[s.m_dwIdx + 4] == 'G' &&
						 s.m_aw[s.m_dwIdx + 5] == '-' && s.m_aw[s.m_dwIdx + 6] == 'N' && s.m_aw[s.m_dwIdx + 7] == 'A' && s.m_aw[s.m_dwIdx + 8] == 'M' &&
						 s.m_aw[s.m_dwIdx + 9] == 'E' && s.bIsEndOfName(10))
					{
						s.m_dwIdx += 10;
						// The list is created only when the first LONG-NAME is found, so the field
						// stays null when there are none.
						if (obj.m_LONG_NAME == null)
							obj.m_LONG_NAME = new List<MELRELOR.LONG_NAME>();

						{
							bool __mustScanEndTag;
							obj.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out __mustScanEndTag));
							if (__mustScanEndTag)
							{
								s.Ensure(12);
								if ((s.m_aw[s.m_dwIdx + 0] != '<'
								   || s.m_aw[s.m_dwIdx + 1] != '/'
								   || s.m_aw[s.m_dwIdx + 2] != 'L'
								   || s.m_aw[s.m_dwIdx + 3] != 'O'
								   || s.m_aw[s.m_dwIdx + 4] != 'N'
								   || s.m_aw[s.m_dwIdx + 5] != 'G'
								   || s.m_aw[s.m_dwIdx + 6] != '-'
								   || s.m_aw[s.m_dwIdx + 7] != 'N'
								   || s.m_aw[s.m_dwIdx + 8] != 'A'
								   || s.m_aw[s.m_dwIdx + 9] != 'M'
								   || s.m_aw[s.m_dwIdx + 10] != 'E'))
									s.SkipUnknownElements("LONG-NAME");
								// The advance by 11 covers "</LONG-NAME", after the 12-character
								// check made above.
								s.m_dwIdx += 11;
								if (s.m_aw[s.m_dwIdx] == '>')
									s.m_dwIdx++;
								else
									s.CloseTag();
								s.SkipWhitespace();
							}
							else
							{
								s.SkipWhitespace();
							}
						}
					}
					else break;
				}
				// TrimExcess drops unused capacity left over from the Add calls. List only
				// reallocates when the unused part is large enough.
				if (obj.m_LONG_NAME != null)
					obj.m_LONG_NAME.TrimExcess();
				s.m_nTOS--;


				//'Name': DESC
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "DESC";
				for (; ; )
				{
					// "<DESC" is 5 characters plus the one bIsEndOfName reads, so 6. The closing
					// check below needs 7.
					s.Ensure(6);
					if (s.m_aw[s.m_dwIdx] == '<' &&
						 s.m_aw[s.m_dwIdx + 1] == 'D' && s.m_aw[s.m_dwIdx + 2] == 'E' && s.m_aw[s.m_dwIdx + 3] == 'S' && s.m_aw[s.m_dwIdx + 4] == 'C' &&
						 s.bIsEndOfName(5))
					{
						s.m_dwIdx += 5;
						if (obj.m_DESC == null)
							obj.m_DESC = new List<MELRELOR.DESC>();

						{
							bool __mustScanEndTag;
							obj.m_DESC.Add(MELRELOR.DESC.FromXml(s, out __mustScanEndTag));
							if (__mustScanEndTag)
							{
								s.Ensure(7);
								if ((s.m_aw[s.m_dwIdx + 0] != '<'
								   || s.m_aw[s.m_dwIdx + 1] != '/'
								   || s.m_aw[s.m_dwIdx + 2] != 'D'
								   || s.m_aw[s.m_dwIdx + 3] != 'E'
								   || s.m_aw[s.m_dwIdx + 4] != 'S'
								   || s.m_aw[s.m_dwIdx + 5] != 'C'))
									s.SkipUnknownElements("DESC");
								s.m_dwIdx += 6;
								if (s.m_aw[s.m_dwIdx] == '>')
									s.m_dwIdx++;
								else
									s.CloseTag();
								s.SkipWhitespace();
							}
							else
							{
								s.SkipWhitespace();
							}
						}
					}
					else break;
				}
				if (obj.m_DESC != null)
					obj.m_DESC.TrimExcess();
				s.m_nTOS--;


				//'Name': ASAM-SDGS
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
				// ASAM-SDGS is optional and read at most once. Without a match, nothing is thrown
				// and m_ASAM_SDGS keeps its previous value.
				s.Ensure(11);
				if (s.m_aw[s.m_dwIdx] == '<' &&
					 s.m_aw[s.m_dwIdx + 1] == 'A' && s.m_aw[s.m_dwIdx + 2] == 'S' && s.m_aw[s.m_dwIdx + 3] == 'A' && s.m_aw[s.m_dwIdx + 4] == 'M' &&
					 s.m_aw[s.m_dwIdx + 5] == '-' && s.m_aw[s.m_dwIdx + 6] == 'S' && s.m_aw[s.m_dwIdx + 7] == 'D' && s.m_aw[s.m_dwIdx + 8] == 'G' &&
					 s.m_aw[s.m_dwIdx + 9] == 'S' && s.bIsEndOfName(10))
				{
					s.m_dwIdx += 10;

					{
						bool __mustScanEndTag;
						obj.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out __mustScanEndTag);
						if (__mustScanEndTag)
						{
							s.Ensure(12);
							if ((s.m_aw[s.m_dwIdx + 0] != '<'
							   || s.m_aw[s.m_dwIdx + 1] != '/'
							   || s.m_aw[s.m_dwIdx + 2] != 'A'
							   || s.m_aw[s.m_dwIdx + 3] != 'S'
							   || s.m_aw[s.m_dwIdx + 4] != 'A'
							   || s.m_aw[s.m_dwIdx + 5] != 'M'
							   || s.m_aw[s.m_dwIdx + 6] != '-'
							   || s.m_aw[s.m_dwIdx + 7] != 'S'
							   || s.m_aw[s.m_dwIdx + 8] != 'D'
							   || s.m_aw[s.m_dwIdx + 9] != 'G'
							   || s.m_aw[s.m_dwIdx + 10] != 'S'))
								s.SkipUnknownElements("ASAM-SDGS");
							// The advance by 11 covers "</ASAM-SDGS".
							s.m_dwIdx += 11;
							if (s.m_aw[s.m_dwIdx] == '>')
								s.m_dwIdx++;
							else
								s.CloseTag();
							s.SkipWhitespace();
						}
						else
						{
							s.SkipWhitespace();
						}
					}
				}
				s.m_nTOS--;


				//'Name': CHANGE-REQUEST
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "CHANGE-REQUEST";
				for (; ; )
				{
					// "<CHANGE-REQUEST" is 15 characters plus the one after it, so 16. The closing
					// check below needs 17.
					s.Ensure(16);
					if (s.m_aw[s.m_dwIdx] == '<' &&
						 s.m_aw[s.m_dwIdx + 1] == 'C' && s.m_aw[s.m_dwIdx + 2] == 'H' && s.m_aw[s.m_dwIdx + 3] == 'A' && s.m_aw[s.m_dwIdx + 4] == 'N' &&
						 s.m_aw[s.m_dwIdx + 5] == 'G' && s.m_aw[s.m_dwIdx + 6] == 'E' && s.m_aw[s.m_dwIdx + 7] == '-' && s.m_aw[s.m_dwIdx + 8] == 'R' &&
						 s.m_aw[s.m_dwIdx + 9] == 'E' && s.m_aw[s.m_dwIdx + 10] == 'Q' && s.m_aw[s.m_dwIdx + 11] == 'U' && s.m_aw[s.m_dwIdx + 12] == 'E' &&
						 s.m_aw[s.m_dwIdx + 13] == 'S' && s.m_aw[s.m_dwIdx + 14] == 'T' && s.bIsEndOfName(15))
					{
						s.m_dwIdx += 15;
						if (obj.m_CHANGE_REQUEST == null)
							obj.m_CHANGE_REQUEST = new List<MELRELOR.DDX_REF_T>();


						// The flag starts as true, so if __sType matches none of the branches,
						// nothing is added and the closing-tag handling below still runs.
						bool __mustScanEndTag = true;
						// GetXmlType is given "DDX_REF_T" and the list of type names from
						// TypeArrays, and returns a type name. The chain below maps that name to
						// the matching FromXml, and all results go into the same list.
						string __sType = s.GetXmlType("DDX_REF_T",TypeArrays.aTypesDDX_REF_T);
						// The names are compared exactly as written, hyphens included. For
						// example, "MO_STRUCT-INSTANCE-MEMBER-DATA_T" selects
						// MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml.
						if (__sType == "DDX_REF_T")
						{
							obj.m_CHANGE_REQUEST.Add(MELRELOR.DDX_REF_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_CT_T")
						{
							obj.m_CHANGE_REQUEST.Add(MELRELOR.MO_CT_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
						{
							obj.m_CHANGE_REQUEST.Add(MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_ACTION-MEMBER-T")
						{
							obj.m_CHANGE_REQUEST.Add(MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_CNT-ELEM-REF_T")
						{
							obj.m_CHANGE_REQUEST.Add(MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_IF-ELEM-REF_T")
						{
							obj.m_CHANGE_REQUEST.Add(MELRELOR.MO_IF_ELEM_REF_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_CIP-CONFIGURATION_T")
						{
							obj.m_CHANGE_REQUEST.Add(MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_CONFIGURATION-BASE-VALUE_T")
						{
							obj.m_CHANGE_REQUEST.Add(MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_CONFIGURATION-VALUE_T")
						{
							obj.m_CHANGE_REQUEST.Add(MELRELOR.MO_CONFIGURATION_VALUE_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_CONTAINER-SPECIFIC-VALUE_T")
						{
							obj.m_CHANGE_REQUEST.Add(MELRELOR.MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_DATA-VARIANT-CONFIG_T")
						{
							obj.m_CHANGE_REQUEST.Add(MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_DATA-VARIANT_T")
						{
							obj.m_CHANGE_REQUEST.Add(MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_CRITERION-VALUE_T")
						{
							obj.m_CHANGE_REQUEST.Add(MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_ENUM-TYPE-REF_T")
						{
							obj.m_CHANGE_REQUEST.Add(MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "CONNECTION-POINT-REF_T")
						{
							obj.m_CHANGE_REQUEST.Add(MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "RASTER-SETUP_T")
						{
							obj.m_CHANGE_REQUEST.Add(MELRELOR.RASTER_SETUP_T.FromXml(s, out __mustScanEndTag));
						}

						// This closing-tag handling is shared by all subtypes, because every
						// CHANGE-REQUEST item closes with the same tag name, whatever its type.
						if (__mustScanEndTag)
						{
							s.Ensure(17);
							if ((s.m_aw[s.m_dwIdx + 0] != '<'
							   || s.m_aw[s.m_dwIdx + 1] != '/'
							   || s.m_aw[s.m_dwIdx + 2] != 'C'
							   || s.m_aw[s.m_dwIdx + 3] != 'H'
							   || s.m_aw[s.m_dwIdx + 4] != 'A'
							   || s.m_aw[s.m_dwIdx + 5] != 'N'
							   || s.m_aw[s.m_dwIdx + 6] != 'G'
							   || s.m_aw[s.m_dwIdx + 7] != 'E'
							   || s.m_aw[s.m_dwIdx + 8] != '-'
							   || s.m_aw[s.m_dwIdx + 9] != 'R'
							   || s.m_aw[s.m_dwIdx + 10] != 'E'
							   || s.m_aw[s.m_dwIdx + 11] != 'Q'
							   || s.m_aw[s.m_dwIdx + 12] != 'U'
							   || s.m_aw[s.m_dwIdx + 13] != 'E'
							   || s.m_aw[s.m_dwIdx + 14] != 'S'
							   || s.m_aw[s.m_dwIdx + 15] != 'T'))
								s.SkipUnknownElements("CHANGE-REQUEST");
							// The advance by 16 covers "</CHANGE-REQUEST".
							s.m_dwIdx += 16;
							if (s.m_aw[s.m_dwIdx] == '>')
								s.m_dwIdx++;
							else
								s.CloseTag();
							s.SkipWhitespace();
						}
						else
						{
							s.SkipWhitespace();
						}
					}
					else break;
				}
				if (obj.m_CHANGE_REQUEST != null)
					obj.m_CHANGE_REQUEST.TrimExcess();
				s.m_nTOS--;


				//'Name': INPUT
				s.m_nTOS++;
				// The INPUT, OUTPUT and LOCAL sections repeat the CHANGE-REQUEST steps: lazy list
				// creation, subtype dispatch, closing-tag handling and TrimExcess. Only the tag
				// name and its lengths change.
				s.m_asTagStack[s.m_nTOS] = "INPUT";
				for (; ; )
				{
					// "<INPUT" is 6 characters plus one, so 7. The closing check for "</INPUT"
					// needs 8.
					s.Ensure(7);
					if (s.m_aw[s.m_dwIdx] == '<' &&
						 s.m_aw[s.m_dwIdx + 1] == 'I' && s.m_aw[s.m_dwIdx + 2] == 'N' && s.m_aw[s.m_dwIdx + 3] == 'P' && s.m_aw[s.m_dwIdx + 4] == 'U' &&
						 s.m_aw[s.m_dwIdx + 5] == 'T' && s.bIsEndOfName(6))
					{
						s.m_dwIdx += 6;
						if (obj.m_INPUT == null)
							obj.m_INPUT = new List<MELRELOR.DDX_REF_T>();


						bool __mustScanEndTag = true;
						// The same "DDX_REF_T" base name and type table as for CHANGE-REQUEST give
						// INPUT items the same set of possible concrete classes.
						string __sType = s.GetXmlType("DDX_REF_T",TypeArrays.aTypesDDX_REF_T);
						if (__sType == "DDX_REF_T")
						{
							obj.m_INPUT.Add(MELRELOR.DDX_REF_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_CT_T")
						{
							obj.m_INPUT.Add(MELRELOR.MO_CT_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
						{
							obj.m_INPUT.Add(MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_ACTION-MEMBER-T")
						{
							obj.m_INPUT.Add(MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_CNT-ELEM-REF_T")
						{
							obj.m_INPUT.Add(MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_IF-ELEM-REF_T")
						{
							obj.m_INPUT.Add(MELRELOR.MO_IF_ELEM_REF_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_CIP-CONFIGURATION_T")
						{
							obj.m_INPUT.Add(MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_CONFIGURATION-BASE-VALUE_T")
						{
							obj.m_INPUT.Add(MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_CONFIGURATION-VALUE_T")
						{
							obj.m_INPUT.Add(MELRELOR.MO_CONFIGURATION_VALUE_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_CONTAINER-SPECIFIC-VALUE_T")
						{
							obj.m_INPUT.Add(MELRELOR.MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_DATA-VARIANT-CONFIG_T")
						{
							obj.m_INPUT.Add(MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_DATA-VARIANT_T")
						{
							obj.m_INPUT.Add(MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_CRITERION-VALUE_T")
						{
							obj.m_INPUT.Add(MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_ENUM-TYPE-REF_T")
						{
							obj.m_INPUT.Add(MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "CONNECTION-POINT-REF_T")
						{
							obj.m_INPUT.Add(MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "RASTER-SETUP_T")
						{
							obj.m_INPUT.Add(MELRELOR.RASTER_SETUP_T.FromXml(s, out __mustScanEndTag));
						}

						if (__mustScanEndTag)
						{
							s.Ensure(8);
							if ((s.m_aw[s.m_dwIdx + 0] != '<'
							   || s.m_aw[s.m_dwIdx + 1] != '/'
							   || s.m_aw[s.m_dwIdx + 2] != 'I'
							   || s.m_aw[s.m_dwIdx + 3] != 'N'
							   || s.m_aw[s.m_dwIdx + 4] != 'P'
							   || s.m_aw[s.m_dwIdx + 5] != 'U'
							   || s.m_aw[s.m_dwIdx + 6] != 'T'))
								s.SkipUnknownElements("INPUT");
							// The advance by 7 covers "</INPUT".
							s.m_dwIdx += 7;
							if (s.m_aw[s.m_dwIdx] == '>')
								s.m_dwIdx++;
							else
								s.CloseTag();
							s.SkipWhitespace();
						}
						else
						{
							s.SkipWhitespace();
						}
					}
					else break;
				}
				if (obj.m_INPUT != null)
					obj.m_INPUT.TrimExcess();
				s.m_nTOS--;


				//'Name': OUTPUT
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "OUTPUT";
				for (; ; )
				{
					// "<OUTPUT" is 7 characters plus one, so 8. The closing check for "</OUTPUT"
					// needs 9.
					s.Ensure(8);
					if (s.m_aw[s.m_dwIdx] == '<' &&
						 s.m_aw[s.m_dwIdx + 1] == 'O' && s.m_aw[s.m_dwIdx + 2] == 'U' && s.m_aw[s.m_dwIdx + 3] == 'T' && s.m_aw[s.m_dwIdx + 4] == 'P' &&
						 s.m_aw[s.m_dwIdx + 5] == 'U' && s.m_aw[s.m_dwIdx + 6] == 'T' && s.bIsEndOfName(7))
					{
						s.m_dwIdx += 7;
						if (obj.m_OUTPUT == null)
							obj.m_OUTPUT = new List<MELRELOR.DDX_REF_T>();


						bool __mustScanEndTag = true;
						string __sType = s.GetXmlType("DDX_REF_T",TypeArrays.aTypesDDX_REF_T);
						if (__sType == "DDX_REF_T")
						{
							obj.m_OUTPUT.Add(MELRELOR.DDX_REF_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_CT_T")
						{
							obj.m_OUTPUT.Add(MELRELOR.MO_CT_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
						{
							obj.m_OUTPUT.Add(MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_ACTION-MEMBER-T")
						{
							obj.m_OUTPUT.Add(MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_CNT-ELEM-REF_T")
						{
							obj.m_OUTPUT.Add(MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_IF-ELEM-REF_T")
						{
							obj.m_OUTPUT.Add(MELRELOR.MO_IF_ELEM_REF_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_CIP-CONFIGURATION_T")
						{
							obj.m_OUTPUT.Add(MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_CONFIGURATION-BASE-VALUE_T")
						{
							obj.m_OUTPUT.Add(MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_CONFIGURATION-VALUE_T")
						{
							obj.m_OUTPUT.Add(MELRELOR.MO_CONFIGURATION_VALUE_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_CONTAINER-SPECIFIC-VALUE_T")
						{
							obj.m_OUTPUT.Add(MELRELOR.MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_DATA-VARIANT-CONFIG_T")
						{
							obj.m_OUTPUT.Add(MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_DATA-VARIANT_T")
						{
							obj.m_OUTPUT.Add(MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_CRITERION-VALUE_T")
						{
							obj.m_OUTPUT.Add(MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_ENUM-TYPE-REF_T")
						{
							obj.m_OUTPUT.Add(MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "CONNECTION-POINT-REF_T")
						{
							obj.m_OUTPUT.Add(MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "RASTER-SETUP_T")
						{
							obj.m_OUTPUT.Add(MELRELOR.RASTER_SETUP_T.FromXml(s, out __mustScanEndTag));
						}

						if (__mustScanEndTag)
						{
							s.Ensure(9);
							if ((s.m_aw[s.m_dwIdx + 0] != '<'
							   || s.m_aw[s.m_dwIdx + 1] != '/'
							   || s.m_aw[s.m_dwIdx + 2] != 'O'
							   || s.m_aw[s.m_dwIdx + 3] != 'U'
							   || s.m_aw[s.m_dwIdx + 4] != 'T'
							   || s.m_aw[s.m_dwIdx + 5] != 'P'
							   || s.m_aw[s.m_dwIdx + 6] != 'U'
							   || s.m_aw[s.m_dwIdx + 7] != 'T'))
								s.SkipUnknownElements("OUTPUT");
							// The advance by 8 covers "</OUTPUT".
							s.m_dwIdx += 8;
							if (s.m_aw[s.m_dwIdx] == '>')
								s.m_dwIdx++;
							else
								s.CloseTag();
							s.SkipWhitespace();
						}
						else
						{
							s.SkipWhitespace();
						}
					}
					else break;
				}
				if (obj.m_OUTPUT != null)
					obj.m_OUTPUT.TrimExcess();
				s.m_nTOS--;


				//'Name': LOCAL
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "LOCAL";
				for (; ; )
				{
					// "<LOCAL" is 6 characters plus one, so 7. The closing check for "</LOCAL"
					// needs 8.
					s.Ensure(7);
					if (s.m_aw[s.m_dwIdx] == '<' &&
						 s.m_aw[s.m_dwIdx + 1] == 'L' && s.m_aw[s.m_dwIdx + 2] == 'O' && s.m_aw[s.m_dwIdx + 3] == 'C' && s.m_aw[s.m_dwIdx + 4] == 'A' &&
						 s.m_aw[s.m_dwIdx + 5] == 'L' && s.bIsEndOfName(6))
					{
						s.m_dwIdx += 6;
						if (obj.m_LOCAL == null)
							obj.m_LOCAL = new List<MELRELOR.DDX_REF_T>();


						bool __mustScanEndTag = true;
						string __sType = s.GetXmlType("DDX_REF_T",TypeArrays.aTypesDDX_REF_T);
						if (__sType == "DDX_REF_T")
						{
							obj.m_LOCAL.Add(MELRELOR.DDX_REF_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_CT_T")
						{
							obj.m_LOCAL.Add(MELRELOR.MO_CT_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
						{
							obj.m_LOCAL.Add(MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_ACTION-MEMBER-T")
						{
							obj.m_LOCAL.Add(MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_CNT-ELEM-REF_T")
						{
							obj.m_LOCAL.Add(MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_IF-ELEM-REF_T")
						{
							obj.m_LOCAL.Add(MELRELOR.MO_IF_ELEM_REF_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_CIP-CONFIGURATION_T")
						{
							obj.m_LOCAL.Add(MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_CONFIGURATION-BASE-VALUE_T")
						{
							obj.m_LOCAL.Add(MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_CONFIGURATION-VALUE_T")
						{
							obj.m_LOCAL.Add(MELRELOR.MO_CONFIGURATION_VALUE_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_CONTAINER-SPECIFIC-VALUE_T")
						{
							obj.m_LOCAL.Add(MELRELOR.MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_DATA-VARIANT-CONFIG_T")
						{
							obj.m_LOCAL.Add(MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_DATA-VARIANT_T")
						{
							obj.m_LOCAL.Add(MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_CRITERION-VALUE_T")
						{
							obj.m_LOCAL.Add(MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "MO_ENUM-TYPE-REF_T")
						{
							obj.m_LOCAL.Add(MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "CONNECTION-POINT-REF_T")
						{
							obj.m_LOCAL.Add(MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out __mustScanEndTag));
						}
						else if (__sType == "RASTER-SETUP_T")
						{
							obj.m_LOCAL.Add(MELRELOR.RASTER_SETUP_T.FromXml(s, out __mustScanEndTag));
						}

						if (__mustScanEndTag)
						{
							s.Ensure(8);
							if ((s.m_aw[s.m_dwIdx + 0] != '<'
							   || s.m_aw[s.m_dwIdx + 1] != '/'
							   || s.m_aw[s.m_dwIdx + 2] != 'L'
							   || s.m_aw[s.m_dwIdx + 3] != 'O'
							   || s.m_aw[s.m_dwIdx + 4] != 'C'
							   || s.m_aw[s.m_dwIdx + 5] != 'A'
							   || s.m_aw[s.m_dwIdx + 6] != 'L'))
								s.SkipUnknownElements("LOCAL");
							// The advance by 7 covers "</LOCAL".
							s.m_dwIdx += 7;
							if (s.m_aw[s.m_dwIdx] == '>')
								s.m_dwIdx++;
							else
								s.CloseTag();
							s.SkipWhitespace();
						}
						else
						{
							s.SkipWhitespace();
						}
					}
					else break;
				}
				if (obj.m_LOCAL != null)
					obj.m_LOCAL.TrimExcess();
				// This is the last section. Any child still pending here, including one that
				// appeared out of order, is not read by this method.
				s.m_nTOS--;
			}

			// When bScanEndTag is true, the scanner is left at whatever follows the last LOCAL
			// element, normally this element's own closing tag, which the caller consumes.
			return obj;
		}
	}
}
