/*
 * Writes one structure member as XML and reads it back: a required ID attribute, then child
 * elements in a fixed order of SHORT-NAME, any LONG-NAME and DESC, optional ASAM-SDGS and
 * CONF-UNIT, a required choice between a DATATYPE_REF value and a DDX_REF_T under a TYPE tag, any
 * ARRAYSIZE and an optional REP-MODEL. ToXml emits the children in exactly that order, and FromXml
 * expects that same order while matching characters in the scanner buffer at m_dwIdx, so the two
 * must change together. The choice lives in the untyped m_Choice field and passes through the two
 * _Choice_Manual helpers. While reading each child, FromXml pushes its name onto the scanner's tag
 * stack and pops it afterwards.
 */
using System.Collections.Generic;
using XmlHelper;

namespace MELRELOR
{
    /// <summary>
    /// Contained in structures
    /// </summary>
    public class SW_COMPLEX_TYPE_MEMBER_T : SW_ENTITY_T
    {        
        /// <summary>
        /// Stays null until FromXml meets a first ARRAYSIZE element, so null means none were read;
        /// null entries in the list are skipped by ToXml.
        /// </summary>
        protected List<V_VF_T> m_ARRAYSIZE;        
        public List<V_VF_T> ARRAYSIZE
        {
            get { return m_ARRAYSIZE; }
            set { m_ARRAYSIZE = value; }
        }
        /// <summary>
        /// May hold DDX_REF_T or any of the derived types that FromXml picks from the element's
        /// declared XML type.
        /// </summary>
        protected DDX_REF_T m_REP_MODEL;
        public DDX_REF_T REP_MODEL
        {
            get { return m_REP_MODEL; }
            set { m_REP_MODEL = value; }
        }
        /// <summary>
        /// Output follows the same child order that FromXml requires; an element written out of
        /// order would fail or be skipped on reading back.
        /// </summary>
        internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
        {
            // The sum is 47 characters reserved for the fixed parts of the opening tag, on top of
            // the tag name and the ID.
            const int dwTagLen = 5 + 6 + 24 + 12; // <></TagName>\r\n ID=""  <WIDTH CMD="read"/>

            // Example: a six-character tag and a ten-character ID give 47 + 6 + 80 = 133 reserved
            // before the InternalAppend calls, which depend on that reservation.
            int nLen = dwTagLen + sTag.Length;
            // Reserves eight buffer units per ID character for the encoded attribute value; a null
            // ID adds nothing.
            nLen += m_ID != null ? m_ID.Length * 2 * 4 : 0;  // m_ID                
            sbXml.Ensure((uint)nLen);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // The type attribute is written only when the caller names some other type in sType,
            // so a plain member tag carries no xsi:type.
            if (sType != "SW_COMPLEX-TYPE-MEMBER_T")
            {
                // Sorting of parameters. Scheme validation requires this type to be first.
                sbXml.InternalAppend(" xsi:type=\"SW_COMPLEX-TYPE-MEMBER_T\"");
            }

            // EncodeAppend writes the ID value into the quoted attribute; FromXml throws if this
            // attribute is absent.
            sbXml.InternalAppend(" ID=\"");
            sbXml.EncodeAppend(m_ID);
            sbXml.InternalAppend('"');
            
            // The opening tag is closed here and ends its line; children begin on the next line.
            sbXml.InternalAppend('>', '\r', '\n');

            // SHORT-NAME is required by FromXml, so a member written without one cannot be read
            // back.
            if (m_SHORT_NAME != null) { m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME"); }

            // Every non-null LONG-NAME is written as its own element, in list order; the DESC loop
            // below works the same way.
            if (m_LONG_NAME != null)
            {
                foreach (var p in m_LONG_NAME)
                {
                    if (p != null)
                    { 
                        p.ToXml(sbXml, "LONG-NAME");
                    }
                }
            }

            if (m_DESC != null)
            {
                foreach (var p in m_DESC)
                {
                    if (p != null)
                    { 
                        p.ToXml(sbXml, "DESC");
                    }
                }
            }

            if (m_ASAM_SDGS != null) { m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS"); }

            // CONF-UNIT is written as encoded text between its tags; FromXml reads it back with
            // GetString.
            if (m_CONF_UNIT != null) { sbXml.Append("<CONF-UNIT>"); sbXml.EncodeAppend(m_CONF_UNIT); sbXml.Append("</CONF-UNIT>\r\n"); }            
            
            // The choice goes between CONF-UNIT and ARRAYSIZE, which is the point where FromXml
            // calls FromXml_Choice_Manual.
            ToXml_Choice_Manual(sbXml);

            // One ARRAYSIZE element per non-null entry; an empty list writes nothing.
            if (m_ARRAYSIZE != null)
            {
                foreach (var p in m_ARRAYSIZE)
                {
                    if (p != null)
                    { 
                        p.ToXml(sbXml, "ARRAYSIZE");
                    }
                }
            }

            // REP-MODEL is passed DDX_REF_T as its type name whatever its runtime type is.
            if (m_REP_MODEL != null) { m_REP_MODEL.ToXml(sbXml, "REP-MODEL", "DDX_REF_T"); }

            // Five covers the two characters before the tag name, the closing angle bracket and
            // the line break, so a six-character tag reserves 11.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        /// <summary>
        /// The scanner must sit just after the element name; parsing starts at the attributes.
        /// bScanEndTag is true when the element has content and an end tag that the caller must
        /// still consume, and false when it ends as an empty tag, in which case only the ID is set.
        /// </summary>
        internal static unsafe new SW_COMPLEX_TYPE_MEMBER_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            // SCHEMA:
            // SW_COMPLEX-TYPE-MEMBER_T.TypeDef
            //     COMPLEX-TYPE-MEMBER.TypeDef
            //         ENTITY.TypeDef

            // Inherited from SW_COMPLEX-TYPE-MEMBER_T.TypeDef
            //     ARRAYSIZE*
            //     REP-MODEL?
            // Inherited from COMPLEX-TYPE-MEMBER_T.TypeDef
            //     COMPLEX-TYPE-MEMBER choice
            // Inherited from ENTITY.TypeDef
            //     SHORT-NAME
            //     LONG-NAME*
            //     DESC*
            //     ASAM-SDGS?
            //     CONF-UNIT?
            SW_COMPLEX_TYPE_MEMBER_T p = new SW_COMPLEX_TYPE_MEMBER_T();
            // Tracks whether ID has been seen, so that a second ID throws and a missing one throws
            // after the attribute loop.
            bool bID = false;
            // Runs once per attribute; it ends only on the tag's closing '>' or '/>', with other
            // attributes skipped.
            while (true)
            {
                s.SkipWhitespace();
                s.Ensure(3);
                s.m_sCurAttr = "ID";
                // The three characters tested begin the ID attribute, as m_sCurAttr and the
                // advance of 3 before GetAttrString show; Ensure(3) makes them available first.
                if ((s.m_aw[s.m_dwIdx] == 0x00000049) 
                        && (s.m_aw[s.m_dwIdx + 1] == 0x0044)
                        && (s.m_aw[s.m_dwIdx + 2] == 0x003D)) 
                {
                    s.m_dwIdx += 3; 
                    if (bID) throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
                    p.m_ID = s.GetAttrString();
                    bID = true;
                }
                else if ((s.m_aw[s.m_dwIdx] == 0x0000003E)  // >
                        || ((s.m_aw[s.m_dwIdx] == '/') && (s.m_aw[s.m_dwIdx + 1] == '>'))) break;
                else
                {
                    // Attributes other than ID are skipped without being stored.
                    s.SkipAttribute();
                }
            }
            // Clears the current attribute name now that attribute parsing is over.
            s.m_sCurAttr = null;
            // ID is mandatory; an element without it is rejected before any child is read.
            if (!bID) throw new XmlScanException(Error.MissingAttributeInClass, "SW_COMPLEX-TYPE-MEMBER_T");            

            // '>' means content follows; otherwise the loop stopped at '/>' and bCloseTag decides
            // the result.
            bScanEndTag = true;
            if (s.m_aw[s.m_dwIdx] == 0x3E) s.m_dwIdx += 1;  // >
            else
            {
                bScanEndTag = s.bCloseTag();
            }

            s.SkipWhitespace();

            // Children are read only when the element has content; for an empty element m_Choice
            // stays null and no choice error is raised.
            if (bScanEndTag)
            {
                // Each child block pushes its name here and pops it after, so m_nTOS returns to
                // its starting value between blocks.
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
                // Twelve characters cover the eleven compared below plus the one at offset 11 that
                // bIsEndOfName is passed.
                s.Ensure(6 * 2);
                // The offset 11 given to bIsEndOfName is the length of the matched opening, one
                // '<' plus the ten characters of SHORT-NAME; the offsets in the later blocks
                // follow the same rule.
                if (
                     (s.m_aw[s.m_dwIdx + 0] == 0x003C)
                        && (s.m_aw[s.m_dwIdx + 1] == 'S')
                        && (s.m_aw[s.m_dwIdx + 2] == 'H')
                        && (s.m_aw[s.m_dwIdx + 3] == 'O')
                        && (s.m_aw[s.m_dwIdx + 4] == 'R')
                        && (s.m_aw[s.m_dwIdx + 5] == 'T')
                        && (s.m_aw[s.m_dwIdx + 6] == '-')
                        && (s.m_aw[s.m_dwIdx + 7] == 'N')
                        && (s.m_aw[s.m_dwIdx + 8] == 'A')
                        && (s.m_aw[s.m_dwIdx + 9] == 'M')
                        && (s.m_aw[s.m_dwIdx + 10] == 'E')
                    && s.bIsEndOfName(6 + 5)
                    )
                {
                    // Moves past the opening '<' and the name, leaving the scanner at the child's
                    // attributes for SHORT_NAME.FromXml.
                    s.m_dwIdx += (6 + 5);
                    bool bSCE;
                    // bSCE tells this method whether it must consume the child's end tag itself.
                    p.m_SHORT_NAME = SHORT_NAME.FromXml(s, out bSCE);
                    if (bSCE)
                    {
                        // Thirteen characters cover the twelve of the end tag compared below plus
                        // the '>' tested after the advance.
                        s.Ensure(13);
                        if (
                            s.m_aw[s.m_dwIdx + 0] != 0x003C || s.m_aw[s.m_dwIdx + 1] != 0x002F || s.m_aw[s.m_dwIdx + 2] != 0x0053
                            || s.m_aw[s.m_dwIdx + 3] != 0x0048 || s.m_aw[s.m_dwIdx + 4] != 0x004F || s.m_aw[s.m_dwIdx + 5] != 0x0052
                            || s.m_aw[s.m_dwIdx + 6] != 0x0054 || s.m_aw[s.m_dwIdx + 7] != 0x002D || s.m_aw[s.m_dwIdx + 8] != 0x004E
                            || s.m_aw[s.m_dwIdx + 9] != 0x0041 || s.m_aw[s.m_dwIdx + 10] != 0x004D || s.m_aw[s.m_dwIdx + 11] != 0x0045)
                            s.SkipUnknownElements("SHORT-NAME");
                        // Twelve is the two end-tag characters before the name plus its ten
                        // characters, leaving the index on the closing '>'.
                        s.m_dwIdx += 6 + 5 + 1;


                        // A '>' right there is consumed directly; otherwise CloseTag handles the
                        // rest of the end tag.
                        if (s.m_aw[s.m_dwIdx] == 0x3E) s.m_dwIdx += 1;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();
                }
                else throw new XmlScanException(Error.ElementNotOptional, "SHORT-NAME");
                // Pops SHORT-NAME; the push that follows starts the next block.
                s.m_nTOS--;
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
                // Zero or more LONG-NAME elements are read; the loop stops at the first child that
                // is not LONG-NAME.
                while (true)
                {
                    // Eleven covers '<', the nine-character name and the offset 10 given to
                    // bIsEndOfName.
                    s.Ensure(11);
                    if (
                         (s.m_aw[s.m_dwIdx + 0] == 0x003C)
                            && (s.m_aw[s.m_dwIdx + 1] == 'L')
                            && (s.m_aw[s.m_dwIdx + 2] == 'O')
                            && (s.m_aw[s.m_dwIdx + 3] == 'N')
                            && (s.m_aw[s.m_dwIdx + 4] == 'G')
                            && (s.m_aw[s.m_dwIdx + 5] == '-')
                            && (s.m_aw[s.m_dwIdx + 6] == 'N')
                            && (s.m_aw[s.m_dwIdx + 7] == 'A')
                            && (s.m_aw[s.m_dwIdx + 8] == 'M')
                            && (s.m_aw[s.m_dwIdx + 9] == 'E')
                        && s.bIsEndOfName(9 + 1)
                        )
                    {
                        // Ten is '<' plus the nine characters of LONG-NAME.
                        s.m_dwIdx += (9 + 1);
                        // The list is created only on the first match, so no LONG-NAME leaves the
                        // field null.
                        if (p.m_LONG_NAME == null) p.m_LONG_NAME = new List<LONG_NAME>();
                        bool bSCE;
                        p.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bSCE));
                        if (bSCE)
                        {
                            // Twelve covers the eleven end-tag characters compared and the '>'
                            // tested after the advance by 11.
                            s.Ensure(12);
                            if (
                                s.m_aw[s.m_dwIdx + 0] != 0x003C || s.m_aw[s.m_dwIdx + 1] != 0x002F || s.m_aw[s.m_dwIdx + 2] != 0x004C
                                || s.m_aw[s.m_dwIdx + 3] != 0x004F || s.m_aw[s.m_dwIdx + 4] != 0x004E || s.m_aw[s.m_dwIdx + 5] != 0x0047
                                || s.m_aw[s.m_dwIdx + 6] != 0x002D || s.m_aw[s.m_dwIdx + 7] != 0x004E || s.m_aw[s.m_dwIdx + 8] != 0x0041
                                || s.m_aw[s.m_dwIdx + 9] != 0x004D || s.m_aw[s.m_dwIdx + 10] != 0x0045)
                                s.SkipUnknownElements("LONG-NAME");
                            // Eleven is the two end-tag characters before the name plus its nine
                            // characters.
                            s.m_dwIdx += 9 + 1 + 1;

                            if (s.m_aw[s.m_dwIdx] == 0x3E) s.m_dwIdx += 1;
                            else s.CloseTag();
                            s.SkipWhitespace();
                        }
                        else s.SkipWhitespace();
                    }
                    else break;
                }
                // Once the run of elements has ended, the list's spare capacity is released.
                if (p.m_LONG_NAME != null) p.m_LONG_NAME.TrimExcess();
                
                s.m_nTOS--;
                // Same repeated-element pattern as LONG-NAME, with the four-character name DESC.
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "DESC";
                while (true)
                {
                    // Six covers '<', the four name characters and the offset 5 given to
                    // bIsEndOfName.
                    s.Ensure(6);
                    if ((s.m_aw[s.m_dwIdx + 0] == 0x003C)
                            && (s.m_aw[s.m_dwIdx + 1] == 'D')
                            && (s.m_aw[s.m_dwIdx + 2] == 'E')
                            && (s.m_aw[s.m_dwIdx + 3] == 'S')
                            && (s.m_aw[s.m_dwIdx + 4] == 'C')
                        && s.bIsEndOfName(4 + 1)
                        )
                    {
                        // Five is '<' plus the four characters of DESC.
                        s.m_dwIdx += (4 + 1);
                        if (p.m_DESC == null) p.m_DESC = new List<DESC>();
                        bool bSCE;
                        p.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bSCE));
                        if (bSCE)
                        {

                            // Seven covers the six end-tag characters compared and the '>' tested
                            // after the advance by 6.
                            s.Ensure(7);
                            if (s.m_aw[s.m_dwIdx + 0] != 0x003C || s.m_aw[s.m_dwIdx + 1] != 0x002F || s.m_aw[s.m_dwIdx + 2] != 0x0044
                                 || s.m_aw[s.m_dwIdx + 3] != 0x0045 || s.m_aw[s.m_dwIdx + 4] != 0x0053 || s.m_aw[s.m_dwIdx + 5] != 0x0043)
                                s.SkipUnknownElements("DESC");
                            // Six is the two end-tag characters before the name plus its four
                            // characters.
                            s.m_dwIdx += 4 + 1 + 1;

                            if (s.m_aw[s.m_dwIdx] == 0x3E) s.m_dwIdx += 1;
                            else s.CloseTag();
                            s.SkipWhitespace();
                        }
                        else s.SkipWhitespace();
                    }
                    else break;
                }
                // The list is trimmed only when at least one DESC was read.
                if (p.m_DESC != null) p.m_DESC.TrimExcess();
                
                s.m_nTOS--;
                // ASAM-SDGS is optional: when it does not match, the index is left unchanged and
                // parsing moves on to CONF-UNIT.
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
                s.Ensure(11);
                if (
                     (s.m_aw[s.m_dwIdx + 0] == 0x003C)
                        && (s.m_aw[s.m_dwIdx + 1] == 'A')
                        && (s.m_aw[s.m_dwIdx + 2] == 'S')
                        && (s.m_aw[s.m_dwIdx + 3] == 'A')
                        && (s.m_aw[s.m_dwIdx + 4] == 'M')
                        && (s.m_aw[s.m_dwIdx + 5] == '-')
                        && (s.m_aw[s.m_dwIdx + 6] == 'S')
                        && (s.m_aw[s.m_dwIdx + 7] == 'D')
                        && (s.m_aw[s.m_dwIdx + 8] == 'G')
                        && (s.m_aw[s.m_dwIdx + 9] == 'S')
                    && s.bIsEndOfName(9 + 1)
                    )
                {
                    // Ten is '<' plus the nine characters of ASAM-SDGS.
                    s.m_dwIdx += (9 + 1);
                    bool bSCE;
                    p.m_ASAM_SDGS = ASAM_SDGS.FromXml(s, out bSCE);
                    if (bSCE)
                    {
                        s.Ensure(12);
                        if (
                            s.m_aw[s.m_dwIdx + 0] != 0x003C || s.m_aw[s.m_dwIdx + 1] != 0x002F || s.m_aw[s.m_dwIdx + 2] != 0x0041
                            || s.m_aw[s.m_dwIdx + 3] != 0x0053 || s.m_aw[s.m_dwIdx + 4] != 0x0041 || s.m_aw[s.m_dwIdx + 5] != 0x004D
                            || s.m_aw[s.m_dwIdx + 6] != 0x002D || s.m_aw[s.m_dwIdx + 7] != 0x0053 || s.m_aw[s.m_dwIdx + 8] != 0x0044
                            || s.m_aw[s.m_dwIdx + 9] != 0x0047 || s.m_aw[s.m_dwIdx + 10] != 0x0053)
                            s.SkipUnknownElements("ASAM-SDGS");
                        s.m_dwIdx += 9 + 1 + 1;

                        if (s.m_aw[s.m_dwIdx] == 0x3E) s.m_dwIdx += 1;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();
                }

                // Pops ASAM-SDGS whether or not it matched, keeping pushes and pops paired.
                s.m_nTOS--;
                // CONF-UNIT is optional and holds text rather than a nested object.
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "CONF-UNIT";
                s.Ensure(11);
                if (
                         (s.m_aw[s.m_dwIdx + 0] == 0x003C)
                            && (s.m_aw[s.m_dwIdx + 1] == 'C')
                            && (s.m_aw[s.m_dwIdx + 2] == 'O')
                            && (s.m_aw[s.m_dwIdx + 3] == 'N')
                            && (s.m_aw[s.m_dwIdx + 4] == 'F')
                            && (s.m_aw[s.m_dwIdx + 5] == '-')
                            && (s.m_aw[s.m_dwIdx + 6] == 'U')
                            && (s.m_aw[s.m_dwIdx + 7] == 'N')
                            && (s.m_aw[s.m_dwIdx + 8] == 'I')
                            && (s.m_aw[s.m_dwIdx + 9] == 'T')
                        && s.bIsEndOfName(9 + 1)
                        )
                {
                    // Ten is '<' plus the nine characters of CONF-UNIT.
                    s.m_dwIdx += (9 + 1);
                    // Any attributes on CONF-UNIT are skipped; only the text is kept.
                    s.SkipAttributes();
                    // GetString reads the element's text; the end tag is consumed here, with no
                    // bSCE flag, since the text element's end tag is always handled at this point.
                    p.m_CONF_UNIT = s.GetString();
                    // Twelve covers the eleven end-tag characters compared and the '>' tested
                    // after the advance by 11.
                    s.Ensure(12);
                    if (
                        s.m_aw[s.m_dwIdx + 0] != 0x003C || s.m_aw[s.m_dwIdx + 1] != 0x002F || s.m_aw[s.m_dwIdx + 2] != 0x0043
                        || s.m_aw[s.m_dwIdx + 3] != 0x004F || s.m_aw[s.m_dwIdx + 4] != 0x004E || s.m_aw[s.m_dwIdx + 5] != 0x0046
                        || s.m_aw[s.m_dwIdx + 6] != 0x002D || s.m_aw[s.m_dwIdx + 7] != 0x0055 || s.m_aw[s.m_dwIdx + 8] != 0x004E
                        || s.m_aw[s.m_dwIdx + 9] != 0x0049 || s.m_aw[s.m_dwIdx + 10] != 0x0054)
                        s.SkipUnknownElements("CONF-UNIT");
                    s.m_dwIdx += 9 + 1 + 1;

                    if (s.m_aw[s.m_dwIdx] == 0x3E) s.m_dwIdx += 1;
                    else s.CloseTag();
                    s.SkipWhitespace();
                }

                // The choice helper runs with no name of its own pushed at this level; it pushes
                // TYPE itself.
                s.m_nTOS--;

                // Must run after the entity fields and before ARRAYSIZE, matching where
                // ToXml_Choice_Manual writes the choice.
                FromXml_Choice_Manual(s, p);

                // Zero or more ARRAYSIZE elements, each parsed by V_VF_T.FromXml.
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "ARRAYSIZE";
                while (true)
                {
                    // Eleven covers '<', the nine-character name and the offset 10 given to
                    // bIsEndOfName.
                    s.Ensure(11);
                    if (
                         (s.m_aw[s.m_dwIdx + 0] == 0x003C)
                            && (s.m_aw[s.m_dwIdx + 1] == 'A')
                            && (s.m_aw[s.m_dwIdx + 2] == 'R')
                            && (s.m_aw[s.m_dwIdx + 3] == 'R')
                            && (s.m_aw[s.m_dwIdx + 4] == 'A')
                            && (s.m_aw[s.m_dwIdx + 5] == 'Y')
                            && (s.m_aw[s.m_dwIdx + 6] == 'S')
                            && (s.m_aw[s.m_dwIdx + 7] == 'I')
                            && (s.m_aw[s.m_dwIdx + 8] == 'Z')
                            && (s.m_aw[s.m_dwIdx + 9] == 'E')
                        && s.bIsEndOfName(9 + 1)
                        )
                    {
                        s.m_dwIdx += (9 + 1);
                        if (p.m_ARRAYSIZE == null) p.m_ARRAYSIZE = new List<V_VF_T>();
                        bool bSCE;
                        p.m_ARRAYSIZE.Add(V_VF_T.FromXml(s, out bSCE));
                        if (bSCE)
                        {
                            s.Ensure(12);
                            if (
                                s.m_aw[s.m_dwIdx + 0] != 0x003C || s.m_aw[s.m_dwIdx + 1] != 0x002F || s.m_aw[s.m_dwIdx + 2] != 0x0041
                                || s.m_aw[s.m_dwIdx + 3] != 0x0052 || s.m_aw[s.m_dwIdx + 4] != 0x0052 || s.m_aw[s.m_dwIdx + 5] != 0x0041
                                || s.m_aw[s.m_dwIdx + 6] != 0x0059 || s.m_aw[s.m_dwIdx + 7] != 0x0053 || s.m_aw[s.m_dwIdx + 8] != 0x0049
                                || s.m_aw[s.m_dwIdx + 9] != 0x005A || s.m_aw[s.m_dwIdx + 10] != 0x0045)
                                s.SkipUnknownElements("ARRAYSIZE");
                            s.m_dwIdx += 9 + 1 + 1;

                            if (s.m_aw[s.m_dwIdx] == 0x3E) s.m_dwIdx += 1;
                            else s.CloseTag();
                            s.SkipWhitespace();
                        }
                        else s.SkipWhitespace();
                    }
                    else break;
                }
                // Trims the ARRAYSIZE list after its run ends, as with LONG-NAME and DESC.
                if (p.m_ARRAYSIZE != null) p.m_ARRAYSIZE.TrimExcess();
                
                s.m_nTOS--;
                // REP-MODEL is optional and the last child; its concrete class is chosen from the
                // element's XML type.
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "REP-MODEL";
                // Eleven covers '<', the nine characters of REP-MODEL and the offset 10 given to
                // bIsEndOfName.
                s.Ensure(11);
                if (
                     (s.m_aw[s.m_dwIdx + 0] == 0x003C)
                        && (s.m_aw[s.m_dwIdx + 1] == 'R')
                        && (s.m_aw[s.m_dwIdx + 2] == 'E')
                        && (s.m_aw[s.m_dwIdx + 3] == 'P')
                        && (s.m_aw[s.m_dwIdx + 4] == '-')
                        && (s.m_aw[s.m_dwIdx + 5] == 'M')
                        && (s.m_aw[s.m_dwIdx + 6] == 'O')
                        && (s.m_aw[s.m_dwIdx + 7] == 'D')
                        && (s.m_aw[s.m_dwIdx + 8] == 'E')
                        && (s.m_aw[s.m_dwIdx + 9] == 'L')
                    && s.bIsEndOfName(9 + 1)
                    )
                    // REP-MODEL
                {
                    s.m_dwIdx += (9 + 1);
                    // Starts true so that when no case below matches, m_REP_MODEL stays null and
                    // the end-tag check still runs.
                    bool bSCE = true;
                    // GetXmlType returns the type name used to pick the parser, with DDX_REF_T
                    // passed as the default and aTypesDDX_REF_T as the list of allowed types.
                    switch (s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T))
                    {
                        // Each case calls the FromXml of the named class and stores the result in
                        // m_REP_MODEL.
                        case "DDX_REF_T":
                            p.m_REP_MODEL = DDX_REF_T.FromXml(s, out bSCE);
                            break;
                        case "MO_CT_T":
                            p.m_REP_MODEL = MO_CT_T.FromXml(s, out bSCE);
                            break;
                        case "MO_STRUCT-INSTANCE-MEMBER-DATA_T":
                            p.m_REP_MODEL = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bSCE);
                            break;
                        case "MO_ACTION-MEMBER-T":
                            p.m_REP_MODEL = MO_ACTION_MEMBER_T.FromXml(s, out bSCE);
                            break;
                        case "MO_CNT-ELEM-REF_T":
                            p.m_REP_MODEL = MO_CNT_ELEM_REF_T.FromXml(s, out bSCE);
                            break;
                        case "MO_CIP-CONFIGURATION_T":
                            p.m_REP_MODEL = MO_CIP_CONFIGURATION_T.FromXml(s, out bSCE);
                            break;
                        case "MO_CONFIGURATION-BASE-VALUE_T":
                            p.m_REP_MODEL = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSCE);
                            break;
                        case "MO_DATA-VARIANT-CONFIG_T":
                            p.m_REP_MODEL = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSCE);
                            break;
                        case "MO_DATA-VARIANT_T":
                            p.m_REP_MODEL = MO_DATA_VARIANT_T.FromXml(s, out bSCE);
                            break;
                        case "MO_CRITERION-VALUE_T":
                            p.m_REP_MODEL = MO_CRITERION_VALUE_T.FromXml(s, out bSCE);
                            break;
                        case "MO_ENUM-TYPE-REF_T":
                            p.m_REP_MODEL = MO_ENUM_TYPE_REF_T.FromXml(s, out bSCE);
                            break;
                        case "CONNECTION-POINT-REF_T":
                            p.m_REP_MODEL = CONNECTION_POINT_REF_T.FromXml(s, out bSCE);
                            break;
                        case "RASTER-SETUP_T":
                            p.m_REP_MODEL = RASTER_SETUP_T.FromXml(s, out bSCE);
                            break;
                    }
                    // The end tag is checked only when the chosen parser left one to consume.
                    if (bSCE)
                    {
                        // Twelve covers the eleven end-tag characters compared and the '>' tested
                        // after the advance.
                        s.Ensure(12);
                        if (
                            s.m_aw[s.m_dwIdx + 0] != 0x003C || s.m_aw[s.m_dwIdx + 1] != 0x002F || s.m_aw[s.m_dwIdx + 2] != 0x0052
                            || s.m_aw[s.m_dwIdx + 3] != 0x0045 || s.m_aw[s.m_dwIdx + 4] != 0x0050 || s.m_aw[s.m_dwIdx + 5] != 0x002D
                            || s.m_aw[s.m_dwIdx + 6] != 0x004D || s.m_aw[s.m_dwIdx + 7] != 0x004F || s.m_aw[s.m_dwIdx + 8] != 0x0044
                            || s.m_aw[s.m_dwIdx + 9] != 0x0045 || s.m_aw[s.m_dwIdx + 10] != 0x004C)
                        // REP-MODEL
                            s.SkipUnknownElements("REP-MODEL");
                        // Eleven is the two end-tag characters before the name plus its nine
                        // characters.
                        s.m_dwIdx += 9 + 1 + 1;

                        if (s.m_aw[s.m_dwIdx] == 0x3E) s.m_dwIdx += 1;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();
                }

