/*
 * Maps one kind of XML element to a C# object in both directions. The public properties carry the
 * element's data for System.Xml.Serialization, while ToXml and FromXml form a hand-written writer
 * and scanner for the same element. ToXml writes the inherited attributes and children first, then
 * this class's own, in one fixed sequence. FromXml accepts the attributes in any order, but it
 * expects the child elements in that same sequence, and it recognises names by comparing raw
 * 16-bit units in the scanner's buffer. The only state the two methods share is the
 * XmlStreamWriter or XmlScanner passed in; FromXml moves that scanner's read index and tag stack
 * forward as it goes. Optional value-type members are paired with Specified flags that decide
 * whether they are written at all.
 */
using System.Text;
using System;
using System.Xml.Serialization;
using XmlHelper;
using System.Collections.Generic;

#pragma warning disable 1591

namespace MELRELOR {
    /// <summary>
    /// Extends MO_NON_INSTR_T. The DDID, DDVID, UUID and ID attributes and the children from STA
    /// through FROM-EXTERNAL-SOURCE that both methods handle come from that base chain. This class
    /// adds PACKED-BIT, IS-MESSAGE, MEMORY-ALLOCATION, TASK, ASSIGNED-TASK, MEMORY-SECTION,
    /// ROM-SECTION and ACCESS-MODE, and always places them after the inherited members.
    /// </summary>
    public class MO_INSTR_T : MO_NON_INSTR_T
    {
        /// <summary>
        /// Raw value of PACKED-BIT. It is written only while m_PACKED_BITSpecified is true, so
        /// false with the flag clear and false with the flag set serialize differently: the first
        /// gives no element and the second gives an element holding false.
        /// </summary>
        protected bool m_PACKED_BIT;
        /// <summary>
        /// Raised by the PACKED_BIT setter and by FromXml when the element is read. ToXml and
        /// XmlSerializer both consult it to decide whether PACKED-BIT appears.
        /// </summary>
        protected bool m_PACKED_BITSpecified;
        /// <summary>
        /// Same value and flag pairing as PACKED-BIT, here for IS-MESSAGE. The value is kept even
        /// when the flag is cleared, so clearing the flag hides the element without resetting the
        /// value.
        /// </summary>
        protected bool m_IS_MESSAGE;
        protected bool m_IS_MESSAGESpecified;
        /// <summary>
        /// Enum read through GetEnumValue and written back through the label table in EnumLabels.
        /// ToXml writes its label only when the integer value is below 5; any other value gives an
        /// element with empty content.
        /// </summary>
        protected MO_MEMORY_ALLOCATION_T m_MEMORY_ALLOCATION;
        protected bool m_MEMORY_ALLOCATIONSpecified;
        /// <summary>
        /// Reference members have no Specified flag: null means absent, and ToXml then omits the
        /// element. FromXml may store here any of the DDX_REF_T-derived classes that its type
        /// switch lists, not only DDX_REF_T itself.
        /// </summary>
        protected DDX_REF_T m_TASK;
        /// <summary>
        /// Stays null when the input has no ASSIGNED-TASK element, because FromXml creates the list
        /// only on the first match. A list set from code that holds no items writes nothing, so it
        /// reads back as null rather than as an empty list.
        /// </summary>
        protected List<DDX_REF_T> m_ASSIGNED_TASK;
        /// <summary>
        /// Single optional reference, written and read like TASK with the same set of allowed
        /// derived classes.
        /// </summary>
        protected DDX_REF_T m_MEMORY_SECTION;
        protected DDX_REF_T m_ROM_SECTION;
        /// <summary>
        /// Read by MO_ACCESS_MODE_T.FromXml directly, without a type switch, so scanning only ever
        /// produces that exact class here.
        /// </summary>
        protected MO_ACCESS_MODE_T m_ACCESS_MODE;

