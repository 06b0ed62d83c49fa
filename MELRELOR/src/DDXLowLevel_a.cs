/*
 * Converts between XML text and plain objects in both directions. HO_MODEL holds a version string
 * and three child objects, FAL_T holds two text values, and DDX_ROOT_T holds one identifier
 * attribute. Each ToXml writes through a shared XmlStreamWriter, reserving room with Ensure before
 * its InternalAppend calls, and writes each child by calling that child's ToXml with the child's
 * tag name. Each static FromXml reads from a shared XmlScanner whose index the caller has already
 * moved past '<' and the element name. It consumes the attributes and the end of the start tag,
 * then reads the required children in a fixed order, pushing each child's name on the scanner's
 * tag stack. The out flag bScanEndTag tells the caller whether it still has to consume an end tag.
 */
#pragma warning disable CS0219

using System.Text;

namespace MELRELOR
{
    /// <summary>
    /// Holds the root element: a VERSION attribute and three child elements, which are written and
    /// read in the same fixed order.
    /// </summary>
    public class HO_MODEL
    {
        /// <summary>
        /// Defaults to "1.2". FromXml only overwrites it when the attribute is present, so input
        /// without VERSION keeps "1.2".
        /// </summary>
        protected string m_VERSION = "1.2";
        public string VERSION
        {
            get
            {
                return m_VERSION;
            }
            set
            {
                m_VERSION = value;
            }
        }
        /// <summary>
        /// All three child fields start as null. ToXml skips a null child, while FromXml throws
        /// unless all three appear in the input.
        /// </summary>
        protected ASAM_HARMONIZED_OBJECT m_ASAM_HARMONIZED_OBJECT = null;
        public ASAM_HARMONIZED_OBJECT ASAM_HARMONIZED_OBJECT
        {
            get
            {
                return m_ASAM_HARMONIZED_OBJECT;
            }
            set
            {
                m_ASAM_HARMONIZED_OBJECT = value;
            }
        }

        protected ASAM_DATA_DICTIONARY_SPEC m_ASAM_DATA_DICTIONARY_SPEC = null;
        public ASAM_DATA_DICTIONARY_SPEC ASAM_DATA_DICTIONARY_SPEC
        {
            get
            {
                return m_ASAM_DATA_DICTIONARY_SPEC;
            }
            set
            {
                m_ASAM_DATA_DICTIONARY_SPEC = value;
            }
        }

