/*
 * Holds one revision entry (a team member reference, three label strings, a state, a date, a tool,
 * company revision infos and modifications) and converts it to and from XML text. ToXml writes an
 * element named by the caller's tag, with each set child in a fixed order, and hands nested
 * objects to their own ToXml. FromXml reads the children from the scanner's character buffer in
 * that same order, each one optional, and matches element names character by character. While each
 * child is tried, its name is pushed on the scanner's tag stack, and it is popped before the next
 * one. The date carries a separate presence flag, so an unset date is left out on write and
 * becomes set only when a DATE element is read.
 */
using System;
using System.Xml.Serialization;

namespace MELRELOR {
    public class DOC_REVISION {
        /// <summary>
        /// Nested object written as a TEAM-MEMBER-REF child. Null leaves that element out entirely.
        /// </summary>
        protected TEAM_MEMBER_REF m_TEAM_MEMBER_REF;
        public TEAM_MEMBER_REF TEAM_MEMBER_REF {
            get {
                return this.m_TEAM_MEMBER_REF;
            }
            set {
                this.m_TEAM_MEMBER_REF = value;
            }
        }
        /// <summary>
        /// Null leaves the element out. An empty string still writes an empty REVISION-LABEL
        /// element. The P1, P2, STATE and TOOL strings below follow the same rule.
        /// </summary>
        protected string m_REVISION_LABEL;
        public string REVISION_LABEL {
            get {
                return this.m_REVISION_LABEL;
            }
            set {
                this.m_REVISION_LABEL = value;
            }
        }
        protected string m_REVISION_LABEL_P1;
        public string REVISION_LABEL_P1 {
            get {
                return this.m_REVISION_LABEL_P1;
            }
            set {
                this.m_REVISION_LABEL_P1 = value;
            }
        }
        protected string m_REVISION_LABEL_P2;
        public string REVISION_LABEL_P2 {
            get {
                return this.m_REVISION_LABEL_P2;
            }
            set {
                this.m_REVISION_LABEL_P2 = value;
            }
        }
        protected string m_STATE;
        public string STATE {
            get {
                return this.m_STATE;
            }
            set {
                this.m_STATE = value;
            }
        }
        /// <summary>
        /// DateTime is a value type and cannot be null, so m_DATESpecified records whether a date
        /// is present. ToXml looks only at the flag, never at the value.
        /// </summary>
        protected System.DateTime m_DATE;
        protected bool m_DATESpecified;
        public System.DateTime DATE {
            get {
                return this.m_DATE;
            }
            set {
                // Assigning any value through the property marks the date as present, even
                // default(DateTime), so it will then be written.
                this.m_DATE = value;
                this.m_DATESpecified = true;
            }
        }
        /// <summary>
        /// XmlIgnore stops XmlSerializer from writing the flag as an element of its own. By
        /// XmlSerializer's naming convention, a public bool called DATESpecified also controls
        /// whether DATE is serialized. Setting it to false keeps m_DATE's value but drops DATE from
        /// ToXml output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DATESpecified {
            get {
                return this.m_DATESpecified;
            }
            set {
                this.m_DATESpecified = value;
            }
        }
        protected string m_TOOL;
        public string TOOL {
            get {
                return this.m_TOOL;
            }
            set {
                this.m_TOOL = value;
            }
        }
        protected COMPANY_REVISION_INFOS m_COMPANY_REVISION_INFOS;
        public COMPANY_REVISION_INFOS COMPANY_REVISION_INFOS {
            get {
                return this.m_COMPANY_REVISION_INFOS;
            }
            set {
                this.m_COMPANY_REVISION_INFOS = value;
            }
        }
        protected MODIFICATIONS m_MODIFICATIONS;
        public MODIFICATIONS MODIFICATIONS {
            get {
                return this.m_MODIFICATIONS;
            }
            set {
                this.m_MODIFICATIONS = value;
            }
        }
        /// <summary>
        /// Children are written in the same order that FromXml looks for them. FromXml checks each
        /// name only once, at the current position, and then moves on, so a changed order here
        /// would stop the written text from reading back. Nested objects write their own start and
        /// end tags under the names passed in.
        /// </summary>
        internal unsafe void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
        {
            // The opening tag is '<', the tag, '>', CR and LF, which is 4 characters plus the tag
            // length. Reserving 5 plus the length leaves one spare; for a tag "REV" that is 8
            // reserved for 7 written. The InternalAppend calls here come only after this Ensure.
            int nLen = 5 + (int)sTag.Length;
            sbXml.Ensure((uint)nLen);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');


            if (m_TEAM_MEMBER_REF != null) {
                m_TEAM_MEMBER_REF.ToXml(sbXml, "TEAM-MEMBER-REF");
            }

            if (m_REVISION_LABEL != null) {
                // Field text goes through EncodeAppend, while the fixed tag markup goes through
                // plain Append. Only the content is handed to the encoding step.
                sbXml.Append("<REVISION-LABEL>"); sbXml.EncodeAppend(m_REVISION_LABEL); sbXml.Append("</REVISION-LABEL>\r\n");
            }

            if (m_REVISION_LABEL_P1 != null) {
                sbXml.Append("<REVISION-LABEL-P1>"); sbXml.EncodeAppend(m_REVISION_LABEL_P1); sbXml.Append("</REVISION-LABEL-P1>\r\n");
            }

            if (m_REVISION_LABEL_P2 != null) {
                sbXml.Append("<REVISION-LABEL-P2>"); sbXml.EncodeAppend(m_REVISION_LABEL_P2); sbXml.Append("</REVISION-LABEL-P2>\r\n");
            }

            if (m_STATE != null) {
                sbXml.Append("<STATE>"); sbXml.EncodeAppend(m_STATE); sbXml.Append("</STATE>\r\n");
            }

            // Only the flag decides whether DATE is written, so a never-set date is omitted rather
            // than written as DateTime's default value.
            if (m_DATESpecified) {
                sbXml.Append("<DATE>");
                // RoundtripKind keeps the DateTimeKind in the text: a Utc value gets a trailing Z,
                // a Local value gets its offset, and an Unspecified value gets neither. This
                // output is appended directly, without EncodeAppend.
                sbXml.Append(System.Xml.XmlConvert.ToString(m_DATE, System.Xml.XmlDateTimeSerializationMode.RoundtripKind));
                sbXml.Append("</DATE>\r\n");
            }

            if (m_TOOL != null) {
                sbXml.Append("<TOOL>"); sbXml.EncodeAppend(m_TOOL); sbXml.Append("</TOOL>\r\n");
            }

            if (m_COMPANY_REVISION_INFOS != null) {
                m_COMPANY_REVISION_INFOS.ToXml(sbXml, "COMPANY-REVISION-INFOS");
            }

            if (m_MODIFICATIONS != null) {
                m_MODIFICATIONS.ToXml(sbXml, "MODIFICATIONS");
            }


            // The closing tag is '<', '/', the tag, '>', CR and LF, exactly 5 characters plus the
            // tag length, so this reservation matches what is written.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
    }

