/*
 * Holds one ASAM-COMPU-INTERNAL-TO-PHYS element and converts it to and from XML text. The element
 * has a choice between an ASAM_COMPU_SCALES child and an ASAM_PROG_CODE child, plus an optional
 * ASAM_COMPU_DEFAULT_VALUE. ToXml writes the opening tag, the chosen child, the default value if
 * one is set, and the closing tag, and passes each child its tag name. FromXml reads from an
 * XmlScanner whose cursor stands just after the element name. It tests the raw character buffer
 * for each child in a fixed order (scales, program code, default value) and hands each match to
 * that child's own FromXml. Each child reports through its out flag whether the caller must still
 * consume the child's closing tag.
 */
namespace MELRELOR
{
    using System.Net.Sockets;
    using XmlHelper;

    /// <summary>
    /// Class inheritance: ASAM_COMPU_INTERNAL_TO_PHYS
    /// </summary>
    public class ASAM_COMPU_INTERNAL_TO_PHYS
    {
        // elements

        /// <summary>
        /// This type is a choice. Only one of the following child elements can be provided.
        /// <para>    ASAM_COMPU_SCALES ASAM_COMPU_SCALES </para>
        /// <para>    ASAM_PROG_CODE ASAM_PROG_CODE </para>
        /// </summary>
		protected object m_Choice = null;


        /// <summary>
        /// <para>Element: ASAM-COMPU-DEFAULT-VALUE</para>
        /// <para>Minimum occurrence: 0</para>
        /// <para>Maximum occurrence: 1</para>
        /// </summary>
		protected ASAM_COMPU_DEFAULT_VALUE m_ASAM_COMPU_DEFAULT_VALUE = null;

        // properties



        /// <summary>
        /// This type is a choice. Only one of the following child elements can be provided.
        /// </summary>
        public object Choice
        {
            get
            {
                return m_Choice;
            }
            set
            {
                m_Choice = value;
            }
        }


