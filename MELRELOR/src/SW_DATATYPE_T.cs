/*
 * Holds the references and display settings of a data type and converts the whole object,
 * including the fields it inherits from SW_BASE_T, to and from XML. ToXml writes a begin tag with
 * an ID attribute, then each child element that is set, in a fixed order, and then the closing
 * tag. FromXml reads the same elements back in that same order through a character-level scanner,
 * so the two methods must keep the sequence in step. FromXml shares state with the scanner: a raw
 * character buffer and an index that moves forward as text is consumed, plus a tag stack whose top
 * slot names the element currently being looked for. Every begin-tag and end-tag test goes through
 * IsAt, which compares text at the scanner's current index.
 */
namespace MELRELOR
{
    using System.Collections.Generic;

    /// <summary>
    /// Base class for display and CC-value data types.
    /// </summary>
    public class SW_DATATYPE_T : SW_BASE_T
    {
        /// <summary>
        /// Creates a reference to a base type.
        /// </summary>
        protected DDX_REF_T m_BASE_TYPE_REF;

        /// <summary>
        /// Creates a reference to a compu method.
        /// </summary>
        protected DDX_REF_T m_COMPU_METHOD_REF;

        /// <summary>
        /// Creates an optional reference to a unit.
        /// This reference can be used to specify an additional unit to the quantity type.
        /// </summary>
        protected DDX_REF_T m_UNIT_REF;

        /// <summary>
        /// Specifies the display format to be used when no compu-method is specified.
        /// </summary>
        protected string m_DISPLAY_FORMAT;

        /// <summary>
        /// Differentiation between BITVECTOR_TYPE and BIT_FIELD_TYPE.
        /// </summary>
        protected bool m_DDBIT_TYPE;
        /// <summary>Use this property to check if the field m_DDBIT_TYPE is specified.</summary>
        protected bool m_DDBIT_TYPESpecified;

        /// <summary>
        /// Creates a reference to a base type.
        /// </summary>
        public DDX_REF_T BASE_TYPE_REF
        {
            get
            {
                return this.m_BASE_TYPE_REF;
            }
            set
            {
                // FromXml throws ElementNotOptional when BASE-TYPE-REF is missing, and ToXml
                // leaves that element out when this field is null. Keep this reference non-null
                // for any output that FromXml must read back. The value may be any DDX_REF_T
                // subclass, because FromXml picks the concrete class from the type name the
                // scanner reports.
                this.m_BASE_TYPE_REF = value;
            }
        }

        /// <summary>
        /// Creates a reference to a compu method.
        /// </summary>
        public DDX_REF_T COMPU_METHOD_REF
        {
            get
            {
                return this.m_COMPU_METHOD_REF;
            }
            set
            {
                // A null value makes ToXml leave COMPU-METHOD-REF out. FromXml accepts the
                // element's absence and leaves the field null, so a null compu-method reference
                // survives a write and read cycle unchanged.
                this.m_COMPU_METHOD_REF = value;
            }
        }

        /// <summary>
        /// Creates an optional reference to a unit.<para />
        /// This reference can be used to specify an additional unit to the quantity type.
        /// </summary>
        public DDX_REF_T UNIT_REF
        {
            get
            {
                return this.m_UNIT_REF;
            }
            set
            {
                // Like the other references, this one is written with DDX_REF_T as the declared
                // type. When FromXml reads it back, it is rebuilt as whichever subclass GetXmlType
                // names. If UNIT-REF is absent, the field stays null.
                this.m_UNIT_REF = value;
            }
        }

        /// <summary>
        /// Specifies the display format to be used when no compu-method is specified.
        /// </summary>
        public string DISPLAY_FORMAT
        {
            get
            {
                return this.m_DISPLAY_FORMAT;
            }
            set
            {
                // ToXml tests only for null. An empty string therefore still writes an empty
                // DISPLAY-FORMAT element, while null writes nothing.
                this.m_DISPLAY_FORMAT = value;
            }
        }

        /// <summary>
        /// Differentiation between BITVECTOR_TYPE and BIT_FIELD_TYPE.
        /// </summary>
        public bool DDBIT_TYPE
        {
            get
            {
                return this.m_DDBIT_TYPE;
            }
            set
            {
                this.m_DDBIT_TYPE = value;
                // Setting the value also marks it as specified. ToXml checks this flag rather than
                // the value, so assigning false still writes <DDBIT-TYPE>false</DDBIT-TYPE>.
                // Without the flag, the element would be dropped and a reader would see it as
                // absent instead of false.
                this.m_DDBIT_TYPESpecified = true;
            }
        }

        /// <summary>Use this property to check if the <see cref="SW_DATATYPE_T.DDBIT_TYPE"/> field is specified.</summary>
        public bool DDBIT_TYPESpecified
        {
            get
            {
                return this.m_DDBIT_TYPESpecified;
            }
            // Clearing the flag hides DDBIT-TYPE from ToXml but does not reset m_DDBIT_TYPE. If
            // the flag is set true again through this setter, the earlier stored value reappears
            // in the output, not false.
            set { this.m_DDBIT_TYPESpecified = value; }
        }

