/*
 * Writes and reads one enumerator element of an XML model. ToXml appends the element, with its ID
 * attribute, the inherited child elements and an optional integer VALUE, to an XmlStreamWriter.
 * FromXml rebuilds an SW_ENUMERATOR_T from an XmlScanner by reading its raw character buffer
 * through unsafe pointer reads, matching each expected child tag once in a fixed order and moving
 * the scanner index past what it consumes. Both methods handle the children in the same sequence,
 * so a child placed out of that order is not picked up when the element is read back. Reference
 * children are written with DDX_REF_T as their declared type and are read back by dispatching on
 * the type name the scanner reports.
 */
using System;
using System.Collections.Generic;
using System.Text;
using XmlHelper;

namespace MELRELOR
{
    /// <summary>
    /// SW_ENUMERATOR_T object contains SHORT-NAME, LONG-NAME elements.
    /// </summary>
    public class SW_ENUMERATOR_T : SW_BASE_T
    {
        /// <summary>
        /// VALUE.
        /// </summary>
        protected int m_VALUE;

        /// <summary>
        /// VALUE present?
        /// </summary>
        protected bool m_VALUESpecified;

        /// <summary>
        /// VALUE: Specifies a constant value of an enumerator with respect to its underlying enumeration.
        /// </summary>
        public int VALUE { get { return m_VALUE; } set { m_VALUE = value; m_VALUESpecified = true; } }

        /// <summary>
        /// VALUE present?: Specifies a constant value of an enumerator with respect to its underlying enumeration.
        /// </summary>
        public bool VALUESpecified { get { return m_VALUESpecified; } set { m_VALUESpecified = value; } }

        #region Functions related to XML

