/*
 * Serializes an MO_PREDEF-BASE-CT_T element to XML text and scans it back from the UTF-16 buffer
 * of an XmlScanner. The attributes DDID, DDVID, UUID and ID and the element VT are inherited. This
 * type adds an optional STA reference, a required KIND enumeration and any number of SUB-CT
 * references. STA and SUB-CT hold DDX_REF_T values, so ToXml passes DDX_REF_T as the declared type
 * and lets subclasses add xsi:type. FromXml reads that xsi:type with GetXmlType to choose which
 * class's FromXml parses each reference. FromXml accepts children only in the order VT, STA, KIND,
 * SUB-CT, which is the order ToXml writes them.
 */
namespace MELRELOR {
  using System.Collections.Generic;

  /// <summary>
  /// <para>XmlType:  MO_PREDEF-BASE-CT_T
  /// </para>
  /// <para>Schema name: MO_PREDEF_BASE_CT_T</para>
  /// </summary>
  public class MO_PREDEF_BASE_CT_T : MO_PREDEF_BASE_T {
    /// <summary>
    /// Optional, and may hold any DDX_REF_T subclass chosen from the xsi:type during parsing.
    /// </summary>
    protected DDX_REF_T m_STA;
    /// <summary>
    /// ToXml always writes a KIND element, and FromXml requires one.
    /// </summary>
    protected MO_CT_KIND_T m_KIND;
    /// <summary>
    /// Null until the first SUB-CT is seen during parsing. Its entries may be different DDX_REF_T
    /// subclasses.
    /// </summary>
    protected List<DDX_REF_T> m_SUB_CT;
    public DDX_REF_T STA {
      set { m_STA = value; }
      get { return m_STA; }
    }
    public MO_CT_KIND_T KIND {
      set { m_KIND = value; }
      get { return m_KIND; }
    }
    public List<DDX_REF_T> SUB_CT {
      set { m_SUB_CT = value; }
      get { return m_SUB_CT; }
    }

    internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType) {
      unsafe {
        // Start-tag capacity estimate. 8 and 9 cover ' DDID="' and ' DDVID="' with their closing
        // quotes, and 30 is reserved for each number. Strings get eight units per char, and 19 +
        // 12 = 31 is the length of ' xsi:type="MO_PREDEF-BASE-CT_T"'.
        uint dwTemp =
            5                                             //
          + (uint)sTag.Length                             //
          + 8                                             //
          + 30                                            //
          + 9                                             //
          + 30                                            //
          + 8 + ((m_UUID != null) ? (uint)m_UUID.Length * 8 : 0) //
          + 6 + ((m_ID != null) ? (uint)m_ID.Length * 8 : 0) //
          + 19                                            //
          + 12                                            //
          ;
        sbXml.Ensure(dwTemp);
        sbXml.InternalAppend('<');
        sbXml.InternalAppend(sTag);
        if (sType != "MO_PREDEF-BASE-CT_T")
          sbXml.InternalAppend(" xsi:type=\"MO_PREDEF-BASE-CT_T\"");
        // DDID and DDVID are written only when their Specified flags are set, and FromXml sets
        // those flags only when the attribute was present.
        if (m_DDIDSpecified) {
          sbXml.InternalAppend(" DDID=\"");
          sbXml.InternalAppend(m_DDID);
          sbXml.InternalAppend('"');
        }
        if (m_DDVIDSpecified) {
          sbXml.InternalAppend(" DDVID=\"");
          sbXml.InternalAppend(m_DDVID);
          sbXml.InternalAppend('"');
        }
        if (m_UUID != null) {
          sbXml.InternalAppend(" UUID=\"");
          sbXml.EncodeAppend(m_UUID);
          sbXml.InternalAppend('"');
        }
        // ID is always written, matching FromXml's rule that ID is required.
        sbXml.InternalAppend(" ID=\"");
        sbXml.EncodeAppend(m_ID);
        sbXml.InternalAppend("\">\r\n");
        if (m_VT != null) {
          sbXml.Append("<VT>");
          sbXml.EncodeAppend(m_VT);
          sbXml.Append("</VT>\r\n");
        }
        if (m_STA != null) {
          // The declared type DDX_REF_T lets a subclass override add its own xsi:type, which
          // FromXml needs in order to rebuild the same class.
          m_STA.ToXml(sbXml, "STA", "DDX_REF_T");
        }
        sbXml.Append("<KIND>");
        // Enum values 0 to 4 index the label table. A value of 5 or more writes an empty KIND
        // element.
        if ((int)m_KIND < 5) {
          sbXml.Append(EnumLabels.aMO_CT_KIND_T[(int)m_KIND]);
        }
        sbXml.Append("</KIND>\r\n");
        if (m_SUB_CT != null) {
          foreach (DDX_REF_T child in m_SUB_CT) {
            if (child != null) {
              child.ToXml(sbXml, "SUB-CT", "DDX_REF_T");
            }
          }
        }
        // The end tag '</' + tag + '>\r\n' needs 5 + tag length chars, reserved again after the
        // variable-length content.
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
    internal static unsafe MO_PREDEF_BASE_CT_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag) {
      MO_PREDEF_BASE_CT_T result = new MO_PREDEF_BASE_CT_T();

      bool bDDIDAttr = false;
      bool bDDVIDAttr = false;
      bool bUUIDAttr = false;
      bool bIDAttr = false;

      /* ----- Process attributes */
      while (true) {
        s.SkipWhitespace();
        // Six chars cover 'DDVID=', the longest name tested. Each uint compare checks two adjacent
        // UTF-16 chars, with the first in the low 16 bits.
        s.Ensure(6);
        s.m_sCurAttr = "DDID";
        if ((((*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == (ushort)'D')
            && (*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) == (((ushort)'D') | (((ushort)'D') << 16)))
            && (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) == (((ushort)'I') | (((ushort)'D') << 16)))
            && ((*(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2)) == (ushort)'='))) {
          s.m_dwIdx += 5;
          if (bDDIDAttr) {
            throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DDID");
          }
          // The Specified flag records presence, so ToXml can tell an absent DDID from one stored
          // as zero.
          result.m_DDID = s.GetAttrUInt64();
          result.m_DDIDSpecified = true;
          bDDIDAttr = true;
          continue;
        }
        s.m_sCurAttr = "DDVID";
        if ((((*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == (ushort)'D')
            && (*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) == (((ushort)'D') | (((ushort)'D') << 16)))
            && (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) == (((ushort)'V') | (((ushort)'I') << 16)))
            && (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2) == (((ushort)'D') | (((ushort)'=') << 16))))) {
          s.m_dwIdx += 6;
          if (bDDVIDAttr) {
            throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DDVID");
          }
          result.m_DDVID = s.GetAttrUInt64();
          result.m_DDVIDSpecified = true;
          bDDVIDAttr = true;
          continue;
        }
        s.m_sCurAttr = "UUID";
        if ((((*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == (ushort)'U')
            && (*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) == (((ushort)'U') | (((ushort)'U') << 16)))
            && (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) == (((ushort)'I') | (((ushort)'D') << 16)))
            && ((*(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2)) == (ushort)'='))) {
          s.m_dwIdx += 5;
          if (bUUIDAttr) {
            throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "UUID");
          }
          result.m_UUID = s.GetAttrString();
          bUUIDAttr = true;
          continue;
        }
        s.m_sCurAttr = "ID";
        // 'ID=' needs '=' right after the name. An attribute that starts with ID but is longer
        // fails this test and falls through to SkipAttribute.
        if ((*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) == ((ushort)'I' | ((ushort)'D' << 16)))
            && ((*(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2)) == (ushort)'=')) {
          s.m_dwIdx += 3;
          if (bIDAttr) {
            throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");
          }
          result.m_ID = s.GetAttrString();
          bIDAttr = true;
          continue;
        }
        // '>' or '/>' ends the attribute list. Unrecognised attributes are skipped and not kept.
        if (((*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == (ushort)'>')
            || ((((*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == (ushort)'/') && ((*(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2)) == '>')))) {
          break;
        }
        else {
          s.SkipAttribute();
        }
      }
      s.m_sCurAttr = null;
      // ID is the only required attribute, and a start tag without it throws
      // MissingAttributeInClass.
      if (!bIDAttr) {
        throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "MO_PREDEF-BASE-CT_T");
      }
      /* Check if tag was closed directly with '/', so don't have to find end tag later */
      bScanEndTag = true;
      if ((*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == '>') {
        s.m_dwIdx++;
      }
      else {
        // The loop ended on '/>'. When bCloseTag returns false, every child block below is
        // skipped, so a self-closed element is accepted without VT or KIND.
        bScanEndTag = s.bCloseTag();
      }

      s.SkipWhitespace();
      if (bScanEndTag) { /* if element was not already closed with '/' */
        /* ----- VT */
        s.m_nTOS++;
        // Together with the increment before it, this puts VT on the scanner's tag stack. Each
        // child block pushes its name and pops it afterwards, whether or not the element was
        // present, which keeps the depth balanced.
        s.m_asTagStack[s.m_nTOS] = "VT";
        // Four chars cover '<VT' plus the char that bIsEndOfName(3) checks.
        s.Ensure(4);
        if ((*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<') && ((*(uint*)((ushort*)((byte*)s.m_aw) + s.m_dwIdx + 1)) == (ushort)'V' + ((ushort)'T' << 16))
              && s.bIsEndOfName(3)) {
          s.m_dwIdx += 3;
          s.SkipAttributes();
          result.m_VT = s.GetString();
          s.Ensure(5);
          if (((*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2)) != (ushort)'<' + ((ushort)'/' << 16))
              || ((*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2)) != (ushort)'V' + ((ushort)'T' << 16))) {
            // If anything other than '</VT' follows the text, it goes to SkipUnknownElements. The
            // index then steps over the four chars '</VT'.
            s.SkipUnknownElements("VT");
          }
          s.m_dwIdx += 4;
          if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') {
            s.m_dwIdx++;
          }
          else {
            s.CloseTag();
          }
          s.SkipWhitespace();
        }
        else {
          // VT is mandatory in element content, and anything else in its place throws
          // ElementNotOptional.
          throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "VT");
        }
        s.m_nTOS--;

        /* ----- STA */
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "STA";
        s.Ensure(5);
        // STA is optional. Without '<STA' this block does nothing and parsing moves on to KIND.
        if ((*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<') && (*(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) == 'T')
              && ((*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) == ((ushort)'S' | ((ushort)'T' << 16)))
              && (*(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2) == 'A')) && s.bIsEndOfName(4)) {
          s.m_dwIdx += 4;
          // Starts true, so if the type name matches no branch, m_STA stays null and the end-tag
          // handling below still runs.
          bool bSkipNextSiblingDummy = true;
          // GetXmlType is given the base name DDX_REF_T and its type table. The returned name
          // selects which class's FromXml parses the element.
          string sCurrentType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          if (sCurrentType == "DDX_REF_T") {
            result.m_STA = DDX_REF_T.FromXml(s, out bSkipNextSiblingDummy);
          }
          else if (sCurrentType == "MO_CT_T") {
            result.m_STA = MO_CT_T.FromXml(s, out bSkipNextSiblingDummy);
          }
          else if (sCurrentType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
            result.m_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bSkipNextSiblingDummy);
          }
          else if (sCurrentType == "MO_ACTION-MEMBER-T") {
            result.m_STA = MO_ACTION_MEMBER_T.FromXml(s, out bSkipNextSiblingDummy);
          }
          else if (sCurrentType == "MO_CNT-ELEM-REF_T") {
            result.m_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bSkipNextSiblingDummy);
          }
          else if (sCurrentType == "MO_CIP-CONFIGURATION_T") {
            result.m_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bSkipNextSiblingDummy);
          }
          else if (sCurrentType == "MO_CONFIGURATION-BASE-VALUE_T") {
            result.m_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSkipNextSiblingDummy);
          }
          else if (sCurrentType == "MO_DATA-VARIANT-CONFIG_T") {
            result.m_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSkipNextSiblingDummy);
          }
          else if (sCurrentType == "MO_DATA-VARIANT_T") {
            result.m_STA = MO_DATA_VARIANT_T.FromXml(s, out bSkipNextSiblingDummy);
          }
          else if (sCurrentType == "MO_CRITERION-VALUE_T") {
            result.m_STA = MO_CRITERION_VALUE_T.FromXml(s, out bSkipNextSiblingDummy);
          }
          else if (sCurrentType == "MO_ENUM-TYPE-REF_T") {
            result.m_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bSkipNextSiblingDummy);
          }
          else if (sCurrentType == "CONNECTION-POINT-REF_T") {
            result.m_STA = CONNECTION_POINT_REF_T.FromXml(s, out bSkipNextSiblingDummy);
          }
          else if (sCurrentType == "RASTER-SETUP_T") {
            result.m_STA = RASTER_SETUP_T.FromXml(s, out bSkipNextSiblingDummy);
          }
          // An STA that was not self-closed ends with '</STA'. Ensure(6) covers those five chars
          // and the '>' test.
          if (bSkipNextSiblingDummy) {
            s.Ensure(6);
            if (((*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2)) != (ushort)'<' + ((ushort)'/' << 16))
                || ((*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2)) != (ushort)'S' + ((ushort)'T' << 16))
                || ((*(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2)) != 'A')) {
              s.SkipUnknownElements("STA");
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
          else {
            s.SkipWhitespace();
          }
        }
        s.m_nTOS--;

        /* ----- KIND */
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "KIND";
        s.Ensure(6);
        // Six chars cover '<KIND' plus one char for bIsEndOfName(5). The quick test for 'I' at
        // offset 2 rejects most other tags first.
        if ((*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<') && (*(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) == 'I')
              && ((((*(uint*)((ushort*)((byte*)s.m_aw) + s.m_dwIdx + 1)) == ((ushort)'K' + ((ushort)'I' << 16)))
              && (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2) == (((ushort)'N') | (((ushort)'D') << 16))))) && s.bIsEndOfName(5)) {
          s.m_dwIdx += 5;
          s.SkipAttributes();
          // GetEnumValue maps the element text through the same label table that ToXml uses, and
          // the resulting index is cast to MO_CT_KIND_T.
          result.m_KIND = (MO_CT_KIND_T)s.GetEnumValue(EnumLabels.aMO_CT_KIND_T);
          s.Ensure(7);
          if (((*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2)) != (ushort)'<' + ((ushort)'/' << 16))
                || ((*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2)) != (ushort)'K' + ((ushort)'I' << 16))
                || (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2) != (((ushort)'N') | (((ushort)'D') << 16)))) {
            s.SkipUnknownElements("KIND");
          }
          s.m_dwIdx += 6;
          if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') {
            s.m_dwIdx++;
          }
          else {
            s.CloseTag();
          }
          s.SkipWhitespace();
        }
        else {
          // KIND must follow VT, and STA if present. Any other element in this place throws
          // ElementNotOptional.
          throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "KIND");
        }
        s.m_nTOS--;

        /* ----- SUB_CT */
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "SUB-CT";
        // Collects SUB-CT children until the next item is not '<SUB-CT'. Whatever follows is left
        // for the caller, which checks for its own end tag and otherwise calls
        // SkipUnknownElements, as MO_CT_T does for its children.
        while (true) {
          s.Ensure(8);
          if ((*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) != '<') || (*(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) != 'U') || (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) != ((ushort)'S' | ((ushort)'U' << 16)))
                || (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2) != (ushort)'B' + ((ushort)'-' << 16))
                || (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2) != ((ushort)'C' | ((ushort)'T' << 16)))
                || !s.bIsEndOfName(7)) {
            break;
          }
          s.m_dwIdx += 7;
          // The list is created before the type dispatch, so a child whose type matches no branch
          // still leaves an empty, non-null list.
          if (result.m_SUB_CT == null) {
            result.m_SUB_CT = new List<DDX_REF_T>();
          }
          bool bSkipNextSiblingDummy = true;
          // Same dispatch as for STA, but three more types are accepted here: MO_IF-ELEM-REF_T,
          // MO_CONFIGURATION-VALUE_T and MO_CONTAINER-SPECIFIC-VALUE_T.
          string sCurrentType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          if (sCurrentType == "DDX_REF_T") {
            result.m_SUB_CT.Add(DDX_REF_T.FromXml(s, out bSkipNextSiblingDummy));
          }
          else if (sCurrentType == "MO_CT_T")
            result.m_SUB_CT.Add((DDX_REF_T)MO_CT_T.FromXml(s, out bSkipNextSiblingDummy));
          else if (sCurrentType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
            result.m_SUB_CT.Add((DDX_REF_T)MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bSkipNextSiblingDummy));
          else if (sCurrentType == "MO_ACTION-MEMBER-T")
            result.m_SUB_CT.Add((DDX_REF_T)MO_ACTION_MEMBER_T.FromXml(s, out bSkipNextSiblingDummy));
          else if (sCurrentType == "MO_CNT-ELEM-REF_T")
            result.m_SUB_CT.Add((DDX_REF_T)MO_CNT_ELEM_REF_T.FromXml(s, out bSkipNextSiblingDummy));
          else if (sCurrentType == "MO_IF-ELEM-REF_T")
            result.m_SUB_CT.Add((DDX_REF_T)MO_IF_ELEM_REF_T.FromXml(s, out bSkipNextSiblingDummy));
          else if (sCurrentType == "MO_CIP-CONFIGURATION_T")
            result.m_SUB_CT.Add((DDX_REF_T)MO_CIP_CONFIGURATION_T.FromXml(s, out bSkipNextSiblingDummy));
          else if (sCurrentType == "MO_CONFIGURATION-BASE-VALUE_T")
            result.m_SUB_CT.Add((DDX_REF_T)MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSkipNextSiblingDummy));
          else if (sCurrentType == "MO_CONFIGURATION-VALUE_T")
            result.m_SUB_CT.Add((DDX_REF_T)MO_CONFIGURATION_VALUE_T.FromXml(s, out bSkipNextSiblingDummy));
          else if (sCurrentType == "MO_CONTAINER-SPECIFIC-VALUE_T")
            result.m_SUB_CT.Add((DDX_REF_T)MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bSkipNextSiblingDummy));
          else if (sCurrentType == "MO_DATA-VARIANT-CONFIG_T")
            result.m_SUB_CT.Add((DDX_REF_T)MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSkipNextSiblingDummy));
          else if (sCurrentType == "MO_DATA-VARIANT_T")
            result.m_SUB_CT.Add((DDX_REF_T)MO_DATA_VARIANT_T.FromXml(s, out bSkipNextSiblingDummy));
          else if (sCurrentType == "MO_CRITERION-VALUE_T")
            result.m_SUB_CT.Add((DDX_REF_T)MO_CRITERION_VALUE_T.FromXml(s, out bSkipNextSiblingDummy));
          else if (sCurrentType == "MO_ENUM-TYPE-REF_T")
            result.m_SUB_CT.Add((DDX_REF_T)MO_ENUM_TYPE_REF_T.FromXml(s, out bSkipNextSiblingDummy));
          else if (sCurrentType == "CONNECTION-POINT-REF_T")
            result.m_SUB_CT.Add((DDX_REF_T)CONNECTION_POINT_REF_T.FromXml(s, out bSkipNextSiblingDummy));
          else if (sCurrentType == "RASTER-SETUP_T")
            result.m_SUB_CT.Add((DDX_REF_T)RASTER_SETUP_T.FromXml(s, out bSkipNextSiblingDummy));
          // '</SUB-CT' is eight chars, plus one for the '>' test, hence Ensure(9).
          if (bSkipNextSiblingDummy) {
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

        // Drops spare list capacity after the last child.
        if (result.m_SUB_CT != null) {
          /* TrimExcess */
          result.m_SUB_CT.TrimExcess();
        }
        // Pops SUB-CT, restoring the stack depth this method found on entry.
        s.m_nTOS--;

      }
      return result;
    }

  } /* class MO_PREDEF_BASE_CT_T */

} /* namespace MELRELOR */
