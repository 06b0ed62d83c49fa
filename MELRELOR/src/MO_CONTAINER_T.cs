/*
 * Converts one container record to and from XML by hand. ToXml writes a start tag with attributes,
 * a fixed sequence of child elements and the end tag. FromXml reads the same sequence back from a
 * character scanner, in the order ToXml writes it, so the two must change together when a field is
 * added or moved. FromXml moves the scanner index directly: IsAt tests literal text, IsStartTag
 * and ScanEndTag consume tags, and ReadDdxRef picks the concrete reference class from the
 * element's declared type. Each child reader reports through an out flag whether its caller must
 * still consume a matching end tag, and each child name is pushed on the scanner's tag stack while
 * it is read.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Text;
using XmlHelper;
namespace MELRELOR
{
    /// <summary>
    /// Adds container data to the collection base class: single references, two plain strings,
    /// three lists of element references, four lists of action or service references, task
    /// references, one flag with its own Specified marker, and lists of code variants and
    /// container-specific values.
    /// </summary>
    public class MO_CONTAINER_T : MO_COLLECTION_T
    {
        /// <summary>
        /// Written as TYPE and read through ReadDdxRef in its narrower mode, so it holds whichever
        /// of that helper's types the element declares, or null when the element is absent or its
        /// type is not recognised.
        /// </summary>
        protected DDX_REF_T m_TYPE;
        public DDX_REF_T TYPE { get { return m_TYPE; } set { m_TYPE = value; } }
        /// <summary>
        /// Plain string children are written with EncodeAppend and read with GetString; a null
        /// value means the element is left out of the output.
        /// </summary>
        protected String m_CNT_SHORT_NAME;
        public String CNT_SHORT_NAME { get { return m_CNT_SHORT_NAME; } set { m_CNT_SHORT_NAME = value; } }
        protected String m_BASE_CONTAINER;
        public String BASE_CONTAINER { get { return m_BASE_CONTAINER; } set { m_BASE_CONTAINER = value; } }
        protected DDX_REF_T m_DOCU_TAG;
        public DDX_REF_T DOCU_TAG { get { return m_DOCU_TAG; } set { m_DOCU_TAG = value; } }
        /// <summary>
        /// FromXml fills INPUT, OUTPUT and LOCAL with MO_CNT_ELEM_REF_T or MO_IF_ELEM_REF_T
        /// entries, chosen by the declared xsi type. Each list stays null rather than empty when no
        /// matching element appears.
        /// </summary>
        protected List<MO_CNT_ELEM_REF_T> m_INPUT;
        public List<MO_CNT_ELEM_REF_T> INPUT { get { return m_INPUT; } set { m_INPUT = value; } }
        protected List<MO_CNT_ELEM_REF_T> m_OUTPUT;
        public List<MO_CNT_ELEM_REF_T> OUTPUT { get { return m_OUTPUT; } set { m_OUTPUT = value; } }
        protected List<MO_CNT_ELEM_REF_T> m_LOCAL;
        public List<MO_CNT_ELEM_REF_T> LOCAL { get { return m_LOCAL; } set { m_LOCAL = value; } }
        /// <summary>
        /// The action, service and assigned-task lists are read with ReadDdxRef in its wider mode,
        /// so entries may also be MO_IF_ELEM_REF_T, MO_CONFIGURATION_VALUE_T or
        /// MO_CONTAINER_SPECIFIC_VALUE_T. An entry of an unrecognised type is dropped rather than
        /// stored as null.
        /// </summary>
        protected List<DDX_REF_T> m_IN_ACTION;
        public List<DDX_REF_T> IN_ACTION { get { return m_IN_ACTION; } set { m_IN_ACTION = value; } }
        protected List<DDX_REF_T> m_OUT_ACTION;
        public List<DDX_REF_T> OUT_ACTION { get { return m_OUT_ACTION; } set { m_OUT_ACTION = value; } }
        protected List<DDX_REF_T> m_INOUT_ACTION;
        public List<DDX_REF_T> INOUT_ACTION { get { return m_INOUT_ACTION; } set { m_INOUT_ACTION = value; } }
        protected List<DDX_REF_T> m_SERVICE;
        public List<DDX_REF_T> SERVICE { get { return m_SERVICE; } set { m_SERVICE = value; } }
        /// <summary>
        /// MAX-REFRESH, ACCESS-FREQ and DEFAULT-TASK are single optional references read with the
        /// narrower type set.
        /// </summary>
        protected DDX_REF_T m_MAX_REFRESH;
        public DDX_REF_T MAX_REFRESH { get { return m_MAX_REFRESH; } set { m_MAX_REFRESH = value; } }
        protected DDX_REF_T m_ACCESS_FREQ;
        public DDX_REF_T ACCESS_FREQ { get { return m_ACCESS_FREQ; } set { m_ACCESS_FREQ = value; } }
        protected DDX_REF_T m_DEFAULT_TASK;
        public DDX_REF_T DEFAULT_TASK { get { return m_DEFAULT_TASK; } set { m_DEFAULT_TASK = value; } }
        protected List<DDX_REF_T> m_ASSIGNED_TASK;
        public List<DDX_REF_T> ASSIGNED_TASK { get { return m_ASSIGNED_TASK; } set { m_ASSIGNED_TASK = value; } }
        /// <summary>
        /// A bool has no null state, so m_ENABLE_ETK_RAMSpecified records whether the value should
        /// appear at all; ToXml writes ENABLE-ETK-RAM only when that flag is true.
        /// </summary>
        protected bool m_ENABLE_ETK_RAM;
        protected bool m_ENABLE_ETK_RAMSpecified;
        /// <summary>
        /// Assigning any value, false included, also marks the field as specified, so a later ToXml
        /// writes it. Set ENABLE_ETK_RAMSpecified to false afterwards to leave it out.
        /// </summary>
        public bool ENABLE_ETK_RAM { get { return m_ENABLE_ETK_RAM; } set { m_ENABLE_ETK_RAM = value; m_ENABLE_ETK_RAMSpecified = true; } }
        public bool ENABLE_ETK_RAMSpecified { get { return m_ENABLE_ETK_RAMSpecified; } set { m_ENABLE_ETK_RAMSpecified = value; } }
        /// <summary>
        /// Entries are written as CODE-VARIANT with declared type MO_CODE-VARIANT_T. FromXml reads
        /// them back only through MO_CODE_VARIANT_T.FromXml, with no type switch.
        /// </summary>
        protected List<MO_CODE_VARIANT_T> m_CODE_VARIANT;
        public List<MO_CODE_VARIANT_T> CODE_VARIANT { get { return m_CODE_VARIANT; } set { m_CODE_VARIANT = value; } }
        /// <summary>
        /// Written as CNT-SPECIFIC and read back only through
        /// MO_CONTAINER_SPECIFIC_VALUE_T.FromXml. Null entries are skipped on output.
        /// </summary>
        protected List<MO_CONTAINER_SPECIFIC_VALUE_T> m_CNT_SPECIFIC;
        public List<MO_CONTAINER_SPECIFIC_VALUE_T> CNT_SPECIFIC { get { return m_CNT_SPECIFIC; } set { m_CNT_SPECIFIC = value; } }
        /// <summary>
        /// Appends this object as one element named sTag. sType is the type name that the caller's
        /// slot declares. The opening tag is written with InternalAppend after one Ensure sized for
        /// it, while the children use Append, EncodeAppend or their own ToXml.
        /// </summary>
        internal override void ToXml(XmlStreamWriter sbXml, string sTag, string sType)
        {
            // Optimistic allocation size for 'sbXml'
            uint nLen = (uint)(5
                + sTag.Length
                + 8 + 30
                + 9 + 30
                + 8 + (m_UUID != null ? m_UUID.Length * 8 : 0)
                + 6 + (m_ID != null ? m_ID.Length * 8 : 0)
                + 14
                + 12);
            // Reserves the estimate once. Everything from here to the end of the opening tag is
            // written with InternalAppend, not with the Append calls used for the children.
            sbXml.Ensure(nLen);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // Only a mismatch between the slot's declared type and this class adds the xsi:type
            // attribute. A container written into a slot typed MO_CONTAINER_T carries none.
            if (sType != "MO_CONTAINER_T")
            {
                sbXml.InternalAppend(" xsi:type=\"MO_CONTAINER_T\"");
            }
            // DDID and DDVID are numbers, written with InternalAppend only when their Specified
            // flags are set. FromXml sets those flags whenever it reads the attribute.
            if (m_DDIDSpecified)
            {
                sbXml.InternalAppend(" DDID=\"");
                sbXml.InternalAppend(this.m_DDID);
                sbXml.InternalAppend('\"');
            }
            if (m_DDVIDSpecified)
            {
                sbXml.InternalAppend(" DDVID=\"");
                sbXml.InternalAppend(this.m_DDVID);
                sbXml.InternalAppend('\"');
            }
            // UUID is optional and skipped when null, and it goes through EncodeAppend as a
            // string. ID is written unconditionally, matching FromXml, which throws
            // MissingAttributeInClass when ID is absent.
            if (m_UUID != null)
            {
                sbXml.InternalAppend(" UUID=\"");
                sbXml.EncodeAppend(this.m_UUID);
                sbXml.InternalAppend('\"');
            }
            sbXml.InternalAppend(" ID=\"");
            sbXml.EncodeAppend(this.m_ID);
            sbXml.InternalAppend('\"');
            // Ends the start tag. The element is always written in long form with a separate end
            // tag, even when no child follows.
            sbXml.InternalAppend('>', '\r', '\n');
            // FromXml requires SHORT-NAME, STA, VER and REV. SHORT-NAME and STA are still skipped
            // here when null, while VER and REV are ints and are always written.
            if (m_SHORT_NAME != null) 
                m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
            if (m_LONG_NAME != null)
            {
                // Null entries inside a list are skipped rather than written as empty elements.
                // Every list loop below does the same, so a round trip drops them.
                foreach (LONG_NAME elem in m_LONG_NAME)
                {
                    if (elem != null)
                    {
                        elem.ToXml(sbXml, "LONG-NAME");
                    }
                }
            }
            if (m_DESC != null)
            {
                foreach (DESC elem in m_DESC)
                {
                    if (elem != null)
                    {
                        elem.ToXml(sbXml, "DESC");
                    }
                }
            }
            // The third argument is the declared type name for the child slot, the same role sType
            // plays in this method.
            if (m_STA != null) 
                m_STA.ToXml(sbXml, "STA", "DDX_REF_T");
            // VER and REV are ints with no Specified flag, so they always appear, even when zero.
            sbXml.Append("<VER>");
            sbXml.Append(m_VER);
            sbXml.Append("</VER>\r\n");
            sbXml.Append("<REV>");
            sbXml.Append(m_REV);
            sbXml.Append("</REV>\r\n");
            if (m_CBY != null) 
                m_CBY.ToXml(sbXml, "CBY", "DDX_REF_T");
            // CTM and UTM are kept as raw strings and passed through EncodeAppend. Neither this
            // method nor FromXml parses them.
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
            if (m_REM != null)
            {
                foreach (DDX_ML_STRING_T elem in m_REM)
                {
                    if (elem != null)
                    {
                        elem.ToXml(sbXml, "REM");
                    }
                }
            }
            if (m_ASAM_SDGS != null) 
                m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
            // CT entries are written with declared type MO_CT_T. FromXml reads them back with
            // MO_CT_T.FromXml without checking an xsi type.
            if (m_CT != null)
            {
                foreach (MO_CT_T elem in m_CT)
                {
                    if (elem != null)
                    {
                        elem.ToXml(sbXml, "CT", "MO_CT_T");
                    }
                }
            }
            // VAR is written only when m_VARSpecified is set. FromXml sets that flag when the VAR
            // element is present.
            if (m_VARSpecified)
            {
                sbXml.Append("<VAR>");
                sbXml.Append(m_VAR);
                sbXml.Append("</VAR>\r\n");
            }
            if (m_LINE != null)
            {
                sbXml.Append("<LINE>");
                sbXml.EncodeAppend(m_LINE);
                sbXml.Append("</LINE>\r\n");
            }
            if (m_LEVEL != null)
            {
                sbXml.Append("<LEVEL>");
                sbXml.EncodeAppend(m_LEVEL);
                sbXml.Append("</LEVEL>\r\n");
            }
            if (m_REQUESTOR != null)
            {
                sbXml.Append("<REQUESTOR>");
                sbXml.EncodeAppend(m_REQUESTOR);
                sbXml.Append("</REQUESTOR>\r\n");
            }
            // The children up to CHANGE-REQUEST use fields not declared in this class. TYPE onward
            // write the fields declared above.
            if (m_CHANGE_REQUEST != null)
            {
                foreach (DDX_REF_T elem in m_CHANGE_REQUEST)
                {
                    if (elem != null)
                    {
                        elem.ToXml(sbXml, "CHANGE-REQUEST", "DDX_REF_T");
                    }
                }
            }
            if (m_TYPE != null) 
                m_TYPE.ToXml(sbXml, "TYPE", "DDX_REF_T");
            if (m_CNT_SHORT_NAME != null)
            {
                sbXml.Append("<CNT-SHORT-NAME>");
                sbXml.EncodeAppend(m_CNT_SHORT_NAME);
                sbXml.Append("</CNT-SHORT-NAME>\r\n");
            }
            if (m_BASE_CONTAINER != null)
            {
                sbXml.Append("<BASE-CONTAINER>");
                sbXml.EncodeAppend(m_BASE_CONTAINER);
                sbXml.Append("</BASE-CONTAINER>\r\n");
            }
            if (m_DOCU_TAG != null) 
                m_DOCU_TAG.ToXml(sbXml, "DOCU-TAG", "DDX_REF_T");
            // The declared type name MO_CNT-ELEM-REF_T is spelled with hyphens, unlike the C#
            // class name. FromXml compares GetXmlType results against the same hyphenated
            // spelling, so the two spellings must stay identical.
            if (m_INPUT != null)
            {
                foreach (MO_CNT_ELEM_REF_T elem in m_INPUT)
                {
                    if (elem != null)
                    {
                        elem.ToXml(sbXml, "INPUT", "MO_CNT-ELEM-REF_T");
                    }
                }
            }
            if (m_OUTPUT != null)
            {
                foreach (MO_CNT_ELEM_REF_T elem in m_OUTPUT)
                {
                    if (elem != null)
                    {
                        elem.ToXml(sbXml, "OUTPUT", "MO_CNT-ELEM-REF_T");
                    }
                }
            }
            if (m_LOCAL != null)
            {
                foreach (MO_CNT_ELEM_REF_T elem in m_LOCAL)
                {
                    if (elem != null)
                    {
                        elem.ToXml(sbXml, "LOCAL", "MO_CNT-ELEM-REF_T");
                    }
                }
            }
            // The action, service and task lists pass DDX_REF_T as the declared type. In FromXml
            // these are exactly the lists read with ReadDdxRef in its wider mode.
            if (m_IN_ACTION != null)
            {
                foreach (DDX_REF_T elem in m_IN_ACTION)
                {
                    if (elem != null)
                    {
                        elem.ToXml(sbXml, "IN-ACTION", "DDX_REF_T");
                    }
                }
            }
            if (m_OUT_ACTION != null)
            {
                foreach (DDX_REF_T elem in m_OUT_ACTION)
                {
                    if (elem != null)
                    {
                        elem.ToXml(sbXml, "OUT-ACTION", "DDX_REF_T");
                    }
                }
            }
            if (m_INOUT_ACTION != null)
            {
                foreach (DDX_REF_T elem in m_INOUT_ACTION)
                {
                    if (elem != null)
                    {
                        elem.ToXml(sbXml, "INOUT-ACTION", "DDX_REF_T");
                    }
                }
            }
            if (m_SERVICE != null)
            {
                foreach (DDX_REF_T elem in m_SERVICE)
                {
                    if (elem != null)
                    {
                        elem.ToXml(sbXml, "SERVICE", "DDX_REF_T");
                    }
                }
            }
            // Single task and refresh references follow the same null-skip rule as the other
            // single references.
            if (m_MAX_REFRESH != null) 
                m_MAX_REFRESH.ToXml(sbXml, "MAX-REFRESH", "DDX_REF_T");
            if (m_ACCESS_FREQ != null) 
                m_ACCESS_FREQ.ToXml(sbXml, "ACCESS-FREQ", "DDX_REF_T");
            if (m_DEFAULT_TASK != null) 
                m_DEFAULT_TASK.ToXml(sbXml, "DEFAULT-TASK", "DDX_REF_T");
            if (m_ASSIGNED_TASK != null)
            {
                foreach (DDX_REF_T elem in m_ASSIGNED_TASK)
                {
                    if (elem != null)
                    {
                        elem.ToXml(sbXml, "ASSIGNED-TASK", "DDX_REF_T");
                    }
                }
            }
            // Writes the lowercase literals true or false, which FromXml reads back with
            // GetBoolean. Nothing is written unless the Specified flag is set.
            if (m_ENABLE_ETK_RAMSpecified)
            {
                sbXml.Append("<ENABLE-ETK-RAM>");
                if (m_ENABLE_ETK_RAM) 
                    sbXml.Append("true"); 
                else 
                    sbXml.Append("false");
                sbXml.Append("</ENABLE-ETK-RAM>\r\n");
            }
            // The declared type names here are MO_CODE-VARIANT_T and
            // MO_CONTAINER-SPECIFIC-VALUE_T. The second is also a name that ReadDdxRef recognises
            // in its wider mode.
            if (m_CODE_VARIANT != null)
            {
                foreach (MO_CODE_VARIANT_T elem in m_CODE_VARIANT)
                {
                    if (elem != null)
                    {
                        elem.ToXml(sbXml, "CODE-VARIANT", "MO_CODE-VARIANT_T");
                    }
                }
            }
            if (m_CNT_SPECIFIC != null)
            {
                foreach (MO_CONTAINER_SPECIFIC_VALUE_T elem in m_CNT_SPECIFIC)
                {
                    if (elem != null)
                    {
                        elem.ToXml(sbXml, "CNT-SPECIFIC", "MO_CONTAINER-SPECIFIC-VALUE_T");
                    }
                }
            }
            // The closing tag is '<', '/', the tag, '>' and CR LF, which is 5 + sTag.Length
            // characters. For CONTAINER that is 14, reserved just before the InternalAppend calls
            // that write them.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<');
            sbXml.InternalAppend('/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        /// <summary>
        /// Compares sText with the scanner buffer at m_dwIdx + nOffset and returns false at the
        /// first mismatch; an empty sText returns true. It does not test for the end of the buffer,
        /// so each call site first asks s.Ensure for enough characters, for example Ensure(6)
        /// before testing the six-character DDVID=.
        /// </summary>
        private static unsafe bool IsAt(XmlScanner s, uint nOffset, string sText)
        {
            // m_aw is cast through long to a ushort pointer, so the index and the offset count
            // 16-bit characters, not bytes.
            ushort* pw = (ushort*)(long)s.m_aw + s.m_dwIdx + nOffset;
            for (int i = 0; i < sText.Length; i++)
            {
                if (pw[i] != sText[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// True when the text at the position is '&lt;', then sTag, then a character that
        /// bIsEndOfName accepts at offset sTag.Length + 1. That last check is what separates CT
        /// from CTM, whose fourth character is M. Callers Ensure sTag.Length + 2 characters so the
        /// check stays within what was requested.
        /// </summary>
        private static bool IsStartTag(XmlScanner s, string sTag)
        {
            return IsAt(s, 0, "<") && IsAt(s, 1, sTag) && s.bIsEndOfName((uint)(sTag.Length + 1));
        }

        /// <summary>
        /// Consumes '&lt;/', sTag, '&gt;' and the whitespace that follows. If the text is not that
        /// end tag, s.SkipUnknownElements(sTag) runs first. In either case the index then moves
        /// past '&lt;/' and the name, for example 12 characters for SHORT-NAME.
        /// </summary>
        private static void ScanEndTag(XmlScanner s, string sTag)
        {
            if (!IsAt(s, 0, "</") || !IsAt(s, 2, sTag))
            {
                s.SkipUnknownElements(sTag);
            }
            // Skips the name plus the two-character '</' prefix. Callers Ensure the name length
            // plus 3, so the '>' test below is covered too: Ensure(13) for SHORT-NAME, Ensure(6)
            // for VER.
            s.m_dwIdx += (uint)(sTag.Length + 2);
            // A '>' right after the name is consumed directly. Anything else is handed to
            // CloseTag.
            if (IsAt(s, 0, ">"))
            {
                s.m_dwIdx++;
            }
            else
            {
                s.CloseTag();
            }
            s.SkipWhitespace();
        }

        /// <summary>
        /// Reads one reference element whose start tag name has already been consumed.
        /// s.GetXmlType, with DDX_REF_T as the default, picks the class to build. bAllTypes also
        /// admits MO_IF-ELEM-REF_T, MO_CONFIGURATION-VALUE_T and MO_CONTAINER-SPECIFIC-VALUE_T;
        /// list fields pass true, single fields pass false. Any other type name returns null and
        /// leaves bScanEndTag unchanged, which is why every caller sets its flag to true first.
        /// </summary>
        private static DDX_REF_T ReadDdxRef(XmlScanner s, bool bAllTypes, ref bool bScanEndTag)
        {
            // Each listed FromXml assigns bScanEndTag through its out parameter. Because each
            // result is returned as DDX_REF_T, every class listed converts to DDX_REF_T and can be
            // stored in any DDX_REF_T field.
            string type = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
            if (type == "DDX_REF_T") return DDX_REF_T.FromXml(s, out bScanEndTag);
            if (type == "MO_CT_T") return MO_CT_T.FromXml(s, out bScanEndTag);
            if (type == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") return MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag);
            if (type == "MO_ACTION-MEMBER-T") return MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag);
            if (type == "MO_CNT-ELEM-REF_T") return MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag);
            // With bAllTypes false this name falls through to the final return. A single reference
            // field read with that type therefore ends up null.
            if (bAllTypes && type == "MO_IF-ELEM-REF_T") return MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTag);
            if (type == "MO_CIP-CONFIGURATION_T") return MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag);
            if (type == "MO_CONFIGURATION-BASE-VALUE_T") return MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag);
            if (bAllTypes && type == "MO_CONFIGURATION-VALUE_T") return MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTag);
            if (bAllTypes && type == "MO_CONTAINER-SPECIFIC-VALUE_T") return MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTag);
            if (type == "MO_DATA-VARIANT-CONFIG_T") return MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag);
            if (type == "MO_DATA-VARIANT_T") return MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag);
            if (type == "MO_CRITERION-VALUE_T") return MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag);
            if (type == "MO_ENUM-TYPE-REF_T") return MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag);
            if (type == "CONNECTION-POINT-REF_T") return CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag);
            if (type == "RASTER-SETUP_T") return RASTER_SETUP_T.FromXml(s, out bScanEndTag);
            return null;
        }

        /// <summary>
        /// Builds a container from a scanner positioned just after the start tag name. It reads the
        /// attributes first and then, if the element has content, each child in the order ToXml
        /// writes them. It stops after the last recognised child and leaves this element's own end
        /// tag to the caller. bScanEndTag tells the caller whether one is expected; callers in this
        /// file answer true with ScanEndTag and false with SkipWhitespace.
        /// </summary>
        internal static unsafe MO_CONTAINER_T FromXml(XmlScanner s, out bool bScanEndTag)
        {
            MO_CONTAINER_T obj = new MO_CONTAINER_T();
            // These local flags detect a repeated attribute. A second DDID, DDVID, UUID or ID
            // throws AttributeAlreadyDefined, after its name is skipped but before its value is
            // read.
            bool fDDIDSpecified = false;
            bool fDDVIDSpecified = false;
            bool fUUIDSpecified = false;
            bool fIDSpecified = false;
            // Each pass skips whitespace and Ensures six characters, enough for the longest
            // pattern, DDVID=. It then tests the known names at offset 0 and moves the index past
            // the name and '=' (5, 6, 5 or 3 characters) before reading the value.
            while (true)
            {
                s.SkipWhitespace();
                s.Ensure(6);
                // m_sCurAttr names the attribute being tested or read. It is reset to null once
                // the attribute list ends.
                s.m_sCurAttr = "DDID";
                if (IsAt(s, 0, "DDID="))
                {
                    s.m_dwIdx += 5;
                    if (fDDIDSpecified) 
                        throw new XmlScanException(Error.AttributeAlreadyDefined, "DDID");
                    // DDID and DDVID are read as unsigned 64-bit values and also set their
                    // Specified flags, so ToXml writes them back.
                    obj.m_DDID = s.GetAttrUInt64();
                    obj.m_DDIDSpecified = true;
                    fDDIDSpecified = true;
                    continue;
                }
                s.m_sCurAttr = "DDVID";
                if (IsAt(s, 0, "DDVID="))
                {
                    s.m_dwIdx += 6;
                    if (fDDVIDSpecified) 
                        throw new XmlScanException(Error.AttributeAlreadyDefined, "DDVID");
                    obj.m_DDVID = s.GetAttrUInt64();
                    obj.m_DDVIDSpecified = true;
                    fDDVIDSpecified = true;
                    continue;
                }
                s.m_sCurAttr = "UUID";
                if (IsAt(s, 0, "UUID="))
                {
                    s.m_dwIdx += 5;
                    if (fUUIDSpecified) 
                        throw new XmlScanException(Error.AttributeAlreadyDefined, "UUID");
                    // UUID and ID are read as strings. Their presence is tracked only by the local
                    // flags, since these fields have no Specified markers.
                    obj.m_UUID = s.GetAttrString();
                    fUUIDSpecified = true;
                    continue;
                }
                s.m_sCurAttr = "ID";
                if (IsAt(s, 0, "ID="))
                {
                    s.m_dwIdx += 3;
                    if (fIDSpecified) 
                        throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
                    obj.m_ID = s.GetAttrString();
                    fIDSpecified = true;
                    continue;
                }
                // The loop stops at '>' or '/>'. Any unmatched attribute, such as the xsi:type
                // that ToXml can write, goes to SkipAttribute and the loop continues.
                if (IsAt(s, 0, ">") || IsAt(s, 0, "/>"))
                {
                    break;
                }
                s.SkipAttribute();
            }
            s.m_sCurAttr = null;
            // ID is the only required attribute. DDID and DDVID stay unspecified and UUID stays
            // null when they are missing.
            if (!fIDSpecified) throw new XmlScanException(Error.MissingAttributeInClass, "MO_CONTAINER_T");
            // A '>' means content follows: the children are read and the caller must scan the end
            // tag. Otherwise bCloseTag decides, and a false result skips every child, the required
            // ones included.
            bScanEndTag = true;
            if (IsAt(s, 0, ">"))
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
                bool bChildEndTag;
                // Each child block pushes its tag name onto s.m_asTagStack and pops it afterwards.
                // The back-to-back decrement and increment between blocks keep the depth one above
                // the entry value and replace the top entry with the next child's name.
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
                // Ensure(12) covers '<', the ten characters of SHORT-NAME and the name-end check
                // at offset 11. The index then skips 11 characters, leaving the scanner at
                // SHORT-NAME's attributes.
                s.Ensure(12);
                if (IsStartTag(s, "SHORT-NAME"))
                {
                    s.m_dwIdx += 11;
                    obj.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bChildEndTag);
                    // The child's out flag follows the same protocol as bScanEndTag here. True
                    // means an end tag follows and ScanEndTag consumes it; false means the child
                    // closed itself and only whitespace is skipped.
                    if (bChildEndTag)
                    {
                        s.Ensure(13);
                        ScanEndTag(s, "SHORT-NAME");
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                else
                {
                    // Children are matched strictly in order, so a SHORT-NAME that comes after any
                    // other child also ends up here and throws ElementNotOptional.
                    throw new XmlScanException(Error.ElementNotOptional, "SHORT-NAME");
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
                // A repeated element is read in a loop until the next start tag has a different
                // name. The list is created on the first match, so zero occurrences leave the
                // field null rather than empty. TrimExcess afterwards releases spare capacity.
                while (true)
                {
                    s.Ensure(11);
                    if (!IsStartTag(s, "LONG-NAME"))
                        break;
                    s.m_dwIdx += 10;
                    if (obj.m_LONG_NAME == null) obj.m_LONG_NAME = new List<LONG_NAME>();
                    obj.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bChildEndTag));
                    if (bChildEndTag)
                    {
                        s.Ensure(12);
                        ScanEndTag(s, "LONG-NAME");
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                if (obj.m_LONG_NAME != null) obj.m_LONG_NAME.TrimExcess();
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "DESC";
                while (true)
                {
                    // Ensure(6) for DESC: '<', four letters and the name-end check at offset 5.
                    s.Ensure(6);
                    if (!IsStartTag(s, "DESC"))
                        break;
                    s.m_dwIdx += 5;
                    if (obj.m_DESC == null) obj.m_DESC = new List<DESC>();
                    obj.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bChildEndTag));
                    if (bChildEndTag)
                    {
                        s.Ensure(7);
                        ScanEndTag(s, "DESC");
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                if (obj.m_DESC != null) obj.m_DESC.TrimExcess();
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "STA";
                s.Ensure(5);
                if (IsStartTag(s, "STA"))
                {
                    s.m_dwIdx += 4;
                    // Preset to true because ReadDdxRef leaves the flag untouched for an
                    // unrecognised type. In that case m_STA is stored as null and the STA end tag
                    // is still scanned.
                    bChildEndTag = true;
                    obj.m_STA = ReadDdxRef(s, false, ref bChildEndTag);
                    if (bChildEndTag)
                    {
                        s.Ensure(6);
                        ScanEndTag(s, "STA");
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                else
                {
                    throw new XmlScanException(Error.ElementNotOptional, "STA");
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "VER";
                s.Ensure(5);
                // VER, REV and VAR are ints read by GetInt32 after any attributes are skipped. The
                // end tag is then scanned unconditionally, with no self-closing path.
                if (IsStartTag(s, "VER"))
                {
                    s.m_dwIdx += 4;
                    s.SkipAttributes();
                    obj.m_VER = s.GetInt32();
                    s.Ensure(6);
                    ScanEndTag(s, "VER");
                }
                else
                {
                    // VER and REV are required like SHORT-NAME and STA. Every child after REV is
                    // optional and is left unset when absent.
                    throw new XmlScanException(Error.ElementNotOptional, "VER");
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "REV";
                s.Ensure(5);
                if (IsStartTag(s, "REV"))
                {
                    s.m_dwIdx += 4;
                    s.SkipAttributes();
                    obj.m_REV = s.GetInt32();
                    s.Ensure(6);
                    ScanEndTag(s, "REV");
                }
                else
                {
                    throw new XmlScanException(Error.ElementNotOptional, "REV");
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "CBY";
                s.Ensure(5);
                // For an optional single child, nothing is consumed when it is absent: the field
                // stays null and scanning moves on to the next name in the sequence.
                if (IsStartTag(s, "CBY"))
                {
                    s.m_dwIdx += 4;
                    bChildEndTag = true;
                    obj.m_CBY = ReadDdxRef(s, false, ref bChildEndTag);
                    if (bChildEndTag)
                    {
                        s.Ensure(6);
                        ScanEndTag(s, "CBY");
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "CTM";
                s.Ensure(5);
                if (IsStartTag(s, "CTM"))
                {
                    s.m_dwIdx += 4;
                    s.SkipAttributes();
                    // CTM keeps the raw string that GetString returns, and UTM below does the
                    // same.
                    obj.m_CTM = s.GetString();
                    s.Ensure(6);
                    ScanEndTag(s, "CTM");
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "UBY";
                s.Ensure(5);
                if (IsStartTag(s, "UBY"))
                {
                    s.m_dwIdx += 4;
                    bChildEndTag = true;
                    obj.m_UBY = ReadDdxRef(s, false, ref bChildEndTag);
                    if (bChildEndTag)
                    {
                        s.Ensure(6);
                        ScanEndTag(s, "UBY");
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "UTM";
                s.Ensure(5);
                if (IsStartTag(s, "UTM"))
                {
                    s.m_dwIdx += 4;
                    s.SkipAttributes();
                    obj.m_UTM = s.GetString();
                    s.Ensure(6);
                    ScanEndTag(s, "UTM");
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "PRE_STA";
                s.Ensure(9);
                // PRE_STA is matched with an underscore in its tag, unlike the hyphenated names of
                // the other children. ToXml writes the same spelling.
                if (IsStartTag(s, "PRE_STA"))
                {
                    s.m_dwIdx += 8;
                    bChildEndTag = true;
                    obj.m_PRE_STA = ReadDdxRef(s, false, ref bChildEndTag);
                    if (bChildEndTag)
                    {
                        s.Ensure(10);
                        ScanEndTag(s, "PRE_STA");
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "REM";
                while (true)
                {
                    s.Ensure(5);
                    if (!IsStartTag(s, "REM"))
                        break;
                    s.m_dwIdx += 4;
                    if (obj.m_REM == null) obj.m_REM = new List<DDX_ML_STRING_T>();
                    obj.m_REM.Add(DDX_ML_STRING_T.FromXml(s, out bChildEndTag));
                    if (bChildEndTag)
                    {
                        s.Ensure(6);
                        ScanEndTag(s, "REM");
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                if (obj.m_REM != null) obj.m_REM.TrimExcess();
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
                s.Ensure(11);
                if (IsStartTag(s, "ASAM-SDGS"))
                {
                    s.m_dwIdx += 10;
                    obj.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bChildEndTag);
                    if (bChildEndTag)
                    {
                        s.Ensure(12);
                        ScanEndTag(s, "ASAM-SDGS");
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                s.m_nTOS--;
                s.m_nTOS++;
                // Ensure(4) for the two-letter CT: '<', C, T and the name-end check at offset 3.
                s.m_asTagStack[s.m_nTOS] = "CT";
                while (true)
                {
                    s.Ensure(4);
                    if (!IsStartTag(s, "CT"))
                        break;
                    s.m_dwIdx += 3;
                    if (obj.m_CT == null) obj.m_CT = new List<MO_CT_T>();
                    obj.m_CT.Add(MO_CT_T.FromXml(s, out bChildEndTag));
                    if (bChildEndTag)
                    {
                        s.Ensure(5);
                        ScanEndTag(s, "CT");
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                if (obj.m_CT != null) obj.m_CT.TrimExcess();
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "VAR";
                s.Ensure(5);
                if (IsStartTag(s, "VAR"))
                {
                    s.m_dwIdx += 4;
                    s.SkipAttributes();
                    obj.m_VAR = s.GetInt32();
                    // Setting m_VARSpecified here is what makes ToXml write VAR back out.
                    obj.m_VARSpecified = true;
                    s.Ensure(6);
                    ScanEndTag(s, "VAR");
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "LINE";
                s.Ensure(6);
                if (IsStartTag(s, "LINE"))
                {
                    s.m_dwIdx += 5;
                    s.SkipAttributes();
                    obj.m_LINE = s.GetString();
                    s.Ensure(7);
                    ScanEndTag(s, "LINE");
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "LEVEL";
                s.Ensure(7);
                if (IsStartTag(s, "LEVEL"))
                {
                    s.m_dwIdx += 6;
                    s.SkipAttributes();
                    obj.m_LEVEL = s.GetString();
                    s.Ensure(8);
                    ScanEndTag(s, "LEVEL");
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "REQUESTOR";
                s.Ensure(11);
                if (IsStartTag(s, "REQUESTOR"))
                {
                    s.m_dwIdx += 10;
                    s.SkipAttributes();
                    obj.m_REQUESTOR = s.GetString();
                    s.Ensure(12);
                    ScanEndTag(s, "REQUESTOR");
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "CHANGE-REQUEST";
                // CHANGE-REQUEST uses ReadDdxRef in its wider mode. An entry of an unrecognised
                // type is not added, but its end tag is still scanned because bChildEndTag was
                // preset to true.
                while (true)
                {
                    s.Ensure(16);
                    if (!IsStartTag(s, "CHANGE-REQUEST"))
                        break;
                    s.m_dwIdx += 15;
                    if (obj.m_CHANGE_REQUEST == null) obj.m_CHANGE_REQUEST = new List<DDX_REF_T>();
                    bChildEndTag = true;
                    DDX_REF_T elem = ReadDdxRef(s, true, ref bChildEndTag);
                    if (elem != null) obj.m_CHANGE_REQUEST.Add(elem);
                    if (bChildEndTag)
                    {
                        s.Ensure(17);
                        ScanEndTag(s, "CHANGE-REQUEST");
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                if (obj.m_CHANGE_REQUEST != null) obj.m_CHANGE_REQUEST.TrimExcess();
                s.m_nTOS--;
                s.m_nTOS++;
                // From TYPE onward the children map to the fields declared in this class.
                s.m_asTagStack[s.m_nTOS] = "TYPE";
                s.Ensure(6);
                if (IsStartTag(s, "TYPE"))
                {
                    s.m_dwIdx += 5;
                    bChildEndTag = true;
                    obj.m_TYPE = ReadDdxRef(s, false, ref bChildEndTag);
                    if (bChildEndTag)
                    {
                        s.Ensure(7);
                        ScanEndTag(s, "TYPE");
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "CNT-SHORT-NAME";
                s.Ensure(16);
                // Ensure(16) covers '<', the fourteen characters of CNT-SHORT-NAME and the end
                // check. BASE-CONTAINER below has the same length and the same counts.
                if (IsStartTag(s, "CNT-SHORT-NAME"))
                {
                    s.m_dwIdx += 15;
                    s.SkipAttributes();
                    obj.m_CNT_SHORT_NAME = s.GetString();
                    s.Ensure(17);
                    ScanEndTag(s, "CNT-SHORT-NAME");
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "BASE-CONTAINER";
                s.Ensure(16);
                if (IsStartTag(s, "BASE-CONTAINER"))
                {
                    s.m_dwIdx += 15;
                    s.SkipAttributes();
                    obj.m_BASE_CONTAINER = s.GetString();
                    s.Ensure(17);
                    ScanEndTag(s, "BASE-CONTAINER");
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "DOCU-TAG";
                s.Ensure(10);
                if (IsStartTag(s, "DOCU-TAG"))
                {
                    s.m_dwIdx += 9;
                    bChildEndTag = true;
                    obj.m_DOCU_TAG = ReadDdxRef(s, false, ref bChildEndTag);
                    if (bChildEndTag)
                    {
                        s.Ensure(11);
                        ScanEndTag(s, "DOCU-TAG");
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "INPUT";
                while (true)
                {
                    s.Ensure(7);
                    if (!IsStartTag(s, "INPUT"))
                        break;
                    s.m_dwIdx += 6;
                    if (obj.m_INPUT == null) obj.m_INPUT = new List<MO_CNT_ELEM_REF_T>();
                    bChildEndTag = true;
                    // GetXmlType receives MO_CNT-ELEM-REF_T as the default along with that slot's
                    // type list. Only that name and MO_IF-ELEM-REF_T produce an entry. Any other
                    // result adds nothing, and because the flag was preset to true, the end tag is
                    // still scanned.
                    string type = s.GetXmlType("MO_CNT-ELEM-REF_T", TypeArrays.aTypesMO_CNT_ELEM_REF_T);
                    if (type == "MO_CNT-ELEM-REF_T") { obj.m_INPUT.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bChildEndTag)); }
                    else if (type == "MO_IF-ELEM-REF_T") { obj.m_INPUT.Add(MO_IF_ELEM_REF_T.FromXml(s, out bChildEndTag)); }
                    if (bChildEndTag)
                    {
                        s.Ensure(8);
                        ScanEndTag(s, "INPUT");
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                if (obj.m_INPUT != null) obj.m_INPUT.TrimExcess();
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "OUTPUT";
                while (true)
                {
                    s.Ensure(8);
                    if (!IsStartTag(s, "OUTPUT"))
                        break;
                    s.m_dwIdx += 7;
                    if (obj.m_OUTPUT == null) obj.m_OUTPUT = new List<MO_CNT_ELEM_REF_T>();
                    bChildEndTag = true;
                    string type = s.GetXmlType("MO_CNT-ELEM-REF_T", TypeArrays.aTypesMO_CNT_ELEM_REF_T);
                    if (type == "MO_CNT-ELEM-REF_T") { obj.m_OUTPUT.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bChildEndTag)); }
                    else if (type == "MO_IF-ELEM-REF_T") { obj.m_OUTPUT.Add(MO_IF_ELEM_REF_T.FromXml(s, out bChildEndTag)); }
                    if (bChildEndTag)
                    {
                        s.Ensure(9);
                        ScanEndTag(s, "OUTPUT");
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                if (obj.m_OUTPUT != null) obj.m_OUTPUT.TrimExcess();
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "LOCAL";
                while (true)
                {
                    s.Ensure(7);
                    if (!IsStartTag(s, "LOCAL"))
                        break;
                    s.m_dwIdx += 6;
                    if (obj.m_LOCAL == null) obj.m_LOCAL = new List<MO_CNT_ELEM_REF_T>();
                    bChildEndTag = true;
                    string type = s.GetXmlType("MO_CNT-ELEM-REF_T", TypeArrays.aTypesMO_CNT_ELEM_REF_T);
                    if (type == "MO_CNT-ELEM-REF_T") { obj.m_LOCAL.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bChildEndTag)); }
                    else if (type == "MO_IF-ELEM-REF_T") { obj.m_LOCAL.Add(MO_IF_ELEM_REF_T.FromXml(s, out bChildEndTag)); }
                    if (bChildEndTag)
                    {
                        s.Ensure(8);
                        ScanEndTag(s, "LOCAL");
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                if (obj.m_LOCAL != null) obj.m_LOCAL.TrimExcess();
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "IN-ACTION";
                while (true)
                {
                    s.Ensure(11);
                    if (!IsStartTag(s, "IN-ACTION"))
                        break;
                    s.m_dwIdx += 10;
                    if (obj.m_IN_ACTION == null) obj.m_IN_ACTION = new List<DDX_REF_T>();
                    bChildEndTag = true;
                    // Same wider-mode read as CHANGE-REQUEST; a null result is left out of the
                    // list.
                    DDX_REF_T elem = ReadDdxRef(s, true, ref bChildEndTag);
                    if (elem != null) obj.m_IN_ACTION.Add(elem);
                    if (bChildEndTag)
                    {
                        s.Ensure(12);
                        ScanEndTag(s, "IN-ACTION");
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                if (obj.m_IN_ACTION != null) obj.m_IN_ACTION.TrimExcess();
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "OUT-ACTION";
                while (true)
                {
                    s.Ensure(12);
                    if (!IsStartTag(s, "OUT-ACTION"))
                        break;
                    s.m_dwIdx += 11;
                    if (obj.m_OUT_ACTION == null) obj.m_OUT_ACTION = new List<DDX_REF_T>();
                    bChildEndTag = true;
                    DDX_REF_T elem = ReadDdxRef(s, true, ref bChildEndTag);
                    if (elem != null) obj.m_OUT_ACTION.Add(elem);
                    if (bChildEndTag)
                    {
                        s.Ensure(13);
                        ScanEndTag(s, "OUT-ACTION");
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                if (obj.m_OUT_ACTION != null) obj.m_OUT_ACTION.TrimExcess();
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "INOUT-ACTION";
                while (true)
                {
                    s.Ensure(14);
                    if (!IsStartTag(s, "INOUT-ACTION"))
                        break;
                    s.m_dwIdx += 13;
                    if (obj.m_INOUT_ACTION == null) obj.m_INOUT_ACTION = new List<DDX_REF_T>();
                    bChildEndTag = true;
                    DDX_REF_T elem = ReadDdxRef(s, true, ref bChildEndTag);
                    if (elem != null) obj.m_INOUT_ACTION.Add(elem);
                    if (bChildEndTag)
                    {
                        s.Ensure(15);
                        ScanEndTag(s, "INOUT-ACTION");
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                if (obj.m_INOUT_ACTION != null) obj.m_INOUT_ACTION.TrimExcess();
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "SERVICE";
                while (true)
                {
                    s.Ensure(9);
                    if (!IsStartTag(s, "SERVICE"))
                        break;
                    s.m_dwIdx += 8;
                    if (obj.m_SERVICE == null) obj.m_SERVICE = new List<DDX_REF_T>();
                    bChildEndTag = true;
                    DDX_REF_T elem = ReadDdxRef(s, true, ref bChildEndTag);
                    if (elem != null) obj.m_SERVICE.Add(elem);
                    if (bChildEndTag)
                    {
                        s.Ensure(10);
                        ScanEndTag(s, "SERVICE");
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                if (obj.m_SERVICE != null) obj.m_SERVICE.TrimExcess();
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "MAX-REFRESH";
                s.Ensure(13);
                // MAX-REFRESH, ACCESS-FREQ and DEFAULT-TASK use ReadDdxRef in narrow mode, so an
                // element declared as MO_IF-ELEM-REF_T here is stored as null.
                if (IsStartTag(s, "MAX-REFRESH"))
                {
                    s.m_dwIdx += 12;
                    bChildEndTag = true;
                    obj.m_MAX_REFRESH = ReadDdxRef(s, false, ref bChildEndTag);
                    if (bChildEndTag)
                    {
                        s.Ensure(14);
                        ScanEndTag(s, "MAX-REFRESH");
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ACCESS-FREQ";
                s.Ensure(13);
                if (IsStartTag(s, "ACCESS-FREQ"))
                {
                    s.m_dwIdx += 12;
                    bChildEndTag = true;
                    obj.m_ACCESS_FREQ = ReadDdxRef(s, false, ref bChildEndTag);
                    if (bChildEndTag)
                    {
                        s.Ensure(14);
                        ScanEndTag(s, "ACCESS-FREQ");
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "DEFAULT-TASK";
                s.Ensure(14);
                if (IsStartTag(s, "DEFAULT-TASK"))
                {
                    s.m_dwIdx += 13;
                    bChildEndTag = true;
                    obj.m_DEFAULT_TASK = ReadDdxRef(s, false, ref bChildEndTag);
                    if (bChildEndTag)
                    {
                        s.Ensure(15);
                        ScanEndTag(s, "DEFAULT-TASK");
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ASSIGNED-TASK";
                while (true)
                {
                    s.Ensure(15);
                    if (!IsStartTag(s, "ASSIGNED-TASK"))
                        break;
                    s.m_dwIdx += 14;
                    if (obj.m_ASSIGNED_TASK == null) obj.m_ASSIGNED_TASK = new List<DDX_REF_T>();
                    bChildEndTag = true;
                    DDX_REF_T elem = ReadDdxRef(s, true, ref bChildEndTag);
                    if (elem != null) obj.m_ASSIGNED_TASK.Add(elem);
                    if (bChildEndTag)
                    {
                        s.Ensure(16);
                        ScanEndTag(s, "ASSIGNED-TASK");
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                if (obj.m_ASSIGNED_TASK != null) obj.m_ASSIGNED_TASK.TrimExcess();
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ENABLE-ETK-RAM";
                s.Ensure(16);
                if (IsStartTag(s, "ENABLE-ETK-RAM"))
                {
                    s.m_dwIdx += 15;
                    s.SkipAttributes();
                    // GetBoolean reads the value and the Specified flag is set, so a stated false
                    // is written back as false rather than omitted.
                    obj.m_ENABLE_ETK_RAM = s.GetBoolean();
                    obj.m_ENABLE_ETK_RAMSpecified = true;
                    s.Ensure(17);
                    ScanEndTag(s, "ENABLE-ETK-RAM");
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "CODE-VARIANT";
                while (true)
                {
                    // CODE-VARIANT and CNT-SPECIFIC entries are built directly by their own
                    // FromXml with no type lookup. Ensure(14) covers '<', the twelve-character
                    // name and the end check.
                    s.Ensure(14);
                    if (!IsStartTag(s, "CODE-VARIANT"))
                        break;
                    s.m_dwIdx += 13;
                    if (obj.m_CODE_VARIANT == null) obj.m_CODE_VARIANT = new List<MO_CODE_VARIANT_T>();
                    obj.m_CODE_VARIANT.Add(MO_CODE_VARIANT_T.FromXml(s, out bChildEndTag));
                    if (bChildEndTag)
                    {
                        s.Ensure(15);
                        ScanEndTag(s, "CODE-VARIANT");
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                if (obj.m_CODE_VARIANT != null) obj.m_CODE_VARIANT.TrimExcess();
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "CNT-SPECIFIC";
                while (true)
                {
                    s.Ensure(14);
                    if (!IsStartTag(s, "CNT-SPECIFIC"))
                        break;
                    s.m_dwIdx += 13;
                    if (obj.m_CNT_SPECIFIC == null) obj.m_CNT_SPECIFIC = new List<MO_CONTAINER_SPECIFIC_VALUE_T>();
                    obj.m_CNT_SPECIFIC.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bChildEndTag));
                    if (bChildEndTag)
                    {
                        s.Ensure(15);
                        ScanEndTag(s, "CNT-SPECIFIC");
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                if (obj.m_CNT_SPECIFIC != null) obj.m_CNT_SPECIFIC.TrimExcess();
                // The final pop returns m_nTOS to its value on entry.
                s.m_nTOS--;
            }
            // Also reached when bScanEndTag is false, with only the attributes filled, so the
            // required children are enforced only for elements that have content.
            return obj;
        }
    }
}
