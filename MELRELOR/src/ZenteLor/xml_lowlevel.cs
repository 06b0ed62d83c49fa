/*
 * Hand-written XML reading and writing for a few data classes, plus string label tables. Each
 * class's ToXml writes its element through an XmlHelper.XmlStreamWriter. Its static FromXml reads
 * the element back from an XmlHelper.XmlScanner by peeking UTF-16 units directly out of the
 * scanner buffer m_aw at m_dwIdx. FromXml is entered with the index just past the element name. It
 * reads attributes and children, then reports through bScanEndTag whether a body and end tag
 * follow, which the caller must then consume, as AsamCompuConstDel does for XX. Child elements are
 * pushed on the scanner's tag stack (m_nTOS, m_asTagStack) while parsed and popped afterwards.
 */
namespace ZenteLor {
  using System;
  using System.Xml;

  internal static class EnumLabels {
    internal static string[] aLocation = {
      "INTERN",
      "EXTERN"
    }; // End of aLocation

    internal static string[] aProgramType = {
      "DATA",
      "CODE",
      "RESERVED",
      "RAM"
    }; // End of aProgramType

    internal static string[] aPrgType = {
      "INTERN",
      "EXTERN"
    }; // End of aPrgType

    internal static string[] aDEFAULT_VALIDITY = {
      "VALID",
      "NOT-VALID",
      "NOT-DEFINED",
      "NOT-AVAILABLE"
    }; // End of aDEFAULT_VALIDITY
  } // End of Enum Labels

  internal static class TypeArrays {
    internal static string[] aTypesTBase = {  // Class ExTbase subtypes
      "TBase",
      "TSub1",
      "TSub2"
    }; // End of aTypesTBase
  }  // End of Type Arrays

  public class SHORT_NAME {
    //----- Data--------------------------------------------------
    protected string m_TI;
    protected string m_Value;

    //----- Property-----------------------------------------------
    public string TI {
      get { return m_TI; }
      set { m_TI = value; }
    }

    public string Value {
      get { return m_Value; }
      set { m_Value = value; }
    }

    //----- Xml-Methods--------------------------------------------
    internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag) {
      // Capacity estimate for the start tag, allowing up to eight units per TI character; for
      // example, a 10-char tag and a 3-char TI give 5 + 10 + 6 + 24 = 45.
      int iBytes = 5 + sTag.Length + 6
                         + ((m_TI == null) ? (0) : (8 * (m_TI.Length)));
      // InternalAppend calls follow only after an Ensure, so the reserve has to cover everything
      // they write up to the body.
      sbXml.Ensure((uint)iBytes);
      sbXml.InternalAppend('<');
      sbXml.InternalAppend(sTag);
      // Attributes
      if( m_TI != null ) {
        sbXml.InternalAppend(" TI=\"");
        sbXml.EncodeAppend(m_TI);
        sbXml.InternalAppend('"');
      }
      sbXml.InternalAppend('>');
      // A null Value writes an empty body between the start and end tags.
      if( m_Value != null ) {
        sbXml.EncodeAppend(m_Value);
      }
      // A fresh reserve is taken for the close tag because the encoded value may have used up the
      // earlier one.
      sbXml.Ensure((uint)(5 + sTag.Length));   //  </¤>\r\n
      sbXml.InternalAppend('<', '/');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n');
    }  // End of ToXml

