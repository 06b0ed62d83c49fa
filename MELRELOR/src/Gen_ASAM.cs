/*
 * Reads and writes three element types of a unit specification as XML by matching characters
 * directly against the scanner buffer. Each ToXml reserves room with Ensure and then calls
 * InternalAppend, or calls Append and EncodeAppend directly. A parent calls each FromXml after it
 * has consumed "<NAME". FromXml reports whether the caller must still read the matching end tag.
 * Every parser shares scanner state: the buffer m_aw, the read index m_dwIdx, the tag stack
 * m_asTagStack with its top m_nTOS, and the current attribute name m_sCurAttr. ASAM_UNIT_SPEC
 * contains a PHYSICAL_DIMENSIONS, which holds a list of PHYSICAL_DIMENSION elements.
 */
using System.Text;
using System.Collections.Generic;

namespace MELRELOR
{
	/// <summary>
	/// Wraps a list of PHYSICAL_DIMENSION children for a PHYSICAL-DIMENSIONS element.
	/// </summary>
	public class PHYSICAL_DIMENSIONS
	{
		/// <summary>
		/// Stays null until the parser adds its first child, so a self-closing element yields a
		/// null list.
		/// </summary>
		protected List< PHYSICAL_DIMENSION > m_PHYSICAL_DIMENSION;
		public List< PHYSICAL_DIMENSION > PHYSICAL_DIMENSION { get { return this.m_PHYSICAL_DIMENSION; } set { this.m_PHYSICAL_DIMENSION = value; } }

