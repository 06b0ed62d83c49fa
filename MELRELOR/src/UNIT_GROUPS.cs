using System;
using System.Collections.Generic;
using XmlHelper;

namespace MELRELOR
{
    /// <summary>
    /// Wraps a list of UNIT_GROUP children and reads or writes them as one element; when that
    /// element has a content body, it must hold at least one UNIT-GROUP child.
    /// </summary>
    public class UNIT_GROUPS
    {
        /// <summary>
        /// This data type uses a list; the number of occurrences of the element UNIT_GROUPS is unlimited and its contents is not altered by the
        /// parsing process.
        /// </summary>
        protected List<UNIT_GROUP> m_UNIT_GROUP;

        public List<UNIT_GROUP> UNIT_GROUP
        { get { return m_UNIT_GROUP; } set { m_UNIT_GROUP = value; } }

        internal void ToXml(XmlStreamWriter sbXml, String sTag)
        {
            // A null or empty list is written as a self-closing tag, so the closing-tag code below
            // runs only when there is at least one item.
            if (m_UNIT_GROUP == null || m_UNIT_GROUP.Count == 0)
            {
                sbXml.Ensure((uint)(5 + sTag.Length));
                sbXml.InternalAppend('<');
                sbXml.InternalAppend(sTag);
                sbXml.InternalAppend('/', '>', '\r', '\n');
                return;
            }
            #region Upper limit
            unsafe
            {
                // Only the opening tag is reserved here; the closing tag reserves its own space
                // further down.
                int nMax = 5 + sTag.Length;
                sbXml.Ensure((uint)nMax);
            }
            #endregion

            #region Code Body
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
            if (m_UNIT_GROUP != null)
            {
                foreach (UNIT_GROUP cl in m_UNIT_GROUP)
                {
                    // Null entries are skipped and produce no element.
                    if(cl != null)
                    cl.ToXml(sbXml, "UNIT-GROUP");
                }
            }
            sbXml.Ensure((uint)(5 + sTag.Length)); 
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
            #endregion
        }

        internal unsafe static UNIT_GROUPS FromXml(XmlScanner s, out Boolean bScanEndTag)
        {
            UNIT_GROUPS cls = new UNIT_GROUPS();
            // A '>' ends the opening tag and means content follows; otherwise the remaining
            // attributes are skipped, and the helper's result says whether a body follows. If none
            // follows, nothing below runs and the list stays null without an error.
            bScanEndTag = true;
            if (*(s.m_aw + s.m_dwIdx) == (UInt16)'>')
            { // ">"
                s.m_dwIdx++;
            }
            else
            {
                bScanEndTag = s.bSkipAttributesAndCloseTag();
            }
            s.SkipWhitespace();
            if (bScanEndTag)
            {
                // The child name is pushed on the scanner's tag stack for the length of the loop
                // and popped after it.
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "UNIT-GROUP";
                while (true)
                {
                    s.Ensure(12);
                    // Matches the 11 characters of "<UNIT-GROUP", reading the last ten as
                    // two-character UInt32 pairs from the 'U'; bIsEndOfName(11) checks the
                    // character after the name, and Ensure(12) covers all twelve. Anything that
                    // does not match ends the loop.
                    if (*(s.m_aw + s.m_dwIdx) == (UInt16)'<'
                        && *(s.m_aw + s.m_dwIdx + 1) == (UInt16)'U'
                        && 0 == ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) - ((UInt32)'U' | (UInt32)'N' << 16)) | (*(UInt32*)(s.m_aw + s.m_dwIdx + 3) - ((UInt32)'I' | (UInt32)'T' << 16)) | (*(UInt32*)(s.m_aw + s.m_dwIdx + 5) - ((UInt32)'-' | (UInt32)'G' << 16)) | (*(UInt32*)(s.m_aw + s.m_dwIdx + 7) - ((UInt32)'R' | (UInt32)'O' << 16)) | (*(UInt32*)(s.m_aw + s.m_dwIdx + 9) - ((UInt32)'U' | (UInt32)'P' << 16)))
                        && s.bIsEndOfName(11))
                    { // "<UNIT-GROUP" EndOfName 
                        s.m_dwIdx += 11;
                        if (cls.m_UNIT_GROUP == null)
                        {
                            cls.m_UNIT_GROUP = new List<UNIT_GROUP>();
                        }
                        Boolean bChildScanEndTag;
                        // Each child parses its own attributes and reports through
                        // bChildScanEndTag whether a closing tag must still be consumed here.
                        cls.m_UNIT_GROUP.Add(MELRELOR.UNIT_GROUP.FromXml(s, out bChildScanEndTag));
                        if (bChildScanEndTag)
                        {
                            s.Ensure(13);
                            // Compares the 12 characters of "</UNIT-GROUP". If they differ,
                            // SkipUnknownElements runs before the 12-character advance, and
                            // Ensure(13) also covers the character after them.
                            if (0 != ((*(UInt32*)(s.m_aw + s.m_dwIdx) - ((UInt32)'<' | (UInt32)'/' << 16)) | (*(UInt32*)(s.m_aw + s.m_dwIdx + 2) - ((UInt32)'U' | (UInt32)'N' << 16)) | (*(UInt32*)(s.m_aw + s.m_dwIdx + 4) - ((UInt32)'I' | (UInt32)'T' << 16)) | (*(UInt32*)(s.m_aw + s.m_dwIdx + 6) - ((UInt32)'-' | (UInt32)'G' << 16)) | (*(UInt32*)(s.m_aw + s.m_dwIdx + 8) - ((UInt32)'R' | (UInt32)'O' << 16)) | (*(UInt32*)(s.m_aw + s.m_dwIdx + 10) - ((UInt32)'U' | (UInt32)'P' << 16))))
                            {   //`</UNIT-GROUP xxx
                                s.SkipUnknownElements("UNIT-GROUP");
                            }
                            s.m_dwIdx += 12;
                            // A '>' right after the name finishes the end tag; otherwise CloseTag
                            // consumes the rest.
                            if (*(s.m_aw + s.m_dwIdx) == (UInt16)'>')
                            { // ">"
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
                    else break;
                }
                // TrimExcess drops spare list capacity, and a body with no UNIT-GROUP child throws
                // ElementNotOptional.
                if (cls.m_UNIT_GROUP != null)
                {
                    cls.m_UNIT_GROUP.TrimExcess();
                }
                else
                {
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "UNIT-GROUP");
                }
                s.m_nTOS--;
            }
            return cls;
        }
    }
}
