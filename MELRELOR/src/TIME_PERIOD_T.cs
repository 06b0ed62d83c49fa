/*
 * Writes and reads a TIME-PERIOD_T XML element that carries an ID attribute, the naming and
 * description children kept by the base class, change-request references, and two required
 * unsigned integers. ToXml emits the children in a fixed order. FromXml expects that same order:
 * SHORT-NAME, any LONG-NAME and DESC, an optional ASAM-SDGS, any CHANGE-REQUEST, then SCALINGUNIT
 * and RATE. FromXml advances the scanner's shared cursor m_dwIdx over its buffer m_aw, and it
 * pushes each expected child name onto the scanner's tag stack while that child is parsed.
 */
using System.Collections.Generic;

namespace MELRELOR
{
  public class TIME_PERIOD_T : BASE_T
  {
    /// <summary>
    /// Written as a plain decimal element and parsed back with GetUInt32, so any uint value
    /// round-trips.
    /// </summary>
    protected uint m_SCALINGUNIT;
    public uint SCALINGUNIT { get { return this.m_SCALINGUNIT; } set { this.m_SCALINGUNIT = value; } }

    protected uint m_RATE;
    public uint RATE { get { return this.m_RATE; } set { this.m_RATE = value; } }

    /// <summary>
    /// sType is the type the caller declared for this slot. When it differs from TIME-PERIOD_T, an
    /// xsi:type attribute is written so that a reader can pick the right parser.
    /// </summary>
    internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
    {
      // Reserves space for the opening tag before the InternalAppend calls, allowing eight output
      // characters per ID character for escaping. For example, tag "TIME-PERIOD" (11 characters)
      // with ID "P1" (2 characters) gives 5+11+6+16+13+12 = 63.
      int nSize = 5 + sTag.Length + 6 + (this.m_ID != null ? 8 * this.m_ID.Length : 0) + 13 + 12;
      sbXml.Ensure((uint)nSize);
      sbXml.InternalAppend('<');
      sbXml.InternalAppend(sTag);
      // The attribute is left out when the declared type is TIME-PERIOD_T itself.
      if(sType != "TIME-PERIOD_T")
      {
        sbXml.InternalAppend(" xsi:type=\"TIME-PERIOD_T\"");
      }
      sbXml.InternalAppend(" ID=\"");
      sbXml.EncodeAppend(this.m_ID);
      sbXml.InternalAppend('"');
      sbXml.InternalAppend('>', '\r', '\n');
      // Null collections and null entries inside them are skipped, so an empty or absent list
      // writes nothing. The element order here matches the order FromXml reads.
      if(this.m_SHORT_NAME != null)
      {
        this.m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
      }
      if(this.m_LONG_NAME != null)
      {
        foreach(LONG_NAME LONG_NAME in this.m_LONG_NAME)
        {
          if(LONG_NAME != null)
          {
            LONG_NAME.ToXml(sbXml, "LONG-NAME");
          }
        }
      }
      if(this.m_DESC != null)
      {
        foreach(DESC DESC in this.m_DESC)
        {
          if(DESC != null)
          {
            DESC.ToXml(sbXml, "DESC");
          }
        }
      }
      if(this.m_ASAM_SDGS != null)
      {
        this.m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
      }
      if(this.m_CHANGE_REQUEST != null)
      {
        foreach(DDX_REF_T DDX_REF_T in this.m_CHANGE_REQUEST)
        {
          if(DDX_REF_T != null)
          {
            // Each reference is written with declared type DDX_REF_T, so an instance of a derived
            // type can add its own xsi:type.
            DDX_REF_T.ToXml(sbXml, "CHANGE-REQUEST", "DDX_REF_T");
          }
        }
      }
      // SCALINGUNIT and RATE are written even when they are zero, because FromXml throws if either
      // element is absent.
      sbXml.Append("<SCALINGUNIT>");
      sbXml.Append(this.m_SCALINGUNIT);
      sbXml.Append("</SCALINGUNIT>\r\n");
      sbXml.Append("<RATE>");
      sbXml.Append(this.m_RATE);
      sbXml.Append("</RATE>\r\n");
      // The closing tag needs '<', '/', the tag, '>', CR and LF: 5 plus the tag length, e.g. 16
      // characters for "TIME-PERIOD".
      sbXml.Ensure((uint)(5 + sTag.Length));
      sbXml.InternalAppend('<', '/');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n');
    }

