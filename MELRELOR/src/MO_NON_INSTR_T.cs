/*
 * Converts one object of this class to and from XML, with ToXml writing it into an
 * XmlHelper.XmlStreamWriter and FromXml reading it back from an XmlHelper.XmlScanner. Both methods
 * use one fixed element order: STA, VER, REV, CBY, CTM, UBY, UTM, PRE_STA, any number of REM,
 * ASAM-SDGS, SIM-DATATYPE, SW-DATATYPE, any number of CT, TEMPLATE, PREVIOUS-TEMPLATE,
 * FROM-EXTERNAL-SOURCE. That order must stay the same in both methods. The parser only checks for
 * each expected child in turn, so a reordered writer produces XML this parser cannot fully read
 * back. Most of the state written and read (DDID, DDVID, UUID, ID, STA, VER, REV and the rest up
 * to ASAM-SDGS) lives in inherited MO_BASE_T fields. This class adds the data-type, CT, template
 * and external-source members.
 */
using System.Collections.Generic;
namespace MELRELOR
{
  /// <summary>
  /// Data holder whose XML type name is "MO_NON-INSTR_T", written with hyphens where the C# name
  /// has underscores. Every reference-typed member may be null, and null means "not present": ToXml
  /// writes no element for it, and FromXml leaves it null when the element is absent.
  /// </summary>
  public class MO_NON_INSTR_T : MO_BASE_T
  {
    /// <summary>
    /// Read from and written to the optional SIM-DATATYPE child; parsed by
    /// MO_DATA_DEF_PROPS_T.FromXml.
    /// </summary>
    protected MO_DATA_DEF_PROPS_T m_SIM_DATATYPE;
    /// <summary>
    /// Read from and written to the optional SW-DATATYPE child, using the same parser as
    /// SIM-DATATYPE.
    /// </summary>
    protected MO_DATA_DEF_PROPS_T m_SW_DATATYPE;
    /// <summary>
    /// Holds repeated CT children in document order. It stays null when no CT element was read,
    /// rather than becoming an empty list, and ToXml skips any null entries in it.
    /// </summary>
    protected List<MO_CT_T> m_CT;
    /// <summary>
    /// Optional TEMPLATE reference; on read its concrete type is chosen from the element's xsi:type
    /// among the DDX_REF_T family.
    /// </summary>
    protected DDX_REF_T m_TEMPLATE;
    /// <summary>
    /// Optional PREVIOUS-TEMPLATE reference, handled exactly like TEMPLATE but under its own tag.
    /// </summary>
    protected DDX_REF_T m_PREVIOUS_TEMPLATE;
    /// <summary>
    /// Value of FROM-EXTERNAL-SOURCE; it is only written when the matching Specified flag is true.
    /// </summary>
    protected bool m_FROM_EXTERNAL_SOURCE;
    /// <summary>
    /// Presence flag for the bool. A bool cannot be null, so this flag is what tells "false" apart
    /// from "not given" when writing.
    /// </summary>
    protected bool m_FROM_EXTERNAL_SOURCESpecified;
    public MO_DATA_DEF_PROPS_T SIM_DATATYPE
    {
      get
      {
        return m_SIM_DATATYPE;
      }
      set
      {
        m_SIM_DATATYPE = value;
      }
    }
    public MO_DATA_DEF_PROPS_T SW_DATATYPE
    {
      get
      {
        return m_SW_DATATYPE;
      }
      set
      {
        m_SW_DATATYPE = value;
      }
    }
    /// <summary>
    /// Returns and stores the list object itself, so changes made through the getter show up in the
    /// next ToXml call.
    /// </summary>
    public List<MO_CT_T> CT
    {
      get
      {
        return m_CT;
      }
      set
      {
        m_CT = value;
      }
    }
    public DDX_REF_T TEMPLATE
    {
      get
      {
        return m_TEMPLATE;
      }
      set
      {
        m_TEMPLATE = value;
      }
    }
    public DDX_REF_T PREVIOUS_TEMPLATE
    {
      get
      {
        return m_PREVIOUS_TEMPLATE;
      }
      set
      {
        m_PREVIOUS_TEMPLATE = value;
      }
    }
    public bool FROM_EXTERNAL_SOURCE
    {
      get
      {
        return m_FROM_EXTERNAL_SOURCE;
      }
      // Assigning a value through this property also marks it as present, so the next ToXml writes
      // the element.
      set
      {
        m_FROM_EXTERNAL_SOURCE = value;
        // Without this line, a value set through the property would be silently left out of the
        // XML.
        m_FROM_EXTERNAL_SOURCESpecified = true;
      }
    }
    /// <summary>
    /// Can be set to false by hand to leave FROM-EXTERNAL-SOURCE out of the output while keeping
    /// the stored value.
    /// </summary>
    public bool FROM_EXTERNAL_SOURCESpecified
    {
      get
      {
        return m_FROM_EXTERNAL_SOURCESpecified;
      }
      set
      {
        m_FROM_EXTERNAL_SOURCESpecified = value;
      }
    }
    /// <summary>
    /// Writes the element named sTag with its attributes and its children in the fixed order. sType
    /// is the type the caller expects at this position; when it differs from this class's XML name,
    /// an xsi:type attribute records the real type so a reader can pick the right parser. Child
    /// references are written through their own ToXml with the tag and base type name they take in
    /// this position.
    /// </summary>
    internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
    {
      // Size reserved before the InternalAppend calls that build the start tag. Each UUID and ID
      // character is counted as 8, to allow for encoding. Example: sTag "X" (length 1), UUID null,
      // ID "ab" gives 5+1+8+30+9+30+8+0+6+16+14+12 = 139.
      uint ulLength = 5 + (uint)sTag.Length + 8 + 30 + 9 + 30 + 8 + (uint)(m_UUID == null ? 0 : m_UUID.Length * 8) + 6 + (uint)(m_ID == null ? 0 : m_ID.Length * 8) + 14 + 12;
      // Reserves the room computed above once, so the InternalAppend calls that follow need no
      // size checks of their own.
      sbXml.Ensure(ulLength);
      sbXml.InternalAppend('<');
      sbXml.InternalAppend(sTag);
      // Compared against the hyphenated XML name, not the C# class name. Passing "MO_NON_INSTR_T"
      // would therefore add an xsi:type attribute.
      if (sType != "MO_NON-INSTR_T")
      {
        sbXml.InternalAppend(" xsi:type=\"MO_NON-INSTR_T\"");
      }
      // DDID and DDVID are numbers from the base class, written only when their Specified flags
      // are set.
      if (m_DDIDSpecified)
      {
        sbXml.InternalAppend(" DDID=\"");
        sbXml.InternalAppend(m_DDID);
        sbXml.InternalAppend('"');
      }
      if (m_DDVIDSpecified)
      {
        sbXml.InternalAppend(" DDVID=\"");
        sbXml.InternalAppend(m_DDVID);
        sbXml.InternalAppend('"');
      }
      // UUID is optional and goes through EncodeAppend so that its characters are escaped.
      if (m_UUID != null)
      {
        sbXml.InternalAppend(" UUID=\"");
        sbXml.EncodeAppend(m_UUID);
        sbXml.InternalAppend('"');
      }
      // ID is always written. FromXml throws when it is missing, so every element this method
      // emits carries one.
      sbXml.InternalAppend(" ID=\"");
      sbXml.EncodeAppend(m_ID);
      sbXml.InternalAppend('"');
      // Closes the start tag. Every element is followed by CR LF, here and after each child.
      sbXml.InternalAppend('>', '\r', '\n');
      // STA is required by FromXml when the element has content, but it is only written when it is
      // set. An object with m_STA null produces XML that FromXml rejects with ElementNotOptional.
      if (m_STA != null)
      {
        m_STA.ToXml(sbXml, "STA", "DDX_REF_T");
      }
      // VER and REV are plain ints and always written, which matches FromXml, where both are
      // required.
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
      // Each non-null REM entry becomes its own REM element, in list order; null entries are
      // skipped.
      if (m_REM != null)
      {
        foreach (DDX_ML_STRING_T elem in this.m_REM)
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
      // The two data-type children share one type and differ only in tag name.
      if (m_SIM_DATATYPE != null)
      {
        m_SIM_DATATYPE.ToXml(sbXml, "SIM-DATATYPE");
      }
      if (m_SW_DATATYPE != null)
      {
        m_SW_DATATYPE.ToXml(sbXml, "SW-DATATYPE");
      }
      // CT entries are written with the base type name "MO_CT_T", so no xsi:type is added unless
      // an entry's own ToXml decides otherwise.
      if (m_CT != null)
      {
        foreach (MO_CT_T elem in this.m_CT)
        {
          if (elem != null)
          { 
            elem.ToXml(sbXml, "CT", "MO_CT_T");
          }
        }
      }
      if (m_TEMPLATE != null)
      {
        m_TEMPLATE.ToXml(sbXml, "TEMPLATE", "DDX_REF_T");
      }
      if (m_PREVIOUS_TEMPLATE != null)
      {
        m_PREVIOUS_TEMPLATE.ToXml(sbXml, "PREVIOUS-TEMPLATE", "DDX_REF_T");
      }
      // Written as the literal text "true" or "false", which FromXml reads back with GetBoolean.
      if (m_FROM_EXTERNAL_SOURCESpecified)
      {
        sbXml.Append("<FROM-EXTERNAL-SOURCE>");
        if (m_FROM_EXTERNAL_SOURCE)
        {
          sbXml.Append("true");
        }
        else
        {
          sbXml.Append("false");
        }
        sbXml.Append("</FROM-EXTERNAL-SOURCE>\r\n");
      }
      // The end tag needs '<', '/', the tag, '>' and CR LF, which is 5 plus the tag length. For
      // sTag "X" that is 6 characters.
      sbXml.Ensure(5 + (uint)sTag.Length);
      sbXml.InternalAppend('<', '/');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n');
    }
    /// <summary>
    /// Parses one element whose start-tag name the caller has already consumed. The scanner
    /// position is just after the tag name. On return, bScanEndTag is true when the element had
    /// content and the caller must still consume its end tag. Every child field is filled in the
    /// fixed order. Raw pointer reads into s.m_aw, a UTF-16 buffer read at byte offset index*2,
    /// compare the input against expected names two characters at a time. Each read is preceded by
    /// s.Ensure with the exact number of characters it touches.
    /// </summary>
    unsafe internal static new MO_NON_INSTR_T FromXml(XmlHelper.XmlScanner s,out bool bScanEndTag)
    {
      MO_NON_INSTR_T obj = new MO_NON_INSTR_T();
      // One flag per known attribute, used to reject an attribute given twice.
      bool bDDIDFound = false;
      bool bDDVIDFound = false;
      bool bUUIDFound = false;
      bool bIDFound = false;
      // Loops over attributes until the start tag ends. Known names are matched, and anything
      // else, such as xsi:type, is passed over by SkipAttribute.
      while (true)
      {
        s.SkipWhitespace();
        // Six characters is the longest look-ahead in this loop: "DDVID=". The shorter tests and
        // the "/>" test fit inside it.
        s.Ensure(6);
        // The current attribute name is kept on the scanner while the value is read, and cleared
        // once the tag ends.
        s.m_sCurAttr = "DDID";
        // Matches "DDID=". A cheap first-character test runs first. Then one 32-bit read per
        // character pair and one 16-bit read for the last character are each compared by
        // subtraction, with the first character in the low 16 bits of each 32-bit constant. The
        // differences are ORed together, so the result is zero only when every part matches.
        if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x44 && // 'D'
            ((*(uint*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) -
              0x00440044) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+2)*2)) -
              0x00440049) |
             (*(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+4)*2)) -
              0x3D)) == 0)
        {
          // Steps past the name and the '=' so that GetAttrUInt64 starts at the opening quote of
          // the value.
          s.m_dwIdx += 5;
          // A second DDID attribute is an error, not an overwrite.
          if (bDDIDFound)
          {
            throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DDID");
          }
          // Setting the Specified flag keeps a parsed DDID in the output when ToXml writes it
          // back.
          obj.m_DDID = s.GetAttrUInt64();
          obj.m_DDIDSpecified = true;
          bDDIDFound = true;
          continue;
        }
        s.m_sCurAttr = "DDVID";
        // Matches the six characters "DDVID=" with three 32-bit compares. The third character
        // differs from "DDID=", so the two tests cannot both succeed.
        if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x44 && // 'D'
            ((*(uint*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) -
              0x00440044) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+2)*2)) -
              0x00490056) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+4)*2)) -
              0x003D0044)) == 0)
        {
          s.m_dwIdx += 6;
          if (bDDVIDFound)
          {
            throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DDVID");
          }
          obj.m_DDVID = s.GetAttrUInt64();
          obj.m_DDVIDSpecified = true;
          bDDVIDFound = true;
          continue;
        }
        s.m_sCurAttr = "UUID";
        // Matches "UUID=" the same way. UUID has no Specified flag, because a null string already
        // means "absent".
        if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x55 && // 'U'
            ((*(uint*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) -
              0x00550055) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+2)*2)) -
              0x00440049) |
             (*(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+4)*2)) -
              0x3D)) == 0)
        {
          s.m_dwIdx += 5;
          if (bUUIDFound)
          {
            throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "UUID");
          }
          obj.m_UUID = s.GetAttrString();
          bUUIDFound = true;
          continue;
        }
        s.m_sCurAttr = "ID";
        // Matches "ID=", three characters, as one 32-bit compare plus one 16-bit compare. It needs
        // '=' directly after the name, so a longer name beginning with "ID" does not match here.
        if (*(uint*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x00440049 && // 'I' 'D'
            *(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+2)*2)) == 0x3D) // '='
        {
          s.m_dwIdx += 3;
          if (bIDFound)
          {
            throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");
          }
          obj.m_ID = s.GetAttrString();
          bIDFound = true;
          continue;
        }
        // The start tag ends at '>' or at "/>". Only that position is left in place for the code
        // below.
        if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3E || // '>'
            (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x2F && // '/'
             *(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) == 0x3E)) // '>'
        {
          s.m_sCurAttr = null;
          break;
        }
        // Unrecognized attributes are skipped so that extra or namespaced attributes do not stop
        // parsing.
        s.SkipAttribute();
      }
      // ID is the only attribute that must be present. The error names the XML type, not the C#
      // class.
      if (!(bIDFound))
      {
        throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "MO_NON-INSTR_T");
      }
      // A plain '>' means content follows, so children are parsed and the caller must later match
      // the end tag. Otherwise bCloseTag finishes the self-closing form and its result becomes
      // bScanEndTag.
      bScanEndTag = true;
      if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3E) // '>'
      {
        ++s.m_dwIdx;
      }
      else
      {
        bScanEndTag = s.bCloseTag();
      }
      s.SkipWhitespace();
      // Children, including the required STA, VER and REV, are only looked for when the element
      // has content. A self-closing element returns with every child field unset.
      if (bScanEndTag)
      {
        // Pushes a tag-stack slot for the children. Each child section below overwrites the same
        // top slot with the name it expects.
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "STA";
        // Five characters: '<', the three letters of STA, and one more that bIsEndOfName inspects.
        s.Ensure(5);
        // The bIsEndOfName(4) check ensures that the character after "<STA" ends the name, so a
        // longer tag starting with the same letters is not taken for STA.
        if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3C && // '<'
            *(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) == 0x53 && // 'S'
            ((*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) -
              0x00540053) |
             (*(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+3)*2)) -
              0x41)) == 0 && s.bIsEndOfName(4))
        {
          // Moves past "<STA" so that the type lookup and the chosen parser start at the
          // attributes.
          s.m_dwIdx += 4;
          bool bDone = true;
          string sXmlType;
          // Gets the element's type name with "DDX_REF_T" as the base and fallback, checked
          // against the allowed type list. The string comparisons below then pick the matching
          // parser.
          sXmlType = s.GetXmlType("DDX_REF_T",TypeArrays.aTypesDDX_REF_T);
          // One branch for each of the 13 accepted type names. Each parser returns an object
          // stored in the same field, and sets bDone to say whether the end tag is still to be
          // read.
          if (sXmlType == "DDX_REF_T")
          {
            obj.m_STA = DDX_REF_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CT_T")
          {
            obj.m_STA = MO_CT_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
          {
            obj.m_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_ACTION-MEMBER-T")
          {
            obj.m_STA = MO_ACTION_MEMBER_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CNT-ELEM-REF_T")
          {
            obj.m_STA = MO_CNT_ELEM_REF_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CIP-CONFIGURATION_T")
          {
            obj.m_STA = MO_CIP_CONFIGURATION_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
          {
            obj.m_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_DATA-VARIANT-CONFIG_T")
          {
            obj.m_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_DATA-VARIANT_T")
          {
            obj.m_STA = MO_DATA_VARIANT_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CRITERION-VALUE_T")
          {
            obj.m_STA = MO_CRITERION_VALUE_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_ENUM-TYPE-REF_T")
          {
            obj.m_STA = MO_ENUM_TYPE_REF_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "CONNECTION-POINT-REF_T")
          {
            obj.m_STA = CONNECTION_POINT_REF_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "RASTER-SETUP_T")
          {
            obj.m_STA = RASTER_SETUP_T.FromXml(s,out bDone);
          }
          // Only when the child had content is "</STA" expected here. A self-closing child is
          // already complete.
          if (bDone)
          {
            // Six characters: "</", the three letters, and the character after them.
            s.Ensure(6);
            if (((*(uint*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) -
                 0x002F003C) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+2)*2)) -
                 0x00540053) |
                (*(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+4)*2)) -
                 0x41)) != 0)
            {
              // When "</STA" is not next, the child left unread content. SkipUnknownElements moves
              // through it to the end tag so that parsing can go on.
              s.SkipUnknownElements("STA");
            }
            // Steps over "</STA" (five characters), leaving the scanner on the closing '>' or on
            // whatever comes before it.
            s.m_dwIdx += 5;
            // The common case, '>' right after the name, is handled inline. Anything else goes to
            // CloseTag to finish the end tag.
            if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3E) // '>'
            {
              ++s.m_dwIdx;
            }
            else
            {
              s.CloseTag();
            }
            s.SkipWhitespace();
          }
          else
          {
            // Whitespace is skipped in both branches so that the next child test starts exactly at
            // '<'.
            s.SkipWhitespace();
          }
        }
        else
        {
          // STA is required whenever the element has content. If it is missing or out of order,
          // parsing stops with this error.
          throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "STA");
        }
        // The pop and immediate push leave the depth unchanged and reuse the top slot for the next
        // child's name.
        --s.m_nTOS;
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "VER";
        s.Ensure(5);
        // VER is matched exactly like STA: '<', the three letters, then an end-of-name check.
        if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3C && // '<'
            *(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) == 0x56 && // 'V'
            ((*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) -
              0x00450056) |
             (*(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+3)*2)) -
              0x52)) == 0 && s.bIsEndOfName(4))
        {
          s.m_dwIdx += 4;
          // Attributes on VER are ignored, and the text content is read as a 32-bit integer.
          s.SkipAttributes();
          obj.m_VER = s.GetInt32();
          s.Ensure(6);
          if (((*(uint*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) -
               0x002F003C) |
              (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+2)*2)) -
               0x00450056) |
              (*(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+4)*2)) -
               0x52)) != 0)
          {
            s.SkipUnknownElements("VER");
          }
          s.m_dwIdx += 5;
          if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3E) // '>'
          {
            ++s.m_dwIdx;
          }
          else
          {
            s.CloseTag();
          }
          s.SkipWhitespace();
        }
        else
        {
          // VER is required, like STA. REV below is required too.
          throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "VER");
        }
        --s.m_nTOS;
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "REV";
        s.Ensure(5);
        // REV follows VER in the same way and is read with GetInt32.
        if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3C && // '<'
            *(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) == 0x52 && // 'R'
            ((*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) -
              0x00450052) |
             (*(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+3)*2)) -
              0x56)) == 0 && s.bIsEndOfName(4))
        {
          s.m_dwIdx += 4;
          s.SkipAttributes();
          obj.m_REV = s.GetInt32();
          s.Ensure(6);
          if (((*(uint*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) -
               0x002F003C) |
              (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+2)*2)) -
               0x00450052) |
              (*(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+4)*2)) -
               0x56)) != 0)
          {
            s.SkipUnknownElements("REV");
          }
          s.m_dwIdx += 5;
          if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3E) // '>'
          {
            ++s.m_dwIdx;
          }
          else
          {
            s.CloseTag();
          }
          s.SkipWhitespace();
        }
        else
        {
          throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "REV");
        }
        --s.m_nTOS;
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "CBY";
        s.Ensure(5);
        // CBY is an optional reference of the DDX_REF_T family. With no else branch, a missing CBY
        // leaves m_CBY null and moves on to CTM.
        if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3C && // '<'
            *(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) == 0x43 && // 'C'
            ((*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) -
              0x00420043) |
             (*(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+3)*2)) -
              0x59)) == 0 && s.bIsEndOfName(4))
        {
          s.m_dwIdx += 4;
          bool bDone = true;
          string sXmlType;
          sXmlType = s.GetXmlType("DDX_REF_T",TypeArrays.aTypesDDX_REF_T);
          if (sXmlType == "DDX_REF_T")
          {
            obj.m_CBY = DDX_REF_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CT_T")
          {
            obj.m_CBY = MO_CT_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
          {
            obj.m_CBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_ACTION-MEMBER-T")
          {
            obj.m_CBY = MO_ACTION_MEMBER_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CNT-ELEM-REF_T")
          {
            obj.m_CBY = MO_CNT_ELEM_REF_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CIP-CONFIGURATION_T")
          {
            obj.m_CBY = MO_CIP_CONFIGURATION_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
          {
            obj.m_CBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_DATA-VARIANT-CONFIG_T")
          {
            obj.m_CBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_DATA-VARIANT_T")
          {
            obj.m_CBY = MO_DATA_VARIANT_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CRITERION-VALUE_T")
          {
            obj.m_CBY = MO_CRITERION_VALUE_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_ENUM-TYPE-REF_T")
          {
            obj.m_CBY = MO_ENUM_TYPE_REF_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "CONNECTION-POINT-REF_T")
          {
            obj.m_CBY = CONNECTION_POINT_REF_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "RASTER-SETUP_T")
          {
            obj.m_CBY = RASTER_SETUP_T.FromXml(s,out bDone);
          }
          if (bDone)
          {
            s.Ensure(6);
            if (((*(uint*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) -
                 0x002F003C) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+2)*2)) -
                 0x00420043) |
                (*(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+4)*2)) -
                 0x59)) != 0)
            {
              s.SkipUnknownElements("CBY");
            }
            s.m_dwIdx += 5;
            if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3E) // '>'
            {
              ++s.m_dwIdx;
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
        --s.m_nTOS;
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "CTM";
        s.Ensure(5);
        // CTM shares its first letter with CBY, so the 32-bit compare on the second and third
        // characters tells the two tags apart. Its content is read as a string.
        if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3C && // '<'
            *(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) == 0x43 && // 'C'
            ((*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) -
              0x00540043) |
             (*(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+3)*2)) -
              0x4D)) == 0 && s.bIsEndOfName(4))
        {
          s.m_dwIdx += 4;
          s.SkipAttributes();
          // The string is stored as read. ToXml passes it through EncodeAppend again when writing.
          obj.m_CTM = s.GetString();
          s.Ensure(6);
          if (((*(uint*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) -
               0x002F003C) |
              (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+2)*2)) -
               0x00540043) |
              (*(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+4)*2)) -
               0x4D)) != 0)
          {
            s.SkipUnknownElements("CTM");
          }
          s.m_dwIdx += 5;
          if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3E) // '>'
          {
            ++s.m_dwIdx;
          }
          else
          {
            s.CloseTag();
          }
          s.SkipWhitespace();
        }
        --s.m_nTOS;
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "UBY";
        s.Ensure(5);
        // UBY is optional and parsed with the same type dispatch as CBY.
        if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3C && // '<'
            *(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) == 0x55 && // 'U'
            ((*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) -
              0x00420055) |
             (*(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+3)*2)) -
              0x59)) == 0 && s.bIsEndOfName(4))
        {
          s.m_dwIdx += 4;
          bool bDone = true;
          string sXmlType;
          sXmlType = s.GetXmlType("DDX_REF_T",TypeArrays.aTypesDDX_REF_T);
          if (sXmlType == "DDX_REF_T")
          {
            obj.m_UBY = DDX_REF_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CT_T")
          {
            obj.m_UBY = MO_CT_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
          {
            obj.m_UBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_ACTION-MEMBER-T")
          {
            obj.m_UBY = MO_ACTION_MEMBER_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CNT-ELEM-REF_T")
          {
            obj.m_UBY = MO_CNT_ELEM_REF_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CIP-CONFIGURATION_T")
          {
            obj.m_UBY = MO_CIP_CONFIGURATION_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
          {
            obj.m_UBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_DATA-VARIANT-CONFIG_T")
          {
            obj.m_UBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_DATA-VARIANT_T")
          {
            obj.m_UBY = MO_DATA_VARIANT_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CRITERION-VALUE_T")
          {
            obj.m_UBY = MO_CRITERION_VALUE_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_ENUM-TYPE-REF_T")
          {
            obj.m_UBY = MO_ENUM_TYPE_REF_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "CONNECTION-POINT-REF_T")
          {
            obj.m_UBY = CONNECTION_POINT_REF_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "RASTER-SETUP_T")
          {
            obj.m_UBY = RASTER_SETUP_T.FromXml(s,out bDone);
          }
          if (bDone)
          {
            s.Ensure(6);
            if (((*(uint*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) -
                 0x002F003C) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+2)*2)) -
                 0x00420055) |
                (*(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+4)*2)) -
                 0x59)) != 0)
            {
              s.SkipUnknownElements("UBY");
            }
            s.m_dwIdx += 5;
            if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3E) // '>'
            {
              ++s.m_dwIdx;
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
        --s.m_nTOS;
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "UTM";
        s.Ensure(5);
        // UTM is optional text, handled like CTM.
        if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3C && // '<'
            *(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) == 0x55 && // 'U'
            ((*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) -
              0x00540055) |
             (*(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+3)*2)) -
              0x4D)) == 0 && s.bIsEndOfName(4))
        {
          s.m_dwIdx += 4;
          s.SkipAttributes();
          obj.m_UTM = s.GetString();
          s.Ensure(6);
          if (((*(uint*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) -
               0x002F003C) |
              (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+2)*2)) -
               0x00540055) |
              (*(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+4)*2)) -
               0x4D)) != 0)
          {
            s.SkipUnknownElements("UTM");
          }
          s.m_dwIdx += 5;
          if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3E) // '>'
          {
            ++s.m_dwIdx;
          }
          else
          {
            s.CloseTag();
          }
          s.SkipWhitespace();
        }
        --s.m_nTOS;
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "PRE_STA";
        // Nine characters: '<', the seven characters of PRE_STA, and one for the end-of-name
        // check. Unlike most tags here, the name uses an underscore, matching what ToXml writes.
        s.Ensure(9);
        if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3C && // '<'
            *(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) == 0x50 && // 'P'
            ((*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) -
              0x00520050) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+3)*2)) -
              0x005F0045) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+5)*2)) -
              0x00540053) |
             (*(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+7)*2)) -
              0x41)) == 0 && s.bIsEndOfName(8))
        {
          s.m_dwIdx += 8;
          bool bDone = true;
          string sXmlType;
          sXmlType = s.GetXmlType("DDX_REF_T",TypeArrays.aTypesDDX_REF_T);
          if (sXmlType == "DDX_REF_T")
          {
            obj.m_PRE_STA = DDX_REF_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CT_T")
          {
            obj.m_PRE_STA = MO_CT_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
          {
            obj.m_PRE_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_ACTION-MEMBER-T")
          {
            obj.m_PRE_STA = MO_ACTION_MEMBER_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CNT-ELEM-REF_T")
          {
            obj.m_PRE_STA = MO_CNT_ELEM_REF_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CIP-CONFIGURATION_T")
          {
            obj.m_PRE_STA = MO_CIP_CONFIGURATION_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
          {
            obj.m_PRE_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_DATA-VARIANT-CONFIG_T")
          {
            obj.m_PRE_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_DATA-VARIANT_T")
          {
            obj.m_PRE_STA = MO_DATA_VARIANT_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CRITERION-VALUE_T")
          {
            obj.m_PRE_STA = MO_CRITERION_VALUE_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_ENUM-TYPE-REF_T")
          {
            obj.m_PRE_STA = MO_ENUM_TYPE_REF_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "CONNECTION-POINT-REF_T")
          {
            obj.m_PRE_STA = CONNECTION_POINT_REF_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "RASTER-SETUP_T")
          {
            obj.m_PRE_STA = RASTER_SETUP_T.FromXml(s,out bDone);
          }
          if (bDone)
          {
            // The end tag "</PRE_STA" is nine characters; one more is read to check what follows
            // it.
            s.Ensure(10);
            if (((*(uint*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) -
                 0x002F003C) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+2)*2)) -
                 0x00520050) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+4)*2)) -
                 0x005F0045) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+6)*2)) -
                 0x00540053) |
                (*(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+8)*2)) -
                 0x41)) != 0)
            {
              s.SkipUnknownElements("PRE_STA");
            }
            s.m_dwIdx += 9;
            if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3E) // '>'
            {
              ++s.m_dwIdx;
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
        --s.m_nTOS;
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "REM";
        // Repeats for as many REM elements as follow one another. The first element that is not
        // REM ends the loop without an error.
        while (true)
        {
          s.Ensure(5);
          // Each condition is reversed with ||, so any mismatch, including a longer tag name that
          // starts with REM, leaves the loop.
          if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) != 0x3C || // '<'
              *(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) != 0x52 || // 'R'
              ((*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) -
                0x00450052) |
               (*(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+3)*2)) -
                0x4D)) != 0 || !s.bIsEndOfName(4))
          {
            break;
          }
          s.m_dwIdx += 4;
          // The list is only created once a REM is actually found. With no REM, m_REM stays null
          // and ToXml writes none.
          if (obj.m_REM == null)
          {
            obj.m_REM = new List<DDX_ML_STRING_T>();
          }
          bool bDone;
          // Each REM is added even when its parser reports a self-closing element; bDone only
          // controls whether the end tag is consumed.
          obj.m_REM.Add(DDX_ML_STRING_T.FromXml(s,out bDone));
          if (bDone)
          {
            s.Ensure(6);
            if (((*(uint*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) -
                 0x002F003C) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+2)*2)) -
                 0x00450052) |
                (*(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+4)*2)) -
                 0x4D)) != 0)
            {
              s.SkipUnknownElements("REM");
            }
            s.m_dwIdx += 5;
            if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3E) // '>'
            {
              ++s.m_dwIdx;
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
        // Shrinks the list capacity to its final count once no more entries can be added.
        if (obj.m_REM != null)
        {
          obj.m_REM.TrimExcess();
        }
        --s.m_nTOS;
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
        // Eleven characters: '<', the ten characters of ASAM-SDGS, and one for the end-of-name
        // check.
        s.Ensure(11);
        if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3C && // '<'
            *(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) == 0x41 && // 'A'
            ((*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) -
              0x00530041) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+3)*2)) -
              0x004D0041) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+5)*2)) -
              0x0053002D) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+7)*2)) -
              0x00470044) |
             (*(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+9)*2)) -
              0x53)) == 0 && s.bIsEndOfName(10))
        {
          s.m_dwIdx += 10;
          bool bDone;
          // This slot has a single parser type, so there is no xsi:type dispatch as there is for
          // the reference fields.
          obj.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s,out bDone);
          if (bDone)
          {
            s.Ensure(12);
            if (((*(uint*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) -
                 0x002F003C) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+2)*2)) -
                 0x00530041) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+4)*2)) -
                 0x004D0041) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+6)*2)) -
                 0x0053002D) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+8)*2)) -
                 0x00470044) |
                (*(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+10)*2)) -
                 0x53)) != 0)
            {
              s.SkipUnknownElements("ASAM-SDGS");
            }
            s.m_dwIdx += 11;
            if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3E) // '>'
            {
              ++s.m_dwIdx;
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
        --s.m_nTOS;
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "SIM-DATATYPE";
        // Fourteen characters: '<', the twelve characters of SIM-DATATYPE, plus one. After a match
        // the index moves by 13, and the end tag check below needs 15.
        s.Ensure(14);
        if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3C && // '<'
            *(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) == 0x53 && // 'S'
            ((*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) -
              0x00490053) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+3)*2)) -
              0x002D004D) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+5)*2)) -
              0x00410044) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+7)*2)) -
              0x00410054) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+9)*2)) -
              0x00590054) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+11)*2)) -
              0x00450050)) == 0 && s.bIsEndOfName(13))
        {
          s.m_dwIdx += 13;
          bool bDone;
          // Parsed as MO_DATA_DEF_PROPS_T directly, with no type dispatch.
          obj.m_SIM_DATATYPE = MO_DATA_DEF_PROPS_T.FromXml(s,out bDone);
          if (bDone)
          {
            s.Ensure(15);
            if (((*(uint*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) -
                 0x002F003C) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+2)*2)) -
                 0x00490053) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+4)*2)) -
                 0x002D004D) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+6)*2)) -
                 0x00410044) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+8)*2)) -
                 0x00410054) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+10)*2)) -
                 0x00590054) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+12)*2)) -
                 0x00450050)) != 0)
            {
              s.SkipUnknownElements("SIM-DATATYPE");
            }
            s.m_dwIdx += 14;
            if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3E) // '>'
            {
              ++s.m_dwIdx;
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
        --s.m_nTOS;
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "SW-DATATYPE";
        // SW-DATATYPE has 11 characters, so the same pattern gives Ensure(13), an advance of 12,
        // and Ensure(14) for the end tag.
        s.Ensure(13);
        if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3C && // '<'
            *(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) == 0x53 && // 'S'
            ((*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) -
              0x00570053) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+3)*2)) -
              0x0044002D) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+5)*2)) -
              0x00540041) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+7)*2)) -
              0x00540041) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+9)*2)) -
              0x00500059) |
             (*(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+11)*2)) -
              0x45)) == 0 && s.bIsEndOfName(12))
        {
          s.m_dwIdx += 12;
          bool bDone;
          obj.m_SW_DATATYPE = MO_DATA_DEF_PROPS_T.FromXml(s,out bDone);
          if (bDone)
          {
            s.Ensure(14);
            if (((*(uint*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) -
                 0x002F003C) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+2)*2)) -
                 0x00570053) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+4)*2)) -
                 0x0044002D) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+6)*2)) -
                 0x00540041) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+8)*2)) -
                 0x00540041) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+10)*2)) -
                 0x00500059) |
                (*(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+12)*2)) -
                 0x45)) != 0)
            {
              s.SkipUnknownElements("SW-DATATYPE");
            }
            s.m_dwIdx += 13;
            if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3E) // '>'
            {
              ++s.m_dwIdx;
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
        --s.m_nTOS;
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "CT";
        // Collects consecutive CT elements, the same way REM elements are collected above.
        while (true)
        {
          s.Ensure(4);
          // '<' followed by the two letters read as one 32-bit value; bIsEndOfName(3) keeps longer
          // names such as CTM from matching.
          if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) != 0x3C || // '<'
              *(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) != 0x00540043 ||
              // 'C' 'T'
              !s.bIsEndOfName(3))
          {
            break;
          }
          s.m_dwIdx += 3;
          if (obj.m_CT == null)
          {
            // Created lazily, so no CT element means m_CT is null rather than an empty list.
            obj.m_CT = new List<MO_CT_T>();
          }
          bool bDone;
          // Every CT is parsed as MO_CT_T itself. Unlike STA, CBY and similar slots, no xsi:type
          // is looked up here.
          obj.m_CT.Add(MO_CT_T.FromXml(s,out bDone));
          if (bDone)
          {
            s.Ensure(5);
            // The end tag "</CT" is checked as two 32-bit compares. Any mismatch sends the scanner
            // through SkipUnknownElements first.
            if (*(uint*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) != 0x002F003C ||
                // '<' '/'
                *(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+2)*2)) != 0x00540043)
                // 'C' 'T'
            {
              s.SkipUnknownElements("CT");
            }
            // Four characters, "</CT", are passed over before looking for the closing '>'.
            s.m_dwIdx += 4;
            if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3E) // '>'
            {
              ++s.m_dwIdx;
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
        // As with REM, capacity is trimmed once the list is complete.
        if (obj.m_CT != null)
        {
          obj.m_CT.TrimExcess();
        }
        --s.m_nTOS;
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "TEMPLATE";
        // Ten characters: '<', the eight characters of TEMPLATE, plus one for the end-of-name
        // check.
        s.Ensure(10);
        if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3C && // '<'
            *(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) == 0x54 && // 'T'
            ((*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) -
              0x00450054) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+3)*2)) -
              0x0050004D) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+5)*2)) -
              0x0041004C) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+7)*2)) -
              0x00450054)) == 0 && s.bIsEndOfName(9))
        {
          s.m_dwIdx += 9;
          bool bDone = true;
          string sXmlType;
          // TEMPLATE accepts the same 13 types as STA, chosen from the element's xsi:type with
          // DDX_REF_T as the default.
          sXmlType = s.GetXmlType("DDX_REF_T",TypeArrays.aTypesDDX_REF_T);
          if (sXmlType == "DDX_REF_T")
          {
            obj.m_TEMPLATE = DDX_REF_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CT_T")
          {
            obj.m_TEMPLATE = MO_CT_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
          {
            obj.m_TEMPLATE = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_ACTION-MEMBER-T")
          {
            obj.m_TEMPLATE = MO_ACTION_MEMBER_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CNT-ELEM-REF_T")
          {
            obj.m_TEMPLATE = MO_CNT_ELEM_REF_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CIP-CONFIGURATION_T")
          {
            obj.m_TEMPLATE = MO_CIP_CONFIGURATION_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
          {
            obj.m_TEMPLATE = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_DATA-VARIANT-CONFIG_T")
          {
            obj.m_TEMPLATE = MO_DATA_VARIANT_CONFIG_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_DATA-VARIANT_T")
          {
            obj.m_TEMPLATE = MO_DATA_VARIANT_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CRITERION-VALUE_T")
          {
            obj.m_TEMPLATE = MO_CRITERION_VALUE_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_ENUM-TYPE-REF_T")
          {
            obj.m_TEMPLATE = MO_ENUM_TYPE_REF_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "CONNECTION-POINT-REF_T")
          {
            obj.m_TEMPLATE = CONNECTION_POINT_REF_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "RASTER-SETUP_T")
          {
            obj.m_TEMPLATE = RASTER_SETUP_T.FromXml(s,out bDone);
          }
          if (bDone)
          {
            s.Ensure(11);
            if (((*(uint*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) -
                 0x002F003C) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+2)*2)) -
                 0x00450054) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+4)*2)) -
                 0x0050004D) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+6)*2)) -
                 0x0041004C) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+8)*2)) -
                 0x00450054)) != 0)
            {
              s.SkipUnknownElements("TEMPLATE");
            }
            s.m_dwIdx += 10;
            if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3E) // '>'
            {
              ++s.m_dwIdx;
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
        --s.m_nTOS;
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "PREVIOUS-TEMPLATE";
        // PREVIOUS-TEMPLATE has 17 characters, so the look-ahead is 19 and the index moves by 18
        // after a match. Its end tag then needs 20 characters and an advance of 19.
        s.Ensure(19);
        if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3C && // '<'
            *(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) == 0x50 && // 'P'
            ((*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) -
              0x00520050) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+3)*2)) -
              0x00560045) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+5)*2)) -
              0x004F0049) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+7)*2)) -
              0x00530055) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+9)*2)) -
              0x0054002D) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+11)*2)) -
              0x004D0045) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+13)*2)) -
              0x004C0050) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+15)*2)) -
              0x00540041) | (*(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+17)*2)) -
                       0x45)) == 0 && s.bIsEndOfName(18))
        {
          s.m_dwIdx += 18;
          bool bDone = true;
          string sXmlType;
          // The same type dispatch as TEMPLATE, stored in the separate previous-template field.
          sXmlType = s.GetXmlType("DDX_REF_T",TypeArrays.aTypesDDX_REF_T);
          if (sXmlType == "DDX_REF_T")
          {
            obj.m_PREVIOUS_TEMPLATE = DDX_REF_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CT_T")
          {
            obj.m_PREVIOUS_TEMPLATE = MO_CT_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
          {
            obj.m_PREVIOUS_TEMPLATE = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_ACTION-MEMBER-T")
          {
            obj.m_PREVIOUS_TEMPLATE = MO_ACTION_MEMBER_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CNT-ELEM-REF_T")
          {
            obj.m_PREVIOUS_TEMPLATE = MO_CNT_ELEM_REF_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CIP-CONFIGURATION_T")
          {
            obj.m_PREVIOUS_TEMPLATE = MO_CIP_CONFIGURATION_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
          {
            obj.m_PREVIOUS_TEMPLATE = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_DATA-VARIANT-CONFIG_T")
          {
            obj.m_PREVIOUS_TEMPLATE = MO_DATA_VARIANT_CONFIG_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_DATA-VARIANT_T")
          {
            obj.m_PREVIOUS_TEMPLATE = MO_DATA_VARIANT_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_CRITERION-VALUE_T")
          {
            obj.m_PREVIOUS_TEMPLATE = MO_CRITERION_VALUE_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "MO_ENUM-TYPE-REF_T")
          {
            obj.m_PREVIOUS_TEMPLATE = MO_ENUM_TYPE_REF_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "CONNECTION-POINT-REF_T")
          {
            obj.m_PREVIOUS_TEMPLATE = CONNECTION_POINT_REF_T.FromXml(s,out bDone);
          }
          else if (sXmlType == "RASTER-SETUP_T")
          {
            obj.m_PREVIOUS_TEMPLATE = RASTER_SETUP_T.FromXml(s,out bDone);
          }
          if (bDone)
          {
            s.Ensure(20);
            if (((*(uint*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) -
                 0x002F003C) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+2)*2)) -
                 0x00520050) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+4)*2)) -
                 0x00560045) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+6)*2)) -
                 0x004F0049) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+8)*2)) -
                 0x00530055) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+10)*2)) -
                 0x0054002D) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+12)*2)) -
                 0x004D0045) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+14)*2)) -
                 0x004C0050) |
                (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+16)*2)) -
                 0x00540041) | (*(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+18)*2)) -
                          0x45)) != 0)
            {
              s.SkipUnknownElements("PREVIOUS-TEMPLATE");
            }
            s.m_dwIdx += 19;
            if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3E) // '>'
            {
              ++s.m_dwIdx;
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
        --s.m_nTOS;
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "FROM-EXTERNAL-SOURCE";
        // FROM-EXTERNAL-SOURCE has 20 characters. Opening the tag needs 22 characters of
        // look-ahead and an advance of 21; the end tag needs 23 and an advance of 22.
        s.Ensure(22);
        if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3C && // '<'
            *(ushort*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) == 0x46 && // 'F'
            ((*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+1)*2)) -
              0x00520046) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+3)*2)) -
              0x004D004F) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+5)*2)) -
              0x0045002D) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+7)*2)) -
              0x00540058) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+9)*2)) -
              0x00520045) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+11)*2)) -
              0x0041004E) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+13)*2)) -
              0x002D004C) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+15)*2)) -
              0x004F0053) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+17)*2)) -
              0x00520055) |
             (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+19)*2)) -
              0x00450043)) == 0 && s.bIsEndOfName(21))
        {
          s.m_dwIdx += 21;
          s.SkipAttributes();
          // The text content is read as a boolean. Attributes on this element are skipped first,
          // as for VER and REV.
          obj.m_FROM_EXTERNAL_SOURCE = s.GetBoolean();
          // The Specified flag is set directly on the field, because the property setter is
          // bypassed here. This keeps a parsed value in the output when the object is written
          // back.
          obj.m_FROM_EXTERNAL_SOURCESpecified = true;
          s.Ensure(23);
          if (((*(uint*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) -
               0x002F003C) |
              (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+2)*2)) -
               0x00520046) |
              (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+4)*2)) -
               0x004D004F) |
              (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+6)*2)) -
               0x0045002D) |
              (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+8)*2)) -
               0x00540058) |
              (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+10)*2)) -
               0x00520045) |
              (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+12)*2)) -
               0x0041004E) |
              (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+14)*2)) -
               0x002D004C) |
              (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+16)*2)) -
               0x004F0053) |
              (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+18)*2)) -
               0x00520055) |
              (*(uint*)((byte*)s.m_aw+((uint)(s.m_dwIdx+20)*2)) -
               0x00450043)) != 0)
          {
            s.SkipUnknownElements("FROM-EXTERNAL-SOURCE");
          }
          s.m_dwIdx += 22;
          if (*(ushort*)((byte*)s.m_aw+((uint)s.m_dwIdx*2)) == 0x3E) // '>'
          {
            ++s.m_dwIdx;
          }
          else
          {
            s.CloseTag();
          }
          s.SkipWhitespace();
        }
        // Pops the slot pushed before STA, so the tag stack has the same depth the caller left it
        // at.
        --s.m_nTOS;
      }
      // When the element had content, the scanner now stands just past the last recognized child.
      // Any remaining or out-of-order children are left for the caller's end-tag check, which
      // calls SkipUnknownElements when the end tag is not next.
      return obj;
    }
  }
}
