/*
 * Converts two service-description records to and from XML text. The first is a service argument
 * with optional names and descriptions, a required direction and data-definition properties, and
 * optional array sizes; the second is a referenced object carrying USAGE and ID-REF attributes.
 * Writers append tags straight into an XmlStreamWriter after reserving room with Ensure, while
 * readers walk an XmlScanner's character buffer in place, advancing its index and pushing each
 * expected child name on its tag stack. Children are read only in the fixed sequence that ToXml
 * writes them. Enum values are written by indexing EnumLabels tables and read back by passing the
 * same tables to the scanner.
 */
using System.Collections.Generic;
using XmlHelper;

namespace MELRELOR
{
	/// <summary>
	/// Holds one service argument; list fields stay null until at least one matching element is
	/// read, and ToXml skips any null field or null list entry.
	/// </summary>
	public class SERVICE_ARGUMENT_T
	{
		protected SHORT_NAME m_SHORT_NAME;															//elementary, optional
		protected List<LONG_NAME> m_LONG_NAME;														//elementary, optional, multiple
		protected List<DESC> m_DESC;																//elementary, optional, multiple
		/// <summary>
		/// Required: ToXml always writes a DIRECTION element, and FromXml throws when it is absent.
		/// </summary>
		protected SERVICE_ARGUMENT_DIRECTION_T m_DIRECTION;											//elementary
		/// <summary>
		/// Required on input, since FromXml throws when DATA-DEF-PROPS is missing, but ToXml writes
		/// it only when non-null.
		/// </summary>
		protected DATA_DEF_PROPS_T m_DATA_DEF_PROPS;												//elementary
		protected List<V_VF_T> m_ARRAYSIZE;															//elementary, optional, multiple

		public SHORT_NAME SHORT_NAME
		{
			get { return m_SHORT_NAME; }
			set { m_SHORT_NAME = value; }
		}
		public List<LONG_NAME> LONG_NAME
		{
			get { return m_LONG_NAME; }
			set { m_LONG_NAME = value; }
		}
		public List<DESC> DESC
		{
			get { return m_DESC; }
			set { m_DESC = value; }
		}
		public SERVICE_ARGUMENT_DIRECTION_T DIRECTION
		{
			get { return m_DIRECTION; }
			set { m_DIRECTION = value; }
		}
		public DATA_DEF_PROPS_T DATA_DEF_PROPS
		{
			get { return m_DATA_DEF_PROPS; }
			set { m_DATA_DEF_PROPS = value; }
		}
		public List<V_VF_T> ARRAYSIZE
		{
			get { return m_ARRAYSIZE; }
			set { m_ARRAYSIZE = value; }
		}

		// Serialize to XML
		internal void ToXml(XmlStreamWriter sbXml, string sTag)
		{
			// Reserves 5 + tag length characters, enough for '<', the tag, '>' and CR LF that
			// follow.
			uint dwNeeded = 5u + (uint)sTag.Length;
			sbXml.Ensure(dwNeeded);
			sbXml.InternalAppend('<');
			// ASCII only
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
			if (m_SHORT_NAME != null) m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
			if (m_LONG_NAME != null)
			{
				foreach (LONG_NAME o in m_LONG_NAME) if (o != null) o.ToXml(sbXml, "LONG-NAME");
			}
			if (m_DESC != null)
			{
				foreach (DESC o in m_DESC) if (o != null) o.ToXml(sbXml, "DESC");
			}
			// The direction is written as element text; values of 3 or more give an empty element,
			// e.g. InOut (2) writes its label but (SERVICE_ARGUMENT_DIRECTION_T)3 writes
			// <DIRECTION></DIRECTION>.
			sbXml.Append("<DIRECTION>");
			if ((int)m_DIRECTION < 3) sbXml.Append(EnumLabels.aSERVICE_ARGUMENT_DIRECTION_T[(int)m_DIRECTION]);
			sbXml.Append("</DIRECTION>\r\n");
			if (m_DATA_DEF_PROPS != null) m_DATA_DEF_PROPS.ToXml(sbXml, "DATA-DEF-PROPS");
			if (m_ARRAYSIZE != null)
			{
				foreach (V_VF_T o in m_ARRAYSIZE) if (o != null) o.ToXml(sbXml, "ARRAYSIZE");
			}
			// The closing tag needs '<', '/', the tag, '>' and CR LF, exactly 5 + tag length.
			sbXml.Ensure(5u + (uint)sTag.Length);
			sbXml.InternalAppend('<', '/');
			// ASCII only
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}

