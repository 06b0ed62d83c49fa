/*
 * Serializes and parses a recursive formula tree as XML. FORMULA_T holds a formula string plus one
 * root that is either a V_VF_T value or an OPERATION_T; OPERATION_T holds optional left and right
 * operands and a required operator; each OPERAND_T again holds a value or a nested OPERATION_T.
 * Each ToXml writes its own start tag, has its children write themselves under fixed tag names,
 * then writes its end tag, so the output nests as the object tree does. Each FromXml starts with
 * the scanner just past its element name, reads children in a fixed order by comparing characters
 * in place, and recurses into child FromXml calls. The caller consumes each child's end tag only
 * when the child's out flag says one follows.
 */
using System; 
using System.Text; 

namespace MELRELOR
{
    #region OPERATION_T
    /// <summary> 
    /// Represents  xml element "OPERATION_T" with attributes as member vars and contents as member fields. 
    /// </summary> 
    public class OPERATION_T {
        #region Members
        /// <summary>
        /// Optional. It is null when no LEFT-OPERAND element was read, and then ToXml writes no
        /// element for it.
        /// </summary>
        protected OPERAND_T m_LEFT_OPERAND;

        protected OPERAND_T m_RIGHT_OPERAND;

        /// <summary>
        /// Required in XML: ToXml always writes it, and FromXml throws when the OPERATOR element is
        /// missing. Its integer value indexes EnumLabels.aOPERATOR_T.
        /// </summary>
        protected OPERATOR_T m_OPERATOR;
        #endregion

        #region Access
        public OPERAND_T LEFT_OPERAND
        {
            get { return m_LEFT_OPERAND; }
            set { m_LEFT_OPERAND = value; }
        }
        public OPERAND_T RIGHT_OPERAND
        {
            get { return m_RIGHT_OPERAND; }
            set { m_RIGHT_OPERAND = value; }
        }
        public OPERATOR_T OPERATOR
        {
            get { return m_OPERATOR; }
            set { m_OPERATOR = value; }
        }
        #endregion

