/*
 * Reads and writes the container element that holds a list of ASAM-MCD-BASE-TYPE children. ToXml
 * writes each non-null entry through ASAM_MCD_BASE_TYPE.ToXml. FromXml gathers consecutive
 * ASAM-MCD-BASE-TYPE elements from the XmlScanner until other markup follows, and requires at
 * least one child when the container has content.
 */
using XmlHelper;

namespace MELRELOR
{
    using System.Collections.Generic;

    public class ASAM_MCD_BASE_TYPES
    {
        /// <summary>
        /// Stays null until FromXml finds the first child; ToXml treats null and empty alike.
        /// </summary>
        protected List<ASAM_MCD_BASE_TYPE> m_ASAM_MCD_BASE_TYPE;
        public List<ASAM_MCD_BASE_TYPE> ASAM_MCD_BASE_TYPE
        {
            get => m_ASAM_MCD_BASE_TYPE;
            set => m_ASAM_MCD_BASE_TYPE = value;
        }
        internal void ToXml(XmlStreamWriter sbXml, string sTag)
        {
          // Writes the self-closing form: for tag "X" this is "<X/>" plus CR LF, which is 6
          // characters, the 5 plus tag length reserved.
          if (this.m_ASAM_MCD_BASE_TYPE == null || this.m_ASAM_MCD_BASE_TYPE.Count == 0)
          {
            sbXml.Ensure((uint) (5 + sTag.Length));
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('/', '>', '\r', '\n');
            return;
          }
          int nSize = 5 + sTag.Length;
          sbXml.Ensure((uint) nSize);
          sbXml.InternalAppend('<');
          sbXml.InternalAppend(sTag);
          sbXml.InternalAppend('>', '\r', '\n');
          // A list of only null entries writes an empty element, which the reader then rejects.
          if (this.m_ASAM_MCD_BASE_TYPE != null)
          {
            foreach (ASAM_MCD_BASE_TYPE abt in this.m_ASAM_MCD_BASE_TYPE)
            {
              if (abt != null)
                abt.ToXml(sbXml, "ASAM-MCD-BASE-TYPE");
            }
          }
          sbXml.Ensure((uint) (5 + sTag.Length));
          sbXml.InternalAppend('<', '/');
          sbXml.InternalAppend(sTag);
          sbXml.InternalAppend('>', '\r', '\n');
        }
        internal static unsafe ASAM_MCD_BASE_TYPES FromXml(XmlScanner s, out bool bScanEndTag)
        {
            ASAM_MCD_BASE_TYPES asamMcdBaseTypes = new ASAM_MCD_BASE_TYPES();
            bScanEndTag = true;
            // Attributes on the container are skipped without being stored.
            if (((ushort*) s.m_aw)[s.m_dwIdx] == '>')
            {
                s.m_dwIdx++;
            }
            else
            {
                bScanEndTag = s.bSkipAttributesAndCloseTag();
            }
            s.SkipWhitespace();
            // A container without content returns with a null list and no error.
            if (bScanEndTag)
            {
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ASAM-MCD-BASE-TYPE";
                // The loop ends at the first markup that is not an ASAM-MCD-BASE-TYPE start tag,
                // such as the container's own end tag.
                while (true)
                {
                    s.Ensure(20);
                    // Reserves twenty characters: '<', the 18-character name as nine pairs from
                    // offset 1, and the bIsEndOfName(19) check.
                    if (((ushort*) s.m_aw)[s.m_dwIdx] != '<' || ((ushort*) s.m_aw)[s.m_dwIdx + 1] != 'A' || (*(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 1) - ('A' | 'S' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 3) - ('A' | 'M' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 5) - ('-' | 'M' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 7) - ('C' | 'D' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 9) - ('-' | 'B' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 11) - ('A' | 'S' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 13) - ('E' | '-' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 15) - ('T' | 'Y' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 17) - ('P' | 'E' << 16)) != 0u || !s.bIsEndOfName(19))
                    {
                        break;
                    }
                    // Steps over '<' and the name so that ASAM_MCD_BASE_TYPE.FromXml begins at the
                    // attributes.
                    s.m_dwIdx += 19U;
                    if (asamMcdBaseTypes.m_ASAM_MCD_BASE_TYPE == null)
                    {
                        asamMcdBaseTypes.m_ASAM_MCD_BASE_TYPE = new List<MELRELOR.ASAM_MCD_BASE_TYPE>();
                    }
                    bool bScanEndTag2;
                    asamMcdBaseTypes.m_ASAM_MCD_BASE_TYPE.Add(MELRELOR.ASAM_MCD_BASE_TYPE.FromXml(s, out bScanEndTag2));
                    if (bScanEndTag2)
                    {
                        s.Ensure(21);
                        // Compares "</ASAM-MCD-BASE-TYPE" (20 characters), and the 21st reserved
                        // character covers the '>' test after the 20-character advance.
                        if ((*(uint*) ((ushort*) s.m_aw + s.m_dwIdx) - ('<' | '/' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 2) - ('A' | 'S' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 4) - ('A' | 'M' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 6) - ('-' | 'M' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 8) - ('C' | 'D' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 10) - ('-' | 'B' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 12) - ('A' | 'S' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 14) - ('E' | '-' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 16) - ('T' | 'Y' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 18) - ('P' | 'E' << 16)) != 0u)
                        {
                            s.SkipUnknownElements("ASAM-MCD-BASE-TYPE");
                        }
                        s.m_dwIdx += 20U;
                        if (((ushort*) s.m_aw)[s.m_dwIdx] == '>')
                        {
                            s.m_dwIdx++;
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
                // A container with content but no child throws ElementNotOptional; otherwise
                // TrimExcess releases the list's unused capacity.
                if (asamMcdBaseTypes.m_ASAM_MCD_BASE_TYPE != null)
                {
                    asamMcdBaseTypes.m_ASAM_MCD_BASE_TYPE.TrimExcess();
                }
                else
                {
                    throw new XmlScanException(Error.ElementNotOptional, "ASAM-MCD-BASE-TYPE");
                }
                s.m_nTOS--;
            }
            return asamMcdBaseTypes;
        }
    }
}
