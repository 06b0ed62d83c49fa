/*
 * Writes one document-info element as text and reads it back from a scanner. ToXml emits an
 * opening tag, then the children ASAM-COMPANY-DATA-REF, DOC-LABEL, TEAM-MEMBER-REF and ASAM-SDGS
 * in that fixed order for each non-null field, then the closing tag. FromXml tests for those same
 * children in the same order, one time each. It reads characters straight from the pointer s.m_aw
 * at the offset s.m_dwIdx and moves s.m_dwIdx forward as it consumes input. Nested content goes to
 * each child type's own FromXml and ToXml, and this code matches each child's closing tag itself.
 */
using System.Text;
using MELRELOR;
using XmlHelper;

namespace MELRELOR
{
    /// <summary>
    /// from markup doc at ...\DDXBrowser\doc\COMPANY_DOC_INFO.html <p/>
    /// </summary>
    public class COMPANY_DOC_INFO
    {
        #region REFERENCES

        //from markup doc at ...\DDXBrowser\doc\COMPANY_DOC_INFO.html
        protected	ASAM_COMPANY_DATA_REF					m_ASAM_COMPANY_DATA_REF;
        /// <summary>
        /// Null means the DOC-LABEL child is absent. ToXml then writes nothing for it, and FromXml
        /// leaves it null when the next tag does not match.
        /// </summary>
        protected	string									m_DOC_LABEL;
        /// <summary>
        /// This field and m_ASAM_SDGS are optional on input: FromXml leaves them null when their
        /// start tag is not next in order.
        /// </summary>
        protected	TEAM_MEMBER_REF							m_TEAM_MEMBER_REF;
        protected	ASAM_SDGS								m_ASAM_SDGS;

        #endregion REFERENCES