		// Serialize class members from XML
		internal static unsafe SERVICE_ARGUMENT_T FromXml(XmlScanner s, out bool bScanEndTag)
		{
			// Reads the content of an element whose name the caller has already matched, starting
			// just after that name; the caller still reads the matching end tag. When the start
			// tag is not closed by a plain '>', bSkipAttributesAndCloseTag sets bScanEndTag, and a
			// false result skips every child block and returns an empty object.
			SERVICE_ARGUMENT_T v = new SERVICE_ARGUMENT_T();
			bScanEndTag = true;
			if (s.m_aw[s.m_dwIdx] != '>')											// Anything but >  (whitespace ignored)
			{
				bScanEndTag = s.bSkipAttributesAndCloseTag();
			}
			else																	// Current char is >
			{
				s.m_dwIdx++;
			}
			s.SkipWhitespace();
			if (bScanEndTag)	// Do not process child elements if bScanEndTag == false
			{
// 
// SHORT-NAME
// 
				s.m_nTOS++;												// Push tag stack
				// Each child block pushes its expected name before matching and pops it
				// afterwards, so the stack depth is back at the caller's value once all six blocks
				// finish.
				s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
				s.Ensure(12);
				// Matches "<SHORT-NAME" by reading two UTF-16 characters at a time as one uint,
				// the first in the low 16 bits. Each subtraction is zero only when both characters
				// match, and the OR of the five differences is zero only when all ten match. The
				// idx+2 test is a cheap early reject, and bIsEndOfName(11) keeps a longer name
				// such as SHORT-NAMES from matching.
				if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 2] == 'H' && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - (uint)'S' - (((uint)'H') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) - (uint)'O' - (((uint)'R') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 5) - (uint)'T' - (((uint)'-') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 7) - (uint)'N' - (((uint)'A') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 9) - (uint)'M' - (((uint)'E') << 16))) == 0 && s.bIsEndOfName(11))
				{
					// Skips the 11 characters of "<SHORT-NAME", leaving the index where the
					// child's FromXml expects attributes or '>'.
					s.m_dwIdx += 11;
					bool bScanEnd1;
					v.m_SHORT_NAME = SHORT_NAME.FromXml(s, out bScanEnd1);
					// The end tag is checked only when the child reported one; if the next 12
					// characters are not "</SHORT-NAME", SkipUnknownElements runs with the
					// expected name before the index moves past it.
					if (bScanEnd1)
					{
						s.Ensure(13);
						if (((*(uint*)(s.m_aw + s.m_dwIdx) - (uint)'<' - (((uint)'/') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) - (uint)'S' - (((uint)'H') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 4) - (uint)'O' - (((uint)'R') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 6) - (uint)'T' - (((uint)'-') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 8) - (uint)'N' - (((uint)'A') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 10) - (uint)'M' - (((uint)'E') << 16))) != 0) s.SkipUnknownElements("SHORT-NAME");
						s.m_dwIdx += 12;
						// A '>' directly after the name is consumed here; anything else, such as
						// whitespace before '>', goes through CloseTag.
						if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++; else s.CloseTag();			// Skip closing >
						s.SkipWhitespace();
					}
					else
					{
						s.SkipWhitespace();
					}
				}
				s.m_nTOS--;												// Pop tag stack
