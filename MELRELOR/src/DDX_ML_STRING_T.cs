namespace MELRELOR {
  using System;

  /// <summary>
  /// <para>XmlType:  MultiLanguage String Type.
  /// A string with a translation identifier used in the XML files to identify languages. Concept Class: ML-String</para>
  /// <para>Schema name: DDX_ML-STRING_T</para>
  /// </summary>
  public class DDX_ML_STRING_T {
    protected string m_TI;
    protected string m_Value;
    public string TI {
      set { m_TI = value; }
      get { return m_TI; }
    }
    public string Value {
      set { m_Value = value; }
      get { return m_Value; }
    }

    /// <summary>
    /// TI is optional; the value is written as text between the tags and is left out when it is
    /// null.
    /// </summary>
    internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag) {
      unsafe {
        // Only the start tag and the TI attribute are counted here; the value is written through
        // EncodeAppend, and the end tag reserves its own space afterwards.
        uint dwTemp =
            5                                             //
          + (uint)sTag.Length                             //
          + 6 + ((m_TI != null) ? (uint)m_TI.Length * 8 : 0) //
          ;
        sbXml.Ensure(dwTemp);
        sbXml.InternalAppend('<');
        sbXml.InternalAppend(sTag);
        if (m_TI != null) {
          sbXml.InternalAppend(" TI=\"");
          sbXml.EncodeAppend(m_TI);
          sbXml.InternalAppend('"');
        }
        sbXml.InternalAppend('>');
        if (m_Value != null)
          sbXml.EncodeAppend(m_Value);
        sbXml.Ensure(5 + (uint)sTag.Length);
        sbXml.InternalAppend('<', '/');
        sbXml.InternalAppend(sTag);
        sbXml.InternalAppend('>', '\r', '\n');
      }
    }

    /// <summary>
    /// From Xml
    /// </summary>
    /// <param name="s"></param>
    /// <param name="bScanEndTag">true if tag was not closed with a '/', so end tag must be scanned</param>
    /// <returns></returns>
    internal static unsafe DDX_ML_STRING_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag) {
      // Reads an optional TI attribute and then the element's text as the value.
      DDX_ML_STRING_T result = new DDX_ML_STRING_T();

      bool bTIAttr = false;

      /* ----- Process attributes */
      while (true) {
        s.SkipWhitespace();
        // Three characters cover "TI=".
        s.Ensure(3);
        s.m_sCurAttr = "TI";
        if (*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) == ((ushort)'T' | ((ushort)'I' << 16))
            && ((*(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2)) == (ushort)'=')) {
          s.m_dwIdx += 3;
          if (bTIAttr) {
            throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "TI");
          }
          result.m_TI = s.GetAttrString();
          bTIAttr = true;
          continue;
        }
        if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>' || *(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '/' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) == '>') {
          break;
        }
        else {
          s.SkipAttribute();
        }
      }
      s.m_sCurAttr = null;

      /* Check if tag was closed directly with '/', so don't have to find end tag later */
      bScanEndTag = true;
      // A self-closed element leaves Value null. Only the text is read here; the caller consumes
      // the end tag.
      if ((*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == '>') {
        s.m_dwIdx++;
      }
      else {
        bScanEndTag = s.bCloseTag();
      }

      if (bScanEndTag) { /* if element was not already closed with '/' */
        /* ----- Value */
        result.m_Value = s.GetString();
      }
      return result;
    }

  } /* class DDX_ML_STRING_T */

} /* namespace MELRELOR */
