/*
 * Converts a group element with a required ID, an optional OID, and optional child elements to and
 * from XML. ToXml writes the attributes, then each non-null child in a fixed order, then the end
 * tag. FromXml reverses this on an XmlScanner: an attribute loop runs first, then the children are
 * read strictly in the same order. Each child is pushed on the scanner's tag stack while it is
 * being read and popped afterwards. Child parsing is delegated to SHORT_NAME, LONG_NAME, DESC and
 * UNIT_REFS. CATEGORY is read inline as text.
 */
using XmlHelper;

namespace MELRELOR {
    public class UNIT_GROUP {
    
        /// <summary>
        /// FromXml throws if this attribute is absent. ToXml writes the attribute even when this is
        /// null.
        /// </summary>
        protected string m_ID;
        public string ID {
            get { return this.m_ID; }
            set { this.m_ID = value; }
        }

        /// <summary>
        /// Optional: ToXml writes the attribute only when this is non-null.
        /// </summary>
        protected string m_OID;
        public string OID {
            get { return this.m_OID; }
            set { this.m_OID = value; }
        }

        protected SHORT_NAME m_SHORT_NAME;
        public SHORT_NAME SHORT_NAME {
            get { return this.m_SHORT_NAME; }
            set { this.m_SHORT_NAME = value; }
        }

        protected LONG_NAME m_LONG_NAME;
        public LONG_NAME LONG_NAME {
            get { return this.m_LONG_NAME; }
            set { this.m_LONG_NAME = value; }
        }

        protected DESC m_DESC;
        public DESC DESC {
            get { return this.m_DESC; }
            set { this.m_DESC = value; }
        }

        /// <summary>
        /// Kept as plain text and written inline as a CATEGORY element rather than through a child
        /// type.
        /// </summary>
        protected string m_CATEGORY;
        public string CATEGORY {
            get { return this.m_CATEGORY; }
            set { this.m_CATEGORY = value; }
        }

        protected UNIT_REFS m_UNIT_REFS;
        public UNIT_REFS UNIT_REFS {
            get { return this.m_UNIT_REFS; }
            set { this.m_UNIT_REFS = value; }
        }

