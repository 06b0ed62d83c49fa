/*
 * Writes and reads one XML element whose children are lists of nested records, a required
 * SHORT-NAME, lists of typed references and nested elements of this same class. ToXml emits the
 * start tag with its ID attribute, then every non-null child in a fixed order, then the close tag.
 * FromXml walks an XmlScanner's character buffer in that same order, matching tag names character
 * by character and handing each child element to that child type's own FromXml. Because FromXml
 * looks for each child only at its position in the sequence, the two methods must keep the same
 * child order for a written element to read back. Nested FUNCTION children make both methods
 * recursive.
 */
using System;
using System.Collections.Generic;

namespace MELRELOR
{
    /// <summary>
    /// Schema definition class FUNCTION_T (type: class)
    /// </summary>
    public class FUNCTION_T
        : COLLECTION_T
    {
        #region Children


        /// <summary>
        /// Children <see cref="MELRELOR.FUNCTION_T"/>
        /// </summary>
        protected System.Collections.Generic.List<MELRELOR.FUNCTION_T> m_FUNCTION;

        /// <summary>
        /// Children <see cref="MELRELOR.FUNCTION_T"/>
        /// </summary>
        public System.Collections.Generic.List<MELRELOR.FUNCTION_T> FUNCTION
        {
            // Holds the nested elements of this same class; it stays null when FromXml found none,
            // and ToXml then writes nothing for them.
            get { return m_FUNCTION; }
            // Assigning null is allowed and simply suppresses the nested FUNCTION output in ToXml.
            set { m_FUNCTION = value; }
        }
        #endregion		
        #region Children Attribute

        /// <summary>
        /// HIDDEN
        /// Attribute <see cref="System.Boolean"/>
        /// </summary>
        protected bool m_HIDDEN;
        /// <summary>
        /// HIDDEN
        /// Attribute <see cref="System.Boolean"/>
        /// </summary>
        public bool HIDDEN
        {
            // The stored flag value is returned whether or not it was ever marked as specified;
            // only HIDDENSpecified decides whether ToXml writes it.
            get { return m_HIDDEN; }
            // Setting the value also marks it as specified, so even assigning false produces
            // <HIDDEN>false</HIDDEN> in ToXml.
            set { m_HIDDEN = value; m_HIDDENSpecified = true; }
        }

        /// <summary>
        /// HIDDENSpecified
        /// Attribute <see cref="System.Boolean"/>
        /// </summary>
        protected bool m_HIDDENSpecified;
        /// <summary>
        /// HIDDENSpecified
        /// Attribute <see cref="System.Boolean"/>
        /// </summary>
        public bool HIDDENSpecified
        {
            // FromXml sets this to true only when a HIDDEN element was present, so false after
            // parsing means the element was absent rather than false.
            get { return m_HIDDENSpecified; }
            // Clearing this after setting HIDDEN keeps the stored value but stops ToXml from
            // writing the HIDDEN element.
            set { m_HIDDENSpecified = value; }
        }
        #endregion		
        #region Children Element

        /// <summary>
        /// VERSION
        /// Element <see cref="System.String"/>
        /// </summary>
        protected string m_VERSION;
        /// <summary>
        /// VERSION
        /// Element <see cref="System.String"/>
        /// </summary>
        public string VERSION
        {
            // Null means no VERSION element was read, and ToXml writes none; an empty string still
            // produces an empty VERSION element.
            get { return m_VERSION; }
            // The string is stored as given; ToXml passes it through EncodeAppend when writing.
            set { m_VERSION = value; }
        }

        /// <summary>
        /// CNT-NAME
        /// Element <see cref="System.String"/>
        /// </summary>
        protected string m_CNT_NAME;
        /// <summary>
        /// CNT-NAME
        /// Element <see cref="System.String"/>
        /// </summary>
        public string CNT_NAME
        {
            // Null means no CNT-NAME element was read; ToXml writes the element only when this is
            // non-null.
            get { return m_CNT_NAME; }
            // Stored as given and written through EncodeAppend, in the same way as VERSION.
            set { m_CNT_NAME = value; }
        }
        #endregion


        /// <summary>
        /// Appends this element under the caller's tag name; sType is the type the caller declared
        /// for the slot, and it controls whether an xsi:type attribute is added.
        /// </summary>
        internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
        {
            // Receives the character budget reserved before the start tag is written.
            uint oLength;
            #region Element length calculation

            // Sums the fixed pieces of the start tag plus eight characters for every ID character.
            // For example, tag "FUNCTION" (8) and an ID of 4 characters give 5 + 8 + 6 + 32 + 10 +
            // 12 = 73. A null ID adds nothing.
            oLength = (uint)(
                5                                        // for <>\r\n</>                
                    + sTag.Length                        // for the tag itself               
                    + 6                                  // ID="                             
                    + (m_ID == null ? 0 : (8 * m_ID.Length)) // ID see XmlStreamWriter.EncodeAppend()          
                    + 10                                 //  xsi:type="FUNCTION_T"           
                    + 12                                 // safety in case of indent spaces  
            );
            // Reserves the computed room before the InternalAppend calls below, which write the
            // start tag piece by piece.
            sbXml.Ensure(oLength);

            #endregion

            #region Element part

            // The start tag opens with '<' followed by the caller's tag, so the same class can be
            // written as FUNCTION or under any other tag name the caller passes.
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);

            // Adds xsi:type only when the caller's declared type differs from this class. Nested
            // FUNCTION children pass "FUNCTION_T" and so get no attribute, while a slot declared
            // as a base type gets one so that the reading side's GetXmlType can pick the right
            // parser.
            if (sType != @"FUNCTION_T")
                sbXml.InternalAppend(@" xsi:type=""FUNCTION_T""");

            // ID is always written, even when m_ID is null, because FromXml rejects an element
            // without an ID attribute.
            sbXml.InternalAppend(@" ID=""");
            // The ID value goes through EncodeAppend, which is what the
            // eight-characters-per-character reservation above is sized for.
            sbXml.EncodeAppend(m_ID);
            sbXml.InternalAppend('"');
            // The start tag ends with '>' and a CR LF line break; this writer never emits the
            // self-closing "/>" form.
            sbXml.InternalAppend('>', '\r', '\n');

            #endregion
            #region Children Element generation


            #region Children List <see cref="MELRELOR.SHORT_NAME"/>

            // Children are written in the exact order FromXml expects: SHORT-NAME, LONG-NAME,
            // DESC, ASAM-SDGS, CHANGE-REQUEST, INPUT, OUTPUT, LOCAL, FUNCTION, HIDDEN, VERSION,
            // CNT-NAME. The fields above FUNCTION are inherited rather than declared here.
            // SHORT-NAME is skipped when null, although FromXml throws ElementNotOptional when it
            // is missing.
            if (m_SHORT_NAME != null)
                m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
            #endregion
            #region Children List <see cref="MELRELOR.LONG_NAME"/>

            // A null list writes nothing, and null entries inside a list are skipped individually,
            // so a list of three with one null produces two LONG-NAME elements.
            if (m_LONG_NAME != null)
                foreach (MELRELOR.LONG_NAME oCell in m_LONG_NAME)
                    if (oCell != null)
                        oCell.ToXml(sbXml, "LONG-NAME");
            #endregion
            #region Children List <see cref="MELRELOR.DESC"/>

            // Each DESC entry is written under the tag "DESC", with the same null handling as
            // LONG-NAME.
            if (m_DESC != null)
                foreach (MELRELOR.DESC oCell in m_DESC)
                    if (oCell != null)
                        oCell.ToXml(sbXml, "DESC");
            #endregion
            #region Children List <see cref="MELRELOR.ASAM_SDGS"/>

            // The single optional ASAM-SDGS child is written only when present; FromXml accepts
            // its absence.
            if (m_ASAM_SDGS != null)
                m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
            #endregion
            #region Children List <see cref="MELRELOR.DDX_REF_T"/>

            // Reference lists pass "DDX_REF_T" as the declared type, so an entry whose runtime
            // type is a more specific class can mark itself with xsi:type, as this class does for
            // its own type.
            if (m_CHANGE_REQUEST != null)
                foreach (MELRELOR.DDX_REF_T oCell in m_CHANGE_REQUEST)
                    if (oCell != null)
                        oCell.ToXml(sbXml, "CHANGE-REQUEST", "DDX_REF_T");
            #endregion
            #region Children List <see cref="MELRELOR.DDX_REF_T"/>

            // INPUT entries use the same declared type as CHANGE-REQUEST and are read back through
            // the same type dispatch in FromXml.
            if (m_INPUT != null)
                foreach (MELRELOR.DDX_REF_T oCell in m_INPUT)
                    if (oCell != null)
                        oCell.ToXml(sbXml, "INPUT", "DDX_REF_T");
            #endregion
            #region Children List <see cref="MELRELOR.DDX_REF_T"/>

            // OUTPUT entries follow INPUT and precede LOCAL, matching the order in which FromXml
            // scans for them.
            if (m_OUTPUT != null)
                foreach (MELRELOR.DDX_REF_T oCell in m_OUTPUT)
                    if (oCell != null)
                        oCell.ToXml(sbXml, "OUTPUT", "DDX_REF_T");
            #endregion
            #region Children List <see cref="MELRELOR.DDX_REF_T"/>

            // LOCAL entries are the last reference list before the nested FUNCTION children.
            if (m_LOCAL != null)
                foreach (MELRELOR.DDX_REF_T oCell in m_LOCAL)
                    if (oCell != null)
                        oCell.ToXml(sbXml, "LOCAL", "DDX_REF_T");
            #endregion
            #region Children List <see cref="MELRELOR.FUNCTION_T"/>

            // Recurses into each nested element with the declared type "FUNCTION_T", so no
            // xsi:type attribute is written for them. The output depth follows the nesting depth
            // of the object tree.
            if (m_FUNCTION != null)
                foreach (MELRELOR.FUNCTION_T oCell in m_FUNCTION)
                    if (oCell != null)
                        oCell.ToXml(sbXml, "FUNCTION", "FUNCTION_T");
            #endregion
            #region Children Prime Datatype <see cref="System.Boolean"/>
            // HIDDEN

            if (m_HIDDENSpecified)
            {
                // The boolean child appears only when HIDDENSpecified is set, and it is written as
                // the lowercase literals true or false.
                sbXml.Append("<HIDDEN>");
                // Only the two literal spellings are produced, one for each branch.
                if (m_HIDDEN)
                    sbXml.Append("true");
                else
                    sbXml.Append("false");

                // Each simple child element ends with a CR LF line break, the same as the start
                // and close tags.
                sbXml.Append("</HIDDEN>\r\n");
            }
            #endregion
            #region Children Prime Datatype <see cref="System.String"/>
            // VERSION

            if (m_VERSION != null)
            {
                // VERSION is written only when non-null, so a null string and a missing element
                // read back the same way.
                sbXml.Append("<VERSION>");

                // The text goes through EncodeAppend rather than plain Append, in the same way as
                // the ID value.
                sbXml.EncodeAppend(m_VERSION);


                // Closes VERSION before CNT-NAME, keeping the order that FromXml scans.
                sbXml.Append("</VERSION>\r\n");
            }
            #endregion
            #region Children Prime Datatype <see cref="System.String"/>
            // CNT-NAME

            if (m_CNT_NAME != null)
            {
                // CNT-NAME is the last child written, and FromXml looks for it last.
                sbXml.Append("<CNT-NAME>");

                // Encoded the same way as VERSION.
                sbXml.EncodeAppend(m_CNT_NAME);


                // After this point no further child of this element is written.
                sbXml.Append("</CNT-NAME>\r\n");
            }
            #endregion

            #endregion

            #region Element close tag

            // Reserves room again for the close tag, 5 characters plus the tag length. The budget
            // taken at the start covered only the start tag, and the children written since then
            // have used buffer space.
            sbXml.Ensure((uint)(5 + sTag.Length));

            // Finally close the start tag with </Name>
            sbXml.InternalAppend('<', '/');
            // The close tag repeats the caller's tag, so the start and close names always agree.
            sbXml.InternalAppend(sTag);
            // Ends the element with the same CR LF break used elsewhere, which leaves the writer
            // at the start of a new line for the parent's next child.
            sbXml.InternalAppend('>', '\r', '\n');

            #endregion
        }


