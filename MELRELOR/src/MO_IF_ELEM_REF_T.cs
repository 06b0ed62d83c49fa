/*
 * Serializes and parses one XML element type that extends MO_CNT_ELEM_REF_T with two
 * interface-state values and an external-usage flag, each paired with a Specified flag. ToXml
 * writes the start tag with the required ID-REF attribute, then the optional children in a fixed
 * order: IS-OWNER, any ACTIVE-BIT entries, PACKET-INTERFACE, LIB-INTERFACE and
 * EXTERNAL-USAGE-ONLY. FromXml reads the same layout from an XmlScanner, moving m_dwIdx through
 * the scanner's character buffer and pushing each expected child name on the scanner's tag stack
 * while it looks for it. Each Specified flag decides whether its value is written, so a value
 * parsed in is written back out and an unset one is left out.
 */
namespace MELRELOR {
    using System.Collections.Generic;

    /// <summary>
    /// Adds three optional values to the base element reference; the base supplies m_ID_REF,
    /// m_IS_OWNER and the m_ACTIVE_BIT list, which both methods here also read or fill.
    /// </summary>
    public class MO_IF_ELEM_REF_T : MO_CNT_ELEM_REF_T {
        /// <summary>
        /// Interface state written as PACKET-INTERFACE, but only while m_PACKET_INTERFACESpecified
        /// is true; otherwise the stored value is ignored on output.
        /// </summary>
        protected MO_INTERFACE_STATE_T m_PACKET_INTERFACE;
        /// <summary>
        /// Set by the PACKET_INTERFACE setter and by FromXml when the element is found; false means
        /// the element is treated as absent.
        /// </summary>
        protected bool m_PACKET_INTERFACESpecified;
        /// <summary>
        /// Same pairing as the packet interface: the value is only emitted as LIB-INTERFACE when
        /// m_LIB_INTERFACESpecified is true.
        /// </summary>
        protected MO_INTERFACE_STATE_T m_LIB_INTERFACE;
        protected bool m_LIB_INTERFACESpecified;
        /// <summary>
        /// Boolean written as true or false inside EXTERNAL-USAGE-ONLY, only when its Specified
        /// flag is set, so an unset flag and an explicit false produce different XML.
        /// </summary>
        protected bool m_EXTERNAL_USAGE_ONLY;
        protected bool m_EXTERNAL_USAGE_ONLYSpecified;
        /// <summary>
        /// Assigning a value also marks it specified, so ToXml will emit it; to drop it again the
        /// caller must set PACKET_INTERFACESpecified to false.
        /// </summary>
        public MO_INTERFACE_STATE_T PACKET_INTERFACE {
            get {
                return m_PACKET_INTERFACE;
            }
            set {
                m_PACKET_INTERFACE = value;
                m_PACKET_INTERFACESpecified = true;
            }
        }
        /// <summary>
        /// Setting this to false hides the element from output without resetting the stored value;
        /// setting it to true on a fresh object emits the enum's default value, which is 0 and so
        /// uses label index 0.
        /// </summary>
        public bool PACKET_INTERFACESpecified {
            get {
                return m_PACKET_INTERFACESpecified;
            }
            set {
                m_PACKET_INTERFACESpecified = value;
            }
        }
        /// <summary>
        /// Like PACKET_INTERFACE, the setter flips LIB_INTERFACESpecified to true as a side effect.
        /// </summary>
        public MO_INTERFACE_STATE_T LIB_INTERFACE {
            get {
                return m_LIB_INTERFACE;
            }
            set {
                m_LIB_INTERFACE = value;
                m_LIB_INTERFACESpecified = true;
            }
        }
        /// <summary>
        /// Controls only whether LIB-INTERFACE is written; it does not change m_LIB_INTERFACE.
        /// </summary>
        public bool LIB_INTERFACESpecified {
            get {
                return m_LIB_INTERFACESpecified;
            }
            set {
                m_LIB_INTERFACESpecified = value;
            }
        }
        /// <summary>
        /// Setting either true or false marks the flag specified, so both values end up in the
        /// output.
        /// </summary>
        public bool EXTERNAL_USAGE_ONLY {
            get {
                return m_EXTERNAL_USAGE_ONLY;
            }
            set {
                m_EXTERNAL_USAGE_ONLY = value;
                m_EXTERNAL_USAGE_ONLYSpecified = true;
            }
        }
        public bool EXTERNAL_USAGE_ONLYSpecified {
            get {
                return m_EXTERNAL_USAGE_ONLYSpecified;
            }
            set {
                m_EXTERNAL_USAGE_ONLYSpecified = value;
            }
        }
        /// <summary>
        /// Writes this object as one element named sTag, with ID-REF as an attribute and the
        /// optional children in the same order FromXml expects them; sType is the type name the
        /// caller expects here, and an xsi:type attribute is added only when it differs from this
        /// class's own type name.
        /// </summary>
        internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType) {
            // Space reserved up front for the fixed-size start-tag pieces plus eight characters
            // per ID-REF character, which leaves room for the encoded value to grow; for example,
            // with sTag "IF" and a four-character ID-REF the total is 5+2+10 = 17, then 17+32 =
            // 49, then 49+16+12 = 77.
            int num = (5 + sTag.Length) + 10;
            num = num + ((this.m_ID_REF != null) ? (this.m_ID_REF.Length * 8) : 0);
            num = (num + 0x10) + 12;
            // Ensure is called only before the InternalAppend calls; the children further down go
            // through Append and EncodeAppend instead.
            sbXml.Ensure(((uint)(num)));
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // Adding xsi:type when the declared type differs lets a reader that expected a base
            // type dispatch to this class, as the GetXmlType chain in FromXml does for ACTIVE-BIT
            // entries.
            if ((sType != "MO_IF-ELEM-REF_T")) {
                sbXml.InternalAppend(@" xsi:type=""MO_IF-ELEM-REF_T""");
            }
            sbXml.InternalAppend(@" ID-REF=""");
            // EncodeAppend handles the attribute value; a null m_ID_REF contributes no length to
            // the size estimate above.
            sbXml.EncodeAppend(this.m_ID_REF);
            sbXml.InternalAppend('"');
            // The start tag always ends with a newline, even when no children follow, so the
            // element is never written in self-closing form.
            sbXml.InternalAppend('>', '\r', '\n');
            // IS-OWNER comes first, matching the first child FromXml looks for.
            if (this.m_IS_OWNERSpecified) {
                sbXml.Append("<IS-OWNER>");
                if (this.m_IS_OWNER) {
                    sbXml.Append("true");
                }
                else {
                    sbXml.Append("false");
                }
                sbXml.Append("</IS-OWNER>\r\n");
            }
            // Null entries in the list are skipped, so the written count can be smaller than the
            // list's Count; each entry writes itself with tag ACTIVE-BIT and expected type
            // DDX_REF_T.
            if ((null != this.m_ACTIVE_BIT)) {
                foreach (DDX_REF_T item in this.m_ACTIVE_BIT) {
                    if ((null != item)) {
                        item.ToXml(sbXml, "ACTIVE-BIT", "DDX_REF_T");
                    }
                }
            }
            if (this.m_PACKET_INTERFACESpecified) {
                sbXml.Append("<PACKET-INTERFACE>");
                // Only values 0 to 2 have a label written; any other value produces an empty
                // PACKET-INTERFACE element rather than an exception.
                if (((int)(this.m_PACKET_INTERFACE)) < 3) {
                    sbXml.Append(EnumLabels.aMO_INTERFACE_STATE_T[((int)(this.m_PACKET_INTERFACE))]);
                }
                sbXml.Append("</PACKET-INTERFACE>\r\n");
            }
            if (this.m_LIB_INTERFACESpecified) {
                sbXml.Append("<LIB-INTERFACE>");
                // Same guard as the packet interface: the label comes from the same EnumLabels
                // array that FromXml parses with, so a written label reads back as the same value.
                if (((int)(this.m_LIB_INTERFACE)) < 3) {
                    sbXml.Append(EnumLabels.aMO_INTERFACE_STATE_T[((int)(this.m_LIB_INTERFACE))]);
                }
                sbXml.Append("</LIB-INTERFACE>\r\n");
            }
            if (this.m_EXTERNAL_USAGE_ONLYSpecified) {
                sbXml.Append("<EXTERNAL-USAGE-ONLY>");
                if (this.m_EXTERNAL_USAGE_ONLY) {
                    sbXml.Append("true");
                }
                else {
                    sbXml.Append("false");
                }
                sbXml.Append("</EXTERNAL-USAGE-ONLY>\r\n");
            }
            // The closing tag needs five characters beyond the tag name, reserved here because the
            // children may have used up the earlier reservation.
            sbXml.Ensure(((uint)((5 + sTag.Length))));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }
        /// <summary>
        /// Reads one element whose start tag the caller has already scanned up to the attribute
        /// list, returning the new object; bScanEndTag tells the caller whether its closing tag
        /// still has to be consumed, and it is true when children were parsed here.
        /// </summary>
        internal static unsafe MO_IF_ELEM_REF_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag) {
            MO_IF_ELEM_REF_T result = new MO_IF_ELEM_REF_T();
            // Records whether ID-REF has been seen, both to reject a second occurrence and to
            // require at least one.
            bool flag = false;
            // Walks the attributes one at a time: ID-REF is captured, the end of the start tag
            // stops the loop, and any other attribute is skipped.
            while (true) {
                s.SkipWhitespace();
                // Requests seven characters from the buffer before the comparison below reads them
                // through raw pointers.
                s.Ensure(7);
                s.m_sCurAttr = "ID-REF";
                // Compares the characters at the cursor against the ID-REF attribute prefix: one
                // 16-bit read for the first character, then 32-bit reads that each cover two
                // characters, each minus a constant; OR-ing the differences gives zero only if
                // every part matches.
                if ((((*(((ushort*)((((byte*)(s.m_aw)) + ((s.m_dwIdx * 2) * 1))))) == 73) 
                            && ((((((uint)((*(((uint*)((((byte*)(s.m_aw)) + ((s.m_dwIdx * 2) * 1)))))) - 4456521) 
                            | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 2) * 2) * 1))))))) - 5373997)) 
                            | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 4) * 2) * 1))))))) - 4587589)) 
                            | ((uint)((*(((ushort*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 6) * 2) * 1))))))) - 61)) 
                            == 0))))) {
                    s.m_dwIdx = (s.m_dwIdx + 7);
                    // A repeated ID-REF attribute is an error, not an overwrite.
                    if (flag) {
                        throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID-REF");
                    }
                    result.m_ID_REF = s.GetAttrString();
                    flag = true;
                } else {
                    // Stops on either of the two sequences that the code after the loop treats as
                    // the end of the start tag: a single character, or a two-character form.
                    if (((*(((ushort*)((((byte*)(s.m_aw)) + ((s.m_dwIdx * 2) * 1))))) == 62) 
                                || ((*(((ushort*)((((byte*)(s.m_aw)) + ((s.m_dwIdx * 2) * 1))))) == 47) 
                                && (*(((ushort*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 1) * 2) * 1))))) == 62)))) {
                        break;
                    }
                    // Any attribute other than ID-REF, including xsi:type, is stepped over without
                    // being stored.
                    s.SkipAttribute();
                }
            }
            // Clears the current-attribute name once attribute scanning is done.
            s.m_sCurAttr = null;
            // ID-REF is mandatory; a start tag without it fails with the class's type name in the
            // error.
            if (false==(flag)) {
                throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "MO_IF-ELEM-REF_T");
            }
            bScanEndTag = true;
            // The one-character ending is consumed here and children follow; the other form is
            // handed to bCloseTag, whose result decides whether children and a closing tag are
            // still expected.
            if ((*(((ushort*)((((byte*)(s.m_aw)) + ((s.m_dwIdx * 2) * 1))))) == 62)) {
                s.m_dwIdx = (s.m_dwIdx + 1);
            }
            else {
                bScanEndTag = s.bCloseTag();
            }
            s.SkipWhitespace();
            // Children are only read when the element is not already closed, so a self-closed
            // element returns with only ID-REF set.
            if (bScanEndTag) {
                // Each child slot pushes its expected name onto m_asTagStack so the scanner knows
                // which element is being read; the slot is replaced rather than stacked for each
                // later child.
                s.m_nTOS = (s.m_nTOS + 1);
                s.m_asTagStack[s.m_nTOS] = "IS-OWNER";
                s.Ensure(10);
                // Matches the opening of an IS-OWNER child by comparing its characters, then asks
                // bIsEndOfName(9) so a longer name with the same prefix is not taken as a match.
                if (((((*(((ushort*)((((byte*)(s.m_aw)) + ((s.m_dwIdx * 2) * 1))))) == 60) 
                            && ((*(((ushort*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 1) * 2) * 1))))) == 73) 
                            && (((((((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 1) * 2) * 1)))))) - 5439561) 
                            | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 3) * 2) * 1))))))) - 5177389)) 
                            | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 5) * 2) * 1))))))) - 5111895)) 
                            | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 7) * 2) * 1))))))) - 5374021)) 
                            == 0)))) 
                            && s.bIsEndOfName(9))))) {
                    s.m_dwIdx = (s.m_dwIdx + 9);
                    // Attributes on the child are ignored before its text is read as a boolean.
                    s.SkipAttributes();
                    result.m_IS_OWNER = s.GetBoolean();
                    result.m_IS_OWNERSpecified = true;
                    s.Ensure(11);
                    // Checks that the closing tag for IS-OWNER follows; if it does not,
                    // SkipUnknownElements("IS-OWNER") moves past whatever intervenes before the
                    // cursor steps over the close.
                    if (((((uint)((*(((uint*)((((byte*)(s.m_aw)) + ((s.m_dwIdx * 2) * 1)))))) - 3080252) 
                                | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 2) * 2) * 1))))))) - 5439561)) 
                                | ((((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 4) * 2) * 1)))))) - 5177389) 
                                | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 6) * 2) * 1))))))) - 5111895)) 
                                | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 8) * 2) * 1))))))) - 5374021)))) 
                                != 0)) {
                        s.SkipUnknownElements("IS-OWNER");
                    }
                    // Ten characters cover the closing tag up to its last character, and the check
                    // below decides how that last character is consumed.
                    s.m_dwIdx = (s.m_dwIdx + 10);
                    if ((*(((ushort*)((((byte*)(s.m_aw)) + ((s.m_dwIdx * 2) * 1))))) == 62)) {
                        s.m_dwIdx = (s.m_dwIdx + 1);
                    }
                    else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                // Pops IS-OWNER and pushes ACTIVE-BIT in its place, leaving the stack depth at one
                // extra entry until the final pop.
                s.m_nTOS = (s.m_nTOS - 1);
                s.m_nTOS = (s.m_nTOS + 1);
                s.m_asTagStack[s.m_nTOS] = "ACTIVE-BIT";
                // ACTIVE-BIT may repeat, so this loop reads entries until the next element is not
                // an ACTIVE-BIT start tag; zero entries leave the list null.
                for (;;) {
                    s.Ensure(12);
                    // Leaves the loop if the first character, the second character, the packed
                    // comparison of the name, or the end-of-name check fails.
                    if (((((*(((ushort*)((((byte*)(s.m_aw)) + ((s.m_dwIdx * 2) * 1))))) != 60) 
                                || ((*(((ushort*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 1) * 2) * 1))))) != 65) 
                                || ((((((((((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 1) * 2) * 1)))))) - 4390977) 
                                | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 3) * 2) * 1))))))) - 4784212)) 
                                | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 5) * 2) * 1))))))) - 4522070)) 
                                | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 7) * 2) * 1))))))) - 4325421)) 
                                | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 9) * 2) * 1))))))) - 5505097)) 
                                != 0)))) 
                                || (false==(s.bIsEndOfName(11))))))))) {
                        break;
                    }
                    s.m_dwIdx = (s.m_dwIdx + 11);
                    // The list is created lazily on the first entry, so a null list means no
                    // ACTIVE-BIT was present.
                    if ((null == result.m_ACTIVE_BIT)) {
                        result.m_ACTIVE_BIT = new System.Collections.Generic.List<DDX_REF_T>();
                    }
                    bool bMyScanEndTag = true;
                    // GetXmlType returns the concrete type name for this entry, using DDX_REF_T
                    // when no other type is given and TypeArrays.aTypesDDX_REF_T as the accepted
                    // set.
                    string sRealType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    // Dispatches to the matching FromXml and adds the result as a DDX_REF_T; a
                    // name that matches none of the branches adds nothing, while the closing-tag
                    // handling below still runs.
                    if ((sRealType == "DDX_REF_T")) {
                        result.m_ACTIVE_BIT.Add(DDX_REF_T.FromXml(s, out bMyScanEndTag));
                    }
                    else {
                        if ((sRealType == "MO_CT_T")) {
                            result.m_ACTIVE_BIT.Add(((DDX_REF_T)(MO_CT_T.FromXml(s, out bMyScanEndTag))));
                        }
                        else {
                            if ((sRealType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")) {
                                result.m_ACTIVE_BIT.Add(((DDX_REF_T)(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bMyScanEndTag))));
                            }
                            else {
                                if ((sRealType == "MO_ACTION-MEMBER-T")) {
                                    result.m_ACTIVE_BIT.Add(((DDX_REF_T)(MO_ACTION_MEMBER_T.FromXml(s, out bMyScanEndTag))));
                                }
                                else {
                                    if ((sRealType == "MO_CNT-ELEM-REF_T")) {
                                        result.m_ACTIVE_BIT.Add(((DDX_REF_T)(MO_CNT_ELEM_REF_T.FromXml(s, out bMyScanEndTag))));
                                    }
                                    else {
                                        if ((sRealType == "MO_IF-ELEM-REF_T")) {
                                            // This type can nest inside itself through ACTIVE-BIT,
                                            // so this call recurses with the same scanner.
                                            result.m_ACTIVE_BIT.Add(((DDX_REF_T)(MO_IF_ELEM_REF_T.FromXml(s, out bMyScanEndTag))));
                                        }
                                        else {
                                            if ((sRealType == "MO_CIP-CONFIGURATION_T")) {
                                                result.m_ACTIVE_BIT.Add(((DDX_REF_T)(MO_CIP_CONFIGURATION_T.FromXml(s, out bMyScanEndTag))));
                                            }
                                            else {
                                                if ((sRealType == "MO_CONFIGURATION-BASE-VALUE_T")) {
                                                    result.m_ACTIVE_BIT.Add(((DDX_REF_T)(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bMyScanEndTag))));
                                                }
                                                else {
                                                    if ((sRealType == "MO_CONFIGURATION-VALUE_T")) {
                                                        result.m_ACTIVE_BIT.Add(((DDX_REF_T)(MO_CONFIGURATION_VALUE_T.FromXml(s, out bMyScanEndTag))));
                                                    }
                                                    else {
                                                        if ((sRealType == "MO_CONTAINER-SPECIFIC-VALUE_T")) {
                                                            result.m_ACTIVE_BIT.Add(((DDX_REF_T)(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bMyScanEndTag))));
                                                        }
                                                        else {
                                                            if ((sRealType == "MO_DATA-VARIANT-CONFIG_T")) {
                                                                result.m_ACTIVE_BIT.Add(((DDX_REF_T)(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bMyScanEndTag))));
                                                            }
                                                            else {
                                                                if ((sRealType == "MO_DATA-VARIANT_T")) {
                                                                    result.m_ACTIVE_BIT.Add(((DDX_REF_T)(MO_DATA_VARIANT_T.FromXml(s, out bMyScanEndTag))));
                                                                }
                                                                else {
                                                                    if ((sRealType == "MO_CRITERION-VALUE_T")) {
                                                                        result.m_ACTIVE_BIT.Add(((DDX_REF_T)(MO_CRITERION_VALUE_T.FromXml(s, out bMyScanEndTag))));
                                                                    }
                                                                    else {
                                                                        if ((sRealType == "MO_ENUM-TYPE-REF_T")) {
                                                                            result.m_ACTIVE_BIT.Add(((DDX_REF_T)(MO_ENUM_TYPE_REF_T.FromXml(s, out bMyScanEndTag))));
                                                                        }
                                                                        else {
                                                                            if ((sRealType == "CONNECTION-POINT-REF_T")) {
                                                                                result.m_ACTIVE_BIT.Add(((DDX_REF_T)(CONNECTION_POINT_REF_T.FromXml(s, out bMyScanEndTag))));
                                                                            }
                                                                            else {
                                                                                if ((sRealType == "RASTER-SETUP_T")) {
                                                                                    result.m_ACTIVE_BIT.Add(((DDX_REF_T)(RASTER_SETUP_T.FromXml(s, out bMyScanEndTag))));
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // When the entry's own parser has left its closing tag in place, it is matched
                    // and consumed here; otherwise the entry closed itself and only whitespace is
                    // skipped.
                    if (bMyScanEndTag) {
                        s.Ensure(13);
                        // Compares the characters at the cursor with the ACTIVE-BIT closing tag
                        // using the same subtract-and-OR test; a non-zero result sends the scanner
                        // to SkipUnknownElements before the twelve characters are stepped over.
                        if ((((((uint)((*(((uint*)((((byte*)(s.m_aw)) + ((s.m_dwIdx * 2) * 1)))))) - 3080252) 
                                    | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 2) * 2) * 1))))))) - 4390977)) 
                                    | ((((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 4) * 2) * 1)))))) - 4784212) 
                                    | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 6) * 2) * 1))))))) - 4522070)) 
                                    | ((((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 8) * 2) * 1)))))) - 4325421) 
                                    | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 10) * 2) * 1))))))) - 5505097)))))))) 
                                    != 0)) {
                            s.SkipUnknownElements("ACTIVE-BIT");
                        }
                        s.m_dwIdx = (s.m_dwIdx + 12);
                        if ((*(((ushort*)((((byte*)(s.m_aw)) + ((s.m_dwIdx * 2) * 1))))) == 62)) {
                            s.m_dwIdx = (s.m_dwIdx + 1);
                        }
                        else {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else {
                        s.SkipWhitespace();
                    }
                }
                // Releases spare list capacity once all entries are read; the list is still null
                // if no entries were found.
                if ((result.m_ACTIVE_BIT != null)) {
                    result.m_ACTIVE_BIT.TrimExcess();
                }
                s.m_nTOS = (s.m_nTOS - 1);
                s.m_nTOS = (s.m_nTOS + 1);
                // Only one PACKET-INTERFACE is looked for; if this element comes after
                // LIB-INTERFACE or EXTERNAL-USAGE-ONLY in the input, it is not picked up here,
                // because each remaining check runs once in fixed order.
                s.m_asTagStack[s.m_nTOS] = "PACKET-INTERFACE";
                s.Ensure(18);
                if (((((*(((ushort*)((((byte*)(s.m_aw)) + ((s.m_dwIdx * 2) * 1))))) == 60) 
                            && ((*(((ushort*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 1) * 2) * 1))))) == 80) 
                            && (((((((((((((((((((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 1) * 2) * 1)))))) - 4259920) 
                            | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 3) * 2) * 1))))))) - 4915267)) 
                            | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 5) * 2) * 1))))))) - 5505093)) 
                            | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 7) * 2) * 1))))))) - 4784173)) 
                            | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 9) * 2) * 1))))))) - 5505102)) 
                            | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 11) * 2) * 1))))))) - 5374021)) 
                            | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 13) * 2) * 1))))))) - 4259910)) 
                            | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 15) * 2) * 1))))))) - 4522051)) 
                            == 0)))) 
                            && s.bIsEndOfName(17))))))))))))) {
                    s.m_dwIdx = (s.m_dwIdx + 17);
                    s.SkipAttributes();
                    // The text is mapped to an index in the same label array ToXml writes from,
                    // then cast to the enum.
                    result.m_PACKET_INTERFACE = ((MO_INTERFACE_STATE_T)(s.GetEnumValue(EnumLabels.aMO_INTERFACE_STATE_T)));
                    result.m_PACKET_INTERFACESpecified = true;
                    // Nineteen characters are requested because the closing-tag test reads
                    // eighteen characters and the character after them is read once the cursor has
                    // moved past them.
                    s.Ensure(19);
                    if (((((uint)((*(((uint*)((((byte*)(s.m_aw)) + ((s.m_dwIdx * 2) * 1)))))) - 3080252) 
                                | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 2) * 2) * 1))))))) - 4259920)) 
                                | ((((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 4) * 2) * 1)))))) - 4915267) 
                                | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 6) * 2) * 1))))))) - 5505093)) 
                                | ((((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 8) * 2) * 1)))))) - 4784173) 
                                | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 10) * 2) * 1))))))) - 5505102)) 
                                | ((((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 12) * 2) * 1)))))) - 5374021) 
                                | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 14) * 2) * 1))))))) - 4259910)) 
                                | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 16) * 2) * 1))))))) - 4522051)))))))) 
                                != 0)) {
                        s.SkipUnknownElements("PACKET-INTERFACE");
                    }
                    s.m_dwIdx = (s.m_dwIdx + 18);
                    if ((*(((ushort*)((((byte*)(s.m_aw)) + ((s.m_dwIdx * 2) * 1))))) == 62)) {
                        s.m_dwIdx = (s.m_dwIdx + 1);
                    }
                    else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                // Swaps the tag-stack top from PACKET-INTERFACE to LIB-INTERFACE without changing
                // depth.
                s.m_nTOS = (s.m_nTOS - 1);
                s.m_nTOS = (s.m_nTOS + 1);
                s.m_asTagStack[s.m_nTOS] = "LIB-INTERFACE";
                s.Ensure(15);
                // The last name character is checked with a 16-bit read because the name length
                // leaves one character after the 32-bit pairs; bIsEndOfName(14) then rejects
                // longer names.
                if (((((*(((ushort*)((((byte*)(s.m_aw)) + ((s.m_dwIdx * 2) * 1))))) == 60) 
                            && ((*(((ushort*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 1) * 2) * 1))))) == 76) 
                            && (((((((((((((((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 1) * 2) * 1)))))) - 4784204) 
                            | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 3) * 2) * 1))))))) - 2949186)) 
                            | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 5) * 2) * 1))))))) - 5111881)) 
                            | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 7) * 2) * 1))))))) - 4522068)) 
                            | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 9) * 2) * 1))))))) - 4587602)) 
                            | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 11) * 2) * 1))))))) - 4390977)) 
                            | ((uint)((*(((ushort*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 13) * 2) * 1))))))) - 69)) 
                            == 0)))) 
                            && s.bIsEndOfName(14)))))))))) {
                    s.m_dwIdx = (s.m_dwIdx + 14);
                    s.SkipAttributes();
                    // Parsed through the same label array as PACKET-INTERFACE, so both fields
                    // share one set of accepted values.
                    result.m_LIB_INTERFACE = ((MO_INTERFACE_STATE_T)(s.GetEnumValue(EnumLabels.aMO_INTERFACE_STATE_T)));
                    result.m_LIB_INTERFACESpecified = true;
                    s.Ensure(16);
                    // A mismatch on the LIB-INTERFACE closing tag is handled by
                    // SkipUnknownElements before the fifteen characters are stepped over.
                    if (((((uint)((*(((uint*)((((byte*)(s.m_aw)) + ((s.m_dwIdx * 2) * 1)))))) - 3080252) 
                                | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 2) * 2) * 1))))))) - 4784204)) 
                                | ((((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 4) * 2) * 1)))))) - 2949186) 
                                | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 6) * 2) * 1))))))) - 5111881)) 
                                | ((((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 8) * 2) * 1)))))) - 4522068) 
                                | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 10) * 2) * 1))))))) - 4587602)) 
                                | ((((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 12) * 2) * 1)))))) - 4390977) 
                                | ((uint)((*(((ushort*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 14) * 2) * 1))))))) - 69))))))))) 
                                != 0)) {
                        s.SkipUnknownElements("LIB-INTERFACE");
                    }
                    s.m_dwIdx = (s.m_dwIdx + 15);
                    if ((*(((ushort*)((((byte*)(s.m_aw)) + ((s.m_dwIdx * 2) * 1))))) == 62)) {
                        s.m_dwIdx = (s.m_dwIdx + 1);
                    }
                    else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS = (s.m_nTOS - 1);
                s.m_nTOS = (s.m_nTOS + 1);
                // EXTERNAL-USAGE-ONLY is the last optional child; anything left after it stays for
                // the caller to handle along with this element's own closing tag.
                s.m_asTagStack[s.m_nTOS] = "EXTERNAL-USAGE-ONLY";
                s.Ensure(21);
                if (((((*(((ushort*)((((byte*)(s.m_aw)) + ((s.m_dwIdx * 2) * 1))))) == 60) 
                            && ((*(((ushort*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 1) * 2) * 1))))) == 69) 
                            && (((((((((((((((((((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 1) * 2) * 1)))))) - 5767237) 
                            | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 3) * 2) * 1))))))) - 4522068)) 
                            | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 5) * 2) * 1))))))) - 5111890)) 
                            | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 7) * 2) * 1))))))) - 4980801)) 
                            | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 9) * 2) * 1))))))) - 5570605)) 
                            | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 11) * 2) * 1))))))) - 4259923)) 
                            | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 13) * 2) * 1))))))) - 4522055)) 
                            | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 15) * 2) * 1))))))) - 5177389)) 
                            | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 17) * 2) * 1))))))) - 4980814)) 
                            | ((uint)((*(((ushort*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 19) * 2) * 1))))))) - 89)) 
                            == 0)))) 
                            && s.bIsEndOfName(20))))))))))) {
                    s.m_dwIdx = (s.m_dwIdx + 20);
                    s.SkipAttributes();
                    // Read the same way as IS-OWNER: attributes skipped, text parsed by
                    // GetBoolean, and the Specified flag set so ToXml writes it back.
                    result.m_EXTERNAL_USAGE_ONLY = s.GetBoolean();
                    result.m_EXTERNAL_USAGE_ONLYSpecified = true;
                    s.Ensure(22);
                    // The closing-tag test covers twenty-one characters, read as ten 32-bit pairs
                    // and one final 16-bit character.
                    if (((((((((((((((((uint)((*(((uint*)((((byte*)(s.m_aw)) + ((s.m_dwIdx * 2) * 1)))))) - 3080252) 
                                | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 2) * 2) * 1))))))) - 5767237)) 
                                | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 4) * 2) * 1))))))) - 4522068)) 
                                | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 6) * 2) * 1))))))) - 5111890)) 
                                | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 8) * 2) * 1))))))) - 4980801)) 
                                | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 10) * 2) * 1))))))) - 5570605)) 
                                | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 12) * 2) * 1))))))) - 4259923)) 
                                | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 14) * 2) * 1))))))) - 4522055)) 
                                | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 16) * 2) * 1))))))) - 5177389)) 
                                | ((uint)((*(((uint*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 18) * 2) * 1))))))) - 4980814)) 
                                | ((uint)((*(((ushort*)((((byte*)(s.m_aw)) + (((s.m_dwIdx + 20) * 2) * 1))))))) - 89)))))) 
                                != 0)) {
                        s.SkipUnknownElements("EXTERNAL-USAGE-ONLY");
                    }
                    s.m_dwIdx = (s.m_dwIdx + 21);
                    if ((*(((ushort*)((((byte*)(s.m_aw)) + ((s.m_dwIdx * 2) * 1))))) == 62)) {
                        s.m_dwIdx = (s.m_dwIdx + 1);
                    }
                    else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                // Pops the last child name, returning m_nTOS to the value it had on entry.
                s.m_nTOS = (s.m_nTOS - 1);
            }
            // With bScanEndTag true, the element's own closing tag is still unread and the caller
            // must consume it.
            return result;
        }
    }
}
