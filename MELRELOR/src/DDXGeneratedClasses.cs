/*
 * Writes and reads two XML element types: a unit record with ID and OID attributes and optional
 * child elements, and a container that holds a list of such units. ToXml writes straight into an
 * XmlHelper.XmlStreamWriter, reserving room with Ensure before its InternalAppend calls and
 * handing each child object to that child type's own ToXml. FromXml reads from an
 * XmlHelper.XmlScanner that must be positioned just after the element's name. It matches attribute
 * and child tag names by comparing 16-bit character values read through unsafe pointers. While it
 * reads each child it pushes that child's name onto the scanner's tag stack, and it reports
 * through bScanEndTag whether the caller still has to consume the closing tag. ASAM_UNITS.FromXml
 * calls ASAM_UNIT.FromXml once per child element, then matches each unit's closing tag itself.
 */
using System;
using System.Xml.Serialization;
using System.Text;
using System.Xml;
namespace MELRELOR
{
  /// <remarks/>
  public class ASAM_UNIT
  {
    /// <summary>
    /// Required when reading: FromXml throws MissingAttributeInClass if no ID attribute appears
    /// before the end of the start tag.
    /// </summary>
    protected string m_ID;

    protected string m_OID;

    protected SHORT_NAME m_SHORT_NAME;

    protected LONG_NAME m_LONG_NAME;

    protected DESC m_DESC;

    protected string m_DISPLAY_NAME;

    protected double m_FACTOR_SI_TO_UNIT;

    /// <summary>
    /// Decides whether ToXml emits FACTOR-SI-TO-UNIT. It is set by the value setter and by FromXml,
    /// so a stored 0 can still be told apart from an absent element.
    /// </summary>
    protected bool m_FACTOR_SI_TO_UNITSpecified;

    protected double m_OFFSET_SI_TO_UNIT;

    protected bool m_OFFSET_SI_TO_UNITSpecified;

    protected PHYSICAL_DIMENSION_REF m_PHYSICAL_DIMENSION_REF;

    /// <remarks/>
    public string ID
    {
      get
      {
        return this.m_ID;
      }
      set
      {
        this.m_ID = value;
      }
    }

    /// <remarks/>
    public string OID
    {
      get
      {
        return this.m_OID;
      }
      set
      {
        this.m_OID = value;
      }
    }

    /// <remarks/>
    public SHORT_NAME SHORT_NAME
    {
      get
      {
        return this.m_SHORT_NAME;
      }
      set
      {
        this.m_SHORT_NAME = value;
      }
    }

    /// <remarks/>
    public LONG_NAME LONG_NAME
    {
      get
      {
        return this.m_LONG_NAME;
      }
      set
      {
        this.m_LONG_NAME = value;
      }
    }

    /// <remarks/>
    public DESC DESC
    {
      get
      {
        return this.m_DESC;
      }
      set
      {
        this.m_DESC = value;
      }
    }

    /// <remarks/>
    public string DISPLAY_NAME
    {
      get
      {
        return this.m_DISPLAY_NAME;
      }
      set
      {
        this.m_DISPLAY_NAME = value;
      }
    }

    /// <remarks/>
    public double FACTOR_SI_TO_UNIT
    {
      get
      {
        return this.m_FACTOR_SI_TO_UNIT;
      }
      set
      {
        this.m_FACTOR_SI_TO_UNIT = value;
        // Any assignment, including 0, marks the value as present. Set FACTOR_SI_TO_UNITSpecified
        // to false afterwards to keep the element out of the output.
        this.m_FACTOR_SI_TO_UNITSpecified = true;
      }
    }

    /// <remarks/>
    public bool FACTOR_SI_TO_UNITSpecified
    {
      get
      {
        return this.m_FACTOR_SI_TO_UNITSpecified;
      }
      set
      {
        this.m_FACTOR_SI_TO_UNITSpecified = value;
      }
    }

    /// <remarks/>
    public double OFFSET_SI_TO_UNIT
    {
      get
      {
        return this.m_OFFSET_SI_TO_UNIT;
      }
      set
      {
        this.m_OFFSET_SI_TO_UNIT = value;
        // Same rule as the factor: assigning an offset makes ToXml write OFFSET-SI-TO-UNIT.
        this.m_OFFSET_SI_TO_UNITSpecified = true;
      }
    }

