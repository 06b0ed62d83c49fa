/*
 * Adds no data to DDX_ENTITY_T, so the same element shape is read and written under the type name
 * ENTITY_T. ToXml writes the same ID attribute and the same children in the same order, and it
 * labels the element with xsi:type "ENTITY_T" when the caller expected another type. FromXml hides
 * the base parser with new, so callers must call ENTITY_T.FromXml by name to get an ENTITY_T
 * instance.
 */
namespace MELRELOR{


/// <summary>
/// All four child properties and their backing fields come from DDX_ENTITY_T.
/// </summary>
public class ENTITY_T : DDX_ENTITY_T{

 // internal stuff
override internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
  {
  // calculate additional length
  int aLength = 
   5 + sTag.Length // &lt;...>
   + 6 // space and 3 chars attribute name
   + (null==m_ID ? 0 : m_ID.Length * 8) // attribute & possible encoding
   + 8 // type name
   + 12 ; // type attribute

  // The sum reserves 8 characters for the type name, the length of "ENTITY_T". For sTag "ENTITY"
  // and m_ID "E1" the total is 5+6+6+16+8+12 = 53.
  sbXml.Ensure((uint)aLength);


  sbXml.InternalAppend('<');
  sbXml.InternalAppend(sTag);
  // output type attribute if different from default type name
  if(sType != "ENTITY_T"){
    // The type label is written whenever sType is anything other than "ENTITY_T", including the
    // base class name.
    sbXml.InternalAppend(" xsi:type=\"ENTITY_T\"");
    }

  // append attributes

  sbXml.InternalAppend(" ID=\"");
  // The ID value goes through EncodeAppend, unlike the fixed tag and attribute text, which
  // InternalAppend writes directly.
  sbXml.EncodeAppend(m_ID);
  sbXml.InternalAppend('"');

  // Every start tag ends with '>' followed by a CR LF line break, and no self-closing form is
  // produced.
  sbXml.InternalAppend('>', '\r', '\n');

  // append elements
  if(m_SHORT_NAME!=null){
    m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
    }

  // Each non-null LONG-NAME is written as its own sibling element, in list order.
  if(m_LONG_NAME!=null){
    foreach (LONG_NAME element in m_LONG_NAME){
      if(element!=null){
        element.ToXml(sbXml, "LONG-NAME");
        }
      }
    }

  if(m_DESC!=null){
    foreach (DESC element in m_DESC){
      if(element!=null){
        element.ToXml(sbXml, "DESC");
        }
      }
    }

  // ASAM-SDGS is written last, matching the position where FromXml looks for it.
  if(m_ASAM_SDGS!=null){
    m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
    }

  sbXml.Ensure((uint)(5 + sTag.Length)); // multiple uses... same sizes expected
  sbXml.InternalAppend('<', '/');
  sbXml.InternalAppend(sTag);
  // The end tag repeats sTag, so the caller's tag name, not the type name, closes the element.
  sbXml.InternalAppend('>', '\r', '\n');
  } // ToXml()

/// <summary>
/// Because a static method cannot be overridden, new hides DDX_ENTITY_T.FromXml, and the body
/// repeats the base parsing so it can return an ENTITY_T.
/// </summary>
internal static new unsafe ENTITY_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
  {
  ENTITY_T tResult = new ENTITY_T();
  bool b_ID = false;

  // scan attributes
  while(true){
    s.SkipWhitespace();
    // The scanner must hold at least three characters before the "ID=" comparison reads them.
    s.Ensure(3);
    s.m_sCurAttr = "ID";
    if(s.m_aw[s.m_dwIdx  ]=='I'
    && s.m_aw[s.m_dwIdx+1]=='D'
    && s.m_aw[s.m_dwIdx+2]=='='){
      s.m_dwIdx+=3;
      if (b_ID)
        throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined
                , "ID");
      // GetAttrString reads the quoted value after "ID=".
      tResult.m_ID = s.GetAttrString();
      b_ID=true;
      }
    else if(s.m_aw[s.m_dwIdx]=='>'
         || (s.m_aw[s.m_dwIdx]=='/' && s.m_aw[s.m_dwIdx+1]=='>')){
      break;
      }
    else{
      // Unrecognised attributes are consumed and dropped, so they are not kept when the object is
      // written back out.
      s.SkipAttribute();
      } // end unknown attribute
    }
  s.m_sCurAttr = null;

  // The exception names ENTITY_T, so the message identifies the element being read.
  if (false==b_ID)
    throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass
                , "ENTITY_T");

  // end of attributes
  bScanEndTag=true;
  if(s.m_aw[s.m_dwIdx]=='>')
    ++s.m_dwIdx;
  else
    bScanEndTag = s.bCloseTag();
  // Skipping whitespace here lets every child check below begin directly at '<'.
  s.SkipWhitespace();


