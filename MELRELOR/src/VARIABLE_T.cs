/*
 * Holds a variable description: an optional extension type, category, member list, compute text
 * and process-local flag, on top of the fields it inherits from INSTR_T. It converts that
 * description to and from XML text. ToXml writes an opening tag with EXT-TYPE and ID attributes,
 * then each child element that is set in a fixed sequence, then the closing tag. FromXml reads the
 * two attributes in any order, then the child elements in that same sequence, matching tag names
 * by comparing raw buffer words and handing nested content to each child type's own FromXml.
 * Optional scalars carry Specified flags, which the property setters raise and which decide
 * whether ToXml writes the value.
 */
#pragma warning disable IDE1006

using System.Collections.Generic;

using XmlHelper;

namespace MELRELOR
{
  /// <summary>
  /// The ID, SHORT-NAME, LONG-NAME, DESC, ASAM-SDGS, CHANGE-REQUEST, DATA-DEF-PROPS, ARRAY-PROPS,
  /// VISIBILITY and ADDR-INFO storage is not declared here but comes from the base class; both
  /// ToXml and FromXml handle it before this class's own fields.
  /// </summary>
  public class VARIABLE_T : INSTR_T
  {
    /// <summary>
    /// Only meaningful while m_EXT_TYPESpecified is true; ToXml tests the flag, not the value, so
    /// the enum's default value still counts as absent until something marks it present.
    /// </summary>
    protected EXT_VARIABLE_TYPE_T m_EXT_TYPE;
    protected bool m_EXT_TYPESpecified;
    protected VARIABLE_CATEGORY_T m_CATEGORY;
    protected bool m_CATEGORYSpecified;
    /// <summary>
    /// Null means no MEMBER elements: FromXml creates the list only when at least one MEMBER is
    /// read, and ToXml writes nothing for a null list and skips null entries inside it.
    /// </summary>
    protected List<VARIABLE_MEMBER_T> m_MEMBER;
    /// <summary>
    /// Null means the element is absent; an empty string is still written as an empty COMPUTE-VM
    /// element.
    /// </summary>
    protected string m_COMPUTE_VM;
    /// <summary>
    /// False is a real value once m_PROCESS_LOCALSpecified is set, so whether PROCESS-LOCAL is
    /// written depends on the flag rather than on this field.
    /// </summary>
    protected bool m_PROCESS_LOCAL;
    protected bool m_PROCESS_LOCALSpecified;

    public EXT_VARIABLE_TYPE_T EXT_TYPE
    {
      get
      {
        return m_EXT_TYPE;
      }
      // Assigning through the property also marks the value present, so ToXml will emit EXT-TYPE.
      // FromXml assigns the field directly and therefore sets the flag itself.
      set
      {
        m_EXT_TYPE = value;
        m_EXT_TYPESpecified = true;
      }
    }

    public bool EXT_TYPESpecified
    {
      get
      {
        return m_EXT_TYPESpecified;
      }
      // Clearing this hides the EXT-TYPE attribute in ToXml without resetting the stored value, so
      // setting it back to true brings the old value back.
      set
      {
        m_EXT_TYPESpecified = value;
      }
    }

    public VARIABLE_CATEGORY_T CATEGORY
    {
      get
      {
        return m_CATEGORY;
      }
      // Like EXT_TYPE, assigning here marks CATEGORY as present for ToXml.
      set
      {
        m_CATEGORY = value;
        m_CATEGORYSpecified = true;
      }
    }

    public bool CATEGORYSpecified
    {
      get
      {
        return m_CATEGORYSpecified;
      }
      // False suppresses the CATEGORY element even though m_CATEGORY still holds its last value.
      set
      {
        m_CATEGORYSpecified = value;
      }
    }

    public List<VARIABLE_MEMBER_T> MEMBER
    {
      get
      {
        return m_MEMBER;
      }
      // There is no Specified flag for this list: a non-null list means MEMBER elements exist, and
      // replacing it with null removes them from the output.
      set
      {
        m_MEMBER = value;
      }
    }

    public string COMPUTE_VM
    {
      get
      {
        return m_COMPUTE_VM;
      }
      set
      {
        m_COMPUTE_VM = value;
      }
    }

    public bool PROCESS_LOCAL
    {
      get
      {
        return m_PROCESS_LOCAL;
      }
      // Setting either true or false marks the flag, so PROCESS-LOCAL is written in both cases.
      set
      {
        m_PROCESS_LOCAL = value;
        m_PROCESS_LOCALSpecified = true;
      }
    }

