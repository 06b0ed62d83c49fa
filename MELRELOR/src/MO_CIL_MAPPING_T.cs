/*
 * Writes one mapping element as XML and reads it back from an XmlScanner into a new instance.
 * ToXml emits the start tag with its attributes, then a fixed sequence of children: STA, VER, REV,
 * CBY, CTM, UBY, UTM, PRE_STA, each REM, ASAM-SDGS, each CT. FromXml expects children in that same
 * sequence, so any change to the order or set of children must be made in both methods. FromXml
 * reads the scanner's character buffer through pointers at the scanner's current index. While it
 * reads each child, it keeps that child's name on the scanner's tag stack.
 */
using System.Collections.Generic;
using System.Text;
using XmlHelper;

namespace MELRELOR
{
    /// <summary>
    /// Adds the CT list to MO_BASE_T and uses the other fields named in the comments below. Each
    /// comment gives a short name, XML name, type and whether the member is optional. FromXml
    /// rejects input that lacks ID, STA, VER or REV.
    /// </summary>
    public class MO_CIL_MAPPING_T : MO_BASE_T
    {
    // CBY "CREATED-BY" TYPE: "DDX_REF_T" (Optional)
    
    // CT "CT" TYPE: "MO_CT_T" (Optional)
    protected List<MO_CT_T> m_CT;
    /// <summary>
    /// Gives direct access to the stored list, not a copy. Null means no CT children, and ToXml
    /// then writes none.
    /// </summary>
    public List<MO_CT_T> CT
    {
    get
    {
      return m_CT;
    }
    
    set
    {
    // Replaces the reference only. Elements added to the list afterwards still appear in the next
    // ToXml call.
    m_CT = value;
    }
    }
    
    // CTM "CREATION-TIME" TYPE: "s" (Optional)
    
    // ID "ID" TYPE: "L" (Required)
    
    // ASAM_SDGS "ASAM-SDGS" TYPE: "ASAM_SDGS" (Optional)
    
    // DDID "DDID" TYPE: "d" (Optional)
    
    // DDVID "DDVID" TYPE: "d" (Optional)
    
    // PRE_STA "PRE-STATE" TYPE: "DDX_REF_T" (Optional)
    
    // REM "REMARK" TYPE: "DDX_ML_STRING_T" (Optional)
    
    // REV "REVISION" TYPE: "i" (Required)
    
    // STA "STATE" TYPE: "DDX_REF_T" (Required)
    
    // UBY "UPDATED-BY" TYPE: "DDX_REF_T" (Optional)
    
    // UTM "UPDATE-TIME" TYPE: "s" (Optional)
    
    // UUID "UUID" TYPE: "s" (Optional)
    
    // VER "VERSION" TYPE: "i" (Required)
    
    

    internal override void ToXml(XmlStreamWriter sbXml, string sTag, string sType)
    {
      // Reserves space for the InternalAppend run that writes the start tag. UUID and ID count 8
      // per character. Example: a 3-character tag with no UUID and a 4-character ID gives
      // 5+3+8+30+9+30+8+0+6+32+16+12 = 159.
      int capacity = 5 + sTag.Length + 8 + 30 + 9 + 30 + 8 + (m_UUID != null ? m_UUID.Length * 8 : 0) + 6 + (m_ID != null ? m_ID.Length * 8 : 0) + 16 + 12;
      sbXml.Ensure((uint)capacity);

      sbXml.InternalAppend('<');
      sbXml.InternalAppend(sTag);
      // xsi:type is written only when the caller's declared type differs from this class's XML
      // type name. A parent that declares this exact type gets a plain tag.
      if (sType != "MO_CIL-MAPPING_T")
      {
        sbXml.InternalAppend(" xsi:type=\"MO_CIL-MAPPING_T\"");
      }
      // DDID and DDVID are value fields, so their Specified flags decide whether they appear.
      // FromXml sets these flags only when the attribute was present in the input.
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
      // UUID is optional and is skipped when null. ID below is written unconditionally because
      // FromXml refuses an element without it.
      if (m_UUID != null)
      {
        sbXml.InternalAppend(" UUID=\"");
        sbXml.EncodeAppend(m_UUID);
        sbXml.InternalAppend('\"');
      }
      sbXml.InternalAppend(" ID=\"");
      sbXml.EncodeAppend(m_ID);
      sbXml.InternalAppend('\"');
      // The start tag always closes with '>' and a CRLF. Even an element with no optional children
      // is written with a separate end tag, never in self-closing form.
      sbXml.InternalAppend('>', '\r', '\n');
      if (m_STA != null)
      {
        m_STA.ToXml(sbXml, "STA", "DDX_REF_T");
      }
      // VER and REV are ints, so they are always written, with no null check. A value of 0 is
      // written as 0.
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
      // Repeated REM elements are written in list order. Null entries in the list are skipped
      // rather than written as empty elements.
      if (m_REM != null)
      {
        foreach (var elem in m_REM)
        {
          if (elem != null) 
          {
            elem.ToXml(sbXml, "REM");
          }
        }
      }
      if (m_ASAM_SDGS != null)
      {
        m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
      }
      // CT children come last, matching the final loop in FromXml. Null entries are skipped.
      if (m_CT != null) 
      {
        foreach (var elem in m_CT)
        {
          if (elem != null) 
          {
            elem.ToXml(sbXml, "CT", "MO_CT_T");
          }
        }
      }
      // A fresh reservation covers "</", the tag and ">\r\n", because the children written above
      // may have used up the earlier space.
      sbXml.Ensure((uint)(5 + sTag.Length));
      sbXml.InternalAppend('<', '/');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n');
    }

