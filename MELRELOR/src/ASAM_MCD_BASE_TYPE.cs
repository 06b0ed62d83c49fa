/*
 * Converts one ASAM-MCD-BASE-TYPE XML element to an object and back. ToXml writes the ID and
 * optional OID attributes, then SHORT-NAME, LONG-NAME, DESC, ASAM-ADMIN-DATA, CATEGORY and the
 * choice member, in that fixed order. FromXml moves an XmlScanner index m_dwIdx through its UTF-16
 * buffer m_aw and reads attributes until '>' or '/>'. It then reads the children in the same
 * order, putting each expected child name on the scanner's tag stack while that child is parsed.
 * On read, the ID attribute, SHORT-NAME and CATEGORY are required and the other children are
 * optional; the trailing choice goes through the two _Choice_Manual helpers.
 */
using XmlHelper;

namespace MELRELOR
{
    public class ASAM_MCD_BASE_TYPE
    {
        /// <summary>
        /// ToXml writes the ID attribute unconditionally, and FromXml throws
        /// MissingAttributeInClass when the element lacks it.
        /// </summary>
        protected string m_ID;
        /// <summary>
        /// Optional: ToXml writes the OID attribute only when this is non-null.
        /// </summary>
        protected string m_OID;
        protected SHORT_NAME m_SHORT_NAME;
        protected LONG_NAME m_LONG_NAME;
        protected DESC m_DESC;
        protected ASAM_ADMIN_DATA m_ASAM_ADMIN_DATA;
        /// <summary>
        /// Holds the text content of the CATEGORY child; FromXml requires that child but ToXml
        /// skips it when null, so it must be set for the output to read back.
        /// </summary>
        protected string m_CATEGORY;
        /// <summary>
        /// Holds the element that follows CATEGORY; ToXml_Choice_Manual writes it only when it is
        /// an ASAM_MCD_BASE_TYPE_DEF or an ASAM_MCD_BASE_TYPE_REF, and writes nothing for any other
        /// object.
        /// </summary>
        protected object m_Choice;

