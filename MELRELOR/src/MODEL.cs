/*
 * Holds a model's top-level sections and converts them to and from XML text through the XmlHelper
 * writer and scanner. ToXml writes an element named by the caller, then the single predefs child,
 * then every non-null entry of each list in a fixed sequence, then the closing tag. FromXml reads
 * that same sequence back from a scanner whose cursor sits just after the start tag's name,
 * reading the scanner's character buffer through pointers and pushing each section's element name
 * onto the scanner's tag stack while that section is read. The two methods must agree on element
 * names and section order, because FromXml only recognizes sections in the order ToXml emits them.
 */
using System.Collections.Generic;
using XmlHelper;

namespace MELRELOR
{
    /// <summary>
    /// Plain data holder: every property is a direct pass-through to a protected field, so
    /// subclasses can reach the storage and the setters keep whatever reference they are given,
    /// including null.
    /// </summary>
    public class MODEL
    {
        /// <summary>
        /// The one section held as a single object rather than a list; FromXml reads at most one
        /// such child, and ToXml writes it before every list.
        /// </summary>
        public MO_PREDEFS_T MO_PREDEFS
        {
            get { return this.m_MO_PREDEFS; }
            set { this.m_MO_PREDEFS = value; }
        }
        /// <summary>
        /// A null list and an empty list serialize identically (nothing is written), and FromXml
        /// leaves the field null when no matching element is found, so callers should expect null
        /// rather than an empty list after a read.
        /// </summary>
        public List<MO_VARIABLE_T> MO_VARIABLE
        {
            get { return this.m_MO_VARIABLE; }
            set { this.m_MO_VARIABLE = value; }
        }
        public List<MO_CALPRM_T> MO_CALPRM
        {
            get { return this.m_MO_CALPRM; }
            set { this.m_MO_CALPRM = value; }
        }
        public List<MO_CALAXIS_T> MO_CALAXIS
        {
            get { return this.m_MO_CALAXIS; }
            set { this.m_MO_CALAXIS = value; }
        }
        /// <summary>
        /// As with the other lists, entries are written in list order and read back in document
        /// order, so element order inside a section survives a round trip.
        /// </summary>
        public List<MO_SYSTEMCONST_T> MO_SYSTEMCONST
        {
            get { return this.m_MO_SYSTEMCONST; }
            set { this.m_MO_SYSTEMCONST = value; }
        }
        /// <summary>
        /// The property name uses underscores, but ToXml writes and FromXml expects a hyphenated
        /// element name for this section; the two are not derived from each other.
        /// </summary>
        public List<MO_CIL_MAPPING_T> MO_CIL_MAPPING
        {
            get { return this.m_MO_CIL_MAPPING; }
            set { this.m_MO_CIL_MAPPING = value; }
        }
        public List<MO_STRUCT_INSTANCE_T> MO_STRUCT_INSTANCE
        {
            get { return this.m_MO_STRUCT_INSTANCE; }
            set { this.m_MO_STRUCT_INSTANCE = value; }
        }
        public List<MO_CUSTOMER_INTERFACE_PROJECT_T> MO_CUSTOMER_INTERFACE_PROJECT
        {
            get { return this.m_MO_CUSTOMER_INTERFACE_PROJECT; }
            set { this.m_MO_CUSTOMER_INTERFACE_PROJECT = value; }
        }
        public List<MO_CONVERSION_T> MO_CONVERSION
        {
            get { return this.m_MO_CONVERSION; }
            set { this.m_MO_CONVERSION = value; }
        }
        public List<MO_STRUCT_TYPE_T> MO_STRUCT_TYPE
        {
            get { return this.m_MO_STRUCT_TYPE; }
            set { this.m_MO_STRUCT_TYPE = value; }
        }
        public List<MO_UNIT_T> MO_UNIT
        {
            get { return this.m_MO_UNIT; }
            set { this.m_MO_UNIT = value; }
        }
        public List<MO_TEMPLATE_T> MO_TEMPLATE
        {
            get { return this.m_MO_TEMPLATE; }
            set { this.m_MO_TEMPLATE = value; }
        }
        public List<MO_CONTAINER_T> MO_CONTAINER
        {
            get { return this.m_MO_CONTAINER; }
            set { this.m_MO_CONTAINER = value; }
        }
        public List<MO_COMPOSITION_T> MO_COMPOSITION
        {
            get { return this.m_MO_COMPOSITION; }
            set { this.m_MO_COMPOSITION = value; }
        }
        public List<MO_CONFIG_PACKAGE_T> MO_CONFIG_PACKAGE
        {
            get { return this.m_MO_CONFIG_PACKAGE; }
            set { this.m_MO_CONFIG_PACKAGE = value; }
        }
        /// <summary>
        /// Read and written in the same relative position as the other lists, between the
        /// config-package section and the action section.
        /// </summary>
        public List<MO_PROJECT_T> MO_PROJECT
        {
            get { return this.m_MO_PROJECT; }
            set { this.m_MO_PROJECT = value; }
        }
        public List<MO_ACTION_T> MO_ACTION
        {
            get { return this.m_MO_ACTION; }
            set { this.m_MO_ACTION = value; }
        }
        /// <summary>
        /// Backing fields start as null on a new instance; FromXml assigns only the ones whose
        /// sections are present in the input.
        /// </summary>
        protected MO_PREDEFS_T m_MO_PREDEFS;
        /// <summary>
        /// Created lazily by FromXml on the first matching child, so a non-null list read from XML
        /// always holds at least one entry.
        /// </summary>
        protected List<MO_VARIABLE_T> m_MO_VARIABLE;
        protected List<MO_CALPRM_T> m_MO_CALPRM;
        protected List<MO_CALAXIS_T> m_MO_CALAXIS;
        protected List<MO_SYSTEMCONST_T> m_MO_SYSTEMCONST;
        protected List<MO_CIL_MAPPING_T> m_MO_CIL_MAPPING;
        protected List<MO_STRUCT_INSTANCE_T> m_MO_STRUCT_INSTANCE;
        protected List<MO_CUSTOMER_INTERFACE_PROJECT_T> m_MO_CUSTOMER_INTERFACE_PROJECT;
        protected List<MO_CONVERSION_T> m_MO_CONVERSION;
        protected List<MO_STRUCT_TYPE_T> m_MO_STRUCT_TYPE;
        protected List<MO_UNIT_T> m_MO_UNIT;
        protected List<MO_TEMPLATE_T> m_MO_TEMPLATE;
        protected List<MO_CONTAINER_T> m_MO_CONTAINER;
        protected List<MO_COMPOSITION_T> m_MO_COMPOSITION;
        protected List<MO_CONFIG_PACKAGE_T> m_MO_CONFIG_PACKAGE;
        protected List<MO_PROJECT_T> m_MO_PROJECT;
        /// <summary>
        /// Last section in both the write order and the read order.
        /// </summary>
        protected List<MO_ACTION_T> m_MO_ACTION;
        /// <summary>
        /// Appends this object as an element named sTag: the start tag and CRLF, then each section
        /// in the fixed order below, then the end tag and CRLF. Children append their own markup
        /// through the same writer, so this method owns only the two wrapping tags.
        /// </summary>
        internal void ToXml(XmlStreamWriter sbXml, string sTag)
        {
            {
                // Reserves room before the unchecked InternalAppend calls. The start tag needs 4 +
                // length characters ('<', name, '>', CR, LF); reserving 5 + length is enough, for
                // example a five-character tag reserves 10 and writes 9.
                uint dwReq = 5 + (uint) sTag.Length;
                sbXml.Ensure(dwReq);
                sbXml.InternalAppend('<');
                sbXml.InternalAppend(sTag);
                // Each tag ends with CR LF, so every element, including children, begins on its
                // own line.
                sbXml.InternalAppend('>', '\r', '\n');
            }
            // The predefs child is written first because FromXml tests for it before any list
            // section and reads it only once.
            if(this.m_MO_PREDEFS != null)
            {
                this.m_MO_PREDEFS.ToXml(sbXml, "MO_PREDEFS");
            }
            // A null list writes nothing; null entries inside a list are skipped individually, so
            // the output can hold fewer items than Count.
            if(this.m_MO_VARIABLE != null)
            {
                foreach(MO_VARIABLE_T m in this.m_MO_VARIABLE)
                {
                    if(m != null)
                    {
                        // Children receive both an element name and a second string of the form
                        // name plus "_T"; the element name passed here is the same string FromXml
                        // pushes on the tag stack for this section.
                        m.ToXml(sbXml, "MO_VARIABLE", "MO_VARIABLE_T");
                    }
                }
            }
            if(this.m_MO_CALPRM != null)
            {
                foreach(MO_CALPRM_T m in this.m_MO_CALPRM)
                {
                    if(m != null)
                    {
                        m.ToXml(sbXml, "MO_CALPRM", "MO_CALPRM_T");
                    }
                }
            }
            if(this.m_MO_CALAXIS != null)
            {
                foreach(MO_CALAXIS_T m in this.m_MO_CALAXIS)
                {
                    if(m != null)
                    {
                        // Same pattern as the sections above; the element name and the second
                        // string change per section, nothing else does.
                        m.ToXml(sbXml, "MO_CALAXIS", "MO_CALAXIS_T");
                    }
                }
            }
            if(this.m_MO_SYSTEMCONST != null)
            {
                foreach(MO_SYSTEMCONST_T m in this.m_MO_SYSTEMCONST)
                {
                    if(m != null)
                    {
                        m.ToXml(sbXml, "MO_SYSTEMCONST", "MO_SYSTEMCONST_T");
                    }
                }
            }
            if(this.m_MO_CIL_MAPPING != null)
            {
                foreach(MO_CIL_MAPPING_T m in this.m_MO_CIL_MAPPING)
                {
                    if(m != null)
                    {
                        // Hyphenated element name; renaming it here without changing the matching
                        // FromXml section would make written output unreadable by FromXml.
                        m.ToXml(sbXml, "MO_CIL-MAPPING", "MO_CIL-MAPPING_T");
                    }
                }
            }
            if(this.m_MO_STRUCT_INSTANCE != null)
            {
                foreach(MO_STRUCT_INSTANCE_T m in this.m_MO_STRUCT_INSTANCE)
                {
                    if(m != null)
                    {
                        // Hyphenated like the other compound section names; the tag-stack string
                        // in FromXml is identical.
                        m.ToXml(sbXml, "MO_STRUCT-INSTANCE", "MO_STRUCT-INSTANCE_T");
                    }
                }
            }
            if(this.m_MO_CUSTOMER_INTERFACE_PROJECT != null)
            {
                foreach(MO_CUSTOMER_INTERFACE_PROJECT_T m in this.m_MO_CUSTOMER_INTERFACE_PROJECT)
                {
                    if(m != null)
                    {
                        // The longest element name in the model; FromXml's test for it spans 29
                        // characters after '<'.
                        m.ToXml(sbXml, "MO_CUSTOMER-INTERFACE-PROJECT", "MO_CUSTOMER-INTERFACE-PROJECT_T");
                    }
                }
            }
            if(this.m_MO_CONVERSION != null)
            {
                foreach(MO_CONVERSION_T m in this.m_MO_CONVERSION)
                {
                    if(m != null)
                    {
                        m.ToXml(sbXml, "MO_CONVERSION", "MO_CONVERSION_T");
                    }
                }
            }
            if(this.m_MO_STRUCT_TYPE != null)
            {
                foreach(MO_STRUCT_TYPE_T m in this.m_MO_STRUCT_TYPE)
                {
                    if(m != null)
                    {
                        // Written after conversions and before units, matching the FromXml reading
                        // order.
                        m.ToXml(sbXml, "MO_STRUCT-TYPE", "MO_STRUCT-TYPE_T");
                    }
                }
            }
            if(this.m_MO_UNIT != null)
            {
                foreach(MO_UNIT_T m in this.m_MO_UNIT)
                {
                    if(m != null)
                    {
                        m.ToXml(sbXml, "MO_UNIT", "MO_UNIT_T");
                    }
                }
            }
            if(this.m_MO_TEMPLATE != null)
            {
                foreach(MO_TEMPLATE_T m in this.m_MO_TEMPLATE)
                {
                    if(m != null)
                    {
                        m.ToXml(sbXml, "MO_TEMPLATE", "MO_TEMPLATE_T");
                    }
                }
            }
            if(this.m_MO_CONTAINER != null)
            {
                foreach(MO_CONTAINER_T m in this.m_MO_CONTAINER)
                {
                    if(m != null)
                    {
                        m.ToXml(sbXml, "MO_CONTAINER", "MO_CONTAINER_T");
                    }
                }
            }
            if(this.m_MO_COMPOSITION != null)
            {
                foreach(MO_COMPOSITION_T m in this.m_MO_COMPOSITION)
                {
                    if(m != null)
                    {
                        m.ToXml(sbXml, "MO_COMPOSITION", "MO_COMPOSITION_T");
                    }
                }
            }
            if(this.m_MO_CONFIG_PACKAGE != null)
            {
                foreach(MO_CONFIG_PACKAGE_T m in this.m_MO_CONFIG_PACKAGE)
                {
                    if(m != null)
                    {
                        // Hyphenated name, again mirrored exactly by the tag-stack string in
                        // FromXml.
                        m.ToXml(sbXml, "MO_CONFIG-PACKAGE", "MO_CONFIG-PACKAGE_T");
                    }
                }
            }
            if(this.m_MO_PROJECT != null)
            {
                foreach(MO_PROJECT_T m in this.m_MO_PROJECT)
                {
                    if(m != null)
                    {
                        m.ToXml(sbXml, "MO_PROJECT", "MO_PROJECT_T");
                    }
                }
            }
            if(this.m_MO_ACTION != null)
            {
                foreach(MO_ACTION_T m in this.m_MO_ACTION)
                {
                    if(m != null)
                    {
                        // The action list is written last, immediately before the closing tag.
                        m.ToXml(sbXml, "MO_ACTION", "MO_ACTION_T");
                    }
                }
            }
            {
                // The end tag needs exactly 5 + length characters ('<', '/', name, '>', CR, LF),
                // so this reservation is exact; for a five-character tag it reserves and writes
                // 10.
                uint dwReq = 5 + (uint) sTag.Length;
                sbXml.Ensure(dwReq);
                sbXml.InternalAppend('<', '/');
                sbXml.InternalAppend(sTag);
                sbXml.InternalAppend('>', '\r', '\n');
            }
        }
        /// <summary>
        /// Builds a MODEL from the scanner, whose cursor must already be past this element's
        /// start-tag name. bScanEndTag tells the caller whether it still has to consume this
        /// element's end tag; it is the same contract this method applies to each child through
        /// bHaveResult. The method leaves the cursor on the first content it does not recognize.
        /// </summary>
        internal static unsafe MODEL FromXml(XmlScanner s, out bool bScanEndTag)
        {
            // All sections start null; only sections found in the input are assigned.
            MODEL o = new MODEL();
            char* pw;
            // Assumed true until the start tag is known to need no end-tag scan.
            bScanEndTag = true;
            // A '>' right after the name means no attributes, so the cursor simply steps past it.
            if (*((char*)s.m_aw + s.m_dwIdx) == '>')
            {
                s.m_dwIdx += 1;
            }
            else
            {
                // Otherwise the scanner skips the attributes and closes the tag itself, and its
                // result decides whether the element has content and an end tag to scan.
                bScanEndTag = s.bSkipAttributesAndCloseTag();
            }
            // Skipping whitespace here lets each section test below expect '<' at the cursor
            // directly.
            s.SkipWhitespace();
            // When false, no children are read and an instance with every section null is
            // returned.
            if(bScanEndTag)
            {
                // Pushes the name of the section being read onto the scanner's tag stack; the
                // matching pop follows once the section's test has been made.
                s.m_nTOS += 1;
                s.m_asTagStack[s.m_nTOS] = "MO_PREDEFS";
                // Requests the twelve characters the test below reads through pw (indices 0 to 10
                // by the uint reads, plus index 11 handed to bIsEndOfName).
                s.Ensure(12);
                pw = (char*)s.m_aw + s.m_dwIdx;
                // Matches a start tag by reading pairs of UTF-16 characters as uints: each
                // subtraction is zero only for an exact pair, so the OR is zero only if all five
                // pairs (characters 1 to 10) match. The pw[5] test rejects most other names before
                // the wide reads, and bIsEndOfName at offset 11 excludes longer names sharing this
                // prefix.
                if(pw[0] == '<'
                && pw[5] == 'R'
                && ((*(uint*)(pw + 1) - 5177421u) | (*(uint*)(pw + 3) - 5242975u) | (*(uint*)(pw + 5) - 4522066u) | (*(uint*)(pw + 7) - 4522052u) | (*(uint*)(pw + 9) - 5439558u)) == 0u
                && s.bIsEndOfName(11u))
                {
                    // Steps over '<' and the ten matched name characters, leaving the cursor where
                    // the child's FromXml expects it.
                    s.m_dwIdx += 11;
                    {
                        bool bHaveResult;
                        // The child parses its attributes and content and reports through
                        // bHaveResult whether an end tag is still to be consumed here.
                        o.m_MO_PREDEFS = MO_PREDEFS_T.FromXml(s, out bHaveResult);
                        if(bHaveResult)
                        {
                            // Thirteen characters are needed for the end-tag test: a leading pair
                            // at offset 0 plus five pairs covering offsets 2 to 11, with offset 12
                            // available for the character after the name.
                            s.Ensure(13);
                            pw = (char*)s.m_aw + s.m_dwIdx;
                            // The five name pairs use the same constants as the start test but
                            // start one character later, leaving room for the extra character that
                            // opens an end tag in the first pair.
                            if(((*(uint*)pw - 3080252u) | (*(uint*)(pw + 2) - 5177421u) | (*(uint*)(pw + 4) - 5242975u) | (*(uint*)(pw + 6) - 4522066u) | (*(uint*)(pw + 8) - 4522052u) | (*(uint*)(pw + 10) - 5439558u)) != 0u)
                            {
                                // On a mismatch the scanner skips the unrecognized content; the
                                // fixed advance below then assumes the cursor has been left on
                                // this section's end tag.
                                s.SkipUnknownElements("MO_PREDEFS");
                            }
                            // Advances over the twelve characters of the end tag before its '>'
                            // (one more than the eleven consumed for the start tag).
                            s.m_dwIdx += 12;
                            // A '>' right away closes the end tag; anything else, such as
                            // whitespace before '>', is left to CloseTag.
                            if (*((char*)s.m_aw + s.m_dwIdx) == '>')
                            {
                                s.m_dwIdx += 1;
                            }
                            else
                            {
                                s.CloseTag();
                            }
                            s.SkipWhitespace();
                        }
                        else
                        {
                            // The child reported no end tag to scan, so no end-tag test is made;
                            // only whitespace before the next section is skipped.
                            s.SkipWhitespace();
                        }
                    }
                }
                // Pop then push leaves the depth unchanged, so each section overwrites the same
                // tag-stack slot with its own name; the net stack depth inside this branch stays
                // one above its value on entry.
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                s.m_asTagStack[s.m_nTOS] = "MO_VARIABLE";
                // Reads consecutive matching children until the next element is anything else; an
                // element belonging to an earlier section, or a second predefs child, also ends
                // this loop and is not read by any later section.
                for(;;)
                {
                    s.Ensure(13);
                    pw = (char*)s.m_aw + s.m_dwIdx;
                    // The name after '<' is odd in length here: five uint pairs cover characters 1
                    // to 10 and pw[11] covers the eleventh, with the int cast letting the char
                    // difference join the OR; bIsEndOfName then checks offset 12.
                    if(pw[0] != '<'
                    || pw[5] != 'A'
                    || ((int)((*(uint*)(pw + 1) - 5177421u) | (*(uint*)(pw + 3) - 5636191u) | (*(uint*)(pw + 5) - 5374017u) | (*(uint*)(pw + 7) - 4259913u) | (*(uint*)(pw + 9) - 4980802u)) | (pw[11] - 'E')) != 0
                    || !s.bIsEndOfName(12u))
                    {
                        // Leaving the loop consumes nothing, so the unmatched element remains at
                        // the cursor for the next section's test.
                        break;
                    }
                    // Steps over '<' and the eleven matched name characters.
                    s.m_dwIdx += 12;
                    // The list is created only once a matching child is found, which is why absent
                    // sections stay null.
                    if (o.m_MO_VARIABLE == null)
                    {
                        o.m_MO_VARIABLE = new List<MO_VARIABLE_T>();
                    }
                    {
                        bool bHaveResult;
                        // The child is appended whether or not it reported an end tag, so the list
                        // gains exactly one entry per matched start tag.
                        o.m_MO_VARIABLE.Add(MO_VARIABLE_T.FromXml(s, out bHaveResult));
                        if(bHaveResult)
                        {
                            s.Ensure(14);
                            pw = (char*)s.m_aw + s.m_dwIdx;
                            // Same end-tag test shifted by one character, with the trailing single
                            // character now at pw[12]; Ensure(14) covers offsets 0 to 13.
                            if(((int)((*(uint*)pw - 3080252u) | (*(uint*)(pw + 2) - 5177421u) | (*(uint*)(pw + 4) - 5636191u) | (*(uint*)(pw + 6) - 5374017u) | (*(uint*)(pw + 8) - 4259913u) | (*(uint*)(pw + 10) - 4980802u)) | (pw[12] - 'E')) != 0)
                            {
                                s.SkipUnknownElements("MO_VARIABLE");
                            }
                            // Thirteen characters: one more than the twelve consumed by the start
                            // tag.
                            s.m_dwIdx += 13;
                            if (*((char*)s.m_aw + s.m_dwIdx) == '>')
                            {
                                s.m_dwIdx += 1;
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
                }
                // Shrinks the list's capacity to its count once the section is fully read; lists
                // that were never created are left null.
                if (o.m_MO_VARIABLE != null)
                {
                    o.m_MO_VARIABLE.TrimExcess();
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                // Same pop-and-push of the single tag-stack slot, now naming the
                // calibration-parameter section.
                s.m_asTagStack[s.m_nTOS] = "MO_CALPRM";
                for(;;)
                {
                    // Eleven characters are requested: four pairs at offsets 1 to 8, the single
                    // character at 9, and offset 10 for bIsEndOfName.
                    s.Ensure(11);
                    pw = (char*)s.m_aw + s.m_dwIdx;
                    // Odd-length name of nine characters: four uint pairs plus pw[9]; the first
                    // pair constant is shared by every section in this method, so the later pairs
                    // and the single character are what distinguish this section.
                    if(pw[0] != '<'
                    || pw[5] != 'A'
                    || ((int)((*(uint*)(pw + 1) - 5177421u) | (*(uint*)(pw + 3) - 4391007u) | (*(uint*)(pw + 5) - 4980801u) | (*(uint*)(pw + 7) - 5374032u)) | (pw[9] - 'M')) != 0
                    || !s.bIsEndOfName(10u))
                    {
                        break;
                    }
                    // Advances over '<' and nine name characters, ten in total.
                    s.m_dwIdx += 10;
                    if (o.m_MO_CALPRM == null)
                    {
                        o.m_MO_CALPRM = new List<MO_CALPRM_T>();
                    }
                    {
                        bool bHaveResult;
                        o.m_MO_CALPRM.Add(MO_CALPRM_T.FromXml(s, out bHaveResult));
                        if(bHaveResult)
                        {
                            // Twelve characters for the end-tag test: the leading pair, four
                            // shifted pairs at offsets 2 to 9, pw[10] and the character after the
                            // name.
                            s.Ensure(12);
                            pw = (char*)s.m_aw + s.m_dwIdx;
                            if(((int)((*(uint*)pw - 3080252u) | (*(uint*)(pw + 2) - 5177421u) | (*(uint*)(pw + 4) - 4391007u) | (*(uint*)(pw + 6) - 4980801u) | (*(uint*)(pw + 8) - 5374032u)) | (pw[10] - 'M')) != 0)
                            {
                                s.SkipUnknownElements("MO_CALPRM");
                            }
                            // Eleven characters, one more than the start tag's ten.
                            s.m_dwIdx += 11;
                            if (*((char*)s.m_aw + s.m_dwIdx) == '>')
                            {
                                s.m_dwIdx += 1;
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
                }
                if (o.m_MO_CALPRM != null)
                {
                    // Capacity is trimmed only after the loop, so growth during reading is handled
                    // by the list as usual.
                    o.m_MO_CALPRM.TrimExcess();
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                s.m_asTagStack[s.m_nTOS] = "MO_CALAXIS";
                for(;;)
                {
                    // Twelve characters: five pairs covering offsets 1 to 10 and offset 11 for
                    // bIsEndOfName.
                    s.Ensure(12);
                    pw = (char*)s.m_aw + s.m_dwIdx;
                    // Even-length name of ten characters, so the comparison is five pairs compared
                    // against 0u with no separate trailing character.
                    if(pw[0] != '<'
                    || pw[5] != 'A'
                    || ((*(uint*)(pw + 1) - 5177421u) | (*(uint*)(pw + 3) - 4391007u) | (*(uint*)(pw + 5) - 4980801u) | (*(uint*)(pw + 7) - 5767233u) | (*(uint*)(pw + 9) - 5439561u)) != 0u
                    || !s.bIsEndOfName(11u))
                    {
                        break;
                    }
                    // Advances over '<' plus ten name characters.
                    s.m_dwIdx += 11;
                    if (o.m_MO_CALAXIS == null)
                    {
                        o.m_MO_CALAXIS = new List<MO_CALAXIS_T>();
                    }
                    {
                        bool bHaveResult;
                        o.m_MO_CALAXIS.Add(MO_CALAXIS_T.FromXml(s, out bHaveResult));
                        if(bHaveResult)
                        {
                            s.Ensure(13);
                            pw = (char*)s.m_aw + s.m_dwIdx;
                            // End-tag version: the leading pair at offset 0 and the five name
                            // pairs shifted to offsets 2 to 11.
                            if(((*(uint*)pw - 3080252u) | (*(uint*)(pw + 2) - 5177421u) | (*(uint*)(pw + 4) - 4391007u) | (*(uint*)(pw + 6) - 4980801u) | (*(uint*)(pw + 8) - 5767233u) | (*(uint*)(pw + 10) - 5439561u)) != 0u)
                            {
                                s.SkipUnknownElements("MO_CALAXIS");
                            }
                            // Twelve characters, the start advance of eleven plus one.
                            s.m_dwIdx += 12;
                            if (*((char*)s.m_aw + s.m_dwIdx) == '>')
                            {
                                s.m_dwIdx += 1;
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
                }
                if (o.m_MO_CALAXIS != null)
                {
                    o.m_MO_CALAXIS.TrimExcess();
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                s.m_asTagStack[s.m_nTOS] = "MO_SYSTEMCONST";
                for(;;)
                {
                    // Sixteen characters: seven pairs covering offsets 1 to 14 and offset 15 for
                    // bIsEndOfName.
                    s.Ensure(16);
                    pw = (char*)s.m_aw + s.m_dwIdx;
                    // Fourteen-character name compared as seven pairs; pw[5] is tested first to
                    // reject other sections cheaply.
                    if(pw[0] != '<'
                    || pw[5] != 'Y'
                    || ((*(uint*)(pw + 1) - 5177421u) | (*(uint*)(pw + 3) - 5439583u) | (*(uint*)(pw + 5) - 5439577u) | (*(uint*)(pw + 7) - 4522068u) | (*(uint*)(pw + 9) - 4390989u) | (*(uint*)(pw + 11) - 5111887u) | (*(uint*)(pw + 13) - 5505107u)) != 0u
                    || !s.bIsEndOfName(15u))
                    {
                        break;
                    }
                    // Fifteen characters consumed: '<' plus fourteen name characters.
                    s.m_dwIdx += 15;
                    if (o.m_MO_SYSTEMCONST == null)
                    {
                        o.m_MO_SYSTEMCONST = new List<MO_SYSTEMCONST_T>();
                    }
                    {
                        bool bHaveResult;
                        o.m_MO_SYSTEMCONST.Add(MO_SYSTEMCONST_T.FromXml(s, out bHaveResult));
                        if(bHaveResult)
                        {
                            // Seventeen characters: the leading pair, seven shifted pairs at
                            // offsets 2 to 15, and offset 16.
                            s.Ensure(17);
                            pw = (char*)s.m_aw + s.m_dwIdx;
                            if(((*(uint*)pw - 3080252u) | (*(uint*)(pw + 2) - 5177421u) | (*(uint*)(pw + 4) - 5439583u) | (*(uint*)(pw + 6) - 5439577u) | (*(uint*)(pw + 8) - 4522068u) | (*(uint*)(pw + 10) - 4390989u) | (*(uint*)(pw + 12) - 5111887u) | (*(uint*)(pw + 14) - 5505107u)) != 0u)
                            {
                                s.SkipUnknownElements("MO_SYSTEMCONST");
                            }
                            // Sixteen characters, one more than the fifteen consumed at the start.
                            s.m_dwIdx += 16;
                            if (*((char*)s.m_aw + s.m_dwIdx) == '>')
                            {
                                s.m_dwIdx += 1;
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
                }
                if (o.m_MO_SYSTEMCONST != null)
                {
                    o.m_MO_SYSTEMCONST.TrimExcess();
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                // The pushed name contains a hyphen, matching the element name ToXml writes for
                // this list, not the property name.
                s.m_asTagStack[s.m_nTOS] = "MO_CIL-MAPPING";
                for(;;)
                {
                    // Sixteen characters: seven pairs at offsets 1 to 14 plus offset 15 checked by
                    // bIsEndOfName.
                    s.Ensure(16);
                    pw = (char*)s.m_aw + s.m_dwIdx;
                    // Fourteen-character hyphenated name compared as seven pairs; the hyphen is
                    // just one of the compared characters, with no special handling.
                    if(pw[0] != '<'
                    || pw[5] != 'I'
                    || ((*(uint*)(pw + 1) - 5177421u) | (*(uint*)(pw + 3) - 4391007u) | (*(uint*)(pw + 5) - 4980809u) | (*(uint*)(pw + 7) - 5046317u) | (*(uint*)(pw + 9) - 5242945u) | (*(uint*)(pw + 11) - 4784208u) | (*(uint*)(pw + 13) - 4653134u)) != 0u
                    || !s.bIsEndOfName(15u))
                    {
                        break;
                    }
                    // '<' plus fourteen name characters.
                    s.m_dwIdx += 15;
                    if (o.m_MO_CIL_MAPPING == null)
                    {
                        o.m_MO_CIL_MAPPING = new List<MO_CIL_MAPPING_T>();
                    }
                    {
                        bool bHaveResult;
                        o.m_MO_CIL_MAPPING.Add(MO_CIL_MAPPING_T.FromXml(s, out bHaveResult));
                        if(bHaveResult)
                        {
                            s.Ensure(17);
                            pw = (char*)s.m_aw + s.m_dwIdx;
                            if(((*(uint*)pw - 3080252u) | (*(uint*)(pw + 2) - 5177421u) | (*(uint*)(pw + 4) - 4391007u) | (*(uint*)(pw + 6) - 4980809u) | (*(uint*)(pw + 8) - 5046317u) | (*(uint*)(pw + 10) - 5242945u) | (*(uint*)(pw + 12) - 4784208u) | (*(uint*)(pw + 14) - 4653134u)) != 0u)
                            {
                                s.SkipUnknownElements("MO_CIL-MAPPING");
                            }
                            // Sixteen characters past the end tag's start, leaving the cursor on
                            // '>' or on whatever CloseTag must skip.
                            s.m_dwIdx += 16;
                            if (*((char*)s.m_aw + s.m_dwIdx) == '>')
                            {
                                s.m_dwIdx += 1;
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
                }
                if (o.m_MO_CIL_MAPPING != null)
                {
                    o.m_MO_CIL_MAPPING.TrimExcess();
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                // Another hyphenated element name, identical to the one ToXml writes for this
                // list.
                s.m_asTagStack[s.m_nTOS] = "MO_STRUCT-INSTANCE";
                for(;;)
                {
                    // Twenty characters: nine pairs covering offsets 1 to 18 and offset 19 for
                    // bIsEndOfName.
                    s.Ensure(20);
                    pw = (char*)s.m_aw + s.m_dwIdx;
                    // Eighteen-character name compared as nine pairs. The second and later pairs
                    // overlap with the struct-type section's test below, so bIsEndOfName at 19 and
                    // the last pairs keep the two sections apart.
                    if(pw[0] != '<'
                    || pw[5] != 'T'
                    || ((*(uint*)(pw + 1) - 5177421u) | (*(uint*)(pw + 3) - 5439583u) | (*(uint*)(pw + 5) - 5374036u) | (*(uint*)(pw + 7) - 4390997u) | (*(uint*)(pw + 9) - 2949204u) | (*(uint*)(pw + 11) - 5111881u) | (*(uint*)(pw + 13) - 5505107u) | (*(uint*)(pw + 15) - 5111873u) | (*(uint*)(pw + 17) - 4522051u)) != 0u
                    || !s.bIsEndOfName(19u))
                    {
                        break;
                    }
                    // '<' plus eighteen name characters.
                    s.m_dwIdx += 19;
                    if (o.m_MO_STRUCT_INSTANCE == null)
                    {
                        o.m_MO_STRUCT_INSTANCE = new List<MO_STRUCT_INSTANCE_T>();
                    }
                    {
                        bool bHaveResult;
                        o.m_MO_STRUCT_INSTANCE.Add(MO_STRUCT_INSTANCE_T.FromXml(s, out bHaveResult));
                        if(bHaveResult)
                        {
                            // Twenty-one characters: the leading pair, nine shifted pairs at
                            // offsets 2 to 19, and offset 20.
                            s.Ensure(21);
                            pw = (char*)s.m_aw + s.m_dwIdx;
                            if(((*(uint*)pw - 3080252u) | (*(uint*)(pw + 2) - 5177421u) | (*(uint*)(pw + 4) - 5439583u) | (*(uint*)(pw + 6) - 5374036u) | (*(uint*)(pw + 8) - 4390997u) | (*(uint*)(pw + 10) - 2949204u) | (*(uint*)(pw + 12) - 5111881u) | (*(uint*)(pw + 14) - 5505107u) | (*(uint*)(pw + 16) - 5111873u) | (*(uint*)(pw + 18) - 4522051u)) != 0u)
                            {
                                s.SkipUnknownElements("MO_STRUCT-INSTANCE");
                            }
                            // Twenty characters, one more than the nineteen consumed at the start.
                            s.m_dwIdx += 20;
                            if (*((char*)s.m_aw + s.m_dwIdx) == '>')
                            {
                                s.m_dwIdx += 1;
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
                }
                if (o.m_MO_STRUCT_INSTANCE != null)
                {
                    o.m_MO_STRUCT_INSTANCE.TrimExcess();
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                s.m_asTagStack[s.m_nTOS] = "MO_CUSTOMER-INTERFACE-PROJECT";
                for(;;)
                {
                    // Thirty-one characters: fourteen pairs at offsets 1 to 28, the single
                    // character at 29, and offset 30 for bIsEndOfName.
                    s.Ensure(31);
                    pw = (char*)s.m_aw + s.m_dwIdx;
                    // The longest test here: a 29-character name checked as fourteen uint pairs
                    // plus pw[29], joined through the int cast so the trailing char difference can
                    // take part in the OR.
                    if(pw[0] != '<'
                    || pw[5] != 'U'
                    || ((int)((*(uint*)(pw + 1) - 5177421u) | (*(uint*)(pw + 3) - 4391007u) | (*(uint*)(pw + 5) - 5439573u) | (*(uint*)(pw + 7) - 5177428u) | (*(uint*)(pw + 9) - 4522061u) | (*(uint*)(pw + 11) - 2949202u) | (*(uint*)(pw + 13) - 5111881u) | (*(uint*)(pw + 15) - 4522068u) | (*(uint*)(pw + 17) - 4587602u) | (*(uint*)(pw + 19) - 4390977u) | (*(uint*)(pw + 21) - 2949189u) | (*(uint*)(pw + 23) - 5374032u) | (*(uint*)(pw + 25) - 4849743u) | (*(uint*)(pw + 27) - 4390981u)) | (pw[29] - 'T')) != 0
                    || !s.bIsEndOfName(30u))
                    {
                        break;
                    }
                    // Thirty characters consumed: '<' plus 29 name characters.
                    s.m_dwIdx += 30;
                    if (o.m_MO_CUSTOMER_INTERFACE_PROJECT == null)
                    {
                        o.m_MO_CUSTOMER_INTERFACE_PROJECT = new List<MO_CUSTOMER_INTERFACE_PROJECT_T>();
                    }
                    {
                        bool bHaveResult;
                        o.m_MO_CUSTOMER_INTERFACE_PROJECT.Add(MO_CUSTOMER_INTERFACE_PROJECT_T.FromXml(s, out bHaveResult));
                        if(bHaveResult)
                        {
                            // Thirty-two characters: the leading pair, fourteen shifted pairs at
                            // offsets 2 to 29, pw[30], and offset 31.
                            s.Ensure(32);
                            pw = (char*)s.m_aw + s.m_dwIdx;
                            if(((int)((*(uint*)pw - 3080252u) | (*(uint*)(pw + 2) - 5177421u) | (*(uint*)(pw + 4) - 4391007u) | (*(uint*)(pw + 6) - 5439573u) | (*(uint*)(pw + 8) - 5177428u) | (*(uint*)(pw + 10) - 4522061u) | (*(uint*)(pw + 12) - 2949202u) | (*(uint*)(pw + 14) - 5111881u) | (*(uint*)(pw + 16) - 4522068u) | (*(uint*)(pw + 18) - 4587602u) | (*(uint*)(pw + 20) - 4390977u) | (*(uint*)(pw + 22) - 2949189u) | (*(uint*)(pw + 24) - 5374032u) | (*(uint*)(pw + 26) - 4849743u) | (*(uint*)(pw + 28) - 4390981u)) | (pw[30] - 'T')) != 0)
                            {
                                s.SkipUnknownElements("MO_CUSTOMER-INTERFACE-PROJECT");
                            }
                            // Thirty-one characters, one more than the thirty consumed at the
                            // start.
                            s.m_dwIdx += 31;
                            if (*((char*)s.m_aw + s.m_dwIdx) == '>')
                            {
                                s.m_dwIdx += 1;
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
                }
                if (o.m_MO_CUSTOMER_INTERFACE_PROJECT != null)
                {
                    o.m_MO_CUSTOMER_INTERFACE_PROJECT.TrimExcess();
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                s.m_asTagStack[s.m_nTOS] = "MO_CONVERSION";
                for(;;)
                {
                    // Fifteen characters: six pairs at offsets 1 to 12, pw[13], and offset 14 for
                    // bIsEndOfName.
                    s.Ensure(15);
                    pw = (char*)s.m_aw + s.m_dwIdx;
                    // Thirteen-character name: six pairs plus the single trailing character at
                    // offset 13.
                    if(pw[0] != '<'
                    || pw[5] != 'O'
                    || ((int)((*(uint*)(pw + 1) - 5177421u) | (*(uint*)(pw + 3) - 4391007u) | (*(uint*)(pw + 5) - 5111887u) | (*(uint*)(pw + 7) - 4522070u) | (*(uint*)(pw + 9) - 5439570u) | (*(uint*)(pw + 11) - 5177417u)) | (pw[13] - 'N')) != 0
                    || !s.bIsEndOfName(14u))
                    {
                        break;
                    }
                    // '<' plus thirteen name characters.
                    s.m_dwIdx += 14;
                    if (o.m_MO_CONVERSION == null)
                    {
                        o.m_MO_CONVERSION = new List<MO_CONVERSION_T>();
                    }
                    {
                        bool bHaveResult;
                        o.m_MO_CONVERSION.Add(MO_CONVERSION_T.FromXml(s, out bHaveResult));
                        if(bHaveResult)
                        {
                            // Sixteen characters for the shifted end-tag test, whose trailing
                            // single character sits at pw[14].
                            s.Ensure(16);
                            pw = (char*)s.m_aw + s.m_dwIdx;
                            if(((int)((*(uint*)pw - 3080252u) | (*(uint*)(pw + 2) - 5177421u) | (*(uint*)(pw + 4) - 4391007u) | (*(uint*)(pw + 6) - 5111887u) | (*(uint*)(pw + 8) - 4522070u) | (*(uint*)(pw + 10) - 5439570u) | (*(uint*)(pw + 12) - 5177417u)) | (pw[14] - 'N')) != 0)
                            {
                                s.SkipUnknownElements("MO_CONVERSION");
                            }
                            // Fifteen characters, the start advance of fourteen plus one.
                            s.m_dwIdx += 15;
                            if (*((char*)s.m_aw + s.m_dwIdx) == '>')
                            {
                                s.m_dwIdx += 1;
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
                }
                if (o.m_MO_CONVERSION != null)
                {
                    o.m_MO_CONVERSION.TrimExcess();
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                s.m_asTagStack[s.m_nTOS] = "MO_STRUCT-TYPE";
                for(;;)
                {
                    // Sixteen characters: seven pairs at offsets 1 to 14 plus offset 15.
                    s.Ensure(16);
                    pw = (char*)s.m_aw + s.m_dwIdx;
                    // Fourteen-character name as seven pairs; its first five pairs are the same
                    // constants as the struct-instance test, so only the last two pairs and the
                    // end-of-name check tell the sections apart.
                    if(pw[0] != '<'
                    || pw[5] != 'T'
                    || ((*(uint*)(pw + 1) - 5177421u) | (*(uint*)(pw + 3) - 5439583u) | (*(uint*)(pw + 5) - 5374036u) | (*(uint*)(pw + 7) - 4390997u) | (*(uint*)(pw + 9) - 2949204u) | (*(uint*)(pw + 11) - 5832788u) | (*(uint*)(pw + 13) - 4522064u)) != 0u
                    || !s.bIsEndOfName(15u))
                    {
                        break;
                    }
                    // '<' plus fourteen name characters.
                    s.m_dwIdx += 15;
                    if (o.m_MO_STRUCT_TYPE == null)
                    {
                        o.m_MO_STRUCT_TYPE = new List<MO_STRUCT_TYPE_T>();
                    }
                    {
                        bool bHaveResult;
                        o.m_MO_STRUCT_TYPE.Add(MO_STRUCT_TYPE_T.FromXml(s, out bHaveResult));
                        if(bHaveResult)
                        {
                            s.Ensure(17);
                            pw = (char*)s.m_aw + s.m_dwIdx;
                            if(((*(uint*)pw - 3080252u) | (*(uint*)(pw + 2) - 5177421u) | (*(uint*)(pw + 4) - 5439583u) | (*(uint*)(pw + 6) - 5374036u) | (*(uint*)(pw + 8) - 4390997u) | (*(uint*)(pw + 10) - 2949204u) | (*(uint*)(pw + 12) - 5832788u) | (*(uint*)(pw + 14) - 4522064u)) != 0u)
                            {
                                s.SkipUnknownElements("MO_STRUCT-TYPE");
                            }
                            // Sixteen characters, one more than the fifteen consumed at the start.
                            s.m_dwIdx += 16;
                            if (*((char*)s.m_aw + s.m_dwIdx) == '>')
                            {
                                s.m_dwIdx += 1;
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
                }
                if (o.m_MO_STRUCT_TYPE != null)
                {
                    o.m_MO_STRUCT_TYPE.TrimExcess();
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                s.m_asTagStack[s.m_nTOS] = "MO_UNIT";
                for(;;)
                {
                    // Nine characters: three pairs at offsets 1 to 6, pw[7], and offset 8 for
                    // bIsEndOfName.
                    s.Ensure(9);
                    pw = (char*)s.m_aw + s.m_dwIdx;
                    // Shortest name here, seven characters: three uint pairs plus the single
                    // character at offset 7.
                    if(pw[0] != '<'
                    || pw[5] != 'N'
                    || ((int)((*(uint*)(pw + 1) - 5177421u) | (*(uint*)(pw + 3) - 5570655u) | (*(uint*)(pw + 5) - 4784206u)) | (pw[7] - 'T')) != 0
                    || !s.bIsEndOfName(8u))
                    {
                        break;
                    }
                    // '<' plus seven name characters.
                    s.m_dwIdx += 8;
                    if (o.m_MO_UNIT == null)
                    {
                        o.m_MO_UNIT = new List<MO_UNIT_T>();
                    }
                    {
                        bool bHaveResult;
                        o.m_MO_UNIT.Add(MO_UNIT_T.FromXml(s, out bHaveResult));
                        if(bHaveResult)
                        {
                            // Ten characters for the shifted end-tag test, with its trailing
                            // single character at pw[8].
                            s.Ensure(10);
                            pw = (char*)s.m_aw + s.m_dwIdx;
                            if(((int)((*(uint*)pw - 3080252u) | (*(uint*)(pw + 2) - 5177421u) | (*(uint*)(pw + 4) - 5570655u) | (*(uint*)(pw + 6) - 4784206u)) | (pw[8] - 'T')) != 0)
                            {
                                s.SkipUnknownElements("MO_UNIT");
                            }
                            // Nine characters, one more than the eight consumed at the start.
                            s.m_dwIdx += 9;
                            if (*((char*)s.m_aw + s.m_dwIdx) == '>')
                            {
                                s.m_dwIdx += 1;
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
                }
                if (o.m_MO_UNIT != null)
                {
                    o.m_MO_UNIT.TrimExcess();
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                s.m_asTagStack[s.m_nTOS] = "MO_TEMPLATE";
                for(;;)
                {
                    // Thirteen characters: five pairs at offsets 1 to 10, pw[11], and offset 12.
                    s.Ensure(13);
                    pw = (char*)s.m_aw + s.m_dwIdx;
                    // Eleven-character name: five pairs plus the trailing character at offset 11,
                    // the same shape as the variable section's test with different constants.
                    if(pw[0] != '<'
                    || pw[5] != 'E'
                    || ((int)((*(uint*)(pw + 1) - 5177421u) | (*(uint*)(pw + 3) - 5505119u) | (*(uint*)(pw + 5) - 5046341u) | (*(uint*)(pw + 7) - 4980816u) | (*(uint*)(pw + 9) - 5505089u)) | (pw[11] - 'E')) != 0
                    || !s.bIsEndOfName(12u))
                    {
                        break;
                    }
                    // '<' plus eleven name characters.
                    s.m_dwIdx += 12;
                    if (o.m_MO_TEMPLATE == null)
                    {
                        o.m_MO_TEMPLATE = new List<MO_TEMPLATE_T>();
                    }
                    {
                        bool bHaveResult;
                        o.m_MO_TEMPLATE.Add(MO_TEMPLATE_T.FromXml(s, out bHaveResult));
                        if(bHaveResult)
                        {
                            s.Ensure(14);
                            pw = (char*)s.m_aw + s.m_dwIdx;
                            if(((int)((*(uint*)pw - 3080252u) | (*(uint*)(pw + 2) - 5177421u) | (*(uint*)(pw + 4) - 5505119u) | (*(uint*)(pw + 6) - 5046341u) | (*(uint*)(pw + 8) - 4980816u) | (*(uint*)(pw + 10) - 5505089u)) | (pw[12] - 'E')) != 0)
                            {
                                s.SkipUnknownElements("MO_TEMPLATE");
                            }
                            // Thirteen characters, one more than the twelve consumed at the start.
                            s.m_dwIdx += 13;
                            if (*((char*)s.m_aw + s.m_dwIdx) == '>')
                            {
                                s.m_dwIdx += 1;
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
                }
                if (o.m_MO_TEMPLATE != null)
                {
                    o.m_MO_TEMPLATE.TrimExcess();
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                s.m_asTagStack[s.m_nTOS] = "MO_CONTAINER";
                for(;;)
                {
                    // Fourteen characters: six pairs at offsets 1 to 12 plus offset 13 for
                    // bIsEndOfName.
                    s.Ensure(14);
                    pw = (char*)s.m_aw + s.m_dwIdx;
                    // Twelve-character name as six pairs. Its first three pairs equal those of the
                    // conversion and config-package tests, so the later pairs decide between them.
                    if(pw[0] != '<'
                    || pw[5] != 'O'
                    || ((*(uint*)(pw + 1) - 5177421u) | (*(uint*)(pw + 3) - 4391007u) | (*(uint*)(pw + 5) - 5111887u) | (*(uint*)(pw + 7) - 4259924u) | (*(uint*)(pw + 9) - 5111881u) | (*(uint*)(pw + 11) - 5374021u)) != 0u
                    || !s.bIsEndOfName(13u))
                    {
                        break;
                    }
                    // '<' plus twelve name characters.
                    s.m_dwIdx += 13;
                    if (o.m_MO_CONTAINER == null)
                    {
                        o.m_MO_CONTAINER = new List<MO_CONTAINER_T>();
                    }
                    {
                        bool bHaveResult;
                        o.m_MO_CONTAINER.Add(MO_CONTAINER_T.FromXml(s, out bHaveResult));
                        if(bHaveResult)
                        {
                            s.Ensure(15);
                            pw = (char*)s.m_aw + s.m_dwIdx;
                            if(((*(uint*)pw - 3080252u) | (*(uint*)(pw + 2) - 5177421u) | (*(uint*)(pw + 4) - 4391007u) | (*(uint*)(pw + 6) - 5111887u) | (*(uint*)(pw + 8) - 4259924u) | (*(uint*)(pw + 10) - 5111881u) | (*(uint*)(pw + 12) - 5374021u)) != 0u)
                            {
                                s.SkipUnknownElements("MO_CONTAINER");
                            }
                            // Fourteen characters, one more than the thirteen consumed at the
                            // start.
                            s.m_dwIdx += 14;
                            if (*((char*)s.m_aw + s.m_dwIdx) == '>')
                            {
                                s.m_dwIdx += 1;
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
                }
                if (o.m_MO_CONTAINER != null)
                {
                    o.m_MO_CONTAINER.TrimExcess();
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                s.m_asTagStack[s.m_nTOS] = "MO_COMPOSITION";
                for(;;)
                {
                    // Sixteen characters: seven pairs at offsets 1 to 14 plus offset 15.
                    s.Ensure(16);
                    pw = (char*)s.m_aw + s.m_dwIdx;
                    // Fourteen-character name compared as seven pairs, with pw[5] as the early
                    // reject.
                    if(pw[0] != '<'
                    || pw[5] != 'O'
                    || ((*(uint*)(pw + 1) - 5177421u) | (*(uint*)(pw + 3) - 4391007u) | (*(uint*)(pw + 5) - 5046351u) | (*(uint*)(pw + 7) - 5177424u) | (*(uint*)(pw + 9) - 4784211u) | (*(uint*)(pw + 11) - 4784212u) | (*(uint*)(pw + 13) - 5111887u)) != 0u
                    || !s.bIsEndOfName(15u))
                    {
                        break;
                    }
                    // '<' plus fourteen name characters.
                    s.m_dwIdx += 15;
                    if (o.m_MO_COMPOSITION == null)
                    {
                        o.m_MO_COMPOSITION = new List<MO_COMPOSITION_T>();
                    }
                    {
                        bool bHaveResult;
                        o.m_MO_COMPOSITION.Add(MO_COMPOSITION_T.FromXml(s, out bHaveResult));
                        if(bHaveResult)
                        {
                            s.Ensure(17);
                            pw = (char*)s.m_aw + s.m_dwIdx;
                            if(((*(uint*)pw - 3080252u) | (*(uint*)(pw + 2) - 5177421u) | (*(uint*)(pw + 4) - 4391007u) | (*(uint*)(pw + 6) - 5046351u) | (*(uint*)(pw + 8) - 5177424u) | (*(uint*)(pw + 10) - 4784211u) | (*(uint*)(pw + 12) - 4784212u) | (*(uint*)(pw + 14) - 5111887u)) != 0u)
                            {
                                s.SkipUnknownElements("MO_COMPOSITION");
                            }
                            // Sixteen characters, one more than the fifteen consumed at the start.
                            s.m_dwIdx += 16;
                            if (*((char*)s.m_aw + s.m_dwIdx) == '>')
                            {
                                s.m_dwIdx += 1;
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
                }
                if (o.m_MO_COMPOSITION != null)
                {
                    o.m_MO_COMPOSITION.TrimExcess();
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                // Hyphenated name, matching the string ToXml writes for this list.
                s.m_asTagStack[s.m_nTOS] = "MO_CONFIG-PACKAGE";
                for(;;)
                {
                    // Nineteen characters: eight pairs at offsets 1 to 16, pw[17], and offset 18
                    // for bIsEndOfName.
                    s.Ensure(19);
                    pw = (char*)s.m_aw + s.m_dwIdx;
                    // Seventeen-character name: eight pairs plus the single character at offset
                    // 17, joined through the int cast.
                    if(pw[0] != '<'
                    || pw[5] != 'O'
                    || ((int)((*(uint*)(pw + 1) - 5177421u) | (*(uint*)(pw + 3) - 4391007u) | (*(uint*)(pw + 5) - 5111887u) | (*(uint*)(pw + 7) - 4784198u) | (*(uint*)(pw + 9) - 2949191u) | (*(uint*)(pw + 11) - 4259920u) | (*(uint*)(pw + 13) - 4915267u) | (*(uint*)(pw + 15) - 4653121u)) | (pw[17] - 'E')) != 0
                    || !s.bIsEndOfName(18u))
                    {
                        break;
                    }
                    // '<' plus seventeen name characters.
                    s.m_dwIdx += 18;
                    if (o.m_MO_CONFIG_PACKAGE == null)
                    {
                        o.m_MO_CONFIG_PACKAGE = new List<MO_CONFIG_PACKAGE_T>();
                    }
                    {
                        bool bHaveResult;
                        o.m_MO_CONFIG_PACKAGE.Add(MO_CONFIG_PACKAGE_T.FromXml(s, out bHaveResult));
                        if(bHaveResult)
                        {
                            // Twenty characters for the shifted end-tag test, with its trailing
                            // single character at pw[18].
                            s.Ensure(20);
                            pw = (char*)s.m_aw + s.m_dwIdx;
                            if(((int)((*(uint*)pw - 3080252u) | (*(uint*)(pw + 2) - 5177421u) | (*(uint*)(pw + 4) - 4391007u) | (*(uint*)(pw + 6) - 5111887u) | (*(uint*)(pw + 8) - 4784198u) | (*(uint*)(pw + 10) - 2949191u) | (*(uint*)(pw + 12) - 4259920u) | (*(uint*)(pw + 14) - 4915267u) | (*(uint*)(pw + 16) - 4653121u)) | (pw[18] - 'E')) != 0)
                            {
                                s.SkipUnknownElements("MO_CONFIG-PACKAGE");
                            }
                            // Nineteen characters, one more than the eighteen consumed at the
                            // start.
                            s.m_dwIdx += 19;
                            if (*((char*)s.m_aw + s.m_dwIdx) == '>')
                            {
                                s.m_dwIdx += 1;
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
                }
                if (o.m_MO_CONFIG_PACKAGE != null)
                {
                    o.m_MO_CONFIG_PACKAGE.TrimExcess();
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                s.m_asTagStack[s.m_nTOS] = "MO_PROJECT";
                for(;;)
                {
                    // Twelve characters: five pairs at offsets 1 to 10 plus offset 11.
                    s.Ensure(12);
                    pw = (char*)s.m_aw + s.m_dwIdx;
                    // Ten-character name as five pairs. The first two pairs equal the predefs
                    // test, so the later pairs separate the two sections.
                    if(pw[0] != '<'
                    || pw[5] != 'R'
                    || ((*(uint*)(pw + 1) - 5177421u) | (*(uint*)(pw + 3) - 5242975u) | (*(uint*)(pw + 5) - 5177426u) | (*(uint*)(pw + 7) - 4522058u) | (*(uint*)(pw + 9) - 5505091u)) != 0u
                    || !s.bIsEndOfName(11u))
                    {
                        break;
                    }
                    // '<' plus ten name characters.
                    s.m_dwIdx += 11;
                    if (o.m_MO_PROJECT == null)
                    {
                        o.m_MO_PROJECT = new List<MO_PROJECT_T>();
                    }
                    {
                        bool bHaveResult;
                        o.m_MO_PROJECT.Add(MO_PROJECT_T.FromXml(s, out bHaveResult));
                        if(bHaveResult)
                        {
                            s.Ensure(13);
                            pw = (char*)s.m_aw + s.m_dwIdx;
                            if(((*(uint*)pw - 3080252u) | (*(uint*)(pw + 2) - 5177421u) | (*(uint*)(pw + 4) - 5242975u) | (*(uint*)(pw + 6) - 5177426u) | (*(uint*)(pw + 8) - 4522058u) | (*(uint*)(pw + 10) - 5505091u)) != 0u)
                            {
                                s.SkipUnknownElements("MO_PROJECT");
                            }
                            // Twelve characters, one more than the eleven consumed at the start.
                            s.m_dwIdx += 12;
                            if (*((char*)s.m_aw + s.m_dwIdx) == '>')
                            {
                                s.m_dwIdx += 1;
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
                }
                if (o.m_MO_PROJECT != null)
                {
                    o.m_MO_PROJECT.TrimExcess();
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                // Last section: once it ends, the cursor is left on whatever follows, normally the
                // caller's own end tag.
                s.m_asTagStack[s.m_nTOS] = "MO_ACTION";
                for(;;)
                {
                    // Eleven characters: four pairs at offsets 1 to 8, pw[9], and offset 10 for
                    // bIsEndOfName.
                    s.Ensure(11);
                    pw = (char*)s.m_aw + s.m_dwIdx;
                    // Nine-character name: four pairs plus the trailing single character, the same
                    // shape as the calibration-parameter test.
                    if(pw[0] != '<'
                    || pw[5] != 'C'
                    || ((int)((*(uint*)(pw + 1) - 5177421u) | (*(uint*)(pw + 3) - 4259935u) | (*(uint*)(pw + 5) - 5505091u) | (*(uint*)(pw + 7) - 5177417u)) | (pw[9] - 'N')) != 0
                    || !s.bIsEndOfName(10u))
                    {
                        break;
                    }
                    // '<' plus nine name characters.
                    s.m_dwIdx += 10;
                    if (o.m_MO_ACTION == null)
                    {
                        o.m_MO_ACTION = new List<MO_ACTION_T>();
                    }
                    {
                        bool bHaveResult;
                        o.m_MO_ACTION.Add(MO_ACTION_T.FromXml(s, out bHaveResult));
                        if(bHaveResult)
                        {
                            s.Ensure(12);
                            pw = (char*)s.m_aw + s.m_dwIdx;
                            if(((int)((*(uint*)pw - 3080252u) | (*(uint*)(pw + 2) - 5177421u) | (*(uint*)(pw + 4) - 4259935u) | (*(uint*)(pw + 6) - 5505091u) | (*(uint*)(pw + 8) - 5177417u)) | (pw[10] - 'N')) != 0)
                            {
                                s.SkipUnknownElements("MO_ACTION");
                            }
                            // Eleven characters, one more than the ten consumed at the start.
                            s.m_dwIdx += 11;
                            if (*((char*)s.m_aw + s.m_dwIdx) == '>')
                            {
                                s.m_dwIdx += 1;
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
                }
                if (o.m_MO_ACTION != null)
                {
                    o.m_MO_ACTION.TrimExcess();
                }
                // Final pop, restoring the tag stack depth to its value on entry so the caller's
                // own top entry is current again.
                s.m_nTOS -= 1;
            }
            // The caller uses bScanEndTag to decide whether this element's end tag is still at the
            // cursor to be consumed.
            return o;
        }
    }
}
