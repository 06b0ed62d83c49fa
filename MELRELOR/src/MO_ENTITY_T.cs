/*
 * Writes one MO_ENTITY_T record as XML and reads it back. ToXml first writes the attributes held
 * in the inherited fields (DDID, DDVID, UUID, ID). It then writes the child elements in a fixed
 * order: SHORT-NAME, LONG-NAME, DESC, STA, VER, REV, CBY, CTM, UBY, UTM, PRE_STA, REM, ASAM-SDGS,
 * CT. FromXml reads the same layout from an XmlScanner in that same order. It matches names by
 * comparing the scanner's buffer directly through unsafe pointer reads, and it hands each nested
 * element to that element type's own FromXml. Both methods share the writer or scanner position
 * with their children, so each child must leave it exactly where the parent continues.
 */
using System;
using System.Collections.Generic;
using XmlHelper;
using MELRELOR;

namespace MELRELOR {
/// <summary>
/// Adds the STA, VER, REV, CBY, CTM, UBY, UTM, PRE_STA, REM, ASAM_SDGS and CT members to
/// MO_SIMPLE_ENTITY_T. Each member is a plain field behind a get/set property with no checks.
/// </summary>
public class MO_ENTITY_T: MO_SIMPLE_ENTITY_T {
  /// <summary>
  /// FromXml throws ElementNotOptional when STA is absent. Its runtime type may be DDX_REF_T or any
  /// other type that GetXmlType selects from TypeArrays.aTypesDDX_REF_T.
  /// </summary>
  protected DDX_REF_T m_STA;

  /// <summary>
  /// ToXml always writes VER, even at its default of 0, and FromXml throws if the element is
  /// missing.
  /// </summary>
  protected int m_VER;

  /// <summary>
  /// Same rules as VER: always written, and required on read.
  /// </summary>
  protected int m_REV;

  protected DDX_REF_T m_CBY;

  /// <summary>
  /// Held as raw text. It is XML-encoded on write and taken as read, with no parsing or format
  /// check. Null means the element is omitted.
  /// </summary>
  protected String m_CTM;

  protected DDX_REF_T m_UBY;

  protected String m_UTM;

  protected DDX_REF_T m_PRE_STA;

  /// <summary>
  /// Stays null when no REM element is read. A list that is present but empty writes nothing.
  /// </summary>
  protected List<DDX_ML_STRING_T> m_REM;

  protected ASAM_SDGS m_ASAM_SDGS;

  /// <summary>
  /// Repeated child entries. Null entries inside the list are skipped on write.
  /// </summary>
  protected List<MO_CT_T> m_CT;

  /// <summary>
  /// Each property stores and returns its field directly. Setting an optional member to null makes
  /// ToXml leave its element out.
  /// </summary>
  public DDX_REF_T STA {get{return m_STA;} set{m_STA=value;}}

  public int VER {get{return m_VER;} set{m_VER=value;}}

  public int REV {get{return m_REV;} set{m_REV=value;}}

  public DDX_REF_T CBY {get{return m_CBY;} set{m_CBY=value;}}

  public String CTM {get{return m_CTM;} set{m_CTM=value;}}

  public DDX_REF_T UBY {get{return m_UBY;} set{m_UBY=value;}}

  public String UTM {get{return m_UTM;} set{m_UTM=value;}}

  public DDX_REF_T PRE_STA {get{return m_PRE_STA;} set{m_PRE_STA=value;}}

  public List<DDX_ML_STRING_T> REM {get{return m_REM;} set{m_REM=value;}}

  public ASAM_SDGS ASAM_SDGS {get{return m_ASAM_SDGS;} set{m_ASAM_SDGS=value;}}

  public List<MO_CT_T> CT {get{return m_CT;} set{m_CT=value;}}