    /// <summary>
    /// Compares sText with the buffer starting dwOffset characters past the cursor, without moving
    /// the cursor. It does no bounds check itself; every caller first calls Ensure with at least
    /// the text length.
    /// </summary>
    private static unsafe bool bMatch(XmlHelper.XmlScanner s, uint dwOffset, string sText)
    {
      for(int i = 0; i < sText.Length; ++i)
      {
        if(s.m_aw[s.m_dwIdx + dwOffset + (uint)i] != sText[i])
        {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Called with the cursor just after the element name. bScanEndTag tells the caller whether a
    /// closing tag follows. It is false for a self-closing element, in which case no children are
    /// read and SCALINGUNIT and RATE stay 0 without an exception.
    /// </summary>
    internal static unsafe TIME_PERIOD_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
    {
      TIME_PERIOD_T r = new TIME_PERIOD_T();
      bool bIdFound = false;
      // Attributes
      for(; ; )
      {
        // Loops over attributes. ID= is captured, a second ID throws, and any other attribute is
        // skipped. The loop stops at '>' or '/>'.
        s.SkipWhitespace();
        s.Ensure(3);
        // Set before matching so that the duplicate-attribute exception can name the attribute.
        s.m_sCurAttr = "ID";
        if(bMatch(s, 0, "ID="))
        {
          s.m_dwIdx += 3;
          if(bIdFound)
          {
            throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, s.m_sCurAttr);
          }
          r.m_ID = s.GetAttrString();
          bIdFound = true;
          continue;
        }
        // && binds tighter than ||, so this tests for '>' or for '/' followed by '>'. The earlier
        // Ensure(3) keeps the second index readable.
        if(s.m_aw[s.m_dwIdx + 0] == '>' || s.m_aw[s.m_dwIdx + 0] == '/' && s.m_aw[s.m_dwIdx + 1] == '>')
        {
          break;
        }
        s.SkipAttribute();
      }
      s.m_sCurAttr = null;
      // ID is mandatory; an element without it is rejected.
      if(!bIdFound)
      {
        throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "TIME-PERIOD_T");
      }
      bScanEndTag = true;
      if(s.m_aw[s.m_dwIdx] == '>')
      {
        ++s.m_dwIdx;
      }
      else
      {
        // bCloseTag decides whether content and a closing tag follow.
        bScanEndTag = s.bCloseTag();
      }
      s.SkipWhitespace();
      if(bScanEndTag)
      {
        // Each child name is pushed before parsing and popped afterwards. The --/++ pairs between
        // children just replace the top entry.
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
        s.Ensure(12);
        // Ensure(12) covers the 11 characters of "<SHORT-NAME" plus one more for bIsEndOfName(11).
        // That check rejects longer names that share the prefix, such as "<SHORT-NAMEX".
        if(bMatch(s, 0, "<SHORT-NAME") && s.bIsEndOfName(11))
        {
          s.m_dwIdx += 11;
          r.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bool bScanEndTag_SHORT_NAME);
          if(bScanEndTag_SHORT_NAME)
          {
            s.Ensure(13);
            // If the closing tag is not next, SkipUnknownElements is called. The cursor then moves
            // past the 12 characters of "</SHORT-NAME".
            if(!bMatch(s, 0, "</SHORT-NAME"))
            {
              s.SkipUnknownElements("SHORT-NAME");
            }
            s.m_dwIdx += 12;
            // A '>' right after the name is consumed directly. Otherwise CloseTag finishes the
            // tag.
            if(s.m_aw[s.m_dwIdx] == '>')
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
          // SHORT-NAME is required; its absence throws.
          throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "SHORT-NAME");
        }
        --s.m_nTOS;
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
        // Repeats while the next element is <LONG-NAME. The list is created only on the first
        // match, so a document without LONG-NAME leaves it null, which ToXml then skips.
        for(; ; )
        {
          s.Ensure(11);
          if(!bMatch(s, 0, "<LONG-NAME") || !s.bIsEndOfName(10))
          {
            break;
          }
          s.m_dwIdx += 10;
          if(r.m_LONG_NAME == null)
          {
            r.m_LONG_NAME = new System.Collections.Generic.List<MELRELOR.LONG_NAME>();
          }
          r.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bool bScanEndTag_LONG_NAME));
          if(bScanEndTag_LONG_NAME)
          {
            s.Ensure(12);
            if(!bMatch(s, 0, "</LONG-NAME"))
            {
              s.SkipUnknownElements("LONG-NAME");
            }
            s.m_dwIdx += 11;
            if(s.m_aw[s.m_dwIdx] == '>')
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
        if(r.m_LONG_NAME != null)
        {
          // Shrinks the list capacity to its element count once parsing of this child is done.
          r.m_LONG_NAME.TrimExcess();
        }
        --s.m_nTOS;
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "DESC";
        for(; ; )
        {
          s.Ensure(6);
          if(!bMatch(s, 0, "<DESC") || !s.bIsEndOfName(5))
          {
            break;
          }
          s.m_dwIdx += 5;
          if(r.m_DESC == null)
          {
            r.m_DESC = new System.Collections.Generic.List<MELRELOR.DESC>();
          }
          r.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bool bScanEndTag_DESC));
          if(bScanEndTag_DESC)
          {
            s.Ensure(7);
            if(!bMatch(s, 0, "</DESC"))
            {
              s.SkipUnknownElements("DESC");
            }
            s.m_dwIdx += 6;
            if(s.m_aw[s.m_dwIdx] == '>')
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
        if(r.m_DESC != null)
        {
          r.m_DESC.TrimExcess();
        }
        --s.m_nTOS;
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
        s.Ensure(11);
        // ASAM-SDGS is optional: if it is absent, nothing is thrown and the field stays null.
        if(bMatch(s, 0, "<ASAM-SDGS") && s.bIsEndOfName(10))
        {
          s.m_dwIdx += 10;
          r.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bool bScanEndTag_ASAM_SDGS);
          if(bScanEndTag_ASAM_SDGS)
          {
            s.Ensure(12);
            if(!bMatch(s, 0, "</ASAM-SDGS"))
            {
              s.SkipUnknownElements("ASAM-SDGS");
            }
            s.m_dwIdx += 11;
            if(s.m_aw[s.m_dwIdx] == '>')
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
        --s.m_nTOS;
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "CHANGE-REQUEST";
        for(; ; )
        {
          s.Ensure(16);
          if(!bMatch(s, 0, "<CHANGE-REQUEST") || !s.bIsEndOfName(15))
          {
            break;
          }
          s.m_dwIdx += 15;
          if(r.m_CHANGE_REQUEST == null)
          {
            r.m_CHANGE_REQUEST = new System.Collections.Generic.List<MELRELOR.DDX_REF_T>();
          }
          // Starts as true so that, if the type string matches none of the branches below, nothing
          // is added but the closing tag is still looked for.
          bool bScanEndTag_CHANGE_REQUEST = true;
          // Reads the element's xsi:type against the allowed names in TypeArrays.aTypesDDX_REF_T,
          // with DDX_REF_T as the default. The result selects which parser handles the content.
          string sTypeCHANGE_REQUEST = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          if(sTypeCHANGE_REQUEST == "DDX_REF_T")
          {
            r.m_CHANGE_REQUEST.Add(MELRELOR.DDX_REF_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
          }
          else if(sTypeCHANGE_REQUEST == "MO_CT_T")
          {
            // Each derived-type parser's result is cast to DDX_REF_T so that all variants share
            // one list.
            r.m_CHANGE_REQUEST.Add((MELRELOR.DDX_REF_T)MELRELOR.MO_CT_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
          }
          else if(sTypeCHANGE_REQUEST == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
          {
            r.m_CHANGE_REQUEST.Add((MELRELOR.DDX_REF_T)MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
          }
          else if(sTypeCHANGE_REQUEST == "MO_ACTION-MEMBER-T")
          {
            r.m_CHANGE_REQUEST.Add((MELRELOR.DDX_REF_T)MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
          }
          else if(sTypeCHANGE_REQUEST == "MO_CNT-ELEM-REF_T")
          {
            r.m_CHANGE_REQUEST.Add((MELRELOR.DDX_REF_T)MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
          }
          else if(sTypeCHANGE_REQUEST == "MO_IF-ELEM-REF_T")
          {
            r.m_CHANGE_REQUEST.Add((MELRELOR.DDX_REF_T)MELRELOR.MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
          }
          else if(sTypeCHANGE_REQUEST == "MO_CIP-CONFIGURATION_T")
          {
            r.m_CHANGE_REQUEST.Add((MELRELOR.DDX_REF_T)MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
          }
          else if(sTypeCHANGE_REQUEST == "MO_CONFIGURATION-BASE-VALUE_T")
          {
            r.m_CHANGE_REQUEST.Add((MELRELOR.DDX_REF_T)MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
          }
          else if(sTypeCHANGE_REQUEST == "MO_CONFIGURATION-VALUE_T")
          {
            r.m_CHANGE_REQUEST.Add((MELRELOR.DDX_REF_T)MELRELOR.MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
          }
          else if(sTypeCHANGE_REQUEST == "MO_CONTAINER-SPECIFIC-VALUE_T")
          {
            r.m_CHANGE_REQUEST.Add((MELRELOR.DDX_REF_T)MELRELOR.MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
          }
          else if(sTypeCHANGE_REQUEST == "MO_DATA-VARIANT-CONFIG_T")
          {
            r.m_CHANGE_REQUEST.Add((MELRELOR.DDX_REF_T)MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
          }
          else if(sTypeCHANGE_REQUEST == "MO_DATA-VARIANT_T")
          {
            r.m_CHANGE_REQUEST.Add((MELRELOR.DDX_REF_T)MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
          }
          else if(sTypeCHANGE_REQUEST == "MO_CRITERION-VALUE_T")
          {
            r.m_CHANGE_REQUEST.Add((MELRELOR.DDX_REF_T)MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
          }
          else if(sTypeCHANGE_REQUEST == "MO_ENUM-TYPE-REF_T")
          {
            r.m_CHANGE_REQUEST.Add((MELRELOR.DDX_REF_T)MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
          }
          else if(sTypeCHANGE_REQUEST == "CONNECTION-POINT-REF_T")
          {
            r.m_CHANGE_REQUEST.Add((MELRELOR.DDX_REF_T)MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
          }
          else if(sTypeCHANGE_REQUEST == "RASTER-SETUP_T")
          {
            r.m_CHANGE_REQUEST.Add((MELRELOR.DDX_REF_T)MELRELOR.RASTER_SETUP_T.FromXml(s, out bScanEndTag_CHANGE_REQUEST));
          }
          // Closing is handled as for the other children, using the 16 characters of
          // "</CHANGE-REQUEST".
          if(bScanEndTag_CHANGE_REQUEST)
          {
            s.Ensure(17);
            if(!bMatch(s, 0, "</CHANGE-REQUEST"))
            {
              s.SkipUnknownElements("CHANGE-REQUEST");
            }
            s.m_dwIdx += 16;
            if(s.m_aw[s.m_dwIdx] == '>')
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
        if(r.m_CHANGE_REQUEST != null)
        {
          r.m_CHANGE_REQUEST.TrimExcess();
        }
        --s.m_nTOS;
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "SCALINGUNIT";
        s.Ensure(13);
        // SCALINGUNIT is required. Its attributes are ignored, the text is parsed as UInt32, and
        // then the 13 characters of "</SCALINGUNIT" are passed.
        if(bMatch(s, 0, "<SCALINGUNIT") && s.bIsEndOfName(12))
        {
          s.m_dwIdx += 12;
          s.SkipAttributes();
          r.m_SCALINGUNIT = s.GetUInt32();
          s.Ensure(14);
          if(!bMatch(s, 0, "</SCALINGUNIT"))
          {
            s.SkipUnknownElements("SCALINGUNIT");
          }
          s.m_dwIdx += 13;
          if(s.m_aw[s.m_dwIdx] == '>')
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
          // SCALINGUNIT is required; its absence throws.
          throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "SCALINGUNIT");
        }
        --s.m_nTOS;
        ++s.m_nTOS;
        s.m_asTagStack[s.m_nTOS] = "RATE";
        s.Ensure(6);
        // RATE follows the same pattern as SCALINGUNIT, passing the 6 characters of "</RATE".
        if(bMatch(s, 0, "<RATE") && s.bIsEndOfName(5))
        {
          s.m_dwIdx += 5;
          s.SkipAttributes();
          r.m_RATE = s.GetUInt32();
          s.Ensure(7);
          if(!bMatch(s, 0, "</RATE"))
          {
            s.SkipUnknownElements("RATE");
          }
          s.m_dwIdx += 6;
          if(s.m_aw[s.m_dwIdx] == '>')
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
          throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "RATE");
        }
        // The tag stack returns to the depth it had before this element's children.
        --s.m_nTOS;
      }
      // The returned object's closing tag is left for the caller to consume when bScanEndTag is
      // true.
      return r;
    }
  }
}
