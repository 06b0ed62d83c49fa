/*
 * Holds the list of ASAM-SCALE-CONSTR items inside a parent element and converts it to and from
 * XML. ToXml writes each non-null item through ASAM_SCALE_CONSTR.ToXml, or a self-closing tag when
 * there are none. FromXml reads consecutive ASAM-SCALE-CONSTR children, hands each body to
 * ASAM_SCALE_CONSTR.FromXml and consumes each child's end tag itself.
 */
using System.Collections.Generic;

namespace MELRELOR
{
  public class ASAM_SCALE_CONSTRS
  {
    /// <summary>
    /// Stays null until the first item is parsed. ToXml treats a null list and an empty list the
    /// same way.
    /// </summary>
    protected List<ASAM_SCALE_CONSTR> m_ASAM_SCALE_CONSTR;
    public List<ASAM_SCALE_CONSTR> ASAM_SCALE_CONSTR {
      get { return m_ASAM_SCALE_CONSTR; }
      set { m_ASAM_SCALE_CONSTR = value; }
    }
    internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
    {
      // With no items the output is "<tag/>\r\n", exactly the 5 + tag length characters reserved.
      if (m_ASAM_SCALE_CONSTR==null || m_ASAM_SCALE_CONSTR.Count==0) {
        sbXml.Ensure((uint)(5+sTag.Length));
        sbXml.InternalAppend('<');
        sbXml.InternalAppend(sTag);
        sbXml.InternalAppend('/', '>', '\r', '\n');
        return;
      }
      uint uLen = (uint)(5+sTag.Length);
      sbXml.Ensure(uLen);
      sbXml.InternalAppend('<');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n');
      if (m_ASAM_SCALE_CONSTR!=null) {
        // Null entries in the list are skipped, so they disappear on a round trip.
        foreach (ASAM_SCALE_CONSTR itValue in m_ASAM_SCALE_CONSTR) {
          if (itValue!=null) {
            itValue.ToXml(sbXml, "ASAM-SCALE-CONSTR");
          }
        }
      }
      sbXml.Ensure((uint)(5+sTag.Length));
      sbXml.InternalAppend('<', '/');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n');
    }
    /// <summary>
    /// Attributes on this element are ignored. If the start tag is self-closed, bScanEndTag is
    /// false and an object with a null list is returned without error.
    /// </summary>
    internal static unsafe ASAM_SCALE_CONSTRS FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
    {
      ASAM_SCALE_CONSTRS oReturn = new ASAM_SCALE_CONSTRS();
      bScanEndTag=true;
      if (s.m_aw[s.m_dwIdx]==(ushort)'>') {
        s.m_dwIdx++;
      } else  {
        bScanEndTag=s.bSkipAttributesAndCloseTag();
      }
      s.SkipWhitespace();
      if (bScanEndTag) {
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS]="ASAM-SCALE-CONSTR";
        // Reads items until the cursor is at anything other than "<ASAM-SCALE-CONSTR" followed by
        // the end of the name, normally the parent's end tag.
        do {
          // 19 is the 18 characters of "<ASAM-SCALE-CONSTR" plus the one bIsEndOfName(18) checks.
          s.Ensure(19);
          if ( s.m_aw[s.m_dwIdx]==(ushort)'<' &&
               s.m_aw[s.m_dwIdx+1]==(ushort)'A' &&
               (*(uint*)(s.m_aw+s.m_dwIdx+1)) ==(((int)'A')|(((int)'S')<<16)) &&
               (*(uint*)(s.m_aw+s.m_dwIdx+3)) ==(((int)'A')|(((int)'M')<<16)) &&
               (*(uint*)(s.m_aw+s.m_dwIdx+5)) ==(((int)'-')|(((int)'S')<<16)) &&
               (*(uint*)(s.m_aw+s.m_dwIdx+7)) ==(((int)'C')|(((int)'A')<<16)) &&
               (*(uint*)(s.m_aw+s.m_dwIdx+9)) ==(((int)'L')|(((int)'E')<<16)) &&
               (*(uint*)(s.m_aw+s.m_dwIdx+11))==(((int)'-')|(((int)'C')<<16)) &&
               (*(uint*)(s.m_aw+s.m_dwIdx+13))==(((int)'O')|(((int)'N')<<16)) &&
               (*(uint*)(s.m_aw+s.m_dwIdx+15))==(((int)'S')|(((int)'T')<<16)) &&
               s.m_aw[s.m_dwIdx+17]==(ushort)'R' &&
               s.bIsEndOfName(18))  {
            s.m_dwIdx+=18;
            if (oReturn.m_ASAM_SCALE_CONSTR==null) {
              oReturn.m_ASAM_SCALE_CONSTR=new List<ASAM_SCALE_CONSTR>();
            }
            bool bScanned;
            oReturn.m_ASAM_SCALE_CONSTR.Add(MELRELOR.ASAM_SCALE_CONSTR.FromXml(s, out bScanned));
            // A self-closed item has no end tag. Otherwise the 19 characters of
            // "</ASAM-SCALE-CONSTR" are tested, unexpected content goes to SkipUnknownElements,
            // and the index moves by 19 either way.
            if (bScanned) {
              s.Ensure(20);
              // closing tag for uleitem: "</ASAM-SCALE-CONSTR>"
              if ( (*(uint*)(s.m_aw+s.m_dwIdx  )) !=(((int)'<')|(((int)'/')<<16)) ||
                   (*(uint*)(s.m_aw+s.m_dwIdx+2)) !=(((int)'A')|(((int)'S')<<16)) ||
                   (*(uint*)(s.m_aw+s.m_dwIdx+4)) !=(((int)'A')|(((int)'M')<<16)) ||
                   (*(uint*)(s.m_aw+s.m_dwIdx+6)) !=(((int)'-')|(((int)'S')<<16)) ||
                   (*(uint*)(s.m_aw+s.m_dwIdx+8)) !=(((int)'C')|(((int)'A')<<16)) ||
                   (*(uint*)(s.m_aw+s.m_dwIdx+10))!=(((int)'L')|(((int)'E')<<16)) ||
                   (*(uint*)(s.m_aw+s.m_dwIdx+12))!=(((int)'-')|(((int)'C')<<16)) ||
                   (*(uint*)(s.m_aw+s.m_dwIdx+14))!=(((int)'O')|(((int)'N')<<16)) ||
                   (*(uint*)(s.m_aw+s.m_dwIdx+16))!=(((int)'S')|(((int)'T')<<16)) ||
                   s.m_aw[s.m_dwIdx+18] !=(ushort)'R') {
                s.SkipUnknownElements("ASAM-SCALE-CONSTR");
              }
              s.m_dwIdx+=19; // length of <"/"ASAM-SCALE-CONSTR
              if (s.m_aw[s.m_dwIdx]==(ushort)'>') {
                s.m_dwIdx++;
              } else {
                s.CloseTag();
              }
              s.SkipWhitespace();
            } else {
              s.SkipWhitespace();
            }
          } else {
            break;
          }
        } while (true);
        // A body that holds no item at all throws ElementNotOptional. TrimExcess drops spare list
        // capacity once all items are read.
        if (oReturn.m_ASAM_SCALE_CONSTR!=null) {
          oReturn.m_ASAM_SCALE_CONSTR.TrimExcess();
        } else {
          throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "ASAM-SCALE-CONSTR");
        }
        s.m_nTOS--;
      }
      return oReturn;
    }
  }
}