		/// <summary>
		/// Writes the element under sTag and writes each child as PHYSICAL-DIMENSION, each tag
		/// followed by CRLF.
		/// </summary>
		internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
		{
			// Null and empty lists both produce "<sTag/>" plus CRLF, which is 5 characters beyond
			// the tag, so an empty list reads back as a null list.
			if (this.m_PHYSICAL_DIMENSION == null || this.m_PHYSICAL_DIMENSION.Count == 0)
			{
				sbXml.Ensure((uint)(5 + sTag.Length));
				sbXml.InternalAppend('<');
				sbXml.InternalAppend(sTag);
				sbXml.InternalAppend('/', '>', '\r', '\n');
				return;
			}
			// The open tag "<", sTag, ">" and CRLF needs sTag.Length + 4; reserving 5 leaves one
			// spare slot.
			int iLenToAppend = 5 + sTag.Length;
			sbXml.Ensure((uint)(iLenToAppend));
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');

            if (this.m_PHYSICAL_DIMENSION != null)
            {
                // Null entries are skipped, so a list [a, null, b] writes two child elements.
                foreach (PHYSICAL_DIMENSION o in this.m_PHYSICAL_DIMENSION) {
                    if (o!=null) { o.ToXml(sbXml, "PHYSICAL-DIMENSION"); }
                }
            }

			// The close tag needs 5 slots beyond sTag, as the open tag did: "</" plus ">" plus
			// CRLF.
			sbXml.Ensure((uint)(5 + sTag.Length));
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}
		/// <summary>
		/// Expects m_dwIdx just past "&lt;PHYSICAL-DIMENSIONS". It returns an object whose list is
		/// null only when the open tag was self-closing. Otherwise it requires at least one child.
		/// </summary>
		unsafe internal static PHYSICAL_DIMENSIONS FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
		{
			PHYSICAL_DIMENSIONS o = new PHYSICAL_DIMENSIONS();
			bScanEndTag = true;
			// A bare '>' means no attributes and an end tag to follow. Otherwise the helper skips
			// the attributes and decides whether an end tag is still due.
			if (s.m_aw[s.m_dwIdx] == '>')
			{
				++s.m_dwIdx;
			}
			else
			{
				bScanEndTag = s.bSkipAttributesAndCloseTag();
			}
			s.SkipWhitespace();

			if (bScanEndTag)
			{
				// Pushes the expected child name for the duration of the loop; the matching pop is
				// at the end of this block.
				++s.m_nTOS;
				s.m_asTagStack[s.m_nTOS] = "PHYSICAL-DIMENSION";
				while (true)
				{
					s.Ensure(10 * 2);
					// Stops at the first token that is not "<PHYSICAL-DIMENSION" followed by a
					// name end. The bIsEndOfName(19) check keeps a longer name such as
					// "<PHYSICAL-DIMENSIONS" from matching. Ensure(20) covers the 19 compared
					// characters plus that check.
					if (((s.m_aw[s.m_dwIdx + 0] != '<') || (s.m_aw[s.m_dwIdx + 1] != 'P') || (s.m_aw[s.m_dwIdx + 2] != 'H') || (s.m_aw[s.m_dwIdx + 3] != 'Y') || (s.m_aw[s.m_dwIdx + 4] != 'S') || (s.m_aw[s.m_dwIdx + 5] != 'I') || (s.m_aw[s.m_dwIdx + 6] != 'C') || (s.m_aw[s.m_dwIdx + 7] != 'A') || (s.m_aw[s.m_dwIdx + 8] != 'L') || (s.m_aw[s.m_dwIdx + 9] != '-') || (s.m_aw[s.m_dwIdx + 10] != 'D') || (s.m_aw[s.m_dwIdx + 11] != 'I') || (s.m_aw[s.m_dwIdx + 12] != 'M') || (s.m_aw[s.m_dwIdx + 13] != 'E') || (s.m_aw[s.m_dwIdx + 14] != 'N') || (s.m_aw[s.m_dwIdx + 15] != 'S') || (s.m_aw[s.m_dwIdx + 16] != 'I') || (s.m_aw[s.m_dwIdx + 17] != 'O') || (s.m_aw[s.m_dwIdx + 18] != 'N') || !s.bIsEndOfName(19)))
					{
						break;
					}
					// Moves past the 19 characters of "<PHYSICAL-DIMENSION" so the child parser
					// starts at its attributes or '>'.
					s.m_dwIdx += 19;
					if (o.m_PHYSICAL_DIMENSION == null)
					{
						o.m_PHYSICAL_DIMENSION = new List< PHYSICAL_DIMENSION >();
					}
                    bool bScanChildEndTag;
                    // Children are appended in document order; each call advances m_dwIdx past the
                    // child's content.
                    o.m_PHYSICAL_DIMENSION.Add(MELRELOR.PHYSICAL_DIMENSION.FromXml(s, out bScanChildEndTag));

					if (bScanChildEndTag)
					{
						s.Ensure(21);
						// Compares the 20 characters of "</PHYSICAL-DIMENSION"; Ensure(21) also
						// covers the character read after the 20-character advance.
						if (((s.m_aw[s.m_dwIdx + 0] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'P') || (s.m_aw[s.m_dwIdx + 3] != 'H') || (s.m_aw[s.m_dwIdx + 4] != 'Y') || (s.m_aw[s.m_dwIdx + 5] != 'S') || (s.m_aw[s.m_dwIdx + 6] != 'I') || (s.m_aw[s.m_dwIdx + 7] != 'C') || (s.m_aw[s.m_dwIdx + 8] != 'A') || (s.m_aw[s.m_dwIdx + 9] != 'L') || (s.m_aw[s.m_dwIdx + 10] != '-') || (s.m_aw[s.m_dwIdx + 11] != 'D') || (s.m_aw[s.m_dwIdx + 12] != 'I') || (s.m_aw[s.m_dwIdx + 13] != 'M') || (s.m_aw[s.m_dwIdx + 14] != 'E') || (s.m_aw[s.m_dwIdx + 15] != 'N') || (s.m_aw[s.m_dwIdx + 16] != 'S') || (s.m_aw[s.m_dwIdx + 17] != 'I') || (s.m_aw[s.m_dwIdx + 18] != 'O') || (s.m_aw[s.m_dwIdx + 19] != 'N')))
						{
                            // On a mismatch the scanner skips unknown elements by name; the code
                            // then still advances 20 characters as if it were at the end tag.
                            s.SkipUnknownElements("PHYSICAL-DIMENSION");
						}
						s.m_dwIdx += 20;
						// Either '>' directly follows the name or CloseTag consumes whatever
						// precedes the closing '>'.
						if (s.m_aw[s.m_dwIdx] == '>')
						{
							++s.m_dwIdx;
						}
						else
						{
							s.CloseTag();
						}
						s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
				}
				// Reaching here with a null list means the element had an end tag but no child,
				// which raises ElementNotOptional; otherwise spare list capacity is released.
				if (o.m_PHYSICAL_DIMENSION != null)
				{
					o.m_PHYSICAL_DIMENSION.TrimExcess();
				}
				else
				{
					throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "PHYSICAL-DIMENSION");
				}
				// Pops the entry pushed before the loop, so the caller sees its own tag on top
				// again.
				--s.m_nTOS;
			}
			return o;
		}
	}
	/// <summary>
	/// Holds up to five optional parts of a unit specification; any part that is absent stays null.
	/// </summary>
	public class ASAM_UNIT_SPEC
	{
		protected ASAM_ADMIN_DATA m_ASAM_ADMIN_DATA;
		protected string m_CATEGORY;
		protected UNIT_GROUPS m_UNIT_GROUPS;
		protected ASAM_UNITS m_ASAM_UNITS;
		protected PHYSICAL_DIMENSIONS m_PHYSICAL_DIMENSIONS;
		public ASAM_ADMIN_DATA ASAM_ADMIN_DATA { get { return this.m_ASAM_ADMIN_DATA; } set { this.m_ASAM_ADMIN_DATA = value; } }
		public string CATEGORY { get { return this.m_CATEGORY; } set { this.m_CATEGORY = value; } }
		public UNIT_GROUPS UNIT_GROUPS { get { return this.m_UNIT_GROUPS; } set { this.m_UNIT_GROUPS = value; } }
		public ASAM_UNITS ASAM_UNITS { get { return this.m_ASAM_UNITS; } set { this.m_ASAM_UNITS = value; } }
		public PHYSICAL_DIMENSIONS PHYSICAL_DIMENSIONS { get { return this.m_PHYSICAL_DIMENSIONS; } set { this.m_PHYSICAL_DIMENSIONS = value; } }

