/*
 * Holds two optional strings and converts them to and from XML text. ToXml writes an opening tag
 * under the caller's name, then each non-null string as an encoded child element, then the
 * matching close tag. FromXml reads from an XmlScanner positioned just after the caller's opening
 * tag name and consumes the rest of that tag, then the two children in fixed order. As it goes it
 * advances the scanner's shared index m_dwIdx and pushes each child's name onto m_asTagStack,
 * popping it afterwards.
 */
namespace MELRELOR
{
  public class COMPLEX_CONNECTION_T
  {
    #region Declarations
    protected string m_PSEUDO_CODE;
    protected string m_CODE_COMMENT;
    #endregion Declarations

    #region Properties
    //-----------------------------------------------------------------------------
    public string PSEUDO_CODE
    {
      get { return m_PSEUDO_CODE; }
      set { m_PSEUDO_CODE = value; }
    }
    //-----------------------------------------------------------------------------
    public string CODE_COMMENT
    {
      get { return m_CODE_COMMENT; }
      set { m_CODE_COMMENT = value; }
    }
    #endregion Properties

    #region Methods
    //-----------------------------------------------------------------------------
    internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
    {
      // Reserves room before the unchecked InternalAppend calls. The reserve covers '<', the tag,
      // '>' and CR LF; for tag "ABC" it is 5+3=8, one more than the 7 characters written.
      int iICap = 5 + sTag.Length;
      sbXml.Ensure((uint)iICap);
      sbXml.InternalAppend('<');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n');
      // A null value omits the element entirely rather than writing an empty one.
      if (m_PSEUDO_CODE != null)
      {
        sbXml.Append("<PSEUDO-CODE>");
        sbXml.EncodeAppend(m_PSEUDO_CODE);
        sbXml.Append("</PSEUDO-CODE>\r\n");
      }




      if (m_CODE_COMMENT != null)
      {
        sbXml.Append("<CODE-COMMENT>");
        sbXml.EncodeAppend(m_CODE_COMMENT);
        sbXml.Append("</CODE-COMMENT>\r\n");
      }




      // The same 5+length reserve fits '</', the tag, '>' and CR LF exactly; for "ABC" that is 8
      // characters.
      sbXml.Ensure((uint)(5 + sTag.Length));sbXml.InternalAppend('<', '/');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n');
    }
    //-----------------------------------------------------------------------------
    internal static unsafe COMPLEX_CONNECTION_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
    {
      COMPLEX_CONNECTION_T cOMPLEX_CONNECTION_T = new COMPLEX_CONNECTION_T();
      // Stays true when the opening tag ends in a plain '>'. Otherwise the result of
      // bSkipAttributesAndCloseTag decides it, and when false no children are parsed and both
      // strings stay null.
      bScanEndTag = true;

      // m_aw is read as 16-bit characters indexed by m_dwIdx.
      if (*((ushort*)s.m_aw + s.m_dwIdx) == (ushort)'>')
        s.m_dwIdx++;
      else
        bScanEndTag = s.bSkipAttributesAndCloseTag();

      s.SkipWhitespace();

      if (bScanEndTag)
      {
        // The pushed name stays on the tag stack while this child is scanned and is popped once it
        // is done.
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "PSEUDO-CODE";
        // Guarantees 13 readable characters: '<', the 11 compared after it, and the index 12
        // checked by bIsEndOfName.
        s.Ensure(13);
        // Compares the characters at the position against fixed constants. On a mismatch this
        // element is required, so the scan throws ElementNotOptional.
        if ((*((ushort*)s.m_aw + s.m_dwIdx) == (ushort)'<') &&
             (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 1) == 0x00530050) &&
             (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 3) == 0x00550045) &&
             (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 5) == 0x004f0044) &&
             (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 7) == 0x0043002d) &&
             (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 9) == 0x0044004f) &&
             (*((ushort*)s.m_aw + (ulong)s.m_dwIdx + 11) == 'E') && (s.bIsEndOfName(12)))
        {
          // Steps over '<' and the 11 compared characters.
          s.m_dwIdx += 12;
          s.SkipAttributes();
          cOMPLEX_CONNECTION_T.m_PSEUDO_CODE = s.GetString();
          // Guarantees 14 characters: '</', 11 name characters and the one tested for '>' after
          // the step of 13.
          s.Ensure(14);
          // A mismatch with the expected close tag hands the text to SkipUnknownElements. The
          // index is still advanced by 13 below in either case.
          if ((*(uint*)((ushort*)s.m_aw + s.m_dwIdx) != 0x002f003c) ||
               (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 2) != 0x00530050) ||
               (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 4) != 0x00550045) ||
               (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 6) != 0x004f0044) ||
               (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 8) != 0x0043002d) ||
               (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 10) != 0x0044004f) ||
               (*((ushort*)s.m_aw + (ulong)s.m_dwIdx + 12) != 'E'))
            s.SkipUnknownElements("PSEUDO-CODE");
          s.m_dwIdx += 13;
          if (*((ushort*)s.m_aw + s.m_dwIdx) == (ushort)'>')
            s.m_dwIdx++;
          else
            s.CloseTag();
          s.SkipWhitespace();
        }
        else
          throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "PSEUDO-CODE");
        //    End parsing the PSEUDO-CODE element.
        s.m_nTOS--;
        // Unlike the first child, this one is optional. With no else branch, a mismatch leaves
        // m_CODE_COMMENT null and the position untouched.
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "CODE-COMMENT";
        // Guarantees 14 characters: '<', 12 compared characters and the index 13 checked by
        // bIsEndOfName.
        s.Ensure(14);
        if ((*((ushort*)s.m_aw + s.m_dwIdx) == (ushort)'<') &&
             (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 1) == 0x004f0043) &&
             (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 3) == 0x00450044) &&
             (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 5) == 0x0043002d) &&
             (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 7) == 0x004d004f) &&
             (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 9) == 0x0045004d) &&
             (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 11) == 0x0054004e) && (s.bIsEndOfName(13)))
        {
          s.m_dwIdx += 13;
          s.SkipAttributes();
          cOMPLEX_CONNECTION_T.m_CODE_COMMENT = s.GetString();
          // Guarantees 15 characters: '</', 12 name characters and the one tested for '>' after
          // the step of 14.
          s.Ensure(15);
          if ((*(uint*)((ushort*)s.m_aw + s.m_dwIdx) != 0x002f003c) ||
               (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 2) != 0x004f0043) ||
               (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 4) != 0x00450044) ||
               (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 6) != 0x0043002d) ||
               (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 8) != 0x004d004f) ||
               (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 10) != 0x0045004d) ||
               (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 12) != 0x0054004e))
            s.SkipUnknownElements("CODE-COMMENT");
          s.m_dwIdx += 14;
          if (*((ushort*)s.m_aw + s.m_dwIdx) == (ushort)'>')
            s.m_dwIdx++;
          else
            s.CloseTag();
          s.SkipWhitespace();
        }
        //    End parsing the CODE-COMMENT element.
        s.m_nTOS--;
      }
      return cOMPLEX_CONNECTION_T;
    }
    #endregion Methods
  }
}
