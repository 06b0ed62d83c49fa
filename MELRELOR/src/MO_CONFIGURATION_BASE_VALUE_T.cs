/*
 * Reads and writes one MO_CONFIGURATION-BASE-VALUE_T element, a DDX_REF_T with up to three
 * structured children: coded values, physical values and a data space. ToXml writes the start tag
 * with ID-REF and then asks each non-null child object to write itself under its element name.
 * FromXml parses the ID-REF attribute and then hands each child, found in that fixed order, to the
 * child type's own FromXml. The XmlScanner cursor and tag stack are shared with those nested
 * readers, and a child's closing tag is consumed here only when the child reports it had content.
 */
using XmlHelper;

/**
 * Class that represents the XML element MO_CONFIGURATION-BASE-VALUE_T.<p>
 * The order of the properties (which corresponds to the sub-elements of 
 * MO_CONFIGURATION-BASE-VALUE_T) follows the order given in the schema. Documentation 
 * to the properties can be found in the schema documentation. 
 */
namespace MELRELOR {
  /// <summary>
  /// Fields left null are absent children: ToXml omits them, and FromXml leaves them null when the
  /// element is not found.
  /// </summary>
  public class MO_CONFIGURATION_BASE_VALUE_T : DDX_REF_T {
    #region Private Fields
    protected VALUES_CODED_T m_VALUES_CODED; 
    protected VALUES_PHYS_T  m_VALUES_PHYS; 
    protected MO_DATASPACE_T m_DATASPACE; 
    #endregion
    #region Public Properties
    public VALUES_CODED_T VALUES_CODED {
      get {
        return m_VALUES_CODED; 
      } // get 
      set {
        m_VALUES_CODED = value; 
      } // set 
    } // prop VALUES_CODED 
    public VALUES_PHYS_T VALUES_PHYS {
      get {
        return m_VALUES_PHYS; 
      } // get 
      set {
        m_VALUES_PHYS = value; 
      } // set 
    } // prop VALUES_PHYS 
    public MO_DATASPACE_T DATASPACE {
      get {
        return m_DATASPACE; 
      } // get 
      set {
        m_DATASPACE = value; 
      } // set 
    } // prop 
    #endregion
    /// <summary>
    /// xsi:type is written only when sType, the type the caller expects, differs from
    /// MO_CONFIGURATION-BASE-VALUE_T.
    /// </summary>
    internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, 
                                 string sTag, 
                                 string sType) {
      // The reservation sums the tag length, the ID-REF length times 8, 29 (the length of the type
      // name) and the fixed amounts 5, 10 and 12; tag "V" with a 3-character ID-REF gives
      // 5+1+10+24+29+12 = 81.
      int iInitialLen = 5 + sTag.Length + 10 + ( (m_ID_REF==null)?0:m_ID_REF.Length * 2 * 4 ) 
                                           + 29 + 12; 
      sbXml.Ensure((uint)iInitialLen);
      sbXml.InternalAppend('<');
      sbXml.InternalAppend(sTag); 
      if (sType != "MO_CONFIGURATION-BASE-VALUE_T") {
        sbXml.InternalAppend(" xsi:type=\"MO_CONFIGURATION-BASE-VALUE_T\""); 
      }
      sbXml.InternalAppend(" ID-REF=\""); 
      sbXml.EncodeAppend(m_ID_REF);
      sbXml.InternalAppend('\"'); 
      sbXml.InternalAppend('>', '\r', '\n'); 
      // Children are written in schema order by their own ToXml, which receives only the element
      // name and no expected type.
      if (m_VALUES_CODED != null) {
        m_VALUES_CODED.ToXml(sbXml, "VALUES-CODED"); 
      }
      if (m_VALUES_PHYS != null) {
        m_VALUES_PHYS.ToXml(sbXml, "VALUES-PHYS"); 
      }
      if (m_DATASPACE != null) {
        m_DATASPACE.ToXml(sbXml, "DATASPACE"); 
      }
      sbXml.Ensure((uint)(5+sTag.Length)); 
      sbXml.InternalAppend('<','/'); 
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n'); 
    } // method ToXml 
    /// <summary>
    /// Called with the cursor after the element name, it returns the instance and reports through
    /// bScanEndTag whether the caller must still consume this element's closing tag; m_nTOS is the
    /// same on return as on entry.
    /// </summary>
    internal static unsafe MO_CONFIGURATION_BASE_VALUE_T FromXml(XmlScanner s, 
                                                                 out bool bScanEndTag) { 
      MO_CONFIGURATION_BASE_VALUE_T result = new MO_CONFIGURATION_BASE_VALUE_T(); 
      bool bAttrAvail_ID_REF = false; 
      // Other attributes are skipped; only ID-REF is stored, and only once.
      for (;;) {
        s.SkipWhitespace(); 
        s.Ensure(7); 
        s.m_sCurAttr = "ID-REF";
        if ((s.m_aw[s.m_dwIdx] == 'I') 
          && (((*(uint*)&s.m_aw[s.m_dwIdx]) - 0x00440049)
             |((*(uint*)&s.m_aw[s.m_dwIdx+2]) - 0x0052002D) 
             |((*(uint*)&s.m_aw[s.m_dwIdx+4]) - 0x00460045) 
             |(((uint)s.m_aw[s.m_dwIdx+6]) - '=')) == 0) { 
          s.m_dwIdx += 7; 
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
      // ID-REF is required; a start tag without it throws MissingAttributeInClass.
      if (!bAttrAvail_ID_REF) {
        throw new XmlScanException(Error.MissingAttributeInClass, "MO_CONFIGURATION-BASE-VALUE_T"); 
      }
      // After '>' content follows; otherwise bCloseTag decides, and when it is false no child is
      // read.
      bScanEndTag = true; 
      if (s.m_aw[s.m_dwIdx] == '>') {
        ++s.m_dwIdx; 
      } else {
        bScanEndTag = s.bCloseTag(); 
      }
      s.SkipWhitespace(); 
      if (bScanEndTag) {
        // Pushes the child name being looked for; each pop-and-push pair below reuses that slot,
        // and the last pop restores the depth.
        ++s.m_nTOS; 
        s.m_asTagStack[s.m_nTOS] = "VALUES-CODED";
        s.Ensure(14); 
        // Each child is optional but is matched only in the order VALUES-CODED, VALUES-PHYS,
        // DATASPACE; when the next element is not the one expected, the cursor stays put and that
        // field stays null.
        if ((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx+9] == 'O') 
           && ((((*(uint*)&s.m_aw[s.m_dwIdx+1]) - 0x00410056) 
              |((*(uint*)&s.m_aw[s.m_dwIdx+3]) - 0x0055004C) 
              |((*(uint*)&s.m_aw[s.m_dwIdx+5]) - 0x00530045) 
              |((*(uint*)&s.m_aw[s.m_dwIdx+7]) - 0x0043002D) 
              |((*(uint*)&s.m_aw[s.m_dwIdx+9]) - 0x0044004F) 
              |((*(uint*)&s.m_aw[s.m_dwIdx+11])- 0x00440045)) == 0) 
           && s.bIsEndOfName(13)) {
          // 13 is '<' plus the 12-character name; the child reader carries on from there with its
          // attributes.
          s.m_dwIdx += 13; 
          bool bScanEndTag1_0 = true; 
          // The child's own bScanEndTag decides below whether its closing tag is read here.
          result.m_VALUES_CODED = VALUES_CODED_T.FromXml(s, out bScanEndTag1_0); 
          if (bScanEndTag1_0) {
            // 15 covers "</" plus the 12-character name (14) and the next character for the '>'
            // test.
            s.Ensure(15); 
            if ((((*(uint*)&s.m_aw[s.m_dwIdx]) - 0x002F003C) 
               |((*(uint*)&s.m_aw[s.m_dwIdx+2]) - 0x00410056) 
               |((*(uint*)&s.m_aw[s.m_dwIdx+4]) - 0x0055004C) 
               |((*(uint*)&s.m_aw[s.m_dwIdx+6]) - 0x00530045) 
               |((*(uint*)&s.m_aw[s.m_dwIdx+8]) - 0x0043002D) 
               |((*(uint*)&s.m_aw[s.m_dwIdx+10])- 0x0044004F) 
               |((*(uint*)&s.m_aw[s.m_dwIdx+12])- 0x00440045)) != 0) {
              // When the cursor is not on the closing tag, SkipUnknownElements is called to move
              // past the other content first.
              s.SkipUnknownElements("VALUES-CODED"); 
            }
            s.m_dwIdx += 14;  
            if (s.m_aw[s.m_dwIdx] == '>') {
              ++s.m_dwIdx; 
            } else {
              s.CloseTag(); 
            }
            s.SkipWhitespace(); 
          } else {
            // An empty child element has no closing tag, so only whitespace is skipped.
            s.SkipWhitespace(); 
          }
        } 
        --s.m_nTOS; 
        ++s.m_nTOS; 
        s.m_asTagStack[s.m_nTOS] = "VALUES-PHYS";
        s.Ensure(13); 
        if ((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx+9] == 'H') 
           && ((((*(uint*)&s.m_aw[s.m_dwIdx+1]) - 0x00410056) 
              |((*(uint*)&s.m_aw[s.m_dwIdx+3]) - 0x0055004C) 
              |((*(uint*)&s.m_aw[s.m_dwIdx+5]) - 0x00530045) 
              |((*(uint*)&s.m_aw[s.m_dwIdx+7]) - 0x0050002D) 
              |((*(uint*)&s.m_aw[s.m_dwIdx+9]) - 0x00590048) 
              |(((uint)s.m_aw[s.m_dwIdx+11]) - 'S')) == 0) 
           && s.bIsEndOfName(12)) {
          s.m_dwIdx += 12; 
          bool bScanEndTag1_0 = true; 
          result.m_VALUES_PHYS = VALUES_PHYS_T.FromXml(s, out bScanEndTag1_0); 
          if (bScanEndTag1_0) {
            s.Ensure(14); 
            if ((((*(uint*)&s.m_aw[s.m_dwIdx]) - 0x002F003C) 
               |((*(uint*)&s.m_aw[s.m_dwIdx+2]) - 0x00410056) 
               |((*(uint*)&s.m_aw[s.m_dwIdx+4]) - 0x0055004C) 
               |((*(uint*)&s.m_aw[s.m_dwIdx+6]) - 0x00530045) 
               |((*(uint*)&s.m_aw[s.m_dwIdx+8]) - 0x0050002D) 
               |((*(uint*)&s.m_aw[s.m_dwIdx+10])- 0x00590048) 
               |(((uint)s.m_aw[s.m_dwIdx+12]) - 'S')) != 0) {
              s.SkipUnknownElements("VALUES-PHYS"); 
            }
            // 13 is "</" plus the 11-character name.
            s.m_dwIdx += 13;  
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
        --s.m_nTOS; 
        ++s.m_nTOS; 
        s.m_asTagStack[s.m_nTOS] = "DATASPACE";
        s.Ensure(11); 
        if ((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx+9] == 'E') 
           && ((((*(uint*)&s.m_aw[s.m_dwIdx+1]) - 0x00410044) 
              |((*(uint*)&s.m_aw[s.m_dwIdx+3]) - 0x00410054) 
              |((*(uint*)&s.m_aw[s.m_dwIdx+5]) - 0x00500053) 
              |((*(uint*)&s.m_aw[s.m_dwIdx+7]) - 0x00430041) 
              |(((uint)s.m_aw[s.m_dwIdx+9]) - 'E')) == 0) 
           && s.bIsEndOfName(10)) {
          s.m_dwIdx += 10; 
          bool bScanEndTag1_0 = true; 
          result.m_DATASPACE = MO_DATASPACE_T.FromXml(s, out bScanEndTag1_0); 
          if (bScanEndTag1_0) {
            s.Ensure(12); 
            if ((((*(uint*)&s.m_aw[s.m_dwIdx]) - 0x002F003C) 
               |((*(uint*)&s.m_aw[s.m_dwIdx+2]) - 0x00410044) 
               |((*(uint*)&s.m_aw[s.m_dwIdx+4]) - 0x00410054) 
               |((*(uint*)&s.m_aw[s.m_dwIdx+6]) - 0x00500053) 
               |((*(uint*)&s.m_aw[s.m_dwIdx+8]) - 0x00430041) 
               |(((uint)s.m_aw[s.m_dwIdx+10]) - 'E')) != 0) {
              s.SkipUnknownElements("DATASPACE"); 
            }
            // 11 is "</" plus the 9-character name.
            s.m_dwIdx += 11;  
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
        // Pops the last child name, returning the tag stack to its depth on entry.
        --s.m_nTOS; 
      } 
      return result; 
    } // method FromXml 
  } // class MO_CONFIGURATION_BASE_VALUE_T 
} // ns MELRELOR 
