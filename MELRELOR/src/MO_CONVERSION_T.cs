/*
 * Maps one conversion record to and from an XML element, keeping its fields in memory between the
 * two directions. The record has three parts: the header fields it inherits from MO_BASE_T (ID,
 * UUID, DDID, DDVID, STA, VER, REV and others), one required choice between a method reference and
 * an enumeration reference, and optional BASE-TYPE, UNIT, FROM-EXTERNAL-SOURCE and CATALOGUE
 * children. ToXml writes attributes first, then the children in a fixed order. FromXml expects
 * exactly that order, reading a 16-bit character buffer through the scanner cursor m_dwIdx. It
 * pushes each child name on the scanner's tag stack while that child is being read.
 */
using System.Collections.Generic;
using MELRELOR;

namespace MELRELOR
{
  /// <summary>
  /// Extends MO_BASE_T, whose header fields (m_ID, m_UUID, m_STA, m_VER, m_REM and others) are read
  /// and written here next to the fields declared below. FromXml fills both sets and ToXml emits
  /// both sets.
  /// </summary>
  public class MO_CONVERSION_T : MO_BASE_T
    {
      /// <summary>
      /// Holds the single value of the required choice. FromXml stores either the object read from
      /// COMPU-METHOD or the MO_ENUM_TYPE_REF_T read from ENUMERATION. It is typed object, so
      /// anything can be assigned, but ToXml only writes values that cast to DDX_REF_T.
      /// </summary>
      protected object m_Choice;
      /// <summary>
      /// Optional references. Null means the matching child element is neither written nor was it
      /// present in the input.
      /// </summary>
      protected DDX_REF_T m_BASE_TYPE;
      protected DDX_REF_T m_UNIT;
      /// <summary>
      /// The flag is paired with the Specified field below, because a bool cannot be null. Without
      /// the pair, an absent element and an explicit false would look the same, and ToXml could not
      /// tell whether to write the element.
      /// </summary>
      protected bool m_FROM_EXTERNAL_SOURCE;
      protected bool m_FROM_EXTERNAL_SOURCESpecified;
      protected DDX_REF_T m_CATALOGUE;
		/// <summary>
		/// No type check on set. A value that is neither a DDX_REF_T nor an MO_ENUM_TYPE_REF_T is
		/// kept but produces no choice element in ToXml.
		/// </summary>
		public object Choice
		{
			get
			{
			  return m_Choice;
			}
			set
			{
			  m_Choice = value;
			}
		}
		public DDX_REF_T BASE_TYPE
		{
			get
			{
			  return m_BASE_TYPE;
			}
			set
			{
			  m_BASE_TYPE = value;
			}
		}
		public DDX_REF_T UNIT
		{
			get
			{
			  return m_UNIT;
			}
			set
			{
			  m_UNIT = value;
			}
		}
		/// <summary>
		/// Setting the value also marks it as specified, so even assigning false makes ToXml write
		/// the element with false. To omit the element again, set FROM_EXTERNAL_SOURCESpecified to
		/// false after assigning.
		/// </summary>
		public bool FROM_EXTERNAL_SOURCE
		{
			get
			{
			  return m_FROM_EXTERNAL_SOURCE;
			}
			set
			{
			  m_FROM_EXTERNAL_SOURCE = value;
			  // This side effect is what makes ToXml emit the element. FromXml writes the backing
			  // fields directly and sets the flag itself.
			  m_FROM_EXTERNAL_SOURCESpecified = true;
			}
		}
		/// <summary>
		/// Only controls whether ToXml writes FROM-EXTERNAL-SOURCE. Clearing it leaves the stored
		/// bool unchanged, so setting it true again later brings back the old value.
		/// </summary>
		public bool FROM_EXTERNAL_SOURCESpecified
		{
			get
			{
			  return m_FROM_EXTERNAL_SOURCESpecified;
			}
			set
			{
			  m_FROM_EXTERNAL_SOURCESpecified = value;
			}
		}
		public DDX_REF_T CATALOGUE
		{
			get
			{
			  return m_CATALOGUE;
			}
			set
			{
			  m_CATALOGUE = value;
			}
		}
	  /// <summary>
	  /// Writes one complete element named sTag. sType is the type name the caller expects in that
	  /// position, and it decides whether an xsi:type attribute is needed. Children are written in
	  /// the same order FromXml reads them, so a change to the order here must be matched there.
	  /// </summary>
	  internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
	  {
				// Reserves buffer room for the start tag and its attributes. Each UUID and ID
				// character counts as 8 units, and the fixed terms cover the literal text. Worked
				// example: sTag "CONV", UUID null and a 3-character ID give
				// 5+4+8+30+9+30+8+0+6+24+15+12 = 151.
				int nCurLen = (5 + sTag.Length + 8 + 30+9 + 30+8 + ((m_UUID == null) ? 0 : (m_UUID.Length * 8)) + 6 + ((m_ID == null) ? 0 : (m_ID.Length * 8)) + 15+12);
				// The InternalAppend calls that follow rely on this reservation. Later children
				// use Append, which needs no prior Ensure.
				sbXml.Ensure((uint)nCurLen);
				sbXml.InternalAppend('<');
				sbXml.InternalAppend(sTag);
				// When the caller's declared type differs from this class, the xsi:type attribute
				// tells a reader such as GetXmlType to pick MO_CONVERSION_T rather than the
				// declared base type.
				if (sType != "MO_CONVERSION_T")
				{
				   sbXml.InternalAppend(" xsi:type=\"MO_CONVERSION_T\"");
				}
				// DDID and DDVID are written only when their Specified flags are set, which
				// FromXml does only when the attribute was present. A zero value therefore
				// round-trips without being confused with "absent".
				if (m_DDIDSpecified)
				{
				  sbXml.InternalAppend(" DDID=\"");
				  sbXml.InternalAppend(m_DDID);
				  sbXml.InternalAppend('"');
				}
				if (m_DDVIDSpecified)
				{
				  sbXml.InternalAppend(" DDVID=\"");
				  sbXml.InternalAppend(m_DDVID);
				  sbXml.InternalAppend('"');
				}
				// UUID is optional and skipped when null. Unlike ID, it is passed through
				// EncodeAppend and not appended raw.
				if (m_UUID != null)
				{
				  sbXml.InternalAppend(" UUID=\"");
				  sbXml.EncodeAppend(m_UUID);
				  sbXml.InternalAppend('"');
				}
				// ID is written unconditionally because FromXml throws MissingAttributeInClass
				// when an element lacks it.
				sbXml.InternalAppend(" ID=\"");
				sbXml.EncodeAppend(m_ID);
				sbXml.InternalAppend('"');
				// Closes the start tag and ends the line. Every child written below also ends with
				// a line break.
				sbXml.InternalAppend('>', '\r', '\n');
				// Each reference child is written through its own ToXml with the declared type
				// DDX_REF_T, so a subclass instance adds its own xsi:type.
				if (m_STA != null)
				{
					m_STA.ToXml(sbXml, "STA", "DDX_REF_T");
				}
				// VER and REV are always written because FromXml throws ElementNotOptional when
				// either is missing.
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
				// CTM and UTM are plain strings that are encoded on output. A null string omits
				// the element entirely rather than writing an empty one.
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
			// One REM element is written per non-null list entry. Null entries are skipped, so
			// reading the output back can yield a shorter list.
			if (m_REM != null)
			{
				foreach(DDX_ML_STRING_T element in m_REM)
				{
			if (element != null)
			{
				element.ToXml(sbXml, "REM");
			}
				}
			}
				// ASAM-SDGS is written with the element name only. Its ToXml takes no type
				// argument, unlike the reference children.
				if (m_ASAM_SDGS != null)
				{
				    m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
				}
				{
				     // Emits the choice. A DDX_REF_T becomes COMPU-METHOD. An MO_ENUM_TYPE_REF_T
				     // also passes this cast, since FromXml assigns one to a DDX_REF_T field, so
				     // it is excluded here and written as ENUMERATION below. At most one of the
				     // two elements results.
				     DDX_REF_T refElement = (m_Choice as DDX_REF_T); 
				     if (refElement != null && !(refElement is MO_ENUM_TYPE_REF_T))
				     {
				        refElement.ToXml(sbXml, "COMPU-METHOD", "DDX_REF_T");
				     }
			         {
				         // An enumeration choice is written under the ENUMERATION name. This is
				         // the only branch FromXml reads with MO_ENUM_TYPE_REF_T.FromXml directly,
				         // without a type lookup.
				         MO_ENUM_TYPE_REF_T enumElement = (m_Choice as MO_ENUM_TYPE_REF_T); 
				         if (enumElement != null)
				         {
				            enumElement.ToXml(sbXml, "ENUMERATION", "MO_ENUM-TYPE-REF_T");
				         }
					// The optional children follow the choice in the order BASE-TYPE, UNIT,
					// FROM-EXTERNAL-SOURCE, CATALOGUE, matching the order of the FromXml checks.
					if (m_BASE_TYPE != null)
					{
						m_BASE_TYPE.ToXml(sbXml, "BASE-TYPE", "DDX_REF_T");
					}
					if (m_UNIT != null)
					{
						m_UNIT.ToXml(sbXml, "UNIT", "DDX_REF_T");
					}
				// The element appears only when the Specified flag is set. Its text is the
				// lower-case word true or false, and FromXml reads it back with GetBoolean.
				if (m_FROM_EXTERNAL_SOURCESpecified)
				{
				  sbXml.Append("<FROM-EXTERNAL-SOURCE>");
				  if(m_FROM_EXTERNAL_SOURCE)
					sbXml.Append("true");
				  else
					sbXml.Append("false");
				  sbXml.Append("</FROM-EXTERNAL-SOURCE>\r\n");
				}
					if (m_CATALOGUE != null)
					{
						m_CATALOGUE.ToXml(sbXml, "CATALOGUE", "DDX_REF_T");
					}
					// Room for the end tag: two units before the name plus three after it (two
					// punctuation units and the line break) add to 5, plus the tag length. For
					// "CONV" this reserves 9.
					sbXml.Ensure((uint)(5 + sTag.Length));
					sbXml.InternalAppend('<', '/');
					sbXml.InternalAppend(sTag);
					sbXml.InternalAppend('>', '\r', '\n');
                 }
                 }
	  }
	  /// <summary>
	  /// Reads one element whose name the caller has already matched, so the cursor starts just
	  /// after the tag name, inside the start tag. bScanEndTag returns true when the element had
	  /// content and an end tag that the caller must still consume, and false when FromXml decided
	  /// there was nothing to close. Every child read below follows this same contract.
	  /// </summary>
	  internal static unsafe MO_CONVERSION_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
	  {
				MO_CONVERSION_T inst = new MO_CONVERSION_T();
				// Class MO_CONVERSION_T
				bool[] aAttrSet = new bool[4];
				// Scan all class attributes:
				while (true)
				{
				  // Each loop pass checks one attribute. Whitespace is skipped first, so the
				  // cursor sits on the first unit of a name or on the end of the start tag.
				  s.SkipWhitespace();
				  // Guarantees six readable units from the cursor, which is as far as the longest
				  // test reaches. The DDVID test reads a 32-bit value at offset 4, covering
				  // offsets 4 and 5.
				  s.Ensure(6);
				  // The name is recorded before each test, so the scanner holds the name of the
				  // attribute currently being tried or parsed.
				  s.m_sCurAttr = "DDID";
				  // The buffer is read as 16-bit units at byte offset m_dwIdx*2. The first
				  // comparison checks one unit as a cheap filter. The rest read two units at a
				  // time as 32-bit values, subtract the expected constant and OR the differences,
				  // which is zero only when every unit matches.
				  if ((*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) == (ushort)68) && 
				   (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2)))) - (uint)(4456516U) | 
				   (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * (ushort)(2)))) - (uint)(4456521U) | 
				   (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * (ushort)(2)))) - (ushort)61) == 0U))
				  {
				    // Skips the four name units plus the unit that the last ushort comparison
				    // checked, leaving the cursor where GetAttrUInt64 expects the value.
				    s.m_dwIdx += 5;
				    if (aAttrSet[0])
				    {
				      throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DDID");
				    }
				    // The Specified flag is set together with the value, so ToXml writes DDID back
				    // out only when it was present in the input.
				    inst.m_DDID = s.GetAttrUInt64();
				    inst.m_DDIDSpecified = true;
				    aAttrSet[0] = true;
				    continue;
				  }
				  s.m_sCurAttr = "DDVID";
				  // Shares its first three units with the DDID test, so only the later comparisons
				  // tell the two apart. Both tests must keep checking the unit after the name, or
				  // one would accept the other's name.
				  if ((*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) == (ushort)68) && 
				   (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2)))) - (uint)(4456516U) | 
				   (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * (ushort)(2)))) - (uint)(4784214U) |
				   (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * (ushort)(2)))) - (uint)(3997764U)) == 0U))
				  {
				    // The name is one unit longer than DDID, so the advance is 6 instead of 5.
				    s.m_dwIdx += 6;
				    if (aAttrSet[1])
				    {
				      throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DDVID");
				    }
				    inst.m_DDVID = s.GetAttrUInt64();
				    inst.m_DDVIDSpecified = true;
				    aAttrSet[1] = true;
				    continue;
				  }
				  s.m_sCurAttr = "UUID";
				  if ((*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) == (ushort)85) && 
				   (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2)))) - (uint)(5570645U) | 
				   (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * (ushort)(2)))) - (uint)(4456521U) | 
				   (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * (ushort)(2)))) - (ushort)61) == 0U))
				  {
				    s.m_dwIdx += 5;
				    if (aAttrSet[2])
				    {
				      throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "UUID");
				    }
				    // UUID is kept as a string with no Specified flag, so null stands for
				    // "absent".
				    inst.m_UUID = s.GetAttrString();
				    aAttrSet[2] = true;
				    continue;
				  }
				  s.m_sCurAttr = "ID";
				  // The two name units fit into one 32-bit comparison, plus one 16-bit check of
				  // the next unit. This gives an advance of 3.
				  if ((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) == (uint)4456521U) && 
				   (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * (ushort)(2))) == (ushort)61))
				  {
				    s.m_dwIdx += 3;
				    if (aAttrSet[3])
				    {
				      throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");
				    }
				    inst.m_ID = s.GetAttrString();
				    aAttrSet[3] = true;
				    continue;
				  }
				  // End of attributes?
				  if ((*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) == (ushort)62) || (
				   (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) == (ushort)47 ) &&
				   (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx+1) * (ushort)(2))) == (ushort)62 )))
				  {
					  break;
				  }
				  // Skip unknown attribute
				  s.SkipAttribute();
				}
				// Cleared so that errors raised while reading children are not reported against
				// the last attribute tried.
				s.m_sCurAttr = null;
				// ID is the only required attribute. An element without it is rejected even if
				// everything else is valid.
				if (!aAttrSet[3])
				{
					throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "MO_CONVERSION_T");
				}
				bScanEndTag = true;
				// If the start tag ends with the single closing unit, children follow, so the
				// cursor steps past it and bScanEndTag stays true. Otherwise bCloseTag() consumes
				// the other ending and its result decides whether any content follows.
				if (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2)))==(ushort)62)
				{
				  s.m_dwIdx += 1;
				}
				else
				{
				  bScanEndTag = s.bCloseTag();
				}
				s.SkipWhitespace();
		// Children are read only for an element with content. An element without content returns
		// with just its attributes, and the STA, VER, REV and choice requirements below are not
		// checked for it.
		if (bScanEndTag)
		{
				// Pushes the child name onto the scanner's tag stack for the duration of this
				// child. Every child below repeats the push, match, read, pop pattern.
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "STA";
				// Five units are checked: offset 0, the name at offsets 1 to 3, and offset 4,
				// which goes to bIsEndOfName. The last check keeps a longer name with the same
				// first letters from matching.
				s.Ensure(5);
				if ((*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) == (ushort)60) && 
				 (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) == (ushort)65) && 
				 (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * (ushort)(2))) - (uint)(5505107U)) | 
				 (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) - (uint)(65U))) == 0U) && 
				 s.bIsEndOfName(4))
				{
					 s.m_dwIdx += 4;
					  // Starts true so that, if none of the type branches runs, the end-tag
					  // handling below still executes.
					  bool bElementSet = true;
				   // GetXmlType returns the element's declared xsi type, or the given default
				   // DDX_REF_T, checked against the allowed list. The chain below calls that
				   // type's FromXml, and every branch stores into the same DDX_REF_T field.
				   string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
				   if (sXmlType == "DDX_REF_T")
				   {
				   inst.m_STA = DDX_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CT_T")
				   {
				   inst.m_STA = MO_CT_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
				   {
				   inst.m_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_ACTION-MEMBER-T")
				   {
				   inst.m_STA = MO_ACTION_MEMBER_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CNT-ELEM-REF_T")
				   {
				   inst.m_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CIP-CONFIGURATION_T")
				   {
				   inst.m_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
				   {
				   inst.m_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_DATA-VARIANT-CONFIG_T")
				   {
				   inst.m_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_DATA-VARIANT_T")
				   {
				   inst.m_STA = MO_DATA_VARIANT_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CRITERION-VALUE_T")
				   {
				   inst.m_STA = MO_CRITERION_VALUE_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_ENUM-TYPE-REF_T")
				   {
				   inst.m_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "CONNECTION-POINT-REF_T")
				   {
				   inst.m_STA = CONNECTION_POINT_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "RASTER-SETUP_T")
				   {
				   inst.m_STA = RASTER_SETUP_T.FromXml(s, out bElementSet);
				   }
				   // When the child had content, its end tag must be consumed here. The comparison
				   // checks the fixed two-unit prefix shared by every end-tag check, then the
				   // name. On a mismatch, SkipUnknownElements passes over any extra children until
				   // the cursor reaches the end tag.
				   if (bElementSet)
				   {
				       // Covers the five units compared (prefix plus three name units) and the
				       // unit read after the 5-unit advance.
				       s.Ensure(6);
				       if (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) - (uint)(3080252U)) | 
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * (ushort)(2))) - (uint)(5505107U)) |
				         (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * (ushort)(2))) - (uint)(65U))) != 0U)
				       {
				          s.SkipUnknownElements("STA");
				       }
				       // Steps over the prefix and the three name units. Then either the single
				       // closing unit is skipped, or CloseTag handles any other ending.
				       s.m_dwIdx += 5;
				       if (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2)))==(ushort)62)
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
				       // A child without content has no end tag, so only the whitespace before the
				       // next sibling is skipped.
				       s.SkipWhitespace();
		        }
				}
				else
				{
				  // STA is required. Because children are matched in a fixed order, an STA placed
				  // after VER also ends up here.
				  throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "STA");
				}
				// Pops STA. The next line pushes VER into the same slot, so the depth stays the
				// same between siblings.
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "VER";
				s.Ensure(5);
				if ((*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) == (ushort)60) && 
				 (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) == (ushort)82) && 
				 (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * (ushort)(2))) - (uint)(4522070U)) | 
				 (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) - (uint)(82U))) == 0U) && 
				 s.bIsEndOfName(4))
				{
					 // Attributes on VER are ignored, and the text content is parsed as a 32-bit
					 // integer.
					 s.m_dwIdx += 4;
				   	 s.SkipAttributes();
				   	 inst.m_VER = s.GetInt32();
				       s.Ensure(6);
				       // Same end-tag handling as STA but without the bElementSet test, since a
				       // value element always has content and an end tag.
				       if (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) - (uint)(3080252U)) | 
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * (ushort)(2))) - (uint)(4522070U)) |
				         (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * (ushort)(2))) - (uint)(82U))) != 0U)
				       {
				          s.SkipUnknownElements("VER");
				       }
				       s.m_dwIdx += 5;
				       if (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2)))==(ushort)62)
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
				  // VER is required, like STA and REV.
				  throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "VER");
				}
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "REV";
				s.Ensure(5);
				if ((*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) == (ushort)60) && 
				 (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) == (ushort)86) && 
				 (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * (ushort)(2))) - (uint)(4522066U)) | 
				 (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) - (uint)(86U))) == 0U) && 
				 s.bIsEndOfName(4))
				{
					 s.m_dwIdx += 4;
				   	 s.SkipAttributes();
				   	 // REV uses the same integer parsing as VER and is also required.
				   	 inst.m_REV = s.GetInt32();
				       s.Ensure(6);
				       if (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) - (uint)(3080252U)) | 
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * (ushort)(2))) - (uint)(4522066U)) |
				         (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * (ushort)(2))) - (uint)(86U))) != 0U)
				       {
				          s.SkipUnknownElements("REV");
				       }
				       s.m_dwIdx += 5;
				       if (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2)))==(ushort)62)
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
				  throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "REV");
				}
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				// CBY is optional. Without an else branch, an absent CBY leaves m_CBY null and
				// parsing moves on to CTM.
				s.m_asTagStack[s.m_nTOS] = "CBY";
				s.Ensure(5);
				if ((*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) == (ushort)60) && 
				 (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) == (ushort)89) && 
				 (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * (ushort)(2))) - (uint)(4325443U)) | 
				 (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) - (uint)(89U))) == 0U) && 
				 s.bIsEndOfName(4))
				{
					 s.m_dwIdx += 4;
					  bool bElementSet = true;
				   // Uses the same type dispatch as STA, so any of the listed reference subclasses
				   // can appear as CBY when its xsi:type names it.
				   string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
				   if (sXmlType == "DDX_REF_T")
				   {
				   inst.m_CBY = DDX_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CT_T")
				   {
				   inst.m_CBY = MO_CT_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
				   {
				   inst.m_CBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_ACTION-MEMBER-T")
				   {
				   inst.m_CBY = MO_ACTION_MEMBER_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CNT-ELEM-REF_T")
				   {
				   inst.m_CBY = MO_CNT_ELEM_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CIP-CONFIGURATION_T")
				   {
				   inst.m_CBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
				   {
				   inst.m_CBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_DATA-VARIANT-CONFIG_T")
				   {
				   inst.m_CBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_DATA-VARIANT_T")
				   {
				   inst.m_CBY = MO_DATA_VARIANT_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CRITERION-VALUE_T")
				   {
				   inst.m_CBY = MO_CRITERION_VALUE_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_ENUM-TYPE-REF_T")
				   {
				   inst.m_CBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "CONNECTION-POINT-REF_T")
				   {
				   inst.m_CBY = CONNECTION_POINT_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "RASTER-SETUP_T")
				   {
				   inst.m_CBY = RASTER_SETUP_T.FromXml(s, out bElementSet);
				   }
				   // Each of the optional reference children repeats this end-tag handling,
				   // adjusted for the length of its own name.
				   if (bElementSet)
				   {
				       s.Ensure(6);
				       if (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) - (uint)(3080252U)) | 
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * (ushort)(2))) - (uint)(4325443U)) |
				         (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * (ushort)(2))) - (uint)(89U))) != 0U)
				       {
				          s.SkipUnknownElements("CBY");
				       }
				       s.m_dwIdx += 5;
				       if (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2)))==(ushort)62)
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
				// CTM holds text read with GetString. When it is absent, m_CTM stays null and
				// ToXml omits it.
				s.m_asTagStack[s.m_nTOS] = "CTM";
				s.Ensure(5);
				if ((*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) == (ushort)60) && 
				 (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) == (ushort)77) && 
				 (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * (ushort)(2))) - (uint)(5505091U)) | 
				 (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) - (uint)(77U))) == 0U) && 
				 s.bIsEndOfName(4))
				{
					 s.m_dwIdx += 4;
				   	 s.SkipAttributes();
				   	 inst.m_CTM = s.GetString();
				       s.Ensure(6);
				       if (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) - (uint)(3080252U)) | 
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * (ushort)(2))) - (uint)(5505091U)) |
				         (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * (ushort)(2))) - (uint)(77U))) != 0U)
				       {
				          s.SkipUnknownElements("CTM");
				       }
				       s.m_dwIdx += 5;
				       if (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2)))==(ushort)62)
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
				// UBY has the same name length and layout as CBY. Only the middle comparison
				// constant differs, so the two cannot be swapped in position.
				s.m_asTagStack[s.m_nTOS] = "UBY";
				s.Ensure(5);
				if ((*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) == (ushort)60) && 
				 (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) == (ushort)89) && 
				 (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * (ushort)(2))) - (uint)(4325461U)) | 
				 (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) - (uint)(89U))) == 0U) && 
				 s.bIsEndOfName(4))
				{
					 s.m_dwIdx += 4;
					  bool bElementSet = true;
				   string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
				   if (sXmlType == "DDX_REF_T")
				   {
				   inst.m_UBY = DDX_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CT_T")
				   {
				   inst.m_UBY = MO_CT_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
				   {
				   inst.m_UBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_ACTION-MEMBER-T")
				   {
				   inst.m_UBY = MO_ACTION_MEMBER_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CNT-ELEM-REF_T")
				   {
				   inst.m_UBY = MO_CNT_ELEM_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CIP-CONFIGURATION_T")
				   {
				   inst.m_UBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
				   {
				   inst.m_UBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_DATA-VARIANT-CONFIG_T")
				   {
				   inst.m_UBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_DATA-VARIANT_T")
				   {
				   inst.m_UBY = MO_DATA_VARIANT_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CRITERION-VALUE_T")
				   {
				   inst.m_UBY = MO_CRITERION_VALUE_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_ENUM-TYPE-REF_T")
				   {
				   inst.m_UBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "CONNECTION-POINT-REF_T")
				   {
				   inst.m_UBY = CONNECTION_POINT_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "RASTER-SETUP_T")
				   {
				   inst.m_UBY = RASTER_SETUP_T.FromXml(s, out bElementSet);
				   }
				   if (bElementSet)
				   {
				       s.Ensure(6);
				       if (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) - (uint)(3080252U)) | 
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * (ushort)(2))) - (uint)(4325461U)) |
				         (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * (ushort)(2))) - (uint)(89U))) != 0U)
				       {
				          s.SkipUnknownElements("UBY");
				       }
				       s.m_dwIdx += 5;
				       if (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2)))==(ushort)62)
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
				// UTM is the optional text counterpart of CTM and is read the same way.
				s.m_asTagStack[s.m_nTOS] = "UTM";
				s.Ensure(5);
				if ((*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) == (ushort)60) && 
				 (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) == (ushort)77) && 
				 (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * (ushort)(2))) - (uint)(5505109U)) | 
				 (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) - (uint)(77U))) == 0U) && 
				 s.bIsEndOfName(4))
				{
					 s.m_dwIdx += 4;
				   	 s.SkipAttributes();
				   	 inst.m_UTM = s.GetString();
				       s.Ensure(6);
				       if (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) - (uint)(3080252U)) | 
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * (ushort)(2))) - (uint)(5505109U)) |
				         (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * (ushort)(2))) - (uint)(77U))) != 0U)
				       {
				          s.SkipUnknownElements("UTM");
				       }
				       s.m_dwIdx += 5;
				       if (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2)))==(ushort)62)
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
				// PRE_STA is seven units long. Offsets 0 to 7 are compared and offset 8 goes to
				// bIsEndOfName, hence Ensure(9).
				s.m_asTagStack[s.m_nTOS] = "PRE_STA";
				s.Ensure(9);
				if ((*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) == (ushort)60) && 
				 (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) == (ushort)69) && 
				 (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * (ushort)(2))) - (uint)(5374032U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) - (uint)(6225989U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 5) * (ushort)(2))) - (uint)(5505107U)) | 
				 (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 7) * (ushort)(2))) - (uint)(65U))) == 0U) && 
				 s.bIsEndOfName(8))
				{
					 s.m_dwIdx += 8;
					  bool bElementSet = true;
				   string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
				   if (sXmlType == "DDX_REF_T")
				   {
				   inst.m_PRE_STA = DDX_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CT_T")
				   {
				   inst.m_PRE_STA = MO_CT_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
				   {
				   inst.m_PRE_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_ACTION-MEMBER-T")
				   {
				   inst.m_PRE_STA = MO_ACTION_MEMBER_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CNT-ELEM-REF_T")
				   {
				   inst.m_PRE_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CIP-CONFIGURATION_T")
				   {
				   inst.m_PRE_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
				   {
				   inst.m_PRE_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_DATA-VARIANT-CONFIG_T")
				   {
				   inst.m_PRE_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_DATA-VARIANT_T")
				   {
				   inst.m_PRE_STA = MO_DATA_VARIANT_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CRITERION-VALUE_T")
				   {
				   inst.m_PRE_STA = MO_CRITERION_VALUE_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_ENUM-TYPE-REF_T")
				   {
				   inst.m_PRE_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "CONNECTION-POINT-REF_T")
				   {
				   inst.m_PRE_STA = CONNECTION_POINT_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "RASTER-SETUP_T")
				   {
				   inst.m_PRE_STA = RASTER_SETUP_T.FromXml(s, out bElementSet);
				   }
				   if (bElementSet)
				   {
				       // Ten units: the two-unit prefix, seven name units and the unit read after
				       // the 9-unit advance.
				       s.Ensure(10);
				       if (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) - (uint)(3080252U)) | 
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * (ushort)(2))) - (uint)(5374032U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * (ushort)(2))) - (uint)(6225989U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 6) * (ushort)(2))) - (uint)(5505107U)) |
				         (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 8) * (ushort)(2))) - (uint)(65U))) != 0U)
				       {
				          s.SkipUnknownElements("PRE_STA");
				       }
				       s.m_dwIdx += 9;
				       if (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2)))==(ushort)62)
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
				// REM may repeat. The loop keeps reading while the next child is REM and stops at
				// the first element with any other name.
				s.m_asTagStack[s.m_nTOS] = "REM";
				while (true)
				{
					s.Ensure(5);
					// This is the negation of the usual start-tag test: any mismatching unit, or a
					// longer name, breaks the loop.
					if ((*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) != (ushort)60) || 
				 (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) != (ushort)77) || 
				 (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * (ushort)(2))) - (uint)(4522066U)) | 
				 (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) - (uint)(77U))) != 0U) || 
				 !s.bIsEndOfName(4))
					{
						break;
					}
					s.m_dwIdx += 4;
				  // The list is created only when the first REM is found, so m_REM stays null when
				  // no REM is present, and ToXml then writes none.
				  if (inst.m_REM == null) 
			      {
				    inst.m_REM = new System.Collections.Generic.List<DDX_ML_STRING_T>();
			      }
					  bool bElementSet;
					// Each parsed item is appended in document order. bElementSet comes from
					// DDX_ML_STRING_T.FromXml and follows the same end-tag contract.
					inst.m_REM.Add(DDX_ML_STRING_T.FromXml(s, out bElementSet));
					if (bElementSet)
					{
				       s.Ensure(6);
				       if (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) - (uint)(3080252U)) | 
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * (ushort)(2))) - (uint)(4522066U)) |
				         (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * (ushort)(2))) - (uint)(77U))) != 0U)
				       {
				          s.SkipUnknownElements("REM");
				       }
				       s.m_dwIdx += 5;
				       if (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2)))==(ushort)62)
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
				if (inst.m_REM != null)
			{
				// Reduces the list's capacity to its final count after the last REM, since no more
				// items will be added.
				inst.m_REM.TrimExcess();
			}
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				// ASAM-SDGS is ten units long, hence Ensure(11). It has a single fixed type, so it
				// is read without a GetXmlType lookup.
				s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
				s.Ensure(11);
				if ((*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) == (ushort)60) && 
				 (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) == (ushort)65) && 
				 (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * (ushort)(2))) - (uint)(5439553U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) - (uint)(5046337U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 5) * (ushort)(2))) - (uint)(5439533U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 7) * (ushort)(2))) - (uint)(4653124U)) | 
				 (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 9) * (ushort)(2))) - (uint)(83U))) == 0U) && 
				 s.bIsEndOfName(10))
				{
					 s.m_dwIdx += 10;
					  bool bElementSet;
				 	 // The type is fully qualified, possibly to separate it from the member
				 	 // m_ASAM_SDGS.
				 	 inst.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bElementSet);
				     if (bElementSet)
				     {
				       s.Ensure(12);
				       if (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) - (uint)(3080252U)) | 
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * (ushort)(2))) - (uint)(5439553U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * (ushort)(2))) - (uint)(5046337U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 6) * (ushort)(2))) - (uint)(5439533U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 8) * (ushort)(2))) - (uint)(4653124U)) |
				         (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 10) * (ushort)(2))) - (uint)(83U))) != 0U)
				       {
				          s.SkipUnknownElements("ASAM-SDGS");
				       }
				       s.m_dwIdx += 11;
				       if (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2)))==(ushort)62)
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
				// Gathers the required choice. COMPU-METHOD is tried first, then ENUMERATION, and
				// whichever matched is stored once both tests are done.
				object Choice0 = null;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "COMPU-METHOD";
				s.Ensure(14);
				// COMPU-METHOD has twelve name units. Offsets 0 to 12 are read and offset 13 goes
				// to bIsEndOfName, which is why Ensure(14) is called first.
				if ((*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) == (ushort)60) && 
				 (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) == (ushort)77) && 
				 (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * (ushort)(2))) - (uint)(5177411U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) - (uint)(5242957U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 5) * (ushort)(2))) - (uint)(2949205U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 7) * (ushort)(2))) - (uint)(4522061U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 9) * (ushort)(2))) - (uint)(4718676U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 11) * (ushort)(2))) - (uint)(4456527U))) == 0U) && 
				 s.bIsEndOfName(13))
				{
					 s.m_dwIdx += 13;
				 	 if (Choice0 != null)
				 	 {
				 		throw new XmlHelper.XmlScanException(XmlHelper.Error.ChoiceMemberAlreadyAssigned, "COMPU-METHOD");
				 	 }
					  bool bElementSet = true;
				   // Like the other reference children, the method reference can be any listed
				   // DDX_REF_T subtype named by xsi:type.
				   string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
				   if (sXmlType == "DDX_REF_T")
				   {
				   Choice0 = DDX_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CT_T")
				   {
				   Choice0 = MO_CT_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
				   {
				   Choice0 = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_ACTION-MEMBER-T")
				   {
				   Choice0 = MO_ACTION_MEMBER_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CNT-ELEM-REF_T")
				   {
				   Choice0 = MO_CNT_ELEM_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CIP-CONFIGURATION_T")
				   {
				   Choice0 = MO_CIP_CONFIGURATION_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
				   {
				   Choice0 = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_DATA-VARIANT-CONFIG_T")
				   {
				   Choice0 = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_DATA-VARIANT_T")
				   {
				   Choice0 = MO_DATA_VARIANT_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CRITERION-VALUE_T")
				   {
				   Choice0 = MO_CRITERION_VALUE_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_ENUM-TYPE-REF_T")
				   {
				   Choice0 = MO_ENUM_TYPE_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "CONNECTION-POINT-REF_T")
				   {
				   Choice0 = CONNECTION_POINT_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "RASTER-SETUP_T")
				   {
				   Choice0 = RASTER_SETUP_T.FromXml(s, out bElementSet);
				   }
				   if (bElementSet)
				   {
				       // Fifteen units: the two-unit prefix, twelve name units and the unit read
				       // after the 14-unit advance.
				       s.Ensure(15);
				       if (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) - (uint)(3080252U)) | 
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * (ushort)(2))) - (uint)(5177411U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * (ushort)(2))) - (uint)(5242957U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 6) * (ushort)(2))) - (uint)(2949205U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 8) * (ushort)(2))) - (uint)(4522061U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 10) * (ushort)(2))) - (uint)(4718676U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 12) * (ushort)(2))) - (uint)(4456527U))) != 0U)
				       {
				          s.SkipUnknownElements("COMPU-METHOD");
				       }
				       s.m_dwIdx += 14;
				       if (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2)))==(ushort)62)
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
				s.m_asTagStack[s.m_nTOS] = "ENUMERATION";
				s.Ensure(13);
				if ((*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) == (ushort)60) && 
				 (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) == (ushort)85) && 
				 (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * (ushort)(2))) - (uint)(5111877U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) - (uint)(5046357U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 5) * (ushort)(2))) - (uint)(5374021U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 7) * (ushort)(2))) - (uint)(5505089U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 9) * (ushort)(2))) - (uint)(5177417U)) | 
				 (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 11) * (ushort)(2))) - (uint)(78U))) == 0U) && 
				 s.bIsEndOfName(12))
				{
					 s.m_dwIdx += 12;
				 	 // If a COMPU-METHOD was already read, finding an ENUMERATION as well breaks
				 	 // the one-of rule and throws ChoiceMemberAlreadyAssigned.
				 	 if (Choice0 != null)
				 	 {
				 		throw new XmlHelper.XmlScanException(XmlHelper.Error.ChoiceMemberAlreadyAssigned, "ENUMERATION");
				 	 }
					  bool bElementSet;
				 	 // ENUMERATION always yields an MO_ENUM_TYPE_REF_T. This is the type ToXml
				 	 // tests for when choosing the ENUMERATION name.
				 	 Choice0 = MO_ENUM_TYPE_REF_T.FromXml(s, out bElementSet);
				     if (bElementSet)
				     {
				       s.Ensure(14);
				       if (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) - (uint)(3080252U)) | 
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * (ushort)(2))) - (uint)(5111877U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * (ushort)(2))) - (uint)(5046357U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 6) * (ushort)(2))) - (uint)(5374021U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 8) * (ushort)(2))) - (uint)(5505089U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 10) * (ushort)(2))) - (uint)(5177417U)) |
				         (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 12) * (ushort)(2))) - (uint)(78U))) != 0U)
				       {
				          s.SkipUnknownElements("ENUMERATION");
				       }
				       s.m_dwIdx += 13;
				       if (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2)))==(ushort)62)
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
				// Neither choice element was found at this point, so the element is rejected even
				// though the choice field itself has no required attribute.
				if (Choice0 == null)
				{
				  throw new XmlHelper.XmlScanException(XmlHelper.Error.ChoiceNotOptionalInClass, "MO_CONVERSION_T");
				}
				// The choice is stored only after both tests, so m_Choice ends up holding
				// whichever of the two was present.
				inst.m_Choice = Choice0;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "BASE-TYPE";
				// BASE-TYPE is nine units long, hence Ensure(11): offsets 0 to 9 are read and
				// offset 10 goes to bIsEndOfName.
				s.Ensure(11);
				if ((*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) == (ushort)60) && 
				 (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) == (ushort)83) && 
				 (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * (ushort)(2))) - (uint)(4259906U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) - (uint)(4522067U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 5) * (ushort)(2))) - (uint)(5505069U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 7) * (ushort)(2))) - (uint)(5242969U)) | 
				 (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 9) * (ushort)(2))) - (uint)(69U))) == 0U) && 
				 s.bIsEndOfName(10))
				{
					 s.m_dwIdx += 10;
					  bool bElementSet = true;
				   string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
				   if (sXmlType == "DDX_REF_T")
				   {
				   inst.m_BASE_TYPE = DDX_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CT_T")
				   {
				   inst.m_BASE_TYPE = MO_CT_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
				   {
				   inst.m_BASE_TYPE = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_ACTION-MEMBER-T")
				   {
				   inst.m_BASE_TYPE = MO_ACTION_MEMBER_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CNT-ELEM-REF_T")
				   {
				   inst.m_BASE_TYPE = MO_CNT_ELEM_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CIP-CONFIGURATION_T")
				   {
				   inst.m_BASE_TYPE = MO_CIP_CONFIGURATION_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
				   {
				   inst.m_BASE_TYPE = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_DATA-VARIANT-CONFIG_T")
				   {
				   inst.m_BASE_TYPE = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_DATA-VARIANT_T")
				   {
				   inst.m_BASE_TYPE = MO_DATA_VARIANT_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CRITERION-VALUE_T")
				   {
				   inst.m_BASE_TYPE = MO_CRITERION_VALUE_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_ENUM-TYPE-REF_T")
				   {
				   inst.m_BASE_TYPE = MO_ENUM_TYPE_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "CONNECTION-POINT-REF_T")
				   {
				   inst.m_BASE_TYPE = CONNECTION_POINT_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "RASTER-SETUP_T")
				   {
				   inst.m_BASE_TYPE = RASTER_SETUP_T.FromXml(s, out bElementSet);
				   }
				   if (bElementSet)
				   {
				       s.Ensure(12);
				       if (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) - (uint)(3080252U)) | 
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * (ushort)(2))) - (uint)(4259906U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * (ushort)(2))) - (uint)(4522067U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 6) * (ushort)(2))) - (uint)(5505069U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 8) * (ushort)(2))) - (uint)(5242969U)) |
				         (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 10) * (ushort)(2))) - (uint)(69U))) != 0U)
				       {
				          s.SkipUnknownElements("BASE-TYPE");
				       }
				       s.m_dwIdx += 11;
				       if (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2)))==(ushort)62)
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
				s.m_asTagStack[s.m_nTOS] = "UNIT";
				// UNIT: offsets 0 to 4 are read and offset 5 goes to bIsEndOfName, so Ensure(6).
				// The end tag below needs 7 units: a 2-unit prefix, 4 name units and 1 unit after
				// the 6-unit advance.
				s.Ensure(6);
				if ((*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) == (ushort)60) && 
				 (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) == (ushort)73) && 
				 (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * (ushort)(2))) - (uint)(5111893U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) - (uint)(5505097U))) == 0U) && 
				 s.bIsEndOfName(5))
				{
					 s.m_dwIdx += 5;
					  bool bElementSet = true;
				   string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
				   if (sXmlType == "DDX_REF_T")
				   {
				   inst.m_UNIT = DDX_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CT_T")
				   {
				   inst.m_UNIT = MO_CT_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
				   {
				   inst.m_UNIT = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_ACTION-MEMBER-T")
				   {
				   inst.m_UNIT = MO_ACTION_MEMBER_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CNT-ELEM-REF_T")
				   {
				   inst.m_UNIT = MO_CNT_ELEM_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CIP-CONFIGURATION_T")
				   {
				   inst.m_UNIT = MO_CIP_CONFIGURATION_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
				   {
				   inst.m_UNIT = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_DATA-VARIANT-CONFIG_T")
				   {
				   inst.m_UNIT = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_DATA-VARIANT_T")
				   {
				   inst.m_UNIT = MO_DATA_VARIANT_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CRITERION-VALUE_T")
				   {
				   inst.m_UNIT = MO_CRITERION_VALUE_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_ENUM-TYPE-REF_T")
				   {
				   inst.m_UNIT = MO_ENUM_TYPE_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "CONNECTION-POINT-REF_T")
				   {
				   inst.m_UNIT = CONNECTION_POINT_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "RASTER-SETUP_T")
				   {
				   inst.m_UNIT = RASTER_SETUP_T.FromXml(s, out bElementSet);
				   }
				   if (bElementSet)
				   {
				       s.Ensure(7);
				       if (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) - (uint)(3080252U)) | 
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * (ushort)(2))) - (uint)(5111893U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * (ushort)(2))) - (uint)(5505097U))) != 0U)
				       {
				          s.SkipUnknownElements("UNIT");
				       }
				       s.m_dwIdx += 6;
				       if (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2)))==(ushort)62)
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
				s.m_asTagStack[s.m_nTOS] = "FROM-EXTERNAL-SOURCE";
				// The name is twenty units long. The comparisons cover offsets 1 to 20 and offset
				// 21 goes to bIsEndOfName, which gives Ensure(22).
				s.Ensure(22);
				if ((*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) == (ushort)60) && 
				 (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) == (ushort)79) && 
				 (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * (ushort)(2))) - (uint)(5374022U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) - (uint)(5046351U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 5) * (ushort)(2))) - (uint)(4522029U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 7) * (ushort)(2))) - (uint)(5505112U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 9) * (ushort)(2))) - (uint)(5374021U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 11) * (ushort)(2))) - (uint)(4259918U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 13) * (ushort)(2))) - (uint)(2949196U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 15) * (ushort)(2))) - (uint)(5177427U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 17) * (ushort)(2))) - (uint)(5374037U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 19) * (ushort)(2))) - (uint)(4522051U))) == 0U) && 
				 s.bIsEndOfName(21))
				{
					 s.m_dwIdx += 21;
				   	 s.SkipAttributes();
				   	 // The text content is parsed as a boolean. The Specified flag is set
				   	 // directly, because the property setter is bypassed here.
				   	 inst.m_FROM_EXTERNAL_SOURCE = s.GetBoolean();
				   	 inst.m_FROM_EXTERNAL_SOURCESpecified = true;
				       // Twenty-three units: the two-unit prefix, twenty name units and the unit
				       // read after the 22-unit advance.
				       s.Ensure(23);
				       if (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) - (uint)(3080252U)) | 
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * (ushort)(2))) - (uint)(5374022U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * (ushort)(2))) - (uint)(5046351U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 6) * (ushort)(2))) - (uint)(4522029U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 8) * (ushort)(2))) - (uint)(5505112U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 10) * (ushort)(2))) - (uint)(5374021U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 12) * (ushort)(2))) - (uint)(4259918U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 14) * (ushort)(2))) - (uint)(2949196U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 16) * (ushort)(2))) - (uint)(5177427U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 18) * (ushort)(2))) - (uint)(5374037U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 20) * (ushort)(2))) - (uint)(4522051U))) != 0U)
				       {
				          s.SkipUnknownElements("FROM-EXTERNAL-SOURCE");
				       }
				       s.m_dwIdx += 22;
				       if (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2)))==(ushort)62)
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
				// CATALOGUE is the last child read. Anything after it is left for the caller,
				// which then expects this element's end tag.
				s.m_asTagStack[s.m_nTOS] = "CATALOGUE";
				s.Ensure(11);
				if ((*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) == (ushort)60) && 
				 (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) == (ushort)84) && 
				 (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 1) * (ushort)(2))) - (uint)(4259907U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 3) * (ushort)(2))) - (uint)(4259924U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 5) * (ushort)(2))) - (uint)(5177420U)) | 
				 (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 7) * (ushort)(2))) - (uint)(5570631U)) | 
				 (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 9) * (ushort)(2))) - (uint)(69U))) == 0U) && 
				 s.bIsEndOfName(10))
				{
					 s.m_dwIdx += 10;
					  bool bElementSet = true;
				   string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
				   if (sXmlType == "DDX_REF_T")
				   {
				   inst.m_CATALOGUE = DDX_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CT_T")
				   {
				   inst.m_CATALOGUE = MO_CT_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
				   {
				   inst.m_CATALOGUE = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_ACTION-MEMBER-T")
				   {
				   inst.m_CATALOGUE = MO_ACTION_MEMBER_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CNT-ELEM-REF_T")
				   {
				   inst.m_CATALOGUE = MO_CNT_ELEM_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CIP-CONFIGURATION_T")
				   {
				   inst.m_CATALOGUE = MO_CIP_CONFIGURATION_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
				   {
				   inst.m_CATALOGUE = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_DATA-VARIANT-CONFIG_T")
				   {
				   inst.m_CATALOGUE = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_DATA-VARIANT_T")
				   {
				   inst.m_CATALOGUE = MO_DATA_VARIANT_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_CRITERION-VALUE_T")
				   {
				   inst.m_CATALOGUE = MO_CRITERION_VALUE_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "MO_ENUM-TYPE-REF_T")
				   {
				   inst.m_CATALOGUE = MO_ENUM_TYPE_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "CONNECTION-POINT-REF_T")
				   {
				   inst.m_CATALOGUE = CONNECTION_POINT_REF_T.FromXml(s, out bElementSet);
				   }
				   else if (sXmlType == "RASTER-SETUP_T")
				   {
				   inst.m_CATALOGUE = RASTER_SETUP_T.FromXml(s, out bElementSet);
				   }
				   if (bElementSet)
				   {
				       s.Ensure(12);
				       if (((*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2))) - (uint)(3080252U)) | 
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 2) * (ushort)(2))) - (uint)(4259907U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 4) * (ushort)(2))) - (uint)(4259924U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 6) * (ushort)(2))) - (uint)(5177420U)) |
				         (*(uint*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 8) * (ushort)(2))) - (uint)(5570631U)) |
				         (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx + 10) * (ushort)(2))) - (uint)(69U))) != 0U)
				       {
				          s.SkipUnknownElements("CATALOGUE");
				       }
				       s.m_dwIdx += 11;
				       if (*(ushort*)(((byte*)(s.m_aw)) + ((s.m_dwIdx) * (ushort)(2)))==(ushort)62)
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
				// This final pop brings the tag stack back to the depth it had before the children
				// were read.
				s.m_nTOS -= 1;
		}
		  // Returns the filled instance. When bScanEndTag is true, the cursor is at this element's
		  // end tag, which the caller consumes.
		  return inst;
	  }
	}
}