        #region Serialization
        /// <summary>
        /// Writes '&lt;' + sTag + '&gt;' and CRLF, then the left and right operands only if they
        /// are set, then an OPERATOR element, then the matching end tag. The Ensure count 5 +
        /// sTag.Length equals the length of the longer tag line, the end tag. For sTag "OPERATION"
        /// (9 characters), that is '&lt;', '/', 9 name characters, '&gt;', CR and LF, 14 in all.
        /// </summary>
        internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag) {
            int scanLength = 5 + sTag.Length;
            sbXml.Ensure((uint)scanLength);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');

            // Operands are written left before right, the order FromXml tests them in. If both
            // were written in reverse order, FromXml would meet LEFT-OPERAND where it demands
            // OPERATOR and throw.
            if (m_LEFT_OPERAND != null) {
                m_LEFT_OPERAND.ToXml(sbXml, @"LEFT-OPERAND");
            }

            if (m_RIGHT_OPERAND != null) {
                m_RIGHT_OPERAND.ToXml(sbXml, @"RIGHT-OPERAND");
            }

            sbXml.Append(@"<");
            sbXml.Append("OPERATOR");
            sbXml.Append(">");
            // Operator values of 21 or more get no label lookup and produce an empty
            // <OPERATOR></OPERATOR> element.
            if ((int)m_OPERATOR < 21) {
                sbXml.Append(EnumLabels.aOPERATOR_T[(int)m_OPERATOR]);
            }

            sbXml.Append("</OPERATOR>\r\n");
            // Uses the same count as the opening Ensure, because the end tag '</' + sTag + '>'
            // plus CRLF is exactly 5 + sTag.Length characters.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        /// <summary>
        /// Builds an OPERATION_T from the scanner, which is positioned just past the element name.
        /// It tries LEFT-OPERAND, then RIGHT-OPERAND, then demands OPERATOR, in that fixed order. A
        /// child that is not found leaves the index unmoved, so the next test runs at the same
        /// position. bScanEndTag tells the caller whether an end tag remains to be consumed.
        /// </summary>
        internal static OPERATION_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            #region Prepare default class
            OPERATION_T myclass = new OPERATION_T();
            #endregion

            #region Elements and text
            bScanEndTag = true;
            unsafe
            {
                // A '>' right after the name means a plain start tag. Otherwise attributes are
                // skipped, and the result, stored in bScanEndTag, decides whether children are
                // scanned at all. When it is false, even the required OPERATOR is not demanded.
                if (*(s.m_aw + s.m_dwIdx) == '>')
                    s.m_dwIdx++;
                else
                    bScanEndTag = s.bSkipAttributesAndCloseTag();
            }
            s.SkipWhitespace();

            #region Optional elements
            if (bScanEndTag)
            {
                // Pushes the child's tag name before testing for it and pops it afterward, whether
                // the child matched or not, so the stack depth stays balanced.
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = @"LEFT-OPERAND";
                // The count spans the widest read below: '<' at offset 0, name characters up to
                // offset 12, and the end-of-name check at offset 13.
                s.Ensure(14);
                unsafe
                {
                    // Each uint read takes two adjacent characters (offsets step by 2), so
                    // subtracting the expected pair gives zero only on a match. OR-ing the
                    // differences makes the whole expression zero only when every pair matches.
                    // bIsEndOfName(13) then tests the character after the 12-character name.
                    if (*(s.m_aw + s.m_dwIdx) == '<' && *(s.m_aw + s.m_dwIdx + 1) == 'L' && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - 4522060 //L-E
                         | *(uint*)(s.m_aw + s.m_dwIdx + 3) - 5505094 //F-T
                         | *(uint*)(s.m_aw + s.m_dwIdx + 5) - 5177389 //--O
                         | *(uint*)(s.m_aw + s.m_dwIdx + 7) - 4522064 //P-E
                         | *(uint*)(s.m_aw + s.m_dwIdx + 9) - 4259922 //R-A
                         | *(uint*)(s.m_aw + s.m_dwIdx + 11) - 4456526) //N-D
                         == 0) && s.bIsEndOfName(13))
                    {
                        // Skips '<' and the 12 name characters, leaving the index just past the
                        // name, where OPERAND_T.FromXml expects it.
                        s.m_dwIdx += 13;
                        myclass.m_LEFT_OPERAND = OPERAND_T.FromXml(s, out bool bScanTag);
                        // When bScanTag is false, the operand has no end tag to consume, so only
                        // whitespace is skipped.
                        if (bScanTag)
                        {
                            s.Ensure(15);
                            // Tests for '</LEFT-OPERAND' at the current index. On a mismatch,
                            // SkipUnknownElements is called with the tag name before the index
                            // moves past the end tag.
                            if ((*(uint*)(s.m_aw + s.m_dwIdx) - 3080252 //<-/
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 2) - 4522060 //L-E
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 4) - 5505094 //F-T
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 6) - 5177389 //--O
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 8) - 4522064 //P-E
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 10) - 4259922 //R-A
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 12) - 4456526) //N-D
                                 != 0)
                            {
                                s.SkipUnknownElements(@"LEFT-OPERAND");
                            }

                            // Advances past the 2 + 12 = 14 characters of '</LEFT-OPERAND'. The
                            // closing '>' is consumed directly when it comes next; otherwise
                            // CloseTag handles the rest of the tag.
                            s.m_dwIdx += 14;
                            if (*(s.m_aw + s.m_dwIdx) == '>')
                                s.m_dwIdx++;
                            else
                                s.CloseTag();
                            s.SkipWhitespace();
                        }
                        else
                        {
                            s.SkipWhitespace();
                        }
                    }
                }
                // Pop. A missing LEFT-OPERAND leaves the index untouched, so the same position is
                // tested next for RIGHT-OPERAND.
                s.m_nTOS--;

                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = @"RIGHT-OPERAND";
                // RIGHT-OPERAND has 13 characters, an odd count. The six pair reads cover offsets
                // 1 to 12, and the final 'D' at offset 13 is compared on its own; the end of the
                // name is checked at 14.
                s.Ensure(15);
                unsafe
                {
                    if (*(s.m_aw + s.m_dwIdx) == '<' && *(s.m_aw + s.m_dwIdx + 1) == 'R' && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - 4784210 //R-I
                         | *(uint*)(s.m_aw + s.m_dwIdx + 3) - 4718663 //G-H
                         | *(uint*)(s.m_aw + s.m_dwIdx + 5) - 2949204 //T--
                         | *(uint*)(s.m_aw + s.m_dwIdx + 7) - 5242959 //O-P
                         | *(uint*)(s.m_aw + s.m_dwIdx + 9) - 5374021 //E-R
                         | *(uint*)(s.m_aw + s.m_dwIdx + 11) - 5111873) //A-N
                         | *(s.m_aw + s.m_dwIdx + 13) - 68) //D
                         == 0 && s.bIsEndOfName(14))
                    {
                        // Skips '<' and the 13 name characters.
                        s.m_dwIdx += 14;
                        myclass.m_RIGHT_OPERAND = OPERAND_T.FromXml(s, out bool bScanTag);
                        if (bScanTag)
                        {
                            s.Ensure(16);
                            if ((*(uint*)(s.m_aw + s.m_dwIdx) - 3080252 //<-/
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 2) - 4784210 //R-I
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 4) - 4718663 //G-H
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 6) - 2949204 //T--
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 8) - 5242959 //O-P
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 10) - 5374021 //E-R
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 12) - 5111873 //A-N
                                 | *(s.m_aw + s.m_dwIdx + 14) - 68) //D
                                 != 0)
                            {
                                s.SkipUnknownElements(@"RIGHT-OPERAND");
                            }

                            // Advances past the 2 + 13 = 15 characters of '</RIGHT-OPERAND'.
                            s.m_dwIdx += 15;
                            if (*(s.m_aw + s.m_dwIdx) == '>')
                                s.m_dwIdx++;
                            else
                                s.CloseTag();
                            s.SkipWhitespace();
                        }
                        else
                        {
                            s.SkipWhitespace();
                        }
                    }
                }
                s.m_nTOS--;
                // The pop and the push come back to back, so this depth's stack slot is reused for
                // OPERATOR.
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = @"OPERATOR";
                s.Ensure(10);
                unsafe
                {
                    // OPERATOR has 8 characters, covered by four pair reads at offsets 1, 3, 5 and
                    // 7; the end of the name is checked at offset 9.
                    if (*(s.m_aw + s.m_dwIdx) == '<' && *(s.m_aw + s.m_dwIdx + 1) == 'O' && (*(uint*)(s.m_aw + s.m_dwIdx + 1) - 5242959 //O-P
                        | *(uint*)(s.m_aw + s.m_dwIdx + 3) - 5374021 //E-R
                        | *(uint*)(s.m_aw + s.m_dwIdx + 5) - 5505089 //A-T
                        | *(uint*)(s.m_aw + s.m_dwIdx + 7) - 5374031) //O-R
                        == 0 && s.bIsEndOfName(9u))
                    {
                        s.m_dwIdx += 9;
                        // Attributes of OPERATOR are skipped and not stored; only its content is
                        // used.
                        s.SkipAttributes();
                        // GetEnumValue receives the same label array that ToXml indexes, and its
                        // result is cast to OPERATOR_T.
                        myclass.m_OPERATOR = (OPERATOR_T)s.GetEnumValue(EnumLabels.aOPERATOR_T);
                        s.Ensure(11);
                        unsafe
                        {
                            // Tests for '</OPERATOR'. On a mismatch, SkipUnknownElements runs
                            // before the index moves on.
                            if ((*(uint*)(s.m_aw + s.m_dwIdx) - 3080252 //<-/
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 2) - 5242959 //O-P
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 4) - 5374021 //E-R
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 6) - 5505089 //A-T
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 8) - 5374031) //O-R
                                 != 0)
                            {
                                s.SkipUnknownElements(@"OPERATOR");
                            }
                        }

                        // Advances past the 2 + 8 = 10 characters of '</OPERATOR'.
                        s.m_dwIdx += 10;
                        if (*(s.m_aw + s.m_dwIdx) == '>')
                            s.m_dwIdx++;
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                    {
                        // OPERATOR is mandatory. After the optional operands, anything other than
                        // <OPERATOR>, including an operand out of order, stops parsing with
                        // ElementNotOptional.
                        throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, @"OPERATOR");
                    }
                }
                s.m_nTOS--;
            }
            #endregion

            #endregion
            // When bScanEndTag was false, the result has null operands and a default OPERATOR
            // value.
            return myclass;
        }

        #endregion
    } // OPERATION_T 
    #endregion
    #region OPERAND_T
    /// <summary> 
    /// Represents  xml element "OPERAND_T" with attributes as member vars and contents as member fields. 
    /// </summary> 
    public class OPERAND_T {
        #region Members
        /// <summary>
        /// Holds either a V_VF_T or an OPERATION_T, which lets operands contain whole operations
        /// and form a tree. Since it is typed as object, other values can be assigned through
        /// Choice, but ToXml writes no child for them.
        /// </summary>
        protected /* V_VF_T | OPERATION_T */ object m_Choice;
        #endregion

        #region Access
        public /* V_VF_T | OPERATION_T */ object Choice
        {
            get { return m_Choice; }
            set { m_Choice = value; }
        }
        #endregion

        #region Serialization
        internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag) {
            int scanLength = 5 + sTag.Length;
            sbXml.Ensure((uint)scanLength);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
            // The two type tests are independent. A null or other Choice produces an element with
            // no children, which FromXml rejects with ChoiceNotOptionalInClass.
            if (m_Choice as V_VF_T != null) {
                (m_Choice as V_VF_T).ToXml(sbXml, @"VALUE");
            }
            // This is the recursive case: the nested operation writes its own operands, which may
            // hold further operations.
            if (m_Choice as OPERATION_T != null) {
                (m_Choice as OPERATION_T).ToXml(sbXml, @"OPERATION");
            }
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        /// <summary>
        /// Reads exactly one of VALUE or OPERATION into a local and then stores it in Choice. VALUE
        /// is tested before OPERATION, so only that order is recognised within one element.
        /// </summary>
        internal static OPERAND_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            #region Prepare default class
            OPERAND_T myclass = new OPERAND_T();
            #endregion

            #region Elements and text
            bScanEndTag = true;
            unsafe
            {
                if (*(s.m_aw + s.m_dwIdx) == '>')
                    s.m_dwIdx++;
                else
                    bScanEndTag = s.bSkipAttributesAndCloseTag();
            }
            s.SkipWhitespace();

            #region Required elements
            // Children are scanned only when the start tag leaves content to read.
            if (bScanEndTag)
            {
                // Local vars to hold elements
                Object valueChoice = null;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = @"VALUE";
                // The widest read is the single 'E' at offset 5 plus the end-of-name check at
                // offset 6, after '<VALUE'.
                s.Ensure(7);
                unsafe
                {
                    // VALUE has 5 characters: two pair reads at offsets 1 and 3, then 'E' compared
                    // alone at offset 5.
                    if (*(s.m_aw + s.m_dwIdx) == '<' && *(s.m_aw + s.m_dwIdx + 1) == 'V' && (*(uint*)(s.m_aw + s.m_dwIdx + 1) - 4259926 //V-A
                        | *(uint*)(s.m_aw + s.m_dwIdx + 3) - 5570636 //L-U
                        | *(s.m_aw + s.m_dwIdx + 5) - 69) //E
                        == 0 && s.bIsEndOfName(6u))
                    {
                        // Skips '<' and the 5 name characters.
                        s.m_dwIdx += 6;
                        if (valueChoice != null)
                        {
                            throw new XmlHelper.XmlScanException(XmlHelper.Error.ChoiceMemberAlreadyAssigned, @"VALUE");
                        }
                        // V_VF_T.FromXml continues from just past the name and reports through
                        // bScanTag whether an end tag follows.
                        valueChoice = V_VF_T.FromXml(s, out bool bScanTag);
                        if (bScanTag)
                        {
                            s.Ensure(8);
                            if ((*(uint*)(s.m_aw + s.m_dwIdx) - 3080252 //<-/
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 2) - 4259926 //V-A
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 4) - 5570636 //L-U
                                 | *(s.m_aw + s.m_dwIdx + 6) - 69) //E
                                 != 0)
                            {
                                s.SkipUnknownElements(@"VALUE");
                            }

                            // Advances past the 2 + 5 = 7 characters of '</VALUE'.
                            s.m_dwIdx += 7;
                            if (*(s.m_aw + s.m_dwIdx) == '>')
                                s.m_dwIdx++;
                            else
                                s.CloseTag();
                            s.SkipWhitespace();
                        }
                        else
                        {
                            s.SkipWhitespace();
                        }
                    }
                }
                s.m_nTOS--;

                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = @"OPERATION";
                s.Ensure(11);
                unsafe
                {
                    // OPERATION has 9 characters: four pair reads cover offsets 1 to 8, then 'N'
                    // is compared alone at offset 9.
                    if (*(s.m_aw + s.m_dwIdx) == '<' && *(s.m_aw + s.m_dwIdx + 1) == 'O' && (*(uint*)(s.m_aw + s.m_dwIdx + 1) - 5242959 //O-P
                        | *(uint*)(s.m_aw + s.m_dwIdx + 3) - 5374021 //E-R
                        | *(uint*)(s.m_aw + s.m_dwIdx + 5) - 5505089 //A-T
                        | *(uint*)(s.m_aw + s.m_dwIdx + 7) - 5177417 //I-O
                        | *(s.m_aw + s.m_dwIdx + 9) - 78) //N
                        == 0 && s.bIsEndOfName(10u))
                    {
                        // Skips '<' and the 9 name characters.
                        s.m_dwIdx += 10;
                        // Reached when VALUE has already filled valueChoice, so an operand holding
                        // both VALUE and OPERATION fails here.
                        if (valueChoice != null)
                        {
                            throw new XmlHelper.XmlScanException(XmlHelper.Error.ChoiceMemberAlreadyAssigned, @"OPERATION");
                        }
                        // Recursion: OPERATION_T.FromXml in turn calls this method for its own
                        // operands, so nesting depth follows the input.
                        valueChoice = OPERATION_T.FromXml(s, out bool bScanTag);
                        if (bScanTag)
                        {
                            s.Ensure(12);
                            if ((*(uint*)(s.m_aw + s.m_dwIdx) - 3080252 //<-/
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 2) - 5242959 //O-P
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 4) - 5374021 //E-R
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 6) - 5505089 //A-T
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 8) - 5177417 //I-O
                                 | *(s.m_aw + s.m_dwIdx + 10) - 78) //N
                                 != 0)
                            {
                                s.SkipUnknownElements(@"OPERATION");
                            }

                            // Advances past the 2 + 9 = 11 characters of '</OPERATION'.
                            s.m_dwIdx += 11;
                            if (*(s.m_aw + s.m_dwIdx) == '>')
                                s.m_dwIdx++;
                            else
                                s.CloseTag();
                            s.SkipWhitespace();
                        }
                        else
                        {
                            s.SkipWhitespace();
                        }
                    }
                }
                s.m_nTOS--;

                // Check that valueChoice is assigned.
                if (valueChoice == null)
                {
                    // Neither child was found, and an operand with content must hold one of them.
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.ChoiceNotOptionalInClass, @"OPERAND_T");
                }
                // Local values to class values
                myclass.m_Choice = valueChoice;
            }
            #endregion

            #endregion
            // With bScanEndTag false, no child is required and Choice stays null.
            return myclass;
        }

        #endregion
    } // OPERAND_T 
    #endregion
    #region FORMULA_T
    /// <summary> 
    /// Represents  xml element "FORMULA_T" with attributes as member vars and contents as member fields. 
    /// </summary> 
    public class FORMULA_T {
        #region Members
        /// <summary>
        /// FromXml throws if FORMULA-STRING is missing, while ToXml omits the element when this
        /// field is null.
        /// </summary>
        protected String m_FORMULA_STRING;

        /// <summary>
        /// Root of the formula tree. Unlike OPERAND_T, FromXml accepts an element with neither
        /// choice here and leaves this field null.
        /// </summary>
        protected /* V_VF_T | OPERATION_T */ object m_Choice;
        #endregion

        #region Access
        public String FORMULA_STRING
        {
            get { return m_FORMULA_STRING; }
            set { m_FORMULA_STRING = value; }
        }
        public /* V_VF_T | OPERATION_T */ object Choice
        {
            get { return m_Choice; }
            set { m_Choice = value; }
        }
        #endregion

        #region Serialization
        /// <summary>
        /// Writes the start tag, an optional FORMULA-STRING text element, the root value or
        /// operation, and the end tag. The Ensure count is sized for the end tag, as in
        /// OPERATION_T.ToXml.
        /// </summary>
        internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag) {
            int scanLength = 5 + sTag.Length;
            sbXml.Ensure((uint)scanLength);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');

            // Written before the choice element, matching the order in which FromXml reads them.
            if (m_FORMULA_STRING != null) {
                sbXml.Append(@"<");
                sbXml.Append("FORMULA-STRING");
                sbXml.Append(">");
                // The formula text goes through EncodeAppend, while the fixed tag names are
                // appended as they are.
                sbXml.EncodeAppend(m_FORMULA_STRING);
                sbXml.Append("</FORMULA-STRING>");
                sbXml.Append("\r\n");
            }

            // A null Choice writes no root, which FromXml accepts for this element.
            if (m_Choice as V_VF_T != null) {
                (m_Choice as V_VF_T).ToXml(sbXml, @"VALUE");
            }
            if (m_Choice as OPERATION_T != null) {
                (m_Choice as OPERATION_T).ToXml(sbXml, @"OPERATION");
            }
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        /// <summary>
        /// Reads a required FORMULA-STRING, then at most one of VALUE or OPERATION. When both are
        /// missing, Choice is left null rather than raising an error as OPERAND_T does.
        /// </summary>
        internal static FORMULA_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            #region Prepare default class
            FORMULA_T myclass = new FORMULA_T();
            #endregion

            #region Elements and text
            bScanEndTag = true;
            unsafe
            {
                if (*(s.m_aw + s.m_dwIdx) == '>')
                    s.m_dwIdx++;
                else
                    bScanEndTag = s.bSkipAttributesAndCloseTag();
            }
            s.SkipWhitespace();

            #region Required elements
            if (bScanEndTag)
            {
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = @"FORMULA-STRING";
                // FORMULA-STRING has 14 characters, read in seven pairs over offsets 1 to 14, with
                // the end-of-name check at offset 15, 16 in all.
                s.Ensure(16);
                unsafe
                {
                    if (*(s.m_aw + s.m_dwIdx) == '<' && *(s.m_aw + s.m_dwIdx + 1) == 'F' && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) - 5177414 //F-O
                         | *(uint*)(s.m_aw + s.m_dwIdx + 3) - 5046354 //R-M
                         | *(uint*)(s.m_aw + s.m_dwIdx + 5) - 4980821 //U-L
                         | *(uint*)(s.m_aw + s.m_dwIdx + 7) - 2949185 //A--
                         | *(uint*)(s.m_aw + s.m_dwIdx + 9) - 5505107 //S-T
                         | *(uint*)(s.m_aw + s.m_dwIdx + 11) - 4784210 //R-I
                         | *(uint*)(s.m_aw + s.m_dwIdx + 13) - 4653134) //N-G
                         == 0) && s.bIsEndOfName(15))
                    {
                        // Skips '<' and the 14 name characters.
                        s.m_dwIdx += 15;
                        s.SkipAttributes();
                        // GetString reads the element's text content; attributes were skipped just
                        // before and are not stored.
                        myclass.m_FORMULA_STRING = s.GetString();
                        s.Ensure(17);
                        unsafe
                        {
                            // Tests for '</FORMULA-STRING'. On a mismatch, SkipUnknownElements
                            // runs before the index moves on.
                            if ((*(uint*)(s.m_aw + s.m_dwIdx) - 3080252 //<-/
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 2) - 5177414 //F-O
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 4) - 5046354 //R-M
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 6) - 4980821 //U-L
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 8) - 2949185 //A--
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 10) - 5505107 //S-T
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 12) - 4784210 //R-I
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 14) - 4653134) //N-G
                                 != 0)
                            {
                                s.SkipUnknownElements(@"FORMULA-STRING");
                            }
                        }

                        // Advances past the 2 + 14 = 16 characters of '</FORMULA-STRING'.
                        s.m_dwIdx += 16;
                        if (*(s.m_aw + s.m_dwIdx) == '>')
                            s.m_dwIdx++;
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                    {
                        // FORMULA-STRING must be the first child; any other element in its place
                        // fails here.
                        throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, @"FORMULA-STRING");
                    }
                }
                s.m_nTOS--;

                // Local vars to hold elements
                Object valueChoice = null;
                // From here on, the choice scanning repeats OPERAND_T.FromXml, without the final
                // check that one member was found.
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = @"VALUE";
                s.Ensure(7);
                unsafe
                {
                    if (*(s.m_aw + s.m_dwIdx) == '<' && *(s.m_aw + s.m_dwIdx + 1) == 'V' && (*(uint*)(s.m_aw + s.m_dwIdx + 1) - 4259926 //V-A
                        | *(uint*)(s.m_aw + s.m_dwIdx + 3) - 5570636 //L-U
                        | *(s.m_aw + s.m_dwIdx + 5) - 69) //E
                        == 0 && s.bIsEndOfName(6u))
                    {
                        s.m_dwIdx += 6;
                        if (valueChoice != null)
                        {
                            throw new XmlHelper.XmlScanException(XmlHelper.Error.ChoiceMemberAlreadyAssigned, @"VALUE");
                        }
                        valueChoice = V_VF_T.FromXml(s, out bool bScanTag);
                        if (bScanTag)
                        {
                            s.Ensure(8);
                            if ((*(uint*)(s.m_aw + s.m_dwIdx) - 3080252 //<-/
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 2) - 4259926 //V-A
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 4) - 5570636 //L-U
                                 | *(s.m_aw + s.m_dwIdx + 6) - 69) //E
                                 != 0)
                            {
                                s.SkipUnknownElements(@"VALUE");
                            }

                            // Advances past the 2 + 5 = 7 characters of '</VALUE'.
                            s.m_dwIdx += 7;
                            if (*(s.m_aw + s.m_dwIdx) == '>')
                                s.m_dwIdx++;
                            else
                                s.CloseTag();
                            s.SkipWhitespace();
                        }
                        else
                        {
                            s.SkipWhitespace();
                        }
                    }
                }
                s.m_nTOS--;

                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = @"OPERATION";
                s.Ensure(11);
                unsafe
                {
                    if (*(s.m_aw + s.m_dwIdx) == '<' && *(s.m_aw + s.m_dwIdx + 1) == 'O' && (*(uint*)(s.m_aw + s.m_dwIdx + 1) - 5242959 //O-P
                        | *(uint*)(s.m_aw + s.m_dwIdx + 3) - 5374021 //E-R
                        | *(uint*)(s.m_aw + s.m_dwIdx + 5) - 5505089 //A-T
                        | *(uint*)(s.m_aw + s.m_dwIdx + 7) - 5177417 //I-O
                        | *(s.m_aw + s.m_dwIdx + 9) - 78) //N
                        == 0 && s.bIsEndOfName(10u))
                    {
                        s.m_dwIdx += 10;
                        // Both VALUE and OPERATION under one formula fails here.
                        if (valueChoice != null)
                        {
                            throw new XmlHelper.XmlScanException(XmlHelper.Error.ChoiceMemberAlreadyAssigned, @"OPERATION");
                        }
                        // Parses the root operation, which recurses through OPERAND_T for its
                        // operands.
                        valueChoice = OPERATION_T.FromXml(s, out bool bScanTag);
                        if (bScanTag)
                        {
                            s.Ensure(12);
                            if ((*(uint*)(s.m_aw + s.m_dwIdx) - 3080252 //<-/
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 2) - 5242959 //O-P
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 4) - 5374021 //E-R
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 6) - 5505089 //A-T
                                 | *(uint*)(s.m_aw + s.m_dwIdx + 8) - 5177417 //I-O
                                 | *(s.m_aw + s.m_dwIdx + 10) - 78) //N
                                 != 0)
                            {
                                s.SkipUnknownElements(@"OPERATION");
                            }

                            // Advances past the 2 + 9 = 11 characters of '</OPERATION'.
                            s.m_dwIdx += 11;
                            if (*(s.m_aw + s.m_dwIdx) == '>')
                                s.m_dwIdx++;
                            else
                                s.CloseTag();
                            s.SkipWhitespace();
                        }
                        else
                        {
                            s.SkipWhitespace();
                        }
                    }
                }
                s.m_nTOS--;

                // Local values to class values
                myclass.m_Choice = valueChoice;
            }
            #endregion

            #endregion
            // Choice may be null here without error; only FORMULA-STRING was enforced.
            return myclass;
        }

        #endregion
    } // FORMULA_T 
    #endregion
}
