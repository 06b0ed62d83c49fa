/*
 * Converts one XML element and its optional children to and from the fields of a property holder.
 * ToXml writes the children in a fixed order and leaves out null references and value fields whose
 * Specified flag is false. FromXml reads them back through an XmlScanner in exactly that order,
 * matching each child's name by comparing characters directly in the scanner's raw buffer. Each
 * value-typed field has a Specified flag, raised both by its property setter and by the parser, so
 * a child that was absent is still absent after writing and reading back. Reference children of
 * the DDX_REF_T kind can be built as any of several types, picked by the type name the scanner
 * reports. While parsing, the expected child name sits on the scanner's tag stack, and FromXml
 * pushes and pops that stack in matched pairs.
 */
using System.Text;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using XmlHelper;

namespace MELRELOR {
    /// <summary>
    /// Holds seventeen optional child values. Seven are DDX_REF_T references and three are other
    /// references; all ten count as absent when null. The other seven are value fields that count
    /// as absent until their Specified flag is true. The fields are protected, so a subclass can
    /// write them directly and bypass the setters that raise the flags.
    /// </summary>
    public class DATA_DEF_PROPS_T {
        
        // DDX_REF_T BASE_TYPE_REF
        protected DDX_REF_T m_BASE_TYPE_REF;
        /// <summary>
        /// A null value keeps the BASE-TYPE-REF child out of ToXml's output. FromXml may store here
        /// any of the types in its dispatch list.
        /// </summary>
        public DDX_REF_T BASE_TYPE_REF {
            get { return m_BASE_TYPE_REF; }
            set { m_BASE_TYPE_REF = value; }
        }
        
        // DDX_REF_T COMPU_METHOD_REF
        protected DDX_REF_T m_COMPU_METHOD_REF;
        /// <summary>
        /// Null means the COMPU-METHOD-REF element is not written; otherwise the referenced object
        /// writes its own element.
        /// </summary>
        public DDX_REF_T COMPU_METHOD_REF {
            get { return m_COMPU_METHOD_REF; }
            set { m_COMPU_METHOD_REF = value; }
        }
        
        // DDX_REF_T UNIT_REF
        protected DDX_REF_T m_UNIT_REF;
        /// <summary>
        /// Null means the UNIT-REF element is not written.
        /// </summary>
        public DDX_REF_T UNIT_REF {
            get { return m_UNIT_REF; }
            set { m_UNIT_REF = value; }
        }
        
        // double LOWER_LIMIT
        protected double m_LOWER_LIMIT;
        /// <summary>
        /// The setter also raises LOWER_LIMITSpecified. A limit of 0 assigned here is therefore
        /// written, while the default 0 of a new object is not.
        /// </summary>
        public double LOWER_LIMIT {
            get { return m_LOWER_LIMIT; }
            set {
                m_LOWER_LIMIT = value;
                m_LOWER_LIMITSpecified = true;
            }
        }
        
        // bool LOWER_LIMITSpecified
        protected bool m_LOWER_LIMITSpecified;
        /// <summary>
        /// Clearing this flag hides LOWER_LIMIT from ToXml without resetting the stored number, so
        /// the getter still returns the old value.
        /// </summary>
        public bool LOWER_LIMITSpecified {
            get { return m_LOWER_LIMITSpecified; }
            set { m_LOWER_LIMITSpecified = value; }
        }
        
        // double UPPER_LIMIT
        protected double m_UPPER_LIMIT;
        /// <summary>
        /// Pairs with UPPER_LIMITSpecified in the same way as LOWER_LIMIT. For example, assigning
        /// 100 makes ToXml write &lt;UPPER-LIMIT&gt;100&lt;/UPPER-LIMIT&gt;.
        /// </summary>
        public double UPPER_LIMIT {
            get { return m_UPPER_LIMIT; }
            set {
                m_UPPER_LIMIT = value;
                m_UPPER_LIMITSpecified = true;
            }
        }
        
        // bool UPPER_LIMITSpecified
        protected bool m_UPPER_LIMITSpecified;
        /// <summary>
        /// False on a new object. It is set true by the UPPER_LIMIT setter or by FromXml when the
        /// element is read.
        /// </summary>
        public bool UPPER_LIMITSpecified {
            get { return m_UPPER_LIMITSpecified; }
            set { m_UPPER_LIMITSpecified = value; }
        }
        
        // VALUES_CODED_T VALUES_CODED
        protected VALUES_CODED_T m_VALUES_CODED;
        /// <summary>
        /// A null value leaves VALUES-CODED out. When present, the object writes its own element
        /// with the tag name it is given.
        /// </summary>
        public VALUES_CODED_T VALUES_CODED {
            get { return m_VALUES_CODED; }
            set { m_VALUES_CODED = value; }
        }
        
        // VALUES_PHYS_T VALUES_PHYS
        protected VALUES_PHYS_T m_VALUES_PHYS;
        /// <summary>
        /// A null value leaves VALUES-PHYS out, in the same way as VALUES_CODED.
        /// </summary>
        public VALUES_PHYS_T VALUES_PHYS {
            get { return m_VALUES_PHYS; }
            set { m_VALUES_PHYS = value; }
        }
        
        // string DISPLAY_FORMAT
        protected string m_DISPLAY_FORMAT;
        /// <summary>
        /// Only null suppresses the element. An empty string still produces an empty DISPLAY-FORMAT
        /// element.
        /// </summary>
        public string DISPLAY_FORMAT {
            get { return m_DISPLAY_FORMAT; }
            set { m_DISPLAY_FORMAT = value; }
        }
        
        // ulong BITMASK
        protected ulong m_BITMASK;
        /// <summary>
        /// The setter raises BITMASKSpecified, so a mask of 0 assigned here is written, unlike the
        /// unset default.
        /// </summary>
        public ulong BITMASK {
            get { return m_BITMASK; }
            set {
                m_BITMASK = value;
                m_BITMASKSpecified = true;
            }
        }
        
        // bool BITMASKSpecified
        protected bool m_BITMASKSpecified;
        /// <summary>
        /// Lets a caller drop BITMASK from the output while keeping the stored mask.
        /// </summary>
        public bool BITMASKSpecified {
            get { return m_BITMASKSpecified; }
            set { m_BITMASKSpecified = value; }
        }
        
        // DDX_REF_T MAX_REFRESH
        protected DDX_REF_T m_MAX_REFRESH;
        /// <summary>
        /// Null means MAX-REFRESH is not written; FromXml may store any of its listed DDX_REF_T
        /// types here.
        /// </summary>
        public DDX_REF_T MAX_REFRESH {
            get { return m_MAX_REFRESH; }
            set { m_MAX_REFRESH = value; }
        }
        
        // DDX_REF_T ACCESS_FREQ
        protected DDX_REF_T m_ACCESS_FREQ;
        /// <summary>
        /// Null means ACCESS-FREQ is not written.
        /// </summary>
        public DDX_REF_T ACCESS_FREQ {
            get { return m_ACCESS_FREQ; }
            set { m_ACCESS_FREQ = value; }
        }
        
        // CALIB_ACCESS_T CALIB_ACCESS
        protected CALIB_ACCESS_T m_CALIB_ACCESS;
        /// <summary>
        /// The setter raises CALIB_ACCESSSpecified but does not check the value. ToXml writes a
        /// label only when the value cast to int is below 3.
        /// </summary>
        public CALIB_ACCESS_T CALIB_ACCESS {
            get { return m_CALIB_ACCESS; }
            set {
                m_CALIB_ACCESS = value;
                m_CALIB_ACCESSSpecified = true;
            }
        }
        
        // bool CALIB_ACCESSSpecified
        protected bool m_CALIB_ACCESSSpecified;
        /// <summary>
        /// While false, CALIB-ACCESS is left out even if CALIB_ACCESS holds a value.
        /// </summary>
        public bool CALIB_ACCESSSpecified {
            get { return m_CALIB_ACCESSSpecified; }
            set { m_CALIB_ACCESSSpecified = value; }
        }
        
        // DDX_REF_T CODE_SYNTAX_REF
        protected DDX_REF_T m_CODE_SYNTAX_REF;
        /// <summary>
        /// Null means CODE-SYNTAX-REF is not written.
        /// </summary>
        public DDX_REF_T CODE_SYNTAX_REF {
            get { return m_CODE_SYNTAX_REF; }
            set { m_CODE_SYNTAX_REF = value; }
        }
        
        // DDX_REF_T RECORD_LAYOUT_REF
        protected DDX_REF_T m_RECORD_LAYOUT_REF;
        /// <summary>
        /// Null means RECORD-LAYOUT-REF is not written.
        /// </summary>
        public DDX_REF_T RECORD_LAYOUT_REF {
            get { return m_RECORD_LAYOUT_REF; }
            set { m_RECORD_LAYOUT_REF = value; }
        }
        
