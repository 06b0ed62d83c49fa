/*
 * Reads and writes a container-specific value record as XML. It adds an optional boolean, an
 * optional CIP-VALUES child and three optional relevance strings to the inherited ID-REF attribute
 * and the inherited VALUES-CODED, VALUES-PHYS and DATASPACE children. ToXml writes the start tag
 * with ID-REF, then each member that is set as a child element in a fixed order, then the end tag.
 * FromXml reads that layout from an XmlHelper.XmlScanner, comparing raw UTF-16 characters in the
 * scanner buffer with the expected names. It passes nested records to the child types' own FromXml
 * methods. Both methods use the same element order, so output from ToXml is in the order FromXml
 * expects.
 */
using System.Text;

namespace MELRELOR
{
    /// <summary>
    /// Data holder whose members each map to one optional child element. A null reference or an
    /// unset flag means that element is left out on output.
    /// </summary>
    public class MO_CONTAINER_SPECIFIC_VALUE_T : MELRELOR.MO_CONFIGURATION_BASE_VALUE_T {
        /// <summary>
        /// Meaningful only while m_USE_IN_ETK_RAMSpecified is true. When the flag is false the
        /// value is neither written nor known to have come from input.
        /// </summary>
        protected bool m_USE_IN_ETK_RAM;
        /// <summary>
        /// Presence flag for the boolean, because a plain bool cannot be null. It is set by the
        /// USE_IN_ETK_RAM setter and by FromXml when the element is found.
        /// </summary>
        protected bool m_USE_IN_ETK_RAMSpecified;
        /// <summary>
        /// Nested record written and read through MO_CIP_VALUES_T's own ToXml and FromXml. It stays
        /// null when the element is absent.
        /// </summary>
        protected MELRELOR.MO_CIP_VALUES_T m_CIP_VALUES;
        /// <summary>
        /// The three relevance strings are kept as raw text with no parsing. Null means the element
        /// is left out, while an empty string still writes an empty element.
        /// </summary>
        protected string m_SAFETY_RELEVANCE;
        protected string m_OBD_RELEVANCE;
        protected string m_DOCU_RELEVANCE;

        /// <summary>
        /// Writing this property also marks the value as present, so assigning false still produces
        /// an element that holds false.
        /// </summary>
        public bool USE_IN_ETK_RAM {
            get {
                return m_USE_IN_ETK_RAM;
            }
            set {
                m_USE_IN_ETK_RAM = value;
                // Without this line, a value set in code would be silently dropped by ToXml, which
                // only checks the flag.
                m_USE_IN_ETK_RAMSpecified = true;
            }
        }

        /// <summary>
        /// Setting this to false hides the boolean from ToXml without changing m_USE_IN_ETK_RAM.
        /// Setting it to true makes ToXml write whatever value the boolean holds, even the default
        /// false.
        /// </summary>
        public bool USE_IN_ETK_RAMSpecified {
            get {
                return m_USE_IN_ETK_RAMSpecified;
            }
            set {
                m_USE_IN_ETK_RAMSpecified = value;
            }
        }

        public MELRELOR.MO_CIP_VALUES_T CIP_VALUES {
            get {
                return m_CIP_VALUES;
            }
            set {
                m_CIP_VALUES = value;
            }
        }

        public string SAFETY_RELEVANCE {
            get {
                return m_SAFETY_RELEVANCE;
            }
            set {
                m_SAFETY_RELEVANCE = value;
            }
        }

        public string OBD_RELEVANCE {
            get {
                return m_OBD_RELEVANCE;
            }
            set {
                m_OBD_RELEVANCE = value;
            }
        }

        public string DOCU_RELEVANCE {
            get {
                return m_DOCU_RELEVANCE;
            }
            set {
                m_DOCU_RELEVANCE = value;
            }
        }