        /// <summary>Performs the serialization from the class to XML.</summary>
        /// <param name="sbXml">Stream for the serialization.</param>
        /// <param name="sTag">XML tag start and end.</param>
        /// <param name="sType">Type of the tag.</param>
        internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
        {
            // This fixed reserve is 5 + 6 + 13 + 12 = 36 characters. The literal text of the begin
            // tag is '<', the optional 25-character xsi:type attribute, the 5 characters of ID=",
            // the closing quote and '>', CR and LF, which is 35 characters at most, so 36 covers
            // it. The begin tag is written with InternalAppend, and those calls rely on the room
            // reserved by the Ensure call below.
            const uint nCapacity = 5 + 6
                + 13 + 12;
            uint nAllocate = nCapacity;

            // The reserve grows by the tag length plus eight characters for each ID character, and
            // a null ID counts as zero. For a 10-character tag and a 4-character ID, 36 + 10 + 4 *
            // 8 = 78 characters are ensured before any InternalAppend call. The += also stores the
            // total in nAllocate, which is not read again afterwards.
            sbXml.Ensure(nAllocate += (uint) (sTag.Length +
                   (m_ID?.Length ?? 0) * 8));
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // xsi:type is added only when the caller's declared type is something other than
            // SW_DATATYPE_T. A reader that expects this exact class therefore sees a plain
            // element, while one that expects a base type is told which concrete class to build.
            if (sType != "SW_DATATYPE_T")
            {
                sbXml.InternalAppend(" xsi:type=\"SW_DATATYPE_T\"");
            }

            // The ID attribute is written on every call, whatever m_ID holds. FromXml rejects a
            // begin tag that lacks it with MissingAttributeInClass. EncodeAppend writes the value
            // between the quotes.
            sbXml.InternalAppend(" ID=\"");
            sbXml.EncodeAppend(m_ID);
            sbXml.InternalAppend('\"');

            // The begin tag ends with '>' followed by CR LF. Each child below writes its own tags
            // and line ends, and the matching closing tag is added at the end of the method.
            sbXml.InternalAppend('>', '\r', '\n');
            // Children are written in the exact order FromXml scans for them: SHORT-NAME,
            // LONG-NAME, DESC, ASAM-SDGS, CONF-UNIT, DECL-FILE, DECL-SRCSEC, DEF-SRCSEC,
            // ACCESS-FREQ, REP-MODEL, VAR-CRITERION, SYMBOL-LINK, MC-NAME, then the fields of this
            // class. FromXml tests for each name only once, at its own position, so an element
            // moved out of place here would not be read there.
            if (m_SHORT_NAME != null)
                m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");

            // A null list writes nothing, and an empty list writes nothing as well. Null entries
            // inside a list are skipped by ?., so after a write and read cycle the list has no
            // nulls, and an empty list comes back as null.
            if (m_LONG_NAME != null)
                foreach (var t in m_LONG_NAME)
                    t?.ToXml(sbXml, "LONG-NAME");

            if (m_DESC != null)
                foreach (var t in m_DESC)
                    t?.ToXml(sbXml, "DESC");

            if (m_ASAM_SDGS != null)
                m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");

            // Text children are written as one line each, with the value passed through
            // EncodeAppend between literal tags. Null leaves the element out entirely. An empty
            // string produces an empty element that FromXml reads back through GetString.
            if (m_CONF_UNIT != null)
            {
                {
                    // String, optional.
                    sbXml.Append("<CONF-UNIT>");
                    sbXml.EncodeAppend(m_CONF_UNIT);
                    sbXml.Append("</CONF-UNIT>\r\n");
                }
            }

            if (m_DECL_FILE != null)
            {
                {
                    // String, optional.
                    sbXml.Append("<DECL-FILE>");
                    sbXml.EncodeAppend(m_DECL_FILE);
                    sbXml.Append("</DECL-FILE>\r\n");
                }
            }

            // Each reference is written with DDX_REF_T as its declared type. That is the same base
            // name FromXml passes to GetXmlType for these elements, so the subclass of each entry
            // can be recovered on reading.
            if (m_DECL_SRCSEC != null)
                foreach (var t in m_DECL_SRCSEC)
                    t?.ToXml(sbXml, "DECL-SRCSEC", "DDX_REF_T");

            if (m_DEF_SRCSEC != null)
                foreach (var t in m_DEF_SRCSEC)
                    t?.ToXml(sbXml, "DEF-SRCSEC", "DDX_REF_T");

            // ACCESS-FREQ and REP-MODEL hold a single reference each. FromXml matches at most one
            // element of each name at this point.
            if (m_ACCESS_FREQ != null)
                m_ACCESS_FREQ.ToXml(sbXml, "ACCESS-FREQ", "DDX_REF_T");

            if (m_REP_MODEL != null)
                m_REP_MODEL.ToXml(sbXml, "REP-MODEL", "DDX_REF_T");

            if (m_VAR_CRITERION != null)
                foreach (var t in m_VAR_CRITERION)
                    t?.ToXml(sbXml, "VAR-CRITERION", "DDX_REF_T");

            // SYMBOL-LINK is written by its own class. FromXml rebuilds it with
            // SW_SYMBOL_LINK_T.FromXml.
            if (m_SYMBOL_LINK != null)
                m_SYMBOL_LINK.ToXml(sbXml, "SYMBOL-LINK");

            if (m_MC_NAME != null)
            {
                {
                    // String, optional.
                    sbXml.Append("<MC-NAME>");
                    sbXml.EncodeAppend(m_MC_NAME);
                    sbXml.Append("</MC-NAME>\r\n");
                }
            }

            // From here on, the fields declared in this class follow the inherited ones. FromXml
            // requires BASE-TYPE-REF and throws when it is missing, while COMPU-METHOD-REF and
            // UNIT-REF may be absent.
            if (m_BASE_TYPE_REF != null)
                m_BASE_TYPE_REF.ToXml(sbXml, "BASE-TYPE-REF", "DDX_REF_T");

            if (m_COMPU_METHOD_REF != null)
                m_COMPU_METHOD_REF.ToXml(sbXml, "COMPU-METHOD-REF", "DDX_REF_T");

            if (m_UNIT_REF != null)
                m_UNIT_REF.ToXml(sbXml, "UNIT-REF", "DDX_REF_T");

            if (m_DISPLAY_FORMAT != null)
            {
                {
                    // String, optional.
                    sbXml.Append("<DISPLAY-FORMAT>");
                    sbXml.EncodeAppend(m_DISPLAY_FORMAT);
                    sbXml.Append("</DISPLAY-FORMAT>\r\n");
                }
            }

            // Only the specified flag decides whether the element appears. The value is then
            // written as the lowercase literal true or false.
            if (m_DDBIT_TYPESpecified)
            {
                if (m_DDBIT_TYPE)
                {
                    // Boolean, optional.
                    sbXml.Append("<DDBIT-TYPE>true</DDBIT-TYPE>\r\n");
                }
                else
                {
                    // Boolean, optional.
                    sbXml.Append("<DDBIT-TYPE>false</DDBIT-TYPE>\r\n");
                }
            }

            // The 5 reserved characters are '<', '/', '>', CR and LF, plus the tag itself. For a
            // 10-character tag, 15 characters are ensured before the InternalAppend calls that
            // follow.
            sbXml.Ensure((uint) (5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        /// <summary>Checks whether the scanner buffer holds the given text at the current position.</summary>
        /// <param name="s">Scanner to check.</param>
        /// <param name="sText">Text to compare with.</param>
        /// <returns>True if the text is found at the current position.</returns>
        private static unsafe bool IsAt(XmlHelper.XmlScanner s, string sText)
        {
            // No bounds check is done here. The caller must have called Ensure with at least
            // sText.Length characters, or indexing reads past the buffer. Comparison is exact and
            // case-sensitive.
            char* aw = s.m_aw;
            // The scanner index is read but not moved, so after a match the caller advances by the
            // tag length itself. Only a prefix is compared. For a buffer holding <DESCRIPTION,
            // IsAt(s, "<DESC") returns true, which is why every begin-tag test in FromXml also
            // calls bIsEndOfName with the tag length.
            uint dwIdx = s.m_dwIdx;
            for (int i = 0; i < sText.Length; i++)
            {
                // Characters are compared one by one at unsigned offsets from the scanner index,
                // and the method returns false at the first difference. For "</DESC", the buffer
                // must match '<', '/', 'D', 'E', 'S', 'C' in that order.
                if (aw[dwIdx + (uint) i] != sText[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>Creates an instance of class <see cref="SW_DATATYPE_T"/> from XML.</summary>
        /// <param name="s">Scanner to scan XML from.</param>
        /// <param name="bScanEndTag">True if caller should expect an end tag.</param>
        /// <returns>Generated instance.</returns>
        internal static unsafe SW_DATATYPE_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            // The instance is created before any scanning. A child element that is absent leaves
            // its field at the default: null for references, strings and lists, and false for
            // DDBIT-TYPE and its flag.
            var instance = new SW_DATATYPE_T();

            // Attributes
            bool bID = false;
            // This loop reads the attributes of the begin tag. It stops only at '>' or "/>", so
            // each pass must either consume an attribute or break out.
            while (true)
            {
                // Whitespace is skipped first, so the index points at an attribute name or at the
                // end of the tag. Ensure(3) then makes the three characters tested below readable.
                s.SkipWhitespace();
                s.Ensure(3);
                // The current attribute name is set to ID on every pass, even when the attribute
                // turns out to be some other one. It is cleared after the loop ends.
                s.m_sCurAttr = "ID";
                {
                    char* tag = s.m_aw;
                    uint idx = s.m_dwIdx;
                    // A match requires "ID=" with no whitespace before the '=', and the third
                    // character must be '='. Because of that, IDX="1" and ID ="1" do not match
                    // here and are handed to SkipAttribute.
                    if (tag[idx] == 'I' && tag[idx + 1] == 'D' && tag[idx + 2] == '=')
                    {
                        // The index moves past "ID=" so that GetAttrString starts at the value. A
                        // second ID attribute in the same tag throws AttributeAlreadyDefined
                        // instead of overwriting the first.
                        s.m_dwIdx = idx + 3;
                        if (bID)
                        {
                            throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");
                        }

                        // String.
                        instance.m_ID = s.GetAttrString();
                        bID = true;
                        continue;
                    }

                    // Because && binds more tightly than ||, this reads as '>' or "/>". The index
                    // is left on that character so the end-of-begin-tag code below can tell the
                    // two cases apart.
                    if (tag[idx] == '>' || tag[idx] == '/' && tag[idx + 1] == '>')
                    {
                        break;
                    }

                    // Any attribute other than ID, including xsi:type and namespace declarations,
                    // is skipped and its value is discarded.
                    s.SkipAttribute();
                    continue;
                }
            }
            s.m_sCurAttr = null;

            // A begin tag without ID is rejected here, after every attribute has been scanned.
            if (!bID)
            {
                throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "SW_DATATYPE_T");
            }

            // The flag defaults to true, meaning that child elements and an end tag follow. Only
            // the self-closing path below can change it.
            bScanEndTag = true;

            // End of begin tag
            char* aw = s.m_aw;
            uint dwIdx = s.m_dwIdx;
            // A plain '>' is consumed in place. Any other character, which can only be the '/' of
            // "/>", is passed to bCloseTag, and its result decides whether a body and an end tag
            // follow.
            if (aw[dwIdx] == '>')
            {
                s.m_dwIdx = dwIdx + 1;
            }
            else
            {
                bScanEndTag = s.bCloseTag();
            }

            // Whitespace is skipped so that the first child test starts at '<'.
            s.SkipWhitespace();
            // When there is no body, every child test is skipped, including the required
            // SHORT-NAME and BASE-TYPE-REF. The returned instance then carries only its ID.
            if (bScanEndTag)
            {
                // One tag-stack slot is pushed for the whole body. Before each element below, the
                // same slot is overwritten with the name being looked for, and nested FromXml
                // calls push above it.
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";

                // "<SHORT-NAME" is 11 characters. Ensuring 12 also makes readable the character
                // after the name, which bIsEndOfName(11) tests.
                s.Ensure(12);
                // SHORT-NAME is the only inherited element that FromXml requires. If it is not the
                // first child, ElementNotOptional is thrown.
                if (IsAt(s, "<SHORT-NAME") && s.bIsEndOfName(11))
                {
                    // The index moves past the name, so the child's FromXml starts at its
                    // attributes. The child reports through bScanEndTag0 whether it had a body.
                    s.m_dwIdx += 11;

                    // Class (singleton)
                    instance.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bool bScanEndTag0);

                    if (bScanEndTag0)
                    {
                        // "</SHORT-NAME" is 12 characters. Ensuring 13 covers the character tested
                        // for '>' right after the advance below.
                        s.Ensure(13);
                        if (!IsAt(s, "</SHORT-NAME"))
                        {
                            // Content the child did not consume is skipped. The fixed 12-character
                            // advance that follows assumes the index then sits at the end tag.
                            s.SkipUnknownElements("SHORT-NAME");
                        }

                        s.m_dwIdx += 12;
                        // A '>' straight after the name is consumed directly. Otherwise CloseTag
                        // deals with the rest of the end tag.
                        if (s.m_aw[s.m_dwIdx] == '>')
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
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "SHORT-NAME");
                }

                // Decrementing and then incrementing leaves the depth unchanged and only renames
                // the top slot. Over the whole body the depth therefore stays one above its entry
                // value until the final pop.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
                // Repeated elements are read until the next child is not a LONG-NAME begin tag.
                // Zero occurrences are allowed.
                while (true)
                {
                    // "<LONG-NAME" is 10 characters, plus 1 for bIsEndOfName(10). For the end tag,
                    // "</LONG-NAME" is 11 characters, plus 1 for the '>' check.
                    s.Ensure(11);
                    if (!IsAt(s, "<LONG-NAME") || !s.bIsEndOfName(10))
                    {
                        break;
                    }

                    s.m_dwIdx += 10;
                    // The list is created only when the first element is found. An input without
                    // LONG-NAME therefore leaves it null, which ToXml treats as nothing to write.
                    if (instance.m_LONG_NAME == null)
                    {
                        instance.m_LONG_NAME = new List<LONG_NAME>();
                    }

                    instance.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bool bScanEndTag0));
                    if (bScanEndTag0)
                    {
                        s.Ensure(12);
                        if (!IsAt(s, "</LONG-NAME"))
                        {
                            s.SkipUnknownElements("LONG-NAME");
                        }

                        s.m_dwIdx += 11;
                        if (s.m_aw[s.m_dwIdx] == '>')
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

                // Spare capacity is released once the run of elements ends. An element of the same
                // name appearing after another child is not read back into this list.
                if (instance.m_LONG_NAME != null)
                {
                    instance.m_LONG_NAME.TrimExcess();
                }

                s.m_nTOS--;
                s.m_nTOS++;
                // "<DESC" is 5 characters, so bIsEndOfName(5) is what keeps a longer name sharing
                // the prefix from being taken as DESC.
                s.m_asTagStack[s.m_nTOS] = "DESC";
                while (true)
                {
                    s.Ensure(6);
                    if (!IsAt(s, "<DESC") || !s.bIsEndOfName(5))
                    {
                        break;
                    }

                    s.m_dwIdx += 5;
                    if (instance.m_DESC == null)
                    {
                        instance.m_DESC = new List<DESC>();
                    }

                    instance.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bool bScanEndTag0));
                    if (bScanEndTag0)
                    {
                        s.Ensure(7);
                        if (!IsAt(s, "</DESC"))
                        {
                            s.SkipUnknownElements("DESC");
                        }

                        s.m_dwIdx += 6;
                        if (s.m_aw[s.m_dwIdx] == '>')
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

                if (instance.m_DESC != null)
                {
                    instance.m_DESC.TrimExcess();
                }

                s.m_nTOS--;
                s.m_nTOS++;
                // ASAM-SDGS is optional and single. When it is absent, the field stays null and
                // scanning goes on at the next name.
                s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
                s.Ensure(11);
                if (IsAt(s, "<ASAM-SDGS") && s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10;

                    // Class (singleton)
                    instance.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bool bScanEndTag0);

                    if (bScanEndTag0)
                    {
                        s.Ensure(12);
                        if (!IsAt(s, "</ASAM-SDGS"))
                        {
                            s.SkipUnknownElements("ASAM-SDGS");
                        }

                        s.m_dwIdx += 11;
                        if (s.m_aw[s.m_dwIdx] == '>')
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
                // Text elements skip their attributes and read the content with GetString. Unlike
                // class children, they have no self-closing branch: the end tag is always looked
                // for.
                s.m_asTagStack[s.m_nTOS] = "CONF-UNIT";
                s.Ensure(11);
                if (IsAt(s, "<CONF-UNIT") && s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10;
                    s.SkipAttributes();
                    instance.m_CONF_UNIT = s.GetString();
                    // "</CONF-UNIT" is 11 characters. Ensuring 12 covers the following '>' check,
                    // and after SkipUnknownElements the 11-character advance lands just past the
                    // name.
                    s.Ensure(12);
                    if (!IsAt(s, "</CONF-UNIT"))
                    {
                        s.SkipUnknownElements("CONF-UNIT");
                    }

                    s.m_dwIdx += 11;
                    if (s.m_aw[s.m_dwIdx] == '>')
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
                // DECL-FILE is read the same way as CONF-UNIT. Both tags are 10 characters long,
                // hence the same Ensure(11) and Ensure(12) values and the advances by 10 and 11.
                s.m_asTagStack[s.m_nTOS] = "DECL-FILE";
                s.Ensure(11);
                if (IsAt(s, "<DECL-FILE") && s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10;
                    s.SkipAttributes();
                    instance.m_DECL_FILE = s.GetString();
                    s.Ensure(12);
                    if (!IsAt(s, "</DECL-FILE"))
                    {
                        s.SkipUnknownElements("DECL-FILE");
                    }

                    s.m_dwIdx += 11;
                    if (s.m_aw[s.m_dwIdx] == '>')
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
                // DECL-SRCSEC holds a list of references whose concrete class is chosen separately
                // for each element.
                s.m_asTagStack[s.m_nTOS] = "DECL-SRCSEC";
                while (true)
                {
                    s.Ensure(13);
                    if (!IsAt(s, "<DECL-SRCSEC") || !s.bIsEndOfName(12))
                    {
                        break;
                    }

                    s.m_dwIdx += 12;
                    if (instance.m_DECL_SRCSEC == null)
                    {
                        instance.m_DECL_SRCSEC = new List<DDX_REF_T>();
                    }

                    // The flag starts at true, so when no class is built the element's end tag is
                    // still looked for. Any leftover content goes to SkipUnknownElements.
                    bool bScanEndTag0 = true;
                    // GetXmlType is given the base name and its type array and returns a type
                    // name, or null. Null, or a name that matches none of the branches below, adds
                    // no entry for this element.
                    string xmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (xmlType != null)
                    {
                        // The names are compared as exact strings in their XML spelling, which can
                        // use hyphens where the class name uses underscores. For example,
                        // "MO_CNT-ELEM-REF_T" builds MO_CNT_ELEM_REF_T. A spelling change on
                        // either side silently stops the match.
                        if (xmlType == "DDX_REF_T")
                        {
                            instance.m_DECL_SRCSEC.Add(DDX_REF_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_CT_T")
                        {
                            instance.m_DECL_SRCSEC.Add(MO_CT_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                        {
                            instance.m_DECL_SRCSEC.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_ACTION-MEMBER-T")
                        {
                            instance.m_DECL_SRCSEC.Add(MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_CNT-ELEM-REF_T")
                        {
                            instance.m_DECL_SRCSEC.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_IF-ELEM-REF_T")
                        {
                            instance.m_DECL_SRCSEC.Add(MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_CIP-CONFIGURATION_T")
                        {
                            instance.m_DECL_SRCSEC.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_CONFIGURATION-BASE-VALUE_T")
                        {
                            instance.m_DECL_SRCSEC.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_CONFIGURATION-VALUE_T")
                        {
                            instance.m_DECL_SRCSEC.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_CONTAINER-SPECIFIC-VALUE_T")
                        {
                            instance.m_DECL_SRCSEC.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_DATA-VARIANT-CONFIG_T")
                        {
                            instance.m_DECL_SRCSEC.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_DATA-VARIANT_T")
                        {
                            instance.m_DECL_SRCSEC.Add(MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_CRITERION-VALUE_T")
                        {
                            instance.m_DECL_SRCSEC.Add(MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_ENUM-TYPE-REF_T")
                        {
                            instance.m_DECL_SRCSEC.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "CONNECTION-POINT-REF_T")
                        {
                            instance.m_DECL_SRCSEC.Add(CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "RASTER-SETUP_T")
                        {
                            instance.m_DECL_SRCSEC.Add(RASTER_SETUP_T.FromXml(s, out bScanEndTag0));
                        }
                    }

                    if (bScanEndTag0)
                    {
                        // "</DECL-SRCSEC" is 13 characters, plus 1 for the '>' check. The index
                        // then advances by 13.
                        s.Ensure(14);
                        if (!IsAt(s, "</DECL-SRCSEC"))
                        {
                            s.SkipUnknownElements("DECL-SRCSEC");
                        }

                        s.m_dwIdx += 13;
                        if (s.m_aw[s.m_dwIdx] == '>')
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

                if (instance.m_DECL_SRCSEC != null)
                {
                    instance.m_DECL_SRCSEC.TrimExcess();
                }

                s.m_nTOS--;
                s.m_nTOS++;
                // DEF-SRCSEC follows the DECL-SRCSEC pattern with an 11-character begin tag:
                // Ensure(12) and bIsEndOfName(11) for the begin tag, and Ensure(13) with an
                // advance of 12 for the end tag.
                s.m_asTagStack[s.m_nTOS] = "DEF-SRCSEC";
                while (true)
                {
                    s.Ensure(12);
                    if (!IsAt(s, "<DEF-SRCSEC") || !s.bIsEndOfName(11))
                    {
                        break;
                    }

                    s.m_dwIdx += 11;
                    if (instance.m_DEF_SRCSEC == null)
                    {
                        instance.m_DEF_SRCSEC = new List<DDX_REF_T>();
                    }

                    bool bScanEndTag0 = true;
                    string xmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (xmlType != null)
                    {
                        if (xmlType == "DDX_REF_T")
                        {
                            instance.m_DEF_SRCSEC.Add(DDX_REF_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_CT_T")
                        {
                            instance.m_DEF_SRCSEC.Add(MO_CT_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                        {
                            instance.m_DEF_SRCSEC
                                .Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_ACTION-MEMBER-T")
                        {
                            instance.m_DEF_SRCSEC.Add(MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_CNT-ELEM-REF_T")
                        {
                            instance.m_DEF_SRCSEC.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_IF-ELEM-REF_T")
                        {
                            instance.m_DEF_SRCSEC.Add(MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_CIP-CONFIGURATION_T")
                        {
                            instance.m_DEF_SRCSEC.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_CONFIGURATION-BASE-VALUE_T")
                        {
                            instance.m_DEF_SRCSEC
                                .Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_CONFIGURATION-VALUE_T")
                        {
                            instance.m_DEF_SRCSEC.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_CONTAINER-SPECIFIC-VALUE_T")
                        {
                            instance.m_DEF_SRCSEC
                                .Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_DATA-VARIANT-CONFIG_T")
                        {
                            instance.m_DEF_SRCSEC.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_DATA-VARIANT_T")
                        {
                            instance.m_DEF_SRCSEC.Add(MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_CRITERION-VALUE_T")
                        {
                            instance.m_DEF_SRCSEC.Add(MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_ENUM-TYPE-REF_T")
                        {
                            instance.m_DEF_SRCSEC.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "CONNECTION-POINT-REF_T")
                        {
                            instance.m_DEF_SRCSEC.Add(CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "RASTER-SETUP_T")
                        {
                            instance.m_DEF_SRCSEC.Add(RASTER_SETUP_T.FromXml(s, out bScanEndTag0));
                        }
                    }

                    if (bScanEndTag0)
                    {
                        s.Ensure(13);
                        if (!IsAt(s, "</DEF-SRCSEC"))
                        {
                            s.SkipUnknownElements("DEF-SRCSEC");
                        }

                        s.m_dwIdx += 12;
                        if (s.m_aw[s.m_dwIdx] == '>')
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

                if (instance.m_DEF_SRCSEC != null)
                {
                    instance.m_DEF_SRCSEC.TrimExcess();
                }

                s.m_nTOS--;
                s.m_nTOS++;
                // ACCESS-FREQ is a single optional reference. It is tested once, so a second
                // ACCESS-FREQ element is not consumed by this method.
                s.m_asTagStack[s.m_nTOS] = "ACCESS-FREQ";
                s.Ensure(13);
                if (IsAt(s, "<ACCESS-FREQ") && s.bIsEndOfName(12))
                {
                    s.m_dwIdx += 12;
                    bool bScanEndTag0 = true;
                    string xmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    // If the type name matches no branch below, m_ACCESS_FREQ stays null, but the
                    // end tag handling still runs because the flag stays true.
                    if (xmlType != null)
                    {
                        if (xmlType == "DDX_REF_T")
                        {
                            instance.m_ACCESS_FREQ = DDX_REF_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_CT_T")
                        {
                            instance.m_ACCESS_FREQ = MO_CT_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                        {
                            instance.m_ACCESS_FREQ = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_ACTION-MEMBER-T")
                        {
                            instance.m_ACCESS_FREQ = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_CNT-ELEM-REF_T")
                        {
                            instance.m_ACCESS_FREQ = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_CIP-CONFIGURATION_T")
                        {
                            instance.m_ACCESS_FREQ = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_CONFIGURATION-BASE-VALUE_T")
                        {
                            instance.m_ACCESS_FREQ = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_DATA-VARIANT-CONFIG_T")
                        {
                            instance.m_ACCESS_FREQ = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_DATA-VARIANT_T")
                        {
                            instance.m_ACCESS_FREQ = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_CRITERION-VALUE_T")
                        {
                            instance.m_ACCESS_FREQ = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_ENUM-TYPE-REF_T")
                        {
                            instance.m_ACCESS_FREQ = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "CONNECTION-POINT-REF_T")
                        {
                            instance.m_ACCESS_FREQ = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "RASTER-SETUP_T")
                        {
                            instance.m_ACCESS_FREQ = RASTER_SETUP_T.FromXml(s, out bScanEndTag0);
                        }
                    }

                    if (bScanEndTag0)
                    {
                        s.Ensure(14);
                        if (!IsAt(s, "</ACCESS-FREQ"))
                        {
                            s.SkipUnknownElements("ACCESS-FREQ");
                        }

                        s.m_dwIdx += 13;
                        if (s.m_aw[s.m_dwIdx] == '>')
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
                // REP-MODEL uses the same single-reference pattern. "<REP-MODEL" is 10 characters,
                // giving Ensure(11) and bIsEndOfName(10).
                s.m_asTagStack[s.m_nTOS] = "REP-MODEL";
                s.Ensure(11);
                if (IsAt(s, "<REP-MODEL") && s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10;
                    bool bScanEndTag0 = true;
                    string xmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (xmlType != null)
                    {
                        if (xmlType == "DDX_REF_T")
                        {
                            instance.m_REP_MODEL = DDX_REF_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_CT_T")
                        {
                            instance.m_REP_MODEL = MO_CT_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                        {
                            instance.m_REP_MODEL = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_ACTION-MEMBER-T")
                        {
                            instance.m_REP_MODEL = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_CNT-ELEM-REF_T")
                        {
                            instance.m_REP_MODEL = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_CIP-CONFIGURATION_T")
                        {
                            instance.m_REP_MODEL = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_CONFIGURATION-BASE-VALUE_T")
                        {
                            instance.m_REP_MODEL = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_DATA-VARIANT-CONFIG_T")
                        {
                            instance.m_REP_MODEL = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_DATA-VARIANT_T")
                        {
                            instance.m_REP_MODEL = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_CRITERION-VALUE_T")
                        {
                            instance.m_REP_MODEL = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_ENUM-TYPE-REF_T")
                        {
                            instance.m_REP_MODEL = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "CONNECTION-POINT-REF_T")
                        {
                            instance.m_REP_MODEL = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "RASTER-SETUP_T")
                        {
                            instance.m_REP_MODEL = RASTER_SETUP_T.FromXml(s, out bScanEndTag0);
                        }
                    }

                    if (bScanEndTag0)
                    {
                        s.Ensure(12);
                        if (!IsAt(s, "</REP-MODEL"))
                        {
                            s.SkipUnknownElements("REP-MODEL");
                        }

                        s.m_dwIdx += 11;
                        if (s.m_aw[s.m_dwIdx] == '>')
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
                // VAR-CRITERION is a list of references. "<VAR-CRITERION" is 14 characters, giving
                // Ensure(15), and "</VAR-CRITERION" is 15 characters, giving Ensure(16) and an
                // advance of 15.
                s.m_asTagStack[s.m_nTOS] = "VAR-CRITERION";
                while (true)
                {
                    s.Ensure(15);
                    if (!IsAt(s, "<VAR-CRITERION") || !s.bIsEndOfName(14))
                    {
                        break;
                    }

                    s.m_dwIdx += 14;
                    if (instance.m_VAR_CRITERION == null)
                    {
                        // As with the other lists, null here means that no VAR-CRITERION element
                        // was present, which ToXml treats as nothing to write.
                        instance.m_VAR_CRITERION = new List<DDX_REF_T>();
                    }

                    bool bScanEndTag0 = true;
                    string xmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (xmlType != null)
                    {
                        if (xmlType == "DDX_REF_T")
                        {
                            instance.m_VAR_CRITERION.Add(DDX_REF_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_CT_T")
                        {
                            instance.m_VAR_CRITERION.Add(MO_CT_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                        {
                            instance.m_VAR_CRITERION
                                .Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_ACTION-MEMBER-T")
                        {
                            instance.m_VAR_CRITERION.Add(MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_CNT-ELEM-REF_T")
                        {
                            instance.m_VAR_CRITERION.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_IF-ELEM-REF_T")
                        {
                            instance.m_VAR_CRITERION.Add(MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_CIP-CONFIGURATION_T")
                        {
                            instance.m_VAR_CRITERION.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_CONFIGURATION-BASE-VALUE_T")
                        {
                            instance.m_VAR_CRITERION
                                .Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_CONFIGURATION-VALUE_T")
                        {
                            instance.m_VAR_CRITERION.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_CONTAINER-SPECIFIC-VALUE_T")
                        {
                            instance.m_VAR_CRITERION
                                .Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_DATA-VARIANT-CONFIG_T")
                        {
                            instance.m_VAR_CRITERION
                                .Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_DATA-VARIANT_T")
                        {
                            instance.m_VAR_CRITERION.Add(MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_CRITERION-VALUE_T")
                        {
                            instance.m_VAR_CRITERION.Add(MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "MO_ENUM-TYPE-REF_T")
                        {
                            instance.m_VAR_CRITERION.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "CONNECTION-POINT-REF_T")
                        {
                            instance.m_VAR_CRITERION.Add(CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag0));
                        }
                        else if (xmlType == "RASTER-SETUP_T")
                        {
                            instance.m_VAR_CRITERION.Add(RASTER_SETUP_T.FromXml(s, out bScanEndTag0));
                        }
                    }

                    if (bScanEndTag0)
                    {
                        s.Ensure(16);
                        if (!IsAt(s, "</VAR-CRITERION"))
                        {
                            s.SkipUnknownElements("VAR-CRITERION");
                        }

                        s.m_dwIdx += 15;
                        if (s.m_aw[s.m_dwIdx] == '>')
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

                if (instance.m_VAR_CRITERION != null)
                {
                    instance.m_VAR_CRITERION.TrimExcess();
                }

                s.m_nTOS--;
                s.m_nTOS++;
                // SYMBOL-LINK is optional and single and is built by SW_SYMBOL_LINK_T.FromXml. Its
                // end tag is consumed only when that call reports a body.
                s.m_asTagStack[s.m_nTOS] = "SYMBOL-LINK";
                s.Ensure(13);
                if (IsAt(s, "<SYMBOL-LINK") && s.bIsEndOfName(12))
                {
                    s.m_dwIdx += 12;

                    // Class (singleton)
                    instance.m_SYMBOL_LINK = SW_SYMBOL_LINK_T.FromXml(s, out bool bScanEndTag0);

                    if (bScanEndTag0)
                    {
                        s.Ensure(14);
                        if (!IsAt(s, "</SYMBOL-LINK"))
                        {
                            s.SkipUnknownElements("SYMBOL-LINK");
                        }

                        s.m_dwIdx += 13;
                        if (s.m_aw[s.m_dwIdx] == '>')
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
                // MC-NAME is the last inherited element. "<MC-NAME" is 8 characters, giving
                // Ensure(9), and "</MC-NAME" is 9 characters, giving Ensure(10).
                s.m_asTagStack[s.m_nTOS] = "MC-NAME";
                s.Ensure(9);
                if (IsAt(s, "<MC-NAME") && s.bIsEndOfName(8))
                {
                    s.m_dwIdx += 8;
                    s.SkipAttributes();
                    instance.m_MC_NAME = s.GetString();
                    s.Ensure(10);
                    if (!IsAt(s, "</MC-NAME"))
                    {
                        s.SkipUnknownElements("MC-NAME");
                    }

                    s.m_dwIdx += 9;
                    if (s.m_aw[s.m_dwIdx] == '>')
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
                // BASE-TYPE-REF must follow the inherited elements. It is tested once, at this
                // position only.
                s.m_asTagStack[s.m_nTOS] = "BASE-TYPE-REF";
                s.Ensure(15);
                if (IsAt(s, "<BASE-TYPE-REF") && s.bIsEndOfName(14))
                {
                    s.m_dwIdx += 14;
                    bool bScanEndTag0 = true;
                    string xmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    // A type name not recognised here leaves the field null even though the
                    // element was present. The required-element check below does not catch that,
                    // because it tests only the tag name.
                    if (xmlType != null)
                    {
                        if (xmlType == "DDX_REF_T")
                        {
                            instance.m_BASE_TYPE_REF = DDX_REF_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_CT_T")
                        {
                            instance.m_BASE_TYPE_REF = MO_CT_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                        {
                            instance.m_BASE_TYPE_REF = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_ACTION-MEMBER-T")
                        {
                            instance.m_BASE_TYPE_REF = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_CNT-ELEM-REF_T")
                        {
                            instance.m_BASE_TYPE_REF = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_CIP-CONFIGURATION_T")
                        {
                            instance.m_BASE_TYPE_REF = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_CONFIGURATION-BASE-VALUE_T")
                        {
                            instance.m_BASE_TYPE_REF = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_DATA-VARIANT-CONFIG_T")
                        {
                            instance.m_BASE_TYPE_REF = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_DATA-VARIANT_T")
                        {
                            instance.m_BASE_TYPE_REF = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_CRITERION-VALUE_T")
                        {
                            instance.m_BASE_TYPE_REF = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_ENUM-TYPE-REF_T")
                        {
                            instance.m_BASE_TYPE_REF = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "CONNECTION-POINT-REF_T")
                        {
                            instance.m_BASE_TYPE_REF = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "RASTER-SETUP_T")
                        {
                            instance.m_BASE_TYPE_REF = RASTER_SETUP_T.FromXml(s, out bScanEndTag0);
                        }
                    }

                    if (bScanEndTag0)
                    {
                        s.Ensure(16);
                        if (!IsAt(s, "</BASE-TYPE-REF"))
                        {
                            s.SkipUnknownElements("BASE-TYPE-REF");
                        }

                        s.m_dwIdx += 15;
                        if (s.m_aw[s.m_dwIdx] == '>')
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
                    // The element is required. If the next child is not BASE-TYPE-REF, parsing
                    // stops with ElementNotOptional, and the tag-stack slot stays pushed.
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "BASE-TYPE-REF");
                }

                s.m_nTOS--;
                s.m_nTOS++;
                // "<COMPU-METHOD-REF" is 17 characters, giving Ensure(18), and
                // "</COMPU-METHOD-REF" is 18 characters, giving Ensure(19) and an advance of 18.
                s.m_asTagStack[s.m_nTOS] = "COMPU-METHOD-REF";
                s.Ensure(18);
                if (IsAt(s, "<COMPU-METHOD-REF") && s.bIsEndOfName(17))
                {
                    s.m_dwIdx += 17;
                    bool bScanEndTag0 = true;
                    string xmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (xmlType != null)
                    {
                        if (xmlType == "DDX_REF_T")
                        {
                            instance.m_COMPU_METHOD_REF = DDX_REF_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_CT_T")
                        {
                            instance.m_COMPU_METHOD_REF = MO_CT_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                        {
                            instance.m_COMPU_METHOD_REF = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_ACTION-MEMBER-T")
                        {
                            instance.m_COMPU_METHOD_REF = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_CNT-ELEM-REF_T")
                        {
                            instance.m_COMPU_METHOD_REF = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_CIP-CONFIGURATION_T")
                        {
                            instance.m_COMPU_METHOD_REF = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_CONFIGURATION-BASE-VALUE_T")
                        {
                            instance.m_COMPU_METHOD_REF = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_DATA-VARIANT-CONFIG_T")
                        {
                            instance.m_COMPU_METHOD_REF = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_DATA-VARIANT_T")
                        {
                            instance.m_COMPU_METHOD_REF = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_CRITERION-VALUE_T")
                        {
                            instance.m_COMPU_METHOD_REF = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_ENUM-TYPE-REF_T")
                        {
                            instance.m_COMPU_METHOD_REF = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "CONNECTION-POINT-REF_T")
                        {
                            instance.m_COMPU_METHOD_REF = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "RASTER-SETUP_T")
                        {
                            instance.m_COMPU_METHOD_REF = RASTER_SETUP_T.FromXml(s, out bScanEndTag0);
                        }
                    }

                    if (bScanEndTag0)
                    {
                        s.Ensure(19);
                        if (!IsAt(s, "</COMPU-METHOD-REF"))
                        {
                            s.SkipUnknownElements("COMPU-METHOD-REF");
                        }

                        s.m_dwIdx += 18;
                        if (s.m_aw[s.m_dwIdx] == '>')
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
                // UNIT-REF is optional. "<UNIT-REF" is 9 characters, giving Ensure(10), and
                // "</UNIT-REF" is 10 characters, giving Ensure(11).
                s.m_asTagStack[s.m_nTOS] = "UNIT-REF";
                s.Ensure(10);
                if (IsAt(s, "<UNIT-REF") && s.bIsEndOfName(9))
                {
                    s.m_dwIdx += 9;
                    bool bScanEndTag0 = true;
                    string xmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (xmlType != null)
                    {
                        if (xmlType == "DDX_REF_T")
                        {
                            instance.m_UNIT_REF = DDX_REF_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_CT_T")
                        {
                            instance.m_UNIT_REF = MO_CT_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                        {
                            instance.m_UNIT_REF = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_ACTION-MEMBER-T")
                        {
                            instance.m_UNIT_REF = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_CNT-ELEM-REF_T")
                        {
                            instance.m_UNIT_REF = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_CIP-CONFIGURATION_T")
                        {
                            instance.m_UNIT_REF = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_CONFIGURATION-BASE-VALUE_T")
                        {
                            instance.m_UNIT_REF = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_DATA-VARIANT-CONFIG_T")
                        {
                            instance.m_UNIT_REF = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_DATA-VARIANT_T")
                        {
                            instance.m_UNIT_REF = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_CRITERION-VALUE_T")
                        {
                            instance.m_UNIT_REF = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "MO_ENUM-TYPE-REF_T")
                        {
                            instance.m_UNIT_REF = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "CONNECTION-POINT-REF_T")
                        {
                            instance.m_UNIT_REF = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag0);
                        }
                        else if (xmlType == "RASTER-SETUP_T")
                        {
                            instance.m_UNIT_REF = RASTER_SETUP_T.FromXml(s, out bScanEndTag0);
                        }
                    }

                    if (bScanEndTag0)
                    {
                        s.Ensure(11);
                        if (!IsAt(s, "</UNIT-REF"))
                        {
                            s.SkipUnknownElements("UNIT-REF");
                        }

                        s.m_dwIdx += 10;
                        if (s.m_aw[s.m_dwIdx] == '>')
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
                // DISPLAY-FORMAT is read as text with GetString. Its attributes are skipped and
                // discarded, as they are for the other text elements.
                s.m_asTagStack[s.m_nTOS] = "DISPLAY-FORMAT";
                s.Ensure(16);
                if (IsAt(s, "<DISPLAY-FORMAT") && s.bIsEndOfName(15))
                {
                    s.m_dwIdx += 15;
                    s.SkipAttributes();
                    instance.m_DISPLAY_FORMAT = s.GetString();
                    s.Ensure(17);
                    if (!IsAt(s, "</DISPLAY-FORMAT"))
                    {
                        s.SkipUnknownElements("DISPLAY-FORMAT");
                    }

                    s.m_dwIdx += 16;
                    if (s.m_aw[s.m_dwIdx] == '>')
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
                s.m_asTagStack[s.m_nTOS] = "DDBIT-TYPE";
                s.Ensure(12);
                if (IsAt(s, "<DDBIT-TYPE") && s.bIsEndOfName(11))
                {
                    s.m_dwIdx += 11;
                    s.SkipAttributes();
                    // The value is written straight to the field, bypassing the property setter.
                    // That is why the specified flag is set on the next line; without it, ToXml
                    // would drop the value that was just read.
                    instance.m_DDBIT_TYPE = s.GetBoolean();
                    instance.m_DDBIT_TYPESpecified = true;
                    s.Ensure(13);
                    if (!IsAt(s, "</DDBIT-TYPE"))
                    {
                        s.SkipUnknownElements("DDBIT-TYPE");
                    }

                    s.m_dwIdx += 12;
                    if (s.m_aw[s.m_dwIdx] == '>')
                    {
                        s.m_dwIdx++;
                    }
                    else
                    {
                        s.CloseTag();
                    }

                    s.SkipWhitespace();

                }

                // This pops the slot pushed for the body, so the tag-stack depth matches its value
                // on entry. This only holds when no exception was thrown along the way.
                s.m_nTOS--;
            }

            // The index is left after the last child read and its trailing whitespace. The caller
            // uses bScanEndTag to decide whether the element's own closing tag still has to be
            // consumed.
            return instance;
        }
    }
}