                // Pops REP-MODEL, so the tag stack is back to its depth on entry.
                s.m_nTOS--;                
            }
            // Returned with the scanner after the last recognised child; the caller deals with the
            // member's own end tag when bScanEndTag is true.
            return p;
        }

        /// <summary>
        /// After a successful parse this holds either a DATATYPE_REF or a DDX_REF_T;
        /// ToXml_Choice_Manual writes only those two types.
        /// </summary>
        protected object m_Choice;
        public object Choice
        {
            get { return m_Choice; }
            set { m_Choice = value; }
        }
        /// <summary>
        /// Writes whichever alternative m_Choice holds; a null or other-typed value writes nothing,
        /// and FromXml would then reject the output because the choice is required.
        /// </summary>
        void ToXml_Choice_Manual(XmlHelper.XmlStreamWriter sbXml)
        {
            // A DATATYPE_REF is written by its own ToXml with no tag passed from here.
            DATATYPE_REF xmlY = m_Choice as DATATYPE_REF;
            if (xmlY != null) { xmlY.ToXml(sbXml); }

            // A DDX_REF_T is written under the TYPE tag, the tag FromXml_Choice_Manual looks for.
            DDX_REF_T xmlX = m_Choice as DDX_REF_T;
            if (xmlX != null) { xmlX.ToXml(sbXml, "TYPE", "DDX_REF_T"); }
        }

        /// <summary>
        /// Tries the DATATYPE_REF alternative first and then a TYPE element; exactly one of the two
        /// must be present, or it throws.
        /// </summary>
        static unsafe void FromXml_Choice_Manual(XmlHelper.XmlScanner s, SW_COMPLEX_TYPE_MEMBER_T p)
        {
            // Its result is what later decides whether a TYPE element is a duplicate choice or the
            // only one.
            p.m_Choice = DATATYPE_REF.FromXml(s);
            // TYPE is pushed onto the tag stack while this alternative is tested and is always
            // popped below.
            const string sTAG = "TYPE";
            s.PushTag(sTAG);
            // Six characters cover '<' and the four of TYPE plus one more, for the test below.
            s.Ensure(sTAG.Length + 2);
            // The first two characters are tested directly before _bIsTag checks the full name
            // starting at offset 1.
            if ((s.m_aw[s.m_dwIdx] == 0x3c) && (s.m_aw[s.m_dwIdx + 1] == 0x0054) && s._bIsTag(sTAG, s.m_dwIdx + 1))
            {
                // Five is '<' plus the four characters of TYPE.
                s.m_dwIdx += (uint)(sTAG.Length + 1);
                // When DATATYPE_REF already gave a value, a TYPE element as well is an error, so
                // at most one alternative is kept.
                if (p.m_Choice != null) throw new XmlScanException(Error.ChoiceMemberAlreadyAssigned, sTAG);
                bool bScanEndTag;
                p.m_Choice = DDX_REF_T.FromXml(s, out bScanEndTag);
                // Consumes the TYPE end tag only when DDX_REF_T.FromXml reports that one is
                // pending.
                if (bScanEndTag) s._CloseTag(sTAG);
            }
            // The pop pairs with the push above, whether or not TYPE matched.
            s.PopTag();
            // With neither alternative present the member is rejected, since the choice is not
            // optional.
            if (p.m_Choice == null) throw new XmlScanException(Error.ChoiceNotOptionalInClass, "SW_COMPLEX-TYPE-MEMBER_T");
        }
    }
}
