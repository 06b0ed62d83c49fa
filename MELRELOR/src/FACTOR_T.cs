/*
 * Pairs two V_VF_T values and converts them to and from XML. Both ToXml and FromXml hand each
 * child's body to V_VF_T, so this class only writes or matches the surrounding tags. ToXml skips a
 * null child. FromXml reads from an XmlScanner positioned after the caller's opening tag name and
 * requires both children, in fixed order, throwing ElementNotOptional when either is absent. Its
 * out flag tells the caller whether a close tag remains to be scanned.
 */
namespace MELRELOR
{
  public class FACTOR_T
  {
    #region Declarations
    protected V_VF_T m_NUMERATOR;
    protected V_VF_T m_DENOMINATOR;
    #endregion Declarations

    #region Properties
    //-----------------------------------------------------------------------------
    public V_VF_T NUMERATOR
    {
      get { return m_NUMERATOR; }
      set { m_NUMERATOR = value; }
    }
    //-----------------------------------------------------------------------------
    public V_VF_T DENOMINATOR
    {
      get { return m_DENOMINATOR; }
      set { m_DENOMINATOR = value; }
    }
    #endregion Properties

    #region Methods
    //-----------------------------------------------------------------------------
    internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
    {
      // 5+length covers '<', the tag, '>' and CR LF. A tag of length 6 reserves 11 for the 10
      // characters written.
      int iICap = 5 + sTag.Length;
      sbXml.Ensure((uint)iICap);
      sbXml.InternalAppend('<');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n');
      // The child writes its own tags under the name given here.
      if (m_NUMERATOR != null)
        m_NUMERATOR.ToXml(sbXml, "NUMERATOR");




      if (m_DENOMINATOR != null)
        m_DENOMINATOR.ToXml(sbXml, "DENOMINATOR");




      // Fits '</', the tag, '>' and CR LF exactly.
      sbXml.Ensure((uint)(5 + sTag.Length));sbXml.InternalAppend('<', '/');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n');
    }
    //-----------------------------------------------------------------------------
    internal static unsafe FACTOR_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
    {
      FACTOR_T fACTOR_T = new FACTOR_T();
      bScanEndTag = true;

      // An immediate '>' ends the opening tag. Otherwise the result of bSkipAttributesAndCloseTag
      // sets bScanEndTag, and a false result skips all child parsing.
      if (*((ushort*)s.m_aw + s.m_dwIdx) == (ushort)'>')
        s.m_dwIdx++;
      else
        bScanEndTag = s.bSkipAttributesAndCloseTag();

      s.SkipWhitespace();

      if (bScanEndTag)
      {
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "NUMERATOR";
        // Guarantees 11 characters: '<', 9 compared characters and the index 10 checked by
        // bIsEndOfName.
        s.Ensure(11);
        if ((*((ushort*)s.m_aw + s.m_dwIdx) == (ushort)'<') &&
             (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 1) == 0x0055004e) &&
             (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 3) == 0x0045004d) &&
             (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 5) == 0x00410052) &&
             (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 7) == 0x004f0054) &&
             (*((ushort*)s.m_aw + (ulong)s.m_dwIdx + 9) == 'R') && (s.bIsEndOfName(10)))
        {
          // Steps over '<' and the 9 matched characters, leaving V_VF_T.FromXml at the rest of the
          // child's opening tag.
          s.m_dwIdx += 10;
          bool b;
          // b reports whether the child's close tag still has to be consumed here. When b is
          // false, only whitespace is skipped.
          fACTOR_T.m_NUMERATOR = V_VF_T.FromXml(s, out b); if (b)
          {
            // Guarantees 12 characters: '</', 9 name characters and the one tested for '>' after
            // the step of 11.
            s.Ensure(12);
            // On a mismatch, SkipUnknownElements takes over before the fixed step of 11.
            if ((*(uint*)((ushort*)s.m_aw + s.m_dwIdx) != 0x002f003c) ||
                 (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 2) != 0x0055004e) ||
                 (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 4) != 0x0045004d) ||
                 (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 6) != 0x00410052) ||
                 (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 8) != 0x004f0054) ||
                 (*((ushort*)s.m_aw + (ulong)s.m_dwIdx + 10) != 'R'))
              s.SkipUnknownElements("NUMERATOR");
            s.m_dwIdx += 11;
            if (*((ushort*)s.m_aw + s.m_dwIdx) == (ushort)'>')
              s.m_dwIdx++;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }
          else
            s.SkipWhitespace();
        }
        else
          throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "NUMERATOR");
        //    End parsing the NUMERATOR element.
        s.m_nTOS--;
        // The second child is handled like the first and is equally required.
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "DENOMINATOR";
        // Guarantees 13 characters: '<', 11 compared characters and the index 12 checked by
        // bIsEndOfName.
        s.Ensure(13);
        if ((*((ushort*)s.m_aw + s.m_dwIdx) == (ushort)'<') &&
             (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 1) == 0x00450044) &&
             (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 3) == 0x004f004e) &&
             (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 5) == 0x0049004d) &&
             (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 7) == 0x0041004e) &&
             (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 9) == 0x004f0054) &&
             (*((ushort*)s.m_aw + (ulong)s.m_dwIdx + 11) == 'R') && (s.bIsEndOfName(12)))
        {
          s.m_dwIdx += 12;
          bool b;
          fACTOR_T.m_DENOMINATOR = V_VF_T.FromXml(s, out b); if (b)
          {
            // Guarantees 14 characters: '</', 11 name characters and the one tested for '>' after
            // the step of 13.
            s.Ensure(14);
            if ((*(uint*)((ushort*)s.m_aw + s.m_dwIdx) != 0x002f003c) ||
                 (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 2) != 0x00450044) ||
                 (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 4) != 0x004f004e) ||
                 (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 6) != 0x0049004d) ||
                 (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 8) != 0x0041004e) ||
                 (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 10) != 0x004f0054) ||
                 (*((ushort*)s.m_aw + (ulong)s.m_dwIdx + 12) != 'R'))
              s.SkipUnknownElements("DENOMINATOR");
            s.m_dwIdx += 13;
            if (*((ushort*)s.m_aw + s.m_dwIdx) == (ushort)'>')
              s.m_dwIdx++;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }
          else
            s.SkipWhitespace();
        }
        else
          throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "DENOMINATOR");
        //    End parsing the DENOMINATOR element.
        s.m_nTOS--;
      }
      return fACTOR_T;
    }
    #endregion Methods
  }
}
