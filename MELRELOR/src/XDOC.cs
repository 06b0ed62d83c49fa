/*
 * Holds a document record with two attributes, three nested name and description objects, and
 * plain text and date fields, and converts it to and from XML. ToXml emits the children in the
 * same fixed order that FromXml expects. FromXml walks a shared XmlScanner, reading attributes
 * first and then testing for each child element exactly once in sequence. Only the required ID
 * attribute and the first nested element make parsing fail when absent; the rest stay null or
 * unspecified. DATE uses a separate flag because a DateTime cannot be null.
 */
using System;
using System.Text;
using System.Xml;

namespace MELRELOR
{
  public class XDOC
  {
    #region public data members

    /// <summary>
    /// Required on input, and FromXml throws if it is missing. ToXml writes the attribute even when
    /// this is null.
    /// </summary>
    protected string m_ID;
    public string ID
    {
      get { return m_ID; }
      set
      {
        m_ID = value;
      }
    }

    /// <summary>
    /// Optional: the attribute is written only when non-null, and parsing leaves it null if absent.
    /// </summary>
    protected string m_OID;
    public string OID
    {
      get { return m_OID; }
      set
      {
        m_OID = value;
      }
    }

    /// <summary>
    /// FromXml throws if this element is absent. ToXml simply omits it when null.
    /// </summary>
    protected SHORT_NAME m_SHORT_NAME;
    public SHORT_NAME SHORT_NAME
    {
      get { return m_SHORT_NAME; }
      set
      {
        m_SHORT_NAME = value;
      }
    }

    protected LONG_NAME m_LONG_NAME;
    public LONG_NAME LONG_NAME
    {
      get { return m_LONG_NAME; }
      set
      {
        m_LONG_NAME = value;
      }
    }

    protected DESC m_DESC;
    public DESC DESC
    {
      get { return m_DESC; }
      set
      {
        m_DESC = value;
      }
    }

    /// <summary>
    /// This and the other string fields become simple text elements, written only when non-null.
    /// </summary>
    protected string m_NUMBER;
    public string NUMBER
    {
      get { return m_NUMBER; }
      set
      {
        m_NUMBER = value;
      }
    }

    protected string m_STATE;
    public string STATE
    {
      get { return m_STATE; }
      set
      {
        m_STATE = value;
      }
    }

    protected DateTime m_DATE;
    /// <summary>
    /// Controls whether ToXml writes DATE at all, since m_DATE always holds some value.
    /// </summary>
    protected bool m_DATESpecified = false;
    public DateTime DATE
    {
      get { return m_DATE; }
      set
      {
        // Any assignment, including default(DateTime), marks the date as present.
        m_DATE = value;
        m_DATESpecified = true;
      }
    }
    /// <summary>
    /// Clearing this suppresses DATE output while leaving m_DATE unchanged.
    /// </summary>
    public bool DATESpecified
    {
      get { return m_DATESpecified; }
      set { m_DATESpecified = value; }
    }

    protected string m_PUBLISHER;
    public string PUBLISHER
    {
      get { return m_PUBLISHER; }
      set
      {
        m_PUBLISHER = value;
      }
    }

    protected string m_URL;
    public string URL
    {
      get { return m_URL; }
      set
      {
        m_URL = value;
      }
    }

    protected string m_POSITION;
    public string POSITION
    {
      get { return m_POSITION; }
      set
      {
        m_POSITION = value;
      }
    }

    #endregion public data members

    #region XmlHelper.ToXml

    internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
    {
      // Reserves the start tag and both attributes, allowing eight output characters per value
      // character for escaping. Example: a 4-character tag, a 2-character ID and null OID give
      // 5+4+6+16+7 = 38.
      sbXml.Ensure((uint)(5 + sTag.Length + 6 + ((m_ID == null) ? 0 : m_ID.Length * 8) + 7 + ((m_OID == null) ? 0 : m_OID.Length * 8)));
      sbXml.InternalAppend('<');
      sbXml.InternalAppend(sTag);
      // Written unconditionally, so a null ID still yields the attribute.
      sbXml.InternalAppend(" ID=\"");
      sbXml.EncodeAppend(m_ID);
      sbXml.InternalAppend('\"');
      if (m_OID != null)
      {
        sbXml.InternalAppend(" OID=\"");
        sbXml.EncodeAppend(m_OID);
        sbXml.InternalAppend('\"');
      }
      sbXml.InternalAppend('>','\r','\n');

      // Children are written in the same order FromXml tests for them. Reordering would make its
      // single-pass read miss elements.
      if (m_SHORT_NAME != null)
        m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");

      if (m_LONG_NAME != null)
        m_LONG_NAME.ToXml(sbXml, "LONG-NAME");

      if (m_DESC != null)
        m_DESC.ToXml(sbXml, "DESC");

      if (m_NUMBER != null)
      {
        // Text values go through EncodeAppend. The date below is appended as formatted text.
        sbXml.Append("<NUMBER>");
        sbXml.EncodeAppend(m_NUMBER);
        sbXml.Append("</NUMBER>\r\n");
      }

      if (m_STATE != null)
      {
        sbXml.Append("<STATE>");
        sbXml.EncodeAppend(m_STATE);
        sbXml.Append("</STATE>\r\n");
      }

      if (m_DATESpecified)
      {
        sbXml.Append("<DATE>");
        // RoundtripKind keeps the DateTimeKind: UTC values end in Z, local values carry an offset,
        // and unspecified ones carry neither.
        sbXml.Append(XmlConvert.ToString(m_DATE, XmlDateTimeSerializationMode.RoundtripKind));
        sbXml.Append("</DATE>\r\n");
      }

      if (m_PUBLISHER != null)
      {
        sbXml.Append("<PUBLISHER>");
        sbXml.EncodeAppend(m_PUBLISHER);
        sbXml.Append("</PUBLISHER>\r\n");
      }

      if (m_URL != null)
      {
        sbXml.Append("<URL>");
        sbXml.EncodeAppend(m_URL);
        sbXml.Append("</URL>\r\n");
      }

      if (m_POSITION != null)
      {
        sbXml.Append("<POSITION>");
        sbXml.EncodeAppend(m_POSITION);
        sbXml.Append("</POSITION>\r\n");
      }

      // Closing tag "</" + tag + ">\r\n" needs 5 + tag length characters.
      sbXml.Ensure((uint)(5 + sTag.Length));
      sbXml.InternalAppend('<', '/');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>','\r','\n');
    }

    #endregion XmlHelper.ToXml

    #region XmlHelper.FromXml

    /// <summary>
    /// Expects the scanner just past the element name, inside the start tag. The out flag tells the
    /// caller whether XDOC's own closing tag remains.
    /// </summary>
    unsafe internal static XDOC FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
    {
      XDOC x_root = new XDOC();
      // Track attributes already seen so that a repeated attribute throws instead of overwriting.
      bool x_ID_bFound =false;
      bool x_OID_bFound =false;

      #region x_root attributes

      // Loops over attributes until '>' or "/>". Each pass handles one attribute, either
      // recognized or skipped.
      for (; ; )
      {
        s.SkipWhitespace();
        s.Ensure(4);
        // Set before each test so the duplicate exception names the attribute being read.
        s.m_sCurAttr = "ID";
        // Matches two characters followed directly by '='. A space before '=' fails this test, and
        // the attribute is then skipped as unknown.
        if (*(uint*)(s.m_aw+s.m_dwIdx)-0x440049U == 0 && s.m_aw[s.m_dwIdx+2]=='=')
        {
          s.m_dwIdx += 3;
          if (x_ID_bFound)
            throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, s.m_sCurAttr);
          x_root.m_ID = s.GetAttrString();
          x_ID_bFound = true;
          continue;
        }
        s.m_sCurAttr = "OID";
        // Four characters including '=' must match. Any mismatch falls into the end-of-tag or skip
        // branch.
        if (s.m_aw[s.m_dwIdx] != 'O'
          || (*(uint*)(s.m_aw+s.m_dwIdx)-0x49004FU | *(uint*)(s.m_aw+s.m_dwIdx+2)-0x3D0044U) != 0)
        {
          // Only these two sequences end the loop. Anything else unrecognized is skipped by
          // SkipAttribute and the loop continues.
          if (s.m_aw[s.m_dwIdx] == '>' || s.m_aw[s.m_dwIdx] == '/' && s.m_aw[s.m_dwIdx+1] == '>')
            break;
          s.SkipAttribute();
        }
        else
        {
          s.m_dwIdx += 4;
          if (x_OID_bFound)
            throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, s.m_sCurAttr);
          x_root.m_OID = s.GetAttrString();
          x_OID_bFound = true;
        }
      }
      s.m_sCurAttr = null;

