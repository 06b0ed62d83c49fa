/*
 * Serializes a tree of MO_CT_T nodes to XML text and scans it back from the UTF-16 buffer of an
 * XmlScanner. ToXml writes the inherited ID-REF attribute, an optional VAL element and then every
 * non-null SUB-CT child by calling itself recursively. FromXml reads in the same order: ID-REF, an
 * optional VAL, then any number of SUB-CT children, recursing once per child. The caller owns the
 * writer or scanner and its position. FromXml returns after the last recognised child and leaves
 * the end tag to the caller; bScanEndTag tells the caller whether an end tag exists.
 */
namespace MELRELOR {
  using System.Collections.Generic;

  /// <summary>
  /// <para>XmlType:  MO_CT_T
  /// </para>
  /// <para>Schema name: MO_CT_T</para>
  /// </summary>
  public class MO_CT_T : DDX_REF_T {
    protected string m_VAL;
    /// <summary>
    /// Stays null when no SUB-CT child was read, and ToXml then writes no children.
    /// </summary>
    protected List<MO_CT_T> m_SUB_CT;
    public string VAL {
      set { m_VAL = value; }
      get { return m_VAL; }
    }
    public List<MO_CT_T> SUB_CT {
      set { m_SUB_CT = value; }
      get { return m_SUB_CT; }
    }

    internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType) {
      unsafe {
        // Capacity reserved for the start tag: 5 plus the tag length, 10 plus eight units per
        // ID-REF character, and 7 + 12 = 19, the length of ' xsi:type="MO_CT_T"'. For tag SUB-CT
        // and ID-REF "abc" this is 5 + 6 + 10 + 24 + 7 + 12 = 64.
        uint dwTemp =
            5                                             //
          + (uint)sTag.Length                             //
          + 10 + ((m_ID_REF != null) ? (uint)m_ID_REF.Length * 8 : 0) //
          + 7                                             //
          + 12                                            //
          ;
        sbXml.Ensure(dwTemp);
        sbXml.InternalAppend('<');
        sbXml.InternalAppend(sTag);
        // xsi:type is written only when the caller's declared type differs, so a node written
        // where a DDX_REF_T is expected still names itself MO_CT_T.
        if (sType != "MO_CT_T")
          sbXml.InternalAppend(" xsi:type=\"MO_CT_T\"");
        sbXml.InternalAppend(" ID-REF=\"");
        sbXml.EncodeAppend(m_ID_REF);
        sbXml.InternalAppend("\">\r\n");
        if (m_VAL != null) {
          sbXml.Append("<VAL>");
          sbXml.EncodeAppend(m_VAL);
          sbXml.Append("</VAL>\r\n");
        }
        if (m_SUB_CT != null) {
          foreach (MO_CT_T child in m_SUB_CT) {
            if (child != null) {
              // Children are written with declared type MO_CT_T, so they carry no xsi:type
              // attribute.
              child.ToXml(sbXml, "SUB-CT", "MO_CT_T");
            }
          }
        }
        // Capacity is reserved again because the appends above may have used up the first
        // reservation. '</' + tag + '>\r\n' is 5 + tag length characters, for example 11 for
        // SUB-CT.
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
    internal static unsafe MO_CT_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag) {
      bool bSkipNextSibling;
      MO_CT_T result = new MO_CT_T();

      bool bID_REFAttr = false;

      /* ----- Process attributes */
      while (true) {
        s.SkipWhitespace();
        // Seven chars cover 'ID-REF='. Each uint read compares two adjacent UTF-16 chars at once,
        // with the first char in the low 16 bits.
        s.Ensure(7);
        s.m_sCurAttr = "ID-REF";
        // The single-char test on 'I' rejects most attributes before the wider compares. The name
        // must be followed directly by '='.
        if ((((*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == (ushort)'I')
            && (*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) == (((ushort)'I') | (((ushort)'D') << 16)))
            && ((*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) == (((ushort)'-') | (((ushort)'R') << 16)))
              && (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2) == (((ushort)'E') | (((ushort)'F') << 16)))
              && ((*(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2)) == (ushort)'=')))) {
          s.m_dwIdx += 7;
          if (bID_REFAttr) {
            throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID-REF");
          }
          result.m_ID_REF = s.GetAttrString();
          bID_REFAttr = true;
          continue;
        }
        // '>' or '/>' ends the start tag. Any other attribute is skipped without being stored.
        if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>' || *(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '/' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) == '>') {
          break;
        }
        else {
          s.SkipAttribute();
        }
      }
      s.m_sCurAttr = null;
      // ID-REF is mandatory: a start tag without it throws, even though its other attributes were
      // accepted.
      if (!bID_REFAttr) {
        throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "MO_CT_T");
      }
      /* Check if tag was closed directly with '/', so don't have to find end tag later */
      bScanEndTag = true;
      if ((*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == '>') {
        s.m_dwIdx++;
      }
      else {
        // The loop stopped on '/>', and bCloseTag's result says whether child content and an end
        // tag follow.
        bScanEndTag = s.bCloseTag();
      }

      s.SkipWhitespace();
      if (bScanEndTag) { /* if element was not already closed with '/' */
        /* ----- VAL */
        s.m_nTOS++;
        // VAL stays on the scanner's tag stack only for this block and is popped right after it,
        // whether or not VAL was present.
        s.m_asTagStack[s.m_nTOS] = "VAL";
        s.Ensure(5);
        // Five chars cover '<VAL' plus the one char that bIsEndOfName(4) inspects, so a longer
        // name such as VALUE does not match.
        if ((*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<') && ((*(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2)) == 'V')
              && ((*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) == ((ushort)'V' | ((ushort)'A' << 16)))
              && (*(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2) == 'L')) && s.bIsEndOfName(4)) {
          s.m_dwIdx += 4;
          s.SkipAttributes();
          result.m_VAL = s.GetString();
          s.Ensure(6);
          // If anything other than '</VAL' follows the text, it goes to SkipUnknownElements. The
          // index then steps over the five chars '</VAL', and either '>' is consumed or CloseTag
          // finishes the tag.
          if (((*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2)) != (ushort)'<' + ((ushort)'/' << 16))
                || ((*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2)) != (ushort)'V' + ((ushort)'A' << 16))
                || ((*(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2)) != 'L')) {
            s.SkipUnknownElements("VAL");
          }
          s.m_dwIdx += 5;
          if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') {
            s.m_dwIdx++;
          }
          else {
            s.CloseTag();
          }
          s.SkipWhitespace();
        }
        s.m_nTOS--;

        /* ----- SUB_CT */
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "SUB-CT";
        // Reads SUB-CT children until the next item is not a '<SUB-CT' start tag. That item is
        // left for the caller.
        while (true) {
          s.Ensure(8);
          if ((*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) != '<') || (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2 + 2) != 'S') || (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) != ((ushort)'S' | ((ushort)'U' << 16)))
                || (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2) != (ushort)'B' + ((ushort)'-' << 16))
                || (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2) != ((ushort)'C' | ((ushort)'T' << 16)))
                || !s.bIsEndOfName(7)) {
            break;
          }
          s.m_dwIdx += 7;
          // The list is created lazily, so an element with no SUB-CT children keeps m_SUB_CT null.
          if (result.m_SUB_CT == null) {
            result.m_SUB_CT = new List<MO_CT_T>();
          }
          result.m_SUB_CT.Add(MO_CT_T.FromXml(s, out bSkipNextSibling));
          // Only a child that was not self-closed has an end tag. Ensure(9) covers '</SUB-CT' plus
          // the char tested for '>'.
          if (bSkipNextSibling) {
            s.Ensure(9);
            if (((*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2)) != (ushort)'<' + ((ushort)'/' << 16)) || (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) != (((ushort)'S') | (((ushort)'U') << 16)))
                || (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2) != (ushort)'B' + ((ushort)'-' << 16))
                || (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2) != (((ushort)'C') | (((ushort)'T') << 16)))) {
              s.SkipUnknownElements("SUB-CT");
            }
            s.m_dwIdx += 8;
            if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') {
              s.m_dwIdx++;
            }
            else {
              s.CloseTag();
            }
            s.SkipWhitespace();
          }
          else {
            s.SkipWhitespace();
          }
        }

        if (result.m_SUB_CT != null) {
          /* TrimExcess */
          result.m_SUB_CT.TrimExcess();
        }
        s.m_nTOS--;

      }
      return result;
    }

  } /* class MO_CT_T */

} /* namespace MELRELOR */
