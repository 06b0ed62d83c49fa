/*
 * Holds a list of ASAM_DATA_OBJECT_PROP children and converts it to and from XML. ToXml writes an
 * enclosing element and hands each non-null child to its own ToXml. FromXml reads repeated child
 * elements from the XmlScanner cursor and passes each one to ASAM_DATA_OBJECT_PROP.FromXml. Both
 * directions work straight on the writer's and the scanner's buffers, so every run of appends or
 * reads is preceded by an Ensure call sized to it.
 */
using System.Collections.Generic;

using XmlHelper;

namespace MELRELOR {
    public class ASAM_DATA_OBJECT_PROPS {
    
        /// <summary>
        /// FromXml leaves this null unless it reads at least one child; ToXml writes null and empty
        /// the same way.
        /// </summary>
        protected List<ASAM_DATA_OBJECT_PROP> m_ASAM_DATA_OBJECT_PROP;
        public List<ASAM_DATA_OBJECT_PROP> ASAM_DATA_OBJECT_PROP {
            get { return this.m_ASAM_DATA_OBJECT_PROP; }
            set { this.m_ASAM_DATA_OBJECT_PROP = value; }
        }
    
        internal void ToXml(XmlStreamWriter sbXml, string sTag) {
            // Both null and empty produce "<tag/>\r\n", which is 5 characters plus the tag. A
            // 10-character tag, for example, reserves 15.
            if (this.m_ASAM_DATA_OBJECT_PROP == null || this.m_ASAM_DATA_OBJECT_PROP.Count == 0) {
                sbXml.Ensure((uint)(5 + sTag.Length));
                sbXml.InternalAppend('<');
                sbXml.InternalAppend(sTag);
                sbXml.InternalAppend('/', '>', '\r', '\n');
                return;
            }
            // The opening "<tag>\r\n" needs only 4 + sTag.Length characters. The closing
            // "</tag>\r\n" further down needs exactly 5 + sTag.Length.
            int iMaxLength = 5 + sTag.Length;
            sbXml.Ensure((uint)iMaxLength);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
    
            if (this.m_ASAM_DATA_OBJECT_PROP != null) {
                foreach (ASAM_DATA_OBJECT_PROP elem in this.m_ASAM_DATA_OBJECT_PROP) {
                    if (elem == null) continue;
                    elem.ToXml(sbXml, "ASAM-DATA-OBJECT-PROP");
                }
            }
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }
        internal static unsafe ASAM_DATA_OBJECT_PROPS FromXml(XmlScanner s, out bool bScanEndTag) {
            ASAM_DATA_OBJECT_PROPS me = new ASAM_DATA_OBJECT_PROPS();
    
            bScanEndTag = true;
            // If the name is followed directly by '>', content follows. Otherwise
            // bSkipAttributesAndCloseTag consumes the attributes, and its result decides whether
            // children and an end tag are read; the caller gets that same result through
            // bScanEndTag.
            if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++;
            else bScanEndTag = s.bSkipAttributesAndCloseTag();
            s.SkipWhitespace();
            if (bScanEndTag) {
                // The child name stays on the scanner's tag stack for the whole loop and is popped
                // below, so this push and that pop must stay paired.
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "ASAM-DATA-OBJECT-PROP";
                for (; ; ) {
                    // Each pass reads offsets 0 through 22, matching the 23 given to Ensure. The
                    // loop stops at the first position that is not '<' plus the child name plus an
                    // end of name, and it leaves the cursor there.
                    s.Ensure(23);
                    if (s.m_aw[s.m_dwIdx] != '<') break;
                    if (s.m_aw[s.m_dwIdx + 1] != 'A'
                      || (*((uint*)(s.m_aw + s.m_dwIdx + 1))) != 0x530041U
                      || (*((uint*)(s.m_aw + s.m_dwIdx + 3))) != 0x4D0041U
                      || (*((uint*)(s.m_aw + s.m_dwIdx + 5))) != 0x44002DU
                      || (*((uint*)(s.m_aw + s.m_dwIdx + 7))) != 0x540041U
                      || (*((uint*)(s.m_aw + s.m_dwIdx + 9))) != 0x2D0041U
                      || (*((uint*)(s.m_aw + s.m_dwIdx + 11))) != 0x42004FU
                      || (*((uint*)(s.m_aw + s.m_dwIdx + 13))) != 0x45004AU
                      || (*((uint*)(s.m_aw + s.m_dwIdx + 15))) != 0x540043U
                      || (*((uint*)(s.m_aw + s.m_dwIdx + 17))) != 0x50002DU
                      || (*((uint*)(s.m_aw + s.m_dwIdx + 19))) != 0x4F0052U
                      || s.m_aw[s.m_dwIdx + 21] != 'P' || !s.bIsEndOfName(22)) break;
                    s.m_dwIdx += 22;
                    if (me.m_ASAM_DATA_OBJECT_PROP == null) me.m_ASAM_DATA_OBJECT_PROP = new List<ASAM_DATA_OBJECT_PROP>();
                    bool bChildScanEndTag;
                    me.m_ASAM_DATA_OBJECT_PROP.Add(MELRELOR.ASAM_DATA_OBJECT_PROP.FromXml(s, out bChildScanEndTag));
                    // The child's end tag is checked only when the child reported content. If that
                    // end tag does not match, SkipUnknownElements is called with the child name.
                    if (bChildScanEndTag) {
                        s.Ensure(24);
                        if (s.m_aw[s.m_dwIdx] != '<'
                          || s.m_aw[s.m_dwIdx + 1] != '/'
                          || (*((uint*)(s.m_aw + s.m_dwIdx + 2))) != 0x530041U
                          || (*((uint*)(s.m_aw + s.m_dwIdx + 4))) != 0x4D0041U
                          || (*((uint*)(s.m_aw + s.m_dwIdx + 6))) != 0x44002DU
                          || (*((uint*)(s.m_aw + s.m_dwIdx + 8))) != 0x540041U
                          || (*((uint*)(s.m_aw + s.m_dwIdx + 10))) != 0x2D0041U
                          || (*((uint*)(s.m_aw + s.m_dwIdx + 12))) != 0x42004FU
                          || (*((uint*)(s.m_aw + s.m_dwIdx + 14))) != 0x45004AU
                          || (*((uint*)(s.m_aw + s.m_dwIdx + 16))) != 0x540043U
                          || (*((uint*)(s.m_aw + s.m_dwIdx + 18))) != 0x50002DU
                          || (*((uint*)(s.m_aw + s.m_dwIdx + 20))) != 0x4F0052U
                          || s.m_aw[s.m_dwIdx + 22] != 'P') s.SkipUnknownElements("ASAM-DATA-OBJECT-PROP");
                            s.m_dwIdx += 23;
                        if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    } else s.SkipWhitespace();
                }
                // A non-self-closing element must hold at least one child; if none was read,
                // ElementNotOptional is thrown.
                if (me.m_ASAM_DATA_OBJECT_PROP != null) me.m_ASAM_DATA_OBJECT_PROP.TrimExcess();
                else throw new XmlScanException(Error.ElementNotOptional, "ASAM-DATA-OBJECT-PROP");
                s.m_nTOS--;
            }
            return me;
        }
    }
}