    /// <summary>
    /// Parses from the scanner's current position, just after the element name. bScanEndTag tells
    /// the caller whether a separate end tag follows. It is set false only when the start tag ends
    /// in "/&gt;" and bCloseTag reports so.
    /// </summary>
    internal unsafe static MO_CIL_MAPPING_T FromXml(XmlScanner s, out bool bScanEndTag)
    {
      MO_CIL_MAPPING_T obj = new MO_CIL_MAPPING_T();
      bool bDDIDDefined = false;
      bool bDDVIDDefined = false;
      bool bUUIDDefined = false;
      bool bIDDefined = false;
      // Attribute loop: each pass either consumes one known attribute, skips one unknown
      // attribute, or stops at '>' or "/>". Attributes may therefore appear in any order.
      while (true)
      {
        s.SkipWhitespace();
        // At most 6 characters are read from the cursor in this pass: the DDVID test reads an int
        // at offset 4, covering offsets 4 and 5.
        s.Ensure(6);
        // m_sCurAttr names the attribute being tried at this point. It is reset to null once the
        // loop ends.
        s.m_sCurAttr = "DDID";
        if (*(char*)(s.m_aw + s.m_dwIdx) == 'D' && *(int*)(s.m_aw + s.m_dwIdx) == 4456516 && *(int*)(s.m_aw + (s.m_dwIdx + 2)) == 4456521 && *(char*)(s.m_aw + (s.m_dwIdx + 4)) == '=')
        {
          // Advancing by 5 moves past the four-character name and '=', so GetAttrUInt64 starts at
          // the quoted value.
          s.m_dwIdx += 5;
          // A second DDID in the same tag throws AttributeAlreadyDefined instead of overwriting
          // the first value.
          if (bDDIDDefined)
          {
            throw new XmlScanException(Error.AttributeAlreadyDefined, "DDID");
          }
          obj.m_DDID = s.GetAttrUInt64();
          obj.m_DDIDSpecified = true;
          bDDIDDefined = true;
          continue;
        }
        s.m_sCurAttr = "DDVID";
        if (*(char*)(s.m_aw + s.m_dwIdx) == 'D' && *(int*)(s.m_aw + s.m_dwIdx) == 4456516 && *(int*)(s.m_aw + (s.m_dwIdx + 2)) == 4784214 && *(int*)(s.m_aw + (s.m_dwIdx + 4)) == 3997764)
        {
          s.m_dwIdx += 6;
          if (bDDVIDDefined)
          {
            throw new XmlScanException(Error.AttributeAlreadyDefined, "DDVID");
          }
          obj.m_DDVID = s.GetAttrUInt64();
          obj.m_DDVIDSpecified = true;
          bDDVIDDefined = true;
          continue;
        }
        s.m_sCurAttr = "UUID";
        if (*(short*)(s.m_aw + s.m_dwIdx) == 85 && *(int*)(s.m_aw + s.m_dwIdx) == 5570645 && *(int*)(s.m_aw + (s.m_dwIdx + 2)) == 4456521 && *(char*)(s.m_aw + (s.m_dwIdx + 4)) == '=')
        {
          s.m_dwIdx += 5;
          if (bUUIDDefined)
          {
            throw new XmlScanException(Error.AttributeAlreadyDefined, "UUID");
          }
          // UUID and ID are stored as strings; only DDID and DDVID are parsed as unsigned 64-bit
          // values.
          obj.m_UUID = s.GetAttrString();
          bUUIDDefined = true;
          continue;
        }
        s.m_sCurAttr = "ID";
        if (*(int*)(s.m_aw + s.m_dwIdx) == 4456521 && *(char*)(s.m_aw + (s.m_dwIdx + 2)) == '=')
        {
          s.m_dwIdx += 3;
          if (bIDDefined)
          {
            throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
          }
          obj.m_ID = s.GetAttrString();
          bIDDefined = true;
          continue;
        }
        // '>' or "/>" ends the attribute list. The cursor is left on that character so the code
        // after the loop can tell which form it is.
        if (*(char*)(s.m_aw + s.m_dwIdx) == '>' || (*(char*)(s.m_aw + s.m_dwIdx) == '/' && *(char*)(s.m_aw + (s.m_dwIdx + 1)) == '>'))
        {
          break;
        }
        // Any other attribute is passed over, so unknown attributes are tolerated without error.
        s.SkipAttribute();
      }
      s.m_sCurAttr = null;
      // ID is the only attribute whose absence is an error. The exception reports the class's XML
      // type name.
      if (!bIDDefined)
      {
        throw new XmlScanException(Error.MissingAttributeInClass, "MO_CIL-MAPPING_T");
      }
      // Defaults to true for the '>' form. The "/>" form asks bCloseTag, and if the result is
      // false the child section is skipped entirely.
      bScanEndTag = true;
      if (*(char*)(s.m_aw + s.m_dwIdx) == '>')
      {
        s.m_dwIdx++;
      }
      else
      {
        bScanEndTag = s.bCloseTag();
      }
      s.SkipWhitespace();
      // With no body, the object is returned holding only its attributes. The STA, VER and REV
      // checks below are not applied in that case.
      if (bScanEndTag)
      {
        // Each child slot pushes its name onto m_asTagStack and pops it afterwards. Every slot
        // repeats the same decrement-then-increment pair, so the stack depth stays one above the
        // caller's.
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "STA";
        // 5 characters cover '<', the three-letter name and the character after it, which
        // bIsEndOfName(4u) examines.
        s.Ensure(5);
        // The match needs the raw characters at the cursor to equal the constants and
        // bIsEndOfName(4u) to be true. Otherwise STA is treated as absent and the else branch
        // throws.
        if (*(char*)(s.m_aw + s.m_dwIdx) == '<' && *(short*)(s.m_aw + (s.m_dwIdx + 1)) == 83 && *(int*)(s.m_aw + (s.m_dwIdx + 1)) == 5505107 && *(short*)(s.m_aw + (s.m_dwIdx + 3)) == 65 && s.bIsEndOfName(4u))
        {
          s.m_dwIdx += 4;
          bool bFound4 = true;
          // GetXmlType resolves the concrete type against the allowed list
          // TypeArrays.aTypesDDX_REF_T, using "DDX_REF_T" as the default. The chain below then
          // calls the matching class's FromXml.
          string objXmlType6 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          // If the resolved name matches none of these branches, m_STA stays null and bFound4
          // stays true. The end-tag handling below still runs.
          if (objXmlType6 == "DDX_REF_T")
          {
            obj.m_STA = DDX_REF_T.FromXml(s, out bFound4);
          }
          else if (objXmlType6 == "MO_CT_T")
          {
            obj.m_STA = MO_CT_T.FromXml(s, out bFound4);
          }
          else if (objXmlType6 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
          {
            obj.m_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bFound4);
          }
          else if (objXmlType6 == "MO_ACTION-MEMBER-T")
          {
            obj.m_STA = MO_ACTION_MEMBER_T.FromXml(s, out bFound4);
          }
          else if (objXmlType6 == "MO_CNT-ELEM-REF_T")
          {
            obj.m_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bFound4);
          }
          else if (objXmlType6 == "MO_CIP-CONFIGURATION_T")
          {
            obj.m_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bFound4);
          }
          else if (objXmlType6 == "MO_CONFIGURATION-BASE-VALUE_T")
          {
            obj.m_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bFound4);
          }
          else if (objXmlType6 == "MO_DATA-VARIANT-CONFIG_T")
          {
            obj.m_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bFound4);
          }
          else if (objXmlType6 == "MO_DATA-VARIANT_T")
          {
            obj.m_STA = MO_DATA_VARIANT_T.FromXml(s, out bFound4);
          }
          else if (objXmlType6 == "MO_CRITERION-VALUE_T")
          {
            obj.m_STA = MO_CRITERION_VALUE_T.FromXml(s, out bFound4);
          }
          else if (objXmlType6 == "MO_ENUM-TYPE-REF_T")
          {
            obj.m_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bFound4);
          }
          else if (objXmlType6 == "CONNECTION-POINT-REF_T")
          {
            obj.m_STA = CONNECTION_POINT_REF_T.FromXml(s, out bFound4);
          }
          else if (objXmlType6 == "RASTER-SETUP_T")
          {
            obj.m_STA = RASTER_SETUP_T.FromXml(s, out bFound4);
          }
          // bFound4 comes from the child's own bScanEndTag. It is true when the child had a body,
          // so the STA end tag must still be consumed here.
          if (bFound4)
          {
            s.Ensure(6);
            // When the text at the cursor fails the end-tag comparison, SkipUnknownElements("STA")
            // is called to move past leftover content first.
            if (*(int*)(s.m_aw + s.m_dwIdx) != 3080252 || *(int*)(s.m_aw + (s.m_dwIdx + 2)) != 5505107 || *(short*)(s.m_aw + (s.m_dwIdx + 4)) != 65)
            {
              s.SkipUnknownElements("STA");
            }
            // Advancing by 5 steps over "</" and the three-letter name. A following '>' is
            // consumed directly; otherwise CloseTag handles what remains of the tag.
            s.m_dwIdx += 5;
            if (*(char*)(s.m_aw + s.m_dwIdx)== '>')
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
            // For a self-closed child there is no end tag, so only the whitespace before the next
            // sibling is skipped.
            s.SkipWhitespace();
          }
        }
        else
        {
          // STA is required, so a missing or differently named element at this point aborts the
          // whole parse.
          throw new XmlScanException(Error.ElementNotOptional, "STA");
        }
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "VER";
        s.Ensure(5);
        if (*(char*)(s.m_aw + s.m_dwIdx) == '<' && *(short*)(s.m_aw + (s.m_dwIdx + 1)) == 86 && *(int*)(s.m_aw + (s.m_dwIdx + 1)) == 4522070 && *(short*)(s.m_aw + (s.m_dwIdx + 3)) == 82 && s.bIsEndOfName(4u))
        {
          s.m_dwIdx += 4;
          // Any attributes on VER are ignored. GetInt32 then reads the element's text as a 32-bit
          // integer.
          s.SkipAttributes();
          obj.m_VER = s.GetInt32();
          s.Ensure(6);
          if (*(int*)(s.m_aw + s.m_dwIdx) != 3080252 || *(int*)(s.m_aw + (s.m_dwIdx + 2)) != 4522070 || *(short*)(s.m_aw + (s.m_dwIdx + 4)) != 82)
          {
            s.SkipUnknownElements("VER");
          }
          s.m_dwIdx += 5;
          if (*(char*)(s.m_aw + s.m_dwIdx) == '>')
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
          throw new XmlScanException(Error.ElementNotOptional, "VER");
        }
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "REV";
        s.Ensure(5);
        if (*(char*)(s.m_aw + s.m_dwIdx) == '<' && *(short*)(s.m_aw + (s.m_dwIdx + 1)) == 82 && *(int*)(s.m_aw + (s.m_dwIdx + 1)) == 4522066 && *(short*)(s.m_aw + (s.m_dwIdx + 3)) == 86 && s.bIsEndOfName(4u))
        {
          s.m_dwIdx += 4;
          s.SkipAttributes();
          obj.m_REV = s.GetInt32();
          s.Ensure(6);
          if (*(int*)(s.m_aw + s.m_dwIdx) != 3080252 || *(int*)(s.m_aw + (s.m_dwIdx + 2)) != 4522066 || *(short*)(s.m_aw + (s.m_dwIdx + 4)) != 86)
          {
            s.SkipUnknownElements("REV");
          }
          s.m_dwIdx += 5;
          if (*(char*)(s.m_aw + s.m_dwIdx) == '>')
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
          throw new XmlScanException(Error.ElementNotOptional, "REV");
        }
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "CBY";
        s.Ensure(5);
        // CBY is optional: when the comparison fails nothing is thrown, m_CBY stays null, and the
        // scan moves on to the CTM slot at the same position.
        if (*(char*)(s.m_aw + s.m_dwIdx) == '<' && *(short*)(s.m_aw + (s.m_dwIdx + 1)) == 67 && *(int*)(s.m_aw + (s.m_dwIdx + 1)) == 4325443 && *(short*)(s.m_aw + (s.m_dwIdx + 3)) == 89 && s.bIsEndOfName(4u))
        {
          s.m_dwIdx += 4;
          bool bFound7 = true;
          string objXmlType9 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          if (objXmlType9 == "DDX_REF_T")
          {
            obj.m_CBY = DDX_REF_T.FromXml(s, out bFound7);
          }
          else if (objXmlType9 == "MO_CT_T")
          {
            obj.m_CBY = MO_CT_T.FromXml(s, out bFound7);
          }
          else if (objXmlType9 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
          {
            obj.m_CBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bFound7);
          }
          else if (objXmlType9 == "MO_ACTION-MEMBER-T")
          {
            obj.m_CBY = MO_ACTION_MEMBER_T.FromXml(s, out bFound7);
          }
          else if (objXmlType9 == "MO_CNT-ELEM-REF_T")
          {
            obj.m_CBY = MO_CNT_ELEM_REF_T.FromXml(s, out bFound7);
          }
          else if (objXmlType9 == "MO_CIP-CONFIGURATION_T")
          {
            obj.m_CBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bFound7);
          }
          else if (objXmlType9 == "MO_CONFIGURATION-BASE-VALUE_T")
          {
            obj.m_CBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bFound7);
          }
          else if (objXmlType9 == "MO_DATA-VARIANT-CONFIG_T")
          {
            obj.m_CBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bFound7);
          }
          else if (objXmlType9 == "MO_DATA-VARIANT_T")
          {
            obj.m_CBY = MO_DATA_VARIANT_T.FromXml(s, out bFound7);
          }
          else if (objXmlType9 == "MO_CRITERION-VALUE_T")
          {
            obj.m_CBY = MO_CRITERION_VALUE_T.FromXml(s, out bFound7);
          }
          else if (objXmlType9 == "MO_ENUM-TYPE-REF_T")
          {
            obj.m_CBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bFound7);
          }
          else if (objXmlType9 == "CONNECTION-POINT-REF_T")
          {
            obj.m_CBY = CONNECTION_POINT_REF_T.FromXml(s, out bFound7);
          }
          else if (objXmlType9 == "RASTER-SETUP_T")
          {
            obj.m_CBY = RASTER_SETUP_T.FromXml(s, out bFound7);
          }
          if (bFound7)
          {
            s.Ensure(6);
            if (*(int*)(s.m_aw + s.m_dwIdx) != 3080252 || *(int*)(s.m_aw + (s.m_dwIdx + 2)) != 4325443 || *(short*)(s.m_aw + (s.m_dwIdx + 4)) != 89)
            {
              s.SkipUnknownElements("CBY");
            }
            s.m_dwIdx += 5;
            if (*(char*)(s.m_aw + s.m_dwIdx)== '>')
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
            s.SkipWhitespace();
          }
        }
        // Optional slots leave the cursor unchanged when they don't match, so each later slot
        // tests the same position in turn.
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "CTM";
        s.Ensure(5);
        if (*(char*)(s.m_aw + s.m_dwIdx) == '<' && *(short*)(s.m_aw + (s.m_dwIdx + 1)) == 67 && *(int*)(s.m_aw + (s.m_dwIdx + 1)) == 5505091 && *(short*)(s.m_aw + (s.m_dwIdx + 3)) == 77 && s.bIsEndOfName(4u))
        {
          s.m_dwIdx += 4;
          s.SkipAttributes();
          // CTM text is kept as a string with no date parsing. UTM below is handled the same way.
          obj.m_CTM = s.GetString();
          s.Ensure(6);
          if (*(int*)(s.m_aw + s.m_dwIdx) != 3080252 || *(int*)(s.m_aw + (s.m_dwIdx + 2)) != 5505091 || *(short*)(s.m_aw + (s.m_dwIdx + 4)) != 77)
          {
            s.SkipUnknownElements("CTM");
          }
          s.m_dwIdx += 5;
          if (*(char*)(s.m_aw + s.m_dwIdx)== '>')
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          }
          s.SkipWhitespace();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "UBY";
        s.Ensure(5);
        if (*(char*)(s.m_aw + s.m_dwIdx) == '<' && *(short*)(s.m_aw + (s.m_dwIdx + 1)) == 85 && *(int*)(s.m_aw + (s.m_dwIdx + 1)) == 4325461 && *(short*)(s.m_aw + (s.m_dwIdx + 3)) == 89 && s.bIsEndOfName(4u))
        {
          s.m_dwIdx += 4;
          bool bFound10 = true;
          string objXmlType12 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          if (objXmlType12 == "DDX_REF_T")
          {
            obj.m_UBY = DDX_REF_T.FromXml(s, out bFound10);
          }
          else if (objXmlType12 == "MO_CT_T")
          {
            obj.m_UBY = MO_CT_T.FromXml(s, out bFound10);
          }
          else if (objXmlType12 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
          {
            obj.m_UBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bFound10);
          }
          else if (objXmlType12 == "MO_ACTION-MEMBER-T")
          {
            obj.m_UBY = MO_ACTION_MEMBER_T.FromXml(s, out bFound10);
          }
          else if (objXmlType12 == "MO_CNT-ELEM-REF_T")
          {
            obj.m_UBY = MO_CNT_ELEM_REF_T.FromXml(s, out bFound10);
          }
          else if (objXmlType12 == "MO_CIP-CONFIGURATION_T")
          {
            obj.m_UBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bFound10);
          }
          else if (objXmlType12 == "MO_CONFIGURATION-BASE-VALUE_T")
          {
            obj.m_UBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bFound10);
          }
          else if (objXmlType12 == "MO_DATA-VARIANT-CONFIG_T")
          {
            obj.m_UBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bFound10);
          }
          else if (objXmlType12 == "MO_DATA-VARIANT_T")
          {
            obj.m_UBY = MO_DATA_VARIANT_T.FromXml(s, out bFound10);
          }
          else if (objXmlType12 == "MO_CRITERION-VALUE_T")
          {
            obj.m_UBY = MO_CRITERION_VALUE_T.FromXml(s, out bFound10);
          }
          else if (objXmlType12 == "MO_ENUM-TYPE-REF_T")
          {
            obj.m_UBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bFound10);
          }
          else if (objXmlType12 == "CONNECTION-POINT-REF_T")
          {
            obj.m_UBY = CONNECTION_POINT_REF_T.FromXml(s, out bFound10);
          }
          else if (objXmlType12 == "RASTER-SETUP_T")
          {
            obj.m_UBY = RASTER_SETUP_T.FromXml(s, out bFound10);
          }
          if (bFound10)
          {
            s.Ensure(6);
            if (*(int*)(s.m_aw + s.m_dwIdx) != 3080252 || *(int*)(s.m_aw + (s.m_dwIdx + 2)) != 4325461 || *(short*)(s.m_aw + (s.m_dwIdx + 4)) != 89)
            {
              s.SkipUnknownElements("UBY");
            }
            s.m_dwIdx += 5;
            if (*(char*)(s.m_aw + s.m_dwIdx)== '>')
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
            s.SkipWhitespace();
          }
        }
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "UTM";
        s.Ensure(5);
        if (*(char*)(s.m_aw + s.m_dwIdx) == '<' && *(short*)(s.m_aw + (s.m_dwIdx + 1)) == 85 && *(int*)(s.m_aw + (s.m_dwIdx + 1)) == 5505109 && *(short*)(s.m_aw + (s.m_dwIdx + 3)) == 77 && s.bIsEndOfName(4u))
        {
          s.m_dwIdx += 4;
          s.SkipAttributes();
          obj.m_UTM = s.GetString();
          s.Ensure(6);
          if (*(int*)(s.m_aw + s.m_dwIdx) != 3080252 || *(int*)(s.m_aw + (s.m_dwIdx + 2)) != 5505109 || *(short*)(s.m_aw + (s.m_dwIdx + 4)) != 77)
          {
            s.SkipUnknownElements("UTM");
          }
          s.m_dwIdx += 5;
          if (*(char*)(s.m_aw + s.m_dwIdx)== '>')
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          }
          s.SkipWhitespace();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "PRE_STA";
        // 9 characters are needed here: '<', the seven-character name and the following character
        // that bIsEndOfName(8u) checks.
        s.Ensure(9);
        if (*(char*)(s.m_aw + s.m_dwIdx) == '<' && *(short*)(s.m_aw + (s.m_dwIdx + 1)) == 80 && *(int*)(s.m_aw + (s.m_dwIdx + 1)) == 5374032 && *(int*)(s.m_aw + (s.m_dwIdx + 3)) == 6225989 && *(int*)(s.m_aw + (s.m_dwIdx + 5)) == 5505107 && *(short*)(s.m_aw + (s.m_dwIdx + 7)) == 65 && s.bIsEndOfName(8u))
        {
          s.m_dwIdx += 8;
          bool bFound13 = true;
          string objXmlType15 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          if (objXmlType15 == "DDX_REF_T")
          {
            obj.m_PRE_STA = DDX_REF_T.FromXml(s, out bFound13);
          }
          else if (objXmlType15 == "MO_CT_T")
          {
            obj.m_PRE_STA = MO_CT_T.FromXml(s, out bFound13);
          }
          else if (objXmlType15 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
          {
            obj.m_PRE_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bFound13);
          }
          else if (objXmlType15 == "MO_ACTION-MEMBER-T")
          {
            obj.m_PRE_STA = MO_ACTION_MEMBER_T.FromXml(s, out bFound13);
          }
          else if (objXmlType15 == "MO_CNT-ELEM-REF_T")
          {
            obj.m_PRE_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bFound13);
          }
          else if (objXmlType15 == "MO_CIP-CONFIGURATION_T")
          {
            obj.m_PRE_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bFound13);
          }
          else if (objXmlType15 == "MO_CONFIGURATION-BASE-VALUE_T")
          {
            obj.m_PRE_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bFound13);
          }
          else if (objXmlType15 == "MO_DATA-VARIANT-CONFIG_T")
          {
            obj.m_PRE_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bFound13);
          }
          else if (objXmlType15 == "MO_DATA-VARIANT_T")
          {
            obj.m_PRE_STA = MO_DATA_VARIANT_T.FromXml(s, out bFound13);
          }
          else if (objXmlType15 == "MO_CRITERION-VALUE_T")
          {
            obj.m_PRE_STA = MO_CRITERION_VALUE_T.FromXml(s, out bFound13);
          }
          else if (objXmlType15 == "MO_ENUM-TYPE-REF_T")
          {
            obj.m_PRE_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bFound13);
          }
          else if (objXmlType15 == "CONNECTION-POINT-REF_T")
          {
            obj.m_PRE_STA = CONNECTION_POINT_REF_T.FromXml(s, out bFound13);
          }
          else if (objXmlType15 == "RASTER-SETUP_T")
          {
            obj.m_PRE_STA = RASTER_SETUP_T.FromXml(s, out bFound13);
          }
          if (bFound13)
          {
            // The PRE_STA end-tag test reads up to offset 9, hence Ensure(10). The advance of 9
            // covers "</" and the seven-character name.
            s.Ensure(10);
            if (*(int*)(s.m_aw + s.m_dwIdx) != 3080252 || *(int*)(s.m_aw + (s.m_dwIdx + 2)) != 5374032 || *(int*)(s.m_aw + (s.m_dwIdx + 4)) != 6225989 || *(int*)(s.m_aw + (s.m_dwIdx + 6)) != 5505107 || *(short*)(s.m_aw + (s.m_dwIdx + 8)) != 65)
            {
              s.SkipUnknownElements("PRE_STA");
            }
            s.m_dwIdx += 9;
            if (*(char*)(s.m_aw + s.m_dwIdx) == '>')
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
            s.SkipWhitespace();
          }
        }
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "REM";
        // Collects consecutive REM elements until the next element at the cursor is not REM. Zero
        // matches leave m_REM null rather than empty.
        while (true)
        {
          s.Ensure(5);
          if (*(char*)(s.m_aw + s.m_dwIdx) != '<' || *(short*)(s.m_aw + (s.m_dwIdx + 1)) != 82 || *(int*)(s.m_aw + (s.m_dwIdx + 1)) != 4522066 || *(short*)(s.m_aw + (s.m_dwIdx + 3)) != 77 || !s.bIsEndOfName(4u))
          {
            break;
          }
          s.m_dwIdx += 4;
          // The list is created only on the first match. ToXml's null check then skips the section
          // entirely when no REM was read.
          if (obj.m_REM == null)
          {
            obj.m_REM = new List<DDX_ML_STRING_T>();
          }
          bool bFound16 = default(bool);
          // Each parsed item is added even if the child parser returned null, so a REM entry can
          // be null. ToXml skips null entries when writing.
          obj.m_REM.Add(DDX_ML_STRING_T.FromXml(s, out bFound16));
          if (bFound16)
          {
            s.Ensure(6);
            if (*(int*)(s.m_aw + s.m_dwIdx) != 3080252 || *(int*)(s.m_aw + (s.m_dwIdx + 2)) != 4522066 || *(short*)(s.m_aw + (s.m_dwIdx + 4)) != 77)
            {
              s.SkipUnknownElements("REM");
            }
            s.m_dwIdx += 5;
            if (*(char*)(s.m_aw + s.m_dwIdx)== '>')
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
            s.SkipWhitespace();
          }
        }
        // TrimExcess drops unused capacity once the list size is final.
        if (obj.m_REM != null)
        {
          obj.m_REM.TrimExcess();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
        // 11 characters cover '<', the nine-character name ASAM-SDGS and the character after it,
        // which bIsEndOfName(10u) checks.
        s.Ensure(11);
        if (*(char*)(s.m_aw + s.m_dwIdx) == '<' && *(short*)(s.m_aw + (s.m_dwIdx + 1)) == 65 && *(int*)(s.m_aw + (s.m_dwIdx + 1)) == 5439553 && *(int*)(s.m_aw + (s.m_dwIdx + 3)) == 5046337 && *(int*)(s.m_aw + (s.m_dwIdx + 5)) == 5439533 && *(int*)(s.m_aw + (s.m_dwIdx + 7)) == 4653124 && *(short*)(s.m_aw + (s.m_dwIdx + 9)) == 83 && s.bIsEndOfName(10u))
        {
          s.m_dwIdx += 10;
          bool bFound17 = default(bool);
          obj.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bFound17);
          if (bFound17)
          {
            s.Ensure(12);
            if (*(int*)(s.m_aw + s.m_dwIdx) != 3080252 || *(int*)(s.m_aw + (s.m_dwIdx + 2)) != 5439553 || *(int*)(s.m_aw + (s.m_dwIdx + 4)) != 5046337 || *(int*)(s.m_aw + (s.m_dwIdx + 6)) != 5439533 || *(int*)(s.m_aw + (s.m_dwIdx + 8)) != 4653124 || *(short*)(s.m_aw + (s.m_dwIdx + 10)) != 83)
            {
              s.SkipUnknownElements("ASAM-SDGS");
            }
            s.m_dwIdx += 11;
            if (*(char*)(s.m_aw + s.m_dwIdx)== '>')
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
            s.SkipWhitespace();
          }
        }
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "CT";
        // Last slot: repeated CT elements are gathered into m_CT in the same way as the REM list.
        // Only 4 characters are needed because the name is two letters long.
        while (true)
        {
          s.Ensure(4);
          if (*(char*)(s.m_aw + s.m_dwIdx) != '<' || *(int*)(s.m_aw + (s.m_dwIdx + 1)) != 5505091 || !s.bIsEndOfName(3u))
          {
            break;
          }
          s.m_dwIdx += 3;
          if (obj.m_CT == null)
          {
            obj.m_CT = new List<MO_CT_T>();
          }
          bool bFound18 = default(bool);
          obj.m_CT.Add(MO_CT_T.FromXml(s, out bFound18));
          if (bFound18)
          {
            s.Ensure(5);
            if (*(int*)(s.m_aw + s.m_dwIdx) != 3080252 || *(int*)(s.m_aw + (s.m_dwIdx + 2)) != 5505091)
            {
              s.SkipUnknownElements("CT");
            }
            // Advancing by 4 covers "</" and the two-letter name before the closing '>' or
            // CloseTag.
            s.m_dwIdx += 4;
            if (*(char*)(s.m_aw + s.m_dwIdx)== '>')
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
            s.SkipWhitespace();
          }
        }
        if (obj.m_CT != null)
        {
          obj.m_CT.TrimExcess();
        }
        // After the final pop, the stack is back at the depth it had before the children were
        // read. The caller then handles this element's own end tag according to bScanEndTag.
        s.m_nTOS--;
      }
      // The same instance is returned whether or not a body was read. Absent optional members stay
      // null, or unspecified for DDID and DDVID.
      return obj;
    }

  }
}