        // bool VOLATILE
        protected bool m_VOLATILE;
        /// <summary>
        /// The setter raises VOLATILESpecified, so assigning false writes
        /// &lt;VOLATILE&gt;false&lt;/VOLATILE&gt;, which is different from leaving the element out.
        /// </summary>
        public bool VOLATILE {
            get { return m_VOLATILE; }
            set {
                m_VOLATILE = value;
                m_VOLATILESpecified = true;
            }
        }
        
        // bool VOLATILESpecified
        protected bool m_VOLATILESpecified;
        /// <summary>
        /// False on a new object, so VOLATILE is left out until it is set or parsed.
        /// </summary>
        public bool VOLATILESpecified {
            get { return m_VOLATILESpecified; }
            set { m_VOLATILESpecified = value; }
        }
        
        // bool CONST
        protected bool m_CONST;
        /// <summary>
        /// The setter raises CONSTSpecified, so an explicit false is still written.
        /// </summary>
        public bool CONST {
            get { return m_CONST; }
            set {
                m_CONST = value;
                m_CONSTSpecified = true;
            }
        }
        
        // bool CONSTSpecified
        protected bool m_CONSTSpecified;
        /// <summary>
        /// Controls whether CONST is written at all, independently of its value.
        /// </summary>
        public bool CONSTSpecified {
            get { return m_CONSTSpecified; }
            set { m_CONSTSpecified = value; }
        }
        
        // bool STATIC
        protected bool m_STATIC;
        /// <summary>
        /// The setter raises STATICSpecified, so an explicit false is still written.
        /// </summary>
        public bool STATIC {
            get { return m_STATIC; }
            set {
                m_STATIC = value;
                m_STATICSpecified = true;
            }
        }
        
        // bool STATICSpecified
        protected bool m_STATICSpecified;
        /// <summary>
        /// Controls whether STATIC is written at all.
        /// </summary>
        public bool STATICSpecified {
            get { return m_STATICSpecified; }
            set { m_STATICSpecified = value; }
        }
        
