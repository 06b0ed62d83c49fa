/*
 * Writes and reads the XML form of a role object: DDID, DDVID, UUID and ID attributes from the
 * base class, a VT text element and a list of RIGHT references. ToXml emits the start tag with its
 * attributes, then VT, then hands each RIGHT item to that item's own ToXml, and closes the tag.
 * FromXml rebuilds the object from an XmlScanner, reading attributes in any order, then VT, then
 * zero or more RIGHT elements whose concrete class is picked from the xsi type. Nested calls share
 * the writer or scanner cursor, so the element order VT then RIGHT has to match on both sides.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace MELRELOR
{
    /// <summary>
    /// Role definition whose only own state is the RIGHT list; every other serialized field is
    /// inherited from MO_PREDEF_BASE_T.
    /// </summary>
    public class MO_PREDEF_BASE_ROLE_T : MO_PREDEF_BASE_T
    {
        /// <summary>
        /// Null and empty differ: FromXml leaves it null when no RIGHT element appears, and ToXml
        /// writes nothing for a null list or for null entries inside it.
        /// </summary>
        protected List<DDX_REF_T> m_RIGHT;
        public List<DDX_REF_T> RIGHT {get{return m_RIGHT;} set{m_RIGHT = value;}}

        internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
        {
			// Space estimate for the start tag only, with eight characters reserved per character
			// of UUID and ID; e.g. tag length 4, null UUID and a 3-character ID give
			// 5+4+8+39+38+6+45+12 = 157.
			int len = 5 + sTag.Length + 8 + (30+9) + (30+8) + ((((m_UUID) != null) ? m_UUID.Length * 8 : 0) + 6) + ((((m_ID) != null) ? m_ID.Length * 8 : 0) + 21) + 12;
			// VT and the child items are not counted here; the end tag makes its own reservation
			// later.
			sbXml.Ensure((uint)len);
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			// The xsi:type attribute is written only when the caller's declared type differs, so a
			// reader that expects the base type can still pick this class through GetXmlType.
			if (sType != "MO_PREDEF-BASE-ROLE_T")
			{
				sbXml.InternalAppend(" xsi:type=\"MO_PREDEF-BASE-ROLE_T\"");
			};
			// DDID and DDVID appear only when their Specified flags are set, which FromXml sets
			// exactly when it reads them.
			if (m_DDIDSpecified)
			{
				sbXml.InternalAppend(" DDID=\"");
				sbXml.InternalAppend(m_DDID);
				sbXml.InternalAppend('"');
			};
			if (m_DDVIDSpecified)
			{
				sbXml.InternalAppend(" DDVID=\"");
				sbXml.InternalAppend(m_DDVID);
				sbXml.InternalAppend('"');
			};
			if (((m_UUID) != null))
			{
				sbXml.InternalAppend(" UUID=\"");
				sbXml.EncodeAppend(m_UUID);
				sbXml.InternalAppend('"');
			};
			// ID is written unconditionally because FromXml rejects an element without it.
			sbXml.InternalAppend(" ID=\"");
			sbXml.EncodeAppend(m_ID);
			sbXml.InternalAppend('"');
			sbXml.InternalAppend('>', '\r', '\n');
			if (((m_VT) != null))
			{
				sbXml.Append("<VT>");
				sbXml.EncodeAppend(m_VT);
				sbXml.Append("</VT>" + "\r\n");

			}
			// Each item is written with tag RIGHT and declared type DDX_REF_T, so a subclass item
			// adds its own xsi:type and can be read back as that subclass.
			if ((m_RIGHT) != null)
			foreach (var o in m_RIGHT)
			{
				if ((o) != null)
				o.ToXml(sbXml, "RIGHT", "DDX_REF_T");
			}
			// Separate reservation because the child output may have consumed the earlier one.
			sbXml.Ensure((uint)(5 + sTag.Length));
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r','\n');
		}

		/// <summary>
		/// Expects the cursor just after the element name. bScanEndTag tells the caller whether a
		/// closing tag still has to be consumed; it is false for a self-closing element, and then
		/// VT and RIGHT are not read at all.
		/// </summary>
		internal static unsafe MO_PREDEF_BASE_ROLE_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
		{
			MO_PREDEF_BASE_ROLE_T o = new MO_PREDEF_BASE_ROLE_T();
			// These flags catch a repeated attribute, which throws AttributeAlreadyDefined instead
			// of silently overwriting.
			bool bDDIDAssigned = false;
			bool bDDVIDAssigned = false;
			bool bUUIDAssigned = false;
			bool bIDAssigned = false;

			while (true)
			{
				s.SkipWhitespace();
				s.Ensure(6);
				s.m_sCurAttr = "DDID";
				// Tests the characters at the cursor in 16- and 32-bit chunks; each chunk is
				// subtracted from a constant and the results are ORed, so the whole test is zero
				// only when every chunk matches.
				if ((*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 68) && (((((*((uint*)((byte*)s.m_aw + s.m_dwIdx * 2)) - 0x00440044) | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2)) - 0x00440049)) | (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2)) - 61)) == 0)))
				{
					// Moves past the matched characters so GetAttrUInt64 starts at the value.
					s.m_dwIdx += 5;
					if (bDDIDAssigned)
					{
						throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DDID");
					}
					o.m_DDID = s.GetAttrUInt64();
					o.m_DDIDSpecified = true;
					bDDIDAssigned = true;
					continue;
				}
				s.m_sCurAttr = "DDVID";
				if ((*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 68) && (((((*((uint*)((byte*)s.m_aw + s.m_dwIdx * 2)) - 0x00440044) | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2)) - 0x00490056)) | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2)) - 0x003D0044)) == 0)))
				{
					s.m_dwIdx += 6;
					if (bDDVIDAssigned)
					{
						throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DDVID");
					}
					o.m_DDVID = s.GetAttrUInt64();
					o.m_DDVIDSpecified = true;
					bDDVIDAssigned = true;
					continue;
				}
				s.m_sCurAttr = "UUID";
				if ((*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 85) && (((((*((uint*)((byte*)s.m_aw + s.m_dwIdx * 2)) - 0x00550055) | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2)) - 0x00440049)) | (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2)) - 61)) == 0)))
				{
					s.m_dwIdx += 5;
					if (bUUIDAssigned)
					{
						throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "UUID");
					}
					o.m_UUID = s.GetAttrString();
					bUUIDAssigned = true;
					continue;
				}
				s.m_sCurAttr = "ID";
				if ((((*((uint*)((byte*)s.m_aw + s.m_dwIdx * 2)) - 0x00440049) == 0) && (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2)) == 61)))
				{
					s.m_dwIdx += 3;
					if (bIDAssigned)
					{
						throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");
					}
					o.m_ID = s.GetAttrString();
					bIDAssigned = true; continue;
				}
				// Loop ends at the end of the start tag, plain or self-closing; any other
				// unrecognized attribute is skipped below.
				if ((*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 62) || ((*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 47) && (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2)) == 62)))
				{
					break;
				}
				s.SkipAttribute();
			}
			s.m_sCurAttr = null;
			// ID is the one mandatory attribute; without it the whole element is rejected.
			if (!bIDAssigned)
			{
				throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "MO_PREDEF-BASE-ROLE_T");
			}
			bScanEndTag = true;
			if (*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 62)
			{
				s.m_dwIdx++;
			}
			else
			{
				bScanEndTag = s.bCloseTag();
			}
			s.SkipWhitespace();

			if (bScanEndTag)
			{
			// Pushes VT on the scanner's tag stack while that element is read.
			s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "VT";
					s.Ensure(4);
				// VT is required once the element has content; anything else at this point throws
				// ElementNotOptional. bIsEndOfName stops a longer name with the same prefix from
				// matching.
				if ((*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 60) && (((*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2)) - 0x00540056) == 0) && s.bIsEndOfName(3)))
				{
					s.m_dwIdx += 3; s.SkipAttributes();
					o.m_VT = s.GetString();
					s.Ensure(5);
					// If the closing VT tag does not follow the text directly, the intervening
					// content is skipped, and the cursor is then stepped over the closing tag.
					if (((*((uint*)((byte*)s.m_aw + s.m_dwIdx * 2)) != 0x002F003C) || (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2)) != 0x00540056)))
					{
						s.SkipUnknownElements("VT");
					}
					s.m_dwIdx += 4;
					if (*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 62)
					{
						s.m_dwIdx++;
					}
					else
					{
						s.CloseTag();
					}
					s.SkipWhitespace();
				}
				else
				{
					throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "VT");
				}
				// Replaces VT with RIGHT on the tag stack for the list loop.
				s.m_nTOS--;s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "RIGHT";
				while (true)
				{
					s.Ensure(7);
					// The loop ends at the first element that is not RIGHT, so zero items is
					// valid.
					if (!((*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 60) && (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2)) == 82) && ((((*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2)) - 0x00490052) | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2)) - 0x00480047)) | (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2)) - 84)) == 0) && s.bIsEndOfName(6)))
					{
						break;
					}
					s.m_dwIdx += 6;
					// Created lazily so a missing RIGHT section stays null.
					if (o.m_RIGHT == null)
					{
						o.m_RIGHT = new List<DDX_REF_T>();
					}
					bool bScanEndElementTag4 = true;
					// GetXmlType checks the element's type against aTypesDDX_REF_T; the chain
					// below calls the matching class's FromXml and stores the result as a
					// DDX_REF_T.
					string strRTagType4 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					if (strRTagType4 == "DDX_REF_T")
					{
						o.m_RIGHT.Add(DDX_REF_T.FromXml(s, out bScanEndElementTag4));
					}
					else
						if (strRTagType4 == "MO_CT_T")
						{
							o.m_RIGHT.Add((DDX_REF_T)MO_CT_T.FromXml(s, out bScanEndElementTag4));
						}
						else
							if (strRTagType4 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
							{
								o.m_RIGHT.Add((DDX_REF_T)MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndElementTag4));
							}
							else
								if (strRTagType4 == "MO_ACTION-MEMBER-T")
								{
									o.m_RIGHT.Add((DDX_REF_T)MO_ACTION_MEMBER_T.FromXml(s, out bScanEndElementTag4));
								}
								else
									if (strRTagType4 == "MO_CNT-ELEM-REF_T")
									{
										o.m_RIGHT.Add((DDX_REF_T)MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndElementTag4));
									}
									else
										if (strRTagType4 == "MO_IF-ELEM-REF_T")
										{
											o.m_RIGHT.Add((DDX_REF_T)MO_IF_ELEM_REF_T.FromXml(s, out bScanEndElementTag4));
										}
										else
											if (strRTagType4 == "MO_CIP-CONFIGURATION_T")
											{
												o.m_RIGHT.Add((DDX_REF_T)MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndElementTag4));
											}
											else
												if (strRTagType4 == "MO_CONFIGURATION-BASE-VALUE_T")
												{
													o.m_RIGHT.Add((DDX_REF_T)MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndElementTag4));
												}
												else
													if (strRTagType4 == "MO_CONFIGURATION-VALUE_T")
													{
														o.m_RIGHT.Add((DDX_REF_T)MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndElementTag4));
													}
													else
														if (strRTagType4 == "MO_CONTAINER-SPECIFIC-VALUE_T")
														{
															o.m_RIGHT.Add((DDX_REF_T)MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndElementTag4));
														}
														else
															if (strRTagType4 == "MO_DATA-VARIANT-CONFIG_T")
															{
																o.m_RIGHT.Add((DDX_REF_T)MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndElementTag4));
															}
															else
																if (strRTagType4 == "MO_DATA-VARIANT_T")
																{
																	o.m_RIGHT.Add((DDX_REF_T)MO_DATA_VARIANT_T.FromXml(s, out bScanEndElementTag4));
																}
																else
																	if (strRTagType4 == "MO_CRITERION-VALUE_T")
																	{
																		o.m_RIGHT.Add((DDX_REF_T)MO_CRITERION_VALUE_T.FromXml(s, out bScanEndElementTag4));
																	}
																	else
																		if (strRTagType4 == "MO_ENUM-TYPE-REF_T")
																		{
																			o.m_RIGHT.Add((DDX_REF_T)MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndElementTag4));
																		}
																		else
																			if (strRTagType4 == "CONNECTION-POINT-REF_T")
																			{
																				o.m_RIGHT.Add((DDX_REF_T)CONNECTION_POINT_REF_T.FromXml(s, out bScanEndElementTag4));
																			}
																			else
																				if (strRTagType4 == "RASTER-SETUP_T")
																				{
																					o.m_RIGHT.Add((DDX_REF_T)RASTER_SETUP_T.FromXml(s, out bScanEndElementTag4));
																				}
					// When the nested parse reports a pending closing tag it is consumed here;
					// otherwise only whitespace is skipped.
					if (bScanEndElementTag4)
					{
						s.Ensure(8);
						if (((*((uint*)((byte*)s.m_aw + s.m_dwIdx * 2)) - 0x002F003C == 0) && ((((*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2)) - 0x00490052) | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2)) - 0x00480047)) | (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2)) - 84)) == 0)))
						{
							s.m_dwIdx += 7;
							if (*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 62)
							{
								s.m_dwIdx++;
							}
							else
							{
								s.CloseTag();
							}
							s.SkipWhitespace();
						}
						else
						{
							// Content the nested parser did not read is skipped before the closing
							// RIGHT tag.
							s.SkipUnknownElements("RIGHT");
							s.m_dwIdx += 7;
							if (*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 62)
							{
								s.m_dwIdx++;
							}
							else
							{
								s.CloseTag();
							}
							s.SkipWhitespace();
						}
					}
					else
					{
						s.SkipWhitespace();
					}
				}
				if ((o.m_RIGHT != null))
				{
					// Drops spare capacity once the list is complete.
					o.m_RIGHT.TrimExcess();
				}
				// Pops RIGHT so the caller's tag stack is back to its depth on entry.
				s.m_nTOS--;
			}
			return o;
		}
	}
}
