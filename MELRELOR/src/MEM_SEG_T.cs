/*
 * Holds one memory segment's optional settings: program type, memory type, attribute, base
 * address, size and offset. It reads and writes them as XML together with the ID, names,
 * descriptions, ASAM-SDGS and change requests that it inherits. ToXml writes the inherited
 * children first, then each segment value whose Specified flag is set. FromXml reads the same
 * children back by matching raw UTF-16 code units in the scanner buffer, in exactly that fixed
 * order. Its only hard requirements are the ID attribute and the SHORT-NAME child. Each value has
 * a matching bool flag, and only that flag decides whether the value is written.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace MELRELOR
{
	/// <summary>
	/// Derives from BASE_T, which supplies m_ID, m_SHORT_NAME, m_LONG_NAME, m_DESC, m_ASAM_SDGS and
	/// m_CHANGE_REQUEST used by both methods below; ToXml overrides the base writer and FromXml is
	/// a static factory rather than an override.
	/// </summary>
	public class MEM_SEG_T : BASE_T
	{
		//fields
		protected MEM_PRG_TYPE_T m_MEM_PRG_TYPE;
		/// <summary>
		/// Each value field is paired with a Specified flag; a flag left false means the element is
		/// omitted on output and the value keeps the type's default (zero or the first enum
		/// member).
		/// </summary>
		protected bool m_MEM_PRG_TYPESpecified;
		protected MEM_TYPE_T m_MEM_TYPE;
		protected bool m_MEM_TYPESpecified;
		protected MEM_ATTR_T m_MEM_ATTR;
		protected bool m_MEM_ATTRSpecified;
		protected UInt64 m_MEM_BASE_ADDR;
		protected bool m_MEM_BASE_ADDRSpecified;
		protected UInt64 m_MEM_SIZE;
		protected bool m_MEM_SIZESpecified;
		protected UInt64 m_MEM_OFFSET;
		protected bool m_MEM_OFFSETSpecified;

		//properties
		public MEM_PRG_TYPE_T MEM_PRG_TYPE
		{
			get { return m_MEM_PRG_TYPE; }
			// Assigning the value always raises its flag, so even assigning zero or the default
			// enum member makes the element appear in the output; clearing the flag afterwards
			// through the bool property suppresses output without resetting the stored value.
			set { m_MEM_PRG_TYPE = value; m_MEM_PRG_TYPESpecified = true; }
		}
		public bool MEM_PRG_TYPESpecified
		{
			get { return m_MEM_PRG_TYPESpecified; }
			set { m_MEM_PRG_TYPESpecified = value; }
		}
		public MEM_TYPE_T MEM_TYPE
		{
			get { return m_MEM_TYPE; }
			set { m_MEM_TYPE = value; m_MEM_TYPESpecified = true; }
		}
		public bool MEM_TYPESpecified
		{
			get { return m_MEM_TYPESpecified; }
			set { m_MEM_TYPESpecified = value; }
		}
		public MEM_ATTR_T MEM_ATTR
		{
			get { return m_MEM_ATTR; }
			set { m_MEM_ATTR = value; m_MEM_ATTRSpecified = true; }
		}
		public bool MEM_ATTRSpecified
		{
			get { return m_MEM_ATTRSpecified; }
			set { m_MEM_ATTRSpecified = value; }
		}
		public UInt64 MEM_BASE_ADDR
		{
			get { return m_MEM_BASE_ADDR; }
			set { m_MEM_BASE_ADDR = value; m_MEM_BASE_ADDRSpecified = true; }
		}
		public bool MEM_BASE_ADDRSpecified
		{
			get { return m_MEM_BASE_ADDRSpecified; }
			set { m_MEM_BASE_ADDRSpecified = value; }
		}
		public UInt64 MEM_SIZE
		{
			get { return m_MEM_SIZE; }
			set { m_MEM_SIZE = value; m_MEM_SIZESpecified = true; }
		}
		public bool MEM_SIZESpecified
		{
			get { return m_MEM_SIZESpecified; }
			set { m_MEM_SIZESpecified = value; }
		}
		public UInt64 MEM_OFFSET
		{
			get { return m_MEM_OFFSET; }
			set { m_MEM_OFFSET = value; m_MEM_OFFSETSpecified = true; }
		}
		public bool MEM_OFFSETSpecified
		{
			get { return m_MEM_OFFSETSpecified; }
			set { m_MEM_OFFSETSpecified = value; }
		}

		//methods
		internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
		{
			// Up-front reserve for the opening tag written by the InternalAppend calls up to the
			// line break; for example, tag "MEM-SEG" (7 chars) with ID "A1" (2 chars) reserves
			// 5+7+6+16+9+12 = 55, and a null ID contributes 0 to the sum.
			int nCap = 5 + sTag.Length + 6 + (m_ID == null ? 0 : m_ID.Length * 8) + 9 + 12;
			sbXml.Ensure((UInt32)nCap);
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			// The xsi:type attribute is added only when the caller's declared type differs from
			// this class, so the element can be read back through a base-typed slot; FromXml of
			// such a slot uses GetXmlType to pick the class, as the CHANGE-REQUEST switch below
			// does.
			if (sType != "MEM-SEG_T")
				sbXml.InternalAppend(" xsi:type=\"MEM-SEG_T\"");
			sbXml.InternalAppend(" ID=\"");
			sbXml.EncodeAppend(m_ID);
			sbXml.InternalAppend('\"');
			sbXml.InternalAppend('>', (char)0x0D, (char)0x0A);
			// The inherited children are written in this order (SHORT-NAME, LONG-NAME, DESC,
			// ASAM-SDGS, CHANGE-REQUEST), which is the order FromXml scans for; null list entries
			// are skipped rather than written as empty elements.
			if (m_SHORT_NAME != null)
				m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
			if (m_LONG_NAME != null)
			{
				foreach (LONG_NAME v in m_LONG_NAME)
					if (v != null)
						v.ToXml(sbXml, "LONG-NAME");
			}
			if (m_DESC != null)
			{
				foreach (DESC v in m_DESC)
					if (v != null)
						v.ToXml(sbXml, "DESC");
			}
			if (m_ASAM_SDGS != null)
				m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
			if (m_CHANGE_REQUEST != null)
			{
				foreach (DDX_REF_T v in m_CHANGE_REQUEST)
					if (v != null)
						v.ToXml(sbXml, "CHANGE-REQUEST", "DDX_REF_T");
			}
			if (m_MEM_PRG_TYPESpecified)
			{
				sbXml.Append("<MEM-PRG-TYPE>");
				// The label table is indexed by the enum's integer value; a value of 8 or more
				// writes an empty <MEM-PRG-TYPE></MEM-PRG-TYPE> rather than reading past the
				// table, and FromXml maps text back through the same table.
				if ((int)m_MEM_PRG_TYPE < 8)
					sbXml.Append(EnumLabels.aMEM_PRG_TYPE_T[(int)m_MEM_PRG_TYPE]);
				sbXml.Append("</MEM-PRG-TYPE>\r\n");
			}
			if (m_MEM_TYPESpecified)
			{
				sbXml.Append("<MEM-TYPE>");
				// Same guard with a bound of 6 for the memory-type labels: a value of 6 or more
				// leaves the element empty.
				if ((int)m_MEM_TYPE < 6)
					sbXml.Append(EnumLabels.aMEM_TYPE_T[(int)m_MEM_TYPE]);
				sbXml.Append("</MEM-TYPE>\r\n");
			}
			if (m_MEM_ATTRSpecified)
			{
				sbXml.Append("<MEM-ATTR>");
				// Same guard with a bound of 2: only values 0 and 1 have labels written out.
				if ((int)m_MEM_ATTR < 2)
					sbXml.Append(EnumLabels.aMEM_ATTR_T[(int)m_MEM_ATTR]);
				sbXml.Append("</MEM-ATTR>\r\n");
			}
			if (m_MEM_BASE_ADDRSpecified)
			{
				sbXml.Append("<MEM-BASE-ADDR>");
				// The three numeric values go through the UInt64 overload of Append, and FromXml
				// reads them back with GetUInt64.
				sbXml.Append(m_MEM_BASE_ADDR);
				sbXml.Append("</MEM-BASE-ADDR>\r\n");
			}
			if (m_MEM_SIZESpecified)
			{
				sbXml.Append("<MEM-SIZE>");
				sbXml.Append(m_MEM_SIZE);
				sbXml.Append("</MEM-SIZE>\r\n");
			}
			if (m_MEM_OFFSETSpecified)
			{
				sbXml.Append("<MEM-OFFSET>");
				sbXml.Append(m_MEM_OFFSET);
				sbXml.Append("</MEM-OFFSET>\r\n");
			}
			// Fresh reserve for the closing tag only, since the child writers above may have
			// consumed the first one; for a 7-char tag this is 12.
			sbXml.Ensure((UInt32)(5 + sTag.Length));
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', (char)0x0D, (char)0x0A);
		}
		/// <summary>
		/// Expects the scanner index to sit just after the element name, with its attributes next.
		/// bScanEndTag tells the caller whether a separate end tag follows that it must match
		/// itself; when it is false, as after bCloseTag returns false, no children are read. Throws
		/// XmlScanException when ID is missing or repeated, or when SHORT-NAME is absent.
		/// </summary>
		internal static unsafe MEM_SEG_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
		{
			MEM_SEG_T v = new MEM_SEG_T();
			bool bIDFound = false;
			// Attribute loop: Ensure(3) makes three code units readable for the checks. Only the
			// exact form 'ID=' with no space before '=' is taken as the ID; '>' or '/>' ends the
			// loop, and any other attribute is handed to SkipAttribute.
			for (;;)
			{
				s.SkipWhitespace();
				s.Ensure(3);
				// m_sCurAttr names the attribute being read while scanning and is reset to null
				// once the loop finishes.
				s.m_sCurAttr = "ID";
				if (s.m_aw[s.m_dwIdx] == 0x0049 && s.m_aw[s.m_dwIdx + 1] == 0x0044 && s.m_aw[s.m_dwIdx + 2] == 0x003D)
				{
					s.m_dwIdx += 3;
					// A second ID attribute is rejected with AttributeAlreadyDefined rather than
					// overwriting the first value.
					if (bIDFound)
						throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");
					v.m_ID = s.GetAttrString();
					bIDFound = true;
				}
				else if (s.m_aw[s.m_dwIdx] == 0x003E || s.m_aw[s.m_dwIdx] == 0x002F && s.m_aw[s.m_dwIdx + 1] == 0x003E)
					break;
				else
					s.SkipAttribute();
			}
			s.m_sCurAttr = null;
			// ID is mandatory for this class; reaching '>' or '/>' without it throws
			// MissingAttributeInClass.
			if (!bIDFound)
				throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "MEM-SEG_T");
			bScanEndTag = true;
			// A plain '>' means content follows, so bScanEndTag stays true; otherwise the tag ends
			// in '/' and bCloseTag's result decides whether any children or end tag are expected.
			if (s.m_aw[s.m_dwIdx] == 0x003E)
				++s.m_dwIdx;
			else
				bScanEndTag = s.bCloseTag();
			s.SkipWhitespace();
			if (bScanEndTag)
			{
				// Every child step pushes its name on m_asTagStack before matching and pops it
				// afterwards, so the stack depth on return equals the depth on entry; each "--"
				// then "++" pair just swaps the top entry for the next child's name.
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
				// Ensure(12) covers '<', the ten name characters and the one following unit that
				// bIsEndOfName(11) inspects, so that a longer name starting with the same letters
				// is not taken as a match.
				s.Ensure(12);
				if (s.m_aw[s.m_dwIdx] == 0x003C
						&& s.m_aw[s.m_dwIdx + 1] == 0x0053
						&& s.m_aw[s.m_dwIdx + 2] == 0x0048
						&& s.m_aw[s.m_dwIdx + 3] == 0x004F
						&& s.m_aw[s.m_dwIdx + 4] == 0x0052
						&& s.m_aw[s.m_dwIdx + 5] == 0x0054
						&& s.m_aw[s.m_dwIdx + 6] == 0x002D
						&& s.m_aw[s.m_dwIdx + 7] == 0x004E
						&& s.m_aw[s.m_dwIdx + 8] == 0x0041
						&& s.m_aw[s.m_dwIdx + 9] == 0x004D
						&& s.m_aw[s.m_dwIdx + 10] == 0x0045
						&& s.bIsEndOfName(11))
				{
					// Moves past '<' and the name so the child's FromXml starts at its attributes,
					// the same entry state this method expects.
					s.m_dwIdx += 11;
					bool bScanElemEndTag;
					v.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bScanElemEndTag);
					if (bScanElemEndTag)
					{
						// When the child reported a separate end tag, the next units must be its
						// closing tag; any mismatch is passed to SkipUnknownElements with the
						// expected name, and the fixed advance that follows assumes the index then
						// sits on that closing tag.
						s.Ensure(13);
						if (s.m_aw[s.m_dwIdx] != 0x003C
								|| s.m_aw[s.m_dwIdx + 1] != 0x002F
								|| s.m_aw[s.m_dwIdx + 2] != 0x0053
								|| s.m_aw[s.m_dwIdx + 3] != 0x0048
								|| s.m_aw[s.m_dwIdx + 4] != 0x004F
								|| s.m_aw[s.m_dwIdx + 5] != 0x0052
								|| s.m_aw[s.m_dwIdx + 6] != 0x0054
								|| s.m_aw[s.m_dwIdx + 7] != 0x002D
								|| s.m_aw[s.m_dwIdx + 8] != 0x004E
								|| s.m_aw[s.m_dwIdx + 9] != 0x0041
								|| s.m_aw[s.m_dwIdx + 10] != 0x004D
								|| s.m_aw[s.m_dwIdx + 11] != 0x0045)
						{
							s.SkipUnknownElements("SHORT-NAME");
						}
						s.m_dwIdx += 12;
						// After the closing name, a '>' is consumed directly and anything else is
						// left to CloseTag.
						if (s.m_aw[s.m_dwIdx] == 0x003E)
							++s.m_dwIdx;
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
				{
					// SHORT-NAME is the only required child; if the first child after the
					// attributes is anything else, scanning stops with ElementNotOptional.
					throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "SHORT-NAME");
				}
				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
				// LONG-NAME may repeat: the loop reads consecutive LONG-NAME elements and breaks
				// at the first element with another name. The list is created only on the first
				// match, so it stays null when there are none.
				for (;;)
				{
					s.Ensure(11);
					if (s.m_aw[s.m_dwIdx] != 0x003C
							|| s.m_aw[s.m_dwIdx + 1] != 0x004C
							|| s.m_aw[s.m_dwIdx + 2] != 0x004F
							|| s.m_aw[s.m_dwIdx + 3] != 0x004E
							|| s.m_aw[s.m_dwIdx + 4] != 0x0047
							|| s.m_aw[s.m_dwIdx + 5] != 0x002D
							|| s.m_aw[s.m_dwIdx + 6] != 0x004E
							|| s.m_aw[s.m_dwIdx + 7] != 0x0041
							|| s.m_aw[s.m_dwIdx + 8] != 0x004D
							|| s.m_aw[s.m_dwIdx + 9] != 0x0045
							|| !s.bIsEndOfName(10))
					{
						break;
					}
					s.m_dwIdx += 10;
					if (v.m_LONG_NAME == null)
						v.m_LONG_NAME = new List<LONG_NAME>();
					bool bScanElemEndTag;
					v.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bScanElemEndTag));
					if (bScanElemEndTag)
					{
						s.Ensure(12);
						if (s.m_aw[s.m_dwIdx] != 0x003C
								|| s.m_aw[s.m_dwIdx + 1] != 0x002F
								|| s.m_aw[s.m_dwIdx + 2] != 0x004C
								|| s.m_aw[s.m_dwIdx + 3] != 0x004F
								|| s.m_aw[s.m_dwIdx + 4] != 0x004E
								|| s.m_aw[s.m_dwIdx + 5] != 0x0047
								|| s.m_aw[s.m_dwIdx + 6] != 0x002D
								|| s.m_aw[s.m_dwIdx + 7] != 0x004E
								|| s.m_aw[s.m_dwIdx + 8] != 0x0041
								|| s.m_aw[s.m_dwIdx + 9] != 0x004D
								|| s.m_aw[s.m_dwIdx + 10] != 0x0045)
						{
							s.SkipUnknownElements("LONG-NAME");
						}
						s.m_dwIdx += 11;
						if (s.m_aw[s.m_dwIdx] == 0x003E)
							++s.m_dwIdx;
						else
							s.CloseTag();
						s.SkipWhitespace();
					}
					else
					{
						s.SkipWhitespace();
					}
				}
				// Shrinks the list's capacity to its final count once no more entries can be
				// added.
				if (v.m_LONG_NAME != null)
					v.m_LONG_NAME.TrimExcess();
				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "DESC";
				// DESC follows the same repeat-until-mismatch pattern; a DESC placed before
				// LONG-NAME ends the LONG-NAME loop early, and any LONG-NAME after it is not
				// matched by its step.
				for (;;)
				{
					s.Ensure(6);
					if (s.m_aw[s.m_dwIdx] != 0x003C
							|| s.m_aw[s.m_dwIdx + 1] != 0x0044
							|| s.m_aw[s.m_dwIdx + 2] != 0x0045
							|| s.m_aw[s.m_dwIdx + 3] != 0x0053
							|| s.m_aw[s.m_dwIdx + 4] != 0x0043
							|| !s.bIsEndOfName(5))
					{
						break;
					}
					s.m_dwIdx += 5;
					if (v.m_DESC == null)
						v.m_DESC = new List<DESC>();
					bool bScanElemEndTag;
					v.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bScanElemEndTag));
					if (bScanElemEndTag)
					{
						s.Ensure(7);
						if (s.m_aw[s.m_dwIdx] != 0x003C
								|| s.m_aw[s.m_dwIdx + 1] != 0x002F
								|| s.m_aw[s.m_dwIdx + 2] != 0x0044
								|| s.m_aw[s.m_dwIdx + 3] != 0x0045
								|| s.m_aw[s.m_dwIdx + 4] != 0x0053
								|| s.m_aw[s.m_dwIdx + 5] != 0x0043)
						{
							s.SkipUnknownElements("DESC");
						}
						s.m_dwIdx += 6;
						if (s.m_aw[s.m_dwIdx] == 0x003E)
							++s.m_dwIdx;
						else
							s.CloseTag();
						s.SkipWhitespace();
					}
					else
					{
						s.SkipWhitespace();
					}
				}
				if (v.m_DESC != null)
					v.m_DESC.TrimExcess();
				s.m_nTOS--;
				s.m_nTOS++;
				// ASAM-SDGS is optional and single; when it is absent the field stays null and no
				// error is raised.
				s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
				s.Ensure(11);
				if (s.m_aw[s.m_dwIdx] == 0x003C
						&& s.m_aw[s.m_dwIdx + 1] == 0x0041
						&& s.m_aw[s.m_dwIdx + 2] == 0x0053
						&& s.m_aw[s.m_dwIdx + 3] == 0x0041
						&& s.m_aw[s.m_dwIdx + 4] == 0x004D
						&& s.m_aw[s.m_dwIdx + 5] == 0x002D
						&& s.m_aw[s.m_dwIdx + 6] == 0x0053
						&& s.m_aw[s.m_dwIdx + 7] == 0x0044
						&& s.m_aw[s.m_dwIdx + 8] == 0x0047
						&& s.m_aw[s.m_dwIdx + 9] == 0x0053
						&& s.bIsEndOfName(10))
				{
					s.m_dwIdx += 10;
					bool bScanElemEndTag;
					v.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bScanElemEndTag);
					if (bScanElemEndTag)
					{
						s.Ensure(12);
						if (s.m_aw[s.m_dwIdx] != 0x003C
								|| s.m_aw[s.m_dwIdx + 1] != 0x002F
								|| s.m_aw[s.m_dwIdx + 2] != 0x0041
								|| s.m_aw[s.m_dwIdx + 3] != 0x0053
								|| s.m_aw[s.m_dwIdx + 4] != 0x0041
								|| s.m_aw[s.m_dwIdx + 5] != 0x004D
								|| s.m_aw[s.m_dwIdx + 6] != 0x002D
								|| s.m_aw[s.m_dwIdx + 7] != 0x0053
								|| s.m_aw[s.m_dwIdx + 8] != 0x0044
								|| s.m_aw[s.m_dwIdx + 9] != 0x0047
								|| s.m_aw[s.m_dwIdx + 10] != 0x0053)
						{
							s.SkipUnknownElements("ASAM-SDGS");
						}
						s.m_dwIdx += 11;
						if (s.m_aw[s.m_dwIdx] == 0x003E)
							++s.m_dwIdx;
						else
							s.CloseTag();
						s.SkipWhitespace();
					}
					else
					{
						s.SkipWhitespace();
					}
				}
				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "CHANGE-REQUEST";
				// CHANGE-REQUEST entries are polymorphic: GetXmlType returns a type name, with
				// "DDX_REF_T" given as the default and TypeArrays.aTypesDDX_REF_T as the allowed
				// set, and the switch builds the matching class.
				for (;;)
				{
					s.Ensure(16);
					if (s.m_aw[s.m_dwIdx] != 0x003C
							|| s.m_aw[s.m_dwIdx + 1] != 0x0043
							|| s.m_aw[s.m_dwIdx + 2] != 0x0048
							|| s.m_aw[s.m_dwIdx + 3] != 0x0041
							|| s.m_aw[s.m_dwIdx + 4] != 0x004E
							|| s.m_aw[s.m_dwIdx + 5] != 0x0047
							|| s.m_aw[s.m_dwIdx + 6] != 0x0045
							|| s.m_aw[s.m_dwIdx + 7] != 0x002D
							|| s.m_aw[s.m_dwIdx + 8] != 0x0052
							|| s.m_aw[s.m_dwIdx + 9] != 0x0045
							|| s.m_aw[s.m_dwIdx + 10] != 0x0051
							|| s.m_aw[s.m_dwIdx + 11] != 0x0055
							|| s.m_aw[s.m_dwIdx + 12] != 0x0045
							|| s.m_aw[s.m_dwIdx + 13] != 0x0053
							|| s.m_aw[s.m_dwIdx + 14] != 0x0054
							|| !s.bIsEndOfName(15))
					{
						break;
					}
					s.m_dwIdx += 15;
					if (v.m_CHANGE_REQUEST == null)
						v.m_CHANGE_REQUEST = new List<DDX_REF_T>();
					// Initialised to true because the out argument is assigned only inside a
					// matching case. If the returned name matches no case, nothing is added and
					// the end-tag check below still runs.
					bool bScanElemEndTag = true;
					switch (s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T))
					{
						case "DDX_REF_T": v.m_CHANGE_REQUEST.Add(DDX_REF_T.FromXml(s, out bScanElemEndTag)); break;
						case "MO_CT_T": v.m_CHANGE_REQUEST.Add(MO_CT_T.FromXml(s, out bScanElemEndTag)); break;
						case "MO_STRUCT-INSTANCE-MEMBER-DATA_T": v.m_CHANGE_REQUEST.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanElemEndTag)); break;
						case "MO_ACTION-MEMBER-T": v.m_CHANGE_REQUEST.Add(MO_ACTION_MEMBER_T.FromXml(s, out bScanElemEndTag)); break;
						case "MO_CNT-ELEM-REF_T": v.m_CHANGE_REQUEST.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bScanElemEndTag)); break;
						case "MO_IF-ELEM-REF_T": v.m_CHANGE_REQUEST.Add(MO_IF_ELEM_REF_T.FromXml(s, out bScanElemEndTag)); break;
						case "MO_CIP-CONFIGURATION_T": v.m_CHANGE_REQUEST.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bScanElemEndTag)); break;
						case "MO_CONFIGURATION-BASE-VALUE_T": v.m_CHANGE_REQUEST.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanElemEndTag)); break;
						case "MO_CONFIGURATION-VALUE_T": v.m_CHANGE_REQUEST.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanElemEndTag)); break;
						case "MO_CONTAINER-SPECIFIC-VALUE_T": v.m_CHANGE_REQUEST.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanElemEndTag)); break;
						case "MO_DATA-VARIANT-CONFIG_T": v.m_CHANGE_REQUEST.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanElemEndTag)); break;
						case "MO_DATA-VARIANT_T": v.m_CHANGE_REQUEST.Add(MO_DATA_VARIANT_T.FromXml(s, out bScanElemEndTag)); break;
						case "MO_CRITERION-VALUE_T": v.m_CHANGE_REQUEST.Add(MO_CRITERION_VALUE_T.FromXml(s, out bScanElemEndTag)); break;
						case "MO_ENUM-TYPE-REF_T": v.m_CHANGE_REQUEST.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bScanElemEndTag)); break;
						case "CONNECTION-POINT-REF_T": v.m_CHANGE_REQUEST.Add(CONNECTION_POINT_REF_T.FromXml(s, out bScanElemEndTag)); break;
						case "RASTER-SETUP_T": v.m_CHANGE_REQUEST.Add(RASTER_SETUP_T.FromXml(s, out bScanElemEndTag)); break;
					}
					if (bScanElemEndTag)
					{
						s.Ensure(17);
						if (s.m_aw[s.m_dwIdx] != 0x003C
								|| s.m_aw[s.m_dwIdx + 1] != 0x002F
								|| s.m_aw[s.m_dwIdx + 2] != 0x0043
								|| s.m_aw[s.m_dwIdx + 3] != 0x0048
								|| s.m_aw[s.m_dwIdx + 4] != 0x0041
								|| s.m_aw[s.m_dwIdx + 5] != 0x004E
								|| s.m_aw[s.m_dwIdx + 6] != 0x0047
								|| s.m_aw[s.m_dwIdx + 7] != 0x0045
								|| s.m_aw[s.m_dwIdx + 8] != 0x002D
								|| s.m_aw[s.m_dwIdx + 9] != 0x0052
								|| s.m_aw[s.m_dwIdx + 10] != 0x0045
								|| s.m_aw[s.m_dwIdx + 11] != 0x0051
								|| s.m_aw[s.m_dwIdx + 12] != 0x0055
								|| s.m_aw[s.m_dwIdx + 13] != 0x0045
								|| s.m_aw[s.m_dwIdx + 14] != 0x0053
								|| s.m_aw[s.m_dwIdx + 15] != 0x0054)
						{
							s.SkipUnknownElements("CHANGE-REQUEST");
						}
						s.m_dwIdx += 16;
						if (s.m_aw[s.m_dwIdx] == 0x003E)
							++s.m_dwIdx;
						else
							s.CloseTag();
						s.SkipWhitespace();
					}
					else
					{
						s.SkipWhitespace();
					}
				}
				// Trimmed for the same reason as LONG-NAME and DESC, and likewise left null when
				// no CHANGE-REQUEST was seen.
				if (v.m_CHANGE_REQUEST != null)
					v.m_CHANGE_REQUEST.TrimExcess();
				s.m_nTOS--;
				s.m_nTOS++;
				// The segment's own values are simple text elements, each optional and accepted at
				// most once, in the same order ToXml writes them; an element out of this order is
				// not matched by its step, and the index is left on it when the method returns.
				s.m_asTagStack[s.m_nTOS] = "MEM-PRG-TYPE";
				s.Ensure(14);
				if (s.m_aw[s.m_dwIdx] == 0x003C
						&& s.m_aw[s.m_dwIdx + 1] == 0x004D
						&& s.m_aw[s.m_dwIdx + 2] == 0x0045
						&& s.m_aw[s.m_dwIdx + 3] == 0x004D
						&& s.m_aw[s.m_dwIdx + 4] == 0x002D
						&& s.m_aw[s.m_dwIdx + 5] == 0x0050
						&& s.m_aw[s.m_dwIdx + 6] == 0x0052
						&& s.m_aw[s.m_dwIdx + 7] == 0x0047
						&& s.m_aw[s.m_dwIdx + 8] == 0x002D
						&& s.m_aw[s.m_dwIdx + 9] == 0x0054
						&& s.m_aw[s.m_dwIdx + 10] == 0x0059
						&& s.m_aw[s.m_dwIdx + 11] == 0x0050
						&& s.m_aw[s.m_dwIdx + 12] == 0x0045
						&& s.bIsEndOfName(13))
				{
					s.m_dwIdx += 13;
					// Attributes on the simple elements are skipped. Unlike the class-typed
					// children, a closing tag is always expected here, with no self-closing case.
					s.SkipAttributes();
					// GetEnumValue turns the element text into an index into the same label table
					// ToXml uses, and the cast stores that index as the enum value; the flag is
					// set so the value survives a round trip.
					v.m_MEM_PRG_TYPE = (MEM_PRG_TYPE_T)s.GetEnumValue(EnumLabels.aMEM_PRG_TYPE_T);
					v.m_MEM_PRG_TYPESpecified = true;
					s.Ensure(15);
					if (s.m_aw[s.m_dwIdx] != 0x003C
							|| s.m_aw[s.m_dwIdx + 1] != 0x002F
							|| s.m_aw[s.m_dwIdx + 2] != 0x004D
							|| s.m_aw[s.m_dwIdx + 3] != 0x0045
							|| s.m_aw[s.m_dwIdx + 4] != 0x004D
							|| s.m_aw[s.m_dwIdx + 5] != 0x002D
							|| s.m_aw[s.m_dwIdx + 6] != 0x0050
							|| s.m_aw[s.m_dwIdx + 7] != 0x0052
							|| s.m_aw[s.m_dwIdx + 8] != 0x0047
							|| s.m_aw[s.m_dwIdx + 9] != 0x002D
							|| s.m_aw[s.m_dwIdx + 10] != 0x0054
							|| s.m_aw[s.m_dwIdx + 11] != 0x0059
							|| s.m_aw[s.m_dwIdx + 12] != 0x0050
							|| s.m_aw[s.m_dwIdx + 13] != 0x0045)
					{
						s.SkipUnknownElements("MEM-PRG-TYPE");
					}
					s.m_dwIdx += 14;
					if (s.m_aw[s.m_dwIdx] == 0x003E)
						++s.m_dwIdx;
					else
						s.CloseTag();
					s.SkipWhitespace();
				}
				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "MEM-TYPE";
				s.Ensure(10);
				if (s.m_aw[s.m_dwIdx] == 0x003C
						&& s.m_aw[s.m_dwIdx + 1] == 0x004D
						&& s.m_aw[s.m_dwIdx + 2] == 0x0045
						&& s.m_aw[s.m_dwIdx + 3] == 0x004D
						&& s.m_aw[s.m_dwIdx + 4] == 0x002D
						&& s.m_aw[s.m_dwIdx + 5] == 0x0054
						&& s.m_aw[s.m_dwIdx + 6] == 0x0059
						&& s.m_aw[s.m_dwIdx + 7] == 0x0050
						&& s.m_aw[s.m_dwIdx + 8] == 0x0045
						&& s.bIsEndOfName(9))
				{
					s.m_dwIdx += 9;
					s.SkipAttributes();
					// Same pattern with the memory-type labels; the resulting index lies in the
					// range that ToXml's bound of 6 permits.
					v.m_MEM_TYPE = (MEM_TYPE_T)s.GetEnumValue(EnumLabels.aMEM_TYPE_T);
					v.m_MEM_TYPESpecified = true;
					s.Ensure(11);
					if (s.m_aw[s.m_dwIdx] != 0x003C
							|| s.m_aw[s.m_dwIdx + 1] != 0x002F
							|| s.m_aw[s.m_dwIdx + 2] != 0x004D
							|| s.m_aw[s.m_dwIdx + 3] != 0x0045
							|| s.m_aw[s.m_dwIdx + 4] != 0x004D
							|| s.m_aw[s.m_dwIdx + 5] != 0x002D
							|| s.m_aw[s.m_dwIdx + 6] != 0x0054
							|| s.m_aw[s.m_dwIdx + 7] != 0x0059
							|| s.m_aw[s.m_dwIdx + 8] != 0x0050
							|| s.m_aw[s.m_dwIdx + 9] != 0x0045)
					{
						s.SkipUnknownElements("MEM-TYPE");
					}
					s.m_dwIdx += 10;
					if (s.m_aw[s.m_dwIdx] == 0x003E)
						++s.m_dwIdx;
					else
						s.CloseTag();
					s.SkipWhitespace();
				}
				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "MEM-ATTR";
				s.Ensure(10);
				if (s.m_aw[s.m_dwIdx] == 0x003C
						&& s.m_aw[s.m_dwIdx + 1] == 0x004D
						&& s.m_aw[s.m_dwIdx + 2] == 0x0045
						&& s.m_aw[s.m_dwIdx + 3] == 0x004D
						&& s.m_aw[s.m_dwIdx + 4] == 0x002D
						&& s.m_aw[s.m_dwIdx + 5] == 0x0041
						&& s.m_aw[s.m_dwIdx + 6] == 0x0054
						&& s.m_aw[s.m_dwIdx + 7] == 0x0054
						&& s.m_aw[s.m_dwIdx + 8] == 0x0052
						&& s.bIsEndOfName(9))
				{
					s.m_dwIdx += 9;
					s.SkipAttributes();
					// Same pattern with the two-entry attribute label table.
					v.m_MEM_ATTR = (MEM_ATTR_T)s.GetEnumValue(EnumLabels.aMEM_ATTR_T);
					v.m_MEM_ATTRSpecified = true;
					s.Ensure(11);
					if (s.m_aw[s.m_dwIdx] != 0x003C
							|| s.m_aw[s.m_dwIdx + 1] != 0x002F
							|| s.m_aw[s.m_dwIdx + 2] != 0x004D
							|| s.m_aw[s.m_dwIdx + 3] != 0x0045
							|| s.m_aw[s.m_dwIdx + 4] != 0x004D
							|| s.m_aw[s.m_dwIdx + 5] != 0x002D
							|| s.m_aw[s.m_dwIdx + 6] != 0x0041
							|| s.m_aw[s.m_dwIdx + 7] != 0x0054
							|| s.m_aw[s.m_dwIdx + 8] != 0x0054
							|| s.m_aw[s.m_dwIdx + 9] != 0x0052)
					{
						s.SkipUnknownElements("MEM-ATTR");
					}
					s.m_dwIdx += 10;
					if (s.m_aw[s.m_dwIdx] == 0x003E)
						++s.m_dwIdx;
					else
						s.CloseTag();
					s.SkipWhitespace();
				}
				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "MEM-BASE-ADDR";
				s.Ensure(15);
				if (s.m_aw[s.m_dwIdx] == 0x003C
						&& s.m_aw[s.m_dwIdx + 1] == 0x004D
						&& s.m_aw[s.m_dwIdx + 2] == 0x0045
						&& s.m_aw[s.m_dwIdx + 3] == 0x004D
						&& s.m_aw[s.m_dwIdx + 4] == 0x002D
						&& s.m_aw[s.m_dwIdx + 5] == 0x0042
						&& s.m_aw[s.m_dwIdx + 6] == 0x0041
						&& s.m_aw[s.m_dwIdx + 7] == 0x0053
						&& s.m_aw[s.m_dwIdx + 8] == 0x0045
						&& s.m_aw[s.m_dwIdx + 9] == 0x002D
						&& s.m_aw[s.m_dwIdx + 10] == 0x0041
						&& s.m_aw[s.m_dwIdx + 11] == 0x0044
						&& s.m_aw[s.m_dwIdx + 12] == 0x0044
						&& s.m_aw[s.m_dwIdx + 13] == 0x0052
						&& s.bIsEndOfName(14))
				{
					s.m_dwIdx += 14;
					s.SkipAttributes();
					// The element text is read with GetUInt64, so the address, like size and
					// offset below, must fit an unsigned 64-bit value.
					v.m_MEM_BASE_ADDR = s.GetUInt64();
					v.m_MEM_BASE_ADDRSpecified = true;
					s.Ensure(16);
					if (s.m_aw[s.m_dwIdx] != 0x003C
							|| s.m_aw[s.m_dwIdx + 1] != 0x002F
							|| s.m_aw[s.m_dwIdx + 2] != 0x004D
							|| s.m_aw[s.m_dwIdx + 3] != 0x0045
							|| s.m_aw[s.m_dwIdx + 4] != 0x004D
							|| s.m_aw[s.m_dwIdx + 5] != 0x002D
							|| s.m_aw[s.m_dwIdx + 6] != 0x0042
							|| s.m_aw[s.m_dwIdx + 7] != 0x0041
							|| s.m_aw[s.m_dwIdx + 8] != 0x0053
							|| s.m_aw[s.m_dwIdx + 9] != 0x0045
							|| s.m_aw[s.m_dwIdx + 10] != 0x002D
							|| s.m_aw[s.m_dwIdx + 11] != 0x0041
							|| s.m_aw[s.m_dwIdx + 12] != 0x0044
							|| s.m_aw[s.m_dwIdx + 13] != 0x0044
							|| s.m_aw[s.m_dwIdx + 14] != 0x0052)
					{
						s.SkipUnknownElements("MEM-BASE-ADDR");
					}
					// Fixed advance past '</' and the 13-character name, followed by the usual '>'
					// or CloseTag handling.
					s.m_dwIdx += 15;
					if (s.m_aw[s.m_dwIdx] == 0x003E)
						++s.m_dwIdx;
					else
						s.CloseTag();
					s.SkipWhitespace();
				}
				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "MEM-SIZE";
				s.Ensure(10);
				if (s.m_aw[s.m_dwIdx] == 0x003C
						&& s.m_aw[s.m_dwIdx + 1] == 0x004D
						&& s.m_aw[s.m_dwIdx + 2] == 0x0045
						&& s.m_aw[s.m_dwIdx + 3] == 0x004D
						&& s.m_aw[s.m_dwIdx + 4] == 0x002D
						&& s.m_aw[s.m_dwIdx + 5] == 0x0053
						&& s.m_aw[s.m_dwIdx + 6] == 0x0049
						&& s.m_aw[s.m_dwIdx + 7] == 0x005A
						&& s.m_aw[s.m_dwIdx + 8] == 0x0045
						&& s.bIsEndOfName(9))
				{
					s.m_dwIdx += 9;
					s.SkipAttributes();
					// Size is read and flagged exactly like the base address, under its own tag
					// name.
					v.m_MEM_SIZE = s.GetUInt64();
					v.m_MEM_SIZESpecified = true;
					s.Ensure(11);
					if (s.m_aw[s.m_dwIdx] != 0x003C
							|| s.m_aw[s.m_dwIdx + 1] != 0x002F
							|| s.m_aw[s.m_dwIdx + 2] != 0x004D
							|| s.m_aw[s.m_dwIdx + 3] != 0x0045
							|| s.m_aw[s.m_dwIdx + 4] != 0x004D
							|| s.m_aw[s.m_dwIdx + 5] != 0x002D
							|| s.m_aw[s.m_dwIdx + 6] != 0x0053
							|| s.m_aw[s.m_dwIdx + 7] != 0x0049
							|| s.m_aw[s.m_dwIdx + 8] != 0x005A
							|| s.m_aw[s.m_dwIdx + 9] != 0x0045)
					{
						s.SkipUnknownElements("MEM-SIZE");
					}
					s.m_dwIdx += 10;
					if (s.m_aw[s.m_dwIdx] == 0x003E)
						++s.m_dwIdx;
					else
						s.CloseTag();
					s.SkipWhitespace();
				}
				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "MEM-OFFSET";
				s.Ensure(12);
				if (s.m_aw[s.m_dwIdx] == 0x003C
						&& s.m_aw[s.m_dwIdx + 1] == 0x004D
						&& s.m_aw[s.m_dwIdx + 2] == 0x0045
						&& s.m_aw[s.m_dwIdx + 3] == 0x004D
						&& s.m_aw[s.m_dwIdx + 4] == 0x002D
						&& s.m_aw[s.m_dwIdx + 5] == 0x004F
						&& s.m_aw[s.m_dwIdx + 6] == 0x0046
						&& s.m_aw[s.m_dwIdx + 7] == 0x0046
						&& s.m_aw[s.m_dwIdx + 8] == 0x0053
						&& s.m_aw[s.m_dwIdx + 9] == 0x0045
						&& s.m_aw[s.m_dwIdx + 10] == 0x0054
						&& s.bIsEndOfName(11))
				{
					s.m_dwIdx += 11;
					s.SkipAttributes();
					// Offset is the last child this method recognises; anything after it is left
					// for the caller, which then looks for this element's closing tag.
					v.m_MEM_OFFSET = s.GetUInt64();
					v.m_MEM_OFFSETSpecified = true;
					s.Ensure(13);
					if (s.m_aw[s.m_dwIdx] != 0x003C
							|| s.m_aw[s.m_dwIdx + 1] != 0x002F
							|| s.m_aw[s.m_dwIdx + 2] != 0x004D
							|| s.m_aw[s.m_dwIdx + 3] != 0x0045
							|| s.m_aw[s.m_dwIdx + 4] != 0x004D
							|| s.m_aw[s.m_dwIdx + 5] != 0x002D
							|| s.m_aw[s.m_dwIdx + 6] != 0x004F
							|| s.m_aw[s.m_dwIdx + 7] != 0x0046
							|| s.m_aw[s.m_dwIdx + 8] != 0x0046
							|| s.m_aw[s.m_dwIdx + 9] != 0x0053
							|| s.m_aw[s.m_dwIdx + 10] != 0x0045
							|| s.m_aw[s.m_dwIdx + 11] != 0x0054)
					{
						s.SkipUnknownElements("MEM-OFFSET");
					}
					s.m_dwIdx += 12;
					if (s.m_aw[s.m_dwIdx] == 0x003E)
						++s.m_dwIdx;
					else
						s.CloseTag();
					s.SkipWhitespace();
				}
				// Pops the last child name, restoring the tag stack to its depth on entry.
				s.m_nTOS--;
			}
			// When bScanEndTag was false, the returned object carries only the ID and every
			// Specified flag is still false.
			return v;
		}
	}
}