        public string ID
        {
            get => m_ID;
            set => m_ID = value;
        }
        public string OID
        {
            get => m_OID;
            set => m_OID = value;
        }
        public SHORT_NAME SHORT_NAME
        {
            get => m_SHORT_NAME;
            set => m_SHORT_NAME = value;
        }
        public LONG_NAME LONG_NAME
        {
            get => m_LONG_NAME;
            set => m_LONG_NAME = value;
        }
        public DESC DESC
        {
            get => m_DESC;
            set => m_DESC = value;
        }
        public ASAM_ADMIN_DATA ASAM_ADMIN_DATA
        {
            get => m_ASAM_ADMIN_DATA;
            set => m_ASAM_ADMIN_DATA = value;
        }
        public string CATEGORY
        {
            get => m_CATEGORY;
            set => m_CATEGORY = value;
        }
        internal void ToXml(XmlStreamWriter sbXml,string sTag)
        {
          // Sizes the opening tag with eight characters per ID or OID character; for tag
          // "ASAM-MCD-BASE-TYPE" (18), ID "X1" and no OID this is 5+18+6+16+7+0 = 52.
          int nSize = 5 + sTag.Length + 6 + ((this.m_ID != null) ? this.m_ID.Length * 8 : 0) + 7 + ((this.m_OID != null) ? this.m_OID.Length * 8 : 0);
          sbXml.Ensure((uint) nSize);
          sbXml.InternalAppend('<');
          sbXml.InternalAppend(sTag);
          sbXml.InternalAppend(" ID=\"");
          sbXml.EncodeAppend(this.m_ID);
          sbXml.InternalAppend('"');
          if (this.m_OID != null)
          {
            sbXml.InternalAppend(" OID=\"");
            sbXml.EncodeAppend(this.m_OID);
            sbXml.InternalAppend('"');
          }
          // Every start and end tag written here is followed by CR LF.
          sbXml.InternalAppend('>', '\r', '\n');
          // Children go out in the order FromXml reads them, and FromXml accepts no other order; a
          // null SHORT_NAME gives output that FromXml rejects with ElementNotOptional.
          if (this.m_SHORT_NAME != null)
            this.m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
          if (this.m_LONG_NAME != null)
            this.m_LONG_NAME.ToXml(sbXml, "LONG-NAME");
          if (this.m_DESC != null)
            this.m_DESC.ToXml(sbXml, "DESC");
          if (this.m_ASAM_ADMIN_DATA != null)
            this.m_ASAM_ADMIN_DATA.ToXml(sbXml, "ASAM-ADMIN-DATA");
          if (this.m_CATEGORY != null)
          {
            sbXml.Append("<CATEGORY>");
            sbXml.EncodeAppend(this.m_CATEGORY);
            sbXml.Append("</CATEGORY>\r\n");
          }
          // The choice member is written last, after CATEGORY, because FromXml_Choice_Manual runs
          // only after CATEGORY has been read.
          this.ToXml_Choice_Manual(sbXml);
          // The closing "</", tag, '>' and CR LF take exactly 5 plus the tag length.
          sbXml.Ensure((uint) (5 + sTag.Length));
          sbXml.InternalAppend('<', '/');
          sbXml.InternalAppend(sTag);
          sbXml.InternalAppend('>', '\r', '\n');
        }
        internal static unsafe ASAM_MCD_BASE_TYPE FromXml(XmlScanner s, out bool bScanEndTag)
        {
            ASAM_MCD_BASE_TYPE base_type = new ASAM_MCD_BASE_TYPE();
            bool bHasID = false;
            bool bHasOID = false;
            // Reads one attribute per pass and leaves the loop only at '>' or '/>'; the scan index
            // then still points at that character.
            while (true)
            {
                s.SkipWhitespace();
                s.Ensure(4);
                // m_sCurAttr names the attribute being tested while its value is read, and it is
                // cleared once the loop ends.
                s.m_sCurAttr = "ID";
                // Reads two UTF-16 characters as one 32-bit value; on a little-endian layout the
                // first character is the low half, so 'I' | 'D' << 16 matches "ID" in one compare.
                // There must be no space before '='.
                if (*(uint*) ((ushort*) s.m_aw + s.m_dwIdx) == ('I' | 'D' << 16) && ((ushort*) s.m_aw)[s.m_dwIdx + 2] == '=')
                {
                    s.m_dwIdx += 3U;
                    if (bHasID)
                        throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
                    base_type.m_ID = s.GetAttrString();
                    bHasID = true;
                }
                else
                {
                    s.m_sCurAttr = "OID";
                    // Each subtraction is zero only when its pair of characters matches, and an OR
                    // of values is zero only when all of them are zero. So "OID=" matches only
                    // when both differences vanish, and the leading 'O' test rejects most other
                    // attributes early.
                    if (((ushort*) s.m_aw)[s.m_dwIdx] == 'O' && (*(uint*) ((ushort*) s.m_aw + s.m_dwIdx) - ('O' | 'I' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 2) - ('D' | '=' << 16)) == 0u)
                    {
                        // Steps over the four characters "OID=" so that GetAttrString starts at
                        // the value.
                        s.m_dwIdx += 4U;
                        if (bHasOID)
                            throw new XmlScanException(Error.AttributeAlreadyDefined, "OID");
                        base_type.m_OID = s.GetAttrString();
                        bHasOID = true;
                    }
                    else
                    {
                        if (((ushort*) s.m_aw)[s.m_dwIdx] == '>')
                            break;
                        if (((ushort*) s.m_aw)[s.m_dwIdx] == '/' && ((ushort*) s.m_aw)[s.m_dwIdx + 1] == '>')
                        {
                            break;
                        }
                        // Any attribute other than ID or OID is skipped and not stored.
                        s.SkipAttribute();
                    }
                }
            }
            s.m_sCurAttr = null;
            if (!bHasID)
            {
                throw new XmlScanException(Error.MissingAttributeInClass, "ASAM-MCD-BASE-TYPE");
            }
            // Content follows only after '>'. Otherwise bCloseTag decides, and when it reports
            // false no child is read, so the SHORT-NAME and CATEGORY checks do not run.
            bScanEndTag = true;
            if (((ushort*) s.m_aw)[s.m_dwIdx] == '>')
            {
                s.m_dwIdx++;
            }
            else
            {
                bScanEndTag = s.bCloseTag();
            }
            s.SkipWhitespace();
            if (bScanEndTag)
            {
                // Each child name is put on the scanner's tag stack while that child is parsed,
                // and the slot is released after it.
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
                // Reserves twelve characters: '<', the ten letters of SHORT-NAME, and one more for
                // the bIsEndOfName(11) check.
                s.Ensure(12);
                // Matches '<' and then SHORT-NAME as five character pairs from offset 1;
                // bIsEndOfName(11) stops a longer name such as SHORT-NAMES from matching.
                if (((ushort*) s.m_aw)[s.m_dwIdx] == '<' && ((ushort*) s.m_aw)[s.m_dwIdx + 1] == 'S' && (*(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 1) - ('S' | 'H' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 3) - ('O' | 'R' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 5) - ('T' | '-' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 7) - ('N' | 'A' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 9) - ('M' | 'E' << 16)) == 0u && s.bIsEndOfName(11))
                {
                    s.m_dwIdx += 11U;
                    bool bScanEndTag2;
                    // bScanEndTag2 reports whether the child had content, which means a separate
                    // end tag still follows.
                    base_type.m_SHORT_NAME = SHORT_NAME.FromXml(s, out bScanEndTag2);
                    if (bScanEndTag2)
                    {
                        s.Ensure(13);
                        // Compares "</SHORT-NAME" (12 characters). On a mismatch
                        // SkipUnknownElements runs before the 12-character advance, and the extra
                        // reserved character covers the '>' test at offset 12.
                        if ((*(uint*) ((ushort*) s.m_aw + s.m_dwIdx) - ('<' | '/' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 2) - ('S' | 'H' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 4) - ('O' | 'R' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 6) - ('T' | '-' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 8) - ('N' | 'A' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 10) - ('M' | 'E' << 16)) != 0u)
                        {
                            s.SkipUnknownElements("SHORT-NAME");
                        }
                        s.m_dwIdx += 12U;
                        if (((ushort*) s.m_aw)[s.m_dwIdx] == '>')
                        {
                            s.m_dwIdx++;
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
                    // SHORT-NAME must be the first child; anything else at this point, including a
                    // later child that comes too early, throws.
                    throw new XmlScanException(Error.ElementNotOptional, "SHORT-NAME");
                }
                // The decrement and increment leave the depth unchanged, so each following child
                // name overwrites the slot the previous child used.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
                s.Ensure(11);
                // LONG-NAME has nine letters, so four pairs cover "LONG-NAM" and the final 'E' is
                // compared as a single character at offset 9, with the end of the name at 10.
                if (((ushort*) s.m_aw)[s.m_dwIdx] == '<' && ((ushort*) s.m_aw)[s.m_dwIdx + 1] == 'L' && (*(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 1) - ('L' | 'O' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 3) - ('N' | 'G' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 5) - ('-' | 'N' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 7) - ('A' | 'M' << 16) | ((ushort*) s.m_aw)[s.m_dwIdx + 9] - 'E') == 0 && s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10U;
                    bool bScanEndTag3;
                    base_type.m_LONG_NAME = LONG_NAME.FromXml(s, out bScanEndTag3);
                    if (bScanEndTag3)
                    {
                        s.Ensure(12);
                        if ((*(uint*) ((ushort*) s.m_aw + s.m_dwIdx) - ('<' | '/' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 2) - ('L' | 'O' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 4) - ('N' | 'G' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 6) - ('-' | 'N' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 8) - ('A' | 'M' << 16) | ((ushort*) s.m_aw)[s.m_dwIdx + 10] - 'E') != 0)
                        {
                            s.SkipUnknownElements("LONG-NAME");
                        }
                        s.m_dwIdx += 11U;
                        if (((ushort*) s.m_aw)[s.m_dwIdx] == '>')
                        {
                            s.m_dwIdx++;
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
                // An absent optional child leaves its field null and the index unmoved, so the
                // next child is tested at the same position.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "DESC";
                s.Ensure(6);
                // Matches '<' followed by "DE" and "SC" as two pairs; bIsEndOfName(5) rejects
                // longer names that begin with DESC.
                if (((ushort*) s.m_aw)[s.m_dwIdx] == '<' && ((ushort*) s.m_aw)[s.m_dwIdx + 1] == 'D' && (*(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 1) - ('D' | 'E' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 3) - ('S' | 'C' << 16)) == 0u && s.bIsEndOfName(5))
                {
                    s.m_dwIdx += 5U;
                    bool bScanEndTag4;
                    base_type.m_DESC = DESC.FromXml(s, out bScanEndTag4);
                    if (bScanEndTag4)
                    {
                        s.Ensure(7);
                        if ((*(uint*) ((ushort*) s.m_aw + s.m_dwIdx) - ('<' | '/' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 2) - ('D' | 'E' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 4) - ('S' | 'C' << 16)) != 0u)
                        {
                            s.SkipUnknownElements("DESC");
                        }
                        s.m_dwIdx += 6U;
                        if (((ushort*) s.m_aw)[s.m_dwIdx] == '>')
                        {
                            s.m_dwIdx++;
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
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ASAM-ADMIN-DATA";
                s.Ensure(17);
                // ASAM-ADMIN-DATA has fifteen characters: seven pairs from offset 1 and a single
                // 'A' at offset 15, with the end of the name at 16.
                if (((ushort*) s.m_aw)[s.m_dwIdx] == '<' && ((ushort*) s.m_aw)[s.m_dwIdx + 1] == 'A' && (*(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 1) - ('A' | 'S' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 3) - ('A' | 'M' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 5) - ('-' | 'A' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 7) - ('D' | 'M' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 9) - ('I' | 'N' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 11) - ('-' | 'D' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 13) - ('A' | 'T' << 16) | ((ushort*) s.m_aw)[s.m_dwIdx + 15] - 'A') == 0 && s.bIsEndOfName(16))
                {
                    s.m_dwIdx += 16U;
                    bool bScanEndTag5;
                    base_type.m_ASAM_ADMIN_DATA = MELRELOR.ASAM_ADMIN_DATA.FromXml(s, out bScanEndTag5);
                    if (bScanEndTag5)
                    {
                        s.Ensure(18);
                        if ((*(uint*) ((ushort*) s.m_aw + s.m_dwIdx) - ('<' | '/' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 2) - ('A' | 'S' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 4) - ('A' | 'M' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 6) - ('-' | 'A' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 8) - ('D' | 'M' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 10) - ('I' | 'N' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 12) - ('-' | 'D' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 14) - ('A' | 'T' << 16) | ((ushort*) s.m_aw)[s.m_dwIdx + 16] - 'A') != 0)
                        {
                            s.SkipUnknownElements("ASAM-ADMIN-DATA");
                        }
                        s.m_dwIdx += 17U;
                        if (((ushort*) s.m_aw)[s.m_dwIdx] == '>')
                        {
                            s.m_dwIdx++;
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
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "CATEGORY";
                s.Ensure(10);
                if (((ushort*) s.m_aw)[s.m_dwIdx] == '<' && ((ushort*) s.m_aw)[s.m_dwIdx + 1] == 'C' && (*(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 1) - ('C' | 'A' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 3) - ('T' | 'E' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 5) - ('G' | 'O' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 7) - ('R' | 'Y' << 16)) == 0u && s.bIsEndOfName(9))
                {
                    s.m_dwIdx += 9U;
                    // Attributes on CATEGORY are skipped, and GetString reads its text directly,
                    // with no nested FromXml call and no end-tag flag.
                    s.SkipAttributes();
                    base_type.m_CATEGORY = s.GetString();
                    s.Ensure(11);
                    // Compares "</CATEGORY" (10 characters), which the 10-character advance below
                    // then steps over.
                    if ((*(uint*) ((ushort*) s.m_aw + s.m_dwIdx) - ('<' | '/' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 2) - ('C' | 'A' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 4) - ('T' | 'E' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 6) - ('G' | 'O' << 16) | *(uint*) ((ushort*) s.m_aw + s.m_dwIdx + 8) - ('R' | 'Y' << 16)) != 0u)
                    {
                        s.SkipUnknownElements("CATEGORY");
                    }
                    s.m_dwIdx += 10U;
                    if (((ushort*) s.m_aw)[s.m_dwIdx] == '>')
                    {
                        s.m_dwIdx++;
                    }
                    else
                    {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                else
                {
                    throw new XmlScanException(Error.ElementNotOptional, "CATEGORY");
                }
                s.m_nTOS--;
                // The choice is read only inside the content branch, after CATEGORY, matching the
                // position where ToXml writes it.
                FromXml_Choice_Manual(s, base_type);
            }
            return base_type;
        }
        public object Choice
        {
            get => m_Choice;
            set => m_Choice = value;
        }
        private void ToXml_Choice_Manual(XmlStreamWriter sbXml)
        {
            // Each cast yields null for the other type, so the conditional calls write only the
            // alternative that is actually stored.
            ASAM_MCD_BASE_TYPE_DEF m_Choice1 = m_Choice as ASAM_MCD_BASE_TYPE_DEF;
            m_Choice1?.ToXml(sbXml);
            ASAM_MCD_BASE_TYPE_REF m_Choice2 = m_Choice as ASAM_MCD_BASE_TYPE_REF;

            m_Choice2?.ToXml(sbXml, "ASAM-MCD-BASE-TYPE-REF");
        }
        private static unsafe void FromXml_Choice_Manual(XmlScanner s, ASAM_MCD_BASE_TYPE p)
        {
            // The DEF alternative is tried first, and its result is stored before the REF tag is
            // checked.
            p.m_Choice = ASAM_MCD_BASE_TYPE_DEF.FromXml(s);
            string tag1 = "ASAM-MCD-BASE-TYPE-REF";
            s.PushTag(tag1);
            // Reserves '<', the 22 characters of the REF name and one more for the end-of-name
            // check.
            s.Ensure(tag1.Length + 2);
            if (((ushort*) s.m_aw)[s.m_dwIdx] == '<' && ((ushort*) s.m_aw)[s.m_dwIdx + 1] == 'A' && s._bIsTag(tag1, s.m_dwIdx + 1U))
            {
                // Steps over '<' and the name, 23 characters.
                s.m_dwIdx += (uint)(tag1.Length + 1);
                // When the DEF read stored a non-null value, a following REF element throws, so at
                // most one alternative is accepted.
                if (p.m_Choice != null)
                    throw new XmlScanException(Error.ChoiceMemberAlreadyAssigned, tag1);
                bool bScanEndTag;
                p.m_Choice = ASAM_MCD_BASE_TYPE_REF.FromXml(s, out bScanEndTag);
                // The end tag is read only when the REF element had content; a self-closing REF
                // has no end tag to consume.
                if (bScanEndTag)
                    s._CloseTag(tag1);
            }
            // Pairs with PushTag above on every path that does not throw.
            s.PopTag();
        }
    }
}
