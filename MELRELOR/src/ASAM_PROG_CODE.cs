/*
 * Holds five string values of a program-code description and converts them to and from XML. ToXml
 * writes each non-null value as a child element in a fixed order. FromXml reads the children in
 * that same order from a shared scanner and stores each element's text through GetString.
 * CODE-FILE and SYNTAX must be present. ENCRYPTION, REVISION and ENTRYPOINT may be missing and
 * then stay null, and ToXml leaves null values out, so a parsed object writes back the same set of
 * elements.
 */
namespace MELRELOR
{
  public class ASAM_PROG_CODE
  {
    /// <summary>
    /// A null field means the element was absent or never set and is left out on output, while an
    /// empty string still writes an empty element pair.
    /// </summary>
    protected string m_CODE_FILE;
    protected string m_ENCRYPTION;
    protected string m_SYNTAX;
    protected string m_REVISION;
    protected string m_ENTRYPOINT;
    public string CODE_FILE
    {
      get
      {
        return this.m_CODE_FILE;
      }
      set
      {
        this.m_CODE_FILE = value;
      }
    }
    public string ENCRYPTION
    {
      get
      {
        return this.m_ENCRYPTION;
      }
      set
      {
        this.m_ENCRYPTION = value;
      }
    }
    public string SYNTAX
    {
      get
      {
        return this.m_SYNTAX;
      }
      set
      {
        this.m_SYNTAX = value;
      }
    }
    public string REVISION
    {
      get
      {
        return this.m_REVISION;
      }
      set
      {
        this.m_REVISION = value;
      }
    }
    public string ENTRYPOINT
    {
      get
      {
        return this.m_ENTRYPOINT;
      }
      set
      {
        this.m_ENTRYPOINT = value;
      }
    }
    /// <summary>
    /// Writes the wrapper, then each non-null field in the order FromXml expects; values pass
    /// through EncodeAppend while tag text is appended unchanged.
    /// </summary>
    internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
    {
      // Reserves room for '<', the tag, '>' and CRLF, with one character to spare.
      int _len = 5 + sTag.Length;
      sbXml.Ensure(((uint) _len));
      sbXml.InternalAppend('<');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n');
      if (this.m_CODE_FILE != null)
      {
        sbXml.Append("<CODE-FILE>");
        sbXml.EncodeAppend(this.m_CODE_FILE);
        sbXml.Append("</CODE-FILE>\r\n");
      }
      if (this.m_ENCRYPTION != null)
      {
        sbXml.Append("<ENCRYPTION>");
        sbXml.EncodeAppend(this.m_ENCRYPTION);
        sbXml.Append("</ENCRYPTION>\r\n");
      }
      if (this.m_SYNTAX != null)
      {
        sbXml.Append("<SYNTAX>");
        sbXml.EncodeAppend(this.m_SYNTAX);
        sbXml.Append("</SYNTAX>\r\n");
      }
      if (this.m_REVISION != null)
      {
        sbXml.Append("<REVISION>");
        sbXml.EncodeAppend(this.m_REVISION);
        sbXml.Append("</REVISION>\r\n");
      }
      if (this.m_ENTRYPOINT != null)
      {
        sbXml.Append("<ENTRYPOINT>");
        sbXml.EncodeAppend(this.m_ENTRYPOINT);
        sbXml.Append("</ENTRYPOINT>\r\n");
      }
      sbXml.Ensure(((uint) (5 + sTag.Length)));
      sbXml.InternalAppend('<', '/');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n');
    }
    /// <summary>
    /// Expects the scanner just past the wrapper's name. Children are matched only in the order
    /// CODE-FILE, ENCRYPTION, SYNTAX, REVISION, ENTRYPOINT, so an element out of that order is not
    /// matched at its place.
    /// </summary>
    internal static MELRELOR.ASAM_PROG_CODE FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
    {
      MELRELOR.ASAM_PROG_CODE var_ASAM_PROG_CODE = new MELRELOR.ASAM_PROG_CODE();
      bScanEndTag = true;
      unsafe
      {
        if (((char*)s.m_aw)[((int) (s.m_dwIdx))] == '>')
        {
          ++s.m_dwIdx;
        }
        else
        {
          // A false result means the element has no content; no children are read, so the
          // required-element checks do not apply and every field stays null.
          bScanEndTag = s.bSkipAttributesAndCloseTag();
        }
        s.SkipWhitespace();
        if (bScanEndTag)
        {
          ++s.m_nTOS;
          // Each child step writes its name into the top slot of the tag stack; the paired -- and
          // ++ between steps reuse that one slot instead of growing the stack.
          s.m_asTagStack[s.m_nTOS] = "CODE-FILE";
          // 11 covers '<', the 9-character name and the character after it, all of which are read
          // below.
          s.Ensure(11);
          // One character at offset 3 is tested first as a quick reject. The packed int compare
          // then covers the name two characters at a time, with the last odd character compared
          // alone, and bIsEndOfName(10) confirms the name ends there.
          if (((char*)s.m_aw)[((int) (s.m_dwIdx))] == '<' && ((char*)s.m_aw)[((int) ((s.m_dwIdx + 3)))] == 'D' && (((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 1)<<1)))[0] - (79 * 65536 + 67) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 3)<<1)))[0] - (69 * 65536 + 68) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 5)<<1)))[0] - (70 * 65536 + 45) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 7)<<1)))[0] - (76 * 65536 + 73) | ((char*)s.m_aw)[((int) ((s.m_dwIdx + 9)))] - 69) == 0 && s.bIsEndOfName(10))
          {
            // 10 is '<' plus the 9-character name; attributes are then skipped so GetString starts
            // at the element text.
            s.m_dwIdx += 10;
            s.SkipAttributes();
            var_ASAM_PROG_CODE.m_CODE_FILE = s.GetString();
            s.Ensure(12);
            // Same packed compare for "</" plus the name; on a mismatch SkipUnknownElements steps
            // over unexpected content first.
            if ((((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx)<<1)))[0] - (47 * 65536 + 60) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 2)<<1)))[0] - (79 * 65536 + 67) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 4)<<1)))[0] - (69 * 65536 + 68) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 6)<<1)))[0] - (70 * 65536 + 45) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 8)<<1)))[0] - (76 * 65536 + 73) | ((char*)s.m_aw)[((int) ((s.m_dwIdx + 10)))] - 69) != 0)
            {
              s.SkipUnknownElements("CODE-FILE");
            }
            // 11 is "</" plus the name; the next character is either '>' or whitespace that
            // CloseTag deals with.
            s.m_dwIdx += 11;
            if (((char*)s.m_aw)[((int) (s.m_dwIdx))] == '>')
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
            // A missing CODE-FILE makes the whole element fail.
            throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "CODE-FILE");
          }
          --s.m_nTOS;
          ++s.m_nTOS;
          s.m_asTagStack[s.m_nTOS] = "ENCRYPTION";
          s.Ensure(12);
          // ENCRYPTION has no else branch: when it is absent the field stays null and the SYNTAX
          // check runs at the same position.
          if (((char*)s.m_aw)[((int) (s.m_dwIdx))] == '<' && ((char*)s.m_aw)[((int) ((s.m_dwIdx + 3)))] == 'C' && (((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 1)<<1)))[0] - (78 * 65536 + 69) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 3)<<1)))[0] - (82 * 65536 + 67) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 5)<<1)))[0] - (80 * 65536 + 89) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 7)<<1)))[0] - (73 * 65536 + 84) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 9)<<1)))[0] - (78 * 65536 + 79)) == 0 && s.bIsEndOfName(11))
          {
            // 11 is '<' plus the 10-character name; the end tag below spans 12.
            s.m_dwIdx += 11;
            s.SkipAttributes();
            var_ASAM_PROG_CODE.m_ENCRYPTION = s.GetString();
            s.Ensure(13);
            if ((((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx)<<1)))[0] - (47 * 65536 + 60) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 2)<<1)))[0] - (78 * 65536 + 69) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 4)<<1)))[0] - (82 * 65536 + 67) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 6)<<1)))[0] - (80 * 65536 + 89) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 8)<<1)))[0] - (73 * 65536 + 84) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 10)<<1)))[0] - (78 * 65536 + 79)) != 0)
            {
              s.SkipUnknownElements("ENCRYPTION");
            }
            s.m_dwIdx += 12;
            if (((char*)s.m_aw)[((int) (s.m_dwIdx))] == '>')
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
          s.m_asTagStack[s.m_nTOS] = "SYNTAX";
          s.Ensure(8);
          // 6-character name: the index moves 7 past '<' and the name, then 8 past "</" and the
          // name.
          if (((char*)s.m_aw)[((int) (s.m_dwIdx))] == '<' && ((char*)s.m_aw)[((int) ((s.m_dwIdx + 3)))] == 'N' && (((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 1)<<1)))[0] - (89 * 65536 + 83) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 3)<<1)))[0] - (84 * 65536 + 78) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 5)<<1)))[0] - (88 * 65536 + 65)) == 0 && s.bIsEndOfName(7))
          {
            s.m_dwIdx += 7;
            s.SkipAttributes();
            var_ASAM_PROG_CODE.m_SYNTAX = s.GetString();
            s.Ensure(9);
            if ((((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx)<<1)))[0] - (47 * 65536 + 60) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 2)<<1)))[0] - (89 * 65536 + 83) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 4)<<1)))[0] - (84 * 65536 + 78) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 6)<<1)))[0] - (88 * 65536 + 65)) != 0)
            {
              s.SkipUnknownElements("SYNTAX");
            }
            s.m_dwIdx += 8;
            if (((char*)s.m_aw)[((int) (s.m_dwIdx))] == '>')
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
            // SYNTAX is required in the same way as CODE-FILE.
            throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "SYNTAX");
          }
          --s.m_nTOS;
          ++s.m_nTOS;
          s.m_asTagStack[s.m_nTOS] = "REVISION";
          s.Ensure(10);
          // REVISION is optional; if it is absent, ENTRYPOINT is tried at the same position.
          if (((char*)s.m_aw)[((int) (s.m_dwIdx))] == '<' && ((char*)s.m_aw)[((int) ((s.m_dwIdx + 3)))] == 'V' && (((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 1)<<1)))[0] - (69 * 65536 + 82) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 3)<<1)))[0] - (73 * 65536 + 86) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 5)<<1)))[0] - (73 * 65536 + 83) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 7)<<1)))[0] - (78 * 65536 + 79)) == 0 && s.bIsEndOfName(9))
          {
            s.m_dwIdx += 9;
            s.SkipAttributes();
            var_ASAM_PROG_CODE.m_REVISION = s.GetString();
            s.Ensure(11);
            if ((((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx)<<1)))[0] - (47 * 65536 + 60) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 2)<<1)))[0] - (69 * 65536 + 82) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 4)<<1)))[0] - (73 * 65536 + 86) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 6)<<1)))[0] - (73 * 65536 + 83) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 8)<<1)))[0] - (78 * 65536 + 79)) != 0)
            {
              s.SkipUnknownElements("REVISION");
            }
            s.m_dwIdx += 10;
            if (((char*)s.m_aw)[((int) (s.m_dwIdx))] == '>')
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
          s.m_asTagStack[s.m_nTOS] = "ENTRYPOINT";
          s.Ensure(12);
          // ENTRYPOINT is the last and optional child; whatever follows is left for the caller's
          // end-tag handling.
          if (((char*)s.m_aw)[((int) (s.m_dwIdx))] == '<' && ((char*)s.m_aw)[((int) ((s.m_dwIdx + 3)))] == 'T' && (((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 1)<<1)))[0] - (78 * 65536 + 69) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 3)<<1)))[0] - (82 * 65536 + 84) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 5)<<1)))[0] - (80 * 65536 + 89) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 7)<<1)))[0] - (73 * 65536 + 79) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 9)<<1)))[0] - (84 * 65536 + 78)) == 0 && s.bIsEndOfName(11))
          {
            s.m_dwIdx += 11;
            s.SkipAttributes();
            var_ASAM_PROG_CODE.m_ENTRYPOINT = s.GetString();
            s.Ensure(13);
            if ((((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx)<<1)))[0] - (47 * 65536 + 60) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 2)<<1)))[0] - (78 * 65536 + 69) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 4)<<1)))[0] - (82 * 65536 + 84) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 6)<<1)))[0] - (80 * 65536 + 89) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 8)<<1)))[0] - (73 * 65536 + 79) | ((int*)( ((byte*)s.m_aw) + ((s.m_dwIdx + 10)<<1)))[0] - (84 * 65536 + 78)) != 0)
            {
              s.SkipUnknownElements("ENTRYPOINT");
            }
            s.m_dwIdx += 12;
            if (((char*)s.m_aw)[((int) (s.m_dwIdx))] == '>')
            {
              ++s.m_dwIdx;
            }
            else
            {
              s.CloseTag();
            }
            s.SkipWhitespace();
          }
          // Pops the last child slot, so the stack depth is the same as on entry.
          --s.m_nTOS;
        }
      }
      return var_ASAM_PROG_CODE;
    }
    public ASAM_PROG_CODE()
    {
    }
  }
  
}