        protected ASAM_COMPANY_DATAS m_ASAM_COMPANY_DATAS = null;
        public ASAM_COMPANY_DATAS ASAM_COMPANY_DATAS
        {
            get
            {
                return m_ASAM_COMPANY_DATAS;
            }
            set
            {
                m_ASAM_COMPANY_DATAS = value;
            }
        }
        /// <summary>
        /// Writes the start tag with the optional VERSION attribute, then each non-null child, then
        /// the end tag, each tag followed by CRLF.
        /// </summary>
        internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
        {
            // Room for the start tag: 5 covers '<', '>' and CRLF, 11 covers the ten characters of
            // ` VERSION="` plus the closing quote, and each VERSION character gets eight units so
            // the encoded value has room to grow. With an 8-character tag and "1.2": 5 + 8 + 11 +
            // 24 = 48.
            uint n = (uint)(5 + sTag.Length + 11 + (m_VERSION != null? (uint)m_VERSION.Length * 8 : 0));
            sbXml.Ensure(n);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // A null VERSION, which is possible only through the setter, drops the attribute
            // entirely.
            if(m_VERSION != null) {
                sbXml.InternalAppend(" VERSION=\"");
                sbXml.EncodeAppend(m_VERSION);
                sbXml.InternalAppend('"');
            }
            sbXml.InternalAppend('>', '\r', '\n');
            // Children must be written in this order, because FromXml expects them in exactly this
            // sequence.
            if(m_ASAM_HARMONIZED_OBJECT != null) {
                m_ASAM_HARMONIZED_OBJECT.ToXml(sbXml, "ASAM-HARMONIZED-OBJECT");
            }
            if(m_ASAM_DATA_DICTIONARY_SPEC != null) {
                m_ASAM_DATA_DICTIONARY_SPEC.ToXml(sbXml, "ASAM-DATA-DICTIONARY-SPEC");
            }
            if(m_ASAM_COMPANY_DATAS != null) {
                m_ASAM_COMPANY_DATAS.ToXml(sbXml, "ASAM-COMPANY-DATAS");
            }
            // The children may have used up the earlier reservation, so room is reserved again:
            // '<', '/', '>' and CRLF make 5, plus the tag length.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }
        /// <summary>
        /// Scans the attributes of the start tag, then the three required children in order, and
        /// returns the filled object.
        /// </summary>
        internal static HO_MODEL FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            unsafe
            {
                HO_MODEL oHO_MODEL = new HO_MODEL();
                bool bVERSION = false;
                // Each pass handles one attribute. The loop ends when the index reaches '>' or
                // "/>".
                for(;;) {
                    s.SkipWhitespace();
                    s.Ensure(8);
                    s.m_sCurAttr = "VERSION";
                    // Ensure(8) comes first because this match reads up to offset 7. The test
                    // checks a single character as a cheap first filter, then reads 32 bits at
                    // offsets 0, 2, 4 and 6, subtracts fixed constants and ORs the differences.
                    // The result is zero only when all four reads match.
                    if((s.m_aw[s.m_dwIdx] == (uint)'V')
                       && ((*(uint*)(s.m_aw + s.m_dwIdx + 0) - 4522070U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 2) - 5439570U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 4) - 5177417U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 6) - 3997774U)) == 0)
                    {
                        s.m_dwIdx += 8;
                        // The index has already moved past the matched text, so a repeated VERSION
                        // throws with the scanner positioned after it.
                        if(bVERSION) {
                            throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "VERSION");
                        }
                        oHO_MODEL.m_VERSION = s.GetAttrString();
                        bVERSION = true;
                    }
                    else if((s.m_aw[s.m_dwIdx] == (uint)'>')
                            || ((s.m_aw[s.m_dwIdx] == (uint)'/')
                                && (s.m_aw[s.m_dwIdx + 1] == (uint)'>')))
                    {
                        // Leaves the index on '>' or '/' so the code below can tell an open start
                        // tag from a self-closed one.
                        break;
                    }
                    else {
                        // Unrecognised attributes are skipped, not rejected.
                        s.SkipAttribute();
                    }
                }
                // Clears the attribute name kept for the scanner once no attribute is being read.
                s.m_sCurAttr = null;
                // After '>', child content follows, so the flag stays true. In any other case
                // bCloseTag consumes the rest of the tag and decides the flag.
                bScanEndTag = true;
                if(s.m_aw[s.m_dwIdx] == (uint)'>') {
                    s.m_dwIdx++;
                }
                else {
                    bScanEndTag = s.bCloseTag();
                }
                s.SkipWhitespace();
                // Children are scanned only when content follows. A start tag that bCloseTag
                // closes without content returns with all three children null, even though they
                // are otherwise required.
                if(bScanEndTag) {
                    // Pushes the expected child name onto the scanner's tag stack while that child
                    // is being read.
                    s.m_nTOS++;
                    s.m_asTagStack[s.m_nTOS] = "ASAM-HARMONIZED-OBJECT";
                    // The match reads through offset 22, and bIsEndOfName checks offset 23, so 24
                    // units must be available.
                    s.Ensure(24);
                    // The same subtract-and-OR test as the attribute match, preceded by checks for
                    // '<' and one character at offset 6. bIsEndOfName keeps a longer name with the
                    // same prefix from matching.
                    if((s.m_aw[s.m_dwIdx] == (uint)'<')
                       && (s.m_aw[s.m_dwIdx + 6] == (uint)'H')
                       && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - 5439553U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 3) - 5046337U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 5) - 4718637U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 7) - 5374017U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 9) - 5177421U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 11) - 4784206U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 13) - 4522074U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 15) - 2949188U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 17) - 4325455U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 19) - 4522058U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 21) - 5505091U)) == 0
                        && s.bIsEndOfName(23))
                    {
                        // 23 is the length of '<' plus the 22 characters of
                        // ASAM-HARMONIZED-OBJECT.
                        s.m_dwIdx += 23;
                        bool bScanNestedEndTag;
                        oHO_MODEL.m_ASAM_HARMONIZED_OBJECT = ASAM_HARMONIZED_OBJECT.FromXml(s, out bScanNestedEndTag);
                        // A true flag means the child left its end tag unread, so it is checked
                        // and consumed here. When the flag is false, only whitespace is skipped.
                        if(bScanNestedEndTag) {
                            s.Ensure(25);
                            // Anything other than the expected end tag at this point is handed to
                            // SkipUnknownElements with the child's name before the index is
                            // advanced.
                            if(((*(uint*)(s.m_aw + s.m_dwIdx + 0) - 3080252U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 2) - 5439553U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 4) - 5046337U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 6) - 4718637U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 8) - 5374017U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 10) - 5177421U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 12) - 4784206U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 14) - 4522074U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 16) - 2949188U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 18) - 4325455U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 20) - 4522058U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 22) - 5505091U)) != 0)
                            {
                                s.SkipUnknownElements("ASAM-HARMONIZED-OBJECT");
                            }
                            // 24 is the length of "</" plus the 22-character name. A '>' right
                            // after it is taken directly, and anything else goes through CloseTag.
                            s.m_dwIdx += 24;
                            if(s.m_aw[s.m_dwIdx] == (uint)'>') {
                                s.m_dwIdx++;
                            }
                            else {
                                s.CloseTag();
                            }
                            s.SkipWhitespace();
                        }
                        else {
                            s.SkipWhitespace();
                        }
                    }
                    else {
                        // A missing or differently named child aborts the whole parse, because
                        // this element is required.
                        throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "ASAM-HARMONIZED-OBJECT");
                    }
                    // The pop and push together replace the top of the stack, so the depth stays
                    // one above its value on entry.
                    s.m_nTOS--;
                    s.m_nTOS++;
                    s.m_asTagStack[s.m_nTOS] = "ASAM-DATA-DICTIONARY-SPEC";
                    // The match reads through offset 25, and bIsEndOfName checks offset 26, giving
                    // 27.
                    s.Ensure(27);
                    if((s.m_aw[s.m_dwIdx] == (uint)'<')
                       && (s.m_aw[s.m_dwIdx + 6] == (uint)'D')
                       && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - 5439553U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 3) - 5046337U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 5) - 4456493U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 7) - 5505089U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 9) - 2949185U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 11) - 4784196U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 13) - 5505091U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 15) - 5177417U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 17) - 4259918U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 19) - 5832786U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 21) - 5439533U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 23) - 4522064U)|
                           (s.m_aw[s.m_dwIdx + 25] - 67)) == 0
                        && s.bIsEndOfName(26))
                    {
                        // 26 is '<' plus the 25 characters of ASAM-DATA-DICTIONARY-SPEC.
                        s.m_dwIdx += 26;
                        bool bScanNestedEndTag;
                        oHO_MODEL.m_ASAM_DATA_DICTIONARY_SPEC = ASAM_DATA_DICTIONARY_SPEC.FromXml(s, out bScanNestedEndTag);
                        if(bScanNestedEndTag) {
                            s.Ensure(28);
                            if(((*(uint*)(s.m_aw + s.m_dwIdx + 0) - 3080252U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 2) - 5439553U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 4) - 5046337U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 6) - 4456493U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 8) - 5505089U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 10) - 2949185U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 12) - 4784196U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 14) - 5505091U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 16) - 5177417U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 18) - 4259918U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 20) - 5832786U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 22) - 5439533U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 24) - 4522064U)|
                                (s.m_aw[s.m_dwIdx + 26] - 67)) != 0)
                            {
                                s.SkipUnknownElements("ASAM-DATA-DICTIONARY-SPEC");
                            }
                            // 27 is "</" plus the 25-character name.
                            s.m_dwIdx += 27;
                            if(s.m_aw[s.m_dwIdx] == (uint)'>') {
                                s.m_dwIdx++;
                            }
                            else {
                                s.CloseTag();
                            }
                            s.SkipWhitespace();
                        }
                        else {
                            s.SkipWhitespace();
                        }
                    }
                    else {
                        throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "ASAM-DATA-DICTIONARY-SPEC");
                    }
                    // Replaces the top of the stack again for the third child.
                    s.m_nTOS--;
                    s.m_nTOS++;
                    s.m_asTagStack[s.m_nTOS] = "ASAM-COMPANY-DATAS";
                    // The match reads through offset 18, and bIsEndOfName checks offset 19, giving
                    // 20.
                    s.Ensure(20);
                    if((s.m_aw[s.m_dwIdx] == (uint)'<')
                       && (s.m_aw[s.m_dwIdx + 6] == (uint)'C')
                       && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - 5439553U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 3) - 5046337U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 5) - 4390957U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 7) - 5046351U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 9) - 4259920U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 11) - 5832782U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 13) - 4456493U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 15) - 5505089U)|
                           (*(uint*)(s.m_aw + s.m_dwIdx + 17) - 5439553U)) == 0
                        && s.bIsEndOfName(19))
                    {
                        // 19 is '<' plus the 18 characters of ASAM-COMPANY-DATAS.
                        s.m_dwIdx += 19;
                        bool bScanNestedEndTag;
                        oHO_MODEL.m_ASAM_COMPANY_DATAS = ASAM_COMPANY_DATAS.FromXml(s, out bScanNestedEndTag);
                        if(bScanNestedEndTag) {
                            s.Ensure(21);
                            if(((*(uint*)(s.m_aw + s.m_dwIdx + 0) - 3080252U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 2) - 5439553U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 4) - 5046337U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 6) - 4390957U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 8) - 5046351U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 10) - 4259920U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 12) - 5832782U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 14) - 4456493U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 16) - 5505089U)|
                                (*(uint*)(s.m_aw + s.m_dwIdx + 18) - 5439553U)) != 0)
                            {
                                s.SkipUnknownElements("ASAM-COMPANY-DATAS");
                            }
                            // 20 is "</" plus the 18-character name.
                            s.m_dwIdx += 20;
                            if(s.m_aw[s.m_dwIdx] == (uint)'>') {
                                s.m_dwIdx++;
                            }
                            else {
                                s.CloseTag();
                            }
                            s.SkipWhitespace();
                        }
                        else {
                            s.SkipWhitespace();
                        }
                    }
                    else {
                        throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "ASAM-COMPANY-DATAS");
                    }
                    // Pops the last child name, returning the stack to its depth on entry.
                    s.m_nTOS--;
                }
                return oHO_MODEL;
            }
        }
    }
    /// <summary>
    /// Holds a pair of text values, KEY and VAL, stored as child elements with text content and no
    /// attributes.
    /// </summary>
    public class FAL_T
    {
        protected string m_KEY = null;
        public string KEY
        {
            get
            {
                return m_KEY;
            }
            set
            {
                m_KEY = value;
            }
        }
        protected string m_VAL = null;
        public string VAL
        {
            get
            {
                return m_VAL;
            }
            set
            {
                m_VAL = value;
            }
        }
        /// <summary>
        /// Only the start tag is reserved through Ensure. The KEY and VAL elements go through
        /// Append, with each value encoded, and each is written only when it is non-null.
        /// </summary>
        internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
        {
            uint n = (uint)(5 + sTag.Length);
            sbXml.Ensure(n);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
            if(m_KEY != null) {
                sbXml.Append("<KEY>");
                sbXml.EncodeAppend(m_KEY);
                sbXml.Append("</KEY>\r\n");
            }
            if(m_VAL != null) {
                sbXml.Append("<VAL>");
                sbXml.EncodeAppend(m_VAL);
                sbXml.Append("</VAL>\r\n");
            }
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }
        /// <summary>
        /// This element reads no attributes of its own. After the start tag, KEY and then VAL must
        /// both be present, in that order.
        /// </summary>
        internal static FAL_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            unsafe
            {
                FAL_T oFAL_T = new FAL_T();
                // After '>', content follows. Otherwise bSkipAttributesAndCloseTag discards any
                // attributes and decides whether content follows.
                bScanEndTag = true;
                if(s.m_aw[s.m_dwIdx] == (uint)'>') {
                    s.m_dwIdx++;
                }
                else {
                    bScanEndTag = s.bSkipAttributesAndCloseTag();
                }
                s.SkipWhitespace();
                if(bScanEndTag) {
                    s.m_nTOS++;
                    s.m_asTagStack[s.m_nTOS] = "KEY";
                    // The match reads through offset 3, and bIsEndOfName checks offset 4, so 5
                    // units must be available.
                    s.Ensure(5);
                    // Checks '<' and one character, then one 32-bit read at offset 1 and a single
                    // unit at offset 3, each compared with fixed values.
                    if((s.m_aw[s.m_dwIdx] == (uint)'<')
                       && (s.m_aw[s.m_dwIdx + 1] == (uint)'K')
                       && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - 4522059U)|
                           (s.m_aw[s.m_dwIdx + 3] - 89)) == 0
                       && s.bIsEndOfName(4))
                    {
                        // 4 is '<' plus the three characters of KEY. Attributes on KEY are
                        // ignored, and GetString reads its text content.
                        s.m_dwIdx += 4;
                        s.SkipAttributes();
                        oFAL_T.m_KEY = s.GetString();
                        s.Ensure(6);
                        // The 32-bit reads at offsets 0 and 2 and the single unit at offset 4 are
                        // compared with the expected end tag. A mismatch goes to
                        // SkipUnknownElements.
                        if(((*(uint*)(s.m_aw + s.m_dwIdx + 0) - 3080252U)|
                            (*(uint*)(s.m_aw + s.m_dwIdx + 2) - 4522059U)|
                            (s.m_aw[s.m_dwIdx + 4] - 89)) != 0)
                        {
                            s.SkipUnknownElements("KEY");
                        }
                        // 5 is "</" plus the three characters of KEY.
                        s.m_dwIdx += 5;
                        if(s.m_aw[s.m_dwIdx] == (uint)'>') {
                            s.m_dwIdx++;
                        }
                        else {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else {
                        // KEY is required. Without it, parsing stops before VAL is looked at.
                        throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "KEY");
                    }
                    s.m_nTOS--;
                    // Replaces the top of the stack with VAL. The same size rules apply: 5 units
                    // available, an advance of 4 past the start tag and 5 past the end tag.
                    s.m_nTOS++;
                    s.m_asTagStack[s.m_nTOS] = "VAL";
                    s.Ensure(5);
                    if((s.m_aw[s.m_dwIdx] == (uint)'<')
                       && (s.m_aw[s.m_dwIdx + 1] == (uint)'V')
                       && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - 4259926U)|
                           (s.m_aw[s.m_dwIdx + 3] - 76)) == 0
                       && s.bIsEndOfName(4))
                    {
                        s.m_dwIdx += 4;
                        s.SkipAttributes();
                        // The text content of VAL is read the same way as KEY, after skipping any
                        // attributes.
                        oFAL_T.m_VAL = s.GetString();
                        s.Ensure(6);
                        if(((*(uint*)(s.m_aw + s.m_dwIdx + 0) - 3080252U)|
                            (*(uint*)(s.m_aw + s.m_dwIdx + 2) - 4259926U)|
                            (s.m_aw[s.m_dwIdx + 4] - 76)) != 0)
                        {
                            s.SkipUnknownElements("VAL");
                        }
                        s.m_dwIdx += 5;
                        if(s.m_aw[s.m_dwIdx] == (uint)'>') {
                            s.m_dwIdx++;
                        }
                        else {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else {
                        // VAL is required as well, so an element that has KEY but no VAL throws
                        // here.
                        throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "VAL");
                    }
                    // Pops the VAL entry, returning the stack to its depth on entry.
                    s.m_nTOS--;
                }
                return oFAL_T;
            }
        }
    }
    /// <summary>
    /// Holds an element whose only data is the required ID attribute.
    /// </summary>
    public class DDX_ROOT_T
    {
        protected string m_ID = null;
        public string ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }
        /// <summary>
        /// Always writes a self-closing element with the ID attribute and never writes child
        /// content. 5 covers '&lt;', "/&gt;" and CRLF, and 6 covers ` ID="` plus the closing quote.
        /// With a 4-character tag and ID "abc": 5 + 4 + 6 + 24 = 39.
        /// </summary>
        internal virtual void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
        {
            uint n = (uint)(5 + sTag.Length + 6 + (m_ID != null? (uint)m_ID.Length * 8 : 0));
            sbXml.Ensure(n);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend(" ID=\"");
            sbXml.EncodeAppend(m_ID);
            sbXml.InternalAppend('"');
            sbXml.InternalAppend('/', '>', '\r', '\n');
        }
        /// <summary>
        /// Reads the attributes and requires ID. The object returned has only ID set.
        /// </summary>
        internal static DDX_ROOT_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            unsafe
            {
                DDX_ROOT_T oDDX_ROOT_T = new DDX_ROOT_T();
                bool bID = false;
                for(;;) {
                    s.SkipWhitespace();
                    s.Ensure(3);
                    s.m_sCurAttr = "ID";
                    // A single 32-bit read at the current index is compared with a fixed value,
                    // and offset 2 must be '='. Ensure(3) covers offsets 0 to 2, and a match
                    // advances past all three.
                    if((*(uint*)(s.m_aw + s.m_dwIdx) == 4456521U)
                       && (s.m_aw[s.m_dwIdx + 2] == (uint)'='))
                    {
                        s.m_dwIdx += 3;
                        if(bID) {
                            throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");
                        }
                        oDDX_ROOT_T.m_ID = s.GetAttrString();
                        bID = true;
                    }
                    else if((s.m_aw[s.m_dwIdx] == (uint)'>')
                            || ((s.m_aw[s.m_dwIdx] == (uint)'/')
                                && (s.m_aw[s.m_dwIdx + 1] == (uint)'>')))
                    {
                        break;
                    }
                    else {
                        s.SkipAttribute();
                    }
                }
                s.m_sCurAttr = null;
                // Checked after the loop, so ID may appear anywhere among the attributes, but it
                // must appear exactly once.
                if(!bID) {
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "DDX_ROOT_T");
                }
                // The flag is reported as with HO_MODEL, but this method reads no children, so any
                // content after '>' is left for the caller to consume along with the end tag.
                bScanEndTag = true;
                if(s.m_aw[s.m_dwIdx] == (uint)'>') {
                    s.m_dwIdx++;
                }
                else {
                    bScanEndTag = s.bCloseTag();
                }
                s.SkipWhitespace();
                return oDDX_ROOT_T;
            }
        }
    }
}
