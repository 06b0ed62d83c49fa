/*
 * Writes one SW_SYSTEMCONST_T element to XML and reads it back. ToXml writes the required ID
 * attribute, then each child element that is set, in a fixed order. FromXml reads that same order
 * back from an XmlScanner. The two methods must agree on that order, because FromXml tests each
 * child name once, at its own slot, and never searches ahead. Children of nested types go to those
 * types' own ToXml and FromXml, while CONF-UNIT, DECL-FILE and MC-NAME are plain text handled
 * inline. Parsing shares the scanner's character buffer, read index and tag-name stack with the
 * nested readers, so each step must leave the index past the whitespace after what it consumed.
 */
using System.Text;
using System.Collections.Generic;
using XmlHelper;


namespace MELRELOR
{
  /// <summary>
  /// None of the fields used here are declared in this class, so they come from SW_BASE_T or its
  /// bases; this class adds only the XML mapping for them. List fields stay null until FromXml
  /// reads a first item. ToXml writes nothing for a null list or an empty one.
  /// </summary>
  public class SW_SYSTEMCONST_T : SW_BASE_T
  {
    /// <summary>
    /// Appends this object as one element named sTag. sType is the type name the caller writes at
    /// this position; when it differs from SW_SYSTEMCONST_T, the element gets an xsi:type attribute
    /// that names this class. Optional children that are null are left out, and null entries inside
    /// lists are skipped, so a null list, an empty list and a list holding only nulls all give the
    /// same output.
    /// </summary>
    internal
    override
    void ToXml
    ( XmlStreamWriter sbXml, string sTag, string sType
    )
    {
      // unchecked makes the int sum below wrap rather than throw if sTag or m_ID is very long. The
      // result is then reinterpreted as uint for Ensure.
      unchecked
      {
        // Reserves room for the InternalAppend calls that follow. The 5 + 6 = 11 covers '<', '
        // ID="', the closing quote, '>' and CRLF (ten characters) with one to spare. The 16 + 12 =
        // 28 equals the length of the xsi:type attribute text and is reserved even when that text
        // is not written. Each ID character gets eight characters of room ahead of EncodeAppend.
        // Example: sTag "SW-SYSTEMCONST" (14) with ID "C1" (2) gives 5 + 14 + 6 + 16 + 16 + 12 =
        // 69.
        sbXml.Ensure
        ( (uint)
          ( ( m_ID is null
              ? 5 + sTag.Length + 6
              : 5 + sTag.Length + 6 + ( m_ID.Length << 3 )
            ) + 16
            + 12
          )
        );
        // InternalAppend writes only the characters counted in the reservation just above. Child
        // tags further down use Append, because they are not part of that count.
        sbXml.InternalAppend('<');
        sbXml.InternalAppend(sTag);
        // The test compares with the literal class name. A caller passing any other name, such as
        // a base type's name, gets the xsi:type attribute; a caller passing exactly this name does
        // not.
        if( sType != "SW_SYSTEMCONST_T" )
        {
          sbXml.InternalAppend( " xsi:type=\"SW_SYSTEMCONST_T\"" );
        }
        // ID is written even when m_ID is null, because FromXml throws for an element that lacks
        // an ID attribute.
        sbXml.InternalAppend( " ID=\"" );
        sbXml.EncodeAppend( m_ID );
        sbXml.InternalAppend('"');
        // The start tag always ends with '>' and CRLF, never with '/>'. So the closing tag at the
        // end is always written, even when no child is present.
        sbXml.InternalAppend('>', '\r', '\n');
      }
      // Children are written in the order FromXml checks them: SHORT-NAME, LONG-NAME list, DESC
      // list, ASAM-SDGS, CONF-UNIT, DECL-FILE, DECL-SRCSEC list, DEF-SRCSEC list, ACCESS-FREQ,
      // REP-MODEL, VAR-CRITERION list, SYMBOL-LINK, MC-NAME. Moving one of these blocks moves its
      // element in the output, and FromXml would then no longer find it at its slot.
      if( m_SHORT_NAME is not null ) { m_SHORT_NAME.ToXml( sbXml, "SHORT-NAME" ); }
      if( m_LONG_NAME is not null )
      {
        // Each list item becomes its own sibling element with the same tag. A run of LONG-NAME
        // elements is how the list is encoded, and FromXml collects such a run in document order.
        foreach( var f in m_LONG_NAME )
        {
          if( f is not null ) { f.ToXml( sbXml, "LONG-NAME" ); }
        }
      }
      if( m_DESC is not null )
      {
        foreach( var f in m_DESC )
        {
          if( f is not null ) { f.ToXml( sbXml, "DESC" ); }
        }
      }
      if( m_ASAM_SDGS is not null ) { m_ASAM_SDGS.ToXml( sbXml, "ASAM-SDGS" ); }
      // Plain string children are written inline: start tag, the text through EncodeAppend, then
      // end tag and CRLF. Only null leaves the element out; an empty string is not null, so it
      // still produces an empty CONF-UNIT element.
      if( m_CONF_UNIT is not null )
      {
        sbXml.Append("<CONF-UNIT>");
        sbXml.EncodeAppend( m_CONF_UNIT );
        sbXml.Append("</CONF-UNIT>\r\n");
      }
      if( m_DECL_FILE is not null )
      {
        sbXml.Append("<DECL-FILE>");
        sbXml.EncodeAppend( m_DECL_FILE );
        sbXml.Append("</DECL-FILE>\r\n");
      }
      if( m_DECL_SRCSEC is not null )
      {
        foreach( var f in m_DECL_SRCSEC )
        {
          // DDX_REF_T is passed as the declared type so the item's own ToXml can compare it with
          // its class, as this class compares sType. FromXml recovers the concrete class for each
          // item through GetXmlType and the type-name chain.
          if( f is not null ) { f.ToXml( sbXml, "DECL-SRCSEC", "DDX_REF_T" ); }
        }
      }
      if( m_DEF_SRCSEC is not null )
      {
        foreach( var f in m_DEF_SRCSEC )
        {
          if( f is not null ) { f.ToXml( sbXml, "DEF-SRCSEC", "DDX_REF_T" ); }
        }
      }
      // ACCESS-FREQ and REP-MODEL are single references. Each is written at most once, with the
      // same declared type as the lists around it.
      if( m_ACCESS_FREQ is not null ) { m_ACCESS_FREQ.ToXml( sbXml, "ACCESS-FREQ", "DDX_REF_T" ); }
      if( m_REP_MODEL is not null ) { m_REP_MODEL.ToXml( sbXml, "REP-MODEL", "DDX_REF_T" ); }
      if( m_VAR_CRITERION is not null )
      {
        foreach( var f in m_VAR_CRITERION )
        {
          if( f is not null ) { f.ToXml( sbXml, "VAR-CRITERION", "DDX_REF_T" ); }
        }
      }
      // SYMBOL-LINK is passed no declared type, the same as SHORT-NAME and ASAM-SDGS. FromXml
      // parses it directly with SW_SYMBOL_LINK_T, with no type lookup.
      if( m_SYMBOL_LINK is not null ) { m_SYMBOL_LINK.ToXml( sbXml, "SYMBOL-LINK" ); }
      // MC-NAME is the last child FromXml looks for. Anything written after it would not be read
      // back by FromXml.
      if( m_MC_NAME is not null )
      {
        sbXml.Append("<MC-NAME>");
        sbXml.EncodeAppend( m_MC_NAME );
        sbXml.Append("</MC-NAME>\r\n");
      }
      // The closing tag uses the same reserve-then-InternalAppend pattern. The 5 covers '<', '/',
      // '>' and CRLF; sTag.Length adds the name.
      unchecked
      {
        sbXml.Ensure((uint)(5 + sTag.Length));
        sbXml.InternalAppend('<', '/');
        sbXml.InternalAppend(sTag);
        sbXml.InternalAppend('>', '\r', '\n');
      }
    }

