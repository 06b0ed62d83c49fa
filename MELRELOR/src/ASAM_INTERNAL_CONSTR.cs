/*
 * Maps one XML element, with an optional DEFAULT-VALIDITY attribute and up to eight optional
 * children, to an object and back. ToXml writes the start tag, then each non-null child in the
 * fixed order SHORT-LABEL, DESC, LOWER-LIMIT, UPPER-LIMIT, ASAM-SCALE-CONSTRS, MAX-GRADIENT,
 * MAX-DIFF, MONOTONY, then the end tag. Nested elements write themselves through their own ToXml.
 * FromXml reads from an XmlHelper.XmlScanner that is positioned just after the start-tag name. It
 * consumes the attributes, then tries each child once in that same order, pushing the child's name
 * on the scanner's tag stack while it is read. The scanner's buffer, index and stack are shared
 * with the nested FromXml calls, so each call leaves the index just past what it consumed.
 */
using System.Diagnostics;
using System.Text;
using System.Xml.Serialization;

namespace MELRELOR
{
    /// <summary>
    /// Nested elements are held as object references and text children as raw strings. A null field
    /// means the element is absent: ToXml does not write it, and FromXml leaves it null if the
    /// input lacks it.
    /// </summary>
    public class ASAM_INTERNAL_CONSTR
    {
        /// <summary>
        /// The value only counts when m_DEFAULT_VALIDITYSpecified is true. It is an enum and cannot
        /// be null, so the flag is what marks the attribute as absent.
        /// </summary>
        protected DEFAULT_VALIDITY m_DEFAULT_VALIDITY;
        public DEFAULT_VALIDITY DEFAULT_VALIDITY
        {
            get { return m_DEFAULT_VALIDITY; }
            // Assigning through the property marks the attribute present. To drop it again, set
            // DEFAULT_VALIDITYSpecified to false; the stored value is left as it is.
            set { m_DEFAULT_VALIDITY = value; m_DEFAULT_VALIDITYSpecified = true; }
        }

        /// <summary>
        /// Decides whether ToXml writes the DEFAULT-VALIDITY attribute. FromXml sets it only when
        /// the attribute was actually read.
        /// </summary>
        protected bool m_DEFAULT_VALIDITYSpecified;
        public bool DEFAULT_VALIDITYSpecified
        {
            get { return m_DEFAULT_VALIDITYSpecified; }
            set { m_DEFAULT_VALIDITYSpecified = value; }
        }

        protected string m_SHORT_LABEL;
        public string SHORT_LABEL
        {
            get { return m_SHORT_LABEL; }
            set { m_SHORT_LABEL = value; }
        }

        protected DESC m_DESC;
        public DESC DESC
        {
            get { return m_DESC; }
            set { m_DESC = value; }
        }

        protected LOWER_LIMIT m_LOWER_LIMIT;
        public LOWER_LIMIT LOWER_LIMIT
        {
            get { return m_LOWER_LIMIT; }
            set { m_LOWER_LIMIT = value; }
        }

        protected UPPER_LIMIT m_UPPER_LIMIT;
        public UPPER_LIMIT UPPER_LIMIT
        {
            get { return m_UPPER_LIMIT; }
            set { m_UPPER_LIMIT = value; }
        }

        protected ASAM_SCALE_CONSTRS m_ASAM_SCALE_CONSTRS;
        public ASAM_SCALE_CONSTRS ASAM_SCALE_CONSTRS
        {
            get { return m_ASAM_SCALE_CONSTRS; }
            set { m_ASAM_SCALE_CONSTRS = value; }
        }

        /// <summary>
        /// MAX-GRADIENT, MAX-DIFF and MONOTONY are kept as unparsed text. Whatever GetString
        /// returns is stored, and ToXml writes it back through EncodeAppend with no numeric check.
        /// </summary>
        protected string m_MAX_GRADIENT;
        public string MAX_GRADIENT
        {
            get { return m_MAX_GRADIENT; }
            set { m_MAX_GRADIENT = value; }
        }

