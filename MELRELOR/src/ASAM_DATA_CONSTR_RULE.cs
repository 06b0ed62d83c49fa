/*
 * Serialises and parses a constraint-rule element and its list wrapper through the shared writer
 * and scanner. A rule holds an optional CONSTR-LEVEL text child and optional ASAM_PHYS_CONSTR and
 * ASAM_INTERNAL_CONSTR children. These are written and read in that fixed order, and the nested
 * objects handle themselves through their own ToXml and FromXml. ASAM_DATA_CONSTR_RULES loops over
 * rule elements, calls ASAM_DATA_CONSTR_RULE.FromXml for each and consumes each closing tag
 * itself. Every FromXml expects the scanner index just past the element name and records the child
 * currently expected in m_asTagStack.
 */
using System.Collections.Generic;

namespace MELRELOR
{
    /// <summary>
    /// Each of the three members stays null when its element is absent from the input.
    /// </summary>
    public class ASAM_DATA_CONSTR_RULE
    {
        protected string m_CONSTR_LEVEL;
        protected ASAM_PHYS_CONSTR m_ASAM_PHYS_CONSTR;
        protected ASAM_INTERNAL_CONSTR m_ASAM_INTERNAL_CONSTR;

        public string CONSTR_LEVEL
        {
            get { return m_CONSTR_LEVEL; }
            set { m_CONSTR_LEVEL = value; }
        }
        public ASAM_PHYS_CONSTR ASAM_PHYS_CONSTR
        {
            get { return m_ASAM_PHYS_CONSTR; }
            set { m_ASAM_PHYS_CONSTR = value; }
        }
        public ASAM_INTERNAL_CONSTR ASAM_INTERNAL_CONSTR
        {
            get { return m_ASAM_INTERNAL_CONSTR; }
            set { m_ASAM_INTERNAL_CONSTR = value; }
        }

