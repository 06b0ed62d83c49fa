/*
 * Holds the children of one dictionary-spec XML element as eight optional fields and converts them
 * to and from XML text through the XmlHelper stream writer and scanner. ToXml writes an opening
 * tag under a name chosen by the caller, then each child that is set, in a fixed order, then the
 * matching closing tag. FromXml reads the children back in that same order from the scanner's
 * UTF-16 buffer. Every child except CATEGORY is handed to its own type's ToXml/FromXml pair, which
 * take the tag name in and report through an out flag whether a closing tag is still to be
 * consumed. A null field means the element is absent: it is left out on output and stays null
 * after parsing when it is not found.
 */
using System;
using System.Text;

using XmlHelper;

namespace MELRELOR
{
    /// <summary>
    /// Plain data holder with no required field and no validation, so an instance can be built by
    /// hand and passed to ToXml, or produced by FromXml.
    /// </summary>
    public class ASAM_DATA_DICTIONARY_SPEC
    {
        /// <summary>
        /// Each backing field is protected and starts as null; null is the only signal for an
        /// absent child and is read by both ToXml and the parser.
        /// </summary>
        protected DESC m_DESC;

        protected ASAM_ADMIN_DATA m_ASAM_ADMIN_DATA;

        /// <summary>
        /// CATEGORY is the only child kept as raw text rather than as a nested object, so it is
        /// written inline and parsed with GetString instead of a child FromXml.
        /// </summary>
        protected string m_CATEGORY;

        protected ASAM_DATA_OBJECT_PROPS m_ASAM_DATA_OBJECT_PROPS;

        protected ASAM_COMPU_METHODS m_ASAM_COMPU_METHODS;

        protected ASAM_UNIT_SPEC m_ASAM_UNIT_SPEC;

        protected ASAM_MCD_BASE_TYPES m_ASAM_MCD_BASE_TYPES;

        protected ASAM_DATA_CONSTRS m_ASAM_DATA_CONSTRS;



        /// <summary>
        /// The properties are plain pass-throughs with no checks; setting one to null removes that
        /// element from the next ToXml output.
        /// </summary>
        public DESC DESC
        {
            get
            {
                return m_DESC;
            }
            set
            {
                m_DESC = value;
            }
        }

        public ASAM_ADMIN_DATA ASAM_ADMIN_DATA
        {
            get
            {
                return m_ASAM_ADMIN_DATA;
            }
            set
            {
                m_ASAM_ADMIN_DATA = value;
            }
        }

        public string CATEGORY
        {
            get
            {
                return m_CATEGORY;
            }
            set
            {
                m_CATEGORY = value;
            }
        }

        public ASAM_DATA_OBJECT_PROPS ASAM_DATA_OBJECT_PROPS
        {
            get
            {
                return m_ASAM_DATA_OBJECT_PROPS;
            }
            set
            {
                m_ASAM_DATA_OBJECT_PROPS = value;
            }
        }

        public ASAM_COMPU_METHODS ASAM_COMPU_METHODS
        {
            get
            {
                return m_ASAM_COMPU_METHODS;
            }
            set
            {
                m_ASAM_COMPU_METHODS = value;
            }
        }

        public ASAM_UNIT_SPEC ASAM_UNIT_SPEC
        {
            get
            {
                return m_ASAM_UNIT_SPEC;
            }
            set
            {
                m_ASAM_UNIT_SPEC = value;
            }
        }

        public ASAM_MCD_BASE_TYPES ASAM_MCD_BASE_TYPES
        {
            get
            {
                return m_ASAM_MCD_BASE_TYPES;
            }
            set
            {
                m_ASAM_MCD_BASE_TYPES = value;
            }
        }

        public ASAM_DATA_CONSTRS ASAM_DATA_CONSTRS
        {
            get
            {
                return m_ASAM_DATA_CONSTRS;
            }
            set
            {
                m_ASAM_DATA_CONSTRS = value;
            }
        }