        protected string m_MAX_DIFF;
        public string MAX_DIFF
        {
            get { return m_MAX_DIFF; }
            set { m_MAX_DIFF = value; }
        }

        protected string m_MONOTONY;
        public string MONOTONY
        {
            get { return m_MONOTONY; }
            set { m_MONOTONY = value; }
        }

        /// <summary>
        /// Writes this object as an element named sTag, so the caller chooses the tag name, and
        /// every line ends with CRLF. For example, with only SHORT_LABEL set and the attribute not
        /// specified, the output is the start tag, one SHORT-LABEL line and the end tag, each
        /// followed by \r\n.
        /// </summary>
        internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
        {
            // Reserves buffer room, sized from sTag.Length, ahead of the InternalAppend calls that
            // follow. The enum label, whose length varies, is written with Append instead.
            sbXml.Ensure((uint)(5 + sTag.Length + 20 + (9 + 4)));
            sbXml.InternalAppend('<'); sbXml.InternalAppend(sTag);
            if (m_DEFAULT_VALIDITYSpecified)
            {
                sbXml.InternalAppend(" DEFAULT-VALIDITY=\"");
                // An enum value outside the label table writes nothing between the quotes, giving
                // DEFAULT-VALIDITY="" rather than throwing.
                if ((int)m_DEFAULT_VALIDITY < EnumLabels.aDEFAULT_VALIDITY.Length)
                    sbXml.Append(EnumLabels.aDEFAULT_VALIDITY[(int)m_DEFAULT_VALIDITY]);
                sbXml.InternalAppend('\"');
            }
            // The start tag is always written in open form with a line break, even when no child
            // follows. An object with nothing set therefore yields an open tag and a close tag,
            // never a self-closing tag.
            sbXml.InternalAppend('>', '\r', '\n');

            // SHORT-LABEL
            if (m_SHORT_LABEL != null)
            {
                // An empty string is not null, so it still produces an empty SHORT-LABEL element.
                // The value goes through EncodeAppend, unlike the fixed tag literals around it.
                sbXml.Append("<SHORT-LABEL>");
                sbXml.EncodeAppend(m_SHORT_LABEL);
                sbXml.Append("</SHORT-LABEL>\r\n");
            }

            // DESC
            if (m_DESC != null)
            {
                // Nested types receive the child tag name and emit their whole element, start tag
                // to end tag, themselves.
                DESC.ToXml(sbXml, "DESC");
            }

            // LOWER-LIMIT
            if (m_LOWER_LIMIT != null)
            {
                LOWER_LIMIT.ToXml(sbXml, "LOWER-LIMIT");
            }

            // UPPER-LIMIT
            if (m_UPPER_LIMIT != null)
            {
                UPPER_LIMIT.ToXml(sbXml, "UPPER-LIMIT");
            }

            // ASAM-SCALE-CONSTRS
            if (m_ASAM_SCALE_CONSTRS != null)
            {
                ASAM_SCALE_CONSTRS.ToXml(sbXml, "ASAM-SCALE-CONSTRS");
            }

            // MAX-GRADIENT
            if (m_MAX_GRADIENT != null)
            {
                sbXml.Append("<MAX-GRADIENT>");
                sbXml.EncodeAppend(m_MAX_GRADIENT);
                sbXml.Append("</MAX-GRADIENT>\r\n");
            }

            // MAX-DIFF
            if (m_MAX_DIFF != null)
            {
                sbXml.Append("<MAX-DIFF>");
                sbXml.EncodeAppend(m_MAX_DIFF);
                sbXml.Append("</MAX-DIFF>\r\n");
            }

            // MONOTONY
            if (m_MONOTONY != null)
            {
                sbXml.Append("<MONOTONY>");
                sbXml.EncodeAppend(m_MONOTONY);
                sbXml.Append("</MONOTONY>\r\n");
            }

            // A second reservation is needed because the child writes above can have used up the
            // room reserved at the start.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/'); sbXml.InternalAppend(sTag); sbXml.InternalAppend('>', '\r', '\n');
        }
        /// <summary>
        /// Builds a new instance from the scanner. On return, bScanEndTag is true after a plain
        /// '&gt;' and otherwise is whatever bCloseTag reports. When it is false, no child is parsed
        /// and the caller skips the end-tag check, just as this method does after each nested
        /// FromXml.
        /// </summary>
        static unsafe internal ASAM_INTERNAL_CONSTR FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            ASAM_INTERNAL_CONSTR me = new ASAM_INTERNAL_CONSTR();
            bool bAttFound;
            // Loops over the attributes of the start tag until '>' or '/>' is reached. bAttFound
            // records whether DEFAULT-VALIDITY was already seen, so a second occurrence throws
            // AttributeAlreadyDefined instead of overwriting the first.
            for (bAttFound = false; ; )
            {
                s.SkipWhitespace();
                // 17 characters cover the attribute name plus '=', so the comparison below reads
                // only characters already available in the buffer.
                s.Ensure((uint)17);
                s.m_sCurAttr = "DEFAULT-VALIDITY";
                // Each uint read takes two adjacent UTF-16 characters, with the first in the low
                // 16 bits on a little-endian machine, so one subtraction checks a pair. ORing all
                // the differences gives zero only when all 17 characters match. For example, the
                // pair "DE" subtracts to 0, while "DX" leaves a nonzero high half and the test
                // fails. The single-character test in front rejects most other names cheaply.
                if (s.m_aw[s.m_dwIdx] == 'D'
                                && ((*(uint*)(s.m_aw + s.m_dwIdx + 0) - (((uint)'D') | ((uint)'E') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 2) - (((uint)'F') | ((uint)'A') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 4) - (((uint)'U') | ((uint)'L') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 6) - (((uint)'T') | ((uint)'-') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 8) - (((uint)'V') | ((uint)'A') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 10) - (((uint)'L') | ((uint)'I') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 12) - (((uint)'D') | ((uint)'I') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 14) - (((uint)'T') | ((uint)'Y') << 16)) |
                                        (s.m_aw[s.m_dwIdx + 16] - '=')) == 0)
                {
                    // Skips the name and '=' so that GetAttrEnumValue starts right after the '='.
                    s.m_dwIdx += 17;
                    if (bAttFound)
                        throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DEFAULT-VALIDITY");
                    // The scanner is given the same label table that ToXml indexes when writing,
                    // so reading and writing use one label order.
                    me.m_DEFAULT_VALIDITY = (DEFAULT_VALIDITY)s.GetAttrEnumValue(EnumLabels.aDEFAULT_VALIDITY);
                    // Fields are set directly rather than through the property setter, so the
                    // Specified flag has to be raised by hand here.
                    me.m_DEFAULT_VALIDITYSpecified = true;
                    bAttFound = true;
                    continue;
                }
                // The 17-character Ensure at the top of the loop covers reading the second
                // character of '/>'. The index is left on '>' or '/' for the end-of-tag handling
                // after the loop.
                if (s.m_aw[s.m_dwIdx] == '>' || ((s.m_aw[s.m_dwIdx] == '/' && s.m_aw[s.m_dwIdx + 1] == '>')))
                    break;
                // Any other attribute is passed over without being stored, so unknown attributes
                // are dropped and are not written back by ToXml.
                s.SkipAttribute();
            }
            // m_sCurAttr holds the attribute name only while attributes are scanned and is cleared
            // once they are done.
            s.m_sCurAttr = null;

