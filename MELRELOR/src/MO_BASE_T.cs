/*
 * Serializes MO_BASE_T to XML text and parses it back from a scanner buffer, on top of the DDID,
 * DDVID, UUID and ID attributes it inherits from MO_ROOT_T. ToXml writes the start tag with its
 * attributes, then the children in a fixed sequence (STA, VER, REV, CBY, CTM, UBY, UTM, PRE_STA,
 * any REM entries, ASAM-SDGS), then closes the tag. FromXml accepts attributes in any order but
 * expects the children in that same sequence, so the two methods must change together. Reference
 * children are built by the FromXml of whichever class the element's type name selects. Each
 * nested FromXml reports through an out flag whether its closing tag is still left for the caller
 * to consume.
 */
#pragma warning disable 1591
namespace MELRELOR
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using XmlHelper;

    /// <summary>
    /// Fields are protected and exposed through plain properties with no validation, so setting a
    /// property to null simply leaves that child out of ToXml output.
    /// </summary>
    public class MO_BASE_T : MO_ROOT_T
    {
        /// <summary>
        /// Required when reading: FromXml throws ElementNotOptional if no STA element comes first
        /// among the children. When writing, it is emitted only when non-null.
        /// </summary>
        protected DDX_REF_T m_STA;

        /// <summary>
        /// Always written by ToXml and required by FromXml, so an unset value round-trips as 0.
        /// </summary>
        protected int m_VER;

        /// <summary>
        /// Handled exactly like m_VER: always written, required on read, parsed with GetInt32.
        /// </summary>
        protected int m_REV;

        /// <summary>
        /// Optional. It may hold any class that GetXmlType allows for DDX_REF_T, stored through the
        /// base-typed field and written back with ToXml on that object.
        /// </summary>
        protected DDX_REF_T m_CBY;

        /// <summary>
        /// Kept as raw text: written through EncodeAppend and read back with GetString, with no
        /// format check in this class.
        /// </summary>
        protected string m_CTM;

        /// <summary>
        /// Optional, and read and written the same way as m_CBY.
        /// </summary>
        protected DDX_REF_T m_UBY;

        /// <summary>
        /// Optional text, handled like m_CTM.
        /// </summary>
        protected string m_UTM;

        /// <summary>
        /// Optional. Its XML element name is PRE_STA, which is longer than the other reference
        /// children, so the byte checks for it read more code units.
        /// </summary>
        protected DDX_REF_T m_PRE_STA;

        /// <summary>
        /// Stays null until FromXml meets the first REM element, so a document without REM gives
        /// null rather than an empty list.
        /// </summary>
        protected List<DDX_ML_STRING_T> m_REM;

        /// <summary>
        /// Serialized under the hyphenated element name ASAM-SDGS, which differs from the field
        /// name.
        /// </summary>
        protected ASAM_SDGS m_ASAM_SDGS;

        public DDX_REF_T STA
        {
            get { return m_STA; }
            set { m_STA = value; }
        }

        public int VER
        {
            get { return m_VER; }
            set { m_VER = value; }
        }

        public int REV
        {
            get { return m_REV; }
            set { m_REV = value; }
        }

        public DDX_REF_T CBY
        {
            get { return m_CBY; }
            set { m_CBY = value; }
        }

        public string CTM
        {
            get { return m_CTM; }
            set { m_CTM = value; }
        }

        public DDX_REF_T UBY
        {
            get { return m_UBY; }
            set { m_UBY = value; }
        }

        public string UTM
        {
            get { return m_UTM; }
            set { m_UTM = value; }
        }

        public DDX_REF_T PRE_STA
        {
            get { return m_PRE_STA; }
            set { m_PRE_STA = value; }
        }

        public List<DDX_ML_STRING_T> REM
        {
            get { return m_REM; }
            set { m_REM = value; }
        }

        public ASAM_SDGS ASAM_SDGS
        {
            get { return m_ASAM_SDGS; }
            set { m_ASAM_SDGS = value; }
        }

        /// <summary>
        /// sTag is the element name to write and sType is the type the caller declared for this
        /// slot. Output is appended to sbXml with CRLF after each closing tag.
        /// </summary>
        internal override void ToXml(XmlStreamWriter sbXml, string sTag, string sType)
        {
            // Upper bound on the characters the start tag can need: a fixed part, plus the tag
            // length twice over, plus 8 per character of UUID and ID. Example: sTag "STA", UUID
            // null, ID of 3 characters gives 5+3+8+30+9+30+8+0+6+24+9+12 = 144.
            uint uiTmp = (uint)(5 + sTag.Length + 8 + 15 * 2 + 9 + 15 * 2 + 8 + ((m_UUID != null) ? m_UUID.Length * 8 : 0) + 6 + ((m_ID != null) ? m_ID.Length * 8 : 0) + 9 + 12);
            // Ensure is called with this bound before the run of InternalAppend calls. It is
            // called again with a smaller bound before the closing tag is written.
            sbXml.Ensure(uiTmp);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // When the caller expected another declared type, the element is labelled with this
            // class's name. A reader that dispatches on the type name, as FromXml does for its
            // DDX_REF_T children, can then rebuild the right class.
            if (sType != "MO_BASE_T")
                sbXml.InternalAppend(@" xsi:type=""MO_BASE_T""");
            // DDID and DDVID are written only when their Specified flags are set. An unset ID
            // number is omitted instead of being written as 0.
            if (m_DDIDSpecified)
            {
                sbXml.InternalAppend(@" DDID=""");
                sbXml.InternalAppend(m_DDID);
                sbXml.InternalAppend('"');
            }
            if (m_DDVIDSpecified)
            {
                sbXml.InternalAppend(@" DDVID=""");
                sbXml.InternalAppend(m_DDVID);
                sbXml.InternalAppend('"');
            }
            // UUID is written only when it is non-null. ID follows with no check, so it is the one
            // attribute always present, which matches FromXml rejecting input without it.
            if (m_UUID != null)
            {
                sbXml.InternalAppend(@" UUID=""");
                sbXml.EncodeAppend(m_UUID);
                sbXml.InternalAppend('"');
            }
            sbXml.InternalAppend(@" ID=""");
            sbXml.EncodeAppend(m_ID);
            sbXml.InternalAppend('"');
            // The start tag is closed here, before any children, so an MO_BASE_T element is never
            // written in self-closing form by this method.
            sbXml.InternalAppend('>', '\r', '\n');
            // Children are written in the same order FromXml expects them. Reordering these blocks
            // would make the output unreadable by FromXml.
            if (m_STA != null)
                m_STA.ToXml(sbXml, "STA", "DDX_REF_T");
            // VER and REV have no null check and always produce an element, unlike the optional
            // children around them.
            sbXml.Append("<VER>");
            sbXml.Append(m_VER);
            sbXml.Append("</VER>\r\n");
            sbXml.Append("<REV>");
            sbXml.Append(m_REV);
            sbXml.Append("</REV>\r\n");
            if (m_CBY != null)
                m_CBY.ToXml(sbXml, "CBY", "DDX_REF_T");
            // Null text elements are omitted entirely. A non-null empty string still produces an
            // empty CTM element.
            if (m_CTM != null)
            {
                sbXml.Append("<CTM>");
                sbXml.EncodeAppend(m_CTM);
                sbXml.Append("</CTM>\r\n");
            }
            if (m_UBY != null)
                m_UBY.ToXml(sbXml, "UBY", "DDX_REF_T");
            if (m_UTM != null)
            {
                sbXml.Append("<UTM>");
                sbXml.EncodeAppend(m_UTM);
                sbXml.Append("</UTM>\r\n");
            }
            if (m_PRE_STA != null)
                m_PRE_STA.ToXml(sbXml, "PRE_STA", "DDX_REF_T");
            // An empty list writes nothing, and null entries inside the list are skipped without
            // leaving a gap marker.
            if (m_REM != null)
            {
                foreach (var childitem in m_REM)
                {
                    if (childitem != null)
                        childitem.ToXml(sbXml, "REM");
                }
            }
            if (m_ASAM_SDGS != null)
                m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
            // The start-tag reservation may already be used up by the children, so room for the
            // closing tag is reserved again: 5 plus the tag length, e.g. 8 for "STA".
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        /// <summary>
        /// The nested calls in this method are made with the scanner index just past the element
        /// name of the start tag, and parsing here begins from that point. bScanEndTag returns true
        /// when the element had content, leaving its closing tag for the caller. It returns false
        /// when bCloseTag reported there was none.
        /// </summary>
        internal static MO_BASE_T FromXml(XmlScanner s, out bool bScanEndTag)
        {
            // The scanner buffer m_aw is read through raw pointers. Each code unit is 2 bytes, so
            // position m_dwIdx is at byte offset m_dwIdx*2, and a uint read covers two adjacent
            // units at once.
            unsafe
            {
                MO_BASE_T obj = new MO_BASE_T();
                // These flags catch an attribute given twice. bHaveId also enforces that ID is
                // present.
                bool bHaveDdid = false;
                bool bHaveDdvid = false;
                bool bHaveUuid = false;
                bool bHaveId = false;
                // Attribute loop. Each pass skips whitespace, tries the four known names in turn,
                // and leaves only on the end of the start tag; any other attribute is skipped.
                for (; ; )
                {
                    s.SkipWhitespace();
                    // Ensure is called with the largest number of code units the following
                    // comparisons read (6, for the DDVID test), so every pointer read in this pass
                    // stays within what was requested.
                    s.Ensure(6);
                    // The name under test is stored in m_sCurAttr before each comparison and
                    // cleared to null once the loop ends.
                    s.m_sCurAttr = "DDID";
                    // A single ushort comparison filters out most other attributes cheaply. The
                    // full test then subtracts the expected constant from each chunk and ORs the
                    // differences, which is zero only if every chunk matches.
                    if (*(ushort*)((long)s.m_aw + (s.m_dwIdx * 2)) == 68 && ((*(uint*)((long)s.m_aw + (s.m_dwIdx * 2)) - 0x440044u) | (*(uint*)((long)s.m_aw + ((s.m_dwIdx + 2) * 2)) - 0x440049u) | (*(ushort*)((long)s.m_aw + ((s.m_dwIdx + 4) * 2)) - 0x3d)) == 0)
                    {
                        // Moves past the matched attribute name and its following unit, 5 units in
                        // all for a four-letter name, before reading the value.
                        s.m_dwIdx += 5;
                        // A repeated attribute is an error, not an overwrite.
                        if (bHaveDdid)
                            throw new XmlScanException(Error.AttributeAlreadyDefined, "DDID");
                        // The value is parsed as an unsigned 64-bit number and the Specified flag
                        // is set, so ToXml will write it back.
                        obj.m_DDID = (ulong)s.GetAttrUInt64();
                        obj.m_DDIDSpecified = true;
                        bHaveDdid = true;
                    }
                    else
                    {
                        s.m_sCurAttr = "DDVID";
                        // DDVID shares its first unit with DDID, so the order of these tests
                        // matters. DDID is tried first, and its full match fails on the third and
                        // fourth units before this longer test runs.
                        if (*(ushort*)((long)s.m_aw + (s.m_dwIdx * 2)) == 68 && ((*(uint*)((long)s.m_aw + (s.m_dwIdx * 2)) - 0x440044u) | (*(uint*)((long)s.m_aw + ((s.m_dwIdx + 2) * 2)) - 0x490056u) | (*(uint*)((long)s.m_aw + ((s.m_dwIdx + 4) * 2)) - 0x3d0044u)) == 0)
                        {
                            // Six units are consumed here: the five-letter name plus the unit
                            // after it.
                            s.m_dwIdx += 6;
                            if (bHaveDdvid)
                                throw new XmlScanException(Error.AttributeAlreadyDefined, "DDVID");
                            obj.m_DDVID = (ulong)s.GetAttrUInt64();
                            obj.m_DDVIDSpecified = true;
                            bHaveDdvid = true;
                        }
                        else
                        {
                            s.m_sCurAttr = "UUID";
                            if (*(ushort*)((long)s.m_aw + (s.m_dwIdx * 2)) == 85 && ((*(uint*)((long)s.m_aw + (s.m_dwIdx * 2)) - 0x550055u) | (*(uint*)((long)s.m_aw + ((s.m_dwIdx + 2) * 2)) - 0x440049u) | (*(ushort*)((long)s.m_aw + ((s.m_dwIdx + 4) * 2)) - 0x3d)) == 0)
                            {
                                s.m_dwIdx += 5;
                                if (bHaveUuid)
                                    throw new XmlScanException(Error.AttributeAlreadyDefined, "UUID");
                                // UUID and ID values are kept as strings with no format check.
                                obj.m_UUID = s.GetAttrString();
                                bHaveUuid = true;
                            }
                            else
                            {
                                s.m_sCurAttr = "ID";
                                // The shortest name needs only one uint and one ushort comparison,
                                // covering three units.
                                if (*(uint*)((long)s.m_aw + (s.m_dwIdx * 2)) == 0x440049u && *(ushort*)((long)s.m_aw + ((s.m_dwIdx + 2) * 2)) == 61)
                                {
                                    s.m_dwIdx += 3;
                                    if (bHaveId)
                                        throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
                                    obj.m_ID = s.GetAttrString();
                                    bHaveId = true;
                                }
                                else
                                {
                                    // When no known name matched, the loop ends only at the end of
                                    // the start tag, in either its one-unit or its two-unit form.
                                    // Anything else is treated as an attribute to skip.
                                    if (*(ushort*)((long)s.m_aw + (s.m_dwIdx * 2)) == 62 || (*(ushort*)((long)s.m_aw + (s.m_dwIdx * 2)) == 47 && *(ushort*)((long)s.m_aw + ((s.m_dwIdx + 1) * 2)) == 62))
                                        break;
                                    s.SkipAttribute();
                                }
                            }
                        }
                    }
                }
                s.m_sCurAttr = null;
                // ID is mandatory, and its absence is reported against the class name rather than
                // the attribute.
                if (!bHaveId)
                    throw new XmlScanException(Error.MissingAttributeInClass, "MO_BASE_T");
                bScanEndTag = true;
                // If the start tag ended with the one-unit form, the index steps past it and
                // children follow. Otherwise bCloseTag decides, and a false result means the
                // element has no content.
                if (*(ushort*)((long)s.m_aw + (s.m_dwIdx * 2)) == 62)
                    s.m_dwIdx++;
                else
                    bScanEndTag = s.bCloseTag();
                s.SkipWhitespace();
                // With no content, every child field keeps its default and the object is returned
                // with only its attributes set.
                if (bScanEndTag)
                {
                    // The scanner's tag stack is pushed once here. Its top slot is then
                    // overwritten with each expected child name in turn and popped after
                    // ASAM-SDGS.
                    s.m_nTOS++;
                    s.m_asTagStack[(int)s.m_nTOS] = "STA";
                    s.Ensure(5);
                    // The element is accepted only if its name matches and bIsEndOfName(4) holds,
                    // which keeps a longer element name with the same leading units from matching.
                    if (*(ushort*)((long)s.m_aw + (s.m_dwIdx * 2)) == 60 && *(ushort*)((long)s.m_aw + ((s.m_dwIdx + 1) * 2)) == 83 && ((*(uint*)((long)s.m_aw + ((s.m_dwIdx + 1) * 2)) - 0x540053u) | (*(ushort*)((long)s.m_aw + ((s.m_dwIdx + 3) * 2)) - 0x41)) == 0 && s.bIsEndOfName(4))
                    {
                        // The index moves past the opening part of the element (4 units for a
                        // three-letter name), leaving it at the attributes for the child's own
                        // FromXml.
                        s.m_dwIdx += 4;
                        bool bSkipEndTag = true;
                        // GetXmlType yields the type name to build, with DDX_REF_T as the given
                        // default. Each branch below calls the matching class's FromXml. A name
                        // that matches no branch leaves the field null and bSkipEndTag true, so
                        // the closing-tag handling still runs.
                        string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        if (sXmlType == "DDX_REF_T")
                            obj.m_STA = DDX_REF_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_CT_T")
                            obj.m_STA = MO_CT_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                            obj.m_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_ACTION-MEMBER-T")
                            obj.m_STA = MO_ACTION_MEMBER_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_CNT-ELEM-REF_T")
                            obj.m_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_CIP-CONFIGURATION_T")
                            obj.m_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
                            obj.m_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_DATA-VARIANT-CONFIG_T")
                            obj.m_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_DATA-VARIANT_T")
                            obj.m_STA = MO_DATA_VARIANT_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_CRITERION-VALUE_T")
                            obj.m_STA = MO_CRITERION_VALUE_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_ENUM-TYPE-REF_T")
                            obj.m_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "CONNECTION-POINT-REF_T")
                            obj.m_STA = CONNECTION_POINT_REF_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "RASTER-SETUP_T")
                            obj.m_STA = RASTER_SETUP_T.FromXml(s, out bSkipEndTag);
                        // When the child left its closing tag unread, this method consumes it. The
                        // name is compared first, and SkipUnknownElements is called if something
                        // else is found there.
                        if (bSkipEndTag)
                        {
                            s.Ensure(6);
                            if (((*(uint*)((long)s.m_aw + (s.m_dwIdx * 2)) - 0x2f003cu) | (*(uint*)((long)s.m_aw + ((s.m_dwIdx + 2) * 2)) - 0x540053u) | (*(ushort*)((long)s.m_aw + ((s.m_dwIdx + 4) * 2)) - 0x41)) != 0)
                                s.SkipUnknownElements("STA");
                            // The index moves past the closing name, 5 units for a three-letter
                            // name. It then steps over the final unit directly, or lets CloseTag
                            // handle whatever comes before it.
                            s.m_dwIdx += 5;
                            if (*(ushort*)((long)s.m_aw + (s.m_dwIdx * 2)) == 62)
                                s.m_dwIdx++;
                            else
                                s.CloseTag();
                            s.SkipWhitespace();
                        }
                        else
                        {
                            s.SkipWhitespace();
                        }
                    }
                    else
                    {
                        // STA is the one reference child that is not optional. Without it the
                        // whole element is rejected.
                        throw new XmlScanException(Error.ElementNotOptional, "STA");
                    }
                    // The pop and push cancel out, so the same stack slot is reused for the next
                    // child name.
                    s.m_nTOS--;
                    s.m_nTOS++;
                    s.m_asTagStack[(int)s.m_nTOS] = "VER";
                    s.Ensure(5);
                    if (*(ushort*)((long)s.m_aw + (s.m_dwIdx * 2)) == 60 && *(ushort*)((long)s.m_aw + ((s.m_dwIdx + 1) * 2)) == 86 && ((*(uint*)((long)s.m_aw + ((s.m_dwIdx + 1) * 2)) - 0x450056u) | (*(ushort*)((long)s.m_aw + ((s.m_dwIdx + 3) * 2)) - 0x52)) == 0 && s.bIsEndOfName(4))
                    {
                        s.m_dwIdx += 4;
                        // Any attributes on VER are skipped before the integer content is parsed
                        // by GetInt32.
                        s.SkipAttributes();
                        obj.m_VER = s.GetInt32();
                        s.Ensure(6);
                        if (((*(uint*)((long)s.m_aw + (s.m_dwIdx * 2)) - 0x2f003cu) | (*(uint*)((long)s.m_aw + ((s.m_dwIdx + 2) * 2)) - 0x450056u) | (*(ushort*)((long)s.m_aw + ((s.m_dwIdx + 4) * 2)) - 0x52)) != 0)
                            s.SkipUnknownElements("VER");
                        s.m_dwIdx += 5;
                        if (*(ushort*)((long)s.m_aw + (s.m_dwIdx * 2)) == 62)
                            s.m_dwIdx++;
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                    {
                        // VER must follow STA. A missing or misplaced VER fails here, even if it
                        // appears later in the input.
                        throw new XmlScanException(Error.ElementNotOptional, "VER");
                    }
                    s.m_nTOS--;
                    s.m_nTOS++;
                    s.m_asTagStack[(int)s.m_nTOS] = "REV";
                    s.Ensure(5);
                    if (*(ushort*)((long)s.m_aw + (s.m_dwIdx * 2)) == 60 && *(ushort*)((long)s.m_aw + ((s.m_dwIdx + 1) * 2)) == 82 && ((*(uint*)((long)s.m_aw + ((s.m_dwIdx + 1) * 2)) - 0x450052u) | (*(ushort*)((long)s.m_aw + ((s.m_dwIdx + 3) * 2)) - 0x56)) == 0 && s.bIsEndOfName(4))
                    {
                        s.m_dwIdx += 4;
                        s.SkipAttributes();
                        // REV is read the same way as VER and is also mandatory.
                        obj.m_REV = s.GetInt32();
                        s.Ensure(6);
                        if (((*(uint*)((long)s.m_aw + (s.m_dwIdx * 2)) - 0x2f003cu) | (*(uint*)((long)s.m_aw + ((s.m_dwIdx + 2) * 2)) - 0x450052u) | (*(ushort*)((long)s.m_aw + ((s.m_dwIdx + 4) * 2)) - 0x56)) != 0)
                            s.SkipUnknownElements("REV");
                        s.m_dwIdx += 5;
                        if (*(ushort*)((long)s.m_aw + (s.m_dwIdx * 2)) == 62)
                            s.m_dwIdx++;
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                    {
                        throw new XmlScanException(Error.ElementNotOptional, "REV");
                    }
                    s.m_nTOS--;
                    s.m_nTOS++;
                    s.m_asTagStack[(int)s.m_nTOS] = "CBY";
                    s.Ensure(5);
                    // CBY is optional, so there is no else branch. If the next element is not CBY,
                    // the field stays null and the next child name is tried at the same position.
                    if (*(ushort*)((long)s.m_aw + (s.m_dwIdx * 2)) == 60 && *(ushort*)((long)s.m_aw + ((s.m_dwIdx + 1) * 2)) == 67 && ((*(uint*)((long)s.m_aw + ((s.m_dwIdx + 1) * 2)) - 0x420043u) | (*(ushort*)((long)s.m_aw + ((s.m_dwIdx + 3) * 2)) - 0x59)) == 0 && s.bIsEndOfName(4))
                    {
                        s.m_dwIdx += 4;
                        bool bSkipEndTag = true;
                        string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        if (sXmlType == "DDX_REF_T")
                            obj.m_CBY = DDX_REF_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_CT_T")
                            obj.m_CBY = MO_CT_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                            obj.m_CBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_ACTION-MEMBER-T")
                            obj.m_CBY = MO_ACTION_MEMBER_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_CNT-ELEM-REF_T")
                            obj.m_CBY = MO_CNT_ELEM_REF_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_CIP-CONFIGURATION_T")
                            obj.m_CBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
                            obj.m_CBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_DATA-VARIANT-CONFIG_T")
                            obj.m_CBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_DATA-VARIANT_T")
                            obj.m_CBY = MO_DATA_VARIANT_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_CRITERION-VALUE_T")
                            obj.m_CBY = MO_CRITERION_VALUE_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_ENUM-TYPE-REF_T")
                            obj.m_CBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "CONNECTION-POINT-REF_T")
                            obj.m_CBY = CONNECTION_POINT_REF_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "RASTER-SETUP_T")
                            obj.m_CBY = RASTER_SETUP_T.FromXml(s, out bSkipEndTag);
                        if (bSkipEndTag)
                        {
                            s.Ensure(6);
                            if (((*(uint*)((long)s.m_aw + (s.m_dwIdx * 2)) - 0x2f003cu) | (*(uint*)((long)s.m_aw + ((s.m_dwIdx + 2) * 2)) - 0x420043u) | (*(ushort*)((long)s.m_aw + ((s.m_dwIdx + 4) * 2)) - 0x59)) != 0)
                                s.SkipUnknownElements("CBY");
                            s.m_dwIdx += 5;
                            if (*(ushort*)((long)s.m_aw + (s.m_dwIdx * 2)) == 62)
                                s.m_dwIdx++;
                            else
                                s.CloseTag();
                            s.SkipWhitespace();
                        }
                        else
                        {
                            s.SkipWhitespace();
                        }
                    }
                    s.m_nTOS--;
                    s.m_nTOS++;
                    s.m_asTagStack[(int)s.m_nTOS] = "CTM";
                    s.Ensure(5);
                    if (*(ushort*)((long)s.m_aw + (s.m_dwIdx * 2)) == 60 && *(ushort*)((long)s.m_aw + ((s.m_dwIdx + 1) * 2)) == 67 && ((*(uint*)((long)s.m_aw + ((s.m_dwIdx + 1) * 2)) - 0x540043u) | (*(ushort*)((long)s.m_aw + ((s.m_dwIdx + 3) * 2)) - 0x4d)) == 0 && s.bIsEndOfName(4))
                    {
                        s.m_dwIdx += 4;
                        s.SkipAttributes();
                        // CTM content is taken as text by GetString after its attributes are
                        // skipped.
                        obj.m_CTM = s.GetString();
                        s.Ensure(6);
                        if (((*(uint*)((long)s.m_aw + (s.m_dwIdx * 2)) - 0x2f003cu) | (*(uint*)((long)s.m_aw + ((s.m_dwIdx + 2) * 2)) - 0x540043u) | (*(ushort*)((long)s.m_aw + ((s.m_dwIdx + 4) * 2)) - 0x4d)) != 0)
                            s.SkipUnknownElements("CTM");
                        s.m_dwIdx += 5;
                        if (*(ushort*)((long)s.m_aw + (s.m_dwIdx * 2)) == 62)
                            s.m_dwIdx++;
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    s.m_nTOS--;
                    s.m_nTOS++;
                    s.m_asTagStack[(int)s.m_nTOS] = "UBY";
                    s.Ensure(5);
                    // UBY is handled exactly like CBY, including the type dispatch and the
                    // optional closing-tag skip.
                    if (*(ushort*)((long)s.m_aw + (s.m_dwIdx * 2)) == 60 && *(ushort*)((long)s.m_aw + ((s.m_dwIdx + 1) * 2)) == 85 && ((*(uint*)((long)s.m_aw + ((s.m_dwIdx + 1) * 2)) - 0x420055u) | (*(ushort*)((long)s.m_aw + ((s.m_dwIdx + 3) * 2)) - 0x59)) == 0 && s.bIsEndOfName(4))
                    {
                        s.m_dwIdx += 4;
                        bool bSkipEndTag = true;
                        string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        if (sXmlType == "DDX_REF_T")
                            obj.m_UBY = DDX_REF_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_CT_T")
                            obj.m_UBY = MO_CT_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                            obj.m_UBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_ACTION-MEMBER-T")
                            obj.m_UBY = MO_ACTION_MEMBER_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_CNT-ELEM-REF_T")
                            obj.m_UBY = MO_CNT_ELEM_REF_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_CIP-CONFIGURATION_T")
                            obj.m_UBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
                            obj.m_UBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_DATA-VARIANT-CONFIG_T")
                            obj.m_UBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_DATA-VARIANT_T")
                            obj.m_UBY = MO_DATA_VARIANT_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_CRITERION-VALUE_T")
                            obj.m_UBY = MO_CRITERION_VALUE_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_ENUM-TYPE-REF_T")
                            obj.m_UBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "CONNECTION-POINT-REF_T")
                            obj.m_UBY = CONNECTION_POINT_REF_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "RASTER-SETUP_T")
                            obj.m_UBY = RASTER_SETUP_T.FromXml(s, out bSkipEndTag);
                        if (bSkipEndTag)
                        {
                            s.Ensure(6);
                            if (((*(uint*)((long)s.m_aw + (s.m_dwIdx * 2)) - 0x2f003cu) | (*(uint*)((long)s.m_aw + ((s.m_dwIdx + 2) * 2)) - 0x420055u) | (*(ushort*)((long)s.m_aw + ((s.m_dwIdx + 4) * 2)) - 0x59)) != 0)
                                s.SkipUnknownElements("UBY");
                            s.m_dwIdx += 5;
                            if (*(ushort*)((long)s.m_aw + (s.m_dwIdx * 2)) == 62)
                                s.m_dwIdx++;
                            else
                                s.CloseTag();
                            s.SkipWhitespace();
                        }
                        else
                        {
                            s.SkipWhitespace();
                        }
                    }
                    s.m_nTOS--;
                    s.m_nTOS++;
                    s.m_asTagStack[(int)s.m_nTOS] = "UTM";
                    s.Ensure(5);
                    // UTM is handled like CTM: optional text, and left null when absent.
                    if (*(ushort*)((long)s.m_aw + (s.m_dwIdx * 2)) == 60 && *(ushort*)((long)s.m_aw + ((s.m_dwIdx + 1) * 2)) == 85 && ((*(uint*)((long)s.m_aw + ((s.m_dwIdx + 1) * 2)) - 0x540055u) | (*(ushort*)((long)s.m_aw + ((s.m_dwIdx + 3) * 2)) - 0x4d)) == 0 && s.bIsEndOfName(4))
                    {
                        s.m_dwIdx += 4;
                        s.SkipAttributes();
                        obj.m_UTM = s.GetString();
                        s.Ensure(6);
                        if (((*(uint*)((long)s.m_aw + (s.m_dwIdx * 2)) - 0x2f003cu) | (*(uint*)((long)s.m_aw + ((s.m_dwIdx + 2) * 2)) - 0x540055u) | (*(ushort*)((long)s.m_aw + ((s.m_dwIdx + 4) * 2)) - 0x4d)) != 0)
                            s.SkipUnknownElements("UTM");
                        s.m_dwIdx += 5;
                        if (*(ushort*)((long)s.m_aw + (s.m_dwIdx * 2)) == 62)
                            s.m_dwIdx++;
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    s.m_nTOS--;
                    s.m_nTOS++;
                    s.m_asTagStack[(int)s.m_nTOS] = "PRE_STA";
                    // The check for this seven-letter name reads 9 code units, and the index later
                    // advances by 8 on opening and 9 on closing.
                    s.Ensure(9);
                    if (*(ushort*)((long)s.m_aw + (s.m_dwIdx * 2)) == 60 && *(ushort*)((long)s.m_aw + ((s.m_dwIdx + 1) * 2)) == 80 && ((*(uint*)((long)s.m_aw + ((s.m_dwIdx + 1) * 2)) - 0x520050u) | (*(uint*)((long)s.m_aw + ((s.m_dwIdx + 3) * 2)) - 0x5f0045u) | (*(uint*)((long)s.m_aw + ((s.m_dwIdx + 5) * 2)) - 0x540053u) | (*(ushort*)((long)s.m_aw + ((s.m_dwIdx + 7) * 2)) - 0x41)) == 0 && s.bIsEndOfName(8))
                    {
                        s.m_dwIdx += 8;
                        bool bSkipEndTag = true;
                        string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        if (sXmlType == "DDX_REF_T")
                            obj.m_PRE_STA = DDX_REF_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_CT_T")
                            obj.m_PRE_STA = MO_CT_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                            obj.m_PRE_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_ACTION-MEMBER-T")
                            obj.m_PRE_STA = MO_ACTION_MEMBER_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_CNT-ELEM-REF_T")
                            obj.m_PRE_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_CIP-CONFIGURATION_T")
                            obj.m_PRE_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
                            obj.m_PRE_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_DATA-VARIANT-CONFIG_T")
                            obj.m_PRE_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_DATA-VARIANT_T")
                            obj.m_PRE_STA = MO_DATA_VARIANT_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_CRITERION-VALUE_T")
                            obj.m_PRE_STA = MO_CRITERION_VALUE_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "MO_ENUM-TYPE-REF_T")
                            obj.m_PRE_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "CONNECTION-POINT-REF_T")
                            obj.m_PRE_STA = CONNECTION_POINT_REF_T.FromXml(s, out bSkipEndTag);
                        else if (sXmlType == "RASTER-SETUP_T")
                            obj.m_PRE_STA = RASTER_SETUP_T.FromXml(s, out bSkipEndTag);
                        if (bSkipEndTag)
                        {
                            // The closing-tag check for PRE_STA reads one unit more than the
                            // opening check, so Ensure is raised to 10.
                            s.Ensure(10);
                            if (((*(uint*)((long)s.m_aw + (s.m_dwIdx * 2)) - 0x2f003cu) | (*(uint*)((long)s.m_aw + ((s.m_dwIdx + 2) * 2)) - 0x520050u) | (*(uint*)((long)s.m_aw + ((s.m_dwIdx + 4) * 2)) - 0x5f0045u) | (*(uint*)((long)s.m_aw + ((s.m_dwIdx + 6) * 2)) - 0x540053u) | (*(ushort*)((long)s.m_aw + ((s.m_dwIdx + 8) * 2)) - 0x41)) != 0)
                                s.SkipUnknownElements("PRE_STA");
                            s.m_dwIdx += 9;
                            if (*(ushort*)((long)s.m_aw + (s.m_dwIdx * 2)) == 62)
                                s.m_dwIdx++;
                            else
                                s.CloseTag();
                            s.SkipWhitespace();
                        }
                        else
                        {
                            s.SkipWhitespace();
                        }
                    }
                    s.m_nTOS--;
                    s.m_nTOS++;
                    s.m_asTagStack[(int)s.m_nTOS] = "REM";
                    // REM may repeat. Each pass reads one REM element and the loop stops at the
                    // first element with any other name.
                    for (; ; )
                    {
                        s.Ensure(5);
                        if (*(ushort*)((long)s.m_aw + (s.m_dwIdx * 2)) == 60 && *(ushort*)((long)s.m_aw + ((s.m_dwIdx + 1) * 2)) == 82 && ((*(uint*)((long)s.m_aw + ((s.m_dwIdx + 1) * 2)) - 0x450052u) | (*(ushort*)((long)s.m_aw + ((s.m_dwIdx + 3) * 2)) - 0x4d)) == 0 && s.bIsEndOfName(4))
                        {
                            s.m_dwIdx += 4;
                            // The list is created lazily, so FromXml returns null rather than an
                            // empty list when no REM is present.
                            if (obj.m_REM == null)
                                obj.m_REM = new List<DDX_ML_STRING_T>();
                            bool bSkipEndTag;
                            // Every parsed entry is added, including any that
                            // DDX_ML_STRING_T.FromXml returns.
                            obj.m_REM.Add(DDX_ML_STRING_T.FromXml(s, out bSkipEndTag));
                            if (bSkipEndTag)
                            {
                                s.Ensure(6);
                                if (((*(uint*)((long)s.m_aw + (s.m_dwIdx * 2)) - 0x2f003cu) | (*(uint*)((long)s.m_aw + ((s.m_dwIdx + 2) * 2)) - 0x450052u) | (*(ushort*)((long)s.m_aw + ((s.m_dwIdx + 4) * 2)) - 0x4d)) != 0)
                                    s.SkipUnknownElements("REM");
                                s.m_dwIdx += 5;
                                if (*(ushort*)((long)s.m_aw + (s.m_dwIdx * 2)) == 62)
                                    s.m_dwIdx++;
                                else
                                    s.CloseTag();
                                s.SkipWhitespace();
                            }
                            else
                                s.SkipWhitespace();
                        }
                        else
                            break;
                    }
                    // Once all REM entries are read, TrimExcess shrinks the list's spare capacity
                    // to its count.
                    if (obj.m_REM != null)
                        obj.m_REM.TrimExcess();
                    s.m_nTOS--;
                    s.m_nTOS++;
                    s.m_asTagStack[(int)s.m_nTOS] = "ASAM-SDGS";
                    // The ten-letter hyphenated name needs 11 units for the opening check and 12
                    // for the closing one.
                    s.Ensure(11);
                    if (*(ushort*)((long)s.m_aw + (s.m_dwIdx * 2)) == 60 && *(ushort*)((long)s.m_aw + ((s.m_dwIdx + 1) * 2)) == 65 && ((*(uint*)((long)s.m_aw + ((s.m_dwIdx + 1) * 2)) - 0x530041u) | (*(uint*)((long)s.m_aw + ((s.m_dwIdx + 3) * 2)) - 0x4d0041u) | (*(uint*)((long)s.m_aw + ((s.m_dwIdx + 5) * 2)) - 0x53002du) | (*(uint*)((long)s.m_aw + ((s.m_dwIdx + 7) * 2)) - 0x470044u) | (*(ushort*)((long)s.m_aw + ((s.m_dwIdx + 9) * 2)) - 0x53)) == 0 && s.bIsEndOfName(10))
                    {
                        s.m_dwIdx += 10;
                        bool bSkipEndTag;
                        // ASAM_SDGS has no type dispatch; it is always built by its own FromXml.
                        obj.m_ASAM_SDGS = ASAM_SDGS.FromXml(s, out bSkipEndTag);
                        if (bSkipEndTag)
                        {
                            s.Ensure(12);
                            if (((*(uint*)((long)s.m_aw + (s.m_dwIdx * 2)) - 0x2f003cu) | (*(uint*)((long)s.m_aw + ((s.m_dwIdx + 2) * 2)) - 0x530041u) | (*(uint*)((long)s.m_aw + ((s.m_dwIdx + 4) * 2)) - 0x4d0041u) | (*(uint*)((long)s.m_aw + ((s.m_dwIdx + 6) * 2)) - 0x53002du) | (*(uint*)((long)s.m_aw + ((s.m_dwIdx + 8) * 2)) - 0x470044u) | (*(ushort*)((long)s.m_aw + ((s.m_dwIdx + 10) * 2)) - 0x53)) != 0)
                                s.SkipUnknownElements("ASAM-SDGS");
                            s.m_dwIdx += 11;
                            if (*(ushort*)((long)s.m_aw + (s.m_dwIdx * 2)) == 62)
                                s.m_dwIdx++;
                            else
                                s.CloseTag();
                            s.SkipWhitespace();
                        }
                        else
                        {
                            s.SkipWhitespace();
                        }
                    }
                    // Pops the slot pushed for the first child, restoring the tag stack depth the
                    // caller had.
                    s.m_nTOS--;
                }
                // Content after ASAM-SDGS is not consumed here. It is left, together with this
                // element's own closing tag, for the caller, which sees bScanEndTag set to true.
                return obj;
            }
        }
    }
}
#pragma warning restore 1591