        /// <summary>
        /// Appends this element to sbXml under the name sTag, so the same data can be written under
        /// whatever tag the parent uses. Children are written in the order FromXml tests for them,
        /// which keeps the output readable by this parser.
        /// </summary>
        internal void ToXml(XmlStreamWriter sbXml, string sTag)
        {
            // The opening tag takes sTag.Length + 4 characters (two brackets plus CR LF), and 5
            // also covers the closing tag written at the end. For a tag of length 4 this reserves
            // 9, writes 7 here and 9 at the end.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // Every tag line ends with CR LF, so each element in the output starts on its own
            // line.
            sbXml.InternalAppend('>', '\r', '\n');

            // Children are written only when set. The order of these blocks must match FromXml,
            // because the parser tests each child once in a fixed sequence and would not pick up
            // one that was written out of order.
            if (m_DESC != null)
            {
                m_DESC.ToXml(sbXml, "DESC");
            }

            if (m_ASAM_ADMIN_DATA != null)
            {
                m_ASAM_ADMIN_DATA.ToXml(sbXml, "ASAM-ADMIN-DATA");
            }

            // An empty CATEGORY string is not null, so it still produces an empty CATEGORY
            // element.
            if (m_CATEGORY != null)
            {
                sbXml.Append("<CATEGORY>");
                // The text goes through EncodeAppend, while the fixed tag strings around it use
                // plain Append.
                sbXml.EncodeAppend(m_CATEGORY);
                sbXml.Append("</CATEGORY>\r\n");
            }

            if (m_ASAM_DATA_OBJECT_PROPS != null)
            {
                m_ASAM_DATA_OBJECT_PROPS.ToXml(sbXml, "ASAM-DATA-OBJECT-PROPS");
            }

            if (m_ASAM_COMPU_METHODS != null)
            {
                m_ASAM_COMPU_METHODS.ToXml(sbXml, "ASAM-COMPU-METHODS");
            }

            if (m_ASAM_UNIT_SPEC != null)
            {
                m_ASAM_UNIT_SPEC.ToXml(sbXml, "ASAM-UNIT-SPEC");
            }

            if (m_ASAM_MCD_BASE_TYPES != null)
            {
                m_ASAM_MCD_BASE_TYPES.ToXml(sbXml, "ASAM-MCD-BASE-TYPES");
            }

            if (m_ASAM_DATA_CONSTRS != null)
            {
                m_ASAM_DATA_CONSTRS.ToXml(sbXml, "ASAM-DATA-CONSTRS");
            }

            // Same reservation as for the opening tag; the closing tag is one character longer
            // because of the slash, which is why the formula adds 5.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');

        }