    /// <summary>
    /// Reads one element whose start-tag name the caller has already consumed, so the index starts
    /// at the attributes, just as this method calls the nested readers after skipping each child's
    /// name. It returns the new object and sets bScanEndTag to whether the element has content,
    /// which tells the caller it must still match the closing tag. Children are tried in the same
    /// fixed order ToXml writes them, each behind a name test at the current index. An absent
    /// optional child simply falls through to the next slot; a missing SHORT-NAME throws.
    /// </summary>
    unsafe
    internal
    static
    SW_SYSTEMCONST_T FromXml
    ( XmlScanner s, out bool bScanEndTag
    )
    {
      // Fields start at their defaults, so any optional child not found in the input stays null.
      SW_SYSTEMCONST_T classObj = new SW_SYSTEMCONST_T();
      // Records whether ID has been read. A second ID is rejected, and the check after the loop
      // requires at least one.
      bool m_ID_SET = false;
      // Each pass of the attribute loop does one of three things: reads ID, stops at the end of
      // the start tag, or skips one other attribute. Attributes may therefore come in any order,
      // and any other attribute is dropped.
      while(true)
      {
        s.SkipWhitespace();
        // The index reads below use m_aw directly, so no read may reach past what Ensure has made
        // available; three characters are needed for the 'I', 'D', '=' test.
        s.Ensure(3);  //ID= or up to: />
        // m_sCurAttr holds "ID" while attributes are being scanned and is reset to null once the
        // loop ends.
        s.m_sCurAttr = "ID";
        // The match needs the exact characters I, D and '=' next to each other. With whitespace
        // before '=', the test fails, the attribute goes to SkipAttribute, and the missing-ID
        // check then throws.
        if
        (  s.m_aw[s.m_dwIdx] == 'I'
            && s.m_aw[s.m_dwIdx+1] == 'D'
            && s.m_aw[s.m_dwIdx+2] == '='
        )
        {
          // Moves the index past "ID=" so GetAttrString starts right after the '='.
          s.m_dwIdx += 3;
          if( m_ID_SET ) { throw new XmlScanException(Error.AttributeAlreadyDefined,"ID"); }
          classObj.m_ID = s.GetAttrString();
          m_ID_SET = true;
          continue;
        }
        else
        if( s.m_aw[s.m_dwIdx] == '>' || s.m_aw[s.m_dwIdx] == '/' && s.m_aw[s.m_dwIdx+1] == '>')
        {
          // The test above ends the loop on '>' or on the pair '/>'. Because && binds tighter than
          // ||, a '/' that is not followed by '>' does not end the loop.
          break;
        }
        // Any other position is taken as the start of an attribute other than ID. It is skipped
        // and the loop tests the next one.
        s.SkipAttribute();
      }
      s.m_sCurAttr = null;
      // ID is required. Its absence throws here, before any child is looked at, even when the
      // element is self-closed.
      if( !m_ID_SET ) { throw new XmlScanException(Error.MissingAttributeInClass,"SW_SYSTEMCONST_T"); }
      bScanEndTag = true;
      // A '>' is consumed and leaves bScanEndTag true, meaning content follows. Otherwise
      // bCloseTag decides. A false result marks the element as empty, and no children are parsed.
      if( s.m_aw[s.m_dwIdx] == '>' ) { ++s.m_dwIdx; } else { bScanEndTag = s.bCloseTag(); }
      s.SkipWhitespace();
      // All child parsing happens only for an element with content. A self-closed element returns
      // with just its ID, and the SHORT-NAME requirement is not applied to it.
      if( bScanEndTag )
      {
        // m_nTOS and m_asTagStack form the scanner's stack of element names. One slot is pushed
        // here and relabelled for each child slot by the paired decrement and increment. It is
        // popped once after MC-NAME, so the depth on return equals the depth on entry.
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
        // The 12 characters cover '<SHORT-NAME' at offsets 0 to 10 plus offset 11, the character
        // bIsEndOfName(11) looks at.
        s.Ensure(12);
        if
        ( s.m_aw[s.m_dwIdx] == '<'
          && s.m_aw[s.m_dwIdx+1] == 'S'
          && s.m_aw[s.m_dwIdx+2] == 'H'
          && s.m_aw[s.m_dwIdx+3] == 'O'
          && s.m_aw[s.m_dwIdx+4] == 'R'
          && s.m_aw[s.m_dwIdx+5] == 'T'
          && s.m_aw[s.m_dwIdx+6] == '-'
          && s.m_aw[s.m_dwIdx+7] == 'N'
          && s.m_aw[s.m_dwIdx+8] == 'A'
          && s.m_aw[s.m_dwIdx+9] == 'M'
          && s.m_aw[s.m_dwIdx+10] == 'E'
          && s.bIsEndOfName( 11 )
        )
        {
          // Skips the 11 characters of '<SHORT-NAME' so SHORT_NAME.FromXml starts at the child's
          // attributes. That is the same entry point this method expects from its own caller.
          s.m_dwIdx += 11;
          {
            // The nested reader's bScanEndTag2 says whether it saw content. Only then is a closing
            // tag expected here; a self-closed child needs only the whitespace after it skipped.
            object classObj2 = MELRELOR.SHORT_NAME.FromXml
            ( s, out bool bScanEndTag2
            );
            classObj.m_SHORT_NAME = (SHORT_NAME)classObj2;
            if( bScanEndTag2 )
            {
              // '</SHORT-NAME' is 12 characters, and the character after it is read to check for
              // '>', hence 13.
              s.Ensure(13);
              if
              ( s.m_aw[s.m_dwIdx] != '<'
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
                || s.m_aw[s.m_dwIdx+11] != 'E'
              )
              {
                // When the index is not at the expected closing tag, something unread is left
                // inside the child. SkipUnknownElements gets the child's name, and the steps below
                // then move past the closing tag as if it were at the index.
                s.SkipUnknownElements("SHORT-NAME");
              }
              // Moves past the 12-character closing name. A '>' right after it is consumed
              // directly; any other character goes to CloseTag.
              s.m_dwIdx += 12;
              if( s.m_aw[s.m_dwIdx] == '>' ) { ++s.m_dwIdx; } else { s.CloseTag(); }
              s.SkipWhitespace();
            }
            else s.SkipWhitespace();
          }
        }
        else throw new XmlScanException(Error.ElementNotOptional,"SHORT-NAME");
        // The decrement and increment leave m_nTOS unchanged and only replace the name in the top
        // slot with the next child's name. The same pair appears before each later slot.
        --s.m_nTOS;
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
        // LONG-NAME can repeat. The loop reads one per pass and stops at the first position whose
        // name does not match, leaving that element for the later slots.
        while(true)
        {
          // '<LONG-NAME' is ten characters, plus the one bIsEndOfName(10) looks at.
          s.Ensure(11);
          if
          ( s.m_aw[s.m_dwIdx] != '<'
            || s.m_aw[s.m_dwIdx+1] != 'L'
            || s.m_aw[s.m_dwIdx+2] != 'O'
            || s.m_aw[s.m_dwIdx+3] != 'N'
            || s.m_aw[s.m_dwIdx+4] != 'G'
            || s.m_aw[s.m_dwIdx+5] != '-'
            || s.m_aw[s.m_dwIdx+6] != 'N'
            || s.m_aw[s.m_dwIdx+7] != 'A'
            || s.m_aw[s.m_dwIdx+8] != 'M'
            || s.m_aw[s.m_dwIdx+9] != 'E'
            || !s.bIsEndOfName(10)
          ) { break; }
          s.m_dwIdx += 10;
          // The list is created on the first match, so an element with no LONG-NAME keeps a null
          // list rather than an empty one.
          if( classObj.m_LONG_NAME is null ) { classObj.m_LONG_NAME = new List<LONG_NAME>(); }
          {
            object classObj2 = MELRELOR.LONG_NAME.FromXml
            ( s, out bool bScanEndTag2
            );
            classObj.m_LONG_NAME.Add( (LONG_NAME)classObj2 );
            if( bScanEndTag2 )
            {
              s.Ensure(12);
              if
              ( s.m_aw[s.m_dwIdx] != '<'
                || s.m_aw[s.m_dwIdx+1] != '/'
                || s.m_aw[s.m_dwIdx+2] != 'L'
                || s.m_aw[s.m_dwIdx+3] != 'O'
                || s.m_aw[s.m_dwIdx+4] != 'N'
                || s.m_aw[s.m_dwIdx+5] != 'G'
                || s.m_aw[s.m_dwIdx+6] != '-'
                || s.m_aw[s.m_dwIdx+7] != 'N'
                || s.m_aw[s.m_dwIdx+8] != 'A'
                || s.m_aw[s.m_dwIdx+9] != 'M'
                || s.m_aw[s.m_dwIdx+10] != 'E'
              )
              {
                s.SkipUnknownElements("LONG-NAME");
              }
              s.m_dwIdx += 11;
              if( s.m_aw[s.m_dwIdx] == '>' ) { ++s.m_dwIdx; } else { s.CloseTag(); }
              s.SkipWhitespace();
            }
            else s.SkipWhitespace();
          }
        }
        // The cast to object makes != a reference comparison, with no overloaded operator
        // involved. TrimExcess frees the spare capacity left by list growth once this run is fully
        // read.
        if( (object)classObj.m_LONG_NAME != null ) { classObj.m_LONG_NAME.TrimExcess(); }
        --s.m_nTOS;
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "DESC";
        // DESC uses the same repeat-until-mismatch loop as LONG-NAME, with a five-character
        // '<DESC' test plus the end-of-name character.
        while(true)
        {
          s.Ensure(6);
          if
          ( s.m_aw[s.m_dwIdx] != '<'
            || s.m_aw[s.m_dwIdx+1] != 'D'
            || s.m_aw[s.m_dwIdx+2] != 'E'
            || s.m_aw[s.m_dwIdx+3] != 'S'
            || s.m_aw[s.m_dwIdx+4] != 'C'
            || !s.bIsEndOfName(5)
          ) { break; }
          s.m_dwIdx += 5;
          if( classObj.m_DESC is null ) { classObj.m_DESC = new List<DESC>(); }
          {
            object classObj2 = MELRELOR.DESC.FromXml
            ( s, out bool bScanEndTag2
            );
            classObj.m_DESC.Add( (DESC)classObj2 );
            if( bScanEndTag2 )
            {
              s.Ensure(7);
              if
              ( s.m_aw[s.m_dwIdx] != '<'
                || s.m_aw[s.m_dwIdx+1] != '/'
                || s.m_aw[s.m_dwIdx+2] != 'D'
                || s.m_aw[s.m_dwIdx+3] != 'E'
                || s.m_aw[s.m_dwIdx+4] != 'S'
                || s.m_aw[s.m_dwIdx+5] != 'C'
              )
              {
                s.SkipUnknownElements("DESC");
              }
              s.m_dwIdx += 6;
              if( s.m_aw[s.m_dwIdx] == '>' ) { ++s.m_dwIdx; } else { s.CloseTag(); }
              s.SkipWhitespace();
            }
            else s.SkipWhitespace();
          }
        }
        if( (object)classObj.m_DESC != null ) { classObj.m_DESC.TrimExcess(); }
        --s.m_nTOS;
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
        // ASAM-SDGS is optional. Unlike SHORT-NAME, it has no throwing else branch, so a missing
        // ASAM-SDGS just moves parsing on to CONF-UNIT.
        s.Ensure(11);
        if
        ( s.m_aw[s.m_dwIdx] == '<'
          && s.m_aw[s.m_dwIdx+1] == 'A'
          && s.m_aw[s.m_dwIdx+2] == 'S'
          && s.m_aw[s.m_dwIdx+3] == 'A'
          && s.m_aw[s.m_dwIdx+4] == 'M'
          && s.m_aw[s.m_dwIdx+5] == '-'
          && s.m_aw[s.m_dwIdx+6] == 'S'
          && s.m_aw[s.m_dwIdx+7] == 'D'
          && s.m_aw[s.m_dwIdx+8] == 'G'
          && s.m_aw[s.m_dwIdx+9] == 'S'
          && s.bIsEndOfName(10)
        )
        {
          s.m_dwIdx += 10;
          {
            object classObj2 = MELRELOR.ASAM_SDGS.FromXml
            ( s, out bool bScanEndTag2
            );
            classObj.m_ASAM_SDGS = (ASAM_SDGS)classObj2;
            if( bScanEndTag2 )
            {
              s.Ensure(12);
              if
              ( s.m_aw[s.m_dwIdx] != '<'
                || s.m_aw[s.m_dwIdx+1] != '/'
                || s.m_aw[s.m_dwIdx+2] != 'A'
                || s.m_aw[s.m_dwIdx+3] != 'S'
                || s.m_aw[s.m_dwIdx+4] != 'A'
                || s.m_aw[s.m_dwIdx+5] != 'M'
                || s.m_aw[s.m_dwIdx+6] != '-'
                || s.m_aw[s.m_dwIdx+7] != 'S'
                || s.m_aw[s.m_dwIdx+8] != 'D'
                || s.m_aw[s.m_dwIdx+9] != 'G'
                || s.m_aw[s.m_dwIdx+10] != 'S'
              )
              {
                s.SkipUnknownElements("ASAM-SDGS");
              }
              s.m_dwIdx += 11;
              if( s.m_aw[s.m_dwIdx] == '>' ) { ++s.m_dwIdx; } else { s.CloseTag(); }
              s.SkipWhitespace();
            }
            else s.SkipWhitespace();
          }
        }
        --s.m_nTOS;
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "CONF-UNIT";
        // CONF-UNIT is a plain text child, so no nested class is involved. After the text is read,
        // the index is expected at '</CONF-UNIT'.
        s.Ensure(11);
        if
        ( s.m_aw[s.m_dwIdx] == '<'
          && s.m_aw[s.m_dwIdx+1] == 'C'
          && s.m_aw[s.m_dwIdx+2] == 'O'
          && s.m_aw[s.m_dwIdx+3] == 'N'
          && s.m_aw[s.m_dwIdx+4] == 'F'
          && s.m_aw[s.m_dwIdx+5] == '-'
          && s.m_aw[s.m_dwIdx+6] == 'U'
          && s.m_aw[s.m_dwIdx+7] == 'N'
          && s.m_aw[s.m_dwIdx+8] == 'I'
          && s.m_aw[s.m_dwIdx+9] == 'T'
          && s.bIsEndOfName(10)
        )
        {
          s.m_dwIdx += 10;
          // Any attributes on the CONF-UNIT tag are dropped. ToXml writes the bare tag, so such
          // attributes do not survive a round trip.
          s.SkipAttributes();
          classObj.m_CONF_UNIT = s.GetString();
          // '</CONF-UNIT' is 11 characters, plus the following character checked for '>', hence
          // 12.
          s.Ensure(12);
          if
          ( s.m_aw[s.m_dwIdx] != '<'
            || s.m_aw[s.m_dwIdx+1] != '/'
            || s.m_aw[s.m_dwIdx+2] != 'C'
            || s.m_aw[s.m_dwIdx+3] != 'O'
            || s.m_aw[s.m_dwIdx+4] != 'N'
            || s.m_aw[s.m_dwIdx+5] != 'F'
            || s.m_aw[s.m_dwIdx+6] != '-'
            || s.m_aw[s.m_dwIdx+7] != 'U'
            || s.m_aw[s.m_dwIdx+8] != 'N'
            || s.m_aw[s.m_dwIdx+9] != 'I'
            || s.m_aw[s.m_dwIdx+10] != 'T'
          )
          {
            s.SkipUnknownElements("CONF-UNIT");
          }
          s.m_dwIdx += 11;
          if( s.m_aw[s.m_dwIdx] == '>' ) { ++s.m_dwIdx; } else { s.CloseTag(); }
          s.SkipWhitespace();
        }
        --s.m_nTOS;
        ++s.m_nTOS;
        // DECL-FILE is read exactly like CONF-UNIT: attributes dropped, text taken by GetString,
        // then the closing-tag match.
        s.m_asTagStack[s.m_nTOS] = "DECL-FILE";
        s.Ensure(11);
        if
        ( s.m_aw[s.m_dwIdx] == '<'
          && s.m_aw[s.m_dwIdx+1] == 'D'
          && s.m_aw[s.m_dwIdx+2] == 'E'
          && s.m_aw[s.m_dwIdx+3] == 'C'
          && s.m_aw[s.m_dwIdx+4] == 'L'
          && s.m_aw[s.m_dwIdx+5] == '-'
          && s.m_aw[s.m_dwIdx+6] == 'F'
          && s.m_aw[s.m_dwIdx+7] == 'I'
          && s.m_aw[s.m_dwIdx+8] == 'L'
          && s.m_aw[s.m_dwIdx+9] == 'E'
          && s.bIsEndOfName(10)
        )
        {
          s.m_dwIdx += 10;
          s.SkipAttributes();
          classObj.m_DECL_FILE = s.GetString();
          s.Ensure(12);
          if
          ( s.m_aw[s.m_dwIdx] != '<'
            || s.m_aw[s.m_dwIdx+1] != '/'
            || s.m_aw[s.m_dwIdx+2] != 'D'
            || s.m_aw[s.m_dwIdx+3] != 'E'
            || s.m_aw[s.m_dwIdx+4] != 'C'
            || s.m_aw[s.m_dwIdx+5] != 'L'
            || s.m_aw[s.m_dwIdx+6] != '-'
            || s.m_aw[s.m_dwIdx+7] != 'F'
            || s.m_aw[s.m_dwIdx+8] != 'I'
            || s.m_aw[s.m_dwIdx+9] != 'L'
            || s.m_aw[s.m_dwIdx+10] != 'E'
          )
          {
            s.SkipUnknownElements("DECL-FILE");
          }
          s.m_dwIdx += 11;
          if( s.m_aw[s.m_dwIdx] == '>' ) { ++s.m_dwIdx; } else { s.CloseTag(); }
          s.SkipWhitespace();
        }
        --s.m_nTOS;
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "DECL-SRCSEC";
        // DECL-SRCSEC is a list whose items can be of several classes. The concrete class of each
        // item is chosen from its type name before the item is parsed.
        while(true)
        {
          s.Ensure(13);
          if
          ( s.m_aw[s.m_dwIdx] != '<'
            || s.m_aw[s.m_dwIdx+1] != 'D'
            || s.m_aw[s.m_dwIdx+2] != 'E'
            || s.m_aw[s.m_dwIdx+3] != 'C'
            || s.m_aw[s.m_dwIdx+4] != 'L'
            || s.m_aw[s.m_dwIdx+5] != '-'
            || s.m_aw[s.m_dwIdx+6] != 'S'
            || s.m_aw[s.m_dwIdx+7] != 'R'
            || s.m_aw[s.m_dwIdx+8] != 'C'
            || s.m_aw[s.m_dwIdx+9] != 'S'
            || s.m_aw[s.m_dwIdx+10] != 'E'
            || s.m_aw[s.m_dwIdx+11] != 'C'
            || !s.bIsEndOfName(12)
          ) { break; }
          s.m_dwIdx += 12;
          if( classObj.m_DECL_SRCSEC is null ) { classObj.m_DECL_SRCSEC = new List<DDX_REF_T>(); }
          bool bEle = true;
          // GetXmlType receives DDX_REF_T as the declared type and TypeArrays.aTypesDDX_REF_T as
          // the type names it is checked against. The chain below maps the returned name to the
          // class whose FromXml parses the item.
          string sType = s.GetXmlType( "DDX_REF_T", TypeArrays.aTypesDDX_REF_T );
          // Each result is cast through object, so the line compiles whatever each FromXml
          // declares it returns. At run time the cast throws InvalidCastException if the parsed
          // object is not a DDX_REF_T.
          if( sType == "DDX_REF_T" ) { classObj.m_DECL_SRCSEC.Add( (DDX_REF_T)(object)DDX_REF_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_CT_T" ) { classObj.m_DECL_SRCSEC.Add( (DDX_REF_T)(object)MO_CT_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T" ) { classObj.m_DECL_SRCSEC.Add( (DDX_REF_T)(object)MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_ACTION-MEMBER-T" ) { classObj.m_DECL_SRCSEC.Add( (DDX_REF_T)(object)MO_ACTION_MEMBER_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_CNT-ELEM-REF_T" ) { classObj.m_DECL_SRCSEC.Add( (DDX_REF_T)(object)MO_CNT_ELEM_REF_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_IF-ELEM-REF_T" ) { classObj.m_DECL_SRCSEC.Add( (DDX_REF_T)(object)MO_IF_ELEM_REF_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_CIP-CONFIGURATION_T" ) { classObj.m_DECL_SRCSEC.Add( (DDX_REF_T)(object)MO_CIP_CONFIGURATION_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_CONFIGURATION-BASE-VALUE_T" ) { classObj.m_DECL_SRCSEC.Add( (DDX_REF_T)(object)MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_CONFIGURATION-VALUE_T" ) { classObj.m_DECL_SRCSEC.Add( (DDX_REF_T)(object)MO_CONFIGURATION_VALUE_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_CONTAINER-SPECIFIC-VALUE_T" ) { classObj.m_DECL_SRCSEC.Add( (DDX_REF_T)(object)MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_DATA-VARIANT-CONFIG_T" ) { classObj.m_DECL_SRCSEC.Add( (DDX_REF_T)(object)MO_DATA_VARIANT_CONFIG_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_DATA-VARIANT_T" ) { classObj.m_DECL_SRCSEC.Add( (DDX_REF_T)(object)MO_DATA_VARIANT_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_CRITERION-VALUE_T" ) { classObj.m_DECL_SRCSEC.Add( (DDX_REF_T)(object)MO_CRITERION_VALUE_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_ENUM-TYPE-REF_T" ) { classObj.m_DECL_SRCSEC.Add( (DDX_REF_T)(object)MO_ENUM_TYPE_REF_T.FromXml(s,out bEle) ); }
          else if( sType == "CONNECTION-POINT-REF_T" ) { classObj.m_DECL_SRCSEC.Add( (DDX_REF_T)(object)CONNECTION_POINT_REF_T.FromXml(s,out bEle) ); }
          else if( sType == "RASTER-SETUP_T" ) { classObj.m_DECL_SRCSEC.Add( (DDX_REF_T)(object)RASTER_SETUP_T.FromXml(s,out bEle) ); }
          // bEle comes from the chosen reader and says whether the item had content, so whether
          // '</DECL-SRCSEC' has to be matched here.
          if( bEle )
          {
            // '</DECL-SRCSEC' is 13 characters, plus the character after it, hence 14.
            s.Ensure(14);
            if
            ( s.m_aw[s.m_dwIdx] != '<'
              || s.m_aw[s.m_dwIdx+1] != '/'
              || s.m_aw[s.m_dwIdx+2] != 'D'
              || s.m_aw[s.m_dwIdx+3] != 'E'
              || s.m_aw[s.m_dwIdx+4] != 'C'
              || s.m_aw[s.m_dwIdx+5] != 'L'
              || s.m_aw[s.m_dwIdx+6] != '-'
              || s.m_aw[s.m_dwIdx+7] != 'S'
              || s.m_aw[s.m_dwIdx+8] != 'R'
              || s.m_aw[s.m_dwIdx+9] != 'C'
              || s.m_aw[s.m_dwIdx+10] != 'S'
              || s.m_aw[s.m_dwIdx+11] != 'E'
              || s.m_aw[s.m_dwIdx+12] != 'C'
            )
            {
              s.SkipUnknownElements("DECL-SRCSEC");
            }
            s.m_dwIdx += 13;
            if( s.m_aw[s.m_dwIdx] == '>' ) { ++s.m_dwIdx; } else { s.CloseTag(); }
            s.SkipWhitespace();
          }
          else s.SkipWhitespace();
        }
        if( (object)classObj.m_DECL_SRCSEC != null ) { classObj.m_DECL_SRCSEC.TrimExcess(); }
        --s.m_nTOS;
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "DEF-SRCSEC";
        // DEF-SRCSEC uses the same type-dispatched list scheme as DECL-SRCSEC. It fills
        // m_DEF_SRCSEC, and its tag is one character shorter, which shifts every Ensure count and
        // offset down by one.
        while(true)
        {
          s.Ensure(12);
          if
          ( s.m_aw[s.m_dwIdx] != '<'
            || s.m_aw[s.m_dwIdx+1] != 'D'
            || s.m_aw[s.m_dwIdx+2] != 'E'
            || s.m_aw[s.m_dwIdx+3] != 'F'
            || s.m_aw[s.m_dwIdx+4] != '-'
            || s.m_aw[s.m_dwIdx+5] != 'S'
            || s.m_aw[s.m_dwIdx+6] != 'R'
            || s.m_aw[s.m_dwIdx+7] != 'C'
            || s.m_aw[s.m_dwIdx+8] != 'S'
            || s.m_aw[s.m_dwIdx+9] != 'E'
            || s.m_aw[s.m_dwIdx+10] != 'C'
            || !s.bIsEndOfName(11)
          ) { break; }
          s.m_dwIdx += 11;
          if( classObj.m_DEF_SRCSEC is null ) { classObj.m_DEF_SRCSEC = new List<DDX_REF_T>(); }
          bool bEle = true;
          string sType = s.GetXmlType( "DDX_REF_T", TypeArrays.aTypesDDX_REF_T );
          if( sType == "DDX_REF_T" ) { classObj.m_DEF_SRCSEC.Add( (DDX_REF_T)(object)DDX_REF_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_CT_T" ) { classObj.m_DEF_SRCSEC.Add( (DDX_REF_T)(object)MO_CT_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T" ) { classObj.m_DEF_SRCSEC.Add( (DDX_REF_T)(object)MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_ACTION-MEMBER-T" ) { classObj.m_DEF_SRCSEC.Add( (DDX_REF_T)(object)MO_ACTION_MEMBER_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_CNT-ELEM-REF_T" ) { classObj.m_DEF_SRCSEC.Add( (DDX_REF_T)(object)MO_CNT_ELEM_REF_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_IF-ELEM-REF_T" ) { classObj.m_DEF_SRCSEC.Add( (DDX_REF_T)(object)MO_IF_ELEM_REF_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_CIP-CONFIGURATION_T" ) { classObj.m_DEF_SRCSEC.Add( (DDX_REF_T)(object)MO_CIP_CONFIGURATION_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_CONFIGURATION-BASE-VALUE_T" ) { classObj.m_DEF_SRCSEC.Add( (DDX_REF_T)(object)MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_CONFIGURATION-VALUE_T" ) { classObj.m_DEF_SRCSEC.Add( (DDX_REF_T)(object)MO_CONFIGURATION_VALUE_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_CONTAINER-SPECIFIC-VALUE_T" ) { classObj.m_DEF_SRCSEC.Add( (DDX_REF_T)(object)MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_DATA-VARIANT-CONFIG_T" ) { classObj.m_DEF_SRCSEC.Add( (DDX_REF_T)(object)MO_DATA_VARIANT_CONFIG_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_DATA-VARIANT_T" ) { classObj.m_DEF_SRCSEC.Add( (DDX_REF_T)(object)MO_DATA_VARIANT_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_CRITERION-VALUE_T" ) { classObj.m_DEF_SRCSEC.Add( (DDX_REF_T)(object)MO_CRITERION_VALUE_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_ENUM-TYPE-REF_T" ) { classObj.m_DEF_SRCSEC.Add( (DDX_REF_T)(object)MO_ENUM_TYPE_REF_T.FromXml(s,out bEle) ); }
          else if( sType == "CONNECTION-POINT-REF_T" ) { classObj.m_DEF_SRCSEC.Add( (DDX_REF_T)(object)CONNECTION_POINT_REF_T.FromXml(s,out bEle) ); }
          else if( sType == "RASTER-SETUP_T" ) { classObj.m_DEF_SRCSEC.Add( (DDX_REF_T)(object)RASTER_SETUP_T.FromXml(s,out bEle) ); }
          if( bEle )
          {
            s.Ensure(13);
            if
            ( s.m_aw[s.m_dwIdx] != '<'
              || s.m_aw[s.m_dwIdx+1] != '/'
              || s.m_aw[s.m_dwIdx+2] != 'D'
              || s.m_aw[s.m_dwIdx+3] != 'E'
              || s.m_aw[s.m_dwIdx+4] != 'F'
              || s.m_aw[s.m_dwIdx+5] != '-'
              || s.m_aw[s.m_dwIdx+6] != 'S'
              || s.m_aw[s.m_dwIdx+7] != 'R'
              || s.m_aw[s.m_dwIdx+8] != 'C'
              || s.m_aw[s.m_dwIdx+9] != 'S'
              || s.m_aw[s.m_dwIdx+10] != 'E'
              || s.m_aw[s.m_dwIdx+11] != 'C'
            )
            {
              s.SkipUnknownElements("DEF-SRCSEC");
            }
            s.m_dwIdx += 12;
            if( s.m_aw[s.m_dwIdx] == '>' ) { ++s.m_dwIdx; } else { s.CloseTag(); }
            s.SkipWhitespace();
          }
          else s.SkipWhitespace();
        }
        if( (object)classObj.m_DEF_SRCSEC != null ) { classObj.m_DEF_SRCSEC.TrimExcess(); }
        --s.m_nTOS;
        ++s.m_nTOS;
        // ACCESS-FREQ holds a single reference. The parsed object is assigned rather than added,
        // so only one ACCESS-FREQ is consumed; a second one is not read by this method.
        s.m_asTagStack[s.m_nTOS] = "ACCESS-FREQ";
        // '<ACCESS-FREQ' is 12 characters, plus the end-of-name character, hence 13.
        s.Ensure(13);
        if
        ( s.m_aw[s.m_dwIdx] == '<'
          && s.m_aw[s.m_dwIdx+1] == 'A'
          && s.m_aw[s.m_dwIdx+2] == 'C'
          && s.m_aw[s.m_dwIdx+3] == 'C'
          && s.m_aw[s.m_dwIdx+4] == 'E'
          && s.m_aw[s.m_dwIdx+5] == 'S'
          && s.m_aw[s.m_dwIdx+6] == 'S'
          && s.m_aw[s.m_dwIdx+7] == '-'
          && s.m_aw[s.m_dwIdx+8] == 'F'
          && s.m_aw[s.m_dwIdx+9] == 'R'
          && s.m_aw[s.m_dwIdx+10] == 'E'
          && s.m_aw[s.m_dwIdx+11] == 'Q'
          && s.bIsEndOfName(12)
        )
        {
          s.m_dwIdx += 12;
          bool bEle = true;
          string sType = s.GetXmlType( "DDX_REF_T", TypeArrays.aTypesDDX_REF_T );
          if( sType == "DDX_REF_T" ) { classObj.m_ACCESS_FREQ = (DDX_REF_T)(object)DDX_REF_T.FromXml(s,out bEle); }
          else if( sType == "MO_CT_T" ) { classObj.m_ACCESS_FREQ = (DDX_REF_T)(object)MO_CT_T.FromXml(s,out bEle); }
          else if( sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T" ) { classObj.m_ACCESS_FREQ = (DDX_REF_T)(object)MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,out bEle); }
          else if( sType == "MO_ACTION-MEMBER-T" ) { classObj.m_ACCESS_FREQ = (DDX_REF_T)(object)MO_ACTION_MEMBER_T.FromXml(s,out bEle); }
          else if( sType == "MO_CNT-ELEM-REF_T" ) { classObj.m_ACCESS_FREQ = (DDX_REF_T)(object)MO_CNT_ELEM_REF_T.FromXml(s,out bEle); }
          else if( sType == "MO_CIP-CONFIGURATION_T" ) { classObj.m_ACCESS_FREQ = (DDX_REF_T)(object)MO_CIP_CONFIGURATION_T.FromXml(s,out bEle); }
          else if( sType == "MO_CONFIGURATION-BASE-VALUE_T" ) { classObj.m_ACCESS_FREQ = (DDX_REF_T)(object)MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,out bEle); }
          else if( sType == "MO_DATA-VARIANT-CONFIG_T" ) { classObj.m_ACCESS_FREQ = (DDX_REF_T)(object)MO_DATA_VARIANT_CONFIG_T.FromXml(s,out bEle); }
          else if( sType == "MO_DATA-VARIANT_T" ) { classObj.m_ACCESS_FREQ = (DDX_REF_T)(object)MO_DATA_VARIANT_T.FromXml(s,out bEle); }
          else if( sType == "MO_CRITERION-VALUE_T" ) { classObj.m_ACCESS_FREQ = (DDX_REF_T)(object)MO_CRITERION_VALUE_T.FromXml(s,out bEle); }
          else if( sType == "MO_ENUM-TYPE-REF_T" ) { classObj.m_ACCESS_FREQ = (DDX_REF_T)(object)MO_ENUM_TYPE_REF_T.FromXml(s,out bEle); }
          else if( sType == "CONNECTION-POINT-REF_T" ) { classObj.m_ACCESS_FREQ = (DDX_REF_T)(object)CONNECTION_POINT_REF_T.FromXml(s,out bEle); }
          else if( sType == "RASTER-SETUP_T" ) { classObj.m_ACCESS_FREQ = (DDX_REF_T)(object)RASTER_SETUP_T.FromXml(s,out bEle); }
          // As in the lists, bEle decides whether '</ACCESS-FREQ' is expected. Its 13 characters
          // plus the following one give the Ensure(14) below.
          if( bEle )
          {
            s.Ensure(14);
            if
            ( s.m_aw[s.m_dwIdx] != '<'
              || s.m_aw[s.m_dwIdx+1] != '/'
              || s.m_aw[s.m_dwIdx+2] != 'A'
              || s.m_aw[s.m_dwIdx+3] != 'C'
              || s.m_aw[s.m_dwIdx+4] != 'C'
              || s.m_aw[s.m_dwIdx+5] != 'E'
              || s.m_aw[s.m_dwIdx+6] != 'S'
              || s.m_aw[s.m_dwIdx+7] != 'S'
              || s.m_aw[s.m_dwIdx+8] != '-'
              || s.m_aw[s.m_dwIdx+9] != 'F'
              || s.m_aw[s.m_dwIdx+10] != 'R'
              || s.m_aw[s.m_dwIdx+11] != 'E'
              || s.m_aw[s.m_dwIdx+12] != 'Q'
            )
            {
              s.SkipUnknownElements("ACCESS-FREQ");
            }
            s.m_dwIdx += 13;
            if( s.m_aw[s.m_dwIdx] == '>' ) { ++s.m_dwIdx; } else { s.CloseTag(); }
            s.SkipWhitespace();
          }
          else s.SkipWhitespace();
        }
        --s.m_nTOS;
        ++s.m_nTOS;
        // REP-MODEL is an optional single reference and is parsed like ACCESS-FREQ. '<REP-MODEL'
        // is ten characters plus the end-of-name character, hence Ensure(11).
        s.m_asTagStack[s.m_nTOS] = "REP-MODEL";
        s.Ensure(11);
        if
        ( s.m_aw[s.m_dwIdx] == '<'
          && s.m_aw[s.m_dwIdx+1] == 'R'
          && s.m_aw[s.m_dwIdx+2] == 'E'
          && s.m_aw[s.m_dwIdx+3] == 'P'
          && s.m_aw[s.m_dwIdx+4] == '-'
          && s.m_aw[s.m_dwIdx+5] == 'M'
          && s.m_aw[s.m_dwIdx+6] == 'O'
          && s.m_aw[s.m_dwIdx+7] == 'D'
          && s.m_aw[s.m_dwIdx+8] == 'E'
          && s.m_aw[s.m_dwIdx+9] == 'L'
          && s.bIsEndOfName(10)
        )
        {
          s.m_dwIdx += 10;
          bool bEle = true;
          string sType = s.GetXmlType( "DDX_REF_T", TypeArrays.aTypesDDX_REF_T );
          if( sType == "DDX_REF_T" ) { classObj.m_REP_MODEL = (DDX_REF_T)(object)DDX_REF_T.FromXml(s,out bEle); }
          else if( sType == "MO_CT_T" ) { classObj.m_REP_MODEL = (DDX_REF_T)(object)MO_CT_T.FromXml(s,out bEle); }
          else if( sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T" ) { classObj.m_REP_MODEL = (DDX_REF_T)(object)MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,out bEle); }
          else if( sType == "MO_ACTION-MEMBER-T" ) { classObj.m_REP_MODEL = (DDX_REF_T)(object)MO_ACTION_MEMBER_T.FromXml(s,out bEle); }
          else if( sType == "MO_CNT-ELEM-REF_T" ) { classObj.m_REP_MODEL = (DDX_REF_T)(object)MO_CNT_ELEM_REF_T.FromXml(s,out bEle); }
          else if( sType == "MO_CIP-CONFIGURATION_T" ) { classObj.m_REP_MODEL = (DDX_REF_T)(object)MO_CIP_CONFIGURATION_T.FromXml(s,out bEle); }
          else if( sType == "MO_CONFIGURATION-BASE-VALUE_T" ) { classObj.m_REP_MODEL = (DDX_REF_T)(object)MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,out bEle); }
          else if( sType == "MO_DATA-VARIANT-CONFIG_T" ) { classObj.m_REP_MODEL = (DDX_REF_T)(object)MO_DATA_VARIANT_CONFIG_T.FromXml(s,out bEle); }
          else if( sType == "MO_DATA-VARIANT_T" ) { classObj.m_REP_MODEL = (DDX_REF_T)(object)MO_DATA_VARIANT_T.FromXml(s,out bEle); }
          else if( sType == "MO_CRITERION-VALUE_T" ) { classObj.m_REP_MODEL = (DDX_REF_T)(object)MO_CRITERION_VALUE_T.FromXml(s,out bEle); }
          else if( sType == "MO_ENUM-TYPE-REF_T" ) { classObj.m_REP_MODEL = (DDX_REF_T)(object)MO_ENUM_TYPE_REF_T.FromXml(s,out bEle); }
          else if( sType == "CONNECTION-POINT-REF_T" ) { classObj.m_REP_MODEL = (DDX_REF_T)(object)CONNECTION_POINT_REF_T.FromXml(s,out bEle); }
          else if( sType == "RASTER-SETUP_T" ) { classObj.m_REP_MODEL = (DDX_REF_T)(object)RASTER_SETUP_T.FromXml(s,out bEle); }
          if( bEle )
          {
            s.Ensure(12);
            if
            ( s.m_aw[s.m_dwIdx] != '<'
              || s.m_aw[s.m_dwIdx+1] != '/'
              || s.m_aw[s.m_dwIdx+2] != 'R'
              || s.m_aw[s.m_dwIdx+3] != 'E'
              || s.m_aw[s.m_dwIdx+4] != 'P'
              || s.m_aw[s.m_dwIdx+5] != '-'
              || s.m_aw[s.m_dwIdx+6] != 'M'
              || s.m_aw[s.m_dwIdx+7] != 'O'
              || s.m_aw[s.m_dwIdx+8] != 'D'
              || s.m_aw[s.m_dwIdx+9] != 'E'
              || s.m_aw[s.m_dwIdx+10] != 'L'
            )
            {
              s.SkipUnknownElements("REP-MODEL");
            }
            s.m_dwIdx += 11;
            if( s.m_aw[s.m_dwIdx] == '>' ) { ++s.m_dwIdx; } else { s.CloseTag(); }
            s.SkipWhitespace();
          }
          else s.SkipWhitespace();
        }
        --s.m_nTOS;
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "VAR-CRITERION";
        // VAR-CRITERION is another type-dispatched list. '<VAR-CRITERION' is 14 characters, plus
        // the end-of-name character, hence Ensure(15).
        while(true)
        {
          s.Ensure(15);
          if
          ( s.m_aw[s.m_dwIdx] != '<'
            || s.m_aw[s.m_dwIdx+1] != 'V'
            || s.m_aw[s.m_dwIdx+2] != 'A'
            || s.m_aw[s.m_dwIdx+3] != 'R'
            || s.m_aw[s.m_dwIdx+4] != '-'
            || s.m_aw[s.m_dwIdx+5] != 'C'
            || s.m_aw[s.m_dwIdx+6] != 'R'
            || s.m_aw[s.m_dwIdx+7] != 'I'
            || s.m_aw[s.m_dwIdx+8] != 'T'
            || s.m_aw[s.m_dwIdx+9] != 'E'
            || s.m_aw[s.m_dwIdx+10] != 'R'
            || s.m_aw[s.m_dwIdx+11] != 'I'
            || s.m_aw[s.m_dwIdx+12] != 'O'
            || s.m_aw[s.m_dwIdx+13] != 'N'
            || !s.bIsEndOfName(14)
          ) { break; }
          s.m_dwIdx += 14;
          if( classObj.m_VAR_CRITERION is null ) { classObj.m_VAR_CRITERION = new List<DDX_REF_T>(); }
          bool bEle = true;
          string sType = s.GetXmlType( "DDX_REF_T", TypeArrays.aTypesDDX_REF_T );
          if( sType == "DDX_REF_T" ) { classObj.m_VAR_CRITERION.Add( (DDX_REF_T)(object)DDX_REF_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_CT_T" ) { classObj.m_VAR_CRITERION.Add( (DDX_REF_T)(object)MO_CT_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T" ) { classObj.m_VAR_CRITERION.Add( (DDX_REF_T)(object)MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_ACTION-MEMBER-T" ) { classObj.m_VAR_CRITERION.Add( (DDX_REF_T)(object)MO_ACTION_MEMBER_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_CNT-ELEM-REF_T" ) { classObj.m_VAR_CRITERION.Add( (DDX_REF_T)(object)MO_CNT_ELEM_REF_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_IF-ELEM-REF_T" ) { classObj.m_VAR_CRITERION.Add( (DDX_REF_T)(object)MO_IF_ELEM_REF_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_CIP-CONFIGURATION_T" ) { classObj.m_VAR_CRITERION.Add( (DDX_REF_T)(object)MO_CIP_CONFIGURATION_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_CONFIGURATION-BASE-VALUE_T" ) { classObj.m_VAR_CRITERION.Add( (DDX_REF_T)(object)MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_CONFIGURATION-VALUE_T" ) { classObj.m_VAR_CRITERION.Add( (DDX_REF_T)(object)MO_CONFIGURATION_VALUE_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_CONTAINER-SPECIFIC-VALUE_T" ) { classObj.m_VAR_CRITERION.Add( (DDX_REF_T)(object)MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_DATA-VARIANT-CONFIG_T" ) { classObj.m_VAR_CRITERION.Add( (DDX_REF_T)(object)MO_DATA_VARIANT_CONFIG_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_DATA-VARIANT_T" ) { classObj.m_VAR_CRITERION.Add( (DDX_REF_T)(object)MO_DATA_VARIANT_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_CRITERION-VALUE_T" ) { classObj.m_VAR_CRITERION.Add( (DDX_REF_T)(object)MO_CRITERION_VALUE_T.FromXml(s,out bEle) ); }
          else if( sType == "MO_ENUM-TYPE-REF_T" ) { classObj.m_VAR_CRITERION.Add( (DDX_REF_T)(object)MO_ENUM_TYPE_REF_T.FromXml(s,out bEle) ); }
          else if( sType == "CONNECTION-POINT-REF_T" ) { classObj.m_VAR_CRITERION.Add( (DDX_REF_T)(object)CONNECTION_POINT_REF_T.FromXml(s,out bEle) ); }
          else if( sType == "RASTER-SETUP_T" ) { classObj.m_VAR_CRITERION.Add( (DDX_REF_T)(object)RASTER_SETUP_T.FromXml(s,out bEle) ); }
          if( bEle )
          {
            // '</VAR-CRITERION' is 15 characters, plus the character checked for '>', hence 16.
            s.Ensure(16);
            if
            ( s.m_aw[s.m_dwIdx] != '<'
              || s.m_aw[s.m_dwIdx+1] != '/'
              || s.m_aw[s.m_dwIdx+2] != 'V'
              || s.m_aw[s.m_dwIdx+3] != 'A'
              || s.m_aw[s.m_dwIdx+4] != 'R'
              || s.m_aw[s.m_dwIdx+5] != '-'
              || s.m_aw[s.m_dwIdx+6] != 'C'
              || s.m_aw[s.m_dwIdx+7] != 'R'
              || s.m_aw[s.m_dwIdx+8] != 'I'
              || s.m_aw[s.m_dwIdx+9] != 'T'
              || s.m_aw[s.m_dwIdx+10] != 'E'
              || s.m_aw[s.m_dwIdx+11] != 'R'
              || s.m_aw[s.m_dwIdx+12] != 'I'
              || s.m_aw[s.m_dwIdx+13] != 'O'
              || s.m_aw[s.m_dwIdx+14] != 'N'
            )
            {
              s.SkipUnknownElements("VAR-CRITERION");
            }
            s.m_dwIdx += 15;
            if( s.m_aw[s.m_dwIdx] == '>' ) { ++s.m_dwIdx; } else { s.CloseTag(); }
            s.SkipWhitespace();
          }
          else s.SkipWhitespace();
        }
        // As with the other lists, the null check keeps m_VAR_CRITERION null when no item was
        // found, and TrimExcess runs only on a list that exists.
        if( (object)classObj.m_VAR_CRITERION != null ) { classObj.m_VAR_CRITERION.TrimExcess(); }
        --s.m_nTOS;
        ++s.m_nTOS;
        // SYMBOL-LINK is an optional single child handled by SW_SYMBOL_LINK_T.FromXml. Its content
        // and closing-tag handling is the same as SHORT-NAME's, but with no required check.
        s.m_asTagStack[s.m_nTOS] = "SYMBOL-LINK";
        s.Ensure(13);
        if
        ( s.m_aw[s.m_dwIdx] == '<'
          && s.m_aw[s.m_dwIdx+1] == 'S'
          && s.m_aw[s.m_dwIdx+2] == 'Y'
          && s.m_aw[s.m_dwIdx+3] == 'M'
          && s.m_aw[s.m_dwIdx+4] == 'B'
          && s.m_aw[s.m_dwIdx+5] == 'O'
          && s.m_aw[s.m_dwIdx+6] == 'L'
          && s.m_aw[s.m_dwIdx+7] == '-'
          && s.m_aw[s.m_dwIdx+8] == 'L'
          && s.m_aw[s.m_dwIdx+9] == 'I'
          && s.m_aw[s.m_dwIdx+10] == 'N'
          && s.m_aw[s.m_dwIdx+11] == 'K'
          && s.bIsEndOfName(12)
        )
        {
          s.m_dwIdx += 12;
          {
            object classObj2 = SW_SYMBOL_LINK_T.FromXml
            ( s, out bool bScanEndTag2
            );
            classObj.m_SYMBOL_LINK = (SW_SYMBOL_LINK_T)classObj2;
            if( bScanEndTag2 )
            {
              s.Ensure(14);
              if
              ( s.m_aw[s.m_dwIdx] != '<'
                || s.m_aw[s.m_dwIdx+1] != '/'
                || s.m_aw[s.m_dwIdx+2] != 'S'
                || s.m_aw[s.m_dwIdx+3] != 'Y'
                || s.m_aw[s.m_dwIdx+4] != 'M'
                || s.m_aw[s.m_dwIdx+5] != 'B'
                || s.m_aw[s.m_dwIdx+6] != 'O'
                || s.m_aw[s.m_dwIdx+7] != 'L'
                || s.m_aw[s.m_dwIdx+8] != '-'
                || s.m_aw[s.m_dwIdx+9] != 'L'
                || s.m_aw[s.m_dwIdx+10] != 'I'
                || s.m_aw[s.m_dwIdx+11] != 'N'
                || s.m_aw[s.m_dwIdx+12] != 'K'
              )
              {
                s.SkipUnknownElements("SYMBOL-LINK");
              }
              s.m_dwIdx += 13;
              if( s.m_aw[s.m_dwIdx] == '>' ) { ++s.m_dwIdx; } else { s.CloseTag(); }
              s.SkipWhitespace();
            }
            else s.SkipWhitespace();
          }
        }
        --s.m_nTOS;
        ++s.m_nTOS;
        // MC-NAME is the last slot and is plain text like CONF-UNIT. '<MC-NAME' is eight
        // characters plus the end-of-name character, hence Ensure(9).
        s.m_asTagStack[s.m_nTOS] = "MC-NAME";
        s.Ensure(9);
        if
        ( s.m_aw[s.m_dwIdx] == '<'
          && s.m_aw[s.m_dwIdx+1] == 'M'
          && s.m_aw[s.m_dwIdx+2] == 'C'
          && s.m_aw[s.m_dwIdx+3] == '-'
          && s.m_aw[s.m_dwIdx+4] == 'N'
          && s.m_aw[s.m_dwIdx+5] == 'A'
          && s.m_aw[s.m_dwIdx+6] == 'M'
          && s.m_aw[s.m_dwIdx+7] == 'E'
          && s.bIsEndOfName(8)
        )
        {
          s.m_dwIdx += 8;
          s.SkipAttributes();
          classObj.m_MC_NAME = s.GetString();
          // '</MC-NAME' is nine characters, plus the character checked for '>', hence 10.
          s.Ensure(10);
          if
          ( s.m_aw[s.m_dwIdx] != '<'
            || s.m_aw[s.m_dwIdx+1] != '/'
            || s.m_aw[s.m_dwIdx+2] != 'M'
            || s.m_aw[s.m_dwIdx+3] != 'C'
            || s.m_aw[s.m_dwIdx+4] != '-'
            || s.m_aw[s.m_dwIdx+5] != 'N'
            || s.m_aw[s.m_dwIdx+6] != 'A'
            || s.m_aw[s.m_dwIdx+7] != 'M'
            || s.m_aw[s.m_dwIdx+8] != 'E'
          )
          {
            s.SkipUnknownElements("MC-NAME");
          }
          s.m_dwIdx += 9;
          if( s.m_aw[s.m_dwIdx] == '>' ) { ++s.m_dwIdx; } else { s.CloseTag(); }
          s.SkipWhitespace();
        }
        // Pops the slot pushed before SHORT-NAME, so m_nTOS is back at its entry value.
        --s.m_nTOS;
      }
      // Whatever is now at the index, such as an element out of order or a repeated single child,
      // is left for the caller, which matches this element's closing tag.
      return classObj;
    }
  }
}