        /// <summary>
        /// <para>Element: ASAM-COMPU-DEFAULT-VALUE</para>
        /// <para>Minimum occurrence: 0</para>
        /// <para>Maximum occurrence: 1</para>
        /// </summary>
        public ASAM_COMPU_DEFAULT_VALUE ASAM_COMPU_DEFAULT_VALUE
        {
            get
            {
                return m_ASAM_COMPU_DEFAULT_VALUE;
            }
            set
            {
                m_ASAM_COMPU_DEFAULT_VALUE = value;
            }
        }


#region XML Translation
        internal void ToXml(XmlStreamWriter sbXml, string sTag)
        {
            // The estimate fits the longer of the two tag lines. The closing line writes '<', '/',
            // the tag, '>', CR and LF, so a 10-character tag needs 15 characters; the opening line
            // needs one fewer.
            uint dwTotalEstSize = (uint)(5 + sTag.Length);
            sbXml.Ensure(dwTotalEstSize);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
            /* element sequence m_Choice */
            if (m_Choice is ASAM_COMPU_SCALES self0)
            {
                // Choice is written only when it holds one of the two listed types. Null or any
                // other object writes no child element, and FromXml reading that output back
                // throws ChoiceNotOptionalInClass.
                self0.ToXml(sbXml, "ASAM-COMPU-SCALES");
            }
            if (m_Choice is ASAM_PROG_CODE self1)
            {
                self1.ToXml(sbXml, "ASAM-PROG-CODE");
            }

            // The default value is left out entirely when null.
            if (m_ASAM_COMPU_DEFAULT_VALUE != null)
            {
                m_ASAM_COMPU_DEFAULT_VALUE.ToXml(sbXml, "ASAM-COMPU-DEFAULT-VALUE");
            }
            dwTotalEstSize = (uint)(5 + sTag.Length);
            sbXml.Ensure(dwTotalEstSize);
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        /// <summary>
        /// Called with the cursor just past the element name. It returns the filled object and sets
        /// bScanEndTag to tell the caller whether this element's closing tag is still unread.
        /// </summary>
        internal unsafe static ASAM_COMPU_INTERNAL_TO_PHYS FromXml(XmlScanner s, out bool bScanEndTag)
        {
            ASAM_COMPU_INTERNAL_TO_PHYS self = new ASAM_COMPU_INTERNAL_TO_PHYS();
            bScanEndTag = true;

            // A bare '>' means there are no attributes. Otherwise bSkipAttributesAndCloseTag
            // passes over the attributes and its result becomes bScanEndTag. A false result skips
            // all child scanning and returns an object whose Choice is null, without the choice
            // check.
            if (*(s.m_aw + s.m_dwIdx) == '>')
            {
                s.m_dwIdx++;
            }
            else
            {
                bScanEndTag = s.bSkipAttributesAndCloseTag();
            }

            s.SkipWhitespace();
            if (bScanEndTag)
            {
                // This local shadows the field; the result is copied to self only after both
                // alternatives have been tried.
                object m_Choice = default(object);
                /* scanning class elements */
                s.m_nTOS++;
                // Pushes the expected child name on the scanner's tag stack for the duration of
                // this attempt. It is popped at the following m_nTOS decrement, whether or not the
                // child matched.
                s.m_asTagStack[s.m_nTOS] = "ASAM-COMPU-SCALES";
                // Makes room before the test peeks at offsets 0 through 18 from the cursor.
                s.Ensure(19);
                // Decides whether the next element is the scales child (the branch then parses
                // ASAM_COMPU_SCALES). It compares single characters and 32-bit pairs of characters
                // at the cursor against fixed values, then calls bIsEndOfName for offset 18.
                if (*(s.m_aw + s.m_dwIdx) == '<' && *(s.m_aw + s.m_dwIdx + 12) == 'S' && *(uint*)(s.m_aw + s.m_dwIdx + 1) == 0x530041U 
                    && *(uint*)(s.m_aw + s.m_dwIdx + 3) == 0x4D0041U && *(uint*)(s.m_aw + s.m_dwIdx + 5) == 0x43002DU 
                    && *(uint*)(s.m_aw + s.m_dwIdx + 7) == 0x4D004FU && *(uint*)(s.m_aw + s.m_dwIdx + 9) == 0x550050U 
                    && *(uint*)(s.m_aw + s.m_dwIdx + 11) == 0x53002DU && *(uint*)(s.m_aw + s.m_dwIdx + 13) == 0x410043U 
                    && *(uint*)(s.m_aw + s.m_dwIdx + 15) == 0x45004CU && *(s.m_aw + s.m_dwIdx + 17) == 'S' && s.bIsEndOfName(19 - 1))
                {
                    // Moves past the 18 characters just tested. This leaves the cursor where the
                    // child's attributes or '>' begin, which is where the child's FromXml starts
                    // reading.
                    s.m_dwIdx += 18;
                    if (m_Choice != default(object))
                        throw new XmlHelper.XmlScanException(XmlHelper.Error.ChoiceMemberAlreadyAssigned, "ASAM-COMPU-SCALES");
                    bool bScanE;
                    m_Choice = ASAM_COMPU_SCALES.FromXml(s, out bScanE);
                    // True means the child left its closing tag unread, so it is checked here.
                    // When false, only whitespace is consumed.
                    if (bScanE)
                    {
                        s.Ensure(20);
                        // If the 19 characters at the cursor do not match, SkipUnknownElements is
                        // called with the child name. In either case the cursor then advances past
                        // those 19 characters.
                        if (*(uint*)(s.m_aw + s.m_dwIdx) != 0x2F003CU || *(uint*)(s.m_aw + s.m_dwIdx + 2) != 0x530041U || *(uint*)(s.m_aw + s.m_dwIdx + 4) != 0x4D0041U || *(uint*)(s.m_aw + s.m_dwIdx + 6) != 0x43002DU || *(uint*)(s.m_aw + s.m_dwIdx + 8) != 0x4D004FU || *(uint*)(s.m_aw + s.m_dwIdx + 10) != 0x550050U || *(uint*)(s.m_aw + s.m_dwIdx + 12) != 0x53002DU || *(uint*)(s.m_aw + s.m_dwIdx + 14) != 0x410043U || *(uint*)(s.m_aw + s.m_dwIdx + 16) != 0x45004CU || *(s.m_aw + s.m_dwIdx + 18) != 'S')
                            s.SkipUnknownElements("ASAM-COMPU-SCALES");
                        s.m_dwIdx += 19;
                        // After the closing name, a '>' is consumed directly; anything else goes
                        // to CloseTag.
                        if (*(s.m_aw + s.m_dwIdx) == '>')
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
                // Pops the scales name and pushes the program-code name in its place. The
                // program-code child is tried even after scales was found, so both children
                // present in that order are detected.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ASAM-PROG-CODE";
                // Offsets 0 through 15 are peeked, hence 16.
                s.Ensure(16);
                if (*(s.m_aw + s.m_dwIdx) == '<' && *(s.m_aw + s.m_dwIdx + 12) == 'O' && *(uint*)(s.m_aw + s.m_dwIdx + 1) == 0x530041U 
                    && *(uint*)(s.m_aw + s.m_dwIdx + 3) == 0x4D0041U && *(uint*)(s.m_aw + s.m_dwIdx + 5) == 0x50002DU 
                    && *(uint*)(s.m_aw + s.m_dwIdx + 7) == 0x4F0052U && *(uint*)(s.m_aw + s.m_dwIdx + 9) == 0x2D0047U 
                    && *(uint*)(s.m_aw + s.m_dwIdx + 11) == 0x4F0043U && *(uint*)(s.m_aw + s.m_dwIdx + 13) == 0x450044U && s.bIsEndOfName(16 - 1))
                {
                    // Advances past the 15 characters tested.
                    s.m_dwIdx += 15;
                    // Reaching here after the scales child was read throws
                    // ChoiceMemberAlreadyAssigned. Scales is never retried, so a scales element
                    // after a program-code child is not checked here and meets only the
                    // default-value test.
                    if (m_Choice != default(object))
                        throw new XmlHelper.XmlScanException(XmlHelper.Error.ChoiceMemberAlreadyAssigned, "ASAM-PROG-CODE");
                    bool bScanE;
                    m_Choice = ASAM_PROG_CODE.FromXml(s, out bScanE);
                    if (bScanE)
                    {
                        s.Ensure(17);
                        // Same closing-tag check as for scales, over offsets 0 through 15,
                        // followed by an advance of 16.
                        if (*(uint*)(s.m_aw + s.m_dwIdx) != 0x2F003CU || *(uint*)(s.m_aw + s.m_dwIdx + 2) != 0x530041U || *(uint*)(s.m_aw + s.m_dwIdx + 4) != 0x4D0041U || *(uint*)(s.m_aw + s.m_dwIdx + 6) != 0x50002DU || *(uint*)(s.m_aw + s.m_dwIdx + 8) != 0x4F0052U || *(uint*)(s.m_aw + s.m_dwIdx + 10) != 0x2D0047U || *(uint*)(s.m_aw + s.m_dwIdx + 12) != 0x4F0043U || *(uint*)(s.m_aw + s.m_dwIdx + 14) != 0x450044U)
                            s.SkipUnknownElements("ASAM-PROG-CODE");
                        s.m_dwIdx += 16;
                        if (*(s.m_aw + s.m_dwIdx) == '>')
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
                s.m_nTOS--;
                // Finding neither alternative throws ChoiceNotOptionalInClass, naming this
                // element.
                if (m_Choice == default(object))
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.ChoiceNotOptionalInClass, "ASAM-COMPU-INTERNAL-TO-PHYS");
                self.m_Choice = (object)m_Choice;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ASAM-COMPU-DEFAULT-VALUE";
                // The default value is optional: no match just pops the stack and leaves the field
                // null. This test peeks up to offset 25.
                s.Ensure(26);
                if (*(s.m_aw + s.m_dwIdx) == '<' && *(s.m_aw + s.m_dwIdx + 12) == 'D' && *(uint*)(s.m_aw + s.m_dwIdx + 1) == 0x530041U 
                    && *(uint*)(s.m_aw + s.m_dwIdx + 3) == 0x4D0041U && *(uint*)(s.m_aw + s.m_dwIdx + 5) == 0x43002DU 
                    && *(uint*)(s.m_aw + s.m_dwIdx + 7) == 0x4D004FU && *(uint*)(s.m_aw + s.m_dwIdx + 9) == 0x550050U 
                    && *(uint*)(s.m_aw + s.m_dwIdx + 11) == 0x44002DU && *(uint*)(s.m_aw + s.m_dwIdx + 13) == 0x460045U 
                    && *(uint*)(s.m_aw + s.m_dwIdx + 15) == 0x550041U && *(uint*)(s.m_aw + s.m_dwIdx + 17) == 0x54004CU 
                    && *(uint*)(s.m_aw + s.m_dwIdx + 19) == 0x56002DU && *(uint*)(s.m_aw + s.m_dwIdx + 21) == 0x4C0041U 
                    && *(uint*)(s.m_aw + s.m_dwIdx + 23) == 0x450055U && s.bIsEndOfName(26 - 1))
                {
                    // Advances past the 25 characters tested. There is no duplicate check, since
                    // this child is tried only once.
                    s.m_dwIdx += 25;
                    bool bScanE;
                    self.m_ASAM_COMPU_DEFAULT_VALUE = ASAM_COMPU_DEFAULT_VALUE.FromXml(s, out bScanE);
                    if (bScanE)
                    {
                        s.Ensure(27);
                        // Closing-tag test over 26 characters, offsets 0 through 25.
                        if (*(uint*)(s.m_aw + s.m_dwIdx) != 0x2F003CU || *(uint*)(s.m_aw + s.m_dwIdx + 2) != 0x530041U || *(uint*)(s.m_aw + s.m_dwIdx + 4) != 0x4D0041U || *(uint*)(s.m_aw + s.m_dwIdx + 6) != 0x43002DU || *(uint*)(s.m_aw + s.m_dwIdx + 8) != 0x4D004FU || *(uint*)(s.m_aw + s.m_dwIdx + 10) != 0x550050U || *(uint*)(s.m_aw + s.m_dwIdx + 12) != 0x44002DU || *(uint*)(s.m_aw + s.m_dwIdx + 14) != 0x460045U || *(uint*)(s.m_aw + s.m_dwIdx + 16) != 0x550041U || *(uint*)(s.m_aw + s.m_dwIdx + 18) != 0x54004CU || *(uint*)(s.m_aw + s.m_dwIdx + 20) != 0x56002DU || *(uint*)(s.m_aw + s.m_dwIdx + 22) != 0x4C0041U || *(uint*)(s.m_aw + s.m_dwIdx + 24) != 0x450055U)
                            s.SkipUnknownElements("ASAM-COMPU-DEFAULT-VALUE");
                        s.m_dwIdx += 26;
                        if (*(s.m_aw + s.m_dwIdx) == '>')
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
                // Pops the default-value name. No further children are scanned, so whatever
                // follows is left for the caller, which reads this element's closing tag.
                s.m_nTOS--;
            }
            return self;
        }
#endregion
    };
}
