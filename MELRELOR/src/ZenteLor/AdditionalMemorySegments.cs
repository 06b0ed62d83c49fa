/*
 * Holds a list of MemorySegment items and converts it to and from XML. ToXml writes an enclosing
 * element and has each non-null item write itself as a MemorySegment child. FromXml reads
 * consecutive MemorySegment children through the shared XmlScanner and passes each item's body to
 * MemorySegment.FromXml. The caller must place the scanner just after the enclosing element's
 * name, and it handles anything outside this element.
 */
using XmlHelper;

namespace ZenteLor
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;


    public class AdditionalMemorySegments {
        
        /// <summary>
        /// Stays null until the first item is read or assigned; ToXml treats null and empty the
        /// same way and writes only the opening and closing tags.
        /// </summary>
        protected List<MemorySegment> m_MemorySegment;

        public List<MemorySegment> MemorySegment
        {
            get
            {
                return this.m_MemorySegment;
            }
            set
            {
                this.m_MemorySegment = value;
            }
        }


        internal void ToXml(XmlStreamWriter sbXml, string sTag)
        {
            // Room is reserved for the longer of the two tag lines. The closing line "</" + tag +
            // ">\r\n" needs 5 + length (for example 17 for a 12-character tag), while the opening
            // line needs one less.
            int nEnsure = 5 + sTag.Length;
            sbXml.Ensure((uint)nEnsure);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend(">\r\n");
            if (m_MemorySegment != null)
                foreach (MemorySegment oMemorySegment in m_MemorySegment)
                {
                    if (oMemorySegment != null)
                        oMemorySegment.ToXml(sbXml, "MemorySegment");
                }
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend(">\r\n");
        }

        /// <summary>
        /// Returns a new object. bScanEndTag is true when the opening tag ended with '&gt;' and
        /// otherwise takes the result of bSkipAttributesAndCloseTag, so the caller knows whether to
        /// look for a matching end tag.
        /// </summary>
        internal unsafe static AdditionalMemorySegments FromXml(XmlScanner s, out bool bScanEndTag)
        {
            AdditionalMemorySegments obj = new AdditionalMemorySegments();
            bScanEndTag = true;
            if (s.m_aw[s.m_dwIdx] != '>')
                bScanEndTag = s.bSkipAttributesAndCloseTag();
            else
                s.m_dwIdx++;
            s.SkipWhitespace();
            // The expected child name is pushed on the scanner's tag stack for the whole loop and
            // popped just before returning.
            ++s.m_nTOS; s.m_asTagStack[s.m_nTOS] = "MemorySegment";
            while (true)
            {
                // MemorySegment
                s.Ensure(15);
                // Matches "<MemorySegment" after a quick first-letter test by reading pairs of
                // UTF-16 characters as one 32-bit value each, with the first character in the low
                // half. The 15 ensured characters cover the 14 compared plus the one that
                // bIsEndOfName(14) inspects.
                if ( !(s.m_aw[s.m_dwIdx    ] == '<' &&
                    s.m_aw[s.m_dwIdx + 1] == 'M' &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 1] -  (((uint)'M') | ((uint)'e') << 16)) == 0 &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 3] -  (((uint)'m') | ((uint)'o') << 16)) == 0 &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 5] -  (((uint)'r') | ((uint)'y') << 16)) == 0 &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 7] -  (((uint)'S') | ((uint)'e') << 16)) == 0 &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 9] -  (((uint)'g') | ((uint)'m') << 16)) == 0 &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 11] - (((uint)'e') | ((uint)'n') << 16)) == 0 &&
                    s.m_aw[s.m_dwIdx + 13] -           ('t') == 0 &&
                    s.bIsEndOfName(14)))
                    break;
                s.m_dwIdx += 14;

                // The list is created lazily, so input with no MemorySegment children leaves it
                // null.
                if (obj.m_MemorySegment == null) obj.m_MemorySegment = new List<MemorySegment>();
                bool bScanEndTagInner;
                obj.m_MemorySegment.Add(ZenteLor.MemorySegment.FromXml(s, out bScanEndTagInner));
                // When the item reports false, no end tag is looked for and scanning moves
                // straight to the next child.
                if (bScanEndTagInner)
                {
                    s.Ensure(16);
                    // Sixteen characters are ensured: 15 for "</MemorySegment" plus the next one.
                    // On any mismatch SkipUnknownElements runs before the index moves past those
                    // 15.
                    if ( (*(uint*)&s.m_aw[s.m_dwIdx] -      (((uint)'<') | ((uint)'/') << 16)) != 0 ||
                        (*(uint*)&s.m_aw[s.m_dwIdx + 2] -  (((uint)'M') | ((uint)'e') << 16)) != 0 ||
                        (*(uint*)&s.m_aw[s.m_dwIdx + 4] -  (((uint)'m') | ((uint)'o') << 16)) != 0 ||
                        (*(uint*)&s.m_aw[s.m_dwIdx + 6] -  (((uint)'r') | ((uint)'y') << 16)) != 0 ||
                        (*(uint*)&s.m_aw[s.m_dwIdx + 8] -  (((uint)'S') | ((uint)'e') << 16)) != 0 ||
                        (*(uint*)&s.m_aw[s.m_dwIdx + 10] - (((uint)'g') | ((uint)'m') << 16)) != 0 ||
                        (*(uint*)&s.m_aw[s.m_dwIdx + 12] - (((uint)'e') | ((uint)'n') << 16)) != 0 ||
                        s.m_aw[s.m_dwIdx + 14] -           ('t') != 0)
                        s.SkipUnknownElements("MemorySegment");
                    s.m_dwIdx += 15;
                    if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++;
                    else s.CloseTag();
                    s.SkipWhitespace();
                }
            }
            // TrimExcess drops spare capacity once no more items will be added; with no items the
            // list stays null.
            if (obj.m_MemorySegment != null) obj.m_MemorySegment.TrimExcess();
            s.m_nTOS--;
            return obj;
        }


    }


}