    /// <summary>
    /// Loops over attributes until '&gt;' or "/&gt;". It accepts TI once, throws on a repeat, and
    /// skips every other attribute. Value is read only when bScanEndTag is true, and the caller is
    /// then left to consume the end tag.
    /// </summary>
    internal static unsafe SHORT_NAME FromXml(XmlHelper.XmlScanner s, 
                                              out bool bScanEndTag)
    {
      SHORT_NAME cSHORT_NAME = new SHORT_NAME();
      bool fTI = false;
      // Fetch Attributes
      while( true ) {
        s.SkipWhitespace();
        // Three units must be readable: the 32-bit read covers two, and the '=' test reads the
        // third.
        s.Ensure(3);
        s.m_sCurAttr = "TI";
        // Indices count UTF-16 units, so byte offsets are 2 * m_dwIdx. One 32-bit read compares
        // two units against a constant at once, and the third unit must be '='.
        if( *(UInt32*)((byte*)s.m_aw + 2 * s.m_dwIdx) == (UInt32)0x490054
            && *(UInt16*)((byte*)s.m_aw + 2 * (s.m_dwIdx + 2)) == '=' ) {
          s.m_dwIdx += 3;
          if( fTI )
            throw new XmlHelper.XmlScanException
              (XmlHelper.Error.AttributeAlreadyDefined, "TI");
          cSHORT_NAME.m_TI = s.GetAttrString();
          fTI = true;
          continue;
        }
        // The loop stops at '>' or "/>" without consuming either, so the code below can decide
        // which one it found.
        if( *(UInt16*)((byte*)s.m_aw + 2 * s.m_dwIdx) == '>' 
            || (*(UInt16*)((byte*)s.m_aw + 2 * s.m_dwIdx) == '/'
            && *(UInt16*)((byte*)s.m_aw + 2 * (s.m_dwIdx + 1)) == '>') )
          break;
        // Unmatched attributes are skipped so the loop can look at the next one.
        s.SkipAttribute();
      } // End of attributes
      s.m_sCurAttr = null;
      bScanEndTag = true;
      // A plain '>' means a body follows. Any other ending is left to bCloseTag, whose result
      // decides whether an end tag is still to be scanned.
      if( *(UInt16*)((byte*)s.m_aw + 2 * s.m_dwIdx) == '>' )
        s.m_dwIdx++;
      else
        bScanEndTag = s.bCloseTag();
      if( bScanEndTag )
        cSHORT_NAME.m_Value = s.GetString();
      return cSHORT_NAME;
    }  // End of FromXml
  }  // End of class SHORT_NAME

  /// <summary>
  /// Holds two numbers written as child elements. FromXml requires both of them, in the same fixed
  /// order ToXml writes them.
  /// </summary>
  public class ExTBase {
    //----- Data-------------------------------
    protected float m_BaseFloat;
    protected int m_BaseInt;

    //----- Property---------------------------
    public float BaseFloat {
      get { return m_BaseFloat; }
      set { m_BaseFloat = value; }
    }

    public int BaseInt {
      get { return m_BaseInt; }
      set { m_BaseInt = value; }
    }

    //----- Xml-Methods--------------------------------------------
    internal void ToXml(XmlHelper.XmlStreamWriter sbXml, 
                        string sTag) {
      int iBytes = 5 + sTag.Length;
      sbXml.Ensure((uint)iBytes);
      sbXml.InternalAppend('<');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n');
      // These appends run without a preceding Ensure. XmlConvert.ToString gives the
      // culture-invariant XML form of the float.
      sbXml.Append("<BaseFloat>");
      sbXml.Append(XmlConvert.ToString(m_BaseFloat));
      sbXml.Append("</BaseFloat>\r\n");
      sbXml.Append("<BaseInt>");
      sbXml.Append(m_BaseInt);
      sbXml.Append("</BaseInt>\r\n");
      sbXml.Ensure((uint)(5 + sTag.Length));   //  </¤>\r\n
      sbXml.InternalAppend('<', '/');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n');
    }  // End of ToXml

    internal static unsafe ExTBase 
                          FromXml(XmlHelper.XmlScanner s, 
                                  out bool bScanEndTag)
    {
      ExTBase cExTBase = new ExTBase();
      bScanEndTag = true;
      // This element has no attributes of its own, so anything before the tag's end is skipped in
      // one call.
      if( *(UInt16*)((byte*)s.m_aw + 2 * s.m_dwIdx) == '>' )
        s.m_dwIdx++;
      else
        bScanEndTag = s.bSkipAttributesAndCloseTag();
      s.SkipWhitespace();
      // Fetch elements
      // -------------- BaseFloat ----------------------
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "BaseFloat"; 
      // Eleven units cover '<' and every unit compared below up to offset 10.
      s.Ensure(11);
      // The single 'F' test at offset 5 rejects most other names cheaply. The rest XORs each
      // 32-bit or 16-bit read with a constant and ORs the differences, and the total is 0 only
      // when every unit matches. bIsEndOfName(10) is then asked about the unit just past them.
      if( *(UInt16*)((byte*)s.m_aw + 2 * s.m_dwIdx) == '<' &&
          *(UInt16*)((byte*)s.m_aw + 2 * (s.m_dwIdx+5)) == 'F' &&
          ((*(UInt32*)((byte*)s.m_aw + 2 * (s.m_dwIdx+1)) 
             ^ (UInt32)0x00610042) |
           (*(UInt32*)((byte*)s.m_aw + 2 * (s.m_dwIdx+3)) 
             ^ (UInt32)0x00650073) |
           (*(UInt32*)((byte*)s.m_aw + 2 * (s.m_dwIdx+5)) 
             ^ (UInt32)0x006C0046) |
           (*(UInt32*)((byte*)s.m_aw + 2 * (s.m_dwIdx+7)) 
             ^ (UInt32)0x0061006F) |
           (*(UInt16*)((byte*)s.m_aw + 2 * (s.m_dwIdx+9)) 
             ^ (UInt32)0x0074) ) == 0 &&
          s.bIsEndOfName(10) ) {
        // Steps over '<' and the nine name units compared above.
        s.m_dwIdx += 10;
        s.SkipAttributes();  // No attributes defined
        cExTBase.m_BaseFloat = s.GetSingle();
        // Twelve units: "</", the nine name units, and one more for the '>' test.
        s.Ensure(12);
        if( (   (*(UInt32*)((byte*)s.m_aw + 2 * s.m_dwIdx) 
                 ^ (UInt32)0x002F003C)             // "</"
              | (*(UInt32*)((byte*)s.m_aw + 2 * (s.m_dwIdx + 2)) 
                 ^ (UInt32)0x00610042)
              | (*(UInt32*)((byte*)s.m_aw + 2 * (s.m_dwIdx + 4)) 
                 ^ (UInt32)0x00650073)
              | (*(UInt32*)((byte*)s.m_aw + 2 * (s.m_dwIdx + 6)) 
                 ^ (UInt32)0x006C0046)
              | (*(UInt32*)((byte*)s.m_aw + 2 * (s.m_dwIdx + 8)) 
                 ^ (UInt32)0x0061006F)
              | (*(UInt16*)((byte*)s.m_aw + 2 * (s.m_dwIdx + 10)) 
                 ^ (UInt32)0x0074) ) != 0 )
          s.SkipUnknownElements("BaseFloat");
        // The index advances by 11 even after SkipUnknownElements, so that call must leave it at
        // this element's close tag.
        s.m_dwIdx += 11;
        // A '>' right after the name is consumed directly; anything else goes to CloseTag.
        if( *(UInt16*)((byte*)s.m_aw + 2 * s.m_dwIdx) == '>' )
          s.m_dwIdx++;
        else
          s.CloseTag();
        s.SkipWhitespace();
      } else {
        // A missing BaseFloat is an error rather than a default value.
        throw new XmlHelper.XmlScanException
          (XmlHelper.Error.ElementNotOptional, "BaseFloat");
      }
      s.m_nTOS--;
      // -------------- BaseInt ----------------------
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "BaseInt"; 
      // Same pattern as BaseFloat with a seven-unit name, so the offsets are 8 for the open tag,
      // 10 units reserved for the close check, and an advance of 9.
      s.Ensure(9);
      if( *(UInt16*)((byte*)s.m_aw + 2 * s.m_dwIdx) == '<' &&
          *(UInt16*)((byte*)s.m_aw + 2 * (s.m_dwIdx+5)) == 'I' &&
          ((*(UInt32*)((byte*)s.m_aw + 2 * (s.m_dwIdx+1)) 
             ^ (UInt32)0x00610042) |
           (*(UInt32*)((byte*)s.m_aw + 2 * (s.m_dwIdx+3)) 
             ^ (UInt32)0x00650073) |
           (*(UInt32*)((byte*)s.m_aw + 2 * (s.m_dwIdx+5)) 
             ^ (UInt32)0x006E0049) |
           (*(UInt16*)((byte*)s.m_aw + 2 * (s.m_dwIdx+7)) 
             ^ (UInt32)0x0074) ) == 0 &&
          s.bIsEndOfName(8) ) {
        s.m_dwIdx += 8;
        s.SkipAttributes();  // No attributes defined
        cExTBase.m_BaseInt = s.GetInt32();
        s.Ensure(10);
        if( (   (*(UInt32*)((byte*)s.m_aw + 2 * s.m_dwIdx) 
                 ^ (UInt32)0x002F003C)             // "</"
              | (*(UInt32*)((byte*)s.m_aw + 2 * (s.m_dwIdx + 2)) 
                 ^ (UInt32)0x00610042)
              | (*(UInt32*)((byte*)s.m_aw + 2 * (s.m_dwIdx + 4)) 
                 ^ (UInt32)0x00650073)
              | (*(UInt32*)((byte*)s.m_aw + 2 * (s.m_dwIdx + 6)) 
                 ^ (UInt32)0x006E0049)
              | (*(UInt16*)((byte*)s.m_aw + 2 * (s.m_dwIdx + 8)) 
                 ^ (UInt32)0x0074) ) != 0 )
          s.SkipUnknownElements("BaseInt");
        s.m_dwIdx += 9;
        if( *(UInt16*)((byte*)s.m_aw + 2 * s.m_dwIdx) == '>' )
          s.m_dwIdx++;
        else
          s.CloseTag();
        s.SkipWhitespace();
      } else {
        throw new XmlHelper.XmlScanException
          (XmlHelper.Error.ElementNotOptional, "BaseInt");
      }
      s.m_nTOS--;
      return cExTBase;
    }  // End of FromXml
  }  // End of class ExTBase

  /// <summary>
  /// Holds one value whose runtime type picks the child element written: ExTBase becomes XX, double
  /// becomes V, and string becomes VT.
  /// </summary>
  public class AsamCompuConstDel {
    //----- Data--------------------------------------------------
    protected object m_Choice;
    
    //----- Property-----------------------------------------------
    public object Choice {
      get { return m_Choice; }
      set { m_Choice = value; }
    }

    //----- Xml-Methods--------------------------------------------
    internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag) {
      int iBytes = 5 + sTag.Length;
      sbXml.Ensure((uint)iBytes);
      sbXml.InternalAppend('<');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n');
      // The type checks are independent. A value of any other type, or null, writes only the empty
      // wrapper element.
      ExTBase cEx = m_Choice as ExTBase;
      if( cEx != null )
        cEx.ToXml(sbXml, "XX");
      if( m_Choice is double ) {
        double d = (double)m_Choice;
        sbXml.Append("<V>");
        sbXml.Append(XmlConvert.ToString(d));
        sbXml.Append("</V>\r\n");
      }
      if( m_Choice is string ) {
        string s = (string)m_Choice;
        sbXml.Append("<VT>");
        sbXml.EncodeAppend(s);
        sbXml.Append("</VT>\r\n");
      }
      sbXml.Ensure((uint)(5 + sTag.Length));   //  </¤>\r\n
      sbXml.InternalAppend('<', '/');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n');
    }  // End of ToXml

    internal static unsafe AsamCompuConstDel 
                               FromXml(XmlHelper.XmlScanner s, 
                                       out bool bScanEndTag)
    {
      AsamCompuConstDel cAsamCompuConstDel = new AsamCompuConstDel();
      bScanEndTag = true;
      if( *(UInt16*)((byte*)s.m_aw + 2 * s.m_dwIdx) == '>' )
        s.m_dwIdx++;
      else
        bScanEndTag = s.bSkipAttributesAndCloseTag();
      s.SkipWhitespace();
      // Collects whichever of XX, V or VT appears. Each is tried once, in that order, and a second
      // match throws ChoiceMemberAlreadyAssigned.
      object objChoice = null;
      // Fetch elements
      // -------------- XX ----------------------
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "XX"; 
      s.Ensure(4);
      // No SkipAttributes here, because ExTBase.FromXml reads its own attributes and tag end.
      if( *(UInt16*)((byte*)s.m_aw + 2 * s.m_dwIdx) == '<' &&
          ((*(UInt32*)((byte*)s.m_aw + 2 * (s.m_dwIdx+1)) 
             ^ (UInt32)0x00580058)) == 0 &&
          s.bIsEndOfName(3) ) {
        s.m_dwIdx += 3;
        // ExTBase
        if( objChoice != null )
          throw new XmlHelper.XmlScanException
            (XmlHelper.Error.ChoiceMemberAlreadyAssigned, "XX");
        bool bSubScanEndTag;
        objChoice = ExTBase.FromXml(s, out bSubScanEndTag);
        // When the child reported no end tag to scan, there is nothing further to consume for XX.
        if( bSubScanEndTag ) {
          // read close tag
          s.Ensure(5);
          if( (   (*(UInt32*)((byte*)s.m_aw + 2 * s.m_dwIdx) 
                   ^ (UInt32)0x002F003C)             // "</"
                  | (*(UInt32*)((byte*)s.m_aw + 2 * (s.m_dwIdx + 2)) 
                   ^ (UInt32)0x00580058)
                  ) != 0 )
            s.SkipUnknownElements("XX");
          // Advances over "</" and the two name units checked above.
          s.m_dwIdx += 4;
          if( *(UInt16*)((byte*)s.m_aw + 2 * s.m_dwIdx) == '>' )
            s.m_dwIdx++;
          else
            s.CloseTag();
          s.SkipWhitespace();
        }
      }
      s.m_nTOS--;
      // -------------- V ----------------------
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "V"; 
      s.Ensure(3);
      // A 16-bit read suffices because the name is a single unit; bIsEndOfName(2) keeps longer
      // names such as VT out of this branch.
      if( *(UInt16*)((byte*)s.m_aw + 2 * s.m_dwIdx) == '<' &&
          ((*(UInt16*)((byte*)s.m_aw + 2 * (s.m_dwIdx+1)) 
             ^ (UInt32)0x0056)) == 0 &&
          s.bIsEndOfName(2) ) {
        s.m_dwIdx += 2;
        s.SkipAttributes();  // No attributes defined
        // Reached when XX was already parsed, so V cannot also be accepted.
        if( objChoice != null )
          throw new XmlHelper.XmlScanException
            (XmlHelper.Error.ChoiceMemberAlreadyAssigned, "V");
        objChoice = s.GetDouble();
        s.Ensure(4);
        if( (   (*(UInt32*)((byte*)s.m_aw + 2 * s.m_dwIdx) 
                 ^ (UInt32)0x002F003C)             // "</"
              | (*(UInt16*)((byte*)s.m_aw + 2 * (s.m_dwIdx + 2)) 
                 ^ (UInt32)0x0056)
              ) != 0 )
          s.SkipUnknownElements("V");
        s.m_dwIdx += 3;
        if( *(UInt16*)((byte*)s.m_aw + 2 * s.m_dwIdx) == '>' )
          s.m_dwIdx++;
        else
          s.CloseTag();
        s.SkipWhitespace();
      }
      s.m_nTOS--;
      // -------------- VT ----------------------
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "VT"; 
      s.Ensure(4);
      if( *(UInt16*)((byte*)s.m_aw + 2 * s.m_dwIdx) == '<' &&
          ((*(UInt32*)((byte*)s.m_aw + 2 * (s.m_dwIdx+1)) 
             ^ (UInt32)0x00540056)) == 0 &&
          s.bIsEndOfName(3) ) {
        s.m_dwIdx += 3;
        s.SkipAttributes();  // No attributes defined
        if( objChoice != null )
          throw new XmlHelper.XmlScanException
            (XmlHelper.Error.ChoiceMemberAlreadyAssigned, "VT");
        // GetString reads the text body of VT; the same close-tag handling as V follows with one
        // extra unit.
        objChoice = s.GetString();
        s.Ensure(5);
        if( (   (*(UInt32*)((byte*)s.m_aw + 2 * s.m_dwIdx) 
                 ^ (UInt32)0x002F003C)             // "</"
              | (*(UInt32*)((byte*)s.m_aw + 2 * (s.m_dwIdx + 2)) 
                 ^ (UInt32)0x00540056)
              ) != 0 )
          s.SkipUnknownElements("VT");
        s.m_dwIdx += 4;
        if( *(UInt16*)((byte*)s.m_aw + 2 * s.m_dwIdx) == '>' )
          s.m_dwIdx++;
        else
          s.CloseTag();
        s.SkipWhitespace();
      }
      s.m_nTOS--;
      // Neither XX, V nor VT matched, and the class requires exactly one of them.
      if( objChoice == null )
        throw new XmlHelper.XmlScanException
          (XmlHelper.Error.ChoiceNotOptionalInClass,
           "AsamCompuConstDel");
      cAsamCompuConstDel.m_Choice = objChoice;
      return cAsamCompuConstDel;
    }  // End of FromXml
  }  // End of class AsamCompuConstDel
}