  if(bScanEndTag){
    bool bScanEndTag2;
    // push tag on stack
    ++s.m_nTOS;
    // The tag name placed on the stack changes before each child group, so it holds the name of
    // the group being scanned.
    s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
    
    s.Ensure(12);
    if(s.m_aw[s.m_dwIdx]=='<'
      && s.m_aw[s.m_dwIdx+1]=='S'
     && s.m_aw[s.m_dwIdx+1]=='S' && s.m_aw[s.m_dwIdx+2]=='H' && s.m_aw[s.m_dwIdx+3]=='O' && s.m_aw[s.m_dwIdx+4]=='R' && s.m_aw[s.m_dwIdx+5]=='T'
      && s.m_aw[s.m_dwIdx+6]=='-' && s.m_aw[s.m_dwIdx+7]=='N' && s.m_aw[s.m_dwIdx+8]=='A' && s.m_aw[s.m_dwIdx+9]=='M' && s.m_aw[s.m_dwIdx+10]=='E'
      && s.bIsEndOfName(11)){
      // Moves past '<SHORT-NAME' and leaves the index where SHORT_NAME.FromXml begins reading
      // attributes.
      s.m_dwIdx+=11;

      tResult.SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bScanEndTag2);

      if(bScanEndTag2){
        s.Ensure(13);
        // If the next text is not "</SHORT-NAME", SkipUnknownElements is called with that name
        // before the index is advanced.
        if(s.m_aw[s.m_dwIdx ] != '<'
        || s.m_aw[s.m_dwIdx+1] != '/'
        || s.m_aw[s.m_dwIdx+2] != 'S'
        || s.m_aw[s.m_dwIdx+3] != 'H'
        || s.m_aw[s.m_dwIdx+4] != 'O'
        || s.m_aw[s.m_dwIdx+5] != 'R'
        || s.m_aw[s.m_dwIdx+6] != 'T'
        || s.m_aw[s.m_dwIdx+7] != '-'
        || s.m_aw[s.m_dwIdx+8] != 'N'
        || s.m_aw[s.m_dwIdx+9] != 'A'
           || s.m_aw[s.m_dwIdx+10] != 'M'
        || s.m_aw[s.m_dwIdx+11] != 'E')
          s.SkipUnknownElements("SHORT-NAME");

        s.m_dwIdx+=12; // skip former tag
        // end of SHORT-NAME
        if(s.m_aw[s.m_dwIdx]=='>')
          ++s.m_dwIdx;
        else
          s.CloseTag();
        s.SkipWhitespace();
        } // bScanEndTag
      else{
        s.SkipWhitespace();
        } // no end tag
      }
    else{
      // Reaching this branch means the element has child content but does not begin with
      // SHORT-NAME.
      throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional
              , "SHORT-NAME");
      } 

    // pop tag from stack
    --s.m_nTOS;

    // push tag on stack
    ++s.m_nTOS;
    s.m_asTagStack[s.m_nTOS] = "LONG-NAME";

    // whitespace already skipped
    while(true){
      s.Ensure(11);
      if(s.m_aw[s.m_dwIdx]=='<'
        && s.m_aw[s.m_dwIdx+1]=='L'
       && s.m_aw[s.m_dwIdx+1]=='L' && s.m_aw[s.m_dwIdx+2]=='O' && s.m_aw[s.m_dwIdx+3]=='N' && s.m_aw[s.m_dwIdx+4]=='G' && s.m_aw[s.m_dwIdx+5]=='-'
        && s.m_aw[s.m_dwIdx+6]=='N' && s.m_aw[s.m_dwIdx+7]=='A' && s.m_aw[s.m_dwIdx+8]=='M' && s.m_aw[s.m_dwIdx+9]=='E'
        && s.bIsEndOfName(10)){
        // Moves past the ten characters of "<LONG-NAME".
        s.m_dwIdx+=10;

if(tResult.m_LONG_NAME==null)
  tResult.m_LONG_NAME = new System.Collections.Generic.List<LONG_NAME>();
// Each parsed LONG-NAME is appended, so the list keeps the document's order.
tResult.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bScanEndTag2));

        if(bScanEndTag2){
          s.Ensure(12);
          if(s.m_aw[s.m_dwIdx ] != '<'
          || s.m_aw[s.m_dwIdx+1] != '/'
          || s.m_aw[s.m_dwIdx+2] != 'L'
          || s.m_aw[s.m_dwIdx+3] != 'O'
          || s.m_aw[s.m_dwIdx+4] != 'N'
          || s.m_aw[s.m_dwIdx+5] != 'G'
          || s.m_aw[s.m_dwIdx+6] != '-'
          || s.m_aw[s.m_dwIdx+7] != 'N'
          || s.m_aw[s.m_dwIdx+8] != 'A'
          || s.m_aw[s.m_dwIdx+9] != 'M'
             || s.m_aw[s.m_dwIdx+10] != 'E')
            s.SkipUnknownElements("LONG-NAME");

          // Skips the eleven characters of "</LONG-NAME".
          s.m_dwIdx+=11; // skip former tag
          // end of LONG-NAME
          if(s.m_aw[s.m_dwIdx]=='>')
            ++s.m_dwIdx;
          else
            s.CloseTag();
          s.SkipWhitespace();
          } // bScanEndTag
        else{
          s.SkipWhitespace();
          } // no end tag
        }
      else{
        break;
        } // end of multiple element content
      } // all elements
    // With no LONG-NAME in the input the list was never created, so this step is skipped.
    if(tResult.m_LONG_NAME != null)
      tResult.m_LONG_NAME.TrimExcess();

    // pop tag from stack
    --s.m_nTOS;

    // push tag on stack
    ++s.m_nTOS;
    s.m_asTagStack[s.m_nTOS] = "DESC";

    // whitespace already skipped
    while(true){
      s.Ensure(6);
      if(s.m_aw[s.m_dwIdx]=='<'
        && s.m_aw[s.m_dwIdx+1]=='D'
       && s.m_aw[s.m_dwIdx+1]=='D' && s.m_aw[s.m_dwIdx+2]=='E' && s.m_aw[s.m_dwIdx+3]=='S' && s.m_aw[s.m_dwIdx+4]=='C'
        && s.bIsEndOfName(5)){
        // Moves past the five characters of "<DESC".
        s.m_dwIdx+=5;

if(tResult.m_DESC==null)
  tResult.m_DESC = new System.Collections.Generic.List<DESC>();
tResult.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bScanEndTag2));

        if(bScanEndTag2){
          s.Ensure(7);
          if(s.m_aw[s.m_dwIdx ] != '<'
          || s.m_aw[s.m_dwIdx+1] != '/'
          || s.m_aw[s.m_dwIdx+2] != 'D'
          || s.m_aw[s.m_dwIdx+3] != 'E'
          || s.m_aw[s.m_dwIdx+4] != 'S'
             || s.m_aw[s.m_dwIdx+5] != 'C')
            s.SkipUnknownElements("DESC");

          // Skips the six characters of "</DESC".
          s.m_dwIdx+=6; // skip former tag
          // end of DESC
          if(s.m_aw[s.m_dwIdx]=='>')
            ++s.m_dwIdx;
          else
            s.CloseTag();
          s.SkipWhitespace();
          } // bScanEndTag
        else{
          s.SkipWhitespace();
          } // no end tag
        }
      else{
        // Leaves the index on the next child for the ASAM-SDGS check.
        break;
        } // end of multiple element content
      } // all elements
    if(tResult.m_DESC != null)
      tResult.m_DESC.TrimExcess();

    // pop tag from stack
    --s.m_nTOS;

    // push tag on stack
    ++s.m_nTOS;
    s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
    
    // Eleven characters are checked here; the comparison reaches index 10, where bIsEndOfName is
    // consulted.
    s.Ensure(11);
    if(s.m_aw[s.m_dwIdx]=='<'
      && s.m_aw[s.m_dwIdx+1]=='A'
     && s.m_aw[s.m_dwIdx+1]=='A' && s.m_aw[s.m_dwIdx+2]=='S' && s.m_aw[s.m_dwIdx+3]=='A' && s.m_aw[s.m_dwIdx+4]=='M' && s.m_aw[s.m_dwIdx+5]=='-'
     && s.m_aw[s.m_dwIdx+6]=='S' && s.m_aw[s.m_dwIdx+7]=='D' && s.m_aw[s.m_dwIdx+8]=='G' && s.m_aw[s.m_dwIdx+9]=='S'
      && s.bIsEndOfName(10)){
      s.m_dwIdx+=10;

      // At most one ASAM-SDGS is read, since this block does not loop.
      tResult.ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bScanEndTag2);

      if(bScanEndTag2){
        s.Ensure(12);
        if(s.m_aw[s.m_dwIdx  ] != '<'
         || s.m_aw[s.m_dwIdx+1] != '/'
         || s.m_aw[s.m_dwIdx+2] != 'A'
         || s.m_aw[s.m_dwIdx+3] != 'S'
         || s.m_aw[s.m_dwIdx+4] != 'A'
         || s.m_aw[s.m_dwIdx+5] != 'M'
         || s.m_aw[s.m_dwIdx+6] != '-'
         || s.m_aw[s.m_dwIdx+7] != 'S'
         || s.m_aw[s.m_dwIdx+8] != 'D'
         || s.m_aw[s.m_dwIdx+9] != 'G'
           || s.m_aw[s.m_dwIdx+10] != 'S')
          s.SkipUnknownElements("ASAM-SDGS");

        // Skips the eleven characters of "</ASAM-SDGS" before the closing '>' check.
        s.m_dwIdx+=11; // skip former tag
        // end of ASAM-SDGS
        if(s.m_aw[s.m_dwIdx]=='>')
          ++s.m_dwIdx;
        else
          s.CloseTag();
        s.SkipWhitespace();
        } // bScanEndTag
      else{
        s.SkipWhitespace();
        } // no end tag
      }

    // pop tag from stack
    --s.m_nTOS;
    } // end class element check

  // The caller receives bScanEndTag and is left to consume this element's own closing tag when it
  // is true.
  return tResult;
  } // FromXml()


}; // ENTITY_T

}; // MELRELOR
