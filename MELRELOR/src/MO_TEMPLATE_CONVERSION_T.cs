/*
 * Holds one record's fields and converts it to and from XML text through the XmlHelper writer and
 * scanner. ToXml writes an opening tag, then each non-null child in a fixed order, with VER and
 * REV always written, and then the closing tag. FromXml reads the same children in that same order
 * from the scanner's character buffer, advancing its cursor m_dwIdx as it goes. Reference children
 * are written by their own ToXml and read by a FromXml chosen from the type name GetXmlType
 * returns. STA, VER and REV must be present when reading; the others may be absent and then stay
 * null.
 */
using System.Text;
using System.Collections.Generic;

namespace MELRELOR
{
    /// <summary>
    /// Plain data holder: every field is exposed through a get/set property with no checks, so any
    /// reference may be null and VER and REV stay zero until set or read.
    /// </summary>
    public class MO_TEMPLATE_CONVERSION_T
    {
        /// <summary>
        /// Written under the tag STA and required on read. FromXml can store any of thirteen reader
        /// results here, and each of them is assignable to DDX_REF_T.
        /// </summary>
        protected DDX_REF_T m_STA;
        public DDX_REF_T STA
        {
            get { return this.m_STA; }
            set { this.m_STA = value; }
        }

        /// <summary>
        /// Always written, even when zero, because an int cannot be null. FromXml requires the VER
        /// element and parses its text with GetInt32.
        /// </summary>
        protected int m_VER;
        public int VER
        {
            get { return this.m_VER; }
            set { this.m_VER = value; }
        }

        /// <summary>
        /// Same rules as VER: always written and required on read.
        /// </summary>
        protected int m_REV;
        public int REV
        {
            get { return this.m_REV; }
            set { this.m_REV = value; }
        }

        /// <summary>
        /// Optional on read. When the CBY element is missing, this stays null and ToXml then leaves
        /// it out.
        /// </summary>
        protected DDX_REF_T m_CBY;
        public DDX_REF_T CBY
        {
            get { return this.m_CBY; }
            set { this.m_CBY = value; }
        }

        /// <summary>
        /// Written through EncodeAppend rather than as raw text. A null value omits the element,
        /// while an empty string still produces an empty CTM element.
        /// </summary>
        protected string m_CTM;
        public string CTM
        {
            get { return this.m_CTM; }
            set { this.m_CTM = value; }
        }

        /// <summary>
        /// Optional, type-dispatched reference like CBY, written under UBY.
        /// </summary>
        protected DDX_REF_T m_UBY;
        public DDX_REF_T UBY
        {
            get { return this.m_UBY; }
            set { this.m_UBY = value; }
        }

        /// <summary>
        /// Optional string like CTM, written under UTM.
        /// </summary>
        protected string m_UTM;
        public string UTM
        {
            get { return this.m_UTM; }
            set { this.m_UTM = value; }
        }

        /// <summary>
        /// Optional reference whose XML tag is PRE_STA, with the underscore kept.
        /// </summary>
        protected DDX_REF_T m_PRE_STA;
        public DDX_REF_T PRE_STA
        {
            get { return this.m_PRE_STA; }
            set { this.m_PRE_STA = value; }
        }

        /// <summary>
        /// Stays null when no REM element is read, because FromXml creates the list only on the
        /// first REM. ToXml writes one REM element per non-null entry, so null entries are dropped
        /// on a round trip.
        /// </summary>
        protected List<DDX_ML_STRING_T> m_REM;
        public List<DDX_ML_STRING_T> REM
        {
            get { return this.m_REM; }
            set { this.m_REM = value; }
        }

        /// <summary>
        /// The XML tag is COMPU-METHOD, with a hyphen, while the field name uses an underscore.
        /// </summary>
        protected DDX_REF_T m_COMPU_METHOD;
        public DDX_REF_T COMPU_METHOD
        {
            get { return this.m_COMPU_METHOD; }
            set { this.m_COMPU_METHOD = value; }
        }

