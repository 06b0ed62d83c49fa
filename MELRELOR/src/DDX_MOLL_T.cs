/*
 * Reads and writes two reference types that share the DDX_REF_T base as XML elements, over a
 * stream writer and a character scanner. Each ToXml reserves space, then writes a start tag with
 * the ID-REF attribute. It adds xsi:type only when the runtime type differs from the declared one.
 * Each FromXml reads attributes from the scanner's buffer m_aw at m_dwIdx, moving that index
 * forward past everything it accepts. It compares names as UTF-16 pairs packed into UInt32 values.
 * MO_CNT_ELEM_REF_T then reads an optional IS-OWNER child and repeated ACTIVE-BIT children,
 * pushing each child name on m_asTagStack while it reads.
 */
using System;
using System.Collections.Generic;

namespace MELRELOR
{
	public class MO_ACTION_MEMBER_T : DDX_REF_T
	{
		protected MO_ACTION_MEMBER_TYPE_T m_TYPE;
		public MO_ACTION_MEMBER_TYPE_T TYPE
		{ get { return m_TYPE; } set { m_TYPE = value; } }

		internal override void ToXml(XmlHelper.XmlStreamWriter sbXml,
						string sTag,
						string sType)
		{
			// Space reserved for every InternalAppend below, with eight characters allowed per
			// ID-REF character; for tag "ITEM" and ID-REF "abc" this is 9 + 8 + 39 + 18 + 12 = 86.
			int nLen = (5 + sTag.Length) + (8) + (5 + 10 + ((m_ID_REF != null) ? m_ID_REF.Length : 0) * 8) + (18) + (12);
			sbXml.Ensure((uint)nLen); // may extend string
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			// The xsi:type marker is written only when the caller declared another type, such as a
			// DDX_REF_T list slot holding this subtype.
			if (sType != "MO_ACTION-MEMBER-T")
				sbXml.InternalAppend(" xsi:type=\"MO_ACTION-MEMBER-T\"");
			sbXml.InternalAppend(" TYPE=\"");
			// Only values 0 to 2 have a label in the table; any other value leaves TYPE empty.
			if (m_TYPE >= 0 && ((int)m_TYPE) < 3)
				sbXml.Append(EnumLabels.aMO_ACTION_MEMBER_TYPE_T[(int)m_TYPE]);
			sbXml.InternalAppend('\"');
			sbXml.InternalAppend(" ID-REF=\"");
			sbXml.EncodeAppend(m_ID_REF);
			sbXml.InternalAppend('\"');
			sbXml.InternalAppend('/', '>', '\r', '\n');
		}

