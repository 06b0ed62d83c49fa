/*
 * Serializes MO_VARIABLE_T to XML text and rebuilds it from XML by scanning a UTF-16 character
 * buffer directly. ToXml writes a start tag with the DDID, DDVID, UUID and ID attributes, then one
 * child element per set field in a fixed order, then a closing tag. FromXml reads the attributes
 * in any order but expects the children in that same fixed order, so the two methods have to be
 * changed together. Reference children are delegated to each child type's own ToXml and FromXml.
 * The out flag bScanEndTag tells every caller whether it still has to consume the child's end tag.
 */
using System;
using System.Collections.Generic;
using System.Xml;
namespace MELRELOR
{
	public partial class MO_VARIABLE_T
	{
		#region Methods
		/// <summary>
		/// Writes this node as one element named sTag. sType is the type the caller declared for
		/// the slot, and decides whether an xsi:type attribute is written. Each child reference is
		/// written with its own declared type, such as "DDX_REF_T". A child that is really a
		/// derived class can then carry xsi:type in turn, which lets FromXml's GetXmlType dispatch
		/// rebuild the right class. Fields are visited in the order FromXml scans them.
		/// </summary>
		unsafe internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
		{
			int iLength;
			
			// This is an upper estimate, in characters, of the start tag's length. It covers the
			// tag with its brackets and line break, fixed room for the attribute texts, and eight
			// characters per UUID and ID character. Example: sTag "VAR", a null UUID and ID "ab"
			// give 8+8+30+9+30+8+0+6+16+13+12 = 140. Any attribute added to the start tag needs
			// its share added here.
			iLength = (5 + sTag.Length) + 8 + 30 + 9 + 30 + 8 + ((m_UUID != null) ? m_UUID.Length * 8 : 0) + 6 + ((m_ID != null) ? m_ID.Length * 8 : 0) + 13 + 12;
			
			// Reserves the estimate before the first InternalAppend of the start tag. The children
			// below use Append, and the closing tag gets its own Ensure at the end.
			sbXml.Ensure((UInt32)iLength);
			
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			
			// The hint is written only when the caller declared a different type for the slot, for
			// example a base type. When the slot is declared as MO_VARIABLE_T itself, the reader
			// needs no hint.
			if (sType != "MO_VARIABLE_T")
			{
				sbXml.InternalAppend(" xsi:type=\"MO_VARIABLE_T\"");
			}
			
			// DDID and DDVID are written only while their flags are set, so a stored 0 with the
			// flag cleared produces no attribute. They are appended as numbers, while UUID and ID
			// go through EncodeAppend.
			if (m_DDIDSpecified)
			{
				sbXml.InternalAppend(" DDID=\"");
				sbXml.InternalAppend(m_DDID);
				sbXml.InternalAppend('\"');
			}
			
			if (m_DDVIDSpecified)
			{
				sbXml.InternalAppend(" DDVID=\"");
				sbXml.InternalAppend(m_DDVID);
				sbXml.InternalAppend('\"');
			}
			
			// UUID has no flag, so null leaves the attribute out.
			if (m_UUID != null)
			{
				sbXml.InternalAppend(" UUID=\"");
				sbXml.EncodeAppend(m_UUID);
				sbXml.InternalAppend('\"');
			}
			
			// ID is written unconditionally. FromXml rejects a start tag without it with
			// MissingAttributeInClass.
			sbXml.InternalAppend(" ID=\"");
			sbXml.EncodeAppend(m_ID);
			sbXml.InternalAppend('\"');
			
			// Closes the start tag and ends the line. Every child below starts on a fresh line and
			// ends with \r\n.
			sbXml.InternalAppend('>', '\r', '\n');
			
			// Optional reference children are written only when not null. FromXml leaves a field
			// null when its element is absent, so null survives the round trip.
			if (m_STA != null)
			{
				m_STA.ToXml(sbXml, "STA", "DDX_REF_T");
			}
			
			// VER and REV are ints and are always written. FromXml treats both as required and
			// throws ElementNotOptional when either is missing.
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
			
			// Text children pass through EncodeAppend, the same path as the UUID and ID attribute
			// values. The surrounding tag text uses plain Append.
			if (m_CTM != null)
			{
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
			
			// Each REM entry becomes one REM element, in list order, and null entries are skipped.
			// A list of three holding one null writes two elements and reads back as a list of
			// two.
			if (m_REM != null)
			{
				foreach (DDX_ML_STRING_T i in m_REM)
				{
					if (i != null)
					{
						i.ToXml(sbXml, "REM");
					}
				}
			}
			
			// ASAM_SDGS, SIM_DATATYPE, SW_DATATYPE and ACCESS_MODE use the two-argument ToXml with
			// no declared type. FromXml calls their FromXml directly, with no type dispatch.
			if (m_ASAM_SDGS != null)
			{
				m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
			}
			
			// SIM-DATATYPE and SW-DATATYPE hold the same class, MO_DATA_DEF_PROPS_T, so only the
			// tag tells them apart.
			if (m_SIM_DATATYPE != null)
			{
				m_SIM_DATATYPE.ToXml(sbXml, "SIM-DATATYPE");
			}
			
			if (m_SW_DATATYPE != null)
			{
				m_SW_DATATYPE.ToXml(sbXml, "SW-DATATYPE");
			}
			
			// CT items are written with declared type "MO_CT_T" and null items are skipped.
			// FromXml reads them back with MO_CT_T.FromXml directly, without GetXmlType.
			if (m_CT != null)
			{
				foreach (MO_CT_T i in m_CT)
				{
					if (i != null)
					{
						i.ToXml(sbXml, "CT", "MO_CT_T");
					}
				}
			}
			
			// TEMPLATE and PREVIOUS-TEMPLATE are separate optional references written in this
			// order, which is also the order FromXml expects.
			if (m_TEMPLATE != null)
			{
				m_TEMPLATE.ToXml(sbXml, "TEMPLATE", "DDX_REF_T");
			}
			
			if (m_PREVIOUS_TEMPLATE != null)
			{
				m_PREVIOUS_TEMPLATE.ToXml(sbXml, "PREVIOUS-TEMPLATE", "DDX_REF_T");
			}
			
			// Boolean children are written only while their flag is set. They use the lowercase
			// words true and false that GetBoolean reads back. A false value with its flag set is
			// still written, so it stays distinct from an unset one.
			if (m_FROM_EXTERNAL_SOURCESpecified)
			{
				sbXml.Append("<FROM-EXTERNAL-SOURCE>");
				
				if (m_FROM_EXTERNAL_SOURCE)
				{
					sbXml.Append("true");
				}
				else
				{
					sbXml.Append("false");
				}
				
				sbXml.Append("</FROM-EXTERNAL-SOURCE>\r\n");
			}
			
			if (m_PACKED_BITSpecified)
			{
				sbXml.Append("<PACKED-BIT>");
				
				if (m_PACKED_BIT)
				{
					sbXml.Append("true");
				}
				else
				{
					sbXml.Append("false");
				}
				
				sbXml.Append("</PACKED-BIT>\r\n");
			}
			
			if (m_IS_MESSAGESpecified)
			{
				sbXml.Append("<IS-MESSAGE>");
				
				if (m_IS_MESSAGE)
				{
					sbXml.Append("true");
				}
				else
				{
					sbXml.Append("false");
				}
				
				sbXml.Append("</IS-MESSAGE>\r\n");
			}
			
			// Enum children are written as a label looked up by the enum's integer value, and the
			// literal bound guards the array index. Values 0 to 4 write
			// aMO_MEMORY_ALLOCATION_T[value]; a cast value of 5 or more writes an empty
			// MEMORY-ALLOCATION element. A new enum member needs this bound raised as well as a
			// label added.
			if (m_MEMORY_ALLOCATIONSpecified)
			{
				sbXml.Append("<MEMORY-ALLOCATION>");
				
				if ((int)(m_MEMORY_ALLOCATION) < 5)
				{
					sbXml.Append(EnumLabels.aMO_MEMORY_ALLOCATION_T[(int)(m_MEMORY_ALLOCATION)]);
				}
				
				sbXml.Append("</MEMORY-ALLOCATION>\r\n");
			}
			
			if (m_TASK != null)
			{
				m_TASK.ToXml(sbXml, "TASK", "DDX_REF_T");
			}
			
			// ASSIGNED_TASK entries are written in list order, each with declared type DDX_REF_T;
			// null entries are skipped.
			if (m_ASSIGNED_TASK != null)
			{
				foreach (DDX_REF_T i in m_ASSIGNED_TASK)
				{
					if (i != null)
					{
						i.ToXml(sbXml, "ASSIGNED-TASK", "DDX_REF_T");
					}
				}
			}
			
			if (m_MEMORY_SECTION != null)
			{
				m_MEMORY_SECTION.ToXml(sbXml, "MEMORY-SECTION", "DDX_REF_T");
			}
			
			if (m_ROM_SECTION != null)
			{
				m_ROM_SECTION.ToXml(sbXml, "ROM-SECTION", "DDX_REF_T");
			}
			
			// ACCESS_MODE is written through its own two-argument ToXml when set.
			if (m_ACCESS_MODE != null)
			{
				m_ACCESS_MODE.ToXml(sbXml, "ACCESS-MODE");
			}
			
			// The byte is widened to Int32 before Append, so 7 writes
			// <BIT-POSITION>7</BIT-POSITION>. GetUInt8 reads it back.
			if (m_BIT_POSITIONSpecified)
			{
				sbXml.Append("<BIT-POSITION>");
				sbXml.Append((Int32)m_BIT_POSITION);
				sbXml.Append("</BIT-POSITION>\r\n");
			}
			
			// The declared type passed here is spelled with a hyphen, "SW_VAR-CRITERION_T", the
			// form the XML type names use, not the class name.
			if (m_VAR_CRITERION != null)
			{
				m_VAR_CRITERION.ToXml(sbXml, "VAR-CRITERION", "SW_VAR-CRITERION_T");
			}
			
			if (m_TRIPLE_SECUREDSpecified)
			{
				sbXml.Append("<TRIPLE-SECURED>");
				
				if (m_TRIPLE_SECURED)
				{
					sbXml.Append("true");
				}
				else
				{
					sbXml.Append("false");
				}
				
				sbXml.Append("</TRIPLE-SECURED>\r\n");
			}
			
			// XmlConvert.ToString formats the double culture-invariantly and in round-trip form.
			// So 1.5 writes 1.5 whatever the machine's decimal separator, and NaN and the
			// infinities become NaN, INF and -INF.
			if (m_INVALID_VALUESpecified)
			{
				sbXml.Append("<INVALID-VALUE>");
				sbXml.Append(System.Xml.XmlConvert.ToString(m_INVALID_VALUE));
				sbXml.Append("</INVALID-VALUE>\r\n");
			}
			
			// Same label lookup as MEMORY-ALLOCATION, with a bound of 2. Values 0 and 1 write a
			// label; anything higher writes an empty NV-INIT element.
			if (m_NV_INITSpecified)
			{
				sbXml.Append("<NV-INIT>");
				
				if ((int)(m_NV_INIT) < 2)
				{
					sbXml.Append(EnumLabels.aMO_NV_INIT_T[(int)(m_NV_INIT)]);
				}
				
				sbXml.Append("</NV-INIT>\r\n");
			}
			
			// CONSISTENCY_GROUP is an optional reference, written only when not null.
			if (m_CONSISTENCY_GROUP != null)
			{
				m_CONSISTENCY_GROUP.ToXml(sbXml, "CONSISTENCY-GROUP", "DDX_REF_T");
			}
			
			if (m_RESET_SAFESpecified)
			{
				sbXml.Append("<RESET-SAFE>");
				
				if (m_RESET_SAFE)
				{
					sbXml.Append("true");
				}
				else
				{
					sbXml.Append("false");
				}
				
				sbXml.Append("</RESET-SAFE>\r\n");
			}
			
			if (m_SAFETY_RELEVANTSpecified)
			{
				sbXml.Append("<SAFETY-RELEVANT>");
				
				if (m_SAFETY_RELEVANT)
				{
					sbXml.Append("true");
				}
				else
				{
					sbXml.Append("false");
				}
				
				sbXml.Append("</SAFETY-RELEVANT>\r\n");
			}
			
			// The bound here is 3, so values 0 to 2 write a label from aMO_DIAGIDX_TYPE_T.
			if (m_DIAGIDX_TYPESpecified)
			{
				sbXml.Append("<DIAGIDX-TYPE>");
				
				if ((int)(m_DIAGIDX_TYPE) < 3)
				{
					sbXml.Append(EnumLabels.aMO_DIAGIDX_TYPE_T[(int)(m_DIAGIDX_TYPE)]);
				}
				
				sbXml.Append("</DIAGIDX-TYPE>\r\n");
			}
			
			if (m_IS_SUSPECTED_FREEZE_FRAME_REQSpecified)
			{
				sbXml.Append("<IS-SUSPECTED-FREEZE-FRAME-REQ>");
				
				if (m_IS_SUSPECTED_FREEZE_FRAME_REQ)
				{
					sbXml.Append("true");
				}
				else
				{
					sbXml.Append("false");
				}
				
				sbXml.Append("</IS-SUSPECTED-FREEZE-FRAME-REQ>\r\n");
			}
			
			if (m_DEBOUNCING_METHOD != null)
			{
				m_DEBOUNCING_METHOD.ToXml(sbXml, "DEBOUNCING-METHOD", "DDX_REF_T");
			}
			
			if (m_UASID != null)
			{
				m_UASID.ToXml(sbXml, "UASID", "DDX_REF_T");
			}
			
			// The bound here is 4, so values 0 to 3 write a label and anything else writes an
			// empty IUMPR-TREATMENT element.
			if (m_IUMPR_TREATMENTSpecified)
			{
				sbXml.Append("<IUMPR-TREATMENT>");
				
				if ((int)(m_IUMPR_TREATMENT) < 4)
				{
					sbXml.Append(EnumLabels.aMO_IUMPR_TREATMENT_TYPE_T[(int)(m_IUMPR_TREATMENT)]);
				}
				
				sbXml.Append("</IUMPR-TREATMENT>\r\n");
			}
			
			// Each string becomes its own PROVIDING-INFO element, in list order. An empty list
			// writes nothing, the same as null, so it reads back as null.
			if (m_PROVIDING_INFO != null)
			{
				foreach (string i in m_PROVIDING_INFO)
				{
					sbXml.Append("<PROVIDING-INFO>");
					sbXml.EncodeAppend(i);
					sbXml.Append("</PROVIDING-INFO>\r\n");
				}
			}
			
			// FAULTSYMPTOM is the last child, matching the last section FromXml scans.
			if (m_FAULTSYMPTOM != null)
			{
				m_FAULTSYMPTOM.ToXml(sbXml, "FAULTSYMPTOM", "DDX_REF_T");
			}
			
			// The closing tag needs exactly 5 + sTag.Length characters: "</", the tag, '>' and
			// \r\n. For tag VAR that is the eight characters of </VAR>\r\n.
			sbXml.Ensure((UInt32)(5 + sTag.Length));
			
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}
		
		/// <summary>
		/// Builds an MO_VARIABLE_T from a scanner left inside the start tag after the element name,
		/// as this method's own callers leave it. It reads the attributes in a loop. Then, unless
		/// the element closed itself, it reads the children in ToXml's order and returns after the
		/// last recognized child. The caller still consumes this element's end tag, guided by
		/// bScanEndTag. All matching is done on raw UTF-16 characters: s.m_aw is the buffer,
		/// s.m_dwIdx the character index, and index &lt;&lt; 1 the byte offset.
		/// </summary>
		unsafe internal static MO_VARIABLE_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
		{
			MO_VARIABLE_T oNewNode;
			
			bool bDDID;
			bool bDDVID;
			bool bUUID;
			bool bID;
			
			// Each b flag records that an attribute was already seen. A repeat then throws
			// AttributeAlreadyDefined instead of overwriting the first value.
			oNewNode = new MO_VARIABLE_T();
			
			bScanEndTag = false;
			
			bDDID = false;
			bDDVID = false;
			bUUID = false;
			bID = false;
			
			// Attributes may come in any order. Each pass skips whitespace and tries the four
			// known names. Otherwise it stops at the end of the start tag, or skips an unknown
			// attribute and loops again.
			for (;;)
			{
				s.SkipWhitespace();
				
				// Six characters are requested before the peeks below, because the longest test,
				// DDVID=, reads characters 0 to 5 from m_dwIdx.
				s.Ensure(6);
				
				// m_sCurAttr is set to the candidate name before each test, so while a matched
				// value is read it names that attribute. It is cleared after the loop.
				s.m_sCurAttr = "DDID";
				
				// Two UTF-16 characters are read as one UInt32 whose low half is the first
				// character on a little-endian machine, so ('D' | 'D' << 16) stands for "DD". The
				// single 'D' compare is a cheap filter. Each XOR is zero only on an exact match,
				// so the OR of all of them is zero only if every part matches. For DDID="5", "DD",
				// "ID" and '=' all XOR to 0. For DDVID="5" the second part compares "VI" with "ID"
				// and is non-zero, so the DDVID test takes over. The '=' must directly follow the
				// name.
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('D') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx << 1)) ^ (UInt32)('D' | ('D' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 2) << 1)) ^ (UInt32)('I' | ('D' << 16)) | *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 4) << 1)) ^ (UInt16)('=')) == 0)
				{
					// Skips the five characters of DDID=, so the value reader starts right after
					// the equals sign.
					s.m_dwIdx += 5;
					
					if (bDDID)
					{
						throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DDID");
					}
					
					// The flag is set with the value so that ToXml writes the attribute back.
					oNewNode.m_DDID = s.GetAttrUInt64();
					oNewNode.m_DDIDSpecified = true;
					
					bDDID = true;
				}
				else
				{
					s.m_sCurAttr = "DDVID";
					
					// Same pattern for DDVID=. Because the name is one character longer, its last
					// pair ('D','=') is read as a full UInt32, and six characters are skipped on a
					// match.
					if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('D') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx << 1)) ^ (UInt32)('D' | ('D' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 2) << 1)) ^ (UInt32)('V' | ('I' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 4) << 1)) ^ (UInt32)('D' | ('=' << 16))) == 0)
					{
						s.m_dwIdx += 6;
						
						if (bDDVID)
						{
							throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DDVID");
						}
						
						oNewNode.m_DDVID = s.GetAttrUInt64();
						oNewNode.m_DDVIDSpecified = true;
						
						bDDVID = true;
					}
					else
					{
						s.m_sCurAttr = "UUID";
						
						// UUID= uses the same five-character test as DDID=. The value is a string,
						// and only non-null marks it present, as ToXml expects.
						if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('U') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx << 1)) ^ (UInt32)('U' | ('U' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 2) << 1)) ^ (UInt32)('I' | ('D' << 16)) | *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 4) << 1)) ^ (UInt16)('=')) == 0)
						{
							s.m_dwIdx += 5;
							
							if (bUUID)
							{
								throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "UUID");
							}
							
							oNewNode.m_UUID = s.GetAttrString();
							
							bUUID = true;
						}
						else
						{
							s.m_sCurAttr = "ID";
							
							// ID= is three characters: one UInt32 for "ID" and one UInt16 for '='.
							// Every test starts at the first character of the attribute name, so
							// DDID= or UUID= can never be taken for ID=.
							if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt32)('I' | ('D' << 16)) && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 2) << 1)) == (UInt16)('='))
							{
								s.m_dwIdx += 3;
								
								if (bID)
								{
									throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");
								}
								
								oNewNode.m_ID = s.GetAttrString();
								
								bID = true;
							}
							else
							{
								// No known name matched. A '>' or "/>" ends the start tag and the
								// loop; anything else is handled as an unknown attribute.
								if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>') || *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('/') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 1) << 1)) == (UInt16)('>'))
								{
									break;
								}
								
								// Unknown attributes go to SkipAttribute, and the loop tries
								// again. This includes a known name separated from its '=' by a
								// space.
								s.SkipAttribute();
							}
						}
					}
				}
			}
			
			// Cleared once attribute reading is over, so it no longer names the last candidate
			// tested.
			s.m_sCurAttr = null;
			
			// ID is the only required attribute, and its absence is reported with the class name.
			if (!bID)
			{
				throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "MO_VARIABLE_T");
			}
			
			
			
			// bScanEndTag starts true for the '>' case. The start tag ended with content to
			// follow, so the children are scanned here and the caller later consumes the end tag.
			bScanEndTag = true;
			if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
			{
				++s.m_dwIdx;
			}
			else
			{
				// The other way out of the loop is "/>", which bCloseTag handles while supplying
				// the flag. When it returns false, every child section below is skipped, and the
				// node keeps only its attributes.
				bScanEndTag = s.bCloseTag();
			}
			
			s.SkipWhitespace();
			
			// Each section below pushes its expected name onto s.m_asTagStack, tries to match that
			// one element at the current position, and pops again. An absent optional element
			// leaves the scanner where it is, while STA, VER and REV throw ElementNotOptional.
			// Sections are never revisited. An element that appears after one ToXml writes later
			// is therefore not read, and it is still ahead when the caller checks for the end tag.
			if (bScanEndTag)
			{
				// m_nTOS goes up one for the child level. The -- and ++ between sections keep it
				// on the same slot, which each section overwrites with its own name.
				++s.m_nTOS;
				
				s.m_asTagStack[s.m_nTOS] = "STA";
				
				// Five characters cover "<STA" plus the one character that bIsEndOfName(4)
				// inspects.
				s.Ensure(5);
				
				// Matches "<STA" exactly. The '<' and the 'A' at offset 3 act as a quick filter,
				// then "ST" is compared as one UInt32 and 'A' again. bIsEndOfName(4) keeps a
				// longer name such as "<STAX" from being taken for STA. The scanner moves only
				// after the whole test succeeds.
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('A') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('S' | ('T' << 16)) | *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt16)('A')) == 0 && s.bIsEndOfName(4))
				{
					// Skips "<STA", leaving the scanner at the start tag's attributes for
					// GetXmlType and the child's FromXml.
					s.m_dwIdx += 4;
					
					// Starts true so that the end-tag handling below still runs if the type name
					// matches none of the branches; m_STA then stays null.
					bool bScanEndTag_0 = true;
					// GetXmlType receives the declared type DDX_REF_T and the list of accepted
					// types, and returns the type name to build. The names compared below are XML
					// spellings, with hyphens where the class names have underscores.
					string sSubElementName_0 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					
					// Each branch calls the matching class's FromXml and stores the result in the
					// DDX_REF_T field. Whichever subclass was built is then what ToXml writes out.
					if (sSubElementName_0 == "DDX_REF_T")
					{
						oNewNode.m_STA = DDX_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CT_T")
					{
						oNewNode.m_STA = MO_CT_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
					{
						oNewNode.m_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_ACTION-MEMBER-T")
					{
						oNewNode.m_STA = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CNT-ELEM-REF_T")
					{
						oNewNode.m_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CIP-CONFIGURATION_T")
					{
						oNewNode.m_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CONFIGURATION-BASE-VALUE_T")
					{
						oNewNode.m_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_DATA-VARIANT-CONFIG_T")
					{
						oNewNode.m_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_DATA-VARIANT_T")
					{
						oNewNode.m_STA = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CRITERION-VALUE_T")
					{
						oNewNode.m_STA = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_ENUM-TYPE-REF_T")
					{
						oNewNode.m_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "CONNECTION-POINT-REF_T")
					{
						oNewNode.m_STA = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "RASTER-SETUP_T")
					{
						oNewNode.m_STA = RASTER_SETUP_T.FromXml(s, out bScanEndTag_0);
					}
					
					// The child reported unfinished content, so its end tag is consumed here. The
					// text must start with "</STA"; if it does not, SkipUnknownElements("STA")
					// passes over whatever the child left unread. The step after skips five
					// characters unconditionally, which relies on the scanner then being at
					// "</STA".
					if (bScanEndTag_0)
					{
						// Six characters: the five of "</STA" plus the '>' tested below.
						s.Ensure(6);
						
						if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('S' | ('T' << 16)) || *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 4) << 1)) != (UInt16)('A'))
						{
							s.SkipUnknownElements("STA");
						}
						
						s.m_dwIdx += 5;
						
						// A '>' right after the name is taken directly; anything else is left to
						// CloseTag.
						if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
						{
							++s.m_dwIdx;
						}
						else
						{
							s.CloseTag();
						}
						
						// Whitespace between children is skipped so that the next section's test
						// starts on a '<'.
						s.SkipWhitespace();
					}
					else
					{
						// A self-closed child has no end tag to consume, so only whitespace is
						// skipped before the next section.
						s.SkipWhitespace();
					}
				}
				else
				{
					// STA is required, and its absence aborts the whole parse.
					throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "STA");
				}
				
				// Pops the STA slot. The ++ that follows makes the same slot VER's.
				--s.m_nTOS;
						
				++s.m_nTOS;
				
				s.m_asTagStack[s.m_nTOS] = "VER";
				
				s.Ensure(5);
				
				// VER is required and holds a plain integer. Its attributes are skipped, GetInt32
				// reads the text, and the end tag is checked as for STA. There is no bScanEndTag
				// test, because an end tag is always expected for a simple value.
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('R') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('V' | ('E' << 16)) | *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt16)('R')) == 0 && s.bIsEndOfName(4))
				{
					s.m_dwIdx += 4;
					
					s.SkipAttributes();
					
					oNewNode.m_VER = s.GetInt32();
					
					// Six characters for "</VER" and the '>'.
					s.Ensure(6);
					
					if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('V' | ('E' << 16)) || *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 4) << 1)) != (UInt16)('R'))
					{
						s.SkipUnknownElements("VER");
					}
					
					s.m_dwIdx += 5;
					
					if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
					// A missing VER aborts the parse just as a missing STA does.
					throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "VER");
				}
				
				--s.m_nTOS;
						
				++s.m_nTOS;
				
				s.m_asTagStack[s.m_nTOS] = "REV";
				
				s.Ensure(5);
				
				// REV repeats the VER handling and is required as well.
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('V') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('R' | ('E' << 16)) | *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt16)('V')) == 0 && s.bIsEndOfName(4))
				{
					s.m_dwIdx += 4;
					
					s.SkipAttributes();
					
					oNewNode.m_REV = s.GetInt32();
					
					s.Ensure(6);
					
					if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('R' | ('E' << 16)) || *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 4) << 1)) != (UInt16)('V'))
					{
						s.SkipUnknownElements("REV");
					}
					
					s.m_dwIdx += 5;
					
					if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
					throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "REV");
				}
				
				--s.m_nTOS;
						
				++s.m_nTOS;
				
				s.m_asTagStack[s.m_nTOS] = "CBY";
				
				s.Ensure(5);
				
				// CBY uses the same reference handling as STA but has no else branch, so a missing
				// CBY leaves m_CBY null.
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('Y') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('C' | ('B' << 16)) | *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt16)('Y')) == 0 && s.bIsEndOfName(4))
				{
					s.m_dwIdx += 4;
					
					// Starts true for the same reason as in the STA section.
					bool bScanEndTag_0 = true;
					string sSubElementName_0 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					
					if (sSubElementName_0 == "DDX_REF_T")
					{
						oNewNode.m_CBY = DDX_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CT_T")
					{
						oNewNode.m_CBY = MO_CT_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
					{
						oNewNode.m_CBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_ACTION-MEMBER-T")
					{
						oNewNode.m_CBY = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CNT-ELEM-REF_T")
					{
						oNewNode.m_CBY = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CIP-CONFIGURATION_T")
					{
						oNewNode.m_CBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CONFIGURATION-BASE-VALUE_T")
					{
						oNewNode.m_CBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_DATA-VARIANT-CONFIG_T")
					{
						oNewNode.m_CBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_DATA-VARIANT_T")
					{
						oNewNode.m_CBY = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CRITERION-VALUE_T")
					{
						oNewNode.m_CBY = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_ENUM-TYPE-REF_T")
					{
						oNewNode.m_CBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "CONNECTION-POINT-REF_T")
					{
						oNewNode.m_CBY = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "RASTER-SETUP_T")
					{
						oNewNode.m_CBY = RASTER_SETUP_T.FromXml(s, out bScanEndTag_0);
					}
					
					if (bScanEndTag_0)
					{
						s.Ensure(6);
						
						if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('C' | ('B' << 16)) || *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 4) << 1)) != (UInt16)('Y'))
						{
							s.SkipUnknownElements("CBY");
						}
						
						s.m_dwIdx += 5;
						
						if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				// Pops the CBY slot whether or not CBY was found.
				--s.m_nTOS;
						
				++s.m_nTOS;
				
				s.m_asTagStack[s.m_nTOS] = "CTM";
				
				s.Ensure(5);
				
				// CTM is read with GetString into a string field. When the element is absent the
				// field stays null, and ToXml then skips it.
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('M') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('C' | ('T' << 16)) | *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt16)('M')) == 0 && s.bIsEndOfName(4))
				{
					s.m_dwIdx += 4;
					
					s.SkipAttributes();
					
					oNewNode.m_CTM = s.GetString();
					
					s.Ensure(6);
					
					if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('C' | ('T' << 16)) || *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 4) << 1)) != (UInt16)('M'))
					{
						s.SkipUnknownElements("CTM");
					}
					
					s.m_dwIdx += 5;
					
					if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "UBY";
				
				s.Ensure(5);
				
				// UBY follows the CBY handling.
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('Y') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('U' | ('B' << 16)) | *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt16)('Y')) == 0 && s.bIsEndOfName(4))
				{
					s.m_dwIdx += 4;
					
					bool bScanEndTag_0 = true;
					string sSubElementName_0 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					
					if (sSubElementName_0 == "DDX_REF_T")
					{
						oNewNode.m_UBY = DDX_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CT_T")
					{
						oNewNode.m_UBY = MO_CT_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
					{
						oNewNode.m_UBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_ACTION-MEMBER-T")
					{
						oNewNode.m_UBY = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CNT-ELEM-REF_T")
					{
						oNewNode.m_UBY = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CIP-CONFIGURATION_T")
					{
						oNewNode.m_UBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CONFIGURATION-BASE-VALUE_T")
					{
						oNewNode.m_UBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_DATA-VARIANT-CONFIG_T")
					{
						oNewNode.m_UBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_DATA-VARIANT_T")
					{
						oNewNode.m_UBY = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CRITERION-VALUE_T")
					{
						oNewNode.m_UBY = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_ENUM-TYPE-REF_T")
					{
						oNewNode.m_UBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "CONNECTION-POINT-REF_T")
					{
						oNewNode.m_UBY = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "RASTER-SETUP_T")
					{
						oNewNode.m_UBY = RASTER_SETUP_T.FromXml(s, out bScanEndTag_0);
					}
					
					if (bScanEndTag_0)
					{
						s.Ensure(6);
						
						if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('U' | ('B' << 16)) || *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 4) << 1)) != (UInt16)('Y'))
						{
							s.SkipUnknownElements("UBY");
						}
						
						s.m_dwIdx += 5;
						
						if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "UTM";
				
				s.Ensure(5);
				
				// UTM follows the CTM handling.
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('M') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('U' | ('T' << 16)) | *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt16)('M')) == 0 && s.bIsEndOfName(4))
				{
					s.m_dwIdx += 4;
					
					s.SkipAttributes();
					
					oNewNode.m_UTM = s.GetString();
					
					s.Ensure(6);
					
					if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('U' | ('T' << 16)) || *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 4) << 1)) != (UInt16)('M'))
					{
						s.SkipUnknownElements("UTM");
					}
					
					s.m_dwIdx += 5;
					
					if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "PRE_STA";
				
				// PRE_STA has seven characters, so nine are requested: '<', the name and the
				// end-of-name check. The underscore is part of the name.
				s.Ensure(9);
				
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('E') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('P' | ('R' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('E' | ('_' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 5) << 1)) ^ (UInt32)('S' | ('T' << 16)) | *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 7) << 1)) ^ (UInt16)('A')) == 0 && s.bIsEndOfName(8))
				{
					// Skips "<PRE_STA", eight characters.
					s.m_dwIdx += 8;
					
					bool bScanEndTag_0 = true;
					string sSubElementName_0 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					
					if (sSubElementName_0 == "DDX_REF_T")
					{
						oNewNode.m_PRE_STA = DDX_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CT_T")
					{
						oNewNode.m_PRE_STA = MO_CT_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
					{
						oNewNode.m_PRE_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_ACTION-MEMBER-T")
					{
						oNewNode.m_PRE_STA = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CNT-ELEM-REF_T")
					{
						oNewNode.m_PRE_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CIP-CONFIGURATION_T")
					{
						oNewNode.m_PRE_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CONFIGURATION-BASE-VALUE_T")
					{
						oNewNode.m_PRE_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_DATA-VARIANT-CONFIG_T")
					{
						oNewNode.m_PRE_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_DATA-VARIANT_T")
					{
						oNewNode.m_PRE_STA = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CRITERION-VALUE_T")
					{
						oNewNode.m_PRE_STA = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_ENUM-TYPE-REF_T")
					{
						oNewNode.m_PRE_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "CONNECTION-POINT-REF_T")
					{
						oNewNode.m_PRE_STA = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "RASTER-SETUP_T")
					{
						oNewNode.m_PRE_STA = RASTER_SETUP_T.FromXml(s, out bScanEndTag_0);
					}
					
					if (bScanEndTag_0)
					{
						// Ten characters: "</PRE_STA" is nine, plus the '>'.
						s.Ensure(10);
						
						if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('P' | ('R' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('E' | ('_' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 6 << 1)) != (UInt32)('S' | ('T' << 16)) || *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 8) << 1)) != (UInt16)('A'))
						{
							s.SkipUnknownElements("PRE_STA");
						}
						
						s.m_dwIdx += 9;
						
						if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "REM";
				
				// REM may repeat. The loop reads consecutive REM elements and breaks at the first
				// other element.
				for (;;)
				{
					s.Ensure(5);
					
					// This is the name test inverted: any mismatched part breaks out before the
					// scanner moves.
					if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt16)('<') || *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) != (UInt16)('M') || (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('R' | ('E' << 16)) | *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt16)('M')) != 0 || !s.bIsEndOfName(4))
					{
						break;
					}
					
					s.m_dwIdx += 4;
					
					// The list is created only when a first REM is found. With no REM elements
					// m_REM stays null, which ToXml treats as nothing to write.
					if (oNewNode.m_REM == null)
					{
						oNewNode.m_REM = new List<DDX_ML_STRING_T>();
					}
					
					bool bScanEndTag_0;
					// Each REM is read by DDX_ML_STRING_T.FromXml with no type dispatch. Its
					// bScanEndTag then decides whether "</REM" is consumed here.
					oNewNode.m_REM.Add(DDX_ML_STRING_T.FromXml(s, out bScanEndTag_0));
					
					if (bScanEndTag_0)
					{
						s.Ensure(6);
						
						if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('R' | ('E' << 16)) || *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 4) << 1)) != (UInt16)('M'))
						{
							s.SkipUnknownElements("REM");
						}
						
						s.m_dwIdx += 5;
						
						if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				// TrimExcess shrinks the list's capacity to its count once the run of REM elements
				// has ended.
				if (oNewNode.m_REM != null)
				{
					oNewNode.m_REM.TrimExcess();
				}
						
				--s.m_nTOS;
						
				++s.m_nTOS;
				
				s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
				
				// ASAM-SDGS has nine characters of name, so eleven are requested. It is read
				// directly by ASAM_SDGS.FromXml with no type choice.
				s.Ensure(11);
				
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('A') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('A' | ('S' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('A' | ('M' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 5) << 1)) ^ (UInt32)('-' | ('S' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 7) << 1)) ^ (UInt32)('D' | ('G' << 16)) | *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 9) << 1)) ^ (UInt16)('S')) == 0 && s.bIsEndOfName(10))
				{
					s.m_dwIdx += 10;
					
					bool bScanEndTag_0;
					oNewNode.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bScanEndTag_0);
					
					if (bScanEndTag_0)
					{
						s.Ensure(12);
						
						if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('A' | ('S' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('A' | ('M' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 6 << 1)) != (UInt32)('-' | ('S' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 8 << 1)) != (UInt32)('D' | ('G' << 16)) || *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 10) << 1)) != (UInt16)('S'))
						{
							s.SkipUnknownElements("ASAM-SDGS");
						}
						
						s.m_dwIdx += 11;
						
						if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "SIM-DATATYPE";
				
				// SIM-DATATYPE and SW-DATATYPE both build MO_DATA_DEF_PROPS_T. Only the name tells
				// them apart, and they are read in this order.
				s.Ensure(14);
				
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('M') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('S' | ('I' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('M' | ('-' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 5) << 1)) ^ (UInt32)('D' | ('A' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 7) << 1)) ^ (UInt32)('T' | ('A' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 9) << 1)) ^ (UInt32)('T' | ('Y' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 11) << 1)) ^ (UInt32)('P' | ('E' << 16))) == 0 && s.bIsEndOfName(13))
				{
					s.m_dwIdx += 13;
					
					bool bScanEndTag_0;
					oNewNode.m_SIM_DATATYPE = MO_DATA_DEF_PROPS_T.FromXml(s, out bScanEndTag_0);
					
					if (bScanEndTag_0)
					{
						// Fifteen characters: "</SIM-DATATYPE" is fourteen, plus the '>'.
						s.Ensure(15);
						
						if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('S' | ('I' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('M' | ('-' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 6 << 1)) != (UInt32)('D' | ('A' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 8 << 1)) != (UInt32)('T' | ('A' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 10 << 1)) != (UInt32)('T' | ('Y' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 12 << 1)) != (UInt32)('P' | ('E' << 16)))
						{
							s.SkipUnknownElements("SIM-DATATYPE");
						}
						
						s.m_dwIdx += 14;
						
						if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "SW-DATATYPE";
				
				// Thirteen characters: '<', the eleven-character name and the end-of-name check.
				s.Ensure(13);
				
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('-') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('S' | ('W' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('-' | ('D' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 5) << 1)) ^ (UInt32)('A' | ('T' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 7) << 1)) ^ (UInt32)('A' | ('T' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 9) << 1)) ^ (UInt32)('Y' | ('P' << 16)) | *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 11) << 1)) ^ (UInt16)('E')) == 0 && s.bIsEndOfName(12))
				{
					s.m_dwIdx += 12;
					
					bool bScanEndTag_0;
					oNewNode.m_SW_DATATYPE = MO_DATA_DEF_PROPS_T.FromXml(s, out bScanEndTag_0);
					
					if (bScanEndTag_0)
					{
						s.Ensure(14);
						
						if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('S' | ('W' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('-' | ('D' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 6 << 1)) != (UInt32)('A' | ('T' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 8 << 1)) != (UInt32)('A' | ('T' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 10 << 1)) != (UInt32)('Y' | ('P' << 16)) || *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 12) << 1)) != (UInt16)('E'))
						{
							s.SkipUnknownElements("SW-DATATYPE");
						}
						
						s.m_dwIdx += 13;
						
						if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "CT";
				
				// CT repeats like REM. With a two-character name, four characters are enough for
				// the start test.
				for (;;)
				{
					s.Ensure(4);
					
					// Tests '<', then "CT" as one UInt32, then bIsEndOfName(3). That last check
					// keeps the element "<CTM" from being taken for CT.
					if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt16)('<') || *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 1) << 1)) != (UInt32)('C' | ('T' << 16)) || !s.bIsEndOfName(3))
					{
						break;
					}
					
					s.m_dwIdx += 3;
					
					if (oNewNode.m_CT == null)
					{
						oNewNode.m_CT = new List<MO_CT_T>();
					}
					
					bool bScanEndTag_0;
					oNewNode.m_CT.Add(MO_CT_T.FromXml(s, out bScanEndTag_0));
					
					if (bScanEndTag_0)
					{
						// Five characters: "</CT" and the '>'.
						s.Ensure(5);
						
						if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('C' | ('T' << 16)))
						{
							s.SkipUnknownElements("CT");
						}
						
						s.m_dwIdx += 4;
						
						if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				// Trims the CT list once the run has ended; with no CT elements it stays null.
				if (oNewNode.m_CT != null)
				{
					oNewNode.m_CT.TrimExcess();
				}
						
				--s.m_nTOS;
						
				++s.m_nTOS;
				
				s.m_asTagStack[s.m_nTOS] = "TEMPLATE";
				
				// TEMPLATE and PREVIOUS-TEMPLATE are separate optional references read in this
				// order. Both use the thirteen-way type dispatch.
				s.Ensure(10);
				
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('M') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('T' | ('E' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('M' | ('P' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 5) << 1)) ^ (UInt32)('L' | ('A' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 7) << 1)) ^ (UInt32)('T' | ('E' << 16))) == 0 && s.bIsEndOfName(9))
				{
					s.m_dwIdx += 9;
					
					bool bScanEndTag_0 = true;
					string sSubElementName_0 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					
					if (sSubElementName_0 == "DDX_REF_T")
					{
						oNewNode.m_TEMPLATE = DDX_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CT_T")
					{
						oNewNode.m_TEMPLATE = MO_CT_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
					{
						oNewNode.m_TEMPLATE = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_ACTION-MEMBER-T")
					{
						oNewNode.m_TEMPLATE = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CNT-ELEM-REF_T")
					{
						oNewNode.m_TEMPLATE = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CIP-CONFIGURATION_T")
					{
						oNewNode.m_TEMPLATE = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CONFIGURATION-BASE-VALUE_T")
					{
						oNewNode.m_TEMPLATE = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_DATA-VARIANT-CONFIG_T")
					{
						oNewNode.m_TEMPLATE = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_DATA-VARIANT_T")
					{
						oNewNode.m_TEMPLATE = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CRITERION-VALUE_T")
					{
						oNewNode.m_TEMPLATE = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_ENUM-TYPE-REF_T")
					{
						oNewNode.m_TEMPLATE = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "CONNECTION-POINT-REF_T")
					{
						oNewNode.m_TEMPLATE = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "RASTER-SETUP_T")
					{
						oNewNode.m_TEMPLATE = RASTER_SETUP_T.FromXml(s, out bScanEndTag_0);
					}
					
					if (bScanEndTag_0)
					{
						s.Ensure(11);
						
						if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('T' | ('E' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('M' | ('P' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 6 << 1)) != (UInt32)('L' | ('A' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 8 << 1)) != (UInt32)('T' | ('E' << 16)))
						{
							s.SkipUnknownElements("TEMPLATE");
						}
						
						s.m_dwIdx += 10;
						
						if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "PREVIOUS-TEMPLATE";
				
				// Nineteen characters: '<', the seventeen-character name and the end-of-name
				// check.
				s.Ensure(19);
				
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('E') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('P' | ('R' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('E' | ('V' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 5) << 1)) ^ (UInt32)('I' | ('O' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 7) << 1)) ^ (UInt32)('U' | ('S' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 9) << 1)) ^ (UInt32)('-' | ('T' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 11) << 1)) ^ (UInt32)('E' | ('M' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 13) << 1)) ^ (UInt32)('P' | ('L' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 15) << 1)) ^ (UInt32)('A' | ('T' << 16)) | *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 17) << 1)) ^ (UInt16)('E')) == 0 && s.bIsEndOfName(18))
				{
					s.m_dwIdx += 18;
					
					bool bScanEndTag_0 = true;
					string sSubElementName_0 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					
					if (sSubElementName_0 == "DDX_REF_T")
					{
						oNewNode.m_PREVIOUS_TEMPLATE = DDX_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CT_T")
					{
						oNewNode.m_PREVIOUS_TEMPLATE = MO_CT_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
					{
						oNewNode.m_PREVIOUS_TEMPLATE = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_ACTION-MEMBER-T")
					{
						oNewNode.m_PREVIOUS_TEMPLATE = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CNT-ELEM-REF_T")
					{
						oNewNode.m_PREVIOUS_TEMPLATE = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CIP-CONFIGURATION_T")
					{
						oNewNode.m_PREVIOUS_TEMPLATE = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CONFIGURATION-BASE-VALUE_T")
					{
						oNewNode.m_PREVIOUS_TEMPLATE = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_DATA-VARIANT-CONFIG_T")
					{
						oNewNode.m_PREVIOUS_TEMPLATE = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_DATA-VARIANT_T")
					{
						oNewNode.m_PREVIOUS_TEMPLATE = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CRITERION-VALUE_T")
					{
						oNewNode.m_PREVIOUS_TEMPLATE = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_ENUM-TYPE-REF_T")
					{
						oNewNode.m_PREVIOUS_TEMPLATE = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "CONNECTION-POINT-REF_T")
					{
						oNewNode.m_PREVIOUS_TEMPLATE = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "RASTER-SETUP_T")
					{
						oNewNode.m_PREVIOUS_TEMPLATE = RASTER_SETUP_T.FromXml(s, out bScanEndTag_0);
					}
					
					if (bScanEndTag_0)
					{
						s.Ensure(20);
						
						if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('P' | ('R' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('E' | ('V' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 6 << 1)) != (UInt32)('I' | ('O' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 8 << 1)) != (UInt32)('U' | ('S' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 10 << 1)) != (UInt32)('-' | ('T' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 12 << 1)) != (UInt32)('E' | ('M' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 14 << 1)) != (UInt32)('P' | ('L' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 16 << 1)) != (UInt32)('A' | ('T' << 16)) || *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 18) << 1)) != (UInt16)('E'))
						{
							s.SkipUnknownElements("PREVIOUS-TEMPLATE");
						}
						
						s.m_dwIdx += 19;
						
						if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "FROM-EXTERNAL-SOURCE";
				
				s.Ensure(22);
				
				// Boolean children follow the same steps. After the name match, attributes are
				// skipped, GetBoolean reads the text, and the Specified flag is set by hand
				// because the field is written directly.
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('O') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('F' | ('R' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('O' | ('M' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 5) << 1)) ^ (UInt32)('-' | ('E' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 7) << 1)) ^ (UInt32)('X' | ('T' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 9) << 1)) ^ (UInt32)('E' | ('R' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 11) << 1)) ^ (UInt32)('N' | ('A' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 13) << 1)) ^ (UInt32)('L' | ('-' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 15) << 1)) ^ (UInt32)('S' | ('O' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 17) << 1)) ^ (UInt32)('U' | ('R' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 19) << 1)) ^ (UInt32)('C' | ('E' << 16))) == 0 && s.bIsEndOfName(21))
				{
					s.m_dwIdx += 21;
					
					s.SkipAttributes();
					
					oNewNode.m_FROM_EXTERNAL_SOURCE = s.GetBoolean();
					// Without this line the value would be read, but ToXml checks the flag and
					// would not write it back.
					oNewNode.m_FROM_EXTERNAL_SOURCESpecified = true;
					
					s.Ensure(23);
					
					if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('F' | ('R' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('O' | ('M' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 6 << 1)) != (UInt32)('-' | ('E' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 8 << 1)) != (UInt32)('X' | ('T' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 10 << 1)) != (UInt32)('E' | ('R' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 12 << 1)) != (UInt32)('N' | ('A' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 14 << 1)) != (UInt32)('L' | ('-' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 16 << 1)) != (UInt32)('S' | ('O' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 18 << 1)) != (UInt32)('U' | ('R' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 20 << 1)) != (UInt32)('C' | ('E' << 16)))
					{
						s.SkipUnknownElements("FROM-EXTERNAL-SOURCE");
					}
					
					s.m_dwIdx += 22;
					
					if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "PACKED-BIT";
				
				s.Ensure(12);
				
				// PACKED-BIT, IS-MESSAGE and the later boolean children repeat the
				// FROM-EXTERNAL-SOURCE steps, with their own names and lengths.
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('C') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('P' | ('A' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('C' | ('K' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 5) << 1)) ^ (UInt32)('E' | ('D' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 7) << 1)) ^ (UInt32)('-' | ('B' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 9) << 1)) ^ (UInt32)('I' | ('T' << 16))) == 0 && s.bIsEndOfName(11))
				{
					s.m_dwIdx += 11;
					
					s.SkipAttributes();
					
					oNewNode.m_PACKED_BIT = s.GetBoolean();
					oNewNode.m_PACKED_BITSpecified = true;
					
					s.Ensure(13);
					
					if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('P' | ('A' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('C' | ('K' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 6 << 1)) != (UInt32)('E' | ('D' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 8 << 1)) != (UInt32)('-' | ('B' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 10 << 1)) != (UInt32)('I' | ('T' << 16)))
					{
						s.SkipUnknownElements("PACKED-BIT");
					}
					
					s.m_dwIdx += 12;
					
					if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "IS-MESSAGE";
				
				s.Ensure(12);
				
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('-') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('I' | ('S' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('-' | ('M' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 5) << 1)) ^ (UInt32)('E' | ('S' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 7) << 1)) ^ (UInt32)('S' | ('A' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 9) << 1)) ^ (UInt32)('G' | ('E' << 16))) == 0 && s.bIsEndOfName(11))
				{
					s.m_dwIdx += 11;
					
					s.SkipAttributes();
					
					oNewNode.m_IS_MESSAGE = s.GetBoolean();
					oNewNode.m_IS_MESSAGESpecified = true;
					
					s.Ensure(13);
					
					if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('I' | ('S' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('-' | ('M' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 6 << 1)) != (UInt32)('E' | ('S' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 8 << 1)) != (UInt32)('S' | ('A' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 10 << 1)) != (UInt32)('G' | ('E' << 16)))
					{
						s.SkipUnknownElements("IS-MESSAGE");
					}
					
					s.m_dwIdx += 12;
					
					if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "MEMORY-ALLOCATION";
				
				s.Ensure(19);
				
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('M') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('M' | ('E' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('M' | ('O' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 5) << 1)) ^ (UInt32)('R' | ('Y' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 7) << 1)) ^ (UInt32)('-' | ('A' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 9) << 1)) ^ (UInt32)('L' | ('L' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 11) << 1)) ^ (UInt32)('O' | ('C' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 13) << 1)) ^ (UInt32)('A' | ('T' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 15) << 1)) ^ (UInt32)('I' | ('O' << 16)) | *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 17) << 1)) ^ (UInt16)('N')) == 0 && s.bIsEndOfName(18))
				{
					s.m_dwIdx += 18;
					
					s.SkipAttributes();
					
					// GetEnumValue reads the text against the same label array that ToXml indexes,
					// and its int result is cast to the enum. The flag is set just below.
					oNewNode.m_MEMORY_ALLOCATION = (MO_MEMORY_ALLOCATION_T)s.GetEnumValue(EnumLabels.aMO_MEMORY_ALLOCATION_T);
					oNewNode.m_MEMORY_ALLOCATIONSpecified = true;
					
					s.Ensure(20);
					
					if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('M' | ('E' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('M' | ('O' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 6 << 1)) != (UInt32)('R' | ('Y' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 8 << 1)) != (UInt32)('-' | ('A' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 10 << 1)) != (UInt32)('L' | ('L' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 12 << 1)) != (UInt32)('O' | ('C' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 14 << 1)) != (UInt32)('A' | ('T' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 16 << 1)) != (UInt32)('I' | ('O' << 16)) || *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 18) << 1)) != (UInt16)('N'))
					{
						s.SkipUnknownElements("MEMORY-ALLOCATION");
					}
					
					s.m_dwIdx += 19;
					
					if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "TASK";
				
				s.Ensure(6);
				
				// TASK is a single optional reference. ASSIGNED-TASK below may repeat.
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('S') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('T' | ('A' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('S' | ('K' << 16))) == 0 && s.bIsEndOfName(5))
				{
					s.m_dwIdx += 5;
					
					bool bScanEndTag_0 = true;
					string sSubElementName_0 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					
					if (sSubElementName_0 == "DDX_REF_T")
					{
						oNewNode.m_TASK = DDX_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CT_T")
					{
						oNewNode.m_TASK = MO_CT_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
					{
						oNewNode.m_TASK = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_ACTION-MEMBER-T")
					{
						oNewNode.m_TASK = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CNT-ELEM-REF_T")
					{
						oNewNode.m_TASK = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CIP-CONFIGURATION_T")
					{
						oNewNode.m_TASK = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CONFIGURATION-BASE-VALUE_T")
					{
						oNewNode.m_TASK = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_DATA-VARIANT-CONFIG_T")
					{
						oNewNode.m_TASK = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_DATA-VARIANT_T")
					{
						oNewNode.m_TASK = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CRITERION-VALUE_T")
					{
						oNewNode.m_TASK = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_ENUM-TYPE-REF_T")
					{
						oNewNode.m_TASK = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "CONNECTION-POINT-REF_T")
					{
						oNewNode.m_TASK = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "RASTER-SETUP_T")
					{
						oNewNode.m_TASK = RASTER_SETUP_T.FromXml(s, out bScanEndTag_0);
					}
					
					if (bScanEndTag_0)
					{
						s.Ensure(7);
						
						if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('T' | ('A' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('S' | ('K' << 16)))
						{
							s.SkipUnknownElements("TASK");
						}
						
						s.m_dwIdx += 6;
						
						if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "ASSIGNED-TASK";
				
				// ASSIGNED-TASK repeats. The list is created on the first match and trimmed after
				// the run.
				for (;;)
				{
					s.Ensure(15);
					
					if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt16)('<') || *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) != (UInt16)('S') || (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('A' | ('S' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('S' | ('I' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 5) << 1)) ^ (UInt32)('G' | ('N' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 7) << 1)) ^ (UInt32)('E' | ('D' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 9) << 1)) ^ (UInt32)('-' | ('T' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 11) << 1)) ^ (UInt32)('A' | ('S' << 16)) | *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 13) << 1)) ^ (UInt16)('K')) != 0 || !s.bIsEndOfName(14))
					{
						break;
					}
					
					// Skips "<ASSIGNED-TASK", fourteen characters.
					s.m_dwIdx += 14;
					
					if (oNewNode.m_ASSIGNED_TASK == null)
					{
						oNewNode.m_ASSIGNED_TASK = new List<DDX_REF_T>();
					}
					
					// Starts true, as in the single-reference sections. An unmatched type name
					// adds nothing to the list, but the end-tag handling still runs.
					bool bScanEndTag_0 = true;
					string sSubElementName_0 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					
					// This dispatch accepts sixteen type names, three more than the single
					// references: MO_IF-ELEM-REF_T, MO_CONFIGURATION-VALUE_T and
					// MO_CONTAINER-SPECIFIC-VALUE_T.
					if (sSubElementName_0 == "DDX_REF_T")
					{
						oNewNode.m_ASSIGNED_TASK.Add(DDX_REF_T.FromXml(s, out bScanEndTag_0));
					}
					else if (sSubElementName_0 == "MO_CT_T")
					{
						oNewNode.m_ASSIGNED_TASK.Add(MO_CT_T.FromXml(s, out bScanEndTag_0));
					}
					else if (sSubElementName_0 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
					{
						oNewNode.m_ASSIGNED_TASK.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_0));
					}
					else if (sSubElementName_0 == "MO_ACTION-MEMBER-T")
					{
						oNewNode.m_ASSIGNED_TASK.Add(MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_0));
					}
					else if (sSubElementName_0 == "MO_CNT-ELEM-REF_T")
					{
						oNewNode.m_ASSIGNED_TASK.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_0));
					}
					else if (sSubElementName_0 == "MO_IF-ELEM-REF_T")
					{
						oNewNode.m_ASSIGNED_TASK.Add(MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTag_0));
					}
					else if (sSubElementName_0 == "MO_CIP-CONFIGURATION_T")
					{
						oNewNode.m_ASSIGNED_TASK.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_0));
					}
					else if (sSubElementName_0 == "MO_CONFIGURATION-BASE-VALUE_T")
					{
						oNewNode.m_ASSIGNED_TASK.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_0));
					}
					else if (sSubElementName_0 == "MO_CONFIGURATION-VALUE_T")
					{
						oNewNode.m_ASSIGNED_TASK.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTag_0));
					}
					else if (sSubElementName_0 == "MO_CONTAINER-SPECIFIC-VALUE_T")
					{
						oNewNode.m_ASSIGNED_TASK.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTag_0));
					}
					else if (sSubElementName_0 == "MO_DATA-VARIANT-CONFIG_T")
					{
						oNewNode.m_ASSIGNED_TASK.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_0));
					}
					else if (sSubElementName_0 == "MO_DATA-VARIANT_T")
					{
						oNewNode.m_ASSIGNED_TASK.Add(MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_0));
					}
					else if (sSubElementName_0 == "MO_CRITERION-VALUE_T")
					{
						oNewNode.m_ASSIGNED_TASK.Add(MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_0));
					}
					else if (sSubElementName_0 == "MO_ENUM-TYPE-REF_T")
					{
						oNewNode.m_ASSIGNED_TASK.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_0));
					}
					else if (sSubElementName_0 == "CONNECTION-POINT-REF_T")
					{
						oNewNode.m_ASSIGNED_TASK.Add(CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_0));
					}
					else if (sSubElementName_0 == "RASTER-SETUP_T")
					{
						oNewNode.m_ASSIGNED_TASK.Add(RASTER_SETUP_T.FromXml(s, out bScanEndTag_0));
					}
					
					if (bScanEndTag_0)
					{
						s.Ensure(16);
						
						if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('A' | ('S' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('S' | ('I' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 6 << 1)) != (UInt32)('G' | ('N' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 8 << 1)) != (UInt32)('E' | ('D' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 10 << 1)) != (UInt32)('-' | ('T' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 12 << 1)) != (UInt32)('A' | ('S' << 16)) || *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 14) << 1)) != (UInt16)('K'))
						{
							s.SkipUnknownElements("ASSIGNED-TASK");
						}
						
						s.m_dwIdx += 15;
						
						if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				// Trims the list to its count once no further ASSIGNED-TASK follows.
				if (oNewNode.m_ASSIGNED_TASK != null)
				{
					oNewNode.m_ASSIGNED_TASK.TrimExcess();
				}
						
				--s.m_nTOS;
						
				++s.m_nTOS;
				
				s.m_asTagStack[s.m_nTOS] = "MEMORY-SECTION";
				
				s.Ensure(16);
				
				// MEMORY-SECTION and ROM-SECTION are single optional references with the
				// thirteen-way dispatch.
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('M') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('M' | ('E' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('M' | ('O' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 5) << 1)) ^ (UInt32)('R' | ('Y' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 7) << 1)) ^ (UInt32)('-' | ('S' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 9) << 1)) ^ (UInt32)('E' | ('C' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 11) << 1)) ^ (UInt32)('T' | ('I' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 13) << 1)) ^ (UInt32)('O' | ('N' << 16))) == 0 && s.bIsEndOfName(15))
				{
					s.m_dwIdx += 15;
					
					bool bScanEndTag_0 = true;
					string sSubElementName_0 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					
					if (sSubElementName_0 == "DDX_REF_T")
					{
						oNewNode.m_MEMORY_SECTION = DDX_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CT_T")
					{
						oNewNode.m_MEMORY_SECTION = MO_CT_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
					{
						oNewNode.m_MEMORY_SECTION = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_ACTION-MEMBER-T")
					{
						oNewNode.m_MEMORY_SECTION = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CNT-ELEM-REF_T")
					{
						oNewNode.m_MEMORY_SECTION = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CIP-CONFIGURATION_T")
					{
						oNewNode.m_MEMORY_SECTION = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CONFIGURATION-BASE-VALUE_T")
					{
						oNewNode.m_MEMORY_SECTION = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_DATA-VARIANT-CONFIG_T")
					{
						oNewNode.m_MEMORY_SECTION = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_DATA-VARIANT_T")
					{
						oNewNode.m_MEMORY_SECTION = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CRITERION-VALUE_T")
					{
						oNewNode.m_MEMORY_SECTION = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_ENUM-TYPE-REF_T")
					{
						oNewNode.m_MEMORY_SECTION = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "CONNECTION-POINT-REF_T")
					{
						oNewNode.m_MEMORY_SECTION = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "RASTER-SETUP_T")
					{
						oNewNode.m_MEMORY_SECTION = RASTER_SETUP_T.FromXml(s, out bScanEndTag_0);
					}
					
					if (bScanEndTag_0)
					{
						s.Ensure(17);
						
						if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('M' | ('E' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('M' | ('O' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 6 << 1)) != (UInt32)('R' | ('Y' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 8 << 1)) != (UInt32)('-' | ('S' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 10 << 1)) != (UInt32)('E' | ('C' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 12 << 1)) != (UInt32)('T' | ('I' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 14 << 1)) != (UInt32)('O' | ('N' << 16)))
						{
							s.SkipUnknownElements("MEMORY-SECTION");
						}
						
						s.m_dwIdx += 16;
						
						if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "ROM-SECTION";
				
				s.Ensure(13);
				
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('M') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('R' | ('O' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('M' | ('-' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 5) << 1)) ^ (UInt32)('S' | ('E' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 7) << 1)) ^ (UInt32)('C' | ('T' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 9) << 1)) ^ (UInt32)('I' | ('O' << 16)) | *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 11) << 1)) ^ (UInt16)('N')) == 0 && s.bIsEndOfName(12))
				{
					s.m_dwIdx += 12;
					
					bool bScanEndTag_0 = true;
					string sSubElementName_0 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					
					if (sSubElementName_0 == "DDX_REF_T")
					{
						oNewNode.m_ROM_SECTION = DDX_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CT_T")
					{
						oNewNode.m_ROM_SECTION = MO_CT_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
					{
						oNewNode.m_ROM_SECTION = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_ACTION-MEMBER-T")
					{
						oNewNode.m_ROM_SECTION = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CNT-ELEM-REF_T")
					{
						oNewNode.m_ROM_SECTION = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CIP-CONFIGURATION_T")
					{
						oNewNode.m_ROM_SECTION = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CONFIGURATION-BASE-VALUE_T")
					{
						oNewNode.m_ROM_SECTION = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_DATA-VARIANT-CONFIG_T")
					{
						oNewNode.m_ROM_SECTION = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_DATA-VARIANT_T")
					{
						oNewNode.m_ROM_SECTION = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CRITERION-VALUE_T")
					{
						oNewNode.m_ROM_SECTION = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_ENUM-TYPE-REF_T")
					{
						oNewNode.m_ROM_SECTION = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "CONNECTION-POINT-REF_T")
					{
						oNewNode.m_ROM_SECTION = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "RASTER-SETUP_T")
					{
						oNewNode.m_ROM_SECTION = RASTER_SETUP_T.FromXml(s, out bScanEndTag_0);
					}
					
					if (bScanEndTag_0)
					{
						s.Ensure(14);
						
						if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('R' | ('O' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('M' | ('-' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 6 << 1)) != (UInt32)('S' | ('E' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 8 << 1)) != (UInt32)('C' | ('T' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 10 << 1)) != (UInt32)('I' | ('O' << 16)) || *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 12) << 1)) != (UInt16)('N'))
						{
							s.SkipUnknownElements("ROM-SECTION");
						}
						
						s.m_dwIdx += 13;
						
						if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "ACCESS-MODE";
				
				s.Ensure(13);
				
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('C') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('A' | ('C' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('C' | ('E' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 5) << 1)) ^ (UInt32)('S' | ('S' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 7) << 1)) ^ (UInt32)('-' | ('M' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 9) << 1)) ^ (UInt32)('O' | ('D' << 16)) | *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 11) << 1)) ^ (UInt16)('E')) == 0 && s.bIsEndOfName(12))
				{
					s.m_dwIdx += 12;
					
					bool bScanEndTag_0;
					// ACCESS-MODE is built directly by MO_ACCESS_MODE_T.FromXml.
					oNewNode.m_ACCESS_MODE = MO_ACCESS_MODE_T.FromXml(s, out bScanEndTag_0);
					
					if (bScanEndTag_0)
					{
						s.Ensure(14);
						
						if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('A' | ('C' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('C' | ('E' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 6 << 1)) != (UInt32)('S' | ('S' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 8 << 1)) != (UInt32)('-' | ('M' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 10 << 1)) != (UInt32)('O' | ('D' << 16)) || *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 12) << 1)) != (UInt16)('E'))
						{
							s.SkipUnknownElements("ACCESS-MODE");
						}
						
						s.m_dwIdx += 13;
						
						if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "BIT-POSITION";
				
				s.Ensure(14);
				
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('T') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('B' | ('I' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('T' | ('-' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 5) << 1)) ^ (UInt32)('P' | ('O' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 7) << 1)) ^ (UInt32)('S' | ('I' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 9) << 1)) ^ (UInt32)('T' | ('I' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 11) << 1)) ^ (UInt32)('O' | ('N' << 16))) == 0 && s.bIsEndOfName(13))
				{
					s.m_dwIdx += 13;
					
					s.SkipAttributes();
					
					// GetUInt8 reads the value into the byte field, matching the decimal text that
					// ToXml writes.
					oNewNode.m_BIT_POSITION = s.GetUInt8();
					oNewNode.m_BIT_POSITIONSpecified = true;
					
					s.Ensure(15);
					
					if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('B' | ('I' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('T' | ('-' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 6 << 1)) != (UInt32)('P' | ('O' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 8 << 1)) != (UInt32)('S' | ('I' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 10 << 1)) != (UInt32)('T' | ('I' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 12 << 1)) != (UInt32)('O' | ('N' << 16)))
					{
						s.SkipUnknownElements("BIT-POSITION");
					}
					
					s.m_dwIdx += 14;
					
					if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "VAR-CRITERION";
				
				s.Ensure(15);
				
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('R') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('V' | ('A' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('R' | ('-' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 5) << 1)) ^ (UInt32)('C' | ('R' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 7) << 1)) ^ (UInt32)('I' | ('T' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 9) << 1)) ^ (UInt32)('E' | ('R' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 11) << 1)) ^ (UInt32)('I' | ('O' << 16)) | *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 13) << 1)) ^ (UInt16)('N')) == 0 && s.bIsEndOfName(14))
				{
					s.m_dwIdx += 14;
					
					bool bScanEndTag_0;
					// VAR-CRITERION is read directly by SW_VAR_CRITERION_T.FromXml, with no type
					// choice.
					oNewNode.m_VAR_CRITERION = SW_VAR_CRITERION_T.FromXml(s, out bScanEndTag_0);
					
					if (bScanEndTag_0)
					{
						s.Ensure(16);
						
						if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('V' | ('A' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('R' | ('-' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 6 << 1)) != (UInt32)('C' | ('R' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 8 << 1)) != (UInt32)('I' | ('T' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 10 << 1)) != (UInt32)('E' | ('R' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 12 << 1)) != (UInt32)('I' | ('O' << 16)) || *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 14) << 1)) != (UInt16)('N'))
						{
							s.SkipUnknownElements("VAR-CRITERION");
						}
						
						s.m_dwIdx += 15;
						
						if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "TRIPLE-SECURED";
				
				s.Ensure(16);
				
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('I') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('T' | ('R' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('I' | ('P' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 5) << 1)) ^ (UInt32)('L' | ('E' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 7) << 1)) ^ (UInt32)('-' | ('S' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 9) << 1)) ^ (UInt32)('E' | ('C' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 11) << 1)) ^ (UInt32)('U' | ('R' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 13) << 1)) ^ (UInt32)('E' | ('D' << 16))) == 0 && s.bIsEndOfName(15))
				{
					s.m_dwIdx += 15;
					
					s.SkipAttributes();
					
					// TRIPLE-SECURED is a boolean child with its flag set by hand.
					oNewNode.m_TRIPLE_SECURED = s.GetBoolean();
					oNewNode.m_TRIPLE_SECUREDSpecified = true;
					
					s.Ensure(17);
					
					if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('T' | ('R' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('I' | ('P' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 6 << 1)) != (UInt32)('L' | ('E' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 8 << 1)) != (UInt32)('-' | ('S' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 10 << 1)) != (UInt32)('E' | ('C' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 12 << 1)) != (UInt32)('U' | ('R' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 14 << 1)) != (UInt32)('E' | ('D' << 16)))
					{
						s.SkipUnknownElements("TRIPLE-SECURED");
					}
					
					s.m_dwIdx += 16;
					
					if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "INVALID-VALUE";
				
				s.Ensure(15);
				
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('V') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('I' | ('N' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('V' | ('A' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 5) << 1)) ^ (UInt32)('L' | ('I' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 7) << 1)) ^ (UInt32)('D' | ('-' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 9) << 1)) ^ (UInt32)('V' | ('A' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 11) << 1)) ^ (UInt32)('L' | ('U' << 16)) | *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 13) << 1)) ^ (UInt16)('E')) == 0 && s.bIsEndOfName(14))
				{
					s.m_dwIdx += 14;
					
					s.SkipAttributes();
					
					// GetDouble reads the text that ToXml produced with XmlConvert.ToString. The
					// flag set next keeps a stored 0 from being lost on the way back out.
					oNewNode.m_INVALID_VALUE = s.GetDouble();
					oNewNode.m_INVALID_VALUESpecified = true;
					
					s.Ensure(16);
					
					if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('I' | ('N' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('V' | ('A' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 6 << 1)) != (UInt32)('L' | ('I' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 8 << 1)) != (UInt32)('D' | ('-' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 10 << 1)) != (UInt32)('V' | ('A' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 12 << 1)) != (UInt32)('L' | ('U' << 16)) || *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 14) << 1)) != (UInt16)('E'))
					{
						s.SkipUnknownElements("INVALID-VALUE");
					}
					
					s.m_dwIdx += 15;
					
					if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "NV-INIT";
				
				s.Ensure(9);
				
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('-') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('N' | ('V' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('-' | ('I' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 5) << 1)) ^ (UInt32)('N' | ('I' << 16)) | *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 7) << 1)) ^ (UInt16)('T')) == 0 && s.bIsEndOfName(8))
				{
					s.m_dwIdx += 8;
					
					s.SkipAttributes();
					
					// NV-INIT, DIAGIDX-TYPE and IUMPR-TREATMENT follow the MEMORY-ALLOCATION
					// steps, each with its own label array.
					oNewNode.m_NV_INIT = (MO_NV_INIT_T)s.GetEnumValue(EnumLabels.aMO_NV_INIT_T);
					oNewNode.m_NV_INITSpecified = true;
					
					s.Ensure(10);
					
					if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('N' | ('V' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('-' | ('I' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 6 << 1)) != (UInt32)('N' | ('I' << 16)) || *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 8) << 1)) != (UInt16)('T'))
					{
						s.SkipUnknownElements("NV-INIT");
					}
					
					s.m_dwIdx += 9;
					
					if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "CONSISTENCY-GROUP";
				
				s.Ensure(19);
				
				// CONSISTENCY-GROUP is a single optional reference with the thirteen-way dispatch.
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('N') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('C' | ('O' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('N' | ('S' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 5) << 1)) ^ (UInt32)('I' | ('S' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 7) << 1)) ^ (UInt32)('T' | ('E' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 9) << 1)) ^ (UInt32)('N' | ('C' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 11) << 1)) ^ (UInt32)('Y' | ('-' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 13) << 1)) ^ (UInt32)('G' | ('R' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 15) << 1)) ^ (UInt32)('O' | ('U' << 16)) | *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 17) << 1)) ^ (UInt16)('P')) == 0 && s.bIsEndOfName(18))
				{
					s.m_dwIdx += 18;
					
					bool bScanEndTag_0 = true;
					string sSubElementName_0 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					
					if (sSubElementName_0 == "DDX_REF_T")
					{
						oNewNode.m_CONSISTENCY_GROUP = DDX_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CT_T")
					{
						oNewNode.m_CONSISTENCY_GROUP = MO_CT_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
					{
						oNewNode.m_CONSISTENCY_GROUP = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_ACTION-MEMBER-T")
					{
						oNewNode.m_CONSISTENCY_GROUP = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CNT-ELEM-REF_T")
					{
						oNewNode.m_CONSISTENCY_GROUP = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CIP-CONFIGURATION_T")
					{
						oNewNode.m_CONSISTENCY_GROUP = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CONFIGURATION-BASE-VALUE_T")
					{
						oNewNode.m_CONSISTENCY_GROUP = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_DATA-VARIANT-CONFIG_T")
					{
						oNewNode.m_CONSISTENCY_GROUP = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_DATA-VARIANT_T")
					{
						oNewNode.m_CONSISTENCY_GROUP = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CRITERION-VALUE_T")
					{
						oNewNode.m_CONSISTENCY_GROUP = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_ENUM-TYPE-REF_T")
					{
						oNewNode.m_CONSISTENCY_GROUP = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "CONNECTION-POINT-REF_T")
					{
						oNewNode.m_CONSISTENCY_GROUP = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "RASTER-SETUP_T")
					{
						oNewNode.m_CONSISTENCY_GROUP = RASTER_SETUP_T.FromXml(s, out bScanEndTag_0);
					}
					
					if (bScanEndTag_0)
					{
						s.Ensure(20);
						
						if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('C' | ('O' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('N' | ('S' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 6 << 1)) != (UInt32)('I' | ('S' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 8 << 1)) != (UInt32)('T' | ('E' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 10 << 1)) != (UInt32)('N' | ('C' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 12 << 1)) != (UInt32)('Y' | ('-' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 14 << 1)) != (UInt32)('G' | ('R' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 16 << 1)) != (UInt32)('O' | ('U' << 16)) || *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 18) << 1)) != (UInt16)('P'))
						{
							s.SkipUnknownElements("CONSISTENCY-GROUP");
						}
						
						s.m_dwIdx += 19;
						
						if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "RESET-SAFE";
				
				s.Ensure(12);
				
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('S') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('R' | ('E' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('S' | ('E' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 5) << 1)) ^ (UInt32)('T' | ('-' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 7) << 1)) ^ (UInt32)('S' | ('A' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 9) << 1)) ^ (UInt32)('F' | ('E' << 16))) == 0 && s.bIsEndOfName(11))
				{
					s.m_dwIdx += 11;
					
					s.SkipAttributes();
					
					// RESET-SAFE and SAFETY-RELEVANT are boolean children handled like
					// FROM-EXTERNAL-SOURCE.
					oNewNode.m_RESET_SAFE = s.GetBoolean();
					oNewNode.m_RESET_SAFESpecified = true;
					
					s.Ensure(13);
					
					if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('R' | ('E' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('S' | ('E' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 6 << 1)) != (UInt32)('T' | ('-' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 8 << 1)) != (UInt32)('S' | ('A' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 10 << 1)) != (UInt32)('F' | ('E' << 16)))
					{
						s.SkipUnknownElements("RESET-SAFE");
					}
					
					s.m_dwIdx += 12;
					
					if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "SAFETY-RELEVANT";
				
				s.Ensure(17);
				
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('F') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('S' | ('A' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('F' | ('E' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 5) << 1)) ^ (UInt32)('T' | ('Y' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 7) << 1)) ^ (UInt32)('-' | ('R' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 9) << 1)) ^ (UInt32)('E' | ('L' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 11) << 1)) ^ (UInt32)('E' | ('V' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 13) << 1)) ^ (UInt32)('A' | ('N' << 16)) | *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 15) << 1)) ^ (UInt16)('T')) == 0 && s.bIsEndOfName(16))
				{
					s.m_dwIdx += 16;
					
					s.SkipAttributes();
					
					oNewNode.m_SAFETY_RELEVANT = s.GetBoolean();
					oNewNode.m_SAFETY_RELEVANTSpecified = true;
					
					s.Ensure(18);
					
					if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('S' | ('A' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('F' | ('E' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 6 << 1)) != (UInt32)('T' | ('Y' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 8 << 1)) != (UInt32)('-' | ('R' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 10 << 1)) != (UInt32)('E' | ('L' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 12 << 1)) != (UInt32)('E' | ('V' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 14 << 1)) != (UInt32)('A' | ('N' << 16)) || *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 16) << 1)) != (UInt16)('T'))
					{
						s.SkipUnknownElements("SAFETY-RELEVANT");
					}
					
					s.m_dwIdx += 17;
					
					if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "DIAGIDX-TYPE";
				
				s.Ensure(14);
				
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('A') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('D' | ('I' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('A' | ('G' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 5) << 1)) ^ (UInt32)('I' | ('D' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 7) << 1)) ^ (UInt32)('X' | ('-' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 9) << 1)) ^ (UInt32)('T' | ('Y' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 11) << 1)) ^ (UInt32)('P' | ('E' << 16))) == 0 && s.bIsEndOfName(13))
				{
					s.m_dwIdx += 13;
					
					s.SkipAttributes();
					
					oNewNode.m_DIAGIDX_TYPE = (MO_DIAGIDX_TYPE_T)s.GetEnumValue(EnumLabels.aMO_DIAGIDX_TYPE_T);
					oNewNode.m_DIAGIDX_TYPESpecified = true;
					
					s.Ensure(15);
					
					if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('D' | ('I' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('A' | ('G' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 6 << 1)) != (UInt32)('I' | ('D' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 8 << 1)) != (UInt32)('X' | ('-' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 10 << 1)) != (UInt32)('T' | ('Y' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 12 << 1)) != (UInt32)('P' | ('E' << 16)))
					{
						s.SkipUnknownElements("DIAGIDX-TYPE");
					}
					
					s.m_dwIdx += 14;
					
					if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "IS-SUSPECTED-FREEZE-FRAME-REQ";
				
				// IS-SUSPECTED-FREEZE-FRAME-REQ is the longest name here at 29 characters, so 31
				// are requested. The test reads the name in pairs, with the odd last character as
				// a UInt16.
				s.Ensure(31);
				
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('-') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('I' | ('S' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('-' | ('S' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 5) << 1)) ^ (UInt32)('U' | ('S' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 7) << 1)) ^ (UInt32)('P' | ('E' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 9) << 1)) ^ (UInt32)('C' | ('T' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 11) << 1)) ^ (UInt32)('E' | ('D' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 13) << 1)) ^ (UInt32)('-' | ('F' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 15) << 1)) ^ (UInt32)('R' | ('E' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 17) << 1)) ^ (UInt32)('E' | ('Z' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 19) << 1)) ^ (UInt32)('E' | ('-' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 21) << 1)) ^ (UInt32)('F' | ('R' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 23) << 1)) ^ (UInt32)('A' | ('M' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 25) << 1)) ^ (UInt32)('E' | ('-' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 27) << 1)) ^ (UInt32)('R' | ('E' << 16)) | *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 29) << 1)) ^ (UInt16)('Q')) == 0 && s.bIsEndOfName(30))
				{
					s.m_dwIdx += 30;
					
					s.SkipAttributes();
					
					oNewNode.m_IS_SUSPECTED_FREEZE_FRAME_REQ = s.GetBoolean();
					oNewNode.m_IS_SUSPECTED_FREEZE_FRAME_REQSpecified = true;
					
					// Thirty-two characters: "</" plus the 29-character name is 31, plus the '>'.
					s.Ensure(32);
					
					if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('I' | ('S' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('-' | ('S' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 6 << 1)) != (UInt32)('U' | ('S' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 8 << 1)) != (UInt32)('P' | ('E' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 10 << 1)) != (UInt32)('C' | ('T' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 12 << 1)) != (UInt32)('E' | ('D' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 14 << 1)) != (UInt32)('-' | ('F' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 16 << 1)) != (UInt32)('R' | ('E' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 18 << 1)) != (UInt32)('E' | ('Z' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 20 << 1)) != (UInt32)('E' | ('-' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 22 << 1)) != (UInt32)('F' | ('R' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 24 << 1)) != (UInt32)('A' | ('M' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 26 << 1)) != (UInt32)('E' | ('-' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 28 << 1)) != (UInt32)('R' | ('E' << 16)) || *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 30) << 1)) != (UInt16)('Q'))
					{
						s.SkipUnknownElements("IS-SUSPECTED-FREEZE-FRAME-REQ");
					}
					
					s.m_dwIdx += 31;
					
					if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "DEBOUNCING-METHOD";
				
				s.Ensure(19);
				
				// DEBOUNCING-METHOD, UASID and FAULTSYMPTOM are single optional references with
				// the thirteen-way dispatch.
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('B') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('D' | ('E' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('B' | ('O' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 5) << 1)) ^ (UInt32)('U' | ('N' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 7) << 1)) ^ (UInt32)('C' | ('I' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 9) << 1)) ^ (UInt32)('N' | ('G' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 11) << 1)) ^ (UInt32)('-' | ('M' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 13) << 1)) ^ (UInt32)('E' | ('T' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 15) << 1)) ^ (UInt32)('H' | ('O' << 16)) | *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 17) << 1)) ^ (UInt16)('D')) == 0 && s.bIsEndOfName(18))
				{
					s.m_dwIdx += 18;
					
					bool bScanEndTag_0 = true;
					string sSubElementName_0 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					
					if (sSubElementName_0 == "DDX_REF_T")
					{
						oNewNode.m_DEBOUNCING_METHOD = DDX_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CT_T")
					{
						oNewNode.m_DEBOUNCING_METHOD = MO_CT_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
					{
						oNewNode.m_DEBOUNCING_METHOD = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_ACTION-MEMBER-T")
					{
						oNewNode.m_DEBOUNCING_METHOD = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CNT-ELEM-REF_T")
					{
						oNewNode.m_DEBOUNCING_METHOD = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CIP-CONFIGURATION_T")
					{
						oNewNode.m_DEBOUNCING_METHOD = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CONFIGURATION-BASE-VALUE_T")
					{
						oNewNode.m_DEBOUNCING_METHOD = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_DATA-VARIANT-CONFIG_T")
					{
						oNewNode.m_DEBOUNCING_METHOD = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_DATA-VARIANT_T")
					{
						oNewNode.m_DEBOUNCING_METHOD = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CRITERION-VALUE_T")
					{
						oNewNode.m_DEBOUNCING_METHOD = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_ENUM-TYPE-REF_T")
					{
						oNewNode.m_DEBOUNCING_METHOD = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "CONNECTION-POINT-REF_T")
					{
						oNewNode.m_DEBOUNCING_METHOD = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "RASTER-SETUP_T")
					{
						oNewNode.m_DEBOUNCING_METHOD = RASTER_SETUP_T.FromXml(s, out bScanEndTag_0);
					}
					
					if (bScanEndTag_0)
					{
						s.Ensure(20);
						
						if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('D' | ('E' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('B' | ('O' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 6 << 1)) != (UInt32)('U' | ('N' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 8 << 1)) != (UInt32)('C' | ('I' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 10 << 1)) != (UInt32)('N' | ('G' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 12 << 1)) != (UInt32)('-' | ('M' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 14 << 1)) != (UInt32)('E' | ('T' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 16 << 1)) != (UInt32)('H' | ('O' << 16)) || *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 18) << 1)) != (UInt16)('D'))
						{
							s.SkipUnknownElements("DEBOUNCING-METHOD");
						}
						
						s.m_dwIdx += 19;
						
						if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "UASID";
				
				// Seven characters: '<', the five of UASID and the end-of-name check.
				s.Ensure(7);
				
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('S') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('U' | ('A' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('S' | ('I' << 16)) | *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 5) << 1)) ^ (UInt16)('D')) == 0 && s.bIsEndOfName(6))
				{
					s.m_dwIdx += 6;
					
					bool bScanEndTag_0 = true;
					string sSubElementName_0 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					
					if (sSubElementName_0 == "DDX_REF_T")
					{
						oNewNode.m_UASID = DDX_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CT_T")
					{
						oNewNode.m_UASID = MO_CT_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
					{
						oNewNode.m_UASID = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_ACTION-MEMBER-T")
					{
						oNewNode.m_UASID = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CNT-ELEM-REF_T")
					{
						oNewNode.m_UASID = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CIP-CONFIGURATION_T")
					{
						oNewNode.m_UASID = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CONFIGURATION-BASE-VALUE_T")
					{
						oNewNode.m_UASID = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_DATA-VARIANT-CONFIG_T")
					{
						oNewNode.m_UASID = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_DATA-VARIANT_T")
					{
						oNewNode.m_UASID = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CRITERION-VALUE_T")
					{
						oNewNode.m_UASID = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_ENUM-TYPE-REF_T")
					{
						oNewNode.m_UASID = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "CONNECTION-POINT-REF_T")
					{
						oNewNode.m_UASID = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "RASTER-SETUP_T")
					{
						oNewNode.m_UASID = RASTER_SETUP_T.FromXml(s, out bScanEndTag_0);
					}
					
					if (bScanEndTag_0)
					{
						s.Ensure(8);
						
						if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('U' | ('A' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('S' | ('I' << 16)) || *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 6) << 1)) != (UInt16)('D'))
						{
							s.SkipUnknownElements("UASID");
						}
						
						s.m_dwIdx += 7;
						
						if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "IUMPR-TREATMENT";
				
				s.Ensure(17);
				
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('M') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('I' | ('U' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('M' | ('P' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 5) << 1)) ^ (UInt32)('R' | ('-' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 7) << 1)) ^ (UInt32)('T' | ('R' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 9) << 1)) ^ (UInt32)('E' | ('A' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 11) << 1)) ^ (UInt32)('T' | ('M' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 13) << 1)) ^ (UInt32)('E' | ('N' << 16)) | *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 15) << 1)) ^ (UInt16)('T')) == 0 && s.bIsEndOfName(16))
				{
					s.m_dwIdx += 16;
					
					s.SkipAttributes();
					
					// The IUMPR-TREATMENT label is mapped through aMO_IUMPR_TREATMENT_TYPE_T, the
					// array ToXml uses for it.
					oNewNode.m_IUMPR_TREATMENT = (MO_IUMPR_TREATMENT_TYPE_T)s.GetEnumValue(EnumLabels.aMO_IUMPR_TREATMENT_TYPE_T);
					oNewNode.m_IUMPR_TREATMENTSpecified = true;
					
					s.Ensure(18);
					
					if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('I' | ('U' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('M' | ('P' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 6 << 1)) != (UInt32)('R' | ('-' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 8 << 1)) != (UInt32)('T' | ('R' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 10 << 1)) != (UInt32)('E' | ('A' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 12 << 1)) != (UInt32)('T' | ('M' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 14 << 1)) != (UInt32)('E' | ('N' << 16)) || *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 16) << 1)) != (UInt16)('T'))
					{
						s.SkipUnknownElements("IUMPR-TREATMENT");
					}
					
					s.m_dwIdx += 17;
					
					if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
				
				s.m_asTagStack[s.m_nTOS] = "PROVIDING-INFO";
				
				// PROVIDING-INFO repeats and carries plain text. Attributes are skipped, GetString
				// reads the content, and the end tag is always expected because no nested FromXml
				// reports otherwise.
				for (;;)
				{
					s.Ensure(16);
					
					if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt16)('<') || *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) != (UInt16)('O') || (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('P' | ('R' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('O' | ('V' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 5) << 1)) ^ (UInt32)('I' | ('D' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 7) << 1)) ^ (UInt32)('I' | ('N' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 9) << 1)) ^ (UInt32)('G' | ('-' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 11) << 1)) ^ (UInt32)('I' | ('N' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 13) << 1)) ^ (UInt32)('F' | ('O' << 16))) != 0 || !s.bIsEndOfName(15))
					{
						break;
					}
					
					s.m_dwIdx += 15;
					
					s.SkipAttributes();
					
					// The list is created on the first PROVIDING-INFO, so without any it stays
					// null.
					if (oNewNode.m_PROVIDING_INFO == null)
					{
						oNewNode.m_PROVIDING_INFO = new List<string>();
					}
					
					string sPROVIDING_INFO;
					
					sPROVIDING_INFO = s.GetString();
					
					// Strings are added in document order, the same order ToXml writes them.
					oNewNode.m_PROVIDING_INFO.Add(sPROVIDING_INFO);
					
					s.Ensure(17);
					
					if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('P' | ('R' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('O' | ('V' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 6 << 1)) != (UInt32)('I' | ('D' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 8 << 1)) != (UInt32)('I' | ('N' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 10 << 1)) != (UInt32)('G' | ('-' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 12 << 1)) != (UInt32)('I' | ('N' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 14 << 1)) != (UInt32)('F' | ('O' << 16)))
					{
						s.SkipUnknownElements("PROVIDING-INFO");
					}
					
					s.m_dwIdx += 16;
					
					if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
					{
						++s.m_dwIdx;
					}
					else
					{
						s.CloseTag();
					}
					
					s.SkipWhitespace();
				}
				
				if (oNewNode.m_PROVIDING_INFO != null)
				{
					oNewNode.m_PROVIDING_INFO.TrimExcess();
				}
						
				--s.m_nTOS;
						
				++s.m_nTOS;
				
				s.m_asTagStack[s.m_nTOS] = "FAULTSYMPTOM";
				
				s.Ensure(14);
				
				// FAULTSYMPTOM is the last section, matching the last child ToXml writes.
				if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('<') && *(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) == (UInt16)('U') && (*(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 1 << 1)) ^ (UInt32)('F' | ('A' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 3) << 1)) ^ (UInt32)('U' | ('L' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 5) << 1)) ^ (UInt32)('T' | ('S' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 7) << 1)) ^ (UInt32)('Y' | ('M' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 9) << 1)) ^ (UInt32)('P' | ('T' << 16)) | *(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx + 11) << 1)) ^ (UInt32)('O' | ('M' << 16))) == 0 && s.bIsEndOfName(13))
				{
					s.m_dwIdx += 13;
					
					bool bScanEndTag_0 = true;
					string sSubElementName_0 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					
					if (sSubElementName_0 == "DDX_REF_T")
					{
						oNewNode.m_FAULTSYMPTOM = DDX_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CT_T")
					{
						oNewNode.m_FAULTSYMPTOM = MO_CT_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
					{
						oNewNode.m_FAULTSYMPTOM = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_ACTION-MEMBER-T")
					{
						oNewNode.m_FAULTSYMPTOM = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CNT-ELEM-REF_T")
					{
						oNewNode.m_FAULTSYMPTOM = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CIP-CONFIGURATION_T")
					{
						oNewNode.m_FAULTSYMPTOM = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CONFIGURATION-BASE-VALUE_T")
					{
						oNewNode.m_FAULTSYMPTOM = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_DATA-VARIANT-CONFIG_T")
					{
						oNewNode.m_FAULTSYMPTOM = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_DATA-VARIANT_T")
					{
						oNewNode.m_FAULTSYMPTOM = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_CRITERION-VALUE_T")
					{
						oNewNode.m_FAULTSYMPTOM = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "MO_ENUM-TYPE-REF_T")
					{
						oNewNode.m_FAULTSYMPTOM = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "CONNECTION-POINT-REF_T")
					{
						oNewNode.m_FAULTSYMPTOM = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_0);
					}
					else if (sSubElementName_0 == "RASTER-SETUP_T")
					{
						oNewNode.m_FAULTSYMPTOM = RASTER_SETUP_T.FromXml(s, out bScanEndTag_0);
					}
					
					if (bScanEndTag_0)
					{
						s.Ensure(15);
						
						if (*(UInt32*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) != (UInt32)('<' | ('/' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 2 << 1)) != (UInt32)('F' | ('A' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 4 << 1)) != (UInt32)('U' | ('L' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 6 << 1)) != (UInt32)('T' | ('S' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 8 << 1)) != (UInt32)('Y' | ('M' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 10 << 1)) != (UInt32)('P' | ('T' << 16)) || *(UInt32*)((Byte*)(s.m_aw) + (s.m_dwIdx + 12 << 1)) != (UInt32)('O' | ('M' << 16)))
						{
							s.SkipUnknownElements("FAULTSYMPTOM");
						}
						
						s.m_dwIdx += 14;
						
						if (*(UInt16*)((Byte*)(s.m_aw) + ((s.m_dwIdx) << 1)) == (UInt16)('>'))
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
						
				// This pop balances the ++ before the first section, so m_nTOS is back at the
				// caller's level.
				--s.m_nTOS;
			}
			
			// The scanner is left after the last recognized child and its trailing whitespace, or
			// past the self-closing tag. bScanEndTag tells the caller which case applies.
			return oNewNode;
		}
		#endregion
	}
}