        /// <summary>
        /// Unlike the DDX_REF_T fields, this one is read by MO_ENUM_TYPE_REF_T.FromXml directly,
        /// without asking GetXmlType for a type name.
        /// </summary>
        protected MO_ENUM_TYPE_REF_T m_ENUMERATION;
        public MO_ENUM_TYPE_REF_T ENUMERATION
        {
            get { return this.m_ENUMERATION; }
            set { this.m_ENUMERATION = value; }
        }


        /// <summary>
        /// Appends this object as an element named sTag, so the caller decides the tag name.
        /// Children are written in exactly the order FromXml reads them. Changing this order would
        /// make the reader throw on a required element or leave optional ones unread.
        /// </summary>
        internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
        {
            // Ensure gets a count that covers what the following InternalAppend calls add. 5 +
            // length fits the longer closing form ('<', '/', tag, '>', CR, LF). The opening form
            // needs one less: for an 8-character tag, 13 is ensured and 12 are written.
            int n = 5 + sTag.Length;
            sbXml.Ensure((uint)n);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');

            // Reference children are handed to their own ToXml with the child tag and a type name.
            // A null child produces no element at all.
            if (this.m_STA != null)
            {
                this.m_STA.ToXml(sbXml, "STA", "DDX_REF_T");
            }

            // VER and REV have no null check and are always emitted, which matches FromXml
            // treating both as required.
            sbXml.Append("<VER>");
            sbXml.Append(this.m_VER);
            sbXml.Append("</VER>\r\n");

            sbXml.Append("<REV>");
            sbXml.Append(this.m_REV);
            sbXml.Append("</REV>\r\n");

            if (this.m_CBY != null)
            {
                this.m_CBY.ToXml(sbXml, "CBY", "DDX_REF_T");
            }

            // Only the CTM value goes through EncodeAppend; the surrounding tag text is appended
            // as is.
            if (this.m_CTM != null)
            {
                sbXml.Append("<CTM>");
                sbXml.EncodeAppend(this.m_CTM);
                sbXml.Append("</CTM>\r\n");
            }

            if (this.m_UBY != null)
            {
                this.m_UBY.ToXml(sbXml, "UBY", "DDX_REF_T");
            }

            if (this.m_UTM != null)
            {
                sbXml.Append("<UTM>");
                sbXml.EncodeAppend(this.m_UTM);
                sbXml.Append("</UTM>\r\n");
            }

            if (this.m_PRE_STA != null)
            {
                this.m_PRE_STA.ToXml(sbXml, "PRE_STA", "DDX_REF_T");
            }

            // Each non-null entry becomes its own REM element, one after another. The REM loop in
            // FromXml collects them back into a list in the same order.
            if (this.m_REM != null)
            {
                foreach (DDX_ML_STRING_T tmp in this.m_REM)
                {
                    if (tmp != null)
                    {
                        tmp.ToXml(sbXml, "REM");
                    }
                }
            }

            if (this.m_COMPU_METHOD != null)
            {
                // The tag keeps the hyphenated name COMPU-METHOD, which is what FromXml matches.
                this.m_COMPU_METHOD.ToXml(sbXml, "COMPU-METHOD", "DDX_REF_T");
            }

            if (this.m_ENUMERATION != null)
            {
                // Here the type name passed is the hyphenated enum reference name instead of
                // DDX_REF_T.
                this.m_ENUMERATION.ToXml(sbXml, "ENUMERATION", "MO_ENUM-TYPE-REF_T");
            }

            // The same reservation as for the opening tag, but here all 5 + length characters are
            // used.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        /// <summary>
        /// Builds a new object from a scanner whose cursor sits just after this element's start-tag
        /// name. It returns the object and, in bScanEndTag, whether the caller still has to consume
        /// an end tag. The callers in this file look for a child's end tag only when that flag is
        /// true, and otherwise only skip whitespace.
        /// </summary>
        internal static unsafe MO_TEMPLATE_CONVERSION_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            MO_TEMPLATE_CONVERSION_T obj = new MO_TEMPLATE_CONVERSION_T();

            // Defaults to true for the case where '>' directly follows the name. Any other
            // character is handed to bSkipAttributesAndCloseTag, whose result replaces the flag.
            bScanEndTag = true;
            if (s.m_aw[s.m_dwIdx] == '>')
            {
                s.m_dwIdx++;
            }
            else
            {
                bScanEndTag = s.bSkipAttributesAndCloseTag();
            }
            // Whitespace before the first child is skipped so that each child test below can
            // expect '<' at the cursor.
            s.SkipWhitespace();

            // When the flag is false, no children are read and the new object keeps its defaults:
            // null references and zero VER and REV.
            if (bScanEndTag)
            {
                /* STA */
                s.m_nTOS++;
                // Each child pushes its name onto the scanner's tag stack while it is being read
                // and pops it afterwards. This puts m_nTOS back at the parent level before the
                // next child.
                s.m_asTagStack[s.m_nTOS] = "STA";

                // The test reads cursor positions 0 to 3 and lets bIsEndOfName look at position 4,
                // hence five characters. Each uint read covers two UTF-16 characters at once, and
                // the && chain stops at the first failing test.
                s.Ensure(5);
                if (s.m_aw[s.m_dwIdx + 0] == '<' &&
                    s.m_aw[s.m_dwIdx + 1] == 'S' &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 1] ^ 0x540053u) == 0 &&
                    s.m_aw[s.m_dwIdx + 3] == 'A' &&
                    s.bIsEndOfName(4u))
                {
                    // Moves past '<' and the three-letter name, leaving the cursor on attributes
                    // or '>' for the child reader.
                    s.m_dwIdx += 4u;

                    // Stays true if no branch below runs, so for an unmatched type name the
                    // end-tag handling still runs and the field stays null.
                    bool bOptional = true;
                    // GetXmlType receives the default type name and the array of allowed names.
                    // The string it returns selects which FromXml reads the element, and every
                    // result is stored through the DDX_REF_T field.
                    string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sType == "DDX_REF_T")
                    {
                        obj.m_STA = DDX_REF_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_CT_T")
                    {
                        obj.m_STA = MO_CT_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                    {
                        obj.m_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_ACTION-MEMBER-T")
                    {
                        obj.m_STA = MO_ACTION_MEMBER_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_CNT-ELEM-REF_T")
                    {
                        obj.m_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_CIP-CONFIGURATION_T")
                    {
                        obj.m_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
                    {
                        obj.m_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_DATA-VARIANT-CONFIG_T")
                    {
                        obj.m_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_DATA-VARIANT_T")
                    {
                        obj.m_STA = MO_DATA_VARIANT_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_CRITERION-VALUE_T")
                    {
                        obj.m_STA = MO_CRITERION_VALUE_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_ENUM-TYPE-REF_T")
                    {
                        obj.m_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "CONNECTION-POINT-REF_T")
                    {
                        obj.m_STA = CONNECTION_POINT_REF_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "RASTER-SETUP_T")
                    {
                        obj.m_STA = RASTER_SETUP_T.FromXml(s, out bOptional);
                    }
                    // True means the child reader left this element's end tag to be consumed here.
                    if (bOptional)
                    {
                        // Six characters cover the end-tag text and the character after it that is
                        // tested for '>'. Each chunk is XORed with its expected value and the
                        // results are ORed, so any mismatch gives a nonzero value and triggers
                        // SkipUnknownElements before the cursor moves.
                        s.Ensure(6);
                        if (((*(uint*)&s.m_aw[s.m_dwIdx] ^ 0x2F003Cu) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 2] ^ 0x540053u) |
                            (s.m_aw[s.m_dwIdx + 4] ^ 'A')) != 0)
                        {
                            s.SkipUnknownElements("STA");
                        }
                        // 4 + 1 moves past '<', '/' and the three-letter name. A '>' right after
                        // is consumed directly; otherwise CloseTag finishes the end tag.
                        s.m_dwIdx += (4 + 1);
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
                        // False means the child already finished its own closing, so only
                        // whitespace before the next sibling is skipped.
                        s.SkipWhitespace();
                    }
                }
                else
                {
                    // STA is required. If its start tag is not at the cursor, reading stops with
                    // ElementNotOptional, naming the element.
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "STA");
                }
                s.m_nTOS--;

                /* VER */
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "VER";

                s.Ensure(5);
                if (s.m_aw[s.m_dwIdx + 0] == '<' &&
                    s.m_aw[s.m_dwIdx + 1] == 'V' &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 1] ^ 0x450056u) == 0 &&
                    s.m_aw[s.m_dwIdx + 3] == 'R' &&
                    s.bIsEndOfName(4u))
                {
                    s.m_dwIdx += 4u;

                    // VER has no type dispatch: attributes are skipped and the element text is
                    // parsed with GetInt32.
                    s.SkipAttributes();
                    obj.m_VER = s.GetInt32();

                    // A primitive child always has an end tag to consume here, so there is no flag
                    // branch as there is for reference children.
                    s.Ensure(6);
                    if (((*(uint*)&s.m_aw[s.m_dwIdx] ^ 0x2F003Cu) |
                        (*(uint*)&s.m_aw[s.m_dwIdx + 2] ^ 0x450056u) |
                        (s.m_aw[s.m_dwIdx + 4] ^ 'R')) != 0)
                    {
                        s.SkipUnknownElements("VER");
                    }
                    s.m_dwIdx += (4 + 1);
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
                    // VER is required as well, so a missing or misplaced VER throws.
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "VER");
                }
                s.m_nTOS--;

                /* REV */
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "REV";

                s.Ensure(5);
                // REV follows the same required-integer pattern as VER.
                if (s.m_aw[s.m_dwIdx + 0] == '<' &&
                    s.m_aw[s.m_dwIdx + 1] == 'R' &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 1] ^ 0x450052u) == 0 &&
                    s.m_aw[s.m_dwIdx + 3] == 'V' &&
                    s.bIsEndOfName(4u))
                {
                    s.m_dwIdx += 4u;

                    s.SkipAttributes();
                    obj.m_REV = s.GetInt32();

                    s.Ensure(6);
                    if (((*(uint*)&s.m_aw[s.m_dwIdx] ^ 0x2F003Cu) |
                        (*(uint*)&s.m_aw[s.m_dwIdx + 2] ^ 0x450052u) |
                        (s.m_aw[s.m_dwIdx + 4] ^ 'V')) != 0)
                    {
                        s.SkipUnknownElements("REV");
                    }
                    s.m_dwIdx += (4 + 1);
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
                    // A missing REV throws, just like STA and VER.
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "REV");
                }
                s.m_nTOS--;