        internal void ToXml(XmlStreamWriter sbXml, string sTag) {
            // The reserve budgets 8 output characters per attribute character. It also reserves
            // the fixed attribute text: 6 for ' ID="' plus its closing quote, and 7 for ' OID="'
            // plus its quote. For example, tag "UNIT-GROUP" (10) with ID "u1" and no OID gives
            // 5+10+6+16+7+0 = 44.
            int iMaxLength = 5 + sTag.Length + 6 + (this.m_ID != null ? this.m_ID.Length * 8 : 0) + 7 + (this.m_OID != null ? this.m_OID.Length * 8 : 0);
            sbXml.Ensure((uint)iMaxLength);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend(" ID=\"");
            sbXml.EncodeAppend(this.m_ID);
            sbXml.InternalAppend('\"');
            if (this.m_OID != null) {
                sbXml.InternalAppend(" OID=\"");
                sbXml.EncodeAppend(this.m_OID);
                sbXml.InternalAppend('\"');
            }
            sbXml.InternalAppend('>', '\r', '\n');
            if (this.m_SHORT_NAME != null) this.m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
            if (this.m_LONG_NAME != null) this.m_LONG_NAME.ToXml(sbXml, "LONG-NAME");
            if (this.m_DESC != null) this.m_DESC.ToXml(sbXml, "DESC");
            // This is written with Append instead of Ensure plus InternalAppend, so no space is
            // reserved for it ahead of time.
            if (this.m_CATEGORY != null) {
                sbXml.Append("<CATEGORY>");
                sbXml.EncodeAppend(this.m_CATEGORY);
                sbXml.Append("</CATEGORY>\r\n");
            }
            if (this.m_UNIT_REFS != null) this.m_UNIT_REFS.ToXml(sbXml, "UNIT-REFS");
            // The closing "</tag>\r\n" needs exactly 5 + sTag.Length characters.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }
        internal static unsafe UNIT_GROUP FromXml(XmlScanner s, out bool bScanEndTag) {
            UNIT_GROUP me = new UNIT_GROUP();
    
            // These flags detect repeated attributes and a missing ID.
            bool bIsIDDefined = false; bool bIsOIDDefined = false;
    
            // Attributes
            for (; ; ) {
                s.SkipWhitespace();
                // The ID test reads offsets 0 through 2 and the OID test reads 0 through 3, which
                // matches the 4 given to Ensure. m_sCurAttr names the attribute being tested.
                s.Ensure(4);
                s.m_sCurAttr = "ID";
                // The name must be followed directly by '='; text such as 'ID ="' does not match
                // here and falls through to SkipAttribute. A second ID throws
                // AttributeAlreadyDefined.
                if ((*((uint*)(s.m_aw + s.m_dwIdx))) == 0x440049U && s.m_aw[s.m_dwIdx + 2] == '=') {
                    s.m_dwIdx += 3;
                    if (bIsIDDefined) throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
                    me.m_ID = s.GetAttrString(); bIsIDDefined = true;
                } else {
                    s.m_sCurAttr = "OID";
                    if (s.m_aw[s.m_dwIdx] == 'O' && ((*((uint*)(s.m_aw + s.m_dwIdx))) == 0x49004FU
                      && (*((uint*)(s.m_aw + s.m_dwIdx + 2))) == 0x3D0044U)) {
                        s.m_dwIdx += 4;
                        if (bIsOIDDefined) throw new XmlScanException(Error.AttributeAlreadyDefined, "OID");
                        me.m_OID = s.GetAttrString(); bIsOIDDefined = true;
                    } else if (s.m_aw[s.m_dwIdx] == '>'
                      || (s.m_aw[s.m_dwIdx] == '/' && s.m_aw[s.m_dwIdx + 1] == '>')) break;
                    else s.SkipAttribute();
                }
            }
            s.m_sCurAttr = null;
    
            // ID is checked only after all attributes are consumed, so its position among them
            // does not matter.
            if (!bIsIDDefined) throw new XmlScanException(Error.MissingAttributeInClass, "UNIT-GROUP");
    
            bScanEndTag = true;
            if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++;
            else bScanEndTag = s.bCloseTag();
            s.SkipWhitespace();
            if (bScanEndTag) {
                bool bChildScanEndTag;
                // SHORT-NAME must come first; if it is missing, ElementNotOptional is thrown.
                // LONG-NAME, DESC, CATEGORY and UNIT-REFS are optional and are each tested once in
                // that order. A child that appears out of order is therefore not matched and stays
                // at the cursor.
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
                s.Ensure(12);
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'S'
                  && (*((uint*)(s.m_aw + s.m_dwIdx + 1))) == 0x480053U
                  && (*((uint*)(s.m_aw + s.m_dwIdx + 3))) == 0x52004FU
                  && (*((uint*)(s.m_aw + s.m_dwIdx + 5))) == 0x2D0054U
                  && (*((uint*)(s.m_aw + s.m_dwIdx + 7))) == 0x41004EU
                  && (*((uint*)(s.m_aw + s.m_dwIdx + 9))) == 0x45004DU
                      && s.bIsEndOfName(11)) {
                    s.m_dwIdx += 11;
                    me.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bChildScanEndTag);
                    // The child's end tag is checked only when the child reported content; a
                    // mismatch is passed to SkipUnknownElements.
                    if (bChildScanEndTag) {
                        s.Ensure(13);
                        if (s.m_aw[s.m_dwIdx] != '<'
                          || s.m_aw[s.m_dwIdx + 1] != '/'
                          || ((*((uint*)(s.m_aw + s.m_dwIdx + 2))) != 0x480053U
                          || (*((uint*)(s.m_aw + s.m_dwIdx + 4))) != 0x52004FU
                          || (*((uint*)(s.m_aw + s.m_dwIdx + 6))) != 0x2D0054U
                          || (*((uint*)(s.m_aw + s.m_dwIdx + 8))) != 0x41004EU
                          || (*((uint*)(s.m_aw + s.m_dwIdx + 10))) != 0x45004DU)) s.SkipUnknownElements("SHORT-NAME");
                            s.m_dwIdx += 12;
                        if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    } else s.SkipWhitespace();
                } else throw new XmlScanException(Error.ElementNotOptional, "SHORT-NAME");
                s.m_nTOS--;
                // LONG-NAME is optional: if the start tag does not match, the field stays null and
                // the cursor is not moved.
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
                s.Ensure(11);
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'L'
                  && (*((uint*)(s.m_aw + s.m_dwIdx + 1))) == 0x4F004CU
                  && (*((uint*)(s.m_aw + s.m_dwIdx + 3))) == 0x47004EU
                  && (*((uint*)(s.m_aw + s.m_dwIdx + 5))) == 0x4E002DU
                  && (*((uint*)(s.m_aw + s.m_dwIdx + 7))) == 0x4D0041U
                  && s.m_aw[s.m_dwIdx + 9] == 'E'
                  && s.bIsEndOfName(10)) {
                    s.m_dwIdx += 10;
                    me.m_LONG_NAME = MELRELOR.LONG_NAME.FromXml(s, out bChildScanEndTag);
                    if (bChildScanEndTag) {
                        s.Ensure(12);
                        if (s.m_aw[s.m_dwIdx] != '<'
                          || s.m_aw[s.m_dwIdx + 1] != '/'
                          || ((*((uint*)(s.m_aw + s.m_dwIdx + 2))) != 0x4F004CU
                          || (*((uint*)(s.m_aw + s.m_dwIdx + 4))) != 0x47004EU
                          || (*((uint*)(s.m_aw + s.m_dwIdx + 6))) != 0x4E002DU
                          || (*((uint*)(s.m_aw + s.m_dwIdx + 8))) != 0x4D0041U
                          || s.m_aw[s.m_dwIdx + 10] != 'E')) s.SkipUnknownElements("LONG-NAME");
                            s.m_dwIdx += 11;
                        if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    } else s.SkipWhitespace();
                }
                s.m_nTOS--;
                // DESC is optional and follows the same pattern of push, match, delegate, end-tag
                // check and pop.
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "DESC";
                s.Ensure(6);
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'D'
                  && (*((uint*)(s.m_aw + s.m_dwIdx + 1))) == 0x450044U
                  && (*((uint*)(s.m_aw + s.m_dwIdx + 3))) == 0x430053U
                      && s.bIsEndOfName(5)) {
                    s.m_dwIdx += 5;
                    me.m_DESC = MELRELOR.DESC.FromXml(s, out bChildScanEndTag);
                    if (bChildScanEndTag) {
                        s.Ensure(7);
                        if (s.m_aw[s.m_dwIdx] != '<'
                          || s.m_aw[s.m_dwIdx + 1] != '/'
                          || (*((uint*)(s.m_aw + s.m_dwIdx + 2))) != 0x450044U
                          || (*((uint*)(s.m_aw + s.m_dwIdx + 4))) != 0x430053U) s.SkipUnknownElements("DESC");
                            s.m_dwIdx += 6;
                        if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    } else s.SkipWhitespace();
                }
                s.m_nTOS--;
                // CATEGORY is optional. Any attributes it has are skipped, and its text becomes
                // the string value.
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "CATEGORY";
                s.Ensure(10);
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'C'
                  && (*((uint*)(s.m_aw + s.m_dwIdx + 1))) == 0x410043U
                  && (*((uint*)(s.m_aw + s.m_dwIdx + 3))) == 0x450054U
                  && (*((uint*)(s.m_aw + s.m_dwIdx + 5))) == 0x4F0047U
                  && (*((uint*)(s.m_aw + s.m_dwIdx + 7))) == 0x590052U
                      && s.bIsEndOfName(9)) {
                    s.m_dwIdx += 9;
                    s.SkipAttributes();
                    me.m_CATEGORY = s.GetString();
                    s.Ensure(11);
                    // Unlike the delegated children, an end tag is always expected here, because
                    // no bScanEndTag result exists for this inline element.
                    if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 1] != '/' || (*((uint*)(s.m_aw + s.m_dwIdx + 2))) != 0x410043U || (*((uint*)(s.m_aw + s.m_dwIdx + 4))) != 0x450054U || (*((uint*)(s.m_aw + s.m_dwIdx + 6))) != 0x4F0047U || (*((uint*)(s.m_aw + s.m_dwIdx + 8))) != 0x590052U) s.SkipUnknownElements("CATEGORY");
                    s.m_dwIdx += 10;
                    if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++;
                    else s.CloseTag();
                    s.SkipWhitespace();
                }
                s.m_nTOS--;
                // UNIT-REFS is the last optional child. UNIT_REFS.FromXml requires at least one
                // UNIT-REF inside it unless it is self-closing.
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "UNIT-REFS";
                s.Ensure(11);
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'U'
                  && (*((uint*)(s.m_aw + s.m_dwIdx + 1))) == 0x4E0055U
                  && (*((uint*)(s.m_aw + s.m_dwIdx + 3))) == 0x540049U
                  && (*((uint*)(s.m_aw + s.m_dwIdx + 5))) == 0x52002DU
                  && (*((uint*)(s.m_aw + s.m_dwIdx + 7))) == 0x460045U
                  && s.m_aw[s.m_dwIdx + 9] == 'S' && s.bIsEndOfName(10)) {
                    s.m_dwIdx += 10;
                    me.m_UNIT_REFS = MELRELOR.UNIT_REFS.FromXml(s, out bChildScanEndTag);
                    if (bChildScanEndTag) {
                        s.Ensure(12);
                        if (s.m_aw[s.m_dwIdx] != '<'
                          || s.m_aw[s.m_dwIdx + 1] != '/'
                          || ((*((uint*)(s.m_aw + s.m_dwIdx + 2))) != 0x4E0055U
                          || (*((uint*)(s.m_aw + s.m_dwIdx + 4))) != 0x540049U
                          || (*((uint*)(s.m_aw + s.m_dwIdx + 6))) != 0x52002DU
                          || (*((uint*)(s.m_aw + s.m_dwIdx + 8))) != 0x460045U
                          || s.m_aw[s.m_dwIdx + 10] != 'S')) s.SkipUnknownElements("UNIT-REFS");
                            s.m_dwIdx += 11;
                        if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    } else s.SkipWhitespace();
                }
                s.m_nTOS--;
            }
            // Leaves the cursor on whatever follows the last matched child; closing this element
            // is left to the caller.
            return me;
        }
    }
}
