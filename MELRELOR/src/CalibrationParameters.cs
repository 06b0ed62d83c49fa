/*
 * Reads and writes a small XML tree by hand: a set element holding AXIS elements, each AXIS
 * holding either an AXIS-GROUPED or an AXIS-INDIVIDUAL child, and a grouped form carrying one
 * CALAXIS-REF reference. Each ToXml appends its own start tag and then hands each child its fixed
 * tag name. It then appends the end tag, and every tag line ends with CRLF. Each FromXml is called
 * once the parent has consumed "<" and the element name. It reads the rest of the start tag, then
 * parses children by comparing raw characters in the scanner buffer. Through bScanEndTag it tells
 * the caller whether the matching end tag still has to be consumed. While a child is expected, its
 * name sits on the scanner's tag stack at m_nTOS and is popped afterwards.
 */
namespace MELRELOR
{
    using XmlHelper;
    using System.Collections.Generic;

    /// <summary>
    /// Holds the AXIS children of one set element, in document order.
    /// </summary>
    public class AXIS_SET_T
    {
        #region Fields

        /// <summary>
        /// Null until the first AXIS child is read. FromXml leaves it null for a self-closing
        /// element and otherwise fills it with at least one entry.
        /// </summary>
        protected System.Collections.Generic.List<MELRELOR.AXIS_T> m_AXIS;

        #endregion
        #region Properties

        public System.Collections.Generic.List<MELRELOR.AXIS_T> AXIS
        {
            get { return this.m_AXIS; }
            set { this.m_AXIS = value; }
        }


        #endregion
        #region Serialization

