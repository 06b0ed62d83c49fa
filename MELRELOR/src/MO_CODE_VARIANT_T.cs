/*
 * Reads and writes a conditional code-variant element as XML, using the XmlHelper stream writer
 * and scanner. ToXml writes the children SHORT-NAME, LONG-NAME, DESC, CONDITION-STRING, CONDITION
 * and CODED-OBJECT-REF in that order. FromXml expects them in that same fixed order, so reordering
 * either side means output can no longer be read back. FromXml works directly on the scanner's
 * UTF-16 buffer through unsafe pointers, compares tag names two characters at a time, and pushes
 * each child name on the scanner's tag stack while that child is scanned. Each child parser
 * returns with the index on the child's end tag, and this parent checks and consumes it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using XmlHelper;

namespace MELRELOR
{
  /// <summary>
  /// Adds a list of coded object references to the SHORT-NAME, LONG-NAME, DESC and condition
  /// fields, which this class uses but does not declare. FromXml requires at least one reference.
  /// Each entry may be a DDX_REF_T or one of the subtypes FromXml dispatches on.
  /// </summary>
  public class MO_CODE_VARIANT_T : MO_CODE_CONDITIONAL_T
  {
    /// <summary>Instances must be assigned of XML type DDX_REF_T or subtype. Member is required.</summary>
    protected List<DDX_REF_T> m_CODED_OBJECT_REF;
    /// <summary>
    /// Returns and replaces the list itself. A null list makes ToXml write no CODED-OBJECT-REF
    /// element, and FromXml leaves it null when the element has no content.
    /// </summary>
    public List<DDX_REF_T> CODED_OBJECT_REF { get { return m_CODED_OBJECT_REF; } set { m_CODED_OBJECT_REF = value; } }

    internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
    {
      // The 17+12 part equals the 29 characters of the xsi:type attribute text written below. The
      // 5 covers '<', '>', CR and LF with one to spare. For a 10-character tag the reserve is
      // 5+10+17+12 = 44 characters.
      int iLen = 5+sTag.Length
          +17+(12);
      sbXml.Ensure((uint) iLen);
      sbXml.InternalAppend('<');sbXml.InternalAppend(sTag);
      // The xsi:type attribute is written only when the caller's declared type is a different
      // name, so a reader expecting a base type can still pick this subtype.
      if (sType != "MO_CODE-VARIANT_T") {sbXml.InternalAppend(" xsi:type=\"MO_CODE-VARIANT_T\"");}
      sbXml.InternalAppend('>','\r','\n');

      // Null members are skipped, and so are null entries inside each list, so a list holding only
      // nulls writes no elements.
      if (m_SHORT_NAME != null) { m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME"); }
      if (m_LONG_NAME != null)
      {
        foreach (var o in m_LONG_NAME) { if (o != null) { o.ToXml(sbXml, "LONG-NAME"); } }
      }
      if (m_DESC != null)
      {
        foreach (var o in m_DESC) { if (o != null) { o.ToXml(sbXml, "DESC"); } }
      }
      // The condition string is escaped by EncodeAppend and written inline between literal tags,
      // not through a child ToXml call.
      if (m_CONDITION_STRING != null) { sbXml.Append("<CONDITION-STRING>"); sbXml.EncodeAppend(m_CONDITION_STRING); sbXml.Append("</CONDITION-STRING>\r\n"); }
      if (m_CONDITION != null) { m_CONDITION.ToXml(sbXml, "CONDITION"); }
      if (m_CODED_OBJECT_REF != null)
      {
        // Each entry is given DDX_REF_T as its declared type. This lets a subtype entry mark
        // itself with xsi:type, which FromXml's GetXmlType call reads back to choose the parser.
        foreach (var o in m_CODED_OBJECT_REF) { if (o != null) { o.ToXml(sbXml, "CODED-OBJECT-REF", "DDX_REF_T"); } }
      }
      // The closing tag needs exactly 5 plus the tag length: '<', '/', the tag, '>', CR and LF.
      sbXml.Ensure((uint) (5+sTag.Length));
      sbXml.InternalAppend('<','/');sbXml.InternalAppend(sTag);sbXml.InternalAppend('>','\r','\n');
    }

    /// <summary>
    /// Expects the scanner just past this element's start-tag name. Returns with the index on this
    /// element's end tag, which the caller checks. bScanEndTag tells the caller whether that end
    /// tag is to be scanned at all.
    /// </summary>
    unsafe internal static MO_CODE_VARIANT_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
    {
      MO_CODE_VARIANT_T o = new MO_CODE_VARIANT_T();

      //"> ..." closing tag (no attributes)
      bScanEndTag = true;
      // A bare '>' ends the start tag at once. Anything else goes to bSkipAttributesAndCloseTag,
      // whose result decides whether children are scanned. When it returns false, the object comes
      // back with every field unset.
      if (*(s.m_aw + s.m_dwIdx) == (UInt16) '>')
      {
        s.m_dwIdx ++;
      }
      else
      {
        //" XXX... (possibly attributes)
        bScanEndTag = s.bSkipAttributesAndCloseTag();
      }
      // Whitespace is skipped after each start tag and end tag, so every name test below can
      // expect '<' at the current index.
      s.SkipWhitespace();//ws?
      //"... <child-element 1>...</child-element-1> <child-element 2>...</child-element-2> ..."

      if (bScanEndTag)
      {
        // Every push of a child name here is matched by a pop before the next child is tried, so
        // m_nTOS is back to its entry value when FromXml returns normally.
        s.m_nTOS ++;s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
        // Ensure(12) makes readable the 11 characters of '<SHORT-NAME' plus the one after them,
        // which bIsEndOfName(11) looks at. SHORT-NAME is required, so a failed match throws
        // ElementNotOptional.
        s.Ensure(12);//check for '<SHORT-NAME'
        // The single character at offset 4 is tested first as a quick reject. Each UInt32 read
        // then covers two UTF-16 characters, and OR-ing the differences from the expected pairs
        // gives zero only when every pair matches. bIsEndOfName stops a longer name that merely
        // starts with SHORT-NAME from matching.
        if (*(s.m_aw + s.m_dwIdx) == (UInt16) '<'
          && *(s.m_aw + s.m_dwIdx + 4) == (UInt16) 'R'
          && ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) - (UInt32) 0x00480053 //"SH"
            |*(UInt32*)(s.m_aw + s.m_dwIdx + 3) - (UInt32) 0x0052004F //"OR"
            |*(UInt32*)(s.m_aw + s.m_dwIdx + 5) - (UInt32) 0x002D0054 //"T-"
            |*(UInt32*)(s.m_aw + s.m_dwIdx + 7) - (UInt32) 0x0041004E //"NA"
            |*(UInt32*)(s.m_aw + s.m_dwIdx + 9) - (UInt32) 0x0045004D)==0) //"ME"
            && s.bIsEndOfName((UInt32) 11)
          )
        {
          // Moves past '<SHORT-NAME' so SHORT_NAME.FromXml starts at the child's attributes or its
          // '>'.
          s.m_dwIdx += 11;
          bool bScanChildEndTag;
          o.m_SHORT_NAME = SHORT_NAME.FromXml(s, out bScanChildEndTag);//SHORT-NAME
          if (bScanChildEndTag)
          {
            s.Ensure(13);
            // If the index is not on '</SHORT-NAME', SkipUnknownElements skips the unread content.
            // The advance by 12 below assumes the index then sits on that end tag.
            if (!(//check for '</SHORT-NAME'
                 (*(UInt32*)(s.m_aw + s.m_dwIdx) - (UInt32) 0x002F003C //"</"
                  | *(UInt32*)(s.m_aw + s.m_dwIdx + 2) - (UInt32) 0x00480053 //"SH"
                  | *(UInt32*)(s.m_aw + s.m_dwIdx + 4) - (UInt32) 0x0052004F //"OR"
                  | *(UInt32*)(s.m_aw + s.m_dwIdx + 6) - (UInt32) 0x002D0054 //"T-"
                  | *(UInt32*)(s.m_aw + s.m_dwIdx + 8) - (UInt32) 0x0041004E //"NA"
                  | *(UInt32*)(s.m_aw + s.m_dwIdx + 10) - (UInt32) 0x0045004D)==0 //"ME"
                )) { s.SkipUnknownElements("SHORT-NAME"); }
            // 12 is the length of '</SHORT-NAME'. After it comes either '>', or attributes that
            // CloseTag consumes up to the end of the tag.
            s.m_dwIdx += 12;

            //SHORT-NAME end tag: "> ..." (no attributes)
            if (*(s.m_aw + s.m_dwIdx) == (UInt16) '>') { s.m_dwIdx ++; }
            else {s.CloseTag();}//SHORT-NAME end tag: " XXX..." (possibly attributes)

            s.SkipWhitespace();
          }
          else { s.SkipWhitespace(); }
        }
        else { throw new XmlScanException(Error.ElementNotOptional, "SHORT-NAME"); }
        s.m_nTOS --;//pop SHORT-NAME

        // LONG-NAME may repeat. Each pass parses one occurrence, and the loop stops at the first
        // tag that is not '<LONG-NAME', leaving that tag for the next child test.
        s.m_nTOS ++;s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
        while (true)
        {
          // 11 characters: the 10 of '<LONG-NAME' plus the one bIsEndOfName(10) checks. The last
          // name character is compared as a single UInt16 because the name length is odd.
          s.Ensure(11);//check for '<LONG-NAME'
          if (*(s.m_aw + s.m_dwIdx) == (UInt16) '<'
            && *(s.m_aw + s.m_dwIdx + 4) == (UInt16) 'G'
            && ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) - (UInt32) 0x004F004C //"LO"
              |*(UInt32*)(s.m_aw + s.m_dwIdx + 3) - (UInt32) 0x0047004E //"NG"
              |*(UInt32*)(s.m_aw + s.m_dwIdx + 5) - (UInt32) 0x004E002D //"-N"
              |*(UInt32*)(s.m_aw + s.m_dwIdx + 7) - (UInt32) 0x004D0041 //"AM"
              |(UInt32)(*(s.m_aw + s.m_dwIdx + 9) - (UInt16) 'E'))==0)
            && s.bIsEndOfName((UInt32) 10)
            )
          {
            s.m_dwIdx += 10;
            // The list is created on the first occurrence only. It stays null when no LONG-NAME
            // appears, which ToXml treats as nothing to write.
            if (o.m_LONG_NAME == null) { o.m_LONG_NAME = new List<LONG_NAME>(); }
            bool bScanChildEndTag;
            o.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bScanChildEndTag));
            if (bScanChildEndTag)
            {
              s.Ensure(12);
              if (!(//check for '</LONG-NAME'
                   (*(UInt32*)(s.m_aw + s.m_dwIdx) - (UInt32) 0x002F003C //"</"
                    | *(UInt32*)(s.m_aw + s.m_dwIdx + 2) - (UInt32) 0x004F004C //"LO"
                    | *(UInt32*)(s.m_aw + s.m_dwIdx + 4) - (UInt32) 0x0047004E //"NG"
                    | *(UInt32*)(s.m_aw + s.m_dwIdx + 6) - (UInt32) 0x004E002D //"-N"
                    | *(UInt32*)(s.m_aw + s.m_dwIdx + 8) - (UInt32) 0x004D0041 //"AM"
                    | (UInt32)(*(s.m_aw + s.m_dwIdx + 10) - (UInt16) 'E'))==0
                  )) { s.SkipUnknownElements("LONG-NAME"); }
              // 11 is the length of '</LONG-NAME'.
              s.m_dwIdx += 11;

              //LONG-NAME end tag: "> ..." (no attributes)
              if (*(s.m_aw + s.m_dwIdx) == (UInt16) '>') { s.m_dwIdx ++; }
              else {s.CloseTag();}//LONG-NAME end tag: " XXX..." (possibly attributes)

              s.SkipWhitespace();
            }
            else { s.SkipWhitespace(); }
          }
          else { break; }
        }
        // Shrinks the list's capacity to its count once all occurrences are read.
        if (o.m_LONG_NAME != null) { o.m_LONG_NAME.TrimExcess(); }
        //no check for required element LONG-NAME due to max-occurs=many!
        s.m_nTOS --;//pop LONG-NAME

        // DESC follows the same zero-or-more pattern as LONG-NAME, using the 5-character '<DESC'
        // and the 6-character '</DESC'.
        s.m_nTOS ++;s.m_asTagStack[s.m_nTOS] = "DESC";
        while (true)
        {
          s.Ensure(6);//check for '<DESC'
          if (*(s.m_aw + s.m_dwIdx) == (UInt16) '<'
            && *(s.m_aw + s.m_dwIdx + 4) == (UInt16) 'C'
            && ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) - (UInt32) 0x00450044 //"DE"
              |*(UInt32*)(s.m_aw + s.m_dwIdx + 3) - (UInt32) 0x00430053)==0) //"SC"
            && s.bIsEndOfName((UInt32) 5)
            )
          {
            s.m_dwIdx += 5;
            if (o.m_DESC == null) { o.m_DESC = new List<DESC>(); }
            bool bScanChildEndTag;
            o.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bScanChildEndTag));
            if (bScanChildEndTag)
            {
              s.Ensure(7);
              if (!(//check for '</DESC'
                   (*(UInt32*)(s.m_aw + s.m_dwIdx) - (UInt32) 0x002F003C //"</"
                    | *(UInt32*)(s.m_aw + s.m_dwIdx + 2) - (UInt32) 0x00450044 //"DE"
                    | *(UInt32*)(s.m_aw + s.m_dwIdx + 4) - (UInt32) 0x00430053)==0 //"SC"
                  )) { s.SkipUnknownElements("DESC"); }
              s.m_dwIdx += 6;

              //DESC end tag: "> ..." (no attributes)
              if (*(s.m_aw + s.m_dwIdx) == (UInt16) '>') { s.m_dwIdx ++; }
              else {s.CloseTag();}//DESC end tag: " XXX..." (possibly attributes)

              s.SkipWhitespace();
            }
            else { s.SkipWhitespace(); }
          }
          else { break; }
        }
        if (o.m_DESC != null) { o.m_DESC.TrimExcess(); }
        //no check for required element DESC due to max-occurs=many!
        s.m_nTOS --;//pop DESC

        // CONDITION-STRING is optional. When it is absent nothing is thrown and m_CONDITION_STRING
        // stays null.
        s.m_nTOS ++;s.m_asTagStack[s.m_nTOS] = "CONDITION-STRING";
        s.Ensure(18);//check for '<CONDITION-STRING'
        if (*(s.m_aw + s.m_dwIdx) == (UInt16) '<'
          && *(s.m_aw + s.m_dwIdx + 4) == (UInt16) 'D'
          && ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) - (UInt32) 0x004F0043 //"CO"
            |*(UInt32*)(s.m_aw + s.m_dwIdx + 3) - (UInt32) 0x0044004E //"ND"
            |*(UInt32*)(s.m_aw + s.m_dwIdx + 5) - (UInt32) 0x00540049 //"IT"
            |*(UInt32*)(s.m_aw + s.m_dwIdx + 7) - (UInt32) 0x004F0049 //"IO"
            |*(UInt32*)(s.m_aw + s.m_dwIdx + 9) - (UInt32) 0x002D004E //"N-"
            |*(UInt32*)(s.m_aw + s.m_dwIdx + 11) - (UInt32) 0x00540053 //"ST"
            |*(UInt32*)(s.m_aw + s.m_dwIdx + 13) - (UInt32) 0x00490052 //"RI"
            |*(UInt32*)(s.m_aw + s.m_dwIdx + 15) - (UInt32) 0x0047004E)==0) //"NG"
            && s.bIsEndOfName((UInt32) 17)
            )
          {
          // SkipAttributes consumes the rest of the start tag, including its '>' or '/>'.
          // GetString then reads the text content, which leaves the index at the end tag.
          s.m_dwIdx += 17;
          //CONDITION-STRING attributes (possibly none)
          s.SkipAttributes();//reads the '>' or '/>' too, thus just one possibility of end
          //" ... </CONDITION-STRING> ..."
          o.m_CONDITION_STRING = s.GetString();
            // For this text element there is no bScanChildEndTag result, so the end tag
            // '</CONDITION-STRING' (18 characters) is always checked.
            s.Ensure(19);
            if (!(//check for '</CONDITION-STRING'
                 (*(UInt32*)(s.m_aw + s.m_dwIdx) - (UInt32) 0x002F003C //"</"
                  | *(UInt32*)(s.m_aw + s.m_dwIdx + 2) - (UInt32) 0x004F0043 //"CO"
                  | *(UInt32*)(s.m_aw + s.m_dwIdx + 4) - (UInt32) 0x0044004E //"ND"
                  | *(UInt32*)(s.m_aw + s.m_dwIdx + 6) - (UInt32) 0x00540049 //"IT"
                  | *(UInt32*)(s.m_aw + s.m_dwIdx + 8) - (UInt32) 0x004F0049 //"IO"
                  | *(UInt32*)(s.m_aw + s.m_dwIdx + 10) - (UInt32) 0x002D004E //"N-"
                  | *(UInt32*)(s.m_aw + s.m_dwIdx + 12) - (UInt32) 0x00540053 //"ST"
                  | *(UInt32*)(s.m_aw + s.m_dwIdx + 14) - (UInt32) 0x00490052 //"RI"
                  | *(UInt32*)(s.m_aw + s.m_dwIdx + 16) - (UInt32) 0x0047004E)==0 //"NG"
                )) { s.SkipUnknownElements("CONDITION-STRING"); }
            s.m_dwIdx += 18;

            //CONDITION-STRING end tag: "> ..." (no attributes)
            if (*(s.m_aw + s.m_dwIdx) == (UInt16) '>') { s.m_dwIdx ++; }
            else {s.CloseTag();}//CONDITION-STRING end tag: " XXX..." (possibly attributes)

            s.SkipWhitespace();
          }
        s.m_nTOS --;//pop CONDITION-STRING

        s.m_nTOS ++;s.m_asTagStack[s.m_nTOS] = "CONDITION";
        s.Ensure(11);//check for '<CONDITION'
        // '<CONDITION' matches the first ten characters of '<CONDITION-STRING'. bIsEndOfName(10)
        // is what makes this test reject the longer name.
        if (*(s.m_aw + s.m_dwIdx) == (UInt16) '<'
          && *(s.m_aw + s.m_dwIdx + 4) == (UInt16) 'D'
          && ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) - (UInt32) 0x004F0043 //"CO"
            |*(UInt32*)(s.m_aw + s.m_dwIdx + 3) - (UInt32) 0x0044004E //"ND"
            |*(UInt32*)(s.m_aw + s.m_dwIdx + 5) - (UInt32) 0x00540049 //"IT"
            |*(UInt32*)(s.m_aw + s.m_dwIdx + 7) - (UInt32) 0x004F0049 //"IO"
            |(UInt32)(*(s.m_aw + s.m_dwIdx + 9) - (UInt16) 'N'))==0)
            && s.bIsEndOfName((UInt32) 10)
          )
        {
          s.m_dwIdx += 10;
          bool bScanChildEndTag;
          // CONDITION is parsed by OPERATION_T.FromXml and is required; if it is missing,
          // ElementNotOptional is thrown.
          o.m_CONDITION = OPERATION_T.FromXml(s, out bScanChildEndTag);//CONDITION
          if (bScanChildEndTag)
          {
            s.Ensure(12);
            if (!(//check for '</CONDITION'
                 (*(UInt32*)(s.m_aw + s.m_dwIdx) - (UInt32) 0x002F003C //"</"
                  | *(UInt32*)(s.m_aw + s.m_dwIdx + 2) - (UInt32) 0x004F0043 //"CO"
                  | *(UInt32*)(s.m_aw + s.m_dwIdx + 4) - (UInt32) 0x0044004E //"ND"
                  | *(UInt32*)(s.m_aw + s.m_dwIdx + 6) - (UInt32) 0x00540049 //"IT"
                  | *(UInt32*)(s.m_aw + s.m_dwIdx + 8) - (UInt32) 0x004F0049 //"IO"
                  | (UInt32)(*(s.m_aw + s.m_dwIdx + 10) - (UInt16) 'N'))==0
                )) { s.SkipUnknownElements("CONDITION"); }
            s.m_dwIdx += 11;

            //CONDITION end tag: "> ..." (no attributes)
            if (*(s.m_aw + s.m_dwIdx) == (UInt16) '>') { s.m_dwIdx ++; }
            else {s.CloseTag();}//CONDITION end tag: " XXX..." (possibly attributes)

            s.SkipWhitespace();
          }
          else { s.SkipWhitespace(); }
        }
        else { throw new XmlScanException(Error.ElementNotOptional, "CONDITION"); }
        s.m_nTOS --;//pop CONDITION

        // CODED-OBJECT-REF repeats like LONG-NAME, but each occurrence may name a subtype through
        // xsi:type, and at least one occurrence is required.
        s.m_nTOS ++;s.m_asTagStack[s.m_nTOS] = "CODED-OBJECT-REF";
        while (true)
        {
          s.Ensure(18);//check for '<CODED-OBJECT-REF'
          if (*(s.m_aw + s.m_dwIdx) == (UInt16) '<'
            && *(s.m_aw + s.m_dwIdx + 4) == (UInt16) 'E'
            && ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) - (UInt32) 0x004F0043 //"CO"
              |*(UInt32*)(s.m_aw + s.m_dwIdx + 3) - (UInt32) 0x00450044 //"DE"
              |*(UInt32*)(s.m_aw + s.m_dwIdx + 5) - (UInt32) 0x002D0044 //"D-"
              |*(UInt32*)(s.m_aw + s.m_dwIdx + 7) - (UInt32) 0x0042004F //"OB"
              |*(UInt32*)(s.m_aw + s.m_dwIdx + 9) - (UInt32) 0x0045004A //"JE"
              |*(UInt32*)(s.m_aw + s.m_dwIdx + 11) - (UInt32) 0x00540043 //"CT"
              |*(UInt32*)(s.m_aw + s.m_dwIdx + 13) - (UInt32) 0x0052002D //"-R"
              |*(UInt32*)(s.m_aw + s.m_dwIdx + 15) - (UInt32) 0x00460045)==0) //"EF"
            && s.bIsEndOfName((UInt32) 17)
          )
        {
          s.m_dwIdx += 17;
          if (o.m_CODED_OBJECT_REF == null) { o.m_CODED_OBJECT_REF = new List<DDX_REF_T>(); }
          // Set to true here because it is assigned only inside the matching type branch. If no
          // branch matches, it stays true and no entry is added.
          bool bScanChildEndTag=true;
          // GetXmlType receives DDX_REF_T as the declared type and TypeArrays.aTypesDDX_REF_T as
          // the set of accepted types. The chain below maps each returned name to that class's
          // parser, and every result is stored in the DDX_REF_T list.
          string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          if (sType == "DDX_REF_T")
          {
            o.m_CODED_OBJECT_REF.Add(DDX_REF_T.FromXml(s, out bScanChildEndTag));//DDX_REF_T
          }
          else if (sType == "MO_CT_T")
          {
            o.m_CODED_OBJECT_REF.Add(MO_CT_T.FromXml(s, out bScanChildEndTag));//MO_CT_T
          }
          else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
          {
            o.m_CODED_OBJECT_REF.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanChildEndTag));//MO_STRUCT-INSTANCE-MEMBER-DATA_T
          }
          else if (sType == "MO_ACTION-MEMBER-T")
          {
            o.m_CODED_OBJECT_REF.Add(MO_ACTION_MEMBER_T.FromXml(s, out bScanChildEndTag));//MO_ACTION-MEMBER-T
          }
          else if (sType == "MO_CNT-ELEM-REF_T")
          {
            o.m_CODED_OBJECT_REF.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bScanChildEndTag));//MO_CNT-ELEM-REF_T
          }
          else if (sType == "MO_IF-ELEM-REF_T")
          {
            o.m_CODED_OBJECT_REF.Add(MO_IF_ELEM_REF_T.FromXml(s, out bScanChildEndTag));//MO_IF-ELEM-REF_T
          }
          else if (sType == "MO_CIP-CONFIGURATION_T")
          {
            o.m_CODED_OBJECT_REF.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bScanChildEndTag));//MO_CIP-CONFIGURATION_T
          }
          else if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
          {
            o.m_CODED_OBJECT_REF.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanChildEndTag));//MO_CONFIGURATION-BASE-VALUE_T
          }
          else if (sType == "MO_CONFIGURATION-VALUE_T")
          {
            o.m_CODED_OBJECT_REF.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanChildEndTag));//MO_CONFIGURATION-VALUE_T
          }
          else if (sType == "MO_CONTAINER-SPECIFIC-VALUE_T")
          {
            o.m_CODED_OBJECT_REF.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanChildEndTag));//MO_CONTAINER-SPECIFIC-VALUE_T
          }
          else if (sType == "MO_DATA-VARIANT-CONFIG_T")
          {
            o.m_CODED_OBJECT_REF.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanChildEndTag));//MO_DATA-VARIANT-CONFIG_T
          }
          else if (sType == "MO_DATA-VARIANT_T")
          {
            o.m_CODED_OBJECT_REF.Add(MO_DATA_VARIANT_T.FromXml(s, out bScanChildEndTag));//MO_DATA-VARIANT_T
          }
          else if (sType == "MO_CRITERION-VALUE_T")
          {
            o.m_CODED_OBJECT_REF.Add(MO_CRITERION_VALUE_T.FromXml(s, out bScanChildEndTag));//MO_CRITERION-VALUE_T
          }
          else if (sType == "MO_ENUM-TYPE-REF_T")
          {
            o.m_CODED_OBJECT_REF.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bScanChildEndTag));//MO_ENUM-TYPE-REF_T
          }
          else if (sType == "CONNECTION-POINT-REF_T")
          {
            o.m_CODED_OBJECT_REF.Add(CONNECTION_POINT_REF_T.FromXml(s, out bScanChildEndTag));//CONNECTION-POINT-REF_T
          }
          else if (sType == "RASTER-SETUP_T")
          {
            o.m_CODED_OBJECT_REF.Add(RASTER_SETUP_T.FromXml(s, out bScanChildEndTag));//RASTER-SETUP_T
          }
            if (bScanChildEndTag)
            {
              // 19 characters: the 18 of '</CODED-OBJECT-REF' plus the one that follows, which is
              // either '>' or the start of attributes.
              s.Ensure(19);
              if (!(//check for '</CODED-OBJECT-REF'
                   (*(UInt32*)(s.m_aw + s.m_dwIdx) - (UInt32) 0x002F003C //"</"
                    | *(UInt32*)(s.m_aw + s.m_dwIdx + 2) - (UInt32) 0x004F0043 //"CO"
                    | *(UInt32*)(s.m_aw + s.m_dwIdx + 4) - (UInt32) 0x00450044 //"DE"
                    | *(UInt32*)(s.m_aw + s.m_dwIdx + 6) - (UInt32) 0x002D0044 //"D-"
                    | *(UInt32*)(s.m_aw + s.m_dwIdx + 8) - (UInt32) 0x0042004F //"OB"
                    | *(UInt32*)(s.m_aw + s.m_dwIdx + 10) - (UInt32) 0x0045004A //"JE"
                    | *(UInt32*)(s.m_aw + s.m_dwIdx + 12) - (UInt32) 0x00540043 //"CT"
                    | *(UInt32*)(s.m_aw + s.m_dwIdx + 14) - (UInt32) 0x0052002D //"-R"
                    | *(UInt32*)(s.m_aw + s.m_dwIdx + 16) - (UInt32) 0x00460045)==0 //"EF"
                  )) { s.SkipUnknownElements("CODED-OBJECT-REF"); }
              s.m_dwIdx += 18;

              //CODED-OBJECT-REF end tag: "> ..." (no attributes)
              if (*(s.m_aw + s.m_dwIdx) == (UInt16) '>') { s.m_dwIdx ++; }
              else {s.CloseTag();}//CODED-OBJECT-REF end tag: " XXX..." (possibly attributes)

              s.SkipWhitespace();
            }
            else { s.SkipWhitespace(); }
          }
          else { break; }
        }
        // A null list means no '<CODED-OBJECT-REF' was matched, and that throws
        // ElementNotOptional. Otherwise the list's capacity is trimmed.
        if (o.m_CODED_OBJECT_REF != null) { o.m_CODED_OBJECT_REF.TrimExcess(); }
        else { throw new XmlScanException(Error.ElementNotOptional, "CODED-OBJECT-REF"); }
        s.m_nTOS --;//pop CODED-OBJECT-REF

      }
      // When bScanEndTag is true, the index is now on this element's end tag for the caller to
      // check and consume.
      return o;
    }//FromXml
  }//MO_CODE_VARIANT_T
}//MELRELOR