        /// <summary>
        /// Internal function: Returns an object in the form of its XML representation.
        /// </summary>
        /// <param name="sbXml">
        /// Stream to write the XML to.
        /// </param>
        /// <param name="sTag">
        /// Tag the object to encode into the XML.
        /// </param>
        /// <param name="sType">
        /// Type of the object of base class.
        /// </param>
        internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
        {
            // Sizes the opening tag so one reservation covers every InternalAppend up to the '>'.
            // The fixed terms cover the punctuation and the ID= prefix, 15 + 12 matches the 27
            // characters of the xsi:type text, and each ID character is budgeted at eight output
            // characters. Example: a 10-character tag and a 4-character ID give 5 + 10 + 6 + 32 +
            // 15 + 12 = 80.
            int dwCapacity =
                5 + sTag.Length +
                6 + (m_ID != null ? m_ID.Length * 8 : 0) +
                15 + 12;
            // If text is added to the opening tag, dwCapacity must grow with it, because the
            // InternalAppend calls that follow are covered only by this one Ensure.
            sbXml.Ensure((uint)dwCapacity);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // The xsi:type attribute is added only when the caller's declared type differs from
            // this class, as when the object fills a slot declared as its base type. Written under
            // its own type name, the tag carries no xsi:type.
            if (sType != "SW_ENUMERATOR_T")
                sbXml.InternalAppend(" xsi:type=\"SW_ENUMERATOR_T\"");
            sbXml.InternalAppend(" ID=\"");
            // The ID goes through EncodeAppend, unlike the fixed markup around it, which is
            // appended as is.
            sbXml.EncodeAppend(m_ID);
            sbXml.InternalAppend('\"');
            // The opening tag always ends in '>' plus CR LF, even when no child follows, so this
            // method never writes a self-closing element.
            sbXml.InternalAppend('>', '\r', '\n');

            // Children are written in exactly the order FromXml checks for them. A null single
            // child is left out.
            if (m_SHORT_NAME != null)
                m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
            // A null list and a null entry inside a list are both skipped, so an absent or empty
            // list writes nothing and gives no error.
            if (m_LONG_NAME != null)
                for (int i = 0; i < m_LONG_NAME.Count; i++)
                    if (m_LONG_NAME[i] != null)
                        m_LONG_NAME[i].ToXml(sbXml, "LONG-NAME");
            if (m_DESC != null)
                for (int i = 0; i < m_DESC.Count; i++)
                    if (m_DESC[i] != null)
                        m_DESC[i].ToXml(sbXml, "DESC");
            // ASAM-SDGS is a single optional child and delegates to its own ToXml with the tag
            // name passed in.
            if (m_ASAM_SDGS != null)
                m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
            // Plain string children are written inline, not through a child ToXml: the text is
            // escaped by EncodeAppend, and the tags are literal.
            if (m_CONF_UNIT != null)
            {
                sbXml.Append("<CONF-UNIT>");
                sbXml.EncodeAppend(m_CONF_UNIT);
                sbXml.Append("</CONF-UNIT>\r\n");
            }
            // DECL-FILE follows the same inline string pattern as CONF-UNIT and is omitted when
            // null.
            if (m_DECL_FILE != null)
            {
                sbXml.Append("<DECL-FILE>");
                sbXml.EncodeAppend(m_DECL_FILE);
                sbXml.Append("</DECL-FILE>\r\n");
            }
            // Reference lists pass DDX_REF_T as the declared type. This is the same default that
            // FromXml hands to GetXmlType when it reads these entries back.
            if (m_DECL_SRCSEC != null)
                for (int i = 0; i < m_DECL_SRCSEC.Count; i++)
                    if (m_DECL_SRCSEC[i] != null)
                        m_DECL_SRCSEC[i].ToXml(sbXml, "DECL-SRCSEC", "DDX_REF_T");
            if (m_DEF_SRCSEC != null)
                for (int i = 0; i < m_DEF_SRCSEC.Count; i++)
                    if (m_DEF_SRCSEC[i] != null)
                        m_DEF_SRCSEC[i].ToXml(sbXml, "DEF-SRCSEC", "DDX_REF_T");
            // ACCESS-FREQ and REP-MODEL each hold at most one reference, so they are written
            // without a loop.
            if (m_ACCESS_FREQ != null)
                m_ACCESS_FREQ.ToXml(sbXml, "ACCESS-FREQ", "DDX_REF_T");
            if (m_REP_MODEL != null)
                m_REP_MODEL.ToXml(sbXml, "REP-MODEL", "DDX_REF_T");
            // VAR-CRITERION is the third reference list. It uses the same per-entry null skip and
            // the same DDX_REF_T declared type as the two source-section lists.
            if (m_VAR_CRITERION != null)
                for (int i = 0; i < m_VAR_CRITERION.Count; i++)
                    if (m_VAR_CRITERION[i] != null)
                        m_VAR_CRITERION[i].ToXml(sbXml, "VAR-CRITERION", "DDX_REF_T");
            // SYMBOL-LINK is written through its own ToXml with no declared type argument, unlike
            // the reference children above.
            if (m_SYMBOL_LINK != null)
                m_SYMBOL_LINK.ToXml(sbXml, "SYMBOL-LINK");
            // MC-NAME is the last string child and is written before VALUE, matching the read
            // order.
            if (m_MC_NAME != null)
            {
                sbXml.Append("<MC-NAME>");
                sbXml.EncodeAppend(m_MC_NAME);
                sbXml.Append("</MC-NAME>\r\n");
            }

            // VALUE is written when its flag is set, not when m_VALUE is nonzero. Assigning the
            // VALUE property sets the flag. Clearing VALUESpecified hides the element but keeps
            // the stored number. A zero with the flag set is still written.
            if (m_VALUESpecified)
            {
                sbXml.Append("<VALUE>");
                sbXml.Append(m_VALUE);
                sbXml.Append("</VALUE>\r\n");
            }
            // Separate reservation for the closing tag: '<', '/', the tag, then '>' CR LF, which
            // is 5 + sTag.Length. For example, a 10-character tag needs 15.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        /// <summary>
        /// Internal function: Scans new element of this type from the specified <b>XmlScanner</b>.
        /// </summary>
        /// <param name="s">
        /// <b>XmlScanner</b> to scan next element from.
        /// </param>
        /// <param name="bScanEndTag">
        /// On success returns whether an end tag needs to be scanned or not.
        /// </param>
        /// <returns>
        /// The new element instance of this type.
        /// </returns>
        new internal unsafe static SW_ENUMERATOR_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            // Fields are assigned directly, not through properties, so the VALUE flag must be set
            // by hand further down.
            SW_ENUMERATOR_T index = new SW_ENUMERATOR_T();

            // Serves as the "ID seen" flag. It becomes true once ID is read, which lets the
            // missing-ID check below work and makes a second ID an error.
            bool bRequiredAttrsPresent = false;
            unsafe
            {
                // Each pass handles one attribute of the still-open start tag. The loop ends only
                // at '>' or '/>'.
                while (true)
                {
                    // Whitespace before each attribute, and before the tag's end, is skipped so
                    // that the fixed-offset reads start on a name character.
                    s.SkipWhitespace();
                    // Makes three characters readable, which is the most the ID check below reads
                    // from m_dwIdx.
                    s.Ensure(3);
                    // m_sCurAttr names the attribute under examination while the attribute loop
                    // runs and is cleared when the loop ends.
                    s.m_sCurAttr = "ID";
                    // A 32-bit read compares two characters at once, and a 16-bit read checks the
                    // third for '='. On a match the three are skipped and the value is read.
                    if (*(uint*)(s.m_aw + s.m_dwIdx) == 0x00440049u && *(ushort*)(s.m_aw + s.m_dwIdx + 2) == '=')
                    {
                        s.m_dwIdx += 3;
                        // A repeated ID throws AttributeAlreadyDefined instead of overwriting the
                        // first value.
                        if (bRequiredAttrsPresent)
                            throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
                        // GetAttrString supplies the attribute value. The loop then continues with
                        // the next attribute.
                        index.m_ID = s.GetAttrString();
                        bRequiredAttrsPresent = true;

                        continue;
                    }

                    // Stops at '>' or at '/' followed by '>' without consuming either, so the code
                    // below can tell which form closed the tag.
                    if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>' ||
                        *(ushort*)(s.m_aw + s.m_dwIdx) == '/' && *(ushort*)(s.m_aw + s.m_dwIdx + 1) == '>')
                        break;

                    // Any attribute other than ID is skipped without being stored, so unknown
                    // attributes do not fail the scan.
                    s.SkipAttribute();
                }
                // Reset here so the attribute name is no longer in effect while the children are
                // read.
                s.m_sCurAttr = null;
            }

            // ID is mandatory. Without it, MissingAttributeInClass is thrown before any child is
            // read.
            if (!bRequiredAttrsPresent)
                throw new XmlScanException(Error.MissingAttributeInClass, "SW_ENUMERATOR_T");