    /// <remarks/>
    public bool OFFSET_SI_TO_UNITSpecified
    {
      get
      {
        return this.m_OFFSET_SI_TO_UNITSpecified;
      }
      set
      {
        this.m_OFFSET_SI_TO_UNITSpecified = value;
      }
    }

    /// <remarks/>
    public PHYSICAL_DIMENSION_REF PHYSICAL_DIMENSION_REF
    {
      get
      {
        return this.m_PHYSICAL_DIMENSION_REF;
      }
      set
      {
        this.m_PHYSICAL_DIMENSION_REF = value;
      }
    }


    /// <remarks/>
    internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
    {
      // Reserves room for everything up to the end of the start tag, allowing eight output
      // positions per ID or OID character. For example, tag ASAM-UNIT (9 characters), ID "U1" and
      // no OID give 5+9+6+16+7 = 43.
      int iLen = 5 + sTag.Length + 6 + ((m_ID != null) ? m_ID.Length * 8 : 0) + 7 + ((m_OID != null) ? m_OID.Length * 8 : 0);

      sbXml.Ensure((uint)iLen);

      sbXml.InternalAppend('<');
      sbXml.InternalAppend(sTag);
      // ID is written whether or not it is set, but OID is written only when it is non-null.
      sbXml.InternalAppend(" ID=\"");
      sbXml.EncodeAppend(m_ID);
      sbXml.InternalAppend('\"');
      if (m_OID != null)
      {
        sbXml.InternalAppend(" OID=\"");
        sbXml.EncodeAppend(m_OID);
        sbXml.InternalAppend('\"');
      }
      sbXml.InternalAppend('>', '\r', '\n');
      // Children are written in the same fixed order that FromXml expects to find them in, so
      // output can be read back.
      if (m_SHORT_NAME != null)
        m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
      if (m_LONG_NAME != null)
        m_LONG_NAME.ToXml(sbXml, "LONG-NAME");
      if (m_DESC != null)
        m_DESC.ToXml(sbXml, "DESC");
      if (m_DISPLAY_NAME != null)
      {
        // The "\x3C" prefix is the '<' character. The text goes through EncodeAppend, while the
        // tags are appended as they stand.
        sbXml.Append("\x3C" + "DISPLAY-NAME>");
        sbXml.EncodeAppend(m_DISPLAY_NAME);
        sbXml.Append("\x3C" + "/DISPLAY-NAME>\r\n");
      }
      if (m_FACTOR_SI_TO_UNITSpecified)
      {
        sbXml.Append("\x3C" + "FACTOR-SI-TO-UNIT>");
        // XmlConvert formats with the invariant culture, so the decimal separator is always '.',
        // whatever the machine's locale.
        sbXml.Append(XmlConvert.ToString(m_FACTOR_SI_TO_UNIT));
        sbXml.Append("\x3C" + "/FACTOR-SI-TO-UNIT>\r\n");
      }
      if (m_OFFSET_SI_TO_UNITSpecified)
      {
        sbXml.Append("\x3C" + "OFFSET-SI-TO-UNIT>");
        sbXml.Append(XmlConvert.ToString(m_OFFSET_SI_TO_UNIT));
        sbXml.Append("\x3C" + "/OFFSET-SI-TO-UNIT>\r\n");
      }
      if (m_PHYSICAL_DIMENSION_REF != null)
        m_PHYSICAL_DIMENSION_REF.ToXml(sbXml, "PHYSICAL-DIMENSION-REF");
      // The closing "</" + tag + ">\r\n" is exactly 5 + sTag.Length positions, which is the amount
      // reserved here.
      sbXml.Ensure((uint)(5 + sTag.Length));
      sbXml.InternalAppend('<', '/');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n');
    }