        /// <summary>
        /// Appends this element under the caller's tag name sTag. Null entries are skipped, so
        /// fewer AXIS elements than AXIS.Count may be written.
        /// </summary>
        internal void ToXml(XmlStreamWriter sbXml, string sTag)
        {
            //start tag
            uint MinLength = (uint)(1 + 1 + sTag.Length + 1 + 2);
            // MinLength is sTag.Length + 5, enough for "<tag/>", "<tag>" or "</tag>" plus CRLF;
            // for a tag "ABCD" that is 9, exactly "<ABCD/>\r\n". A null or empty list gives a
            // self-closing tag, which FromXml reads back as a null list, not an empty one.
            if (this.m_AXIS == null || this.m_AXIS.Count == 0)
            {
                sbXml.Ensure(MinLength);
                sbXml.InternalAppend('<');
                sbXml.InternalAppend(sTag);
                sbXml.InternalAppend('/', '>', '\r', '\n');
                return;
            }
            sbXml.Ensure(MinLength);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
            if (this.m_AXIS != null)
            {
                // Each child is written under the fixed tag name "AXIS", whatever sTag the set
                // itself was given.
                foreach (AXIS_T subValue in this.m_AXIS)
                {
                    if (subValue != null)
                    {
                        subValue.ToXml(sbXml, "AXIS");
                    }
                }
            }
            //closing tag
            MinLength = (uint)(1 + 1 + sTag.Length + 1 + 2);
            // Space is reserved again for the closing tag because the children were appended in
            // between.
            sbXml.Ensure(MinLength);
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }
        /// <summary>
        /// Entered with the scanner index just past the element name of the start tag. bScanEndTag
        /// comes back true when the element had content and the caller must still consume its end
        /// tag. It comes back false when the start tag already closed the element and nothing more
        /// was read. Throws XmlScanException if the element has content but no AXIS child.
        /// </summary>
        internal static unsafe AXIS_SET_T FromXml(XmlScanner s, out bool bScanEndTag)
        {
            AXIS_SET_T instance = new AXIS_SET_T(); // initializes with default values
            bScanEndTag = true; // normal case is to scan the end tag of this element
            //check for closed empty tag
            if (s.m_aw[s.m_dwIdx] == (ushort)'>')
            {
                // A bare '>' means no attributes. Anything else goes through
                // bSkipAttributesAndCloseTag, whose result decides whether content follows.
                ++s.m_dwIdx;
            }
            else
            {
                bScanEndTag = s.bSkipAttributesAndCloseTag();   // attributes are just ignored
            }
            s.SkipWhitespace();
            if (bScanEndTag)
            {
                //increment TOS
                ++s.m_nTOS;
                // <AXIS>
                s.m_asTagStack[s.m_nTOS] = "AXIS";
                // Reads consecutive AXIS children and stops at the first text that is not an AXIS
                // start tag, such as the parent's own "</" end tag, which is left for the caller.
                while (true)
                {
                    // Six characters are needed: "<AXIS" at offsets 0 to 4, plus offset 5, where
                    // bIsEndOfName is asked whether the name ends, so a longer name that starts
                    // with AXIS does not match.
                    s.Ensure(6);
                    if (!((s.m_aw[s.m_dwIdx] == '<') &&
                        (s.m_aw[s.m_dwIdx + 1] == 'A') &&
                        (s.m_aw[s.m_dwIdx + 2] == 'X') &&
                        (s.m_aw[s.m_dwIdx + 3] == 'I') &&
                        (s.m_aw[s.m_dwIdx + 4] == 'S') &&
                        (s.bIsEndOfName(5))))
                    {
                        break;  // exit this loop
                    }
                    // The index now points just past "<AXIS", which is where AXIS_T.FromXml
                    // expects to start.
                    s.m_dwIdx += 5;
                    // AXIS  (multiple occurrences)
                    if (instance.m_AXIS == null)
                    {
                        instance.m_AXIS = new System.Collections.Generic.List<AXIS_T>();
                    }
                    bool bScanEndAXIS;
                    // The list is created on the first match, so a null list after the loop means
                    // no AXIS child was found.
                    instance.m_AXIS.Add(MELRELOR.AXIS_T.FromXml(s, out bScanEndAXIS));
                    if (bScanEndAXIS)
                    {
                        // Seven characters: "</AXIS" at offsets 0 to 5 and offset 6, which is
                        // checked for '>' once the name is skipped. The comparisons run out of
                        // offset order but must all hold.
                        s.Ensure(7);
                        if (!((s.m_aw[s.m_dwIdx] == '<') &&
                            (s.m_aw[s.m_dwIdx + 2] == 'A') &&
                            (s.m_aw[s.m_dwIdx + 3] == 'X') &&
                            (s.m_aw[s.m_dwIdx + 4] == 'I') &&
                            (s.m_aw[s.m_dwIdx + 5] == 'S') &&
                            (s.m_aw[s.m_dwIdx + 1] == '/')))
                        {
                            // When the text there is not "</AXIS", the scanner's
                            // SkipUnknownElements is given the element name before the end tag is
                            // consumed.
                            s.SkipUnknownElements("AXIS"); // lexer "unspecified"
                        }
                        // Skips the six characters of "</AXIS". A '>' right after is taken
                        // directly, otherwise CloseTag handles what precedes it.
                        s.m_dwIdx += 6;
                        if (s.m_aw[s.m_dwIdx] == (ushort)'>')
                        {
                            ++s.m_dwIdx;
                        }
                        else
                        {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else
                    {
                        // Self-closing child: there is no end tag to read, only the whitespace
                        // before the next sibling.
                        s.SkipWhitespace();
                    }
                }
                // do full optionality/nillable/fixed check here...
                if (instance.m_AXIS == null)
                {
                    // A set element with content but no AXIS child is rejected; only the
                    // self-closing form may be empty.
                    throw new XmlScanException(Error.ElementNotOptional, "AXIS");
                }
                else
                {
                    // Shrinks the list's capacity to its count once parsing is done.
                    instance.m_AXIS.TrimExcess();
                }

                // Pops the "AXIS" level pushed before the loop.
                --s.m_nTOS;
            }
            return instance;
        }

        #endregion

    };

    /// <summary>
    /// One AXIS entry whose content is a choice between the grouped and the individual form.
    /// </summary>
    public class AXIS_T
    {
        #region Fields

        /// <summary>
        /// Typed as object. ToXml writes it only when it is an AXIS_GROUPED_T or an
        /// AXIS_INDIVIDUAL_T, and any other value, null included, gives an element with no child.
        /// </summary>
        protected object m_Choice; /* MELRELOR.AXIS_GROUPED_T,MELRELOR.AXIS_INDIVIDUAL_T */

        #endregion
        #region Properties

        public object Choice
        {
            get { return this.m_Choice; }
            set { this.m_Choice = value; }
        }
        #endregion

        #region Serialization

        /// <summary>
        /// Tests Choice against both types with "as" and writes each that matches, grouped first.
        /// AXIS_INDIVIDUAL_T.ToXml also receives "AXIS-INDIVIDUAL_T" as a third argument.
        /// </summary>
        internal void ToXml(XmlStreamWriter sbXml, string sTag)
        {
            //start tag
            uint MinLength = (uint)(1 + 1 + sTag.Length + 1 + 2);
            sbXml.Ensure(MinLength);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
            AXIS_GROUPED_T valAXIS_GROUPED_T;
            valAXIS_GROUPED_T = (this.m_Choice as AXIS_GROUPED_T);
            if (valAXIS_GROUPED_T != null)
            {
                valAXIS_GROUPED_T.ToXml(sbXml, "AXIS-GROUPED");
            }

            AXIS_INDIVIDUAL_T valAXIS_INDIVIDUAL_T;
            valAXIS_INDIVIDUAL_T = (this.m_Choice as AXIS_INDIVIDUAL_T);
            if (valAXIS_INDIVIDUAL_T != null)
            {
                valAXIS_INDIVIDUAL_T.ToXml(sbXml, "AXIS-INDIVIDUAL", "AXIS-INDIVIDUAL_T");
            }

            //closing tag
            MinLength = (uint)(1 + 1 + sTag.Length + 1 + 2);
            sbXml.Ensure(MinLength);
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }
        /// <summary>
        /// Same entry point and bScanEndTag meaning as AXIS_SET_T.FromXml. Tries AXIS-GROUPED, then
        /// AXIS-INDIVIDUAL, each at most once, and requires exactly one of them. If the individual
        /// form comes first, a grouped element after it is not read here.
        /// </summary>
        internal static unsafe AXIS_T FromXml(XmlScanner s, out bool bScanEndTag)
        {
            AXIS_T instance = new AXIS_T(); // initializes with default values
            bScanEndTag = true; // normal case is to scan the end tag of this element
            //check for closed empty tag
            if (s.m_aw[s.m_dwIdx] == (ushort)'>')
            {
                ++s.m_dwIdx;
            }
            else
            {
                bScanEndTag = s.bSkipAttributesAndCloseTag();   // attributes are just ignored
            }
            s.SkipWhitespace();
            if (bScanEndTag)
            {
                // Holds whichever alternative was read. It is copied into m_Choice only after the
                // exactly-one check below.
                object ObjAXIS;
                ObjAXIS = null;
                //increment TOS
                ++s.m_nTOS;
                // AXIS-GROUPED
                s.m_asTagStack[s.m_nTOS] = "AXIS-GROUPED";
                s.Ensure(14); // min. amount of chars to safely check <AXIS-GROUPED/> or <AXIS-GROUPED>
                // "<AXIS-GROUPED" spans offsets 0 to 12, and offset 13 goes to bIsEndOfName. If
                // any check fails, nothing is consumed and the index stays on '<' for the
                // AXIS-INDIVIDUAL test.
                if ((s.m_aw[s.m_dwIdx] == '<') &&
                    (s.m_aw[s.m_dwIdx + 6] == 'G') &&
                    (s.m_aw[s.m_dwIdx + 1] == 'A') &&
                    (s.m_aw[s.m_dwIdx + 3] == 'I') &&
                    (s.m_aw[s.m_dwIdx + 5] == '-') &&
                    (s.m_aw[s.m_dwIdx + 7] == 'R') &&
                    (s.m_aw[s.m_dwIdx + 9] == 'U') &&
                    (s.m_aw[s.m_dwIdx + 11] == 'E') &&
                    (s.m_aw[s.m_dwIdx + 2] == 'X') &&
                    (s.m_aw[s.m_dwIdx + 4] == 'S') &&
                    (s.m_aw[s.m_dwIdx + 8] == 'O') &&
                    (s.m_aw[s.m_dwIdx + 10] == 'P') &&
                    (s.m_aw[s.m_dwIdx + 12] == 'D') &&
                    (s.bIsEndOfName(13)))
                {
                    // Skips the 13 characters of "<AXIS-GROUPED".
                    s.m_dwIdx += 13;
                    if (ObjAXIS != null)
                    {
                        throw new XmlScanException(Error.ChoiceMemberAlreadyAssigned, "AXIS-GROUPED");
                    }
                    bool bScanEndAXIS_GROUPED;
                    ObjAXIS = MELRELOR.AXIS_GROUPED_T.FromXml(s, out bScanEndAXIS_GROUPED);
                    if (bScanEndAXIS_GROUPED)
                    {
                        // 15 characters: "</AXIS-GROUPED" at offsets 0 to 13, plus offset 14,
                        // which is checked for '>' after the skip of 14 below.
                        s.Ensure(15);
                        if (!((s.m_aw[s.m_dwIdx] == '<') &&
                            (s.m_aw[s.m_dwIdx + 2] == 'A') &&
                            (s.m_aw[s.m_dwIdx + 4] == 'I') &&
                            (s.m_aw[s.m_dwIdx + 6] == '-') &&
                            (s.m_aw[s.m_dwIdx + 8] == 'R') &&
                            (s.m_aw[s.m_dwIdx + 10] == 'U') &&
                            (s.m_aw[s.m_dwIdx + 12] == 'E') &&
                            (s.m_aw[s.m_dwIdx + 1] == '/') &&
                            (s.m_aw[s.m_dwIdx + 3] == 'X') &&
                            (s.m_aw[s.m_dwIdx + 5] == 'S') &&
                            (s.m_aw[s.m_dwIdx + 7] == 'G') &&
                            (s.m_aw[s.m_dwIdx + 9] == 'O') &&
                            (s.m_aw[s.m_dwIdx + 11] == 'P') &&
                            (s.m_aw[s.m_dwIdx + 13] == 'D')))
                        {
                            s.SkipUnknownElements("AXIS-GROUPED"); // lexer "unspecified"
                        }
                        // Skips "</AXIS-GROUPED". A '>' right after is consumed, otherwise
                        // CloseTag finishes the tag.
                        s.m_dwIdx += 14;
                        if (s.m_aw[s.m_dwIdx] == (ushort)'>')
                        {
                            ++s.m_dwIdx;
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
                // Pops the grouped level; the same stack slot is then reused for the individual
                // name.
                --s.m_nTOS;

                // AXIS-INDIVIDUAL
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "AXIS-INDIVIDUAL";
                s.Ensure(17); // min. amount of chars to safely check <AXIS-INDIVIDUAL/> or <AXIS-INDIVIDUAL>
                // Same pattern for "<AXIS-INDIVIDUAL": 16 characters at offsets 0 to 15 plus
                // offset 16 for bIsEndOfName, hence Ensure(17).
                if ((s.m_aw[s.m_dwIdx] == '<') &&
                    (s.m_aw[s.m_dwIdx + 6] == 'I') &&
                    (s.m_aw[s.m_dwIdx + 1] == 'A') &&
                    (s.m_aw[s.m_dwIdx + 3] == 'I') &&
                    (s.m_aw[s.m_dwIdx + 5] == '-') &&
                    (s.m_aw[s.m_dwIdx + 7] == 'N') &&
                    (s.m_aw[s.m_dwIdx + 9] == 'I') &&
                    (s.m_aw[s.m_dwIdx + 11] == 'I') &&
                    (s.m_aw[s.m_dwIdx + 13] == 'U') &&
                    (s.m_aw[s.m_dwIdx + 15] == 'L') &&
                    (s.m_aw[s.m_dwIdx + 2] == 'X') &&
                    (s.m_aw[s.m_dwIdx + 4] == 'S') &&
                    (s.m_aw[s.m_dwIdx + 8] == 'D') &&
                    (s.m_aw[s.m_dwIdx + 10] == 'V') &&
                    (s.m_aw[s.m_dwIdx + 12] == 'D') &&
                    (s.m_aw[s.m_dwIdx + 14] == 'A') &&
                    (s.bIsEndOfName(16)))
                {
                    s.m_dwIdx += 16;
                    // Non-null here means an AXIS-GROUPED was already read, so an element holding
                    // grouped then individual throws.
                    if (ObjAXIS != null)
                    {
                        throw new XmlScanException(Error.ChoiceMemberAlreadyAssigned, "AXIS-INDIVIDUAL");
                    }
                    bool bScanEndAXIS_INDIVIDUAL;
                    ObjAXIS = MELRELOR.AXIS_INDIVIDUAL_T.FromXml(s, out bScanEndAXIS_INDIVIDUAL);
                    if (bScanEndAXIS_INDIVIDUAL)
                    {
                        // 18 characters: "</AXIS-INDIVIDUAL" is 17 long, plus the one after it,
                        // which is checked for '>'.
                        s.Ensure(18);
                        if (!((s.m_aw[s.m_dwIdx] == '<') &&
                            (s.m_aw[s.m_dwIdx + 2] == 'A') &&
                            (s.m_aw[s.m_dwIdx + 4] == 'I') &&
                            (s.m_aw[s.m_dwIdx + 6] == '-') &&
                            (s.m_aw[s.m_dwIdx + 8] == 'N') &&
                            (s.m_aw[s.m_dwIdx + 10] == 'I') &&
                            (s.m_aw[s.m_dwIdx + 12] == 'I') &&
                            (s.m_aw[s.m_dwIdx + 14] == 'U') &&
                            (s.m_aw[s.m_dwIdx + 16] == 'L') &&
                            (s.m_aw[s.m_dwIdx + 1] == '/') &&
                            (s.m_aw[s.m_dwIdx + 3] == 'X') &&
                            (s.m_aw[s.m_dwIdx + 5] == 'S') &&
                            (s.m_aw[s.m_dwIdx + 7] == 'I') &&
                            (s.m_aw[s.m_dwIdx + 9] == 'D') &&
                            (s.m_aw[s.m_dwIdx + 11] == 'V') &&
                            (s.m_aw[s.m_dwIdx + 13] == 'D') &&
                            (s.m_aw[s.m_dwIdx + 15] == 'A')))
                        {
                            s.SkipUnknownElements("AXIS-INDIVIDUAL"); // lexer "unspecified"
                        }
                        s.m_dwIdx += 17;
                        if (s.m_aw[s.m_dwIdx] == (ushort)'>')
                        {
                            ++s.m_dwIdx;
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
                --s.m_nTOS;
                // do full optionality/nillable/fixed check here...
                if (ObjAXIS == null)
                {
                    // Reached when neither alternative was found, for example when the content is
                    // only whitespace or an element of another name.
                    throw new XmlScanException(Error.ChoiceNotOptionalInClass, "AXIS_T");
                }
                else
                {
                    // m_Choice is set only here, so it stays null when the AXIS element was
                    // self-closing.
                    instance.m_Choice = ObjAXIS;
                }

            }
            return instance;
        }

        #endregion

    };

    /// <summary>
    /// Grouped form of an axis, holding one CALAXIS-REF reference.
    /// </summary>
    public class AXIS_GROUPED_T
    {
        #region Fields

        /// <summary>
        /// Declared as DDX_REF_T, yet FromXml stores any of the classes it dispatches to here, so
        /// each must be assignable to DDX_REF_T.
        /// </summary>
        protected MELRELOR.DDX_REF_T m_CALAXIS_REF;

        #endregion
        #region Properties

        public MELRELOR.DDX_REF_T CALAXIS_REF
        {
            get { return this.m_CALAXIS_REF; }
            set { this.m_CALAXIS_REF = value; }
        }
        #endregion

        #region Serialization

        /// <summary>
        /// Writes CALAXIS-REF only when the reference is set, passing "DDX_REF_T" to the
        /// reference's own ToXml as the declared type name.
        /// </summary>
        internal void ToXml(XmlStreamWriter sbXml, string sTag)
        {
            //start tag
            uint MinLength = (uint)(1 + 1 + sTag.Length + 1 + 2);
            sbXml.Ensure(MinLength);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
            if (this.m_CALAXIS_REF != null)
            {
                this.m_CALAXIS_REF.ToXml(sbXml, "CALAXIS-REF", "DDX_REF_T");
            }
            //closing tag
            MinLength = (uint)(1 + 1 + sTag.Length + 1 + 2);
            sbXml.Ensure(MinLength);
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }
        /// <summary>
        /// Same entry point and bScanEndTag meaning as the other FromXml methods. With content,
        /// CALAXIS-REF must be the first child after whitespace, or ElementNotOptional is thrown. A
        /// self-closing AXIS-GROUPED returns with CALAXIS_REF null.
        /// </summary>
        internal static unsafe AXIS_GROUPED_T FromXml(XmlScanner s, out bool bScanEndTag)
        {
            AXIS_GROUPED_T instance = new AXIS_GROUPED_T(); // initializes with default values
            bScanEndTag = true; // normal case is to scan the end tag of this element
            //check for closed empty tag
            if (s.m_aw[s.m_dwIdx] == (ushort)'>')
            {
                ++s.m_dwIdx;
            }
            else
            {
                bScanEndTag = s.bSkipAttributesAndCloseTag();   // attributes are just ignored
            }
            s.SkipWhitespace();
            if (bScanEndTag)
            {
                //increment TOS
                ++s.m_nTOS;
                // <CALAXIS-REF>
                s.m_asTagStack[s.m_nTOS] = "CALAXIS-REF";
                // 13 characters: "<CALAXIS-REF" is 12 long, and offset 12 goes to bIsEndOfName.
                s.Ensure(13);
                if ((s.m_aw[s.m_dwIdx] == '<') &&
                    (s.m_aw[s.m_dwIdx + 1] == 'C') &&
                    (s.m_aw[s.m_dwIdx + 3] == 'L') &&
                    (s.m_aw[s.m_dwIdx + 5] == 'X') &&
                    (s.m_aw[s.m_dwIdx + 7] == 'S') &&
                    (s.m_aw[s.m_dwIdx + 9] == 'R') &&
                    (s.m_aw[s.m_dwIdx + 11] == 'F') &&
                    (s.m_aw[s.m_dwIdx + 2] == 'A') &&
                    (s.m_aw[s.m_dwIdx + 4] == 'A') &&
                    (s.m_aw[s.m_dwIdx + 6] == 'I') &&
                    (s.m_aw[s.m_dwIdx + 8] == '-') &&
                    (s.m_aw[s.m_dwIdx + 10] == 'E') &&
                    (s.bIsEndOfName(12)))
                {
                    // The index is now just past "<CALAXIS-REF", where GetXmlType and the chosen
                    // FromXml continue.
                    s.m_dwIdx += 12;

                    // Starts as true, so if the type name matches no branch, nothing is read,
                    // CALAXIS_REF stays null, and the code goes straight on to the end tag check.
                    bool bScanEndCALAXIS_REF = true;
                    // GetXmlType gets the declared type name and a type table, and its string
                    // result picks the class whose FromXml reads the element. The branches compare
                    // the exact hyphenated spellings, while the class names use underscores.
                    string sPod = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sPod == "DDX_REF_T")
                    {
                        instance.m_CALAXIS_REF = MELRELOR.DDX_REF_T.FromXml(s, out bScanEndCALAXIS_REF);
                    }
                    else if (sPod == "MO_CT_T")
                    {
                        instance.m_CALAXIS_REF = MELRELOR.MO_CT_T.FromXml(s, out bScanEndCALAXIS_REF);
                    }
                    else if (sPod == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                    {
                        instance.m_CALAXIS_REF = MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndCALAXIS_REF);
                    }
                    else if (sPod == "MO_ACTION-MEMBER-T")
                    {
                        instance.m_CALAXIS_REF = MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out bScanEndCALAXIS_REF);
                    }
                    else if (sPod == "MO_CNT-ELEM-REF_T")
                    {
                        instance.m_CALAXIS_REF = MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndCALAXIS_REF);
                    }
                    else if (sPod == "MO_CIP-CONFIGURATION_T")
                    {
                        instance.m_CALAXIS_REF = MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndCALAXIS_REF);
                    }
                    else if (sPod == "MO_CONFIGURATION-BASE-VALUE_T")
                    {
                        instance.m_CALAXIS_REF = MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndCALAXIS_REF);
                    }
                    else if (sPod == "MO_DATA-VARIANT-CONFIG_T")
                    {
                        instance.m_CALAXIS_REF = MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndCALAXIS_REF);
                    }
                    else if (sPod == "MO_DATA-VARIANT_T")
                    {
                        instance.m_CALAXIS_REF = MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out bScanEndCALAXIS_REF);
                    }
                    else if (sPod == "MO_CRITERION-VALUE_T")
                    {
                        instance.m_CALAXIS_REF = MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out bScanEndCALAXIS_REF);
                    }
                    else if (sPod == "MO_ENUM-TYPE-REF_T")
                    {
                        instance.m_CALAXIS_REF = MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndCALAXIS_REF);
                    }
                    else if (sPod == "CONNECTION-POINT-REF_T")
                    {
                        instance.m_CALAXIS_REF = MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out bScanEndCALAXIS_REF);
                    }
                    else if (sPod == "RASTER-SETUP_T")
                    {
                        instance.m_CALAXIS_REF = MELRELOR.RASTER_SETUP_T.FromXml(s, out bScanEndCALAXIS_REF);
                    }
                    if (bScanEndCALAXIS_REF)
                    {
                        // 14 characters: "</CALAXIS-REF" is 13 long, plus the next one, which is
                        // checked for '>'.
                        s.Ensure(14);
                        if (!((s.m_aw[s.m_dwIdx] == '<') &&
                            (s.m_aw[s.m_dwIdx + 1] == '/') &&
                            (s.m_aw[s.m_dwIdx + 3] == 'A') &&
                            (s.m_aw[s.m_dwIdx + 5] == 'A') &&
                            (s.m_aw[s.m_dwIdx + 7] == 'I') &&
                            (s.m_aw[s.m_dwIdx + 9] == '-') &&
                            (s.m_aw[s.m_dwIdx + 11] == 'E') &&
                            (s.m_aw[s.m_dwIdx + 2] == 'C') &&
                            (s.m_aw[s.m_dwIdx + 4] == 'L') &&
                            (s.m_aw[s.m_dwIdx + 6] == 'X') &&
                            (s.m_aw[s.m_dwIdx + 8] == 'S') &&
                            (s.m_aw[s.m_dwIdx + 10] == 'R') &&
                            (s.m_aw[s.m_dwIdx + 12] == 'F')))
                        {
                            // Same handling as the other end tags: SkipUnknownElements gets the
                            // name, then the 13 characters are skipped.
                            s.SkipUnknownElements("CALAXIS-REF"); // lexer "unspecified"
                        }
                        s.m_dwIdx += 13;
                        if (s.m_aw[s.m_dwIdx] == (ushort)'>')
                        {
                            ++s.m_dwIdx;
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
                else
                {
                    // Content that does not begin with CALAXIS-REF, including content that is only
                    // whitespace before the end tag, fails here.
                    throw new XmlScanException(Error.ElementNotOptional, "CALAXIS-REF");
                }

                // Pops the "CALAXIS-REF" level before returning.
                --s.m_nTOS;
            }
            return instance;
        }

        #endregion

    };

}