		internal unsafe static MO_ACTION_MEMBER_T FromXml(
				XmlHelper.XmlScanner s, out bool bScanEndTag)
		{
			MO_ACTION_MEMBER_T inst = new MO_ACTION_MEMBER_T();
			bool bHasTYPE = false;
			bool bHasID_REF = false;
			while (true)
			{
				s.SkipWhitespace();
				// Seven characters cover the longest test below, which reads "ID-REF=" at p[0] to
				// p[6].
				s.Ensure((uint)7); // max length of standard attribute
				char* p;
				s.m_sCurAttr = "TYPE";
				// The UInt16 test rejects most names cheaply; each UInt32 then holds two
				// characters with the first in the low 16 bits, and the OR of the differences is
				// zero only for an exact "TYPE=" with no space before '='.
				if (*(UInt16*)(p = s.m_aw + s.m_dwIdx) == 'T'
					&& ((*(UInt32*)p - ((UInt32)'T' | ((UInt32)'Y' << 16)))
						| (*(UInt32*)(p + 2) - ((UInt32)'P' | ((UInt32)'E' << 16)))
						| (UInt32)(p[4] - '=')) == 0)
				{
					// Moves past the five characters of "TYPE=" so GetAttrEnumValue starts at the
					// value.
					s.m_dwIdx += 5;
					if (bHasTYPE)
						throw new XmlHelper.XmlScanException(
							XmlHelper.Error.AttributeAlreadyDefined, "TYPE");
					inst.m_TYPE = (MO_ACTION_MEMBER_TYPE_T)s.GetAttrEnumValue(
						EnumLabels.aMO_ACTION_MEMBER_TYPE_T); bHasTYPE = true;
				}
				else
				{
					s.m_sCurAttr = "ID-REF";
					if (*(UInt16*)(p = s.m_aw + s.m_dwIdx) == 'I'
						&& ((*(UInt32*)p - ((UInt32)'I' | ((UInt32)'D' << 16)))
							| (*(UInt32*)(p + 2) - ((UInt32)'-' | ((UInt32)'R' << 16)))
							| (*(UInt32*)(p + 4) - ((UInt32)'E' | ((UInt32)'F' << 16)))
							| (UInt32)(p[6] - '=')) == 0)
					{
						s.m_dwIdx += 7;
						if (bHasID_REF)
							throw new XmlHelper.XmlScanException(
								XmlHelper.Error.AttributeAlreadyDefined, "ID-REF");
						inst.m_ID_REF = s.GetAttrString(); bHasID_REF = true;
					}
					else
					{
						// A '>' or "/>" ends the start tag; any other name goes through
						// SkipAttribute and the loop tries again.
						if (*p == '>' || (*p == '/' && p[1] == '>'))
							break;
						// encountered unknown attribute! skip it.
						s.SkipAttribute();
					}
				}
			}
			s.m_sCurAttr = null;
			// Both attributes are required; a start tag that ends without either one throws.
			if (!(bHasTYPE && bHasID_REF))
				throw new XmlHelper.XmlScanException(
					XmlHelper.Error.MissingAttributeInClass, "MO_ACTION-MEMBER-T");
			// After '>' content follows and bScanEndTag stays true; otherwise bCloseTag supplies
			// the value, which the ACTIVE-BIT loop checks as bScanEnd before looking for a closing
			// tag.
			bScanEndTag = true;
			if (*(s.m_aw + s.m_dwIdx) == '>') s.m_dwIdx++;
			else bScanEndTag = s.bCloseTag();
			s.SkipWhitespace();
			return inst;
		}
	};
	public class MO_CNT_ELEM_REF_T : DDX_REF_T
	{
		protected bool m_IS_OWNER = false;
		/// <summary>
		/// Tells ToXml whether to write IS-OWNER at all; the IS_OWNER setter raises it, so a stored
		/// false is still written.
		/// </summary>
		protected bool m_IS_OWNERSpecified = false;
		/// <summary>
		/// Stays null until an element is added; ToXml writes nothing for null, and FromXml creates
		/// the list only when it meets the first ACTIVE-BIT.
		/// </summary>
		protected List<DDX_REF_T> m_ACTIVE_BIT = null;
		public bool IS_OWNER
		{
			get { return m_IS_OWNER; }
			set { m_IS_OWNER = value; m_IS_OWNERSpecified = true; }
		}
		public bool IS_OWNERSpecified
		{ get { return m_IS_OWNERSpecified; } set { m_IS_OWNERSpecified = value; } }
		public List<DDX_REF_T> ACTIVE_BIT
		{ get { return m_ACTIVE_BIT; } set { m_ACTIVE_BIT = value; } }

		internal override void ToXml(XmlHelper.XmlStreamWriter sbXml,
						string sTag,
						string sType)
		{
			int nLen = (5 + sTag.Length) + (10 + ((m_ID_REF != null) ? m_ID_REF.Length : 0) * 8) + (17) + (12);
			sbXml.Ensure((uint)nLen); // may extend string
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			if (sType != "MO_CNT-ELEM-REF_T")
				sbXml.InternalAppend(" xsi:type=\"MO_CNT-ELEM-REF_T\"");
			sbXml.InternalAppend(" ID-REF=\"");
			sbXml.EncodeAppend(m_ID_REF);
			sbXml.InternalAppend('\"');
			// Unlike MO_ACTION_MEMBER_T, the tag stays open for children and is always closed
			// below.
			sbXml.InternalAppend('>', '\r', '\n');
			if (m_IS_OWNERSpecified)
			{
				sbXml.Append("<IS-OWNER>");
				if (m_IS_OWNER)
					sbXml.Append("true");
				else
					sbXml.Append("false");
				sbXml.Append("</IS-OWNER>\r\n");
			}
			if (m_ACTIVE_BIT != null)
				foreach (DDX_REF_T inst in m_ACTIVE_BIT)
					if (inst != null) inst.ToXml(sbXml, "ACTIVE-BIT", "DDX_REF_T");
			// Five extra characters cover "</", '>' and "\r\n" around the tag name.
			sbXml.Ensure((uint)(5 + sTag.Length)); // min guaranteed
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}

