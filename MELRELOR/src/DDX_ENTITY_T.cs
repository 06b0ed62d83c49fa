/*
 * Reads and writes one XML element whose required ID attribute and child elements map onto a
 * DDX_ENTITY_T object. ToXml writes the start tag, then SHORT-NAME, every LONG-NAME, every DESC
 * and ASAM-SDGS in that order, then the end tag. FromXml expects the children in that same order,
 * so changing one order means changing the other. While a child is parsed, FromXml stores its name
 * in the scanner's m_asTagStack slot at m_nTOS and moves m_nTOS back down afterwards.
 */
namespace MELRELOR{


public class DDX_ENTITY_T : DDX_ROOT_T{
	protected SHORT_NAME m_SHORT_NAME;
	/// <summary>
	/// Null until FromXml meets the first LONG-NAME; ToXml writes nothing for a null list and skips
	/// null entries.
	/// </summary>
	protected System.Collections.Generic.List<LONG_NAME> m_LONG_NAME;
	protected System.Collections.Generic.List<DESC> m_DESC;
	protected ASAM_SDGS m_ASAM_SDGS;

	public SHORT_NAME SHORT_NAME{
	get { return m_SHORT_NAME; }
	set { m_SHORT_NAME = value; }
	}

	public System.Collections.Generic.List<LONG_NAME> LONG_NAME{
	get { return m_LONG_NAME; }
	set { m_LONG_NAME = value; }
	}

	public System.Collections.Generic.List<DESC> DESC{
	get { return m_DESC; }
	set { m_DESC = value; }
	}

	public ASAM_SDGS ASAM_SDGS{
	get { return m_ASAM_SDGS; }
	set { m_ASAM_SDGS = value; }
	}

 // internal stuff
override internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
  {
  // calculate additional length
  int aLength = 
   5 + sTag.Length // &lt;...>
   + 6 // space and 3 chars attribute name
   + (null==m_ID ? 0 : m_ID.Length * 8) // attribute & possible encoding
   + 12 // type name
   + 12 ; // type attribute

  // Reserves room for the start tag before appending. For sTag "ENTITY" and m_ID "E1":
  // 5+6+6+2*8+12+12 = 57 characters.
  sbXml.Ensure((uint)aLength);


  sbXml.InternalAppend('<');
  sbXml.InternalAppend(sTag);
  // output type attribute if different from default type name
  if(sType != "DDX_ENTITY_T"){
    sbXml.InternalAppend(" xsi:type=\"DDX_ENTITY_T\"");
    }

  // append attributes

  sbXml.InternalAppend(" ID=\"");
  // The ID attribute is written on every call, whatever m_ID holds.
  sbXml.EncodeAppend(m_ID);
  sbXml.InternalAppend('"');

  sbXml.InternalAppend('>', '\r', '\n');

  // append elements
  if(m_SHORT_NAME!=null){
    // SHORT-NAME comes first because FromXml throws when the first child is not SHORT-NAME.
    m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
    }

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

  if(m_ASAM_SDGS!=null){
    m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
    }

  // Only the end tag is reserved here, since the child ToXml calls have appended text since the
  // first Ensure.
  sbXml.Ensure((uint)(5 + sTag.Length)); // multiple uses... same sizes expected
  sbXml.InternalAppend('<', '/');
  sbXml.InternalAppend(sTag);
  sbXml.InternalAppend('>', '\r', '\n');
  } // ToXml()

/// <summary>
/// Parses the attributes, then the children, with s.m_dwIdx positioned just past the element name.
/// bScanEndTag tells the caller whether it must still consume this element's closing tag.
/// </summary>
internal static unsafe DDX_ENTITY_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
  {
  DDX_ENTITY_T tResult = new DDX_ENTITY_T();
  bool b_ID = false;

  // scan attributes
  while(true){
    s.SkipWhitespace();
    // Three characters are needed to test for "ID=" without reading past the loaded text.
    s.Ensure(3);
    s.m_sCurAttr = "ID";
    if(s.m_aw[s.m_dwIdx  ]=='I'
    && s.m_aw[s.m_dwIdx+1]=='D'
    && s.m_aw[s.m_dwIdx+2]=='='){
      s.m_dwIdx+=3;
      // A second ID attribute on the same element throws rather than overwriting the first.
      if (b_ID)
        throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined
                , "ID");
      tResult.m_ID = s.GetAttrString();
      b_ID=true;
      }
    else if(s.m_aw[s.m_dwIdx]=='>'
         || (s.m_aw[s.m_dwIdx]=='/' && s.m_aw[s.m_dwIdx+1]=='>')){
      // The loop stops with the index still on '>' or '/', which the end-of-attributes step below
      // examines.
      break;
      }
    else{
      // Any attribute other than ID is passed over without being stored.
      s.SkipAttribute();
      } // end unknown attribute
    }
  s.m_sCurAttr = null;

  // An element without an ID throws after all attributes have been read.
  if (false==b_ID)
    throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass
                , "DDX_ENTITY_T");