        /// <summary>
        /// Parses one element whose opening '&lt;' and tag name the caller has already consumed,
        /// starting at the attributes. bScanEndTag tells the caller whether it must still match a
        /// close tag: false means the element had no content to read.
        /// </summary>
        internal static unsafe FUNCTION_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            // The result is built up in place as each part is scanned, and it is returned even
            // when no child elements were found.
            FUNCTION_T oFUNCTION_T = new FUNCTION_T();
            // Tracks whether ID has been seen, both to reject a second ID and to require at least
            // one.
            bool bValidatedID = false;

            // Scan the attributes              
            for (; ;)
            {
                // Each pass skips whitespace and then requests the three characters that the "ID="
                // test below reads.
                s.SkipWhitespace();
                s.Ensure(3);

                #region Attribute scan ID
                // ID
                s.m_sCurAttr = @"ID";
                // Matches the three characters I, D, = exactly, so the attribute name must be
                // followed directly by '=' to be recognized as ID.
                if (s.m_aw[s.m_dwIdx] == 'I' && s.m_aw[s.m_dwIdx + 1] == 'D' && s.m_aw[s.m_dwIdx + 2] == '=')
                {
                    // Moves past "ID=" so that GetAttrString starts at the value's opening quote.
                    s.m_dwIdx += 3;

                    // A second ID attribute on the same element throws AttributeAlreadyDefined
                    // instead of overwriting the first.
                    if (bValidatedID)
                        throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");

                    // The scanned value becomes the element's ID, which ToXml writes back
                    // unchanged through EncodeAppend.
                    oFUNCTION_T.m_ID = s.GetAttrString();

                    // Marks ID as seen before looping to scan further attributes.
                    bValidatedID = true;
                    // Restarts the loop at the next attribute without reaching the
                    // end-of-attributes test.
                    continue;
                }
                #endregion

                // End of Attributes
                if (s.m_aw[s.m_dwIdx] == '>' || (s.m_aw[s.m_dwIdx] == '/' && s.m_aw[s.m_dwIdx + 1] == '>'))
                    break;

                // Any attribute other than ID is passed over, so its value is not kept on the
                // object.
                s.SkipAttribute();
            }
            // Clears the current attribute name once the attribute list is finished.
            s.m_sCurAttr = null;