        /// <summary>
        /// Writes the start tag, then each present child in the one order FromXml accepts, then the
        /// end tag, ending every line with CRLF. The same writer is passed to the child ToXml
        /// calls, which append their elements in place. Reordering the blocks below would produce
        /// output that FromXml no longer reads completely.
        /// </summary>
        internal void ToXml(XmlStreamWriter sbXml, string sTag) {
            // For a 10-character sTag this reserves 15 characters before the InternalAppend calls
            // below. Those calls write '<', the tag, '>' and CRLF, which is 14 characters.
            int required_capacity = 4 + 1 + sTag.Length;
            sbXml.Ensure((uint) required_capacity);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
            // Reference children are skipped when null. Each child's ToXml gets both the element
            // name and the declared type name DDX_REF_T.
            if ((this.m_BASE_TYPE_REF != null)) {
                this.m_BASE_TYPE_REF.ToXml(sbXml, "BASE-TYPE-REF", "DDX_REF_T");
            }
            if ((this.m_COMPU_METHOD_REF != null)) {
                this.m_COMPU_METHOD_REF.ToXml(sbXml, "COMPU-METHOD-REF", "DDX_REF_T");
            }
            if ((this.m_UNIT_REF != null)) {
                this.m_UNIT_REF.ToXml(sbXml, "UNIT-REF", "DDX_REF_T");
            }
            // Value children depend on their Specified flag, not on the value. XmlConvert.ToString
            // formats the double in invariant culture, so -40 is written as -40 whatever the
            // thread's culture.
            if ((this.m_LOWER_LIMITSpecified == true)) {
                sbXml.Append("<LOWER-LIMIT>");
                sbXml.Append(System.Xml.XmlConvert.ToString(m_LOWER_LIMIT));
                sbXml.Append("</LOWER-LIMIT>\r\n");
            }
            if ((this.m_UPPER_LIMITSpecified == true)) {
                sbXml.Append("<UPPER-LIMIT>");
                sbXml.Append(System.Xml.XmlConvert.ToString(m_UPPER_LIMIT));
                sbXml.Append("</UPPER-LIMIT>\r\n");
            }
            // VALUES-CODED and VALUES-PHYS get only the tag name, without the type name that the
            // DDX_REF_T children receive.
            if ((this.m_VALUES_CODED != null)) {
                this.m_VALUES_CODED.ToXml(sbXml, "VALUES-CODED");
            }
            if ((this.m_VALUES_PHYS != null)) {
                this.m_VALUES_PHYS.ToXml(sbXml, "VALUES-PHYS");
            }
            // The free-text string goes through EncodeAppend, while the numbers and booleans in
            // the other blocks, which contain no markup characters, use plain Append.
            if ((this.m_DISPLAY_FORMAT != null)) {
                sbXml.Append("<DISPLAY-FORMAT>");
                sbXml.EncodeAppend(m_DISPLAY_FORMAT);
                sbXml.Append("</DISPLAY-FORMAT>\r\n");
            }
            // Written only when the flag is set, so an explicitly assigned mask of 0 still
            // appears.
            if ((this.m_BITMASKSpecified == true)) {
                sbXml.Append("<BITMASK>");
                sbXml.Append(m_BITMASK);
                sbXml.Append("</BITMASK>\r\n");
            }
            // MAX-REFRESH and ACCESS-FREQ follow the same null test and type-name argument as the
            // other DDX_REF_T children.
            if ((this.m_MAX_REFRESH != null)) {
                this.m_MAX_REFRESH.ToXml(sbXml, "MAX-REFRESH", "DDX_REF_T");
            }
            if ((this.m_ACCESS_FREQ != null)) {
                this.m_ACCESS_FREQ.ToXml(sbXml, "ACCESS-FREQ", "DDX_REF_T");
            }
            // With the flag set, the element is always written, even when no label can be found
            // for the value.
            if ((this.m_CALIB_ACCESSSpecified == true)) {
                sbXml.Append("<CALIB-ACCESS>");
                // The value is cast to int and used as an index into the label table that FromXml
                // also parses with. A value of 2 writes aCALIB_ACCESS_T[2]; a value of 3 or more
                // writes an empty CALIB-ACCESS element.
                if ((((int) (this.m_CALIB_ACCESS)) < 3)) {
                    sbXml.Append(EnumLabels.aCALIB_ACCESS_T[ ((int) (this.m_CALIB_ACCESS))]);
                }
                sbXml.Append("</CALIB-ACCESS>\r\n");
            }
            // CODE-SYNTAX-REF and RECORD-LAYOUT-REF come after CALIB-ACCESS here because FromXml
            // looks for them in that position.
            if ((this.m_CODE_SYNTAX_REF != null)) {
                this.m_CODE_SYNTAX_REF.ToXml(sbXml, "CODE-SYNTAX-REF", "DDX_REF_T");
            }
            if ((this.m_RECORD_LAYOUT_REF != null)) {
                this.m_RECORD_LAYOUT_REF.ToXml(sbXml, "RECORD-LAYOUT-REF", "DDX_REF_T");
            }
            // Booleans are written as the literals true and false, and only when their flag is
            // set.
            if ((this.m_VOLATILESpecified == true)) {
                sbXml.Append("<VOLATILE>");
                if ((this.m_VOLATILE == true)) {
                    sbXml.Append("true");
                }
                else {
                    sbXml.Append("false");
                }
                sbXml.Append("</VOLATILE>\r\n");
            }
            // Same pattern as VOLATILE: an explicit false still produces an element.
            if ((this.m_CONSTSpecified == true)) {
                sbXml.Append("<CONST>");
                if ((this.m_CONST == true)) {
                    sbXml.Append("true");
                }
                else {
                    sbXml.Append("false");
                }
                sbXml.Append("</CONST>\r\n");
            }
            // STATIC is the last child written, matching the last name FromXml tests.
            if ((this.m_STATICSpecified == true)) {
                sbXml.Append("<STATIC>");
                if ((this.m_STATIC == true)) {
                    sbXml.Append("true");
                }
                else {
                    sbXml.Append("false");
                }
                sbXml.Append("</STATIC>\r\n");
            }
            // Reserves room for the '</', the tag, '>' and CRLF written next. For a 10-character
            // tag this is Ensure(15).
            sbXml.Ensure((uint) (5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        /// <summary>
        /// Builds an object from a scanner positioned just after the element's start-tag name and
        /// leaves the scanner past the whitespace after the last recognised child. Children are
        /// looked for only in ToXml's order. At each step the method checks whether the next
        /// element is the expected one, parses it if so, and otherwise moves on to the next
        /// expected name without consuming anything. An out-of-order child is therefore left unread
        /// at the position where the method returns. The method reads the scanner's raw char buffer
        /// through pointers, which needs the unsafe context.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        internal static unsafe DATA_DEF_PROPS_T FromXml(XmlScanner s, out bool bScanEndTag) {
            // A new object has null references and every Specified flag false, so any child not
            // found stays absent.
            DATA_DEF_PROPS_T _o = new DATA_DEF_PROPS_T();
            // True tells the caller to expect and match an end tag; it is replaced below when the
            // start tag carries attributes.
            bScanEndTag = true;
            // Local copies of the buffer pointer and index are used only for this first character
            // test.
            char* _a = s.m_aw;
            uint _dwIdx = s.m_dwIdx;
            // A '>' right after the name means the start tag has no attributes; it is consumed and
            // children follow.
            if ((_a[_dwIdx] == '>')) {
                s.m_dwIdx++;
            }
            else {
                // Otherwise bSkipAttributesAndCloseTag passes over the rest of the start tag. If
                // it returns false, the child block below is skipped and an object with every
                // field unset is returned.
                bScanEndTag = s.bSkipAttributesAndCloseTag();
            }
            // Whitespace is skipped so the first child test can require '<' at the current index.
            s.SkipWhitespace();
            // Every child test below works the same way: push the expected name, Ensure a window,
            // test the name in place, parse on a match, then pop.
            if ((bScanEndTag == true)) {
                // Pushes the first expected child name. Every child below reuses this stack slot,
                // and the decrement at the end of the block releases it, so this increment and
                // that final decrement must stay paired.
                s.m_nTOS++;
                s.m_asTagStack[ s.m_nTOS] = "BASE-TYPE-REF";
                // Ensure(15) covers offsets 0 to 14 from the current index. The last pair read
                // ends at offset 12, the ushort reads offset 13, and bIsEndOfName looks at offset
                // 14.
                s.Ensure(15);
                // The pointer and index are taken fresh from the scanner after Ensure instead of
                // reusing the earlier copies, so all reads below use the scanner's current buffer
                // and position.
                char* pCh = s.m_aw;
                _dwIdx = s.m_dwIdx;
                // The '<' test and the single-character test at offset 3 reject most other
                // siblings cheaply. Only then are the characters compared two at a time through
                // uint reads (a char is two bytes), with a final ushort for the odd one. Each read
                // minus its constant is zero only on a match, so the OR of all differences is zero
                // exactly when every word matches. bIsEndOfName(14) then checks the character
                // after the span, so a longer name that only starts the same way does not match.
                if (((pCh[_dwIdx] == '<') 
                    && (pCh[(_dwIdx + 3)] == 'S') 
                    && (0 
                    == ((*(((uint*) (&(pCh[(_dwIdx + 1)])))) - 4259906) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 3)])))) - 4522067) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 5)])))) - 5505069) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 7)])))) - 5242969) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 9)])))) - 2949189) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 11)])))) - 4522066) 
                    | (*(((ushort*) (&(pCh[(_dwIdx + 13)])))) - 70))) 
                    && s.bIsEndOfName(14))) {
                    // Moves past '<' and the 13 characters of BASE-TYPE-REF (1 + 13 = 14). The
                    // child's FromXml starts here, at its attributes or its '>'.
                    s.m_dwIdx = (_dwIdx + 14);
                    // Starts true so that if the reported type matches none of the branches below,
                    // the field stays null but the end tag is still looked for.
                    bool bChildEndTag = true;
                    // GetXmlType is given the declared type name and the table of allowed types.
                    // The string it returns picks exactly one of the FromXml calls below, or none.
                    string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    // Every branch stores into the same DDX_REF_T field, so each listed type must
                    // be assignable to DDX_REF_T. The compared strings are XML type names, which
                    // use hyphens where the class names use underscores.
                    if ((sXmlType == "DDX_REF_T")) {
                        _o.m_BASE_TYPE_REF = DDX_REF_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CT_T")) {
                        _o.m_BASE_TYPE_REF = MO_CT_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")) {
                        _o.m_BASE_TYPE_REF = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_ACTION-MEMBER-T")) {
                        _o.m_BASE_TYPE_REF = MO_ACTION_MEMBER_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CNT-ELEM-REF_T")) {
                        _o.m_BASE_TYPE_REF = MO_CNT_ELEM_REF_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CIP-CONFIGURATION_T")) {
                        _o.m_BASE_TYPE_REF = MO_CIP_CONFIGURATION_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")) {
                        _o.m_BASE_TYPE_REF = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_DATA-VARIANT-CONFIG_T")) {
                        _o.m_BASE_TYPE_REF = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_DATA-VARIANT_T")) {
                        _o.m_BASE_TYPE_REF = MO_DATA_VARIANT_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CRITERION-VALUE_T")) {
                        _o.m_BASE_TYPE_REF = MO_CRITERION_VALUE_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_ENUM-TYPE-REF_T")) {
                        _o.m_BASE_TYPE_REF = MO_ENUM_TYPE_REF_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "CONNECTION-POINT-REF_T")) {
                        _o.m_BASE_TYPE_REF = CONNECTION_POINT_REF_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "RASTER-SETUP_T")) {
                        _o.m_BASE_TYPE_REF = RASTER_SETUP_T.FromXml(s, out bChildEndTag);
                    }
                    // A false value from the child means no end tag is matched here and only
                    // whitespace is skipped. A true value means this method matches the end tag
                    // itself.
                    if ((bChildEndTag == true)) {
                        // Ensure(16) covers offsets 0 to 15. The compared span runs to offset 14,
                        // and the '>' test reads offset 15.
                        s.Ensure(16);
                        pCh = s.m_aw;
                        _dwIdx = s.m_dwIdx;
                        // The same OR-of-differences test, now for the end tag. It starts with a
                        // uint read at offset 0, and every later read sits one offset further than
                        // in the start-tag test.
                        if ((((*(((uint*) (&(pCh[_dwIdx])))) - 3080252) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 2)])))) - 4259906) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 4)])))) - 4522067) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 6)])))) - 5505069) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 8)])))) - 5242969) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 10)])))) - 2949189) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 12)])))) - 4522066) 
                            | (*(((ushort*) (&(pCh[(_dwIdx + 14)])))) - 70)) 
                            != 0)) {
                            // On a mismatch, control goes to SkipUnknownElements with the name
                            // expected at this level.
                            s.SkipUnknownElements("BASE-TYPE-REF");
                        }
                        // Moves to offset 15, the character right after the compared span.
                        s.m_dwIdx = (_dwIdx + 15);
                        // A '>' at that position is consumed directly; anything else there is left
                        // to CloseTag.
                        if ((pCh[s.m_dwIdx] == '>')) {
                            s.m_dwIdx++;
                        }
                        else {
                            s.CloseTag();
                        }
                        // Skips whitespace so the next sibling test can again require '<' at the
                        // current index.
                        s.SkipWhitespace();
                    }
                    else {
                        // The child already ended its own element, so only whitespace before the
                        // next sibling is skipped.
                        s.SkipWhitespace();
                    }
                }
                // Pops BASE-TYPE-REF and pushes the next name into the same slot. The stack depth
                // stays the same whether or not the previous child was present.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "COMPU-METHOD-REF";
                // Ensure(18) covers offsets 0 to 17. The last uint pair reads offsets 15 and 16,
                // and bIsEndOfName looks at offset 17.
                s.Ensure(18);
                pCh = s.m_aw;
                _dwIdx = s.m_dwIdx;
                // The span after '<' has an even number of characters, so this test uses uint
                // reads only, with no ushort at the end.
                if (((pCh[_dwIdx] == '<') 
                    && (pCh[(_dwIdx + 3)] == 'M') 
                    && (0 
                    == ((*(((uint*) (&(pCh[(_dwIdx + 1)])))) - 5177411) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 3)])))) - 5242957) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 5)])))) - 2949205) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 7)])))) - 4522061) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 9)])))) - 4718676) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 11)])))) - 4456527) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 13)])))) - 5373997) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 15)])))) - 4587589))) 
                    && s.bIsEndOfName(17))) {
                    // 17 is '<' plus the 16 characters of COMPU-METHOD-REF; the child's FromXml
                    // continues from there.
                    s.m_dwIdx = (_dwIdx + 17);
                    // Kept true for a type name that matches no branch, so the end tag is still
                    // matched while the field stays null.
                    bool bChildEndTag = true;
                    // Uses the same type table as every other DDX_REF_T child, so COMPU-METHOD-REF
                    // accepts the same thirteen types.
                    string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if ((sXmlType == "DDX_REF_T")) {
                        _o.m_COMPU_METHOD_REF = DDX_REF_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CT_T")) {
                        _o.m_COMPU_METHOD_REF = MO_CT_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")) {
                        _o.m_COMPU_METHOD_REF = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_ACTION-MEMBER-T")) {
                        _o.m_COMPU_METHOD_REF = MO_ACTION_MEMBER_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CNT-ELEM-REF_T")) {
                        _o.m_COMPU_METHOD_REF = MO_CNT_ELEM_REF_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CIP-CONFIGURATION_T")) {
                        _o.m_COMPU_METHOD_REF = MO_CIP_CONFIGURATION_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")) {
                        _o.m_COMPU_METHOD_REF = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_DATA-VARIANT-CONFIG_T")) {
                        _o.m_COMPU_METHOD_REF = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_DATA-VARIANT_T")) {
                        _o.m_COMPU_METHOD_REF = MO_DATA_VARIANT_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CRITERION-VALUE_T")) {
                        _o.m_COMPU_METHOD_REF = MO_CRITERION_VALUE_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_ENUM-TYPE-REF_T")) {
                        _o.m_COMPU_METHOD_REF = MO_ENUM_TYPE_REF_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "CONNECTION-POINT-REF_T")) {
                        _o.m_COMPU_METHOD_REF = CONNECTION_POINT_REF_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "RASTER-SETUP_T")) {
                        _o.m_COMPU_METHOD_REF = RASTER_SETUP_T.FromXml(s, out bChildEndTag);
                    }
                    // The end tag is matched here only if the child reports that one is still
                    // expected.
                    if ((bChildEndTag == true)) {
                        // Ensure(19) covers offsets 0 to 18: the pairs end at offset 17 and '>' is
                        // tested at 18.
                        s.Ensure(19);
                        pCh = s.m_aw;
                        _dwIdx = s.m_dwIdx;
                        // Checks the end tag in the current buffer with nine uint reads; any
                        // nonzero difference sends control to SkipUnknownElements.
                        if ((((*(((uint*) (&(pCh[_dwIdx])))) - 3080252) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 2)])))) - 5177411) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 4)])))) - 5242957) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 6)])))) - 2949205) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 8)])))) - 4522061) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 10)])))) - 4718676) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 12)])))) - 4456527) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 14)])))) - 5373997) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 16)])))) - 4587589)) 
                            != 0)) {
                            s.SkipUnknownElements("COMPU-METHOD-REF");
                        }
                        // Offset 18 is the character after the end-tag name, checked next for '>'.
                        s.m_dwIdx = (_dwIdx + 18);
                        if ((pCh[s.m_dwIdx] == '>')) {
                            s.m_dwIdx++;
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
                // Swaps COMPU-METHOD-REF for UNIT-REF in the same stack slot.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "UNIT-REF";
                // Ensure(10) covers offsets 0 to 9. The last pair reads offsets 7 and 8, and
                // bIsEndOfName looks at 9.
                s.Ensure(10);
                pCh = s.m_aw;
                _dwIdx = s.m_dwIdx;
                // A shorter name needs only four uint reads. The test at offset 3 still comes
                // first, so a mismatch is found before any wide read.
                if (((pCh[_dwIdx] == '<') 
                    && (pCh[(_dwIdx + 3)] == 'I') 
                    && (0 
                    == ((*(((uint*) (&(pCh[(_dwIdx + 1)])))) - 5111893) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 3)])))) - 5505097) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 5)])))) - 5373997) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 7)])))) - 4587589))) 
                    && s.bIsEndOfName(9))) {
                    // Moves past '<' and the 8 characters of UNIT-REF (1 + 8 = 9).
                    s.m_dwIdx = (_dwIdx + 9);
                    // Starts true so that an unmatched type name still leads to end-tag matching.
                    bool bChildEndTag = true;
                    // The chosen type depends only on GetXmlType's result; an element with no type
                    // information still resolves through this call.
                    string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if ((sXmlType == "DDX_REF_T")) {
                        _o.m_UNIT_REF = DDX_REF_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CT_T")) {
                        _o.m_UNIT_REF = MO_CT_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")) {
                        _o.m_UNIT_REF = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_ACTION-MEMBER-T")) {
                        _o.m_UNIT_REF = MO_ACTION_MEMBER_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CNT-ELEM-REF_T")) {
                        _o.m_UNIT_REF = MO_CNT_ELEM_REF_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CIP-CONFIGURATION_T")) {
                        _o.m_UNIT_REF = MO_CIP_CONFIGURATION_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")) {
                        _o.m_UNIT_REF = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_DATA-VARIANT-CONFIG_T")) {
                        _o.m_UNIT_REF = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_DATA-VARIANT_T")) {
                        _o.m_UNIT_REF = MO_DATA_VARIANT_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CRITERION-VALUE_T")) {
                        _o.m_UNIT_REF = MO_CRITERION_VALUE_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_ENUM-TYPE-REF_T")) {
                        _o.m_UNIT_REF = MO_ENUM_TYPE_REF_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "CONNECTION-POINT-REF_T")) {
                        _o.m_UNIT_REF = CONNECTION_POINT_REF_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "RASTER-SETUP_T")) {
                        _o.m_UNIT_REF = RASTER_SETUP_T.FromXml(s, out bChildEndTag);
                    }
                    // The end-tag step runs only when the child has left its end tag for this
                    // method.
                    if ((bChildEndTag == true)) {
                        // Ensure(11) covers offsets 0 to 10: pairs up to offset 9 and the '>' test
                        // at 10.
                        s.Ensure(11);
                        pCh = s.m_aw;
                        _dwIdx = s.m_dwIdx;
                        // Five uint reads cover the end tag; the OR is nonzero if any pair
                        // differs.
                        if ((((*(((uint*) (&(pCh[_dwIdx])))) - 3080252) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 2)])))) - 5111893) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 4)])))) - 5505097) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 6)])))) - 5373997) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 8)])))) - 4587589)) 
                            != 0)) {
                            s.SkipUnknownElements("UNIT-REF");
                        }
                        // Offset 10 follows the compared span; '>' there is consumed directly,
                        // otherwise CloseTag runs.
                        s.m_dwIdx = (_dwIdx + 10);
                        if ((pCh[s.m_dwIdx] == '>')) {
                            s.m_dwIdx++;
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
                // Moves on to LOWER-LIMIT in the same slot, whether or not UNIT-REF was present.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "LOWER-LIMIT";
                // Ensure(13) covers offsets 0 to 12. The ushort reads offset 11, and bIsEndOfName
                // looks at 12.
                s.Ensure(13);
                pCh = s.m_aw;
                _dwIdx = s.m_dwIdx;
                // The single-character test at offset 3 is checked before the wide reads, so a
                // sibling whose character at offset 3 differs is rejected at once.
                if (((pCh[_dwIdx] == '<') 
                    && (pCh[(_dwIdx + 3)] == 'W') 
                    && (0 
                    == ((*(((uint*) (&(pCh[(_dwIdx + 1)])))) - 5177420) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 3)])))) - 4522071) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 5)])))) - 2949202) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 7)])))) - 4784204) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 9)])))) - 4784205) 
                    | (*(((ushort*) (&(pCh[(_dwIdx + 11)])))) - 84))) 
                    && s.bIsEndOfName(12))) {
                    // Moves past '<' and the 11 characters of LOWER-LIMIT (1 + 11 = 12).
                    s.m_dwIdx = (_dwIdx + 12);
                    // Value children have no child FromXml, so attributes on the start tag are
                    // skipped here before the text is read.
                    s.SkipAttributes();
                    // Assigning the field directly bypasses the property setter, so the flag on
                    // the next line has to be set by hand.
                    _o.m_LOWER_LIMIT = s.GetDouble();
                    // Without this flag, ToXml would leave out the limit that was just read.
                    _o.m_LOWER_LIMITSpecified = true;
                    // Ensure(14) covers offsets 0 to 13: the ushort at offset 12 and the '>' test
                    // at 13.
                    s.Ensure(14);
                    pCh = s.m_aw;
                    _dwIdx = s.m_dwIdx;
                    // Value children always go through the end-tag test, because no child method
                    // reports whether one is expected.
                    if ((((*(((uint*) (&(pCh[_dwIdx])))) - 3080252) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 2)])))) - 5177420) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 4)])))) - 4522071) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 6)])))) - 2949202) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 8)])))) - 4784204) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 10)])))) - 4784205) 
                        | (*(((ushort*) (&(pCh[(_dwIdx + 12)])))) - 84)) 
                        != 0)) {
                        // A mismatch after the number hands over to SkipUnknownElements with this
                        // child's name.
                        s.SkipUnknownElements("LOWER-LIMIT");
                    }
                    // Offset 13 is the character after the end-tag name.
                    s.m_dwIdx = (_dwIdx + 13);
                    if ((pCh[s.m_dwIdx] == '>')) {
                        s.m_dwIdx++;
                    }
                    else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                // Swaps in UPPER-LIMIT; the order LOWER then UPPER matches ToXml.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "UPPER-LIMIT";
                // Ensure(13): the same window as LOWER-LIMIT, since both tests read up to offset
                // 11 and check offset 12.
                s.Ensure(13);
                pCh = s.m_aw;
                _dwIdx = s.m_dwIdx;
                // Tests a different character at offset 3 than LOWER-LIMIT, which separates the
                // two limit elements with a single comparison.
                if (((pCh[_dwIdx] == '<') 
                    && (pCh[(_dwIdx + 3)] == 'P') 
                    && (0 
                    == ((*(((uint*) (&(pCh[(_dwIdx + 1)])))) - 5242965) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 3)])))) - 4522064) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 5)])))) - 2949202) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 7)])))) - 4784204) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 9)])))) - 4784205) 
                    | (*(((ushort*) (&(pCh[(_dwIdx + 11)])))) - 84))) 
                    && s.bIsEndOfName(12))) {
                    // Moves past '<' and the 11 characters of UPPER-LIMIT.
                    s.m_dwIdx = (_dwIdx + 12);
                    // Skips start-tag attributes so that GetDouble begins at the text content.
                    s.SkipAttributes();
                    // The parsed value is stored directly; the property setter is not involved.
                    _o.m_UPPER_LIMIT = s.GetDouble();
                    // Set by hand for the same reason as LOWER_LIMITSpecified.
                    _o.m_UPPER_LIMITSpecified = true;
                    // Ensure(14) covers the end-tag test up to its '>' at offset 13.
                    s.Ensure(14);
                    pCh = s.m_aw;
                    _dwIdx = s.m_dwIdx;
                    if ((((*(((uint*) (&(pCh[_dwIdx])))) - 3080252) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 2)])))) - 5242965) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 4)])))) - 4522064) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 6)])))) - 2949202) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 8)])))) - 4784204) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 10)])))) - 4784205) 
                        | (*(((ushort*) (&(pCh[(_dwIdx + 12)])))) - 84)) 
                        != 0)) {
                        s.SkipUnknownElements("UPPER-LIMIT");
                    }
                    // Steps to offset 13; '>' there is consumed, otherwise CloseTag handles what
                    // follows.
                    s.m_dwIdx = (_dwIdx + 13);
                    if ((pCh[s.m_dwIdx] == '>')) {
                        s.m_dwIdx++;
                    }
                    else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                // Swaps in VALUES-CODED.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "VALUES-CODED";
                // Ensure(14) covers offsets 0 to 13. The last pair reads 11 and 12, and
                // bIsEndOfName checks 13.
                s.Ensure(14);
                pCh = s.m_aw;
                _dwIdx = s.m_dwIdx;
                // VALUES-CODED and VALUES-PHYS share the character at offset 3 and the first three
                // pair constants. They differ only from the fourth uint read onward, so both
                // complete tests are needed to tell them apart.
                if (((pCh[_dwIdx] == '<') 
                    && (pCh[(_dwIdx + 3)] == 'L') 
                    && (0 
                    == ((*(((uint*) (&(pCh[(_dwIdx + 1)])))) - 4259926) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 3)])))) - 5570636) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 5)])))) - 5439557) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 7)])))) - 4390957) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 9)])))) - 4456527) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 11)])))) - 4456517))) 
                    && s.bIsEndOfName(13))) {
                    // Moves past '<' and the 12 characters of VALUES-CODED (1 + 12 = 13).
                    s.m_dwIdx = (_dwIdx + 13);
                    // Not initialised, because the single FromXml call below always assigns it
                    // through its out parameter.
                    bool bChildEndTag;
                    // This child has one fixed type, so there is no GetXmlType dispatch.
                    _o.m_VALUES_CODED = VALUES_CODED_T.FromXml(s, out bChildEndTag);
                    // As with the reference children, the end tag is matched here only when the
                    // child reports one.
                    if ((bChildEndTag == true)) {
                        // Ensure(15) covers offsets 0 to 14: pairs to offset 13 and '>' at 14.
                        s.Ensure(15);
                        pCh = s.m_aw;
                        _dwIdx = s.m_dwIdx;
                        if ((((*(((uint*) (&(pCh[_dwIdx])))) - 3080252) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 2)])))) - 4259926) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 4)])))) - 5570636) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 6)])))) - 5439557) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 8)])))) - 4390957) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 10)])))) - 4456527) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 12)])))) - 4456517)) 
                            != 0)) {
                            s.SkipUnknownElements("VALUES-CODED");
                        }
                        // Offset 14 is the character after the end-tag name.
                        s.m_dwIdx = (_dwIdx + 14);
                        if ((pCh[s.m_dwIdx] == '>')) {
                            s.m_dwIdx++;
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
                // Swaps in VALUES-PHYS.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "VALUES-PHYS";
                // Ensure(13): the pairs end at offset 10, the ushort reads 11, and bIsEndOfName
                // checks 12.
                s.Ensure(13);
                pCh = s.m_aw;
                _dwIdx = s.m_dwIdx;
                // If VALUES-CODED was absent, a VALUES-PHYS element may be next, and this test can
                // still match it.
                if (((pCh[_dwIdx] == '<') 
                    && (pCh[(_dwIdx + 3)] == 'L') 
                    && (0 
                    == ((*(((uint*) (&(pCh[(_dwIdx + 1)])))) - 4259926) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 3)])))) - 5570636) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 5)])))) - 5439557) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 7)])))) - 5242925) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 9)])))) - 5832776) 
                    | (*(((ushort*) (&(pCh[(_dwIdx + 11)])))) - 83))) 
                    && s.bIsEndOfName(12))) {
                    // Moves past '<' and the 11 characters of VALUES-PHYS (1 + 11 = 12).
                    s.m_dwIdx = (_dwIdx + 12);
                    bool bChildEndTag;
                    // Built as VALUES_PHYS_T with no type dispatch; its out flag decides the
                    // end-tag step.
                    _o.m_VALUES_PHYS = VALUES_PHYS_T.FromXml(s, out bChildEndTag);
                    if ((bChildEndTag == true)) {
                        // Ensure(14) covers offsets 0 to 13 for the end-tag comparison and its '>'
                        // test.
                        s.Ensure(14);
                        pCh = s.m_aw;
                        _dwIdx = s.m_dwIdx;
                        if ((((*(((uint*) (&(pCh[_dwIdx])))) - 3080252) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 2)])))) - 4259926) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 4)])))) - 5570636) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 6)])))) - 5439557) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 8)])))) - 5242925) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 10)])))) - 5832776) 
                            | (*(((ushort*) (&(pCh[(_dwIdx + 12)])))) - 83)) 
                            != 0)) {
                            s.SkipUnknownElements("VALUES-PHYS");
                        }
                        // Offset 13 follows the end-tag name.
                        s.m_dwIdx = (_dwIdx + 13);
                        if ((pCh[s.m_dwIdx] == '>')) {
                            s.m_dwIdx++;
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
                // Swaps in DISPLAY-FORMAT.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "DISPLAY-FORMAT";
                // Ensure(16) covers offsets 0 to 15. The last pair reads 13 and 14, and
                // bIsEndOfName checks 15.
                s.Ensure(16);
                pCh = s.m_aw;
                _dwIdx = s.m_dwIdx;
                if (((pCh[_dwIdx] == '<') 
                    && (pCh[(_dwIdx + 3)] == 'S') 
                    && (0 
                    == ((*(((uint*) (&(pCh[(_dwIdx + 1)])))) - 4784196) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 3)])))) - 5242963) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 5)])))) - 4259916) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 7)])))) - 2949209) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 9)])))) - 5177414) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 11)])))) - 5046354) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 13)])))) - 5505089))) 
                    && s.bIsEndOfName(15))) {
                    // Moves past '<' and the 14 characters of DISPLAY-FORMAT (1 + 14 = 15).
                    s.m_dwIdx = (_dwIdx + 15);
                    // Skips start-tag attributes so that GetString reads the text content.
                    s.SkipAttributes();
                    // A string field needs no Specified flag; a non-null result makes ToXml write
                    // it again.
                    _o.m_DISPLAY_FORMAT = s.GetString();
                    // Ensure(17) covers offsets 0 to 16: pairs to 15 and '>' at 16.
                    s.Ensure(17);
                    pCh = s.m_aw;
                    _dwIdx = s.m_dwIdx;
                    if ((((*(((uint*) (&(pCh[_dwIdx])))) - 3080252) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 2)])))) - 4784196) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 4)])))) - 5242963) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 6)])))) - 4259916) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 8)])))) - 2949209) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 10)])))) - 5177414) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 12)])))) - 5046354) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 14)])))) - 5505089)) 
                        != 0)) {
                        s.SkipUnknownElements("DISPLAY-FORMAT");
                    }
                    // Offset 16 is the character after the end-tag name.
                    s.m_dwIdx = (_dwIdx + 16);
                    if ((pCh[s.m_dwIdx] == '>')) {
                        s.m_dwIdx++;
                    }
                    else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                // Swaps in BITMASK.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "BITMASK";
                // Ensure(9) covers offsets 0 to 8. The ushort reads offset 7, and bIsEndOfName
                // checks 8.
                s.Ensure(9);
                pCh = s.m_aw;
                _dwIdx = s.m_dwIdx;
                if (((pCh[_dwIdx] == '<') 
                    && (pCh[(_dwIdx + 3)] == 'T') 
                    && (0 
                    == ((*(((uint*) (&(pCh[(_dwIdx + 1)])))) - 4784194) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 3)])))) - 5046356) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 5)])))) - 5439553) 
                    | (*(((ushort*) (&(pCh[(_dwIdx + 7)])))) - 75))) 
                    && s.bIsEndOfName(8))) {
                    // Moves past '<' and the 7 characters of BITMASK (1 + 7 = 8).
                    s.m_dwIdx = (_dwIdx + 8);
                    s.SkipAttributes();
                    // GetUInt64 fills the ulong field directly, bypassing the setter.
                    _o.m_BITMASK = s.GetUInt64();
                    // Set by hand so that a parsed mask of 0 is still written back.
                    _o.m_BITMASKSpecified = true;
                    // Ensure(10) covers offsets 0 to 9: the ushort at 8 and '>' at 9.
                    s.Ensure(10);
                    pCh = s.m_aw;
                    _dwIdx = s.m_dwIdx;
                    if ((((*(((uint*) (&(pCh[_dwIdx])))) - 3080252) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 2)])))) - 4784194) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 4)])))) - 5046356) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 6)])))) - 5439553) 
                        | (*(((ushort*) (&(pCh[(_dwIdx + 8)])))) - 75)) 
                        != 0)) {
                        s.SkipUnknownElements("BITMASK");
                    }
                    // Offset 9 is the character after the end-tag name.
                    s.m_dwIdx = (_dwIdx + 9);
                    if ((pCh[s.m_dwIdx] == '>')) {
                        s.m_dwIdx++;
                    }
                    else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                // Swaps in MAX-REFRESH.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "MAX-REFRESH";
                // Ensure(13): the ushort reads offset 11, and bIsEndOfName checks 12.
                s.Ensure(13);
                pCh = s.m_aw;
                _dwIdx = s.m_dwIdx;
                // Same shape as the limit tests but with its own constants, so only a MAX-REFRESH
                // element passes.
                if (((pCh[_dwIdx] == '<') 
                    && (pCh[(_dwIdx + 3)] == 'X') 
                    && (0 
                    == ((*(((uint*) (&(pCh[(_dwIdx + 1)])))) - 4259917) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 3)])))) - 2949208) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 5)])))) - 4522066) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 7)])))) - 5374022) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 9)])))) - 5439557) 
                    | (*(((ushort*) (&(pCh[(_dwIdx + 11)])))) - 72))) 
                    && s.bIsEndOfName(12))) {
                    // Moves past '<' and the 11 characters of MAX-REFRESH (1 + 11 = 12).
                    s.m_dwIdx = (_dwIdx + 12);
                    // Stays true for an unrecognised type name, so the end tag is still matched
                    // and the field stays null.
                    bool bChildEndTag = true;
                    // Dispatches on the same type table as the other DDX_REF_T children.
                    string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if ((sXmlType == "DDX_REF_T")) {
                        _o.m_MAX_REFRESH = DDX_REF_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CT_T")) {
                        _o.m_MAX_REFRESH = MO_CT_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")) {
                        _o.m_MAX_REFRESH = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_ACTION-MEMBER-T")) {
                        _o.m_MAX_REFRESH = MO_ACTION_MEMBER_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CNT-ELEM-REF_T")) {
                        _o.m_MAX_REFRESH = MO_CNT_ELEM_REF_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CIP-CONFIGURATION_T")) {
                        _o.m_MAX_REFRESH = MO_CIP_CONFIGURATION_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")) {
                        _o.m_MAX_REFRESH = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_DATA-VARIANT-CONFIG_T")) {
                        _o.m_MAX_REFRESH = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_DATA-VARIANT_T")) {
                        _o.m_MAX_REFRESH = MO_DATA_VARIANT_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CRITERION-VALUE_T")) {
                        _o.m_MAX_REFRESH = MO_CRITERION_VALUE_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_ENUM-TYPE-REF_T")) {
                        _o.m_MAX_REFRESH = MO_ENUM_TYPE_REF_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "CONNECTION-POINT-REF_T")) {
                        _o.m_MAX_REFRESH = CONNECTION_POINT_REF_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "RASTER-SETUP_T")) {
                        _o.m_MAX_REFRESH = RASTER_SETUP_T.FromXml(s, out bChildEndTag);
                    }
                    // The end tag is matched only when the child has not already consumed it.
                    if ((bChildEndTag == true)) {
                        // Ensure(14) covers offsets 0 to 13: the ushort at 12 and '>' at 13.
                        s.Ensure(14);
                        pCh = s.m_aw;
                        _dwIdx = s.m_dwIdx;
                        if ((((*(((uint*) (&(pCh[_dwIdx])))) - 3080252) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 2)])))) - 4259917) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 4)])))) - 2949208) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 6)])))) - 4522066) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 8)])))) - 5374022) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 10)])))) - 5439557) 
                            | (*(((ushort*) (&(pCh[(_dwIdx + 12)])))) - 72)) 
                            != 0)) {
                            s.SkipUnknownElements("MAX-REFRESH");
                        }
                        // Offset 13 is the character after the end-tag name.
                        s.m_dwIdx = (_dwIdx + 13);
                        if ((pCh[s.m_dwIdx] == '>')) {
                            s.m_dwIdx++;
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
                // Swaps in ACCESS-FREQ.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ACCESS-FREQ";
                // Ensure(13): the ushort reads offset 11, and bIsEndOfName checks 12.
                s.Ensure(13);
                pCh = s.m_aw;
                _dwIdx = s.m_dwIdx;
                if (((pCh[_dwIdx] == '<') 
                    && (pCh[(_dwIdx + 3)] == 'C') 
                    && (0 
                    == ((*(((uint*) (&(pCh[(_dwIdx + 1)])))) - 4390977) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 3)])))) - 4522051) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 5)])))) - 5439571) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 7)])))) - 4587565) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 9)])))) - 4522066) 
                    | (*(((ushort*) (&(pCh[(_dwIdx + 11)])))) - 81))) 
                    && s.bIsEndOfName(12))) {
                    // Moves past '<' and the 11 characters of ACCESS-FREQ.
                    s.m_dwIdx = (_dwIdx + 12);
                    // Stays true when no branch builds an object, so the end tag is still matched.
                    bool bChildEndTag = true;
                    // Picks the concrete type for ACCESS-FREQ exactly as for the other reference
                    // children.
                    string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if ((sXmlType == "DDX_REF_T")) {
                        _o.m_ACCESS_FREQ = DDX_REF_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CT_T")) {
                        _o.m_ACCESS_FREQ = MO_CT_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")) {
                        _o.m_ACCESS_FREQ = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_ACTION-MEMBER-T")) {
                        _o.m_ACCESS_FREQ = MO_ACTION_MEMBER_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CNT-ELEM-REF_T")) {
                        _o.m_ACCESS_FREQ = MO_CNT_ELEM_REF_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CIP-CONFIGURATION_T")) {
                        _o.m_ACCESS_FREQ = MO_CIP_CONFIGURATION_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")) {
                        _o.m_ACCESS_FREQ = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_DATA-VARIANT-CONFIG_T")) {
                        _o.m_ACCESS_FREQ = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_DATA-VARIANT_T")) {
                        _o.m_ACCESS_FREQ = MO_DATA_VARIANT_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CRITERION-VALUE_T")) {
                        _o.m_ACCESS_FREQ = MO_CRITERION_VALUE_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_ENUM-TYPE-REF_T")) {
                        _o.m_ACCESS_FREQ = MO_ENUM_TYPE_REF_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "CONNECTION-POINT-REF_T")) {
                        _o.m_ACCESS_FREQ = CONNECTION_POINT_REF_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "RASTER-SETUP_T")) {
                        _o.m_ACCESS_FREQ = RASTER_SETUP_T.FromXml(s, out bChildEndTag);
                    }
                    // The child's out flag decides whether this method reads the end tag.
                    if ((bChildEndTag == true)) {
                        // Ensure(14) covers the end-tag test through the '>' check at offset 13.
                        s.Ensure(14);
                        pCh = s.m_aw;
                        _dwIdx = s.m_dwIdx;
                        if ((((*(((uint*) (&(pCh[_dwIdx])))) - 3080252) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 2)])))) - 4390977) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 4)])))) - 4522051) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 6)])))) - 5439571) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 8)])))) - 4587565) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 10)])))) - 4522066) 
                            | (*(((ushort*) (&(pCh[(_dwIdx + 12)])))) - 81)) 
                            != 0)) {
                            s.SkipUnknownElements("ACCESS-FREQ");
                        }
                        // Steps to offset 13; '>' there is consumed, otherwise CloseTag takes
                        // over.
                        s.m_dwIdx = (_dwIdx + 13);
                        if ((pCh[s.m_dwIdx] == '>')) {
                            s.m_dwIdx++;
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
                // Swaps in CALIB-ACCESS.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "CALIB-ACCESS";
                // Ensure(14) covers offsets 0 to 13. The last pair reads 11 and 12, and
                // bIsEndOfName checks 13.
                s.Ensure(14);
                pCh = s.m_aw;
                _dwIdx = s.m_dwIdx;
                if (((pCh[_dwIdx] == '<') 
                    && (pCh[(_dwIdx + 3)] == 'L') 
                    && (0 
                    == ((*(((uint*) (&(pCh[(_dwIdx + 1)])))) - 4259907) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 3)])))) - 4784204) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 5)])))) - 2949186) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 7)])))) - 4390977) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 9)])))) - 4522051) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 11)])))) - 5439571))) 
                    && s.bIsEndOfName(13))) {
                    // Moves past '<' and the 12 characters of CALIB-ACCESS (1 + 12 = 13).
                    s.m_dwIdx = (_dwIdx + 13);
                    // Skips start-tag attributes before the label text is read.
                    s.SkipAttributes();
                    // GetEnumValue works from the same label table ToXml indexes. A label found at
                    // index 2 becomes value 2, which ToXml writes back as aCALIB_ACCESS_T[2].
                    _o.m_CALIB_ACCESS = ((CALIB_ACCESS_T)(s.GetEnumValue(EnumLabels.aCALIB_ACCESS_T)));
                    // Set by hand because the field was assigned directly.
                    _o.m_CALIB_ACCESSSpecified = true;
                    // Ensure(15) covers offsets 0 to 14: pairs to 13 and '>' at 14.
                    s.Ensure(15);
                    pCh = s.m_aw;
                    _dwIdx = s.m_dwIdx;
                    if ((((*(((uint*) (&(pCh[_dwIdx])))) - 3080252) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 2)])))) - 4259907) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 4)])))) - 4784204) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 6)])))) - 2949186) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 8)])))) - 4390977) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 10)])))) - 4522051) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 12)])))) - 5439571)) 
                        != 0)) {
                        s.SkipUnknownElements("CALIB-ACCESS");
                    }
                    // Offset 14 is the character after the end-tag name.
                    s.m_dwIdx = (_dwIdx + 14);
                    if ((pCh[s.m_dwIdx] == '>')) {
                        s.m_dwIdx++;
                    }
                    else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                // Swaps in CODE-SYNTAX-REF.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "CODE-SYNTAX-REF";
                // Ensure(17) covers offsets 0 to 16. The ushort reads offset 15, and bIsEndOfName
                // checks 16.
                s.Ensure(17);
                pCh = s.m_aw;
                _dwIdx = s.m_dwIdx;
                if (((pCh[_dwIdx] == '<') 
                    && (pCh[(_dwIdx + 3)] == 'D') 
                    && (0 
                    == ((*(((uint*) (&(pCh[(_dwIdx + 1)])))) - 5177411) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 3)])))) - 4522052) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 5)])))) - 5439533) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 7)])))) - 5111897) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 9)])))) - 4259924) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 11)])))) - 2949208) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 13)])))) - 4522066) 
                    | (*(((ushort*) (&(pCh[(_dwIdx + 15)])))) - 70))) 
                    && s.bIsEndOfName(16))) {
                    // Moves past '<' and the 15 characters of CODE-SYNTAX-REF (1 + 15 = 16).
                    s.m_dwIdx = (_dwIdx + 16);
                    // Stays true when the type name matches no branch, so the end tag is still
                    // matched.
                    bool bChildEndTag = true;
                    // Type dispatch as for the other DDX_REF_T children.
                    string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if ((sXmlType == "DDX_REF_T")) {
                        _o.m_CODE_SYNTAX_REF = DDX_REF_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CT_T")) {
                        _o.m_CODE_SYNTAX_REF = MO_CT_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")) {
                        _o.m_CODE_SYNTAX_REF = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_ACTION-MEMBER-T")) {
                        _o.m_CODE_SYNTAX_REF = MO_ACTION_MEMBER_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CNT-ELEM-REF_T")) {
                        _o.m_CODE_SYNTAX_REF = MO_CNT_ELEM_REF_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CIP-CONFIGURATION_T")) {
                        _o.m_CODE_SYNTAX_REF = MO_CIP_CONFIGURATION_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")) {
                        _o.m_CODE_SYNTAX_REF = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_DATA-VARIANT-CONFIG_T")) {
                        _o.m_CODE_SYNTAX_REF = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_DATA-VARIANT_T")) {
                        _o.m_CODE_SYNTAX_REF = MO_DATA_VARIANT_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CRITERION-VALUE_T")) {
                        _o.m_CODE_SYNTAX_REF = MO_CRITERION_VALUE_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_ENUM-TYPE-REF_T")) {
                        _o.m_CODE_SYNTAX_REF = MO_ENUM_TYPE_REF_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "CONNECTION-POINT-REF_T")) {
                        _o.m_CODE_SYNTAX_REF = CONNECTION_POINT_REF_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "RASTER-SETUP_T")) {
                        _o.m_CODE_SYNTAX_REF = RASTER_SETUP_T.FromXml(s, out bChildEndTag);
                    }
                    // The end tag is matched here only when the child leaves it unread.
                    if ((bChildEndTag == true)) {
                        // Ensure(18) covers offsets 0 to 17: the ushort at 16 and '>' at 17.
                        s.Ensure(18);
                        pCh = s.m_aw;
                        _dwIdx = s.m_dwIdx;
                        if ((((*(((uint*) (&(pCh[_dwIdx])))) - 3080252) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 2)])))) - 5177411) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 4)])))) - 4522052) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 6)])))) - 5439533) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 8)])))) - 5111897) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 10)])))) - 4259924) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 12)])))) - 2949208) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 14)])))) - 4522066) 
                            | (*(((ushort*) (&(pCh[(_dwIdx + 16)])))) - 70)) 
                            != 0)) {
                            s.SkipUnknownElements("CODE-SYNTAX-REF");
                        }
                        // Offset 17 is the character after the end-tag name.
                        s.m_dwIdx = (_dwIdx + 17);
                        if ((pCh[s.m_dwIdx] == '>')) {
                            s.m_dwIdx++;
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
                // Swaps in RECORD-LAYOUT-REF.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "RECORD-LAYOUT-REF";
                // Ensure(19) covers offsets 0 to 18. The ushort reads offset 17, and bIsEndOfName
                // checks 18.
                s.Ensure(19);
                pCh = s.m_aw;
                _dwIdx = s.m_dwIdx;
                // This is the longest name test in the method, with eight uint reads and one
                // ushort after the '<' and offset-3 checks.
                if (((pCh[_dwIdx] == '<') 
                    && (pCh[(_dwIdx + 3)] == 'C') 
                    && (0 
                    == ((*(((uint*) (&(pCh[(_dwIdx + 1)])))) - 4522066) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 3)])))) - 5177411) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 5)])))) - 4456530) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 7)])))) - 4980781) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 9)])))) - 5832769) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 11)])))) - 5570639) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 13)])))) - 2949204) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 15)])))) - 4522066) 
                    | (*(((ushort*) (&(pCh[(_dwIdx + 17)])))) - 70))) 
                    && s.bIsEndOfName(18))) {
                    // Moves past '<' and the 17 characters of RECORD-LAYOUT-REF (1 + 17 = 18).
                    s.m_dwIdx = (_dwIdx + 18);
                    // Stays true so that an unrecognised type still leads to end-tag matching.
                    bool bChildEndTag = true;
                    // Type dispatch as for the other DDX_REF_T children.
                    string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if ((sXmlType == "DDX_REF_T")) {
                        _o.m_RECORD_LAYOUT_REF = DDX_REF_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CT_T")) {
                        _o.m_RECORD_LAYOUT_REF = MO_CT_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")) {
                        _o.m_RECORD_LAYOUT_REF = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_ACTION-MEMBER-T")) {
                        _o.m_RECORD_LAYOUT_REF = MO_ACTION_MEMBER_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CNT-ELEM-REF_T")) {
                        _o.m_RECORD_LAYOUT_REF = MO_CNT_ELEM_REF_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CIP-CONFIGURATION_T")) {
                        _o.m_RECORD_LAYOUT_REF = MO_CIP_CONFIGURATION_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")) {
                        _o.m_RECORD_LAYOUT_REF = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_DATA-VARIANT-CONFIG_T")) {
                        _o.m_RECORD_LAYOUT_REF = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_DATA-VARIANT_T")) {
                        _o.m_RECORD_LAYOUT_REF = MO_DATA_VARIANT_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_CRITERION-VALUE_T")) {
                        _o.m_RECORD_LAYOUT_REF = MO_CRITERION_VALUE_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "MO_ENUM-TYPE-REF_T")) {
                        _o.m_RECORD_LAYOUT_REF = MO_ENUM_TYPE_REF_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "CONNECTION-POINT-REF_T")) {
                        _o.m_RECORD_LAYOUT_REF = CONNECTION_POINT_REF_T.FromXml(s, out bChildEndTag);
                    }
                    else if ((sXmlType == "RASTER-SETUP_T")) {
                        _o.m_RECORD_LAYOUT_REF = RASTER_SETUP_T.FromXml(s, out bChildEndTag);
                    }
                    // The end-tag step runs only if the child reports one is expected.
                    if ((bChildEndTag == true)) {
                        // Ensure(20) covers offsets 0 to 19: the ushort at 18 and '>' at 19.
                        s.Ensure(20);
                        pCh = s.m_aw;
                        _dwIdx = s.m_dwIdx;
                        if ((((*(((uint*) (&(pCh[_dwIdx])))) - 3080252) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 2)])))) - 4522066) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 4)])))) - 5177411) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 6)])))) - 4456530) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 8)])))) - 4980781) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 10)])))) - 5832769) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 12)])))) - 5570639) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 14)])))) - 2949204) 
                            | (*(((uint*) (&(pCh[(_dwIdx + 16)])))) - 4522066) 
                            | (*(((ushort*) (&(pCh[(_dwIdx + 18)])))) - 70)) 
                            != 0)) {
                            s.SkipUnknownElements("RECORD-LAYOUT-REF");
                        }
                        // Offset 19 is the character after the end-tag name.
                        s.m_dwIdx = (_dwIdx + 19);
                        if ((pCh[s.m_dwIdx] == '>')) {
                            s.m_dwIdx++;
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
                // Swaps in VOLATILE.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "VOLATILE";
                // Ensure(10) covers offsets 0 to 9. The last pair reads 7 and 8, and bIsEndOfName
                // checks 9.
                s.Ensure(10);
                pCh = s.m_aw;
                _dwIdx = s.m_dwIdx;
                if (((pCh[_dwIdx] == '<') 
                    && (pCh[(_dwIdx + 3)] == 'L') 
                    && (0 
                    == ((*(((uint*) (&(pCh[(_dwIdx + 1)])))) - 5177430) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 3)])))) - 4259916) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 5)])))) - 4784212) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 7)])))) - 4522060))) 
                    && s.bIsEndOfName(9))) {
                    // Moves past '<' and the 8 characters of VOLATILE (1 + 8 = 9).
                    s.m_dwIdx = (_dwIdx + 9);
                    s.SkipAttributes();
                    // GetBoolean fills the field directly; the flag is set on the next line so
                    // that a parsed false is still written back.
                    _o.m_VOLATILE = s.GetBoolean();
                    _o.m_VOLATILESpecified = true;
                    // Ensure(11) covers offsets 0 to 10: pairs to 9 and '>' at 10.
                    s.Ensure(11);
                    pCh = s.m_aw;
                    _dwIdx = s.m_dwIdx;
                    if ((((*(((uint*) (&(pCh[_dwIdx])))) - 3080252) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 2)])))) - 5177430) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 4)])))) - 4259916) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 6)])))) - 4784212) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 8)])))) - 4522060)) 
                        != 0)) {
                        s.SkipUnknownElements("VOLATILE");
                    }
                    // Offset 10 is the character after the end-tag name.
                    s.m_dwIdx = (_dwIdx + 10);
                    if ((pCh[s.m_dwIdx] == '>')) {
                        s.m_dwIdx++;
                    }
                    else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                // Swaps in CONST.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "CONST";
                // Ensure(7) covers offsets 0 to 6. The ushort reads offset 5, and bIsEndOfName
                // checks 6.
                s.Ensure(7);
                pCh = s.m_aw;
                _dwIdx = s.m_dwIdx;
                if (((pCh[_dwIdx] == '<') 
                    && (pCh[(_dwIdx + 3)] == 'N') 
                    && (0 
                    == ((*(((uint*) (&(pCh[(_dwIdx + 1)])))) - 5177411) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 3)])))) - 5439566) 
                    | (*(((ushort*) (&(pCh[(_dwIdx + 5)])))) - 84))) 
                    && s.bIsEndOfName(6))) {
                    // Moves past '<' and the 5 characters of CONST (1 + 5 = 6).
                    s.m_dwIdx = (_dwIdx + 6);
                    s.SkipAttributes();
                    // The parsed boolean is stored directly and its flag is raised by hand, as for
                    // VOLATILE.
                    _o.m_CONST = s.GetBoolean();
                    _o.m_CONSTSpecified = true;
                    // Ensure(8) covers offsets 0 to 7: the ushort at 6 and '>' at 7.
                    s.Ensure(8);
                    pCh = s.m_aw;
                    _dwIdx = s.m_dwIdx;
                    if ((((*(((uint*) (&(pCh[_dwIdx])))) - 3080252) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 2)])))) - 5177411) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 4)])))) - 5439566) 
                        | (*(((ushort*) (&(pCh[(_dwIdx + 6)])))) - 84)) 
                        != 0)) {
                        s.SkipUnknownElements("CONST");
                    }
                    // Offset 7 is the character after the end-tag name.
                    s.m_dwIdx = (_dwIdx + 7);
                    if ((pCh[s.m_dwIdx] == '>')) {
                        s.m_dwIdx++;
                    }
                    else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                // Swaps in STATIC, the last expected child.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "STATIC";
                // Ensure(8) covers offsets 0 to 7. The last pair reads 5 and 6, and bIsEndOfName
                // checks 7.
                s.Ensure(8);
                pCh = s.m_aw;
                _dwIdx = s.m_dwIdx;
                if (((pCh[_dwIdx] == '<') 
                    && (pCh[(_dwIdx + 3)] == 'A') 
                    && (0 
                    == ((*(((uint*) (&(pCh[(_dwIdx + 1)])))) - 5505107) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 3)])))) - 5505089) 
                    | (*(((uint*) (&(pCh[(_dwIdx + 5)])))) - 4390985))) 
                    && s.bIsEndOfName(7))) {
                    // Moves past '<' and the 6 characters of STATIC (1 + 6 = 7).
                    s.m_dwIdx = (_dwIdx + 7);
                    s.SkipAttributes();
                    // The parsed boolean is stored directly, and STATICSpecified is raised by hand
                    // on the next line.
                    _o.m_STATIC = s.GetBoolean();
                    _o.m_STATICSpecified = true;
                    // Ensure(9) covers offsets 0 to 8: pairs to 7 and '>' at 8.
                    s.Ensure(9);
                    pCh = s.m_aw;
                    _dwIdx = s.m_dwIdx;
                    if ((((*(((uint*) (&(pCh[_dwIdx])))) - 3080252) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 2)])))) - 5505107) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 4)])))) - 5505089) 
                        | (*(((uint*) (&(pCh[(_dwIdx + 6)])))) - 4390985)) 
                        != 0)) {
                        s.SkipUnknownElements("STATIC");
                    }
                    // Offset 8 is the character after the end-tag name.
                    s.m_dwIdx = (_dwIdx + 8);
                    if ((pCh[s.m_dwIdx] == '>')) {
                        s.m_dwIdx++;
                    }
                    else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                // Releases the slot pushed before BASE-TYPE-REF, so the stack depth is back to
                // what it was on entry.
                s.m_nTOS--;
            }
            // Returns the object with whatever children were matched. The caller uses bScanEndTag
            // to decide whether to read this element's own end tag.
            return _o;
        }
    }
}