            // bScanEndTag tells the caller whether an end tag still follows. A plain '>' is
            // consumed and means content follows. Otherwise bCloseTag() handles the '/' form and
            // its result is passed on. When that result is false, no child is read at all, so the
            // required SHORT-NAME check is not made either.
            bScanEndTag = true;
            if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                s.m_dwIdx += 1;
            else
                bScanEndTag = s.bCloseTag();
            // Skips whitespace after the start tag so the first child check begins on '<'.
            s.SkipWhitespace();
            if (bScanEndTag)
            {
                // Each child's name is pushed into the next tag stack slot and popped again
                // afterwards. Because the decrement and increment between siblings cancel, every
                // child uses the same slot. Example: entering with m_nTOS = 3, each child name is
                // stored at index 4, and m_nTOS is 3 again on return.
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
                // '<SHORT-NAME' is 11 characters, and one more is needed for the character
                // bIsEndOfName(11) inspects.
                s.Ensure((11 + 1));
                // A cheap test of the first character and of one inner character rejects most
                // other tags before the full comparison. The full test XORs each packed pair of
                // characters with its expected value and ORs the results, so one zero test
                // confirms all of them. bIsEndOfName(11) then rejects a longer name that only
                // begins the same way.
                if (*(ushort*)(s.m_aw + s.m_dwIdx) == '<' && *(ushort*)(s.m_aw + s.m_dwIdx + 3) == 'O' && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x00480053u) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x0052004Fu) | (*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x002D0054u) | (*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ 0x0041004Eu) | (*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ 0x0045004Du)) == 0 && s.bIsEndOfName(11))
                {
                    // Moves past '<SHORT-NAME'. The child parser starts on its own attributes.
                    s.m_dwIdx += 11;
                    bool bDummy_0;

                    // The child parser reads its attributes and content, then reports through
                    // bDummy_0 whether its end tag is still left for this method to consume.
                    index.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bDummy_0);

                    // When the child left its end tag, the cursor should be on '</SHORT-NAME'. If
                    // it is not, SkipUnknownElements runs, and the unconditional advance that
                    // follows relies on it leaving the cursor on that closing tag.
                    if (bDummy_0)
                    {
                        // '</SHORT-NAME' is 12 characters. Ensuring 13 keeps the single-character
                        // '>' test after the advance inside the readable range. The same
                        // length-plus-one rule applies to every closing check below.
                        s.Ensure(13);
                        if (((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00480053u) | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x0052004Fu) | (*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x002D0054u) | (*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ 0x0041004Eu) | (*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ 0x0045004Du)) != 0)
                            s.SkipUnknownElements("SHORT-NAME");
                        // Skips the 12 characters of '</SHORT-NAME', leaving the cursor where '>'
                        // is expected.
                        s.m_dwIdx += 12;
                        // A '>' directly after the name is consumed here. Anything else is left
                        // for CloseTag to finish.
                        if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                            s.m_dwIdx += 1;
                        else
                            s.CloseTag();
                        // Whitespace between siblings is skipped on both branches, so the next tag
                        // check starts on '<'.
                        s.SkipWhitespace();
                    }
                    else
                        s.SkipWhitespace();
                }
                else
                    throw new XmlScanException(Error.ElementNotOptional, "SHORT-NAME");
                // Reaching this point means SHORT-NAME was read. Its absence has already thrown
                // ElementNotOptional.
                s.m_nTOS /* SHORT-NAME */--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "LONG-NAME";

                // LONG-NAME may repeat. The loop reads consecutive matches and stops at the first
                // tag that does not match, leaving that tag unconsumed for the next check.
                while (true)
                {
                    s.Ensure((10 + 1));
                    // '<LONG-NAME' has an odd number of characters. Whole pairs are compared as
                    // 32-bit words, and the last character is compared with a 16-bit read widened
                    // to uint.
                    if (!(*(ushort*)(s.m_aw + s.m_dwIdx) == '<' && *(ushort*)(s.m_aw + s.m_dwIdx + 3) == 'N' && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x004F004Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x0047004Eu) | (*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x004E002Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ 0x004D0041u) | (uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 9) ^ 'E')) == 0 && s.bIsEndOfName(10)))
                        break;
                    s.m_dwIdx += 10;
                    // The list is created only on the first match, so an element with no LONG-NAME
                    // keeps m_LONG_NAME null, which ToXml treats as nothing to write.
                    if (index.m_LONG_NAME == null)
                        index.m_LONG_NAME = new List<LONG_NAME>();
                    bool bDummy_0;

                    // The parsed child is appended in document order, so the order of LONG-NAME
                    // entries is preserved when written back.
                    index.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bDummy_0));

                    if (bDummy_0)
                    {
                        s.Ensure(12);
                        if (((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x004F004Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x0047004Eu) | (*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x004E002Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ 0x004D0041u) | (uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 10) ^ 'E')) != 0)
                            s.SkipUnknownElements("LONG-NAME");
                        // '</LONG-NAME' is 11 characters, hence Ensure(12) before it and the
                        // advance by 11.
                        s.m_dwIdx += 11;
                        if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                            s.m_dwIdx += 1;
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                        s.SkipWhitespace();
                }
                // TrimExcess drops the spare capacity the List built up while growing, since no
                // more entries are added after the loop.
                if (index.m_LONG_NAME != null) index.m_LONG_NAME.TrimExcess();
                s.m_nTOS /* LONG-NAME */--;
                s.m_nTOS++;
                // DESC repeats the list pattern with the 5-character '<DESC' prefix. Its slot
                // reuses the position LONG-NAME just released.
                s.m_asTagStack[s.m_nTOS] = "DESC";

                while (true)
                {
                    s.Ensure((5 + 1));
                    if (!(*(ushort*)(s.m_aw + s.m_dwIdx) == '<' && *(ushort*)(s.m_aw + s.m_dwIdx + 3) == 'S' && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x00450044u) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x00430053u)) == 0 && s.bIsEndOfName(5)))
                        break;
                    s.m_dwIdx += 5;
                    // As with LONG-NAME, the DESC list exists only if at least one DESC was
                    // present.
                    if (index.m_DESC == null)
                        index.m_DESC = new List<DESC>();
                    bool bDummy_0;

                    index.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bDummy_0));

                    if (bDummy_0)
                    {
                        s.Ensure(7);
                        if (((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00450044u) | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x00430053u)) != 0)
                            s.SkipUnknownElements("DESC");
                        // Skips '</DESC', 6 characters, which is why 7 were ensured above.
                        s.m_dwIdx += 6;
                        if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                            s.m_dwIdx += 1;
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                        s.SkipWhitespace();
                }
                // Trimmed only when created. A null list stays null.
                if (index.m_DESC != null) index.m_DESC.TrimExcess();
                s.m_nTOS /* DESC */--;
                s.m_nTOS++;
                // ASAM-SDGS is optional and single. If the next tag is something else, nothing is
                // consumed and the field keeps its default.
                s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";

                s.Ensure((10 + 1));
                // The test is checked once, so a second ASAM-SDGS is not read by this method.
                if (*(ushort*)(s.m_aw + s.m_dwIdx) == '<' && *(ushort*)(s.m_aw + s.m_dwIdx + 3) == 'A' && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x00530041u) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x004D0041u) | (*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x0053002Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ 0x00470044u) | (uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 9) ^ 'S')) == 0 && s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10;
                    bool bDummy_0;

                    index.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bDummy_0);

                    if (bDummy_0)
                    {
                        s.Ensure(12);
                        // The '</ASAM-SDGS' check works like the other closing checks, with the
                        // trailing odd character compared on its own.
                        if (((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00530041u) | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x004D0041u) | (*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x0053002Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ 0x00470044u) | (uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 10) ^ 'S')) != 0)
                            s.SkipUnknownElements("ASAM-SDGS");
                        s.m_dwIdx += 11;
                        if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                            s.m_dwIdx += 1;
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                        s.SkipWhitespace();
                }
                // Pops ASAM-SDGS whether or not it was present, keeping the stack depth balanced.
                s.m_nTOS /* ASAM-SDGS */--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "CONF-UNIT";

                // CONF-UNIT is an optional text-only child. Unlike the object children, it has no
                // bScanEndTag, so its end tag is always expected after the text.
                s.Ensure((10 + 1));
                if (*(ushort*)(s.m_aw + s.m_dwIdx) == '<' && *(ushort*)(s.m_aw + s.m_dwIdx + 3) == 'N' && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x004F0043u) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x0046004Eu) | (*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x0055002Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ 0x0049004Eu) | (uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 9) ^ 'T')) == 0 && s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10;
                    // Attributes on the string element are discarded, and GetString then reads its
                    // character content.
                    s.SkipAttributes();
                    index.m_CONF_UNIT = s.GetString();
                    s.Ensure(12);
                    // If the text is not followed by '</CONF-UNIT', SkipUnknownElements runs
                    // before the fixed advance of 11.
                    if (((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x004F0043u) | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x0046004Eu) | (*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x0055002Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ 0x0049004Eu) | (uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 10) ^ 'T')) != 0)
                        s.SkipUnknownElements("CONF-UNIT");
                    s.m_dwIdx += 11;
                    if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                        s.m_dwIdx += 1;
                    else
                        s.CloseTag();
                    s.SkipWhitespace();
                }
                // The tag stack is balanced the same way for every optional child, present or not.
                s.m_nTOS /* CONF-UNIT */--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "DECL-FILE";

                s.Ensure((10 + 1));
                // DECL-FILE repeats the CONF-UNIT pattern. Both prefixes are 10 characters, hence
                // the same Ensure sizes.
                if (*(ushort*)(s.m_aw + s.m_dwIdx) == '<' && *(ushort*)(s.m_aw + s.m_dwIdx + 3) == 'C' && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x00450044u) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x004C0043u) | (*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x0046002Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ 0x004C0049u) | (uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 9) ^ 'E')) == 0 && s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10;
                    s.SkipAttributes();
                    // Absent DECL-FILE leaves m_DECL_FILE null, so ToXml omits it.
                    index.m_DECL_FILE = s.GetString();
                    s.Ensure(12);
                    if (((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00450044u) | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x004C0043u) | (*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x0046002Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ 0x004C0049u) | (uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 10) ^ 'E')) != 0)
                        s.SkipUnknownElements("DECL-FILE");
                    s.m_dwIdx += 11;
                    if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                        s.m_dwIdx += 1;
                    else
                        s.CloseTag();
                    s.SkipWhitespace();
                }
                // The source-section and reference children that follow all share the same
                // polymorphic handling.
                s.m_nTOS /* DECL-FILE */--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "DECL-SRCSEC";

                // DECL-SRCSEC is a list whose entries can be of several classes, each parsed by
                // the class named in the element's type information.
                while (true)
                {
                    s.Ensure((12 + 1));
                    if (!(*(ushort*)(s.m_aw + s.m_dwIdx) == '<' && *(ushort*)(s.m_aw + s.m_dwIdx + 3) == 'C' && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x00450044u) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x004C0043u) | (*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x0053002Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ 0x00430052u) | (*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ 0x00450053u) | (uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 11) ^ 'C')) == 0 && s.bIsEndOfName(12)))
                        break;
                    s.m_dwIdx += 12;
                    // The list is created lazily here as well, so a missing DECL-SRCSEC leaves the
                    // field null.
                    if (index.m_DECL_SRCSEC == null)
                        index.m_DECL_SRCSEC = new List<DDX_REF_T>();
                    // bDummy_0 starts true because possibly no branch below runs. If the type name
                    // matches none of them, nothing is added, yet the block below still consumes
                    // the end tag.
                    bool bDummy_0 = true;
                    // GetXmlType receives the declared type DDX_REF_T and the table of types
                    // permitted for it. Its result is the string the comparisons below dispatch
                    // on. Hyphenated names map to the underscore class names.
                    string sXmlType_0 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);

                    // Comparisons run top to bottom and the first equal name wins. Each branch
                    // stores its result in the same list typed as DDX_REF_T.
                    if (sXmlType_0 == "DDX_REF_T")
                        index.m_DECL_SRCSEC.Add(DDX_REF_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_CT_T")
                        index.m_DECL_SRCSEC.Add(MO_CT_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                        index.m_DECL_SRCSEC.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_ACTION-MEMBER-T")
                        index.m_DECL_SRCSEC.Add(MO_ACTION_MEMBER_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_CNT-ELEM-REF_T")
                        index.m_DECL_SRCSEC.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_IF-ELEM-REF_T")
                        index.m_DECL_SRCSEC.Add(MO_IF_ELEM_REF_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_CIP-CONFIGURATION_T")
                        index.m_DECL_SRCSEC.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_CONFIGURATION-BASE-VALUE_T")
                        index.m_DECL_SRCSEC.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_CONFIGURATION-VALUE_T")
                        index.m_DECL_SRCSEC.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_CONTAINER-SPECIFIC-VALUE_T")
                        index.m_DECL_SRCSEC.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_DATA-VARIANT-CONFIG_T")
                        index.m_DECL_SRCSEC.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_DATA-VARIANT_T")
                        index.m_DECL_SRCSEC.Add(MO_DATA_VARIANT_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_CRITERION-VALUE_T")
                        index.m_DECL_SRCSEC.Add(MO_CRITERION_VALUE_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_ENUM-TYPE-REF_T")
                        index.m_DECL_SRCSEC.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "CONNECTION-POINT-REF_T")
                        index.m_DECL_SRCSEC.Add(CONNECTION_POINT_REF_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "RASTER-SETUP_T")
                        index.m_DECL_SRCSEC.Add(RASTER_SETUP_T.FromXml(s, out bDummy_0));

                    // End tag handling as for the other list children, with '</DECL-SRCSEC' at 13
                    // characters.
                    if (bDummy_0)
                    {
                        s.Ensure(14);
                        if (((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00450044u) | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x004C0043u) | (*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x0053002Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ 0x00430052u) | (*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ 0x00450053u) | (uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 12) ^ 'C')) != 0)
                            s.SkipUnknownElements("DECL-SRCSEC");
                        s.m_dwIdx += 13;
                        if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                            s.m_dwIdx += 1;
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                        s.SkipWhitespace();
                }
                // Trimmed once the run of DECL-SRCSEC elements ends.
                if (index.m_DECL_SRCSEC != null) index.m_DECL_SRCSEC.TrimExcess();
                s.m_nTOS /* DECL-SRCSEC */--;
                s.m_nTOS++;
                // DEF-SRCSEC mirrors DECL-SRCSEC, with an 11-character prefix and its own list.
                s.m_asTagStack[s.m_nTOS] = "DEF-SRCSEC";

                while (true)
                {
                    s.Ensure((11 + 1));
                    if (!(*(ushort*)(s.m_aw + s.m_dwIdx) == '<' && *(ushort*)(s.m_aw + s.m_dwIdx + 3) == 'F' && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x00450044u) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x002D0046u) | (*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x00520053u) | (*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ 0x00530043u) | (*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ 0x00430045u)) == 0 && s.bIsEndOfName(11)))
                        break;
                    s.m_dwIdx += 11;
                    if (index.m_DEF_SRCSEC == null)
                        index.m_DEF_SRCSEC = new List<DDX_REF_T>();
                    bool bDummy_0 = true;
                    // Same declared type and table as DECL-SRCSEC, so both lists accept the same
                    // set of names from GetXmlType.
                    string sXmlType_0 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);

                    if (sXmlType_0 == "DDX_REF_T")
                        index.m_DEF_SRCSEC.Add(DDX_REF_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_CT_T")
                        index.m_DEF_SRCSEC.Add(MO_CT_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                        index.m_DEF_SRCSEC.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_ACTION-MEMBER-T")
                        index.m_DEF_SRCSEC.Add(MO_ACTION_MEMBER_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_CNT-ELEM-REF_T")
                        index.m_DEF_SRCSEC.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_IF-ELEM-REF_T")
                        index.m_DEF_SRCSEC.Add(MO_IF_ELEM_REF_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_CIP-CONFIGURATION_T")
                        index.m_DEF_SRCSEC.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_CONFIGURATION-BASE-VALUE_T")
                        index.m_DEF_SRCSEC.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_CONFIGURATION-VALUE_T")
                        index.m_DEF_SRCSEC.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_CONTAINER-SPECIFIC-VALUE_T")
                        index.m_DEF_SRCSEC.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_DATA-VARIANT-CONFIG_T")
                        index.m_DEF_SRCSEC.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_DATA-VARIANT_T")
                        index.m_DEF_SRCSEC.Add(MO_DATA_VARIANT_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_CRITERION-VALUE_T")
                        index.m_DEF_SRCSEC.Add(MO_CRITERION_VALUE_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_ENUM-TYPE-REF_T")
                        index.m_DEF_SRCSEC.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "CONNECTION-POINT-REF_T")
                        index.m_DEF_SRCSEC.Add(CONNECTION_POINT_REF_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "RASTER-SETUP_T")
                        index.m_DEF_SRCSEC.Add(RASTER_SETUP_T.FromXml(s, out bDummy_0));

                    if (bDummy_0)
                    {
                        s.Ensure(13);
                        // '</DEF-SRCSEC' is 12 characters: Ensure(13), then the advance by 12.
                        if (((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00450044u) | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x002D0046u) | (*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x00520053u) | (*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ 0x00530043u) | (*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ 0x00430045u)) != 0)
                            s.SkipUnknownElements("DEF-SRCSEC");
                        s.m_dwIdx += 12;
                        if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                            s.m_dwIdx += 1;
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                        s.SkipWhitespace();
                }
                // Trim the finished DEF-SRCSEC list.
                if (index.m_DEF_SRCSEC != null) index.m_DEF_SRCSEC.TrimExcess();
                s.m_nTOS /* DEF-SRCSEC */--;
                s.m_nTOS++;
                // ACCESS-FREQ holds at most one reference and is tested once. It is assigned, not
                // appended.
                s.m_asTagStack[s.m_nTOS] = "ACCESS-FREQ";

                s.Ensure((12 + 1));
                if (*(ushort*)(s.m_aw + s.m_dwIdx) == '<' && *(ushort*)(s.m_aw + s.m_dwIdx + 3) == 'C' && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x00430041u) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x00450043u) | (*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x00530053u) | (*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ 0x0046002Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ 0x00450052u) | (uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 11) ^ 'Q')) == 0 && s.bIsEndOfName(12))
                {
                    s.m_dwIdx += 12;
                    // As in the lists, when no name below matches, m_ACCESS_FREQ stays null but
                    // the element's end tag is still scanned.
                    bool bDummy_0 = true;
                    string sXmlType_0 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);

                    // Each branch assigns to the single field, so the object built by the matching
                    // class replaces the null default.
                    if (sXmlType_0 == "DDX_REF_T")
                        index.m_ACCESS_FREQ = DDX_REF_T.FromXml(s, out bDummy_0);
                    else if (sXmlType_0 == "MO_CT_T")
                        index.m_ACCESS_FREQ = MO_CT_T.FromXml(s, out bDummy_0);
                    else if (sXmlType_0 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                        index.m_ACCESS_FREQ = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bDummy_0);
                    else if (sXmlType_0 == "MO_ACTION-MEMBER-T")
                        index.m_ACCESS_FREQ = MO_ACTION_MEMBER_T.FromXml(s, out bDummy_0);
                    else if (sXmlType_0 == "MO_CNT-ELEM-REF_T")
                        index.m_ACCESS_FREQ = MO_CNT_ELEM_REF_T.FromXml(s, out bDummy_0);
                    else if (sXmlType_0 == "MO_CIP-CONFIGURATION_T")
                        index.m_ACCESS_FREQ = MO_CIP_CONFIGURATION_T.FromXml(s, out bDummy_0);
                    else if (sXmlType_0 == "MO_CONFIGURATION-BASE-VALUE_T")
                        index.m_ACCESS_FREQ = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bDummy_0);
                    else if (sXmlType_0 == "MO_DATA-VARIANT-CONFIG_T")
                        index.m_ACCESS_FREQ = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bDummy_0);
                    else if (sXmlType_0 == "MO_DATA-VARIANT_T")
                        index.m_ACCESS_FREQ = MO_DATA_VARIANT_T.FromXml(s, out bDummy_0);
                    else if (sXmlType_0 == "MO_CRITERION-VALUE_T")
                        index.m_ACCESS_FREQ = MO_CRITERION_VALUE_T.FromXml(s, out bDummy_0);
                    else if (sXmlType_0 == "MO_ENUM-TYPE-REF_T")
                        index.m_ACCESS_FREQ = MO_ENUM_TYPE_REF_T.FromXml(s, out bDummy_0);
                    else if (sXmlType_0 == "CONNECTION-POINT-REF_T")
                        index.m_ACCESS_FREQ = CONNECTION_POINT_REF_T.FromXml(s, out bDummy_0);
                    else if (sXmlType_0 == "RASTER-SETUP_T")
                        index.m_ACCESS_FREQ = RASTER_SETUP_T.FromXml(s, out bDummy_0);

                    if (bDummy_0)
                    {
                        s.Ensure(14);
                        // '</ACCESS-FREQ' is 13 characters: Ensure(14) and the advance by 13.
                        if (((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00430041u) | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x00450043u) | (*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x00530053u) | (*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ 0x0046002Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ 0x00450052u) | (uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 12) ^ 'Q')) != 0)
                            s.SkipUnknownElements("ACCESS-FREQ");
                        s.m_dwIdx += 13;
                        if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                            s.m_dwIdx += 1;
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                        s.SkipWhitespace();
                }
                s.m_nTOS /* ACCESS-FREQ */--;
                s.m_nTOS++;
                // REP-MODEL is another optional single reference, handled like ACCESS-FREQ.
                s.m_asTagStack[s.m_nTOS] = "REP-MODEL";

                s.Ensure((10 + 1));
                if (*(ushort*)(s.m_aw + s.m_dwIdx) == '<' && *(ushort*)(s.m_aw + s.m_dwIdx + 3) == 'P' && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x00450052u) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x002D0050u) | (*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x004F004Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ 0x00450044u) | (uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 9) ^ 'L')) == 0 && s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10;
                    bool bDummy_0 = true;
                    // The same declared type and type table as ACCESS-FREQ are used here.
                    string sXmlType_0 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);

                    if (sXmlType_0 == "DDX_REF_T")
                        index.m_REP_MODEL = DDX_REF_T.FromXml(s, out bDummy_0);
                    else if (sXmlType_0 == "MO_CT_T")
                        index.m_REP_MODEL = MO_CT_T.FromXml(s, out bDummy_0);
                    else if (sXmlType_0 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                        index.m_REP_MODEL = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bDummy_0);
                    else if (sXmlType_0 == "MO_ACTION-MEMBER-T")
                        index.m_REP_MODEL = MO_ACTION_MEMBER_T.FromXml(s, out bDummy_0);
                    else if (sXmlType_0 == "MO_CNT-ELEM-REF_T")
                        index.m_REP_MODEL = MO_CNT_ELEM_REF_T.FromXml(s, out bDummy_0);
                    else if (sXmlType_0 == "MO_CIP-CONFIGURATION_T")
                        index.m_REP_MODEL = MO_CIP_CONFIGURATION_T.FromXml(s, out bDummy_0);
                    else if (sXmlType_0 == "MO_CONFIGURATION-BASE-VALUE_T")
                        index.m_REP_MODEL = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bDummy_0);
                    else if (sXmlType_0 == "MO_DATA-VARIANT-CONFIG_T")
                        index.m_REP_MODEL = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bDummy_0);
                    else if (sXmlType_0 == "MO_DATA-VARIANT_T")
                        index.m_REP_MODEL = MO_DATA_VARIANT_T.FromXml(s, out bDummy_0);
                    else if (sXmlType_0 == "MO_CRITERION-VALUE_T")
                        index.m_REP_MODEL = MO_CRITERION_VALUE_T.FromXml(s, out bDummy_0);
                    else if (sXmlType_0 == "MO_ENUM-TYPE-REF_T")
                        index.m_REP_MODEL = MO_ENUM_TYPE_REF_T.FromXml(s, out bDummy_0);
                    else if (sXmlType_0 == "CONNECTION-POINT-REF_T")
                        index.m_REP_MODEL = CONNECTION_POINT_REF_T.FromXml(s, out bDummy_0);
                    else if (sXmlType_0 == "RASTER-SETUP_T")
                        index.m_REP_MODEL = RASTER_SETUP_T.FromXml(s, out bDummy_0);

                    // When the chosen parser reports no end tag, only whitespace is skipped before
                    // the next sibling.
                    if (bDummy_0)
                    {
                        s.Ensure(12);
                        if (((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00450052u) | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x002D0050u) | (*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x004F004Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ 0x00450044u) | (uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 10) ^ 'L')) != 0)
                            s.SkipUnknownElements("REP-MODEL");
                        s.m_dwIdx += 11;
                        if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                            s.m_dwIdx += 1;
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                        s.SkipWhitespace();
                }
                s.m_nTOS /* REP-MODEL */--;
                s.m_nTOS++;
                // VAR-CRITERION is the third polymorphic list, with the longest prefix in this
                // method, '<VAR-CRITERION' at 14 characters.
                s.m_asTagStack[s.m_nTOS] = "VAR-CRITERION";

                while (true)
                {
                    s.Ensure((14 + 1));
                    if (!(*(ushort*)(s.m_aw + s.m_dwIdx) == '<' && *(ushort*)(s.m_aw + s.m_dwIdx + 3) == 'R' && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x00410056u) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x002D0052u) | (*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x00520043u) | (*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ 0x00540049u) | (*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ 0x00520045u) | (*(uint*)(s.m_aw + s.m_dwIdx + 11) ^ 0x004F0049u) | (uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 13) ^ 'N')) == 0 && s.bIsEndOfName(14)))
                        break;
                    s.m_dwIdx += 14;
                    if (index.m_VAR_CRITERION == null)
                        index.m_VAR_CRITERION = new List<DDX_REF_T>();
                    bool bDummy_0 = true;
                    // Each entry's class is picked by the type name found on that entry, so one
                    // list can hold entries of different classes.
                    string sXmlType_0 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);

                    if (sXmlType_0 == "DDX_REF_T")
                        index.m_VAR_CRITERION.Add(DDX_REF_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_CT_T")
                        index.m_VAR_CRITERION.Add(MO_CT_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                        index.m_VAR_CRITERION.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_ACTION-MEMBER-T")
                        index.m_VAR_CRITERION.Add(MO_ACTION_MEMBER_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_CNT-ELEM-REF_T")
                        index.m_VAR_CRITERION.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_IF-ELEM-REF_T")
                        index.m_VAR_CRITERION.Add(MO_IF_ELEM_REF_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_CIP-CONFIGURATION_T")
                        index.m_VAR_CRITERION.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_CONFIGURATION-BASE-VALUE_T")
                        index.m_VAR_CRITERION.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_CONFIGURATION-VALUE_T")
                        index.m_VAR_CRITERION.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_CONTAINER-SPECIFIC-VALUE_T")
                        index.m_VAR_CRITERION.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_DATA-VARIANT-CONFIG_T")
                        index.m_VAR_CRITERION.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_DATA-VARIANT_T")
                        index.m_VAR_CRITERION.Add(MO_DATA_VARIANT_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_CRITERION-VALUE_T")
                        index.m_VAR_CRITERION.Add(MO_CRITERION_VALUE_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "MO_ENUM-TYPE-REF_T")
                        index.m_VAR_CRITERION.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "CONNECTION-POINT-REF_T")
                        index.m_VAR_CRITERION.Add(CONNECTION_POINT_REF_T.FromXml(s, out bDummy_0));
                    else if (sXmlType_0 == "RASTER-SETUP_T")
                        index.m_VAR_CRITERION.Add(RASTER_SETUP_T.FromXml(s, out bDummy_0));

                    if (bDummy_0)
                    {
                        // '</VAR-CRITERION' is 15 characters. 16 are ensured so the '>' test after
                        // the advance stays in range.
                        s.Ensure(16);
                        if (((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00410056u) | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x002D0052u) | (*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x00520043u) | (*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ 0x00540049u) | (*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ 0x00520045u) | (*(uint*)(s.m_aw + s.m_dwIdx + 12) ^ 0x004F0049u) | (uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 14) ^ 'N')) != 0)
                            s.SkipUnknownElements("VAR-CRITERION");
                        s.m_dwIdx += 15;
                        if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                            s.m_dwIdx += 1;
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                        s.SkipWhitespace();
                }
                // Trimmed only if at least one VAR-CRITERION was read.
                if (index.m_VAR_CRITERION != null) index.m_VAR_CRITERION.TrimExcess();
                s.m_nTOS /* VAR-CRITERION */--;
                s.m_nTOS++;
                // SYMBOL-LINK is optional and single, and is parsed by SW_SYMBOL_LINK_T without
                // any type dispatch.
                s.m_asTagStack[s.m_nTOS] = "SYMBOL-LINK";

                s.Ensure((12 + 1));
                if (*(ushort*)(s.m_aw + s.m_dwIdx) == '<' && *(ushort*)(s.m_aw + s.m_dwIdx + 3) == 'M' && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x00590053u) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x0042004Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x004C004Fu) | (*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ 0x004C002Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ 0x004E0049u) | (uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 11) ^ 'K')) == 0 && s.bIsEndOfName(12))
                {
                    s.m_dwIdx += 12;
                    bool bDummy_0;

                    // The field is assigned directly from the parser's result.
                    index.m_SYMBOL_LINK = SW_SYMBOL_LINK_T.FromXml(s, out bDummy_0);

                    if (bDummy_0)
                    {
                        s.Ensure(14);
                        if (((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00590053u) | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x0042004Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x004C004Fu) | (*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ 0x004C002Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ 0x004E0049u) | (uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 12) ^ 'K')) != 0)
                            s.SkipUnknownElements("SYMBOL-LINK");
                        s.m_dwIdx += 13;
                        if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                            s.m_dwIdx += 1;
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                        s.SkipWhitespace();
                }
                // Pop SYMBOL-LINK before pushing MC-NAME into the same slot.
                s.m_nTOS /* SYMBOL-LINK */--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "MC-NAME";

                s.Ensure((8 + 1));
                // '<MC-NAME' is 8 characters, so 9 are ensured. The single-character check at
                // offset 3 here tests the hyphen.
                if (*(ushort*)(s.m_aw + s.m_dwIdx) == '<' && *(ushort*)(s.m_aw + s.m_dwIdx + 3) == '-' && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x0043004Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x004E002Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x004D0041u) | (uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 7) ^ 'E')) == 0 && s.bIsEndOfName(8))
                {
                    s.m_dwIdx += 8;
                    s.SkipAttributes();
                    // MC-NAME is read as text, like CONF-UNIT and DECL-FILE.
                    index.m_MC_NAME = s.GetString();
                    s.Ensure(10);
                    if (((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x0043004Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x004E002Du) | (*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x004D0041u) | (uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 8) ^ 'E')) != 0)
                        s.SkipUnknownElements("MC-NAME");
                    // Skips the 9 characters of '</MC-NAME'. Ensure(10) above leaves room for the
                    // '>' test.
                    s.m_dwIdx += 9;
                    if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                        s.m_dwIdx += 1;
                    else
                        s.CloseTag();
                    s.SkipWhitespace();
                }
                s.m_nTOS /* MC-NAME */--;
                s.m_nTOS++;
                // VALUE is the last child read. Nothing after it is examined by this method.
                s.m_asTagStack[s.m_nTOS] = "VALUE";

                s.Ensure((6 + 1));
                if (*(ushort*)(s.m_aw + s.m_dwIdx) == '<' && *(ushort*)(s.m_aw + s.m_dwIdx + 3) == 'L' && ((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x00410056u) | (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x0055004Cu) | (uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 5) ^ 'E')) == 0 && s.bIsEndOfName(6))
                {
                    s.m_dwIdx += 6;
                    s.SkipAttributes();
                    // GetInt32 parses the element content into an int. The flag must be set
                    // explicitly because the field is written directly rather than through the
                    // VALUE property. Without it, ToXml would not write the value back.
                    index.m_VALUE = s.GetInt32();
                    index.m_VALUESpecified = true;
                    s.Ensure(8);
                    if (((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003Cu) | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00410056u) | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x0055004Cu) | (uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 6) ^ 'E')) != 0)
                        s.SkipUnknownElements("VALUE");
                    // '</VALUE' is 7 characters, matching Ensure(8) before the check.
                    s.m_dwIdx += 7;
                    if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                        s.m_dwIdx += 1;
                    else
                        s.CloseTag();
                    s.SkipWhitespace();
                }
                // The final pop restores the tag stack depth the caller had on entry.
                s.m_nTOS /* VALUE */--;
            }
            // The cursor now sits after the last child that was recognised. Whatever follows,
            // normally this element's end tag, is left to the caller when bScanEndTag is true,
            // just as this method handles its own children.
            return index;
        }
        #endregion
    }
}