      // Checked after all attributes are read, so the ID may appear in any attribute position.
      if (!x_ID_bFound)
        throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "XDOC");

      #endregion x_root attributes

      #region x_root elements

      // After the attributes, '>' means a body follows. Otherwise bCloseTag decides, and a false
      // result skips all child parsing.
      bScanEndTag = true;
      if (s.m_aw[s.m_dwIdx] == '>')
        s.m_dwIdx++;
      else
        bScanEndTag = s.bCloseTag();
      s.SkipWhitespace();

      if (bScanEndTag)
      {
        // Each child block pushes its own name here. The pop-and-push pairs below replace the top
        // entry without changing depth.
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
        // The name test reads through offset 11, so 12 characters must be buffered.
        s.Ensure(12);

        // The single-character check at offset 3 rejects most other elements before the full
        // packed comparison.
        if (
          s.m_aw[s.m_dwIdx] == '<'
          && s.m_aw[s.m_dwIdx+3] == 'O'
          && (*(uint*)(s.m_aw+s.m_dwIdx+1)-0x480053U
          | *(uint*)(s.m_aw+s.m_dwIdx+3)-0x52004FU
          | *(uint*)(s.m_aw+s.m_dwIdx+5)-0x2D0054U
          | *(uint*)(s.m_aw+s.m_dwIdx+7)-0x41004EU
          | *(uint*)(s.m_aw+s.m_dwIdx+9)-0x45004DU) == 0
          && s.bIsEndOfName(11))
        {
          #region SHORT-NAME

          // Skips '<' and the name; the nested parser continues inside the start tag.
          s.m_dwIdx+=11;

          bool bScanElementEndTag_x_root_SHORT_NAME;
          x_root.m_SHORT_NAME = SHORT_NAME.FromXml(s, out bScanElementEndTag_x_root_SHORT_NAME);
          if (bScanElementEndTag_x_root_SHORT_NAME)
          {
            s.Ensure(13);
            // If the next characters are not this element's closing tag, unknown content is
            // skipped before advancing past it.
            if ((
              *(uint*)(s.m_aw+s.m_dwIdx)-0x2F003CU
              | *(uint*)(s.m_aw+s.m_dwIdx+2)-0x480053U
              | *(uint*)(s.m_aw+s.m_dwIdx+4)-0x52004FU
              | *(uint*)(s.m_aw+s.m_dwIdx+6)-0x2D0054U
              | *(uint*)(s.m_aw+s.m_dwIdx+8)-0x41004EU
              | *(uint*)(s.m_aw+s.m_dwIdx+10)-0x45004DU) != 0)
              s.SkipUnknownElements("SHORT-NAME");
            s.m_dwIdx+=12;
            // A bare '>' finishes the closing tag. Otherwise CloseTag handles whatever precedes
            // it.
            if (s.m_aw[s.m_dwIdx] == '>')
              s.m_dwIdx++;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }
          else
            s.SkipWhitespace();

          #endregion SHORT-NAME
        }
        else
        {
          // The only required child element; every later block is optional.
          throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "SHORT-NAME");
        }

        // Pop then push: the depth stays the same and the top entry becomes the next expected
        // name.
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
        s.Ensure(11);

        // Optional: if the next element is anything else, m_LONG_NAME stays null and parsing moves
        // on to the next candidate.
        if (
          s.m_aw[s.m_dwIdx] == '<'
          && s.m_aw[s.m_dwIdx+3] == 'N'
          && ( *(uint*)(s.m_aw+s.m_dwIdx+1)-0x4F004CU
          | *(uint*)(s.m_aw+s.m_dwIdx+3)-0x47004EU
          | *(uint*)(s.m_aw+s.m_dwIdx+5)-0x4E002DU
          | *(uint*)(s.m_aw+s.m_dwIdx+7)-0x4D0041U
          | s.m_aw[s.m_dwIdx+9]-'E') == 0
          && s.bIsEndOfName(10))
        {
          #region LONG-NAME

          s.m_dwIdx+=10;

          bool bScanElementEndTag_x_root_LONG_NAME;
          x_root.m_LONG_NAME = LONG_NAME.FromXml(s, out bScanElementEndTag_x_root_LONG_NAME);
          if (bScanElementEndTag_x_root_LONG_NAME)
          {
            s.Ensure(12);
            if ((
              *(uint*)(s.m_aw+s.m_dwIdx)-0x2F003CU
              | *(uint*)(s.m_aw+s.m_dwIdx+2)-0x4F004CU
              | *(uint*)(s.m_aw+s.m_dwIdx+4)-0x47004EU
              | *(uint*)(s.m_aw+s.m_dwIdx+6)-0x4E002DU
              | *(uint*)(s.m_aw+s.m_dwIdx+8)-0x4D0041U
              | s.m_aw[s.m_dwIdx+10]-'E') != 0)
              s.SkipUnknownElements("LONG-NAME");
            s.m_dwIdx+=11;
            if (s.m_aw[s.m_dwIdx] == '>')
              s.m_dwIdx++;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }
          else
            s.SkipWhitespace();

          #endregion LONG-NAME
        }

        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "DESC";
        // Each block is tried once, so a child appearing out of this order is not picked up by its
        // block.
        s.Ensure(6);

        if (
          s.m_aw[s.m_dwIdx] == '<'
          && s.m_aw[s.m_dwIdx+3] == 'S'
          && (*(uint*)(s.m_aw+s.m_dwIdx+1)-0x450044U
          | *(uint*)(s.m_aw+s.m_dwIdx+3)-0x430053U) == 0
          && s.bIsEndOfName(5))
        {
          #region DESC

          s.m_dwIdx+=5;

          bool bScanElementEndTag_x_root_DESC;
          x_root.m_DESC = DESC.FromXml(s, out bScanElementEndTag_x_root_DESC);
          if (bScanElementEndTag_x_root_DESC)
          {
            s.Ensure(7);
            if ((
              *(uint*)(s.m_aw+s.m_dwIdx)-0x2F003CU
              | *(uint*)(s.m_aw+s.m_dwIdx+2)-0x450044U
              | *(uint*)(s.m_aw+s.m_dwIdx+4)-0x430053U) != 0)
              s.SkipUnknownElements("DESC");
            s.m_dwIdx+=6;
            if (s.m_aw[s.m_dwIdx] == '>')
              s.m_dwIdx++;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }
          else
            s.SkipWhitespace();

          #endregion DESC
        }

        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "NUMBER";
        s.Ensure(8);

        if (
          s.m_aw[s.m_dwIdx] == '<'
          && s.m_aw[s.m_dwIdx+3] == 'M'
          && ( *(uint*)(s.m_aw+s.m_dwIdx+1)-0x55004EU
          | *(uint*)(s.m_aw+s.m_dwIdx+3)-0x42004DU
          | *(uint*)(s.m_aw+s.m_dwIdx+5)-0x520045U) == 0
          && s.bIsEndOfName(7))
        {
          #region NUMBER

          // Plain text children ignore their attributes and store the element's text content.
          s.m_dwIdx+=7;

          s.SkipAttributes();
          x_root.m_NUMBER = s.GetString();

          s.Ensure(9);
          // Same closing-tag handling as the nested elements: a mismatch is skipped via
          // SkipUnknownElements, then the fixed closing length is consumed.
          if ((
            *(uint*)(s.m_aw+s.m_dwIdx)-0x2F003CU
            | *(uint*)(s.m_aw+s.m_dwIdx+2)-0x55004EU
            | *(uint*)(s.m_aw+s.m_dwIdx+4)-0x42004DU
            | *(uint*)(s.m_aw+s.m_dwIdx+6)-0x520045U) != 0)
            s.SkipUnknownElements("NUMBER");
          s.m_dwIdx+=8;
          if (s.m_aw[s.m_dwIdx] == '>')
            s.m_dwIdx++;
          else
            s.CloseTag();
          s.SkipWhitespace();

          #endregion NUMBER
        }

        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "STATE";
        s.Ensure(7);

        if (
          s.m_aw[s.m_dwIdx] == '<'
          && s.m_aw[s.m_dwIdx+3] == 'A'
          && (*(uint*)(s.m_aw+s.m_dwIdx+1)-0x540053U
          | *(uint*)(s.m_aw+s.m_dwIdx+3)-0x540041U
          | s.m_aw[s.m_dwIdx+5]-'E') == 0
          && s.bIsEndOfName(6))
        {
          #region STATE

          s.m_dwIdx+=6;

          // STATE follows the same text pattern. When absent it stays null, and ToXml then omits
          // it.
          s.SkipAttributes();
          x_root.m_STATE = s.GetString();

          s.Ensure(8);
          if ((
            *(uint*)(s.m_aw+s.m_dwIdx)-0x2F003CU
            | *(uint*)(s.m_aw+s.m_dwIdx+2)-0x540053U
            | *(uint*)(s.m_aw+s.m_dwIdx+4)-0x540041U
            | s.m_aw[s.m_dwIdx+6]-'E') != 0)
            s.SkipUnknownElements("STATE");
          s.m_dwIdx+=7;
          if (s.m_aw[s.m_dwIdx] == '>')
            s.m_dwIdx++;
          else
            s.CloseTag();
          s.SkipWhitespace();

          #endregion STATE
        }

        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "DATE";
        s.Ensure(6);

        if (
          s.m_aw[s.m_dwIdx] == '<'
          && s.m_aw[s.m_dwIdx+3] == 'T'
          && (*(uint*)(s.m_aw+s.m_dwIdx+1)-0x410044U
          | *(uint*)(s.m_aw+s.m_dwIdx+3)-0x450054U) == 0
          && s.bIsEndOfName(5))
        {
          #region DATE

          s.m_dwIdx+=5;

          s.SkipAttributes();
          // Setting the flag alongside the value keeps ToXml writing DATE back out after a round
          // trip.
          x_root.m_DATE = s.GetDate();
          x_root.m_DATESpecified = true;

          s.Ensure(7);
          if ((
            *(uint*)(s.m_aw+s.m_dwIdx)-0x2F003CU
            | *(uint*)(s.m_aw+s.m_dwIdx+2)-0x410044U
            | *(uint*)(s.m_aw+s.m_dwIdx+4)-0x450054U) != 0)
            s.SkipUnknownElements("DATE");
          s.m_dwIdx+=6;
          if (s.m_aw[s.m_dwIdx] == '>')
            s.m_dwIdx++;
          else
            s.CloseTag();
          s.SkipWhitespace();

          #endregion DATE
        }

        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "PUBLISHER";
        s.Ensure(11);

        if (
          s.m_aw[s.m_dwIdx] == '<'
          && s.m_aw[s.m_dwIdx+3] == 'B'
          && ( *(uint*)(s.m_aw+s.m_dwIdx+1)-0x550050U
          | *(uint*)(s.m_aw+s.m_dwIdx+3)-0x4C0042U
          | *(uint*)(s.m_aw+s.m_dwIdx+5)-0x530049U
          | *(uint*)(s.m_aw+s.m_dwIdx+7)-0x450048U
          | s.m_aw[s.m_dwIdx+9]-'R') == 0
          && s.bIsEndOfName(10))
        {
          #region PUBLISHER

          s.m_dwIdx+=10;

          s.SkipAttributes();
          // PUBLISHER is read as text; its 10-character prefix (with '<') is consumed before the
          // attributes are skipped.
          x_root.m_PUBLISHER = s.GetString();

          s.Ensure(12);
          if ((
            *(uint*)(s.m_aw+s.m_dwIdx)-0x2F003CU
            | *(uint*)(s.m_aw+s.m_dwIdx+2)-0x550050U
            | *(uint*)(s.m_aw+s.m_dwIdx+4)-0x4C0042U
            | *(uint*)(s.m_aw+s.m_dwIdx+6)-0x530049U
            | *(uint*)(s.m_aw+s.m_dwIdx+8)-0x450048U
            | s.m_aw[s.m_dwIdx+10]-'R') != 0)
            s.SkipUnknownElements("PUBLISHER");
          s.m_dwIdx+=11;
          if (s.m_aw[s.m_dwIdx] == '>')
            s.m_dwIdx++;
          else
            s.CloseTag();
          s.SkipWhitespace();

          #endregion PUBLISHER
        }

        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "URL";
        s.Ensure(5);

        // Reads '<', three name characters and the end-of-name check, which fits in the 5 buffered
        // characters.
        if (
          s.m_aw[s.m_dwIdx] == '<'
          && s.m_aw[s.m_dwIdx+3] == 'L'
          && (*(uint*)(s.m_aw+s.m_dwIdx+1)-0x520055U
          | s.m_aw[s.m_dwIdx+3]-'L') == 0
          && s.bIsEndOfName(4))
        {
          #region URL

          s.m_dwIdx+=4;

          s.SkipAttributes();
          x_root.m_URL = s.GetString();

          s.Ensure(6);
          if ((
            *(uint*)(s.m_aw+s.m_dwIdx)-0x2F003CU
            | *(uint*)(s.m_aw+s.m_dwIdx+2)-0x520055U
            | s.m_aw[s.m_dwIdx+4]-'L') != 0)
            s.SkipUnknownElements("URL");
          s.m_dwIdx+=5;
          if (s.m_aw[s.m_dwIdx] == '>')
            s.m_dwIdx++;
          else
            s.CloseTag();
          s.SkipWhitespace();

          #endregion URL
        }

        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "POSITION";
        s.Ensure(10);

        if (
          s.m_aw[s.m_dwIdx] == '<'
          && s.m_aw[s.m_dwIdx+3] == 'S'
          && ( *(uint*)(s.m_aw+s.m_dwIdx+1)-0x4F0050U
          | *(uint*)(s.m_aw+s.m_dwIdx+3)-0x490053U
          | *(uint*)(s.m_aw+s.m_dwIdx+5)-0x490054U
          | *(uint*)(s.m_aw+s.m_dwIdx+7)-0x4E004FU) == 0
          && s.bIsEndOfName(9))
        {
          #region POSITION

          s.m_dwIdx+=9;

          s.SkipAttributes();
          // Last candidate child; anything still unread after it is left for the caller's
          // closing-tag handling.
          x_root.m_POSITION = s.GetString();

          s.Ensure(11);
          if ((
            *(uint*)(s.m_aw+s.m_dwIdx)-0x2F003CU
            | *(uint*)(s.m_aw+s.m_dwIdx+2)-0x4F0050U
            | *(uint*)(s.m_aw+s.m_dwIdx+4)-0x490053U
            | *(uint*)(s.m_aw+s.m_dwIdx+6)-0x490054U
            | *(uint*)(s.m_aw+s.m_dwIdx+8)-0x4E004FU) != 0)
            s.SkipUnknownElements("POSITION");
          s.m_dwIdx+=10;
          if (s.m_aw[s.m_dwIdx] == '>')
            s.m_dwIdx++;
          else
            s.CloseTag();
          s.SkipWhitespace();

          #endregion POSITION
        }

        // Balances the push made before SHORT-NAME, restoring the caller's tag-stack depth.
        s.m_nTOS--;
      }
      #endregion x_root elements

      // The result may lack any optional child. Only ID and SHORT-NAME are guaranteed once a body
      // was parsed.
      return x_root;
    }

    #endregion XmlHelper.FromXml
  }
}