// 
// LONG-NAME
// 
				s.m_nTOS++;												// Push tag stack
				s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
				// Repeats while the next element is LONG-NAME and exits at the first tag that
				// differs, so zero occurrences leave m_LONG_NAME null.
				while (true)	// multiple
				{
					s.Ensure(11);
					// LONG-NAME has nine characters after '<': four pairs cover the first eight,
					// and the final 'E' at idx+9 is compared alone.
					if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 2] != 'O' || ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - (uint)'L' - (((uint)'O') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) - (uint)'N' - (((uint)'G') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 5) - (uint)'-' - (((uint)'N') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 7) - (uint)'A' - (((uint)'M') << 16)) | (s.m_aw[s.m_dwIdx + 9] - (uint)'E')) != 0 || !s.bIsEndOfName(10)) break;
					s.m_dwIdx += 10;
					// The list is created only on the first match, which keeps an absent element
					// distinguishable from an empty list.
					if (v.m_LONG_NAME == null) v.m_LONG_NAME = new List<LONG_NAME>(); bool bScanEnd2; v.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bScanEnd2));
					if (bScanEnd2)
					{
						s.Ensure(12);
						if (((*(uint*)(s.m_aw + s.m_dwIdx) - (uint)'<' - (((uint)'/') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) - (uint)'L' - (((uint)'O') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 4) - (uint)'N' - (((uint)'G') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 6) - (uint)'-' - (((uint)'N') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 8) - (uint)'A' - (((uint)'M') << 16)) | (s.m_aw[s.m_dwIdx + 10] - (uint)'E')) != 0) s.SkipUnknownElements("LONG-NAME");
						s.m_dwIdx += 11;
						if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++; else s.CloseTag();			// Skip closing >
						s.SkipWhitespace();
					}
					else
					{
						s.SkipWhitespace();
					}
				}
				// Shrinks the list's capacity to the number of entries read.
				if (v.m_LONG_NAME != null) v.m_LONG_NAME.TrimExcess();
				s.m_nTOS--;												// Pop tag stack
// 
// DESC
// 
				s.m_nTOS++;												// Push tag stack
				s.m_asTagStack[s.m_nTOS] = "DESC";
				while (true)	// multiple
				{
					s.Ensure(6);
					// "<DESC" is matched as two pairs at idx+1 and idx+3; bIsEndOfName(5) keeps a
					// longer tag such as DESCRIPTION from matching.
					if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 2] != 'E' || ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - (uint)'D' - (((uint)'E') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) - (uint)'S' - (((uint)'C') << 16))) != 0 || !s.bIsEndOfName(5)) break;
					s.m_dwIdx += 5;
					if (v.m_DESC == null) v.m_DESC = new List<DESC>(); bool bScanEnd3; v.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bScanEnd3));
					if (bScanEnd3)
					{
						s.Ensure(7);
						if (((*(uint*)(s.m_aw + s.m_dwIdx) - (uint)'<' - (((uint)'/') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) - (uint)'D' - (((uint)'E') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 4) - (uint)'S' - (((uint)'C') << 16))) != 0) s.SkipUnknownElements("DESC");
						s.m_dwIdx += 6;
						if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++; else s.CloseTag();			// Skip closing >
						s.SkipWhitespace();
					}
					else
					{
						s.SkipWhitespace();
					}
				}
				if (v.m_DESC != null) v.m_DESC.TrimExcess();
				s.m_nTOS--;												// Pop tag stack
// 
// DIRECTION
// 
				s.m_nTOS++;												// Push tag stack
				s.m_asTagStack[s.m_nTOS] = "DIRECTION";
				s.Ensure(11);
				// Unlike the optional blocks, any other tag here throws ElementNotOptional;
				// nothing is skipped to look for DIRECTION further on.
				if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 2] == 'I' && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - (uint)'D' - (((uint)'I') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) - (uint)'R' - (((uint)'E') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 5) - (uint)'C' - (((uint)'T') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 7) - (uint)'I' - (((uint)'O') << 16)) | (s.m_aw[s.m_dwIdx + 9] - (uint)'N')) == 0 && s.bIsEndOfName(10))
				{
					s.m_dwIdx += 10;
					// DIRECTION is read as text content rather than as a nested object: attributes
					// are skipped, and GetEnumValue matches the text against the same label table
					// that ToXml indexes.
					s.SkipAttributes();
					v.m_DIRECTION = (SERVICE_ARGUMENT_DIRECTION_T)s.GetEnumValue(EnumLabels.aSERVICE_ARGUMENT_DIRECTION_T);
					s.Ensure(12);
					// The end tag is checked unconditionally here, because this block has no
					// bScanEndTag result to consult.
					if (((*(uint*)(s.m_aw + s.m_dwIdx) - (uint)'<' - (((uint)'/') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) - (uint)'D' - (((uint)'I') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 4) - (uint)'R' - (((uint)'E') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 6) - (uint)'C' - (((uint)'T') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 8) - (uint)'I' - (((uint)'O') << 16)) | (s.m_aw[s.m_dwIdx + 10] - (uint)'N')) != 0) s.SkipUnknownElements("DIRECTION");
					s.m_dwIdx += 11;
					if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++; else s.CloseTag();			// Skip closing >
					s.SkipWhitespace();
				}
				else
				{
					// Missing element, but mandatory
					throw new XmlScanException(Error.ElementNotOptional, "DIRECTION");
				}

				s.m_nTOS--;												// Pop tag stack
