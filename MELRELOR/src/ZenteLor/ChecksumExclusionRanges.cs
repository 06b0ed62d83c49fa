/*
 * Maps a list of memory blocks to and from XML. ChecksumExclusionRanges holds MemoryBlock
 * children, and each MemoryBlock holds one StartAddress and a list of Length values, all unsigned
 * 64-bit. Writing goes top-down: each level emits its own element and calls ToXml on the level
 * below. Reading follows the same path through one shared XmlScanner, and MemoryBlock.FromXml
 * reads its fields in fixed order, StartAddress first and then every Length. At both levels the
 * expected child name is pushed on the scanner's tag stack and popped on the way out.
 */
using XmlHelper;

namespace ZenteLor
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;

    /// <summary>
    /// One block with a required start address and one or more Length values. FromXml throws if
    /// either is absent, while ToXml writes whatever the fields hold.
    /// </summary>
    public class MemoryBlock {


        protected ulong m_StartAddress;
        /// <summary>
        /// Null until a Length is read or assigned; ToXml writes no Length elements when it is null
        /// or empty.
        /// </summary>
        protected List<ulong> m_Length;

        public ulong StartAddress {
            get {
                return this.m_StartAddress;
            }
            set {
                this.m_StartAddress = value;
            }
        }


        public List<ulong> Length {
            get {
                return this.m_Length;
            }
            set {
                this.m_Length = value;
            }
        }

        internal void ToXml(XmlStreamWriter sbXml, string sTag)
        {
            // Reserves 5 + tag length, enough for the longer of the two tag lines, "</" + tag +
            // ">\r\n".
            int nEnsure = 5 + sTag.Length;
            sbXml.Ensure((uint)nEnsure);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend(">\r\n");
            sbXml.Append("<StartAddress>");
            // StartAddress is written unconditionally, even when zero, so every written block has
            // the element that FromXml requires.
            sbXml.Append(m_StartAddress);
            sbXml.Append("</StartAddress>\r\n");
            if (m_Length != null)
                foreach (ulong u in m_Length)
                {
                    sbXml.Append("<Length>");
                    sbXml.Append(u);
                    sbXml.Append("</Length>\r\n");
                }
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend(">\r\n");
        }

        /// <summary>
        /// Expects the scanner just past the "MemoryBlock" name. Reads one StartAddress and then a
        /// run of Length elements, and throws XmlScanException with ElementNotOptional when either
        /// is missing.
        /// </summary>
        internal unsafe static MemoryBlock FromXml(XmlScanner s, out bool bScanEndTag)
        {
            MemoryBlock obj = new MemoryBlock();
            bScanEndTag = true;
            if (s.m_aw[s.m_dwIdx] != '>')
                bScanEndTag = s.bSkipAttributesAndCloseTag();
            else
                s.m_dwIdx++;
            s.SkipWhitespace();
            // StartAddress is pushed as the current child name; later it is replaced by Length
            // with a pop and push rather than a new level.
            ++s.m_nTOS; s.m_asTagStack[s.m_nTOS] = "StartAddress";
            // StartAddress
            s.Ensure(14);
            // Checks "<StartAddress" as '<', a quick first-letter test and six character pairs
            // read as 32-bit values, with bIsEndOfName(13) testing the character after the name;
            // 14 characters are ensured for those reads.
            if (!(s.m_aw[s.m_dwIdx] == '<' &&
                s.m_aw[s.m_dwIdx + 1] == 'S' &&
                (*(uint*)&s.m_aw[s.m_dwIdx + 1] - (((uint)'S') | ((uint)'t') << 16)) == 0 &&
                (*(uint*)&s.m_aw[s.m_dwIdx + 3] - (((uint)'a') | ((uint)'r') << 16)) == 0 &&
                (*(uint*)&s.m_aw[s.m_dwIdx + 5] - (((uint)'t') | ((uint)'A') << 16)) == 0 &&
                (*(uint*)&s.m_aw[s.m_dwIdx + 7] - (((uint)'d') | ((uint)'d') << 16)) == 0 &&
                (*(uint*)&s.m_aw[s.m_dwIdx + 9] - (((uint)'r') | ((uint)'e') << 16)) == 0 &&
                (*(uint*)&s.m_aw[s.m_dwIdx + 11] - (((uint)'s') | ((uint)'s') << 16)) == 0 &&
                s.bIsEndOfName(13)))
                throw new XmlScanException(Error.ElementNotOptional, "StartAddress");
            s.m_dwIdx += 13;
            s.SkipAttributes();
            // SkipAttributes moves past any attributes on the element before GetUInt64 reads the
            // text content as the address.
            obj.m_StartAddress = s.GetUInt64();
            s.Ensure(15);
            // The end tag "</StartAddress" is 14 characters, and 15 are ensured so the following
            // '>' can be tested. On a mismatch SkipUnknownElements runs before the index advances
            // by 14.
            if ((*(uint*)&s.m_aw[s.m_dwIdx] -          (((uint)'<') | ((uint)'/') << 16)) != 0 ||
                (*(uint*)&s.m_aw[s.m_dwIdx + 2] -      (((uint)'S') | ((uint)'t') << 16)) != 0 ||
                (*(uint*)&s.m_aw[s.m_dwIdx + 4] -      (((uint)'a') | ((uint)'r') << 16)) != 0 ||
                (*(uint*)&s.m_aw[s.m_dwIdx + 6] -      (((uint)'t') | ((uint)'A') << 16)) != 0 ||
                (*(uint*)&s.m_aw[s.m_dwIdx + 8] -      (((uint)'d') | ((uint)'d') << 16)) != 0 ||
                (*(uint*)&s.m_aw[s.m_dwIdx + 10] -     (((uint)'r') | ((uint)'e') << 16)) != 0 ||
                (*(uint*)&s.m_aw[s.m_dwIdx + 12] -     (((uint)'s') | ((uint)'s') << 16)) != 0)
                s.SkipUnknownElements("StartAddress");
            s.m_dwIdx += 14;
            if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++;
            else s.CloseTag();
            s.SkipWhitespace();
            // Pop then push replaces the top of the tag stack and keeps the same depth for the
            // Length loop.
            s.m_nTOS--;
            s.m_nTOS++;
            s.m_asTagStack[s.m_nTOS] = "Length";
            while (true)
            {
                // Length
                s.Ensure(8);
                // Each pass matches "<Length" plus an end-of-name check at offset 7; the first
                // element that does not match ends the loop.
                if ( !(s.m_aw[s.m_dwIdx   ] == '<' &&
                    s.m_aw[s.m_dwIdx + 1] == 'L' &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 1] -  (((uint)'L') | ((uint)'e') << 16)) == 0 &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 3] -  (((uint)'n') | ((uint)'g') << 16)) == 0 &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 5] -  (((uint)'t') | ((uint)'h') << 16)) == 0 &&
                    s.bIsEndOfName(7)))
                    break;
                s.m_dwIdx += 7;
                s.SkipAttributes();
                // Created on the first Length, so a block with none keeps a null list and fails
                // the check after the loop.
                if (obj.m_Length == null) obj.m_Length = new List<ulong>();
                ulong ulVal = s.GetUInt64();
                obj.m_Length.Add(ulVal);

                s.Ensure(9);
                // The end tag "</Length" takes 8 characters, with one more ensured for the '>'
                // test. If it does not match, SkipUnknownElements is called before the 8-character
                // advance.
                if ( !((*(uint*)&s.m_aw[s.m_dwIdx] - (((uint)'<') | ((uint)'/') << 16)) == 0 &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 2] - (((uint)'L') | ((uint)'e') << 16)) == 0 &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 4] - (((uint)'n') | ((uint)'g') << 16)) == 0 &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 6] - (((uint)'t') | ((uint)'h') << 16)) == 0))
                    s.SkipUnknownElements("Length");
                s.m_dwIdx += 8;
                if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++;
                else s.CloseTag();
                s.SkipWhitespace();
            }
            // At least one Length is required. For example, a block with StartAddress 4096 and no
            // Length elements throws here instead of returning a block with a null list.
            if (obj.m_Length != null) obj.m_Length.TrimExcess();
            else
                throw new XmlScanException(Error.ElementNotOptional, "Length");
            s.m_nTOS--;
            return obj;
        }


    }

    /// <summary>
    /// Top-level container whose FromXml reads zero or more MemoryBlock children; an empty element
    /// gives an object with a null list, not an error.
    /// </summary>
    public class ChecksumExclusionRanges {
        
        protected List<MemoryBlock> m_MemoryBlock;

        public List<MemoryBlock> MemoryBlock
        {
            get
            {
                return this.m_MemoryBlock;
            }
            set
            {
                this.m_MemoryBlock = value;
            }
        }


        internal void ToXml(XmlStreamWriter sbXml, string sTag)
        {
            int nEnsure = 5 + sTag.Length;
            sbXml.Ensure((uint)nEnsure);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend(">\r\n");
            // Null entries in the list are skipped and leave nothing in the output.
            if (m_MemoryBlock != null)
                foreach (MemoryBlock oMemoryBlock in m_MemoryBlock)
                {
                    if (oMemoryBlock != null)
                        oMemoryBlock.ToXml(sbXml, "MemoryBlock");
                }
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend(">\r\n");
        }

        /// <summary>
        /// Finishes the opening tag and sets bScanEndTag, then reads MemoryBlock children until the
        /// next element is something else.
        /// </summary>
        internal unsafe static ChecksumExclusionRanges FromXml(XmlScanner s, out bool bScanEndTag)
        {
            ChecksumExclusionRanges obj = new ChecksumExclusionRanges();
            bScanEndTag = true;
            if (s.m_aw[s.m_dwIdx] != '>')
                bScanEndTag = s.bSkipAttributesAndCloseTag();
            else
                s.m_dwIdx++;
            s.SkipWhitespace();
            ++s.m_nTOS; s.m_asTagStack[s.m_nTOS] = "MemoryBlock";
            while (true)
            {
                // MemoryBlock
                s.Ensure(13);
                // Matches "<MemoryBlock" (12 characters) and tests the character at offset 12 with
                // bIsEndOfName, hence 13 ensured.
                if ( !(s.m_aw[s.m_dwIdx    ] == '<' &&
                    s.m_aw[s.m_dwIdx + 1] == 'M' &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 1] -  (((uint)'M') | ((uint)'e') << 16)) == 0 &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 3] -  (((uint)'m') | ((uint)'o') << 16)) == 0 &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 5] -  (((uint)'r') | ((uint)'y') << 16)) == 0 &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 7] -  (((uint)'B') | ((uint)'l') << 16)) == 0 &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 9] -  (((uint)'o') | ((uint)'c') << 16)) == 0 &&
                    s.m_aw[s.m_dwIdx + 11] -           ('k') == 0 &&
                    s.bIsEndOfName(12)))
                    break;
                s.m_dwIdx += 12;

                if (obj.m_MemoryBlock == null) obj.m_MemoryBlock = new List<MemoryBlock>();
                bool bScanEndTagInner;
                obj.m_MemoryBlock.Add(ZenteLor.MemoryBlock.FromXml(s, out bScanEndTagInner));
                // An end tag is looked for only after items that reported true. For
                // "</MemoryBlock", 14 characters are ensured: its 13 plus the next one.
                if (bScanEndTagInner)
                {
                    s.Ensure(14);
                    if ( (*(uint*)&s.m_aw[s.m_dwIdx] -      (((uint)'<') | ((uint)'/') << 16)) != 0 ||
                        (*(uint*)&s.m_aw[s.m_dwIdx + 2] -  (((uint)'M') | ((uint)'e') << 16)) != 0 ||
                        (*(uint*)&s.m_aw[s.m_dwIdx + 4] -  (((uint)'m') | ((uint)'o') << 16)) != 0 ||
                        (*(uint*)&s.m_aw[s.m_dwIdx + 6] -  (((uint)'r') | ((uint)'y') << 16)) != 0 ||
                        (*(uint*)&s.m_aw[s.m_dwIdx + 8] -  (((uint)'B') | ((uint)'l') << 16)) != 0 ||
                        (*(uint*)&s.m_aw[s.m_dwIdx + 10] - (((uint)'o') | ((uint)'c') << 16)) != 0 ||
                        s.m_aw[s.m_dwIdx + 12] -           ('k') != 0)
                        s.SkipUnknownElements("MemoryBlock");
                    s.m_dwIdx += 13;
                    if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++;
                    else s.CloseTag();
                    s.SkipWhitespace();
                }
            }
            // TrimExcess runs only when at least one block was read; with none the list stays
            // null.
            if (obj.m_MemoryBlock != null) obj.m_MemoryBlock.TrimExcess();
            s.m_nTOS--;
            return obj;
        }


    }


}