        /// <summary>
        /// Writes the opening tag, then only the non-null children in the order level, physical,
        /// internal, then the closing tag. A rule with all three null still produces an opening and
        /// closing pair with nothing between them.
        /// </summary>
        internal unsafe void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
        {
            // Build result XML string
            var u32MaxStrLen = 5 + sTag.Length;
            sbXml.Ensure((uint)u32MaxStrLen);
            // Fixed Length String (5 Chars)
            // <Tag
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // Tag>
            sbXml.InternalAppend('>', '\r', '\n');
            if (m_CONSTR_LEVEL != null)
            {
                // The tag text goes through Append unchanged, while the level text goes through
                // EncodeAppend.
                sbXml.Append("<CONSTR-LEVEL>"); sbXml.EncodeAppend(m_CONSTR_LEVEL); sbXml.Append("</CONSTR-LEVEL>\r\n");
            }
            if (m_ASAM_PHYS_CONSTR != null)
                m_ASAM_PHYS_CONSTR.ToXml(sbXml, "ASAM-PHYS-CONSTR");
            if (m_ASAM_INTERNAL_CONSTR != null)
                m_ASAM_INTERNAL_CONSTR.ToXml(sbXml, "ASAM-INTERNAL-CONSTR");
            // Fixed Length String (5 Chars)
            // </Tag>
            sbXml.Ensure((uint)5 + (uint)sTag.Length);
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        /// <summary>
        /// Reads the rule's children in a fixed order. Each child is optional, and one that appears
        /// out of that order matches none of the three checks. bScanEndTag reports whether the
        /// caller must still consume the rule's closing tag.
        /// </summary>
        internal static unsafe ASAM_DATA_CONSTR_RULE FromXml(
            XmlHelper.XmlScanner s,
            out bool bScanEndTag)
        {
            ASAM_DATA_CONSTR_RULE Item = new ASAM_DATA_CONSTR_RULE();

            // End the tag
            bScanEndTag = true;
            // Attributes on the rule are not kept. A plain '>' keeps the flag true; anything else
            // goes to bSkipAttributesAndCloseTag, which supplies the flag.
            if (*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == '>')
                s.m_dwIdx++; // happy path
            else
                bScanEndTag = s.bSkipAttributesAndCloseTag();  // unhappy path

            s.SkipWhitespace();

            if (bScanEndTag)
            {
                // Each child's name goes into the same tag-stack slot in turn. The
                // decrement-increment pairs between children keep the depth one above entry, and
                // the final decrement restores the entry depth.
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "CONSTR-LEVEL";
                //simple property
                s.Ensure(14);
                // Fourteen characters were made readable: '<', the 12-character name, and the
                // character after it that bIsEndOfName(13) tests.
                if (*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == '<' &&
                    *((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2)) == 'R' &&
                    *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2)) == 0x004F0043 &&
                    *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2)) == 0x0053004E &&
                    *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2)) == 0x00520054 &&
                    *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2)) == 0x004C002D &&
                    *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 9) * 2)) == 0x00560045 &&
                    *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 11) * 2)) == 0x004C0045 &&
                    s.bIsEndOfName(13))
                {
                    // Skips '<' and the name, then any attributes of the level element, so
                    // GetString starts at its text.
                    s.m_dwIdx += 13;
                    s.SkipAttributes();
                    Item.m_CONSTR_LEVEL = s.GetString();

                    // Fifteen characters cover '</', the 12-character name and the character after
                    // it.
                    s.Ensure(15);
                    if (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 0) * 2)) != 0x002F003c ||
                        *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2)) != 0x004F0043 ||
                        *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2)) != 0x0053004E ||
                        *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2)) != 0x00520054 ||
                        *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2)) != 0x004C002D ||
                        *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 10) * 2)) != 0x00560045 ||
                        *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 12) * 2)) != 0x004C0045)
                    {
                        s.SkipUnknownElements("CONSTR-LEVEL");
                    }
                    // Moves past '</' and the name. A following '>' is consumed directly;
                    // otherwise CloseTag handles the rest of the tag.
                    s.m_dwIdx += 14;
                    // End the tag
                    if (*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == '>')
                        s.m_dwIdx++;
                    else
                        s.CloseTag();
                    s.SkipWhitespace();
                }
                // The slot is reused: the level name is replaced by the next expected child name.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ASAM-PHYS-CONSTR";
                //class
                s.Ensure(18);
                // Eighteen readable characters cover '<', the 16-character name and the character
                // after it. Because of short-circuiting, '<' and the seventh character are
                // compared before the 32-bit comparisons.
                if (*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == '<' &&
                    *((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2)) == 'P' &&
                    *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2)) == 0x00530041 &&
                    *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2)) == 0x004D0041 &&
                    *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2)) == 0x0050002D &&
                    *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2)) == 0x00590048 &&
                    *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 9) * 2)) == 0x002D0053 &&
                    *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 11) * 2)) == 0x004F0043 &&
                    *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 13) * 2)) == 0x0053004E &&
                    *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 15) * 2)) == 0x00520054 &&
                    s.bIsEndOfName(17))
                {
                    // Leaves the index at the child's attributes. ASAM_PHYS_CONSTR.FromXml reads
                    // the rest and reports through bPhysEndTag whether a closing tag remains.
                    s.m_dwIdx += 17;
                    bool bPhysEndTag;
                    Item.m_ASAM_PHYS_CONSTR = ASAM_PHYS_CONSTR.FromXml(s, out bPhysEndTag);
                    // The closing tag is consumed here only when one remains; otherwise only
                    // whitespace is skipped before the next child.
                    if (bPhysEndTag)
                    {
                        s.Ensure(19);
                        if (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 0) * 2)) != 0x002F003C ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2)) != 0x00530041 ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2)) != 0x004D0041 ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2)) != 0x0050002D ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2)) != 0x00590048 ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 10) * 2)) != 0x002D0053 ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 12) * 2)) != 0x004F0043 ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 14) * 2)) != 0x0053004E ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 16) * 2)) != 0x00520054)
                        {
                            s.SkipUnknownElements("ASAM-PHYS-CONSTR");
                        }
                        // Eighteen skips '</' and the 16-character name.
                        s.m_dwIdx += 18;
                        // End the tag
                        if (*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == '>')
                            s.m_dwIdx++;
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                        s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ASAM-INTERNAL-CONSTR";
                //class
                s.Ensure(22);
                // Same pattern for the 20-character internal name: 22 readable characters, an
                // advance of 21 on the opening tag and 22 on the closing one.
                if (*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == '<' &&
                    *((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2)) == 'I' &&
                    *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2)) == 0x00530041 &&
                    *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2)) == 0x004D0041 &&
                    *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2)) == 0x0049002D &&
                    *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2)) == 0x0054004E &&
                    *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 9) * 2)) == 0x00520045 &&
                    *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 11) * 2)) == 0x0041004E &&
                    *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 13) * 2)) == 0x002D004C &&
                    *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 15) * 2)) == 0x004F0043 &&
                    *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 17) * 2)) == 0x0053004E &&
                    *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 19) * 2)) == 0x00520054 &&
                    s.bIsEndOfName(21))
                {
                    s.m_dwIdx += 21;
                    bool bInternalEndTag;
                    // bInternalEndTag decides whether the closing tag is consumed below.
                    Item.m_ASAM_INTERNAL_CONSTR = ASAM_INTERNAL_CONSTR.FromXml(s, out bInternalEndTag);
                    if (bInternalEndTag)
                    {
                        s.Ensure(23);
                        if (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 0) * 2)) != 0x002F003c ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2)) != 0x00530041 ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2)) != 0x004D0041 ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2)) != 0x0049002D ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2)) != 0x0054004E ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 10) * 2)) != 0x00520045 ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 12) * 2)) != 0x0041004E ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 14) * 2)) != 0x002D004C ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 16) * 2)) != 0x004F0043 ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 18) * 2)) != 0x0053004E ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 20) * 2)) != 0x00520054)
                        {
                            s.SkipUnknownElements("ASAM-INTERNAL-CONSTR");
                        }
                        s.m_dwIdx += 22;
                        // End the tag
                        if (*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == '>')
                            s.m_dwIdx++;
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                        s.SkipWhitespace();
                }
                // Pops the child slot, so the stack returns to the depth it had on entry.
                s.m_nTOS--;
            }

            return Item;
        }
    }

    /// <summary>
    /// The rule list stays null until the first rule is parsed.
    /// </summary>
    public class ASAM_DATA_CONSTR_RULES
    {
        protected List<ASAM_DATA_CONSTR_RULE> m_ASAM_DATA_CONSTR_RULE;

        public List<ASAM_DATA_CONSTR_RULE> ASAM_DATA_CONSTR_RULE
        {
            get { return m_ASAM_DATA_CONSTR_RULE; }
            set { m_ASAM_DATA_CONSTR_RULE = value; }
        }

        /// <summary>
        /// A null or empty list writes a self-closed wrapper; null entries are skipped.
        /// </summary>
        internal unsafe void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
        {
            if (m_ASAM_DATA_CONSTR_RULE == null || m_ASAM_DATA_CONSTR_RULE.Count == 0)
            {
                sbXml.Ensure((uint)(5 + sTag.Length));
                sbXml.InternalAppend('<');
                sbXml.InternalAppend(sTag);
                sbXml.InternalAppend('/', '>', '\r', '\n');
                return;
            }
            // Build result XML string
            var u32MaxStrLen = 5 + sTag.Length;
            // The opening '<' plus the tag plus '>' plus CRLF is the tag length plus 4, within
            // this bound; a 21-character tag gives a bound of 26.
            sbXml.Ensure((uint)u32MaxStrLen);
            // Fixed Length String (5 Chars)
            // <Tag
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // Tag>
            sbXml.InternalAppend('>', '\r', '\n');
            // Each non-null rule is written under a fixed item name, so the wrapper's sTag never
            // changes the item tag.
            if (m_ASAM_DATA_CONSTR_RULE != null)
                foreach (ASAM_DATA_CONSTR_RULE Datum in m_ASAM_DATA_CONSTR_RULE)
                    if (Datum != null)
                        Datum.ToXml(sbXml, "ASAM-DATA-CONSTR-RULE");
            // Fixed Length String (5 Chars)
            // </Tag>
            sbXml.Ensure((uint)5 + (uint)sTag.Length);
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        /// <summary>
        /// Follows the same list pattern as the compu-method wrapper. When the wrapper has content,
        /// at least one rule must follow, and parsing stops at the first element that is not a
        /// rule.
        /// </summary>
        internal static unsafe ASAM_DATA_CONSTR_RULES FromXml(
            XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            ASAM_DATA_CONSTR_RULES Item = new ASAM_DATA_CONSTR_RULES();

            // End the tag
            bScanEndTag = true;
            if (*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == '>')
                s.m_dwIdx++; // happy path
            else
                bScanEndTag = s.bSkipAttributesAndCloseTag();  // unhappy path

            s.SkipWhitespace();

            if (bScanEndTag)
            {
                s.m_nTOS++;
                // The rule name stays on the tag stack for the whole loop.
                s.m_asTagStack[s.m_nTOS] = "ASAM-DATA-CONSTR-RULE";
                //List
                while (true)
                {
                    // Twenty-three readable characters cover '<', the 21-character name, and the
                    // character that bIsEndOfName(22) tests.
                    s.Ensure(23);
                    if (*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) != '<' ||
                        *((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2)) != 'A' ||
                        *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2)) != 0x00530041 ||
                        *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2)) != 0x004D0041 ||
                        *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2)) != 0x0044002D ||
                        *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2)) != 0x00540041 ||
                        *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 9) * 2)) != 0x002D0041 ||
                        *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 11) * 2)) != 0x004F0043 ||
                        *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 13) * 2)) != 0x0053004E ||
                        *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 15) * 2)) != 0x00520054 ||
                        *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 17) * 2)) != 0x0052002D ||
                        *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 19) * 2)) != 0x004C0055 ||
                        *((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 21) * 2)) != 'E' ||
                        !s.bIsEndOfName(22))
                        break;

                    // Past '<' and the name, so the rule's FromXml starts at its attributes.
                    s.m_dwIdx += 22;
                    if (Item.m_ASAM_DATA_CONSTR_RULE == null)
                        Item.m_ASAM_DATA_CONSTR_RULE = new List<ASAM_DATA_CONSTR_RULE>();

                    bool bItemEndTag;
                    // The rule's FromXml pushes its own child names one level deeper on the tag
                    // stack and pops them before returning.
                    Item.m_ASAM_DATA_CONSTR_RULE.Add(MELRELOR.ASAM_DATA_CONSTR_RULE.FromXml(s, out bItemEndTag));
                    if (bItemEndTag)
                    {
                        // Twenty-four characters cover '</', the 21-character name and the
                        // character after it.
                        s.Ensure(24);
                        if (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 0) * 2)) != 0x002F003c ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2)) != 0x00530041 ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2)) != 0x004D0041 ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2)) != 0x0044002D ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2)) != 0x00540041 ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 10) * 2)) != 0x002D0041 ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 12) * 2)) != 0x004F0043 ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 14) * 2)) != 0x0053004E ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 16) * 2)) != 0x00520054 ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 18) * 2)) != 0x0052002D ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 20) * 2)) != 0x004C0055 ||
                            *((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 22) * 2)) != 'E')
                        {
                            // When the next closing tag does not match, SkipUnknownElements is
                            // called with the rule name before the index advances.
                            s.SkipUnknownElements("ASAM-DATA-CONSTR-RULE");
                        }
                        // Skips '</' and the name. The '>' or the rest of the tag is consumed
                        // next.
                        s.m_dwIdx += 23;
                        // End the tag
                        if (*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == '>')
                            s.m_dwIdx++;
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                        s.SkipWhitespace();
                }
                // A wrapper with content but no rule throws ElementNotOptional. Otherwise the
                // list's spare capacity is trimmed.
                if (Item.m_ASAM_DATA_CONSTR_RULE != null)
                    Item.m_ASAM_DATA_CONSTR_RULE.TrimExcess();
                else
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "ASAM-DATA-CONSTR-RULE");

                // The pop restores the depth the stack had on entry.
                s.m_nTOS--;
            }

            // When the flag is false, the loop never runs and the wrapper returns with a null list
            // and no error.
            return Item;
        }
    }
}