        /// <summary>
        /// Assigning any value, false included, marks the element as present. Reading the property
        /// never touches the flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PACKED-BIT", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool PACKED_BIT {
             get {return m_PACKED_BIT;}
              set {
                 m_PACKED_BIT = value;
                 m_PACKED_BITSpecified = true;
              }
        }
        /// <summary>
        /// XmlIgnore keeps this flag out of the XML itself. XmlSerializer treats a public bool
        /// named after a member plus Specified as the switch for emitting that member. Setting it
        /// to false hides PACKED-BIT again without clearing the stored value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PACKED_BITSpecified {
            get {
                return m_PACKED_BITSpecified;
            }
            set {
                m_PACKED_BITSpecified = value;
            }
        }

        /// <summary>
        /// Works like PACKED_BIT: the setter raises IS_MESSAGESpecified, so XmlSerializer and ToXml
        /// both write the element after any assignment.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("IS-MESSAGE", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool IS_MESSAGE {
             get {return m_IS_MESSAGE;}
              set {
                 m_IS_MESSAGE = value;
                 m_IS_MESSAGESpecified = true;
              }
        }
        /// <summary>
        /// Companion flag for IS-MESSAGE, hidden from the XML by XmlIgnore and read by
        /// XmlSerializer to decide whether to emit that element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IS_MESSAGESpecified {
            get {
                return m_IS_MESSAGESpecified;
            }
            set {
                m_IS_MESSAGESpecified = value;
            }
        }

        /// <summary>
        /// The setter marks the enum as present. Without the flag, the default value 0 could not be
        /// told apart from a value that was never set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MEMORY-ALLOCATION", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MO_MEMORY_ALLOCATION_T MEMORY_ALLOCATION {
             get {return m_MEMORY_ALLOCATION;}
              set {
                 m_MEMORY_ALLOCATION = value;
                 m_MEMORY_ALLOCATIONSpecified = true;
              }
        }
        /// <summary>
        /// Companion flag for MEMORY-ALLOCATION, kept out of the XML by XmlIgnore. FromXml sets it
        /// together with the value, and ToXml writes the element only while it is true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MEMORY_ALLOCATIONSpecified {
            get {
                return m_MEMORY_ALLOCATIONSpecified;
            }
            set {
                m_MEMORY_ALLOCATIONSpecified = value;
            }
        }

        /// <summary>
        /// XmlElementAttribute gives no name here, so XmlSerializer uses the property name, which
        /// is already the element name TASK. The other properties need an explicit hyphenated name
        /// because their C# names use underscores.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DDX_REF_T TASK {
            get {
                return this.m_TASK;
            }
            set {
                this.m_TASK = value;
            }
        }

        /// <summary>
        /// XmlElementAttribute on a list makes XmlSerializer write each item as its own
        /// ASSIGNED-TASK element, with no wrapping element, the same flat shape ToXml and FromXml
        /// use. The getter returns the stored list itself, so a caller that changes it changes this
        /// object.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ASSIGNED-TASK", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public List<DDX_REF_T> ASSIGNED_TASK {
            get {
                return this.m_ASSIGNED_TASK;
            }
            set {
                this.m_ASSIGNED_TASK = value;
            }
        }

        /// <summary>
        /// Pass-through to m_MEMORY_SECTION. A null value omits the element in both serializers,
        /// since there is no Specified flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MEMORY-SECTION", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DDX_REF_T MEMORY_SECTION {
            get {
                return this.m_MEMORY_SECTION;
            }
            set {
                this.m_MEMORY_SECTION = value;
            }
        }

        /// <summary>
        /// Pass-through to m_ROM_SECTION, handled like MEMORY_SECTION: null means absent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ROM-SECTION", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DDX_REF_T ROM_SECTION {
            get {
                return this.m_ROM_SECTION;
            }
            set {
                this.m_ROM_SECTION = value;
            }
        }

        /// <summary>
        /// Pass-through to m_ACCESS_MODE. ToXml writes it last, and FromXml looks for it last, so
        /// it must stay at the end of both sequences.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ACCESS-MODE", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MO_ACCESS_MODE_T ACCESS_MODE {
            get {
                return this.m_ACCESS_MODE;
            }
            set {
                this.m_ACCESS_MODE = value;
            }
        }/* ACCESS_MODE */
        /// <summary>
        /// Writes the element as tag sTag: the start tag with its attributes, then each child in
        /// the order FromXml expects, then the end tag. sType is the type name the caller's slot
        /// declares. When it differs from MO_INSTR_T, the start tag carries xsi:type so a reader
        /// can pick this subclass. Example: ToXml(w, "X", "MO_NON_INSTR_T") begins with &lt;X
        /// xsi:type="MO_INSTR_T", while ToXml(w, "X", "MO_INSTR_T") leaves the attribute out.
        /// </summary>
        internal override void ToXml(XmlStreamWriter sbXml, string sTag, string sType)
        {
            // Reserves room before the InternalAppend and EncodeAppend calls that write the start
            // tag in pieces. The request is a sum of fixed parts plus the tag length plus an
            // allowance for each string attribute, with each string length multiplied by 2*4. For
            // example, a 10-character ID adds 80 to the request and a null UUID adds nothing.
            sbXml.Ensure((uint)(5 + sTag.Length + 8 + 30+ 9  +30 + 8 + (m_UUID != null ?  m_UUID.Length*2*4 : 0) + 6 + (m_ID != null ? m_ID.Length*2*4 : 0) + 10 + 12));
                        sbXml.InternalAppend('<');
                        sbXml.InternalAppend(sTag); 
                    // Compares against this class's own XML type name. When they are equal, the
                    // caller's slot already implies the type and no xsi:type attribute is needed.
                    if (sType != "MO_INSTR_T") {
                        sbXml.InternalAppend(" xsi:type=\"MO_INSTR_T\"");
                    }
                // DDID and DDVID are written only when their Specified flags are set, while UUID
                // depends on being non-null. ID is written in every case, since FromXml rejects an
                // element that lacks it.
                if (m_DDIDSpecified) { sbXml.InternalAppend(" DDID=\""); sbXml.InternalAppend(m_DDID); sbXml.InternalAppend('\"');}
                if (m_DDVIDSpecified) { sbXml.InternalAppend(" DDVID=\""); sbXml.InternalAppend(m_DDVID); sbXml.InternalAppend('\"');}
                if (m_UUID != null) { sbXml.InternalAppend(" UUID=\""); sbXml.EncodeAppend(m_UUID); sbXml.InternalAppend('\"');}
                    sbXml.InternalAppend(" ID=\""); sbXml.EncodeAppend(m_ID); sbXml.InternalAppend('\"');
                // Ends the start tag and a line. ToXml never produces a self-closing tag; every
                // element it writes has separate start and end tags, even when it has no children.
                sbXml.InternalAppend('>','\r','\n');
                    // The inherited children start here. Each reference child is passed DDX_REF_T
                    // as its declared type, the same base name FromXml hands to GetXmlType when it
                    // reads these children back.
                    if (m_STA != null) { m_STA.ToXml(sbXml, "STA", "DDX_REF_T"); }

                    // VER and REV are value types with no flag, so they are always written.
                    // FromXml requires both and stops with ElementNotOptional when either is
                    // missing.
                    sbXml.Append("<VER>"); sbXml.Append(m_VER); sbXml.Append("</VER>\r\n");
                    sbXml.Append("<REV>"); sbXml.Append(m_REV); sbXml.Append("</REV>\r\n");
                    if (m_CBY != null) { m_CBY.ToXml(sbXml, "CBY", "DDX_REF_T"); }
                    // Text children go through EncodeAppend, while the fixed markup around them
                    // uses Append. CTM and UTM are omitted entirely when null.
                    if (m_CTM != null) { sbXml.Append("<CTM>"); sbXml.EncodeAppend(m_CTM); sbXml.Append("</CTM>\r\n"); }
                    if (m_UBY != null) { m_UBY.ToXml(sbXml, "UBY", "DDX_REF_T"); }
                    if (m_UTM != null) { sbXml.Append("<UTM>"); sbXml.EncodeAppend(m_UTM); sbXml.Append("</UTM>\r\n"); }
                    if (m_PRE_STA != null) { m_PRE_STA.ToXml(sbXml, "PRE_STA", "DDX_REF_T"); }
                    // Null entries inside the list are skipped. For example, a list holding a,
                    // null and b writes two REM elements and reads back as a list of two items.
                    if (m_REM != null) {
                        foreach (DDX_ML_STRING_T vm_REM in m_REM) {
                            if (vm_REM != null) { vm_REM.ToXml(sbXml, "REM"); }
                        }
                    }
                    // These children are written with no declared type argument. FromXml reads
                    // each of them as one fixed class, with no type switch.
                    if (m_ASAM_SDGS != null) { m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS"); }
                    if (m_SIM_DATATYPE != null) { m_SIM_DATATYPE.ToXml(sbXml, "SIM-DATATYPE"); }
                    if (m_SW_DATATYPE != null) { m_SW_DATATYPE.ToXml(sbXml, "SW-DATATYPE"); }
                    if (m_CT != null) {
                        foreach (MO_CT_T vm_CT in m_CT) {
                            if (vm_CT != null) { vm_CT.ToXml(sbXml, "CT", "MO_CT_T"); }
                        }
                    }
                    if (m_TEMPLATE != null) { m_TEMPLATE.ToXml(sbXml, "TEMPLATE", "DDX_REF_T"); }
                    if (m_PREVIOUS_TEMPLATE != null) { m_PREVIOUS_TEMPLATE.ToXml(sbXml, "PREVIOUS-TEMPLATE", "DDX_REF_T"); }
                // Booleans are spelled out as true or false, and only when the matching Specified
                // flag is set. GetBoolean in FromXml reads them back.
                if (m_FROM_EXTERNAL_SOURCESpecified) { sbXml.Append("<FROM-EXTERNAL-SOURCE>"); if (m_FROM_EXTERNAL_SOURCE) { sbXml.Append("true"); } else { sbXml.Append("false"); } sbXml.Append("</FROM-EXTERNAL-SOURCE>\r\n"); }
                if (m_PACKED_BITSpecified) { sbXml.Append("<PACKED-BIT>"); if (m_PACKED_BIT) { sbXml.Append("true"); } else { sbXml.Append("false"); } sbXml.Append("</PACKED-BIT>\r\n"); }
                if (m_IS_MESSAGESpecified) { sbXml.Append("<IS-MESSAGE>"); if (m_IS_MESSAGE) { sbXml.Append("true"); } else { sbXml.Append("false"); } sbXml.Append("</IS-MESSAGE>\r\n"); }
                // Value v in the range 0 to 4 is written as the label at index v in the label
                // table. For a value of 5 or more the guard skips the lookup, and the result is an
                // element with empty content.
                if (m_MEMORY_ALLOCATIONSpecified) { sbXml.Append("<MEMORY-ALLOCATION>"); if ((int)m_MEMORY_ALLOCATION < 5) { sbXml.Append(EnumLabels.aMO_MEMORY_ALLOCATION_T[(int)m_MEMORY_ALLOCATION]); } sbXml.Append("</MEMORY-ALLOCATION>\r\n"); }
                    // This class's own children begin here, after the inherited
                    // FROM-EXTERNAL-SOURCE. The sequence must stay identical to the order FromXml
                    // checks, because FromXml never goes back for an element it has already
                    // passed.
                    if (m_TASK != null) { m_TASK.ToXml(sbXml, "TASK", "DDX_REF_T"); }
                    // Every non-null ASSIGNED-TASK item is written as its own element, directly
                    // under this element and without a wrapper, matching the loop in FromXml that
                    // collects them.
                    if (m_ASSIGNED_TASK != null) {
                        foreach (DDX_REF_T vm_ASSIGNED_TASK in m_ASSIGNED_TASK) {
                            if (vm_ASSIGNED_TASK != null) { vm_ASSIGNED_TASK.ToXml(sbXml, "ASSIGNED-TASK", "DDX_REF_T"); }
                        }
                    }
                    if (m_MEMORY_SECTION != null) { m_MEMORY_SECTION.ToXml(sbXml, "MEMORY-SECTION", "DDX_REF_T"); }
                    if (m_ROM_SECTION != null) { m_ROM_SECTION.ToXml(sbXml, "ROM-SECTION", "DDX_REF_T"); }
                    // ACCESS-MODE is written through its own two-argument ToXml, with no declared
                    // type, and it is always the final child.
                    if (m_ACCESS_MODE != null) { m_ACCESS_MODE.ToXml(sbXml, "ACCESS-MODE"); }
                        // Reserves exactly the end tag: the '<' and '/' pair, the tag, then '>'
                        // and CR LF. For a five-character tag that is 5 + 5 = 10 units, matching
                        // the three InternalAppend calls below.
                        sbXml.Ensure((uint)(5 + sTag.Length));
                    sbXml.InternalAppend('<','/');
                    sbXml.InternalAppend(sTag);
                    sbXml.InternalAppend('>','\r','\n');
        } /* ToXml() */      
        
        /// <summary>
        /// Builds an MO_INSTR_T from the scanner, which must sit just past the element's name
        /// inside its start tag, as this method itself leaves the scanner before calling a child's
        /// FromXml. It reads the attributes, decides whether content follows, then scans the
        /// children in fixed order. bScanEndTag tells the caller whether it still has to match and
        /// consume the end tag. When it is true on return, the scanner sits after whitespace at the
        /// caller's end tag or at the next unrecognised content.
        /// </summary>
        internal unsafe static MO_INSTR_T FromXml(XmlScanner s, out bool bScanEndTag)
        {
            // A fresh object. Only members found in the input are set; the others keep their
            // defaults, so missing optional members stay null or unflagged.
            MO_INSTR_T obj = new MO_INSTR_T();
            // Per-call flags that catch a repeated attribute. They are separate from the Specified
            // fields because UUID and ID have no Specified field.
            bool bDDID_Set = false, bDDVID_Set = false, bUUID_Set = false, bID_Set = false;
            
            // Read the element attributes.
            for(;;) {
                // Each pass starts at the next attribute or at the end of the start tag.
                s.SkipWhitespace();
                // Six units cover the longest test below, DDVID, whose three 32-bit reads at
                // offsets 0, 2 and 4 touch units 0 through 5.
                s.Ensure(6);
                // m_sCurAttr holds the name of the attribute being tested while its comparison
                // runs. It is set to null once the loop ends.
                s.m_sCurAttr = "DDID";
                // Compares raw 16-bit units of the buffer with expected constants instead of
                // building a string. The first unit is checked alone as a quick filter. Then
                // 32-bit reads cover two units at once and are compared by subtracting the
                // expected pair, and the last unit by XOR. ORing the differences gives zero only
                // when all five units match. m_dwIdx counts 16-bit units, so the read at m_dwIdx +
                // 2 covers units 2 and 3.
                if(
                  *((UInt16 *)s.m_aw + s.m_dwIdx) == 0x44 &&
                  (*((UInt32 *)(s.m_aw + s.m_dwIdx)) - 0x00440044
                  | (*((UInt32 *)(s.m_aw + s.m_dwIdx + 2)) - 0x00440049)
                  | (*((UInt16 *)(s.m_aw + s.m_dwIdx + 4)) ^ 0x3d)) == 0) {
                    // Skips the five units just matched, so GetAttrUInt64 starts at the attribute
                    // value.
                    s.m_dwIdx += 5;
                    // A second DDID in the same start tag is an error rather than a silent
                    // overwrite.
                    if(bDDID_Set) 
                        throw new XmlScanException(Error.AttributeAlreadyDefined, "DDID");
                    // Parsed as an unsigned 64-bit value. Setting the Specified flag below is what
                    // makes ToXml write it back.
                    obj.m_DDID = s.GetAttrUInt64();
                    obj.m_DDIDSpecified = true;
                    bDDID_Set = true;
                    // continue restarts at the first test, so attributes may appear in any order
                    // and each one is tried against all four names.
                    continue;
                }
                s.m_sCurAttr = "DDVID";
                // A six-unit match made of three 32-bit reads, hence the advance of 6 below
                // instead of 5.
                if(
                  *((UInt16 *)s.m_aw + s.m_dwIdx) == 0x44 &&
                  (*((UInt32 *)(s.m_aw + s.m_dwIdx)) - 0x00440044
                  | (*((UInt32 *)(s.m_aw + s.m_dwIdx + 2)) - 0x00490056)
                  | (*((UInt32 *)(s.m_aw + s.m_dwIdx + 4)) - 0x003d0044)) == 0) {
                    s.m_dwIdx += 6;
                    if(bDDVID_Set) 
                        throw new XmlScanException(Error.AttributeAlreadyDefined, "DDVID");
                    obj.m_DDVID = s.GetAttrUInt64();
                    obj.m_DDVIDSpecified = true;
                    bDDVID_Set = true;
                    continue;
                }
                s.m_sCurAttr = "UUID";
                // Same shape as the DDID test: five units matched, then an advance of 5. UUID has
                // no Specified flag, so a non-null string alone marks it present.
                if(
                  *((UInt16 *)s.m_aw + s.m_dwIdx) == 0x55 &&
                  (*((UInt32 *)(s.m_aw + s.m_dwIdx)) - 0x00550055
                  | (*((UInt32 *)(s.m_aw + s.m_dwIdx + 2)) - 0x00440049)
                  | (*((UInt16 *)(s.m_aw + s.m_dwIdx + 4)) ^ 0x3d)) == 0) {
                    s.m_dwIdx += 5;
                    if(bUUID_Set) 
                        throw new XmlScanException(Error.AttributeAlreadyDefined, "UUID");
                    obj.m_UUID = s.GetAttrString();
                    bUUID_Set = true;
                    continue;
                }
                s.m_sCurAttr = "ID";
                // The shortest test: one 32-bit read for two units and one 16-bit read for the
                // third, then an advance of 3. It is anchored at the current unit, so it matches
                // only an attribute whose name starts here, not one that merely ends in the same
                // letters.
                if(
                  *((UInt32 *)(s.m_aw + s.m_dwIdx))
                  == 0x00440049 &&
                  *((UInt16 *)s.m_aw + s.m_dwIdx + 2) == 0x3d) {
                    s.m_dwIdx += 3;
                    if(bID_Set) 
                        throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
                    obj.m_ID = s.GetAttrString();
                    bID_Set = true;
                    continue;
                }
                // The loop exits when the scanner reaches either of the two forms that can end a
                // start tag: a single unit, or a two-unit pair. Anything else is an attribute that
                // none of the tests above recognised.
                if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3e ||
                  (*((UInt16*)s.m_aw + s.m_dwIdx) == 0x2f &&
                  *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x3e)) {
                    break;
                }
                // Unknown attributes are passed over rather than rejected, and the loop tries
                // again. A known attribute that repeats after an unknown one still trips its
                // duplicate check.
                s.SkipAttribute();
            };
            
            // Done scanning attributes. All class attributes have been read.
            s.m_sCurAttr = null;
            
            // Make sure all required attributes are set.
            if(!bID_Set) 
                throw new XmlScanException(Error.MissingAttributeInClass, "MO_INSTR_T");
            
            // Look for the end of the element tag:
            bScanEndTag= true;
            // The single-unit ending means content follows and no further call is needed. The
            // two-unit ending goes to bCloseTag, whose result becomes bScanEndTag.
            if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3e) {
                s.m_dwIdx += 1;
            }
            else {
                bScanEndTag = s.bCloseTag();
            }
            // Moves to the first child or the end tag, so each child test below can start at an
            // opening unit.
            s.SkipWhitespace();
            if(bScanEndTag) {
                ////////////////////////////////////////////////////////////////////////
                // Now we have one of two cases:
                // 1) There is no closing tag "</MO_INSTR_T>" and we just skip whitespace
                //    before returning.
                // 2) There is a closing tag "</MO_INSTR_T>" and we scan the
                //    element's subtags before returning.
                ////////////////////////////////////////////////////////////////////////
                s.m_nTOS++;
                // The top of the tag stack names the child currently being sought. It is pushed
                // once here, overwritten for each later child by the paired decrement and
                // increment, and popped once after ACCESS-MODE, so the depth on return equals the
                // depth on entry.
                s.m_asTagStack[s.m_nTOS] = "STA"; 
                // Five units: the opening unit, three name units, and one more for bIsEndOfName(4)
                // to inspect. The same rule of 1 + name length + 1 gives 9 for PRE_STA and 22 for
                // FROM-EXTERNAL-SOURCE, whose name is 20 units long.
                s.Ensure(5);
                
                // Look for STA
                if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x53 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 1))
                 ^ 0x00540053) == 0 &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 3) == 0x41 &&
                  s.bIsEndOfName(4)) {
                    // Moves past the opening unit and the three-unit name. GetXmlType then works
                    // from inside the child's start tag.
                    s.m_dwIdx += 4;
                    
                    // Read in STA
                    bool bRead = true;
                    // Chooses which class to build. It is called with the declared base name
                    // DDX_REF_T and the table of allowed names, and its result is compared with
                    // the literal XML type names below, which use hyphens where the C# class names
                    // use underscores.
                    string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    // If sType matches none of the branches, m_STA stays unset and bRead keeps its
                    // initial true, so the end-tag handling below still runs.
                    if(sType == "DDX_REF_T") {
                        obj.m_STA = DDX_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CT_T") {
                        obj.m_STA = MO_CT_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
                        obj.m_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_ACTION-MEMBER-T") {
                        obj.m_STA = MO_ACTION_MEMBER_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CNT-ELEM-REF_T") {
                        obj.m_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CIP-CONFIGURATION_T") {
                        obj.m_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CONFIGURATION-BASE-VALUE_T") {
                        obj.m_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_DATA-VARIANT-CONFIG_T") {
                        obj.m_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_DATA-VARIANT_T") {
                        obj.m_STA = MO_DATA_VARIANT_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CRITERION-VALUE_T") {
                        obj.m_STA = MO_CRITERION_VALUE_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_ENUM-TYPE-REF_T") {
                        obj.m_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "CONNECTION-POINT-REF_T") {
                        obj.m_STA = CONNECTION_POINT_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "RASTER-SETUP_T") {
                        obj.m_STA = RASTER_SETUP_T.FromXml(s, out bRead);
                    }
                    // bRead true means the child's start tag had content and its end tag is still
                    // unread. False means the child ended inside its start tag, so there is no end
                    // tag to match.
                    if(bRead) {
                        // Six units: the two-unit end-tag opener, three name units, and the unit
                        // after the name, which is inspected once the index has moved on by 5.
                        s.Ensure(6);
                        // The same difference-ORing idea as the attribute tests, applied to the
                        // end tag. The first 32-bit read covers the two opener units, the second
                        // covers two name units, and a 16-bit read covers the last name unit.
                        if((*((UInt32*)(s.m_aw + s.m_dwIdx))
                          ^ 0x002f003c) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 2))
                         ^ 0x00540053) != 0 ||
                           *((UInt16*)s.m_aw + s.m_dwIdx + 4) != 0x41) {
                            // If something other than this end tag comes next, SkipUnknownElements
                            // passes over the extra content. The unconditional advance of 5 after
                            // it assumes the scanner is left at this element's end tag.
                            s.SkipUnknownElements("STA");
                        }
                        // 2 opener units + 3 name units = 5.
                        s.m_dwIdx += 5;
                        // Either the end tag closes right after the name, and that unit is
                        // consumed here, or CloseTag handles whatever lies between the name and
                        // the close.
                        if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3e) {
                            s.m_dwIdx += 1;
                        }
                        else {
                            s.CloseTag();
                        }
                        // Leaves the scanner at the next child's opening unit, which the VER test
                        // expects.
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();
                }
                else throw new XmlScanException(Error.ElementNotOptional, "STA");
                // STA, VER and REV are mandatory: if the next tag is not the one sought, scanning
                // stops with ElementNotOptional. Later children are optional and simply fall
                // through when absent, consuming nothing.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "VER"; 
                s.Ensure(5);
                
                // Look for VER
                if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x56 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 1))
                 ^ 0x00450056) == 0 &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 3) == 0x52 &&
                  s.bIsEndOfName(4)) {
                    s.m_dwIdx += 4;
                    // Any attributes on a simple-value child are skipped before its value is read.
                    // Reference children instead go through GetXmlType and their own FromXml,
                    // which deal with their attributes.
                    s.SkipAttributes();
                    
                    // Read in VER
                    obj.m_VER = s.GetInt32();
                    s.Ensure(6);
                    if((*((UInt32*)(s.m_aw + s.m_dwIdx))
                      ^ 0x002f003c) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 2))
                     ^ 0x00450056) != 0 ||
                       *((UInt16*)s.m_aw + s.m_dwIdx + 4) != 0x52) {
                        s.SkipUnknownElements("VER");
                    }
                    s.m_dwIdx += 5;
                    if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3e) {
                        s.m_dwIdx += 1;
                    }
                    else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                else throw new XmlScanException(Error.ElementNotOptional, "VER");
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "REV"; 
                s.Ensure(5);
                
                // Look for REV
                if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x52 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 1))
                 ^ 0x00450052) == 0 &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 3) == 0x56 &&
                  s.bIsEndOfName(4)) {
                    // Moves past the opening unit and the three-unit name REV; SkipAttributes then
                    // clears anything before the value.
                    s.m_dwIdx += 4;
                    s.SkipAttributes();
                    
                    // Read in REV
                    obj.m_REV = s.GetInt32();
                    s.Ensure(6);
                    if((*((UInt32*)(s.m_aw + s.m_dwIdx))
                      ^ 0x002f003c) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 2))
                     ^ 0x00450052) != 0 ||
                       *((UInt16*)s.m_aw + s.m_dwIdx + 4) != 0x56) {
                        s.SkipUnknownElements("REV");
                    }
                    s.m_dwIdx += 5;
                    if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3e) {
                        s.m_dwIdx += 1;
                    }
                    else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                else throw new XmlScanException(Error.ElementNotOptional, "REV");
                s.m_nTOS--;
                s.m_nTOS++;
                // From CBY on, the inherited children are optional. When the tag does not match,
                // nothing is consumed, and the next test sees the same position.
                s.m_asTagStack[s.m_nTOS] = "CBY"; 
                s.Ensure(5);
                
                // Look for CBY
                if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x43 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 1))
                 ^ 0x00420043) == 0 &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 3) == 0x59 &&
                  s.bIsEndOfName(4)) {
                    s.m_dwIdx += 4;
                    
                    // Read in CBY
                    bool bRead = true;
                    // The same thirteen-way type switch as STA; CBY accepts exactly the same
                    // derived classes.
                    string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if(sType == "DDX_REF_T") {
                        obj.m_CBY = DDX_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CT_T") {
                        obj.m_CBY = MO_CT_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
                        obj.m_CBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_ACTION-MEMBER-T") {
                        obj.m_CBY = MO_ACTION_MEMBER_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CNT-ELEM-REF_T") {
                        obj.m_CBY = MO_CNT_ELEM_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CIP-CONFIGURATION_T") {
                        obj.m_CBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CONFIGURATION-BASE-VALUE_T") {
                        obj.m_CBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_DATA-VARIANT-CONFIG_T") {
                        obj.m_CBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_DATA-VARIANT_T") {
                        obj.m_CBY = MO_DATA_VARIANT_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CRITERION-VALUE_T") {
                        obj.m_CBY = MO_CRITERION_VALUE_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_ENUM-TYPE-REF_T") {
                        obj.m_CBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "CONNECTION-POINT-REF_T") {
                        obj.m_CBY = CONNECTION_POINT_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "RASTER-SETUP_T") {
                        obj.m_CBY = RASTER_SETUP_T.FromXml(s, out bRead);
                    }
                    if(bRead) {
                        s.Ensure(6);
                        if((*((UInt32*)(s.m_aw + s.m_dwIdx))
                          ^ 0x002f003c) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 2))
                         ^ 0x00420043) != 0 ||
                           *((UInt16*)s.m_aw + s.m_dwIdx + 4) != 0x59) {
                            s.SkipUnknownElements("CBY");
                        }
                        s.m_dwIdx += 5;
                        if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3e) {
                            s.m_dwIdx += 1;
                        }
                        else {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "CTM"; 
                s.Ensure(5);
                
                // Look for CTM
                if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x43 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 1))
                 ^ 0x00540043) == 0 &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 3) == 0x4d &&
                  s.bIsEndOfName(4)) {
                    s.m_dwIdx += 4;
                    s.SkipAttributes();
                    
                    // Read in CTM
                    obj.m_CTM = s.GetString();
                    s.Ensure(6);
                    if((*((UInt32*)(s.m_aw + s.m_dwIdx))
                      ^ 0x002f003c) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 2))
                     ^ 0x00540043) != 0 ||
                       *((UInt16*)s.m_aw + s.m_dwIdx + 4) != 0x4d) {
                        s.SkipUnknownElements("CTM");
                    }
                    s.m_dwIdx += 5;
                    if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3e) {
                        s.m_dwIdx += 1;
                    }
                    else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "UBY"; 
                s.Ensure(5);
                
                // Look for UBY
                if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x55 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 1))
                 ^ 0x00420055) == 0 &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 3) == 0x59 &&
                  s.bIsEndOfName(4)) {
                    s.m_dwIdx += 4;
                    
                    // Read in UBY
                    bool bRead = true;
                    // UBY uses the same type switch as CBY and STA.
                    string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if(sType == "DDX_REF_T") {
                        obj.m_UBY = DDX_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CT_T") {
                        obj.m_UBY = MO_CT_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
                        obj.m_UBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_ACTION-MEMBER-T") {
                        obj.m_UBY = MO_ACTION_MEMBER_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CNT-ELEM-REF_T") {
                        obj.m_UBY = MO_CNT_ELEM_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CIP-CONFIGURATION_T") {
                        obj.m_UBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CONFIGURATION-BASE-VALUE_T") {
                        obj.m_UBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_DATA-VARIANT-CONFIG_T") {
                        obj.m_UBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_DATA-VARIANT_T") {
                        obj.m_UBY = MO_DATA_VARIANT_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CRITERION-VALUE_T") {
                        obj.m_UBY = MO_CRITERION_VALUE_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_ENUM-TYPE-REF_T") {
                        obj.m_UBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "CONNECTION-POINT-REF_T") {
                        obj.m_UBY = CONNECTION_POINT_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "RASTER-SETUP_T") {
                        obj.m_UBY = RASTER_SETUP_T.FromXml(s, out bRead);
                    }
                    if(bRead) {
                        s.Ensure(6);
                        if((*((UInt32*)(s.m_aw + s.m_dwIdx))
                          ^ 0x002f003c) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 2))
                         ^ 0x00420055) != 0 ||
                           *((UInt16*)s.m_aw + s.m_dwIdx + 4) != 0x59) {
                            s.SkipUnknownElements("UBY");
                        }
                        s.m_dwIdx += 5;
                        if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3e) {
                            s.m_dwIdx += 1;
                        }
                        else {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "UTM"; 
                s.Ensure(5);
                
                // Look for UTM
                if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x55 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 1))
                 ^ 0x00540055) == 0 &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 3) == 0x4d &&
                  s.bIsEndOfName(4)) {
                    s.m_dwIdx += 4;
                    s.SkipAttributes();
                    
                    // Read in UTM
                    obj.m_UTM = s.GetString();
                    s.Ensure(6);
                    if((*((UInt32*)(s.m_aw + s.m_dwIdx))
                      ^ 0x002f003c) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 2))
                     ^ 0x00540055) != 0 ||
                       *((UInt16*)s.m_aw + s.m_dwIdx + 4) != 0x4d) {
                        s.SkipUnknownElements("UTM");
                    }
                    s.m_dwIdx += 5;
                    if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3e) {
                        s.m_dwIdx += 1;
                    }
                    else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "PRE_STA"; 
                // The name PRE_STA is seven units long, so 1 + 7 + 1 = 9 units, and the name-end
                // test sits at offset 8.
                s.Ensure(9);
                
                // Look for PRE_STA
                if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x50 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 1))
                 ^ 0x00520050) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 3))
                 ^ 0x005f0045) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 5))
                 ^ 0x00540053) == 0 &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 7) == 0x41 &&
                  s.bIsEndOfName(8)) {
                    // Skips the opening unit plus seven name units.
                    s.m_dwIdx += 8;
                    
                    // Read in PRE_STA
                    bool bRead = true;
                    string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if(sType == "DDX_REF_T") {
                        obj.m_PRE_STA = DDX_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CT_T") {
                        obj.m_PRE_STA = MO_CT_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
                        obj.m_PRE_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_ACTION-MEMBER-T") {
                        obj.m_PRE_STA = MO_ACTION_MEMBER_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CNT-ELEM-REF_T") {
                        obj.m_PRE_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CIP-CONFIGURATION_T") {
                        obj.m_PRE_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CONFIGURATION-BASE-VALUE_T") {
                        obj.m_PRE_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_DATA-VARIANT-CONFIG_T") {
                        obj.m_PRE_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_DATA-VARIANT_T") {
                        obj.m_PRE_STA = MO_DATA_VARIANT_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CRITERION-VALUE_T") {
                        obj.m_PRE_STA = MO_CRITERION_VALUE_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_ENUM-TYPE-REF_T") {
                        obj.m_PRE_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "CONNECTION-POINT-REF_T") {
                        obj.m_PRE_STA = CONNECTION_POINT_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "RASTER-SETUP_T") {
                        obj.m_PRE_STA = RASTER_SETUP_T.FromXml(s, out bRead);
                    }
                    if(bRead) {
                        // For the end tag, 2 + 7 + 1 = 10 units: four 32-bit reads and one 16-bit
                        // read cover the nine units matched, plus the unit checked after the
                        // advance of 9.
                        s.Ensure(10);
                        if((*((UInt32*)(s.m_aw + s.m_dwIdx))
                          ^ 0x002f003c) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 2))
                         ^ 0x00520050) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 4))
                         ^ 0x005f0045) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 6))
                         ^ 0x00540053) != 0 ||
                           *((UInt16*)s.m_aw + s.m_dwIdx + 8) != 0x41) {
                            s.SkipUnknownElements("PRE_STA");
                        }
                        s.m_dwIdx += 9;
                        if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3e) {
                            s.m_dwIdx += 1;
                        }
                        else {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                // A repeated element: the loop keeps taking REM elements while the next tag
                // matches and leaves at the first other tag, which the ASAM-SDGS test then
                // examines.
                s.m_asTagStack[s.m_nTOS] = "REM"; 
                for(;;) {
                    s.Ensure(5);
                    
                    // Look for REM
                    if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c &&
                       *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x52 &&
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 1))
                     ^ 0x00450052) == 0 &&
                       *((UInt16*)s.m_aw + s.m_dwIdx + 3) == 0x4d &&
                      s.bIsEndOfName(4)) {
                        s.m_dwIdx += 4;
                        
                        // Read in REM
                        if(obj.m_REM == null)
                            obj.m_REM = new List<DDX_ML_STRING_T>();
                        // DDX_ML_STRING_T.FromXml is called directly, without GetXmlType, so REM
                        // items are always that exact class.
                        bool bRead;
                        // The item is added before its end tag is checked, so a mismatch there
                        // does not remove it from the list.
                        obj.m_REM.Add(DDX_ML_STRING_T.FromXml(s, out bRead));
                        if(bRead) {
                            s.Ensure(6);
                            if((*((UInt32*)(s.m_aw + s.m_dwIdx))
                              ^ 0x002f003c) != 0 ||
                              (*((UInt32*)(s.m_aw + s.m_dwIdx + 2))
                             ^ 0x00450052) != 0 ||
                               *((UInt16*)s.m_aw + s.m_dwIdx + 4) != 0x4d) {
                                s.SkipUnknownElements("REM");
                            }
                            s.m_dwIdx += 5;
                            if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3e) {
                                s.m_dwIdx += 1;
                            }
                            else {
                                s.CloseTag();
                            }
                            s.SkipWhitespace();
                        }
                        else s.SkipWhitespace();
                    }
                    else break;
                }
                // Drops spare capacity once the count is final. The list is still null when no REM
                // was found.
                if(obj.m_REM != null) 
                    obj.m_REM.TrimExcess();
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS"; 
                // ASAM-SDGS is nine units long: 1 + 9 + 1 = 11.
                s.Ensure(11);
                
                // Look for ASAM-SDGS
                if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x41 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 1))
                 ^ 0x00530041) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 3))
                 ^ 0x004d0041) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 5))
                 ^ 0x0053002d) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 7))
                 ^ 0x00470044) == 0 &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 9) == 0x53 &&
                  s.bIsEndOfName(10)) {
                    s.m_dwIdx += 10;
                    
                    // Read in ASAM-SDGS
                    bool bRead;
                        // Read as one fixed class, with no type switch, matching the two-argument
                        // ToXml call on the writing side.
                        obj.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bRead);
                    if(bRead) {
                        s.Ensure(12);
                        if((*((UInt32*)(s.m_aw + s.m_dwIdx))
                          ^ 0x002f003c) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 2))
                         ^ 0x00530041) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 4))
                         ^ 0x004d0041) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 6))
                         ^ 0x0053002d) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 8))
                         ^ 0x00470044) != 0 ||
                           *((UInt16*)s.m_aw + s.m_dwIdx + 10) != 0x53) {
                            s.SkipUnknownElements("ASAM-SDGS");
                        }
                        s.m_dwIdx += 11;
                        if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3e) {
                            s.m_dwIdx += 1;
                        }
                        else {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "SIM-DATATYPE"; 
                // SIM-DATATYPE has an even length of 12, so six 32-bit reads at offsets 1 through
                // 11 cover the whole name with no trailing 16-bit read. 1 + 12 + 1 = 14 units.
                s.Ensure(14);
                
                // Look for SIM-DATATYPE
                if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x53 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 1))
                 ^ 0x00490053) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 3))
                 ^ 0x002d004d) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 5))
                 ^ 0x00410044) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 7))
                 ^ 0x00410054) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 9))
                 ^ 0x00590054) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 11))
                 ^ 0x00450050) == 0 &&
                  s.bIsEndOfName(13)) {
                    s.m_dwIdx += 13;
                    
                    // Read in SIM-DATATYPE
                    bool bRead;
                        // SIM-DATATYPE and SW-DATATYPE are both read as MO_DATA_DEF_PROPS_T.
                        obj.m_SIM_DATATYPE = MO_DATA_DEF_PROPS_T.FromXml(s, out bRead);
                    if(bRead) {
                        s.Ensure(15);
                        if((*((UInt32*)(s.m_aw + s.m_dwIdx))
                          ^ 0x002f003c) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 2))
                         ^ 0x00490053) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 4))
                         ^ 0x002d004d) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 6))
                         ^ 0x00410044) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 8))
                         ^ 0x00410054) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 10))
                         ^ 0x00590054) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 12))
                         ^ 0x00450050) != 0) {
                            s.SkipUnknownElements("SIM-DATATYPE");
                        }
                        s.m_dwIdx += 14;
                        if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3e) {
                            s.m_dwIdx += 1;
                        }
                        else {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "SW-DATATYPE"; 
                // SW-DATATYPE is 11 units long, giving 1 + 11 + 1 = 13; the odd length adds a
                // final 16-bit read at offset 11.
                s.Ensure(13);
                
                // Look for SW-DATATYPE
                if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x53 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 1))
                 ^ 0x00570053) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 3))
                 ^ 0x0044002d) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 5))
                 ^ 0x00540041) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 7))
                 ^ 0x00540041) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 9))
                 ^ 0x00500059) == 0 &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 11) == 0x45 &&
                  s.bIsEndOfName(12)) {
                    s.m_dwIdx += 12;
                    
                    // Read in SW-DATATYPE
                    bool bRead;
                        obj.m_SW_DATATYPE = MO_DATA_DEF_PROPS_T.FromXml(s, out bRead);
                    if(bRead) {
                        s.Ensure(14);
                        if((*((UInt32*)(s.m_aw + s.m_dwIdx))
                          ^ 0x002f003c) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 2))
                         ^ 0x00570053) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 4))
                         ^ 0x0044002d) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 6))
                         ^ 0x00540041) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 8))
                         ^ 0x00540041) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 10))
                         ^ 0x00500059) != 0 ||
                           *((UInt16*)s.m_aw + s.m_dwIdx + 12) != 0x45) {
                            s.SkipUnknownElements("SW-DATATYPE");
                        }
                        s.m_dwIdx += 13;
                        if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3e) {
                            s.m_dwIdx += 1;
                        }
                        else {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                // The CT loop collects repeated CT children. Ensure(4) is 1 + 2 + 1. The single
                // 32-bit read covers both name units, and bIsEndOfName(3) stops a longer name that
                // starts with the same two units from being taken as CT.
                s.m_asTagStack[s.m_nTOS] = "CT"; 
                for(;;) {
                    s.Ensure(4);
                    
                    // Look for CT
                    if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c &&
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 1))
                     ^ 0x00540043) == 0 &&
                      s.bIsEndOfName(3)) {
                        s.m_dwIdx += 3;
                        
                        // Read in CT
                        if(obj.m_CT == null)
                            obj.m_CT = new List<MO_CT_T>();
                        bool bRead;
                        // Always MO_CT_T, with no type switch. Each match appends one item,
                        // whether or not the item's end tag then matches.
                        obj.m_CT.Add(MO_CT_T.FromXml(s, out bRead));
                        if(bRead) {
                            // Five units for the end tag: two 32-bit reads cover the opener and
                            // the two-unit name, plus the unit inspected after the advance of 4.
                            s.Ensure(5);
                            if((*((UInt32*)(s.m_aw + s.m_dwIdx))
                             ^ 0x002f003c) != 0 ||
                              (*((UInt32*)(s.m_aw + s.m_dwIdx + 2))
                             ^ 0x00540043) != 0) {
                                s.SkipUnknownElements("CT");
                            }
                            s.m_dwIdx += 4;
                            if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3e) {
                                s.m_dwIdx += 1;
                            }
                            else {
                                s.CloseTag();
                            }
                            s.SkipWhitespace();
                        }
                        else s.SkipWhitespace();
                    }
                    else break;
                }
                // Same trimming as REM; m_CT stays null if no CT was seen.
                if(obj.m_CT != null) 
                    obj.m_CT.TrimExcess();
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "TEMPLATE"; 
                // TEMPLATE is eight units long, so 1 + 8 + 1 = 10, checked by four 32-bit reads
                // after the first-unit test.
                s.Ensure(10);
                
                // Look for TEMPLATE
                if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x54 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 1))
                 ^ 0x00450054) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 3))
                 ^ 0x0050004d) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 5))
                 ^ 0x0041004c) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 7))
                 ^ 0x00450054) == 0 &&
                  s.bIsEndOfName(9)) {
                    s.m_dwIdx += 9;
                    
                    // Read in TEMPLATE
                    bool bRead = true;
                    string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if(sType == "DDX_REF_T") {
                        obj.m_TEMPLATE = DDX_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CT_T") {
                        obj.m_TEMPLATE = MO_CT_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
                        obj.m_TEMPLATE = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_ACTION-MEMBER-T") {
                        obj.m_TEMPLATE = MO_ACTION_MEMBER_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CNT-ELEM-REF_T") {
                        obj.m_TEMPLATE = MO_CNT_ELEM_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CIP-CONFIGURATION_T") {
                        obj.m_TEMPLATE = MO_CIP_CONFIGURATION_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CONFIGURATION-BASE-VALUE_T") {
                        obj.m_TEMPLATE = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_DATA-VARIANT-CONFIG_T") {
                        obj.m_TEMPLATE = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_DATA-VARIANT_T") {
                        obj.m_TEMPLATE = MO_DATA_VARIANT_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CRITERION-VALUE_T") {
                        obj.m_TEMPLATE = MO_CRITERION_VALUE_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_ENUM-TYPE-REF_T") {
                        obj.m_TEMPLATE = MO_ENUM_TYPE_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "CONNECTION-POINT-REF_T") {
                        obj.m_TEMPLATE = CONNECTION_POINT_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "RASTER-SETUP_T") {
                        obj.m_TEMPLATE = RASTER_SETUP_T.FromXml(s, out bRead);
                    }
                    if(bRead) {
                        s.Ensure(11);
                        if((*((UInt32*)(s.m_aw + s.m_dwIdx))
                          ^ 0x002f003c) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 2))
                         ^ 0x00450054) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 4))
                         ^ 0x0050004d) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 6))
                         ^ 0x0041004c) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 8))
                         ^ 0x00450054) != 0) {
                            s.SkipUnknownElements("TEMPLATE");
                        }
                        s.m_dwIdx += 10;
                        if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3e) {
                            s.m_dwIdx += 1;
                        }
                        else {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "PREVIOUS-TEMPLATE"; 
                // PREVIOUS-TEMPLATE is 17 units long: 1 + 17 + 1 = 19, and bIsEndOfName(18) checks
                // the unit right after the name.
                s.Ensure(19);
                
                // Look for PREVIOUS-TEMPLATE
                if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x50 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 1))
                 ^ 0x00520050) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 3))
                 ^ 0x00560045) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 5))
                 ^ 0x004f0049) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 7))
                 ^ 0x00530055) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 9))
                 ^ 0x0054002d) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 11))
                 ^ 0x004d0045) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 13))
                 ^ 0x004c0050) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 15))
                 ^ 0x00540041) == 0 &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 17) == 0x45 &&
                  s.bIsEndOfName(18)) {
                    s.m_dwIdx += 18;
                    
                    // Read in PREVIOUS-TEMPLATE
                    bool bRead = true;
                    // The same type switch as TEMPLATE. Keeping the branch lists in step matters,
                    // since ToXml passes DDX_REF_T as the declared type for each of these
                    // reference children.
                    string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if(sType == "DDX_REF_T") {
                        obj.m_PREVIOUS_TEMPLATE = DDX_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CT_T") {
                        obj.m_PREVIOUS_TEMPLATE = MO_CT_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
                        obj.m_PREVIOUS_TEMPLATE = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_ACTION-MEMBER-T") {
                        obj.m_PREVIOUS_TEMPLATE = MO_ACTION_MEMBER_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CNT-ELEM-REF_T") {
                        obj.m_PREVIOUS_TEMPLATE = MO_CNT_ELEM_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CIP-CONFIGURATION_T") {
                        obj.m_PREVIOUS_TEMPLATE = MO_CIP_CONFIGURATION_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CONFIGURATION-BASE-VALUE_T") {
                        obj.m_PREVIOUS_TEMPLATE = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_DATA-VARIANT-CONFIG_T") {
                        obj.m_PREVIOUS_TEMPLATE = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_DATA-VARIANT_T") {
                        obj.m_PREVIOUS_TEMPLATE = MO_DATA_VARIANT_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CRITERION-VALUE_T") {
                        obj.m_PREVIOUS_TEMPLATE = MO_CRITERION_VALUE_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_ENUM-TYPE-REF_T") {
                        obj.m_PREVIOUS_TEMPLATE = MO_ENUM_TYPE_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "CONNECTION-POINT-REF_T") {
                        obj.m_PREVIOUS_TEMPLATE = CONNECTION_POINT_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "RASTER-SETUP_T") {
                        obj.m_PREVIOUS_TEMPLATE = RASTER_SETUP_T.FromXml(s, out bRead);
                    }
                    if(bRead) {
                        s.Ensure(20);
                        if((*((UInt32*)(s.m_aw + s.m_dwIdx))
                          ^ 0x002f003c) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 2))
                         ^ 0x00520050) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 4))
                         ^ 0x00560045) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 6))
                         ^ 0x004f0049) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 8))
                         ^ 0x00530055) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 10))
                         ^ 0x0054002d) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 12))
                         ^ 0x004d0045) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 14))
                         ^ 0x004c0050) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 16))
                         ^ 0x00540041) != 0 ||
                           *((UInt16*)s.m_aw + s.m_dwIdx + 18) != 0x45) {
                            s.SkipUnknownElements("PREVIOUS-TEMPLATE");
                        }
                        s.m_dwIdx += 19;
                        if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3e) {
                            s.m_dwIdx += 1;
                        }
                        else {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "FROM-EXTERNAL-SOURCE"; 
                // FROM-EXTERNAL-SOURCE is the last inherited child; this class's own members
                // follow it.
                s.Ensure(22);
                
                // Look for FROM-EXTERNAL-SOURCE
                if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x46 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 1))
                 ^ 0x00520046) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 3))
                 ^ 0x004d004f) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 5))
                 ^ 0x0045002d) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 7))
                 ^ 0x00540058) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 9))
                 ^ 0x00520045) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 11))
                 ^ 0x0041004e) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 13))
                 ^ 0x002d004c) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 15))
                 ^ 0x004f0053) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 17))
                 ^ 0x00520055) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 19))
                 ^ 0x00450043) == 0 &&
                  s.bIsEndOfName(21)) {
                    s.m_dwIdx += 21;
                    s.SkipAttributes();
                    
                    // Read in FROM-EXTERNAL-SOURCE
                    obj.m_FROM_EXTERNAL_SOURCE = s.GetBoolean();
                    obj.m_FROM_EXTERNAL_SOURCESpecified = true;
                    s.Ensure(23);
                    if((*((UInt32*)(s.m_aw + s.m_dwIdx))
                      ^ 0x002f003c) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 2))
                     ^ 0x00520046) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 4))
                     ^ 0x004d004f) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 6))
                     ^ 0x0045002d) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 8))
                     ^ 0x00540058) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 10))
                     ^ 0x00520045) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 12))
                     ^ 0x0041004e) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 14))
                     ^ 0x002d004c) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 16))
                     ^ 0x004f0053) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 18))
                     ^ 0x00520055) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 20))
                     ^ 0x00450043) != 0) {
                        s.SkipUnknownElements("FROM-EXTERNAL-SOURCE");
                    }
                    // Moves past the two opener units and the 20-unit name: 2 + 20 = 22.
                    s.m_dwIdx += 22;
                    if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3e) {
                        s.m_dwIdx += 1;
                    }
                    else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "PACKED-BIT"; 
                // PACKED-BIT is 10 units long: 1 + 10 + 1 = 12, with five 32-bit reads covering
                // units 1 through 10.
                s.Ensure(12);
                
                // Look for PACKED-BIT
                if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x50 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 1))
                 ^ 0x00410050) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 3))
                 ^ 0x004b0043) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 5))
                 ^ 0x00440045) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 7))
                 ^ 0x0042002d) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 9))
                 ^ 0x00540049) == 0 &&
                  s.bIsEndOfName(11)) {
                    s.m_dwIdx += 11;
                    s.SkipAttributes();
                    
                    // Read in PACKED-BIT
                    obj.m_PACKED_BIT = s.GetBoolean();
                    obj.m_PACKED_BITSpecified = true;
                    s.Ensure(13);
                    if((*((UInt32*)(s.m_aw + s.m_dwIdx))
                      ^ 0x002f003c) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 2))
                     ^ 0x00410050) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 4))
                     ^ 0x004b0043) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 6))
                     ^ 0x00440045) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 8))
                     ^ 0x0042002d) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 10))
                     ^ 0x00540049) != 0) {
                        s.SkipUnknownElements("PACKED-BIT");
                    }
                    s.m_dwIdx += 12;
                    if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3e) {
                        s.m_dwIdx += 1;
                    }
                    else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "IS-MESSAGE"; 
                // IS-MESSAGE is also 10 units long, so its sizes match PACKED-BIT: 12 for the
                // start test and 13 for the end tag.
                s.Ensure(12);
                
                // Look for IS-MESSAGE
                if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x49 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 1))
                 ^ 0x00530049) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 3))
                 ^ 0x004d002d) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 5))
                 ^ 0x00530045) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 7))
                 ^ 0x00410053) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 9))
                 ^ 0x00450047) == 0 &&
                  s.bIsEndOfName(11)) {
                    s.m_dwIdx += 11;
                    s.SkipAttributes();
                    
                    // Read in IS-MESSAGE
                    obj.m_IS_MESSAGE = s.GetBoolean();
                    obj.m_IS_MESSAGESpecified = true;
                    s.Ensure(13);
                    if((*((UInt32*)(s.m_aw + s.m_dwIdx))
                      ^ 0x002f003c) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 2))
                     ^ 0x00530049) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 4))
                     ^ 0x004d002d) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 6))
                     ^ 0x00530045) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 8))
                     ^ 0x00410053) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 10))
                     ^ 0x00450047) != 0) {
                        s.SkipUnknownElements("IS-MESSAGE");
                    }
                    s.m_dwIdx += 12;
                    if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3e) {
                        s.m_dwIdx += 1;
                    }
                    else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "MEMORY-ALLOCATION"; 
                // MEMORY-ALLOCATION is 17 units long: 1 + 17 + 1 = 19.
                s.Ensure(19);
                
                // Look for MEMORY-ALLOCATION
                if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x4d &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 1))
                 ^ 0x0045004d) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 3))
                 ^ 0x004f004d) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 5))
                 ^ 0x00590052) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 7))
                 ^ 0x0041002d) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 9))
                 ^ 0x004c004c) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 11))
                 ^ 0x0043004f) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 13))
                 ^ 0x00540041) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 15))
                 ^ 0x004f0049) == 0 &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 17) == 0x4e &&
                  s.bIsEndOfName(18)) {
                    s.m_dwIdx += 18;
                    s.SkipAttributes();
                    
                    // Read in MEMORY-ALLOCATION
                    obj.m_MEMORY_ALLOCATION = (MO_MEMORY_ALLOCATION_T)s.GetEnumValue(EnumLabels.aMO_MEMORY_ALLOCATION_T);
                    obj.m_MEMORY_ALLOCATIONSpecified = true;
                    s.Ensure(20);
                    if((*((UInt32*)(s.m_aw + s.m_dwIdx))
                      ^ 0x002f003c) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 2))
                     ^ 0x0045004d) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 4))
                     ^ 0x004f004d) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 6))
                     ^ 0x00590052) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 8))
                     ^ 0x0041002d) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 10))
                     ^ 0x004c004c) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 12))
                     ^ 0x0043004f) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 14))
                     ^ 0x00540041) != 0 ||
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 16))
                     ^ 0x004f0049) != 0 ||
                       *((UInt16*)s.m_aw + s.m_dwIdx + 18) != 0x4e) {
                        s.SkipUnknownElements("MEMORY-ALLOCATION");
                    }
                    s.m_dwIdx += 19;
                    if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3e) {
                        s.m_dwIdx += 1;
                    }
                    else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "TASK"; 
                // TASK is four units long: 1 + 4 + 1 = 6.
                s.Ensure(6);
                
                // Look for TASK
                if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x54 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 1))
                 ^ 0x00410054) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 3))
                 ^ 0x004b0053) == 0 &&
                  s.bIsEndOfName(5)) {
                    s.m_dwIdx += 5;
                    
                    // Read in TASK
                    bool bRead = true;
                    // Single-reference slot with the thirteen-name type switch shared by STA,
                    // TEMPLATE and the section slots.
                    string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if(sType == "DDX_REF_T") {
                        obj.m_TASK = DDX_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CT_T") {
                        obj.m_TASK = MO_CT_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
                        obj.m_TASK = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_ACTION-MEMBER-T") {
                        obj.m_TASK = MO_ACTION_MEMBER_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CNT-ELEM-REF_T") {
                        obj.m_TASK = MO_CNT_ELEM_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CIP-CONFIGURATION_T") {
                        obj.m_TASK = MO_CIP_CONFIGURATION_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CONFIGURATION-BASE-VALUE_T") {
                        obj.m_TASK = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_DATA-VARIANT-CONFIG_T") {
                        obj.m_TASK = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_DATA-VARIANT_T") {
                        obj.m_TASK = MO_DATA_VARIANT_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CRITERION-VALUE_T") {
                        obj.m_TASK = MO_CRITERION_VALUE_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_ENUM-TYPE-REF_T") {
                        obj.m_TASK = MO_ENUM_TYPE_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "CONNECTION-POINT-REF_T") {
                        obj.m_TASK = CONNECTION_POINT_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "RASTER-SETUP_T") {
                        obj.m_TASK = RASTER_SETUP_T.FromXml(s, out bRead);
                    }
                    if(bRead) {
                        // End tag: 2 + 4 + 1 = 7 units.
                        s.Ensure(7);
                        if((*((UInt32*)(s.m_aw + s.m_dwIdx))
                          ^ 0x002f003c) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 2))
                         ^ 0x00410054) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 4))
                         ^ 0x004b0053) != 0) {
                            s.SkipUnknownElements("TASK");
                        }
                        s.m_dwIdx += 6;
                        if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3e) {
                            s.m_dwIdx += 1;
                        }
                        else {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                // The ASSIGNED-TASK loop runs like the REM and CT loops, ending at the first tag
                // that is not ASSIGNED-TASK.
                s.m_asTagStack[s.m_nTOS] = "ASSIGNED-TASK"; 
                for(;;) {
                    // ASSIGNED-TASK is 13 units long: 1 + 13 + 1 = 15.
                    s.Ensure(15);
                    
                    // Look for ASSIGNED-TASK
                    if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c &&
                       *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x41 &&
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 1))
                     ^ 0x00530041) == 0 &&
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 3))
                     ^ 0x00490053) == 0 &&
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 5))
                     ^ 0x004e0047) == 0 &&
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 7))
                     ^ 0x00440045) == 0 &&
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 9))
                     ^ 0x0054002d) == 0 &&
                      (*((UInt32*)(s.m_aw + s.m_dwIdx + 11))
                     ^ 0x00530041) == 0 &&
                       *((UInt16*)s.m_aw + s.m_dwIdx + 13) == 0x4b &&
                      s.bIsEndOfName(14)) {
                        s.m_dwIdx += 14;
                        
                        // Read in ASSIGNED-TASK
                        if(obj.m_ASSIGNED_TASK == null)
                            obj.m_ASSIGNED_TASK = new List<DDX_REF_T>();
                        bool bRead = true;
                        // This switch accepts three names the single-reference slots in this
                        // method do not: MO_IF-ELEM-REF_T, MO_CONFIGURATION-VALUE_T and
                        // MO_CONTAINER-SPECIFIC-VALUE_T. When sType matches no branch, nothing is
                        // added, but the list already created stays in place, and the end-tag
                        // handling continues.
                        string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        if(sType == "DDX_REF_T") {
                            obj.m_ASSIGNED_TASK.Add(DDX_REF_T.FromXml(s, out bRead));
                        }
                        else if(sType == "MO_CT_T") {
                            obj.m_ASSIGNED_TASK.Add(MO_CT_T.FromXml(s, out bRead));
                        }
                        else if(sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
                            obj.m_ASSIGNED_TASK.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bRead));
                        }
                        else if(sType == "MO_ACTION-MEMBER-T") {
                            obj.m_ASSIGNED_TASK.Add(MO_ACTION_MEMBER_T.FromXml(s, out bRead));
                        }
                        else if(sType == "MO_CNT-ELEM-REF_T") {
                            obj.m_ASSIGNED_TASK.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bRead));
                        }
                        else if(sType == "MO_IF-ELEM-REF_T") {
                            obj.m_ASSIGNED_TASK.Add(MO_IF_ELEM_REF_T.FromXml(s, out bRead));
                        }
                        else if(sType == "MO_CIP-CONFIGURATION_T") {
                            obj.m_ASSIGNED_TASK.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bRead));
                        }
                        else if(sType == "MO_CONFIGURATION-BASE-VALUE_T") {
                            obj.m_ASSIGNED_TASK.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bRead));
                        }
                        else if(sType == "MO_CONFIGURATION-VALUE_T") {
                            obj.m_ASSIGNED_TASK.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bRead));
                        }
                        else if(sType == "MO_CONTAINER-SPECIFIC-VALUE_T") {
                            obj.m_ASSIGNED_TASK.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bRead));
                        }
                        else if(sType == "MO_DATA-VARIANT-CONFIG_T") {
                            obj.m_ASSIGNED_TASK.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bRead));
                        }
                        else if(sType == "MO_DATA-VARIANT_T") {
                            obj.m_ASSIGNED_TASK.Add(MO_DATA_VARIANT_T.FromXml(s, out bRead));
                        }
                        else if(sType == "MO_CRITERION-VALUE_T") {
                            obj.m_ASSIGNED_TASK.Add(MO_CRITERION_VALUE_T.FromXml(s, out bRead));
                        }
                        else if(sType == "MO_ENUM-TYPE-REF_T") {
                            obj.m_ASSIGNED_TASK.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bRead));
                        }
                        else if(sType == "CONNECTION-POINT-REF_T") {
                            obj.m_ASSIGNED_TASK.Add(CONNECTION_POINT_REF_T.FromXml(s, out bRead));
                        }
                        else if(sType == "RASTER-SETUP_T") {
                            obj.m_ASSIGNED_TASK.Add(RASTER_SETUP_T.FromXml(s, out bRead));
                        }
                        if(bRead) {
                            s.Ensure(16);
                            if((*((UInt32*)(s.m_aw + s.m_dwIdx))
                              ^ 0x002f003c) != 0 ||
                              (*((UInt32*)(s.m_aw + s.m_dwIdx + 2))
                             ^ 0x00530041) != 0 ||
                              (*((UInt32*)(s.m_aw + s.m_dwIdx + 4))
                             ^ 0x00490053) != 0 ||
                              (*((UInt32*)(s.m_aw + s.m_dwIdx + 6))
                             ^ 0x004e0047) != 0 ||
                              (*((UInt32*)(s.m_aw + s.m_dwIdx + 8))
                             ^ 0x00440045) != 0 ||
                              (*((UInt32*)(s.m_aw + s.m_dwIdx + 10))
                             ^ 0x0054002d) != 0 ||
                              (*((UInt32*)(s.m_aw + s.m_dwIdx + 12))
                             ^ 0x00530041) != 0 ||
                               *((UInt16*)s.m_aw + s.m_dwIdx + 14) != 0x4b) {
                                s.SkipUnknownElements("ASSIGNED-TASK");
                            }
                            s.m_dwIdx += 15;
                            if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3e) {
                                s.m_dwIdx += 1;
                            }
                            else {
                                s.CloseTag();
                            }
                            s.SkipWhitespace();
                        }
                        else s.SkipWhitespace();
                    }
                    else break;
                }
                // After trimming, m_ASSIGNED_TASK may be non-null but empty if every matched
                // element had a type outside the switch.
                if(obj.m_ASSIGNED_TASK != null) 
                    obj.m_ASSIGNED_TASK.TrimExcess();
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "MEMORY-SECTION"; 
                // MEMORY-SECTION is 14 units long: 1 + 14 + 1 = 16, with seven 32-bit reads
                // covering units 1 through 14.
                s.Ensure(16);
                
                // Look for MEMORY-SECTION
                if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x4d &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 1))
                 ^ 0x0045004d) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 3))
                 ^ 0x004f004d) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 5))
                 ^ 0x00590052) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 7))
                 ^ 0x0053002d) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 9))
                 ^ 0x00430045) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 11))
                 ^ 0x00490054) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 13))
                 ^ 0x004e004f) == 0 &&
                  s.bIsEndOfName(15)) {
                    s.m_dwIdx += 15;
                    
                    // Read in MEMORY-SECTION
                    bool bRead = true;
                    string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if(sType == "DDX_REF_T") {
                        obj.m_MEMORY_SECTION = DDX_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CT_T") {
                        obj.m_MEMORY_SECTION = MO_CT_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
                        obj.m_MEMORY_SECTION = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_ACTION-MEMBER-T") {
                        obj.m_MEMORY_SECTION = MO_ACTION_MEMBER_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CNT-ELEM-REF_T") {
                        obj.m_MEMORY_SECTION = MO_CNT_ELEM_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CIP-CONFIGURATION_T") {
                        obj.m_MEMORY_SECTION = MO_CIP_CONFIGURATION_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CONFIGURATION-BASE-VALUE_T") {
                        obj.m_MEMORY_SECTION = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_DATA-VARIANT-CONFIG_T") {
                        obj.m_MEMORY_SECTION = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_DATA-VARIANT_T") {
                        obj.m_MEMORY_SECTION = MO_DATA_VARIANT_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CRITERION-VALUE_T") {
                        obj.m_MEMORY_SECTION = MO_CRITERION_VALUE_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_ENUM-TYPE-REF_T") {
                        obj.m_MEMORY_SECTION = MO_ENUM_TYPE_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "CONNECTION-POINT-REF_T") {
                        obj.m_MEMORY_SECTION = CONNECTION_POINT_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "RASTER-SETUP_T") {
                        obj.m_MEMORY_SECTION = RASTER_SETUP_T.FromXml(s, out bRead);
                    }
                    if(bRead) {
                        s.Ensure(17);
                        if((*((UInt32*)(s.m_aw + s.m_dwIdx))
                          ^ 0x002f003c) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 2))
                         ^ 0x0045004d) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 4))
                         ^ 0x004f004d) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 6))
                         ^ 0x00590052) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 8))
                         ^ 0x0053002d) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 10))
                         ^ 0x00430045) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 12))
                         ^ 0x00490054) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 14))
                         ^ 0x004e004f) != 0) {
                            s.SkipUnknownElements("MEMORY-SECTION");
                        }
                        s.m_dwIdx += 16;
                        if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3e) {
                            s.m_dwIdx += 1;
                        }
                        else {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ROM-SECTION"; 
                // ROM-SECTION is 11 units long: 1 + 11 + 1 = 13.
                s.Ensure(13);
                
                // Look for ROM-SECTION
                if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x52 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 1))
                 ^ 0x004f0052) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 3))
                 ^ 0x002d004d) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 5))
                 ^ 0x00450053) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 7))
                 ^ 0x00540043) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 9))
                 ^ 0x004f0049) == 0 &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 11) == 0x4e &&
                  s.bIsEndOfName(12)) {
                    s.m_dwIdx += 12;
                    
                    // Read in ROM-SECTION
                    bool bRead = true;
                    string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if(sType == "DDX_REF_T") {
                        obj.m_ROM_SECTION = DDX_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CT_T") {
                        obj.m_ROM_SECTION = MO_CT_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
                        obj.m_ROM_SECTION = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_ACTION-MEMBER-T") {
                        obj.m_ROM_SECTION = MO_ACTION_MEMBER_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CNT-ELEM-REF_T") {
                        obj.m_ROM_SECTION = MO_CNT_ELEM_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CIP-CONFIGURATION_T") {
                        obj.m_ROM_SECTION = MO_CIP_CONFIGURATION_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CONFIGURATION-BASE-VALUE_T") {
                        obj.m_ROM_SECTION = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_DATA-VARIANT-CONFIG_T") {
                        obj.m_ROM_SECTION = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_DATA-VARIANT_T") {
                        obj.m_ROM_SECTION = MO_DATA_VARIANT_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_CRITERION-VALUE_T") {
                        obj.m_ROM_SECTION = MO_CRITERION_VALUE_T.FromXml(s, out bRead);
                    }
                    else if(sType == "MO_ENUM-TYPE-REF_T") {
                        obj.m_ROM_SECTION = MO_ENUM_TYPE_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "CONNECTION-POINT-REF_T") {
                        obj.m_ROM_SECTION = CONNECTION_POINT_REF_T.FromXml(s, out bRead);
                    }
                    else if(sType == "RASTER-SETUP_T") {
                        obj.m_ROM_SECTION = RASTER_SETUP_T.FromXml(s, out bRead);
                    }
                    if(bRead) {
                        s.Ensure(14);
                        if((*((UInt32*)(s.m_aw + s.m_dwIdx))
                          ^ 0x002f003c) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 2))
                         ^ 0x004f0052) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 4))
                         ^ 0x002d004d) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 6))
                         ^ 0x00450053) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 8))
                         ^ 0x00540043) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 10))
                         ^ 0x004f0049) != 0 ||
                           *((UInt16*)s.m_aw + s.m_dwIdx + 12) != 0x4e) {
                            s.SkipUnknownElements("ROM-SECTION");
                        }
                        s.m_dwIdx += 13;
                        if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3e) {
                            s.m_dwIdx += 1;
                        }
                        else {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ACCESS-MODE"; 
                // ACCESS-MODE is 11 units long: 1 + 11 + 1 = 13, the same sizes as ROM-SECTION.
                s.Ensure(13);
                
                // Look for ACCESS-MODE
                if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3c &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 1) == 0x41 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 1))
                 ^ 0x00430041) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 3))
                 ^ 0x00450043) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 5))
                 ^ 0x00530053) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 7))
                 ^ 0x004d002d) == 0 &&
                  (*((UInt32*)(s.m_aw + s.m_dwIdx + 9))
                 ^ 0x0044004f) == 0 &&
                   *((UInt16*)s.m_aw + s.m_dwIdx + 11) == 0x45 &&
                  s.bIsEndOfName(12)) {
                    s.m_dwIdx += 12;
                    
                    // Read in ACCESS-MODE
                    bool bRead;
                        // Read as MO_ACCESS_MODE_T directly, the last child this method looks for.
                        // Anything after it is left for the caller.
                        obj.m_ACCESS_MODE = MO_ACCESS_MODE_T.FromXml(s, out bRead);
                    if(bRead) {
                        s.Ensure(14);
                        if((*((UInt32*)(s.m_aw + s.m_dwIdx))
                          ^ 0x002f003c) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 2))
                         ^ 0x00430041) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 4))
                         ^ 0x00450043) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 6))
                         ^ 0x00530053) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 8))
                         ^ 0x004d002d) != 0 ||
                          (*((UInt32*)(s.m_aw + s.m_dwIdx + 10))
                         ^ 0x0044004f) != 0 ||
                           *((UInt16*)s.m_aw + s.m_dwIdx + 12) != 0x45) {
                            s.SkipUnknownElements("ACCESS-MODE");
                        }
                        s.m_dwIdx += 13;
                        if(*((UInt16*)s.m_aw + s.m_dwIdx) == 0x3e) {
                            s.m_dwIdx += 1;
                        }
                        else {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();
                }
                // Pops the entry pushed before STA, restoring the caller's tag-stack depth.
                s.m_nTOS--;
                
                ////////////////////////////////////////////////////////////////////////
                // Done scanning MO_INSTR_T's subtags.
                ////////////////////////////////////////////////////////////////////////
            }
            // Returned even when bScanEndTag is false; in that case no children were scanned and
            // only the attributes are set.
            return obj;
        } /* FromXml() */
    }
} /* namespace MELRELOR */

#pragma warning restore 1591
