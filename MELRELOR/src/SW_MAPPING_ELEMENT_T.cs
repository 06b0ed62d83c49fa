/*
 * Converts one SW_MAPPING-ELEMENT_T record to and from XML text. Each optional value-type field
 * has a Specified flag. The property setters raise that flag, and ToXml checks it to decide
 * whether to write the child element; reference fields use null for "absent". ToXml writes the
 * start tag with an optional xsi:type and the ID attribute, then the children in the fixed order
 * KIND, AXIS-NUMBER, AXIS-DECR-INDEX, FIX-AXIS-SIZE, DATA-TYPE, DATA-TYPE-KIND, MEMBER-NAME,
 * IS-MULTIPLIED, then the end tag. FromXml reads that same order back from an XmlScanner: first
 * the attributes, where ID is mandatory, then each child at most once and only in sequence.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using MELRELOR;
using XmlHelper;

//*****************************************************************************
// DDX import class for SW_MAPPING-ELEMENT_T from schema version 2.30.7685.33503
namespace MELRELOR
{
  /// <summary>
  /// Holds one mapping element; the ID it writes and reads is the inherited m_ID field, which is
  /// set by FromXml and emitted as an attribute by ToXml.
  /// </summary>
  public class SW_MAPPING_ELEMENT_T: DDX_ROOT_T
  {
    /// <summary>
    /// KIND has no Specified flag, so ToXml always writes it, even when it was never assigned and
    /// still holds the enum's zero value.
    /// </summary>
    protected SW_MAPPING_SCHEME_MAPPINGELEMENT_KIND_T m_KIND;
    protected int m_AXIS_NUMBER;
    /// <summary>
    /// The pattern for every Specified flag: true means the paired value goes into the XML. The
    /// flag can be set true through its own property without assigning the value, in which case the
    /// field's current content (0 by default) is written.
    /// </summary>
    protected bool m_AXIS_NUMBERSpecified;
    protected bool m_AXIS_DECR_INDEX;
    protected bool m_AXIS_DECR_INDEXSpecified;
    protected UInt32 m_FIX_AXIS_SIZE;
    protected bool m_FIX_AXIS_SIZESpecified;
    /// <summary>
    /// DATA_TYPE may hold a DDX_REF_T or any of the subtypes FromXml dispatches to; null means no
    /// DATA-TYPE element.
    /// </summary>
    protected DDX_REF_T m_DATA_TYPE;
    protected SW_MAPPING_SCHEME_DATA_TYPE_KIND_T m_DATA_TYPE_KIND;
    protected bool m_DATA_TYPE_KINDSpecified;
    /// <summary>
    /// Null means no MEMBER-NAME element; an empty string still produces an empty element.
    /// </summary>
    protected String m_MEMBER_NAME;
    protected bool m_IS_MULTIPLIED;
    protected bool m_IS_MULTIPLIEDSpecified;

    public SW_MAPPING_SCHEME_MAPPINGELEMENT_KIND_T KIND {
      get { return m_KIND; } set { m_KIND = value; } }
    public int AXIS_NUMBER {
      // Assigning any value, including 0, marks AXIS-NUMBER as present. To drop it again,
      // AXIS_NUMBERSpecified must be set back to false explicitly.
      get { return m_AXIS_NUMBER; } set { m_AXIS_NUMBER = value; m_AXIS_NUMBERSpecified = true; } }
    public bool AXIS_NUMBERSpecified {
      get { return m_AXIS_NUMBERSpecified; } set { m_AXIS_NUMBERSpecified = value; } }
    public bool AXIS_DECR_INDEX {
      get { return m_AXIS_DECR_INDEX; } set { m_AXIS_DECR_INDEX = value; m_AXIS_DECR_INDEXSpecified = true; } }
    public bool AXIS_DECR_INDEXSpecified {
      get { return m_AXIS_DECR_INDEXSpecified; } set { m_AXIS_DECR_INDEXSpecified = value; } }
    public UInt32 FIX_AXIS_SIZE {
      get { return m_FIX_AXIS_SIZE; } set { m_FIX_AXIS_SIZE = value; m_FIX_AXIS_SIZESpecified = true; } }
    public bool FIX_AXIS_SIZESpecified {
      get { return m_FIX_AXIS_SIZESpecified; } set { m_FIX_AXIS_SIZESpecified = value; } }
    public DDX_REF_T DATA_TYPE {
      get { return m_DATA_TYPE; } set { m_DATA_TYPE = value; } }
    public SW_MAPPING_SCHEME_DATA_TYPE_KIND_T DATA_TYPE_KIND {
      get { return m_DATA_TYPE_KIND; } set { m_DATA_TYPE_KIND = value; m_DATA_TYPE_KINDSpecified = true; } }
    public bool DATA_TYPE_KINDSpecified {
      get { return m_DATA_TYPE_KINDSpecified; } set { m_DATA_TYPE_KINDSpecified = value; } }
    public string MEMBER_NAME {
      get { return m_MEMBER_NAME; } set { m_MEMBER_NAME = value; } }
    public bool IS_MULTIPLIED {
      get { return m_IS_MULTIPLIED; } set { m_IS_MULTIPLIED = value; m_IS_MULTIPLIEDSpecified = true; } }
    public bool IS_MULTIPLIEDSpecified {
      get { return m_IS_MULTIPLIEDSpecified; } set { m_IS_MULTIPLIEDSpecified = value; } }
    //-------------------------------------------------------------------------
    internal override void ToXml(  // write binary structure member as XML element
			// which may be derived class
    XmlStreamWriter sbXml,            // XML document source
    string sTag,                  // element tag to use
    string sType)                 // element type
    {
      // check for room: <{sTag} xsi:type="SW_MAPPING-ELEMENT_T" ID="      ">\r\n
      //                 <KIND>
      sbXml.Ensure(
         5+(uint)(sTag.Length+6+(m_ID!=null ? m_ID.Length*8 : 0)+20     // "{sTag} xsi:type="SW_MAPPING-ELEMENT_T" ID="      ">\r\n
       +12));  // "<KIND>"
      // The InternalAppend calls for the start tag rely on the room reserved by the Ensure call
      // just above, which allows eight output characters per ID character for encoded forms. For
      // tag "X" with a three-character ID it reserves 5+1+6+24+20+12 = 68 characters.
      sbXml.InternalAppend('<'); sbXml.InternalAppend(sTag);
      // The xsi:type attribute is written only when the caller's declared element type differs
      // from this class. That happens when this object fills a slot declared as another type, so
      // that a reader can pick the right FromXml.
      if(!"SW_MAPPING-ELEMENT_T".Equals(sType))
      { sbXml.InternalAppend(" xsi:type=\"SW_MAPPING-ELEMENT_T\""); }

      // ID is an attribute for all classes
      //------------------------------------------------------------------------
      sbXml.InternalAppend(" ID=\""); sbXml.EncodeAppend(m_ID); sbXml.InternalAppend('"');

      // Once the start tag is closed, the children are written with Append, each on its own line
      // ending in CRLF.
      sbXml.InternalAppend('>', '\r', '\n');
      sbXml.Append("<KIND>");
      // KIND is always emitted, but its label is written only for values below 14. A value of 14
      // or more produces the empty element <KIND></KIND>.
      if((int)m_KIND<14)
      { sbXml.Append(EnumLabels.aSW_MAPPING_SCHEME_MAPPINGELEMENT_KIND_T[(int)m_KIND]); }
      sbXml.Append("</KIND>\r\n");
      // Optional children are written only when their Specified flag is set, whatever the value. A
      // flag left false omits the element even if the field holds a nonzero number.
      if(m_AXIS_NUMBERSpecified)
      { sbXml.Append("<AXIS-NUMBER>"); sbXml.Append((Int32)m_AXIS_NUMBER); sbXml.Append("</AXIS-NUMBER>\r\n"); }
      // Booleans are written as the lowercase literals "true" and "false".
      if(m_AXIS_DECR_INDEXSpecified)
      { sbXml.Append("<AXIS-DECR-INDEX>"); sbXml.Append(m_AXIS_DECR_INDEX ? "true" : "false"); sbXml.Append("</AXIS-DECR-INDEX>\r\n"); }
      if(m_FIX_AXIS_SIZESpecified)
      { sbXml.Append("<FIX-AXIS-SIZE>"); sbXml.Append((UInt32)m_FIX_AXIS_SIZE); sbXml.Append("</FIX-AXIS-SIZE>\r\n"); }
      // The nested reference writes itself under the tag DATA-TYPE with declared type DDX_REF_T. A
      // subtype's ToXml override can therefore add its own xsi:type, just as this class does at
      // its start tag.
      if(m_DATA_TYPE!=null)
      { m_DATA_TYPE.ToXml(sbXml, "DATA-TYPE", "DDX_REF_T"); }
      if(m_DATA_TYPE_KINDSpecified)
      { sbXml.Append("<DATA-TYPE-KIND>");
        // Same label rule as KIND, with a bound of 6: a larger value yields an empty
        // DATA-TYPE-KIND element while still marking it present.
        if((int)m_DATA_TYPE_KIND<6)
        { sbXml.Append(EnumLabels.aSW_MAPPING_SCHEME_DATA_TYPE_KIND_T[(int)m_DATA_TYPE_KIND]); }
        sbXml.Append("</DATA-TYPE-KIND>\r\n"); }
      // The text goes through EncodeAppend so markup characters in the name stay valid XML
      // content.
      if(m_MEMBER_NAME!=null)
      { sbXml.Append("<MEMBER-NAME>"); sbXml.EncodeAppend(m_MEMBER_NAME); sbXml.Append("</MEMBER-NAME>\r\n"); }
      if(m_IS_MULTIPLIEDSpecified)
      { sbXml.Append("<IS-MULTIPLIED>"); sbXml.Append(m_IS_MULTIPLIED ? "true" : "false"); sbXml.Append("</IS-MULTIPLIED>\r\n"); }
      // A fresh reservation is made for the closing tag: 5 covers "</", ">" and CRLF, plus the tag
      // length. For tag "X" that is 6 characters.
      sbXml.Ensure(5+(uint)sTag.Length);
      sbXml.InternalAppend('<', '/'); sbXml.InternalAppend(sTag); sbXml.InternalAppend('>', '\r', '\n');
    }//--------------------------------------------------------------
    /// <summary>
    /// Called with the scanner positioned after this element's name inside the start tag. On
    /// return, bScanEndTag tells the caller whether content followed and an end tag must still be
    /// consumed. It is false when bCloseTag reports the start tag closed itself, and then no
    /// children are read. The end tag of this element is left for the caller.
    /// </summary>
    internal static unsafe SW_MAPPING_ELEMENT_T FromXml(XmlScanner s, out bool bScanEndTag)
    {
      // Used only to name this element in the missing-ID error.
      const string Es = "SW_MAPPING-ELEMENT_T";  // this element's name
      SW_MAPPING_ELEMENT_T lObject = new SW_MAPPING_ELEMENT_T();
      // mandatory ID attribute
      bool bID = false;
      // Each pass looks at the next three characters. "ID=" is taken as the ID attribute, any
      // other attribute is skipped, and the loop stops without consuming anything at ">" or "/>".
      while(true)
      { s.SkipWhitespace();
        // Ensures the three-character lookahead below is inside the buffer.
        s.Ensure(3);  // may end with /> or >
        s.m_sCurAttr = "ID";
        if('I'==s.m_aw[s.m_dwIdx+0] && 'D'==s.m_aw[s.m_dwIdx+1] && '='==s.m_aw[s.m_dwIdx+2])
        { s.m_dwIdx += 3;
          // A repeated ID attribute, for example ID="a" ID="b", is rejected rather than
          // overwritten.
          if(bID) throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
          lObject.m_ID = s.GetAttrString(); bID=true;
        }
        else if('>'==s.m_aw[s.m_dwIdx+0])
        { break; }
        else if('/'==s.m_aw[s.m_dwIdx+0] && '>'==s.m_aw[s.m_dwIdx+1])
        { break; }
        else
        { s.SkipAttribute(); continue; }
      }
      // The current-attribute marker is cleared once the attribute list is finished, so it holds
      // no stale name while children are scanned.
      s.m_sCurAttr = null;
      // The ID check applies even to a self-closing element, so <X/> without ID throws.
      if(!bID) throw new XmlScanException(Error.MissingAttributeInClass, Es);
      // It starts true and becomes false only if bCloseTag reports a self-closing start tag.
      bScanEndTag = true;  // will have scanned '>' or "/>" after attributes
      // A plain '>' is consumed here; anything else, including "/>", is left to bCloseTag.
      if('>'==s.m_aw[s.m_dwIdx])
      { ++s.m_dwIdx; }
      else
      { bScanEndTag = s.bCloseTag(); }
      // Whitespace after the start tag is skipped so each child test can compare characters at the
      // current index directly.
      s.SkipWhitespace();

      // scan nested elements until end tag is found (bScanEndTag)
      if(bScanEndTag)
      {

        // required nested element with fixed-string contents
        s.m_nTOS++;
        // Every child block pushes its name onto the scanner's tag stack and pops it at the end,
        // so the stack depth after each block is unchanged whether or not the child was present.
        s.m_asTagStack[s.m_nTOS] = "KIND";
        // Six characters cover "<KIND" plus one more for bIsEndOfName, so a longer name such as
        // "<KINDS" does not match.
        s.Ensure(6);  // check for start either of "<KIND" or "<KIND/"
        if('<'==s.m_aw[s.m_dwIdx+0] && 'K'==s.m_aw[s.m_dwIdx+1] && 'I'==s.m_aw[s.m_dwIdx+2] && 'N'==s.m_aw[s.m_dwIdx+3] && 'D'==s.m_aw[s.m_dwIdx+4] && s.bIsEndOfName(5))
        { s.m_dwIdx += 5;
          s.SkipAttributes();
          // The element text is turned into an enum value by GetEnumValue using the same label
          // array ToXml writes from, so labels round-trip.
          lObject.m_KIND = (SW_MAPPING_SCHEME_MAPPINGELEMENT_KIND_T)s.GetEnumValue(EnumLabels.aSW_MAPPING_SCHEME_MAPPINGELEMENT_KIND_T);
          // Checks for the end tag "</KIND". If something else is there, SkipUnknownElements is
          // called, and the += 6 that follows assumes the scanner then stands at "</KIND".
          s.Ensure(7);  // check for end tag "</KIND"
          if('<'!=s.m_aw[s.m_dwIdx+0] || '/'!=s.m_aw[s.m_dwIdx+1]
          || 'K'!=s.m_aw[s.m_dwIdx+2] || 'I'!=s.m_aw[s.m_dwIdx+3] || 'N'!=s.m_aw[s.m_dwIdx+4] || 'D'!=s.m_aw[s.m_dwIdx+5])
          { s.SkipUnknownElements("KIND"); }  // check for end tags "</KIND>"
          s.m_dwIdx += 6;  // skip "</KIND" and expect '>'
          // A '>' right after the name is consumed directly; otherwise CloseTag handles the rest
          // of the end tag.
          if('>'==s.m_aw[s.m_dwIdx]) { ++s.m_dwIdx; } else { s.CloseTag(); }
          s.SkipWhitespace();
        }
        else
        { throw new XmlScanException(Error.ElementNotOptional, "KIND"); }
        s.m_nTOS--;

        // optional nested element with fixed-string contents
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "AXIS-NUMBER";
        s.Ensure(13);  // check for start either of "<AXIS-NUMBER" or "<AXIS-NUMBER/"
        // Optional children are tried in a fixed order. If the next element is not AXIS-NUMBER,
        // nothing is consumed and the next block tries its own name. A child that appears out of
        // order, for example AXIS-NUMBER after DATA-TYPE, is therefore not matched by any later
        // block.
        if('<'==s.m_aw[s.m_dwIdx+0] && 'A'==s.m_aw[s.m_dwIdx+1] && 'X'==s.m_aw[s.m_dwIdx+2] && 'I'==s.m_aw[s.m_dwIdx+3] && 'S'==s.m_aw[s.m_dwIdx+4] && '-'==s.m_aw[s.m_dwIdx+5] && 'N'==s.m_aw[s.m_dwIdx+6] && 'U'==s.m_aw[s.m_dwIdx+7] && 'M'==s.m_aw[s.m_dwIdx+8] && 'B'==s.m_aw[s.m_dwIdx+9] && 'E'==s.m_aw[s.m_dwIdx+10] && 'R'==s.m_aw[s.m_dwIdx+11] && s.bIsEndOfName(12))
        { s.m_dwIdx += 12;
          s.SkipAttributes();
          // The value and its Specified flag are set together, matching what the property setter
          // does.
          lObject.m_AXIS_NUMBER = s.GetInt32(); lObject.m_AXIS_NUMBERSpecified = true;
          s.Ensure(14);  // check for end tag "</AXIS-NUMBER"
          if('<'!=s.m_aw[s.m_dwIdx+0] || '/'!=s.m_aw[s.m_dwIdx+1]
          || 'A'!=s.m_aw[s.m_dwIdx+2] || 'X'!=s.m_aw[s.m_dwIdx+3] || 'I'!=s.m_aw[s.m_dwIdx+4] || 'S'!=s.m_aw[s.m_dwIdx+5] || '-'!=s.m_aw[s.m_dwIdx+6] || 'N'!=s.m_aw[s.m_dwIdx+7] || 'U'!=s.m_aw[s.m_dwIdx+8] || 'M'!=s.m_aw[s.m_dwIdx+9] || 'B'!=s.m_aw[s.m_dwIdx+10] || 'E'!=s.m_aw[s.m_dwIdx+11] || 'R'!=s.m_aw[s.m_dwIdx+12])
          { s.SkipUnknownElements("AXIS-NUMBER"); }  // check for end tags "</AXIS-NUMBER>"
          // 13 is the length of "</AXIS-NUMBER"; the '>' is handled on the next line.
          s.m_dwIdx += 13;  // skip "</AXIS-NUMBER" and expect '>'
          if('>'==s.m_aw[s.m_dwIdx]) { ++s.m_dwIdx; } else { s.CloseTag(); }
          s.SkipWhitespace();
        }
        s.m_nTOS--;

        // optional nested element with fixed-string contents
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "AXIS-DECR-INDEX";
        s.Ensure(17);  // check for start either of "<AXIS-DECR-INDEX" or "<AXIS-DECR-INDEX/"
        if('<'==s.m_aw[s.m_dwIdx+0] && 'A'==s.m_aw[s.m_dwIdx+1] && 'X'==s.m_aw[s.m_dwIdx+2] && 'I'==s.m_aw[s.m_dwIdx+3] && 'S'==s.m_aw[s.m_dwIdx+4] && '-'==s.m_aw[s.m_dwIdx+5] && 'D'==s.m_aw[s.m_dwIdx+6] && 'E'==s.m_aw[s.m_dwIdx+7] && 'C'==s.m_aw[s.m_dwIdx+8] && 'R'==s.m_aw[s.m_dwIdx+9] && '-'==s.m_aw[s.m_dwIdx+10] && 'I'==s.m_aw[s.m_dwIdx+11] && 'N'==s.m_aw[s.m_dwIdx+12] && 'D'==s.m_aw[s.m_dwIdx+13] && 'E'==s.m_aw[s.m_dwIdx+14] && 'X'==s.m_aw[s.m_dwIdx+15] && s.bIsEndOfName(16))
        { s.m_dwIdx += 16;
          s.SkipAttributes();
          // GetBoolean reads the text written as "true" or "false" by ToXml.
          lObject.m_AXIS_DECR_INDEX = s.GetBoolean(); lObject.m_AXIS_DECR_INDEXSpecified = true;
          s.Ensure(18);  // check for end tag "</AXIS-DECR-INDEX"
          if('<'!=s.m_aw[s.m_dwIdx+0] || '/'!=s.m_aw[s.m_dwIdx+1]
          || 'A'!=s.m_aw[s.m_dwIdx+2] || 'X'!=s.m_aw[s.m_dwIdx+3] || 'I'!=s.m_aw[s.m_dwIdx+4] || 'S'!=s.m_aw[s.m_dwIdx+5] || '-'!=s.m_aw[s.m_dwIdx+6] || 'D'!=s.m_aw[s.m_dwIdx+7] || 'E'!=s.m_aw[s.m_dwIdx+8] || 'C'!=s.m_aw[s.m_dwIdx+9] || 'R'!=s.m_aw[s.m_dwIdx+10] || '-'!=s.m_aw[s.m_dwIdx+11] || 'I'!=s.m_aw[s.m_dwIdx+12] || 'N'!=s.m_aw[s.m_dwIdx+13] || 'D'!=s.m_aw[s.m_dwIdx+14] || 'E'!=s.m_aw[s.m_dwIdx+15] || 'X'!=s.m_aw[s.m_dwIdx+16])
          { s.SkipUnknownElements("AXIS-DECR-INDEX"); }  // check for end tags "</AXIS-DECR-INDEX>"
          s.m_dwIdx += 17;  // skip "</AXIS-DECR-INDEX" and expect '>'
          if('>'==s.m_aw[s.m_dwIdx]) { ++s.m_dwIdx; } else { s.CloseTag(); }
          s.SkipWhitespace();
        }
        s.m_nTOS--;

        // optional nested element with fixed-string contents
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "FIX-AXIS-SIZE";
        s.Ensure(15);  // check for start either of "<FIX-AXIS-SIZE" or "<FIX-AXIS-SIZE/"
        if('<'==s.m_aw[s.m_dwIdx+0] && 'F'==s.m_aw[s.m_dwIdx+1] && 'I'==s.m_aw[s.m_dwIdx+2] && 'X'==s.m_aw[s.m_dwIdx+3] && '-'==s.m_aw[s.m_dwIdx+4] && 'A'==s.m_aw[s.m_dwIdx+5] && 'X'==s.m_aw[s.m_dwIdx+6] && 'I'==s.m_aw[s.m_dwIdx+7] && 'S'==s.m_aw[s.m_dwIdx+8] && '-'==s.m_aw[s.m_dwIdx+9] && 'S'==s.m_aw[s.m_dwIdx+10] && 'I'==s.m_aw[s.m_dwIdx+11] && 'Z'==s.m_aw[s.m_dwIdx+12] && 'E'==s.m_aw[s.m_dwIdx+13] && s.bIsEndOfName(14))
        { s.m_dwIdx += 14;
          s.SkipAttributes();
          // The value is read unsigned, matching the UInt32 field and the unsigned Append in
          // ToXml.
          lObject.m_FIX_AXIS_SIZE = s.GetUInt32(); lObject.m_FIX_AXIS_SIZESpecified = true;
          s.Ensure(16);  // check for end tag "</FIX-AXIS-SIZE"
          if('<'!=s.m_aw[s.m_dwIdx+0] || '/'!=s.m_aw[s.m_dwIdx+1]
          || 'F'!=s.m_aw[s.m_dwIdx+2] || 'I'!=s.m_aw[s.m_dwIdx+3] || 'X'!=s.m_aw[s.m_dwIdx+4] || '-'!=s.m_aw[s.m_dwIdx+5] || 'A'!=s.m_aw[s.m_dwIdx+6] || 'X'!=s.m_aw[s.m_dwIdx+7] || 'I'!=s.m_aw[s.m_dwIdx+8] || 'S'!=s.m_aw[s.m_dwIdx+9] || '-'!=s.m_aw[s.m_dwIdx+10] || 'S'!=s.m_aw[s.m_dwIdx+11] || 'I'!=s.m_aw[s.m_dwIdx+12] || 'Z'!=s.m_aw[s.m_dwIdx+13] || 'E'!=s.m_aw[s.m_dwIdx+14])
          { s.SkipUnknownElements("FIX-AXIS-SIZE"); }  // check for end tags "</FIX-AXIS-SIZE>"
          s.m_dwIdx += 15;  // skip "</FIX-AXIS-SIZE" and expect '>'
          if('>'==s.m_aw[s.m_dwIdx]) { ++s.m_dwIdx; } else { s.CloseTag(); }
          s.SkipWhitespace();
        }
        s.m_nTOS--;

        // optional class element
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "DATA-TYPE";
        s.Ensure(11);  // check for start either of "<DATA-TYPE" or "<DATA-TYPE/"
        // Unlike the other children, attributes are not skipped here. GetXmlType reads the type
        // attribute that selects the concrete class, falling back to "DDX_REF_T".
        if('<'==s.m_aw[s.m_dwIdx+0] && 'D'==s.m_aw[s.m_dwIdx+1] && 'A'==s.m_aw[s.m_dwIdx+2] && 'T'==s.m_aw[s.m_dwIdx+3] && 'A'==s.m_aw[s.m_dwIdx+4] && '-'==s.m_aw[s.m_dwIdx+5] && 'T'==s.m_aw[s.m_dwIdx+6] && 'Y'==s.m_aw[s.m_dwIdx+7] && 'P'==s.m_aw[s.m_dwIdx+8] && 'E'==s.m_aw[s.m_dwIdx+9] && s.bIsEndOfName(10))
        { s.m_dwIdx += 10;
          // The nested FromXml overwrites this flag; it keeps the initial true only if no branch
          // below matches.
          bool bScanNestedEntTag = true;  // will get set to false if nested elem end tag scanned
          // The returned name picks one FromXml in the chain below. A name that matches no branch
          // leaves m_DATA_TYPE null while still expecting a "</DATA-TYPE" end tag.
          string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          if(sType=="DDX_REF_T")
          { lObject.m_DATA_TYPE = MELRELOR.DDX_REF_T.FromXml(s, out bScanNestedEntTag); }
          else if(sType=="MO_CT_T")
          { lObject.m_DATA_TYPE = MELRELOR.MO_CT_T.FromXml(s, out bScanNestedEntTag); }
          else if(sType=="MO_STRUCT-INSTANCE-MEMBER-DATA_T")
          { lObject.m_DATA_TYPE = MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanNestedEntTag); }
          else if(sType=="MO_ACTION-MEMBER-T")
          { lObject.m_DATA_TYPE = MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out bScanNestedEntTag); }
          else if(sType=="MO_CNT-ELEM-REF_T")
          { lObject.m_DATA_TYPE = MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out bScanNestedEntTag); }
          else if(sType=="MO_CIP-CONFIGURATION_T")
          { lObject.m_DATA_TYPE = MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out bScanNestedEntTag); }
          else if(sType=="MO_CONFIGURATION-BASE-VALUE_T")
          { lObject.m_DATA_TYPE = MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanNestedEntTag); }
          else if(sType=="MO_DATA-VARIANT-CONFIG_T")
          { lObject.m_DATA_TYPE = MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanNestedEntTag); }
          else if(sType=="MO_DATA-VARIANT_T")
          { lObject.m_DATA_TYPE = MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out bScanNestedEntTag); }
          else if(sType=="MO_CRITERION-VALUE_T")
          { lObject.m_DATA_TYPE = MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out bScanNestedEntTag); }
          else if(sType=="MO_ENUM-TYPE-REF_T")
          { lObject.m_DATA_TYPE = MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out bScanNestedEntTag); }
          else if(sType=="CONNECTION-POINT-REF_T")
          { lObject.m_DATA_TYPE = MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out bScanNestedEntTag); }
          else if(sType=="RASTER-SETUP_T")
          { lObject.m_DATA_TYPE = MELRELOR.RASTER_SETUP_T.FromXml(s, out bScanNestedEntTag); }
          // The end tag is looked for only when the nested element had content. After a
          // self-closing <DATA-TYPE .../>, only whitespace is skipped.
          if(bScanNestedEntTag)
          {
            s.Ensure(12);  // check for end tag "</DATA-TYPE"
            if('<'!=s.m_aw[s.m_dwIdx+0] || '/'!=s.m_aw[s.m_dwIdx+1]
            || 'D'!=s.m_aw[s.m_dwIdx+2] || 'A'!=s.m_aw[s.m_dwIdx+3] || 'T'!=s.m_aw[s.m_dwIdx+4] || 'A'!=s.m_aw[s.m_dwIdx+5] || '-'!=s.m_aw[s.m_dwIdx+6] || 'T'!=s.m_aw[s.m_dwIdx+7] || 'Y'!=s.m_aw[s.m_dwIdx+8] || 'P'!=s.m_aw[s.m_dwIdx+9] || 'E'!=s.m_aw[s.m_dwIdx+10])
            { s.SkipUnknownElements("DATA-TYPE"); }  // check for end tags "</DATA-TYPE>"
            s.m_dwIdx += 11;  // skip "</DATA-TYPE" and expect '>'
            if('>'==s.m_aw[s.m_dwIdx]) { ++s.m_dwIdx; } else { s.CloseTag(); }
            s.SkipWhitespace();
          }
          else
          { s.SkipWhitespace(); }
        }
        s.m_nTOS--;

        // optional nested element with fixed-string contents
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "DATA-TYPE-KIND";
        s.Ensure(16);  // check for start either of "<DATA-TYPE-KIND" or "<DATA-TYPE-KIND/"
        if('<'==s.m_aw[s.m_dwIdx+0] && 'D'==s.m_aw[s.m_dwIdx+1] && 'A'==s.m_aw[s.m_dwIdx+2] && 'T'==s.m_aw[s.m_dwIdx+3] && 'A'==s.m_aw[s.m_dwIdx+4] && '-'==s.m_aw[s.m_dwIdx+5] && 'T'==s.m_aw[s.m_dwIdx+6] && 'Y'==s.m_aw[s.m_dwIdx+7] && 'P'==s.m_aw[s.m_dwIdx+8] && 'E'==s.m_aw[s.m_dwIdx+9] && '-'==s.m_aw[s.m_dwIdx+10] && 'K'==s.m_aw[s.m_dwIdx+11] && 'I'==s.m_aw[s.m_dwIdx+12] && 'N'==s.m_aw[s.m_dwIdx+13] && 'D'==s.m_aw[s.m_dwIdx+14] && s.bIsEndOfName(15))
        { s.m_dwIdx += 15;
          s.SkipAttributes();
          // The same label array ToXml uses converts the text to the enum, and the Specified flag
          // is raised with it.
          lObject.m_DATA_TYPE_KIND = (SW_MAPPING_SCHEME_DATA_TYPE_KIND_T)s.GetEnumValue(EnumLabels.aSW_MAPPING_SCHEME_DATA_TYPE_KIND_T); lObject.m_DATA_TYPE_KINDSpecified = true;
          s.Ensure(17);  // check for end tag "</DATA-TYPE-KIND"
          if('<'!=s.m_aw[s.m_dwIdx+0] || '/'!=s.m_aw[s.m_dwIdx+1]
          || 'D'!=s.m_aw[s.m_dwIdx+2] || 'A'!=s.m_aw[s.m_dwIdx+3] || 'T'!=s.m_aw[s.m_dwIdx+4] || 'A'!=s.m_aw[s.m_dwIdx+5] || '-'!=s.m_aw[s.m_dwIdx+6] || 'T'!=s.m_aw[s.m_dwIdx+7] || 'Y'!=s.m_aw[s.m_dwIdx+8] || 'P'!=s.m_aw[s.m_dwIdx+9] || 'E'!=s.m_aw[s.m_dwIdx+10] || '-'!=s.m_aw[s.m_dwIdx+11] || 'K'!=s.m_aw[s.m_dwIdx+12] || 'I'!=s.m_aw[s.m_dwIdx+13] || 'N'!=s.m_aw[s.m_dwIdx+14] || 'D'!=s.m_aw[s.m_dwIdx+15])
          { s.SkipUnknownElements("DATA-TYPE-KIND"); }  // check for end tags "</DATA-TYPE-KIND>"
          s.m_dwIdx += 16;  // skip "</DATA-TYPE-KIND" and expect '>'
          if('>'==s.m_aw[s.m_dwIdx]) { ++s.m_dwIdx; } else { s.CloseTag(); }
          s.SkipWhitespace();
        }
        s.m_nTOS--;

        // optional nested element with fixed-string contents
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "MEMBER-NAME";
        s.Ensure(13);  // check for start either of "<MEMBER-NAME" or "<MEMBER-NAME/"
        if('<'==s.m_aw[s.m_dwIdx+0] && 'M'==s.m_aw[s.m_dwIdx+1] && 'E'==s.m_aw[s.m_dwIdx+2] && 'M'==s.m_aw[s.m_dwIdx+3] && 'B'==s.m_aw[s.m_dwIdx+4] && 'E'==s.m_aw[s.m_dwIdx+5] && 'R'==s.m_aw[s.m_dwIdx+6] && '-'==s.m_aw[s.m_dwIdx+7] && 'N'==s.m_aw[s.m_dwIdx+8] && 'A'==s.m_aw[s.m_dwIdx+9] && 'M'==s.m_aw[s.m_dwIdx+10] && 'E'==s.m_aw[s.m_dwIdx+11] && s.bIsEndOfName(12))
        { s.m_dwIdx += 12;
          s.SkipAttributes();
          // MEMBER_NAME has no Specified flag; a non-null result alone marks it present for a
          // later ToXml.
          lObject.m_MEMBER_NAME = s.GetString();
          s.Ensure(14);  // check for end tag "</MEMBER-NAME"
          if('<'!=s.m_aw[s.m_dwIdx+0] || '/'!=s.m_aw[s.m_dwIdx+1]
          || 'M'!=s.m_aw[s.m_dwIdx+2] || 'E'!=s.m_aw[s.m_dwIdx+3] || 'M'!=s.m_aw[s.m_dwIdx+4] || 'B'!=s.m_aw[s.m_dwIdx+5] || 'E'!=s.m_aw[s.m_dwIdx+6] || 'R'!=s.m_aw[s.m_dwIdx+7] || '-'!=s.m_aw[s.m_dwIdx+8] || 'N'!=s.m_aw[s.m_dwIdx+9] || 'A'!=s.m_aw[s.m_dwIdx+10] || 'M'!=s.m_aw[s.m_dwIdx+11] || 'E'!=s.m_aw[s.m_dwIdx+12])
          { s.SkipUnknownElements("MEMBER-NAME"); }  // check for end tags "</MEMBER-NAME>"
          s.m_dwIdx += 13;  // skip "</MEMBER-NAME" and expect '>'
          if('>'==s.m_aw[s.m_dwIdx]) { ++s.m_dwIdx; } else { s.CloseTag(); }
          s.SkipWhitespace();
        }
        s.m_nTOS--;

        // optional nested element with fixed-string contents
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "IS-MULTIPLIED";
        s.Ensure(15);  // check for start either of "<IS-MULTIPLIED" or "<IS-MULTIPLIED/"
        if('<'==s.m_aw[s.m_dwIdx+0] && 'I'==s.m_aw[s.m_dwIdx+1] && 'S'==s.m_aw[s.m_dwIdx+2] && '-'==s.m_aw[s.m_dwIdx+3] && 'M'==s.m_aw[s.m_dwIdx+4] && 'U'==s.m_aw[s.m_dwIdx+5] && 'L'==s.m_aw[s.m_dwIdx+6] && 'T'==s.m_aw[s.m_dwIdx+7] && 'I'==s.m_aw[s.m_dwIdx+8] && 'P'==s.m_aw[s.m_dwIdx+9] && 'L'==s.m_aw[s.m_dwIdx+10] && 'I'==s.m_aw[s.m_dwIdx+11] && 'E'==s.m_aw[s.m_dwIdx+12] && 'D'==s.m_aw[s.m_dwIdx+13] && s.bIsEndOfName(14))
        { s.m_dwIdx += 14;
          s.SkipAttributes();
          // The value and its flag are set together, as with the other optional booleans.
          lObject.m_IS_MULTIPLIED = s.GetBoolean(); lObject.m_IS_MULTIPLIEDSpecified = true;
          s.Ensure(16);  // check for end tag "</IS-MULTIPLIED"
          if('<'!=s.m_aw[s.m_dwIdx+0] || '/'!=s.m_aw[s.m_dwIdx+1]
          || 'I'!=s.m_aw[s.m_dwIdx+2] || 'S'!=s.m_aw[s.m_dwIdx+3] || '-'!=s.m_aw[s.m_dwIdx+4] || 'M'!=s.m_aw[s.m_dwIdx+5] || 'U'!=s.m_aw[s.m_dwIdx+6] || 'L'!=s.m_aw[s.m_dwIdx+7] || 'T'!=s.m_aw[s.m_dwIdx+8] || 'I'!=s.m_aw[s.m_dwIdx+9] || 'P'!=s.m_aw[s.m_dwIdx+10] || 'L'!=s.m_aw[s.m_dwIdx+11] || 'I'!=s.m_aw[s.m_dwIdx+12] || 'E'!=s.m_aw[s.m_dwIdx+13] || 'D'!=s.m_aw[s.m_dwIdx+14])
          { s.SkipUnknownElements("IS-MULTIPLIED"); }  // check for end tags "</IS-MULTIPLIED>"
          s.m_dwIdx += 15;  // skip "</IS-MULTIPLIED" and expect '>'
          if('>'==s.m_aw[s.m_dwIdx]) { ++s.m_dwIdx; } else { s.CloseTag(); }
          s.SkipWhitespace();
        }
        // After the last child, whitespace has been skipped and the scanner should stand at this
        // element's end tag, which the caller consumes because bScanEndTag is true.
        s.m_nTOS--;

      }
      // Fields whose children were absent keep their defaults: null references and false Specified
      // flags.
      return lObject;
    }//--------------------------------------------------------------
  }
}
