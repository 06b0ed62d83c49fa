/*
 * Extends DDX_REF_T with one optional V_VF_T value and converts it to and from XML, writing the
 * inherited m_ID_REF as a required attribute. ToXml adds an xsi:type attribute when the caller's
 * expected type differs, so a reader can tell the derived type. FromXml first loops over the
 * attributes of the opening tag, then reads the optional child through V_VF_T.FromXml. Throughout,
 * it advances the shared scanner index and tag stack.
 */
namespace MELRELOR
{
  public class RASTER_SETUP_T : DDX_REF_T
  {
    #region Declarations
    protected V_VF_T m_INIT_VALUE;
    #endregion Declarations

    #region Properties
    //-----------------------------------------------------------------------------
    public V_VF_T INIT_VALUE
    {
      get { return m_INIT_VALUE; }
      set { m_INIT_VALUE = value; }
    }
    #endregion Properties

    #region Methods
    //-----------------------------------------------------------------------------
    internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
    {
      // The reserve adds 10 for ' ID-REF="' and the closing quote, 14+12 for the 26-character
      // xsi:type attribute, and 8 per ID_REF character for encoding. For tag length 2 and ID_REF
      // "ab" it is 5+2+10+16+26=59.
      int iICap = 5 + sTag.Length + 10 + (m_ID_REF == null ? 0 : m_ID_REF.Length * 8) + 14 + 12;
      sbXml.Ensure((uint)iICap);
      sbXml.InternalAppend('<');
      sbXml.InternalAppend(sTag);
      if (sType != "RASTER-SETUP_T")
        sbXml.InternalAppend(" xsi:type=\"RASTER-SETUP_T\"");
      sbXml.InternalAppend(" ID-REF=\"");
      sbXml.EncodeAppend(m_ID_REF);
      sbXml.InternalAppend('"');
      sbXml.InternalAppend('>', '\r', '\n');
      if (m_INIT_VALUE != null)
        m_INIT_VALUE.ToXml(sbXml, "INIT-VALUE");

      sbXml.Ensure((uint)(5 + sTag.Length));sbXml.InternalAppend('<', '/');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n');
    }
    //-----------------------------------------------------------------------------
    internal static new unsafe RASTER_SETUP_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
    {
      RASTER_SETUP_T o = new RASTER_SETUP_T();
      bool bSeenAttrID_REF = false;
      // Each pass handles one attribute. The loop stops at '>' or '/>', and any unrecognised
      // attribute is skipped.
      while (true)
      {
        s.SkipWhitespace();
        s.Ensure(7);
        s.m_sCurAttr = "ID-REF";
        // Seven characters are compared, so the attribute name must be followed directly by '='.
        if ((*((ushort*)s.m_aw + s.m_dwIdx) == 'I') &&
             (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 1) == 0x002d0044) &&
             (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 3) == 0x00450052) &&
             (*((ushort*)s.m_aw + (ulong)s.m_dwIdx + 5) == 'F') && (*((ushort*)s.m_aw + (ulong)s.m_dwIdx + 6) == '='))
        {
          s.m_dwIdx += 7;
          // A second ID-REF in the same tag throws AttributeAlreadyDefined.
          if (bSeenAttrID_REF)
            throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID-REF");
          o.m_ID_REF = s.GetAttrString();
          bSeenAttrID_REF = true;
        }
        else if (*((ushort*)s.m_aw + s.m_dwIdx) == (ushort)'>' || *((ushort*)s.m_aw + s.m_dwIdx) == (ushort)'/' && *((ushort*)s.m_aw + (ulong)s.m_dwIdx + 1) == (ushort)'>')
          break;
        else
          s.SkipAttribute();
      }
      s.m_sCurAttr = null;
      // ID-REF is required, so a tag without it throws MissingAttributeInClass.
      if (!bSeenAttrID_REF)
        throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "RASTER-SETUP_T");
      bScanEndTag = true;

      // The loop leaves the position on '>' or '/'. For '/', the result of bCloseTag decides
      // whether a body follows.
      if (*((ushort*)s.m_aw + s.m_dwIdx) == (ushort)'>')
        s.m_dwIdx++;
      else
        bScanEndTag = s.bCloseTag();

      s.SkipWhitespace();

      if (bScanEndTag)
      {
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "INIT-VALUE";
        // Guarantees 12 characters: '<', 10 compared characters and the index 11 checked by
        // bIsEndOfName.
        s.Ensure(12);
        // There is no else branch, so a missing INIT-VALUE leaves m_INIT_VALUE null.
        if ((*((ushort*)s.m_aw + s.m_dwIdx) == (ushort)'<') &&
             (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 1) == 0x004e0049) &&
             (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 3) == 0x00540049) &&
             (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 5) == 0x0056002d) &&
             (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 7) == 0x004c0041) &&
             (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 9) == 0x00450055) && (s.bIsEndOfName(11)))
        {
          s.m_dwIdx += 11;
          bool b;
          // When b is false, no close tag is matched and only whitespace is skipped.
          o.m_INIT_VALUE = V_VF_T.FromXml(s, out b); if (b)
          {
            // Guarantees 13 characters: '</', 10 name characters and the one tested for '>' after
            // the step of 12.
            s.Ensure(13);
            if ((*(uint*)((ushort*)s.m_aw + s.m_dwIdx) != 0x002f003c) ||
                 (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 2) != 0x004e0049) ||
                 (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 4) != 0x00540049) ||
                 (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 6) != 0x0056002d) ||
                 (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 8) != 0x004c0041) ||
                 (*(uint*)((ushort*)s.m_aw + (ulong)s.m_dwIdx + 10) != 0x00450055))
              s.SkipUnknownElements("INIT-VALUE");
            s.m_dwIdx += 12;
            if (*((ushort*)s.m_aw + s.m_dwIdx) == (ushort)'>')
              s.m_dwIdx++;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }
          else
            s.SkipWhitespace();
        }
        //    End parsing the INIT-VALUE element.
        s.m_nTOS--;
      }
      return o;
    }
    #endregion Methods
  }
}
