/*
 * Writes an SW_CALPRM_T instance as an XML element and rebuilds one from a character buffer that
 * the scanner reads in place. ToXml writes the DATASPACE and ID attributes and then each non-null
 * child in a fixed sequence. FromXml reads the attributes, then tests for the same children in the
 * same sequence: each single child at most once, and each list child repeatedly. Each child's
 * FromXml reports through its out flag whether an end tag follows, and the caller then consumes
 * that end tag itself. Tag names are matched by unsafe pointer reads straight from the buffer, so
 * each such comparison comes after an Ensure call sized to the characters it reads.
 */
using System.Text;
using System.Collections.Generic;
using XmlHelper;

namespace MELRELOR
{
  /// <summary>
  /// Derives from SW_INSTR_T and overrides its ToXml; the static FromXml is the matching reader and
  /// returns a new instance built from the scanner's current position.
  /// </summary>
  public class SW_CALPRM_T : SW_INSTR_T
  {

    /// <summary>
    /// sTag is the element name to write and sType is the type name the caller declared for this
    /// slot. Children are written in the same order that FromXml tests for them, so reordering
    /// blocks here breaks reading them back unless FromXml is changed to match.
    /// </summary>
    internal override void ToXml(XmlStreamWriter sbXml, string sTag, string sType)
    {
      // Capacity estimate for the opening tag only, with 8 characters reserved per ID character.
      // For example, a tag of 9 characters and an ID of 4 give 5+9+13+11+6+32+11+12 = 99.
      int i = 5 + sTag.Length + 13 + 11 + 6 + ((m_ID != null) ? m_ID.Length * 8 : 0) + 11 + 12;
      // Reserves room before the run of InternalAppend calls that write the opening tag; children
      // are written afterwards through Append, EncodeAppend or their own ToXml.
      sbXml.Ensure((uint)i);
      sbXml.InternalAppend('<');
      sbXml.InternalAppend(sTag);
      // The xsi:type attribute is written only when the caller's declared type is something else,
      // so a reader that expects a more general type can still tell that this element is an
      // SW_CALPRM_T.
      if (sType != "SW_CALPRM_T")
      {
        sbXml.InternalAppend(" xsi:type=\"SW_CALPRM_T\"");
      }
      // DATASPACE is optional and is written only when its Specified flag is set, which is the
      // flag FromXml sets when the attribute is present.
      if (m_DATASPACESpecified)
      {
        sbXml.InternalAppend(" DATASPACE=\"");
        // Only enum values below 3 are looked up in the label table; a value of 3 or more writes
        // the attribute with nothing between its quotes.
        if ((int)m_DATASPACE < 3)
        {
          sbXml.Append(EnumLabels.aSW_DATASPACE_KIND_T[(int)m_DATASPACE]);
        }
        sbXml.InternalAppend('\"');
      }
      // ID is written unconditionally, unlike DATASPACE, because FromXml rejects an element
      // without it.
      sbXml.InternalAppend(" ID=\"");
      sbXml.EncodeAppend(m_ID);
      sbXml.InternalAppend('\"');
      // The opening tag ends with CR LF, and every child block below likewise ends its output with
      // CR LF.
      sbXml.InternalAppend('>', '\r', '\n');
      // A null child is skipped entirely, so on reading back the field stays null; FromXml,
      // however, requires SHORT-NAME to be present.
      if (m_SHORT_NAME != null)
      {
        m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
      }
      // List entries that are null are skipped, so a list with only null entries writes nothing
      // and reads back as a null list, not an empty one.
      if (m_LONG_NAME != null)
      {
        foreach (var ec in m_LONG_NAME)
        {
          if (ec != null)
          {
            ec.ToXml(sbXml, "LONG-NAME");
          }
        }
      }
      if (m_DESC != null)
      {
        foreach (var eC in m_DESC)
        {
          if (eC != null)
          {
            eC.ToXml(sbXml, "DESC");
          }
        }
      }
      // Single children delegate to their own ToXml with the tag name to use.
      if (m_ASAM_SDGS != null)
      {
        m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
      }
      // Plain text children are written inline with escaped content and no attributes, matching
      // FromXml, which skips any attributes and reads only the text.
      if (m_CONF_UNIT != null)
      {
        sbXml.Append("<CONF-UNIT>");
        sbXml.EncodeAppend(m_CONF_UNIT);
        sbXml.Append("</CONF-UNIT>\r\n");
      }
      if (m_DECL_FILE != null)
      {
        sbXml.Append("<DECL-FILE>");
        sbXml.EncodeAppend(m_DECL_FILE);
        sbXml.Append("</DECL-FILE>\r\n");
      }
      // Reference children pass DDX_REF_T as the declared type, so an entry whose concrete type is
      // one of the MO_ or other reference types can mark itself; FromXml reads that mark through
      // GetXmlType.
      if (m_DECL_SRCSEC != null)
      {
        foreach (var eX in m_DECL_SRCSEC)
        {
          if (eX != null)
          {
            eX.ToXml(sbXml, "DECL-SRCSEC", "DDX_REF_T");
          }
        }
      }
      if (m_DEF_SRCSEC != null)
      {
        foreach (var eX in m_DEF_SRCSEC)
        {
          if (eX != null)
          {
            eX.ToXml(sbXml, "DEF-SRCSEC", "DDX_REF_T");
          }
        }
      }
      // ACCESS-FREQ, REP-MODEL and DATATYPE-REF each hold one reference, while DECL-SRCSEC,
      // DEF-SRCSEC and VAR-CRITERION are lists of them.
      if (m_ACCESS_FREQ != null)
      {
        m_ACCESS_FREQ.ToXml(sbXml, "ACCESS-FREQ", "DDX_REF_T");
      }
      if (m_REP_MODEL != null)
      {
        m_REP_MODEL.ToXml(sbXml, "REP-MODEL", "DDX_REF_T");
      }
      if (m_VAR_CRITERION != null)
      {
        foreach (var eX in m_VAR_CRITERION)
        {
          if (eX != null)
          {
            eX.ToXml(sbXml, "VAR-CRITERION", "DDX_REF_T");
          }
        }
      }
      // SYMBOL-LINK comes after VAR-CRITERION and before MC-NAME in both writer and reader.
      if (m_SYMBOL_LINK != null)
      {
        m_SYMBOL_LINK.ToXml(sbXml, "SYMBOL-LINK");
      }
      if (m_MC_NAME != null)
      {
        sbXml.Append("<MC-NAME>");
        sbXml.EncodeAppend(m_MC_NAME);
        sbXml.Append("</MC-NAME>\r\n");
      }
      if (m_DEF_FILE != null)
      {
        sbXml.Append("<DEF-FILE>");
        sbXml.EncodeAppend(m_DEF_FILE);
        sbXml.Append("</DEF-FILE>\r\n");
      }
      // DATATYPE-REF is the last child in both writer and reader.
      if (m_DATATYPE_REF != null)
      {
        m_DATATYPE_REF.ToXml(sbXml, "DATATYPE-REF", "DDX_REF_T");
      }
      // The children may have used up the buffer space, so room for the closing tag is reserved
      // again: five characters plus the tag name cover '<', '/', '>', CR and LF.
      sbXml.Ensure((uint)(5 + sTag.Length));
      sbXml.InternalAppend('<', '/');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n');
    }