        /// <summary>
        /// Entered with the scanner just past this element's name. If '&gt;' follows at once, the
        /// children are read and bScanEndTag is true. Otherwise bSkipAttributesAndCloseTag decides
        /// the value, and when it returns false no children are read and the object comes back with
        /// every field unset. On return, reading of this element's own end tag is left to the
        /// caller, just as this method does for its nested children.
        /// </summary>
        internal static unsafe DOC_REVISION FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            DOC_REVISION obj = new DOC_REVISION();

            bScanEndTag = true;
            if (s.m_aw[s.m_dwIdx] == '>') {
                s.m_dwIdx++;
            } else {
                bScanEndTag = s.bSkipAttributesAndCloseTag();
            }
            s.SkipWhitespace();
            if (bScanEndTag) {
                // The expected child name is pushed only while that child is tried and popped
                // before the next push. The stack depth between blocks, and on return, is
                // therefore the depth on entry.
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "TEAM-MEMBER-REF";
                // Makes 17 characters available before indexing them: '<', the 15-character name
                // and one more for bIsEndOfName(16). Every Ensure in the blocks below follows this
                // pattern: 1 plus the name length plus 1.
                s.Ensure(17);
                // A match needs '<', the exact name and a name-ending character after it. That
                // final bIsEndOfName check is what keeps REVISION-LABEL from matching the start of
                // REVISION-LABEL-P1, since the two names share their first 14 characters.
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'T' && s.m_aw[s.m_dwIdx + 1] == 'T' && s.m_aw[s.m_dwIdx + 2] == 'E' && s.m_aw[s.m_dwIdx + 3] == 'A' && s.m_aw[s.m_dwIdx + 4] == 'M' && s.m_aw[s.m_dwIdx + 5] == '-' && s.m_aw[s.m_dwIdx + 6] == 'M' && s.m_aw[s.m_dwIdx + 7] == 'E' && s.m_aw[s.m_dwIdx + 8] == 'M' && s.m_aw[s.m_dwIdx + 9] == 'B' && s.m_aw[s.m_dwIdx + 10] == 'E' && s.m_aw[s.m_dwIdx + 11] == 'R' && s.m_aw[s.m_dwIdx + 12] == '-' && s.m_aw[s.m_dwIdx + 13] == 'R' && s.m_aw[s.m_dwIdx + 14] == 'E' && s.m_aw[s.m_dwIdx + 15] == 'F' && s.bIsEndOfName(16)) {
                    bool c;
                    // Skipping '<' and the 15-character name leaves the nested FromXml at the same
                    // point this method was entered at, just past the name.
                    s.m_dwIdx += 16;
                    obj.m_TEAM_MEMBER_REF = TEAM_MEMBER_REF.FromXml(s, out c);
                    // When c is true, the nested reader has read its content and the scanner
                    // should stand at "</TEAM-MEMBER-REF". Ensure(18) covers '<', '/', the
                    // 15-character name and the character checked after the advance of 17.
                    if (c) {
                        s.Ensure(18);
                        // If anything other than the expected end tag stands here,
                        // SkipUnknownElements is handed the expected name. The advance of 17 below
                        // then steps over '<', '/' and the name.
                        if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'T' || s.m_aw[s.m_dwIdx + 3] != 'E' || s.m_aw[s.m_dwIdx + 4] != 'A' || s.m_aw[s.m_dwIdx + 5] != 'M' || s.m_aw[s.m_dwIdx + 6] != '-' || s.m_aw[s.m_dwIdx + 7] != 'M' || s.m_aw[s.m_dwIdx + 8] != 'E' || s.m_aw[s.m_dwIdx + 9] != 'M' || s.m_aw[s.m_dwIdx + 10] != 'B' || s.m_aw[s.m_dwIdx + 11] != 'E' || s.m_aw[s.m_dwIdx + 12] != 'R' || s.m_aw[s.m_dwIdx + 13] != '-' || s.m_aw[s.m_dwIdx + 14] != 'R' || s.m_aw[s.m_dwIdx + 15] != 'E' || s.m_aw[s.m_dwIdx + 16] != 'F') {
                            s.SkipUnknownElements("TEAM-MEMBER-REF");
                        }
                        s.m_dwIdx += 17;
                        // A '>' right after the name is consumed directly. Any other character is
                        // left to CloseTag.
                        if (s.m_aw[s.m_dwIdx] == '>') {
                            s.m_dwIdx++;
                        } else {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    } else {
                        s.SkipWhitespace();
                    }
                }
                s.m_nTOS--;
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "REVISION-LABEL";
                s.Ensure(16);
                // REVISION-LABEL has 14 characters, so 16 are needed: '<', the name and the
                // name-ending character at index 15.
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'R' && s.m_aw[s.m_dwIdx + 1] == 'R' && s.m_aw[s.m_dwIdx + 2] == 'E' && s.m_aw[s.m_dwIdx + 3] == 'V' && s.m_aw[s.m_dwIdx + 4] == 'I' && s.m_aw[s.m_dwIdx + 5] == 'S' && s.m_aw[s.m_dwIdx + 6] == 'I' && s.m_aw[s.m_dwIdx + 7] == 'O' && s.m_aw[s.m_dwIdx + 8] == 'N' && s.m_aw[s.m_dwIdx + 9] == '-' && s.m_aw[s.m_dwIdx + 10] == 'L' && s.m_aw[s.m_dwIdx + 11] == 'A' && s.m_aw[s.m_dwIdx + 12] == 'B' && s.m_aw[s.m_dwIdx + 13] == 'E' && s.m_aw[s.m_dwIdx + 14] == 'L' && s.bIsEndOfName(15)) {
                    s.m_dwIdx += 15;
                    // Text elements skip their attributes, and GetString reads the content. The
                    // scanner should then stand at "</REVISION-LABEL", which takes 17 characters
                    // including the one checked after the advance of 16.
                    s.SkipAttributes(); obj.m_REVISION_LABEL = s.GetString();
                    s.Ensure(17);
                    if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'R' || s.m_aw[s.m_dwIdx + 3] != 'E' || s.m_aw[s.m_dwIdx + 4] != 'V' || s.m_aw[s.m_dwIdx + 5] != 'I' || s.m_aw[s.m_dwIdx + 6] != 'S' || s.m_aw[s.m_dwIdx + 7] != 'I' || s.m_aw[s.m_dwIdx + 8] != 'O' || s.m_aw[s.m_dwIdx + 9] != 'N' || s.m_aw[s.m_dwIdx + 10] != '-' || s.m_aw[s.m_dwIdx + 11] != 'L' || s.m_aw[s.m_dwIdx + 12] != 'A' || s.m_aw[s.m_dwIdx + 13] != 'B' || s.m_aw[s.m_dwIdx + 14] != 'E' || s.m_aw[s.m_dwIdx + 15] != 'L') {
                        s.SkipUnknownElements("REVISION-LABEL");
                    }
                    s.m_dwIdx += 16;
                    if (s.m_aw[s.m_dwIdx] == '>') {
                        s.m_dwIdx++;
                    } else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "REVISION-LABEL-P1";
                s.Ensure(19);
                // REVISION-LABEL-P1 has 17 characters, so Ensure(19) is used here and Ensure(20)
                // for its end tag. P2 below uses the same sizes.
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'R' && s.m_aw[s.m_dwIdx + 1] == 'R' && s.m_aw[s.m_dwIdx + 2] == 'E' && s.m_aw[s.m_dwIdx + 3] == 'V' && s.m_aw[s.m_dwIdx + 4] == 'I' && s.m_aw[s.m_dwIdx + 5] == 'S' && s.m_aw[s.m_dwIdx + 6] == 'I' && s.m_aw[s.m_dwIdx + 7] == 'O' && s.m_aw[s.m_dwIdx + 8] == 'N' && s.m_aw[s.m_dwIdx + 9] == '-' && s.m_aw[s.m_dwIdx + 10] == 'L' && s.m_aw[s.m_dwIdx + 11] == 'A' && s.m_aw[s.m_dwIdx + 12] == 'B' && s.m_aw[s.m_dwIdx + 13] == 'E' && s.m_aw[s.m_dwIdx + 14] == 'L' && s.m_aw[s.m_dwIdx + 15] == '-' && s.m_aw[s.m_dwIdx + 16] == 'P' && s.m_aw[s.m_dwIdx + 17] == '1' && s.bIsEndOfName(18)) {
                    s.m_dwIdx += 18;
                    s.SkipAttributes(); obj.m_REVISION_LABEL_P1 = s.GetString();
                    s.Ensure(20);
                    if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'R' || s.m_aw[s.m_dwIdx + 3] != 'E' || s.m_aw[s.m_dwIdx + 4] != 'V' || s.m_aw[s.m_dwIdx + 5] != 'I' || s.m_aw[s.m_dwIdx + 6] != 'S' || s.m_aw[s.m_dwIdx + 7] != 'I' || s.m_aw[s.m_dwIdx + 8] != 'O' || s.m_aw[s.m_dwIdx + 9] != 'N' || s.m_aw[s.m_dwIdx + 10] != '-' || s.m_aw[s.m_dwIdx + 11] != 'L' || s.m_aw[s.m_dwIdx + 12] != 'A' || s.m_aw[s.m_dwIdx + 13] != 'B' || s.m_aw[s.m_dwIdx + 14] != 'E' || s.m_aw[s.m_dwIdx + 15] != 'L' || s.m_aw[s.m_dwIdx + 16] != '-' || s.m_aw[s.m_dwIdx + 17] != 'P' || s.m_aw[s.m_dwIdx + 18] != '1') {
                        s.SkipUnknownElements("REVISION-LABEL-P1");
                    }
                    s.m_dwIdx += 19;
                    if (s.m_aw[s.m_dwIdx] == '>') {
                        s.m_dwIdx++;
                    } else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "REVISION-LABEL-P2";
                s.Ensure(19);
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'R' && s.m_aw[s.m_dwIdx + 1] == 'R' && s.m_aw[s.m_dwIdx + 2] == 'E' && s.m_aw[s.m_dwIdx + 3] == 'V' && s.m_aw[s.m_dwIdx + 4] == 'I' && s.m_aw[s.m_dwIdx + 5] == 'S' && s.m_aw[s.m_dwIdx + 6] == 'I' && s.m_aw[s.m_dwIdx + 7] == 'O' && s.m_aw[s.m_dwIdx + 8] == 'N' && s.m_aw[s.m_dwIdx + 9] == '-' && s.m_aw[s.m_dwIdx + 10] == 'L' && s.m_aw[s.m_dwIdx + 11] == 'A' && s.m_aw[s.m_dwIdx + 12] == 'B' && s.m_aw[s.m_dwIdx + 13] == 'E' && s.m_aw[s.m_dwIdx + 14] == 'L' && s.m_aw[s.m_dwIdx + 15] == '-' && s.m_aw[s.m_dwIdx + 16] == 'P' && s.m_aw[s.m_dwIdx + 17] == '2' && s.bIsEndOfName(18)) {
                    s.m_dwIdx += 18;
                    s.SkipAttributes(); obj.m_REVISION_LABEL_P2 = s.GetString();
                    s.Ensure(20);
                    if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'R' || s.m_aw[s.m_dwIdx + 3] != 'E' || s.m_aw[s.m_dwIdx + 4] != 'V' || s.m_aw[s.m_dwIdx + 5] != 'I' || s.m_aw[s.m_dwIdx + 6] != 'S' || s.m_aw[s.m_dwIdx + 7] != 'I' || s.m_aw[s.m_dwIdx + 8] != 'O' || s.m_aw[s.m_dwIdx + 9] != 'N' || s.m_aw[s.m_dwIdx + 10] != '-' || s.m_aw[s.m_dwIdx + 11] != 'L' || s.m_aw[s.m_dwIdx + 12] != 'A' || s.m_aw[s.m_dwIdx + 13] != 'B' || s.m_aw[s.m_dwIdx + 14] != 'E' || s.m_aw[s.m_dwIdx + 15] != 'L' || s.m_aw[s.m_dwIdx + 16] != '-' || s.m_aw[s.m_dwIdx + 17] != 'P' || s.m_aw[s.m_dwIdx + 18] != '2') {
                        s.SkipUnknownElements("REVISION-LABEL-P2");
                    }
                    s.m_dwIdx += 19;
                    if (s.m_aw[s.m_dwIdx] == '>') {
                        s.m_dwIdx++;
                    } else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "STATE";
                s.Ensure(7);
                // STATE has 5 characters, so Ensure(7) covers '<', the name and the name-ending
                // character at index 6.
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'S' && s.m_aw[s.m_dwIdx + 1] == 'S' && s.m_aw[s.m_dwIdx + 2] == 'T' && s.m_aw[s.m_dwIdx + 3] == 'A' && s.m_aw[s.m_dwIdx + 4] == 'T' && s.m_aw[s.m_dwIdx + 5] == 'E' && s.bIsEndOfName(6)) {
                    s.m_dwIdx += 6;
                    s.SkipAttributes(); obj.m_STATE = s.GetString();
                    s.Ensure(8);
                    if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'S' || s.m_aw[s.m_dwIdx + 3] != 'T' || s.m_aw[s.m_dwIdx + 4] != 'A' || s.m_aw[s.m_dwIdx + 5] != 'T' || s.m_aw[s.m_dwIdx + 6] != 'E') {
                        s.SkipUnknownElements("STATE");
                    }
                    s.m_dwIdx += 7;
                    if (s.m_aw[s.m_dwIdx] == '>') {
                        s.m_dwIdx++;
                    } else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "DATE";
                s.Ensure(6);
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'D' && s.m_aw[s.m_dwIdx + 1] == 'D' && s.m_aw[s.m_dwIdx + 2] == 'A' && s.m_aw[s.m_dwIdx + 3] == 'T' && s.m_aw[s.m_dwIdx + 4] == 'E' && s.bIsEndOfName(5)) {
                    s.m_dwIdx += 5;
                    // The presence flag is set only when a DATE element is actually read. A
                    // document without one leaves DATESpecified false, so a later ToXml omits DATE
                    // again.
                    s.SkipAttributes(); obj.m_DATE = s.GetDate(); obj.m_DATESpecified = true;
                    s.Ensure(7);
                    if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'D' || s.m_aw[s.m_dwIdx + 3] != 'A' || s.m_aw[s.m_dwIdx + 4] != 'T' || s.m_aw[s.m_dwIdx + 5] != 'E') {
                        s.SkipUnknownElements("DATE");
                    }
                    s.m_dwIdx += 6;
                    if (s.m_aw[s.m_dwIdx] == '>') {
                        s.m_dwIdx++;
                    } else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "TOOL";
                s.Ensure(6);
                // TOOL has 4 characters, so 6 are needed for the start and 7 for the end tag
                // check.
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'T' && s.m_aw[s.m_dwIdx + 1] == 'T' && s.m_aw[s.m_dwIdx + 2] == 'O' && s.m_aw[s.m_dwIdx + 3] == 'O' && s.m_aw[s.m_dwIdx + 4] == 'L' && s.bIsEndOfName(5)) {
                    s.m_dwIdx += 5;
                    s.SkipAttributes(); obj.m_TOOL = s.GetString();
                    s.Ensure(7);
                    if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'T' || s.m_aw[s.m_dwIdx + 3] != 'O' || s.m_aw[s.m_dwIdx + 4] != 'O' || s.m_aw[s.m_dwIdx + 5] != 'L') {
                        s.SkipUnknownElements("TOOL");
                    }
                    s.m_dwIdx += 6;
                    if (s.m_aw[s.m_dwIdx] == '>') {
                        s.m_dwIdx++;
                    } else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "COMPANY-REVISION-INFOS";
                s.Ensure(24);
                // COMPANY-REVISION-INFOS has 22 characters, so Ensure(24) is used here and
                // Ensure(25) for its end tag after the nested read.
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'C' && s.m_aw[s.m_dwIdx + 1] == 'C' && s.m_aw[s.m_dwIdx + 2] == 'O' && s.m_aw[s.m_dwIdx + 3] == 'M' && s.m_aw[s.m_dwIdx + 4] == 'P' && s.m_aw[s.m_dwIdx + 5] == 'A' && s.m_aw[s.m_dwIdx + 6] == 'N' && s.m_aw[s.m_dwIdx + 7] == 'Y' && s.m_aw[s.m_dwIdx + 8] == '-' && s.m_aw[s.m_dwIdx + 9] == 'R' && s.m_aw[s.m_dwIdx + 10] == 'E' && s.m_aw[s.m_dwIdx + 11] == 'V' && s.m_aw[s.m_dwIdx + 12] == 'I' && s.m_aw[s.m_dwIdx + 13] == 'S' && s.m_aw[s.m_dwIdx + 14] == 'I' && s.m_aw[s.m_dwIdx + 15] == 'O' && s.m_aw[s.m_dwIdx + 16] == 'N' && s.m_aw[s.m_dwIdx + 17] == '-' && s.m_aw[s.m_dwIdx + 18] == 'I' && s.m_aw[s.m_dwIdx + 19] == 'N' && s.m_aw[s.m_dwIdx + 20] == 'F' && s.m_aw[s.m_dwIdx + 21] == 'O' && s.m_aw[s.m_dwIdx + 22] == 'S' && s.bIsEndOfName(23)) {
                    bool e;
                    s.m_dwIdx += 23;
                    obj.m_COMPANY_REVISION_INFOS = COMPANY_REVISION_INFOS.FromXml(s, out e);
                    // Same contract as TEAM-MEMBER-REF: a true result means the nested reader
                    // stopped at its end tag, which is consumed here.
                    if (e) {
                        s.Ensure(25);
                        if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'C' || s.m_aw[s.m_dwIdx + 3] != 'O' || s.m_aw[s.m_dwIdx + 4] != 'M' || s.m_aw[s.m_dwIdx + 5] != 'P' || s.m_aw[s.m_dwIdx + 6] != 'A' || s.m_aw[s.m_dwIdx + 7] != 'N' || s.m_aw[s.m_dwIdx + 8] != 'Y' || s.m_aw[s.m_dwIdx + 9] != '-' || s.m_aw[s.m_dwIdx + 10] != 'R' || s.m_aw[s.m_dwIdx + 11] != 'E' || s.m_aw[s.m_dwIdx + 12] != 'V' || s.m_aw[s.m_dwIdx + 13] != 'I' || s.m_aw[s.m_dwIdx + 14] != 'S' || s.m_aw[s.m_dwIdx + 15] != 'I' || s.m_aw[s.m_dwIdx + 16] != 'O' || s.m_aw[s.m_dwIdx + 17] != 'N' || s.m_aw[s.m_dwIdx + 18] != '-' || s.m_aw[s.m_dwIdx + 19] != 'I' || s.m_aw[s.m_dwIdx + 20] != 'N' || s.m_aw[s.m_dwIdx + 21] != 'F' || s.m_aw[s.m_dwIdx + 22] != 'O' || s.m_aw[s.m_dwIdx + 23] != 'S') {
                            s.SkipUnknownElements("COMPANY-REVISION-INFOS");
                        }
                        s.m_dwIdx += 24;
                        if (s.m_aw[s.m_dwIdx] == '>') {
                            s.m_dwIdx++;
                        } else {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    } else {
                        s.SkipWhitespace();
                    }
                }
                s.m_nTOS--;
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "MODIFICATIONS";
                s.Ensure(15);
                // MODIFICATIONS has 13 characters, so Ensure(15) is used for the start tag and
                // Ensure(16) for the end tag.
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'M' && s.m_aw[s.m_dwIdx + 1] == 'M' && s.m_aw[s.m_dwIdx + 2] == 'O' && s.m_aw[s.m_dwIdx + 3] == 'D' && s.m_aw[s.m_dwIdx + 4] == 'I' && s.m_aw[s.m_dwIdx + 5] == 'F' && s.m_aw[s.m_dwIdx + 6] == 'I' && s.m_aw[s.m_dwIdx + 7] == 'C' && s.m_aw[s.m_dwIdx + 8] == 'A' && s.m_aw[s.m_dwIdx + 9] == 'T' && s.m_aw[s.m_dwIdx + 10] == 'I' && s.m_aw[s.m_dwIdx + 11] == 'O' && s.m_aw[s.m_dwIdx + 12] == 'N' && s.m_aw[s.m_dwIdx + 13] == 'S' && s.bIsEndOfName(14)) {
                    bool f;
                    s.m_dwIdx += 14;
                    obj.m_MODIFICATIONS = MODIFICATIONS.FromXml(s, out f);
                    if (f) {
                        s.Ensure(16);
                        if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'M' || s.m_aw[s.m_dwIdx + 3] != 'O' || s.m_aw[s.m_dwIdx + 4] != 'D' || s.m_aw[s.m_dwIdx + 5] != 'I' || s.m_aw[s.m_dwIdx + 6] != 'F' || s.m_aw[s.m_dwIdx + 7] != 'I' || s.m_aw[s.m_dwIdx + 8] != 'C' || s.m_aw[s.m_dwIdx + 9] != 'A' || s.m_aw[s.m_dwIdx + 10] != 'T' || s.m_aw[s.m_dwIdx + 11] != 'I' || s.m_aw[s.m_dwIdx + 12] != 'O' || s.m_aw[s.m_dwIdx + 13] != 'N' || s.m_aw[s.m_dwIdx + 14] != 'S') {
                            s.SkipUnknownElements("MODIFICATIONS");
                        }
                        s.m_dwIdx += 15;
                        if (s.m_aw[s.m_dwIdx] == '>') {
                            s.m_dwIdx++;
                        } else {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    } else {
                        s.SkipWhitespace();
                    }
                }
                // Each child name is tried once, in sequence. A child that appears out of order,
                // or a second copy of one already read, is not matched by any block and is still
                // in front of the scanner when this method returns.
                s.m_nTOS--;
            }
            // Children that were not found stay null, and DATESpecified stays false, so a
            // following ToXml writes only what was read.
            return obj;
        }
    }
}