        /// <summary>
        /// Parses one element whose name the caller has already matched; on entry s.m_dwIdx points
        /// just past that name, at attributes or at the closing bracket of the start tag. Returns a
        /// new instance with only the children that were found set. bScanEndTag tells the caller
        /// whether a closing tag still has to be consumed; false means the caller must not look for
        /// one.
        /// </summary>
        unsafe internal static ASAM_DATA_DICTIONARY_SPEC FromXml(XmlScanner s, out bool bScanEndTag)
        {
            // Create result instance structure 
            ASAM_DATA_DICTIONARY_SPEC result = new ASAM_DATA_DICTIONARY_SPEC();
            // Defaults to true for the plain case where the start tag ends at once and children
            // follow.
            bScanEndTag = true;

            // Skip possible attributes of tag and close tag 
            if (s.m_aw[s.m_dwIdx] != '>')
            {
                // With attributes present, this helper skips them, and its result decides whether
                // any children are read at all.
                bScanEndTag = s.bSkipAttributesAndCloseTag();
            }
            else
            {
                // No attributes: only the closing bracket of the start tag is stepped over.
                s.m_dwIdx++;
            }

            // Skip whitespaces in front of possible child tags 
            s.SkipWhitespace();

            // When no closing tag is expected the element has no content, and the result is
            // returned with every field null.
            if (bScanEndTag)
            {
                // Parse child tag DESC 
                s.m_nTOS++;
                // Each child pushes its name onto the scanner's tag stack before its parse and
                // pops it afterwards, so the stack mirrors the nesting while the child and its
                // descendants are read. The increment and decrement must stay paired, or later
                // children would write to the wrong slot.
                s.m_asTagStack[s.m_nTOS] = "DESC";
                // Covers the units read below: the opening bracket plus the four-letter name is 5
                // units, and bIsEndOfName(5) looks at one more, giving 6. Every child follows the
                // same rule, name length + 2.
                s.Ensure(6);
                // Matches the start tag by comparing raw UTF-16 units through pointers, one ushort
                // or two packed into a uint at a time. bIsEndOfName then requires the name to end
                // there, so a longer tag that begins with the same letters is not accepted.
                if (*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c && *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x44 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 1) - 0x450044) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 3) - 0x430053) == 0 && s.bIsEndOfName(5))
                {
                    // Moves past the bracket and the name, leaving the scanner in the state this
                    // method itself is called in.
                    s.m_dwIdx += 5;
                    bool bScanLocalEndTag;
                    // The child reports through bScanLocalEndTag, just as this method does,
                    // whether its closing tag still has to be consumed here.
                    result.DESC = DESC.FromXml(s, out bScanLocalEndTag);
                    if (bScanLocalEndTag)
                    {
                        // The closing check reads bracket, slash and name (6 units), and the next
                        // unit is then tested for the closing bracket, so 7 are reserved; in
                        // general this is name length + 3.
                        s.Ensure(7);
                        // If the expected closing tag is not at the current position,
                        // SkipUnknownElements is called. In both cases the index is then advanced
                        // by 6, so after the skip the scanner has to sit at this child's closing
                        // tag for the advance to land just after the name.
                        if ((*(uint*)((UInt16*)s.m_aw + s.m_dwIdx) - 0x2f003c) != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 2) - 0x450044 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 4) - 0x430053 != 0)
                        {
                            s.SkipUnknownElements("DESC");
                        }
                        s.m_dwIdx += 6;
                        // Any unit other than the closing bracket right after the name is handed
                        // to CloseTag; otherwise only the bracket is stepped over.
                        if (s.m_aw[s.m_dwIdx] != '>')
                        {
                            s.CloseTag();
                        }
                        else
                        {
                            s.m_dwIdx++;
                        }
                        s.SkipWhitespace();
                    }
                    else
                    {
                        // A child with no closing tag leaves only whitespace to skip before the
                        // next sibling.
                        s.SkipWhitespace();
                    }
                }
                // Pops DESC; the same stack slot is reused by the next child.
                s.m_nTOS--;

                // Parse child tag ASAM-ADMIN-DATA 
                s.m_nTOS++;
                // Same pattern with a 15-character name: Ensure(17) and an advance of 16 for the
                // start tag, then Ensure(18) and an advance of 17 for the closing tag.
                s.m_asTagStack[s.m_nTOS] = "ASAM-ADMIN-DATA";
                s.Ensure(17);
                // After the bracket the name is compared in pairs of units; because the name has
                // an odd length, its last character is checked as a single ushort at offset 15.
                if (*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c && *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x41 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 1) - 0x530041) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 3) - 0x4d0041) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 5) - 0x41002d) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 7) - 0x4d0044) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 9) - 0x4e0049) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 11) - 0x44002d) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 13) - 0x540041) == 0 && (*((UInt16*)s.m_aw + s.m_dwIdx + 15) - 0x41) == 0 && s.bIsEndOfName(16))
                {
                    s.m_dwIdx += 16;
                    bool bScanLocalEndTag;
                    // Each child is tested exactly once in this sequence, so a child that appears
                    // after a later sibling in the input is not read here.
                    result.ASAM_ADMIN_DATA = ASAM_ADMIN_DATA.FromXml(s, out bScanLocalEndTag);
                    if (bScanLocalEndTag)
                    {
                        s.Ensure(18);
                        if ((*(uint*)((UInt16*)s.m_aw + s.m_dwIdx) - 0x2f003c) != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 2) - 0x530041 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 4) - 0x4d0041 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 6) - 0x41002d != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 8) - 0x4d0044 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 10) - 0x4e0049 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 12) - 0x44002d != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 14) - 0x540041 != 0 || *((UInt16*)s.m_aw + s.m_dwIdx + 16) - 0x41 != 0)
                        {
                            s.SkipUnknownElements("ASAM-ADMIN-DATA");
                        }
                        s.m_dwIdx += 17;
                        if (s.m_aw[s.m_dwIdx] != '>')
                        {
                            s.CloseTag();
                        }
                        else
                        {
                            s.m_dwIdx++;
                        }
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                s.m_nTOS--;

                // Parse child tag CATEGORY 
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "CATEGORY";
                s.Ensure(10);
                // CATEGORY has an 8-character name, so 10 units are reserved and the index
                // advances by 9.
                if (*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c && *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x43 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 1) - 0x410043) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 3) - 0x450054) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 5) - 0x4f0047) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 7) - 0x590052) == 0 && s.bIsEndOfName(9))
                {
                    s.m_dwIdx += 9;
                    // Attributes on CATEGORY are skipped and discarded. Unlike the object
                    // children, there is no flag for a missing closing tag, so text followed by a
                    // closing tag is always expected.
                    s.SkipAttributes();

                    // The element's text becomes CATEGORY exactly as GetString returns it; nothing
                    // else is done to it here.
                    result.CATEGORY = s.GetString();
                    s.Ensure(11);
                    // The closing tag is 2 + 8 units compared as five uint reads, which gives
                    // Ensure(11) and the advance of 10.
                    if ((*(uint*)((UInt16*)s.m_aw + s.m_dwIdx) - 0x2f003c) != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 2) - 0x410043 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 4) - 0x450054 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 6) - 0x4f0047 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 8) - 0x590052 != 0)
                    {
                        s.SkipUnknownElements("CATEGORY");
                    }
                    s.m_dwIdx += 10;
                    if (s.m_aw[s.m_dwIdx] != '>')
                    {
                        s.CloseTag();
                    }
                    else
                    {
                        s.m_dwIdx++;
                    }
                    s.SkipWhitespace();
                }
                // Pops CATEGORY before the next child claims the slot.
                s.m_nTOS--;

                // Parse child tag ASAM-DATA-OBJECT-PROPS 
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ASAM-DATA-OBJECT-PROPS";
                // The name has 22 characters: Ensure(24) and an advance of 23 for the start tag,
                // then Ensure(25) and an advance of 24 for the closing tag.
                s.Ensure(24);
                // Because the name length is even, every character after the first is covered by
                // overlapping or paired uint reads up to offset 22, and the unit at offset 23 is
                // left to bIsEndOfName.
                if (*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c && *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x41 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 1) - 0x530041) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 3) - 0x4d0041) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 5) - 0x44002d) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 7) - 0x540041) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 9) - 0x2d0041) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 11) - 0x42004f) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 13) - 0x45004a) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 15) - 0x540043) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 17) - 0x50002d) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 19) - 0x4f0052) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 21) - 0x530050) == 0 && s.bIsEndOfName(23))
                {
                    s.m_dwIdx += 23;
                    bool bScanLocalEndTag;
                    result.ASAM_DATA_OBJECT_PROPS = ASAM_DATA_OBJECT_PROPS.FromXml(s, out bScanLocalEndTag);
                    if (bScanLocalEndTag)
                    {
                        s.Ensure(25);
                        // The closing side needs twelve uint reads for slash plus name, with no
                        // single-ushort tail, since 2 + 22 units divide evenly into pairs.
                        if ((*(uint*)((UInt16*)s.m_aw + s.m_dwIdx) - 0x2f003c) != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 2) - 0x530041 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 4) - 0x4d0041 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 6) - 0x44002d != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 8) - 0x540041 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 10) - 0x2d0041 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 12) - 0x42004f != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 14) - 0x45004a != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 16) - 0x540043 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 18) - 0x50002d != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 20) - 0x4f0052 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 22) - 0x530050 != 0)
                        {
                            s.SkipUnknownElements("ASAM-DATA-OBJECT-PROPS");
                        }
                        s.m_dwIdx += 24;
                        if (s.m_aw[s.m_dwIdx] != '>')
                        {
                            s.CloseTag();
                        }
                        else
                        {
                            s.m_dwIdx++;
                        }
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                s.m_nTOS--;

                // Parse child tag ASAM-COMPU-METHODS 
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ASAM-COMPU-METHODS";
                // The name has 18 characters: Ensure(20) and an advance of 19 for the start tag,
                // then Ensure(21) and an advance of 20 for the closing tag.
                s.Ensure(20);
                if (*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c && *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x41 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 1) - 0x530041) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 3) - 0x4d0041) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 5) - 0x43002d) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 7) - 0x4d004f) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 9) - 0x550050) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 11) - 0x4d002d) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 13) - 0x540045) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 15) - 0x4f0048) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 17) - 0x530044) == 0 && s.bIsEndOfName(19))
                {
                    s.m_dwIdx += 19;
                    bool bScanLocalEndTag;
                    result.ASAM_COMPU_METHODS = ASAM_COMPU_METHODS.FromXml(s, out bScanLocalEndTag);
                    if (bScanLocalEndTag)
                    {
                        s.Ensure(21);
                        if ((*(uint*)((UInt16*)s.m_aw + s.m_dwIdx) - 0x2f003c) != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 2) - 0x530041 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 4) - 0x4d0041 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 6) - 0x43002d != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 8) - 0x4d004f != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 10) - 0x550050 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 12) - 0x4d002d != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 14) - 0x540045 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 16) - 0x4f0048 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 18) - 0x530044 != 0)
                        {
                            s.SkipUnknownElements("ASAM-COMPU-METHODS");
                        }
                        s.m_dwIdx += 20;
                        if (s.m_aw[s.m_dwIdx] != '>')
                        {
                            s.CloseTag();
                        }
                        else
                        {
                            s.m_dwIdx++;
                        }
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                s.m_nTOS--;

                // Parse child tag ASAM-UNIT-SPEC 
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ASAM-UNIT-SPEC";
                // The name has 14 characters: Ensure(16) and an advance of 15 for the start tag,
                // then Ensure(17) and an advance of 16 for the closing tag.
                s.Ensure(16);
                if (*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c && *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x41 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 1) - 0x530041) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 3) - 0x4d0041) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 5) - 0x55002d) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 7) - 0x49004e) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 9) - 0x2d0054) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 11) - 0x500053) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 13) - 0x430045) == 0 && s.bIsEndOfName(15))
                {
                    s.m_dwIdx += 15;
                    bool bScanLocalEndTag;
                    result.ASAM_UNIT_SPEC = ASAM_UNIT_SPEC.FromXml(s, out bScanLocalEndTag);
                    if (bScanLocalEndTag)
                    {
                        s.Ensure(17);
                        if ((*(uint*)((UInt16*)s.m_aw + s.m_dwIdx) - 0x2f003c) != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 2) - 0x530041 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 4) - 0x4d0041 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 6) - 0x55002d != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 8) - 0x49004e != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 10) - 0x2d0054 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 12) - 0x500053 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 14) - 0x430045 != 0)
                        {
                            s.SkipUnknownElements("ASAM-UNIT-SPEC");
                        }
                        s.m_dwIdx += 16;
                        if (s.m_aw[s.m_dwIdx] != '>')
                        {
                            s.CloseTag();
                        }
                        else
                        {
                            s.m_dwIdx++;
                        }
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                s.m_nTOS--;

                // Parse child tag ASAM-MCD-BASE-TYPES 
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ASAM-MCD-BASE-TYPES";
                // The name has 19 characters: Ensure(21) and an advance of 20 for the start tag,
                // then Ensure(22) and an advance of 21 for the closing tag; its odd length again
                // ends both comparisons with a single-ushort check.
                s.Ensure(21);
                if (*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c && *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x41 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 1) - 0x530041) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 3) - 0x4d0041) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 5) - 0x4d002d) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 7) - 0x440043) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 9) - 0x42002d) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 11) - 0x530041) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 13) - 0x2d0045) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 15) - 0x590054) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 17) - 0x450050) == 0 && (*((UInt16*)s.m_aw + s.m_dwIdx + 19) - 0x53) == 0 && s.bIsEndOfName(20))
                {
                    s.m_dwIdx += 20;
                    bool bScanLocalEndTag;
                    result.ASAM_MCD_BASE_TYPES = ASAM_MCD_BASE_TYPES.FromXml(s, out bScanLocalEndTag);
                    if (bScanLocalEndTag)
                    {
                        s.Ensure(22);
                        if ((*(uint*)((UInt16*)s.m_aw + s.m_dwIdx) - 0x2f003c) != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 2) - 0x530041 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 4) - 0x4d0041 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 6) - 0x4d002d != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 8) - 0x440043 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 10) - 0x42002d != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 12) - 0x530041 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 14) - 0x2d0045 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 16) - 0x590054 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 18) - 0x450050 != 0 || *((UInt16*)s.m_aw + s.m_dwIdx + 20) - 0x53 != 0)
                        {
                            s.SkipUnknownElements("ASAM-MCD-BASE-TYPES");
                        }
                        s.m_dwIdx += 21;
                        if (s.m_aw[s.m_dwIdx] != '>')
                        {
                            s.CloseTag();
                        }
                        else
                        {
                            s.m_dwIdx++;
                        }
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                s.m_nTOS--;

                // Parse child tag ASAM-DATA-CONSTRS 
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ASAM-DATA-CONSTRS";
                // The name has 17 characters: Ensure(19) and an advance of 18 for the start tag,
                // then Ensure(20) and an advance of 19 for the closing tag.
                s.Ensure(19);
                if (*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c && *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x41 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 1) - 0x530041) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 3) - 0x4d0041) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 5) - 0x44002d) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 7) - 0x540041) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 9) - 0x2d0041) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 11) - 0x4f0043) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 13) - 0x53004e) == 0 && (*(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 15) - 0x520054) == 0 && (*((UInt16*)s.m_aw + s.m_dwIdx + 17) - 0x53) == 0 && s.bIsEndOfName(18))
                {
                    s.m_dwIdx += 18;
                    bool bScanLocalEndTag;
                    // Last child in the sequence: whatever follows it is left unread by this
                    // method, with the scanner positioned after the whitespace that follows the
                    // last matched child.
                    result.ASAM_DATA_CONSTRS = ASAM_DATA_CONSTRS.FromXml(s, out bScanLocalEndTag);
                    if (bScanLocalEndTag)
                    {
                        s.Ensure(20);
                        if ((*(uint*)((UInt16*)s.m_aw + s.m_dwIdx) - 0x2f003c) != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 2) - 0x530041 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 4) - 0x4d0041 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 6) - 0x44002d != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 8) - 0x540041 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 10) - 0x2d0041 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 12) - 0x4f0043 != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 14) - 0x53004e != 0 || *(uint*)((UInt16*)s.m_aw + s.m_dwIdx + 16) - 0x520054 != 0 || *((UInt16*)s.m_aw + s.m_dwIdx + 18) - 0x53 != 0)
                        {
                            s.SkipUnknownElements("ASAM-DATA-CONSTRS");
                        }
                        s.m_dwIdx += 19;
                        if (s.m_aw[s.m_dwIdx] != '>')
                        {
                            s.CloseTag();
                        }
                        else
                        {
                            s.m_dwIdx++;
                        }
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                // This final pop returns m_nTOS to the value it had on entry, since each push
                // above is matched by exactly one pop.
                s.m_nTOS--;
            }
            // Returned even when no child matched; every field that was not found stays null.
            return result;
        }
    }

}