            bScanEndTag = true;
            // A plain '>' means the element has content to scan. Otherwise the index sits on '/',
            // and bCloseTag handles the rest of the tag and decides bScanEndTag.
            if (s.m_aw[s.m_dwIdx] == '>')
                ++s.m_dwIdx;
            else
                bScanEndTag = s.bCloseTag();

            // Process all child tags.
            s.SkipWhitespace();

            // Children are read only when the start tag was not closed. Each child is tried
            // exactly once, in the fixed order, so a child that appears out of this order is not
            // picked up by its slot.
            if (bScanEndTag)
            {
                // Pushes the child's name onto the scanner's tag stack. Each later slot pops and
                // pushes again, keeping the depth one above the entry depth until the final pop.
                ++s.m_nTOS;
                s.m_asTagStack[s.m_nTOS] = "SHORT-LABEL";
                // 13 is '<' plus the 11-character name plus one more character for
                // bIsEndOfName(12). That check confirms the name ends there, so a longer name
                // sharing this prefix is not taken.
                s.Ensure((uint)13);
                if (s.m_aw[s.m_dwIdx] == '<'
                                && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - (((uint)'S') | ((uint)'H') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 3) - (((uint)'O') | ((uint)'R') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 5) - (((uint)'T') | ((uint)'-') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 7) - (((uint)'L') | ((uint)'A') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 9) - (((uint)'B') | ((uint)'E') << 16)) |
                                        (s.m_aw[s.m_dwIdx + 11] - 'L')) == 0
                                && s.bIsEndOfName(12))
                {
                    // Moves past '<' and the name. SkipAttributes then discards any attributes of
                    // this text element before GetString reads its content.
                    s.m_dwIdx += (uint)12;
                    s.SkipAttributes();
                    me.m_SHORT_LABEL = s.GetString();
                    // 14 covers '</SHORT-LABEL' (13 characters) and the character after it, which
                    // the '>' test reads.
                    s.Ensure((uint)14);
                    // If the text is not directly followed by the matching close tag,
                    // SkipUnknownElements is asked to pass over what lies in between before the
                    // index is advanced.
                    if (((*(uint*)(s.m_aw + s.m_dwIdx + 0) - (((uint)'<') | ((uint)'/') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 2) - (((uint)'S') | ((uint)'H') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 4) - (((uint)'O') | ((uint)'R') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 6) - (((uint)'T') | ((uint)'-') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 8) - (((uint)'L') | ((uint)'A') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 10) - (((uint)'B') | ((uint)'E') << 16)) |
                                (s.m_aw[s.m_dwIdx + 12] - 'L')) != 0)
                    {
                        s.SkipUnknownElements("SHORT-LABEL");
                    }
                    // Advances past '</' and the name. A '>' right there is consumed; anything
                    // else goes to CloseTag.
                    s.m_dwIdx += (uint)13;
                    if (s.m_aw[s.m_dwIdx] == '>')
                        ++s.m_dwIdx;
                    else
                        s.CloseTag();
                    s.SkipWhitespace();
                }
                // Pops SHORT-LABEL and pushes the next slot's name in its place. This pair runs
                // whether or not the child was present.
                --s.m_nTOS;
                ++s.m_nTOS;
                s.m_asTagStack[s.m_nTOS] = "DESC";
                // 6 is '<' plus 'DESC' plus the end-of-name character checked by bIsEndOfName(5).
                s.Ensure((uint)6);
                if (s.m_aw[s.m_dwIdx] == '<'
                                && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - (((uint)'D') | ((uint)'E') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 3) - (((uint)'S') | ((uint)'C') << 16))) == 0
                                && s.bIsEndOfName(5))
                {
                    s.m_dwIdx += (uint)5;
                    bool _bScanETag;
                    // The nested parser starts right after the name, reads its own attributes and
                    // content, and reports through _bScanETag whether a closing tag still has to
                    // be matched here.
                    me.m_DESC = DESC.FromXml(s, out _bScanETag);
                    // When the nested element was self-closed there is no </DESC> to read, so only
                    // whitespace is skipped.
                    if (_bScanETag)
                    {
                        s.Ensure((uint)7);
                        if (((*(uint*)(s.m_aw + s.m_dwIdx + 0) - (((uint)'<') | ((uint)'/') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 2) - (((uint)'D') | ((uint)'E') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 4) - (((uint)'S') | ((uint)'C') << 16))) != 0)
                        {
                            s.SkipUnknownElements("DESC");
                        }
                        // 6 covers '</DESC'. The next character, reserved by Ensure(7), is the one
                        // tested for '>'.
                        s.m_dwIdx += (uint)6;
                        if (s.m_aw[s.m_dwIdx] == '>')
                            ++s.m_dwIdx;
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();
                }
                --s.m_nTOS;
                ++s.m_nTOS;
                s.m_asTagStack[s.m_nTOS] = "LOWER-LIMIT";
                // LOWER-LIMIT and UPPER-LIMIT both have 11-character names, so they share the same
                // sizes: 13 for the opening test, 12 for the advance, and 14 and 13 for the
                // closing tag.
                s.Ensure((uint)13);
                if (s.m_aw[s.m_dwIdx] == '<'
                                && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - (((uint)'L') | ((uint)'O') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 3) - (((uint)'W') | ((uint)'E') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 5) - (((uint)'R') | ((uint)'-') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 7) - (((uint)'L') | ((uint)'I') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 9) - (((uint)'M') | ((uint)'I') << 16)) |
                                        (s.m_aw[s.m_dwIdx + 11] - 'T')) == 0
                                && s.bIsEndOfName(12))
                {
                    s.m_dwIdx += (uint)12;
                    bool _bScanETag;
                    me.m_LOWER_LIMIT = LOWER_LIMIT.FromXml(s, out _bScanETag);
                    if (_bScanETag)
                    {
                        s.Ensure((uint)14);
                        if (((*(uint*)(s.m_aw + s.m_dwIdx + 0) - (((uint)'<') | ((uint)'/') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 2) - (((uint)'L') | ((uint)'O') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 4) - (((uint)'W') | ((uint)'E') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 6) - (((uint)'R') | ((uint)'-') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 8) - (((uint)'L') | ((uint)'I') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 10) - (((uint)'M') | ((uint)'I') << 16)) |
                                (s.m_aw[s.m_dwIdx + 12] - 'T')) != 0)
                        {
                            s.SkipUnknownElements("LOWER-LIMIT");
                        }
                        s.m_dwIdx += (uint)13;
                        if (s.m_aw[s.m_dwIdx] == '>')
                            ++s.m_dwIdx;
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();
                }
                --s.m_nTOS;
                ++s.m_nTOS;
                s.m_asTagStack[s.m_nTOS] = "UPPER-LIMIT";
                s.Ensure((uint)13);
                if (s.m_aw[s.m_dwIdx] == '<'
                                && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - (((uint)'U') | ((uint)'P') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 3) - (((uint)'P') | ((uint)'E') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 5) - (((uint)'R') | ((uint)'-') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 7) - (((uint)'L') | ((uint)'I') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 9) - (((uint)'M') | ((uint)'I') << 16)) |
                                        (s.m_aw[s.m_dwIdx + 11] - 'T')) == 0
                                && s.bIsEndOfName(12))
                {
                    s.m_dwIdx += (uint)12;
                    bool _bScanETag;
                    // Follows the same sequence as LOWER-LIMIT; only the nested type and the names
                    // differ.
                    me.m_UPPER_LIMIT = UPPER_LIMIT.FromXml(s, out _bScanETag);
                    if (_bScanETag)
                    {
                        s.Ensure((uint)14);
                        if (((*(uint*)(s.m_aw + s.m_dwIdx + 0) - (((uint)'<') | ((uint)'/') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 2) - (((uint)'U') | ((uint)'P') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 4) - (((uint)'P') | ((uint)'E') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 6) - (((uint)'R') | ((uint)'-') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 8) - (((uint)'L') | ((uint)'I') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 10) - (((uint)'M') | ((uint)'I') << 16)) |
                                (s.m_aw[s.m_dwIdx + 12] - 'T')) != 0)
                        {
                            s.SkipUnknownElements("UPPER-LIMIT");
                        }
                        s.m_dwIdx += (uint)13;
                        if (s.m_aw[s.m_dwIdx] == '>')
                            ++s.m_dwIdx;
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();
                }
                --s.m_nTOS;
                ++s.m_nTOS;
                s.m_asTagStack[s.m_nTOS] = "ASAM-SCALE-CONSTRS";
                // 20 is '<' plus the 18-character name plus the end-of-name check at offset 19.
                // The name has an even length, so the whole match is done in nine pairs with no
                // single-character tail.
                s.Ensure((uint)20);
                if (s.m_aw[s.m_dwIdx] == '<'
                                && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - (((uint)'A') | ((uint)'S') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 3) - (((uint)'A') | ((uint)'M') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 5) - (((uint)'-') | ((uint)'S') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 7) - (((uint)'C') | ((uint)'A') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 9) - (((uint)'L') | ((uint)'E') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 11) - (((uint)'-') | ((uint)'C') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 13) - (((uint)'O') | ((uint)'N') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 15) - (((uint)'S') | ((uint)'T') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 17) - (((uint)'R') | ((uint)'S') << 16))) == 0
                                && s.bIsEndOfName(19))
                {
                    s.m_dwIdx += (uint)19;
                    bool _bScanETag;
                    me.m_ASAM_SCALE_CONSTRS = ASAM_SCALE_CONSTRS.FromXml(s, out _bScanETag);
                    if (_bScanETag)
                    {
                        // 21 covers '</ASAM-SCALE-CONSTRS' (20 characters, compared as ten pairs)
                        // plus the character used by the '>' test.
                        s.Ensure((uint)21);
                        if (((*(uint*)(s.m_aw + s.m_dwIdx + 0) - (((uint)'<') | ((uint)'/') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 2) - (((uint)'A') | ((uint)'S') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 4) - (((uint)'A') | ((uint)'M') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 6) - (((uint)'-') | ((uint)'S') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 8) - (((uint)'C') | ((uint)'A') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 10) - (((uint)'L') | ((uint)'E') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 12) - (((uint)'-') | ((uint)'C') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 14) - (((uint)'O') | ((uint)'N') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 16) - (((uint)'S') | ((uint)'T') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 18) - (((uint)'R') | ((uint)'S') << 16))) != 0)
                        {
                            s.SkipUnknownElements("ASAM-SCALE-CONSTRS");
                        }
                        s.m_dwIdx += (uint)20;
                        if (s.m_aw[s.m_dwIdx] == '>')
                            ++s.m_dwIdx;
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();
                }
                --s.m_nTOS;
                ++s.m_nTOS;
                s.m_asTagStack[s.m_nTOS] = "MAX-GRADIENT";
                // 14 is '<' plus 'MAX-GRADIENT' (12 characters) plus the end-of-name check at
                // offset 13.
                s.Ensure((uint)14);
                if (s.m_aw[s.m_dwIdx] == '<'
                                && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - (((uint)'M') | ((uint)'A') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 3) - (((uint)'X') | ((uint)'-') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 5) - (((uint)'G') | ((uint)'R') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 7) - (((uint)'A') | ((uint)'D') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 9) - (((uint)'I') | ((uint)'E') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 11) - (((uint)'N') | ((uint)'T') << 16))) == 0
                                && s.bIsEndOfName(13))
                {
                    s.m_dwIdx += (uint)13;
                    s.SkipAttributes();
                    me.m_MAX_GRADIENT = s.GetString();
                    // 15 covers '</MAX-GRADIENT' (14 characters) and the character after it.
                    s.Ensure((uint)15);
                    if (((*(uint*)(s.m_aw + s.m_dwIdx + 0) - (((uint)'<') | ((uint)'/') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 2) - (((uint)'M') | ((uint)'A') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 4) - (((uint)'X') | ((uint)'-') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 6) - (((uint)'G') | ((uint)'R') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 8) - (((uint)'A') | ((uint)'D') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 10) - (((uint)'I') | ((uint)'E') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 12) - (((uint)'N') | ((uint)'T') << 16))) != 0)
                    {
                        s.SkipUnknownElements("MAX-GRADIENT");
                    }
                    s.m_dwIdx += (uint)14;
                    if (s.m_aw[s.m_dwIdx] == '>')
                        ++s.m_dwIdx;
                    else
                        s.CloseTag();
                    s.SkipWhitespace();
                }
                --s.m_nTOS;
                ++s.m_nTOS;
                s.m_asTagStack[s.m_nTOS] = "MAX-DIFF";
                // 10 is '<' plus 'MAX-DIFF' (8 characters) plus the end-of-name check at offset 9.
                // MONOTONY also has 8 characters, so its slot uses the same sizes.
                s.Ensure((uint)10);
                if (s.m_aw[s.m_dwIdx] == '<'
                                && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - (((uint)'M') | ((uint)'A') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 3) - (((uint)'X') | ((uint)'-') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 5) - (((uint)'D') | ((uint)'I') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 7) - (((uint)'F') | ((uint)'F') << 16))) == 0
                                && s.bIsEndOfName(9))
                {
                    s.m_dwIdx += (uint)9;
                    s.SkipAttributes();
                    me.m_MAX_DIFF = s.GetString();
                    s.Ensure((uint)11);
                    if (((*(uint*)(s.m_aw + s.m_dwIdx + 0) - (((uint)'<') | ((uint)'/') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 2) - (((uint)'M') | ((uint)'A') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 4) - (((uint)'X') | ((uint)'-') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 6) - (((uint)'D') | ((uint)'I') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 8) - (((uint)'F') | ((uint)'F') << 16))) != 0)
                    {
                        s.SkipUnknownElements("MAX-DIFF");
                    }
                    // Skips the 10 characters of '</MAX-DIFF'. The 11th character, reserved above,
                    // is the one tested for '>'.
                    s.m_dwIdx += (uint)10;
                    if (s.m_aw[s.m_dwIdx] == '>')
                        ++s.m_dwIdx;
                    else
                        s.CloseTag();
                    s.SkipWhitespace();
                }
                --s.m_nTOS;
                ++s.m_nTOS;
                s.m_asTagStack[s.m_nTOS] = "MONOTONY";
                s.Ensure((uint)10);
                if (s.m_aw[s.m_dwIdx] == '<'
                                && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - (((uint)'M') | ((uint)'O') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 3) - (((uint)'N') | ((uint)'O') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 5) - (((uint)'T') | ((uint)'O') << 16)) |
                                        (*(uint*)(s.m_aw + s.m_dwIdx + 7) - (((uint)'N') | ((uint)'Y') << 16))) == 0
                                && s.bIsEndOfName(9))
                {
                    s.m_dwIdx += (uint)9;
                    s.SkipAttributes();
                    // Stored as read, like MAX-GRADIENT and MAX-DIFF; this is the last child slot
                    // tried.
                    me.m_MONOTONY = s.GetString();
                    s.Ensure((uint)11);
                    if (((*(uint*)(s.m_aw + s.m_dwIdx + 0) - (((uint)'<') | ((uint)'/') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 2) - (((uint)'M') | ((uint)'O') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 4) - (((uint)'N') | ((uint)'O') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 6) - (((uint)'T') | ((uint)'O') << 16)) |
                                (*(uint*)(s.m_aw + s.m_dwIdx + 8) - (((uint)'N') | ((uint)'Y') << 16))) != 0)
                    {
                        s.SkipUnknownElements("MONOTONY");
                    }
                    s.m_dwIdx += (uint)10;
                    if (s.m_aw[s.m_dwIdx] == '>')
                        ++s.m_dwIdx;
                    else
                        s.CloseTag();
                    s.SkipWhitespace();
                }
                // The final pop restores the tag stack to its depth on entry. The index is left on
                // whatever follows the last matched child, which the caller then handles, as this
                // method does after each nested FromXml.
                --s.m_nTOS;
            }
            // Children absent from the input stay null and DEFAULT_VALIDITYSpecified stays false,
            // so ToXml omits them when this object is written out again.
            return me;
        }


    }

}