            // Check global ATTRIBUTE attributes
            if (!bValidatedID) throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "FUNCTION_T");

            // Assumes content follows unless the start tag turns out to be self-closing.
            bScanEndTag = true;
            // The attribute loop exits only at '>' or "/>". '>' is consumed here, and the "/>"
            // case goes to bCloseTag, whose result decides whether there is content and a close
            // tag.
            if (s.m_aw[s.m_dwIdx] == '>')
                s.m_dwIdx++;
            else
                bScanEndTag = s.bCloseTag();

            // Skips whitespace between the start tag and the first child so that each tag match
            // below can begin at '<'.
            s.SkipWhitespace();
            #region prime element children

            // Child elements are scanned only when the start tag was not self-closing; otherwise
            // the object keeps just its ID.
            if (bScanEndTag)
            {
                // Pushes a tag-stack slot for the expected child name. Each later section
                // overwrites this same slot by popping and pushing, and the final pop restores the
                // caller's depth.
                s.m_nTOS++;
                // The slot names the child currently being looked for, and it is updated at each
                // step of the sequence.
                s.m_asTagStack[s.m_nTOS] = @"SHORT-NAME";
                {
                    // Twelve characters cover '<' plus the ten letters of SHORT-NAME and the one
                    // extra position read by bIsEndOfName(11).
                    s.Ensure(12);

                    #region single MELRELOR.SHORT_NAME scan
                    // SHORT-NAME
                    if (s.m_aw[s.m_dwIdx] == '<'
                            && s.m_aw[s.m_dwIdx + 4] == 'R'
                            &&
                            ((s.m_aw[s.m_dwIdx + 1] - 'S')
                          | (s.m_aw[s.m_dwIdx + 2] - 'H')
                          | (s.m_aw[s.m_dwIdx + 3] - 'O')
                          | (s.m_aw[s.m_dwIdx + 4] - 'R')
                          | (s.m_aw[s.m_dwIdx + 5] - 'T')
                          | (s.m_aw[s.m_dwIdx + 6] - '-')
                          | (s.m_aw[s.m_dwIdx + 7] - 'N')
                          | (s.m_aw[s.m_dwIdx + 8] - 'A')
                          | (s.m_aw[s.m_dwIdx + 9] - 'M')
                          | (s.m_aw[s.m_dwIdx + 10] - 'E')
                            ) == 0
                            && s.bIsEndOfName(11))
                    {
                        // Advances 11 characters, '<' plus the name, leaving the index at the
                        // child's attributes for SHORT_NAME.FromXml.
                        s.m_dwIdx += 11;
                        bool bScanEndTagSHORT_NAME;
                        // The child parser reads its own attributes and content and reports
                        // through the out flag whether a close tag remains to match.
                        oFUNCTION_T.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bScanEndTagSHORT_NAME);

                        if (bScanEndTagSHORT_NAME)
                        {
                            // Thirteen characters cover "</SHORT-NAME" (12) plus the following
                            // character tested for '>'.
                            s.Ensure(13);

                            // Element end tag </SHORT-NAME
                            if ((
                                     (s.m_aw[s.m_dwIdx] - '<')
                                   | (s.m_aw[s.m_dwIdx + 1] - '/')
                                   | (s.m_aw[s.m_dwIdx + 2] - 'S')
                                   | (s.m_aw[s.m_dwIdx + 3] - 'H')
                                   | (s.m_aw[s.m_dwIdx + 4] - 'O')
                                   | (s.m_aw[s.m_dwIdx + 5] - 'R')
                                   | (s.m_aw[s.m_dwIdx + 6] - 'T')
                                   | (s.m_aw[s.m_dwIdx + 7] - '-')
                                   | (s.m_aw[s.m_dwIdx + 8] - 'N')
                                   | (s.m_aw[s.m_dwIdx + 9] - 'A')
                                   | (s.m_aw[s.m_dwIdx + 10] - 'M')
                                   | (s.m_aw[s.m_dwIdx + 11] - 'E')
                                    ) != 0)
                                s.SkipUnknownElements(@"SHORT-NAME");

                            // Moves past "</SHORT-NAME" and then accepts either an immediate '>'
                            // or whatever CloseTag handles, such as whitespace before '>'.
                            s.m_dwIdx += 12;
                            if (s.m_aw[s.m_dwIdx] == '>')
                                s.m_dwIdx++;
                            else
                                s.CloseTag();

                            // Leaves the index at the next child's '<' for the LONG-NAME test.
                            s.SkipWhitespace();
                        }
                        else
                            s.SkipWhitespace();
                    }
                    else
                        throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, @"SHORT-NAME");

                    #endregion
                }
                // Popping and pushing together leave the depth unchanged and only replace the
                // expected child name.
                s.m_nTOS--;
                s.m_nTOS++;
                // From here on, every child except SHORT-NAME is optional: the scan moves on when
                // the expected tag is not found.
                s.m_asTagStack[s.m_nTOS] = @"LONG-NAME";

                #region many MELRELOR.LONG_NAME scan
                // Reads consecutive LONG-NAME elements until the first tag that does not match;
                // that tag is then tried as the next child in sequence.
                for (;;)
                {
                    // Eleven characters cover '<', the nine letters of LONG-NAME and the position
                    // that bIsEndOfName(10) reads.
                    s.Ensure(11);

                    // LONG-NAME
                    if (s.m_aw[s.m_dwIdx] == '<'
                            && s.m_aw[s.m_dwIdx + 4] == 'G'
                            &&
                            ((s.m_aw[s.m_dwIdx + 1] - 'L')
                          | (s.m_aw[s.m_dwIdx + 2] - 'O')
                          | (s.m_aw[s.m_dwIdx + 3] - 'N')
                          | (s.m_aw[s.m_dwIdx + 4] - 'G')
                          | (s.m_aw[s.m_dwIdx + 5] - '-')
                          | (s.m_aw[s.m_dwIdx + 6] - 'N')
                          | (s.m_aw[s.m_dwIdx + 7] - 'A')
                          | (s.m_aw[s.m_dwIdx + 8] - 'M')
                          | (s.m_aw[s.m_dwIdx + 9] - 'E')
                            ) == 0
                            && s.bIsEndOfName(10))
                    {
                        // Moves past "<LONG-NAME" to the child's attributes.
                        s.m_dwIdx += 10;

                        // The list is created only when the first LONG-NAME appears, so it stays
                        // null when there are none.
                        if (oFUNCTION_T.m_LONG_NAME == null)
                            oFUNCTION_T.m_LONG_NAME = new System.Collections.Generic.List<MELRELOR.LONG_NAME>();

                        // The child's out flag decides below whether a close tag must be matched.
                        bool bScanEndTagLONG_NAME;
                        // Elements are appended in document order, which ToXml preserves when
                        // writing them back.
                        oFUNCTION_T.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bScanEndTagLONG_NAME));

                        // When the child reported content, its close tag must follow.
                        if (bScanEndTagLONG_NAME)
                        {
                            // Twelve characters cover "</LONG-NAME" (11) plus the character tested
                            // for '>'.
                            s.Ensure(12);
                            // Element end tag </LONG-NAME
                            if ((
                                    (s.m_aw[s.m_dwIdx] - '<')
                                    | (s.m_aw[s.m_dwIdx + 1] - '/')
                                    | (s.m_aw[s.m_dwIdx + 2] - 'L')
                                    | (s.m_aw[s.m_dwIdx + 3] - 'O')
                                    | (s.m_aw[s.m_dwIdx + 4] - 'N')
                                    | (s.m_aw[s.m_dwIdx + 5] - 'G')
                                    | (s.m_aw[s.m_dwIdx + 6] - '-')
                                    | (s.m_aw[s.m_dwIdx + 7] - 'N')
                                    | (s.m_aw[s.m_dwIdx + 8] - 'A')
                                    | (s.m_aw[s.m_dwIdx + 9] - 'M')
                                    | (s.m_aw[s.m_dwIdx + 10] - 'E')
                                    ) != 0)
                                s.SkipUnknownElements(@"LONG-NAME");

                            // Advances past "</LONG-NAME" to the closing '>'.
                            s.m_dwIdx += 11;
                            if (s.m_aw[s.m_dwIdx] == '>')
                                s.m_dwIdx++;
                            else
                                s.CloseTag();

                            // Whitespace is skipped so that the next pass can test for '<' at the
                            // index.
                            s.SkipWhitespace();
                        }
                        else
                            s.SkipWhitespace();
                        // Loops back to look for another LONG-NAME.
                        continue;
                    }
                    // The first non-matching tag ends the LONG-NAME run without consuming
                    // anything.
                    break;
                }

                // Shrinks the list's capacity to its count once no more entries can be added.
                if (oFUNCTION_T.m_LONG_NAME != null)
                    oFUNCTION_T.m_LONG_NAME.TrimExcess();
                #endregion

                // Replaces the expected name with DESC.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = @"DESC";

                #region many MELRELOR.DESC scan
                // DESC elements are collected in a loop in the same way, directly after the
                // LONG-NAME run.
                for (;;)
                {
                    // Six characters cover "<DESC" plus the position read by bIsEndOfName(5).
                    s.Ensure(6);

                    // DESC
                    if (s.m_aw[s.m_dwIdx] == '<'
                            && s.m_aw[s.m_dwIdx + 4] == 'C'
                            &&
                            ((s.m_aw[s.m_dwIdx + 1] - 'D')
                          | (s.m_aw[s.m_dwIdx + 2] - 'E')
                          | (s.m_aw[s.m_dwIdx + 3] - 'S')
                          | (s.m_aw[s.m_dwIdx + 4] - 'C')
                            ) == 0
                            && s.bIsEndOfName(5))
                    {
                        // Moves past "<DESC", five characters.
                        s.m_dwIdx += 5;

                        // Created lazily, so a missing DESC leaves the field null.
                        if (oFUNCTION_T.m_DESC == null)
                            oFUNCTION_T.m_DESC = new System.Collections.Generic.List<MELRELOR.DESC>();

                        // Set by DESC.FromXml to say whether a close tag follows.
                        bool bScanEndTagDESC;
                        // Each DESC is added in the order it appears.
                        oFUNCTION_T.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bScanEndTagDESC));

                        // A close tag is matched only when the child reported content.
                        if (bScanEndTagDESC)
                        {
                            // Seven characters cover "</DESC" (6) plus the '>' test.
                            s.Ensure(7);
                            // Element end tag </DESC
                            if ((
                                     (s.m_aw[s.m_dwIdx] - '<')
                                   | (s.m_aw[s.m_dwIdx + 1] - '/')
                                   | (s.m_aw[s.m_dwIdx + 2] - 'D')
                                   | (s.m_aw[s.m_dwIdx + 3] - 'E')
                                   | (s.m_aw[s.m_dwIdx + 4] - 'S')
                                   | (s.m_aw[s.m_dwIdx + 5] - 'C')
                                    ) != 0)
                                s.SkipUnknownElements(@"DESC");

                            // Moves past "</DESC" to the closing '>'.
                            s.m_dwIdx += 6;
                            if (s.m_aw[s.m_dwIdx] == '>')
                                s.m_dwIdx++;
                            else
                                s.CloseTag();

                            // Positions the index at the next '<' for the next DESC test.
                            s.SkipWhitespace();
                        }
                        else
                            s.SkipWhitespace();
                        // Looks for another DESC.
                        continue;
                    }
                    // Stops at the first tag that is not DESC.
                    break;
                }

                // Shrinks the DESC list once it is complete.
                if (oFUNCTION_T.m_DESC != null)
                    oFUNCTION_T.m_DESC.TrimExcess();
                #endregion

                // The next expected child is the single optional ASAM-SDGS.
                s.m_nTOS--;
                s.m_nTOS++;
                // Records ASAM-SDGS as the name being looked for.
                s.m_asTagStack[s.m_nTOS] = @"ASAM-SDGS";

                // Eleven characters cover '<', the nine letters of ASAM-SDGS and the
                // bIsEndOfName(10) position.
                s.Ensure(11);

                #region single MELRELOR.ASAM_SDGS scan
                // ASAM-SDGS
                if (s.m_aw[s.m_dwIdx] == '<'
                        && s.m_aw[s.m_dwIdx + 4] == 'M'
                        &&
                        ((s.m_aw[s.m_dwIdx + 1] - 'A')
                      | (s.m_aw[s.m_dwIdx + 2] - 'S')
                      | (s.m_aw[s.m_dwIdx + 3] - 'A')
                      | (s.m_aw[s.m_dwIdx + 4] - 'M')
                      | (s.m_aw[s.m_dwIdx + 5] - '-')
                      | (s.m_aw[s.m_dwIdx + 6] - 'S')
                      | (s.m_aw[s.m_dwIdx + 7] - 'D')
                      | (s.m_aw[s.m_dwIdx + 8] - 'G')
                      | (s.m_aw[s.m_dwIdx + 9] - 'S')
                        ) == 0
                        && s.bIsEndOfName(10))
                {
                    // Moves past "<ASAM-SDGS", ten characters.
                    s.m_dwIdx += 10;
                    // Receives whether ASAM-SDGS still needs its close tag matched.
                    bool bScanEndTagASAM_SDGS;
                    // At most one ASAM-SDGS is read here; it is a single field, not a list.
                    oFUNCTION_T.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bScanEndTagASAM_SDGS);

                    // The close tag is matched only when the child had content.
                    if (bScanEndTagASAM_SDGS)
                    {
                        // Twelve characters cover "</ASAM-SDGS" (11) plus the '>' test.
                        s.Ensure(12);

                        // Element end tag </ASAM-SDGS
                        if ((
                                 (s.m_aw[s.m_dwIdx] - '<')
                               | (s.m_aw[s.m_dwIdx + 1] - '/')
                               | (s.m_aw[s.m_dwIdx + 2] - 'A')
                               | (s.m_aw[s.m_dwIdx + 3] - 'S')
                               | (s.m_aw[s.m_dwIdx + 4] - 'A')
                               | (s.m_aw[s.m_dwIdx + 5] - 'M')
                               | (s.m_aw[s.m_dwIdx + 6] - '-')
                               | (s.m_aw[s.m_dwIdx + 7] - 'S')
                               | (s.m_aw[s.m_dwIdx + 8] - 'D')
                               | (s.m_aw[s.m_dwIdx + 9] - 'G')
                               | (s.m_aw[s.m_dwIdx + 10] - 'S')
                                ) != 0)
                            s.SkipUnknownElements(@"ASAM-SDGS");

                        // Moves past "</ASAM-SDGS" to '>'.
                        s.m_dwIdx += 11;
                        if (s.m_aw[s.m_dwIdx] == '>')
                            s.m_dwIdx++;
                        else
                            s.CloseTag();

                        // Whitespace is skipped so that the CHANGE-REQUEST test starts at '<'.
                        s.SkipWhitespace();
                    }
                    else
                        s.SkipWhitespace();
                }

                #endregion

                // Moves on to the CHANGE-REQUEST run whether or not ASAM-SDGS was present.
                s.m_nTOS--;
                s.m_nTOS++;
                // Records CHANGE-REQUEST as the expected child.
                s.m_asTagStack[s.m_nTOS] = @"CHANGE-REQUEST";

                #region many MELRELOR.DDX_REF_T CHANGE-REQUEST scan
                // Collects CHANGE-REQUEST elements, each of which may be any of the listed
                // reference subtypes.
                for (;;)
                {
                    // Sixteen characters cover '<', the fourteen letters of CHANGE-REQUEST and the
                    // bIsEndOfName(15) position.
                    s.Ensure(16);

                    // CHANGE-REQUEST
                    if (s.m_aw[s.m_dwIdx] == '<'
                            && s.m_aw[s.m_dwIdx + 4] == 'N'
                            &&
                                 ((s.m_aw[s.m_dwIdx + 1] - 'C')
                               | (s.m_aw[s.m_dwIdx + 2] - 'H')
                               | (s.m_aw[s.m_dwIdx + 3] - 'A')
                               | (s.m_aw[s.m_dwIdx + 4] - 'N')
                               | (s.m_aw[s.m_dwIdx + 5] - 'G')
                               | (s.m_aw[s.m_dwIdx + 6] - 'E')
                               | (s.m_aw[s.m_dwIdx + 7] - '-')
                               | (s.m_aw[s.m_dwIdx + 8] - 'R')
                               | (s.m_aw[s.m_dwIdx + 9] - 'E')
                               | (s.m_aw[s.m_dwIdx + 10] - 'Q')
                               | (s.m_aw[s.m_dwIdx + 11] - 'U')
                               | (s.m_aw[s.m_dwIdx + 12] - 'E')
                               | (s.m_aw[s.m_dwIdx + 13] - 'S')
                               | (s.m_aw[s.m_dwIdx + 14] - 'T')
                            ) == 0
                            && s.bIsEndOfName(15))
                    {
                        // Moves past "<CHANGE-REQUEST", leaving the index at the attributes that
                        // GetXmlType examines.
                        s.m_dwIdx += 15;

                        // Created on the first match only.
                        if (oFUNCTION_T.m_CHANGE_REQUEST == null)
                            oFUNCTION_T.m_CHANGE_REQUEST = new System.Collections.Generic.List<MELRELOR.DDX_REF_T>();

                        // Starts as true because the out assignment happens only inside one of the
                        // branches, and C# requires the variable to be definitely assigned before
                        // the test below reads it.
                        bool bScanEndTagDDX_REF_T__1 = true;
                        // Finds the type name for this element, passing "DDX_REF_T" and the list
                        // of permitted type names. The branches below compare that name with the
                        // exact hyphenated spellings used in XML.
                        string sXsiTypeDDX_REF_T__1 = s.GetXmlType(@"DDX_REF_T", MELRELOR.TypeArrays.aTypesDDX_REF_T);
                        // Each branch calls the FromXml of the class named by the type string, and
                        // every result goes into the same DDX_REF_T list. Since each comparison is
                        // an exact equality, the order of the branches does not change the result.
                        if (sXsiTypeDDX_REF_T__1 == @"DDX_REF_T")
                            oFUNCTION_T.m_CHANGE_REQUEST.Add(MELRELOR.DDX_REF_T.FromXml(s, out bScanEndTagDDX_REF_T__1));
                        else if (sXsiTypeDDX_REF_T__1 == @"MO_CT_T")
                            oFUNCTION_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_CT_T.FromXml(s, out bScanEndTagDDX_REF_T__1));
                        else if (sXsiTypeDDX_REF_T__1 == @"MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                            oFUNCTION_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTagDDX_REF_T__1));
                        else if (sXsiTypeDDX_REF_T__1 == @"MO_ACTION-MEMBER-T")
                            oFUNCTION_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTagDDX_REF_T__1));
                        else if (sXsiTypeDDX_REF_T__1 == @"MO_CNT-ELEM-REF_T")
                            oFUNCTION_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTagDDX_REF_T__1));
                        else if (sXsiTypeDDX_REF_T__1 == @"MO_IF-ELEM-REF_T")
                            oFUNCTION_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTagDDX_REF_T__1));
                        else if (sXsiTypeDDX_REF_T__1 == @"MO_CIP-CONFIGURATION_T")
                            oFUNCTION_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTagDDX_REF_T__1));
                        else if (sXsiTypeDDX_REF_T__1 == @"MO_CONFIGURATION-BASE-VALUE_T")
                            oFUNCTION_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTagDDX_REF_T__1));
                        else if (sXsiTypeDDX_REF_T__1 == @"MO_CONFIGURATION-VALUE_T")
                            oFUNCTION_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTagDDX_REF_T__1));
                        else if (sXsiTypeDDX_REF_T__1 == @"MO_CONTAINER-SPECIFIC-VALUE_T")
                            oFUNCTION_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTagDDX_REF_T__1));
                        else if (sXsiTypeDDX_REF_T__1 == @"MO_DATA-VARIANT-CONFIG_T")
                            oFUNCTION_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTagDDX_REF_T__1));
                        else if (sXsiTypeDDX_REF_T__1 == @"MO_DATA-VARIANT_T")
                            oFUNCTION_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out bScanEndTagDDX_REF_T__1));
                        else if (sXsiTypeDDX_REF_T__1 == @"MO_CRITERION-VALUE_T")
                            oFUNCTION_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTagDDX_REF_T__1));
                        else if (sXsiTypeDDX_REF_T__1 == @"MO_ENUM-TYPE-REF_T")
                            oFUNCTION_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTagDDX_REF_T__1));
                        else if (sXsiTypeDDX_REF_T__1 == @"CONNECTION-POINT-REF_T")
                            oFUNCTION_T.m_CHANGE_REQUEST.Add(MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTagDDX_REF_T__1));
                        else if (sXsiTypeDDX_REF_T__1 == @"RASTER-SETUP_T")
                            oFUNCTION_T.m_CHANGE_REQUEST.Add(MELRELOR.RASTER_SETUP_T.FromXml(s, out bScanEndTagDDX_REF_T__1));


                        // The close tag is matched only if the selected parser reported content.
                        if (bScanEndTagDDX_REF_T__1)
                        {
                            // Seventeen characters cover "</CHANGE-REQUEST" (16) plus the '>'
                            // test.
                            s.Ensure(17);
                            // Element end tag </CHANGE-REQUEST
                            if ((
                                     (s.m_aw[s.m_dwIdx] - '<')
                                   | (s.m_aw[s.m_dwIdx + 1] - '/')
                                   | (s.m_aw[s.m_dwIdx + 2] - 'C')
                                   | (s.m_aw[s.m_dwIdx + 3] - 'H')
                                   | (s.m_aw[s.m_dwIdx + 4] - 'A')
                                   | (s.m_aw[s.m_dwIdx + 5] - 'N')
                                   | (s.m_aw[s.m_dwIdx + 6] - 'G')
                                   | (s.m_aw[s.m_dwIdx + 7] - 'E')
                                   | (s.m_aw[s.m_dwIdx + 8] - '-')
                                   | (s.m_aw[s.m_dwIdx + 9] - 'R')
                                   | (s.m_aw[s.m_dwIdx + 10] - 'E')
                                   | (s.m_aw[s.m_dwIdx + 11] - 'Q')
                                   | (s.m_aw[s.m_dwIdx + 12] - 'U')
                                   | (s.m_aw[s.m_dwIdx + 13] - 'E')
                                   | (s.m_aw[s.m_dwIdx + 14] - 'S')
                                   | (s.m_aw[s.m_dwIdx + 15] - 'T')
                                    ) != 0)
                                s.SkipUnknownElements(@"CHANGE-REQUEST");


                            // Moves past "</CHANGE-REQUEST" to '>'.
                            s.m_dwIdx += 16;
                            if (s.m_aw[s.m_dwIdx] == '>')
                                s.m_dwIdx++;
                            else
                                s.CloseTag();

                            // Prepares the next test at '<'.
                            s.SkipWhitespace();
                        }
                        else
                            s.SkipWhitespace();
                        // Looks for another CHANGE-REQUEST.
                        continue;
                    }
                    // The first tag with a different name ends this run.
                    break;
                }

                // Shrinks the CHANGE-REQUEST list once it is complete.
                if (oFUNCTION_T.m_CHANGE_REQUEST != null)
                    oFUNCTION_T.m_CHANGE_REQUEST.TrimExcess();
                #endregion
                // INPUT follows CHANGE-REQUEST in the fixed sequence.
                s.m_nTOS--;
                s.m_nTOS++;
                // Records INPUT as the expected child.
                s.m_asTagStack[s.m_nTOS] = @"INPUT";

                #region many MELRELOR.DDX_REF_T INPUT scan
                // INPUT elements use the same polymorphic dispatch as CHANGE-REQUEST but go into
                // their own list.
                for (;;)
                {
                    // Seven characters cover "<INPUT" plus the bIsEndOfName(6) position.
                    s.Ensure(7);

                    // INPUT
                    if (s.m_aw[s.m_dwIdx] == '<'
                            && s.m_aw[s.m_dwIdx + 4] == 'U'
                            &&
                                 ((s.m_aw[s.m_dwIdx + 1] - 'I')
                               | (s.m_aw[s.m_dwIdx + 2] - 'N')
                               | (s.m_aw[s.m_dwIdx + 3] - 'P')
                               | (s.m_aw[s.m_dwIdx + 4] - 'U')
                               | (s.m_aw[s.m_dwIdx + 5] - 'T')
                            ) == 0
                            && s.bIsEndOfName(6))
                    {
                        // Moves past "<INPUT", six characters.
                        s.m_dwIdx += 6;

                        // Created lazily when the first INPUT element appears.
                        if (oFUNCTION_T.m_INPUT == null)
                            oFUNCTION_T.m_INPUT = new System.Collections.Generic.List<MELRELOR.DDX_REF_T>();

                        // True by default for the same definite-assignment reason as for
                        // CHANGE-REQUEST.
                        bool bScanEndTagDDX_REF_T__2 = true;
                        // The same default type and the same permitted type list are used for
                        // INPUT.
                        string sXsiTypeDDX_REF_T__2 = s.GetXmlType(@"DDX_REF_T", MELRELOR.TypeArrays.aTypesDDX_REF_T);
                        // The branches mirror the CHANGE-REQUEST dispatch; a new subtype has to be
                        // added to each of the four reference lists separately.
                        if (sXsiTypeDDX_REF_T__2 == @"DDX_REF_T")
                            oFUNCTION_T.m_INPUT.Add(MELRELOR.DDX_REF_T.FromXml(s, out bScanEndTagDDX_REF_T__2));
                        else if (sXsiTypeDDX_REF_T__2 == @"MO_CT_T")
                            oFUNCTION_T.m_INPUT.Add(MELRELOR.MO_CT_T.FromXml(s, out bScanEndTagDDX_REF_T__2));
                        else if (sXsiTypeDDX_REF_T__2 == @"MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                            oFUNCTION_T.m_INPUT.Add(MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTagDDX_REF_T__2));
                        else if (sXsiTypeDDX_REF_T__2 == @"MO_ACTION-MEMBER-T")
                            oFUNCTION_T.m_INPUT.Add(MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTagDDX_REF_T__2));
                        else if (sXsiTypeDDX_REF_T__2 == @"MO_CNT-ELEM-REF_T")
                            oFUNCTION_T.m_INPUT.Add(MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTagDDX_REF_T__2));
                        else if (sXsiTypeDDX_REF_T__2 == @"MO_IF-ELEM-REF_T")
                            oFUNCTION_T.m_INPUT.Add(MELRELOR.MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTagDDX_REF_T__2));
                        else if (sXsiTypeDDX_REF_T__2 == @"MO_CIP-CONFIGURATION_T")
                            oFUNCTION_T.m_INPUT.Add(MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTagDDX_REF_T__2));
                        else if (sXsiTypeDDX_REF_T__2 == @"MO_CONFIGURATION-BASE-VALUE_T")
                            oFUNCTION_T.m_INPUT.Add(MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTagDDX_REF_T__2));
                        else if (sXsiTypeDDX_REF_T__2 == @"MO_CONFIGURATION-VALUE_T")
                            oFUNCTION_T.m_INPUT.Add(MELRELOR.MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTagDDX_REF_T__2));
                        else if (sXsiTypeDDX_REF_T__2 == @"MO_CONTAINER-SPECIFIC-VALUE_T")
                            oFUNCTION_T.m_INPUT.Add(MELRELOR.MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTagDDX_REF_T__2));
                        else if (sXsiTypeDDX_REF_T__2 == @"MO_DATA-VARIANT-CONFIG_T")
                            oFUNCTION_T.m_INPUT.Add(MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTagDDX_REF_T__2));
                        else if (sXsiTypeDDX_REF_T__2 == @"MO_DATA-VARIANT_T")
                            oFUNCTION_T.m_INPUT.Add(MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out bScanEndTagDDX_REF_T__2));
                        else if (sXsiTypeDDX_REF_T__2 == @"MO_CRITERION-VALUE_T")
                            oFUNCTION_T.m_INPUT.Add(MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTagDDX_REF_T__2));
                        else if (sXsiTypeDDX_REF_T__2 == @"MO_ENUM-TYPE-REF_T")
                            oFUNCTION_T.m_INPUT.Add(MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTagDDX_REF_T__2));
                        else if (sXsiTypeDDX_REF_T__2 == @"CONNECTION-POINT-REF_T")
                            oFUNCTION_T.m_INPUT.Add(MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTagDDX_REF_T__2));
                        else if (sXsiTypeDDX_REF_T__2 == @"RASTER-SETUP_T")
                            oFUNCTION_T.m_INPUT.Add(MELRELOR.RASTER_SETUP_T.FromXml(s, out bScanEndTagDDX_REF_T__2));


                        // The close tag is matched only when the parsed child had content.
                        if (bScanEndTagDDX_REF_T__2)
                        {
                            // Eight characters cover "</INPUT" (7) plus the '>' test.
                            s.Ensure(8);
                            // Element end tag </INPUT
                            if ((
                                     (s.m_aw[s.m_dwIdx] - '<')
                                   | (s.m_aw[s.m_dwIdx + 1] - '/')
                                   | (s.m_aw[s.m_dwIdx + 2] - 'I')
                                   | (s.m_aw[s.m_dwIdx + 3] - 'N')
                                   | (s.m_aw[s.m_dwIdx + 4] - 'P')
                                   | (s.m_aw[s.m_dwIdx + 5] - 'U')
                                   | (s.m_aw[s.m_dwIdx + 6] - 'T')
                                    ) != 0)
                                s.SkipUnknownElements(@"INPUT");


                            // Moves past "</INPUT".
                            s.m_dwIdx += 7;
                            if (s.m_aw[s.m_dwIdx] == '>')
                                s.m_dwIdx++;
                            else
                                s.CloseTag();

                            // Positions the index for the next INPUT test.
                            s.SkipWhitespace();
                        }
                        else
                            s.SkipWhitespace();
                        // Tries for another INPUT.
                        continue;
                    }
                    // Ends the INPUT run.
                    break;
                }

                // Shrinks the INPUT list.
                if (oFUNCTION_T.m_INPUT != null)
                    oFUNCTION_T.m_INPUT.TrimExcess();
                #endregion
                // The next expected child is OUTPUT.
                s.m_nTOS--;
                s.m_nTOS++;
                // Records OUTPUT as the expected child.
                s.m_asTagStack[s.m_nTOS] = @"OUTPUT";

                #region many MELRELOR.DDX_REF_T OUTPUT scan
                // Collects OUTPUT references with the same type dispatch.
                for (;;)
                {
                    // Eight characters cover "<OUTPUT" plus the bIsEndOfName(7) position.
                    s.Ensure(8);

                    // OUTPUT
                    if (s.m_aw[s.m_dwIdx] == '<'
                            && s.m_aw[s.m_dwIdx + 4] == 'P'
                            &&
                                 ((s.m_aw[s.m_dwIdx + 1] - 'O')
                               | (s.m_aw[s.m_dwIdx + 2] - 'U')
                               | (s.m_aw[s.m_dwIdx + 3] - 'T')
                               | (s.m_aw[s.m_dwIdx + 4] - 'P')
                               | (s.m_aw[s.m_dwIdx + 5] - 'U')
                               | (s.m_aw[s.m_dwIdx + 6] - 'T')
                            ) == 0
                            && s.bIsEndOfName(7))
                    {
                        // Moves past "<OUTPUT", seven characters.
                        s.m_dwIdx += 7;

                        // Created on the first OUTPUT element.
                        if (oFUNCTION_T.m_OUTPUT == null)
                            oFUNCTION_T.m_OUTPUT = new System.Collections.Generic.List<MELRELOR.DDX_REF_T>();

                        // Pre-set to true so the variable is assigned whichever branch runs.
                        bool bScanEndTagDDX_REF_T__3 = true;
                        // The same default type and permitted type list are used for OUTPUT.
                        string sXsiTypeDDX_REF_T__3 = s.GetXmlType(@"DDX_REF_T", MELRELOR.TypeArrays.aTypesDDX_REF_T);
                        // Uses the same dispatch as INPUT; every branch adds to the OUTPUT list.
                        if (sXsiTypeDDX_REF_T__3 == @"DDX_REF_T")
                            oFUNCTION_T.m_OUTPUT.Add(MELRELOR.DDX_REF_T.FromXml(s, out bScanEndTagDDX_REF_T__3));
                        else if (sXsiTypeDDX_REF_T__3 == @"MO_CT_T")
                            oFUNCTION_T.m_OUTPUT.Add(MELRELOR.MO_CT_T.FromXml(s, out bScanEndTagDDX_REF_T__3));
                        else if (sXsiTypeDDX_REF_T__3 == @"MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                            oFUNCTION_T.m_OUTPUT.Add(MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTagDDX_REF_T__3));
                        else if (sXsiTypeDDX_REF_T__3 == @"MO_ACTION-MEMBER-T")
                            oFUNCTION_T.m_OUTPUT.Add(MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTagDDX_REF_T__3));
                        else if (sXsiTypeDDX_REF_T__3 == @"MO_CNT-ELEM-REF_T")
                            oFUNCTION_T.m_OUTPUT.Add(MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTagDDX_REF_T__3));
                        else if (sXsiTypeDDX_REF_T__3 == @"MO_IF-ELEM-REF_T")
                            oFUNCTION_T.m_OUTPUT.Add(MELRELOR.MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTagDDX_REF_T__3));
                        else if (sXsiTypeDDX_REF_T__3 == @"MO_CIP-CONFIGURATION_T")
                            oFUNCTION_T.m_OUTPUT.Add(MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTagDDX_REF_T__3));
                        else if (sXsiTypeDDX_REF_T__3 == @"MO_CONFIGURATION-BASE-VALUE_T")
                            oFUNCTION_T.m_OUTPUT.Add(MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTagDDX_REF_T__3));
                        else if (sXsiTypeDDX_REF_T__3 == @"MO_CONFIGURATION-VALUE_T")
                            oFUNCTION_T.m_OUTPUT.Add(MELRELOR.MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTagDDX_REF_T__3));
                        else if (sXsiTypeDDX_REF_T__3 == @"MO_CONTAINER-SPECIFIC-VALUE_T")
                            oFUNCTION_T.m_OUTPUT.Add(MELRELOR.MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTagDDX_REF_T__3));
                        else if (sXsiTypeDDX_REF_T__3 == @"MO_DATA-VARIANT-CONFIG_T")
                            oFUNCTION_T.m_OUTPUT.Add(MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTagDDX_REF_T__3));
                        else if (sXsiTypeDDX_REF_T__3 == @"MO_DATA-VARIANT_T")
                            oFUNCTION_T.m_OUTPUT.Add(MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out bScanEndTagDDX_REF_T__3));
                        else if (sXsiTypeDDX_REF_T__3 == @"MO_CRITERION-VALUE_T")
                            oFUNCTION_T.m_OUTPUT.Add(MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTagDDX_REF_T__3));
                        else if (sXsiTypeDDX_REF_T__3 == @"MO_ENUM-TYPE-REF_T")
                            oFUNCTION_T.m_OUTPUT.Add(MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTagDDX_REF_T__3));
                        else if (sXsiTypeDDX_REF_T__3 == @"CONNECTION-POINT-REF_T")
                            oFUNCTION_T.m_OUTPUT.Add(MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTagDDX_REF_T__3));
                        else if (sXsiTypeDDX_REF_T__3 == @"RASTER-SETUP_T")
                            oFUNCTION_T.m_OUTPUT.Add(MELRELOR.RASTER_SETUP_T.FromXml(s, out bScanEndTagDDX_REF_T__3));


                        // The close tag is matched only when the child had content.
                        if (bScanEndTagDDX_REF_T__3)
                        {
                            // Nine characters cover "</OUTPUT" (8) plus the '>' test.
                            s.Ensure(9);
                            // Element end tag </OUTPUT
                            if ((
                                     (s.m_aw[s.m_dwIdx] - '<')
                                   | (s.m_aw[s.m_dwIdx + 1] - '/')
                                   | (s.m_aw[s.m_dwIdx + 2] - 'O')
                                   | (s.m_aw[s.m_dwIdx + 3] - 'U')
                                   | (s.m_aw[s.m_dwIdx + 4] - 'T')
                                   | (s.m_aw[s.m_dwIdx + 5] - 'P')
                                   | (s.m_aw[s.m_dwIdx + 6] - 'U')
                                   | (s.m_aw[s.m_dwIdx + 7] - 'T')
                                    ) != 0)
                                s.SkipUnknownElements(@"OUTPUT");


                            // Moves past "</OUTPUT".
                            s.m_dwIdx += 8;
                            if (s.m_aw[s.m_dwIdx] == '>')
                                s.m_dwIdx++;
                            else
                                s.CloseTag();

                            // Positions the index for the next OUTPUT test.
                            s.SkipWhitespace();
                        }
                        else
                            s.SkipWhitespace();
                        // Tries for another OUTPUT.
                        continue;
                    }
                    // Ends the OUTPUT run.
                    break;
                }

                // Shrinks the OUTPUT list.
                if (oFUNCTION_T.m_OUTPUT != null)
                    oFUNCTION_T.m_OUTPUT.TrimExcess();
                #endregion
                // LOCAL comes next in the sequence.
                s.m_nTOS--;
                s.m_nTOS++;
                // Records LOCAL as the expected child.
                s.m_asTagStack[s.m_nTOS] = @"LOCAL";

                #region many MELRELOR.DDX_REF_T LOCAL scan
                // Collects LOCAL references, the last reference list.
                for (;;)
                {
                    // Seven characters cover "<LOCAL" plus the bIsEndOfName(6) position.
                    s.Ensure(7);

                    // LOCAL
                    if (s.m_aw[s.m_dwIdx] == '<'
                            && s.m_aw[s.m_dwIdx + 4] == 'A'
                            &&
                                 ((s.m_aw[s.m_dwIdx + 1] - 'L')
                               | (s.m_aw[s.m_dwIdx + 2] - 'O')
                               | (s.m_aw[s.m_dwIdx + 3] - 'C')
                               | (s.m_aw[s.m_dwIdx + 4] - 'A')
                               | (s.m_aw[s.m_dwIdx + 5] - 'L')
                            ) == 0
                            && s.bIsEndOfName(6))
                    {
                        // Moves past "<LOCAL", six characters.
                        s.m_dwIdx += 6;

                        // Created on the first LOCAL element.
                        if (oFUNCTION_T.m_LOCAL == null)
                            oFUNCTION_T.m_LOCAL = new System.Collections.Generic.List<MELRELOR.DDX_REF_T>();

                        // Pre-set to true for definite assignment, as in the other reference
                        // lists.
                        bool bScanEndTagDDX_REF_T__4 = true;
                        // Uses the same default type and permitted type list once more.
                        string sXsiTypeDDX_REF_T__4 = s.GetXmlType(@"DDX_REF_T", MELRELOR.TypeArrays.aTypesDDX_REF_T);
                        // The same branch set again; every result goes into the LOCAL list.
                        if (sXsiTypeDDX_REF_T__4 == @"DDX_REF_T")
                            oFUNCTION_T.m_LOCAL.Add(MELRELOR.DDX_REF_T.FromXml(s, out bScanEndTagDDX_REF_T__4));
                        else if (sXsiTypeDDX_REF_T__4 == @"MO_CT_T")
                            oFUNCTION_T.m_LOCAL.Add(MELRELOR.MO_CT_T.FromXml(s, out bScanEndTagDDX_REF_T__4));
                        else if (sXsiTypeDDX_REF_T__4 == @"MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                            oFUNCTION_T.m_LOCAL.Add(MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTagDDX_REF_T__4));
                        else if (sXsiTypeDDX_REF_T__4 == @"MO_ACTION-MEMBER-T")
                            oFUNCTION_T.m_LOCAL.Add(MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTagDDX_REF_T__4));
                        else if (sXsiTypeDDX_REF_T__4 == @"MO_CNT-ELEM-REF_T")
                            oFUNCTION_T.m_LOCAL.Add(MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTagDDX_REF_T__4));
                        else if (sXsiTypeDDX_REF_T__4 == @"MO_IF-ELEM-REF_T")
                            oFUNCTION_T.m_LOCAL.Add(MELRELOR.MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTagDDX_REF_T__4));
                        else if (sXsiTypeDDX_REF_T__4 == @"MO_CIP-CONFIGURATION_T")
                            oFUNCTION_T.m_LOCAL.Add(MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTagDDX_REF_T__4));
                        else if (sXsiTypeDDX_REF_T__4 == @"MO_CONFIGURATION-BASE-VALUE_T")
                            oFUNCTION_T.m_LOCAL.Add(MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTagDDX_REF_T__4));
                        else if (sXsiTypeDDX_REF_T__4 == @"MO_CONFIGURATION-VALUE_T")
                            oFUNCTION_T.m_LOCAL.Add(MELRELOR.MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTagDDX_REF_T__4));
                        else if (sXsiTypeDDX_REF_T__4 == @"MO_CONTAINER-SPECIFIC-VALUE_T")
                            oFUNCTION_T.m_LOCAL.Add(MELRELOR.MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTagDDX_REF_T__4));
                        else if (sXsiTypeDDX_REF_T__4 == @"MO_DATA-VARIANT-CONFIG_T")
                            oFUNCTION_T.m_LOCAL.Add(MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTagDDX_REF_T__4));
                        else if (sXsiTypeDDX_REF_T__4 == @"MO_DATA-VARIANT_T")
                            oFUNCTION_T.m_LOCAL.Add(MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out bScanEndTagDDX_REF_T__4));
                        else if (sXsiTypeDDX_REF_T__4 == @"MO_CRITERION-VALUE_T")
                            oFUNCTION_T.m_LOCAL.Add(MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTagDDX_REF_T__4));
                        else if (sXsiTypeDDX_REF_T__4 == @"MO_ENUM-TYPE-REF_T")
                            oFUNCTION_T.m_LOCAL.Add(MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTagDDX_REF_T__4));
                        else if (sXsiTypeDDX_REF_T__4 == @"CONNECTION-POINT-REF_T")
                            oFUNCTION_T.m_LOCAL.Add(MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTagDDX_REF_T__4));
                        else if (sXsiTypeDDX_REF_T__4 == @"RASTER-SETUP_T")
                            oFUNCTION_T.m_LOCAL.Add(MELRELOR.RASTER_SETUP_T.FromXml(s, out bScanEndTagDDX_REF_T__4));


                        // The close tag is matched only when the child had content.
                        if (bScanEndTagDDX_REF_T__4)
                        {
                            // Eight characters cover "</LOCAL" (7) plus the '>' test.
                            s.Ensure(8);
                            // Element end tag </LOCAL
                            if ((
                                     (s.m_aw[s.m_dwIdx] - '<')
                                   | (s.m_aw[s.m_dwIdx + 1] - '/')
                                   | (s.m_aw[s.m_dwIdx + 2] - 'L')
                                   | (s.m_aw[s.m_dwIdx + 3] - 'O')
                                   | (s.m_aw[s.m_dwIdx + 4] - 'C')
                                   | (s.m_aw[s.m_dwIdx + 5] - 'A')
                                   | (s.m_aw[s.m_dwIdx + 6] - 'L')
                                    ) != 0)
                                s.SkipUnknownElements(@"LOCAL");


                            // Moves past "</LOCAL".
                            s.m_dwIdx += 7;
                            if (s.m_aw[s.m_dwIdx] == '>')
                                s.m_dwIdx++;
                            else
                                s.CloseTag();

                            // Positions the index for the next LOCAL test.
                            s.SkipWhitespace();
                        }
                        else
                            s.SkipWhitespace();
                        // Tries for another LOCAL.
                        continue;
                    }
                    // Ends the LOCAL run.
                    break;
                }

                // Shrinks the LOCAL list.
                if (oFUNCTION_T.m_LOCAL != null)
                    oFUNCTION_T.m_LOCAL.TrimExcess();
                #endregion
                // Nested FUNCTION elements come next.
                s.m_nTOS--;
                s.m_nTOS++;
                // Records FUNCTION as the expected child before recursing.
                s.m_asTagStack[s.m_nTOS] = @"FUNCTION";

                #region many MELRELOR.FUNCTION_T FUNCTION scan
                // Collects nested elements of this class. Each one recurses into this same method,
                // which pushes its own tag-stack slot, so every nesting level adds one to m_nTOS
                // while it is being read.
                for (;;)
                {
                    // Ten characters cover "<FUNCTION" plus the bIsEndOfName(9) position.
                    s.Ensure(10);

                    // FUNCTION
                    if (s.m_aw[s.m_dwIdx] == '<'
                            && s.m_aw[s.m_dwIdx + 4] == 'C'
                            &&
                                 ((s.m_aw[s.m_dwIdx + 1] - 'F')
                               | (s.m_aw[s.m_dwIdx + 2] - 'U')
                               | (s.m_aw[s.m_dwIdx + 3] - 'N')
                               | (s.m_aw[s.m_dwIdx + 4] - 'C')
                               | (s.m_aw[s.m_dwIdx + 5] - 'T')
                               | (s.m_aw[s.m_dwIdx + 6] - 'I')
                               | (s.m_aw[s.m_dwIdx + 7] - 'O')
                               | (s.m_aw[s.m_dwIdx + 8] - 'N')
                            ) == 0
                            && s.bIsEndOfName(9))
                    {
                        // Moves past "<FUNCTION", nine characters.
                        s.m_dwIdx += 9;

                        // Created on the first nested FUNCTION element.
                        if (oFUNCTION_T.m_FUNCTION == null)
                            oFUNCTION_T.m_FUNCTION = new System.Collections.Generic.List<MELRELOR.FUNCTION_T>();

                        // Set by the recursive call for the nested element.
                        bool bScanEndTagFUNCTION;
                        // The recursive call has no type dispatch: nested FUNCTION elements are
                        // always parsed as this class.
                        oFUNCTION_T.m_FUNCTION.Add(FromXml(s, out bScanEndTagFUNCTION));

                        // The close tag is matched only when the nested element had content.
                        if (bScanEndTagFUNCTION)
                        {
                            // Eleven characters cover "</FUNCTION" (10) plus the '>' test.
                            s.Ensure(11);
                            // Element end tag </FUNCTION
                            if ((
                                     (s.m_aw[s.m_dwIdx] - '<')
                                   | (s.m_aw[s.m_dwIdx + 1] - '/')
                                   | (s.m_aw[s.m_dwIdx + 2] - 'F')
                                   | (s.m_aw[s.m_dwIdx + 3] - 'U')
                                   | (s.m_aw[s.m_dwIdx + 4] - 'N')
                                   | (s.m_aw[s.m_dwIdx + 5] - 'C')
                                   | (s.m_aw[s.m_dwIdx + 6] - 'T')
                                   | (s.m_aw[s.m_dwIdx + 7] - 'I')
                                   | (s.m_aw[s.m_dwIdx + 8] - 'O')
                                   | (s.m_aw[s.m_dwIdx + 9] - 'N')
                                    ) != 0)
                                s.SkipUnknownElements(@"FUNCTION");

                            // Moves past "</FUNCTION".
                            s.m_dwIdx += 10;
                            if (s.m_aw[s.m_dwIdx] == '>')
                                s.m_dwIdx++;
                            else
                                s.CloseTag();

                            // Positions the index for the next FUNCTION test.
                            s.SkipWhitespace();
                        }
                        else
                            s.SkipWhitespace();
                        // Tries for another nested FUNCTION.
                        continue;
                    }
                    // Ends the nested FUNCTION run.
                    break;
                }

                // Shrinks the nested list.
                if (oFUNCTION_T.m_FUNCTION != null)
                    oFUNCTION_T.m_FUNCTION.TrimExcess();
                #endregion


                #region single HIDDEN scan

                // HIDDEN, VERSION and CNT-NAME are optional elements that hold only simple text
                // values.
                s.m_nTOS--;
                s.m_nTOS++;
                // Records HIDDEN as the expected child.
                s.m_asTagStack[s.m_nTOS] = @"HIDDEN";

                // Eight characters cover "<HIDDEN" plus the bIsEndOfName(7) position.
                s.Ensure(8);

                if (s.m_aw[s.m_dwIdx] == '<'
                        && s.m_aw[s.m_dwIdx + 4] == 'D'
                        &&
                             ((s.m_aw[s.m_dwIdx + 1] - 'H')
                           | (s.m_aw[s.m_dwIdx + 2] - 'I')
                           | (s.m_aw[s.m_dwIdx + 3] - 'D')
                           | (s.m_aw[s.m_dwIdx + 4] - 'D')
                           | (s.m_aw[s.m_dwIdx + 5] - 'E')
                           | (s.m_aw[s.m_dwIdx + 6] - 'N')
                        ) == 0
                        && s.bIsEndOfName(7))
                {
                    // Moves past "<HIDDEN", seven characters.
                    s.m_dwIdx += 7;
                    // Attributes on the HIDDEN tag are skipped so that GetBoolean starts at the
                    // value text.
                    s.SkipAttributes();
                    // Reads the element's text as a boolean.
                    oFUNCTION_T.m_HIDDEN = s.GetBoolean();
                    // Marks the value as specified so that ToXml writes HIDDEN back out.
                    oFUNCTION_T.m_HIDDENSpecified = true;

                    // Simple text elements have no out flag, so their close tag is always
                    // expected; nine characters cover "</HIDDEN" plus the '>' test.
                    s.Ensure(9);

                    // Element end tag </HIDDEN
                    if ((
                             (s.m_aw[s.m_dwIdx] - '<')
                           | (s.m_aw[s.m_dwIdx + 1] - '/')
                           | (s.m_aw[s.m_dwIdx + 2] - 'H')
                           | (s.m_aw[s.m_dwIdx + 3] - 'I')
                           | (s.m_aw[s.m_dwIdx + 4] - 'D')
                           | (s.m_aw[s.m_dwIdx + 5] - 'D')
                           | (s.m_aw[s.m_dwIdx + 6] - 'E')
                           | (s.m_aw[s.m_dwIdx + 7] - 'N')
                            ) != 0
                            )
                        s.SkipUnknownElements(@"HIDDEN");

                    // Moves past "</HIDDEN".
                    s.m_dwIdx += 8;
                    if (s.m_aw[s.m_dwIdx] == '>')
                        s.m_dwIdx++;
                    else
                        s.CloseTag();

                    // Positions the index for the VERSION test.
                    s.SkipWhitespace();
                }


                #endregion

                #region single VERSION scan

                // Moves the expected child on to VERSION.
                s.m_nTOS--;
                s.m_nTOS++;
                // Records VERSION as the expected child.
                s.m_asTagStack[s.m_nTOS] = @"VERSION";

                // Nine characters cover "<VERSION" plus the bIsEndOfName(8) position.
                s.Ensure(9);

                if (s.m_aw[s.m_dwIdx] == '<'
                        && s.m_aw[s.m_dwIdx + 4] == 'S'
                        &&
                        ((s.m_aw[s.m_dwIdx + 1] - 'V')
                      | (s.m_aw[s.m_dwIdx + 2] - 'E')
                      | (s.m_aw[s.m_dwIdx + 3] - 'R')
                      | (s.m_aw[s.m_dwIdx + 4] - 'S')
                      | (s.m_aw[s.m_dwIdx + 5] - 'I')
                      | (s.m_aw[s.m_dwIdx + 6] - 'O')
                      | (s.m_aw[s.m_dwIdx + 7] - 'N')
                        ) == 0
                        && s.bIsEndOfName(8))
                {
                    // Moves past "<VERSION", eight characters.
                    s.m_dwIdx += 8;
                    // Skips any attributes on the VERSION tag.
                    s.SkipAttributes();
                    // The element's text becomes VERSION; without this element the field stays
                    // null.
                    oFUNCTION_T.m_VERSION = s.GetString();

                    // Ten characters cover "</VERSION" (9) plus the '>' test.
                    s.Ensure(10);

                    // Element end tag </VERSION
                    if ((
                             (s.m_aw[s.m_dwIdx] - '<')
                           | (s.m_aw[s.m_dwIdx + 1] - '/')
                           | (s.m_aw[s.m_dwIdx + 2] - 'V')
                           | (s.m_aw[s.m_dwIdx + 3] - 'E')
                           | (s.m_aw[s.m_dwIdx + 4] - 'R')
                           | (s.m_aw[s.m_dwIdx + 5] - 'S')
                           | (s.m_aw[s.m_dwIdx + 6] - 'I')
                           | (s.m_aw[s.m_dwIdx + 7] - 'O')
                           | (s.m_aw[s.m_dwIdx + 8] - 'N')
                            ) != 0
                            )
                        s.SkipUnknownElements(@"VERSION");

                    // Moves past "</VERSION".
                    s.m_dwIdx += 9;
                    if (s.m_aw[s.m_dwIdx] == '>')
                        s.m_dwIdx++;
                    else
                        s.CloseTag();

                    // Positions the index for the CNT-NAME test.
                    s.SkipWhitespace();
                }


                #endregion

                #region single CNT-NAME scan

                // Moves the expected child on to CNT-NAME, the last one.
                s.m_nTOS--;
                s.m_nTOS++;
                // Records CNT-NAME as the expected child.
                s.m_asTagStack[s.m_nTOS] = @"CNT-NAME";

                // Ten characters cover "<CNT-NAME" plus the bIsEndOfName(9) position.
                s.Ensure(10);

                if (s.m_aw[s.m_dwIdx] == '<'
                        && s.m_aw[s.m_dwIdx + 4] == '-'
                        &&
                         ((s.m_aw[s.m_dwIdx + 1] - 'C')
                       | (s.m_aw[s.m_dwIdx + 2] - 'N')
                       | (s.m_aw[s.m_dwIdx + 3] - 'T')
                       | (s.m_aw[s.m_dwIdx + 4] - '-')
                       | (s.m_aw[s.m_dwIdx + 5] - 'N')
                       | (s.m_aw[s.m_dwIdx + 6] - 'A')
                       | (s.m_aw[s.m_dwIdx + 7] - 'M')
                       | (s.m_aw[s.m_dwIdx + 8] - 'E')
                        ) == 0
                        && s.bIsEndOfName(9))
                {
                    // Moves past "<CNT-NAME", nine characters.
                    s.m_dwIdx += 9;
                    // Skips any attributes on the CNT-NAME tag.
                    s.SkipAttributes();
                    // Stores the element's text; the field stays null when CNT-NAME is absent.
                    oFUNCTION_T.m_CNT_NAME = s.GetString();

                    // Eleven characters cover "</CNT-NAME" (10) plus the '>' test.
                    s.Ensure(11);

                    // Element end tag </CNT-NAME
                    if ((
                             (s.m_aw[s.m_dwIdx] - '<')
                           | (s.m_aw[s.m_dwIdx + 1] - '/')
                           | (s.m_aw[s.m_dwIdx + 2] - 'C')
                           | (s.m_aw[s.m_dwIdx + 3] - 'N')
                           | (s.m_aw[s.m_dwIdx + 4] - 'T')
                           | (s.m_aw[s.m_dwIdx + 5] - '-')
                           | (s.m_aw[s.m_dwIdx + 6] - 'N')
                           | (s.m_aw[s.m_dwIdx + 7] - 'A')
                           | (s.m_aw[s.m_dwIdx + 8] - 'M')
                           | (s.m_aw[s.m_dwIdx + 9] - 'E')
                            ) != 0
                            )
                        s.SkipUnknownElements(@"CNT-NAME");

                    // Moves past "</CNT-NAME".
                    s.m_dwIdx += 10;
                    if (s.m_aw[s.m_dwIdx] == '>')
                        s.m_dwIdx++;
                    else
                        s.CloseTag();

                    // Leaves the index at this element's own close tag, which the caller matches
                    // when bScanEndTag is true.
                    s.SkipWhitespace();
                }


                #endregion
                // Pops the slot pushed before SHORT-NAME, returning the tag stack to the caller's
                // depth.
                s.m_nTOS--;
            }

            #endregion
            // Returns the populated object; any child lists that never matched stay null.
            return oFUNCTION_T;
        }
    }
}
