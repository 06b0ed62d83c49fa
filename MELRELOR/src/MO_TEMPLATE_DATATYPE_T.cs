/*
 * Writes and reads a data-type description that has four optional parts: a conversion, a base
 * type, a unit and a display format. ToXml writes an element that wraps whichever parts are set,
 * in that fixed order. FromXml reads them back from an XmlScanner in the same order and leaves a
 * part null when its element is absent. The three reference parts share the field type DDX_REF_T,
 * and on reading, the result of the scanner's GetXmlType chooses which parser fills each one.
 * FromXml walks the scanner's character buffer directly through m_aw and m_dwIdx, and pushes each
 * expected child name onto the scanner's tag stack while it tries that child.
 */
namespace MELRELOR
{
    using XmlHelper;

    /// <summary>
    /// Holds the four parts as separate references that can each be set on their own. None is
    /// required, and ToXml leaves a null part out of the XML it writes.
    /// </summary>
    public class MO_TEMPLATE_DATATYPE_T
    {
        /// <summary>
        /// The conversion part is the only part not typed as DDX_REF_T, so FromXml parses it
        /// directly with MO_TEMPLATE_CONVERSION_T.FromXml and does no type dispatch for it.
        /// </summary>
        public MO_TEMPLATE_CONVERSION_T CONVERSION
        {
            get
            {
                return this.m_CONVERSION;
            }
            set
            {
                this.m_CONVERSION = value;
            }
        }
        /// <summary>
        /// Base type reference. After reading, it can hold any type in FromXml's dispatch chain,
        /// because each of those types can be assigned to DDX_REF_T.
        /// </summary>
        public DDX_REF_T BASE_TYPE
        {
            get
            {
                return this.m_BASE_TYPE;
            }
            set
            {
                this.m_BASE_TYPE = value;
            }
        }
        /// <summary>
        /// Unit reference. FromXml fills it through the same type dispatch as BASE_TYPE.
        /// </summary>
        public DDX_REF_T UNIT
        {
            get
            {
                return this.m_UNIT;
            }
            set
            {
                this.m_UNIT = value;
            }
        }
        /// <summary>
        /// Display-format reference. It is written last and read last, which matches the order of
        /// the element checks in FromXml.
        /// </summary>
        public DDX_REF_T DISPLAY_FORMAT
        {
            get
            {
                return this.m_DISPLAY_FORMAT;
            }
            set
            {
                this.m_DISPLAY_FORMAT = value;
            }
        }

