/*
 * Writes one predefined consistency group entity as XML and reads it back with a character-level
 * scanner. ToXml emits an opening tag with the DDID, DDVID, UUID and ID attributes, then the child
 * elements in a fixed order, then the closing tag. Nested objects write themselves through their
 * own ToXml. FromXml follows the same order: it accepts the attributes in any order, then reads
 * the children strictly in sequence. It moves the shared cursor and tag stack of the XmlScanner,
 * and each child's FromXml reports through an out flag whether an end tag is still left to
 * consume. FromXml requires ID, SHORT-NAME, STA, VER and REV; every other part is optional.
 */
using System;
using System.Collections.Generic;
using XmlHelper;
namespace MELRELOR
{
	/// <summary>
	/// Entity that holds the predefined consistency group fields inherited from MO_ENTITY_T. Its
	/// two methods mirror each other: the child order in ToXml is the order FromXml expects.
	/// </summary>
	public class MO_PREDEF_CONSISTENCY_GROUP_T : MO_ENTITY_T
	{
		/// <summary>
		/// Appends this object as an element named sTag. sType is the type name the caller expects;
		/// when it differs from this class's XML type name, the xsi:type attribute is written so a
		/// reader can dispatch to this class.
		/// </summary>
		internal override void ToXml(XmlStreamWriter sbXml, string sTag, string sType)
		{
			int nNeeded;

			// Reserves room for the opening tag before the InternalAppend calls. The fixed parts
			// add up to 137. UUID and ID are budgeted at 8 slots per character because they pass
			// through EncodeAppend. Example: sTag "CT", no UUID and a 4-character ID give 137 + 2
			// + 0 + 32 = 171.
			nNeeded = 5 + sTag.Length + 8 + 30 + 9 + 30 + 8 + ((m_UUID != null) ? (m_UUID.Length * 8) : (0)) + 6 + ((m_ID != null) ? (m_ID.Length * 8) : (0)) + 29 + 12;
			sbXml.Ensure(unchecked((uint)(nNeeded)));
			// The opening tag starts with '<' (char 60).
			sbXml.InternalAppend((char)(60));
			sbXml.InternalAppend(sTag);
			// The comparison is against the hyphenated XML type name, not the C# class name. A
			// caller that passes exactly that name gets no xsi:type attribute.
			if (sType != "MO_PREDEF-CONSISTENCY-GROUP_T") sbXml.InternalAppend(" xsi:type=\"MO_PREDEF-CONSISTENCY-GROUP_T\"");
			// DDID and DDVID are written only when their Specified flags are set. FromXml sets
			// those flags only when it reads the attribute, so an absent attribute stays absent
			// after a round trip.
			if (m_DDIDSpecified)
			{
				sbXml.InternalAppend(" DDID=\"");
				sbXml.InternalAppend(m_DDID);
				sbXml.InternalAppend((char)(34));
			}
			if (m_DDVIDSpecified)
			{
				sbXml.InternalAppend(" DDVID=\"");
				sbXml.InternalAppend(m_DDVID);
				sbXml.InternalAppend((char)(34));
			}
			// UUID is optional and is skipped when null. ID is written unconditionally because
			// FromXml rejects an element without it.
			if (m_UUID != null)
			{
				sbXml.InternalAppend(" UUID=\"");
				sbXml.EncodeAppend(m_UUID);
				sbXml.InternalAppend((char)(34));
			}
			sbXml.InternalAppend(" ID=\"");
			sbXml.EncodeAppend(m_ID);
			sbXml.InternalAppend((char)(34));
			// Closes the opening tag with '>' followed by CR LF, so each child element starts on
			// its own line.
			sbXml.InternalAppend((char)(62), (char)(13), (char)(10));
			if (m_SHORT_NAME != null)
			{
				m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
			}
			// Repeated children are written in list order. Null entries inside a list are skipped
			// rather than written as empty elements.
			if (m_LONG_NAME != null)
			{
				foreach (LONG_NAME elt in m_LONG_NAME)
				{
					if (elt != null) elt.ToXml(sbXml, "LONG-NAME");
				}
			}
			if (m_DESC != null)
			{
				foreach (DESC elt in m_DESC)
				{
					if (elt != null) elt.ToXml(sbXml, "DESC");
				}
			}
			// STA, CBY, UBY and PRE_STA pass "DDX_REF_T" as the expected type. A value of a
			// derived type therefore adds its own xsi:type, which FromXml reads back through
			// GetXmlType.
			if (m_STA != null)
			{
				m_STA.ToXml(sbXml, "STA", "DDX_REF_T");
			}
			// VER and REV are plain ints with no null state, so they are always emitted. This
			// matches FromXml, which treats both as required.
			sbXml.Append("<VER>");
			sbXml.Append(m_VER);
			sbXml.Append("</VER>\r\n");
			sbXml.Append("<REV>");
			sbXml.Append(m_REV);
			sbXml.Append("</REV>\r\n");
			if (m_CBY != null)
			{
				m_CBY.ToXml(sbXml, "CBY", "DDX_REF_T");
			}
			if (m_CTM != null)
			{
				// CTM and UTM are free text and are encoded on output. A null value omits the
				// element entirely.
				sbXml.Append("<CTM>");
				sbXml.EncodeAppend(m_CTM);
				sbXml.Append("</CTM>\r\n");
			}
			if (m_UBY != null)
			{
				m_UBY.ToXml(sbXml, "UBY", "DDX_REF_T");
			}
			if (m_UTM != null)
			{
				sbXml.Append("<UTM>");
				sbXml.EncodeAppend(m_UTM);
				sbXml.Append("</UTM>\r\n");
			}
			if (m_PRE_STA != null)
			{
				m_PRE_STA.ToXml(sbXml, "PRE_STA", "DDX_REF_T");
			}
			if (m_REM != null)
			{
				foreach (DDX_ML_STRING_T elt in m_REM)
				{
					if (elt != null) elt.ToXml(sbXml, "REM");
				}
			}
			if (m_ASAM_SDGS != null)
			{
				m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
			}
			if (m_CT != null)
			{
				foreach (MO_CT_T elt in m_CT)
				{
					if (elt != null) elt.ToXml(sbXml, "CT", "MO_CT_T");
				}
			}
			// The closing tag needs '<', '/', the tag name, '>', CR and LF, which is 5 characters
			// plus the tag length. For "CT" that is 7.
			sbXml.Ensure(unchecked((uint)(5 + sTag.Length)));
			sbXml.InternalAppend((char)(60), (char)(47));
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend((char)(62), (char)(13), (char)(10));
		}
		/// <summary>
		/// Builds an instance from the scanner, positioned just after the element name. On return,
		/// bScanEndTag tells the caller whether the element had content and an end tag that the
		/// caller must still match.
		/// </summary>
		internal unsafe static new MO_PREDEF_CONSISTENCY_GROUP_T FromXml(XmlScanner s, out bool bScanEndTag)
		{
			MO_PREDEF_CONSISTENCY_GROUP_T anInstance = new MO_PREDEF_CONSISTENCY_GROUP_T();
			// Per-attribute flags. They reject a repeated attribute and let the missing-ID check
			// run after the loop.
			bool bDDIDSeen = default(bool);
			bool bDDVIDSeen = default(bool);
			bool bUUIDSeen = default(bool);
			bool bIDSeen = default(bool);

			for (;;)
			{
				// Each pass starts at the next attribute. Ensure(6) buffers enough characters for
				// the widest comparison below, a 32-bit read at cursor+4 that spans two 16-bit
				// elements up to cursor+5.
				s.SkipWhitespace();
				s.Ensure(6);
				// m_sCurAttr records which attribute is being tried. It is reset to null once the
				// attribute list ends.
				s.m_sCurAttr = "DDID";
				// A single-character test rejects most non-matches cheaply. The packed 32-bit and
				// 16-bit reads are then compared by subtraction and ORed together, so the whole
				// match is one test for zero: any differing character leaves a nonzero bit.
				if ((((s.m_aw[s.m_dwIdx] == 68) && (((*(UInt32*)(s.m_aw + s.m_dwIdx)) - 4456516) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 2))) - 4456521) | ((*(UInt16*)(s.m_aw + (s.m_dwIdx + 4))) - 61)) == 0)))
				{
					s.m_dwIdx += 5;
					if (bDDIDSeen) throw new XmlScanException(Error.AttributeAlreadyDefined, "DDID");
					// Parses the value as an unsigned 64-bit number. The Specified flag is what
					// ToXml checks later to decide whether to write DDID.
					anInstance.m_DDID = s.GetAttrUInt64();
					anInstance.m_DDIDSpecified = true;
					bDDIDSeen = true;
				}
				else
				{
					s.m_sCurAttr = "DDVID";
					if ((((s.m_aw[s.m_dwIdx] == 68) && (((*(UInt32*)(s.m_aw + s.m_dwIdx)) - 4456516) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 2))) - 4784214) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 4))) - 3997764)) == 0)))
					{
						s.m_dwIdx += 6;
						if (bDDVIDSeen) throw new XmlScanException(Error.AttributeAlreadyDefined, "DDVID");
						anInstance.m_DDVID = s.GetAttrUInt64();
						anInstance.m_DDVIDSpecified = true;
						bDDVIDSeen = true;
					}
					else
					{
						s.m_sCurAttr = "UUID";
						if ((((s.m_aw[s.m_dwIdx] == 85) && (((*(UInt32*)(s.m_aw + s.m_dwIdx)) - 5570645) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 2))) - 4456521) | ((*(UInt16*)(s.m_aw + (s.m_dwIdx + 4))) - 61)) == 0)))
						{
							s.m_dwIdx += 5;
							if (bUUIDSeen) throw new XmlScanException(Error.AttributeAlreadyDefined, "UUID");
							// UUID and ID keep their raw attribute strings; only ToXml encodes
							// them.
							anInstance.m_UUID = s.GetAttrString();
							bUUIDSeen = true;
						}
						else
						{
							s.m_sCurAttr = "ID";
							// ID is short enough that a direct 32-bit equality plus one character
							// check replaces the OR-of-differences pattern.
							if ((((*(UInt32*)(s.m_aw + s.m_dwIdx)) == 4456521) && ((s.m_aw[s.m_dwIdx + 2] - 61) == 0)))
							{
								s.m_dwIdx += 3;
								if (bIDSeen) throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
								anInstance.m_ID = s.GetAttrString();
								bIDSeen = true;
							}
							else
							{
								// The attribute list ends at '>' or at '/' followed by '>'. Any
								// other unrecognised attribute is skipped, so extra attributes are
								// tolerated.
								if (((s.m_aw[s.m_dwIdx] == 62) || ((s.m_aw[s.m_dwIdx] == 47) && (s.m_aw[s.m_dwIdx + 1] == 62)))) break;
								s.SkipAttribute();
							}
						}
					}
				}
			}
			s.m_sCurAttr = null;
			// ID is the only required attribute. Its absence fails the whole element, reported
			// under the XML type name.
			if (!(bIDSeen))
				throw new XmlScanException(Error.MissingAttributeInClass, "MO_PREDEF-CONSISTENCY-GROUP_T");
			// A '>' means content follows, so the children must be parsed and the caller must
			// consume an end tag. Otherwise bCloseTag decides, and when it returns false no
			// children are read at all.
			bScanEndTag = true;
			if (((s.m_aw[s.m_dwIdx] == 62)))
			{
				s.m_dwIdx += 1;
			}
			else
			{
				bScanEndTag = s.bCloseTag();
			}
			s.SkipWhitespace();
			if (bScanEndTag)
			{
				// Each child slot pushes its expected name onto the scanner's tag stack and pops
				// it afterwards. The -= 1 / += 1 pairs between slots replace the top entry, so
				// this method adds only one level of depth.
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
				// Ensure(12) covers '<', the ten characters of SHORT-NAME and the one character
				// that bIsEndOfName(11) inspects. That check stops a longer tag name that shares
				// the prefix from matching.
				s.Ensure(12);
				if ((((s.m_aw[s.m_dwIdx] == 60) && (((s.m_aw[s.m_dwIdx + 1] == 83) && (((*(UInt32*)(s.m_aw + (s.m_dwIdx + 1))) - 4718675) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 3))) - 5374031) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 5))) - 2949204) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 7))) - 4259918) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 9))) - 4522061)) == 0)) && s.bIsEndOfName(11))))
				{
					s.m_dwIdx += 11;
					bool bChildEndTag = default(bool);
					// The child reads its own attributes and content and reports through
					// bChildEndTag whether it still has an end tag pending.
					anInstance.m_SHORT_NAME = SHORT_NAME.FromXml(s, out bChildEndTag);
					if (bChildEndTag)
					{
						s.Ensure(13);
						// Checks for "</" followed by the name. If anything else is at the cursor,
						// SkipUnknownElements skips it, letting unknown trailing content inside
						// the child be ignored.
						if (((((*(UInt32*)(s.m_aw + s.m_dwIdx)) - 3080252) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 2))) - 4718675) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 4))) - 5374031) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 6))) - 2949204) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 8))) - 4259918) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 10))) - 4522061)) != 0))
						{
							s.SkipUnknownElements("SHORT-NAME");
						}
						// Steps over "</" and the ten-character name. A following '>' is consumed
						// directly; otherwise CloseTag handles the rest of the end tag.
						s.m_dwIdx += 12;
						if (((s.m_aw[s.m_dwIdx] == 62)))
						{
							s.m_dwIdx += 1;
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
				else
				{
					// SHORT-NAME must be the first child. Anything else at this position,
					// including another known element, is reported as its absence.
					throw new XmlScanException(Error.ElementNotOptional, "SHORT-NAME");
				}
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
				// Collects consecutive LONG-NAME elements until the first non-matching tag. The
				// list is created only on the first match, so null means none were present, which
				// is the same state ToXml tests.
				for (;;)
				{
					s.Ensure(11);
					if ((((s.m_aw[s.m_dwIdx] == 60) && (((s.m_aw[s.m_dwIdx + 1] == 76) && (((*(UInt32*)(s.m_aw + (s.m_dwIdx + 1))) - 5177420) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 3))) - 4653134) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 5))) - 5111853) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 7))) - 5046337) | ((s.m_aw[s.m_dwIdx + 9]) - 69)) == 0)) && s.bIsEndOfName(10))))
					{
						s.m_dwIdx += 10;
						if (anInstance.m_LONG_NAME == null)
							anInstance.m_LONG_NAME = new List<LONG_NAME>();
						bool bChildEndTag = default(bool);
						anInstance.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bChildEndTag));
						if (bChildEndTag)
						{
							s.Ensure(12);
							if (((((*(UInt32*)(s.m_aw + s.m_dwIdx)) - 3080252) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 2))) - 5177420) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 4))) - 4653134) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 6))) - 5111853) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 8))) - 5046337) | ((s.m_aw[s.m_dwIdx + 10]) - 69)) != 0))
							{
								s.SkipUnknownElements("LONG-NAME");
							}
							s.m_dwIdx += 11;
							if (((s.m_aw[s.m_dwIdx] == 62)))
							{
								s.m_dwIdx += 1;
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
					else
					{
						break;
					}
				}
				// Releases spare list capacity once no more items will be added.
				if (anInstance.m_LONG_NAME != null)
					anInstance.m_LONG_NAME.TrimExcess();
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "DESC";
				for (;;)
				{
					s.Ensure(6);
					// DESC uses the same repeat-until-mismatch pattern as LONG-NAME, with a
					// shorter name and a smaller Ensure.
					if ((((s.m_aw[s.m_dwIdx] == 60) && (((s.m_aw[s.m_dwIdx + 1] == 68) && (((*(UInt32*)(s.m_aw + (s.m_dwIdx + 1))) - 4522052) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 3))) - 4390995)) == 0)) && s.bIsEndOfName(5))))
					{
						s.m_dwIdx += 5;
						if (anInstance.m_DESC == null)
							anInstance.m_DESC = new List<DESC>();
						bool bChildEndTag = default(bool);
						anInstance.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bChildEndTag));
						if (bChildEndTag)
						{
							s.Ensure(7);
							if (((((*(UInt32*)(s.m_aw + s.m_dwIdx)) - 3080252) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 2))) - 4522052) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 4))) - 4390995)) != 0))
							{
								s.SkipUnknownElements("DESC");
							}
							s.m_dwIdx += 6;
							if (((s.m_aw[s.m_dwIdx] == 62)))
							{
								s.m_dwIdx += 1;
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
					else
					{
						break;
					}
				}
				if (anInstance.m_DESC != null)
					anInstance.m_DESC.TrimExcess();
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "STA";
				s.Ensure(5);
				if ((((s.m_aw[s.m_dwIdx] == 60) && (((s.m_aw[s.m_dwIdx + 1] == 83) && (((*(UInt32*)(s.m_aw + (s.m_dwIdx + 1))) - 5505107) | ((s.m_aw[s.m_dwIdx + 3]) - 65)) == 0)) && s.bIsEndOfName(4))))
				{
					s.m_dwIdx += 4;
					// Starts as true so that, if the type name matches none of the branches below,
					// m_STA stays null and the end tag is still consumed.
					bool bChildEndTag = true;
					string sType;
					// Reads the xsi:type attribute, falling back to DDX_REF_T, against the type
					// list for DDX_REF_T. The branches then construct the matching subclass.
					sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					if (sType == "DDX_REF_T")
					{
						anInstance.m_STA = DDX_REF_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_CT_T")
					{
						anInstance.m_STA = MO_CT_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
					{
						anInstance.m_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_ACTION-MEMBER-T")
					{
						anInstance.m_STA = MO_ACTION_MEMBER_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_CNT-ELEM-REF_T")
					{
						anInstance.m_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_CIP-CONFIGURATION_T")
					{
						anInstance.m_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
					{
						anInstance.m_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_DATA-VARIANT-CONFIG_T")
					{
						anInstance.m_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_DATA-VARIANT_T")
					{
						anInstance.m_STA = MO_DATA_VARIANT_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_CRITERION-VALUE_T")
					{
						anInstance.m_STA = MO_CRITERION_VALUE_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_ENUM-TYPE-REF_T")
					{
						anInstance.m_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "CONNECTION-POINT-REF_T")
					{
						anInstance.m_STA = CONNECTION_POINT_REF_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "RASTER-SETUP_T")
					{
						anInstance.m_STA = RASTER_SETUP_T.FromXml(s, out bChildEndTag);
					}
					if (bChildEndTag)
					{
						s.Ensure(6);
						if (((((*(UInt32*)(s.m_aw + s.m_dwIdx)) - 3080252) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 2))) - 5505107) | ((s.m_aw[s.m_dwIdx + 4]) - 65)) != 0))
						{
							s.SkipUnknownElements("STA");
						}
						s.m_dwIdx += 5;
						if (((s.m_aw[s.m_dwIdx] == 62)))
						{
							s.m_dwIdx += 1;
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
				else
				{
					// STA is required, unlike CBY, UBY and PRE_STA, which use the same dispatch
					// but are silently skipped when absent.
					throw new XmlScanException(Error.ElementNotOptional, "STA");
				}
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "VER";
				s.Ensure(5);
				if ((((s.m_aw[s.m_dwIdx] == 60) && (((s.m_aw[s.m_dwIdx + 1] == 86) && (((*(UInt32*)(s.m_aw + (s.m_dwIdx + 1))) - 4522070) | ((s.m_aw[s.m_dwIdx + 3]) - 82)) == 0)) && s.bIsEndOfName(4))))
				{
					s.m_dwIdx += 4;
					// Attributes on VER are ignored. The element text is parsed as an Int32, and
					// the cursor then sits where the end tag is expected.
					s.SkipAttributes();
					anInstance.m_VER = s.GetInt32();
					s.Ensure(6);
					if (((((*(UInt32*)(s.m_aw + s.m_dwIdx)) - 3080252) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 2))) - 4522070) | ((s.m_aw[s.m_dwIdx + 4]) - 82)) != 0))
					{
						s.SkipUnknownElements("VER");
					}
					s.m_dwIdx += 5;
					if (((s.m_aw[s.m_dwIdx] == 62)))
					{
						s.m_dwIdx += 1;
					}
					else
					{
						s.CloseTag();
					}
					s.SkipWhitespace();
				}
				else
				{
					// VER and REV are both required and must appear in that order right after STA.
					throw new XmlScanException(Error.ElementNotOptional, "VER");
				}
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "REV";
				s.Ensure(5);
				if ((((s.m_aw[s.m_dwIdx] == 60) && (((s.m_aw[s.m_dwIdx + 1] == 82) && (((*(UInt32*)(s.m_aw + (s.m_dwIdx + 1))) - 4522066) | ((s.m_aw[s.m_dwIdx + 3]) - 86)) == 0)) && s.bIsEndOfName(4))))
				{
					s.m_dwIdx += 4;
					s.SkipAttributes();
					anInstance.m_REV = s.GetInt32();
					s.Ensure(6);
					if (((((*(UInt32*)(s.m_aw + s.m_dwIdx)) - 3080252) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 2))) - 4522066) | ((s.m_aw[s.m_dwIdx + 4]) - 86)) != 0))
					{
						s.SkipUnknownElements("REV");
					}
					s.m_dwIdx += 5;
					if (((s.m_aw[s.m_dwIdx] == 62)))
					{
						s.m_dwIdx += 1;
					}
					else
					{
						s.CloseTag();
					}
					s.SkipWhitespace();
				}
				else
				{
					throw new XmlScanException(Error.ElementNotOptional, "REV");
				}
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "CBY";
				s.Ensure(5);
				// CBY is optional: a mismatch simply falls through to the next slot without an
				// error.
				if ((((s.m_aw[s.m_dwIdx] == 60) && (((s.m_aw[s.m_dwIdx + 1] == 67) && (((*(UInt32*)(s.m_aw + (s.m_dwIdx + 1))) - 4325443) | ((s.m_aw[s.m_dwIdx + 3]) - 89)) == 0)) && s.bIsEndOfName(4))))
				{
					s.m_dwIdx += 4;
					bool bChildEndTag = true;
					string sType;
					sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					if (sType == "DDX_REF_T")
					{
						anInstance.m_CBY = DDX_REF_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_CT_T")
					{
						anInstance.m_CBY = MO_CT_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
					{
						anInstance.m_CBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_ACTION-MEMBER-T")
					{
						anInstance.m_CBY = MO_ACTION_MEMBER_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_CNT-ELEM-REF_T")
					{
						anInstance.m_CBY = MO_CNT_ELEM_REF_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_CIP-CONFIGURATION_T")
					{
						anInstance.m_CBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
					{
						anInstance.m_CBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_DATA-VARIANT-CONFIG_T")
					{
						anInstance.m_CBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_DATA-VARIANT_T")
					{
						anInstance.m_CBY = MO_DATA_VARIANT_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_CRITERION-VALUE_T")
					{
						anInstance.m_CBY = MO_CRITERION_VALUE_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_ENUM-TYPE-REF_T")
					{
						anInstance.m_CBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "CONNECTION-POINT-REF_T")
					{
						anInstance.m_CBY = CONNECTION_POINT_REF_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "RASTER-SETUP_T")
					{
						anInstance.m_CBY = RASTER_SETUP_T.FromXml(s, out bChildEndTag);
					}
					if (bChildEndTag)
					{
						s.Ensure(6);
						if (((((*(UInt32*)(s.m_aw + s.m_dwIdx)) - 3080252) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 2))) - 4325443) | ((s.m_aw[s.m_dwIdx + 4]) - 89)) != 0))
						{
							s.SkipUnknownElements("CBY");
						}
						s.m_dwIdx += 5;
						if (((s.m_aw[s.m_dwIdx] == 62)))
						{
							s.m_dwIdx += 1;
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
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "CTM";
				s.Ensure(5);
				if ((((s.m_aw[s.m_dwIdx] == 60) && (((s.m_aw[s.m_dwIdx + 1] == 67) && (((*(UInt32*)(s.m_aw + (s.m_dwIdx + 1))) - 5505091) | ((s.m_aw[s.m_dwIdx + 3]) - 77)) == 0)) && s.bIsEndOfName(4))))
				{
					s.m_dwIdx += 4;
					s.SkipAttributes();
					// CTM content is taken as a string without conversion; ToXml re-encodes it on
					// output.
					anInstance.m_CTM = s.GetString();
					s.Ensure(6);
					if (((((*(UInt32*)(s.m_aw + s.m_dwIdx)) - 3080252) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 2))) - 5505091) | ((s.m_aw[s.m_dwIdx + 4]) - 77)) != 0))
					{
						s.SkipUnknownElements("CTM");
					}
					s.m_dwIdx += 5;
					if (((s.m_aw[s.m_dwIdx] == 62)))
					{
						s.m_dwIdx += 1;
					}
					else
					{
						s.CloseTag();
					}
					s.SkipWhitespace();
				}
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "UBY";
				s.Ensure(5);
				if ((((s.m_aw[s.m_dwIdx] == 60) && (((s.m_aw[s.m_dwIdx + 1] == 85) && (((*(UInt32*)(s.m_aw + (s.m_dwIdx + 1))) - 4325461) | ((s.m_aw[s.m_dwIdx + 3]) - 89)) == 0)) && s.bIsEndOfName(4))))
				{
					s.m_dwIdx += 4;
					bool bChildEndTag = true;
					string sType;
					sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					if (sType == "DDX_REF_T")
					{
						anInstance.m_UBY = DDX_REF_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_CT_T")
					{
						anInstance.m_UBY = MO_CT_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
					{
						anInstance.m_UBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_ACTION-MEMBER-T")
					{
						anInstance.m_UBY = MO_ACTION_MEMBER_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_CNT-ELEM-REF_T")
					{
						anInstance.m_UBY = MO_CNT_ELEM_REF_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_CIP-CONFIGURATION_T")
					{
						anInstance.m_UBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
					{
						anInstance.m_UBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_DATA-VARIANT-CONFIG_T")
					{
						anInstance.m_UBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_DATA-VARIANT_T")
					{
						anInstance.m_UBY = MO_DATA_VARIANT_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_CRITERION-VALUE_T")
					{
						anInstance.m_UBY = MO_CRITERION_VALUE_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_ENUM-TYPE-REF_T")
					{
						anInstance.m_UBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "CONNECTION-POINT-REF_T")
					{
						anInstance.m_UBY = CONNECTION_POINT_REF_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "RASTER-SETUP_T")
					{
						anInstance.m_UBY = RASTER_SETUP_T.FromXml(s, out bChildEndTag);
					}
					if (bChildEndTag)
					{
						s.Ensure(6);
						if (((((*(UInt32*)(s.m_aw + s.m_dwIdx)) - 3080252) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 2))) - 4325461) | ((s.m_aw[s.m_dwIdx + 4]) - 89)) != 0))
						{
							s.SkipUnknownElements("UBY");
						}
						s.m_dwIdx += 5;
						if (((s.m_aw[s.m_dwIdx] == 62)))
						{
							s.m_dwIdx += 1;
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
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "UTM";
				s.Ensure(5);
				if ((((s.m_aw[s.m_dwIdx] == 60) && (((s.m_aw[s.m_dwIdx + 1] == 85) && (((*(UInt32*)(s.m_aw + (s.m_dwIdx + 1))) - 5505109) | ((s.m_aw[s.m_dwIdx + 3]) - 77)) == 0)) && s.bIsEndOfName(4))))
				{
					s.m_dwIdx += 4;
					s.SkipAttributes();
					anInstance.m_UTM = s.GetString();
					s.Ensure(6);
					if (((((*(UInt32*)(s.m_aw + s.m_dwIdx)) - 3080252) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 2))) - 5505109) | ((s.m_aw[s.m_dwIdx + 4]) - 77)) != 0))
					{
						s.SkipUnknownElements("UTM");
					}
					s.m_dwIdx += 5;
					if (((s.m_aw[s.m_dwIdx] == 62)))
					{
						s.m_dwIdx += 1;
					}
					else
					{
						s.CloseTag();
					}
					s.SkipWhitespace();
				}
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "PRE_STA";
				s.Ensure(9);
				// PRE_STA matches on '<' plus the name, and bIsEndOfName(8) confirms the name ends
				// after the eighth position.
				if ((((s.m_aw[s.m_dwIdx] == 60) && (((s.m_aw[s.m_dwIdx + 1] == 80) && (((*(UInt32*)(s.m_aw + (s.m_dwIdx + 1))) - 5374032) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 3))) - 6225989) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 5))) - 5505107) | ((s.m_aw[s.m_dwIdx + 7]) - 65)) == 0)) && s.bIsEndOfName(8))))
				{
					s.m_dwIdx += 8;
					bool bChildEndTag = true;
					string sType;
					sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					if (sType == "DDX_REF_T")
					{
						anInstance.m_PRE_STA = DDX_REF_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_CT_T")
					{
						anInstance.m_PRE_STA = MO_CT_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
					{
						anInstance.m_PRE_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_ACTION-MEMBER-T")
					{
						anInstance.m_PRE_STA = MO_ACTION_MEMBER_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_CNT-ELEM-REF_T")
					{
						anInstance.m_PRE_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_CIP-CONFIGURATION_T")
					{
						anInstance.m_PRE_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
					{
						anInstance.m_PRE_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_DATA-VARIANT-CONFIG_T")
					{
						anInstance.m_PRE_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_DATA-VARIANT_T")
					{
						anInstance.m_PRE_STA = MO_DATA_VARIANT_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_CRITERION-VALUE_T")
					{
						anInstance.m_PRE_STA = MO_CRITERION_VALUE_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "MO_ENUM-TYPE-REF_T")
					{
						anInstance.m_PRE_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "CONNECTION-POINT-REF_T")
					{
						anInstance.m_PRE_STA = CONNECTION_POINT_REF_T.FromXml(s, out bChildEndTag);
					}
					else if (sType == "RASTER-SETUP_T")
					{
						anInstance.m_PRE_STA = RASTER_SETUP_T.FromXml(s, out bChildEndTag);
					}
					if (bChildEndTag)
					{
						s.Ensure(10);
						if (((((*(UInt32*)(s.m_aw + s.m_dwIdx)) - 3080252) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 2))) - 5374032) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 4))) - 6225989) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 6))) - 5505107) | ((s.m_aw[s.m_dwIdx + 8]) - 65)) != 0))
						{
							s.SkipUnknownElements("PRE_STA");
						}
						s.m_dwIdx += 9;
						if (((s.m_aw[s.m_dwIdx] == 62)))
						{
							s.m_dwIdx += 1;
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
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "REM";
				// REM items are collected like LONG-NAME, each parsed as a DDX_ML_STRING_T.
				for (;;)
				{
					s.Ensure(5);
					if ((((s.m_aw[s.m_dwIdx] == 60) && (((s.m_aw[s.m_dwIdx + 1] == 82) && (((*(UInt32*)(s.m_aw + (s.m_dwIdx + 1))) - 4522066) | ((s.m_aw[s.m_dwIdx + 3]) - 77)) == 0)) && s.bIsEndOfName(4))))
					{
						s.m_dwIdx += 4;
						if (anInstance.m_REM == null)
							anInstance.m_REM = new List<DDX_ML_STRING_T>();
						bool bChildEndTag = default(bool);
						anInstance.m_REM.Add(DDX_ML_STRING_T.FromXml(s, out bChildEndTag));
						if (bChildEndTag)
						{
							s.Ensure(6);
							if (((((*(UInt32*)(s.m_aw + s.m_dwIdx)) - 3080252) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 2))) - 4522066) | ((s.m_aw[s.m_dwIdx + 4]) - 77)) != 0))
							{
								s.SkipUnknownElements("REM");
							}
							s.m_dwIdx += 5;
							if (((s.m_aw[s.m_dwIdx] == 62)))
							{
								s.m_dwIdx += 1;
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
					else
					{
						break;
					}
				}
				if (anInstance.m_REM != null)
					anInstance.m_REM.TrimExcess();
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
				s.Ensure(11);
				// ASAM-SDGS is a single optional element, so there is no loop. The scanner ends up
				// past it or unchanged.
				if ((((s.m_aw[s.m_dwIdx] == 60) && (((s.m_aw[s.m_dwIdx + 1] == 65) && (((*(UInt32*)(s.m_aw + (s.m_dwIdx + 1))) - 5439553) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 3))) - 5046337) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 5))) - 5439533) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 7))) - 4653124) | ((s.m_aw[s.m_dwIdx + 9]) - 83)) == 0)) && s.bIsEndOfName(10))))
				{
					s.m_dwIdx += 10;
					bool bChildEndTag = default(bool);
					anInstance.m_ASAM_SDGS = ASAM_SDGS.FromXml(s, out bChildEndTag);
					if (bChildEndTag)
					{
						s.Ensure(12);
						if (((((*(UInt32*)(s.m_aw + s.m_dwIdx)) - 3080252) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 2))) - 5439553) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 4))) - 5046337) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 6))) - 5439533) | ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 8))) - 4653124) | ((s.m_aw[s.m_dwIdx + 10]) - 83)) != 0))
						{
							s.SkipUnknownElements("ASAM-SDGS");
						}
						s.m_dwIdx += 11;
						if (((s.m_aw[s.m_dwIdx] == 62)))
						{
							s.m_dwIdx += 1;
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
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "CT";
				// CT entries are always parsed as MO_CT_T; no xsi:type dispatch happens here,
				// unlike STA.
				for (;;)
				{
					s.Ensure(4);
					// The CT name is short enough that one 32-bit read after '<' covers it.
					// bIsEndOfName(3) then guards against longer names that begin the same way.
					if ((((s.m_aw[s.m_dwIdx] == 60) && (((*(UInt32*)(s.m_aw + (s.m_dwIdx + 1))) - 5505091) == 0) && s.bIsEndOfName(3))))
					{
						s.m_dwIdx += 3;
						if (anInstance.m_CT == null)
							anInstance.m_CT = new List<MO_CT_T>();
						bool bChildEndTag = default(bool);
						anInstance.m_CT.Add(MO_CT_T.FromXml(s, out bChildEndTag));
						if (bChildEndTag)
						{
							s.Ensure(5);
							// The end tag is matched with two direct 32-bit equality tests instead
							// of the OR-of-differences form.
							if ((((*(UInt32*)(s.m_aw + s.m_dwIdx)) != 3080252) || ((*(UInt32*)(s.m_aw + (s.m_dwIdx + 2))) != 5505091)))
							{
								s.SkipUnknownElements("CT");
							}
							s.m_dwIdx += 4;
							if (((s.m_aw[s.m_dwIdx] == 62)))
							{
								s.m_dwIdx += 1;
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
					else
					{
						break;
					}
				}
				if (anInstance.m_CT != null)
					anInstance.m_CT.TrimExcess();
				// Pops the last slot, leaving the tag stack as it was on entry.
				s.m_nTOS -= 1;
			}
			// For a self-closing element the children are never read. SHORT-NAME and STA are then
			// null and VER and REV keep their default of 0.
			return anInstance;
		}
	}
}
