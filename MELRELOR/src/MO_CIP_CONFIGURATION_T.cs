/*
 * Reads and writes one MO_CIP-CONFIGURATION_T element, a DDX_REF_T that adds an optional supplier
 * variable, an optional comment and a list of change-request references. ToXml writes the start
 * tag with the ID-REF attribute, then each non-null child in schema order, and lets each list item
 * write itself. FromXml walks an XmlScanner over the same layout in the same order and fills a new
 * instance. Both share the scanner cursor (m_aw, m_dwIdx) and its tag stack with the nested
 * readers they call. FromXml leaves the closing tag of its own element for the caller, guided by
 * the bScanEndTag flag it returns.
 */
using System.Collections.Generic;
using System.Text;
using XmlHelper;

/**
 * Class that represents the XML element MO_CIP-CONFIGURATION_T.<p>
 * The order of the properties (which corresponds to the sub-elements of 
 * MO_CIP-CONFIGURATION_T) follows the order given in the schema. Documentation 
 * to the properties can be found in the schema documentation. 
 */
namespace MELRELOR {
  /// <summary>
  /// Fields left null are absent children: ToXml writes nothing for them, and FromXml leaves them
  /// null when the element is not found.
  /// </summary>
  public class MO_CIP_CONFIGURATION_T : DDX_REF_T {
    #region Private Fields
    protected string        m_SUPPLIER_VARIABLE; 
    protected string        m_COMMENT; 
    /// <summary>
    /// Stays null until FromXml meets the first CHANGE-REQUEST element; items may be any DDX_REF_T
    /// subtype, and ToXml skips null items.
    /// </summary>
    protected List<DDX_REF_T> m_CHANGE_REQUEST;
    #endregion
    #region Public Properties
    public string SUPPLIER_VARIABLE {
      get {
        return m_SUPPLIER_VARIABLE; 
      } // get 
      set {
        m_SUPPLIER_VARIABLE = value; 
      } // set 
    } // prop SUPPLIER_VARIABLE 
    public string COMMENT {
      get {
        return m_COMMENT; 
      } // get 
      set {
        m_COMMENT = value; 
      } // set 
    } // prop COMMENT 
    public List<DDX_REF_T> CHANGE_REQUEST {
      get {
        return m_CHANGE_REQUEST; 
      } // get 
      set {
        m_CHANGE_REQUEST = value; 
      } // set 
    } // prop 
    #endregion
    /// <summary>
    /// Writes the element under the tag name sTag; sType is the type the caller's slot expects, and
    /// xsi:type is added only when it differs, so an instance written into a DDX_REF_T slot, as
    /// each CHANGE-REQUEST item is, still records its real type.
    /// </summary>
    internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, 
                                 string sTag, 
                                 string sType) {
      // The reservation sums the tag length, the ID-REF length times 8, 22 (the length of the name
      // MO_CIP-CONFIGURATION_T) and the fixed amounts 5, 10 and 12; for tag "X" and ID-REF "ab"
      // that is 5+1+10+16+22+12 = 66.
      int iInitialLen = 5 + sTag.Length + 10 + ( (m_ID_REF==null)?0:m_ID_REF.Length * 2 * 4 ) 
                                           + 22 + 12; 
      sbXml.Ensure((uint)iInitialLen);
      sbXml.InternalAppend('<');
      sbXml.InternalAppend(sTag); 
      if (sType != "MO_CIP-CONFIGURATION_T") {
        sbXml.InternalAppend(" xsi:type=\"MO_CIP-CONFIGURATION_T\""); 
      }
      sbXml.InternalAppend(" ID-REF=\""); 
      sbXml.EncodeAppend(m_ID_REF);
      sbXml.InternalAppend('\"'); 
      sbXml.InternalAppend('>', '\r', '\n'); 
      // Children go out in schema order with their text passed through EncodeAppend; a null field
      // produces no element at all, so it reads back as null.
      if (m_SUPPLIER_VARIABLE != null) {
        sbXml.Append("<SUPPLIER-VARIABLE>"); 
        sbXml.EncodeAppend(m_SUPPLIER_VARIABLE); 
        sbXml.Append("</SUPPLIER-VARIABLE>\r\n"); 
      }
      if (m_COMMENT != null) {
        sbXml.Append("<COMMENT>"); 
        sbXml.EncodeAppend(m_COMMENT); 
        sbXml.Append("</COMMENT>\r\n"); 
      }
      if (m_CHANGE_REQUEST != null) {
        // Each item writes itself with DDX_REF_T as the expected type, so subtypes add their own
        // xsi:type; null entries are left out, so a list read back can be shorter.
        foreach (MELRELOR.DDX_REF_T obj in m_CHANGE_REQUEST) {
          if (obj != null) {
            obj.ToXml(sbXml, "CHANGE-REQUEST", "DDX_REF_T"); 
          }
        }
      }
      // Reserves room for the closing tag only; the children in between were appended with Append,
      // EncodeAppend or their own ToXml.
      sbXml.Ensure((uint)(5+sTag.Length)); 
      sbXml.InternalAppend('<','/'); 
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n'); 
    } // method ToXml 
    /// <summary>
    /// Expects the scanner just after the element's name, parses attributes and children, and
    /// returns the new instance; bScanEndTag tells the caller whether its closing tag still has to
    /// be read, and the tag stack depth m_nTOS is the same on return as on entry.
    /// </summary>
    internal static unsafe MO_CIP_CONFIGURATION_T FromXml(XmlScanner s, 
                                                          out bool bScanEndTag) { 
      MO_CIP_CONFIGURATION_T result = new MO_CIP_CONFIGURATION_T(); 
      bool bAttrAvail_ID_REF = false; 
      // Each pass skips whitespace, then either takes ID-REF, stops at '>' or '/>', or skips one
      // other attribute.
      for (;;) {
        s.SkipWhitespace(); 
        // Ensure(7) makes the next 7 characters available before they are read through raw
        // pointers; every later Ensure(n) does the same for its own comparison.
        s.Ensure(7); 
        s.m_sCurAttr = "ID-REF";
        // Characters are compared two at a time as 32-bit words and the differences ORed, so the
        // expression is zero only when all of them match; the single-character test before it
        // rejects most non-matches cheaply.
        if ((s.m_aw[s.m_dwIdx] == 'I') 
          && (((*(uint*)&s.m_aw[s.m_dwIdx]) - 0x00440049)
             |((*(uint*)&s.m_aw[s.m_dwIdx+2]) - 0x0052002D) 
             |((*(uint*)&s.m_aw[s.m_dwIdx+4]) - 0x00460045) 
             |(((uint)s.m_aw[s.m_dwIdx+6]) - '=')) == 0) { 
          s.m_dwIdx += 7; 
          // A repeated ID-REF throws AttributeAlreadyDefined rather than overwriting the first
          // value.
          if (bAttrAvail_ID_REF) {
            throw new XmlScanException(Error.AttributeAlreadyDefined, "ID-REF");
          } 
          result.m_ID_REF = s.GetAttrString(); 
          bAttrAvail_ID_REF = true; 
          continue; 
        }
        if ((s.m_aw[s.m_dwIdx] == '>') || 
            (((s.m_aw[s.m_dwIdx] == '/') && (s.m_aw[s.m_dwIdx+1] == '>')))) {
          break;
        }
        s.SkipAttribute(); 
      }
      s.m_sCurAttr = null; 
      // ID-REF is required: reaching the end of the start tag without it throws
      // MissingAttributeInClass.
      if (!bAttrAvail_ID_REF) {
        throw new XmlScanException(Error.MissingAttributeInClass, "MO_CIP-CONFIGURATION_T"); 
      }
      // After '>' content follows and bScanEndTag stays true; otherwise bCloseTag decides, and
      // when it returns false no child is read and the caller does not look for a closing tag.
      bScanEndTag = true; 
      if (s.m_aw[s.m_dwIdx] == '>') {
        ++s.m_dwIdx; 
      } else {
        bScanEndTag = s.bCloseTag(); 
      }
      s.SkipWhitespace(); 
      if (bScanEndTag) {
        // Pushes the name of the child being looked for; each pop-and-push pair below reuses that
        // slot for the next child name, and the last pop restores the depth.
        ++s.m_nTOS; 
        s.m_asTagStack[s.m_nTOS] = "SUPPLIER-VARIABLE";
        s.Ensure(19); 
        // Children are matched only in schema order; if the next element is not this one, the
        // cursor does not move, the field stays null and the next check sees the same element.
        if ((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx+2] == 'U') 
           && ((((*(uint*)&s.m_aw[s.m_dwIdx+1]) - 0x00550053) 
              |((*(uint*)&s.m_aw[s.m_dwIdx+3]) - 0x00500050) 
              |((*(uint*)&s.m_aw[s.m_dwIdx+5]) - 0x0049004C) 
              |((*(uint*)&s.m_aw[s.m_dwIdx+7]) - 0x00520045) 
              |((*(uint*)&s.m_aw[s.m_dwIdx+9]) - 0x0056002D) 
              |((*(uint*)&s.m_aw[s.m_dwIdx+11])- 0x00520041) 
              |((*(uint*)&s.m_aw[s.m_dwIdx+13])- 0x00410049) 
              |((*(uint*)&s.m_aw[s.m_dwIdx+15])- 0x004C0042) 
              |(((uint)s.m_aw[s.m_dwIdx+17]) - 'E')) == 0) 
           && s.bIsEndOfName(18)) {
          s.m_dwIdx += 18; 
          s.SkipAttributes();
          result.m_SUPPLIER_VARIABLE = s.GetString(); 
          // 20 covers "</" plus the 17-character name (19) and the character after them, read by
          // the '>' test.
          s.Ensure(20); 
          if ((((*(uint*)&s.m_aw[s.m_dwIdx]) - 0x002F003C) 
             |((*(uint*)&s.m_aw[s.m_dwIdx+2]) - 0x00550053) 
             |((*(uint*)&s.m_aw[s.m_dwIdx+4]) - 0x00500050) 
             |((*(uint*)&s.m_aw[s.m_dwIdx+6]) - 0x0049004C) 
             |((*(uint*)&s.m_aw[s.m_dwIdx+8]) - 0x00520045) 
             |((*(uint*)&s.m_aw[s.m_dwIdx+10])- 0x0056002D) 
             |((*(uint*)&s.m_aw[s.m_dwIdx+12])- 0x00520041) 
             |((*(uint*)&s.m_aw[s.m_dwIdx+14])- 0x00410049) 
             |((*(uint*)&s.m_aw[s.m_dwIdx+16])- 0x004C0042) 
             |(((uint)s.m_aw[s.m_dwIdx+18]) - 'E')) != 0) {
            // When the cursor is not on this element's closing tag, SkipUnknownElements is called
            // to move past the other content before the closing tag is consumed.
            s.SkipUnknownElements("SUPPLIER-VARIABLE"); 
          }
          // Steps over "</" and the name; a '>' right after ends the tag, anything else is handed
          // to CloseTag.
          s.m_dwIdx += 19; 
          if (s.m_aw[s.m_dwIdx] == '>') {
            ++s.m_dwIdx; 
          } else {
            s.CloseTag(); 
          }
          s.SkipWhitespace(); 
        } 
        --s.m_nTOS; 
        ++s.m_nTOS; 
        s.m_asTagStack[s.m_nTOS] = "COMMENT";
        s.Ensure(9); 
        if ((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx+2] == 'O') 
           && ((((*(uint*)&s.m_aw[s.m_dwIdx+1]) - 0x004F0043) 
              |((*(uint*)&s.m_aw[s.m_dwIdx+3]) - 0x004D004D) 
              |((*(uint*)&s.m_aw[s.m_dwIdx+5]) - 0x004E0045) 
              |(((uint)s.m_aw[s.m_dwIdx+7]) - 'T')) == 0) 
           && s.bIsEndOfName(8)) {
          s.m_dwIdx += 8; 
          s.SkipAttributes();
          result.m_COMMENT = s.GetString(); 
          s.Ensure(10); 
          if ((((*(uint*)&s.m_aw[s.m_dwIdx]) - 0x002F003C) 
             |((*(uint*)&s.m_aw[s.m_dwIdx+2]) - 0x004F0043) 
             |((*(uint*)&s.m_aw[s.m_dwIdx+4]) - 0x004D004D) 
             |((*(uint*)&s.m_aw[s.m_dwIdx+6]) - 0x004E0045) 
             |(((uint)s.m_aw[s.m_dwIdx+8]) - 'T')) != 0) {
            s.SkipUnknownElements("COMMENT"); 
          }
          s.m_dwIdx += 9; 
          if (s.m_aw[s.m_dwIdx] == '>') {
            ++s.m_dwIdx; 
          } else {
            s.CloseTag(); 
          }
          s.SkipWhitespace(); 
        } 
        --s.m_nTOS; 
        ++s.m_nTOS; 
        s.m_asTagStack[s.m_nTOS] = "CHANGE-REQUEST";
        // CHANGE-REQUEST may repeat: items are read until the next element is not one, so zero
        // items leave the list null.
        for (;;) {
          s.Ensure(16);
          if (!((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx+2] == 'H') 
             && ((((*(uint*)&s.m_aw[s.m_dwIdx+1]) - 0x00480043) 
                |((*(uint*)&s.m_aw[s.m_dwIdx+3]) - 0x004E0041)
                |((*(uint*)&s.m_aw[s.m_dwIdx+5]) - 0x00450047)
                |((*(uint*)&s.m_aw[s.m_dwIdx+7]) - 0x0052002D)
                |((*(uint*)&s.m_aw[s.m_dwIdx+9]) - 0x00510045)
                |((*(uint*)&s.m_aw[s.m_dwIdx+11])- 0x00450055) 
                |((*(uint*)&s.m_aw[s.m_dwIdx+13])- 0x00540053)) == 0)
             && s.bIsEndOfName(15))) {
            break;
          }
          s.m_dwIdx += 15; 
          if (result.m_CHANGE_REQUEST == null) {
            result.m_CHANGE_REQUEST = new List<DDX_REF_T>(); 
          }
          bool bScanEndTag1_0 = true; 
          // GetXmlType gets DDX_REF_T as the declared type and the allowed types from TypeArrays,
          // and the chain below calls the matching type's FromXml; a name outside the chain adds
          // no item.
          string sXmlType1_0 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T); 
          if (sXmlType1_0 == "DDX_REF_T") {
            result.m_CHANGE_REQUEST.Add(DDX_REF_T.FromXml(s, out bScanEndTag1_0));
          } else if (sXmlType1_0 == "MO_CT_T") {
            result.m_CHANGE_REQUEST.Add(MO_CT_T.FromXml(s, out bScanEndTag1_0));
          } else if (sXmlType1_0 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
            result.m_CHANGE_REQUEST.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag1_0));
          } else if (sXmlType1_0 == "MO_ACTION-MEMBER-T") {
            result.m_CHANGE_REQUEST.Add(MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag1_0));
          } else if (sXmlType1_0 == "MO_CNT-ELEM-REF_T") {
            result.m_CHANGE_REQUEST.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag1_0));
          } else if (sXmlType1_0 == "MO_IF-ELEM-REF_T") {
            result.m_CHANGE_REQUEST.Add(MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTag1_0));
          } else if (sXmlType1_0 == "MO_CIP-CONFIGURATION_T") {
            // A change request may itself be an MO_CIP-CONFIGURATION_T, read by a recursive call.
            result.m_CHANGE_REQUEST.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag1_0));
          } else if (sXmlType1_0 == "MO_CONFIGURATION-BASE-VALUE_T") {
            result.m_CHANGE_REQUEST.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag1_0));
          } else if (sXmlType1_0 == "MO_CONFIGURATION-VALUE_T") {
            result.m_CHANGE_REQUEST.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTag1_0));
          } else if (sXmlType1_0 == "MO_CONTAINER-SPECIFIC-VALUE_T") {
            result.m_CHANGE_REQUEST.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTag1_0));
          } else if (sXmlType1_0 == "MO_DATA-VARIANT-CONFIG_T") {
            result.m_CHANGE_REQUEST.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag1_0));
          } else if (sXmlType1_0 == "MO_DATA-VARIANT_T") {
            result.m_CHANGE_REQUEST.Add(MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag1_0));
          } else if (sXmlType1_0 == "MO_CRITERION-VALUE_T") {
            result.m_CHANGE_REQUEST.Add(MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag1_0));
          } else if (sXmlType1_0 == "MO_ENUM-TYPE-REF_T") {
            result.m_CHANGE_REQUEST.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag1_0));
          } else if (sXmlType1_0 == "CONNECTION-POINT-REF_T") {
            result.m_CHANGE_REQUEST.Add(CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag1_0));
          } else if (sXmlType1_0 == "RASTER-SETUP_T") {
            result.m_CHANGE_REQUEST.Add(RASTER_SETUP_T.FromXml(s, out bScanEndTag1_0));
          } 
          // The item's closing tag is consumed here only when the item had content; after an empty
          // item only whitespace is skipped.
          if (bScanEndTag1_0) {
            s.Ensure(17); 
            if ((((*(uint*)&s.m_aw[s.m_dwIdx]) - 0x002F003C) 
               |((*(uint*)&s.m_aw[s.m_dwIdx+2]) - 0x00480043) 
               |((*(uint*)&s.m_aw[s.m_dwIdx+4]) - 0x004E0041) 
               |((*(uint*)&s.m_aw[s.m_dwIdx+6]) - 0x00450047) 
               |((*(uint*)&s.m_aw[s.m_dwIdx+8]) - 0x0052002D) 
               |((*(uint*)&s.m_aw[s.m_dwIdx+10])- 0x00510045) 
               |((*(uint*)&s.m_aw[s.m_dwIdx+12])- 0x00450055) 
               |((*(uint*)&s.m_aw[s.m_dwIdx+14])- 0x00540053)) != 0) {
              s.SkipUnknownElements("CHANGE-REQUEST"); 
            }
            // 16 is "</" plus the 14-character name; Ensure(17) above also covered the next
            // character for the '>' test.
            s.m_dwIdx += 16;  
            if (s.m_aw[s.m_dwIdx] == '>') {
              ++s.m_dwIdx; 
            } else {
              s.CloseTag(); 
            }
            s.SkipWhitespace(); 
          } else {
            s.SkipWhitespace(); 
          }
        } 
        if (result.m_CHANGE_REQUEST != null) {
          // Drops spare list capacity once all items are read.
          result.m_CHANGE_REQUEST.TrimExcess(); 
        }
        // Pops the last child name, returning the tag stack to its depth on entry.
        --s.m_nTOS; 
      } 
      return result; 
    } // method FromXml 
  } // class MO_CIP_CONFIGURATION_T 
} // ns MELRELOR 
