/*
 * Converts an ASAM-SCALE-CONSTR element to and from an object with an optional VALIDITY attribute
 * and up to four optional children. ToXml writes the start tag, the attribute, each non-null child
 * through its own ToXml, and then the end tag. FromXml scans the XmlScanner's UTF-16 buffer m_aw
 * at cursor m_dwIdx. It reads the attributes, then matches the children in a fixed order, hands
 * each child body to that type's FromXml and consumes the child's end tag itself. FromXml is
 * entered with the cursor just past the tag name, because the caller advances over it.
 */
namespace MELRELOR
{
  public class ASAM_SCALE_CONSTR
  {
    /// <summary>
    /// ToXml writes this value only when m_VALIDITYSpecified is true. The flag, not the enum value,
    /// marks the attribute as present.
    /// </summary>
    protected VALIDITY m_VALIDITY;
    protected bool m_VALIDITYSpecified;
    protected string m_SHORT_LABEL;
    protected DESC m_DESC;
    protected LOWER_LIMIT m_LOWER_LIMIT;
    protected UPPER_LIMIT m_UPPER_LIMIT;
    public VALIDITY VALIDITY
    {
      get { return m_VALIDITY; }
      // Assigning through this property also marks the attribute as present. Setting
      // VALIDITYSpecified to false afterwards keeps the value but drops the attribute from ToXml.
      set { m_VALIDITY = value; m_VALIDITYSpecified = true; }
    }
    public bool VALIDITYSpecified
    {
      get { return m_VALIDITYSpecified; }
      set { m_VALIDITYSpecified = value; }
    }
    public string SHORT_LABEL
    {
      get { return m_SHORT_LABEL; }
      set { m_SHORT_LABEL = value; }
    }
    public DESC DESC
    {
      get { return m_DESC; }
      set { m_DESC = value; }
    }
    public LOWER_LIMIT LOWER_LIMIT
    {
      get { return m_LOWER_LIMIT; }
      set { m_LOWER_LIMIT = value; }
    }
    public UPPER_LIMIT UPPER_LIMIT
    {
      get { return m_UPPER_LIMIT; }
      set { m_UPPER_LIMIT = value; }
    }
    /// <summary>
    /// Null children are left out entirely, so an object with nothing set still produces a start
    /// and end tag pair. Every tag line ends with CRLF.
    /// </summary>
    internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
    {
      // This reserves room for what InternalAppend writes before the children. For the tag
      // "ASAM-SCALE-CONSTR" (17 chars) it is 5+17+12+13 = 47 characters. The label itself is
      // written with Append and is not counted here.
      uint uLen = (uint)(5+sTag.Length /* <...>... */
        +(12 /* ...VALIDITY=\"\"... */ + 13) /* ...\r\n */);
      sbXml.Ensure(uLen);
      sbXml.InternalAppend('<');
      sbXml.InternalAppend(sTag);
      if (m_VALIDITYSpecified) {
        sbXml.InternalAppend(" VALIDITY=\"");
        // Values of 4 or more have no label in aVALIDITY, so the attribute is written with an
        // empty value.
        if ((int)m_VALIDITY<4) {
          sbXml.Append(EnumLabels.aVALIDITY[(int)m_VALIDITY]);
        }
        sbXml.InternalAppend('\"');
      }
      sbXml.InternalAppend('>', '\r', '\n');

      if (m_SHORT_LABEL!=null) {
        sbXml.Append("<SHORT-LABEL>");
        sbXml.EncodeAppend(m_SHORT_LABEL);
        sbXml.Append("</SHORT-LABEL>\r\n");
      }
      if (m_DESC!=null) {
        m_DESC.ToXml(sbXml, "DESC");
      }
      if (m_LOWER_LIMIT!=null) {
        m_LOWER_LIMIT.ToXml(sbXml, "LOWER-LIMIT");
      }
      if (m_UPPER_LIMIT!=null) {
        m_UPPER_LIMIT.ToXml(sbXml, "UPPER-LIMIT");
      }
      // The children may have used up the earlier reservation, so room for "</tag>\r\n" is
      // reserved again.
      sbXml.Ensure((uint)(5+sTag.Length));
      sbXml.InternalAppend('<', '/');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n');
    }
    /// <summary>
    /// Returns a new object. bScanEndTag is true when the start tag ended in '&gt;'; otherwise it
    /// holds what bCloseTag reports. When it is false, no children are read and the caller must not
    /// look for an end tag.
    /// </summary>
    internal static unsafe ASAM_SCALE_CONSTR FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
    {
      ASAM_SCALE_CONSTR oReturn = new ASAM_SCALE_CONSTR();
      bool bField;
      // read attributes 
      bField=false;
      // Loops over the attributes until '>' or '/>' is reached. Neither is consumed here; the code
      // after the loop handles both. Any attribute other than VALIDITY is skipped.
      do {
        s.SkipWhitespace();
        s.Ensure(9);
        s.m_sCurAttr="VALIDITY";
        // Each uint compare tests two UTF-16 characters at once, with the first character in the
        // low 16 bits, as read on little-endian hardware. Ensure(9) covers the 9 characters of
        // "VALIDITY=".
        if ( s.m_aw[s.m_dwIdx]==(ushort)'V' &&
             (*(uint*)(s.m_aw+s.m_dwIdx  )) ==(((int)'V')|(((int)'A')<<16)) &&
             (*(uint*)(s.m_aw+s.m_dwIdx+2)) ==(((int)'L')|(((int)'I')<<16)) &&
             (*(uint*)(s.m_aw+s.m_dwIdx+4)) ==(((int)'D')|(((int)'I')<<16)) &&
             (*(uint*)(s.m_aw+s.m_dwIdx+6)) ==(((int)'T')|(((int)'Y')<<16)) &&
             s.m_aw[s.m_dwIdx+8]==(ushort)'=')  {
          s.m_dwIdx+=9;
          // A second VALIDITY attribute on the same tag throws AttributeAlreadyDefined.
          if (bField) {
            throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "VALIDITY");
          }
          // The value is read against aVALIDITY, the same label table ToXml writes from.
          oReturn.m_VALIDITY=(VALIDITY)s.GetAttrEnumValue(EnumLabels.aVALIDITY);
          oReturn.m_VALIDITYSpecified=true;
          bField=true;
        } else if (s.m_aw[s.m_dwIdx]==(ushort)'>'  ||
                   s.m_aw[s.m_dwIdx]==(ushort)'/' &&
                   s.m_aw[s.m_dwIdx+1]==(ushort)'>')  {
          // don't skip '>' or '/>'
          break;
        } else {
          // scan over unrecognized attribute value
          s.SkipAttribute();
        }
      } while (true);
      s.m_sCurAttr=null;
      // close tag of element with all attributes
      bScanEndTag=true;
      if (s.m_aw[s.m_dwIdx]==(ushort)'>') {
        s.m_dwIdx++;
      } else  {
        // Anything other than a plain '>', including '/>', is left to bCloseTag, which decides
        // bScanEndTag.
        bScanEndTag=s.bCloseTag();
      }
      // scan elements 
      s.SkipWhitespace();
      // Children are matched only in the order SHORT-LABEL, DESC, LOWER-LIMIT, UPPER-LIMIT, each
      // at most once. Anything else, or a child out of order, stays at the cursor. The caller's
      // end-tag check then finds a mismatch and calls SkipUnknownElements.
      if (bScanEndTag) {
        // The tag stack depth is raised once for the child level. Each -- and ++ pair below keeps
        // that depth while replacing the name on top, and the final -- restores it.
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS]="SHORT-LABEL";
        // 13 is the 12 characters of "<SHORT-LABEL" plus the one character bIsEndOfName(12)
        // inspects. That check stops a longer name with the same prefix from matching.
        s.Ensure(13);
        if ( s.m_aw[s.m_dwIdx]==(ushort)'<' &&
             s.m_aw[s.m_dwIdx+1]==(ushort)'S' &&
             (*(uint*)(s.m_aw+s.m_dwIdx+1)) ==(((int)'S')|(((int)'H')<<16)) &&
             (*(uint*)(s.m_aw+s.m_dwIdx+3)) ==(((int)'O')|(((int)'R')<<16)) &&
             (*(uint*)(s.m_aw+s.m_dwIdx+5)) ==(((int)'T')|(((int)'-')<<16)) &&
             (*(uint*)(s.m_aw+s.m_dwIdx+7)) ==(((int)'L')|(((int)'A')<<16)) &&
             (*(uint*)(s.m_aw+s.m_dwIdx+9)) ==(((int)'B')|(((int)'E')<<16)) &&
             s.m_aw[s.m_dwIdx+11]==(ushort)'L' &&
             s.bIsEndOfName(12))  {
          s.m_dwIdx+=12;
          // Attributes on SHORT-LABEL are skipped, and its text content becomes the string value.
          s.SkipAttributes();
          oReturn.m_SHORT_LABEL=s.GetString();
          // closing tag of element SHORT-LABEL
          s.Ensure(14);
          // Tests the 13 characters of "</SHORT-LABEL". On a mismatch SkipUnknownElements is
          // called. The index is then advanced by 13 in either case.
          if (( (*(uint*)(s.m_aw+s.m_dwIdx  )) !=(((int)'<')|(((int)'/')<<16))) ||
               (*(uint*)(s.m_aw+s.m_dwIdx+2)) !=(((int)'S')|(((int)'H')<<16)) ||
               (*(uint*)(s.m_aw+s.m_dwIdx+4)) !=(((int)'O')|(((int)'R')<<16)) ||
               (*(uint*)(s.m_aw+s.m_dwIdx+6)) !=(((int)'T')|(((int)'-')<<16)) ||
               (*(uint*)(s.m_aw+s.m_dwIdx+8)) !=(((int)'L')|(((int)'A')<<16)) ||
               (*(uint*)(s.m_aw+s.m_dwIdx+10))!=(((int)'B')|(((int)'E')<<16)) ||
               s.m_aw[s.m_dwIdx+12] !=(ushort)'L') {
            s.SkipUnknownElements("SHORT-LABEL");
          }
          s.m_dwIdx+=12+1; // length of "<\"/\"SHORT-LABEL" 
          if (s.m_aw[s.m_dwIdx]==(ushort)'>') {
            s.m_dwIdx++;
          } else {
            // Any character after the name other than '>' is left to CloseTag.
            s.CloseTag();
          }
          s.SkipWhitespace();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS]="DESC";
        s.Ensure(6);
        // Ensure(6) covers the 5 characters of "<DESC" plus the one bIsEndOfName(5) checks.
        if ( s.m_aw[s.m_dwIdx]==(ushort)'<' &&
             s.m_aw[s.m_dwIdx+1]==(ushort)'D' &&
             (*(uint*)(s.m_aw+s.m_dwIdx+1)) ==(((int)'D')|(((int)'E')<<16)) &&
             (*(uint*)(s.m_aw+s.m_dwIdx+3)) ==(((int)'S')|(((int)'C')<<16)) &&
             s.bIsEndOfName(5))  {
          s.m_dwIdx+=5;
          bool bScanned;
          oReturn.m_DESC=MELRELOR.DESC.FromXml(s, out bScanned);
          // When bScanned is false, DESC was closed without a body, so there is no "</DESC>" to
          // consume.
          if (bScanned) {
            s.Ensure(7);
            // closing tag for uleitem: "</DESC>"
            if ( (*(uint*)(s.m_aw+s.m_dwIdx  )) !=(((int)'<')|(((int)'/')<<16)) ||
                 (*(uint*)(s.m_aw+s.m_dwIdx+2)) !=(((int)'D')|(((int)'E')<<16)) ||
                 (*(uint*)(s.m_aw+s.m_dwIdx+4)) !=(((int)'S')|(((int)'C')<<16))) {
              s.SkipUnknownElements("DESC");
            }
            s.m_dwIdx+=6; // length of <"/"DESC
            if (s.m_aw[s.m_dwIdx]==(ushort)'>') {
              s.m_dwIdx++;
            } else {
              s.CloseTag();
            }
            s.SkipWhitespace();
          } else {
            s.SkipWhitespace();
          }
        }
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS]="LOWER-LIMIT";
        // Same 12+1 count as for SHORT-LABEL: "<LOWER-LIMIT" plus the name-end check.
        s.Ensure(13);
        if ( s.m_aw[s.m_dwIdx]==(ushort)'<' &&
             s.m_aw[s.m_dwIdx+1]==(ushort)'L' &&
             (*(uint*)(s.m_aw+s.m_dwIdx+1)) ==(((int)'L')|(((int)'O')<<16)) &&
             (*(uint*)(s.m_aw+s.m_dwIdx+3)) ==(((int)'W')|(((int)'E')<<16)) &&
             (*(uint*)(s.m_aw+s.m_dwIdx+5)) ==(((int)'R')|(((int)'-')<<16)) &&
             (*(uint*)(s.m_aw+s.m_dwIdx+7)) ==(((int)'L')|(((int)'I')<<16)) &&
             (*(uint*)(s.m_aw+s.m_dwIdx+9)) ==(((int)'M')|(((int)'I')<<16)) &&
             s.m_aw[s.m_dwIdx+11]==(ushort)'T' &&
             s.bIsEndOfName(12))  {
          s.m_dwIdx+=12;
          bool bScanned;
          oReturn.m_LOWER_LIMIT=MELRELOR.LOWER_LIMIT.FromXml(s, out bScanned);
          if (bScanned) {
            // 14 covers the 13 characters of "</LOWER-LIMIT" plus the '>' test that follows.
            s.Ensure(14);
            // closing tag for uleitem: "</LOWER-LIMIT>"
            if ( (*(uint*)(s.m_aw+s.m_dwIdx  )) !=(((int)'<')|(((int)'/')<<16)) ||
                 (*(uint*)(s.m_aw+s.m_dwIdx+2)) !=(((int)'L')|(((int)'O')<<16)) ||
                 (*(uint*)(s.m_aw+s.m_dwIdx+4)) !=(((int)'W')|(((int)'E')<<16)) ||
                 (*(uint*)(s.m_aw+s.m_dwIdx+6)) !=(((int)'R')|(((int)'-')<<16)) ||
                 (*(uint*)(s.m_aw+s.m_dwIdx+8)) !=(((int)'L')|(((int)'I')<<16)) ||
                 (*(uint*)(s.m_aw+s.m_dwIdx+10))!=(((int)'M')|(((int)'I')<<16)) ||
                 s.m_aw[s.m_dwIdx+12] !=(ushort)'T') {
              s.SkipUnknownElements("LOWER-LIMIT");
            }
            s.m_dwIdx+=13; // length of <"/"LOWER-LIMIT
            if (s.m_aw[s.m_dwIdx]==(ushort)'>') {
              s.m_dwIdx++;
            } else {
              s.CloseTag();
            }
            s.SkipWhitespace();
          } else {
            s.SkipWhitespace();
          }
        }
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS]="UPPER-LIMIT";
        // "<UPPER-LIMIT" has the same 12-character length as "<LOWER-LIMIT", so the counts match.
        s.Ensure(13);
        if ( s.m_aw[s.m_dwIdx]==(ushort)'<' &&
             s.m_aw[s.m_dwIdx+1]==(ushort)'U' &&
             (*(uint*)(s.m_aw+s.m_dwIdx+1)) ==(((int)'U')|(((int)'P')<<16)) &&
             (*(uint*)(s.m_aw+s.m_dwIdx+3)) ==(((int)'P')|(((int)'E')<<16)) &&
             (*(uint*)(s.m_aw+s.m_dwIdx+5)) ==(((int)'R')|(((int)'-')<<16)) &&
             (*(uint*)(s.m_aw+s.m_dwIdx+7)) ==(((int)'L')|(((int)'I')<<16)) &&
             (*(uint*)(s.m_aw+s.m_dwIdx+9)) ==(((int)'M')|(((int)'I')<<16)) &&
             s.m_aw[s.m_dwIdx+11]==(ushort)'T' &&
             s.bIsEndOfName(12))  {
          s.m_dwIdx+=12;
          bool bScanned;
          oReturn.m_UPPER_LIMIT=MELRELOR.UPPER_LIMIT.FromXml(s, out bScanned);
          if (bScanned) {
            // As for LOWER-LIMIT, 13 characters are compared and the index moves by 13 even after
            // SkipUnknownElements.
            s.Ensure(14);
            // closing tag for uleitem: "</UPPER-LIMIT>"
            if ( (*(uint*)(s.m_aw+s.m_dwIdx  )) !=(((int)'<')|(((int)'/')<<16)) ||
                 (*(uint*)(s.m_aw+s.m_dwIdx+2)) !=(((int)'U')|(((int)'P')<<16)) ||
                 (*(uint*)(s.m_aw+s.m_dwIdx+4)) !=(((int)'P')|(((int)'E')<<16)) ||
                 (*(uint*)(s.m_aw+s.m_dwIdx+6)) !=(((int)'R')|(((int)'-')<<16)) ||
                 (*(uint*)(s.m_aw+s.m_dwIdx+8)) !=(((int)'L')|(((int)'I')<<16)) ||
                 (*(uint*)(s.m_aw+s.m_dwIdx+10))!=(((int)'M')|(((int)'I')<<16)) ||
                 s.m_aw[s.m_dwIdx+12] !=(ushort)'T') {
              s.SkipUnknownElements("UPPER-LIMIT");
            }
            s.m_dwIdx+=13; // length of <"/"UPPER-LIMIT
            if (s.m_aw[s.m_dwIdx]==(ushort)'>') {
              s.m_dwIdx++;
            } else {
              s.CloseTag();
            }
            s.SkipWhitespace();
          } else {
            s.SkipWhitespace();
          }
        }
        s.m_nTOS--;
      }
      return oReturn;
    }
  }
}
