/*
 * Converts one axis array element between its in-memory fields and XML text. ToXml writes a start
 * tag with a required ID attribute. It adds an xsi:type naming this class when the caller's
 * declared type differs, then writes each present child in a fixed order and the closing tag.
 * FromXml reads the attributes, then tests for each child element in that same order using raw
 * 16-bit character reads on the scanner's buffer, and it keeps the scanner's tag-name stack
 * balanced as it goes. Reference children are built by whichever reference class the type name
 * from GetXmlType selects. The writer's element order must match the reader's, because the reader
 * looks for each name only once, at its fixed place.
 */
namespace MELRELOR
{
    /// <summary>
    /// Adds one reference field to ARRAY_ELEM_T; every other field used below (ID, names, limits,
    /// flags) belongs to that base type. A field added to the base is neither written nor read here
    /// unless both methods gain a matching step in the same position.
    /// </summary>
    public class AXIS_ARRAY_ELEM_T : ARRAY_ELEM_T
    {
        /// <summary>
        /// Holds the VARIABLE-REF child, which FromXml may fill with DDX_REF_T or any of the
        /// reference classes it dispatches to. Null means the element is absent: ToXml then omits
        /// it, and FromXml leaves it null when the element is not found.
        /// </summary>
        protected DDX_REF_T              m_VARIABLE_REF;
        /// <summary>
        /// Plain accessor with no checks; assigning null makes ToXml skip VARIABLE-REF, and any
        /// assigned object is written by calling its ToXml with DDX_REF_T as the declared type.
        /// </summary>
        public DDX_REF_T                VARIABLE_REF { get => m_VARIABLE_REF; set => m_VARIABLE_REF = value; }
        /// <summary>
        /// Writes the element as &lt;sTag ...&gt; with CR LF after each line. sTag is the element
        /// name chosen by the parent, and sType is the type the parent declares for that slot.
        /// Children are written only when set: objects and lists when non-null, list entries when
        /// non-null, and numeric fields only when their Specified flag is true.
        /// </summary>
        internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
        {
                                        // Capacity estimate for the start tag. The 17 matches the
                                        // length of "AXIS-ARRAY-ELEM_T", and each ID character is
                                        // counted eight times. For an sTag of 9 characters and a
                                        // 4-character ID: 5 + 9 + 6 + 32 + 17 + 12 = 81. A null ID
                                        // adds 0.
                                        int izLength = 5 + sTag.Length + 6 + (this.m_ID != null ? this.m_ID.Length * 8 : 0) + 17
                + 12
                ;
            // Reserves the estimate once before the header. The header uses InternalAppend, while
            // the body below uses Append and child ToXml calls, so any change to the header text
            // should keep izLength in step with it.
            sbXml.Ensure((uint)izLength);
            sbXml.InternalAppend('<'); sbXml.InternalAppend(sTag);
            // xsi:type is added only when the parent's declared type is not this class, for
            // example a slot declared as a base type that holds this element. FromXml below skips
            // any xsi:type as an ordinary attribute, so the class is chosen by whoever calls
            // FromXml, the way this file's reference fields use GetXmlType.
            if (sType != "AXIS-ARRAY-ELEM_T")
            {
                sbXml.InternalAppend(' '); sbXml.InternalAppend("xsi:"); sbXml.InternalAppend("type=\"");
                sbXml.InternalAppend("AXIS-ARRAY-ELEM_T");
                sbXml.InternalAppend('"');
            }
            {
                // ID is written on every call, matching the reader, which throws when a start tag
                // has no ID; only the length estimate above tests it for null.
                sbXml.InternalAppend(' '); sbXml.InternalAppend("ID"); sbXml.InternalAppend('=');
                sbXml.InternalAppend('"');
                sbXml.EncodeAppend(this.m_ID);
                sbXml.InternalAppend('"');
            }
            // The start tag is always closed with '>' and a separate closing tag always follows,
            // so the element is never written in self-closing form, even with no children.
            sbXml.InternalAppend('>');
            // Each start tag, closing tag and simple element in this method ends with CR LF.
            sbXml.InternalAppend('\r');
            sbXml.InternalAppend('\n');
            // Children follow the order FromXml scans: short name, long names, descriptions,
            // ASAM-SDGS, change requests, the two references, limits, value sets, format, mask,
            // refresh reference, visibility and variable reference.
            if (this.m_SHORT_NAME != null)
            {
                this.m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
            }
            if (this.m_LONG_NAME != null)
            {
                foreach (var rec in this.m_LONG_NAME)
                {
                    // Null entries are skipped, so reading the output back yields a shorter list.
                    // An empty list writes nothing and reads back as null, the same as a list that
                    // was never set.
                    if (rec != null)
                    {
                        rec.ToXml(sbXml, "LONG-NAME");
                    }
                }
            }
            if (this.m_DESC != null)
            {
                foreach (var rec in this.m_DESC)
                {
                    if (rec != null)
                    {
                        rec.ToXml(sbXml, "DESC");
                    }
                }
            }
            if (this.m_ASAM_SDGS != null)
            {
                this.m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
            }
            // Each change request is written with DDX_REF_T as its declared type, the same role
            // sType plays in this method's own start tag.
            if (this.m_CHANGE_REQUEST != null)
            {
                foreach (var rec in this.m_CHANGE_REQUEST)
                {
                    if (rec != null)
                    {
                        rec.ToXml(sbXml, "CHANGE-REQUEST", "DDX_REF_T");
                    }
                }
            }
            // COMPU-METHOD-REF, UNIT-REF, MAX-REFRESH and VARIABLE-REF are all written with
            // DDX_REF_T as declared type; FromXml reads each back through GetXmlType and a chain
            // of exact type-name tests.
            if (this.m_COMPU_METHOD_REF != null)
            {
                this.m_COMPU_METHOD_REF.ToXml(sbXml, "COMPU-METHOD-REF", "DDX_REF_T");
            }
            if (this.m_UNIT_REF != null)
            {
                this.m_UNIT_REF.ToXml(sbXml, "UNIT-REF", "DDX_REF_T");
            }
            // A numeric field cannot be null, so presence is carried by its Specified flag, which
            // FromXml sets when it reads the element. A limit of 0 with the flag false is not
            // written at all.
            if (this.m_LOWER_LIMITSpecified)
            {
                sbXml.Append("<LOWER-LIMIT>");
                // XmlConvert writes the number in the culture-invariant XML form, so the decimal
                // point does not depend on the thread culture, and infinities and NaN use the XML
                // names INF, -INF and NaN. FromXml reads the text back with GetDouble.
                sbXml.Append(System.Xml.XmlConvert.ToString(this.m_LOWER_LIMIT));
                sbXml.Append("</LOWER-LIMIT>\r\n");
            }
            if (this.m_UPPER_LIMITSpecified)
            {
                sbXml.Append("<UPPER-LIMIT>");
                sbXml.Append(System.Xml.XmlConvert.ToString(this.m_UPPER_LIMIT));
                sbXml.Append("</UPPER-LIMIT>\r\n");
            }
            if (this.m_VALUES_CODED != null)
            {
                this.m_VALUES_CODED.ToXml(sbXml, "VALUES-CODED");
            }
            if (this.m_VALUES_PHYS != null)
            {
                this.m_VALUES_PHYS.ToXml(sbXml, "VALUES-PHYS");
            }
            if (this.m_DISPLAY_FORMAT != null)
            {
                sbXml.Append("<DISPLAY-FORMAT>");
                // DISPLAY-FORMAT is free text, so it goes through EncodeAppend, as the ID value
                // does, rather than the plain Append used for the numeric fields.
                sbXml.EncodeAppend(this.m_DISPLAY_FORMAT);
                sbXml.Append("</DISPLAY-FORMAT>\r\n");
            }
            if (this.m_BITMASKSpecified)
            {
                sbXml.Append("<BITMASK>");
                // The mask is written with Append's overload for its type; FromXml reads it back
                // with GetUInt64, so the text written here has to be something that call accepts.
                sbXml.Append(this.m_BITMASK);
                sbXml.Append("</BITMASK>\r\n");
            }
            // MAX-REFRESH is a reference object here, written with the same declared type as the
            // other references rather than as a number.
            if (this.m_MAX_REFRESH != null)
            {
                this.m_MAX_REFRESH.ToXml(sbXml, "MAX-REFRESH", "DDX_REF_T");
            }
            // Presence depends only on the flag; the enum value itself is checked just below.
            if (this.m_VISIBILITYSpecified)
            {
                sbXml.Append("<VISIBILITY>");
                // Only values below 3 are looked up in the label table. For 3 or more the
                // VISIBILITY element is still written, but with no text between the tags. Example:
                // a value of 1 writes aVISIBILITY_T[1].
                if ((int)this.m_VISIBILITY < 3)
                {
                    sbXml.Append(EnumLabels.aVISIBILITY_T[(int)this.m_VISIBILITY]);
                }
                sbXml.Append("</VISIBILITY>\r\n");
            }
            // Last child written, matching the last section FromXml scans.
            if (this.m_VARIABLE_REF != null)
            {
                this.m_VARIABLE_REF.ToXml(sbXml, "VARIABLE-REF", "DDX_REF_T");
            }
            // The closing tag needs '<', '/', the tag, '>', CR and LF, which is 5 + sTag.Length
            // characters: 14 for a 9-character tag.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<'); sbXml.InternalAppend('/'); sbXml.InternalAppend(sTag); sbXml.InternalAppend('>'); sbXml.InternalAppend('\r');
            sbXml.InternalAppend('\n');
        }
        /// <summary>
        /// Parses one element whose '&lt;' and name the caller has already consumed, so the index
        /// must be on the attribute list. Returns the filled record and sets bScanEndTag to tell
        /// the caller whether a closing tag still has to be matched; it is false for a self-closing
        /// element. A missing or repeated ID or a missing SHORT-NAME throws XmlScanException.
        /// Content that no section matches is left unread for the caller.
        /// </summary>
        internal static unsafe AXIS_ARRAY_ELEM_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            var rec = new AXIS_ARRAY_ELEM_T();
            // Lets a second "ID=" in the same start tag throw AttributeAlreadyDefined, and lets a
            // start tag without ID throw MissingAttributeInClass once the loop ends.
            bool bAttrIDFound = false;
            while (true)
            {
                // Each pass begins at the next attribute or at the end of the start tag;
                // whitespace is skipped first, so the tests below see the first non-blank
                // character.
                s.SkipWhitespace();
                // At most three characters ("ID=") are read by the tests below, so three are
                // requested before the pointer reads.
                s.Ensure(3);
                s.m_sCurAttr = "ID";
                // The uint read takes two 16-bit characters at once, and on a little-endian
                // machine the first is the low half. Subtracting 'I' and 'D' << 16 gives zero only
                // for exactly "ID". The second test needs '=' right after the name, so "ID =" with
                // a space falls through to SkipAttribute, and the missing-ID exception follows
                // after the loop.
                if (((uint)(*(uint*)(s.m_aw + s.m_dwIdx)) - 'I' - ('D' << 16)) == 0
                    && ((uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 2)) - '=') == 0)
                {
                    // Moves past "ID=" so GetAttrString starts right after the '='.
                    s.m_dwIdx += 3;
                    if (bAttrIDFound)
                    {
                        throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");
                    }
                    // Whatever GetAttrString returns is stored, and the attribute counts as found
                    // regardless of its content.
                    rec.m_ID = s.GetAttrString();
                    bAttrIDFound = true;
                    continue;
                }
                else if ((*(ushort*)(s.m_aw + s.m_dwIdx) == '>') ||
                    (*(ushort*)(s.m_aw + s.m_dwIdx) == '/' && *(ushort*)(s.m_aw + s.m_dwIdx + 1) == '>'))
                {
                    // Both '>' and "/>" end the attribute list; the index is left on that
                    // character so the code after the loop can tell which form it was.
                    break;
                }
                else
                {
                    // Any other attribute, including xsi:type and namespace declarations, is
                    // skipped without being stored; ToXml writes back only ID and, depending on
                    // its sType, xsi:type.
                    s.SkipAttribute();
                }
            }
            s.m_sCurAttr = null;
            // The ID check runs only after the whole attribute list, so ID may appear anywhere
            // among the other attributes.
            if (!bAttrIDFound)
            {
                throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "AXIS-ARRAY-ELEM_T");
            }
            // True fits the '>' case, where children and a closing tag follow. Otherwise the index
            // is on "/>", and bCloseTag's result decides both whether children are scanned and
            // what the caller is told.
            bScanEndTag = true;
            if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
            {
                s.m_dwIdx++;
            }
            else
            {
                bScanEndTag = s.bCloseTag();
            }
            // Whitespace after the start tag is skipped so each child test below begins on a '<'.
            s.SkipWhitespace();
            // A self-closing element skips every child section, including the SHORT-NAME
            // requirement, and returns with only ID set.
            if (bScanEndTag)
            {
                // Pushes a slot on the scanner's tag stack naming the child being looked for. Each
                // later section does -- then ++ to overwrite that same slot, and the final --
                // returns m_nTOS to its value on entry.
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
                // 12 is the 11 characters of "<SHORT-NAME" plus the following character at offset
                // 11, which bIsEndOfName inspects. Every Ensure before an opening-tag test below
                // follows this name-length-plus-one rule.
                s.Ensure(12);
                //  <SHORT-NAME>
                if (*(ushort*)(s.m_aw + s.m_dwIdx) == '<' &&
                    *(ushort*)(s.m_aw + s.m_dwIdx + 3) == 'O' &&
                    (((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 'S' - ('H' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 'O' - ('R' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 5)) - 'T' - ('-' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 7)) - 'N' - ('A' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 9)) - 'M' - ('E' << 16))) == 0
                    && s.bIsEndOfName(11))
                {
                    // The '<' and +3 tests reject most other tags before the OR-ed pair tests, and
                    // bIsEndOfName rejects a longer name that merely starts with SHORT-NAME. On a
                    // match the index moves past "<SHORT-NAME", so the child parser starts on its
                    // attributes.
                    s.m_dwIdx += 11;
                    bool bScanEndTagForShortName;
                    // The child reports through its own out flag whether its closing tag still has
                    // to be consumed here, the same contract this method offers its caller.
                    rec.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bScanEndTagForShortName);
                    if (bScanEndTagForShortName)
                    {
                        // 13 is the 12 characters of "</SHORT-NAME" plus the character after them,
                        // which is tested for '>'.
                        s.Ensure(13);
                        //  </SHORT-NAME>
                        if ((((uint)(*(uint*)(s.m_aw + s.m_dwIdx)) - '<' - ('/' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 'S' - ('H' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 'O' - ('R' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 6)) - 'T' - ('-' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 8)) - 'N' - ('A' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 10)) - 'M' - ('E' << 16)))
                            != 0)
                        {
                            // If the closing tag is not at the index, the child left content
                            // unread. SkipUnknownElements is called with the expected name, and
                            // the unconditional advance below relies on the index then being on
                            // "</SHORT-NAME".
                            s.SkipUnknownElements("SHORT-NAME");
                        }
                        // Moves past the 12 characters of "</SHORT-NAME". A '>' directly after is
                        // consumed here; otherwise CloseTag finishes the end tag.
                        s.m_dwIdx += 12;
                        if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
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
                        // A self-closing SHORT-NAME has no end tag, so only the whitespace after
                        // it is consumed.
                        s.SkipWhitespace();
                    }
                }
                else
                {
                    // SHORT-NAME is the only child whose absence throws; every other section
                    // leaves its field unset when the name does not match.
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "SHORT-NAME");
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
                //  LONG-NAME
                while (true)
                {
                    // Gathers consecutive LONG-NAME elements; 11 is the 10 characters of
                    // "<LONG-NAME" plus one. The first non-matching tag ends the loop, so
                    // LONG-NAME elements placed after another child are not read here.
                    s.Ensure(11);
                    if ((((uint)(*(ushort*)(s.m_aw + s.m_dwIdx)) - '<') |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 'L' - ('O' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 'N' - ('G' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 5)) - '-' - ('N' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 7)) - 'A' - ('M' << 16)) |
                        ((uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 9)) - 'E')) != 0)
                    {
                        break;
                    }
                    // A longer name that starts with LONG-NAME ends the loop instead of being
                    // taken as a long name, leaving it for the later sections or the caller.
                    if (!s.bIsEndOfName(10))
                    {
                        break;
                    }
                    s.m_dwIdx += 10;
                    // The list is created only on the first match, so a record without LONG-NAME
                    // keeps a null list, which ToXml treats like an empty one.
                    if (rec.m_LONG_NAME == null)
                    {
                        rec.m_LONG_NAME = new System.Collections.Generic.List<MELRELOR.LONG_NAME>();
                    }
                    bool bScanEndTagForLongName;
                    // Entries are appended in document order, and ToXml writes them back in list
                    // order.
                    rec.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bScanEndTagForLongName));
                    if (bScanEndTagForLongName)
                    {
                        // Closing test as for SHORT-NAME: "</LONG-NAME" is 11 characters, so 12
                        // are requested and the index then advances by 11.
                        s.Ensure(12);
                        //  </LONG-NAME>
                        if ((((uint)(*(uint*)(s.m_aw + s.m_dwIdx)) - '<' - ('/' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 'L' - ('O' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 'N' - ('G' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 6)) - '-' - ('N' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 8)) - 'A' - ('M' << 16)) |
                            ((uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 10)) - 'E')) != 0)
                        {
                            s.SkipUnknownElements("LONG-NAME");
                        }
                        s.m_dwIdx += 11;
                        if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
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
                if (rec.m_LONG_NAME != null)
                {
                    // Releases the spare capacity the list grew while adding, since this parse
                    // appends nothing more to it.
                    rec.m_LONG_NAME.TrimExcess();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "DESC";
                //  DESC
                while (true)
                {
                    // DESC is read like LONG-NAME: 6 is "<DESC" (5 characters) plus one, and the
                    // loop stops at the first tag that is not DESC.
                    s.Ensure(6);
                    if ((((uint)(*(ushort*)(s.m_aw + s.m_dwIdx)) - '<') |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 'D' - ('E' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 'S' - ('C' << 16))) != 0)
                    {
                        break;
                    }
                    // Keeps a longer name beginning with DESC from being taken as a description.
                    if (!s.bIsEndOfName(5))
                    {
                        break;
                    }
                    s.m_dwIdx += 5;
                    if (rec.m_DESC == null)
                    {
                        rec.m_DESC = new System.Collections.Generic.List<MELRELOR.DESC>();
                    }
                    bool bScanEndTagForDesc;
                    rec.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bScanEndTagForDesc));
                    if (bScanEndTagForDesc)
                    {
                        // 7 is "</DESC" (6 characters) plus the '>' position; the advance by 6
                        // below matches the characters compared.
                        s.Ensure(7);
                        //  </DESC>
                        if ((((uint)(*(uint*)(s.m_aw + s.m_dwIdx)) - '<' - ('/' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 'D' - ('E' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 'S' - ('C' << 16))) != 0)
                        {
                            s.SkipUnknownElements("DESC");
                        }
                        s.m_dwIdx += 6;
                        if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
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
                if (rec.m_DESC != null)
                {
                    rec.m_DESC.TrimExcess();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
                // ASAM-SDGS is single and optional: 11 is "<ASAM-SDGS" (10 characters) plus one.
                // If it is absent, the field stays null and scanning moves on to CHANGE-REQUEST.
                s.Ensure(11);
                //  <ASAM-SDGS>
                if (*(ushort*)(s.m_aw + s.m_dwIdx) == '<' &&
                    *(ushort*)(s.m_aw + s.m_dwIdx + 3) == 'A' &&
                    ((((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 'A' - ('S' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 'A' - ('M' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 5)) - '-' - ('S' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 7)) - 'D' - ('G' << 16)) |
                    ((uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 9)) - 'S')) == 0)
                    && s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10;
                    bool bScanEndTagForAsamSdgs;
                    rec.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bScanEndTagForAsamSdgs);
                    if (bScanEndTagForAsamSdgs)
                    {
                        // "</ASAM-SDGS" is 11 characters, so 12 are requested and the index
                        // advances by 11 after the test.
                        s.Ensure(12);
                        //  </ASAM-SDGS>
                        if ((((uint)(*(uint*)(s.m_aw + s.m_dwIdx)) - '<' - ('/' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 'A' - ('S' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 'A' - ('M' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 6)) - '-' - ('S' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 8)) - 'D' - ('G' << 16)) |
                            ((uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 10)) - 'S')) != 0)
                        {
                            s.SkipUnknownElements("ASAM-SDGS");
                        }
                        s.m_dwIdx += 11;
                        if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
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
                s.m_asTagStack[s.m_nTOS] = "CHANGE-REQUEST";
                //  CHANGE-REQUEST
                while (true)
                {
                    // 16 is "<CHANGE-REQUEST" (15 characters) plus one; as with the other list
                    // loops, only consecutive elements are gathered.
                    s.Ensure(16);
                    if ((((uint)(*(ushort*)(s.m_aw + s.m_dwIdx)) - '<') |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 'C' - ('H' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 'A' - ('N' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 5)) - 'G' - ('E' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 7)) - '-' - ('R' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 9)) - 'E' - ('Q' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 11)) - 'U' - ('E' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 13)) - 'S' - ('T' << 16))) != 0)
                    {
                        break;
                    }
                    if (!s.bIsEndOfName(15))
                    {
                        break;
                    }
                    s.m_dwIdx += 15;
                    if (rec.m_CHANGE_REQUEST == null)
                    {
                        rec.m_CHANGE_REQUEST = new System.Collections.Generic.List<MELRELOR.DDX_REF_T>();
                    }
                    // Polymorphic reference type
                    bool bScanEndTagForChangeRequest = true;
                    // GetXmlType is given the declared type DDX_REF_T and its table of type names,
                    // and returns the name the chain below tests with exact string comparison. The
                    // names use hyphens where the class names use underscores; for example,
                    // "MO_CNT-ELEM-REF_T" builds MO_CNT_ELEM_REF_T.
                    string sReadType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    // Sixteen names are tried in order. A name matching none adds no entry, and
                    // the flag keeps its initial true, so the code still looks for
                    // </CHANGE-REQUEST>.
                    if (sReadType == "DDX_REF_T")
                    {
                        rec.m_CHANGE_REQUEST.Add(DDX_REF_T.FromXml(s, out bScanEndTagForChangeRequest));
                    }
                    else if (sReadType == "MO_CT_T")
                    {
                        rec.m_CHANGE_REQUEST.Add(MO_CT_T.FromXml(s, out bScanEndTagForChangeRequest));
                    }
                    else if (sReadType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                    {
                        rec.m_CHANGE_REQUEST.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTagForChangeRequest));
                    }
                    else if (sReadType == "MO_ACTION-MEMBER-T")
                    {
                        rec.m_CHANGE_REQUEST.Add(MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTagForChangeRequest));
                    }
                    else if (sReadType == "MO_CNT-ELEM-REF_T")
                    {
                        rec.m_CHANGE_REQUEST.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTagForChangeRequest));
                    }
                    else if (sReadType == "MO_IF-ELEM-REF_T")
                    {
                        rec.m_CHANGE_REQUEST.Add(MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTagForChangeRequest));
                    }
                    else if (sReadType == "MO_CIP-CONFIGURATION_T")
                    {
                        rec.m_CHANGE_REQUEST.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTagForChangeRequest));
                    }
                    else if (sReadType == "MO_CONFIGURATION-BASE-VALUE_T")
                    {
                        rec.m_CHANGE_REQUEST.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTagForChangeRequest));
                    }
                    else if (sReadType == "MO_CONFIGURATION-VALUE_T")
                    {
                        rec.m_CHANGE_REQUEST.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTagForChangeRequest));
                    }
                    else if (sReadType == "MO_CONTAINER-SPECIFIC-VALUE_T")
                    {
                        rec.m_CHANGE_REQUEST.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTagForChangeRequest));
                    }
                    else if (sReadType == "MO_DATA-VARIANT-CONFIG_T")
                    {
                        rec.m_CHANGE_REQUEST.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTagForChangeRequest));
                    }
                    else if (sReadType == "MO_DATA-VARIANT_T")
                    {
                        rec.m_CHANGE_REQUEST.Add(MO_DATA_VARIANT_T.FromXml(s, out bScanEndTagForChangeRequest));
                    }
                    else if (sReadType == "MO_CRITERION-VALUE_T")
                    {
                        rec.m_CHANGE_REQUEST.Add(MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTagForChangeRequest));
                    }
                    else if (sReadType == "MO_ENUM-TYPE-REF_T")
                    {
                        rec.m_CHANGE_REQUEST.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTagForChangeRequest));
                    }
                    else if (sReadType == "CONNECTION-POINT-REF_T")
                    {
                        rec.m_CHANGE_REQUEST.Add(CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTagForChangeRequest));
                    }
                    else if (sReadType == "RASTER-SETUP_T")
                    {
                        rec.m_CHANGE_REQUEST.Add(RASTER_SETUP_T.FromXml(s, out bScanEndTagForChangeRequest));
                    }
                    // Each branch's FromXml sets this flag the way this method sets bScanEndTag,
                    // so a self-closing entry skips the end-tag step.
                    if (bScanEndTagForChangeRequest)
                    {
                        // 17 is "</CHANGE-REQUEST" (16 characters) plus one; the index advances by
                        // 16 after the test.
                        s.Ensure(17);
                        //  </CHANGE-REQUEST>
                        if ((((uint)(*(uint*)(s.m_aw + s.m_dwIdx)) - '<' - ('/' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 'C' - ('H' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 'A' - ('N' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 6)) - 'G' - ('E' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 8)) - '-' - ('R' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 10)) - 'E' - ('Q' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 12)) - 'U' - ('E' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 14)) - 'S' - ('T' << 16))) != 0)
                        {
                            s.SkipUnknownElements("CHANGE-REQUEST");
                        }
                        s.m_dwIdx += 16;
                        if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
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
                if (rec.m_CHANGE_REQUEST != null)
                {
                    rec.m_CHANGE_REQUEST.TrimExcess();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "COMPU-METHOD-REF";
                // COMPU-METHOD-REF is a single optional reference: 18 is "<COMPU-METHOD-REF" (17
                // characters) plus one.
                s.Ensure(18);
                //  <COMPU-METHOD-REF>
                if (*(ushort*)(s.m_aw + s.m_dwIdx) == '<' &&
                    *(ushort*)(s.m_aw + s.m_dwIdx + 3) == 'M' &&
                    ((((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 'C' - ('O' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 'M' - ('P' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 5)) - 'U' - ('-' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 7)) - 'M' - ('E' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 9)) - 'T' - ('H' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 11)) - 'O' - ('D' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 13)) - '-' - ('R' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 15)) - 'E' - ('F' << 16)))
                    == 0)
                    && s.bIsEndOfName(17))
                {
                    s.m_dwIdx += 17;
                    // Polymorphic reference type
                    bool bScanEndTagForCompuMethodRef = true;
                    // Same dispatch as for CHANGE-REQUEST, but over thirteen names. A name outside
                    // them leaves m_COMPU_METHOD_REF null while the flag stays true, so the
                    // end-tag step still runs.
                    string sReadType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sReadType == "DDX_REF_T")
                    {
                        rec.m_COMPU_METHOD_REF = DDX_REF_T.FromXml(s, out bScanEndTagForCompuMethodRef);
                    }
                    else if (sReadType == "MO_CT_T")
                    {
                        rec.m_COMPU_METHOD_REF = MO_CT_T.FromXml(s, out bScanEndTagForCompuMethodRef);
                    }
                    else if (sReadType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                    {
                        rec.m_COMPU_METHOD_REF = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTagForCompuMethodRef);
                    }
                    else if (sReadType == "MO_ACTION-MEMBER-T")
                    {
                        rec.m_COMPU_METHOD_REF = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTagForCompuMethodRef);
                    }
                    else if (sReadType == "MO_CNT-ELEM-REF_T")
                    {
                        rec.m_COMPU_METHOD_REF = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTagForCompuMethodRef);
                    }
                    else if (sReadType == "MO_CIP-CONFIGURATION_T")
                    {
                        rec.m_COMPU_METHOD_REF = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTagForCompuMethodRef);
                    }
                    else if (sReadType == "MO_CONFIGURATION-BASE-VALUE_T")
                    {
                        rec.m_COMPU_METHOD_REF = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTagForCompuMethodRef);
                    }
                    else if (sReadType == "MO_DATA-VARIANT-CONFIG_T")
                    {
                        rec.m_COMPU_METHOD_REF = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTagForCompuMethodRef);
                    }
                    else if (sReadType == "MO_DATA-VARIANT_T")
                    {
                        rec.m_COMPU_METHOD_REF = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTagForCompuMethodRef);
                    }
                    else if (sReadType == "MO_CRITERION-VALUE_T")
                    {
                        rec.m_COMPU_METHOD_REF = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTagForCompuMethodRef);
                    }
                    else if (sReadType == "MO_ENUM-TYPE-REF_T")
                    {
                        rec.m_COMPU_METHOD_REF = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTagForCompuMethodRef);
                    }
                    else if (sReadType == "CONNECTION-POINT-REF_T")
                    {
                        rec.m_COMPU_METHOD_REF = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTagForCompuMethodRef);
                    }
                    else if (sReadType == "RASTER-SETUP_T")
                    {
                        rec.m_COMPU_METHOD_REF = RASTER_SETUP_T.FromXml(s, out bScanEndTagForCompuMethodRef);
                    }
                    if (bScanEndTagForCompuMethodRef)
                    {
                        // 19 is "</COMPU-METHOD-REF" (18 characters) plus one.
                        s.Ensure(19);
                        //  </COMPU-METHOD-REF>
                        if ((((uint)(*(uint*)(s.m_aw + s.m_dwIdx)) - '<' - ('/' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 'C' - ('O' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 'M' - ('P' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 6)) - 'U' - ('-' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 8)) - 'M' - ('E' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 10)) - 'T' - ('H' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 12)) - 'O' - ('D' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 14)) - '-' - ('R' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 16)) - 'E' - ('F' << 16))) != 0)
                        {
                            s.SkipUnknownElements("COMPU-METHOD-REF");
                        }
                        s.m_dwIdx += 18;
                        if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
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
                s.m_asTagStack[s.m_nTOS] = "UNIT-REF";
                // 10 is "<UNIT-REF" (9 characters) plus one; the +3 pre-check looks for 'I', the
                // fourth character of "<UNIT-REF".
                s.Ensure(10);
                //  <UNIT-REF>
                if (*(ushort*)(s.m_aw + s.m_dwIdx) == '<' &&
                    *(ushort*)(s.m_aw + s.m_dwIdx + 3) == 'I' &&
                    ((((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 'U' - ('N' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 'I' - ('T' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 5)) - '-' - ('R' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 7)) - 'E' - ('F' << 16)))
                    == 0)
                    && s.bIsEndOfName(9))
                {
                    s.m_dwIdx += 9;
                    // Polymorphic reference type
                    bool bScanEndTagForUnitRef = true;
                    // Same thirteen-name dispatch, assigning to m_UNIT_REF; a name outside them
                    // leaves the field null.
                    string sReadType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sReadType == "DDX_REF_T")
                    {
                        rec.m_UNIT_REF = DDX_REF_T.FromXml(s, out bScanEndTagForUnitRef);
                    }
                    else if (sReadType == "MO_CT_T")
                    {
                        rec.m_UNIT_REF = MO_CT_T.FromXml(s, out bScanEndTagForUnitRef);
                    }
                    else if (sReadType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                    {
                        rec.m_UNIT_REF = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTagForUnitRef);
                    }
                    else if (sReadType == "MO_ACTION-MEMBER-T")
                    {
                        rec.m_UNIT_REF = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTagForUnitRef);
                    }
                    else if (sReadType == "MO_CNT-ELEM-REF_T")
                    {
                        rec.m_UNIT_REF = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTagForUnitRef);
                    }
                    else if (sReadType == "MO_CIP-CONFIGURATION_T")
                    {
                        rec.m_UNIT_REF = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTagForUnitRef);
                    }
                    else if (sReadType == "MO_CONFIGURATION-BASE-VALUE_T")
                    {
                        rec.m_UNIT_REF = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTagForUnitRef);
                    }
                    else if (sReadType == "MO_DATA-VARIANT-CONFIG_T")
                    {
                        rec.m_UNIT_REF = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTagForUnitRef);
                    }
                    else if (sReadType == "MO_DATA-VARIANT_T")
                    {
                        rec.m_UNIT_REF = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTagForUnitRef);
                    }
                    else if (sReadType == "MO_CRITERION-VALUE_T")
                    {
                        rec.m_UNIT_REF = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTagForUnitRef);
                    }
                    else if (sReadType == "MO_ENUM-TYPE-REF_T")
                    {
                        rec.m_UNIT_REF = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTagForUnitRef);
                    }
                    else if (sReadType == "CONNECTION-POINT-REF_T")
                    {
                        rec.m_UNIT_REF = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTagForUnitRef);
                    }
                    else if (sReadType == "RASTER-SETUP_T")
                    {
                        rec.m_UNIT_REF = RASTER_SETUP_T.FromXml(s, out bScanEndTagForUnitRef);
                    }
                    if (bScanEndTagForUnitRef)
                    {
                        // 11 is "</UNIT-REF" (10 characters) plus one.
                        s.Ensure(11);
                        //  </UNIT-REF>
                        if ((((uint)(*(uint*)(s.m_aw + s.m_dwIdx)) - '<' - ('/' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 'U' - ('N' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 'I' - ('T' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 6)) - '-' - ('R' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 8)) - 'E' - ('F' << 16))) != 0)
                        {
                            s.SkipUnknownElements("UNIT-REF");
                        }
                        s.m_dwIdx += 10;
                        if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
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
                s.m_asTagStack[s.m_nTOS] = "LOWER-LIMIT";
                // LOWER-LIMIT carries a number rather than a child object: 13 is "<LOWER-LIMIT"
                // (12 characters) plus one.
                s.Ensure(13);
                //  <LOWER-LIMIT>
                if (*(ushort*)(s.m_aw + s.m_dwIdx) == '<' &&
                    *(ushort*)(s.m_aw + s.m_dwIdx + 3) == 'W' &&
                    ((((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 'L' - ('O' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 'W' - ('E' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 5)) - 'R' - ('-' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 7)) - 'L' - ('I' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 9)) - 'M' - ('I' << 16)) |
                    ((uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 11)) - 'T')) == 0)
                    && s.bIsEndOfName(12))
                {
                    s.m_dwIdx += 12;
                    // Any attributes on the limit element are skipped; only its text is kept.
                    s.SkipAttributes();
                    // The end-tag test follows straight after, so it expects GetDouble to stop
                    // with the index on "</LOWER-LIMIT"; if it does not, SkipUnknownElements runs
                    // first.
                    rec.m_LOWER_LIMIT = s.GetDouble();
                    // Marks the limit present so ToXml writes it back, including a value of 0 read
                    // from the file.
                    rec.m_LOWER_LIMITSpecified = true;
                    // No self-closing form is handled for numeric elements: after the value, a
                    // closing "</LOWER-LIMIT" (13 characters, 14 requested) is always expected.
                    s.Ensure(14);
                    //  </LOWER-LIMIT>
                    if ((((uint)(*(uint*)(s.m_aw + s.m_dwIdx)) - '<' - ('/' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 'L' - ('O' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 'W' - ('E' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 6)) - 'R' - ('-' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 8)) - 'L' - ('I' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 10)) - 'M' - ('I' << 16)) |
                        ((uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 12)) - 'T'))
                        != 0)
                    {
                        s.SkipUnknownElements("LOWER-LIMIT");
                    }
                    s.m_dwIdx += 13;
                    if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                    {
                        s.m_dwIdx++;
                    }
                    else
                    {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "UPPER-LIMIT";
                // UPPER-LIMIT is read the same way as LOWER-LIMIT: 13 is "<UPPER-LIMIT" (12
                // characters) plus one.
                s.Ensure(13);
                //  <UPPER-LIMIT>
                if (*(ushort*)(s.m_aw + s.m_dwIdx) == '<' &&
                    *(ushort*)(s.m_aw + s.m_dwIdx + 3) == 'P' &&
                    ((((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 'U' - ('P' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 'P' - ('E' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 5)) - 'R' - ('-' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 7)) - 'L' - ('I' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 9)) - 'M' - ('I' << 16)) |
                    ((uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 11)) - 'T')) == 0)
                    && s.bIsEndOfName(12))
                {
                    s.m_dwIdx += 12;
                    s.SkipAttributes();
                    rec.m_UPPER_LIMIT = s.GetDouble();
                    // Set independently of the lower limit; neither method compares the two
                    // limits.
                    rec.m_UPPER_LIMITSpecified = true;
                    s.Ensure(14);
                    //  </UPPER-LIMIT>
                    if ((((uint)(*(uint*)(s.m_aw + s.m_dwIdx)) - '<' - ('/' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 'U' - ('P' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 'P' - ('E' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 6)) - 'R' - ('-' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 8)) - 'L' - ('I' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 10)) - 'M' - ('I' << 16)) |
                        ((uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 12)) - 'T'))
                        != 0)
                    {
                        s.SkipUnknownElements("UPPER-LIMIT");
                    }
                    s.m_dwIdx += 13;
                    if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                    {
                        s.m_dwIdx++;
                    }
                    else
                    {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "VALUES-CODED";
                // 14 is "<VALUES-CODED" (13 characters) plus one. The +3 pre-check 'L' is the same
                // for VALUES-PHYS, so only the full test tells them apart.
                s.Ensure(14);
                //  <VALUES-CODED>
                if (*(ushort*)(s.m_aw + s.m_dwIdx) == '<' &&
                    *(ushort*)(s.m_aw + s.m_dwIdx + 3) == 'L' &&
                    ((((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 'V' - ('A' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 'L' - ('U' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 5)) - 'E' - ('S' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 7)) - '-' - ('C' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 9)) - 'O' - ('D' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 11)) - 'E' - ('D' << 16)))
                    == 0)
                    && s.bIsEndOfName(13))
                {
                    s.m_dwIdx += 13;
                    bool bScanEndTagForValuesCoded;
                    rec.m_VALUES_CODED = MELRELOR.VALUES_CODED_T.FromXml(s, out bScanEndTagForValuesCoded);
                    if (bScanEndTagForValuesCoded)
                    {
                        s.Ensure(15);
                        //  </VALUES-CODED>
                        if ((((uint)(*(uint*)(s.m_aw + s.m_dwIdx)) - '<' - ('/' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 'V' - ('A' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 'L' - ('U' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 6)) - 'E' - ('S' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 8)) - '-' - ('C' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 10)) - 'O' - ('D' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 12)) - 'E' - ('D' << 16))) != 0)
                        {
                            s.SkipUnknownElements("VALUES-CODED");
                        }
                        s.m_dwIdx += 14;
                        if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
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
                s.m_asTagStack[s.m_nTOS] = "VALUES-PHYS";
                // 13 is "<VALUES-PHYS" (12 characters) plus one. VALUES-CODED has already been
                // tried, so a VALUES-CODED placed after this element is not read.
                s.Ensure(13);
                //  <VALUES-PHYS>
                if (*(ushort*)(s.m_aw + s.m_dwIdx) == '<' &&
                    *(ushort*)(s.m_aw + s.m_dwIdx + 3) == 'L' &&
                    ((((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 'V' - ('A' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 'L' - ('U' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 5)) - 'E' - ('S' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 7)) - '-' - ('P' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 9)) - 'H' - ('Y' << 16)) |
                    ((uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 11)) - 'S'))
                    == 0)
                    && s.bIsEndOfName(12))
                {
                    s.m_dwIdx += 12;
                    bool bScanEndTagForValuesPhys;
                    rec.m_VALUES_PHYS = MELRELOR.VALUES_PHYS_T.FromXml(s, out bScanEndTagForValuesPhys);
                    if (bScanEndTagForValuesPhys)
                    {
                        s.Ensure(14);
                        //  </VALUES-PHYS>
                        if ((((uint)(*(uint*)(s.m_aw + s.m_dwIdx)) - '<' - ('/' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 'V' - ('A' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 'L' - ('U' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 6)) - 'E' - ('S' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 8)) - '-' - ('P' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 10)) - 'H' - ('Y' << 16)) |
                            ((uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 12)) - 'S')) != 0)
                        {
                            s.SkipUnknownElements("VALUES-PHYS");
                        }
                        s.m_dwIdx += 13;
                        if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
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
                s.m_asTagStack[s.m_nTOS] = "DISPLAY-FORMAT";
                // 16 is "<DISPLAY-FORMAT" (15 characters) plus one.
                s.Ensure(16);
                //  <DISPLAY-FORMAT>
                if (*(ushort*)(s.m_aw + s.m_dwIdx) == '<' &&
                    *(ushort*)(s.m_aw + s.m_dwIdx + 3) == 'S' &&
                    ((((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 'D' - ('I' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 'S' - ('P' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 5)) - 'L' - ('A' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 7)) - 'Y' - ('-' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 9)) - 'F' - ('O' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 11)) - 'R' - ('M' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 13)) - 'A' - ('T' << 16)))
                    == 0)
                    && s.bIsEndOfName(15))
                {
                    s.m_dwIdx += 15;
                    s.SkipAttributes();
                    // The text from GetString is stored with no format check; ToXml writes it back
                    // whenever the field is non-null.
                    rec.m_DISPLAY_FORMAT = s.GetString();
                    // 17 is "</DISPLAY-FORMAT" (16 characters) plus one.
                    s.Ensure(17);
                    //  </DISPLAY-FORMAT>
                    if ((((uint)(*(uint*)(s.m_aw + s.m_dwIdx)) - '<' - ('/' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 'D' - ('I' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 'S' - ('P' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 6)) - 'L' - ('A' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 8)) - 'Y' - ('-' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 10)) - 'F' - ('O' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 12)) - 'R' - ('M' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 14)) - 'A' - ('T' << 16))) != 0)
                    {
                        s.SkipUnknownElements("DISPLAY-FORMAT");
                    }
                    s.m_dwIdx += 16;
                    if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                    {
                        s.m_dwIdx++;
                    }
                    else
                    {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "BITMASK";
                // 9 is "<BITMASK" (8 characters) plus one.
                s.Ensure(9);
                //  <BITMASK>
                if (*(ushort*)(s.m_aw + s.m_dwIdx) == '<' &&
                    *(ushort*)(s.m_aw + s.m_dwIdx + 3) == 'T' &&
                    ((((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 'B' - ('I' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 'T' - ('M' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 5)) - 'A' - ('S' << 16)) |
                    ((uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 7)) - 'K')) == 0)
                    && s.bIsEndOfName(8))
                {
                    s.m_dwIdx += 8;
                    s.SkipAttributes();
                    // The mask is read with GetUInt64, and its presence is recorded in
                    // BITMASKSpecified, the flag ToXml checks.
                    rec.m_BITMASK = s.GetUInt64();
                    rec.m_BITMASKSpecified = true;
                    s.Ensure(10);
                    //  </BITMASK>
                    if ((((uint)(*(uint*)(s.m_aw + s.m_dwIdx)) - '<' - ('/' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 'B' - ('I' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 'T' - ('M' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 6)) - 'A' - ('S' << 16)) |
                        ((uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 8)) - 'K')) != 0)
                    {
                        s.SkipUnknownElements("BITMASK");
                    }
                    s.m_dwIdx += 9;
                    if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                    {
                        s.m_dwIdx++;
                    }
                    else
                    {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "MAX-REFRESH";
                // 13 is "<MAX-REFRESH" (12 characters) plus one.
                s.Ensure(13);
                //  <MAX-REFRESH>
                if (*(ushort*)(s.m_aw + s.m_dwIdx) == '<' &&
                    *(ushort*)(s.m_aw + s.m_dwIdx + 3) == 'X' &&
                    ((((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 'M' - ('A' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 'X' - ('-' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 5)) - 'R' - ('E' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 7)) - 'F' - ('R' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 9)) - 'E' - ('S' << 16)) |
                    ((uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 11)) - 'H')) == 0)
                    && s.bIsEndOfName(12))
                {
                    s.m_dwIdx += 12;
                    // Polymorphic reference type
                    bool bScanEndTagForMaxRefresh = true;
                    // Same thirteen-name dispatch as for UNIT-REF, assigning to m_MAX_REFRESH.
                    string sReadType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sReadType == "DDX_REF_T")
                    {
                        rec.m_MAX_REFRESH = DDX_REF_T.FromXml(s, out bScanEndTagForMaxRefresh);
                    }
                    else if (sReadType == "MO_CT_T")
                    {
                        rec.m_MAX_REFRESH = MO_CT_T.FromXml(s, out bScanEndTagForMaxRefresh);
                    }
                    else if (sReadType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                    {
                        rec.m_MAX_REFRESH = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTagForMaxRefresh);
                    }
                    else if (sReadType == "MO_ACTION-MEMBER-T")
                    {
                        rec.m_MAX_REFRESH = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTagForMaxRefresh);
                    }
                    else if (sReadType == "MO_CNT-ELEM-REF_T")
                    {
                        rec.m_MAX_REFRESH = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTagForMaxRefresh);
                    }
                    else if (sReadType == "MO_CIP-CONFIGURATION_T")
                    {
                        rec.m_MAX_REFRESH = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTagForMaxRefresh);
                    }
                    else if (sReadType == "MO_CONFIGURATION-BASE-VALUE_T")
                    {
                        rec.m_MAX_REFRESH = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTagForMaxRefresh);
                    }
                    else if (sReadType == "MO_DATA-VARIANT-CONFIG_T")
                    {
                        rec.m_MAX_REFRESH = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTagForMaxRefresh);
                    }
                    else if (sReadType == "MO_DATA-VARIANT_T")
                    {
                        rec.m_MAX_REFRESH = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTagForMaxRefresh);
                    }
                    else if (sReadType == "MO_CRITERION-VALUE_T")
                    {
                        rec.m_MAX_REFRESH = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTagForMaxRefresh);
                    }
                    else if (sReadType == "MO_ENUM-TYPE-REF_T")
                    {
                        rec.m_MAX_REFRESH = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTagForMaxRefresh);
                    }
                    else if (sReadType == "CONNECTION-POINT-REF_T")
                    {
                        rec.m_MAX_REFRESH = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTagForMaxRefresh);
                    }
                    else if (sReadType == "RASTER-SETUP_T")
                    {
                        rec.m_MAX_REFRESH = RASTER_SETUP_T.FromXml(s, out bScanEndTagForMaxRefresh);
                    }
                    if (bScanEndTagForMaxRefresh)
                    {
                        // 14 is "</MAX-REFRESH" (13 characters) plus one.
                        s.Ensure(14);
                        //  </MAX-REFRESH>
                        if ((((uint)(*(uint*)(s.m_aw + s.m_dwIdx)) - '<' - ('/' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 'M' - ('A' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 'X' - ('-' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 6)) - 'R' - ('E' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 8)) - 'F' - ('R' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 10)) - 'E' - ('S' << 16)) |
                            ((uint)(*(ushort*)(s.m_aw + s.m_dwIdx + 12)) - 'H'))
                            != 0)
                        {
                            s.SkipUnknownElements("MAX-REFRESH");
                        }
                        s.m_dwIdx += 13;
                        if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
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
                s.m_asTagStack[s.m_nTOS] = "VISIBILITY";
                // 12 is "<VISIBILITY" (11 characters) plus one.
                s.Ensure(12);
                //  <VISIBILITY>
                if (*(ushort*)(s.m_aw + s.m_dwIdx) == '<' &&
                    *(ushort*)(s.m_aw + s.m_dwIdx + 3) == 'S' &&
                    ((((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 'V' - ('I' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 'S' - ('I' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 5)) - 'B' - ('I' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 7)) - 'L' - ('I' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 9)) - 'T' - ('Y' << 16)))
                    == 0)
                    && s.bIsEndOfName(11))
                {
                    s.m_dwIdx += 11;
                    s.SkipAttributes();
                    // GetEnumValue is given the same label table that ToXml indexes, and its
                    // result is cast straight to VISIBILITY_T, so the enum values here and the
                    // table positions in ToXml must stay aligned.
                    rec.m_VISIBILITY = (MELRELOR.VISIBILITY_T)s.GetEnumValue(EnumLabels.aVISIBILITY_T);
                    rec.m_VISIBILITYSpecified = true;
                    // 13 is "</VISIBILITY" (12 characters) plus one.
                    s.Ensure(13);
                    //  </VISIBILITY>
                    if ((((uint)(*(uint*)(s.m_aw + s.m_dwIdx)) - '<' - ('/' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 'V' - ('I' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 'S' - ('I' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 6)) - 'B' - ('I' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 8)) - 'L' - ('I' << 16)) |
                        ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 10)) - 'T' - ('Y' << 16)))
                        != 0)
                    {
                        s.SkipUnknownElements("VISIBILITY");
                    }
                    s.m_dwIdx += 12;
                    if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                    {
                        s.m_dwIdx++;
                    }
                    else
                    {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "VARIABLE-REF";
                // 14 is "<VARIABLE-REF" (13 characters) plus one; this is the last child section
                // scanned.
                s.Ensure(14);
                //  <VARIABLE-REF>
                if (*(ushort*)(s.m_aw + s.m_dwIdx) == '<' &&
                    *(ushort*)(s.m_aw + s.m_dwIdx + 3) == 'R' &&
                    ((((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 1)) - 'V' - ('A' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 3)) - 'R' - ('I' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 5)) - 'A' - ('B' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 7)) - 'L' - ('E' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 9)) - '-' - ('R' << 16)) |
                    ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 11)) - 'E' - ('F' << 16)))
                    == 0)
                    && s.bIsEndOfName(13))
                {
                    s.m_dwIdx += 13;
                    // Polymorphic reference type
                    bool bScanEndTagForVariableRef = true;
                    // Thirteen-name dispatch into m_VARIABLE_REF, the one field this class adds to
                    // its base.
                    string sReadType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sReadType == "DDX_REF_T")
                    {
                        rec.m_VARIABLE_REF = DDX_REF_T.FromXml(s, out bScanEndTagForVariableRef);
                    }
                    else if (sReadType == "MO_CT_T")
                    {
                        rec.m_VARIABLE_REF = MO_CT_T.FromXml(s, out bScanEndTagForVariableRef);
                    }
                    else if (sReadType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                    {
                        rec.m_VARIABLE_REF = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTagForVariableRef);
                    }
                    else if (sReadType == "MO_ACTION-MEMBER-T")
                    {
                        rec.m_VARIABLE_REF = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTagForVariableRef);
                    }
                    else if (sReadType == "MO_CNT-ELEM-REF_T")
                    {
                        rec.m_VARIABLE_REF = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTagForVariableRef);
                    }
                    else if (sReadType == "MO_CIP-CONFIGURATION_T")
                    {
                        rec.m_VARIABLE_REF = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTagForVariableRef);
                    }
                    else if (sReadType == "MO_CONFIGURATION-BASE-VALUE_T")
                    {
                        rec.m_VARIABLE_REF = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTagForVariableRef);
                    }
                    else if (sReadType == "MO_DATA-VARIANT-CONFIG_T")
                    {
                        rec.m_VARIABLE_REF = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTagForVariableRef);
                    }
                    else if (sReadType == "MO_DATA-VARIANT_T")
                    {
                        rec.m_VARIABLE_REF = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTagForVariableRef);
                    }
                    else if (sReadType == "MO_CRITERION-VALUE_T")
                    {
                        rec.m_VARIABLE_REF = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTagForVariableRef);
                    }
                    else if (sReadType == "MO_ENUM-TYPE-REF_T")
                    {
                        rec.m_VARIABLE_REF = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTagForVariableRef);
                    }
                    else if (sReadType == "CONNECTION-POINT-REF_T")
                    {
                        rec.m_VARIABLE_REF = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTagForVariableRef);
                    }
                    else if (sReadType == "RASTER-SETUP_T")
                    {
                        rec.m_VARIABLE_REF = RASTER_SETUP_T.FromXml(s, out bScanEndTagForVariableRef);
                    }
                    if (bScanEndTagForVariableRef)
                    {
                        // 15 is "</VARIABLE-REF" (14 characters) plus one.
                        s.Ensure(15);
                        //  </VARIABLE-REF>
                        if ((((uint)(*(uint*)(s.m_aw + s.m_dwIdx)) - '<' - ('/' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 2)) - 'V' - ('A' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 4)) - 'R' - ('I' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 6)) - 'A' - ('B' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 8)) - 'L' - ('E' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 10)) - '-' - ('R' << 16)) |
                            ((uint)(*(uint*)(s.m_aw + s.m_dwIdx + 12)) - 'E' - ('F' << 16))) != 0)
                        {
                            s.SkipUnknownElements("VARIABLE-REF");
                        }
                        s.m_dwIdx += 14;
                        if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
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
                // Pops the slot pushed before SHORT-NAME, restoring the caller's stack depth;
                // anything still ahead is left for the caller's end-tag check.
                s.m_nTOS--;
            }
            // On the self-closing path the record holds only ID; otherwise each child section has
            // been tried once, in order.
            return rec;
        }
    }
}