// 
// DATA_DEF_PROPS
// 
				s.m_nTOS++;												// Push tag stack
				s.m_asTagStack[s.m_nTOS] = "DATA-DEF-PROPS";
				s.Ensure(16);
				// "DATA-DEF-PROPS" is 14 characters, compared as seven pairs from idx+1 to idx+14;
				// bIsEndOfName(15) then checks the character after it.
				if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 2] == 'A' && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - (uint)'D' - (((uint)'A') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) - (uint)'T' - (((uint)'A') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 5) - (uint)'-' - (((uint)'D') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 7) - (uint)'E' - (((uint)'F') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 9) - (uint)'-' - (((uint)'P') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 11) - (uint)'R' - (((uint)'O') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 13) - (uint)'P' - (((uint)'S') << 16))) == 0 && s.bIsEndOfName(15))
				{
					s.m_dwIdx += 15;
					bool bScanEnd4;
					v.m_DATA_DEF_PROPS = DATA_DEF_PROPS_T.FromXml(s, out bScanEnd4);
					if (bScanEnd4)
					{
						s.Ensure(17);
						if (((*(uint*)(s.m_aw + s.m_dwIdx) - (uint)'<' - (((uint)'/') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) - (uint)'A' - (((uint)'D') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 4) - (uint)'T' - (((uint)'A') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 6) - (uint)'-' - (((uint)'D') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 8) - (uint)'E' - (((uint)'F') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 10) - (uint)'-' - (((uint)'P') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 12) - (uint)'R' - (((uint)'O') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 14) - (uint)'P' - (((uint)'S') << 16))) != 0) s.SkipUnknownElements("DATA-DEF-PROPS");
						s.m_dwIdx += 16;
						if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++; else s.CloseTag();			// Skip closing >
						s.SkipWhitespace();
					}
					else
					{
						s.SkipWhitespace();
					}
				}
				else
				{
					// Missing element, but mandatory
					throw new XmlScanException(Error.ElementNotOptional, "DATA-DEF-PROPS");
				}

				s.m_nTOS--;												// Pop tag stack