        /// <summary>
        /// Writes the opening tag named by sTag, then each non-null part as a child element with a
        /// fixed name, then the closing tag, and ends each tag line with a carriage return and line
        /// feed. The three DDX_REF_T parts also pass the type name DDX_REF_T to their own writers.
        /// </summary>
        internal void ToXml(XmlStreamWriter sbXml, string sTag)
        {
            // The opening tag uses a bracket, the tag, then a bracket, CR and LF, which is 4 +
            // length units. Reserving 5 + length also fits the closing tag. For an 8-character tag
            // this reserves 13 units, and the opening tag uses 12 of them.
            int num = 5 + sTag.Length;
            sbXml.Ensure((uint)num);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
            // The closing tag gets its own Ensure call below, after the child writers have
            // appended their output to the same sbXml.
            if (this.m_CONVERSION != null)
            {
                this.m_CONVERSION.ToXml(sbXml, "CONVERSION");
            }
            if (this.m_BASE_TYPE != null)
            {
                this.m_BASE_TYPE.ToXml(sbXml, "BASE-TYPE", "DDX_REF_T");
            }
            if (this.m_UNIT != null)
            {
                this.m_UNIT.ToXml(sbXml, "UNIT", "DDX_REF_T");
            }
            if (this.m_DISPLAY_FORMAT != null)
            {
                this.m_DISPLAY_FORMAT.ToXml(sbXml, "DISPLAY-FORMAT", "DDX_REF_T");
            }
            // The closing tag is a bracket, a slash, the tag, a bracket, CR and LF, which is
            // exactly 5 + length units.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        /// <summary>
        /// Builds a new instance while the scanner sits just past the element name; each child
        /// below is called in that same position. A true bScanEndTag means content and an end tag
        /// follow, and the caller then consumes that end tag, as this method does for each child.
        /// When it is false, no children are read and all four parts stay null.
        /// </summary>
        internal static unsafe MO_TEMPLATE_DATATYPE_T FromXml(XmlScanner s, out bool bScanEndTag)
        {
            MO_TEMPLATE_DATATYPE_T mo_template_datatype_t = new MO_TEMPLATE_DATATYPE_T();
            // Content is assumed to follow by default. Only the result of
            // bSkipAttributesAndCloseTag can change this.
            bScanEndTag = true;
            // If the current unit matches the code tested here, that one unit is consumed and
            // content is assumed. Any other unit goes to bSkipAttributesAndCloseTag, whose result
            // decides whether children and an end tag are scanned.
            if (*(short*)((byte*)s.m_aw + s.m_dwIdx * 2u) == 62)
            {
                s.m_dwIdx += 1U;
            }
            else
            {
                bScanEndTag = s.bSkipAttributesAndCloseTag();
            }
            // Skipping whitespace here makes the first child comparison start on the first unit of
            // a tag.
            s.SkipWhitespace();
            if (bScanEndTag)
            {
                // Pushes the expected child name for the length of this attempt. The matching pop
                // is the decrement after the block, and it runs whether or not the element was
                // present.
                s.m_nTOS += 1;
                s.m_asTagStack[s.m_nTOS] = "CONVERSION";
                // Twelve units are needed: the comparison reads units 0 through 10, and
                // bIsEndOfName(11) looks at unit 11.
                s.Ensure(12);
                // Units 0 and 1 are tested singly as a quick reject. Then units 1 to 10 are read
                // as five 32-bit pairs; each pair minus its constant is OR-ed into one value,
                // which is zero only if every pair matched. The unit just past them is then
                // checked with bIsEndOfName.
                if ((int)(*(short*)((byte*)s.m_aw + s.m_dwIdx * 2u)) == 60 && (int)(*(short*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2u)) == 67 && ((int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2u)) - 5177411 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 3u) * 2u)) - 5636174 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 5u) * 2u)) - 5374021 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 7u) * 2u)) - 4784211 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 9u) * 2u)) - 5111887) == 0 && s.bIsEndOfName(11U))
                {
                    // Moves past the 11 matched units so the child parser starts right after the
                    // element name.
                    s.m_dwIdx += 11U;
                    bool bScanEndTag2;
                    mo_template_datatype_t.m_CONVERSION = MO_TEMPLATE_CONVERSION_T.FromXml(s, out bScanEndTag2);
                    // True means the child left its own end tag for this method to consume.
                    if (bScanEndTag2)
                    {
                        // Thirteen units are needed: the end-tag check reads offsets 0 to 11, and
                        // after the advance of 12 the unit at offset 12 is tested.
                        s.Ensure(13);
                        // Compares six pairs at offsets 0 to 10. After the first pair, the
                        // constants are those of the open-tag match shifted by one unit, so the
                        // same name is expected one unit later. Any nonzero term sends the scanner
                        // to SkipUnknownElements, which is given the element's name.
                        if (((int)(*(int*)((byte*)s.m_aw + s.m_dwIdx * 2u)) - 3080252 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 2u) * 2u)) - 5177411 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 4u) * 2u)) - 5636174 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 6u) * 2u)) - 5374021 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 8u) * 2u)) - 4784211 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 10u) * 2u)) - 5111887) != 0)
                        {
                            s.SkipUnknownElements("CONVERSION");
                        }
                        // Steps over the 12 compared units. The unit after them is tested against
                        // the same code as at the start of the method, and CloseTag handles any
                        // other unit.
                        s.m_dwIdx += 12U;
                        if (*(short*)((byte*)s.m_aw + s.m_dwIdx * 2u) == 62)
                        {
                            s.m_dwIdx += 1U;
                        }
                        else
                        {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else
                    {
                        // There is no end tag to read here, so only whitespace is skipped before
                        // the next sibling check.
                        s.SkipWhitespace();
                    }
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                // BASE-TYPE follows the same match, parse and end-tag steps as CONVERSION. Its
                // name is 10 units long and its end-tag span is 11 units.
                s.m_asTagStack[s.m_nTOS] = "BASE-TYPE";
                // Eleven units are needed: ten are compared and one is passed to bIsEndOfName.
                s.Ensure(11);
                // Because this name has an even length, the comparison ends with a single 16-bit
                // read at offset 9 instead of a pair.
                if ((int)(*(short*)((byte*)s.m_aw + s.m_dwIdx * 2u)) == 60 && (int)(*(short*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2u)) == 66 && ((int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2u)) - 4259906 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 3u) * 2u)) - 4522067 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 5u) * 2u)) - 5505069 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 7u) * 2u)) - 5242969 | (int)(*(short*)((byte*)s.m_aw + (s.m_dwIdx + 9u) * 2u)) - 69) == 0 && s.bIsEndOfName(10U))
                {
                    s.m_dwIdx += 10U;
                    bool bScanEndTag2 = true;
                    // GetXmlType is given DDX_REF_T and TypeArrays.aTypesDDX_REF_T and returns a
                    // type name. The chain below maps that name to the parser that builds the
                    // part.
                    string xmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    // Names are compared by exact string equality, and hyphenated names map to the
                    // underscore class names. The same thirteen-way chain appears again for UNIT
                    // and DISPLAY-FORMAT.
                    if (xmlType == "DDX_REF_T")
                    {
                        mo_template_datatype_t.m_BASE_TYPE = DDX_REF_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType == "MO_CT_T")
                    {
                        mo_template_datatype_t.m_BASE_TYPE = MO_CT_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                    {
                        mo_template_datatype_t.m_BASE_TYPE = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType == "MO_ACTION-MEMBER-T")
                    {
                        mo_template_datatype_t.m_BASE_TYPE = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType == "MO_CNT-ELEM-REF_T")
                    {
                        mo_template_datatype_t.m_BASE_TYPE = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType == "MO_CIP-CONFIGURATION_T")
                    {
                        mo_template_datatype_t.m_BASE_TYPE = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType == "MO_CONFIGURATION-BASE-VALUE_T")
                    {
                        mo_template_datatype_t.m_BASE_TYPE = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType == "MO_DATA-VARIANT-CONFIG_T")
                    {
                        mo_template_datatype_t.m_BASE_TYPE = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType == "MO_DATA-VARIANT_T")
                    {
                        mo_template_datatype_t.m_BASE_TYPE = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType == "MO_CRITERION-VALUE_T")
                    {
                        mo_template_datatype_t.m_BASE_TYPE = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType == "MO_ENUM-TYPE-REF_T")
                    {
                        mo_template_datatype_t.m_BASE_TYPE = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType == "CONNECTION-POINT-REF_T")
                    {
                        mo_template_datatype_t.m_BASE_TYPE = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType == "RASTER-SETUP_T")
                    {
                        mo_template_datatype_t.m_BASE_TYPE = RASTER_SETUP_T.FromXml(s, out bScanEndTag2);
                    }
                    // End tags are handled as for CONVERSION: a mismatch goes to
                    // SkipUnknownElements, then the 11-unit span is skipped and the unit after it
                    // is tested.
                    if (bScanEndTag2)
                    {
                        // Twelve units are needed: eleven are compared, and one is tested after
                        // the advance.
                        s.Ensure(12);
                        if (((int)(*(int*)((byte*)s.m_aw + s.m_dwIdx * 2u)) - 3080252 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 2u) * 2u)) - 4259906 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 4u) * 2u)) - 4522067 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 6u) * 2u)) - 5505069 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 8u) * 2u)) - 5242969 | (int)(*(short*)((byte*)s.m_aw + (s.m_dwIdx + 10u) * 2u)) - 69) != 0)
                        {
                            s.SkipUnknownElements("BASE-TYPE");
                        }
                        s.m_dwIdx += 11U;
                        if (*(short*)((byte*)s.m_aw + s.m_dwIdx * 2u) == 62)
                        {
                            s.m_dwIdx += 1U;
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
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                // The UNIT name is four units long. After the single-unit checks it is read as two
                // pairs, and bIsEndOfName is asked about offset 5, which is why six units are
                // ensured.
                s.m_asTagStack[s.m_nTOS] = "UNIT";
                s.Ensure(6);
                if ((int)(*(short*)((byte*)s.m_aw + s.m_dwIdx * 2u)) == 60 && (int)(*(short*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2u)) == 85 && ((int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2u)) - 5111893 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 3u) * 2u)) - 5505097) == 0 && s.bIsEndOfName(5U))
                {
                    s.m_dwIdx += 5U;
                    bool bScanEndTag2 = true;
                    // Uses the same type dispatch as BASE-TYPE, but writes the result into m_UNIT.
                    string xmlType2 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (xmlType2 == "DDX_REF_T")
                    {
                        mo_template_datatype_t.m_UNIT = DDX_REF_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType2 == "MO_CT_T")
                    {
                        mo_template_datatype_t.m_UNIT = MO_CT_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType2 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                    {
                        mo_template_datatype_t.m_UNIT = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType2 == "MO_ACTION-MEMBER-T")
                    {
                        mo_template_datatype_t.m_UNIT = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType2 == "MO_CNT-ELEM-REF_T")
                    {
                        mo_template_datatype_t.m_UNIT = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType2 == "MO_CIP-CONFIGURATION_T")
                    {
                        mo_template_datatype_t.m_UNIT = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType2 == "MO_CONFIGURATION-BASE-VALUE_T")
                    {
                        mo_template_datatype_t.m_UNIT = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType2 == "MO_DATA-VARIANT-CONFIG_T")
                    {
                        mo_template_datatype_t.m_UNIT = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType2 == "MO_DATA-VARIANT_T")
                    {
                        mo_template_datatype_t.m_UNIT = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType2 == "MO_CRITERION-VALUE_T")
                    {
                        mo_template_datatype_t.m_UNIT = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType2 == "MO_ENUM-TYPE-REF_T")
                    {
                        mo_template_datatype_t.m_UNIT = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType2 == "CONNECTION-POINT-REF_T")
                    {
                        mo_template_datatype_t.m_UNIT = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType2 == "RASTER-SETUP_T")
                    {
                        mo_template_datatype_t.m_UNIT = RASTER_SETUP_T.FromXml(s, out bScanEndTag2);
                    }
                    if (bScanEndTag2)
                    {
                        // The end tag spans six units read as three pairs, plus one more unit
                        // tested after the advance, which is why seven units are ensured.
                        s.Ensure(7);
                        if (((int)(*(int*)((byte*)s.m_aw + s.m_dwIdx * 2u)) - 3080252 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 2u) * 2u)) - 5111893 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 4u) * 2u)) - 5505097) != 0)
                        {
                            s.SkipUnknownElements("UNIT");
                        }
                        s.m_dwIdx += 6U;
                        if (*(short*)((byte*)s.m_aw + s.m_dwIdx * 2u) == 62)
                        {
                            s.m_dwIdx += 1U;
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
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                // DISPLAY-FORMAT has the longest name: fifteen units are matched, and Ensure(16)
                // adds the one unit passed to bIsEndOfName.
                s.m_asTagStack[s.m_nTOS] = "DISPLAY-FORMAT";
                s.Ensure(16);
                if ((int)(*(short*)((byte*)s.m_aw + s.m_dwIdx * 2u)) == 60 && (int)(*(short*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2u)) == 68 && ((int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2u)) - 4784196 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 3u) * 2u)) - 5242963 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 5u) * 2u)) - 4259916 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 7u) * 2u)) - 2949209 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 9u) * 2u)) - 5177414 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 11u) * 2u)) - 5046354 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 13u) * 2u)) - 5505089) == 0 && s.bIsEndOfName(15U))
                {
                    s.m_dwIdx += 15U;
                    bool bScanEndTag2 = true;
                    // Uses the same type dispatch as BASE-TYPE and UNIT, but writes the result
                    // into m_DISPLAY_FORMAT.
                    string xmlType3 = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (xmlType3 == "DDX_REF_T")
                    {
                        mo_template_datatype_t.m_DISPLAY_FORMAT = DDX_REF_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType3 == "MO_CT_T")
                    {
                        mo_template_datatype_t.m_DISPLAY_FORMAT = MO_CT_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType3 == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                    {
                        mo_template_datatype_t.m_DISPLAY_FORMAT = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType3 == "MO_ACTION-MEMBER-T")
                    {
                        mo_template_datatype_t.m_DISPLAY_FORMAT = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType3 == "MO_CNT-ELEM-REF_T")
                    {
                        mo_template_datatype_t.m_DISPLAY_FORMAT = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType3 == "MO_CIP-CONFIGURATION_T")
                    {
                        mo_template_datatype_t.m_DISPLAY_FORMAT = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType3 == "MO_CONFIGURATION-BASE-VALUE_T")
                    {
                        mo_template_datatype_t.m_DISPLAY_FORMAT = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType3 == "MO_DATA-VARIANT-CONFIG_T")
                    {
                        mo_template_datatype_t.m_DISPLAY_FORMAT = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType3 == "MO_DATA-VARIANT_T")
                    {
                        mo_template_datatype_t.m_DISPLAY_FORMAT = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType3 == "MO_CRITERION-VALUE_T")
                    {
                        mo_template_datatype_t.m_DISPLAY_FORMAT = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType3 == "MO_ENUM-TYPE-REF_T")
                    {
                        mo_template_datatype_t.m_DISPLAY_FORMAT = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType3 == "CONNECTION-POINT-REF_T")
                    {
                        mo_template_datatype_t.m_DISPLAY_FORMAT = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag2);
                    }
                    else if (xmlType3 == "RASTER-SETUP_T")
                    {
                        mo_template_datatype_t.m_DISPLAY_FORMAT = RASTER_SETUP_T.FromXml(s, out bScanEndTag2);
                    }
                    if (bScanEndTag2)
                    {
                        // The end tag is read as eight pairs over offsets 0 to 15, and one more
                        // unit is tested after the 16-unit advance.
                        s.Ensure(17);
                        if (((int)(*(int*)((byte*)s.m_aw + s.m_dwIdx * 2u)) - 3080252 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 2u) * 2u)) - 4784196 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 4u) * 2u)) - 5242963 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 6u) * 2u)) - 4259916 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 8u) * 2u)) - 2949209 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 10u) * 2u)) - 5177414 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 12u) * 2u)) - 5046354 | (int)(*(int*)((byte*)s.m_aw + (s.m_dwIdx + 14u) * 2u)) - 5505089) != 0)
                        {
                            s.SkipUnknownElements("DISPLAY-FORMAT");
                        }
                        s.m_dwIdx += 16U;
                        if (*(short*)((byte*)s.m_aw + s.m_dwIdx * 2u) == 62)
                        {
                            s.m_dwIdx += 1U;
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
                // Pops the last pushed name, which leaves m_nTOS where it was on entry because
                // every push above is paired with a decrement.
                s.m_nTOS -= 1;
            }
            // Returns the instance even when no child matched, so an empty element gives an object
            // whose four parts are null.
            return mo_template_datatype_t;
        }

        /// <summary>
        /// FromXml uses this constructor and then fills the fields directly instead of going
        /// through the properties.
        /// </summary>
        public MO_TEMPLATE_DATATYPE_T()
        {
        }

        /// <summary>
        /// The fields are protected, so FromXml and derived types can read and write them without
        /// the property accessors.
        /// </summary>
        protected MO_TEMPLATE_CONVERSION_T m_CONVERSION;
        protected DDX_REF_T m_BASE_TYPE;
        protected DDX_REF_T m_UNIT;
        protected DDX_REF_T m_DISPLAY_FORMAT;
    }
}