		internal unsafe static MO_CNT_ELEM_REF_T FromXml(
				XmlHelper.XmlScanner s, out bool bScanEndTag)
		{
			MO_CNT_ELEM_REF_T inst = new MO_CNT_ELEM_REF_T();
			bool bHasID_REF = false;
			while (true)
			{
				s.SkipWhitespace();
				s.Ensure((uint)7); // max length of standard attribute
				char* p;
				s.m_sCurAttr = "ID-REF";
				if (*(UInt16*)(p = s.m_aw + s.m_dwIdx) == 'I'
					&& ((*(UInt32*)p - ((UInt32)'I' | ((UInt32)'D' << 16)))
						| (*(UInt32*)(p + 2) - ((UInt32)'-' | ((UInt32)'R' << 16)))
						| (*(UInt32*)(p + 4) - ((UInt32)'E' | ((UInt32)'F' << 16)))
						| (UInt32)(p[6] - '=')) == 0)
				{
					s.m_dwIdx += 7;
					if (bHasID_REF)
						throw new XmlHelper.XmlScanException(
							XmlHelper.Error.AttributeAlreadyDefined, "ID-REF");
					inst.m_ID_REF = s.GetAttrString(); bHasID_REF = true;
				}
				else
				{
					if (*p == '>' || (*p == '/' && p[1] == '>'))
						break;
					// encountered unknown attribute! skip it.
					s.SkipAttribute();
				}
			}
			s.m_sCurAttr = null;
			if (!bHasID_REF)
				throw new XmlHelper.XmlScanException(
					XmlHelper.Error.MissingAttributeInClass, "MO_CNT-ELEM-REF_T");
			bScanEndTag = true;
			if (*(s.m_aw + s.m_dwIdx) == '>') s.m_dwIdx++;
			else bScanEndTag = s.bCloseTag();
			s.SkipWhitespace();
			// Children are read only when the start tag ended with '>'.
			if (bScanEndTag)
			{
				char* p;
				// The child name is pushed on the tag stack while it is read and popped right
				// after.
				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "IS-OWNER";
				s.Ensure((uint)10); // max length of standard tag
				// Matches "<IS-OWNER", whose name ends at offset 9, which must also pass
				// bIsEndOfName(9); IS-OWNER is optional, read at most once and only before any
				// ACTIVE-BIT.
				if (*(p = s.m_aw + s.m_dwIdx) == '<' && p[1] == 'I'
					&& ((*(UInt32*)(p + 1) - ((UInt32)'I' | ((UInt32)'S' << 16)))
						| (*(UInt32*)(p + 3) - ((UInt32)'-' | ((UInt32)'O' << 16)))
						| (*(UInt32*)(p + 5) - ((UInt32)'W' | ((UInt32)'N' << 16)))
						| (*(UInt32*)(p + 7) - ((UInt32)'E' | ((UInt32)'R' << 16)))) == 0
					&& s.bIsEndOfName(9))
				{
					s.m_dwIdx += 9; s.SkipAttributes();
					inst.m_IS_OWNER = s.GetBoolean();

					inst.m_IS_OWNERSpecified = true;
					s.Ensure((uint)11);
					p = s.m_aw + s.m_dwIdx;
					// Anything other than "</IS-OWNER" goes to SkipUnknownElements before the ten
					// characters of that closing tag are stepped over.
					if (((*(UInt32*)p - ((UInt32)'<' | ((UInt32)'/' << 16)))
						| (*(UInt32*)(p + 2) - ((UInt32)'I' | ((UInt32)'S' << 16)))
						| (*(UInt32*)(p + 4) - ((UInt32)'-' | ((UInt32)'O' << 16)))
						| (*(UInt32*)(p + 6) - ((UInt32)'W' | ((UInt32)'N' << 16)))
						| (*(UInt32*)(p + 8) - ((UInt32)'E' | ((UInt32)'R' << 16)))) != 0)
					{
						s.SkipUnknownElements("IS-OWNER");
					}
					s.m_dwIdx += 10;
					if (*(s.m_aw + s.m_dwIdx) == '>') s.m_dwIdx++;
					else s.CloseTag();
					s.SkipWhitespace();
				}
				s.m_nTOS--;
				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "ACTIVE-BIT";
				while (true)
				{
					s.Ensure((uint)12); // max length of standard tag
					// The loop ends at the first element that is not named exactly ACTIVE-BIT, so
					// all ACTIVE-BIT children must be adjacent.
					if (*(p = s.m_aw + s.m_dwIdx) != '<' || p[1] != 'A' ||
						((*(UInt32*)(p + 1) - ((UInt32)'A' | ((UInt32)'C' << 16)))
						| (*(UInt32*)(p + 3) - ((UInt32)'T' | ((UInt32)'I' << 16)))
						| (*(UInt32*)(p + 5) - ((UInt32)'V' | ((UInt32)'E' << 16)))
						| (*(UInt32*)(p + 7) - ((UInt32)'-' | ((UInt32)'B' << 16)))
						| (*(UInt32*)(p + 9) - ((UInt32)'I' | ((UInt32)'T' << 16)))) != 0
						|| !s.bIsEndOfName(11))
						break; // not tag for ACTIVE-BIT.  break out of loop
					// Moves past "<ACTIVE-BIT" (11 characters) so GetXmlType and the chosen
					// FromXml see its attributes.
					s.m_dwIdx += 11;
					if (inst.m_ACTIVE_BIT == null)
						inst.m_ACTIVE_BIT = new List<DDX_REF_T>();
					bool bScanEnd = true;
					// Picks the reader from the xsi:type name, defaulting to DDX_REF_T; a name
					// with no branch below adds nothing, but the closing tag is still checked.
					string sXType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					if (sXType == "DDX_REF_T")
						inst.m_ACTIVE_BIT.Add(DDX_REF_T.FromXml(s, out bScanEnd));
					else if (sXType == "MO_CT_T")
						inst.m_ACTIVE_BIT.Add((DDX_REF_T)MO_CT_T.FromXml(s, out bScanEnd));
					else if (sXType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
						inst.m_ACTIVE_BIT.Add((DDX_REF_T)MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEnd));
					else if (sXType == "MO_ACTION-MEMBER-T")
						inst.m_ACTIVE_BIT.Add((DDX_REF_T)MO_ACTION_MEMBER_T.FromXml(s, out bScanEnd));
					else if (sXType == "MO_CNT-ELEM-REF_T")
						inst.m_ACTIVE_BIT.Add((DDX_REF_T)MO_CNT_ELEM_REF_T.FromXml(s, out bScanEnd));
					else if (sXType == "MO_IF-ELEM-REF_T")
						inst.m_ACTIVE_BIT.Add((DDX_REF_T)MO_IF_ELEM_REF_T.FromXml(s, out bScanEnd));
					else if (sXType == "MO_CIP-CONFIGURATION_T")
						inst.m_ACTIVE_BIT.Add((DDX_REF_T)MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEnd));
					else if (sXType == "MO_CONFIGURATION-BASE-VALUE_T")
						inst.m_ACTIVE_BIT.Add((DDX_REF_T)MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEnd));
					else if (sXType == "MO_CONFIGURATION-VALUE_T")
						inst.m_ACTIVE_BIT.Add((DDX_REF_T)MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEnd));
					else if (sXType == "MO_CONTAINER-SPECIFIC-VALUE_T")
						inst.m_ACTIVE_BIT.Add((DDX_REF_T)MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEnd));
					else if (sXType == "MO_DATA-VARIANT-CONFIG_T")
						inst.m_ACTIVE_BIT.Add((DDX_REF_T)MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEnd));
					else if (sXType == "MO_DATA-VARIANT_T")
						inst.m_ACTIVE_BIT.Add((DDX_REF_T)MO_DATA_VARIANT_T.FromXml(s, out bScanEnd));
					else if (sXType == "MO_CRITERION-VALUE_T")
						inst.m_ACTIVE_BIT.Add((DDX_REF_T)MO_CRITERION_VALUE_T.FromXml(s, out bScanEnd));
					else if (sXType == "MO_ENUM-TYPE-REF_T")
						inst.m_ACTIVE_BIT.Add((DDX_REF_T)MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEnd));
					else if (sXType == "CONNECTION-POINT-REF_T")
						inst.m_ACTIVE_BIT.Add((DDX_REF_T)CONNECTION_POINT_REF_T.FromXml(s, out bScanEnd));
					else if (sXType == "RASTER-SETUP_T")
						inst.m_ACTIVE_BIT.Add((DDX_REF_T)RASTER_SETUP_T.FromXml(s, out bScanEnd));
					// Only elements that opened with '>' have an "</ACTIVE-BIT>" to consume; the
					// 13 reserved characters cover all of it.
					if (bScanEnd)
					{
						s.Ensure((uint)13); // min guaranteed
						p = s.m_aw + s.m_dwIdx;
						if (((*(UInt32*)p - ((UInt32)'<' | ((UInt32)'/' << 16)))
							| (*(UInt32*)(p + 2) - ((UInt32)'A' | ((UInt32)'C' << 16)))
							| (*(UInt32*)(p + 4) - ((UInt32)'T' | ((UInt32)'I' << 16)))
							| (*(UInt32*)(p + 6) - ((UInt32)'V' | ((UInt32)'E' << 16)))
							| (*(UInt32*)(p + 8) - ((UInt32)'-' | ((UInt32)'B' << 16)))
							| (*(UInt32*)(p + 10) - ((UInt32)'I' | ((UInt32)'T' << 16)))) != 0)
						{
							s.SkipUnknownElements("ACTIVE-BIT");
						}
						// Steps over the twelve characters of "</ACTIVE-BIT"; the final '>' is
						// then taken directly or by CloseTag.
						s.m_dwIdx += 12;
						if (*(s.m_aw + s.m_dwIdx) == '>')
							s.m_dwIdx++;
						else s.CloseTag();
						s.SkipWhitespace();
					}
					else s.SkipWhitespace();
				}
				// trim list of ACTIVE-BIT instances:
				if (inst.m_ACTIVE_BIT != null)
					inst.m_ACTIVE_BIT.TrimExcess();
				// Pops "ACTIVE-BIT", returning the tag stack to its depth before the children.
				s.m_nTOS--;
			}
			return inst;
		}
	};
} // namespace 