  /// <summary>
  /// Writes the start tag with attributes, then every present child, then the end tag. sType is the
  /// type name the caller expects; when it is not MO_ENTITY_T, an xsi:type attribute records the
  /// actual type so a reader can pick the right class.
  /// </summary>
  internal override void ToXml(XmlStreamWriter sbXml, string sTag, string sType){
    // Space requested for the start tag, based on the tag and the UUID and ID lengths. For
    // example, with tag "MO", a null UUID and a four-character ID: 5+2+8+30+9+30+8+0+6+32+11+12 =
    // 153.
    int nByteReserve = 5 + sTag.Length
                     + 8 + 30
                     + 9 + 30
                     + 8 + (m_UUID != null ? m_UUID.Length * 8 : 0)
                     + 6 + (m_ID != null ? m_ID.Length * 8 : 0)
                     + 11 + 12;

    // InternalAppend is used after this without further Ensure calls, so this reservation must
    // cover everything appended up to the end of the start tag.
    sbXml.Ensure((uint)nByteReserve);

    sbXml.InternalAppend('<');
    sbXml.InternalAppend(sTag);
    // The string comparison is by value. Passing "MO_ENTITY_T" as sType suppresses the xsi:type
    // attribute.
    if (sType != "MO_ENTITY_T")
      sbXml.InternalAppend(" xsi:type=\"MO_ENTITY_T\"");
    // DDID and DDVID are written only when their Specified flags are set, so a value of zero can
    // still be emitted deliberately.
    if (m_DDIDSpecified){
      sbXml.InternalAppend(" DDID=\"");
      sbXml.InternalAppend(m_DDID);
      sbXml.InternalAppend('\"');
    }
    if (m_DDVIDSpecified){
      sbXml.InternalAppend(" DDVID=\"");
      sbXml.InternalAppend(m_DDVID);
      sbXml.InternalAppend('\"');
    }
    // UUID is optional and is left out when null. ID below is written whatever its value.
    if (m_UUID != null){
      sbXml.InternalAppend(" UUID=\"");
      // EncodeAppend is used for the string attributes, while the numeric DDID and DDVID go
      // through InternalAppend unencoded.
      sbXml.EncodeAppend(m_UUID);
      sbXml.InternalAppend('\"');
    }
    sbXml.InternalAppend(" ID=\"");
    sbXml.EncodeAppend(m_ID);
    sbXml.InternalAppend('\"');
    // Closes the start tag and ends the line. Every child element follows on its own lines.
    sbXml.InternalAppend('>','\r','\n');

    // Child order here must match the order FromXml checks, because the reader looks for each
    // element only at its expected position.
    if (m_SHORT_NAME != null)
      m_SHORT_NAME.ToXml(sbXml,"SHORT-NAME");
    if (m_LONG_NAME != null){
      // Null list entries are skipped rather than written as empty elements.
      foreach(LONG_NAME obj in m_LONG_NAME){
        if (obj != null)
          obj.ToXml(sbXml,"LONG-NAME");
      }
    }

    if (m_DESC != null){
      foreach(DESC obj in m_DESC){
        if (obj != null)
          obj.ToXml(sbXml,"DESC");
      }
    }

    // The reference is written with declared type DDX_REF_T, so a subclass instance gets its own
    // xsi:type from its ToXml.
    if (m_STA != null)
      m_STA.ToXml(sbXml,"STA","DDX_REF_T");

    // Append is used from here on instead of InternalAppend, so these writes do not rely on the
    // earlier reservation.
    sbXml.Append("<VER>");
    // Integers are appended as numbers, with no encoding needed.
    sbXml.Append(m_VER);
    sbXml.Append("</VER>\r\n");

    sbXml.Append("<REV>");
    sbXml.Append(m_REV);
    sbXml.Append("</REV>\r\n");

    if (m_CBY != null)
      m_CBY.ToXml(sbXml,"CBY","DDX_REF_T");

    // The time text is encoded, so characters that are special in XML are escaped.
    if (m_CTM != null){
      sbXml.Append("<CTM>");
      sbXml.EncodeAppend(m_CTM);
      sbXml.Append("</CTM>\r\n");
    }

    if (m_UBY != null)
      m_UBY.ToXml(sbXml,"UBY","DDX_REF_T");

    if (m_UTM != null){
      sbXml.Append("<UTM>");
      sbXml.EncodeAppend(m_UTM);
      sbXml.Append("</UTM>\r\n");
    }

    // Note the element name uses an underscore, PRE_STA, which FromXml also expects.
    if (m_PRE_STA != null)
      m_PRE_STA.ToXml(sbXml,"PRE_STA","DDX_REF_T");

    if (m_REM != null){
      foreach(DDX_ML_STRING_T obj in m_REM){
        if (obj != null)
          obj.ToXml(sbXml,"REM");
      }
    }

    // ASAM-SDGS is written at most once. It comes after the REM list and before the CT list.
    if (m_ASAM_SDGS != null)
      m_ASAM_SDGS.ToXml(sbXml,"ASAM-SDGS");

    if (m_CT != null){
      foreach(MO_CT_T obj in m_CT){
        if (obj != null)
          obj.ToXml(sbXml,"CT","MO_CT_T");
      }
    }

    // The end tag needs 5 characters plus the tag: "</", ">", CR and LF. For "MO" that is 7.
    sbXml.Ensure((uint)(5 + sTag.Length));
    sbXml.InternalAppend('<','/');
    sbXml.InternalAppend(sTag);
    sbXml.InternalAppend('>','\r','\n');
  }