    public bool PROCESS_LOCALSpecified
    {
      get
      {
        return m_PROCESS_LOCALSpecified;
      }
      // False suppresses PROCESS-LOCAL in ToXml whatever m_PROCESS_LOCAL holds.
      set
      {
        m_PROCESS_LOCALSpecified = value;
      }
    }
    /// <summary>
    /// sType is the type name the caller's slot expects, and xsi:type is added only when it differs
    /// from VARIABLE_T. Children are written in the same order FromXml reads them, each line ended
    /// by CRLF; reordering them here would produce text FromXml cannot read, because it accepts
    /// each child only at its fixed position.
    /// </summary>
    internal override void ToXml(XmlStreamWriter sbXml, string sTag, string sType)
    {
      // Reserves buffer room before the InternalAppend calls below, growing by eight per ID
      // character. For example, tag VARIABLE (8) with a 10-character ID gives 5 + 8 + 12 + 18 + 6
      // + 80 + 10 + 12 = 151.
      int nLen = 5 + sTag.Length + 12 + 18 + 6 + ((m_ID != null) ? m_ID.Length * 8 : 0) + 10 + 12;
      sbXml.Ensure((uint)nLen);
      sbXml.InternalAppend('<');
      sbXml.InternalAppend(sTag);
      // The comparison is by string value, so a caller passing exactly VARIABLE_T gets no xsi:type
      // attribute.
      if (sType != "VARIABLE_T")
      {
        sbXml.InternalAppend(" xsi:type=\"VARIABLE_T\"");
      }
      if (m_EXT_TYPESpecified == true)
      {
        sbXml.InternalAppend(" EXT-TYPE=\"");
        // Only indices below 7 are looked up in the label table; any other stored value leaves the
        // attribute written as EXT-TYPE="" with nothing between the quotes.
        if ((int)m_EXT_TYPE < 7)
        {
          sbXml.Append(EnumLabels.aEXT_VARIABLE_TYPE_T[(int)m_EXT_TYPE]);
        }
        sbXml.InternalAppend('"');
      }
      // ID is written unconditionally, since FromXml throws MissingAttributeInClass when an
      // element lacks it.
      sbXml.InternalAppend(" ID=\"");
      sbXml.EncodeAppend(m_ID);
      sbXml.InternalAppend('"');
      // The start tag is always closed with '>' and a line break, never self-closed, so FromXml on
      // this output always goes on to read child elements.
      sbXml.InternalAppend('>', '\r', '\n');

      // Base-class members come first, in the order FromXml expects: SHORT-NAME, LONG-NAME, DESC,
      // ASAM-SDGS, CHANGE-REQUEST, DATA-DEF-PROPS, ARRAY-PROPS, VISIBILITY, ADDR-INFO.
      if (m_SHORT_NAME != null)
      {
        m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
      }
      if (m_LONG_NAME != null)
      {
        // Null entries inside the list are skipped rather than written as empty elements.
        foreach (LONG_NAME Item in m_LONG_NAME)
        {
          if (Item != null)
          {
            Item.ToXml(sbXml, "LONG-NAME");
          }
        }
      }
      if (m_DESC != null)
      {
        foreach (DESC Item in m_DESC)
        {
          if (Item != null)
          {
            Item.ToXml(sbXml, "DESC");
          }
        }
      }
      if (m_ASAM_SDGS != null)
      {
        m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
      }
      if (m_CHANGE_REQUEST != null)
      {
        foreach (DDX_REF_T Item in m_CHANGE_REQUEST)
        {
          if (Item != null)
          {
            // DDX_REF_T is passed as the expected slot type, the same default name that FromXml
            // gives GetXmlType when reading CHANGE-REQUEST back.
            Item.ToXml(sbXml, "CHANGE-REQUEST", "DDX_REF_T");
          }
        }
      }
      if (m_DATA_DEF_PROPS != null)
      {
        m_DATA_DEF_PROPS.ToXml(sbXml, "DATA-DEF-PROPS");
      }
      if (m_ARRAY_PROPS != null)
      {
        m_ARRAY_PROPS.ToXml(sbXml, "ARRAY-PROPS");
      }
      if (m_VISIBILITYSpecified == true)
      {
        sbXml.Append("<VISIBILITY>");
        // The label is looked up only for indices below 3; any other value produces an empty
        // VISIBILITY element.
        if ((int)m_VISIBILITY < 3)
        {
          sbXml.Append(EnumLabels.aVISIBILITY_T[(int)m_VISIBILITY]);
        }
        sbXml.Append("</VISIBILITY>\r\n");
      }
      if (m_ADDR_INFO != null)
      {
        m_ADDR_INFO.ToXml(sbXml, "ADDR-INFO");
      }
      if (m_CATEGORYSpecified == true)
      {
        sbXml.Append("<CATEGORY>");
        // Same guard as VISIBILITY: a category index of 3 or more writes an empty CATEGORY
        // element.
        if ((int)m_CATEGORY < 3)
        {
          sbXml.Append(EnumLabels.aVARIABLE_CATEGORY_T[(int)m_CATEGORY]);
        }
        sbXml.Append("</CATEGORY>\r\n");
      }
      if (m_MEMBER != null)
      {
        foreach (VARIABLE_MEMBER_T Item in m_MEMBER)
        {
          if (Item != null)
          {
            // Each member writes its own MEMBER element, including attributes and children.
            Item.ToXml(sbXml, "MEMBER", "VARIABLE-MEMBER_T");
          }
        }
      }
      if (m_COMPUTE_VM != null)
      {
        sbXml.Append("<COMPUTE-VM>");
        // Free text goes through EncodeAppend, while the fixed tag names around it use plain
        // Append.
        sbXml.EncodeAppend(m_COMPUTE_VM);
        sbXml.Append("</COMPUTE-VM>\r\n");
      }
      if (m_PROCESS_LOCALSpecified == true)
      {
        sbXml.Append("<PROCESS-LOCAL>");
        // The flag is written as the lowercase words true or false.
        if (m_PROCESS_LOCAL == true)
        {
          sbXml.Append("true");
        }
        else
        {
          sbXml.Append("false");
        }
        sbXml.Append("</PROCESS-LOCAL>\r\n");
      }
      // A second, smaller reservation covers only the closing tag, because the child ToXml calls
      // above may have used up the first one. For tag VARIABLE this is 5 + 8 = 13: '<', '/', eight
      // characters, '>', CR and LF.
      sbXml.Ensure((uint)(5 + sTag.Length));
      sbXml.InternalAppend('<', '/');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n');
    }

