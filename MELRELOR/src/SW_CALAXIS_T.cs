/*
 * Writes an SW_CALAXIS_T object out as XML and reads it back. The XML is an element with DATASPACE
 * and ID attributes followed by a fixed sequence of child elements. ToXml streams the element into
 * an XmlStreamWriter, reserving capacity with Ensure before its raw appends, and hands nested
 * parts to their own ToXml methods. FromXml walks the XmlScanner's char buffer by index, matching
 * attribute and element names with direct pointer reads. It picks among DDX_REF_T-derived types by
 * xsi:type and keeps the current child name on the scanner's tag stack. FromXml only moves forward
 * through the children in the same order ToXml writes them, so the two methods must change
 * together for documents to round-trip.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MELRELOR;

using XmlHelper;

namespace MELRELOR
{
	/// <summary>
	/// Adds XML conversion to the SW_INSTR_T base. None of the m_ fields used here is declared in
	/// this class, so all of them come from the base type.
	/// </summary>
	public class SW_CALAXIS_T : SW_INSTR_T
	{
		/// <summary>
		/// Appends the element named sTag: start tag with attributes, CRLF, each non-null child in
		/// fixed order, then the end tag and CRLF. sType is the type name the caller's slot
		/// expects, and it only decides whether xsi:type is written.
		/// </summary>
		internal override void
		ToXml(XmlStreamWriter sbXml,
			  string sTag,
			  string sType)
		{
			// The constant part of the reservation: 5+13+11+6+12+12 = 59 chars. The Ensure below
			// adds the tag length and eight slots per ID char, so a 10-char tag with a 4-char ID
			// reserves 59 + 10 + 32 = 101.
			const int nRequiredLength = 5 + 13 + 11 + 6 + 12 + 12;
			// Runs before the first InternalAppend so the start tag's characters fit in the
			// capacity reserved here. A null ID contributes nothing to the count.
			sbXml.Ensure((uint)(nRequiredLength + sTag.Length + ((m_ID != null ? m_ID.Length : 0) * 8)));
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			// xsi:type is written only when the caller expects another type name, for example a
			// base-typed slot that holds this subclass. A slot declared as SW_CALAXIS_T gets no
			// attribute.
			if (sType != "SW_CALAXIS_T")
			{
				sbXml.InternalAppend(" xsi:type=\"");
				sbXml.InternalAppend("SW_CALAXIS_T");
				sbXml.InternalAppend('"');
			}
			// The attribute appears only when m_DATASPACESpecified is set; the enum value alone
			// never causes it to be written.
			if (m_DATASPACESpecified == true)
			{
				sbXml.InternalAppend(" DATASPACE=\"");
				{
					// Only values 0 to 2 index the label array. Any other value leaves the
					// attribute present but with nothing between the quotes.
					if (((int)m_DATASPACE) < 3)
						sbXml.Append(EnumLabels.aSW_DATASPACE_KIND_T[(int)m_DATASPACE]);
				}
				sbXml.InternalAppend('"');
			}
			// ID is written even when null. FromXml throws MissingAttributeInClass for an element
			// without it, so the attribute must always be present for a read-back to work.
			sbXml.InternalAppend(" ID=\"");
			sbXml.EncodeAppend(m_ID);
			sbXml.InternalAppend('"');
			sbXml.InternalAppend('>');

			// The text-valued children below also end with CRLF, keeping one element per line
			// before the closing tag.
			sbXml.InternalAppend('\r', '\n');
			// The child order from here down is the sequence FromXml checks; a child moved to
			// another position would not be found at its step. FromXml requires SHORT-NAME as the
			// first child whenever the element has content, so m_SHORT_NAME is expected to be set
			// for such output to read back.
			if (m_SHORT_NAME != null)
				((SHORT_NAME)m_SHORT_NAME).ToXml(
					   sbXml,
					   "SHORT-NAME");
			// List fields write one element per non-null entry in list order. A null list or null
			// entry produces nothing.
			if (m_LONG_NAME != null)
				foreach (LONG_NAME x in m_LONG_NAME)
					if (x != null)
						x.ToXml(
							sbXml,
							"LONG-NAME");
			if (m_DESC != null)
				foreach (DESC x in m_DESC)
					if (x != null)
						x.ToXml(
							sbXml,
							"DESC");
			if (m_ASAM_SDGS != null)
				((ASAM_SDGS)m_ASAM_SDGS).ToXml(
					   sbXml,
					   "ASAM-SDGS");
			// Text fields are wrapped inline with Append and the value goes through EncodeAppend.
			// FromXml reads them back with GetString between the same start and end tags.
			if (m_CONF_UNIT != null)
			{
				sbXml.Append("<CONF-UNIT>");
				sbXml.EncodeAppend(m_CONF_UNIT);
				sbXml.Append("</CONF-UNIT>\r\n");
			}
			if (m_DECL_FILE != null)
			{
				sbXml.Append("<DECL-FILE>");
				sbXml.EncodeAppend(m_DECL_FILE);
				sbXml.Append("</DECL-FILE>\r\n");
			}
			// Each DDX_REF_T slot passes DDX_REF_T as the expected type. An entry of a derived
			// type that follows the same check as this class's xsi:type code can then mark itself,
			// which is what FromXml's GetXmlType dispatch reads back.
			if (m_DECL_SRCSEC != null)
				foreach (DDX_REF_T x in m_DECL_SRCSEC)
					if (x != null)
						x.ToXml(
							sbXml,
							"DECL-SRCSEC",
							"DDX_REF_T");
			if (m_DEF_SRCSEC != null)
				foreach (DDX_REF_T x in m_DEF_SRCSEC)
					if (x != null)
						x.ToXml(
							sbXml,
							"DEF-SRCSEC",
							"DDX_REF_T");
			// Single-valued reference slot: written at most once, and skipped when null.
			if (m_ACCESS_FREQ != null)
				m_ACCESS_FREQ.ToXml(
					   sbXml,
					   "ACCESS-FREQ",
					   "DDX_REF_T");
			if (m_REP_MODEL != null)
				m_REP_MODEL.ToXml(
					   sbXml,
					   "REP-MODEL",
					   "DDX_REF_T");
			if (m_VAR_CRITERION != null)
				foreach (DDX_REF_T x in m_VAR_CRITERION)
					if (x != null)
						x.ToXml(
							sbXml,
							"VAR-CRITERION",
							"DDX_REF_T");
			if (m_SYMBOL_LINK != null)
				((SW_SYMBOL_LINK_T)m_SYMBOL_LINK).ToXml(
					   sbXml,
					   "SYMBOL-LINK");
			if (m_MC_NAME != null)
			{
				sbXml.Append("<MC-NAME>");
				sbXml.EncodeAppend(m_MC_NAME);
				sbXml.Append("</MC-NAME>\r\n");
			}
			if (m_DEF_FILE != null)
			{
				sbXml.Append("<DEF-FILE>");
				sbXml.EncodeAppend(m_DEF_FILE);
				sbXml.Append("</DEF-FILE>\r\n");
			}
			if (m_DATATYPE_REF != null)
				m_DATATYPE_REF.ToXml(
					   sbXml,
					   "DATATYPE-REF",
					   "DDX_REF_T");
			// Second reservation, for the end tag. '<', '/', the tag, '>', CR and LF make 5 +
			// sTag.Length chars, e.g. 15 for a 10-char tag.
			sbXml.Ensure((uint)(5 + sTag.Length));
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>');

			sbXml.InternalAppend('\r', '\n');
		}



		/// <summary>
		/// Expects the scanner index just past the start tag name, which is where the child-parsing
		/// code below leaves it before calling nested FromXml methods. Reads the attributes, then
		/// the children in fixed order, and returns the new object. bScanEndTag tells the caller
		/// whether it still has to consume this element's end tag.
		/// </summary>
		internal static SW_CALAXIS_T
		FromXml(
				XmlScanner s,
				out bool bScanEndTag)
		{
			// Per-attribute seen flags. A repeated DATASPACE or ID throws AttributeAlreadyDefined
			// instead of overwriting the first value.
			bool bVarDATASPACE = false;
			bool bVarID = false;
			SW_CALAXIS_T x = new SW_CALAXIS_T();
			// One pass per attribute, in any order, until '>' or '/>' is reached. Unrecognized
			// attributes are skipped one at a time.
			while (true)
			{
				s.SkipWhitespace();
				// Guarantees 10 readable chars from m_dwIdx, the widest peek in this loop: the
				// DATASPACE test's last UInt32 read covers chars 8 and 9.
				s.Ensure(10);

				unsafe
				{
					// m_sCurAttr names the attribute being tested. It is reassigned before each
					// test and cleared to null after the loop.
					s.m_sCurAttr = "DATASPACE";
					// A one-char test rejects most other attributes before the wider reads, which
					// compare two chars per UInt32 across ten chars. A match covers the
					// nine-letter name plus one more char, hence the advance by 10.
					if ((*(UInt16*)(s.m_aw + s.m_dwIdx) == 'D')
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx) == 0x410044U)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 2) == 0x410054U)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 4) == 0x500053U)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 6) == 0x430041U)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 8) == 0x3d0045U))
					{
						s.m_dwIdx += 10;
						if (bVarDATASPACE != false)
							throw new XmlScanException(Error.AttributeAlreadyDefined, "DATASPACE");
						// The text is matched against the same label array ToXml writes from, and
						// the returned number is cast straight to the enum. Setting the Specified
						// flag here makes ToXml write the attribute back out.
						x.m_DATASPACE = (SW_DATASPACE_KIND_T)s.GetAttrEnumValue(EnumLabels.aSW_DATASPACE_KIND_T);
						x.m_DATASPACESpecified = true;
						bVarDATASPACE = true;
					}
					else
					{
						s.m_sCurAttr = "ID";
						// ID needs three chars, a two-char UInt32 read plus one UInt16, which
						// matches the advance by 3.
						if ((*(UInt32*)(s.m_aw + s.m_dwIdx) == 0x440049U)
						 && (*(UInt16*)(s.m_aw + s.m_dwIdx + 2) == 0x3d))
						{
							s.m_dwIdx += 3;
							if (bVarID != false)
								throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
							// GetAttrString takes the value from the current index, just past the
							// matched name.
							x.m_ID = s.GetAttrString();
							bVarID = true;
						}
						else
						{
							// '>' or '/>' ends the attribute list. The index stays on that char so
							// the code after the loop can tell the two cases apart.
							if ((*((char*)(s.m_aw + s.m_dwIdx)) == '>')
							 || ((*((char*)(s.m_aw + s.m_dwIdx)) == '/') && (*((char*)(s.m_aw + s.m_dwIdx + 1)) == '>')))
								break;
							else
								s.SkipAttribute();
						}
					}
				}
			}
			s.m_sCurAttr = null;
			// ID is mandatory. The check comes after the whole attribute list is read, so
			// attribute order does not matter.
			if (bVarID == false)
				throw new XmlScanException(Error.MissingAttributeInClass, "SW_CALAXIS_T");
			// Defaults to true for the '>' case, where children and an end tag follow. Only the
			// other branch can change it.
			bScanEndTag = true;
			unsafe
			{
				// A bare '>' means children follow; otherwise bCloseTag decides.
				if ((*((char*)(s.m_aw + s.m_dwIdx))) == '>')
				{
					// Consumes the '>' so child parsing starts inside the element.
					s.m_dwIdx++;
				}
				else
				{
					bScanEndTag = s.bCloseTag();
				}
			}
			// Whitespace before the first child is dropped so each child test below starts on the
			// '<'.
			s.SkipWhitespace();
			// Children are parsed only when the element has content. Otherwise x is returned with
			// attributes only, and the false flag tells the caller there is no end tag to match.
			if (bScanEndTag == true)
			{
				// Pushes one tag-stack slot for the whole child section. Each later -- then ++
				// pair replaces the name on top, and the single -- at the end pops it, so m_nTOS
				// is as it was on entry.
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
				// Twelve chars are needed: '<', the ten letters, and the char after the name, so
				// that bIsEndOfName(11) can inspect it.
				s.Ensure(12);
				unsafe
				{
					// SHORT-NAME is the only required child. If the first child is anything else,
					// ElementNotOptional is thrown.
					if (((*((char*)(s.m_aw + s.m_dwIdx)) == '<')
					  && (*((char*)(s.m_aw + s.m_dwIdx + 1)) == 'S')
					  && (*((char*)(s.m_aw + s.m_dwIdx + 2)) == 'H')
					  && (*((char*)(s.m_aw + s.m_dwIdx + 3)) == 'O')
					  && (*((char*)(s.m_aw + s.m_dwIdx + 4)) == 'R')
					  && (*((char*)(s.m_aw + s.m_dwIdx + 5)) == 'T')
					  && (*((char*)(s.m_aw + s.m_dwIdx + 6)) == '-')
					  && (*((char*)(s.m_aw + s.m_dwIdx + 7)) == 'N')
					  && (*((char*)(s.m_aw + s.m_dwIdx + 8)) == 'A')
					  && (*((char*)(s.m_aw + s.m_dwIdx + 9)) == 'M')
					  && (*((char*)(s.m_aw + s.m_dwIdx + 10)) == 'E')
					  && s.bIsEndOfName(11)))
					{
						// Leaves the index right after '<SHORT-NAME', where the child's FromXml
						// starts on its attributes, just as this method does.
						s.m_dwIdx += 11;
						bool bScanEndTag2;
						x.m_SHORT_NAME = SHORT_NAME.FromXml(s,
									 out bScanEndTag2);
						// The end tag is matched here only when the child reports one. Otherwise
						// only the whitespace after it is skipped.
						if (bScanEndTag2)
						{
							// Thirteen chars: '</', ten letters and the char after. If the
							// expected end tag is not there, SkipUnknownElements runs, and the
							// fixed advance of 12 then assumes the index rests on that end tag.
							s.Ensure(13);
							if ((*(UInt32*)(s.m_aw + s.m_dwIdx) != 0x2f003c)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 2) != 0x480053)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 4) != 0x52004f)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 6) != 0x2d0054)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 8) != 0x41004e)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 10) != 0x45004d))
								s.SkipUnknownElements("SHORT-NAME");
							s.m_dwIdx += 12;
							// After the end-tag name, a plain '>' is consumed directly. Anything
							// else is left to CloseTag.
							if ((*((char*)(s.m_aw + s.m_dwIdx))) == '>')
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
					else
						throw new XmlScanException(Error.ElementNotOptional,
							"SHORT-NAME"
					);
				}
				// Replaces the top of the tag stack so it names LONG-NAME for the loop below.
				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
				// Reads consecutive LONG-NAME elements until the first position that does not
				// match. Entries must therefore be adjacent and directly follow SHORT-NAME.
				while (true)
				{
					// Eleven chars: '<', nine letters, and one for bIsEndOfName(10).
					s.Ensure(11);
					unsafe
					{
						// Overlapping reads: UInt16 at chars 0, 3 and 9 and UInt32 at chars 1, 3,
						// 5 and 7 together cover chars 0 to 9. Any mismatch, or a name that
						// continues past them, breaks out of the loop.
						if ((*(UInt16*)(s.m_aw + s.m_dwIdx) != 0x3c)
						 || (*(UInt16*)(s.m_aw + s.m_dwIdx + 3) != 0x4e)
						 || ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) != 0x4f004c)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 3) != 0x47004e)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 5) != 0x4e002d)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 7) != 0x4d0041))
						 || (*(UInt16*)(s.m_aw + s.m_dwIdx + 9) != 0x45)
						 || !s.bIsEndOfName(10))
							break;
						s.m_dwIdx += 10;
						// The list is created on the first match. With no LONG-NAME element it
						// stays null, and ToXml then writes nothing for it.
						if (x.m_LONG_NAME == null)
							x.m_LONG_NAME = new List<LONG_NAME>();
						bool bScanEndTag2;
						x.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s,
										 out bScanEndTag2));
						if (bScanEndTag2)
						{
							s.Ensure(12);
							if ((*(UInt32*)(s.m_aw + s.m_dwIdx) != 0x2f003c)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 2) != 0x4f004c)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 4) != 0x47004e)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 6) != 0x4e002d)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 8) != 0x4d0041)
							 || (*(UInt16*)(s.m_aw + s.m_dwIdx + 10) != 0x45))
								s.SkipUnknownElements("LONG-NAME");
							// The advance of 11 is '</' plus nine letters. The check above needed
							// twelve chars so it could include the char after the name.
							s.m_dwIdx += 11;
							if ((*((char*)(s.m_aw + s.m_dwIdx))) == '>')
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
				// Drops spare list capacity once no more entries can arrive.
				if (x.m_LONG_NAME != null)
					x.m_LONG_NAME.TrimExcess();

				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "DESC";
				// DESC uses the same loop pattern with a four-letter name. Ensure(6) covers '<',
				// the letters and the char after, and the reads at chars 0, 1 and 3 cover chars 0
				// to 4.
				while (true)
				{
					s.Ensure(6);
					unsafe
					{
						if ((*(UInt16*)(s.m_aw + s.m_dwIdx) != 0x3c)
						 || (*(UInt16*)(s.m_aw + s.m_dwIdx + 3) != 0x53)
						 || ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) != 0x450044)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 3) != 0x430053))
						 || !s.bIsEndOfName(5))
							break;
						s.m_dwIdx += 5;
						if (x.m_DESC == null)
							x.m_DESC = new List<DESC>();
						bool bScanEndTag2;
						x.m_DESC.Add(MELRELOR.DESC.FromXml(s,
										 out bScanEndTag2));
						if (bScanEndTag2)
						{
							s.Ensure(7);
							if ((*(UInt32*)(s.m_aw + s.m_dwIdx) != 0x2f003c)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 2) != 0x450044)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 4) != 0x430053))
								s.SkipUnknownElements("DESC");
							// '</' plus four letters is 6 chars.
							s.m_dwIdx += 6;
							if ((*((char*)(s.m_aw + s.m_dwIdx))) == '>')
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
				if (x.m_DESC != null)
					x.m_DESC.TrimExcess();
				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
				// Optional single child. When it is absent nothing is thrown and the index is
				// unchanged for the CONF-UNIT test.
				s.Ensure(11);
				unsafe
				{
					if ((*(UInt16*)(s.m_aw + s.m_dwIdx) == 0x3c)
					 && (*(UInt16*)(s.m_aw + s.m_dwIdx + 3) == 0x41)
					 && ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) == 0x530041)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 3) == 0x4d0041)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 5) == 0x53002d)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 7) == 0x470044)
					 && (*(UInt16*)(s.m_aw + s.m_dwIdx + 9) == 0x53)
					 && s.bIsEndOfName(10)))
					{
						s.m_dwIdx += 10;
						bool bScanEndTag2;
						// Only one ASAM-SDGS is read, because the next step looks for CONF-UNIT
						// and does not come back.
						x.m_ASAM_SDGS = ASAM_SDGS.FromXml(s,
									 out bScanEndTag2);
						if (bScanEndTag2)
						{
							s.Ensure(12);
							if ((*(UInt32*)(s.m_aw + s.m_dwIdx) != 0x2f003c)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 2) != 0x530041)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 4) != 0x4d0041)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 6) != 0x53002d)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 8) != 0x470044)
							 || (*(UInt16*)(s.m_aw + s.m_dwIdx + 10) != 0x53))
								s.SkipUnknownElements("ASAM-SDGS");
							s.m_dwIdx += 11;
							if ((*((char*)(s.m_aw + s.m_dwIdx))) == '>')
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
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "CONF-UNIT";
				// Text-valued child: attributes on it are discarded and only its content is kept.
				s.Ensure(11);
				unsafe
				{
					if ((*(UInt16*)(s.m_aw + s.m_dwIdx) == 0x3c)
					 && (*(UInt16*)(s.m_aw + s.m_dwIdx + 3) == 0x4e)
					 && ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) == 0x4f0043)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 3) == 0x46004e)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 5) == 0x55002d)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 7) == 0x49004e)
					 && (*(UInt16*)(s.m_aw + s.m_dwIdx + 9) == 0x54)
					 && s.bIsEndOfName(10)))
					{
						s.m_dwIdx += 10;
						s.SkipAttributes();
						x.m_CONF_UNIT = s.GetString();
						// Unlike the object children, there is no bScanEndTag flag here. The end
						// tag is matched directly after GetString.
						s.Ensure(12);
						if ((*(UInt32*)(s.m_aw + s.m_dwIdx) != 0x2f003c)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 2) != 0x4f0043)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 4) != 0x46004e)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 6) != 0x55002d)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 8) != 0x49004e)
						 || (*(UInt16*)(s.m_aw + s.m_dwIdx + 10) != 0x54))
							s.SkipUnknownElements("CONF-UNIT");
						// '</' plus nine letters gives the advance of 11.
						s.m_dwIdx += 11;
						if ((*((char*)(s.m_aw + s.m_dwIdx))) == '>')
							s.m_dwIdx++;
						else
							s.CloseTag();
						s.SkipWhitespace();
					}
				}
				s.m_nTOS--;
				s.m_nTOS++;
				// Same text-child handling as CONF-UNIT. The name has the same length, so the same
				// counts (11, 12, 11) apply.
				s.m_asTagStack[s.m_nTOS] = "DECL-FILE";
				s.Ensure(11);
				unsafe
				{
					if ((*(UInt16*)(s.m_aw + s.m_dwIdx) == 0x3c)
					 && (*(UInt16*)(s.m_aw + s.m_dwIdx + 3) == 0x43)
					 && ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) == 0x450044)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 3) == 0x4c0043)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 5) == 0x46002d)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 7) == 0x4c0049)
					 && (*(UInt16*)(s.m_aw + s.m_dwIdx + 9) == 0x45)
					 && s.bIsEndOfName(10)))
					{
						s.m_dwIdx += 10;
						s.SkipAttributes();
						x.m_DECL_FILE = s.GetString();
						s.Ensure(12);
						if ((*(UInt32*)(s.m_aw + s.m_dwIdx) != 0x2f003c)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 2) != 0x450044)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 4) != 0x4c0043)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 6) != 0x46002d)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 8) != 0x4c0049)
						 || (*(UInt16*)(s.m_aw + s.m_dwIdx + 10) != 0x45))
							s.SkipUnknownElements("DECL-FILE");
						s.m_dwIdx += 11;
						if ((*((char*)(s.m_aw + s.m_dwIdx))) == '>')
							s.m_dwIdx++;
						else
							s.CloseTag();
						s.SkipWhitespace();
					}
				}
				s.m_nTOS--;
				s.m_nTOS++;
				// Each DECL-SRCSEC entry is a DDX_REF_T or a derived type chosen by its xsi:type.
				s.m_asTagStack[s.m_nTOS] = "DECL-SRCSEC";
				while (true)
				{
					s.Ensure(13);
					unsafe
					{
						if ((*(UInt16*)(s.m_aw + s.m_dwIdx) != 0x3c)
						 || (*(UInt16*)(s.m_aw + s.m_dwIdx + 3) != 0x43)
						 || ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) != 0x450044)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 3) != 0x4c0043)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 5) != 0x53002d)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 7) != 0x430052)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 9) != 0x450053))
						 || (*(UInt16*)(s.m_aw + s.m_dwIdx + 11) != 0x43)
						 || !s.bIsEndOfName(12))
							break;
						s.m_dwIdx += 12;
						if (x.m_DECL_SRCSEC == null)
							x.m_DECL_SRCSEC = new List<DDX_REF_T>();
						// Starts true, so if sXsiType matches no branch below, nothing is added
						// but the end tag is still matched and skipped.
						bool bScanEndTag2 = true;
						// GetXmlType gets the default type name and the array of allowed types.
						// Its result picks which FromXml builds the entry, and every branch adds
						// to the same List<DDX_REF_T>.
						string sXsiType = s.GetXmlType("DDX_REF_T",
			TypeArrays.aTypesDDX_REF_T);
						// Compared in order as plain strings. Hyphens in the type text map to
						// underscores in class names, e.g. "MO_DATA-VARIANT_T" builds
						// MO_DATA_VARIANT_T.
						if (sXsiType == "DDX_REF_T")
							x.m_DECL_SRCSEC.Add(DDX_REF_T.FromXml(s,
										 out bScanEndTag2));
						else if (sXsiType == "MO_CT_T")
							x.m_DECL_SRCSEC.Add(MO_CT_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
							x.m_DECL_SRCSEC.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_ACTION-MEMBER-T")
							x.m_DECL_SRCSEC.Add(MO_ACTION_MEMBER_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_CNT-ELEM-REF_T")
							x.m_DECL_SRCSEC.Add(MO_CNT_ELEM_REF_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_IF-ELEM-REF_T")
							x.m_DECL_SRCSEC.Add(MO_IF_ELEM_REF_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_CIP-CONFIGURATION_T")
							x.m_DECL_SRCSEC.Add(MO_CIP_CONFIGURATION_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_CONFIGURATION-BASE-VALUE_T")
							x.m_DECL_SRCSEC.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_CONFIGURATION-VALUE_T")
							x.m_DECL_SRCSEC.Add(MO_CONFIGURATION_VALUE_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_CONTAINER-SPECIFIC-VALUE_T")
							x.m_DECL_SRCSEC.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_DATA-VARIANT-CONFIG_T")
							x.m_DECL_SRCSEC.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_DATA-VARIANT_T")
							x.m_DECL_SRCSEC.Add(MO_DATA_VARIANT_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_CRITERION-VALUE_T")
							x.m_DECL_SRCSEC.Add(MO_CRITERION_VALUE_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_ENUM-TYPE-REF_T")
							x.m_DECL_SRCSEC.Add(MO_ENUM_TYPE_REF_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "CONNECTION-POINT-REF_T")
							x.m_DECL_SRCSEC.Add(CONNECTION_POINT_REF_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "RASTER-SETUP_T")
							x.m_DECL_SRCSEC.Add(RASTER_SETUP_T.FromXml(s,
										  out bScanEndTag2));
						if (bScanEndTag2)
						{
							// Fourteen chars: '</', eleven letters and one more; the advance is
							// 13.
							s.Ensure(14);
							if ((*(UInt32*)(s.m_aw + s.m_dwIdx) != 0x2f003c)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 2) != 0x450044)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 4) != 0x4c0043)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 6) != 0x53002d)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 8) != 0x430052)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 10) != 0x450053)
							 || (*(UInt16*)(s.m_aw + s.m_dwIdx + 12) != 0x43))
								s.SkipUnknownElements("DECL-SRCSEC");
							s.m_dwIdx += 13;
							if ((*((char*)(s.m_aw + s.m_dwIdx))) == '>')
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
				if (x.m_DECL_SRCSEC != null)
					x.m_DECL_SRCSEC.TrimExcess();

				s.m_nTOS--;
				s.m_nTOS++;
				// Same dispatch as DECL-SRCSEC. The ten-letter name gives Ensure(12) for the start
				// and an advance of 11.
				s.m_asTagStack[s.m_nTOS] = "DEF-SRCSEC";
				while (true)
				{
					s.Ensure(12);
					unsafe
					{
						if ((*(UInt16*)(s.m_aw + s.m_dwIdx) != 0x3c)
						 || (*(UInt16*)(s.m_aw + s.m_dwIdx + 3) != 0x46)
						 || ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) != 0x450044)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 3) != 0x2d0046)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 5) != 0x520053)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 7) != 0x530043)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 9) != 0x430045))
						 || !s.bIsEndOfName(11))
							break;
						s.m_dwIdx += 11;
						if (x.m_DEF_SRCSEC == null)
							x.m_DEF_SRCSEC = new List<DDX_REF_T>();
						bool bScanEndTag2 = true;
						string sXsiType = s.GetXmlType("DDX_REF_T",
			TypeArrays.aTypesDDX_REF_T);
						if (sXsiType == "DDX_REF_T")
							x.m_DEF_SRCSEC.Add(DDX_REF_T.FromXml(s,
										 out bScanEndTag2));
						else if (sXsiType == "MO_CT_T")
							x.m_DEF_SRCSEC.Add(MO_CT_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
							x.m_DEF_SRCSEC.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_ACTION-MEMBER-T")
							x.m_DEF_SRCSEC.Add(MO_ACTION_MEMBER_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_CNT-ELEM-REF_T")
							x.m_DEF_SRCSEC.Add(MO_CNT_ELEM_REF_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_IF-ELEM-REF_T")
							x.m_DEF_SRCSEC.Add(MO_IF_ELEM_REF_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_CIP-CONFIGURATION_T")
							x.m_DEF_SRCSEC.Add(MO_CIP_CONFIGURATION_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_CONFIGURATION-BASE-VALUE_T")
							x.m_DEF_SRCSEC.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_CONFIGURATION-VALUE_T")
							x.m_DEF_SRCSEC.Add(MO_CONFIGURATION_VALUE_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_CONTAINER-SPECIFIC-VALUE_T")
							x.m_DEF_SRCSEC.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_DATA-VARIANT-CONFIG_T")
							x.m_DEF_SRCSEC.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_DATA-VARIANT_T")
							x.m_DEF_SRCSEC.Add(MO_DATA_VARIANT_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_CRITERION-VALUE_T")
							x.m_DEF_SRCSEC.Add(MO_CRITERION_VALUE_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_ENUM-TYPE-REF_T")
							x.m_DEF_SRCSEC.Add(MO_ENUM_TYPE_REF_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "CONNECTION-POINT-REF_T")
							x.m_DEF_SRCSEC.Add(CONNECTION_POINT_REF_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "RASTER-SETUP_T")
							x.m_DEF_SRCSEC.Add(RASTER_SETUP_T.FromXml(s,
										  out bScanEndTag2));
						if (bScanEndTag2)
						{
							s.Ensure(13);
							if ((*(UInt32*)(s.m_aw + s.m_dwIdx) != 0x2f003c)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 2) != 0x450044)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 4) != 0x2d0046)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 6) != 0x520053)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 8) != 0x530043)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 10) != 0x430045))
								s.SkipUnknownElements("DEF-SRCSEC");
							s.m_dwIdx += 12;
							if ((*((char*)(s.m_aw + s.m_dwIdx))) == '>')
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
				if (x.m_DEF_SRCSEC != null)
					x.m_DEF_SRCSEC.TrimExcess();

				s.m_nTOS--;
				s.m_nTOS++;
				// Single optional DDX_REF_T slot: the xsi:type dispatch assigns the field instead
				// of adding to a list.
				s.m_asTagStack[s.m_nTOS] = "ACCESS-FREQ";
				s.Ensure(13);
				unsafe
				{
					if ((*(UInt16*)(s.m_aw + s.m_dwIdx) == 0x3c)
					 && (*(UInt16*)(s.m_aw + s.m_dwIdx + 3) == 0x43)
					 && ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) == 0x430041)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 3) == 0x450043)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 5) == 0x530053)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 7) == 0x46002d)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 9) == 0x450052)
					 && (*(UInt16*)(s.m_aw + s.m_dwIdx + 11) == 0x51)
					 && s.bIsEndOfName(12)))
					{
						s.m_dwIdx += 12;
						bool bScanEndTag2 = true;
						string sXsiType = s.GetXmlType("DDX_REF_T",
			TypeArrays.aTypesDDX_REF_T);
						if (sXsiType == "DDX_REF_T")
							x.m_ACCESS_FREQ = DDX_REF_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_CT_T")
							x.m_ACCESS_FREQ = MO_CT_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
							x.m_ACCESS_FREQ = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_ACTION-MEMBER-T")
							x.m_ACCESS_FREQ = MO_ACTION_MEMBER_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_CNT-ELEM-REF_T")
							x.m_ACCESS_FREQ = MO_CNT_ELEM_REF_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_CIP-CONFIGURATION_T")
							x.m_ACCESS_FREQ = MO_CIP_CONFIGURATION_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_CONFIGURATION-BASE-VALUE_T")
							x.m_ACCESS_FREQ = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_DATA-VARIANT-CONFIG_T")
							x.m_ACCESS_FREQ = MO_DATA_VARIANT_CONFIG_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_DATA-VARIANT_T")
							x.m_ACCESS_FREQ = MO_DATA_VARIANT_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_CRITERION-VALUE_T")
							x.m_ACCESS_FREQ = MO_CRITERION_VALUE_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_ENUM-TYPE-REF_T")
							x.m_ACCESS_FREQ = MO_ENUM_TYPE_REF_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "CONNECTION-POINT-REF_T")
							x.m_ACCESS_FREQ = CONNECTION_POINT_REF_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "RASTER-SETUP_T")
							x.m_ACCESS_FREQ = RASTER_SETUP_T.FromXml(s,
									  out bScanEndTag2);
						// A type name with no branch above leaves m_ACCESS_FREQ null, while
						// bScanEndTag2, still true, makes the end tag be matched.
						if (bScanEndTag2)
						{
							s.Ensure(14);
							if ((*(UInt32*)(s.m_aw + s.m_dwIdx) != 0x2f003c)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 2) != 0x430041)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 4) != 0x450043)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 6) != 0x530053)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 8) != 0x46002d)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 10) != 0x450052)
							 || (*(UInt16*)(s.m_aw + s.m_dwIdx + 12) != 0x51))
								s.SkipUnknownElements("ACCESS-FREQ");
							s.m_dwIdx += 13;
							if ((*((char*)(s.m_aw + s.m_dwIdx))) == '>')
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
				s.m_nTOS++;
				// Same single-slot dispatch as ACCESS-FREQ. The nine-letter name gives Ensure(11)
				// and an advance of 10.
				s.m_asTagStack[s.m_nTOS] = "REP-MODEL";
				s.Ensure(11);
				unsafe
				{
					if ((*(UInt16*)(s.m_aw + s.m_dwIdx) == 0x3c)
					 && (*(UInt16*)(s.m_aw + s.m_dwIdx + 3) == 0x50)
					 && ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) == 0x450052)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 3) == 0x2d0050)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 5) == 0x4f004d)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 7) == 0x450044)
					 && (*(UInt16*)(s.m_aw + s.m_dwIdx + 9) == 0x4c)
					 && s.bIsEndOfName(10)))
					{
						s.m_dwIdx += 10;
						bool bScanEndTag2 = true;
						string sXsiType = s.GetXmlType("DDX_REF_T",
			TypeArrays.aTypesDDX_REF_T);
						if (sXsiType == "DDX_REF_T")
							x.m_REP_MODEL = DDX_REF_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_CT_T")
							x.m_REP_MODEL = MO_CT_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
							x.m_REP_MODEL = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_ACTION-MEMBER-T")
							x.m_REP_MODEL = MO_ACTION_MEMBER_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_CNT-ELEM-REF_T")
							x.m_REP_MODEL = MO_CNT_ELEM_REF_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_CIP-CONFIGURATION_T")
							x.m_REP_MODEL = MO_CIP_CONFIGURATION_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_CONFIGURATION-BASE-VALUE_T")
							x.m_REP_MODEL = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_DATA-VARIANT-CONFIG_T")
							x.m_REP_MODEL = MO_DATA_VARIANT_CONFIG_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_DATA-VARIANT_T")
							x.m_REP_MODEL = MO_DATA_VARIANT_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_CRITERION-VALUE_T")
							x.m_REP_MODEL = MO_CRITERION_VALUE_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_ENUM-TYPE-REF_T")
							x.m_REP_MODEL = MO_ENUM_TYPE_REF_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "CONNECTION-POINT-REF_T")
							x.m_REP_MODEL = CONNECTION_POINT_REF_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "RASTER-SETUP_T")
							x.m_REP_MODEL = RASTER_SETUP_T.FromXml(s,
									  out bScanEndTag2);
						if (bScanEndTag2)
						{
							s.Ensure(12);
							if ((*(UInt32*)(s.m_aw + s.m_dwIdx) != 0x2f003c)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 2) != 0x450052)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 4) != 0x2d0050)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 6) != 0x4f004d)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 8) != 0x450044)
							 || (*(UInt16*)(s.m_aw + s.m_dwIdx + 10) != 0x4c))
								s.SkipUnknownElements("REP-MODEL");
							s.m_dwIdx += 11;
							if ((*((char*)(s.m_aw + s.m_dwIdx))) == '>')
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
				s.m_nTOS++;
				// The longest child name, 13 letters. Ensure(15) covers '<', the name and the char
				// after, and the reads cover chars 0 to 13.
				s.m_asTagStack[s.m_nTOS] = "VAR-CRITERION";
				while (true)
				{
					s.Ensure(15);
					unsafe
					{
						if ((*(UInt16*)(s.m_aw + s.m_dwIdx) != 0x3c)
						 || (*(UInt16*)(s.m_aw + s.m_dwIdx + 3) != 0x52)
						 || ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) != 0x410056)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 3) != 0x2d0052)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 5) != 0x520043)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 7) != 0x540049)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 9) != 0x520045)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 11) != 0x4f0049)
						 || (*(UInt16*)(s.m_aw + s.m_dwIdx + 13) != 0x4e))
						 || !s.bIsEndOfName(14))
							break;
						s.m_dwIdx += 14;
						if (x.m_VAR_CRITERION == null)
							x.m_VAR_CRITERION = new List<DDX_REF_T>();
						bool bScanEndTag2 = true;
						string sXsiType = s.GetXmlType("DDX_REF_T",
			TypeArrays.aTypesDDX_REF_T);
						if (sXsiType == "DDX_REF_T")
							x.m_VAR_CRITERION.Add(DDX_REF_T.FromXml(s,
										 out bScanEndTag2));
						else if (sXsiType == "MO_CT_T")
							x.m_VAR_CRITERION.Add(MO_CT_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
							x.m_VAR_CRITERION.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_ACTION-MEMBER-T")
							x.m_VAR_CRITERION.Add(MO_ACTION_MEMBER_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_CNT-ELEM-REF_T")
							x.m_VAR_CRITERION.Add(MO_CNT_ELEM_REF_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_IF-ELEM-REF_T")
							x.m_VAR_CRITERION.Add(MO_IF_ELEM_REF_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_CIP-CONFIGURATION_T")
							x.m_VAR_CRITERION.Add(MO_CIP_CONFIGURATION_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_CONFIGURATION-BASE-VALUE_T")
							x.m_VAR_CRITERION.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_CONFIGURATION-VALUE_T")
							x.m_VAR_CRITERION.Add(MO_CONFIGURATION_VALUE_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_CONTAINER-SPECIFIC-VALUE_T")
							x.m_VAR_CRITERION.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_DATA-VARIANT-CONFIG_T")
							x.m_VAR_CRITERION.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_DATA-VARIANT_T")
							x.m_VAR_CRITERION.Add(MO_DATA_VARIANT_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_CRITERION-VALUE_T")
							x.m_VAR_CRITERION.Add(MO_CRITERION_VALUE_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "MO_ENUM-TYPE-REF_T")
							x.m_VAR_CRITERION.Add(MO_ENUM_TYPE_REF_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "CONNECTION-POINT-REF_T")
							x.m_VAR_CRITERION.Add(CONNECTION_POINT_REF_T.FromXml(s,
										  out bScanEndTag2));
						else if (sXsiType == "RASTER-SETUP_T")
							x.m_VAR_CRITERION.Add(RASTER_SETUP_T.FromXml(s,
										  out bScanEndTag2));
						if (bScanEndTag2)
						{
							// Sixteen chars: '</', thirteen letters, one more; the advance is 15.
							s.Ensure(16);
							if ((*(UInt32*)(s.m_aw + s.m_dwIdx) != 0x2f003c)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 2) != 0x410056)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 4) != 0x2d0052)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 6) != 0x520043)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 8) != 0x540049)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 10) != 0x520045)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 12) != 0x4f0049)
							 || (*(UInt16*)(s.m_aw + s.m_dwIdx + 14) != 0x4e))
								s.SkipUnknownElements("VAR-CRITERION");
							s.m_dwIdx += 15;
							if ((*((char*)(s.m_aw + s.m_dwIdx))) == '>')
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
				if (x.m_VAR_CRITERION != null)
					x.m_VAR_CRITERION.TrimExcess();

				s.m_nTOS--;
				s.m_nTOS++;
				// Optional single SW_SYMBOL_LINK_T child, parsed directly without xsi:type
				// dispatch.
				s.m_asTagStack[s.m_nTOS] = "SYMBOL-LINK";
				s.Ensure(13);
				unsafe
				{
					if ((*(UInt16*)(s.m_aw + s.m_dwIdx) == 0x3c)
					 && (*(UInt16*)(s.m_aw + s.m_dwIdx + 3) == 0x4d)
					 && ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) == 0x590053)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 3) == 0x42004d)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 5) == 0x4c004f)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 7) == 0x4c002d)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 9) == 0x4e0049)
					 && (*(UInt16*)(s.m_aw + s.m_dwIdx + 11) == 0x4b)
					 && s.bIsEndOfName(12)))
					{
						s.m_dwIdx += 12;
						bool bScanEndTag2;
						x.m_SYMBOL_LINK = SW_SYMBOL_LINK_T.FromXml(s,
									 out bScanEndTag2);
						if (bScanEndTag2)
						{
							s.Ensure(14);
							if ((*(UInt32*)(s.m_aw + s.m_dwIdx) != 0x2f003c)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 2) != 0x590053)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 4) != 0x42004d)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 6) != 0x4c004f)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 8) != 0x4c002d)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 10) != 0x4e0049)
							 || (*(UInt16*)(s.m_aw + s.m_dwIdx + 12) != 0x4b))
								s.SkipUnknownElements("SYMBOL-LINK");
							s.m_dwIdx += 13;
							if ((*((char*)(s.m_aw + s.m_dwIdx))) == '>')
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
				s.m_nTOS++;
				// The shortest text child. Ensure(9) covers '<', seven letters and the char after,
				// and the end-tag check needs 10.
				s.m_asTagStack[s.m_nTOS] = "MC-NAME";
				s.Ensure(9);
				unsafe
				{
					if ((*(UInt16*)(s.m_aw + s.m_dwIdx) == 0x3c)
					 && (*(UInt16*)(s.m_aw + s.m_dwIdx + 3) == 0x2d)
					 && ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) == 0x43004d)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 3) == 0x4e002d)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 5) == 0x4d0041)
					 && (*(UInt16*)(s.m_aw + s.m_dwIdx + 7) == 0x45)
					 && s.bIsEndOfName(8)))
					{
						s.m_dwIdx += 8;
						s.SkipAttributes();
						x.m_MC_NAME = s.GetString();
						s.Ensure(10);
						if ((*(UInt32*)(s.m_aw + s.m_dwIdx) != 0x2f003c)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 2) != 0x43004d)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 4) != 0x4e002d)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 6) != 0x4d0041)
						 || (*(UInt16*)(s.m_aw + s.m_dwIdx + 8) != 0x45))
							s.SkipUnknownElements("MC-NAME");
						s.m_dwIdx += 9;
						if ((*((char*)(s.m_aw + s.m_dwIdx))) == '>')
							s.m_dwIdx++;
						else
							s.CloseTag();
						s.SkipWhitespace();
					}
				}
				s.m_nTOS--;
				s.m_nTOS++;
				// Optional text child read like MC-NAME. The eight-letter name gives Ensure(10),
				// an advance of 9, then 11 for the end-tag check.
				s.m_asTagStack[s.m_nTOS] = "DEF-FILE";
				s.Ensure(10);
				unsafe
				{
					if ((*(UInt16*)(s.m_aw + s.m_dwIdx) == 0x3c)
					 && (*(UInt16*)(s.m_aw + s.m_dwIdx + 3) == 0x46)
					 && ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) == 0x450044)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 3) == 0x2d0046)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 5) == 0x490046)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 7) == 0x45004c)
					 && s.bIsEndOfName(9)))
					{
						s.m_dwIdx += 9;
						s.SkipAttributes();
						x.m_DEF_FILE = s.GetString();
						s.Ensure(11);
						if ((*(UInt32*)(s.m_aw + s.m_dwIdx) != 0x2f003c)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 2) != 0x450044)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 4) != 0x2d0046)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 6) != 0x490046)
						 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 8) != 0x45004c))
							s.SkipUnknownElements("DEF-FILE");
						s.m_dwIdx += 10;
						if ((*((char*)(s.m_aw + s.m_dwIdx))) == '>')
							s.m_dwIdx++;
						else
							s.CloseTag();
						s.SkipWhitespace();
					}
				}
				s.m_nTOS--;
				s.m_nTOS++;
				// The last child checked. Anything after it is left for the caller, together with
				// this element's end tag.
				s.m_asTagStack[s.m_nTOS] = "DATATYPE-REF";
				s.Ensure(14);
				unsafe
				{
					if ((*(UInt16*)(s.m_aw + s.m_dwIdx) == 0x3c)
					 && (*(UInt16*)(s.m_aw + s.m_dwIdx + 3) == 0x54)
					 && ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) == 0x410044)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 3) == 0x410054)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 5) == 0x590054)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 7) == 0x450050)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 9) == 0x52002d)
					 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 11) == 0x460045)
					 && s.bIsEndOfName(13)))
					{
						s.m_dwIdx += 13;
						// Starts true for the same reason as in the list loops: an unmatched type
						// name still leads to its end tag being matched.
						bool bScanEndTag2 = true;
						string sXsiType = s.GetXmlType("DDX_REF_T",
			TypeArrays.aTypesDDX_REF_T);
						if (sXsiType == "DDX_REF_T")
							x.m_DATATYPE_REF = DDX_REF_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_CT_T")
							x.m_DATATYPE_REF = MO_CT_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
							x.m_DATATYPE_REF = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_ACTION-MEMBER-T")
							x.m_DATATYPE_REF = MO_ACTION_MEMBER_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_CNT-ELEM-REF_T")
							x.m_DATATYPE_REF = MO_CNT_ELEM_REF_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_CIP-CONFIGURATION_T")
							x.m_DATATYPE_REF = MO_CIP_CONFIGURATION_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_CONFIGURATION-BASE-VALUE_T")
							x.m_DATATYPE_REF = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_DATA-VARIANT-CONFIG_T")
							x.m_DATATYPE_REF = MO_DATA_VARIANT_CONFIG_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_DATA-VARIANT_T")
							x.m_DATATYPE_REF = MO_DATA_VARIANT_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_CRITERION-VALUE_T")
							x.m_DATATYPE_REF = MO_CRITERION_VALUE_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "MO_ENUM-TYPE-REF_T")
							x.m_DATATYPE_REF = MO_ENUM_TYPE_REF_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "CONNECTION-POINT-REF_T")
							x.m_DATATYPE_REF = CONNECTION_POINT_REF_T.FromXml(s,
									  out bScanEndTag2);
						else if (sXsiType == "RASTER-SETUP_T")
							x.m_DATATYPE_REF = RASTER_SETUP_T.FromXml(s,
									  out bScanEndTag2);
						if (bScanEndTag2)
						{
							s.Ensure(15);
							if ((*(UInt32*)(s.m_aw + s.m_dwIdx) != 0x2f003c)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 2) != 0x410044)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 4) != 0x410054)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 6) != 0x590054)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 8) != 0x450050)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 10) != 0x52002d)
							 || (*(UInt32*)(s.m_aw + s.m_dwIdx + 12) != 0x460045))
								s.SkipUnknownElements("DATATYPE-REF");
							s.m_dwIdx += 14;
							if ((*((char*)(s.m_aw + s.m_dwIdx))) == '>')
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
				// Pops the slot pushed before SHORT-NAME, restoring m_nTOS for the caller.
				s.m_nTOS--;
			}
			// The index is right after the last recognized child. When bScanEndTag is true,
			// reading this element's own end tag is left to the caller.
			return x;
		}
	}
}