    /// <remarks/>
    internal static unsafe ASAM_UNIT FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
    {
      // Parsing runs in two phases: first attributes in any order, then child elements in one
      // fixed order.
      ASAM_UNIT m = new ASAM_UNIT();
      bool bID = false;
      bool bOID = false;
      // Loops over the attributes until the end of the start tag. An attribute that is neither ID
      // nor OID is skipped, so unknown attributes are tolerated.
      for (;;)
      {
        s.SkipWhitespace();
        s.Ensure(4);
        s.m_sCurAttr = "ID";
        // The test matches the name held in m_sCurAttr followed by one more position. On a match
        // the index moves three places and GetAttrString reads the quoted value.
        if (*(UInt32*)(s.m_aw + s.m_dwIdx) == 0x440049 && *(UInt16*)(s.m_aw + s.m_dwIdx + 2) == 0x3d)
        {
          s.m_dwIdx += 3;
          // Are there additional attributes "ID" encountered?
          if (bID)
          {
            // A second ID on the same element is rejected instead of overwriting the first value.
            throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, s.m_sCurAttr);
          }
          m.m_ID = s.GetAttrString();
          bID = true;
        }
        else
        {
          s.m_sCurAttr = "OID";
          // The single 16-bit test is a quick filter. The subtracted constants are ORed together,
          // and the result is zero only when every difference is zero, meaning all compared pairs
          // match.
          if (*(UInt16*)(s.m_aw + s.m_dwIdx) == 0x4F && (*(UInt32*)(s.m_aw + s.m_dwIdx) - 0x49004F | *(UInt32*)(s.m_aw + s.m_dwIdx + 2) - 0x3D0044) == 0)
          {
            s.m_dwIdx += 4;
            // Are there additional attributes "OID" encountered?
            if (bOID)
            {
              throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, s.m_sCurAttr);
            }
            m.m_OID = s.GetAttrString();
            bOID = true;
          }
          else if (*(UInt16*)(s.m_aw + s.m_dwIdx) == 0x3e || *(UInt16*)(s.m_aw + s.m_dwIdx) == 0x2f && *(UInt16*)(s.m_aw + s.m_dwIdx + 1) == 0x3e)
          {
            // Stops at '>' or at "/>" without consuming either one. The code after the loop
            // decides which of the two it found.
            break;
          }
          else
          {
            // skip unknown attributes until end of tag found
            s.SkipAttribute();
          }
        }
      }//for
      // Clearing m_sCurAttr keeps later scanner errors from naming an attribute that is no longer
      // being read.
      s.m_sCurAttr = null;
      // Was all required data loaded?
      if (!bID)
      {
        throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "ASAM-UNIT");
      }
      // A plain '>' means content and a closing tag follow. Otherwise bCloseTag handles the rest
      // of the tag, and its result tells the caller whether an end tag still has to be scanned.
      bScanEndTag = true;
      if (*(UInt16*)(s.m_aw + s.m_dwIdx) == 0x3e)
      {
        ++s.m_dwIdx;
      }
      else
      {
        bScanEndTag = s.bCloseTag();
      }
      s.SkipWhitespace();
      // When the element has no content, no children are read and the returned object keeps only
      // its attributes.
      if (bScanEndTag)
      {
        // Every push onto the tag stack is paired with a pop after that child is read. The only
        // exception is a throw, which leaves the stack one deeper.
        s.m_nTOS += 1;
        s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
        // Read element SHORT_NAME
        s.Ensure(12);
        // Eleven positions hold "<SHORT-NAME", and Ensure(12) keeps one more position readable for
        // bIsEndOfName(11).
        if (*(UInt16*)(s.m_aw + s.m_dwIdx) == 0x3c && *(UInt16*)(s.m_aw + s.m_dwIdx + 1) == 0x53 && *(UInt32*)(s.m_aw + s.m_dwIdx + 1) - 0x480053 == 0 && *(UInt32*)(s.m_aw + s.m_dwIdx + 3) - 0x52004F == 0 && *(UInt32*)(s.m_aw + s.m_dwIdx + 5) - 0x2D0054 == 0 && *(UInt32*)(s.m_aw + s.m_dwIdx + 7) - 0x41004E == 0 && *(UInt32*)(s.m_aw + s.m_dwIdx + 9) - 0x45004D == 0 && s.bIsEndOfName(11))
        {
          s.m_dwIdx += 11;
          bool bScanEndTagSHORT_NAME;
          m.m_SHORT_NAME = SHORT_NAME.FromXml(s, out bScanEndTagSHORT_NAME);
          // The child's FromXml reports whether this level must match "</SHORT-NAME". A false
          // value means the child was empty, so only whitespace is skipped.
          if (bScanEndTagSHORT_NAME)
          {
            s.Ensure(13);
            // The closing match covers 12 positions, "</" plus the ten-character name, and
            // Ensure(13) keeps the following '>' readable. On a mismatch SkipUnknownElements is
            // called, after which the index is advanced past the closing name.
            if ((*(UInt32*)(s.m_aw + s.m_dwIdx) - 0x2F003C | 
              *(UInt32*)(s.m_aw + s.m_dwIdx + 2) - 0x480053 | *(UInt32*)(s.m_aw + s.m_dwIdx + 4) - 
              0x52004F | *(UInt32*)(s.m_aw + s.m_dwIdx + 6) - 0x2D0054 | 
              *(UInt32*)(s.m_aw + s.m_dwIdx + 8) - 0x41004E | *(UInt32*)(s.m_aw + s.m_dwIdx + 10) - 0x45004D) != 0)
              s.SkipUnknownElements("SHORT-NAME");
            s.m_dwIdx += 12;
            if (*(UInt16*)(s.m_aw + s.m_dwIdx) == 0x3e)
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
            s.SkipWhitespace();          
          }
        }
        else
        {
          // SHORT-NAME is the only required child. Every later child is optional and is simply
          // left null or unset when absent.
          throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "SHORT-NAME");
        }
        s.m_nTOS -= 1;

        s.m_nTOS += 1;
        s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
        // Read element LONG_NAME
        s.Ensure(11);
        // Children are checked once each, in sequence. An element that appears earlier than the
        // order expects is not picked up by a later check and is left for the caller's closing-tag
        // handling.
        if (*(UInt16*)(s.m_aw + s.m_dwIdx) == 0x3c && *(UInt16*)(s.m_aw + s.m_dwIdx + 1) == 0x4c && (*(UInt32*)(s.m_aw + s.m_dwIdx + 1) - 0x4F004C | 
          *(UInt32*)(s.m_aw + s.m_dwIdx + 3) - 0x47004E | *(UInt32*)(s.m_aw + s.m_dwIdx + 5) - 0x4E002D | 
          *(UInt32*)(s.m_aw + s.m_dwIdx + 7) - 0x4D0041 | *(UInt16*)(s.m_aw + s.m_dwIdx + 9) - 0x45) == 0 && 
          s.bIsEndOfName(10))
        {
          s.m_dwIdx += 10;
          bool bScanEndTagLONG_NAME;
          m.m_LONG_NAME = LONG_NAME.FromXml(s, out bScanEndTagLONG_NAME);
          if (bScanEndTagLONG_NAME)
          {
            s.Ensure(12);
            if ((*(UInt32*)(s.m_aw + s.m_dwIdx) - 0x2F003C | 
              *(UInt32*)(s.m_aw + s.m_dwIdx + 2) - 0x4F004C | *(UInt32*)(s.m_aw + s.m_dwIdx + 4) - 
              0x47004E | *(UInt32*)(s.m_aw + s.m_dwIdx + 6) - 0x4E002D | 
              *(UInt32*)(s.m_aw + s.m_dwIdx + 8) - 0x4D0041 | *(UInt16*)(s.m_aw + s.m_dwIdx + 10) - 0x45) != 0)
              s.SkipUnknownElements("LONG-NAME");
            s.m_dwIdx += 11;
            if (*(UInt16*)(s.m_aw + s.m_dwIdx) == 0x3e)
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
            s.SkipWhitespace();          
          }
        }
        s.m_nTOS -= 1;

        s.m_nTOS += 1;
        s.m_asTagStack[s.m_nTOS] = "DESC";
        // Read element DESC
        s.Ensure(6);
        if (*(UInt16*)(s.m_aw + s.m_dwIdx) == 0x3c && *(UInt16*)(s.m_aw + s.m_dwIdx + 1) == 0x44 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 1) - 0x450044 | 
          *(UInt32*)(s.m_aw + s.m_dwIdx + 3) - 0x430053) == 0 && 
          s.bIsEndOfName(5))
        {
          s.m_dwIdx += 5;
          bool bScanEndTagDESC;
          m.m_DESC = DESC.FromXml(s, out bScanEndTagDESC);
          if (bScanEndTagDESC)
          {
            s.Ensure(7);
            if ((*(UInt32*)(s.m_aw + s.m_dwIdx) - 0x2F003C | 
              *(UInt32*)(s.m_aw + s.m_dwIdx + 2) - 0x450044 | *(UInt32*)(s.m_aw + s.m_dwIdx + 4) - 
              0x430053) != 0)
              s.SkipUnknownElements("DESC");
            s.m_dwIdx += 6;
            if (*(UInt16*)(s.m_aw + s.m_dwIdx) == 0x3e)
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
            s.SkipWhitespace();          
          }
        }
        s.m_nTOS -= 1;

        s.m_nTOS += 1;
        s.m_asTagStack[s.m_nTOS] = "DISPLAY-NAME";
        // Read element DISPLAY_NAME
        s.Ensure(14);
        if (*(UInt16*)(s.m_aw + s.m_dwIdx) == 0x3c && *(UInt16*)(s.m_aw + s.m_dwIdx + 1) == 0x44 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 1) - 0x490044 | 
          *(UInt32*)(s.m_aw + s.m_dwIdx + 3) - 0x500053 | *(UInt32*)(s.m_aw + s.m_dwIdx + 5) - 0x41004C | 
          *(UInt32*)(s.m_aw + s.m_dwIdx + 7) - 0x2D0059 | *(UInt32*)(s.m_aw + s.m_dwIdx + 9) - 0x41004E | 
          *(UInt32*)(s.m_aw + s.m_dwIdx + 11) - 0x45004D) == 0 && 
          s.bIsEndOfName(13))
        {
          s.m_dwIdx += 13;
          // DISPLAY-NAME is a text element read directly with GetString, with no nested FromXml.
          // Any attributes on it are skipped.
          s.SkipAttributes();
          m.m_DISPLAY_NAME = s.GetString();          
          s.Ensure(15);
          // Its closing tag is matched over 14 positions, and Ensure(15) again keeps the position
          // after it readable.
          if ((*(UInt32*)(s.m_aw + s.m_dwIdx) - 0x2F003C | 
            *(UInt32*)(s.m_aw + s.m_dwIdx + 2) - 0x490044 | *(UInt32*)(s.m_aw + s.m_dwIdx + 4) - 
            0x500053 | *(UInt32*)(s.m_aw + s.m_dwIdx + 6) - 0x41004C | *(UInt32*)(s.m_aw + s.m_dwIdx + 8) - 
            0x2D0059 | *(UInt32*)(s.m_aw + s.m_dwIdx + 10) - 0x41004E | *(UInt32*)(s.m_aw + s.m_dwIdx + 12) - 
            0x45004D) != 0)
            s.SkipUnknownElements("DISPLAY-NAME");
          s.m_dwIdx += 14;
          if (*(UInt16*)(s.m_aw + s.m_dwIdx) == 0x3e)
          {
            ++s.m_dwIdx;
          }
          else
          {
            s.CloseTag();
          }
          s.SkipWhitespace();          
        }
        s.m_nTOS -= 1;

        s.m_nTOS += 1;
        s.m_asTagStack[s.m_nTOS] = "FACTOR-SI-TO-UNIT";
        // Read element FACTOR_SI_TO_UNIT
        s.Ensure(19);
        if (*(UInt16*)(s.m_aw + s.m_dwIdx) == 0x3c && *(UInt16*)(s.m_aw + s.m_dwIdx + 1) == 0x46 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 1) - 0x410046 | 
          *(UInt32*)(s.m_aw + s.m_dwIdx + 3) - 0x540043 | *(UInt32*)(s.m_aw + s.m_dwIdx + 5) - 0x52004F | 
          *(UInt32*)(s.m_aw + s.m_dwIdx + 7) - 0x53002D | *(UInt32*)(s.m_aw + s.m_dwIdx + 9) - 0x2D0049 | 
          *(UInt32*)(s.m_aw + s.m_dwIdx + 11) - 0x4F0054 | *(UInt32*)(s.m_aw + s.m_dwIdx + 13) - 0x55002D | 
          *(UInt32*)(s.m_aw + s.m_dwIdx + 15) - 0x49004E | *(UInt16*)(s.m_aw + s.m_dwIdx + 17) - 0x54) == 0 && 
          s.bIsEndOfName(18))
        {
          s.m_dwIdx += 18;
          s.SkipAttributes();
          // GetDouble reads the element text, and setting the Specified flag next makes ToXml
          // write the value back out, even when it is 0.
          m.m_FACTOR_SI_TO_UNIT = s.GetDouble();
          m.m_FACTOR_SI_TO_UNITSpecified = true;        
          s.Ensure(20);
          if ((*(UInt32*)(s.m_aw + s.m_dwIdx) - 0x2F003C | 
            *(UInt32*)(s.m_aw + s.m_dwIdx + 2) - 0x410046 | *(UInt32*)(s.m_aw + s.m_dwIdx + 4) - 
            0x540043 | *(UInt32*)(s.m_aw + s.m_dwIdx + 6) - 0x52004F | *(UInt32*)(s.m_aw + s.m_dwIdx + 8) - 
            0x53002D | *(UInt32*)(s.m_aw + s.m_dwIdx + 10) - 0x2D0049 | *(UInt32*)(s.m_aw + s.m_dwIdx + 12) - 
            0x4F0054 | *(UInt32*)(s.m_aw + s.m_dwIdx + 14) - 0x55002D | *(UInt32*)(s.m_aw + s.m_dwIdx + 16) - 
            0x49004E | *(UInt16*)(s.m_aw + s.m_dwIdx + 18) - 0x54) != 0)
            s.SkipUnknownElements("FACTOR-SI-TO-UNIT");
          s.m_dwIdx += 19;
          if (*(UInt16*)(s.m_aw + s.m_dwIdx) == 0x3e)
          {
            ++s.m_dwIdx;
          }
          else
          {
            s.CloseTag();
          }
          s.SkipWhitespace();          
        }
        s.m_nTOS -= 1;

        s.m_nTOS += 1;
        s.m_asTagStack[s.m_nTOS] = "OFFSET-SI-TO-UNIT";
        // Read element OFFSET_SI_TO_UNIT
        s.Ensure(19);
        if (*(UInt16*)(s.m_aw + s.m_dwIdx) == 0x3c && *(UInt16*)(s.m_aw + s.m_dwIdx + 1) == 0x4F && (*(UInt32*)(s.m_aw + s.m_dwIdx + 1) - 0x46004F | 
          *(UInt32*)(s.m_aw + s.m_dwIdx + 3) - 0x530046 | *(UInt32*)(s.m_aw + s.m_dwIdx + 5) - 0x540045 | 
          *(UInt32*)(s.m_aw + s.m_dwIdx + 7) - 0x53002D | *(UInt32*)(s.m_aw + s.m_dwIdx + 9) - 0x2D0049 | 
          *(UInt32*)(s.m_aw + s.m_dwIdx + 11) - 0x4F0054 | *(UInt32*)(s.m_aw + s.m_dwIdx + 13) - 0x55002D | 
          *(UInt32*)(s.m_aw + s.m_dwIdx + 15) - 0x49004E | *(UInt16*)(s.m_aw + s.m_dwIdx + 17) - 0x54) == 0 && 
          s.bIsEndOfName(18))
        {
          s.m_dwIdx += 18;
          s.SkipAttributes();
          // Parsed the same way as the factor, with its own flag set so the value survives a round
          // trip.
          m.m_OFFSET_SI_TO_UNIT = s.GetDouble();
          m.m_OFFSET_SI_TO_UNITSpecified = true;        
          s.Ensure(20);
          if ((*(UInt32*)(s.m_aw + s.m_dwIdx) - 0x2F003C | 
            *(UInt32*)(s.m_aw + s.m_dwIdx + 2) - 0x46004F | *(UInt32*)(s.m_aw + s.m_dwIdx + 4) - 
            0x530046 | *(UInt32*)(s.m_aw + s.m_dwIdx + 6) - 0x540045 | *(UInt32*)(s.m_aw + s.m_dwIdx + 8) - 
            0x53002D | *(UInt32*)(s.m_aw + s.m_dwIdx + 10) - 0x2D0049 | *(UInt32*)(s.m_aw + s.m_dwIdx + 12) - 
            0x4F0054 | *(UInt32*)(s.m_aw + s.m_dwIdx + 14) - 0x55002D | *(UInt32*)(s.m_aw + s.m_dwIdx + 16) - 
            0x49004E | *(UInt16*)(s.m_aw + s.m_dwIdx + 18) - 0x54) != 0)
            s.SkipUnknownElements("OFFSET-SI-TO-UNIT");
          s.m_dwIdx += 19;
          if (*(UInt16*)(s.m_aw + s.m_dwIdx) == 0x3e)
          {
            ++s.m_dwIdx;
          }
          else
          {
            s.CloseTag();
          }
          s.SkipWhitespace();          
        }
        s.m_nTOS -= 1;

        s.m_nTOS += 1;
        s.m_asTagStack[s.m_nTOS] = "PHYSICAL-DIMENSION-REF";
        // Read element PHYSICAL_DIMENSION_REF
        s.Ensure(24);
        // The reference name is 22 characters long, so the opening match spans 23 positions and
        // the closing match spans 24, which is why Ensure is called with 24 and 25.
        if (*(UInt16*)(s.m_aw + s.m_dwIdx) == 0x3c && *(UInt16*)(s.m_aw + s.m_dwIdx + 1) == 0x50 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 1) - 0x480050 | 
          *(UInt32*)(s.m_aw + s.m_dwIdx + 3) - 0x530059 | *(UInt32*)(s.m_aw + s.m_dwIdx + 5) - 0x430049 | 
          *(UInt32*)(s.m_aw + s.m_dwIdx + 7) - 0x4C0041 | *(UInt32*)(s.m_aw + s.m_dwIdx + 9) - 0x44002D | 
          *(UInt32*)(s.m_aw + s.m_dwIdx + 11) - 0x4D0049 | *(UInt32*)(s.m_aw + s.m_dwIdx + 13) - 0x4E0045 | 
          *(UInt32*)(s.m_aw + s.m_dwIdx + 15) - 0x490053 | *(UInt32*)(s.m_aw + s.m_dwIdx + 17) - 0x4E004F | 
          *(UInt32*)(s.m_aw + s.m_dwIdx + 19) - 0x52002D | *(UInt32*)(s.m_aw + s.m_dwIdx + 21) - 0x460045) == 0 && 
          s.bIsEndOfName(23))
        {
          s.m_dwIdx += 23;
          bool bScanEndTagPHYSICAL_DIMENSION_REF;
          m.m_PHYSICAL_DIMENSION_REF = PHYSICAL_DIMENSION_REF.FromXml(s, out bScanEndTagPHYSICAL_DIMENSION_REF);
          if (bScanEndTagPHYSICAL_DIMENSION_REF)
          {
            s.Ensure(25);
            if ((*(UInt32*)(s.m_aw + s.m_dwIdx) - 0x2F003C | 
              *(UInt32*)(s.m_aw + s.m_dwIdx + 2) - 0x480050 | *(UInt32*)(s.m_aw + s.m_dwIdx + 4) - 
              0x530059 | *(UInt32*)(s.m_aw + s.m_dwIdx + 6) - 0x430049 | *(UInt32*)(s.m_aw + s.m_dwIdx + 8) - 
              0x4C0041 | *(UInt32*)(s.m_aw + s.m_dwIdx + 10) - 0x44002D | *(UInt32*)(s.m_aw + s.m_dwIdx + 12) - 
              0x4D0049 | *(UInt32*)(s.m_aw + s.m_dwIdx + 14) - 0x4E0045 | *(UInt32*)(s.m_aw + s.m_dwIdx + 16) - 
              0x490053 | *(UInt32*)(s.m_aw + s.m_dwIdx + 18) - 0x4E004F | *(UInt32*)(s.m_aw + s.m_dwIdx + 20) - 
              0x52002D | *(UInt32*)(s.m_aw + s.m_dwIdx + 22) - 0x460045) != 0)
              s.SkipUnknownElements("PHYSICAL-DIMENSION-REF");
            s.m_dwIdx += 24;
            if (*(UInt16*)(s.m_aw + s.m_dwIdx) == 0x3e)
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
            s.SkipWhitespace();          
          }
        }
        s.m_nTOS -= 1;
      }
      // The caller consumes this element's own closing tag when bScanEndTag is true.
      return m;
    }

    /// <remarks/>
    public ASAM_UNIT()
    {
    }
  }

  /// <remarks/>
  public class ASAM_UNITS
  {
    /// <summary>
    /// Stays null when no list was assigned, or when FromXml read a self-closing element.
    /// </summary>
    protected System.Collections.Generic.List<ASAM_UNIT> m_ASAM_UNIT;

    /// <remarks/>
    public System.Collections.Generic.List<ASAM_UNIT> ASAM_UNIT
    {
      get
      {
        return this.m_ASAM_UNIT;
      }
      set
      {
        this.m_ASAM_UNIT = value;
      }
    }


    /// <remarks/>
    internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
    {
      // A null or empty list produces a self-closing "<tag/>\r\n". That takes 1 + sTag.Length + 4
      // positions, which is within the 5 + sTag.Length reserved. For example, ASAM-UNITS needs 15.
      if (m_ASAM_UNIT == null || m_ASAM_UNIT.Count == 0)
      {
        sbXml.Ensure((uint)(5 + sTag.Length));
        sbXml.InternalAppend('<');
        sbXml.InternalAppend(sTag);
        sbXml.InternalAppend('/', '>', '\r', '\n');
        return;
      }
      int iLen = 5 + sTag.Length;

      sbXml.Ensure((uint)iLen);

      sbXml.InternalAppend('<');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n');
      if (m_ASAM_UNIT != null)
      {
        foreach (ASAM_UNIT a_ASAM_UNIT in m_ASAM_UNIT)
        {
          // Null entries in the list are skipped silently, so the output may contain fewer units
          // than the list has entries.
          if (a_ASAM_UNIT != null)
            a_ASAM_UNIT.ToXml(sbXml, "ASAM-UNIT");
        }
      }
      sbXml.Ensure((uint)(5 + sTag.Length));
      sbXml.InternalAppend('<', '/');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n');
    }

    /// <remarks/>
    internal static unsafe ASAM_UNITS FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
    {
      // This element has no attributes of its own. bSkipAttributesAndCloseTag passes over any
      // attributes found and returns whether content follows.
      ASAM_UNITS m = new ASAM_UNITS();
      bScanEndTag = true;
      if (*(UInt16*)(s.m_aw + s.m_dwIdx) == 0x3e)
      {
        ++s.m_dwIdx;
      }
      else
      {
        bScanEndTag = s.bSkipAttributesAndCloseTag();
      }
      s.SkipWhitespace();
      if (bScanEndTag)
      {
        s.m_nTOS += 1;
        s.m_asTagStack[s.m_nTOS] = "ASAM-UNIT";
        // Reads consecutive ASAM-UNIT elements until the next tag is something else, then falls
        // out of the loop.
        for (;;)
        {
          // Read element "ASAM-UNIT" (array)
          s.Ensure(11);
          if (*(UInt16*)(s.m_aw + s.m_dwIdx) == 0x3c && *(UInt16*)(s.m_aw + s.m_dwIdx + 1) == 0x41 && (*(UInt32*)(s.m_aw + s.m_dwIdx + 1) - 0x530041 | 
            *(UInt32*)(s.m_aw + s.m_dwIdx + 3) - 
            0x4D0041 | *(UInt32*)(s.m_aw + s.m_dwIdx + 5) - 0x55002D | *(UInt32*)(s.m_aw + s.m_dwIdx + 7) - 
            0x49004E | *(UInt16*)(s.m_aw + s.m_dwIdx + 9) - 0x54) == 0 && s.bIsEndOfName(10))
          {
            s.m_dwIdx += 10;
            // The list is created only when the first unit is found, so the count of units alone
            // decides whether it exists.
            if (m.m_ASAM_UNIT == null)
              m.m_ASAM_UNIT = new System.Collections.Generic.List<ASAM_UNIT>();
            bool bScanEndTagASAM_UNIT;
            // Each unit's start-tag name is consumed here. ASAM_UNIT.FromXml then reads its
            // attributes and children, and this loop matches its "</ASAM-UNIT" closing tag.
            m.m_ASAM_UNIT.Add(MELRELOR.ASAM_UNIT.FromXml(s, out bScanEndTagASAM_UNIT));
            if (bScanEndTagASAM_UNIT)
            {
              s.Ensure(12);
              if ((*(UInt32*)(s.m_aw + s.m_dwIdx) - 0x2F003C | 
                *(UInt32*)(s.m_aw + s.m_dwIdx + 2) - 0x530041 | *(UInt32*)(s.m_aw + s.m_dwIdx + 4) - 
                0x4D0041 | *(UInt32*)(s.m_aw + s.m_dwIdx + 6) - 0x55002D | *(UInt32*)(s.m_aw + s.m_dwIdx + 8) - 
                0x49004E | *(UInt16*)(s.m_aw + s.m_dwIdx + 10) - 0x54) != 0)
                s.SkipUnknownElements("ASAM-UNIT");
              // The closing name "</ASAM-UNIT" is 11 positions long. Ensure(12) above left room to
              // test the '>' that follows it.
              s.m_dwIdx += 11;
              if (*(UInt16*)(s.m_aw + s.m_dwIdx) == 0x3e)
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
              s.SkipWhitespace();          
            }
          }
          else
            break;
        }//for
        // An element that has content but no unit in it is an error. A self-closing element never
        // reaches this check and returns with a null list.
        if (m.m_ASAM_UNIT != null)
          m.m_ASAM_UNIT.TrimExcess();
        else
          throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "ASAM-UNIT");
        // Pops the ASAM-UNIT entry pushed before the loop, restoring the caller's stack depth.
        s.m_nTOS -= 1;
      }
      return m;
    }

    /// <remarks/>
    public ASAM_UNITS()
    {
    }
  }

}