        /// <summary>
        /// Accesses the contents of the element.
        /// </summary>
        public  ASAM_COMPANY_DATA_REF ASAM_COMPANY_DATA_REF
        {
            // FromXml throws when this child is missing from the input, but ToXml simply writes
            // nothing for it when it is null.
            get { return m_ASAM_COMPANY_DATA_REF; }
            set { m_ASAM_COMPANY_DATA_REF = value; }
        }
        /// <summary>
        /// Accesses the contents of the element.
        /// </summary>
        public  string DOC_LABEL
        {
            get { return m_DOC_LABEL; }
            set { m_DOC_LABEL = value; }
        }
        /// <summary>
        /// Accesses the contents of the element.
        /// </summary>
        public  TEAM_MEMBER_REF TEAM_MEMBER_REF
        {
            get { return m_TEAM_MEMBER_REF; }
            set { m_TEAM_MEMBER_REF = value; }
        }
        /// <summary>
        /// Accesses the contents of the element.
        /// </summary>
        public  ASAM_SDGS ASAM_SDGS
        {
            get { return m_ASAM_SDGS; }
            set { m_ASAM_SDGS = value; }
        }
        /// <summary>
        /// Writes "&lt;sTag&gt;", one line per non-null child, then "&lt;/sTag&gt;". The child tags
        /// are written in the same order that FromXml expects to read them.
        /// </summary>
        internal void ToXml(XmlStreamWriter sbXml, string sTag)
        {
            // The closing tag is the longest fixed part: '<', '/', the name, '>', CR and LF take
            // sTag.Length + 5 positions. For "COMPANY-DOC-INFO" (16 characters) that is 21.
            uint nLen = (uint)(5+sTag.Length);

            sbXml.Ensure(nLen);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');

            // Each child writes its own complete element under the tag name passed here.
            if (null != m_ASAM_COMPANY_DATA_REF)
            {
                 m_ASAM_COMPANY_DATA_REF.ToXml(sbXml, "ASAM-COMPANY-DATA-REF");
            }
            // begin OPTIONAL string element section
            if (null != m_DOC_LABEL)
            {
                // An empty but non-null label still produces an empty DOC-LABEL element; only null
                // leaves it out.
                sbXml.Append("<DOC-LABEL>");
                // The label text goes through EncodeAppend, while the fixed tag text uses plain
                // Append.
                sbXml.EncodeAppend(m_DOC_LABEL);
                sbXml.Append("</DOC-LABEL>\r\n");
            }
            // end OPTIONAL string element section
            if (null != m_TEAM_MEMBER_REF)
            {
                 m_TEAM_MEMBER_REF.ToXml(sbXml, "TEAM-MEMBER-REF");
            }
            if (null != m_ASAM_SDGS)
            {
                 m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
            }

            // Ensure is called again because the children have written to the buffer since the
            // first call.
            sbXml.Ensure((uint)(5+sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }
        /// <summary>
        /// On entry s.m_dwIdx is just past this element's start-tag name, either at '&gt;' or at an
        /// attribute. On return the scanner stands at this element's own end tag, which the caller
        /// matches. bScanEndTag tells the caller whether there is an end tag to match.
        /// </summary>
        internal unsafe static COMPANY_DOC_INFO FromXml(XmlScanner s, out bool bScanEndTag)
        {
            COMPANY_DOC_INFO xThis = new COMPANY_DOC_INFO();
            // This stays true when the start tag ends with a plain '>'. Otherwise it takes the
            // value returned by bSkipAttributesAndCloseTag.
            bScanEndTag = true;

            //Process the attributes if any
            if(*(s.m_aw + s.m_dwIdx) == '>')
            {
                // must be end of open tag with NO ATTRIBUTES
                s.m_dwIdx += 1;
            }
            else
            {
                //There are attributes and we know that the tag is already closed.
                bScanEndTag = s.bSkipAttributesAndCloseTag();
            }

            //Skip Whitespace until an element begin tag (or an end tag) is found.
            s.SkipWhitespace();

            // When this is false, no child is read. Every field stays null and the required-child
            // exception below is not raised.
            if (true == bScanEndTag)//If this is a CLOSED UNARY TAG then bReadEndTag is false
            {
                // Each section pushes a name before its test and pops it after the section, so the
                // push and pop stay balanced on every path that does not throw.
                s.StackPush("ASAM-COMPANY-DATA-REF");
                // Makes 23 positions available from m_dwIdx. The unchecked reads below reach
                // offset 21, and bIsEndOfName tests offset 22.
                s.Ensure(23);	//SAVE_POINT
                // begin ASAM-COMPANY-DATA-REF section
                if (   (*(s.m_aw + s.m_dwIdx +  0) == '<') 
                    && (*(s.m_aw + s.m_dwIdx +  6) == 'C')
                    &&
                       ((  (*(uint*)(s.m_aw + s.m_dwIdx +  1)) ^ 0x530041
                         | (*(uint*)(s.m_aw + s.m_dwIdx +  3)) ^ 0x4D0041
                         | (*(uint*)(s.m_aw + s.m_dwIdx +  5)) ^ 0x43002D
                         | (*(uint*)(s.m_aw + s.m_dwIdx +  7)) ^ 0x4D004F
                         | (*(uint*)(s.m_aw + s.m_dwIdx +  9)) ^ 0x410050
                         | (*(uint*)(s.m_aw + s.m_dwIdx + 11)) ^ 0x59004E
                         | (*(uint*)(s.m_aw + s.m_dwIdx + 13)) ^ 0x44002D
                         | (*(uint*)(s.m_aw + s.m_dwIdx + 15)) ^ 0x540041
                         | (*(uint*)(s.m_aw + s.m_dwIdx + 17)) ^ 0x2D0041
                         | (*(uint*)(s.m_aw + s.m_dwIdx + 19)) ^ 0x450052
                         | (*(ushort*)(s.m_aw + s.m_dwIdx + 21)) ^ 0x46
                       ) == 0
                   ) && s.bIsEndOfName(22))
                {
                    // Moves past '<' and the 21 characters that follow it. This leaves the index
                    // at '>' or at an attribute, which is where the child's FromXml expects to
                    // start.
                    s.m_dwIdx += 22;
                    bool bSubScanEndTag;
                    // The flag returned here plays the same role for the child as bScanEndTag does
                    // for this method. When it is false, there is no separate end tag to consume.
                    xThis.m_ASAM_COMPANY_DATA_REF = ASAM_COMPANY_DATA_REF.FromXml(s, out bSubScanEndTag);
                    if (true == bSubScanEndTag)
                    {
                        // 24 positions are needed: the comparison reads offsets 0 to 22, and the
                        // '>' test looks at offset 23.
                        s.Ensure(24);

                        // Each read is XORed with its constant and all the results are ORed
                        // together. The total is zero only when every read equals its constant, so
                        // a non-zero total means the end tag differs.
                        if ((  (*(uint*)(s.m_aw + s.m_dwIdx +  0)) ^ 0x2F003C
                             | (*(uint*)(s.m_aw + s.m_dwIdx +  2)) ^ 0x530041
                             | (*(uint*)(s.m_aw + s.m_dwIdx +  4)) ^ 0x4D0041
                             | (*(uint*)(s.m_aw + s.m_dwIdx +  6)) ^ 0x43002D
                             | (*(uint*)(s.m_aw + s.m_dwIdx +  8)) ^ 0x4D004F
                             | (*(uint*)(s.m_aw + s.m_dwIdx + 10)) ^ 0x410050
                             | (*(uint*)(s.m_aw + s.m_dwIdx + 12)) ^ 0x59004E
                             | (*(uint*)(s.m_aw + s.m_dwIdx + 14)) ^ 0x44002D
                             | (*(uint*)(s.m_aw + s.m_dwIdx + 16)) ^ 0x540041
                             | (*(uint*)(s.m_aw + s.m_dwIdx + 18)) ^ 0x2D0041
                             | (*(uint*)(s.m_aw + s.m_dwIdx + 20)) ^ 0x450052
                             | (*(ushort*)(s.m_aw + s.m_dwIdx + 22)) ^ 0x46
                           ) != 0
                        )
                            {
                                // When the text here differs, SkipUnknownElements is called with
                                // the child's name before the fixed-length advance below.
                                s.SkipUnknownElements("ASAM-COMPANY-DATA-REF");
                            }

                        // Skips the 23 compared positions. A '>' directly after them is consumed
                        // here, and anything else, such as whitespace before '>', is passed to
                        // CloseTag.
                        s.m_dwIdx += 23;
                        if(*(s.m_aw + s.m_dwIdx) == '>')
                        {
                            s.m_dwIdx += 1;
                        }
                        else
                        {
                            s.CloseTag();
                        }

                     //Skip Whitespace until an element begin tag (or an end tag) is found.
                      s.SkipWhitespace();
                 }
                    else
                    {
                  //Skip Whitespace until an element begin tag (or an end tag) is found.
                      s.SkipWhitespace();
                 }
                }
                else
                {
                    // This child is the only one that is required. If the first tag after the
                    // start tag does not match, parsing stops with this exception.
                    throw new XmlScanException(Error.ElementNotOptional, "ASAM-COMPANY-DATA-REF");
                }
                // end ASAM-COMPANY-DATA-REF section
                s.StackPop();
                s.StackPush("DOC-LABEL");
                // The tests below read offsets 0 to 9 and check offset 10 with bIsEndOfName, so 11
                // positions are needed.
                s.Ensure(11);	//SAVE_POINT
                //** begin OPTIONAL string element section
                if (   (*(s.m_aw + s.m_dwIdx +  0) == '<') 
                    && (*(s.m_aw + s.m_dwIdx +  6) == 'A')
                    &&
                       ((  (*(uint*)(s.m_aw + s.m_dwIdx +  1)) ^ 0x4F0044
                         | (*(uint*)(s.m_aw + s.m_dwIdx +  3)) ^ 0x2D0043
                         | (*(uint*)(s.m_aw + s.m_dwIdx +  5)) ^ 0x41004C
                         | (*(uint*)(s.m_aw + s.m_dwIdx +  7)) ^ 0x450042
                         | (*(ushort*)(s.m_aw + s.m_dwIdx +  9)) ^ 0x4C
                       ) == 0
                   ) && s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10;

                    // Unlike the other children, the text element has no bSubScanEndTag flag.
                    // After its attributes are skipped, its content is read and an end tag is
                    // always expected.
                    s.SkipAttributes();

                    xThis.m_DOC_LABEL = s.GetString();

                    // The end-tag comparison reads offsets 0 to 10, and the '>' test below looks
                    // at offset 11.
                    s.Ensure(12);

                    if ((  (*(uint*)(s.m_aw + s.m_dwIdx +  0)) ^ 0x2F003C
                         | (*(uint*)(s.m_aw + s.m_dwIdx +  2)) ^ 0x4F0044
                         | (*(uint*)(s.m_aw + s.m_dwIdx +  4)) ^ 0x2D0043
                         | (*(uint*)(s.m_aw + s.m_dwIdx +  6)) ^ 0x41004C
                         | (*(uint*)(s.m_aw + s.m_dwIdx +  8)) ^ 0x450042
                         | (*(ushort*)(s.m_aw + s.m_dwIdx + 10)) ^ 0x4C
                       ) != 0
                    )
                        {
                            s.SkipUnknownElements("DOC-LABEL");
                        }

                    {
                        // Advances past the 11 compared positions, then finishes the end tag in
                        // the same way as the other children.
                        s.m_dwIdx += 11;
                        if(*(s.m_aw + s.m_dwIdx) == '>')
                        {
                            s.m_dwIdx += 1;
                        }
                        else
                        {
                            s.CloseTag();
                        }

                     //Skip Whitespace until an element begin tag (or an end tag) is found.
                     s.SkipWhitespace();
                    }
                }
                //** end OPTIONAL string element section
                s.StackPop();
                // The tests run in a fixed order with no loop back. A TEAM-MEMBER-REF placed
                // before DOC-LABEL is therefore read here, but a DOC-LABEL after it is not.
                s.StackPush("TEAM-MEMBER-REF");
                // 17 positions are needed: the reads cover offsets 0 to 15, and bIsEndOfName
                // checks offset 16.
                s.Ensure(17);	//SAVE_POINT
                // begin TEAM-MEMBER-REF section
                if (   (*(s.m_aw + s.m_dwIdx +  0) == '<') 
                    && (*(s.m_aw + s.m_dwIdx +  6) == 'M')
                    &&
                       ((  (*(uint*)(s.m_aw + s.m_dwIdx +  1)) ^ 0x450054
                         | (*(uint*)(s.m_aw + s.m_dwIdx +  3)) ^ 0x4D0041
                         | (*(uint*)(s.m_aw + s.m_dwIdx +  5)) ^ 0x4D002D
                         | (*(uint*)(s.m_aw + s.m_dwIdx +  7)) ^ 0x4D0045
                         | (*(uint*)(s.m_aw + s.m_dwIdx +  9)) ^ 0x450042
                         | (*(uint*)(s.m_aw + s.m_dwIdx + 11)) ^ 0x2D0052
                         | (*(uint*)(s.m_aw + s.m_dwIdx + 13)) ^ 0x450052
                         | (*(ushort*)(s.m_aw + s.m_dwIdx + 15)) ^ 0x46
                       ) == 0
                   ) && s.bIsEndOfName(16))
                {
                    // Moves past '<' and the 15 characters after it, to where
                    // TEAM_MEMBER_REF.FromXml starts on attributes or '>'.
                    s.m_dwIdx += 16;
                    bool bSubScanEndTag;
                    xThis.m_TEAM_MEMBER_REF = TEAM_MEMBER_REF.FromXml(s, out bSubScanEndTag);
                    if (true == bSubScanEndTag)
                    {
                        // The comparison covers offsets 0 to 16, and the '>' test looks at offset
                        // 17.
                        s.Ensure(18);

                        if ((  (*(uint*)(s.m_aw + s.m_dwIdx +  0)) ^ 0x2F003C
                             | (*(uint*)(s.m_aw + s.m_dwIdx +  2)) ^ 0x450054
                             | (*(uint*)(s.m_aw + s.m_dwIdx +  4)) ^ 0x4D0041
                             | (*(uint*)(s.m_aw + s.m_dwIdx +  6)) ^ 0x4D002D
                             | (*(uint*)(s.m_aw + s.m_dwIdx +  8)) ^ 0x4D0045
                             | (*(uint*)(s.m_aw + s.m_dwIdx + 10)) ^ 0x450042
                             | (*(uint*)(s.m_aw + s.m_dwIdx + 12)) ^ 0x2D0052
                             | (*(uint*)(s.m_aw + s.m_dwIdx + 14)) ^ 0x450052
                             | (*(ushort*)(s.m_aw + s.m_dwIdx + 16)) ^ 0x46
                           ) != 0
                        )
                            {
                                s.SkipUnknownElements("TEAM-MEMBER-REF");
                            }

                        // Skips the 17 matched positions of the end tag.
                        s.m_dwIdx += 17;
                        if(*(s.m_aw + s.m_dwIdx) == '>')
                        {
                            s.m_dwIdx += 1;
                        }
                        else
                        {
                            s.CloseTag();
                        }

                     //Skip Whitespace until an element begin tag (or an end tag) is found.
                      s.SkipWhitespace();
                 }
                    else
                    {
                  //Skip Whitespace until an element begin tag (or an end tag) is found.
                      s.SkipWhitespace();
                 }
                }
                // end TEAM-MEMBER-REF section
                s.StackPop();
                s.StackPush("ASAM-SDGS");
                // The reads cover offsets 0 to 9, and bIsEndOfName checks offset 10.
                s.Ensure(11);	//SAVE_POINT
                // begin ASAM-SDGS section
                if (   (*(s.m_aw + s.m_dwIdx +  0) == '<') 
                    && (*(s.m_aw + s.m_dwIdx +  6) == 'S')
                    &&
                       ((  (*(uint*)(s.m_aw + s.m_dwIdx +  1)) ^ 0x530041
                         | (*(uint*)(s.m_aw + s.m_dwIdx +  3)) ^ 0x4D0041
                         | (*(uint*)(s.m_aw + s.m_dwIdx +  5)) ^ 0x53002D
                         | (*(uint*)(s.m_aw + s.m_dwIdx +  7)) ^ 0x470044
                         | (*(ushort*)(s.m_aw + s.m_dwIdx +  9)) ^ 0x53
                       ) == 0
                   ) && s.bIsEndOfName(10))
                {
                    // Moves past '<' and the 9 characters after it, to where ASAM_SDGS.FromXml
                    // starts.
                    s.m_dwIdx += 10;
                    bool bSubScanEndTag;
                    xThis.m_ASAM_SDGS = ASAM_SDGS.FromXml(s, out bSubScanEndTag);
                    if (true == bSubScanEndTag)
                    {
                        // The comparison covers offsets 0 to 10, and the '>' test looks at offset
                        // 11.
                        s.Ensure(12);

                        if ((  (*(uint*)(s.m_aw + s.m_dwIdx +  0)) ^ 0x2F003C
                             | (*(uint*)(s.m_aw + s.m_dwIdx +  2)) ^ 0x530041
                             | (*(uint*)(s.m_aw + s.m_dwIdx +  4)) ^ 0x4D0041
                             | (*(uint*)(s.m_aw + s.m_dwIdx +  6)) ^ 0x53002D
                             | (*(uint*)(s.m_aw + s.m_dwIdx +  8)) ^ 0x470044
                             | (*(ushort*)(s.m_aw + s.m_dwIdx + 10)) ^ 0x53
                           ) != 0
                        )
                            {
                                s.SkipUnknownElements("ASAM-SDGS");
                            }

                        // Skips the 11 matched positions of the end tag.
                        s.m_dwIdx += 11;
                        if(*(s.m_aw + s.m_dwIdx) == '>')
                        {
                            s.m_dwIdx += 1;
                        }
                        else
                        {
                            s.CloseTag();
                        }

                     //Skip Whitespace until an element begin tag (or an end tag) is found.
                      s.SkipWhitespace();
                 }
                    else
                    {
                  //Skip Whitespace until an element begin tag (or an end tag) is found.
                      s.SkipWhitespace();
                 }
                }
                // end ASAM-SDGS section
                s.StackPop();
            }
            // Any child that was not matched is left null. The scanner now stands at this
            // element's own end tag, which the caller checks.
            return xThis;
        }
    }
}