                /* CBY */
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "CBY";

                s.Ensure(5);
                // From CBY onward every child is optional. If the start tag does not match, the
                // whole block is passed over and the field stays null, with no exception.
                if (s.m_aw[s.m_dwIdx + 0] == '<' &&
                    s.m_aw[s.m_dwIdx + 1] == 'C' &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 1] ^ 0x420043u) == 0 &&
                    s.m_aw[s.m_dwIdx + 3] == 'Y' &&
                    s.bIsEndOfName(4u))
                {
                    s.m_dwIdx += 4u;

                    bool bOptional = true;
                    string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sType == "DDX_REF_T")
                    {
                        obj.m_CBY = DDX_REF_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_CT_T")
                    {
                        obj.m_CBY = MO_CT_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                    {
                        obj.m_CBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_ACTION-MEMBER-T")
                    {
                        obj.m_CBY = MO_ACTION_MEMBER_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_CNT-ELEM-REF_T")
                    {
                        obj.m_CBY = MO_CNT_ELEM_REF_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_CIP-CONFIGURATION_T")
                    {
                        obj.m_CBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
                    {
                        obj.m_CBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_DATA-VARIANT-CONFIG_T")
                    {
                        obj.m_CBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_DATA-VARIANT_T")
                    {
                        obj.m_CBY = MO_DATA_VARIANT_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_CRITERION-VALUE_T")
                    {
                        obj.m_CBY = MO_CRITERION_VALUE_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_ENUM-TYPE-REF_T")
                    {
                        obj.m_CBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "CONNECTION-POINT-REF_T")
                    {
                        obj.m_CBY = CONNECTION_POINT_REF_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "RASTER-SETUP_T")
                    {
                        obj.m_CBY = RASTER_SETUP_T.FromXml(s, out bOptional);
                    }
                    // The end-tag handling is the same as for STA, but with the CBY name.
                    if (bOptional)
                    {
                        s.Ensure(6);
                        if (((*(uint*)&s.m_aw[s.m_dwIdx] ^ 0x2F003Cu) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 2] ^ 0x420043u) |
                            (s.m_aw[s.m_dwIdx + 4] ^ 'Y')) != 0)
                        {
                            s.SkipUnknownElements("CBY");
                        }
                        s.m_dwIdx += (4 + 1);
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

                /* CTM */
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "CTM";

                s.Ensure(5);
                // CTM has no type dispatch: attributes are skipped and the text is read with
                // GetString.
                if (s.m_aw[s.m_dwIdx + 0] == '<' &&
                    s.m_aw[s.m_dwIdx + 1] == 'C' &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 1] ^ 0x540043u) == 0 &&
                    s.m_aw[s.m_dwIdx + 3] == 'M' &&
                    s.bIsEndOfName(4u))
                {
                    s.m_dwIdx += 4u;

                    s.SkipAttributes();
                    // The value is stored exactly as GetString returns it; ToXml encodes it again
                    // when writing.
                    obj.m_CTM = s.GetString();

                    s.Ensure(6);
                    if (((*(uint*)&s.m_aw[s.m_dwIdx] ^ 0x2F003Cu) |
                        (*(uint*)&s.m_aw[s.m_dwIdx + 2] ^ 0x540043u) |
                        (s.m_aw[s.m_dwIdx + 4] ^ 'M')) != 0)
                    {
                        s.SkipUnknownElements("CTM");
                    }
                    s.m_dwIdx += (4 + 1);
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

                /* UBY */
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "UBY";

                s.Ensure(5);
                // UBY uses the same optional, type-dispatched pattern as CBY.
                if (s.m_aw[s.m_dwIdx + 0] == '<' &&
                    s.m_aw[s.m_dwIdx + 1] == 'U' &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 1] ^ 0x420055u) == 0 &&
                    s.m_aw[s.m_dwIdx + 3] == 'Y' &&
                    s.bIsEndOfName(4u))
                {
                    s.m_dwIdx += 4u;

                    bool bOptional = true;
                    string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sType == "DDX_REF_T")
                    {
                        obj.m_UBY = DDX_REF_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_CT_T")
                    {
                        obj.m_UBY = MO_CT_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                    {
                        obj.m_UBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_ACTION-MEMBER-T")
                    {
                        obj.m_UBY = MO_ACTION_MEMBER_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_CNT-ELEM-REF_T")
                    {
                        obj.m_UBY = MO_CNT_ELEM_REF_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_CIP-CONFIGURATION_T")
                    {
                        obj.m_UBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
                    {
                        obj.m_UBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_DATA-VARIANT-CONFIG_T")
                    {
                        obj.m_UBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_DATA-VARIANT_T")
                    {
                        obj.m_UBY = MO_DATA_VARIANT_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_CRITERION-VALUE_T")
                    {
                        obj.m_UBY = MO_CRITERION_VALUE_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_ENUM-TYPE-REF_T")
                    {
                        obj.m_UBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "CONNECTION-POINT-REF_T")
                    {
                        obj.m_UBY = CONNECTION_POINT_REF_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "RASTER-SETUP_T")
                    {
                        obj.m_UBY = RASTER_SETUP_T.FromXml(s, out bOptional);
                    }
                    if (bOptional)
                    {
                        s.Ensure(6);
                        if (((*(uint*)&s.m_aw[s.m_dwIdx] ^ 0x2F003Cu) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 2] ^ 0x420055u) |
                            (s.m_aw[s.m_dwIdx + 4] ^ 'Y')) != 0)
                        {
                            s.SkipUnknownElements("UBY");
                        }
                        s.m_dwIdx += (4 + 1);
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

                /* UTM */
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "UTM";

                s.Ensure(5);
                if (s.m_aw[s.m_dwIdx + 0] == '<' &&
                    s.m_aw[s.m_dwIdx + 1] == 'U' &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 1] ^ 0x540055u) == 0 &&
                    s.m_aw[s.m_dwIdx + 3] == 'M' &&
                    s.bIsEndOfName(4u))
                {
                    s.m_dwIdx += 4u;

                    s.SkipAttributes();
                    // UTM is read as a string, the same way as CTM.
                    obj.m_UTM = s.GetString();

                    s.Ensure(6);
                    if (((*(uint*)&s.m_aw[s.m_dwIdx] ^ 0x2F003Cu) |
                        (*(uint*)&s.m_aw[s.m_dwIdx + 2] ^ 0x540055u) |
                        (s.m_aw[s.m_dwIdx + 4] ^ 'M')) != 0)
                    {
                        s.SkipUnknownElements("UTM");
                    }
                    s.m_dwIdx += (4 + 1);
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

                /* PRE_STA */
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "PRE_STA";

                // The seven-character name needs nine characters: '<', positions 1 to 7 checked by
                // three two-character reads plus one single test, and position 8 for bIsEndOfName.
                s.Ensure(9);
                if (s.m_aw[s.m_dwIdx + 0] == '<' &&
                    s.m_aw[s.m_dwIdx + 1] == 'P' &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 1] ^ 0x520050u) == 0 &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 3] ^ 0x5F0045u) == 0 &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 5] ^ 0x540053u) == 0 &&
                    s.m_aw[s.m_dwIdx + 7] == 'A' &&
                    s.bIsEndOfName(8u))
                {
                    // Skips '<' and the seven-character name.
                    s.m_dwIdx += 8u;

                    bool bOptional = true;
                    string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sType == "DDX_REF_T")
                    {
                        obj.m_PRE_STA = DDX_REF_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_CT_T")
                    {
                        obj.m_PRE_STA = MO_CT_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                    {
                        obj.m_PRE_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_ACTION-MEMBER-T")
                    {
                        obj.m_PRE_STA = MO_ACTION_MEMBER_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_CNT-ELEM-REF_T")
                    {
                        obj.m_PRE_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_CIP-CONFIGURATION_T")
                    {
                        obj.m_PRE_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
                    {
                        obj.m_PRE_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_DATA-VARIANT-CONFIG_T")
                    {
                        obj.m_PRE_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_DATA-VARIANT_T")
                    {
                        obj.m_PRE_STA = MO_DATA_VARIANT_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_CRITERION-VALUE_T")
                    {
                        obj.m_PRE_STA = MO_CRITERION_VALUE_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_ENUM-TYPE-REF_T")
                    {
                        obj.m_PRE_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "CONNECTION-POINT-REF_T")
                    {
                        obj.m_PRE_STA = CONNECTION_POINT_REF_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "RASTER-SETUP_T")
                    {
                        obj.m_PRE_STA = RASTER_SETUP_T.FromXml(s, out bOptional);
                    }
                    if (bOptional)
                    {
                        // Ten characters cover '<', '/', the seven-character name and the
                        // following character that is tested for '>'.
                        s.Ensure(10);
                        if (((*(uint*)&s.m_aw[s.m_dwIdx] ^ 0x2F003Cu) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 2] ^ 0x520050u) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 4] ^ 0x5F0045u) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 6] ^ 0x540053u) |
                            (s.m_aw[s.m_dwIdx + 8] ^ 'A')) != 0)
                        {
                            s.SkipUnknownElements("PRE_STA");
                        }
                        // 8 + 1 moves past nine positions: '<', '/' and the name.
                        s.m_dwIdx += (8 + 1);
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

                /* REM */
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "REM";

                // Reads REM elements until the cursor is not on a REM start tag. Any number of
                // consecutive REM elements is accepted, including none.
                while (true)
                {
                    s.Ensure(5);
                    if (s.m_aw[s.m_dwIdx + 0] == '<' &&
                        s.m_aw[s.m_dwIdx + 1] == 'R' &&
                        (*(uint*)&s.m_aw[s.m_dwIdx + 1] ^ 0x450052u) == 0 &&
                        s.m_aw[s.m_dwIdx + 3] == 'M' &&
                        s.bIsEndOfName(4u))
                    {
                        s.m_dwIdx += 4u;

                        // Created only on the first REM, so a record without REM keeps a null list
                        // and ToXml writes nothing for it.
                        if (obj.m_REM == null)
                        {
                            obj.m_REM = new List<DDX_ML_STRING_T>();
                        }
                        bool bValue;
                        // Entries are appended in document order. bValue plays the same role as
                        // bOptional elsewhere: true means this loop must consume the REM end tag.
                        obj.m_REM.Add(DDX_ML_STRING_T.FromXml(s, out bValue));

                        if (bValue)
                        {
                            s.Ensure(6);
                            if (((*(uint*)&s.m_aw[s.m_dwIdx] ^ 0x2F003Cu) |
                                (*(uint*)&s.m_aw[s.m_dwIdx + 2] ^ 0x450052u) |
                                (s.m_aw[s.m_dwIdx + 4] ^ 'M')) != 0)
                            {
                                s.SkipUnknownElements("REM");
                            }
                            s.m_dwIdx += (4 + 1);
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
                        // The first element that is not REM ends the loop without the cursor
                        // moving past it, leaving that element for the COMPU-METHOD test.
                        break;
                    }
                }
                if (obj.m_REM != null)
                {
                    // Drops unused list capacity once all entries have been added.
                    obj.m_REM.TrimExcess();
                }
                s.m_nTOS--;

                /* COMPU-METHOD */
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "COMPU-METHOD";

                // Fourteen characters: '<', the twelve-character name read as six two-character
                // chunks at positions 1 to 12, and position 13 for bIsEndOfName.
                s.Ensure(14);
                if (s.m_aw[s.m_dwIdx + 0] == '<' &&
                    s.m_aw[s.m_dwIdx + 1] == 'C' &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 1] ^ 0x4F0043u) == 0 &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 3] ^ 0x50004Du) == 0 &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 5] ^ 0x2D0055u) == 0 &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 7] ^ 0x45004Du) == 0 &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 9] ^ 0x480054u) == 0 &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 11] ^ 0x44004Fu) == 0 &&
                    s.bIsEndOfName(13u))
                {
                    s.m_dwIdx += 13u;

                    bool bOptional = true;
                    string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sType == "DDX_REF_T")
                    {
                        obj.m_COMPU_METHOD = DDX_REF_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_CT_T")
                    {
                        obj.m_COMPU_METHOD = MO_CT_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                    {
                        obj.m_COMPU_METHOD = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_ACTION-MEMBER-T")
                    {
                        obj.m_COMPU_METHOD = MO_ACTION_MEMBER_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_CNT-ELEM-REF_T")
                    {
                        obj.m_COMPU_METHOD = MO_CNT_ELEM_REF_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_CIP-CONFIGURATION_T")
                    {
                        obj.m_COMPU_METHOD = MO_CIP_CONFIGURATION_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
                    {
                        obj.m_COMPU_METHOD = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_DATA-VARIANT-CONFIG_T")
                    {
                        obj.m_COMPU_METHOD = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_DATA-VARIANT_T")
                    {
                        obj.m_COMPU_METHOD = MO_DATA_VARIANT_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_CRITERION-VALUE_T")
                    {
                        obj.m_COMPU_METHOD = MO_CRITERION_VALUE_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "MO_ENUM-TYPE-REF_T")
                    {
                        obj.m_COMPU_METHOD = MO_ENUM_TYPE_REF_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "CONNECTION-POINT-REF_T")
                    {
                        obj.m_COMPU_METHOD = CONNECTION_POINT_REF_T.FromXml(s, out bOptional);
                    }
                    else if (sType == "RASTER-SETUP_T")
                    {
                        obj.m_COMPU_METHOD = RASTER_SETUP_T.FromXml(s, out bOptional);
                    }
                    if (bOptional)
                    {
                        // Fifteen characters: '<', '/', the twelve name characters and the
                        // position after them that is tested for '>'.
                        s.Ensure(15);
                        if (((*(uint*)&s.m_aw[s.m_dwIdx] ^ 0x2F003Cu) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 2] ^ 0x4F0043u) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 4] ^ 0x50004Du) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 6] ^ 0x2D0055u) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 8] ^ 0x45004Du) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 10] ^ 0x480054u) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 12] ^ 0x44004Fu)) != 0)
                        {
                            s.SkipUnknownElements("COMPU-METHOD");
                        }
                        // 13 + 1 moves past fourteen positions: '<', '/' and the twelve-character
                        // name.
                        s.m_dwIdx += (13 + 1);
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

                /* ENUMERATION */
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ENUMERATION";

                // Thirteen characters: '<', the eleven-character name checked through positions 1
                // to 11, and position 12 for bIsEndOfName.
                s.Ensure(13);
                if (s.m_aw[s.m_dwIdx + 0] == '<' &&
                    s.m_aw[s.m_dwIdx + 1] == 'E' &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 1] ^ 0x4E0045u) == 0 &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 3] ^ 0x4D0055u) == 0 &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 5] ^ 0x520045u) == 0 &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 7] ^ 0x540041u) == 0 &&
                    (*(uint*)&s.m_aw[s.m_dwIdx + 9] ^ 0x4F0049u) == 0 &&
                    s.m_aw[s.m_dwIdx + 11] == 'N' &&
                    s.bIsEndOfName(12u))
                {
                    s.m_dwIdx += 12u;

                    bool bOptional;
                    // Only MO_ENUM_TYPE_REF_T is tried here, and no GetXmlType lookup is made
                    // first.
                    obj.m_ENUMERATION = MO_ENUM_TYPE_REF_T.FromXml(s, out bOptional);
                    if (bOptional)
                    {
                        // Fourteen characters: the end-tag check reads positions 0 to 12, and 12 +
                        // 1 then puts the cursor on position 13 for the '>' test.
                        s.Ensure(14);
                        if (((*(uint*)&s.m_aw[s.m_dwIdx] ^ 0x2F003Cu) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 2] ^ 0x4E0045u) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 4] ^ 0x4D0055u) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 6] ^ 0x520045u) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 8] ^ 0x540041u) |
                            (*(uint*)&s.m_aw[s.m_dwIdx + 10] ^ 0x4F0049u) |
                            (s.m_aw[s.m_dwIdx + 12] ^ 'N')) != 0)
                        {
                            s.SkipUnknownElements("ENUMERATION");
                        }
                        s.m_dwIdx += (12 + 1);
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
            }
            // Anything after ENUMERATION is left at the cursor for the caller. The object is
            // returned with whatever fields were read, and unmatched optional fields stay null.
            return obj;
        }
    }
}
