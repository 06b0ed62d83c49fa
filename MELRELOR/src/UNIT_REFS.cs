/*
 * Holds the list of UNIT_REF entries inside a UNIT-REFS element and converts it to and from XML.
 * ToXml writes each non-null entry between the opening and closing tags, or a self-closing tag
 * when the list has no entries. FromXml reads consecutive UNIT-REF elements through
 * UNIT_REF.FromXml and checks each end tag when one is expected.
 */
using System.Collections.Generic;

using XmlHelper;

namespace MELRELOR {
    public class UNIT_REFS {
    
        protected List<UNIT_REF> m_UNIT_REF;
        public List<UNIT_REF> UNIT_REF {
            get { return this.m_UNIT_REF; }
            set { this.m_UNIT_REF = value; }
        }
    
        internal void ToXml(XmlStreamWriter sbXml, string sTag) {
            // Null and empty lists both produce "<tag/>\r\n", which is 5 + sTag.Length characters;
            // "UNIT-REFS" therefore reserves 14.
            if (this.m_UNIT_REF == null || this.m_UNIT_REF.Count == 0) {
                sbXml.Ensure((uint)(5 + sTag.Length));
                sbXml.InternalAppend('<');
                sbXml.InternalAppend(sTag);
                sbXml.InternalAppend('/', '>', '\r', '\n');
                return;
            }
            int iMaxLength = 5 + sTag.Length;
            sbXml.Ensure((uint)iMaxLength);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
    
            if (this.m_UNIT_REF != null) {
                foreach (UNIT_REF elem in this.m_UNIT_REF) {
                    if (elem == null) continue;
                    elem.ToXml(sbXml, "UNIT-REF");
                }
            }
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }
        internal static unsafe UNIT_REFS FromXml(XmlScanner s, out bool bScanEndTag) {
            UNIT_REFS me = new UNIT_REFS();
    
            bScanEndTag = true;
            // '>' means the element holds content. Otherwise bSkipAttributesAndCloseTag decides
            // whether content follows, and if it says not, no entries are read.
            if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++;
            else bScanEndTag = s.bSkipAttributesAndCloseTag();
            s.SkipWhitespace();
            if (bScanEndTag) {
                // This push and the pop after the loop bracket the whole run of entries.
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "UNIT-REF";
                for (; ; ) {
                    // Offsets 0 through 9 are read, matching the 10 given to Ensure. The loop ends
                    // at the first position that does not start a UNIT-REF element.
                    s.Ensure(10);
                    if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 1] != 'U'
                      || ((*((uint*)(s.m_aw + s.m_dwIdx + 1))) != 0x4E0055U
                      || (*((uint*)(s.m_aw + s.m_dwIdx + 3))) != 0x540049U
                      || (*((uint*)(s.m_aw + s.m_dwIdx + 5))) != 0x52002DU
                      || (*((uint*)(s.m_aw + s.m_dwIdx + 7))) != 0x460045U)
                      || !s.bIsEndOfName(9)) break;
                    s.m_dwIdx += 9;
                    if (me.m_UNIT_REF == null) me.m_UNIT_REF = new List<UNIT_REF>();
                    bool bChildScanEndTag;
                    me.m_UNIT_REF.Add(MELRELOR.UNIT_REF.FromXml(s, out bChildScanEndTag));
                    if (bChildScanEndTag) {
                        s.Ensure(11);
                        if (s.m_aw[s.m_dwIdx] != '<'
                          || s.m_aw[s.m_dwIdx + 1] != '/'
                          || ((*((uint*)(s.m_aw + s.m_dwIdx + 2))) != 0x4E0055U
                          || (*((uint*)(s.m_aw + s.m_dwIdx + 4))) != 0x540049U
                          || (*((uint*)(s.m_aw + s.m_dwIdx + 6))) != 0x52002DU
                          || (*((uint*)(s.m_aw + s.m_dwIdx + 8))) != 0x460045U)) s.SkipUnknownElements("UNIT-REF");
                            s.m_dwIdx += 10;
                        if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    } else s.SkipWhitespace();
                }
                // An open UNIT-REFS element with no entries throws ElementNotOptional; the list is
                // trimmed to its final size otherwise.
                if (me.m_UNIT_REF != null) me.m_UNIT_REF.TrimExcess();
                else throw new XmlScanException(Error.ElementNotOptional, "UNIT-REF");
                s.m_nTOS--;
            }
            return me;
        }
    }
}