        /// <summary>
        /// Writes this record as an element named sTag. sType is the element type the caller
        /// expects, and it is used to decide whether an xsi:type attribute is needed. The size
        /// estimate adds fixed overheads to the tag length and allows eight bytes per ID-REF
        /// character. For example, a tag of length 4 and an ID-REF of length 2 give 5+4+10+16+29+12
        /// = 76. A null ID-REF adds nothing to the estimate.
        /// </summary>
        internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType) {
            // calculate the required buffer size
            int nBytesNeeded = 5 + sTag.Length
                + 10 + (((this.m_ID_REF != (null)))? (this.m_ID_REF.Length * 8) : 0)
                + 29
                + 12;

            // Ensure that we have enough space in the buffer
            sbXml.Ensure((uint)nBytesNeeded);

            // The start tag and its ID-REF attribute are written with InternalAppend right after
            // the Ensure call that sized them. Child elements below are written with Append and
            // EncodeAppend or by the child types.
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // The type name is written only when the caller expected some other type. This lets a
            // reader of the base element type see which derived type is present. When sType
            // already matches, the attribute is left out.
            if ((sType != "MO_CONTAINER-SPECIFIC-VALUE_T")) {
                sbXml.InternalAppend(" xsi:type=\"MO_CONTAINER-SPECIFIC-VALUE_T\"");
            }
            sbXml.InternalAppend(" ID-REF=\"");
            // EncodeAppend is used for the attribute value and for the relevance strings, while
            // tag names and fixed text go out through the plain append calls.
            sbXml.EncodeAppend(this.m_ID_REF);
            sbXml.InternalAppend('\"');
            // Every start and end tag written here ends with a CR LF pair, so each child element
            // sits on its own line.
            sbXml.InternalAppend('>', '\r', '\n');
            // The inherited children are written first, in the same order that FromXml scans them.
            // Changing the order here without changing FromXml would make re-read output lose
            // elements that come out of order.
            if ((this.m_VALUES_CODED != null)) {
                this.m_VALUES_CODED.ToXml(sbXml, "VALUES-CODED");
            }
            if ((this.m_VALUES_PHYS != null)) {
                this.m_VALUES_PHYS.ToXml(sbXml, "VALUES-PHYS");
            }
            if ((this.m_DATASPACE != null)) {
                this.m_DATASPACE.ToXml(sbXml, "DATASPACE");
            }
            // The boolean is written as the literal text true or false, and only when the presence
            // flag is set.
            if (this.m_USE_IN_ETK_RAMSpecified) {
                sbXml.Append("<USE-IN-ETK-RAM>");
                if (this.m_USE_IN_ETK_RAM) {
                    sbXml.Append("true");
                }
                else {
                    sbXml.Append("false");
                }
                sbXml.Append("</USE-IN-ETK-RAM>\r\n");
            }
            // CIP-VALUES is written between the boolean and the relevance strings, which is the
            // position FromXml looks for it.
            if ((this.m_CIP_VALUES != null)) {
                this.m_CIP_VALUES.ToXml(sbXml, "CIP-VALUES");
            }
            // Each relevance string becomes its own element only when it is non-null. Its text is
            // encoded before it is appended.
            if ((this.m_SAFETY_RELEVANCE != null)) {
                sbXml.Append("<SAFETY-RELEVANCE>");
                sbXml.EncodeAppend(this.m_SAFETY_RELEVANCE);
                sbXml.Append("</SAFETY-RELEVANCE>\r\n");
            }
            if ((this.m_OBD_RELEVANCE != null)) {
                sbXml.Append("<OBD-RELEVANCE>");
                sbXml.EncodeAppend(this.m_OBD_RELEVANCE);
                sbXml.Append("</OBD-RELEVANCE>\r\n");
            }
            if ((this.m_DOCU_RELEVANCE != null)) {
                sbXml.Append("<DOCU-RELEVANCE>");
                sbXml.EncodeAppend(this.m_DOCU_RELEVANCE);
                sbXml.Append("</DOCU-RELEVANCE>\r\n");
            }


            // Ensure that we have enough space in the buffer
            sbXml.Ensure((uint)(5 + sTag.Length));
            // The end tag gets its own Ensure because the buffer may have been used up by the
            // child elements written since the first size check.
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        /// <summary>
        /// Builds an instance from the scanner, starting at the attribute list of this element's
        /// start tag. On return, bScanEndTag tells the caller whether this element has content and
        /// so an end tag the caller must still consume. This method reads the children but never
        /// reads its own end tag. It throws if ID-REF is missing or repeated.
        /// </summary>
        internal unsafe static MELRELOR.MO_CONTAINER_SPECIFIC_VALUE_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag) {
            MELRELOR.MO_CONTAINER_SPECIFIC_VALUE_T inst = new MELRELOR.MO_CONTAINER_SPECIFIC_VALUE_T();
            // scan attributes
            bool bFound_ID_REF = false;
            // Loops over attributes until one of the stop patterns checked below is reached.
            // ID-REF is picked out, and any other attribute is skipped without error.
            while (true) {
                s.SkipWhitespace();
                // Seven characters are made available before the raw reads, which look at up to
                // seven characters from the current index.
                s.Ensure(7);
                // m_sCurAttr names the attribute being scanned while the scanner reads its value.
                // It is reset to null once the loop ends.
                s.m_sCurAttr = "ID-REF";
                // The buffer holds UTF-16 characters, so index*2 is a byte offset. Each uint read
                // compares two characters at once. The differences are ORed together, so the whole
                // expression is zero only when every compared chunk matches. The single ushort
                // test in front rejects most non-matching positions before the wider reads.
                if ((*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 73) 
                            && (((*((uint*)((byte*)s.m_aw + s.m_dwIdx * 2)) - 4456521) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2)) - 5373997) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2)) - 4587589) 
                            | (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2)) - 61)) == 0)) {
                    // The seven matched characters are used up together before GetAttrString reads
                    // the quoted value.
                    @s.m_dwIdx += 7;
                    // A second ID-REF in the same start tag is an error rather than overwriting
                    // the first value.
                    if (bFound_ID_REF) {
                        throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID-REF");
                    }
                    inst.m_ID_REF = s.GetAttrString();
                    bFound_ID_REF = true;
                }
                else if ((*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 62) 
                            || ((*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 47) 
                            && (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2)) == 62))) {
                    // Either stop pattern ends the attribute scan without consuming anything. The
                    // code after the loop tells the two patterns apart.
                    break;
                }
                else {
                    // Unrecognised attributes are skipped, so extra attributes in the input do not
                    // cause an error.
                    s.SkipAttribute();
                }
            }
            s.m_sCurAttr = null;
            // ID-REF is required. A start tag without it fails here, after all its other
            // attributes have been skipped.
            if ((bFound_ID_REF == false)) {
                throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "MO_CONTAINER-SPECIFIC-VALUE_T");
            }
             
            // If the current character is the single-character stop value tested in the loop, the
            // element has content and one character is used up. Otherwise bCloseTag decides, and
            // its result is passed back unchanged.
            bScanEndTag = true;
            if ((*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 62)) {
                s.m_dwIdx += 1;
            }
            else {
                bScanEndTag = s.bCloseTag();
            }
            
            // scan elements
            s.SkipWhitespace();
            // When there is no content, no child elements are scanned and the instance keeps only
            // its ID-REF.
            if (bScanEndTag) {
                // The child element's name is pushed on the scanner's tag stack while that child
                // is scanned. It is popped after each optional element, which is why every block
                // ends with a decrement followed at once by the next block's increment.
                s.m_nTOS += 1;
                s.m_asTagStack[s.m_nTOS] = "VALUES-CODED";
                // Children are matched in a fixed order, and each is optional and read at most
                // once. An element that appears out of order does not match the block that expects
                // it, so it is left unconsumed for the caller.
                s.Ensure(14);
                // bIsEndOfName(13) checks that the name ends right after the 13 matched
                // characters, so a longer tag name that begins with VALUES-CODED is not taken for
                // it. The value 13 is one more than the length of VALUES-CODED.
                if ((*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 60) 
                            && (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2)) == 76) 
                            && (((*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2)) - 4259926) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2)) - 5570636) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2)) - 5439557) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2)) - 4390957) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 9) * 2)) - 4456527) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 11) * 2)) - 4456517)) == 0) 
                            && s.bIsEndOfName(13)) {
                    s.m_dwIdx += 13;
                    bool bScanEndTagLocal2;
                    // VALUES_CODED_T reads its own attributes and content. Its out flag says
                    // whether its end tag is still in the buffer for this code to consume.
                    inst.m_VALUES_CODED = MELRELOR.VALUES_CODED_T.FromXml(s, out bScanEndTagLocal2);
                    if (bScanEndTagLocal2) {
                        s.Ensure(15);
                        // The expected end tag is compared in two-character chunks. A mismatch
                        // means unread content remains inside the child, so it is skipped by name.
                        if (((*((uint*)((byte*)s.m_aw + s.m_dwIdx * 2)) - 3080252) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2)) - 4259926) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2)) - 5570636) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2)) - 5439557) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2)) - 4390957) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 10) * 2)) - 4456527) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 12) * 2)) - 4456517)) != 0) {
                            s.SkipUnknownElements("VALUES-CODED");
                        }
                        // The advance of 14 runs whether or not unknown elements were skipped, so
                        // it steps over the end tag's fixed characters in both cases.
                        s.m_dwIdx += 14;
                        // The character after the name is handled either by consuming one
                        // character or by CloseTag, which handles anything else that comes before
                        // the tag's end.
                        if ((*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 62)) {
                            s.m_dwIdx += 1;
                        }
                        else {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else {
                        // With no content, the child had no end tag, so only the whitespace before
                        // the next sibling is skipped.
                        s.SkipWhitespace();
                    }
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                s.m_asTagStack[s.m_nTOS] = "VALUES-PHYS";
                s.Ensure(13);
                // VALUES-PHYS uses the same pattern of start-name match, nested FromXml, then
                // end-tag check. The 12-character advance is one more than the name length of 11.
                if ((*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 60) 
                            && (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2)) == 76) 
                            && (((*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2)) - 4259926) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2)) - 5570636) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2)) - 5439557) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2)) - 5242925) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 9) * 2)) - 5832776) 
                            | (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 11) * 2)) - 83)) == 0) 
                            && s.bIsEndOfName(12)) {
                    s.m_dwIdx += 12;
                    bool bScanEndTagLocal3;
                    inst.m_VALUES_PHYS = MELRELOR.VALUES_PHYS_T.FromXml(s, out bScanEndTagLocal3);
                    if (bScanEndTagLocal3) {
                        s.Ensure(14);
                        if (((*((uint*)((byte*)s.m_aw + s.m_dwIdx * 2)) - 3080252) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2)) - 4259926) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2)) - 5570636) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2)) - 5439557) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2)) - 5242925) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 10) * 2)) - 5832776) 
                            | (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 12) * 2)) - 83)) != 0) {
                            s.SkipUnknownElements("VALUES-PHYS");
                        }
                        s.m_dwIdx += 13;
                        if ((*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 62)) {
                            s.m_dwIdx += 1;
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
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                s.m_asTagStack[s.m_nTOS] = "DATASPACE";
                s.Ensure(11);
                // DATASPACE is matched over 10 characters and read through MO_DATASPACE_T.FromXml,
                // following the same steps as the blocks above.
                if ((*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 60) 
                            && (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2)) == 84) 
                            && (((*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2)) - 4259908) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2)) - 4259924) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2)) - 5242963) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2)) - 4390977) 
                            | (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 9) * 2)) - 69)) == 0) 
                            && s.bIsEndOfName(10)) {
                    s.m_dwIdx += 10;
                    bool bScanEndTagLocal4;
                    inst.m_DATASPACE = MELRELOR.MO_DATASPACE_T.FromXml(s, out bScanEndTagLocal4);
                    if (bScanEndTagLocal4) {
                        s.Ensure(12);
                        if (((*((uint*)((byte*)s.m_aw + s.m_dwIdx * 2)) - 3080252) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2)) - 4259908) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2)) - 4259924) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2)) - 5242963) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2)) - 4390977) 
                            | (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 10) * 2)) - 69)) != 0) {
                            s.SkipUnknownElements("DATASPACE");
                        }
                        s.m_dwIdx += 11;
                        if ((*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 62)) {
                            s.m_dwIdx += 1;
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
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                s.m_asTagStack[s.m_nTOS] = "USE-IN-ETK-RAM";
                s.Ensure(16);
                // The boolean element has no nested type, so the scanner reads its text directly.
                // There is no out flag, and its end tag is always checked.
                if ((*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 60) 
                            && (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2)) == 69) 
                            && (((*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2)) - 5439573) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2)) - 2949189) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2)) - 5111881) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2)) - 4522029) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 9) * 2)) - 4915284) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 11) * 2)) - 5373997) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 13) * 2)) - 5046337)) == 0) 
                            && s.bIsEndOfName(15)) {
                    s.m_dwIdx += 15;
                    // Any attributes on the boolean element are skipped and ignored.
                    s.SkipAttributes();
                    // The value and its presence flag are set together, just as the property
                    // setter does, so ToXml writes the element back out.
                    inst.m_USE_IN_ETK_RAM = s.GetBoolean();
                    inst.m_USE_IN_ETK_RAMSpecified = true;
                    s.Ensure(17);
                    // After the text is read, the end tag is compared. If it does not match,
                    // unknown content is skipped before the 16-character advance that steps over
                    // the end tag.
                    if (((*((uint*)((byte*)s.m_aw + s.m_dwIdx * 2)) - 3080252) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2)) - 5439573) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2)) - 2949189) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2)) - 5111881) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2)) - 4522029) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 10) * 2)) - 4915284) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 12) * 2)) - 5373997) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 14) * 2)) - 5046337)) != 0) {
                        s.SkipUnknownElements("USE-IN-ETK-RAM");
                    }
                    s.m_dwIdx += 16;
                    if ((*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 62)) {
                        s.m_dwIdx += 1;
                    }
                    else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                s.m_asTagStack[s.m_nTOS] = "CIP-VALUES";
                s.Ensure(12);
                // CIP-VALUES is parsed like the other nested records, with MO_CIP_VALUES_T
                // reporting through its out flag whether its end tag remains.
                if ((*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 60) 
                            && (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2)) == 80) 
                            && (((*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2)) - 4784195) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2)) - 2949200) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2)) - 4259926) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2)) - 5570636) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 9) * 2)) - 5439557)) == 0) 
                            && s.bIsEndOfName(11)) {
                    s.m_dwIdx += 11;
                    bool bScanEndTagLocal5;
                    inst.m_CIP_VALUES = MELRELOR.MO_CIP_VALUES_T.FromXml(s, out bScanEndTagLocal5);
                    if (bScanEndTagLocal5) {
                        s.Ensure(13);
                        if (((*((uint*)((byte*)s.m_aw + s.m_dwIdx * 2)) - 3080252) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2)) - 4784195) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2)) - 2949200) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2)) - 4259926) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2)) - 5570636) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 10) * 2)) - 5439557)) != 0) {
                            s.SkipUnknownElements("CIP-VALUES");
                        }
                        s.m_dwIdx += 12;
                        if ((*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 62)) {
                            s.m_dwIdx += 1;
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
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                s.m_asTagStack[s.m_nTOS] = "SAFETY-RELEVANCE";
                s.Ensure(18);
                // The three relevance elements follow the pattern of the boolean: attributes are
                // skipped, the text is read with GetString, then the end tag is checked and
                // consumed.
                if ((*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 60) 
                            && (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2)) == 70) 
                            && (((*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2)) - 4259923) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2)) - 4522054) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2)) - 5832788) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2)) - 5373997) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 9) * 2)) - 4980805) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 11) * 2)) - 5636165) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 13) * 2)) - 5111873) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 15) * 2)) - 4522051)) == 0) 
                            && s.bIsEndOfName(17)) {
                    s.m_dwIdx += 17;
                    s.SkipAttributes();
                    // The string is stored as the scanner returns it, with no trimming or check
                    // for an empty value.
                    inst.m_SAFETY_RELEVANCE = s.GetString();
                    s.Ensure(19);
                    if (((*((uint*)((byte*)s.m_aw + s.m_dwIdx * 2)) - 3080252) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2)) - 4259923) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2)) - 4522054) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2)) - 5832788) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2)) - 5373997) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 10) * 2)) - 4980805) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 12) * 2)) - 5636165) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 14) * 2)) - 5111873) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 16) * 2)) - 4522051)) != 0) {
                        s.SkipUnknownElements("SAFETY-RELEVANCE");
                    }
                    s.m_dwIdx += 18;
                    if ((*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 62)) {
                        s.m_dwIdx += 1;
                    }
                    else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                s.m_asTagStack[s.m_nTOS] = "OBD-RELEVANCE";
                s.Ensure(15);
                if ((*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 60) 
                            && (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2)) == 68) 
                            && (((*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2)) - 4325455) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2)) - 2949188) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2)) - 4522066) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2)) - 4522060) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 9) * 2)) - 4259926) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 11) * 2)) - 4390990) 
                            | (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 13) * 2)) - 69)) == 0) 
                            && s.bIsEndOfName(14)) {
                    s.m_dwIdx += 14;
                    s.SkipAttributes();
                    // OBD-RELEVANCE has a 14-character match, being one more than its 13-letter
                    // name, and a 15-character end-tag advance.
                    inst.m_OBD_RELEVANCE = s.GetString();
                    s.Ensure(16);
                    if (((*((uint*)((byte*)s.m_aw + s.m_dwIdx * 2)) - 3080252) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2)) - 4325455) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2)) - 2949188) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2)) - 4522066) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2)) - 4522060) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 10) * 2)) - 4259926) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 12) * 2)) - 4390990) 
                            | (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 14) * 2)) - 69)) != 0) {
                        s.SkipUnknownElements("OBD-RELEVANCE");
                    }
                    s.m_dwIdx += 15;
                    if ((*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 62)) {
                        s.m_dwIdx += 1;
                    }
                    else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                s.m_asTagStack[s.m_nTOS] = "DOCU-RELEVANCE";
                s.Ensure(16);
                if ((*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 60) 
                            && (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2)) == 67) 
                            && (((*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2)) - 5177412) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2)) - 5570627) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2)) - 5373997) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2)) - 4980805) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 9) * 2)) - 5636165) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 11) * 2)) - 5111873) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 13) * 2)) - 4522051)) == 0) 
                            && s.bIsEndOfName(15)) {
                    s.m_dwIdx += 15;
                    s.SkipAttributes();
                    // DOCU-RELEVANCE is the last child checked. Anything after it is left for the
                    // caller, which also reads this element's end tag.
                    inst.m_DOCU_RELEVANCE = s.GetString();
                    s.Ensure(17);
                    if (((*((uint*)((byte*)s.m_aw + s.m_dwIdx * 2)) - 3080252) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2)) - 5177412) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2)) - 5570627) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2)) - 5373997) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2)) - 4980805) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 10) * 2)) - 5636165) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 12) * 2)) - 5111873) 
                            | (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 14) * 2)) - 4522051)) != 0) {
                        s.SkipUnknownElements("DOCU-RELEVANCE");
                    }
                    s.m_dwIdx += 16;
                    if ((*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 62)) {
                        s.m_dwIdx += 1;
                    }
                    else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                // This final pop brings the tag stack back to the depth it had on entry.
                s.m_nTOS -= 1;
            }
            
            // Members whose elements were absent keep their defaults: null references, and a false
            // boolean with its presence flag false.
            return inst;
        }
    }
}