// 
// ARRAYSIZE
// 
				s.m_nTOS++;												// Push tag stack
				s.m_asTagStack[s.m_nTOS] = "ARRAYSIZE";
				while (true)	// multiple
				{
					s.Ensure(11);
					// ARRAYSIZE, like LONG-NAME, has nine characters: four pairs plus the final
					// 'E' at idx+9.
					if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 2] != 'R' || ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - (uint)'A' - (((uint)'R') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) - (uint)'R' - (((uint)'A') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 5) - (uint)'Y' - (((uint)'S') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 7) - (uint)'I' - (((uint)'Z') << 16)) | (s.m_aw[s.m_dwIdx + 9] - (uint)'E')) != 0 || !s.bIsEndOfName(10)) break;
					s.m_dwIdx += 10;
					if (v.m_ARRAYSIZE == null) v.m_ARRAYSIZE = new List<V_VF_T>(); bool bScanEnd5; v.m_ARRAYSIZE.Add(V_VF_T.FromXml(s, out bScanEnd5));
					if (bScanEnd5)
					{
						s.Ensure(12);
						if (((*(uint*)(s.m_aw + s.m_dwIdx) - (uint)'<' - (((uint)'/') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) - (uint)'A' - (((uint)'R') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 4) - (uint)'R' - (((uint)'A') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 6) - (uint)'Y' - (((uint)'S') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 8) - (uint)'I' - (((uint)'Z') << 16)) | (s.m_aw[s.m_dwIdx + 10] - (uint)'E')) != 0) s.SkipUnknownElements("ARRAYSIZE");
						s.m_dwIdx += 11;
						if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++; else s.CloseTag();			// Skip closing >
						s.SkipWhitespace();
					}
					else
					{
						s.SkipWhitespace();
					}
				}
				if (v.m_ARRAYSIZE != null) v.m_ARRAYSIZE.TrimExcess();
				s.m_nTOS--;												// Pop tag stack
			}
			// The index is left at the first tag after the last ARRAYSIZE entry, which is normally
			// the caller's end tag.
			return v;
		}
	} // public class SERVICE_ARGUMENT_T

	/// <summary>
	/// Pairs the inherited ID-REF with a USAGE attribute; both travel only as attributes of a
	/// self-closing element, so ToXml writes no child content.
	/// </summary>
	public class SERVICE_ACCESSED_OBJECT_T : DDX_REF_T
	{
		/// <summary>
		/// Required in XML: FromXml throws unless USAGE appears exactly once.
		/// </summary>
		protected SERVICE_ACCESS_USAGE_T m_USAGE;						//elementary, mandatory

		public SERVICE_ACCESS_USAGE_T USAGE															// Attribute USAGE
		{
			get { return m_USAGE; }
			set { m_USAGE = value; }
		}

		// Serialize to XML
		internal override void ToXml(XmlStreamWriter sbXml, string sTag, string sType)
		{
			uint dwNeeded = 5u + (uint)sTag.Length;
			// Adds 9 for the USAGE attribute text and quotes, 9 for " ID-REF=\"", and 10 for the
			// closing quote and "/>" CR LF. It also allows eight units per ID_REF character for
			// EncodeAppend, plus 25 + 12 for the optional xsi:type attribute: 11 for its opening
			// text, 25 for the type name and 1 for the quote.
			dwNeeded += 9 + 9 + 10 + (uint)(m_ID_REF == null ? 0 : 8 * m_ID_REF.Length) + 25 + 12;
			sbXml.Ensure(dwNeeded);
			sbXml.InternalAppend('<');
			// ASCII only
			sbXml.InternalAppend(sTag);
			// xsi:type is added only when the caller's expected type name differs, so an element
			// read through a base-typed slot still names its concrete type.
			if (sType != "SERVICE-ACCESSED-OBJECT_T") sbXml.InternalAppend(" xsi:type=\"SERVICE-ACCESSED-OBJECT_T\"");
			// USAGE values of 3 or more leave the attribute value empty.
			sbXml.InternalAppend(" USAGE=\"");
			// ASCII only
			if ((int)m_USAGE < 3) sbXml.Append(EnumLabels.aSERVICE_ACCESS_USAGE_T[(int)m_USAGE]);
			sbXml.InternalAppend('"');
			// ID-REF goes through EncodeAppend, unlike the ASCII-only text around it.
			sbXml.InternalAppend(" ID-REF=\"");
			// (U)TF-8 encoded string
			sbXml.EncodeAppend(m_ID_REF);
			sbXml.InternalAppend('"');
			sbXml.InternalAppend('/', '>', '\r', '\n');
		}

		// Serialize class members from XML
		new internal static unsafe SERVICE_ACCESSED_OBJECT_T FromXml(XmlScanner s, out bool bScanEndTag)
		{
			// Parses the attributes of a start tag whose name the caller has already consumed, in
			// any order; unknown attributes are skipped, and the loop ends at '>' or '/>'.
			SERVICE_ACCESSED_OBJECT_T v = new SERVICE_ACCESSED_OBJECT_T();
			// Bit 1 records USAGE and bit 2 records ID-REF. A repeated attribute throws
			// AttributeAlreadyDefined, and the final check requires the value 3, meaning both are
			// present.
			int cAttributesSet = 0;
			while (true)	// Loop through attributes
			{
				s.SkipWhitespace();
// 
// USAGE attribute
// 
				s.Ensure(7);
				s.m_sCurAttr = "USAGE";
				// The name and '=' are matched together, so no space may come before '=': USAGE
				// ="ReadOnly" does not match, is skipped as unknown, and then ends in the
				// missing-attribute exception.
				if (s.m_aw[s.m_dwIdx] == 'U' && ((*(uint*)(s.m_aw + s.m_dwIdx) - (uint)'U' - (((uint)'S') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) - (uint)'A' - (((uint)'G') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 4) - (uint)'E' - (((uint)'=') << 16))) == 0)
				{
					s.m_dwIdx += 6;
					if ((cAttributesSet & 1) != 0) throw new XmlScanException(Error.AttributeAlreadyDefined, "USAGE");
					v.m_USAGE = (SERVICE_ACCESS_USAGE_T)s.GetAttrEnumValue(EnumLabels.aSERVICE_ACCESS_USAGE_T);
					cAttributesSet |= 1;
// 
// ID-REF attribute
// 
				}
				else
				{
					s.m_sCurAttr = "ID-REF";
					// "ID-REF=" is seven characters, compared as three pairs plus '=' at idx+6.
					if (s.m_aw[s.m_dwIdx] == 'I' && ((*(uint*)(s.m_aw + s.m_dwIdx) - (uint)'I' - (((uint)'D') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) - (uint)'-' - (((uint)'R') << 16)) | (*(uint*)(s.m_aw + s.m_dwIdx + 4) - (uint)'E' - (((uint)'F') << 16)) | (s.m_aw[s.m_dwIdx + 6] - (uint)'=')) == 0)
					{
						s.m_dwIdx += 7;
						if ((cAttributesSet & 2) != 0) throw new XmlScanException(Error.AttributeAlreadyDefined, "ID-REF");
						v.m_ID_REF = s.GetAttrString();
						cAttributesSet |= 2;
					}
					else
					{
						// This is reached only after both names fail, so the loop ends on '>' or
						// '/>', and any other text is treated as an attribute to skip.
						if (s.m_aw[s.m_dwIdx] == '>' || (s.m_aw[s.m_dwIdx] == '/' && s.m_aw[s.m_dwIdx + 1] == '>')) break;
						s.SkipAttribute();		// Skip unknown attribute
					}
				}
			}
			// Cleared so the last attribute name tried does not stay set after parsing.
			s.m_sCurAttr = null;
			if (cAttributesSet != 3)
				throw new XmlScanException(Error.MissingAttributeInClass, "SERVICE-ACCESSED-OBJECT_T");
			bScanEndTag = true;
			// A '>' means content and an end tag follow; otherwise the index is at the '/' of
			// '/>', and bCloseTag's result becomes bScanEndTag.
			if (s.m_aw[s.m_dwIdx] == '>')
			{
				s.m_dwIdx++;
			}
			else
			{
				bScanEndTag = s.bCloseTag();
			}
			s.SkipWhitespace();
			return v;
		}
	} // public class SERVICE_ACCESSED_OBJECT_T : DDX_REF_T

	/// <summary>
	/// Member order must match the indices of EnumLabels.aSERVICE_ACCESS_USAGE_T, because ToXml
	/// writes a label only for values 0 to 2.
	/// </summary>
	public enum SERVICE_ACCESS_USAGE_T
	{
		ReadOnly,
		WriteOnly,
		ReadWrite
	} // public enum SERVICE_ACCESS_USAGE_T

	/// <summary>
	/// Member order must match the indices of EnumLabels.aSERVICE_ARGUMENT_DIRECTION_T, which ToXml
	/// uses for values 0 to 2.
	/// </summary>
	public enum SERVICE_ARGUMENT_DIRECTION_T
	{
		In,
		Out,
		InOut
	} // public enum SERVICE_ARGUMENT_DIRECTION_T

	public enum SERVICE_CATEGORY_T
	{
		Standard,
		Process
	} // public enum SERVICE_CATEGORY_T

} // namespace MELRELOR