    /// <summary>
    /// Expects the scanner to sit just after the element name, at its attributes, as the callers in
    /// this file leave it after adding the name length. Returns the new object with the scanner
    /// past its children. bScanEndTag tells the caller whether a closing tag for this element still
    /// has to be consumed.
    /// </summary>
    internal new static unsafe VARIABLE_T FromXml(XmlScanner s, out bool bScanEndTag)
    {
      var VARIABLE_T = new VARIABLE_T();
      // These track which attributes were already seen, so a repeated attribute throws
      // AttributeAlreadyDefined and a missing ID is caught after the loop.
      bool bFound_EXT_TYPE = false;
      bool bFound_ID = false;
      // Attributes may come in any order. Each pass matches one known name with '=' directly
      // attached, or skips an unknown attribute, and the loop stops at '>' or '/>' without
      // consuming it.
      for (;;)
      {
        s.SkipWhitespace();
        // Nine elements cover the longest check below: the eight-element EXT-TYPE name plus its
        // '='.
        s.Ensure(9);
        // Names the attribute being tried; it is cleared to null once the attribute loop ends.
        s.m_sCurAttr = "EXT-TYPE";
        // The first element is tested alone as a quick reject. The rest are read as 32-bit words
        // of two elements each, the expected word is subtracted, and the differences are OR-ed, so
        // the total is zero only when every word and the trailing '=' match.
        if (s.m_aw[s.m_dwIdx] == 'E' &&
            ((*(uint*)(s.m_aw+s.m_dwIdx) - 0x00580045u) | (*(uint*)(s.m_aw+s.m_dwIdx+2) - 0x002D0054u) |
            (*(uint*)(s.m_aw+s.m_dwIdx+4) - 0x00590054u) | (*(uint*)(s.m_aw+s.m_dwIdx+6) - 0x00450050u) | (s.m_aw[s.m_dwIdx+8]-'=')) == 0)
        {
          // Steps over the name and '=' so GetAttrEnumValue starts at the quoted value.
          s.m_dwIdx += 9;
          if (bFound_EXT_TYPE == true)
          {
            throw new XmlScanException(Error.AttributeAlreadyDefined, "EXT-TYPE");
          }
          // The label-table index is cast straight to the enum, the mirror of ToXml's lookup by
          // index.
          VARIABLE_T.m_EXT_TYPE = (EXT_VARIABLE_TYPE_T)s.GetAttrEnumValue(EnumLabels.aEXT_VARIABLE_TYPE_T);
          VARIABLE_T.m_EXT_TYPESpecified = true;
          bFound_EXT_TYPE = true;
        }
        else
        {
          s.m_sCurAttr = "ID";
          // One word covers the two-element name, and '=' must follow at offset 2.
          if (*(uint*)(s.m_aw + s.m_dwIdx) == 0x00440049u && s.m_aw[s.m_dwIdx + 2] == '=')
          {
            s.m_dwIdx += 3;
            if (bFound_ID == true)
            {
              throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
            }
            VARIABLE_T.m_ID = s.GetAttrString();
            bFound_ID = true;
          }
          else
          {
            // Reached only when neither known attribute matched at this position; '>' or '/>' ends
            // the attribute list and is left for the code below.
            if (s.m_aw[s.m_dwIdx] == '>' || (s.m_aw[s.m_dwIdx] == '/' && s.m_aw[s.m_dwIdx + 1]== '>'))
            {
              break;
            }
            // Any other attribute is skipped and the loop tries again at the next one.
            s.SkipAttribute();
          }
        }
      }
      s.m_sCurAttr = null;
      // ID is the only required attribute; a missing EXT-TYPE just leaves m_EXT_TYPESpecified
      // false.
      if (bFound_ID == false)
      {
        throw new XmlScanException(Error.MissingAttributeInClass, "VARIABLE_T");
      }
      // True means the start tag ended with '>', so content follows. Otherwise the result of
      // bCloseTag decides, and when it is false no children are read and the object carries only
      // its attributes.
      bScanEndTag = true;

      if (s.m_aw[s.m_dwIdx] == '>')
      {
        s.m_dwIdx++;
      }
      else
      {
        bScanEndTag = s.bCloseTag();
      }
      // There is always at least 1 whitespace scanned ... avoid multiple function call
      s.SkipWhitespace();
      // Children must appear in exactly this order. A child that appears out of order is not
      // matched by its own stage, so it is still unread when this method returns.
      if (bScanEndTag == true)
      {
        // Pushes one tag-stack slot for the child names. Each later stage's
        // decrement-then-increment pair just overwrites this same slot with a new name, and the
        // single decrement after PROCESS-LOCAL releases it.
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
        // Twelve elements cover '<', the ten-element SHORT-NAME and the element at offset 11 that
        // bIsEndOfName inspects.
        s.Ensure(12);
        // Besides the word compare, bIsEndOfName must accept the element just past the name, so a
        // tag that only starts with these characters is not taken as a match.
        if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 4] == 'R' &&
          ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - 0x00480053u) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) - 0x0052004Fu) |
          (*(uint*)(s.m_aw + s.m_dwIdx + 5) - 0x002D0054u) | (*(uint*)(s.m_aw + s.m_dwIdx + 7) - 0x0041004Eu) | 
          (*(uint*)(s.m_aw + s.m_dwIdx + 9) - 0x0045004Du)) == 0 && s.bIsEndOfName(11))
        {
          // Steps over '<' and the name, leaving the scanner at the child's attributes, as
          // SHORT_NAME.FromXml expects.
          s.m_dwIdx += 11;
          bool bScanEndTag_SHORT_NAME;
          VARIABLE_T.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bScanEndTag_SHORT_NAME);
          // When the child had content, its closing tag is consumed here; a self-closed child
          // leaves nothing to consume, so only whitespace is skipped.
          if (bScanEndTag_SHORT_NAME == true)
          {
            s.Ensure(13);
            // Compares '</' plus the name as six words. On a mismatch SkipUnknownElements runs
            // first, and the unconditional advance by 12 below then steps over '</' and the
            // ten-element name.
            if (((*(uint*)(s.m_aw + s.m_dwIdx) - 0x002F003Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) - 0x00480053u) |
            (*(uint*)(s.m_aw + s.m_dwIdx + 4) - 0x0052004Fu) | (*(uint*)(s.m_aw + s.m_dwIdx + 6) - 0x002D0054u) | 
            (*(uint*)(s.m_aw + s.m_dwIdx + 8) - 0x0041004Eu) | (*(uint*)(s.m_aw + s.m_dwIdx + 10) - 0x0045004Du)) != 0)
            {
              s.SkipUnknownElements("SHORT-NAME");
            }
            s.m_dwIdx += 12;
            // A '>' right after the name is taken directly; anything else, such as whitespace
            // before '>', is handled by CloseTag.
            if (s.m_aw[s.m_dwIdx] == '>')
            {
              s.m_dwIdx ++;
            }
            else
            {
              s.CloseTag();
            }
            // There is always at least 1 whitespace scanned ... avoid multiple function call
            s.SkipWhitespace();
          }
          else
          {
            s.SkipWhitespace();
          }
        }
        else
        {
          // SHORT-NAME is required, so the element is rejected when anything else comes first.
          throw new XmlScanException(Error.ElementNotOptional, "SHORT-NAME");
        }
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
        // LONG-NAME may repeat any number of times, including none; the loop ends at the first
        // element that is not one.
        for (;;)
        {
          s.Ensure(11);
          if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 4] == 'G' &&
          ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - 0x004F004Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) - 0x0047004Eu) | 
          (*(uint*)(s.m_aw + s.m_dwIdx + 5) - 0x004E002Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 7) - 0x004D0041u) | 
          (s.m_aw[s.m_dwIdx + 9] - 'E')) == 0 && s.bIsEndOfName(10))
          {
            s.m_dwIdx += 10;
            // The list is created only on the first match, so an element with no LONG-NAME keeps a
            // null list, which ToXml treats as absent.
            if (VARIABLE_T.m_LONG_NAME == null)
            {
              VARIABLE_T.m_LONG_NAME = new List<LONG_NAME>();
            }
            bool bScanEndTag_LONG_NAME;
            VARIABLE_T.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bScanEndTag_LONG_NAME));
            if (bScanEndTag_LONG_NAME == true)
            {
              s.Ensure(12);
              if (((*(uint*)(s.m_aw + s.m_dwIdx) - 0x002F003Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) - 0x004F004Cu) | 
              (*(uint*)(s.m_aw + s.m_dwIdx + 4) - 0x0047004Eu) | (*(uint*)(s.m_aw + s.m_dwIdx + 6) - 0x004E002Du) | 
              (*(uint*)(s.m_aw + s.m_dwIdx + 8) - 0x004D0041u) | (s.m_aw[s.m_dwIdx + 10] - 'E')) != 0)
              {
                s.SkipUnknownElements("LONG-NAME");
              }
              s.m_dwIdx += 11;
              if (s.m_aw[s.m_dwIdx] == '>')
              {
                s.m_dwIdx ++;
              }
              else
              {
                s.CloseTag();
              }
              // There is always at least 1 whitespace scanned ... avoid multiple function call
              s.SkipWhitespace();
            }
            else
            {
              s.SkipWhitespace();
            }
          }
          else
          {
            break;
          }
        }
        if (VARIABLE_T.m_LONG_NAME != null)
        {
          // Drops spare list capacity once all items have been read.
          VARIABLE_T.m_LONG_NAME.TrimExcess();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "DESC";
        // DESC repeats like LONG-NAME: zero or more, with the list created lazily.
        for (;;)
        {
          s.Ensure(6);
          // Checks '<', the four-element DESC name and the name boundary at offset 5; Ensure(6)
          // makes all of those readable.
          if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 4] == 'C' &&
          ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - 0x00450044u) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) - 0x00430053u)) == 0 && s.bIsEndOfName(5))
          {
            s.m_dwIdx += 5;
            if (VARIABLE_T.m_DESC == null)
            {
              VARIABLE_T.m_DESC = new List<DESC>();
            }
            bool bScanEndTag_DESC;
            VARIABLE_T.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bScanEndTag_DESC));
            if (bScanEndTag_DESC == true)
            {
              s.Ensure(7);
              if (((*(uint*)(s.m_aw + s.m_dwIdx) - 0x002F003Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) - 0x00450044u) | 
              (*(uint*)(s.m_aw + s.m_dwIdx + 4) - 0x00430053u)) != 0)
              {
                s.SkipUnknownElements("DESC");
              }
              s.m_dwIdx += 6;
              if (s.m_aw[s.m_dwIdx] == '>')
              {
                s.m_dwIdx ++;
              }
              else
              {
                s.CloseTag();
              }
              // There is always at least 1 whitespace scanned ... avoid multiple function call
              s.SkipWhitespace();
            }
            else
            {
              s.SkipWhitespace();
            }
          }
          else
          {
            break;
          }
        }
        if (VARIABLE_T.m_DESC != null)
        {
          VARIABLE_T.m_DESC.TrimExcess();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
        s.Ensure(11);
        // ASAM-SDGS is optional and single; when it is absent the field stays null and nothing is
        // consumed.
        if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 4] == 'M' &&
          ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - 0x00530041u) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) - 0x004D0041u) | 
          (*(uint*)(s.m_aw + s.m_dwIdx + 5) - 0x0053002Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 7) - 0x00470044u) | 
          (s.m_aw[s.m_dwIdx + 9] - 'S')) == 0 && s.bIsEndOfName(10))
        {
          s.m_dwIdx += 10;
          bool bScanEndTag_ASAM_SDGS;
          VARIABLE_T.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bScanEndTag_ASAM_SDGS);
          if (bScanEndTag_ASAM_SDGS == true)
          {
            s.Ensure(12);
            if (((*(uint*)(s.m_aw + s.m_dwIdx) - 0x002F003Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) - 0x00530041u) | 
            (*(uint*)(s.m_aw + s.m_dwIdx + 4) - 0x004D0041u) | (*(uint*)(s.m_aw + s.m_dwIdx + 6) - 0x0053002Du) | 
            (*(uint*)(s.m_aw + s.m_dwIdx + 8) - 0x00470044u) | (s.m_aw[s.m_dwIdx + 10] - 'S')) != 0)
            {
              s.SkipUnknownElements("ASAM-SDGS");
            }
            s.m_dwIdx += 11;
            if (s.m_aw[s.m_dwIdx] == '>')
            {
              s.m_dwIdx ++;
            }
            else
            {
              s.CloseTag();
            }
            // There is always at least 1 whitespace scanned ... avoid multiple function call
            s.SkipWhitespace();
          }
          else
          {
            s.SkipWhitespace();
          }
        }
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "CHANGE-REQUEST";
        // CHANGE-REQUEST repeats, and each item may be a different concrete class chosen from its
        // type information.
        for (;;)
        {
          s.Ensure(16);
          if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 4] == 'N' &&
          ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - 0x00480043u) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) - 0x004E0041u) | 
          (*(uint*)(s.m_aw + s.m_dwIdx + 5) - 0x00450047u) | (*(uint*)(s.m_aw + s.m_dwIdx + 7) - 0x0052002Du) | 
          (*(uint*)(s.m_aw + s.m_dwIdx + 9) - 0x00510045u) | (*(uint*)(s.m_aw + s.m_dwIdx + 11) - 0x00450055u) | 
          (*(uint*)(s.m_aw + s.m_dwIdx + 13) - 0x00540053u)) == 0 && s.bIsEndOfName(15))
          {
            s.m_dwIdx += 15;
            if (VARIABLE_T.m_CHANGE_REQUEST == null)
            {
              VARIABLE_T.m_CHANGE_REQUEST = new List<DDX_REF_T>();
            }
            // Initialised to true so it has a value when no branch below runs.
            bool bScanEndTag_CHANGE_REQUEST = true;
            // GetXmlType picks the class to build, with DDX_REF_T as the default name and
            // aTypesDDX_REF_T as the accepted names. Every branch stores into the DDX_REF_T list,
            // so each listed class must derive from DDX_REF_T for its Add to compile.
            var CHANGE_REQUEST_BaseClass = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
            // Type names are compared in their XML spelling, which uses hyphens where the C# class
            // names use underscores, e.g. MO_CT_T against MELRELOR.MO_CT_T but MO_DATA-VARIANT_T
            // against MO_DATA_VARIANT_T.
            if (CHANGE_REQUEST_BaseClass == "DDX_REF_T")
            {
              VARIABLE_T.m_CHANGE_REQUEST.Add(MELRELOR.DDX_REF_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
            }
            else if (CHANGE_REQUEST_BaseClass == "MO_CT_T")
            {
              VARIABLE_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_CT_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
            }
            else if (CHANGE_REQUEST_BaseClass == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
            {
              VARIABLE_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
            }
            else if (CHANGE_REQUEST_BaseClass == "MO_ACTION-MEMBER-T")
            {
              VARIABLE_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
            }
            else if (CHANGE_REQUEST_BaseClass == "MO_CNT-ELEM-REF_T")
            {
              VARIABLE_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
            }
            else if (CHANGE_REQUEST_BaseClass == "MO_IF-ELEM-REF_T")
            {
              VARIABLE_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
            }
            else if (CHANGE_REQUEST_BaseClass == "MO_CIP-CONFIGURATION_T")
            {
              VARIABLE_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
            }
            else if (CHANGE_REQUEST_BaseClass == "MO_CONFIGURATION-BASE-VALUE_T")
            {
              VARIABLE_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
            }
            else if (CHANGE_REQUEST_BaseClass == "MO_CONFIGURATION-VALUE_T")
            {
              VARIABLE_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
            }
            else if (CHANGE_REQUEST_BaseClass == "MO_CONTAINER-SPECIFIC-VALUE_T")
            {
              VARIABLE_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
            }
            else if (CHANGE_REQUEST_BaseClass == "MO_DATA-VARIANT-CONFIG_T")
            {
              VARIABLE_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
            }
            else if (CHANGE_REQUEST_BaseClass == "MO_DATA-VARIANT_T")
            {
              VARIABLE_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
            }
            else if (CHANGE_REQUEST_BaseClass == "MO_CRITERION-VALUE_T")
            {
              VARIABLE_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
            }
            else if (CHANGE_REQUEST_BaseClass == "MO_ENUM-TYPE-REF_T")
            {
              VARIABLE_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
            }
            else if (CHANGE_REQUEST_BaseClass == "CONNECTION-POINT-REF_T")
            {
              VARIABLE_T.m_CHANGE_REQUEST.Add(MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
            }
            else if (CHANGE_REQUEST_BaseClass == "RASTER-SETUP_T")
            {
              VARIABLE_T.m_CHANGE_REQUEST.Add(MELRELOR.RASTER_SETUP_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
            }
            // If GetXmlType returns a name that no branch matches, nothing is added to the list,
            // but the flag keeps its initial true and the closing-tag handling below still runs.
            if (bScanEndTag_CHANGE_REQUEST == true)
            {
              s.Ensure(17);
              if (((*(uint*)(s.m_aw + s.m_dwIdx) - 0x002F003Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) - 0x00480043u) | 
              (*(uint*)(s.m_aw + s.m_dwIdx + 4) - 0x004E0041u) | (*(uint*)(s.m_aw + s.m_dwIdx + 6) - 0x00450047u) | 
              (*(uint*)(s.m_aw + s.m_dwIdx + 8) - 0x0052002Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 10) - 0x00510045u) | 
              (*(uint*)(s.m_aw + s.m_dwIdx + 12) - 0x00450055u) | (*(uint*)(s.m_aw + s.m_dwIdx + 14) - 0x00540053u)) != 0)
              {
                s.SkipUnknownElements("CHANGE-REQUEST");
              }
              s.m_dwIdx += 16;
              if (s.m_aw[s.m_dwIdx] == '>')
              {
                s.m_dwIdx ++;
              }
              else
              {
                s.CloseTag();
              }
              // There is always at least 1 whitespace scanned ... avoid multiple function call
              s.SkipWhitespace();
            }
            else
            {
              s.SkipWhitespace();
            }
          }
          else
          {
            break;
          }
        }
        if (VARIABLE_T.m_CHANGE_REQUEST != null)
        {
          VARIABLE_T.m_CHANGE_REQUEST.TrimExcess();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        // DATA-DEF-PROPS is required like SHORT-NAME. Its absence throws ElementNotOptional, even
        // though the optional elements before it have already been read.
        s.m_asTagStack[s.m_nTOS] = "DATA-DEF-PROPS";
        s.Ensure(16);
        if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 4] == 'A' &&
          ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - 0x00410044u) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) - 0x00410054u) | 
          (*(uint*)(s.m_aw + s.m_dwIdx + 5) - 0x0044002Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 7) - 0x00460045u) | 
          (*(uint*)(s.m_aw + s.m_dwIdx + 9) - 0x0050002Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 11) - 0x004F0052u) | 
          (*(uint*)(s.m_aw + s.m_dwIdx + 13) - 0x00530050u)) == 0 && s.bIsEndOfName(15))
        {
          s.m_dwIdx += 15;
          bool bScanEndTag_DATA_DEF_PROPS;
          VARIABLE_T.m_DATA_DEF_PROPS = MELRELOR.DATA_DEF_PROPS_T.FromXml(s, out bScanEndTag_DATA_DEF_PROPS);
          if (bScanEndTag_DATA_DEF_PROPS == true)
          {
            s.Ensure(17);
            if (((*(uint*)(s.m_aw + s.m_dwIdx) - 0x002F003Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) - 0x00410044u) | 
            (*(uint*)(s.m_aw + s.m_dwIdx + 4) - 0x00410054u) | (*(uint*)(s.m_aw + s.m_dwIdx + 6) - 0x0044002Du) | 
            (*(uint*)(s.m_aw + s.m_dwIdx + 8) - 0x00460045u) | (*(uint*)(s.m_aw + s.m_dwIdx + 10) - 0x0050002Du) | 
            (*(uint*)(s.m_aw + s.m_dwIdx + 12) - 0x004F0052u) | (*(uint*)(s.m_aw + s.m_dwIdx + 14) - 0x00530050u)) != 0)
            {
              s.SkipUnknownElements("DATA-DEF-PROPS");
            }
            s.m_dwIdx += 16;
            if (s.m_aw[s.m_dwIdx] == '>')
            {
              s.m_dwIdx ++;
            }
            else
            {
              s.CloseTag();
            }
            // There is always at least 1 whitespace scanned ... avoid multiple function call
            s.SkipWhitespace();
          }
          else
          {
            s.SkipWhitespace();
          }
        }
        else
        {
          throw new XmlScanException(Error.ElementNotOptional, "DATA-DEF-PROPS");
        }
        s.m_nTOS--;
        s.m_nTOS++;
        // ARRAY-PROPS is optional; when it is absent the field stays null and the scanner does not
        // move.
        s.m_asTagStack[s.m_nTOS] = "ARRAY-PROPS";
        s.Ensure(13);
        if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 4] == 'A' &&
          ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - 0x00520041u) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) - 0x00410052u) | 
          (*(uint*)(s.m_aw + s.m_dwIdx + 5) - 0x002D0059u) | (*(uint*)(s.m_aw + s.m_dwIdx + 7) - 0x00520050u) | 
          (*(uint*)(s.m_aw + s.m_dwIdx + 9) - 0x0050004Fu) | (s.m_aw[s.m_dwIdx + 11] - 'S')) == 0 && s.bIsEndOfName(12))
        {
          s.m_dwIdx += 12;
          bool bScanEndTag_ARRAY_PROPS;
          VARIABLE_T.m_ARRAY_PROPS = MELRELOR.ARRAY_PROPS_T.FromXml(s, out bScanEndTag_ARRAY_PROPS);
          if (bScanEndTag_ARRAY_PROPS == true)
          {
            s.Ensure(14);
            if (((*(uint*)(s.m_aw + s.m_dwIdx) - 0x002F003Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) - 0x00520041u) | 
            (*(uint*)(s.m_aw + s.m_dwIdx + 4) - 0x00410052u) | (*(uint*)(s.m_aw + s.m_dwIdx + 6) - 0x002D0059u) | 
            (*(uint*)(s.m_aw + s.m_dwIdx + 8) - 0x00520050u) | (*(uint*)(s.m_aw + s.m_dwIdx + 10) - 0x0050004Fu) | 
            (s.m_aw[s.m_dwIdx + 12] - 'S')) != 0)
            {
              s.SkipUnknownElements("ARRAY-PROPS");
            }
            s.m_dwIdx += 13;
            if (s.m_aw[s.m_dwIdx] == '>')
            {
              s.m_dwIdx ++;
            }
            else
            {
              s.CloseTag();
            }
            // There is always at least 1 whitespace scanned ... avoid multiple function call
            s.SkipWhitespace();
          }
          else
          {
            s.SkipWhitespace();
          }
        }
        s.m_nTOS--;
        s.m_nTOS++;
        // VISIBILITY holds a plain value. Any attributes on it are skipped, and its text is mapped
        // through the same label table that ToXml uses.
        s.m_asTagStack[s.m_nTOS] = "VISIBILITY";
        s.Ensure(12);
        if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 4] == 'I' &&
          ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - 0x00490056u) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) - 0x00490053u) | 
          (*(uint*)(s.m_aw + s.m_dwIdx + 5) - 0x00490042u) | (*(uint*)(s.m_aw + s.m_dwIdx + 7) - 0x0049004Cu) | 
          (*(uint*)(s.m_aw + s.m_dwIdx + 9) - 0x00590054u)) == 0 && s.bIsEndOfName(11))
        {
          s.m_dwIdx += 11;
          s.SkipAttributes();
          VARIABLE_T.m_VISIBILITY = (VISIBILITY_T)s.GetEnumValue(EnumLabels.aVISIBILITY_T);
          VARIABLE_T.m_VISIBILITYSpecified = true;
          // Unlike the nested children, a value element has its closing tag checked right after
          // the value; there is no separate branch for a self-closed form.
          s.Ensure(13);
          if (((*(uint*)(s.m_aw + s.m_dwIdx) - 0x002F003Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) - 0x00490056u) | 
          (*(uint*)(s.m_aw + s.m_dwIdx + 4) - 0x00490053u) | (*(uint*)(s.m_aw + s.m_dwIdx + 6) - 0x00490042u) | 
          (*(uint*)(s.m_aw + s.m_dwIdx + 8) - 0x0049004Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 10) - 0x00590054u)) != 0)
          {
            s.SkipUnknownElements("VISIBILITY");
          }
          s.m_dwIdx += 12;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx ++;
          }
          else
          {
            s.CloseTag();
          }
          // There is always at least 1 whitespace scanned ... avoid multiple function call
          s.SkipWhitespace();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        // ADDR-INFO is an optional single nested child, handled like ASAM-SDGS.
        s.m_asTagStack[s.m_nTOS] = "ADDR-INFO";
        s.Ensure(11);
        if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 4] == 'R' &&
          ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - 0x00440041u) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) - 0x00520044u) | 
          (*(uint*)(s.m_aw + s.m_dwIdx + 5) - 0x0049002Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 7) - 0x0046004Eu) | 
          (s.m_aw[s.m_dwIdx + 9] - 'O')) == 0 && s.bIsEndOfName(10))
        {
          s.m_dwIdx += 10;
          bool bScanEndTag_ADDR_INFO;
          VARIABLE_T.m_ADDR_INFO = MELRELOR.ADDR_INFO_T.FromXml(s, out bScanEndTag_ADDR_INFO);
          if (bScanEndTag_ADDR_INFO == true)
          {
            s.Ensure(12);
            if (((*(uint*)(s.m_aw + s.m_dwIdx) - 0x002F003Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) - 0x00440041u) | 
            (*(uint*)(s.m_aw + s.m_dwIdx + 4) - 0x00520044u) | (*(uint*)(s.m_aw + s.m_dwIdx + 6) - 0x0049002Du) | 
            (*(uint*)(s.m_aw + s.m_dwIdx + 8) - 0x0046004Eu) | (s.m_aw[s.m_dwIdx + 10] - 'O')) != 0)
            {
              s.SkipUnknownElements("ADDR-INFO");
            }
            s.m_dwIdx += 11;
            if (s.m_aw[s.m_dwIdx] == '>')
            {
              s.m_dwIdx ++;
            }
            else
            {
              s.CloseTag();
            }
            // There is always at least 1 whitespace scanned ... avoid multiple function call
            s.SkipWhitespace();
          }
          else
          {
            s.SkipWhitespace();
          }
        }
        s.m_nTOS--;
        s.m_nTOS++;
        // CATEGORY is read like VISIBILITY. The field is assigned directly, so the Specified flag
        // is set by hand on the next line.
        s.m_asTagStack[s.m_nTOS] = "CATEGORY";
        s.Ensure(10);
        if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 4] == 'E' &&
          ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - 0x00410043u) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) - 0x00450054u) | 
          (*(uint*)(s.m_aw + s.m_dwIdx + 5) - 0x004F0047u) | (*(uint*)(s.m_aw + s.m_dwIdx + 7) - 0x00590052u)) == 0 && s.bIsEndOfName(9))
        {
          s.m_dwIdx += 9;
          s.SkipAttributes();
          VARIABLE_T.m_CATEGORY = (VARIABLE_CATEGORY_T)s.GetEnumValue(EnumLabels.aVARIABLE_CATEGORY_T);
          VARIABLE_T.m_CATEGORYSpecified = true;
          s.Ensure(11);
          if (((*(uint*)(s.m_aw + s.m_dwIdx) - 0x002F003Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) - 0x00410043u) | 
          (*(uint*)(s.m_aw + s.m_dwIdx + 4) - 0x00450054u) | (*(uint*)(s.m_aw + s.m_dwIdx + 6) - 0x004F0047u) | 
          (*(uint*)(s.m_aw + s.m_dwIdx + 8) - 0x00590052u)) != 0)
          {
            s.SkipUnknownElements("CATEGORY");
          }
          s.m_dwIdx += 10;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx ++;
          }
          else
          {
            s.CloseTag();
          }
          // There is always at least 1 whitespace scanned ... avoid multiple function call
          s.SkipWhitespace();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "MEMBER";
        // MEMBER repeats like LONG-NAME, and each item is parsed by VARIABLE_MEMBER_T.FromXml.
        for (;;)
        {
          s.Ensure(8);
          if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 4] == 'B' &&
          ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - 0x0045004Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) - 0x0042004Du) | 
          (*(uint*)(s.m_aw + s.m_dwIdx + 5) - 0x00520045u)) == 0 && s.bIsEndOfName(7))
          {
            s.m_dwIdx += 7;
            if (VARIABLE_T.m_MEMBER == null)
            {
              VARIABLE_T.m_MEMBER = new List<VARIABLE_MEMBER_T>();
            }
            bool bScanEndTag_MEMBER;
            VARIABLE_T.m_MEMBER.Add(MELRELOR.VARIABLE_MEMBER_T.FromXml(s, out bScanEndTag_MEMBER));
            if (bScanEndTag_MEMBER == true)
            {
              s.Ensure(9);
              if (((*(uint*)(s.m_aw + s.m_dwIdx) - 0x002F003Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) - 0x0045004Du) | 
              (*(uint*)(s.m_aw + s.m_dwIdx + 4) - 0x0042004Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 6) - 0x00520045u)) != 0)
              {
                s.SkipUnknownElements("MEMBER");
              }
              s.m_dwIdx += 8;
              if (s.m_aw[s.m_dwIdx] == '>')
              {
                s.m_dwIdx ++;
              }
              else
              {
                s.CloseTag();
              }
              // There is always at least 1 whitespace scanned ... avoid multiple function call
              s.SkipWhitespace();
            }
            else
            {
              s.SkipWhitespace();
            }
          }
          else
          {
            break;
          }
        }
        if (VARIABLE_T.m_MEMBER != null)
        {
          VARIABLE_T.m_MEMBER.TrimExcess();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        // COMPUTE-VM is optional text read by GetString; when it is absent the field stays null,
        // which ToXml treats as absent.
        s.m_asTagStack[s.m_nTOS] = "COMPUTE-VM";
        s.Ensure(12);
        if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 4] == 'P' &&
          ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - 0x004F0043u) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) - 0x0050004Du) | 
          (*(uint*)(s.m_aw + s.m_dwIdx + 5) - 0x00540055u) | (*(uint*)(s.m_aw + s.m_dwIdx + 7) - 0x002D0045u) | 
          (*(uint*)(s.m_aw + s.m_dwIdx + 9) - 0x004D0056u)) == 0 && s.bIsEndOfName(11))
        {
          s.m_dwIdx += 11;
          s.SkipAttributes();
          VARIABLE_T.m_COMPUTE_VM = s.GetString();
          s.Ensure(13);
          if (((*(uint*)(s.m_aw + s.m_dwIdx) - 0x002F003Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) - 0x004F0043u) | 
          (*(uint*)(s.m_aw + s.m_dwIdx + 4) - 0x0050004Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 6) - 0x00540055u) | 
          (*(uint*)(s.m_aw + s.m_dwIdx + 8) - 0x002D0045u) | (*(uint*)(s.m_aw + s.m_dwIdx + 10) - 0x004D0056u)) != 0)
          {
            s.SkipUnknownElements("COMPUTE-VM");
          }
          s.m_dwIdx += 12;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx ++;
          }
          else
          {
            s.CloseTag();
          }
          // There is always at least 1 whitespace scanned ... avoid multiple function call
          s.SkipWhitespace();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        // PROCESS-LOCAL is the last child this method looks for; anything after it is left to the
        // caller.
        s.m_asTagStack[s.m_nTOS] = "PROCESS-LOCAL";
        s.Ensure(15);
        if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 4] == 'C' &&
          ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - 0x00520050u) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) - 0x0043004Fu) | 
          (*(uint*)(s.m_aw + s.m_dwIdx + 5) - 0x00530045u) | (*(uint*)(s.m_aw + s.m_dwIdx + 7) - 0x002D0053u) | 
          (*(uint*)(s.m_aw + s.m_dwIdx + 9) - 0x004F004Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 11) - 0x00410043u) | 
          (s.m_aw[s.m_dwIdx + 13] - 'L')) == 0 && s.bIsEndOfName(14))
        {
          s.m_dwIdx += 14;
          s.SkipAttributes();
          // GetBoolean reads the text content, and the Specified flag is raised so ToXml writes
          // the value back out even when it is false.
          VARIABLE_T.m_PROCESS_LOCAL = s.GetBoolean();
          VARIABLE_T.m_PROCESS_LOCALSpecified = true;
          s.Ensure(16);
          if (((*(uint*)(s.m_aw + s.m_dwIdx) - 0x002F003Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) - 0x00520050u) | 
          (*(uint*)(s.m_aw + s.m_dwIdx + 4) - 0x0043004Fu) | (*(uint*)(s.m_aw + s.m_dwIdx + 6) - 0x00530045u) | 
          (*(uint*)(s.m_aw + s.m_dwIdx + 8) - 0x002D0053u) | (*(uint*)(s.m_aw + s.m_dwIdx + 10) - 0x004F004Cu) | 
          (*(uint*)(s.m_aw + s.m_dwIdx + 12) - 0x00410043u) | (s.m_aw[s.m_dwIdx + 14] - 'L')) != 0)
          {
            s.SkipUnknownElements("PROCESS-LOCAL");
          }
          s.m_dwIdx += 15;
          if (s.m_aw[s.m_dwIdx] == '>')
          {
            s.m_dwIdx ++;
          }
          else
          {
            s.CloseTag();
          }
          // There is always at least 1 whitespace scanned ... avoid multiple function call
          s.SkipWhitespace();
        }
        // Releases the one slot pushed before SHORT-NAME, restoring the tag-stack depth the caller
        // had.
        s.m_nTOS--;
      }
      // Returned whether or not children were read; when bScanEndTag is true the caller consumes
      // this element's closing tag, as this method does for its own children.
      return VARIABLE_T;
    }
  }
}