  // end of attributes
  bScanEndTag=true;
  // A plain '>' means child content follows. Otherwise bCloseTag's result is stored and decides
  // whether children are parsed at all.
  if(s.m_aw[s.m_dwIdx]=='>')
    ++s.m_dwIdx;
  else
    bScanEndTag = s.bCloseTag();
  s.SkipWhitespace();


  // When bScanEndTag is false, no child is read and tResult holds only its ID.
  if(bScanEndTag){
    bool bScanEndTag2;
    // push tag on stack
    ++s.m_nTOS;
    s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
    
    // Twelve characters cover '<', the ten letters of SHORT-NAME and the position 11 passed to
    // bIsEndOfName.
    s.Ensure(12);
    if(s.m_aw[s.m_dwIdx]=='<'
      && s.m_aw[s.m_dwIdx+1]=='S'
     && s.m_aw[s.m_dwIdx+1]=='S' && s.m_aw[s.m_dwIdx+2]=='H' && s.m_aw[s.m_dwIdx+3]=='O' && s.m_aw[s.m_dwIdx+4]=='R' && s.m_aw[s.m_dwIdx+5]=='T'
      && s.m_aw[s.m_dwIdx+6]=='-' && s.m_aw[s.m_dwIdx+7]=='N' && s.m_aw[s.m_dwIdx+8]=='A' && s.m_aw[s.m_dwIdx+9]=='M' && s.m_aw[s.m_dwIdx+10]=='E'
      && s.bIsEndOfName(11)){
      s.m_dwIdx+=11;

      // The child's own FromXml reports through bScanEndTag2 whether its closing tag is still
      // ahead.
      tResult.SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bScanEndTag2);

      if(bScanEndTag2){
        // Thirteen characters cover "</SHORT-NAME" (twelve) plus the character after it.
        s.Ensure(13);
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

        // Moves past the twelve characters of "</SHORT-NAME". Then either a '>' is consumed or
        // CloseTag handles the rest of the tag.
        s.m_dwIdx+=12; // skip former tag
        // end of SHORT-NAME
        if(s.m_aw[s.m_dwIdx]=='>')
          ++s.m_dwIdx;
        else
          s.CloseTag();
        s.SkipWhitespace();
        } // bScanEndTag
      else{
        // The child ended without a separate closing tag, so only whitespace is skipped before the
        // next child.
        s.SkipWhitespace();
        } // no end tag
      }
    else{
      // SHORT-NAME is required, so any other first child throws.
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
        s.m_dwIdx+=10;

// The list is created lazily on the first match, so a missing LONG-NAME leaves the property null
// rather than empty.
if(tResult.m_LONG_NAME==null)
  tResult.m_LONG_NAME = new System.Collections.Generic.List<LONG_NAME>();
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
        // The first child that is not LONG-NAME ends the loop, leaving the index on it for the
        // DESC check.
        break;
        } // end of multiple element content
      } // all elements
    // Shrinks the list's capacity to its count once no more items will be added.
    if(tResult.m_LONG_NAME != null)
      tResult.m_LONG_NAME.TrimExcess();

    // pop tag from stack
    --s.m_nTOS;

    // push tag on stack
    ++s.m_nTOS;
    s.m_asTagStack[s.m_nTOS] = "DESC";

    // whitespace already skipped
    while(true){
      // Six characters cover '<', the four letters of DESC and the position 5 passed to
      // bIsEndOfName.
      s.Ensure(6);
      if(s.m_aw[s.m_dwIdx]=='<'
        && s.m_aw[s.m_dwIdx+1]=='D'
       && s.m_aw[s.m_dwIdx+1]=='D' && s.m_aw[s.m_dwIdx+2]=='E' && s.m_aw[s.m_dwIdx+3]=='S' && s.m_aw[s.m_dwIdx+4]=='C'
        && s.bIsEndOfName(5)){
        s.m_dwIdx+=5;

if(tResult.m_DESC==null)
  tResult.m_DESC = new System.Collections.Generic.List<DESC>();
// Works like the LONG-NAME loop: any number of consecutive DESC children, including none, may
// appear.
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
    
    // ASAM-SDGS is optional. This block has no else branch, so without a match the property stays
    // null and no error is raised.
    s.Ensure(11);
    if(s.m_aw[s.m_dwIdx]=='<'
      && s.m_aw[s.m_dwIdx+1]=='A'
     && s.m_aw[s.m_dwIdx+1]=='A' && s.m_aw[s.m_dwIdx+2]=='S' && s.m_aw[s.m_dwIdx+3]=='A' && s.m_aw[s.m_dwIdx+4]=='M' && s.m_aw[s.m_dwIdx+5]=='-'
     && s.m_aw[s.m_dwIdx+6]=='S' && s.m_aw[s.m_dwIdx+7]=='D' && s.m_aw[s.m_dwIdx+8]=='G' && s.m_aw[s.m_dwIdx+9]=='S'
      && s.bIsEndOfName(10)){
      s.m_dwIdx+=10;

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

        // Skips the eleven characters of "</ASAM-SDGS" before the '>' or CloseTag step.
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

  // Any child that follows ASAM-SDGS is left unread and stays at s.m_dwIdx for the caller.
  return tResult;
  } // FromXml()


}; // DDX_ENTITY_T

}; // MELRELOR