		/// <summary>
		/// Writes the present parts in the fixed order admin data, CATEGORY, UNIT-GROUPS,
		/// ASAM-UNITS, PHYSICAL-DIMENSIONS, which is the order FromXml reads them in.
		/// </summary>
		internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
		{
			int iLenToAppend = 5 + sTag.Length;
			sbXml.Ensure((uint)(iLenToAppend));
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');

			if (this.m_ASAM_ADMIN_DATA != null) { this.m_ASAM_ADMIN_DATA.ToXml(sbXml, "ASAM-ADMIN-DATA"); }

			if (this.m_CATEGORY != null)
			{
				// CATEGORY is plain text; EncodeAppend writes its value between literal tags.
				sbXml.Append("<CATEGORY>");
				sbXml.EncodeAppend(this.m_CATEGORY);
				sbXml.Append("</CATEGORY>\r\n");
			}

			if (this.m_UNIT_GROUPS != null) { this.m_UNIT_GROUPS.ToXml(sbXml, "UNIT-GROUPS"); }

			if (this.m_ASAM_UNITS != null) { this.m_ASAM_UNITS.ToXml(sbXml, "ASAM-UNITS"); }

			if (this.m_PHYSICAL_DIMENSIONS != null) { this.m_PHYSICAL_DIMENSIONS.ToXml(sbXml, "PHYSICAL-DIMENSIONS"); }

			sbXml.Ensure((uint)(5 + sTag.Length));
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}
		/// <summary>
		/// Reads each optional child at most once and in the fixed sequence. A child that appears
		/// before one already passed is not matched here, and its field stays null.
		/// </summary>
		unsafe internal static ASAM_UNIT_SPEC FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
		{
			ASAM_UNIT_SPEC o = new ASAM_UNIT_SPEC();
			bScanEndTag = true;
			if (s.m_aw[s.m_dwIdx] == '>')
			{
				++s.m_dwIdx;
			}
			else
			{
				bScanEndTag = s.bSkipAttributesAndCloseTag();
			}
			s.SkipWhitespace();

			if (bScanEndTag)
			{
				++s.m_nTOS;
				// The top of the tag stack always holds the child currently being looked for.
				s.m_asTagStack[s.m_nTOS] = "ASAM-ADMIN-DATA";
				s.Ensure(17);
				// Ensure(17) covers the 16 characters of "<ASAM-ADMIN-DATA" plus the name-end
				// check.
				if ((s.m_aw[s.m_dwIdx + 0] == '<') && (s.m_aw[s.m_dwIdx + 1] == 'A') && (s.m_aw[s.m_dwIdx + 2] == 'S') && (s.m_aw[s.m_dwIdx + 3] == 'A') && (s.m_aw[s.m_dwIdx + 4] == 'M') && (s.m_aw[s.m_dwIdx + 5] == '-') && (s.m_aw[s.m_dwIdx + 6] == 'A') && (s.m_aw[s.m_dwIdx + 7] == 'D') && (s.m_aw[s.m_dwIdx + 8] == 'M') && (s.m_aw[s.m_dwIdx + 9] == 'I') && (s.m_aw[s.m_dwIdx + 10] == 'N') && (s.m_aw[s.m_dwIdx + 11] == '-') && (s.m_aw[s.m_dwIdx + 12] == 'D') && (s.m_aw[s.m_dwIdx + 13] == 'A') && (s.m_aw[s.m_dwIdx + 14] == 'T') && (s.m_aw[s.m_dwIdx + 15] == 'A') && s.bIsEndOfName(16))
				{
					s.m_dwIdx += 16;
                    bool bScanChildEndTag;
                    o.m_ASAM_ADMIN_DATA = ASAM_ADMIN_DATA.FromXml(s, out bScanChildEndTag);

					if (bScanChildEndTag)
					{
						s.Ensure(18);
						if (((s.m_aw[s.m_dwIdx + 0] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'A') || (s.m_aw[s.m_dwIdx + 3] != 'S') || (s.m_aw[s.m_dwIdx + 4] != 'A') || (s.m_aw[s.m_dwIdx + 5] != 'M') || (s.m_aw[s.m_dwIdx + 6] != '-') || (s.m_aw[s.m_dwIdx + 7] != 'A') || (s.m_aw[s.m_dwIdx + 8] != 'D') || (s.m_aw[s.m_dwIdx + 9] != 'M') || (s.m_aw[s.m_dwIdx + 10] != 'I') || (s.m_aw[s.m_dwIdx + 11] != 'N') || (s.m_aw[s.m_dwIdx + 12] != '-') || (s.m_aw[s.m_dwIdx + 13] != 'D') || (s.m_aw[s.m_dwIdx + 14] != 'A') || (s.m_aw[s.m_dwIdx + 15] != 'T') || (s.m_aw[s.m_dwIdx + 16] != 'A')))
						{
                            s.SkipUnknownElements("ASAM-ADMIN-DATA");
						}
						s.m_dwIdx += 17;
						if (s.m_aw[s.m_dwIdx] == '>')
						{
							++s.m_dwIdx;
						}
						else
						{
							s.CloseTag();
						}
						s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
				}
				// Pop and push together replace the stack top with the next expected child name,
				// keeping the depth at one above the caller's.
				--s.m_nTOS;
				++s.m_nTOS;
				s.m_asTagStack[s.m_nTOS] = "CATEGORY";
				s.Ensure(5 * 2);
				// Checks for "<CATEGORY" (9 characters) plus a name end; Ensure(10) covers both.
				if ((s.m_aw[s.m_dwIdx + 0] == '<') && (s.m_aw[s.m_dwIdx + 1] == 'C') && (s.m_aw[s.m_dwIdx + 2] == 'A') && (s.m_aw[s.m_dwIdx + 3] == 'T') && (s.m_aw[s.m_dwIdx + 4] == 'E') && (s.m_aw[s.m_dwIdx + 5] == 'G') && (s.m_aw[s.m_dwIdx + 6] == 'O') && (s.m_aw[s.m_dwIdx + 7] == 'R') && (s.m_aw[s.m_dwIdx + 8] == 'Y') && s.bIsEndOfName(9))
				{
					s.m_dwIdx += 9;
					// Attributes on CATEGORY are ignored; GetString then reads the text content up
					// to the next tag.
					s.SkipAttributes();
					o.m_CATEGORY = s.GetString();
					s.Ensure(11);
					// CATEGORY has no self-closing form here, so its text is always followed by a
					// check for "</CATEGORY".
					if ((s.m_aw[s.m_dwIdx + 0] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'C') || (s.m_aw[s.m_dwIdx + 3] != 'A') || (s.m_aw[s.m_dwIdx + 4] != 'T') || (s.m_aw[s.m_dwIdx + 5] != 'E') || (s.m_aw[s.m_dwIdx + 6] != 'G') || (s.m_aw[s.m_dwIdx + 7] != 'O') || (s.m_aw[s.m_dwIdx + 8] != 'R') || (s.m_aw[s.m_dwIdx + 9] != 'Y'))
					{
						s.SkipUnknownElements("CATEGORY");
					}
					s.m_dwIdx += 10;
					if (s.m_aw[s.m_dwIdx] == '>')
					{
						++s.m_dwIdx;
					}
					else
					{
						s.CloseTag();
					}
					s.SkipWhitespace();
				}
				--s.m_nTOS;
				++s.m_nTOS;
				s.m_asTagStack[s.m_nTOS] = "UNIT-GROUPS";
				s.Ensure(13);
                // Same pattern for "<UNIT-GROUPS": 12 characters plus the name-end check, which is
                // why Ensure(13) is used.
                if (((s.m_aw[s.m_dwIdx + 0] == '<') && (s.m_aw[s.m_dwIdx + 1] == 'U') && (s.m_aw[s.m_dwIdx + 2] == 'N') && (s.m_aw[s.m_dwIdx + 3] == 'I') && (s.m_aw[s.m_dwIdx + 4] == 'T') && (s.m_aw[s.m_dwIdx + 5] == '-') && (s.m_aw[s.m_dwIdx + 6] == 'G') && (s.m_aw[s.m_dwIdx + 7] == 'R') && (s.m_aw[s.m_dwIdx + 8] == 'O') && (s.m_aw[s.m_dwIdx + 9] == 'U') && (s.m_aw[s.m_dwIdx + 10] == 'P') && (s.m_aw[s.m_dwIdx + 11] == 'S') && s.bIsEndOfName(12)))
				{
					s.m_dwIdx += 12;
                    bool bScanChildEndTag;
                    o.m_UNIT_GROUPS = UNIT_GROUPS.FromXml(s, out bScanChildEndTag);

					if (bScanChildEndTag)
					{
						s.Ensure(7 * 2);
						if (((s.m_aw[s.m_dwIdx + 0] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'U') || (s.m_aw[s.m_dwIdx + 3] != 'N') || (s.m_aw[s.m_dwIdx + 4] != 'I') || (s.m_aw[s.m_dwIdx + 5] != 'T') || (s.m_aw[s.m_dwIdx + 6] != '-') || (s.m_aw[s.m_dwIdx + 7] != 'G') || (s.m_aw[s.m_dwIdx + 8] != 'R') || (s.m_aw[s.m_dwIdx + 9] != 'O') || (s.m_aw[s.m_dwIdx + 10] != 'U') || (s.m_aw[s.m_dwIdx + 11] != 'P') || (s.m_aw[s.m_dwIdx + 12] != 'S')))
						{
                            s.SkipUnknownElements("UNIT-GROUPS");
						}
						s.m_dwIdx += 13;
						if (s.m_aw[s.m_dwIdx] == '>')
						{
							++s.m_dwIdx;
						}
						else
						{
							s.CloseTag();
						}
						s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
				}
				--s.m_nTOS;
				++s.m_nTOS;
				s.m_asTagStack[s.m_nTOS] = "ASAM-UNITS";
				s.Ensure(12);
				// "<ASAM-UNITS" is 11 characters; Ensure(12) covers it and the name-end check.
				if ((s.m_aw[s.m_dwIdx + 0] == '<') && (s.m_aw[s.m_dwIdx + 1] == 'A') && (s.m_aw[s.m_dwIdx + 2] == 'S') && (s.m_aw[s.m_dwIdx + 3] == 'A') && (s.m_aw[s.m_dwIdx + 4] == 'M') && (s.m_aw[s.m_dwIdx + 5] == '-') && (s.m_aw[s.m_dwIdx + 6] == 'U') && (s.m_aw[s.m_dwIdx + 7] == 'N') && (s.m_aw[s.m_dwIdx + 8] == 'I') && (s.m_aw[s.m_dwIdx + 9] == 'T') && (s.m_aw[s.m_dwIdx + 10] == 'S') && s.bIsEndOfName(11))
				{
					s.m_dwIdx += 11;
                    bool bScanChildEndTag;
                    o.m_ASAM_UNITS = ASAM_UNITS.FromXml(s, out bScanChildEndTag);

					if (bScanChildEndTag)
					{
						s.Ensure(13);
						if (((s.m_aw[s.m_dwIdx + 0] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'A') || (s.m_aw[s.m_dwIdx + 3] != 'S') || (s.m_aw[s.m_dwIdx + 4] != 'A') || (s.m_aw[s.m_dwIdx + 5] != 'M') || (s.m_aw[s.m_dwIdx + 6] != '-') || (s.m_aw[s.m_dwIdx + 7] != 'U') || (s.m_aw[s.m_dwIdx + 8] != 'N') || (s.m_aw[s.m_dwIdx + 9] != 'I') || (s.m_aw[s.m_dwIdx + 10] != 'T') || (s.m_aw[s.m_dwIdx + 11] != 'S')))
						{
                            s.SkipUnknownElements("ASAM-UNITS");
						}
						s.m_dwIdx += 12;
						if (s.m_aw[s.m_dwIdx] == '>')
						{
							++s.m_dwIdx;
						}
						else
						{
							s.CloseTag();
						}
						s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
				}
				--s.m_nTOS;
				++s.m_nTOS;
				s.m_asTagStack[s.m_nTOS] = "PHYSICAL-DIMENSIONS";

				s.Ensure(21);
				// The trailing 'S' and the name-end check at 20 keep a singular
				// "<PHYSICAL-DIMENSION" from matching here.
				if ((s.m_aw[s.m_dwIdx + 0] == '<') && (s.m_aw[s.m_dwIdx + 1] == 'P') && (s.m_aw[s.m_dwIdx + 2] == 'H') && (s.m_aw[s.m_dwIdx + 3] == 'Y') && (s.m_aw[s.m_dwIdx + 4] == 'S') && (s.m_aw[s.m_dwIdx + 5] == 'I') && (s.m_aw[s.m_dwIdx + 6] == 'C') && (s.m_aw[s.m_dwIdx + 7] == 'A') && (s.m_aw[s.m_dwIdx + 8] == 'L') && (s.m_aw[s.m_dwIdx + 9] == '-') && (s.m_aw[s.m_dwIdx + 10] == 'D') && (s.m_aw[s.m_dwIdx + 11] == 'I') && (s.m_aw[s.m_dwIdx + 12] == 'M') && (s.m_aw[s.m_dwIdx + 13] == 'E') && (s.m_aw[s.m_dwIdx + 14] == 'N') && (s.m_aw[s.m_dwIdx + 15] == 'S') && (s.m_aw[s.m_dwIdx + 16] == 'I') && (s.m_aw[s.m_dwIdx + 17] == 'O') && (s.m_aw[s.m_dwIdx + 18] == 'N') && (s.m_aw[s.m_dwIdx + 19] == 'S') && s.bIsEndOfName(20))
				{
					s.m_dwIdx += 20;
                    bool bScanChildEndTag;
                    o.m_PHYSICAL_DIMENSIONS = PHYSICAL_DIMENSIONS.FromXml(s, out bScanChildEndTag);

					if (bScanChildEndTag)
					{
						s.Ensure(22);
						if (((s.m_aw[s.m_dwIdx + 0] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'P') || (s.m_aw[s.m_dwIdx + 3] != 'H') || (s.m_aw[s.m_dwIdx + 4] != 'Y') || (s.m_aw[s.m_dwIdx + 5] != 'S') || (s.m_aw[s.m_dwIdx + 6] != 'I') || (s.m_aw[s.m_dwIdx + 7] != 'C') || (s.m_aw[s.m_dwIdx + 8] != 'A') || (s.m_aw[s.m_dwIdx + 9] != 'L') || (s.m_aw[s.m_dwIdx + 10] != '-') || (s.m_aw[s.m_dwIdx + 11] != 'D') || (s.m_aw[s.m_dwIdx + 12] != 'I') || (s.m_aw[s.m_dwIdx + 13] != 'M') || (s.m_aw[s.m_dwIdx + 14] != 'E') || (s.m_aw[s.m_dwIdx + 15] != 'N') || (s.m_aw[s.m_dwIdx + 16] != 'S') || (s.m_aw[s.m_dwIdx + 17] != 'I') || (s.m_aw[s.m_dwIdx + 18] != 'O') || (s.m_aw[s.m_dwIdx + 19] != 'N') || (s.m_aw[s.m_dwIdx + 20] != 'S')))
						{
                            s.SkipUnknownElements("PHYSICAL-DIMENSIONS");
						}
						s.m_dwIdx += 21;
						if (s.m_aw[s.m_dwIdx] == '>')
						{
							++s.m_dwIdx;
						}
						else
						{
							s.CloseTag();
						}
						s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
				}
				// Pops the last child name. Nothing checks what follows, so the caller's end-tag
				// check handles the next token.
				--s.m_nTOS;
			}
			// Returns whatever was found; a self-closing open tag returns an object with every
			// field null.
			return o;
		}
	}
	/// <summary>
	/// Reference element that carries only its ID-REF attribute and no content.
	/// </summary>
	public class ASAM_MCD_BASE_TYPE_REF
	{
		protected string m_ID_REF;
		public string ID_REF { get { return this.m_ID_REF; } set { this.m_ID_REF = value; } }

		internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
		{
			// The fixed 10 covers ` ID-REF="` (9) plus the closing quote, and 8 slots are reserved
			// per ID_REF character. For tag "X" and ID_REF "ab": 5 + 1 + 10 + 16 = 32.
			int iLenToAppend = 5 + sTag.Length + 10 + (this.m_ID_REF != null ? this.m_ID_REF.Length * 4 * 2 : 0);
			sbXml.Ensure((uint)(iLenToAppend));
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend(" ID-REF=\"");
			sbXml.EncodeAppend(this.m_ID_REF);
			sbXml.InternalAppend('"');

			// Output is always self-closing, for example `<X ID-REF="ab"/>` followed by CRLF.
			sbXml.InternalAppend('/', '>', '\r', '\n');
		}
		/// <summary>
		/// Called with m_dwIdx just past the element name. It loops over the attributes and
		/// requires exactly one ID-REF.
		/// </summary>
		unsafe internal static ASAM_MCD_BASE_TYPE_REF FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
		{
			ASAM_MCD_BASE_TYPE_REF o = new ASAM_MCD_BASE_TYPE_REF();
			bool bIDREF = false;
            while(true)
            {
                s.SkipWhitespace();
			    // Ensure(7) covers the seven characters of "ID-REF=", which also makes the
			    // two-character "/>" test below safe to read.
			    s.Ensure(7);	s.m_sCurAttr="ID-REF";
                // Matches only when '=' directly follows the name, so "ID-REF =" falls through to
                // SkipAttribute.
                if ((s.m_aw[s.m_dwIdx + 0] == 'I') && (s.m_aw[s.m_dwIdx + 1] == 'D') && (s.m_aw[s.m_dwIdx + 2] == '-') && (s.m_aw[s.m_dwIdx + 3] == 'R') && (s.m_aw[s.m_dwIdx + 4] == 'E') && (s.m_aw[s.m_dwIdx + 5] == 'F') && (s.m_aw[s.m_dwIdx + 6] == '='))
				{	s.m_dwIdx += 7;
					// A second ID-REF raises AttributeAlreadyDefined instead of overwriting the
					// first value.
					if (bIDREF) { throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined,"ID-REF"); }
					o.m_ID_REF = s.GetAttrString();
					bIDREF = true;
				}
                else
                {
                    // Attribute scanning ends at '>' or "/>"; any other attribute is skipped
                    // without being stored.
                    if( (s.m_aw[s.m_dwIdx+0]=='>') || ((s.m_aw[s.m_dwIdx+0]=='/')&&(s.m_aw[s.m_dwIdx+1]=='>')) ) { break; }
					s.SkipAttribute();
				}
			}
            s.m_sCurAttr=null;
			// A missing ID-REF raises MissingAttributeInClass, so a returned object always has
			// ID_REF set.
			if (!(bIDREF)) { throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass,"ASAM-MCD-BASE-TYPE-REF"); }
			bScanEndTag = true;
			// After '>' the caller must read the end tag; otherwise bCloseTag decides, and no
			// content is read between the tags.
			if (s.m_aw[s.m_dwIdx] == '>')
			{
				++s.m_dwIdx;
			}
			else
			{
				bScanEndTag = s.bCloseTag();
			}
			s.SkipWhitespace();

			return o;
		}
	}
}