    /// <summary>
    /// Called with the scanner positioned after the element name, at its attributes. Returns the
    /// new object, with bScanEndTag telling the caller whether a separate end tag still has to be
    /// consumed. Errors in attributes or a missing required part throw XmlScanException.
    /// </summary>
    internal static unsafe SW_CALPRM_T FromXml(XmlScanner s, out bool bScanEndTag)
    {
      // Fields never found in the input keep their defaults, so absent optional children stay
      // null.
      var o = new SW_CALPRM_T();
      // These flags catch a repeated attribute within one start tag; bID also drives the
      // required-attribute check after the loop.
      bool bDATASPACE = false;
      bool bID = false;
      // Attribute loop: each pass either consumes one attribute and continues, or stops at the end
      // of the start tag.
      while (true)
      {
        // Whitespace between attributes is skipped before each test, so the pointer reads below
        // start on the attribute name.
        s.SkipWhitespace();
        // DATASPACE= is ten characters, which is exactly what the following comparison reads.
        s.Ensure(10);
        // m_sCurAttr names the attribute being tried while it is read, and it is cleared to null
        // once the loop ends.
        s.m_sCurAttr = "DATASPACE";
        // A single character test rejects most input before the packed reads; each uint read
        // compares two 2-byte characters, so five reads at offsets 0 to 8 cover the ten characters
        // of the name and its '='.
        if (s.m_aw[s.m_dwIdx] == 'D' &&
          *(uint*)(s.m_aw + s.m_dwIdx) == 0x00410044 && *(uint*)(s.m_aw + s.m_dwIdx + 2) == 0x00410054 &&
          *(uint*)(s.m_aw + s.m_dwIdx + 4) == 0x00500053 && *(uint*)(s.m_aw + s.m_dwIdx + 6) == 0x00430041 &&
          *(uint*)(s.m_aw + s.m_dwIdx + 8) == 0x003D0045)
        {
          // The index moves past the name and '=' before the duplicate check, so GetAttrEnumValue
          // starts at the quoted value.
          s.m_dwIdx += 10u;
          if (bDATASPACE)
          {
            throw new XmlScanException(Error.AttributeAlreadyDefined, "DATASPACE");
          }

          // The label table passed here is the same one ToXml uses to write the value, so the
          // returned position is cast straight to the enum.
          o.m_DATASPACE = (SW_DATASPACE_KIND_T)s.GetAttrEnumValue(EnumLabels.aSW_DATASPACE_KIND_T);
          o.m_DATASPACESpecified = true;
          bDATASPACE = true;
          continue;
        }
        // ID= is three characters: one packed read for the two-letter name and a separate test for
        // the '='.
        s.m_sCurAttr = "ID";
        // No Ensure is repeated here because the earlier Ensure(10) already covers these three
        // characters.
        if (*(uint*)(s.m_aw + s.m_dwIdx) == 0x00440049 && s.m_aw[s.m_dwIdx + 2] == '=')
        {
          s.m_dwIdx += 3u;
          if (bID)
          {
            throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
          }
          o.m_ID = s.GetAttrString();
          bID = true;
          continue;
        }
        // The start tag ends at '>' or at '/>'; the index is left on that character so the code
        // below can tell which form it is.
        if (s.m_aw[s.m_dwIdx] == '>' || (s.m_aw[s.m_dwIdx] == '/' && s.m_aw[s.m_dwIdx + 1] == '>')) break;
        // Any other attribute, including xsi:type or namespace declarations, is passed over and
        // not stored.
        s.SkipAttribute();
      }
      // Cleared so that later errors, which come from child elements, are not reported against an
      // attribute of this start tag.
      s.m_sCurAttr = null;
      // DATASPACE may be absent, but an element without ID is rejected even if the rest of it is
      // valid.
      if (!bID)
      {
        throw new XmlScanException(Error.MissingAttributeInClass, "SW_CALPRM_T");
      }
      // True means the element has content and an end tag; ToXml always writes that form.
      bScanEndTag = true;
      // For a plain '>', the index steps past it and children follow; otherwise the '/' form goes
      // to bCloseTag, whose result decides whether content and an end tag are expected.
      if (s.m_aw[s.m_dwIdx] == '>')
      {
        s.m_dwIdx++;
      }
      else
      {
        bScanEndTag = s.bCloseTag();
      }
      s.SkipWhitespace();
      // When no content follows, no children are read and the object keeps only its attributes,
      // even though SHORT-NAME is otherwise required.
      if (bScanEndTag)
      {
        // Pushes the name of the child now being looked for onto the scanner's tag stack; each
        // child block below writes its own name into this same slot.
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
        // Covers the 11 characters of the SHORT-NAME opening prefix plus the one character that
        // bIsEndOfName examines after it.
        s.Ensure(12);
        // The character at offset 3 is tested first to reject cheaply; the packed reads then cover
        // offsets 1 to 10, and bIsEndOfName(11) looks at the character right after the matched
        // prefix.
        if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 3] == 'O' && *(uint*)(s.m_aw + s.m_dwIdx + 1) == 0x00480053 &&
          *(uint*)(s.m_aw + s.m_dwIdx + 3) == 0x0052004F && *(uint*)(s.m_aw + s.m_dwIdx + 5) == 0x002D0054 &&
          *(uint*)(s.m_aw + s.m_dwIdx + 7) == 0x0041004E && *(uint*)(s.m_aw + s.m_dwIdx + 9) == 0x0045004D &&
          s.bIsEndOfName(11))
        {
          // The index moves past the prefix only, leaving any attributes for SHORT_NAME.FromXml to
          // read.
          s.m_dwIdx += 11u;
          SHORT_NAME c;
          bool bts1;
          c = MELRELOR.SHORT_NAME.FromXml(s, out bts1);
          o.m_SHORT_NAME = c;
          // When the child reports an end tag, this method consumes it, not the child.
          if (bts1)
          {
            // The end-tag prefix is 12 characters; the 13th is the '>' tested after the advance.
            s.Ensure(13);
            // If the next characters are not the expected end-tag prefix, for example because
            // unrecognised child elements come first, SkipUnknownElements is called for this tag
            // name.
            if (*(uint*)(s.m_aw + s.m_dwIdx) != 0x002F003C ||
              *(uint*)(s.m_aw + s.m_dwIdx + 2) != 0x00480053 ||
              *(uint*)(s.m_aw + s.m_dwIdx + 4) != 0x0052004F ||
              *(uint*)(s.m_aw + s.m_dwIdx + 6) != 0x002D0054 ||
              *(uint*)(s.m_aw + s.m_dwIdx + 8) != 0x0041004E ||
              *(uint*)(s.m_aw + s.m_dwIdx + 10) != 0x0045004D
            )
            {
              s.SkipUnknownElements("SHORT-NAME");
            }
            // The advance by 12 happens without a second check, so the code relies on
            // SkipUnknownElements having left the index at the end-tag prefix.
            s.m_dwIdx += 12u;
            // A '>' right after the name is consumed directly; anything else, such as whitespace
            // before '>', goes through CloseTag.
            if (s.m_aw[s.m_dwIdx] == '>')
            {
              s.m_dwIdx++;
            }
            else
            {
              s.CloseTag();
            }
            s.SkipWhitespace();
          }
          else s.SkipWhitespace();
        }
        else throw new XmlScanException(Error.ElementNotOptional, "SHORT-NAME");
        // Pops SHORT-NAME. The push that follows reuses the same stack slot for the next child's
        // name, so the depth is the same during every child block.
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
        // LONG-NAME may repeat, so this loop reads elements until the next tag no longer matches,
        // which also covers zero occurrences.
        while (true)
        {
          s.Ensure(11);
          // Any mismatch ends the loop without consuming input; the next child block then tests
          // the same position.
          if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 3] != 'N' || *(uint*)(s.m_aw + s.m_dwIdx + 1) != 0x004F004C ||
          *(uint*)(s.m_aw + s.m_dwIdx + 3) != 0x0047004E || *(uint*)(s.m_aw + s.m_dwIdx + 5) != 0x004E002D ||
          *(uint*)(s.m_aw + s.m_dwIdx + 7) != 0x004D0041 || s.m_aw[s.m_dwIdx + 9] != 'E' ||
          !s.bIsEndOfName(10))
          {
            break;
          }
          s.m_dwIdx += 10u;
          // The list is created only when at least one element is found, so null means no
          // LONG-NAME was present, the same convention ToXml relies on.
          if (o.m_LONG_NAME == null)
          {
            o.m_LONG_NAME = new List<MELRELOR.LONG_NAME>();
          }
          bool bts2;
          // Each element is appended in document order, so the order of the entries is kept from
          // reading through writing.
          o.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bts2));
          if (bts2)
          {
            // "</LONG-NAME" is 11 characters; the twelfth is the '>' checked after the advance.
            s.Ensure(12);
            if (*(uint*)(s.m_aw + s.m_dwIdx) != 0x002F003C ||
              *(uint*)(s.m_aw + s.m_dwIdx + 2) != 0x004F004C ||
              *(uint*)(s.m_aw + s.m_dwIdx + 4) != 0x0047004E ||
              *(uint*)(s.m_aw + s.m_dwIdx + 6) != 0x004E002D ||
              *(uint*)(s.m_aw + s.m_dwIdx + 8) != 0x004D0041 ||
              s.m_aw[s.m_dwIdx + 10] != 'E'
            )
            {
              s.SkipUnknownElements("LONG-NAME");
            }
            // The same consume-end-tag steps as for SHORT-NAME, with the advance equal to the
            // end-tag prefix length.
            s.m_dwIdx += 11u;
            if (s.m_aw[s.m_dwIdx] == '>')
            {
              s.m_dwIdx++;
            }
            else
            {
              s.CloseTag();
            }
            s.SkipWhitespace();
          }
          else s.SkipWhitespace();
        }
        // Capacity beyond the final count is released once the list is complete.
        if (o.m_LONG_NAME != null) o.m_LONG_NAME.TrimExcess();
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "DESC";
        while (true)
        {
          s.Ensure(6);
          // "<DESC" is five characters, so one single-character test and two packed reads at
          // offsets 1 and 3 cover it, and bIsEndOfName(5) looks at the sixth.
          if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 3] != 'S' || *(uint*)(s.m_aw + s.m_dwIdx + 1) != 0x00450044 ||
          *(uint*)(s.m_aw + s.m_dwIdx + 3) != 0x00430053 || !s.bIsEndOfName(5)) break;
          s.m_dwIdx += 5u;
          if (o.m_DESC == null)
          {
            o.m_DESC = new List<MELRELOR.DESC>();
          }
          bool bts3;
          o.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bts3));
          if (bts3)
          {
            // The end-tag prefix "</DESC" is six characters plus the following '>', hence
            // Ensure(7) and the advance by 6.
            s.Ensure(7);
            if (*(uint*)(s.m_aw + s.m_dwIdx) != 0x002F003C || *(uint*)(s.m_aw + s.m_dwIdx + 2) != 0x00450044 ||
            *(uint*)(s.m_aw + s.m_dwIdx + 4) != 0x00430053)
            {
              s.SkipUnknownElements("DESC");
            }
            s.m_dwIdx += 6u;
            if (s.m_aw[s.m_dwIdx] == '>')
            {
              s.m_dwIdx++;
            }
            else
            {
              s.CloseTag();
            }
            s.SkipWhitespace();
          }
          else s.SkipWhitespace();
        }
        // Like LONG-NAME, DESC is null when absent and trimmed when present.
        if (o.m_DESC != null) o.m_DESC.TrimExcess();
        s.m_nTOS--;
        s.m_nTOS++;
        // ASAM-SDGS is optional and single; when it is missing, the block is skipped and the index
        // does not move.
        s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
        s.Ensure(11);
        if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 3] == 'A' && *(uint*)(s.m_aw + s.m_dwIdx + 1) == 0x00530041 &&
          *(uint*)(s.m_aw + s.m_dwIdx + 3) == 0x004D0041 && *(uint*)(s.m_aw + s.m_dwIdx + 5) == 0x0053002D &&
          *(uint*)(s.m_aw + s.m_dwIdx + 7) == 0x00470044 && s.m_aw[s.m_dwIdx + 9] == 'S' && s.bIsEndOfName(10))
        {
          s.m_dwIdx += 10u;
          ASAM_SDGS g;
          bool bts4;
          // The child parser reads its own attributes and content, and reports in bts4 whether its
          // end tag is left for this method.
          g = MELRELOR.ASAM_SDGS.FromXml(s, out bts4);
          o.m_ASAM_SDGS = g;
          if (bts4)
          {
            s.Ensure(12);
            if (*(uint*)(s.m_aw + s.m_dwIdx) != 0x002F003C || *(uint*)(s.m_aw + s.m_dwIdx + 2) != 0x00530041 ||
              *(uint*)(s.m_aw + s.m_dwIdx + 4) != 0x004D0041 || *(uint*)(s.m_aw + s.m_dwIdx + 6) != 0x0053002D ||
              *(uint*)(s.m_aw + s.m_dwIdx + 8) != 0x00470044 || s.m_aw[s.m_dwIdx + 10] != 'S'
            )
            {
              s.SkipUnknownElements("ASAM-SDGS");
            }
            s.m_dwIdx += 11u;
            if (s.m_aw[s.m_dwIdx] == '>')
            {
              s.m_dwIdx++;
            }
            else
            {
              s.CloseTag();
            }
            s.SkipWhitespace();
          }
          else s.SkipWhitespace();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        // CONF-UNIT is a text child: no child parser is called, and the end tag is always checked
        // after the text.
        s.m_asTagStack[s.m_nTOS] = "CONF-UNIT";
        s.Ensure(11);
        if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 3] == 'N' && *(uint*)(s.m_aw + s.m_dwIdx + 1) == 0x004F0043 &&
          *(uint*)(s.m_aw + s.m_dwIdx + 3) == 0x0046004E && *(uint*)(s.m_aw + s.m_dwIdx + 5) == 0x0055002D &&
          *(uint*)(s.m_aw + s.m_dwIdx + 7) == 0x0049004E && s.m_aw[s.m_dwIdx + 9] == 'T' && s.bIsEndOfName(10))
        {
          s.m_dwIdx += 10u;
          // Attributes on the text element are skipped, not stored; ToXml never writes any.
          s.SkipAttributes();
          // GetString reads the character content up to the next tag, leaving the index at the end
          // tag checked just below.
          o.m_CONF_UNIT = s.GetString();
          s.Ensure(12);
          // "</CONF-UNIT" is 11 characters; Ensure(12) also covers the following '>'.
          if (*(uint*)(s.m_aw + s.m_dwIdx) != 0x002F003C || *(uint*)(s.m_aw + s.m_dwIdx + 2) != 0x004F0043 ||
            *(uint*)(s.m_aw + s.m_dwIdx + 4) != 0x0046004E || *(uint*)(s.m_aw + s.m_dwIdx + 6) != 0x0055002D ||
            *(uint*)(s.m_aw + s.m_dwIdx + 8) != 0x0049004E || s.m_aw[s.m_dwIdx + 10] != 'T'
          )
          {
            s.SkipUnknownElements("CONF-UNIT");
          }
          // Advances past the end-tag prefix even when SkipUnknownElements ran, as in the other
          // blocks.
          s.m_dwIdx += 11u;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          }
          s.SkipWhitespace();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        // DECL-FILE follows the same text-element steps as CONF-UNIT, with prefixes of 10 and 11
        // characters.
        s.m_asTagStack[s.m_nTOS] = "DECL-FILE";
        s.Ensure(11);
        if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 3] == 'C' && *(uint*)(s.m_aw + s.m_dwIdx + 1) == 0x00450044 &&
          *(uint*)(s.m_aw + s.m_dwIdx + 3) == 0x004C0043 && *(uint*)(s.m_aw + s.m_dwIdx + 5) == 0x0046002D &&
          *(uint*)(s.m_aw + s.m_dwIdx + 7) == 0x004C0049 && s.m_aw[s.m_dwIdx + 9] == 'E' && s.bIsEndOfName(10))
        {
          s.m_dwIdx += 10u;
          s.SkipAttributes();
          // If the element is absent, m_DECL_FILE stays null and ToXml writes no DECL-FILE.
          o.m_DECL_FILE = s.GetString();
          s.Ensure(12);
          if (*(uint*)(s.m_aw + s.m_dwIdx) != 0x002F003C || *(uint*)(s.m_aw + s.m_dwIdx + 2) != 0x00450044 ||
            *(uint*)(s.m_aw + s.m_dwIdx + 4) != 0x004C0043 || *(uint*)(s.m_aw + s.m_dwIdx + 6) != 0x0046002D ||
            *(uint*)(s.m_aw + s.m_dwIdx + 8) != 0x004C0049 || s.m_aw[s.m_dwIdx + 10] != 'E'
          )
          {
            s.SkipUnknownElements("DECL-FILE");
          }
          s.m_dwIdx += 11u;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          }
          s.SkipWhitespace();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        // DECL-SRCSEC is a repeated reference child whose entries may be DDX_REF_T or one of the
        // type names listed below.
        s.m_asTagStack[s.m_nTOS] = "DECL-SRCSEC";
        while (true)
        {
          // "<DECL-SRCSEC" is 12 characters, plus one for the bIsEndOfName test.
          s.Ensure(13);
          if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 3] != 'C' || *(uint*)(s.m_aw + s.m_dwIdx + 1) != 0x00450044 ||
          *(uint*)(s.m_aw + s.m_dwIdx + 3) != 0x004C0043 || *(uint*)(s.m_aw + s.m_dwIdx + 5) != 0x0053002D
          || *(uint*)(s.m_aw + s.m_dwIdx + 7) != 0x00430052 || *(uint*)(s.m_aw + s.m_dwIdx + 9) != 0x00450053
          || s.m_aw[s.m_dwIdx + 11] != 'C' || !s.bIsEndOfName(12))
          {
            break;
          }
          s.m_dwIdx += 12u;

          // Created on the first match only, so an element with no DECL-SRCSEC keeps a null list.
          if (o.m_DECL_SRCSEC == null)
          {
            o.m_DECL_SRCSEC = new List<DDX_REF_T>();
          }
          // Starts as true, so if the type name matches none of the branches below, nothing is
          // added and the end-tag steps still run.
          bool bts37 = true;
          // Takes the element's type name from the scanner, with DDX_REF_T as the default and the
          // type table listing the names allowed for this slot.
          var sXmlType37 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          // Each branch calls the FromXml of the chosen concrete type and adds the result to the
          // DDX_REF_T list, so the element type of the list is DDX_REF_T.
          if (sXmlType37 == "DDX_REF_T")
          {
            o.m_DECL_SRCSEC.Add(DDX_REF_T.FromXml(s, out bts37));
          }
          else if (sXmlType37 == "MO_CT_T")
          {
            o.m_DECL_SRCSEC.Add(MO_CT_T.FromXml(s, out bts37));
          }
          else if (sXmlType37 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
          {
            o.m_DECL_SRCSEC.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bts37));
          }
          else if (sXmlType37 == "MO_ACTION-MEMBER-T")
          {
            o.m_DECL_SRCSEC.Add(MO_ACTION_MEMBER_T.FromXml(s, out bts37));
          }
          else if (sXmlType37 == "MO_CNT-ELEM-REF_T")
          {
            o.m_DECL_SRCSEC.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bts37));
          }
          else if (sXmlType37 == "MO_IF-ELEM-REF_T")
          {
            o.m_DECL_SRCSEC.Add(MO_IF_ELEM_REF_T.FromXml(s, out bts37));
          }
          else if (sXmlType37 == "MO_CIP-CONFIGURATION_T")
          {
            o.m_DECL_SRCSEC.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bts37));
          }
          else if (sXmlType37 == "MO_CONFIGURATION-BASE-VALUE_T")
          {
            o.m_DECL_SRCSEC.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bts37));
          }
          else if (sXmlType37 == "MO_CONFIGURATION-VALUE_T")
          {
            o.m_DECL_SRCSEC.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bts37));
          }
          else if (sXmlType37 == "MO_CONTAINER-SPECIFIC-VALUE_T")
          {
            o.m_DECL_SRCSEC.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bts37));
          }
          else if (sXmlType37 == "MO_DATA-VARIANT-CONFIG_T")
          {
            o.m_DECL_SRCSEC.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bts37));
          }
          else if (sXmlType37 == "MO_DATA-VARIANT_T")
          {
            o.m_DECL_SRCSEC.Add(MO_DATA_VARIANT_T.FromXml(s, out bts37));
          }
          else if (sXmlType37 == "MO_CRITERION-VALUE_T")
          {
            o.m_DECL_SRCSEC.Add(MO_CRITERION_VALUE_T.FromXml(s, out bts37));
          }
          else if (sXmlType37 == "MO_ENUM-TYPE-REF_T")
          {
            o.m_DECL_SRCSEC.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bts37));
          }
          else if (sXmlType37 == "CONNECTION-POINT-REF_T")
          {
            o.m_DECL_SRCSEC.Add(CONNECTION_POINT_REF_T.FromXml(s, out bts37));
          }
          else if (sXmlType37 == "RASTER-SETUP_T")
          {
            o.m_DECL_SRCSEC.Add(RASTER_SETUP_T.FromXml(s, out bts37));
          }
          // The end tag is consumed only when the chosen parser reports one, matching the
          // single-child blocks.
          if (bts37)
          {
            // "</DECL-SRCSEC" is 13 characters, and the 14th is the '>' check.
            s.Ensure(14);
            if (*(uint*)(s.m_aw + s.m_dwIdx) != 0x002F003C || *(uint*)(s.m_aw + s.m_dwIdx + 2) != 0x00450044 ||
              *(uint*)(s.m_aw + s.m_dwIdx + 4) != 0x004C0043 || *(uint*)(s.m_aw + s.m_dwIdx + 6) != 0x0053002D ||
              *(uint*)(s.m_aw + s.m_dwIdx + 8) != 0x00430052 || *(uint*)(s.m_aw + s.m_dwIdx + 10) != 0x00450053 ||
              s.m_aw[s.m_dwIdx + 12] != 'C'
            )
            {
              s.SkipUnknownElements("DECL-SRCSEC");
            }
            // Advances past the 13-character end-tag prefix.
            s.m_dwIdx += 13u;
            if (s.m_aw[s.m_dwIdx] == '>')
            {
              s.m_dwIdx++;
            }
            else
            {
              s.CloseTag();
            }
            s.SkipWhitespace();
          }
          else s.SkipWhitespace();
        }
        // Released capacity as for the other lists; a null list means no DECL-SRCSEC entries.
        if (o.m_DECL_SRCSEC != null) o.m_DECL_SRCSEC.TrimExcess();
        s.m_nTOS--;
        s.m_nTOS++;
        // DEF-SRCSEC repeats the DECL-SRCSEC steps with an 11-character opening prefix and a
        // 12-character end-tag prefix.
        s.m_asTagStack[s.m_nTOS] = "DEF-SRCSEC";
        while (true)
        {
          s.Ensure(12);
          if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 3] != 'F' || *(uint*)(s.m_aw + s.m_dwIdx + 1) != 0x00450044 ||
          *(uint*)(s.m_aw + s.m_dwIdx + 3) != 0x002D0046 || *(uint*)(s.m_aw + s.m_dwIdx + 5) != 0x00520053
          || *(uint*)(s.m_aw + s.m_dwIdx + 7) != 0x00530043 || *(uint*)(s.m_aw + s.m_dwIdx + 9) != 0x00430045 || !s.bIsEndOfName(11))
          {
            break;
          }
          s.m_dwIdx += 11u;

          if (o.m_DEF_SRCSEC == null)
          {
            o.m_DEF_SRCSEC = new List<DDX_REF_T>();
          }
          // As above, stays true if no branch matches the type name.
          bool bts38 = true;
          // Same default type and type table as the other reference children.
          var sXmlType38 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          if (sXmlType38 == "DDX_REF_T")
          {
            o.m_DEF_SRCSEC.Add(DDX_REF_T.FromXml(s, out bts38));
          }
          else if (sXmlType38 == "MO_CT_T")
          {
            o.m_DEF_SRCSEC.Add(MO_CT_T.FromXml(s, out bts38));
          }
          else if (sXmlType38 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
          {
            o.m_DEF_SRCSEC.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bts38));
          }
          else if (sXmlType38 == "MO_ACTION-MEMBER-T")
          {
            o.m_DEF_SRCSEC.Add(MO_ACTION_MEMBER_T.FromXml(s, out bts38));
          }
          else if (sXmlType38 == "MO_CNT-ELEM-REF_T")
          {
            o.m_DEF_SRCSEC.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bts38));
          }
          else if (sXmlType38 == "MO_IF-ELEM-REF_T")
          {
            o.m_DEF_SRCSEC.Add(MO_IF_ELEM_REF_T.FromXml(s, out bts38));
          }
          else if (sXmlType38 == "MO_CIP-CONFIGURATION_T")
          {
            o.m_DEF_SRCSEC.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bts38));
          }
          else if (sXmlType38 == "MO_CONFIGURATION-BASE-VALUE_T")
          {
            o.m_DEF_SRCSEC.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bts38));
          }
          else if (sXmlType38 == "MO_CONFIGURATION-VALUE_T")
          {
            o.m_DEF_SRCSEC.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bts38));
          }
          else if (sXmlType38 == "MO_CONTAINER-SPECIFIC-VALUE_T")
          {
            o.m_DEF_SRCSEC.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bts38));
          }
          else if (sXmlType38 == "MO_DATA-VARIANT-CONFIG_T")
          {
            o.m_DEF_SRCSEC.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bts38));
          }
          else if (sXmlType38 == "MO_DATA-VARIANT_T")
          {
            o.m_DEF_SRCSEC.Add(MO_DATA_VARIANT_T.FromXml(s, out bts38));
          }
          else if (sXmlType38 == "MO_CRITERION-VALUE_T")
          {
            o.m_DEF_SRCSEC.Add(MO_CRITERION_VALUE_T.FromXml(s, out bts38));
          }
          else if (sXmlType38 == "MO_ENUM-TYPE-REF_T")
          {
            o.m_DEF_SRCSEC.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bts38));
          }
          else if (sXmlType38 == "CONNECTION-POINT-REF_T")
          {
            o.m_DEF_SRCSEC.Add(CONNECTION_POINT_REF_T.FromXml(s, out bts38));
          }
          else if (sXmlType38 == "RASTER-SETUP_T")
          {
            o.m_DEF_SRCSEC.Add(RASTER_SETUP_T.FromXml(s, out bts38));
          }
          // The child's end tag is consumed here when the child reports one.
          if (bts38)
          {
            s.Ensure(13);
            if (*(uint*)(s.m_aw + s.m_dwIdx) != 0x002F003C || *(uint*)(s.m_aw + s.m_dwIdx + 2) != 0x00450044 ||
              *(uint*)(s.m_aw + s.m_dwIdx + 4) != 0x002D0046 || *(uint*)(s.m_aw + s.m_dwIdx + 6) != 0x00520053 ||
              *(uint*)(s.m_aw + s.m_dwIdx + 8) != 0x00530043 || *(uint*)(s.m_aw + s.m_dwIdx + 10) != 0x00430045
            )
            {
              s.SkipUnknownElements("DEF-SRCSEC");
            }
            // Advances past "</DEF-SRCSEC", which is 12 characters.
            s.m_dwIdx += 12u;
            if (s.m_aw[s.m_dwIdx] == '>')
            {
              s.m_dwIdx++;
            }
            else
            {
              s.CloseTag();
            }
            s.SkipWhitespace();
          }
          else s.SkipWhitespace();
        }
        if (o.m_DEF_SRCSEC != null) o.m_DEF_SRCSEC.TrimExcess();
        s.m_nTOS--;
        s.m_nTOS++;
        // ACCESS-FREQ holds a single reference and is assigned rather than added to a list; a
        // second occurrence is not read by this block.
        s.m_asTagStack[s.m_nTOS] = "ACCESS-FREQ";
        // "<ACCESS-FREQ" is 12 characters; the packed reads cover offsets 1 to 10 and the
        // character test covers offset 11.
        s.Ensure(13);
        if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 3] == 'C' && *(uint*)(s.m_aw + s.m_dwIdx + 1) == 0x00430041 &&
          *(uint*)(s.m_aw + s.m_dwIdx + 3) == 0x00450043 && *(uint*)(s.m_aw + s.m_dwIdx + 5) == 0x00530053
          && *(uint*)(s.m_aw + s.m_dwIdx + 7) == 0x0046002D && *(uint*)(s.m_aw + s.m_dwIdx + 9) == 0x00450052
          && s.m_aw[s.m_dwIdx + 11] == 'Q' && s.bIsEndOfName(12))
        {
          s.m_dwIdx += 12u;
          // If the type name matches no branch, the field stays null but the end-tag steps still
          // run.
          bool bts42 = true;
          // The concrete reference type is chosen from the name returned here.
          var sXmlType42 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          if (sXmlType42 == "DDX_REF_T")
          {
            o.m_ACCESS_FREQ = DDX_REF_T.FromXml(s, out bts42);
          }
          else if (sXmlType42 == "MO_CT_T")
          {
            o.m_ACCESS_FREQ = MO_CT_T.FromXml(s, out bts42);
          }
          else if (sXmlType42 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
          {
            o.m_ACCESS_FREQ = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bts42);
          }
          else if (sXmlType42 == "MO_ACTION-MEMBER-T")
          {
            o.m_ACCESS_FREQ = MO_ACTION_MEMBER_T.FromXml(s, out bts42);
          }
          else if (sXmlType42 == "MO_CNT-ELEM-REF_T")
          {
            o.m_ACCESS_FREQ = MO_CNT_ELEM_REF_T.FromXml(s, out bts42);
          }
          else if (sXmlType42 == "MO_CIP-CONFIGURATION_T")
          {
            o.m_ACCESS_FREQ = MO_CIP_CONFIGURATION_T.FromXml(s, out bts42);
          }
          else if (sXmlType42 == "MO_CONFIGURATION-BASE-VALUE_T")
          {
            o.m_ACCESS_FREQ = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bts42);
          }
          else if (sXmlType42 == "MO_DATA-VARIANT-CONFIG_T")
          {
            o.m_ACCESS_FREQ = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bts42);
          }
          else if (sXmlType42 == "MO_DATA-VARIANT_T")
          {
            o.m_ACCESS_FREQ = MO_DATA_VARIANT_T.FromXml(s, out bts42);
          }
          else if (sXmlType42 == "MO_CRITERION-VALUE_T")
          {
            o.m_ACCESS_FREQ = MO_CRITERION_VALUE_T.FromXml(s, out bts42);
          }
          else if (sXmlType42 == "MO_ENUM-TYPE-REF_T")
          {
            o.m_ACCESS_FREQ = MO_ENUM_TYPE_REF_T.FromXml(s, out bts42);
          }
          else if (sXmlType42 == "CONNECTION-POINT-REF_T")
          {
            o.m_ACCESS_FREQ = CONNECTION_POINT_REF_T.FromXml(s, out bts42);
          }
          else if (sXmlType42 == "RASTER-SETUP_T")
          {
            o.m_ACCESS_FREQ = RASTER_SETUP_T.FromXml(s, out bts42);
          }
          // Consumes "</ACCESS-FREQ" when the child parser reports an end tag.
          if (bts42)
          {
            s.Ensure(14);
            if (*(uint*)(s.m_aw + s.m_dwIdx) != 0x002F003C || *(uint*)(s.m_aw + s.m_dwIdx + 2) != 0x00430041 ||
              *(uint*)(s.m_aw + s.m_dwIdx + 4) != 0x00450043 || *(uint*)(s.m_aw + s.m_dwIdx + 6) != 0x00530053
              || *(uint*)(s.m_aw + s.m_dwIdx + 8) != 0x0046002D || *(uint*)(s.m_aw + s.m_dwIdx + 10) != 0x00450052
              || s.m_aw[s.m_dwIdx + 12] != 'Q'
            )
            {
              s.SkipUnknownElements("ACCESS-FREQ");
            }
            // Advances past the 13-character end-tag prefix.
            s.m_dwIdx += 13u;
            if (s.m_aw[s.m_dwIdx] == '>')
            {
              s.m_dwIdx++;
            }
            else
            {
              s.CloseTag();
            }
            s.SkipWhitespace();
          }
          else s.SkipWhitespace();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        // REP-MODEL is a single optional reference, read in the same way as ACCESS-FREQ.
        s.m_asTagStack[s.m_nTOS] = "REP-MODEL";
        s.Ensure(11);
        if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 3] == 'P' && *(uint*)(s.m_aw + s.m_dwIdx + 1) == 0x00450052 &&
          *(uint*)(s.m_aw + s.m_dwIdx + 3) == 0x002D0050 && *(uint*)(s.m_aw + s.m_dwIdx + 5) == 0x004F004D
          && *(uint*)(s.m_aw + s.m_dwIdx + 7) == 0x00450044 && s.m_aw[s.m_dwIdx + 9] == 'L' && s.bIsEndOfName(10))
        {
          s.m_dwIdx += 10u;
          // Stays true when no branch applies, so the end tag is still expected.
          bool bts43 = true;
          var sXmlType43 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          if (sXmlType43 == "DDX_REF_T")
          {
            o.m_REP_MODEL = DDX_REF_T.FromXml(s, out bts43);
          }
          else if (sXmlType43 == "MO_CT_T")
          {
            o.m_REP_MODEL = MO_CT_T.FromXml(s, out bts43);
          }
          else if (sXmlType43 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
          {
            o.m_REP_MODEL = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bts43);
          }
          else if (sXmlType43 == "MO_ACTION-MEMBER-T")
          {
            o.m_REP_MODEL = MO_ACTION_MEMBER_T.FromXml(s, out bts43);
          }
          else if (sXmlType43 == "MO_CNT-ELEM-REF_T")
          {
            o.m_REP_MODEL = MO_CNT_ELEM_REF_T.FromXml(s, out bts43);
          }
          else if (sXmlType43 == "MO_CIP-CONFIGURATION_T")
          {
            o.m_REP_MODEL = MO_CIP_CONFIGURATION_T.FromXml(s, out bts43);
          }
          else if (sXmlType43 == "MO_CONFIGURATION-BASE-VALUE_T")
          {
            o.m_REP_MODEL = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bts43);
          }
          else if (sXmlType43 == "MO_DATA-VARIANT-CONFIG_T")
          {
            o.m_REP_MODEL = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bts43);
          }
          else if (sXmlType43 == "MO_DATA-VARIANT_T")
          {
            o.m_REP_MODEL = MO_DATA_VARIANT_T.FromXml(s, out bts43);
          }
          else if (sXmlType43 == "MO_CRITERION-VALUE_T")
          {
            o.m_REP_MODEL = MO_CRITERION_VALUE_T.FromXml(s, out bts43);
          }
          else if (sXmlType43 == "MO_ENUM-TYPE-REF_T")
          {
            o.m_REP_MODEL = MO_ENUM_TYPE_REF_T.FromXml(s, out bts43);
          }
          else if (sXmlType43 == "CONNECTION-POINT-REF_T")
          {
            o.m_REP_MODEL = CONNECTION_POINT_REF_T.FromXml(s, out bts43);
          }
          else if (sXmlType43 == "RASTER-SETUP_T")
          {
            o.m_REP_MODEL = RASTER_SETUP_T.FromXml(s, out bts43);
          }
          // "</REP-MODEL" is 11 characters, which gives Ensure(12) and the advance by 11.
          if (bts43)
          {
            s.Ensure(12);
            if (*(uint*)(s.m_aw + s.m_dwIdx) != 0x002F003C || *(uint*)(s.m_aw + s.m_dwIdx + 2) != 0x00450052 ||
              *(uint*)(s.m_aw + s.m_dwIdx + 4) != 0x002D0050 || *(uint*)(s.m_aw + s.m_dwIdx + 6) != 0x004F004D ||
              *(uint*)(s.m_aw + s.m_dwIdx + 8) != 0x00450044 || s.m_aw[s.m_dwIdx + 10] != 'L'
            )
            {
              s.SkipUnknownElements("REP-MODEL");
            }
            s.m_dwIdx += 11u;
            if (s.m_aw[s.m_dwIdx] == '>')
            {
              s.m_dwIdx++;
            }
            else
            {
              s.CloseTag();
            }
            s.SkipWhitespace();
          }
          else s.SkipWhitespace();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        // VAR-CRITERION is a repeated reference child and has the longest opening prefix in this
        // element, at 14 characters.
        s.m_asTagStack[s.m_nTOS] = "VAR-CRITERION";
        while (true)
        {
          // Fourteen characters of prefix plus one for the end-of-name test.
          s.Ensure(15);
          if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 3] != 'R' || *(uint*)(s.m_aw + s.m_dwIdx + 1) != 0x00410056 ||
          *(uint*)(s.m_aw + s.m_dwIdx + 3) != 0x002D0052 || *(uint*)(s.m_aw + s.m_dwIdx + 5) != 0x00520043
          || *(uint*)(s.m_aw + s.m_dwIdx + 7) != 0x00540049 || *(uint*)(s.m_aw + s.m_dwIdx + 9) != 0x00520045
          || *(uint*)(s.m_aw + s.m_dwIdx + 11) != 0x004F0049 || s.m_aw[s.m_dwIdx + 13] != 'N' || !s.bIsEndOfName(14))
          {
            break;
          }
          // Moves past the opening prefix, leaving the attributes for the chosen type's FromXml.
          s.m_dwIdx += 14u;

          // Created on the first match, so zero occurrences leave the field null.
          if (o.m_VAR_CRITERION == null)
          {
            o.m_VAR_CRITERION = new List<DDX_REF_T>();
          }
          // The same true default as the other reference loops.
          bool bts44 = true;
          var sXmlType44 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          if (sXmlType44 == "DDX_REF_T")
          {
            o.m_VAR_CRITERION.Add(DDX_REF_T.FromXml(s, out bts44));
          }
          else if (sXmlType44 == "MO_CT_T")
          {
            o.m_VAR_CRITERION.Add(MO_CT_T.FromXml(s, out bts44));
          }
          else if (sXmlType44 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
          {
            o.m_VAR_CRITERION.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bts44));
          }
          else if (sXmlType44 == "MO_ACTION-MEMBER-T")
          {
            o.m_VAR_CRITERION.Add(MO_ACTION_MEMBER_T.FromXml(s, out bts44));
          }
          else if (sXmlType44 == "MO_CNT-ELEM-REF_T")
          {
            o.m_VAR_CRITERION.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bts44));
          }
          else if (sXmlType44 == "MO_IF-ELEM-REF_T")
          {
            o.m_VAR_CRITERION.Add(MO_IF_ELEM_REF_T.FromXml(s, out bts44));
          }
          else if (sXmlType44 == "MO_CIP-CONFIGURATION_T")
          {
            o.m_VAR_CRITERION.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bts44));
          }
          else if (sXmlType44 == "MO_CONFIGURATION-BASE-VALUE_T")
          {
            o.m_VAR_CRITERION.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bts44));
          }
          else if (sXmlType44 == "MO_CONFIGURATION-VALUE_T")
          {
            o.m_VAR_CRITERION.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bts44));
          }
          else if (sXmlType44 == "MO_CONTAINER-SPECIFIC-VALUE_T")
          {
            o.m_VAR_CRITERION.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bts44));
          }
          else if (sXmlType44 == "MO_DATA-VARIANT-CONFIG_T")
          {
            o.m_VAR_CRITERION.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bts44));
          }
          else if (sXmlType44 == "MO_DATA-VARIANT_T")
          {
            o.m_VAR_CRITERION.Add(MO_DATA_VARIANT_T.FromXml(s, out bts44));
          }
          else if (sXmlType44 == "MO_CRITERION-VALUE_T")
          {
            o.m_VAR_CRITERION.Add(MO_CRITERION_VALUE_T.FromXml(s, out bts44));
          }
          else if (sXmlType44 == "MO_ENUM-TYPE-REF_T")
          {
            o.m_VAR_CRITERION.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bts44));
          }
          else if (sXmlType44 == "CONNECTION-POINT-REF_T")
          {
            o.m_VAR_CRITERION.Add(CONNECTION_POINT_REF_T.FromXml(s, out bts44));
          }
          else if (sXmlType44 == "RASTER-SETUP_T")
          {
            o.m_VAR_CRITERION.Add(RASTER_SETUP_T.FromXml(s, out bts44));
          }
          // The end tag is consumed only when reported by the child parser.
          if (bts44)
          {
            s.Ensure(16);
            if (*(uint*)(s.m_aw + s.m_dwIdx) != 0x002F003C || *(uint*)(s.m_aw + s.m_dwIdx + 2) != 0x00410056 ||
              *(uint*)(s.m_aw + s.m_dwIdx + 4) != 0x002D0052 || *(uint*)(s.m_aw + s.m_dwIdx + 6) != 0x00520043
              || *(uint*)(s.m_aw + s.m_dwIdx + 8) != 0x00540049 || *(uint*)(s.m_aw + s.m_dwIdx + 10) != 0x00520045
              || *(uint*)(s.m_aw + s.m_dwIdx + 12) != 0x004F0049 || s.m_aw[s.m_dwIdx + 14] != 'N'
            )
            {
              s.SkipUnknownElements("VAR-CRITERION");
            }
            // Advances past "</VAR-CRITERION", which is 15 characters.
            s.m_dwIdx += 15u;
            if (s.m_aw[s.m_dwIdx] == '>')
            {
              s.m_dwIdx++;
            }
            else
            {
              s.CloseTag();
            }
            s.SkipWhitespace();
          }
          else s.SkipWhitespace();
        }
        // The list is trimmed only when at least one entry was read.
        if (o.m_VAR_CRITERION != null) o.m_VAR_CRITERION.TrimExcess();
        s.m_nTOS--;
        s.m_nTOS++;
        // SYMBOL-LINK is a single optional child parsed by SW_SYMBOL_LINK_T.
        s.m_asTagStack[s.m_nTOS] = "SYMBOL-LINK";
        s.Ensure(13);
        if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 3] == 'M' && *(uint*)(s.m_aw + s.m_dwIdx + 1) == 0x00590053 &&
          *(uint*)(s.m_aw + s.m_dwIdx + 3) == 0x0042004D && *(uint*)(s.m_aw + s.m_dwIdx + 5) == 0x004C004F
          && *(uint*)(s.m_aw + s.m_dwIdx + 7) == 0x004C002D && *(uint*)(s.m_aw + s.m_dwIdx + 9) == 0x004E0049
          && s.m_aw[s.m_dwIdx + 11] == 'K' && s.bIsEndOfName(12))
        {
          // Moves past the 12-character "<SYMBOL-LINK" prefix.
          s.m_dwIdx += 12u;
          SW_SYMBOL_LINK_T b;
          bool bts5;
          // bts5 reports whether SYMBOL-LINK's end tag is left for this method to consume.
          b = SW_SYMBOL_LINK_T.FromXml(s, out bts5);
          o.m_SYMBOL_LINK = b;
          if (bts5)
          {
            s.Ensure(14);
            if (*(uint*)(s.m_aw + s.m_dwIdx) != 0x002F003C || *(uint*)(s.m_aw + s.m_dwIdx + 2) != 0x00590053 ||
              *(uint*)(s.m_aw + s.m_dwIdx + 4) != 0x0042004D || *(uint*)(s.m_aw + s.m_dwIdx + 6) != 0x004C004F ||
              *(uint*)(s.m_aw + s.m_dwIdx + 8) != 0x004C002D || *(uint*)(s.m_aw + s.m_dwIdx + 10) != 0x004E0049 ||
              s.m_aw[s.m_dwIdx + 12] != 'K'
            )
            {
              s.SkipUnknownElements("SYMBOL-LINK");
            }
            s.m_dwIdx += 13u;
            if (s.m_aw[s.m_dwIdx] == '>')
            {
              s.m_dwIdx++;
            }
            else
            {
              s.CloseTag();
            }
            s.SkipWhitespace();
          }
          else s.SkipWhitespace();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        // MC-NAME is a text child read like CONF-UNIT, with an 8-character opening prefix.
        s.m_asTagStack[s.m_nTOS] = "MC-NAME";
        // Eight characters of prefix plus one for the end-of-name check.
        s.Ensure(9);
        if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 3] == '-' && *(uint*)(s.m_aw + s.m_dwIdx + 1) == 0x0043004D &&
          *(uint*)(s.m_aw + s.m_dwIdx + 3) == 0x004E002D && *(uint*)(s.m_aw + s.m_dwIdx + 5) == 0x004D0041
          && s.m_aw[s.m_dwIdx + 7] == 'E' && s.bIsEndOfName(8))
        {
          s.m_dwIdx += 8u;
          // Any attributes on MC-NAME are skipped.
          s.SkipAttributes();
          // The text content becomes m_MC_NAME; an absent element leaves it null.
          o.m_MC_NAME = s.GetString();
          s.Ensure(10);
          if (*(uint*)(s.m_aw + s.m_dwIdx) != 0x002F003C || *(uint*)(s.m_aw + s.m_dwIdx + 2) != 0x0043004D ||
            *(uint*)(s.m_aw + s.m_dwIdx + 4) != 0x004E002D || *(uint*)(s.m_aw + s.m_dwIdx + 6) != 0x004D0041
            || s.m_aw[s.m_dwIdx + 8] != 'E'
          )
          {
            s.SkipUnknownElements("MC-NAME");
          }
          // Advances past "</MC-NAME", which is 9 characters.
          s.m_dwIdx += 9u;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          }
          s.SkipWhitespace();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        // DEF-FILE is a text child with a 9-character opening prefix.
        s.m_asTagStack[s.m_nTOS] = "DEF-FILE";
        // Nine characters plus one for bIsEndOfName(9).
        s.Ensure(10);
        if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 3] == 'F' && *(uint*)(s.m_aw + s.m_dwIdx + 1) == 0x00450044 &&
          *(uint*)(s.m_aw + s.m_dwIdx + 3) == 0x002D0046 && *(uint*)(s.m_aw + s.m_dwIdx + 5) == 0x00490046
          && *(uint*)(s.m_aw + s.m_dwIdx + 7) == 0x0045004C && s.bIsEndOfName(9))
        {
          s.m_dwIdx += 9u;
          // Attributes are skipped before the text is read.
          s.SkipAttributes();
          o.m_DEF_FILE = s.GetString();
          s.Ensure(11);
          if (*(uint*)(s.m_aw + s.m_dwIdx) != 0x002F003C || *(uint*)(s.m_aw + s.m_dwIdx + 2) != 0x00450044 ||
            *(uint*)(s.m_aw + s.m_dwIdx + 4) != 0x002D0046 || *(uint*)(s.m_aw + s.m_dwIdx + 6) != 0x00490046
            || *(uint*)(s.m_aw + s.m_dwIdx + 8) != 0x0045004C
          )
          {
            s.SkipUnknownElements("DEF-FILE");
          }
          // Advances past "</DEF-FILE", which is 10 characters.
          s.m_dwIdx += 10u;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          }
          s.SkipWhitespace();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        // DATATYPE-REF is the last child tested; it is a single reference.
        s.m_asTagStack[s.m_nTOS] = "DATATYPE-REF";
        // "<DATATYPE-REF" is 13 characters, checked by one character test and six packed reads,
        // and the 14th character goes to bIsEndOfName(13).
        s.Ensure(14);
        if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 3] == 'T' && *(uint*)(s.m_aw + s.m_dwIdx + 1) == 0x00410044 &&
          *(uint*)(s.m_aw + s.m_dwIdx + 3) == 0x00410054 && *(uint*)(s.m_aw + s.m_dwIdx + 5) == 0x00590054
          && *(uint*)(s.m_aw + s.m_dwIdx + 7) == 0x00450050 && *(uint*)(s.m_aw + s.m_dwIdx + 9) == 0x0052002D
          && *(uint*)(s.m_aw + s.m_dwIdx + 11) == 0x00460045 && s.bIsEndOfName(13))
        {
          s.m_dwIdx += 13u;
          // Stays true when the type name matches no branch, so the end-tag steps still run.
          bool bts47 = true;
          // The same type table as the other reference children picks the concrete parser.
          var sXmlType47 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          if (sXmlType47 == "DDX_REF_T")
          {
            o.m_DATATYPE_REF = DDX_REF_T.FromXml(s, out bts47);
          }
          else if (sXmlType47 == "MO_CT_T")
          {
            o.m_DATATYPE_REF = MO_CT_T.FromXml(s, out bts47);
          }
          else if (sXmlType47 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
          {
            o.m_DATATYPE_REF = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bts47);
          }
          else if (sXmlType47 == "MO_ACTION-MEMBER-T")
          {
            o.m_DATATYPE_REF = MO_ACTION_MEMBER_T.FromXml(s, out bts47);
          }
          else if (sXmlType47 == "MO_CNT-ELEM-REF_T")
          {
            o.m_DATATYPE_REF = MO_CNT_ELEM_REF_T.FromXml(s, out bts47);
          }
          else if (sXmlType47 == "MO_CIP-CONFIGURATION_T")
          {
            o.m_DATATYPE_REF = MO_CIP_CONFIGURATION_T.FromXml(s, out bts47);
          }
          else if (sXmlType47 == "MO_CONFIGURATION-BASE-VALUE_T")
          {
            o.m_DATATYPE_REF = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bts47);
          }
          else if (sXmlType47 == "MO_DATA-VARIANT-CONFIG_T")
          {
            o.m_DATATYPE_REF = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bts47);
          }
          else if (sXmlType47 == "MO_DATA-VARIANT_T")
          {
            o.m_DATATYPE_REF = MO_DATA_VARIANT_T.FromXml(s, out bts47);
          }
          else if (sXmlType47 == "MO_CRITERION-VALUE_T")
          {
            o.m_DATATYPE_REF = MO_CRITERION_VALUE_T.FromXml(s, out bts47);
          }
          else if (sXmlType47 == "MO_ENUM-TYPE-REF_T")
          {
            o.m_DATATYPE_REF = MO_ENUM_TYPE_REF_T.FromXml(s, out bts47);
          }
          else if (sXmlType47 == "CONNECTION-POINT-REF_T")
          {
            o.m_DATATYPE_REF = CONNECTION_POINT_REF_T.FromXml(s, out bts47);
          }
          else if (sXmlType47 == "RASTER-SETUP_T")
          {
            o.m_DATATYPE_REF = RASTER_SETUP_T.FromXml(s, out bts47);
          }
          // Consumes "</DATATYPE-REF" when the child parser reports it.
          if (bts47)
          {
            s.Ensure(15);
            if (*(uint*)(s.m_aw + s.m_dwIdx) != 0x002F003C || *(uint*)(s.m_aw + s.m_dwIdx + 2) != 0x00410044 ||
              *(uint*)(s.m_aw + s.m_dwIdx + 4) != 0x00410054 || *(uint*)(s.m_aw + s.m_dwIdx + 6) != 0x00590054 ||
              *(uint*)(s.m_aw + s.m_dwIdx + 8) != 0x00450050 || *(uint*)(s.m_aw + s.m_dwIdx + 10) != 0x0052002D ||
              *(uint*)(s.m_aw + s.m_dwIdx + 12) != 0x00460045
            )
            {
              s.SkipUnknownElements("DATATYPE-REF");
            }
            // Advances past the 14-character end-tag prefix.
            s.m_dwIdx += 14u;
            if (s.m_aw[s.m_dwIdx] == '>')
            {
              s.m_dwIdx++;
            }
            else
            {
              s.CloseTag();
            }
            s.SkipWhitespace();
          }
          else s.SkipWhitespace();
        }
        // Pops the last child name, returning the tag stack to the depth it had on entry.
        s.m_nTOS--;
      }
      // This element's own end tag is left in the buffer; the caller consumes it when bScanEndTag
      // is true.
      return o;
    }
  }
}
