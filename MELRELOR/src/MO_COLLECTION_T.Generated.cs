/*
 * Reads and writes one MO_COLLECTION_T element of an XML document. The element holds the fields it
 * inherits, such as SHORT-NAME, STA, VER and REV, plus this class's own VAR, LINE, LEVEL,
 * REQUESTOR and CHANGE-REQUEST children. ToXml writes the start tag with its DDID, DDVID, UUID and
 * ID attributes, then each child whose field is set, then the end tag. FromXml reads the same
 * layout back from an XmlScanner: it loops over the attributes, then walks the child elements in
 * one fixed order, calls each child type's FromXml and matches that child's end tag. Both methods
 * treat a null field, or a false Specified flag, as an absent element.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using XmlHelper;

namespace MELRELOR
{
  public class MO_COLLECTION_T : MO_ENTITY_T
  {
    /// <summary>
    /// Value of the VAR child element. ToXml writes it only when m_VARSpecified is true, so a zero
    /// here does not by itself mean that a VAR element was present.
    /// </summary>
    protected Int32 m_VAR;
    /// <summary>
    /// Presence flag for m_VAR. The VAR setter sets it, and so does FromXml when it reads a VAR
    /// element. ToXml tests this flag rather than the value.
    /// </summary>
    protected bool m_VARSpecified;
    protected String m_LINE;
    protected String m_LEVEL;
    protected String m_REQUESTOR;
    /// <summary>
    /// Stays null until FromXml reads the first CHANGE-REQUEST element. Entries may be DDX_REF_T or
    /// any of the other type names listed in FromXml. ToXml skips null entries.
    /// </summary>
    protected List<DDX_REF_T> m_CHANGE_REQUEST;

    public Int32 VAR
    {
      // Assigning a value also marks it as specified, so setting VAR to 0 still makes ToXml emit a
      // VAR element containing 0.
      set { m_VAR = value; m_VARSpecified = true; }
      get { return m_VAR; }
    }
    public bool VARSpecified
    {
      // Setting this to false keeps the value in m_VAR but makes ToXml leave out the VAR element.
      set { m_VARSpecified = value; }
      get { return m_VARSpecified; }
    }
    public String LINE
    {
      set { m_LINE = value; }
      get { return m_LINE; }
    }
    public String LEVEL
    {
      set { m_LEVEL = value; }
      get { return m_LEVEL; }
    }
    public String REQUESTOR
    {
      set { m_REQUESTOR = value; }
      get { return m_REQUESTOR; }
    }
    /// <summary>
    /// The list is held by reference, so entries added through the returned list appear in the next
    /// ToXml output.
    /// </summary>
    public List<DDX_REF_T> CHANGE_REQUEST
    {
      set { m_CHANGE_REQUEST = value; }
      get { return m_CHANGE_REQUEST; }
    }

    /// <summary>
    /// Appends this object as an element named sTag. sType is the type name the caller expects at
    /// this position; when it differs, an xsi:type attribute names the concrete type. Child
    /// elements are written in the same order that FromXml reads them.
    /// </summary>
    internal override void ToXml(XmlStreamWriter sbXml, String sTag, string sType)
    {
      // Space is reserved before the start tag is written. Each UUID and ID character counts 8.
      // For example, with a 4-character tag, no UUID and a 3-character ID the sum is
      // 5+4+8+30+9+30+8+0+6+24+15+12 = 151.
      Int32 nLen = 5 + sTag.Length + 8 + 0x1e + 9 + 0x1e + 8 + ((null == m_UUID) ? 0 : m_UUID.Length * 8) + 6 + ((null == m_ID) ? 0 : m_ID.Length * 8) + 15 + 12;
      // The start-tag writes that follow use InternalAppend with no further Ensure until the end
      // tag. The child elements are written with Append and EncodeAppend instead.
      sbXml.Ensure((UInt32)nLen);
      sbXml.InternalAppend('<');
      sbXml.InternalAppend(sTag);
      // C# == on strings compares by value. When the caller's declared type is not
      // MO_COLLECTION_T, the xsi:type attribute names this class so that a reader can tell which
      // type it is.
      if ("MO_COLLECTION_T" != sType)
        sbXml.InternalAppend(" xsi:type=\"MO_COLLECTION_T\"");
      // DDID and DDVID are written only when their Specified flags are set, and UUID only when it
      // is non-null.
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
      if (null != m_UUID)
      {
        sbXml.InternalAppend(" UUID=\"");
        // UUID and ID are strings and go through EncodeAppend, while the numeric DDID and DDVID
        // values are appended directly.
        sbXml.EncodeAppend(m_UUID);
        sbXml.InternalAppend('\"');
      }
      // ID is written in every case. FromXml throws MissingAttributeInClass when ID is absent, so
      // the output can only be read back if an ID is present.
      sbXml.InternalAppend(" ID=\"");
      sbXml.EncodeAppend(m_ID);
      sbXml.InternalAppend('\"');
      // The start tag always ends with '>' and CRLF, even when no child follows. The element is
      // therefore never written in self-closing form.
      sbXml.InternalAppend('>', '\r', '\n');

      // The inherited children come first, in the order SHORT-NAME, LONG-NAME, DESC, STA, VER,
      // REV, CBY, CTM, UBY, UTM, PRE_STA, REM, ASAM-SDGS, CT. This matches the fixed sequence that
      // FromXml expects.
      if (null != m_SHORT_NAME)
        m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
      if (null != m_LONG_NAME)
      {
        // Null entries in the list are skipped rather than written as empty elements.
        foreach (LONG_NAME i in m_LONG_NAME)
          if (null != i) i.ToXml(sbXml, "LONG-NAME");
      }
      if (null != m_DESC)
      {
        foreach (DESC i in m_DESC)
          if (null != i) i.ToXml(sbXml, "DESC");
      }
      if (null != m_STA)
        m_STA.ToXml(sbXml, "STA", "DDX_REF_T");
      // VER and REV have no presence flag, so they are always written. FromXml treats both as
      // required.
      sbXml.Append("<VER>");
      sbXml.Append(m_VER);
      sbXml.Append("</VER>\r\n");
      sbXml.Append("<REV>");
      sbXml.Append(m_REV);
      sbXml.Append("</REV>\r\n");
      if (null != m_CBY)
        m_CBY.ToXml(sbXml, "CBY", "DDX_REF_T");
      if (null != m_CTM)
      {
        sbXml.Append("<CTM>");
        sbXml.EncodeAppend(m_CTM);
        sbXml.Append("</CTM>\r\n");
      }
      if (null != m_UBY)
        m_UBY.ToXml(sbXml, "UBY", "DDX_REF_T");
      if (null != m_UTM)
      {
        sbXml.Append("<UTM>");
        sbXml.EncodeAppend(m_UTM);
        sbXml.Append("</UTM>\r\n");
      }
      if (null != m_PRE_STA)
        m_PRE_STA.ToXml(sbXml, "PRE_STA", "DDX_REF_T");
      if (null != m_REM)
      {
        foreach (DDX_ML_STRING_T i in m_REM)
          if (null != i) i.ToXml(sbXml, "REM");
      }
      if (null != m_ASAM_SDGS)
        m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
      if (null != m_CT)
      {
        foreach (MO_CT_T i in m_CT)
          if (null != i) i.ToXml(sbXml, "CT", "MO_CT_T");
      }
      // This class's own children follow the inherited ones, in the order VAR, LINE, LEVEL,
      // REQUESTOR, then each CHANGE-REQUEST entry.
      if (m_VARSpecified)
      {
        sbXml.Append("<VAR>");
        sbXml.Append(m_VAR);
        sbXml.Append("</VAR>\r\n");
      }
      // String fields are escaped through EncodeAppend. A null string leaves the element out,
      // while an empty string writes an element with no text.
      if (null != m_LINE)
      {
        sbXml.Append("<LINE>");
        sbXml.EncodeAppend(m_LINE);
        sbXml.Append("</LINE>\r\n");
      }
      if (null != m_LEVEL)
      {
        sbXml.Append("<LEVEL>");
        sbXml.EncodeAppend(m_LEVEL);
        sbXml.Append("</LEVEL>\r\n");
      }
      if (null != m_REQUESTOR)
      {
        sbXml.Append("<REQUESTOR>");
        sbXml.EncodeAppend(m_REQUESTOR);
        sbXml.Append("</REQUESTOR>\r\n");
      }
      // Each non-null entry is written with DDX_REF_T as the declared type, the same name that
      // FromXml passes to GetXmlType as its default for this element.
      if (null != m_CHANGE_REQUEST)
      {
        foreach (DDX_REF_T i in m_CHANGE_REQUEST)
          if (null != i) i.ToXml(sbXml, "CHANGE-REQUEST", "DDX_REF_T");
      }
      // The end tag needs exactly 5 plus the tag length in characters: '<', '/', the tag, '>', CR
      // and LF.
      sbXml.Ensure((UInt32)(5 + sTag.Length));
      sbXml.InternalAppend('<');
      sbXml.InternalAppend('/');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n');
    }

    /// <summary>
    /// Builds a MO_COLLECTION_T from the scanner, which is positioned just after the element name
    /// of the start tag. It reads the attributes, then the child elements in fixed order. Through
    /// bScanEndTag it reports whether the element had content, in which case the caller still has
    /// to consume the matching end tag, as this method does for its own children.
    /// </summary>
    internal static unsafe MO_COLLECTION_T FromXml(XmlScanner s, out bool bScanEndTag)
    {
      // The object is filled in field by field as parsing goes on. Any XmlScanException thrown
      // below leaves it unreturned.
      var item = new MO_COLLECTION_T();
      // These flags catch a repeated attribute within this start tag. bID also enforces that ID is
      // present.
      bool bDDID = false;
      bool bDDVID = false;
      bool bUUID = false;
      bool bID = false;

      // Each pass consumes one attribute, or stops at '>' or '/>'. Attributes other than DDID,
      // DDVID, UUID and ID go to SkipAttribute.
      while (true)
      {
        // Skips the whitespace between attributes, so that each test starts at the first character
        // of a name.
        s.SkipWhitespace();
        // Six characters cover the longest prefix tested here, DDVID=, as well as the
        // two-character '/>' test.
        s.Ensure(6);
        // The name of the attribute being tested is stored on the scanner before each test and
        // cleared to null after the loop.
        s.m_sCurAttr = "DDID";
        // The name is matched together with its '='. DDID= therefore cannot match DDVID=, which
        // differs at the third character, or a longer name that only begins with DDID.
        if ('D' == s.m_aw[s.m_dwIdx] && 'D'  == s.m_aw[s.m_dwIdx+1] && 'I' == s.m_aw[s.m_dwIdx+2] && 'D' == s.m_aw[s.m_dwIdx+3] && '=' == s.m_aw[s.m_dwIdx+4])
        {
          s.m_dwIdx += 5;
          // A second DDID in the same start tag throws AttributeAlreadyDefined instead of
          // overwriting the first value.
          if (bDDID) throw new XmlScanException(Error.AttributeAlreadyDefined, "DDID");
          item.m_DDID = s.GetAttrUInt64();
          item.m_DDIDSpecified = true;
          bDDID = true;
          continue;
        }
        s.m_sCurAttr = "DDVID";
        if ('D' == s.m_aw[s.m_dwIdx] && 'D' == s.m_aw[s.m_dwIdx + 1] && 'V' == s.m_aw[s.m_dwIdx + 2] && 'I' == s.m_aw[s.m_dwIdx + 3] && 'D' == s.m_aw[s.m_dwIdx + 4] && '=' == s.m_aw[s.m_dwIdx + 5])
        {
          s.m_dwIdx += 6;
          if (bDDVID) throw new XmlScanException(Error.AttributeAlreadyDefined, "DDVID");
          item.m_DDVID = s.GetAttrUInt64();
          item.m_DDVIDSpecified = true;
          bDDVID = true;
          continue;
        }
        s.m_sCurAttr = "UUID";
        if ('U' == s.m_aw[s.m_dwIdx] && 'U'  == s.m_aw[s.m_dwIdx+1] && 'I' == s.m_aw[s.m_dwIdx+2] && 'D' == s.m_aw[s.m_dwIdx+3] && '=' == s.m_aw[s.m_dwIdx+4])
        {
          s.m_dwIdx += 5;
          if (bUUID) throw new XmlScanException(Error.AttributeAlreadyDefined, "UUID");
          // UUID and ID are read as strings, whereas DDID and DDVID are read as UInt64 values.
          item.m_UUID = s.GetAttrString();
          bUUID = true;
          continue;
        }
        // ID= is tested after DDID= and DDVID=. Both of those start with 'D', so a DDID attribute
        // is never read as ID.
        s.m_sCurAttr = "ID";
        if ('I' == s.m_aw[s.m_dwIdx] && 'D'  == s.m_aw[s.m_dwIdx+1] && '=' == s.m_aw[s.m_dwIdx+2])
        {
          s.m_dwIdx += 3;
          if (bID) throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
          item.m_ID = s.GetAttrString();
          bID = true;
          continue;
        }
        // The loop ends at '>', which opens content, or at '/>', which ends an empty element. The
        // position is left on that character for the code below.
        if ('>' == s.m_aw[s.m_dwIdx] || ('/' == s.m_aw[s.m_dwIdx] && '>' == s.m_aw[s.m_dwIdx+1])) break;
        // Any other attribute is skipped and the loop goes on to the next one.
        s.SkipAttribute();
      }
      s.m_sCurAttr = null;

      // This is checked after all attributes are read, so ID may appear in any position among
      // them.
      if (!bID) throw new XmlScanException(Error.MissingAttributeInClass, "MO_COLLECTION_T");
      // The value stays true when the start tag ends in '>', and the scanner steps past that
      // character. Otherwise bCloseTag decides the value.
      bScanEndTag = true;
      if ('>' == s.m_aw[s.m_dwIdx]) s.m_dwIdx++;
      else bScanEndTag = s.bCloseTag();
      // When bScanEndTag is false, the child block below is skipped. Required children such as
      // SHORT-NAME are then not checked, and the item keeps only its attributes.
      s.SkipWhitespace();

      // read child elements
      if (bScanEndTag)
      {
        // Each child slot pushes its element name onto m_asTagStack. The decrement and increment
        // pairs between slots replace the top entry, so the depth stays one above the parent until
        // the last decrement after CHANGE-REQUEST.
        s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
        // Twelve characters are requested: '<', the 10 letters of SHORT-NAME and one more for
        // bIsEndOfName(11). That check makes sure the name ends there, so a longer name with the
        // same prefix is not taken.
        s.Ensure(12);
        // SHORT-NAME must be the first child. If it is not found, the else branch throws
        // ElementNotOptional.
        if ('<' == s.m_aw[s.m_dwIdx] && 'O' == s.m_aw[s.m_dwIdx+3] && 'S' == s.m_aw[s.m_dwIdx+1] && 'H' == s.m_aw[s.m_dwIdx+2] && 'R' == s.m_aw[s.m_dwIdx+4] && 'T' == s.m_aw[s.m_dwIdx+5]
          && '-' == s.m_aw[s.m_dwIdx+6] && 'N' == s.m_aw[s.m_dwIdx+7] && 'A' == s.m_aw[s.m_dwIdx+8] && 'M' == s.m_aw[s.m_dwIdx+9] && 'E' == s.m_aw[s.m_dwIdx+10] && s.bIsEndOfName(11))
        {
          s.m_dwIdx += 11;
          bool bScanEndTagChild;
          // The scanner is left just after the name in <SHORT-NAME. The child reads its own
          // attributes and content.
          item.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bScanEndTagChild);
          // When the child had content, its end tag is consumed here. When it was self-closing,
          // only whitespace is left to skip.
          if (bScanEndTagChild)
          {
            // Thirteen characters are requested: </SHORT-NAME is 12, plus the character tested
            // after it.
            s.Ensure(13);
            // When the next text is not </SHORT-NAME, SkipUnknownElements is called before the
            // position is advanced by 12 over the end-tag name.
            if ('<' != s.m_aw[s.m_dwIdx+0] || '/' != s.m_aw[s.m_dwIdx+1]
              || 'S' != s.m_aw[s.m_dwIdx+2] || 'H' != s.m_aw[s.m_dwIdx+3] || 'O' != s.m_aw[s.m_dwIdx+4] || 'R' != s.m_aw[s.m_dwIdx+5] || 'T' != s.m_aw[s.m_dwIdx+6] || '-' != s.m_aw[s.m_dwIdx+7] || 'N' != s.m_aw[s.m_dwIdx+8] || 'A' != s.m_aw[s.m_dwIdx+9] || 'M' != s.m_aw[s.m_dwIdx+10] || 'E' != s.m_aw[s.m_dwIdx+11])
              s.SkipUnknownElements("SHORT-NAME");
            s.m_dwIdx += 12;
            // A '>' right after the name is stepped over. Anything else, such as whitespace before
            // '>', is left to CloseTag.
            if ('>' == s.m_aw[s.m_dwIdx])
              ++s.m_dwIdx;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }
          else
          {
            s.SkipWhitespace();
          }
        }
        else throw new XmlScanException(Error.ElementNotOptional, "SHORT-NAME");
        
        s.m_nTOS--;
        s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
        // LONG-NAME may repeat any number of times, including zero. The loop stops at the first
        // following element that is not LONG-NAME.
        while (true)
        {
          s.Ensure(11);
          if ('<' != s.m_aw[s.m_dwIdx] || 'N' != s.m_aw[s.m_dwIdx+3] || 'L' != s.m_aw[s.m_dwIdx+1] || 'O' != s.m_aw[s.m_dwIdx+2] || 'G' != s.m_aw[s.m_dwIdx+4]
            || '-' != s.m_aw[s.m_dwIdx+5] || 'N' != s.m_aw[s.m_dwIdx+6] || 'A' != s.m_aw[s.m_dwIdx+7] || 'M' != s.m_aw[s.m_dwIdx+8] || 'E' != s.m_aw[s.m_dwIdx+9] || !s.bIsEndOfName(10))
            break;
          s.m_dwIdx += 10;
          // The list is created only when the first entry is found. Without any LONG-NAME children
          // it stays null, and ToXml writes none.
          if (null == item.m_LONG_NAME)
            item.m_LONG_NAME = new List<LONG_NAME>();
          bool bScanEndTagLast;
          item.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bScanEndTagLast));
          if (bScanEndTagLast)
          {
            s.Ensure(12);
            if ('<' != s.m_aw[s.m_dwIdx+0] || '/' != s.m_aw[s.m_dwIdx+1]
              || 'L' != s.m_aw[s.m_dwIdx+2] || 'O' != s.m_aw[s.m_dwIdx+3] || 'N' != s.m_aw[s.m_dwIdx+4] || 'G' != s.m_aw[s.m_dwIdx+5] || '-' != s.m_aw[s.m_dwIdx+6] || 'N' != s.m_aw[s.m_dwIdx+7] || 'A' != s.m_aw[s.m_dwIdx+8] || 'M' != s.m_aw[s.m_dwIdx+9] || 'E' != s.m_aw[s.m_dwIdx+10])
              s.SkipUnknownElements("LONG-NAME");
            s.m_dwIdx += 11;
            if ('>' == s.m_aw[s.m_dwIdx])
              ++s.m_dwIdx;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }
          else
          {
            s.SkipWhitespace();
          }
        }
        // TrimExcess drops spare capacity. For example, three adds grow a new List to capacity 4,
        // and since 3 is below 90 percent of 4, the capacity becomes 3.
        if (null != item.m_LONG_NAME)
          item.m_LONG_NAME.TrimExcess();
        
        s.m_nTOS--;
        // DESC uses the same repeated-element pattern as LONG-NAME. Its names are 4 characters
        // long, so 6 characters are requested for the lookahead.
        s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "DESC";
        while (true)
        {
          s.Ensure(6);
          if ('<' != s.m_aw[s.m_dwIdx] || 'S' != s.m_aw[s.m_dwIdx+3]
            || 'D' != s.m_aw[s.m_dwIdx+1] || 'E' != s.m_aw[s.m_dwIdx+2] || 'C' != s.m_aw[s.m_dwIdx+4] || !s.bIsEndOfName(5))
            break;
          s.m_dwIdx += 5;
          if (null == item.m_DESC)
            item.m_DESC = new List<DESC>();
          bool bScanEndTagLast;
          item.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bScanEndTagLast));
          if (bScanEndTagLast)
          {
            s.Ensure(7);
            if ('<' != s.m_aw[s.m_dwIdx+0] || '/' != s.m_aw[s.m_dwIdx+1]
              || 'D' != s.m_aw[s.m_dwIdx+2] || 'E' != s.m_aw[s.m_dwIdx+3] || 'S' != s.m_aw[s.m_dwIdx+4] || 'C' != s.m_aw[s.m_dwIdx+5])
              s.SkipUnknownElements("DESC");
            s.m_dwIdx += 6;
            if ('>' == s.m_aw[s.m_dwIdx])
              ++s.m_dwIdx;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }
          else
          {
            s.SkipWhitespace();
          }
        }
        if (null != item.m_DESC)
          item.m_DESC.TrimExcess();
        
        s.m_nTOS--;
        s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "STA";
        s.Ensure(5);
        // STA is required. If it is missing, the else branch throws ElementNotOptional.
        if ('<' == s.m_aw[s.m_dwIdx] && 'A' == s.m_aw[s.m_dwIdx+3] && 'S' == s.m_aw[s.m_dwIdx+1] && 'T'  == s.m_aw[s.m_dwIdx+2] && s.bIsEndOfName(4))
        {
          s.m_dwIdx += 4;
          // This starts as true so that it is assigned even when sType matches none of the names.
          // In that case no object is stored, but the end-tag check still runs.
          bool bScanEndTagChild = true;
          // GetXmlType is given DDX_REF_T as the default and the type list, and the chain below
          // calls the FromXml of the name it returns. STA, CBY, UBY and PRE_STA each accept the
          // same 13 names.
          string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          if (sType == "DDX_REF_T") item.m_STA = DDX_REF_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_CT_T") item.m_STA = MO_CT_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") item.m_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_ACTION-MEMBER-T") item.m_STA = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_CNT-ELEM-REF_T") item.m_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_CIP-CONFIGURATION_T") item.m_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_CONFIGURATION-BASE-VALUE_T") item.m_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_DATA-VARIANT-CONFIG_T") item.m_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_DATA-VARIANT_T") item.m_STA = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_CRITERION-VALUE_T") item.m_STA = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_ENUM-TYPE-REF_T") item.m_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "CONNECTION-POINT-REF_T") item.m_STA = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "RASTER-SETUP_T") item.m_STA = RASTER_SETUP_T.FromXml(s, out bScanEndTagChild);
          // The end-tag handling is the same as for SHORT-NAME, with </STA being 5 characters
          // long.
          if (bScanEndTagChild)
          {
            s.Ensure(6);
            if ('<' != s.m_aw[s.m_dwIdx+0] || '/' != s.m_aw[s.m_dwIdx+1]
              || 'S' != s.m_aw[s.m_dwIdx+2] || 'T' != s.m_aw[s.m_dwIdx+3] || 'A' != s.m_aw[s.m_dwIdx+4])
              s.SkipUnknownElements("STA");
            s.m_dwIdx += 5;
            if ('>' == s.m_aw[s.m_dwIdx])
              ++s.m_dwIdx;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }
          else
          {
            s.SkipWhitespace();
          }
        }
        else throw new XmlScanException(Error.ElementNotOptional, "STA");
        
        s.m_nTOS--;
        s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "VER";
        s.Ensure(5);
        // VER is required and holds an Int32. SkipAttributes drops any attributes on it before
        // GetInt32 reads the text.
        if ('<' == s.m_aw[s.m_dwIdx] && 'R' == s.m_aw[s.m_dwIdx+3] && 'V' == s.m_aw[s.m_dwIdx+1] && 'E' == s.m_aw[s.m_dwIdx+2] && s.bIsEndOfName(4))
        {
          s.m_dwIdx += 4;
          s.SkipAttributes();
          item.m_VER = s.GetInt32();
          s.Ensure(6);
          // Unlike the object children, VER has no self-closing case: an end tag </VER is always
          // expected after the number.
          if ('<' != s.m_aw[s.m_dwIdx+0] || '/' != s.m_aw[s.m_dwIdx+1]
            || 'V' != s.m_aw[s.m_dwIdx+2] || 'E' != s.m_aw[s.m_dwIdx+3] || 'R' != s.m_aw[s.m_dwIdx+4])
            s.SkipUnknownElements("VER");
          s.m_dwIdx += 5;
          if ('>' == s.m_aw[s.m_dwIdx])
            ++s.m_dwIdx;
          else
            s.CloseTag();
          s.SkipWhitespace();
        }
        else throw new XmlScanException(Error.ElementNotOptional, "VER");
        
        s.m_nTOS--;
        s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "REV";
        s.Ensure(5);
        // REV follows VER with the same required Int32 pattern, and its absence throws
        // ElementNotOptional.
        if ('<' == s.m_aw[s.m_dwIdx] && 'V' == s.m_aw[s.m_dwIdx+3] && 'R' == s.m_aw[s.m_dwIdx+1] && 'E' == s.m_aw[s.m_dwIdx+2] && s.bIsEndOfName(4))
        {
          s.m_dwIdx += 4;
          s.SkipAttributes();
          item.m_REV = s.GetInt32();
          s.Ensure(6);
          if ('<' != s.m_aw[s.m_dwIdx+0] || '/' != s.m_aw[s.m_dwIdx+1]
            || 'R' != s.m_aw[s.m_dwIdx+2] || 'E' != s.m_aw[s.m_dwIdx+3] || 'V' != s.m_aw[s.m_dwIdx+4])
            s.SkipUnknownElements("REV");
          s.m_dwIdx += 5;
          if ('>' == s.m_aw[s.m_dwIdx])
            ++s.m_dwIdx;
          else
            s.CloseTag();
          s.SkipWhitespace();
        }
        else throw new XmlScanException(Error.ElementNotOptional, "REV");
        
        s.m_nTOS--;
        s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "CBY";
        s.Ensure(5);
        // CBY is optional. With no else branch, a missing CBY leaves m_CBY null and parsing goes
        // on to CTM.
        if ('<' == s.m_aw[s.m_dwIdx] && 'Y' == s.m_aw[s.m_dwIdx+3] && 'C' == s.m_aw[s.m_dwIdx+1] && 'B' == s.m_aw[s.m_dwIdx+2] && s.bIsEndOfName(4))
        {
          s.m_dwIdx += 4;
          bool bScanEndTagChild = true;
          string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          if (sType == "DDX_REF_T") item.m_CBY = DDX_REF_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_CT_T") item.m_CBY = MO_CT_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") item.m_CBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_ACTION-MEMBER-T") item.m_CBY = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_CNT-ELEM-REF_T") item.m_CBY = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_CIP-CONFIGURATION_T") item.m_CBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_CONFIGURATION-BASE-VALUE_T") item.m_CBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_DATA-VARIANT-CONFIG_T") item.m_CBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_DATA-VARIANT_T") item.m_CBY = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_CRITERION-VALUE_T") item.m_CBY = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_ENUM-TYPE-REF_T") item.m_CBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "CONNECTION-POINT-REF_T") item.m_CBY = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "RASTER-SETUP_T") item.m_CBY = RASTER_SETUP_T.FromXml(s, out bScanEndTagChild);
          if (bScanEndTagChild)
          {
            s.Ensure(6);
            if ('<' != s.m_aw[s.m_dwIdx+0] || '/' != s.m_aw[s.m_dwIdx+1]
              || 'C' != s.m_aw[s.m_dwIdx+2] || 'B' != s.m_aw[s.m_dwIdx+3] || 'Y' != s.m_aw[s.m_dwIdx+4])
              s.SkipUnknownElements("CBY");
            s.m_dwIdx += 5;
            if ('>' == s.m_aw[s.m_dwIdx])
              ++s.m_dwIdx;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }
          else
          {
            s.SkipWhitespace();
          }
        }
        
        s.m_nTOS--;
        s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "CTM";
        s.Ensure(5);
        if ('<' == s.m_aw[s.m_dwIdx] && 'M' == s.m_aw[s.m_dwIdx+3] && 'C' == s.m_aw[s.m_dwIdx+1] && 'T' == s.m_aw[s.m_dwIdx+2] && s.bIsEndOfName(4))
        {
          s.m_dwIdx += 4;
          s.SkipAttributes();
          // GetString reads the element text. A missing CTM leaves m_CTM null, which ToXml treats
          // as absent.
          item.m_CTM = s.GetString();
          s.Ensure(6);
          if ('<' != s.m_aw[s.m_dwIdx+0] || '/' != s.m_aw[s.m_dwIdx+1]
            || 'C' != s.m_aw[s.m_dwIdx+2] || 'T' != s.m_aw[s.m_dwIdx+3] || 'M' != s.m_aw[s.m_dwIdx+4])
            s.SkipUnknownElements("CTM");
          s.m_dwIdx += 5;
          if ('>' == s.m_aw[s.m_dwIdx])
            ++s.m_dwIdx;
          else
            s.CloseTag();
          s.SkipWhitespace();
        }
        
        s.m_nTOS--;
        s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "UBY";
        s.Ensure(5);
        // UBY uses the same optional, type-dispatched pattern as CBY.
        if ('<' == s.m_aw[s.m_dwIdx] && 'Y' == s.m_aw[s.m_dwIdx+3] && 'U' == s.m_aw[s.m_dwIdx+1] && 'B' == s.m_aw[s.m_dwIdx+2] && s.bIsEndOfName(4))
        {
          s.m_dwIdx += 4;
          bool bScanEndTagChild = true;
          string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          if (sType == "DDX_REF_T") item.m_UBY = DDX_REF_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_CT_T") item.m_UBY = MO_CT_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") item.m_UBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_ACTION-MEMBER-T") item.m_UBY = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_CNT-ELEM-REF_T") item.m_UBY = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_CIP-CONFIGURATION_T") item.m_UBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_CONFIGURATION-BASE-VALUE_T") item.m_UBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_DATA-VARIANT-CONFIG_T") item.m_UBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_DATA-VARIANT_T") item.m_UBY = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_CRITERION-VALUE_T") item.m_UBY = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_ENUM-TYPE-REF_T") item.m_UBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "CONNECTION-POINT-REF_T") item.m_UBY = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "RASTER-SETUP_T") item.m_UBY = RASTER_SETUP_T.FromXml(s, out bScanEndTagChild);
          if (bScanEndTagChild)
          {
            s.Ensure(6);
            if ('<' != s.m_aw[s.m_dwIdx+0] || '/' != s.m_aw[s.m_dwIdx+1]
              || 'U' != s.m_aw[s.m_dwIdx+2] || 'B' != s.m_aw[s.m_dwIdx+3] || 'Y' != s.m_aw[s.m_dwIdx+4])
              s.SkipUnknownElements("UBY");
            s.m_dwIdx += 5;
            if ('>' == s.m_aw[s.m_dwIdx])
              ++s.m_dwIdx;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }
          else
          {
            s.SkipWhitespace();
          }
        }
        
        s.m_nTOS--;
        s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "UTM";
        s.Ensure(5);
        // UTM is an optional string element handled like CTM.
        if ('<' == s.m_aw[s.m_dwIdx] && 'M' == s.m_aw[s.m_dwIdx+3] && 'U' == s.m_aw[s.m_dwIdx+1] && 'T' == s.m_aw[s.m_dwIdx+2] && s.bIsEndOfName(4))
        {
          s.m_dwIdx += 4;
          s.SkipAttributes();
          item.m_UTM = s.GetString();
          s.Ensure(6);
          if ('<' != s.m_aw[s.m_dwIdx+0] || '/' != s.m_aw[s.m_dwIdx+1]
            || 'U' != s.m_aw[s.m_dwIdx+2] || 'T' != s.m_aw[s.m_dwIdx+3] || 'M' != s.m_aw[s.m_dwIdx+4])
            s.SkipUnknownElements("UTM");
          s.m_dwIdx += 5;
          if ('>' == s.m_aw[s.m_dwIdx])
            ++s.m_dwIdx;
          else
            s.CloseTag();
          s.SkipWhitespace();
        }
        
        s.m_nTOS--;
        s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "PRE_STA";
        s.Ensure(9);
        // The 9-character lookahead covers '<', the 7 characters of PRE_STA and the end-of-name
        // test.
        if ('<' == s.m_aw[s.m_dwIdx] && 'E' == s.m_aw[s.m_dwIdx+3] && 'P' == s.m_aw[s.m_dwIdx+1] && 'R' == s.m_aw[s.m_dwIdx+2] && '_' == s.m_aw[s.m_dwIdx+4]
          && 'S' == s.m_aw[s.m_dwIdx+5] && 'T' == s.m_aw[s.m_dwIdx+6] && 'A' == s.m_aw[s.m_dwIdx+7] && s.bIsEndOfName(8))
        {
          s.m_dwIdx += 8;
          bool bScanEndTagChild = true;
          string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          if (sType == "DDX_REF_T") item.m_PRE_STA = DDX_REF_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_CT_T") item.m_PRE_STA = MO_CT_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") item.m_PRE_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_ACTION-MEMBER-T") item.m_PRE_STA = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_CNT-ELEM-REF_T") item.m_PRE_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_CIP-CONFIGURATION_T") item.m_PRE_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_CONFIGURATION-BASE-VALUE_T") item.m_PRE_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_DATA-VARIANT-CONFIG_T") item.m_PRE_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_DATA-VARIANT_T") item.m_PRE_STA = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_CRITERION-VALUE_T") item.m_PRE_STA = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "MO_ENUM-TYPE-REF_T") item.m_PRE_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "CONNECTION-POINT-REF_T") item.m_PRE_STA = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTagChild);
          else if (sType == "RASTER-SETUP_T") item.m_PRE_STA = RASTER_SETUP_T.FromXml(s, out bScanEndTagChild);
          if (bScanEndTagChild)
          {
            s.Ensure(10);
            // The end tag </PRE_STA is 9 characters long, so the position advances by 9 after this
            // check.
            if ('<' != s.m_aw[s.m_dwIdx+0] || '/' != s.m_aw[s.m_dwIdx+1]
              || 'P' != s.m_aw[s.m_dwIdx+2] || 'R' != s.m_aw[s.m_dwIdx+3] || 'E' != s.m_aw[s.m_dwIdx+4] || '_' != s.m_aw[s.m_dwIdx+5] || 'S' != s.m_aw[s.m_dwIdx+6] || 'T' != s.m_aw[s.m_dwIdx+7] || 'A' != s.m_aw[s.m_dwIdx+8])
              s.SkipUnknownElements("PRE_STA");
            s.m_dwIdx += 9;
            if ('>' == s.m_aw[s.m_dwIdx])
              ++s.m_dwIdx;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }
          else
          {
            s.SkipWhitespace();
          }
        }
        
        s.m_nTOS--;
        // REM repeats like LONG-NAME. Each entry is parsed as DDX_ML_STRING_T, with no type
        // lookup.
        s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "REM";
        while (true)
        {
          s.Ensure(5);
          if ('<' != s.m_aw[s.m_dwIdx] || 'M' != s.m_aw[s.m_dwIdx+3] || 'R' != s.m_aw[s.m_dwIdx+1] || 'E' != s.m_aw[s.m_dwIdx+2] || !s.bIsEndOfName(4))
            break;
          s.m_dwIdx += 4;
          if (null == item.m_REM)
            item.m_REM = new List<DDX_ML_STRING_T>();
          bool bScanEndTagLast;
          item.m_REM.Add(DDX_ML_STRING_T.FromXml(s, out bScanEndTagLast));
          if (bScanEndTagLast)
          {
            s.Ensure(6);
            if ('<' != s.m_aw[s.m_dwIdx+0] || '/' != s.m_aw[s.m_dwIdx+1]
              || 'R' != s.m_aw[s.m_dwIdx+2] || 'E' != s.m_aw[s.m_dwIdx+3] || 'M' != s.m_aw[s.m_dwIdx+4])
              s.SkipUnknownElements("REM");
            s.m_dwIdx += 5;
            if ('>' == s.m_aw[s.m_dwIdx])
              ++s.m_dwIdx;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }
          else
          {
            s.SkipWhitespace();
          }
        }
        if (null != item.m_REM)
          item.m_REM.TrimExcess();
        
        s.m_nTOS--;
        s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
        s.Ensure(11);
        // ASAM-SDGS is optional and occurs at most once. When it is missing, m_ASAM_SDGS stays
        // null.
        if ('<' == s.m_aw[s.m_dwIdx] && 'A' == s.m_aw[s.m_dwIdx+3] && 'A' == s.m_aw[s.m_dwIdx+1] && 'S' == s.m_aw[s.m_dwIdx+2] && 'M' == s.m_aw[s.m_dwIdx+4] && '-' == s.m_aw[s.m_dwIdx+5]
          && 'S' == s.m_aw[s.m_dwIdx+6] && 'D' == s.m_aw[s.m_dwIdx+7] && 'G' == s.m_aw[s.m_dwIdx+8] && 'S' == s.m_aw[s.m_dwIdx+9] && s.bIsEndOfName(10))
        {
          s.m_dwIdx += 10;
          bool bScanEndTagChild;
          item.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bScanEndTagChild);
          if (bScanEndTagChild)
          {
            s.Ensure(12);
            if ('<' != s.m_aw[s.m_dwIdx+0] || '/' != s.m_aw[s.m_dwIdx+1]
              || 'A' != s.m_aw[s.m_dwIdx+2] || 'S' != s.m_aw[s.m_dwIdx+3] || 'A' != s.m_aw[s.m_dwIdx+4] || 'M' != s.m_aw[s.m_dwIdx+5] || '-' != s.m_aw[s.m_dwIdx+6] || 'S' != s.m_aw[s.m_dwIdx+7] || 'D' != s.m_aw[s.m_dwIdx+8] || 'G' != s.m_aw[s.m_dwIdx+9] || 'S' != s.m_aw[s.m_dwIdx+10])
              s.SkipUnknownElements("ASAM-SDGS");
            s.m_dwIdx += 11;
            if ('>' == s.m_aw[s.m_dwIdx])
              ++s.m_dwIdx;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }
          else
          {
            s.SkipWhitespace();
          }
        }
        
        s.m_nTOS--;
        s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "CT";
        // CT repeats, and each entry is parsed as MO_CT_T without a type lookup, unlike the
        // children declared as DDX_REF_T.
        while (true)
        {
          s.Ensure(4);
          // bIsEndOfName(3) keeps a name such as CTM from being taken as CT.
          if ('<' != s.m_aw[s.m_dwIdx] || 'C' != s.m_aw[s.m_dwIdx+1] || 'T' != s.m_aw[s.m_dwIdx+2] || !s.bIsEndOfName(3))
            break;
          s.m_dwIdx += 3;
          if (null == item.m_CT)
            item.m_CT = new List<MO_CT_T>();
          bool bScanEndTagLast;
          item.m_CT.Add(MO_CT_T.FromXml(s, out bScanEndTagLast));
          if (bScanEndTagLast)
          {
            s.Ensure(5);
            if ('<' != s.m_aw[s.m_dwIdx+0] || '/' != s.m_aw[s.m_dwIdx+1]
              || 'C' != s.m_aw[s.m_dwIdx+2] || 'T' != s.m_aw[s.m_dwIdx+3])
              s.SkipUnknownElements("CT");
            s.m_dwIdx += 4;
            if ('>' == s.m_aw[s.m_dwIdx])
              ++s.m_dwIdx;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }
          else
          {
            s.SkipWhitespace();
          }
        }
        if (null != item.m_CT)
          item.m_CT.TrimExcess();
        
        s.m_nTOS--;
        s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "VAR";
        s.Ensure(5);
        // VAR is optional. When it is missing, both m_VAR and m_VARSpecified keep their default
        // values.
        if ('<' == s.m_aw[s.m_dwIdx] && 'R' == s.m_aw[s.m_dwIdx+3] && 'V' == s.m_aw[s.m_dwIdx+1] && 'A' == s.m_aw[s.m_dwIdx+2] && s.bIsEndOfName(4))
        {
          s.m_dwIdx += 4;
          s.SkipAttributes();
          item.m_VAR = s.GetInt32();
          // The flag is set so that ToXml writes VAR again, even when the value read is 0.
          item.m_VARSpecified = true;
          s.Ensure(6);
          if ('<' != s.m_aw[s.m_dwIdx+0] || '/' != s.m_aw[s.m_dwIdx+1]
            || 'V' != s.m_aw[s.m_dwIdx+2] || 'A' != s.m_aw[s.m_dwIdx+3] || 'R' != s.m_aw[s.m_dwIdx+4])
            s.SkipUnknownElements("VAR");
          s.m_dwIdx += 5;
          if ('>' == s.m_aw[s.m_dwIdx])
            ++s.m_dwIdx;
          else
            s.CloseTag();
          s.SkipWhitespace();
        }
        
        s.m_nTOS--;
        s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "LINE";
        s.Ensure(6);
        // LINE, LEVEL and REQUESTOR are optional string elements read like CTM. When one is
        // missing, its field stays null.
        if ('<' == s.m_aw[s.m_dwIdx] && 'N' == s.m_aw[s.m_dwIdx+3] && 'L' == s.m_aw[s.m_dwIdx+1] && 'I' == s.m_aw[s.m_dwIdx+2] && 'E' == s.m_aw[s.m_dwIdx+4] && s.bIsEndOfName(5))
        {
          s.m_dwIdx += 5;
          s.SkipAttributes();
          item.m_LINE = s.GetString();
          s.Ensure(7);
          if ('<' != s.m_aw[s.m_dwIdx+0] || '/' != s.m_aw[s.m_dwIdx+1]
            || 'L' != s.m_aw[s.m_dwIdx+2] || 'I' != s.m_aw[s.m_dwIdx+3] || 'N' != s.m_aw[s.m_dwIdx+4] || 'E' != s.m_aw[s.m_dwIdx+5])
            s.SkipUnknownElements("LINE");
          s.m_dwIdx += 6;
          if ('>' == s.m_aw[s.m_dwIdx])
            ++s.m_dwIdx;
          else
            s.CloseTag();
          s.SkipWhitespace();
        }
        
        s.m_nTOS--;
        s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "LEVEL";
        s.Ensure(7);
        // The 7-character lookahead covers '<', the 5 characters of LEVEL and the end-of-name
        // test.
        if ('<' == s.m_aw[s.m_dwIdx] && 'V' == s.m_aw[s.m_dwIdx+3] && 'L' == s.m_aw[s.m_dwIdx+1] && 'E' == s.m_aw[s.m_dwIdx+2] && 'E' == s.m_aw[s.m_dwIdx+4] && 'L' == s.m_aw[s.m_dwIdx+5] && s.bIsEndOfName(6))
        {
          s.m_dwIdx += 6;
          s.SkipAttributes();
          item.m_LEVEL = s.GetString();
          s.Ensure(8);
          if ('<' != s.m_aw[s.m_dwIdx+0] || '/' != s.m_aw[s.m_dwIdx+1]
            || 'L' != s.m_aw[s.m_dwIdx+2] || 'E' != s.m_aw[s.m_dwIdx+3] || 'V' != s.m_aw[s.m_dwIdx+4] || 'E' != s.m_aw[s.m_dwIdx+5] || 'L' != s.m_aw[s.m_dwIdx+6])
            s.SkipUnknownElements("LEVEL");
          s.m_dwIdx += 7;
          if ('>' == s.m_aw[s.m_dwIdx])
            ++s.m_dwIdx;
          else
            s.CloseTag();
          s.SkipWhitespace();
        }
        
        s.m_nTOS--;
        s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "REQUESTOR";
        s.Ensure(11);
        // The 11-character lookahead covers '<', the 9 characters of REQUESTOR and the end-of-name
        // test.
        if ('<' == s.m_aw[s.m_dwIdx] && 'Q' == s.m_aw[s.m_dwIdx+3] && 'R' == s.m_aw[s.m_dwIdx+1] && 'E' == s.m_aw[s.m_dwIdx+2] && 'U' == s.m_aw[s.m_dwIdx+4] && 'E' == s.m_aw[s.m_dwIdx+5]
          && 'S' == s.m_aw[s.m_dwIdx+6] && 'T' == s.m_aw[s.m_dwIdx+7] && 'O' == s.m_aw[s.m_dwIdx+8] && 'R' == s.m_aw[s.m_dwIdx+9] && s.bIsEndOfName(10))
        {
          s.m_dwIdx += 10;
          s.SkipAttributes();
          item.m_REQUESTOR = s.GetString();
          s.Ensure(12);
          if ('<' != s.m_aw[s.m_dwIdx+0] || '/' != s.m_aw[s.m_dwIdx+1]
            || 'R' != s.m_aw[s.m_dwIdx+2] || 'E' != s.m_aw[s.m_dwIdx+3] || 'Q' != s.m_aw[s.m_dwIdx+4] || 'U' != s.m_aw[s.m_dwIdx+5] || 'E' != s.m_aw[s.m_dwIdx+6] || 'S' != s.m_aw[s.m_dwIdx+7] || 'T' != s.m_aw[s.m_dwIdx+8] || 'O' != s.m_aw[s.m_dwIdx+9] || 'R' != s.m_aw[s.m_dwIdx+10])
            s.SkipUnknownElements("REQUESTOR");
          s.m_dwIdx += 11;
          if ('>' == s.m_aw[s.m_dwIdx])
            ++s.m_dwIdx;
          else
            s.CloseTag();
          s.SkipWhitespace();
        }
        
        s.m_nTOS--;
        // CHANGE-REQUEST entries repeat, and each may carry any of the 16 type names in the chain
        // below.
        s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "CHANGE-REQUEST";
        while (true)
        {
          s.Ensure(16);
          if ('<' != s.m_aw[s.m_dwIdx] || 'A' != s.m_aw[s.m_dwIdx+3] || 'C' != s.m_aw[s.m_dwIdx+1] || 'H' != s.m_aw[s.m_dwIdx+2] || 'N' != s.m_aw[s.m_dwIdx+4] || 'G' != s.m_aw[s.m_dwIdx+5]
            || 'E' != s.m_aw[s.m_dwIdx+6] || '-' != s.m_aw[s.m_dwIdx+7] || 'R' != s.m_aw[s.m_dwIdx+8] || 'E' != s.m_aw[s.m_dwIdx+9] || 'Q' != s.m_aw[s.m_dwIdx+10] || 'U' != s.m_aw[s.m_dwIdx+11] || 'E' != s.m_aw[s.m_dwIdx+12] || 'S' != s.m_aw[s.m_dwIdx+13] || 'T' != s.m_aw[s.m_dwIdx+14] || !s.bIsEndOfName(15))
            break;
          s.m_dwIdx += 15;
          if (null == item.m_CHANGE_REQUEST)
            item.m_CHANGE_REQUEST = new List<DDX_REF_T>();
          // When sType matches none of the names, nothing is added to the list. The end-tag
          // handling still runs because this variable starts as true.
          bool bScanEndTagLast = true;
          string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          // MO_IF-ELEM-REF_T, MO_CONFIGURATION-VALUE_T and MO_CONTAINER-SPECIFIC-VALUE_T appear
          // only in this chain, not in those for STA, CBY, UBY and PRE_STA.
          if (sType == "DDX_REF_T")
            item.m_CHANGE_REQUEST.Add(DDX_REF_T.FromXml(s, out bScanEndTagLast));
          else if (sType == "MO_CT_T")
            item.m_CHANGE_REQUEST.Add(MO_CT_T.FromXml(s, out bScanEndTagLast));
          else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
            item.m_CHANGE_REQUEST.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTagLast));
          else if (sType == "MO_ACTION-MEMBER-T")
            item.m_CHANGE_REQUEST.Add(MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTagLast));
          else if (sType == "MO_CNT-ELEM-REF_T")
            item.m_CHANGE_REQUEST.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTagLast));
          else if (sType == "MO_IF-ELEM-REF_T")
            item.m_CHANGE_REQUEST.Add(MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTagLast));
          else if (sType == "MO_CIP-CONFIGURATION_T")
            item.m_CHANGE_REQUEST.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTagLast));
          else if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
            item.m_CHANGE_REQUEST.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTagLast));
          else if (sType == "MO_CONFIGURATION-VALUE_T")
            item.m_CHANGE_REQUEST.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTagLast));
          else if (sType == "MO_CONTAINER-SPECIFIC-VALUE_T")
            item.m_CHANGE_REQUEST.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTagLast));
          else if (sType == "MO_DATA-VARIANT-CONFIG_T")
            item.m_CHANGE_REQUEST.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTagLast));
          else if (sType == "MO_DATA-VARIANT_T")
            item.m_CHANGE_REQUEST.Add(MO_DATA_VARIANT_T.FromXml(s, out bScanEndTagLast));
          else if (sType == "MO_CRITERION-VALUE_T")
            item.m_CHANGE_REQUEST.Add(MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTagLast));
          else if (sType == "MO_ENUM-TYPE-REF_T")
            item.m_CHANGE_REQUEST.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTagLast));
          else if (sType == "CONNECTION-POINT-REF_T")
            item.m_CHANGE_REQUEST.Add(CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTagLast));
          else if (sType == "RASTER-SETUP_T")
            item.m_CHANGE_REQUEST.Add(RASTER_SETUP_T.FromXml(s, out bScanEndTagLast));
          if (bScanEndTagLast)
          {
            // Seventeen characters are requested: </CHANGE-REQUEST is 16, plus the one tested
            // after it.
            s.Ensure(17);
            if ('<' != s.m_aw[s.m_dwIdx+0] || '/' != s.m_aw[s.m_dwIdx+1] || 'C' != s.m_aw[s.m_dwIdx+2] || 'H' != s.m_aw[s.m_dwIdx+3] || 'A' != s.m_aw[s.m_dwIdx+4] || 'N' != s.m_aw[s.m_dwIdx+5] || 'G' != s.m_aw[s.m_dwIdx+6] || 'E' != s.m_aw[s.m_dwIdx+7]
              || '-' != s.m_aw[s.m_dwIdx+8] || 'R' != s.m_aw[s.m_dwIdx+9] || 'E' != s.m_aw[s.m_dwIdx+10] || 'Q' != s.m_aw[s.m_dwIdx+11] || 'U' != s.m_aw[s.m_dwIdx+12] || 'E' != s.m_aw[s.m_dwIdx+13] || 'S' != s.m_aw[s.m_dwIdx+14] || 'T' != s.m_aw[s.m_dwIdx+15])
              s.SkipUnknownElements("CHANGE-REQUEST");
            s.m_dwIdx += 16;
            if ('>' == s.m_aw[s.m_dwIdx])
              ++s.m_dwIdx;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }
          else
          {
            s.SkipWhitespace();
          }
        }
        // As with the other repeated children, the list stays null when no entry was read.
        if (null != item.m_CHANGE_REQUEST)
          item.m_CHANGE_REQUEST.TrimExcess();
        
        // Pops the last child name, which returns m_nTOS to the value it had on entry.
        s.m_nTOS--;
      }
        
      // Elements after CHANGE-REQUEST are not consumed here, nor is an optional element that
      // appears after its slot has passed. The position is left on such an element for the
      // caller's end-tag check.
      return item;
    }
    
  } // class
} // namespace