  /// <summary>
  /// Parses an MO_ENTITY_T whose start tag name the caller has already consumed. bScanEndTag tells
  /// the caller whether a separate closing tag still follows; the caller must then consume it. This
  /// hides the base class FromXml.
  /// </summary>
  internal new static unsafe MO_ENTITY_T FromXml(XmlScanner s, out Boolean bScanEndTag) {
    
    MO_ENTITY_T result = new MO_ENTITY_T();
    
    // One flag per known attribute, so a repeated attribute is reported instead of silently
    // overwriting the earlier value.
    Boolean bSeen_DDID = false;
    Boolean bSeen_DDVID = false;
    Boolean bSeen_UUID = false;
    Boolean bSeen_ID = false;
    
    // Attributes may appear in any order. Each pass tests the current position against each known
    // attribute and advances past whichever one matches.
    while (true){
      s.SkipWhitespace();
      // Ensure is called before reading ahead, because the tests below read up to six positions
      // past m_dwIdx.
      s.Ensure(6);
      // m_sCurAttr is set before each test so that an exception thrown while reading the value
      // names the attribute concerned.
      s.m_sCurAttr = "DDID";
      // Reads the buffer as 16-bit units at byte offset m_dwIdx<<1. The first unit is compared
      // alone as a quick reject. The rest are read as 32-bit pairs, each pair has its expected
      // constant subtracted, and the results are OR-ed together; the total is zero only when every
      // pair matches exactly.
      if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x44 && ((int)(*(UInt32*)((byte*)s.m_aw + (s.m_dwIdx << 1)) - 0x00440044 | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0002) << 1)) - 0x00440049) | *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0004) << 1)) - 0x003d) == 0) {
        // Skips the matched name and its trailing separator, leaving the scanner at the value for
        // GetAttrUInt64.
        s.m_dwIdx += 5;
        if (bSeen_DDID == true)
          throw new XmlScanException(Error.AttributeAlreadyDefined,s.m_sCurAttr);
        // Numeric attribute. The Specified flag is set as well, so ToXml writes it back.
        result.DDID = s.GetAttrUInt64();
        result.DDIDSpecified = true;
        bSeen_DDID = true;
      }else{
        s.m_sCurAttr = "DDVID";
        // Same subtract-and-OR test, here over three 32-bit reads covering six positions, with a
        // 6-position advance on a match.
        if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x44 && (*(UInt32*)((byte*)s.m_aw + (s.m_dwIdx << 1)) - 0x00440044 | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0002) << 1)) - 0x00490056 | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0004) << 1)) - 0x003d0044) == 0) {
          s.m_dwIdx += 6;
          if (bSeen_DDVID == true)
            throw new XmlScanException(Error.AttributeAlreadyDefined,s.m_sCurAttr);
          result.DDVID = s.GetAttrUInt64();
          result.DDVIDSpecified = true;
          bSeen_DDVID = true;
        }else{
          s.m_sCurAttr = "UUID";
          if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x55 && ((int)(*(UInt32*)((byte*)s.m_aw + (s.m_dwIdx << 1)) - 0x00550055 | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0002) << 1)) - 0x00440049) | *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0004) << 1)) - 0x003d) == 0) {
            s.m_dwIdx += 5;
            if (bSeen_UUID == true)
              throw new XmlScanException(Error.AttributeAlreadyDefined,s.m_sCurAttr);
            // UUID and ID are read as strings, with no numeric parsing.
            result.UUID = s.GetAttrString();
            bSeen_UUID = true;
          }else{
            s.m_sCurAttr = "ID";
            // The shortest attribute name is matched with two plain equality tests instead of the
            // subtract-and-OR form.
            if (*(UInt32*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x00440049 && *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0002) << 1)) == 0x003d) {
              s.m_dwIdx += 3;
              if (bSeen_ID == true)
                throw new XmlScanException(Error.AttributeAlreadyDefined,s.m_sCurAttr);
              result.ID = s.GetAttrString();
              bSeen_ID = true;
            }else{
              // Stops the loop at either of the two end-of-start-tag patterns. Position m_dwIdx is
              // left on the pattern for the code below to consume.
              if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3e || *(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x2f && *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0001) << 1)) == 0x3e)
                break;
              // Any attribute not recognized here is skipped, so unknown attributes are tolerated.
              s.SkipAttribute();
            }
          }
        }
      }
    }
    // Cleared so later errors are not attributed to an attribute.
    s.m_sCurAttr = null;
    // ID is the only mandatory attribute. DDID, DDVID and UUID may be absent.
    if (bSeen_ID == false)
      throw new XmlScanException(Error.MissingAttributeInClass, "MO_ENTITY_T");
    bScanEndTag = true;
    // With the single-unit ending, the start tag simply ends and children follow. Otherwise
    // bCloseTag consumes the two-unit form and reports whether content still follows.
    if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3e)
      s.m_dwIdx += 1;
    else
      bScanEndTag = s.bCloseTag();
    s.SkipWhitespace();

    // When no content follows, all child elements are skipped, including the required ones, and
    // the result has attributes only.
    if (bScanEndTag){
      // Pushes the expected element name onto the scanner's tag stack. It is popped after this
      // element is handled.
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
      // Ensure(12) covers the opening character plus the ten-character name and the one-position
      // lookahead that bIsEndOfName needs.
      s.Ensure(12);
      // bIsEndOfName(11) rejects names that only begin with the expected name, so a longer element
      // name cannot be mistaken for SHORT-NAME.
      if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3c && *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0001) << 1)) == 0x53 && (*(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0001) << 1)) - 0x00480053 | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0003) << 1)) - 0x0052004f | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0005) << 1)) - 0x002d0054 | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0007) << 1)) - 0x0041004e | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0009) << 1)) - 0x0045004d) == 0 && s.bIsEndOfName(11)) {
        s.m_dwIdx += 11;
        Boolean bScanEndTag0;
        // The child parser reads the child's attributes and content and reports whether its
        // closing tag is still pending.
        result.SHORT_NAME = SHORT_NAME.FromXml(s,out bScanEndTag0);
        if (bScanEndTag0){
          s.Ensure(13);
          // If the closing tag is not at the current position, SkipUnknownElements passes over
          // unrecognized nested content until it is found.
          if ((*(UInt32*)((byte*)s.m_aw + (s.m_dwIdx << 1)) - 0x002f003c | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0002) << 1)) - 0x00480053 | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0004) << 1)) - 0x0052004f | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0006) << 1)) - 0x002d0054 | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0008) << 1)) - 0x0041004e | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x000a) << 1)) - 0x0045004d) != 0)
            s.SkipUnknownElements("SHORT-NAME");
          // Advances past "</" plus the name: 2 + 10 = 12 positions.
          s.m_dwIdx += 12;
          if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3e)
            s.m_dwIdx += 1;
          else
            s.CloseTag();
          s.SkipWhitespace();
        }else{
          s.SkipWhitespace();
        }
      }else{
        // SHORT-NAME is required whenever the element has content.
        throw new XmlScanException(Error.ElementNotOptional, "SHORT-NAME");
      }

      // Popping and pushing again reuses the same stack slot for the next expected element.
      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
      // Repeated element: the loop collects every consecutive LONG-NAME and stops at the first
      // non-matching element, which is then tried as the next member.
      while (true) {
        s.Ensure(11);
        if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3c && *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0001) << 1)) == 0x4c && ((int)(*(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0001) << 1)) - 0x004f004c | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0003) << 1)) - 0x0047004e | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0005) << 1)) - 0x004e002d | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0007) << 1)) - 0x004d0041) | *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0009) << 1)) - 0x0045) == 0 && s.bIsEndOfName(10)) {
          s.m_dwIdx += 10;
          // The list is created only when a first entry is found, so an absent element leaves the
          // property null.
          if (result.LONG_NAME == null)
            result.LONG_NAME = new List<LONG_NAME>();
          Boolean bScanEndTag0;
          // The type name is qualified with the namespace because the property LONG_NAME has the
          // same name as the type.
          result.LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s,out bScanEndTag0));
          if (bScanEndTag0){
            s.Ensure(12);
            if (((int)(*(UInt32*)((byte*)s.m_aw + (s.m_dwIdx << 1)) - 0x002f003c | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0002) << 1)) - 0x004f004c | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0004) << 1)) - 0x0047004e | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0006) << 1)) - 0x004e002d | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0008) << 1)) - 0x004d0041) | *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x000a) << 1)) - 0x0045) != 0)
              s.SkipUnknownElements("LONG-NAME");
            // Skips "</" plus the nine-character name, 11 positions in all.
            s.m_dwIdx += 11;
            if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3e)
              s.m_dwIdx += 1;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }else{
            s.SkipWhitespace();
          }
        }else{
          break;
        }
      }
      // TrimExcess drops spare list capacity once the count is final.
      if (result.LONG_NAME != null)
        result.LONG_NAME.TrimExcess();

      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "DESC";
      while (true) {
        s.Ensure(6);
        // Five positions are checked: the opening character and the four-character name, then
        // bIsEndOfName(5).
        if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3c && *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0001) << 1)) == 0x44 && (*(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0001) << 1)) - 0x00450044 | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0003) << 1)) - 0x00430053) == 0 && s.bIsEndOfName(5)) {
          s.m_dwIdx += 5;
          if (result.DESC == null)
            result.DESC = new List<DESC>();
          Boolean bScanEndTag0;
          // Qualified for the same reason as LONG_NAME, since the property DESC hides the type
          // name.
          result.DESC.Add(MELRELOR.DESC.FromXml(s,out bScanEndTag0));
          if (bScanEndTag0){
            s.Ensure(7);
            if ((*(UInt32*)((byte*)s.m_aw + (s.m_dwIdx << 1)) - 0x002f003c | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0002) << 1)) - 0x00450044 | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0004) << 1)) - 0x00430053) != 0)
              s.SkipUnknownElements("DESC");
            s.m_dwIdx += 6;
            if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3e)
              s.m_dwIdx += 1;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }else{
            s.SkipWhitespace();
          }
        }else{
          break;
        }
      }
      if (result.DESC != null)
        result.DESC.TrimExcess();

      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "STA";
      s.Ensure(5);
      // A single-character check plus one 32-bit and one 16-bit comparison cover the three-letter
      // name.
      if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3c && *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0001) << 1)) == 0x53 && ((int)(*(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0001) << 1)) - 0x00540053) | *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0003) << 1)) - 0x0041) == 0 && s.bIsEndOfName(4)) {
        s.m_dwIdx += 4;
        // Initialized to true so that, if GetXmlType returns a name no branch handles, STA stays
        // null and the closing tag is still consumed below.
        Boolean bScanEndTag0 = true;
        // GetXmlType chooses the concrete type, taking DDX_REF_T as the default, from the allowed
        // list in TypeArrays.aTypesDDX_REF_T. The chain below then calls the matching FromXml;
        // these strings must match that list exactly.
        String sWhich = s.GetXmlType("DDX_REF_T",TypeArrays.aTypesDDX_REF_T);
        if (sWhich == "DDX_REF_T")
          result.STA = DDX_REF_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_CT_T")
          result.STA = MO_CT_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
          result.STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_ACTION-MEMBER-T")
          result.STA = MO_ACTION_MEMBER_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_CNT-ELEM-REF_T")
          result.STA = MO_CNT_ELEM_REF_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_CIP-CONFIGURATION_T")
          result.STA = MO_CIP_CONFIGURATION_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_CONFIGURATION-BASE-VALUE_T")
          result.STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_DATA-VARIANT-CONFIG_T")
          result.STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_DATA-VARIANT_T")
          result.STA = MO_DATA_VARIANT_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_CRITERION-VALUE_T")
          result.STA = MO_CRITERION_VALUE_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_ENUM-TYPE-REF_T")
          result.STA = MO_ENUM_TYPE_REF_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "CONNECTION-POINT-REF_T")
          result.STA = CONNECTION_POINT_REF_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "RASTER-SETUP_T")
          result.STA = RASTER_SETUP_T.FromXml(s,out bScanEndTag0);
        // Same closing-tag handling as for other children: verify, skip unknown content if needed,
        // then advance 2 + 3 = 5 positions.
        if (bScanEndTag0){
          s.Ensure(6);
          if (((int)(*(UInt32*)((byte*)s.m_aw + (s.m_dwIdx << 1)) - 0x002f003c | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0002) << 1)) - 0x00540053) | *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0004) << 1)) - 0x0041) != 0)
            s.SkipUnknownElements("STA");
          s.m_dwIdx += 5;
          if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3e)
            s.m_dwIdx += 1;
          else
            s.CloseTag();
          s.SkipWhitespace();
        }else{
          s.SkipWhitespace();
        }
      }else{
        // Unlike CBY, UBY and PRE_STA, STA is required.
        throw new XmlScanException(Error.ElementNotOptional, "STA");
      }

      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "VER";
      s.Ensure(5);
      if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3c && *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0001) << 1)) == 0x56 && ((int)(*(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0001) << 1)) - 0x00450056) | *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0003) << 1)) - 0x0052) == 0 && s.bIsEndOfName(4)) {
        s.m_dwIdx += 4;
        // Attributes on VER are ignored; only the integer text content is read.
        s.SkipAttributes();
        // GetInt32 parses the element text. A malformed or out-of-range value is left to that
        // method to reject.
        result.VER = s.GetInt32();
        // Simple-content elements always expect an explicit closing tag, so there is no
        // bScanEndTag check here.
        s.Ensure(6);
        if (((int)(*(UInt32*)((byte*)s.m_aw + (s.m_dwIdx << 1)) - 0x002f003c | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0002) << 1)) - 0x00450056) | *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0004) << 1)) - 0x0052) != 0)
          s.SkipUnknownElements("VER");
        s.m_dwIdx += 5;
        if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3e)
          s.m_dwIdx += 1;
        else
          s.CloseTag();
        s.SkipWhitespace();
      }else{
        throw new XmlScanException(Error.ElementNotOptional, "VER");
      }

      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "REV";
      s.Ensure(5);
      if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3c && *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0001) << 1)) == 0x52 && ((int)(*(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0001) << 1)) - 0x00450052) | *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0003) << 1)) - 0x0056) == 0 && s.bIsEndOfName(4)) {
        s.m_dwIdx += 4;
        s.SkipAttributes();
        // Same handling as VER: attributes skipped, integer content read, and the element
        // required.
        result.REV = s.GetInt32();
        s.Ensure(6);
        if (((int)(*(UInt32*)((byte*)s.m_aw + (s.m_dwIdx << 1)) - 0x002f003c | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0002) << 1)) - 0x00450052) | *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0004) << 1)) - 0x0056) != 0)
          s.SkipUnknownElements("REV");
        s.m_dwIdx += 5;
        if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3e)
          s.m_dwIdx += 1;
        else
          s.CloseTag();
        s.SkipWhitespace();
      }else{
        throw new XmlScanException(Error.ElementNotOptional, "REV");
      }

      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "CBY";
      s.Ensure(5);
      // CBY is optional. If the next element is not CBY, the scanner stays put and the next test
      // runs at the same position.
      if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3c && *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0001) << 1)) == 0x43 && ((int)(*(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0001) << 1)) - 0x00420043) | *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0003) << 1)) - 0x0059) == 0 && s.bIsEndOfName(4)) {
        s.m_dwIdx += 4;
        Boolean bScanEndTag0 = true;
        // Uses the same type dispatch as STA, so any change to the allowed types must be mirrored
        // in all four reference blocks.
        String sWhich = s.GetXmlType("DDX_REF_T",TypeArrays.aTypesDDX_REF_T);
        if (sWhich == "DDX_REF_T")
          result.CBY = DDX_REF_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_CT_T")
          result.CBY = MO_CT_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
          result.CBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_ACTION-MEMBER-T")
          result.CBY = MO_ACTION_MEMBER_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_CNT-ELEM-REF_T")
          result.CBY = MO_CNT_ELEM_REF_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_CIP-CONFIGURATION_T")
          result.CBY = MO_CIP_CONFIGURATION_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_CONFIGURATION-BASE-VALUE_T")
          result.CBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_DATA-VARIANT-CONFIG_T")
          result.CBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_DATA-VARIANT_T")
          result.CBY = MO_DATA_VARIANT_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_CRITERION-VALUE_T")
          result.CBY = MO_CRITERION_VALUE_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_ENUM-TYPE-REF_T")
          result.CBY = MO_ENUM_TYPE_REF_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "CONNECTION-POINT-REF_T")
          result.CBY = CONNECTION_POINT_REF_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "RASTER-SETUP_T")
          result.CBY = RASTER_SETUP_T.FromXml(s,out bScanEndTag0);
        // Runs only when the chosen child parser left its closing tag unread.
        if (bScanEndTag0){
          s.Ensure(6);
          if (((int)(*(UInt32*)((byte*)s.m_aw + (s.m_dwIdx << 1)) - 0x002f003c | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0002) << 1)) - 0x00420043) | *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0004) << 1)) - 0x0059) != 0)
            s.SkipUnknownElements("CBY");
          s.m_dwIdx += 5;
          if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3e)
            s.m_dwIdx += 1;
          else
            s.CloseTag();
          s.SkipWhitespace();
        }else{
          s.SkipWhitespace();
        }
      }

      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "CTM";
      s.Ensure(5);
      // Optional text element. When it is absent, CTM stays null and ToXml omits it.
      if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3c && *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0001) << 1)) == 0x43 && ((int)(*(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0001) << 1)) - 0x00540043) | *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0003) << 1)) - 0x004d) == 0 && s.bIsEndOfName(4)) {
        s.m_dwIdx += 4;
        s.SkipAttributes();
        // GetString reads the element's text content.
        result.CTM = s.GetString();
        s.Ensure(6);
        if (((int)(*(UInt32*)((byte*)s.m_aw + (s.m_dwIdx << 1)) - 0x002f003c | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0002) << 1)) - 0x00540043) | *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0004) << 1)) - 0x004d) != 0)
          s.SkipUnknownElements("CTM");
        s.m_dwIdx += 5;
        if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3e)
          s.m_dwIdx += 1;
        else
          s.CloseTag();
        s.SkipWhitespace();
      }

      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "UBY";
      s.Ensure(5);
      // UBY is optional and parsed exactly like CBY.
      if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3c && *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0001) << 1)) == 0x55 && ((int)(*(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0001) << 1)) - 0x00420055) | *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0003) << 1)) - 0x0059) == 0 && s.bIsEndOfName(4)) {
        s.m_dwIdx += 4;
        Boolean bScanEndTag0 = true;
        String sWhich = s.GetXmlType("DDX_REF_T",TypeArrays.aTypesDDX_REF_T);
        if (sWhich == "DDX_REF_T")
          result.UBY = DDX_REF_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_CT_T")
          result.UBY = MO_CT_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
          result.UBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_ACTION-MEMBER-T")
          result.UBY = MO_ACTION_MEMBER_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_CNT-ELEM-REF_T")
          result.UBY = MO_CNT_ELEM_REF_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_CIP-CONFIGURATION_T")
          result.UBY = MO_CIP_CONFIGURATION_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_CONFIGURATION-BASE-VALUE_T")
          result.UBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_DATA-VARIANT-CONFIG_T")
          result.UBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_DATA-VARIANT_T")
          result.UBY = MO_DATA_VARIANT_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_CRITERION-VALUE_T")
          result.UBY = MO_CRITERION_VALUE_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_ENUM-TYPE-REF_T")
          result.UBY = MO_ENUM_TYPE_REF_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "CONNECTION-POINT-REF_T")
          result.UBY = CONNECTION_POINT_REF_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "RASTER-SETUP_T")
          result.UBY = RASTER_SETUP_T.FromXml(s,out bScanEndTag0);
        // Advances 2 + 3 = 5 positions past the closing tag name once it is verified.
        if (bScanEndTag0){
          s.Ensure(6);
          if (((int)(*(UInt32*)((byte*)s.m_aw + (s.m_dwIdx << 1)) - 0x002f003c | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0002) << 1)) - 0x00420055) | *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0004) << 1)) - 0x0059) != 0)
            s.SkipUnknownElements("UBY");
          s.m_dwIdx += 5;
          if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3e)
            s.m_dwIdx += 1;
          else
            s.CloseTag();
          s.SkipWhitespace();
        }else{
          s.SkipWhitespace();
        }
      }

      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "UTM";
      s.Ensure(5);
      // Optional text element read with GetString, just as CTM is.
      if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3c && *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0001) << 1)) == 0x55 && ((int)(*(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0001) << 1)) - 0x00540055) | *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0003) << 1)) - 0x004d) == 0 && s.bIsEndOfName(4)) {
        s.m_dwIdx += 4;
        s.SkipAttributes();
        result.UTM = s.GetString();
        s.Ensure(6);
        if (((int)(*(UInt32*)((byte*)s.m_aw + (s.m_dwIdx << 1)) - 0x002f003c | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0002) << 1)) - 0x00540055) | *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0004) << 1)) - 0x004d) != 0)
          s.SkipUnknownElements("UTM");
        s.m_dwIdx += 5;
        if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3e)
          s.m_dwIdx += 1;
        else
          s.CloseTag();
        s.SkipWhitespace();
      }

      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "PRE_STA";
      s.Ensure(9);
      // The seven-character name is matched with three 32-bit reads and one 16-bit read after the
      // opening character, with bIsEndOfName(8) guarding against longer names.
      if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3c && *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0001) << 1)) == 0x50 && ((int)(*(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0001) << 1)) - 0x00520050 | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0003) << 1)) - 0x005f0045 | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0005) << 1)) - 0x00540053) | *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0007) << 1)) - 0x0041) == 0 && s.bIsEndOfName(8)) {
        s.m_dwIdx += 8;
        Boolean bScanEndTag0 = true;
        String sWhich = s.GetXmlType("DDX_REF_T",TypeArrays.aTypesDDX_REF_T);
        if (sWhich == "DDX_REF_T")
          result.PRE_STA = DDX_REF_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_CT_T")
          result.PRE_STA = MO_CT_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
          result.PRE_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_ACTION-MEMBER-T")
          result.PRE_STA = MO_ACTION_MEMBER_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_CNT-ELEM-REF_T")
          result.PRE_STA = MO_CNT_ELEM_REF_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_CIP-CONFIGURATION_T")
          result.PRE_STA = MO_CIP_CONFIGURATION_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_CONFIGURATION-BASE-VALUE_T")
          result.PRE_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_DATA-VARIANT-CONFIG_T")
          result.PRE_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_DATA-VARIANT_T")
          result.PRE_STA = MO_DATA_VARIANT_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_CRITERION-VALUE_T")
          result.PRE_STA = MO_CRITERION_VALUE_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "MO_ENUM-TYPE-REF_T")
          result.PRE_STA = MO_ENUM_TYPE_REF_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "CONNECTION-POINT-REF_T")
          result.PRE_STA = CONNECTION_POINT_REF_T.FromXml(s,out bScanEndTag0);
        else if (sWhich == "RASTER-SETUP_T")
          result.PRE_STA = RASTER_SETUP_T.FromXml(s,out bScanEndTag0);
        if (bScanEndTag0){
          // Ten positions are needed: "</" plus seven name characters is nine, plus one to inspect
          // the following character.
          s.Ensure(10);
          if (((int)(*(UInt32*)((byte*)s.m_aw + (s.m_dwIdx << 1)) - 0x002f003c | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0002) << 1)) - 0x00520050 | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0004) << 1)) - 0x005f0045 | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0006) << 1)) - 0x00540053) | *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0008) << 1)) - 0x0041) != 0)
            s.SkipUnknownElements("PRE_STA");
          // Skips "</" and the seven-character name, nine positions in all.
          s.m_dwIdx += 9;
          if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3e)
            s.m_dwIdx += 1;
          else
            s.CloseTag();
          s.SkipWhitespace();
        }else{
          s.SkipWhitespace();
        }
      }

      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "REM";
      // Collects consecutive REM elements. Each entry is parsed by DDX_ML_STRING_T.FromXml.
      while (true) {
        s.Ensure(5);
        if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3c && *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0001) << 1)) == 0x52 && ((int)(*(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0001) << 1)) - 0x00450052) | *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0003) << 1)) - 0x004d) == 0 && s.bIsEndOfName(4)) {
          s.m_dwIdx += 4;
          if (result.REM == null)
            result.REM = new List<DDX_ML_STRING_T>();
          Boolean bScanEndTag0;
          result.REM.Add(DDX_ML_STRING_T.FromXml(s,out bScanEndTag0));
          if (bScanEndTag0){
            s.Ensure(6);
            if (((int)(*(UInt32*)((byte*)s.m_aw + (s.m_dwIdx << 1)) - 0x002f003c | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0002) << 1)) - 0x00450052) | *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0004) << 1)) - 0x004d) != 0)
              s.SkipUnknownElements("REM");
            s.m_dwIdx += 5;
            if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3e)
              s.m_dwIdx += 1;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }else{
            s.SkipWhitespace();
          }
        }else{
          break;
        }
      }
      // Left null when there are no REM entries, matching how ToXml treats null.
      if (result.REM != null)
        result.REM.TrimExcess();

      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
      s.Ensure(11);
      // Optional single element. The ten-character name is matched with four 32-bit reads and one
      // 16-bit read.
      if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3c && *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0001) << 1)) == 0x41 && ((int)(*(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0001) << 1)) - 0x00530041 | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0003) << 1)) - 0x004d0041 | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0005) << 1)) - 0x0053002d | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0007) << 1)) - 0x00470044) | *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0009) << 1)) - 0x0053) == 0 && s.bIsEndOfName(10)) {
        s.m_dwIdx += 10;
        Boolean bScanEndTag0;
        result.ASAM_SDGS = ASAM_SDGS.FromXml(s,out bScanEndTag0);
        if (bScanEndTag0){
          s.Ensure(12);
          if (((int)(*(UInt32*)((byte*)s.m_aw + (s.m_dwIdx << 1)) - 0x002f003c | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0002) << 1)) - 0x00530041 | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0004) << 1)) - 0x004d0041 | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0006) << 1)) - 0x0053002d | *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0008) << 1)) - 0x00470044) | *(UInt16*)((byte*)s.m_aw + ((s.m_dwIdx + 0x000a) << 1)) - 0x0053) != 0)
            s.SkipUnknownElements("ASAM-SDGS");
          // Skips "</" and the nine-character name, 11 positions.
          s.m_dwIdx += 11;
          if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3e)
            s.m_dwIdx += 1;
          else
            s.CloseTag();
          s.SkipWhitespace();
        }else{
          s.SkipWhitespace();
        }
      }

      s.m_nTOS--;
      s.m_nTOS++;
      s.m_asTagStack[s.m_nTOS] = "CT";
      // CT entries come last. The loop ends at the first non-matching element, which leaves the
      // parent's closing tag for the caller.
      while (true) {
        s.Ensure(4);
        // The two-character name fits in a single 32-bit comparison.
        if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3c && *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0001) << 1)) == 0x00540043 && s.bIsEndOfName(3)) {
          s.m_dwIdx += 3;
          if (result.CT == null)
            result.CT = new List<MO_CT_T>();
          Boolean bScanEndTag0;
          result.CT.Add(MO_CT_T.FromXml(s,out bScanEndTag0));
          if (bScanEndTag0){
            s.Ensure(5);
            // Compares two 32-bit words with != and ||, which is equivalent to the subtract-and-OR
            // test used elsewhere.
            if (*(UInt32*)((byte*)s.m_aw + (s.m_dwIdx << 1)) != 0x002f003c || *(UInt32*)((byte*)s.m_aw + ((s.m_dwIdx + 0x0002) << 1)) != 0x00540043)
              s.SkipUnknownElements("CT");
            // Skips "</" and the two-character name, four positions.
            s.m_dwIdx += 4;
            if (*(UInt16*)((byte*)s.m_aw + (s.m_dwIdx << 1)) == 0x3e)
              s.m_dwIdx += 1;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }else{
            s.SkipWhitespace();
          }
        }else{
          break;
        }
      }
      if (result.CT != null)
        result.CT.TrimExcess();

      // Final pop. This balances the push for the last expected element, so the tag stack depth
      // matches what it was on entry.
      s.m_nTOS--;
    }
    // Returned with attributes always filled in, and with children filled in only when the start
    // tag had content.
    return result;
  }

}} // MELRELOR
