/*
 * Converts a mapping-scheme entity to and from XML, where the entity is an SW_ENTITY_T plus a list
 * of ELEMENT children, several optional flags and enums, and an optional DATA-TYPE reference.
 * ToXml writes the start tag with the TYPE and ID attributes, then the inherited child elements,
 * then this class's own elements, in one fixed order. FromXml reads the same elements back through
 * unsafe pointer reads on an XmlScanner and accepts them only in that order, so the two methods
 * have to be changed together. Each optional value-type member has a companion Specified flag. Its
 * setter raises the flag, the reader raises it when the element is present, and the writer emits
 * the element only while the flag is set.
 */
using System.Collections.Generic;
using System.Text;
using MELRELOR;
using XmlHelper;

namespace MELRELOR
{

    /// <summary>
    /// Serializable entity holding the mapping-scheme data. The identity and naming fields it uses
    /// (m_ID, m_SHORT_NAME, m_LONG_NAME, m_DESC, m_ASAM_SDGS, m_CONF_UNIT) are not declared here,
    /// so they come from SW_ENTITY_T.
    /// </summary>
    public class SW_MAPPING_SCHEME_T : SW_ENTITY_T
    {
        /// <summary>
        /// Written as the TYPE attribute of the start tag, and required when reading. ToXml turns
        /// it into text through the EnumLabels.aSW_ENTITY_TYPE_T table, using the enum's numeric
        /// value as the index.
        /// </summary>
        protected SW_ENTITY_TYPE_T m_TYPE;

        /// <summary>
        /// One entry per ELEMENT child. It stays null when the input had none, because FromXml
        /// creates the list only when it meets the first ELEMENT.
        /// </summary>
        protected List<SW_MAPPING_ELEMENT_T> m_ELEMENT;

        /// <summary>
        /// Emitted as the KIND element only while m_KINDSpecified is true. On its own the value
        /// cannot say whether it was ever set.
        /// </summary>
        protected SW_MAPPING_SCHEME_MAPPING_KIND_T m_KIND;

        /// <summary>
        /// Presence flag for m_KIND. Each bool field below ending in Specified plays the same role
        /// for the field just before it, because a plain bool or enum has no null to mean "absent".
        /// </summary>
        protected bool m_KINDSpecified;

        /// <summary>
        /// Written as IS-ASCII with the literal text true or false, and only when
        /// m_IS_ASCIISpecified is set. The other boolean fields down to m_IS_ARRAY follow the same
        /// pattern with their own element names.
        /// </summary>
        protected bool m_IS_ASCII;

        protected bool m_IS_ASCIISpecified;

        protected bool m_IS_LIBBIT;

        protected bool m_IS_LIBBITSpecified;

        protected bool m_IS_VALBLK;

        protected bool m_IS_VALBLKSpecified;

        /// <summary>
        /// Stored under the element name BYROWS, which has no IS- prefix, unlike the neighbouring
        /// flags.
        /// </summary>
        protected bool m_BYROWS;

        protected bool m_BYROWSSpecified;

        protected bool m_IS_ALTERNATE;

        protected bool m_IS_ALTERNATESpecified;

        protected bool m_IS_EMBEDDED;

        protected bool m_IS_EMBEDDEDSpecified;

        protected bool m_IS_ARRAY;

        protected bool m_IS_ARRAYSpecified;

        /// <summary>
        /// May hold a DDX_REF_T or any subclass that FromXml selects from the xsi:type of the
        /// DATA-TYPE element. Null means the element is neither written nor was it read.
        /// </summary>
        protected DDX_REF_T m_DATA_TYPE;

        /// <summary>
        /// Emitted as DATA-TYPE-KIND through its own label table, and only while
        /// m_DATA_TYPE_KINDSpecified is true.
        /// </summary>
        protected SW_MAPPING_SCHEME_DATA_TYPE_KIND_T m_DATA_TYPE_KIND;

        protected bool m_DATA_TYPE_KINDSpecified;


        /// <summary>
        /// TYPE has no Specified flag, because ToXml always writes the TYPE attribute and FromXml
        /// demands it.
        /// </summary>
        public SW_ENTITY_TYPE_T TYPE
        {
            get
            {
                return this.m_TYPE;
            }
            set
            {
                this.m_TYPE = value;
            }
        }


        /// <summary>
        /// Returns the stored list itself, so adding to or removing from the returned list changes
        /// what ToXml writes. Assigning null removes every ELEMENT from the output.
        /// </summary>
        public List<SW_MAPPING_ELEMENT_T> ELEMENT
        {
            get
            {
                return this.m_ELEMENT;
            }
            set
            {
                this.m_ELEMENT = value;
            }
        }


        /// <summary>
        /// Getting KIND does not check KINDSpecified. Before the flag is set it returns the enum's
        /// default value.
        /// </summary>
        public SW_MAPPING_SCHEME_MAPPING_KIND_T KIND
        {
            get
            {
                return this.m_KIND;
            }
            set
            {
                this.m_KIND = value;
                // Setting a value marks it as present, so the next ToXml call emits the KIND
                // element.
                this.m_KINDSpecified = true;
            }
        }


        /// <summary>
        /// Clearing this flag hides KIND from ToXml while the stored value stays in place. Setting
        /// it true without ever assigning KIND emits the enum's default value.
        /// </summary>
        public bool KINDSpecified
        {
            get
            {
                return this.m_KINDSpecified;
            }
            set
            {
                this.m_KINDSpecified = value;
            }
        }


        /// <summary>
        /// Assigning false still marks the flag as specified, so ToXml writes an explicit IS-ASCII
        /// of false rather than omitting the element.
        /// </summary>
        public bool IS_ASCII
        {
            get
            {
                return this.m_IS_ASCII;
            }
            set
            {
                this.m_IS_ASCII = value;
                this.m_IS_ASCIISpecified = true;
            }
        }


        /// <summary>
        /// Only this flag decides whether IS-ASCII appears in the output. The stored boolean is
        /// ignored while the flag is false.
        /// </summary>
        public bool IS_ASCIISpecified
        {
            get
            {
                return this.m_IS_ASCIISpecified;
            }
            set
            {
                this.m_IS_ASCIISpecified = value;
            }
        }


        /// <summary>
        /// Like IS_ASCII, any assignment, true or false, also sets IS_LIBBITSpecified.
        /// </summary>
        public bool IS_LIBBIT
        {
            get
            {
                return this.m_IS_LIBBIT;
            }
            set
            {
                this.m_IS_LIBBIT = value;
                this.m_IS_LIBBITSpecified = true;
            }
        }


        /// <summary>
        /// Presence switch for IS-LIBBIT, readable and writable on its own.
        /// </summary>
        public bool IS_LIBBITSpecified
        {
            get
            {
                return this.m_IS_LIBBITSpecified;
            }
            set
            {
                this.m_IS_LIBBITSpecified = value;
            }
        }


        /// <summary>
        /// Any assignment also sets IS_VALBLKSpecified, so the IS-VALBLK element is written from
        /// then on.
        /// </summary>
        public bool IS_VALBLK
        {
            get
            {
                return this.m_IS_VALBLK;
            }
            set
            {
                this.m_IS_VALBLK = value;
                this.m_IS_VALBLKSpecified = true;
            }
        }


        /// <summary>
        /// Presence switch for IS-VALBLK. Resetting it to false drops the element again.
        /// </summary>
        public bool IS_VALBLKSpecified
        {
            get
            {
                return this.m_IS_VALBLKSpecified;
            }
            set
            {
                this.m_IS_VALBLKSpecified = value;
            }
        }


        /// <summary>
        /// Any assignment also sets BYROWSSpecified.
        /// </summary>
        public bool BYROWS
        {
            get
            {
                return this.m_BYROWS;
            }
            set
            {
                this.m_BYROWS = value;
                this.m_BYROWSSpecified = true;
            }
        }


        /// <summary>
        /// Presence switch for BYROWS.
        /// </summary>
        public bool BYROWSSpecified
        {
            get
            {
                return this.m_BYROWSSpecified;
            }
            set
            {
                this.m_BYROWSSpecified = value;
            }
        }


        /// <summary>
        /// Any assignment also sets IS_ALTERNATESpecified.
        /// </summary>
        public bool IS_ALTERNATE
        {
            get
            {
                return this.m_IS_ALTERNATE;
            }
            set
            {
                this.m_IS_ALTERNATE = value;
                this.m_IS_ALTERNATESpecified = true;
            }
        }


        /// <summary>
        /// Presence switch for IS-ALTERNATE.
        /// </summary>
        public bool IS_ALTERNATESpecified
        {
            get
            {
                return this.m_IS_ALTERNATESpecified;
            }
            set
            {
                this.m_IS_ALTERNATESpecified = value;
            }
        }


        /// <summary>
        /// Any assignment also sets IS_EMBEDDEDSpecified.
        /// </summary>
        public bool IS_EMBEDDED
        {
            get
            {
                return this.m_IS_EMBEDDED;
            }
            set
            {
                this.m_IS_EMBEDDED = value;
                this.m_IS_EMBEDDEDSpecified = true;
            }
        }


        /// <summary>
        /// Presence switch for IS-EMBEDDED.
        /// </summary>
        public bool IS_EMBEDDEDSpecified
        {
            get
            {
                return this.m_IS_EMBEDDEDSpecified;
            }
            set
            {
                this.m_IS_EMBEDDEDSpecified = value;
            }
        }


        /// <summary>
        /// Any assignment also sets IS_ARRAYSpecified.
        /// </summary>
        public bool IS_ARRAY
        {
            get
            {
                return this.m_IS_ARRAY;
            }
            set
            {
                this.m_IS_ARRAY = value;
                this.m_IS_ARRAYSpecified = true;
            }
        }


        /// <summary>
        /// Presence switch for IS-ARRAY.
        /// </summary>
        public bool IS_ARRAYSpecified
        {
            get
            {
                return this.m_IS_ARRAYSpecified;
            }
            set
            {
                this.m_IS_ARRAYSpecified = value;
            }
        }


        /// <summary>
        /// Presence here is carried by null rather than by a flag. Any DDX_REF_T subclass may be
        /// assigned, and ToXml dispatches to that subclass's own writer.
        /// </summary>
        public DDX_REF_T DATA_TYPE
        {
            get
            {
                return this.m_DATA_TYPE;
            }
            set
            {
                this.m_DATA_TYPE = value;
            }
        }


        /// <summary>
        /// Any assignment also sets DATA_TYPE_KINDSpecified.
        /// </summary>
        public SW_MAPPING_SCHEME_DATA_TYPE_KIND_T DATA_TYPE_KIND
        {
            get
            {
                return this.m_DATA_TYPE_KIND;
            }
            set
            {
                this.m_DATA_TYPE_KIND = value;
                this.m_DATA_TYPE_KINDSpecified = true;
            }
        }


        /// <summary>
        /// Presence switch for DATA-TYPE-KIND.
        /// </summary>
        public bool DATA_TYPE_KINDSpecified
        {
            get
            {
                return this.m_DATA_TYPE_KINDSpecified;
            }
            set
            {
                this.m_DATA_TYPE_KINDSpecified = value;
            }
        }


        /// <summary>
        /// Writes one complete element named sTag. sType is the type name the caller's schema
        /// expects at that position. The child elements are written in the same order that FromXml
        /// checks for them, and FromXml accepts no other order, so changing the order here breaks
        /// reading the output back.
        /// </summary>
        internal override void ToXml(XmlStreamWriter sbXml, string sTag, string sType)
        {
            int nLen;

            // Space reserved up front for the start tag: a fixed 59 units, plus the tag length,
            // plus eight units per ID character (none when m_ID is null). For example, tag ELEMENT
            // with ID ab gives 59 + 7 + 16 = 82.
            nLen = 5 + sTag.Length
                 + 8 + 9 + 6 + ((m_ID != null) ? (m_ID.Length * 8) : 0) + 19
                 + 12;

            // Reserves the computed room before the InternalAppend calls that write the start tag.
            sbXml.Ensure((uint) nLen);

            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // Adds xsi:type only when the caller expected some other type name at this position,
            // so a reader that knows only the declared type can still tell that the content is a
            // mapping scheme.
            if (sType != "SW_MAPPING-SCHEME_T")
            {
                sbXml.InternalAppend(" xsi:type=\"");
                sbXml.InternalAppend("SW_MAPPING-SCHEME_T");
                sbXml.InternalAppend('"');
            }

            sbXml.InternalAppend(" TYPE=\"");
            // Only enum values below 6 have a label here. A value of 6 or more writes an empty
            // TYPE attribute.
            if ((int) m_TYPE < 6)
            {
                sbXml.Append(EnumLabels.aSW_ENTITY_TYPE_T[(int) m_TYPE]);
            }

            sbXml.InternalAppend('"');
            sbXml.InternalAppend(" ID=\"");
            // The ID goes through EncodeAppend rather than Append because it is attribute text
            // taken from the object.
            sbXml.EncodeAppend(m_ID);
            sbXml.InternalAppend('"');
            // The start tag always ends with '>' and a CR LF, even when no child element follows,
            // so the writer never produces a self-closing tag.
            sbXml.InternalAppend('>', '\r', '\n');


            // Written only when set, although FromXml rejects any content that lacks SHORT-NAME.
            if (m_SHORT_NAME != null)
            {
                m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
            }

            // Each non-null entry becomes its own LONG-NAME element in list order. Null entries
            // are skipped silently.
            if (m_LONG_NAME != null)
            {
                foreach (LONG_NAME entry in m_LONG_NAME)
                {
                    if (entry != null)
                    {
                        entry.ToXml(sbXml, "LONG-NAME");
                    }
                }
            }

            // DESC entries follow the same rule as LONG-NAME: list order is kept and nulls are
            // skipped.
            if (m_DESC != null)
            {
                foreach (DESC entry in m_DESC)
                {
                    if (entry != null)
                    {
                        entry.ToXml(sbXml, "DESC");
                    }
                }
            }

            if (m_ASAM_SDGS != null)
            {
                m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
            }

            // CONF-UNIT is plain text content, so it is escaped with EncodeAppend between literal
            // tags.
            if (m_CONF_UNIT != null)
            {
                sbXml.Append("<CONF-UNIT>");
                sbXml.EncodeAppend(m_CONF_UNIT);
                sbXml.Append("</CONF-UNIT>\r\n");
            }

            if (m_ELEMENT != null)
            {
                // Each entry is written with the declared type SW_MAPPING-ELEMENT_T, the name
                // under which ELEMENT children are written.
                foreach (SW_MAPPING_ELEMENT_T entry in m_ELEMENT)
                {
                    if (entry != null)
                    {
                        entry.ToXml(sbXml, "ELEMENT", "SW_MAPPING-ELEMENT_T");
                    }
                }
            }

            // Emitted only while the presence flag is set. As with TYPE, a value of 6 or more
            // produces an empty KIND element instead of a label.
            if (m_KINDSpecified)
            {
                sbXml.Append("<KIND>");
                if ((int) m_KIND < 6)
                {
                    sbXml.Append(EnumLabels.aSW_MAPPING_SCHEME_MAPPING_KIND_T[(int) m_KIND]);
                }

                sbXml.Append("</KIND>\r\n");
            }

            // Booleans are written as the literal words true and false, the form GetBoolean reads
            // back in FromXml.
            if (m_IS_ASCIISpecified)
            {
                sbXml.Append("<IS-ASCII>");
                if (m_IS_ASCII)
                {
                    sbXml.Append("true");
                }
                else
                {
                    sbXml.Append("false");
                }

                sbXml.Append("</IS-ASCII>\r\n");
            }

            if (m_IS_LIBBITSpecified)
            {
                sbXml.Append("<IS-LIBBIT>");
                if (m_IS_LIBBIT)
                {
                    sbXml.Append("true");
                }
                else
                {
                    sbXml.Append("false");
                }

                sbXml.Append("</IS-LIBBIT>\r\n");
            }

            if (m_IS_VALBLKSpecified)
            {
                sbXml.Append("<IS-VALBLK>");
                if (m_IS_VALBLK)
                {
                    sbXml.Append("true");
                }
                else
                {
                    sbXml.Append("false");
                }

                sbXml.Append("</IS-VALBLK>\r\n");
            }

            if (m_BYROWSSpecified)
            {
                sbXml.Append("<BYROWS>");
                if (m_BYROWS)
                {
                    sbXml.Append("true");
                }
                else
                {
                    sbXml.Append("false");
                }

                sbXml.Append("</BYROWS>\r\n");
            }

            if (m_IS_ALTERNATESpecified)
            {
                sbXml.Append("<IS-ALTERNATE>");
                if (m_IS_ALTERNATE)
                {
                    sbXml.Append("true");
                }
                else
                {
                    sbXml.Append("false");
                }

                sbXml.Append("</IS-ALTERNATE>\r\n");
            }

            if (m_IS_EMBEDDEDSpecified)
            {
                sbXml.Append("<IS-EMBEDDED>");
                if (m_IS_EMBEDDED)
                {
                    sbXml.Append("true");
                }
                else
                {
                    sbXml.Append("false");
                }

                sbXml.Append("</IS-EMBEDDED>\r\n");
            }

            if (m_IS_ARRAYSpecified)
            {
                sbXml.Append("<IS-ARRAY>");
                if (m_IS_ARRAY)
                {
                    sbXml.Append("true");
                }
                else
                {
                    sbXml.Append("false");
                }

                sbXml.Append("</IS-ARRAY>\r\n");
            }

            if (m_DATA_TYPE != null)
            {
                // The declared type passed is DDX_REF_T, while ToXml dispatches to the runtime
                // type of m_DATA_TYPE. A subclass can therefore mark itself with xsi:type, which
                // FromXml resolves through GetXmlType.
                m_DATA_TYPE.ToXml(sbXml, "DATA-TYPE", "DDX_REF_T");
            }

            if (m_DATA_TYPE_KINDSpecified)
            {
                sbXml.Append("<DATA-TYPE-KIND>");
                // Same range rule as KIND: only values below 6 map to a label in
                // aSW_MAPPING_SCHEME_DATA_TYPE_KIND_T.
                if ((int) m_DATA_TYPE_KIND < 6)
                {
                    sbXml.Append(EnumLabels.aSW_MAPPING_SCHEME_DATA_TYPE_KIND_T[(int) m_DATA_TYPE_KIND]);
                }

                sbXml.Append("</DATA-TYPE-KIND>\r\n");
            }


            // The end tag takes "</", the tag and ">\r\n", which is five units plus the tag
            // length. For ELEMENT that is 12.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        } /* ToXml */


        /// <summary>
        /// Parses one mapping-scheme element. The scanner cursor s.m_dwIdx must sit just after the
        /// element name, at its attributes. On return the cursor is past the element's content.
        /// bScanEndTag is true when a closing tag still follows for the caller to match, and false
        /// when the start tag was closed without content. Failures are raised as XmlScanException,
        /// with no partial object returned.
        /// </summary>
        internal static unsafe SW_MAPPING_SCHEME_T FromXml(XmlScanner s, out bool bScanEndTag)
        {
            // Fresh object: all Specified flags are false and all lists and references are null,
            // so any element missing from the input stays absent.
            SW_MAPPING_SCHEME_T o = new SW_MAPPING_SCHEME_T();

            bool bTYPE = false;
            bool bID = false;

            // Attributes may come in any order. The loop repeats until it reaches '>' or '/>', and
            // only TYPE and ID are kept.
            for (; ; )
            {
                // s.m_sCurAttr names the attribute being tried, and it is set before each attempt.
                s.SkipWhitespace();
                s.Ensure(5);
                s.m_sCurAttr = "TYPE";
                if ((*(ushort*)(s.m_aw + s.m_dwIdx) == 'T') &&
                    ((*(uint*)(s.m_aw + s.m_dwIdx) == 0x00590054/*TY*/) &&
                     (*(uint*)(s.m_aw + s.m_dwIdx + 2) == 0x00450050/*PE*/) &&
                     (*(ushort*)(s.m_aw + s.m_dwIdx + 4) == 0x3D/*=*/)))
                {
                    // Skips the five characters of "TYPE=", so GetAttrEnumValue starts at the
                    // quoted value.
                    s.m_dwIdx += 5;
                    if (bTYPE)
                    {
                        // A second TYPE attribute is rejected rather than overwriting the first.
                        throw new XmlScanException(Error.AttributeAlreadyDefined, "TYPE");
                    }

                    // The label text is looked up in the same table ToXml uses for writing, so the
                    // table position must equal the enum's numeric value.
                    o.m_TYPE = ((SW_ENTITY_TYPE_T) s.GetAttrEnumValue(EnumLabels.aSW_ENTITY_TYPE_T));
                    bTYPE = true;
                }
                else
                {
                    s.m_sCurAttr = "ID";
                    // ('D' << 16) | 'I' is the pair "ID" packed the same way, low half first. With
                    // the '=' test it matches exactly "ID=".
                    if ((*(uint*)(s.m_aw + s.m_dwIdx) == (uint) (('D' << 16) | ('I'))) &&
                        (*(ushort*)(s.m_aw + s.m_dwIdx + 2) == 0x3D/*=*/))
                    {
                        // Skips the three characters of "ID=".
                        s.m_dwIdx += 3;
                        if (bID)
                        {
                            throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
                        }

                        // The ID string itself is not checked here. Only its presence and
                        // uniqueness are enforced.
                        o.m_ID = s.GetAttrString();
                        bID = true;
                    }
                    else
                    {
                        // Stops at '>' or at '/' followed by '>'. The cursor stays on that
                        // character so the code after the loop can tell the two cases apart.
                        if ((*(ushort*)(s.m_aw + s.m_dwIdx) == '>') ||
                            ((*(ushort*)(s.m_aw + s.m_dwIdx) == (ushort) '/') &&
                             (*(ushort*)(s.m_aw + s.m_dwIdx + 1) == '>')))
                        {
                            break;
                        }

                        // Any other attribute is passed over, which is also what happens to TYPE
                        // or ID when whitespace stands between the name and '='.
                        s.SkipAttribute();
                    }
                }
            }

            // Cleared after the loop, since no attribute is being parsed from here on.
            s.m_sCurAttr = null;

            // Both attributes are required. Either one missing raises MissingAttributeInClass
            // naming this type.
            if (!bTYPE || !bID)
            {
                throw new XmlScanException(Error.MissingAttributeInClass, "SW_MAPPING-SCHEME_T");
            }

            bScanEndTag = true;
            // A plain '>' means content follows. It is consumed here and bScanEndTag stays true.
            if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
            {
                s.m_dwIdx += 1;
            }
            else
            {
                // Otherwise the cursor is on '/', and bCloseTag's result decides whether content
                // and an end tag follow.
                bScanEndTag = s.bCloseTag();
            }

            s.SkipWhitespace();

            // Children are parsed only when the start tag left content open. For a self-closed
            // element the object keeps only its two attributes.
            if (bScanEndTag)
            {
                // Pushes a tag-stack slot naming the child expected next. Each later "--, ++" pair
                // replaces that top entry with the next child's name, and the final decrement pops
                // it.
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
                // "<SHORT-NAME" is 11 characters, and bIsEndOfName(11) looks at one more, so 12
                // must be available.
                s.Ensure(12);

                // Matches "<SHORT-NAME" using overlapping 32-bit reads at offsets 1, 3, 5, 7 and
                // 9. bIsEndOfName(11) checks what follows the name, so a longer name that merely
                // starts with SHORT-NAME is not taken.
                if ((*(ushort*)(s.m_aw + s.m_dwIdx) == '<') &&
                    (*(ushort*)(s.m_aw + s.m_dwIdx + 4) == 'R') &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 1) == (uint) (('H' << 16) | 'S'))/*SH*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 3) == (uint) (('R' << 16) | 'O'))/*OR*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 5) == (uint) (('-' << 16) | 'T'))/*T-*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 7) == (uint) (('A' << 16) | 'N'))/*NA*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 9) == (uint) (('E' << 16) | 'M'))/*ME*/ &&
                    s.bIsEndOfName(11))
                {
                    // Moves past the name so the child parser starts at that element's attributes.
                    s.m_dwIdx += 11;
                    bool bScan;

                    o.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bScan);
                    // The child parser reports through bScan whether its content ended in an open
                    // start tag. Only then must "</SHORT-NAME" be matched here.
                    if (bScan)
                    {
                        // "</SHORT-NAME" is 12 characters, plus one for a possible '>'.
                        s.Ensure(13);
                        if ((*(uint*)(s.m_aw + s.m_dwIdx) != (uint) (('/' << 16) | '<'))/*</*/ ||
                            (*(uint*)(s.m_aw + s.m_dwIdx + 2) != (uint) (('H' << 16) | 'S'))/*SH*/ ||
                            (*(uint*)(s.m_aw + s.m_dwIdx + 4) != (uint) (('R' << 16) | 'O'))/*OR*/ ||
                            (*(uint*)(s.m_aw + s.m_dwIdx + 6) != (uint) (('-' << 16) | 'T'))/*T-*/ ||
                            (*(uint*)(s.m_aw + s.m_dwIdx + 8) != (uint) (('A' << 16) | 'N'))/*NA*/ ||
                            (*(uint*)(s.m_aw + s.m_dwIdx + 10) != (uint) (('E' << 16) | 'M'))/*ME*/
                        )
                        {
                            // When the closing tag is not next, unknown content is skipped. The
                            // step below then advances 12 characters without checking again, so
                            // SkipUnknownElements must leave the cursor on "</SHORT-NAME".
                            s.SkipUnknownElements("SHORT-NAME");
                        }

                        s.m_dwIdx += 12;
                        // A '>' straight after the name is consumed directly. Any other character,
                        // such as whitespace before '>', is left to CloseTag.
                        if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                        {
                            s.m_dwIdx += 1;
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
                    // SHORT-NAME is the one child element that must be present, and it has to come
                    // first among the children.
                    throw new XmlScanException(Error.ElementNotOptional, "SHORT-NAME");
                }

                // Top of the tag stack is swapped from SHORT-NAME to LONG-NAME without changing
                // the depth.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
                // Collects consecutive LONG-NAME elements. The first element with any other name
                // ends the loop and leaves the cursor on it for the later checks.
                for (; ; )
                {
                    s.Ensure(11);
                    // "<LONG-NAME" is 10 characters, and the test at offset 4 ('G') rejects most
                    // other tags before the 32-bit reads run.
                    if ((*(ushort*)(s.m_aw + s.m_dwIdx) != '<') ||
                        (*(ushort*)(s.m_aw + s.m_dwIdx + 4) != 'G') ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 1) != (uint) (('O' << 16) | 'L'))/*LO*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 3) != (uint) (('G' << 16) | 'N'))/*NG*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 5) != (uint) (('N' << 16) | '-'))/*-N*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 7) != (uint) (('M' << 16) | 'A'))/*AM*/ ||
                        (*(ushort*)(s.m_aw + s.m_dwIdx + 9) != (ushort) 'E') ||
                        !s.bIsEndOfName(10))
                    {
                        break;
                    }

                    s.m_dwIdx += 10;

                    // The list is created only when the first LONG-NAME is found, so the absence
                    // of LONG-NAME elements leaves the field null rather than an empty list.
                    if (o.m_LONG_NAME == null)
                    {
                        o.m_LONG_NAME = new List<LONG_NAME>();
                    }

                    bool bScan;
                    // Parsed entries are appended in document order. ToXml writes them back in
                    // that same order.
                    o.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bScan));
                    if (bScan)
                    {
                        s.Ensure(12);
                        // The matching closing tag "</LONG-NAME" is 11 characters, which is why
                        // Ensure(12) leaves room for a trailing '>'.
                        if ((*(uint*)(s.m_aw + s.m_dwIdx) != (uint) (('/' << 16) | '<'))/*</*/ ||
                            (*(uint*)(s.m_aw + s.m_dwIdx + 2) != (uint) (('O' << 16) | 'L'))/*LO*/ ||
                            (*(uint*)(s.m_aw + s.m_dwIdx + 4) != (uint) (('G' << 16) | 'N'))/*NG*/ ||
                            (*(uint*)(s.m_aw + s.m_dwIdx + 6) != (uint) (('N' << 16) | '-'))/*-N*/ ||
                            (*(uint*)(s.m_aw + s.m_dwIdx + 8) != (uint) (('M' << 16) | 'A'))/*AM*/ ||
                            (*(ushort*)(s.m_aw + s.m_dwIdx + 10) != (ushort) ('E')))
                        {
                            s.SkipUnknownElements("LONG-NAME");
                        }

                        s.m_dwIdx += 11;
                        if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                        {
                            s.m_dwIdx += 1;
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
                } /* for */

                // Shrinks the list's spare capacity once its final size is known.
                if (o.m_LONG_NAME != null)
                {
                    o.m_LONG_NAME.TrimExcess();
                }

                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "DESC";
                // Collects consecutive DESC elements the same way as LONG-NAME, into a lazily
                // created list.
                for (; ; )
                {
                    s.Ensure(6);
                    // "<DESC" is five characters. bIsEndOfName(5) keeps a name such as DESCRIPTION
                    // from matching.
                    if ((*(ushort*)(s.m_aw + s.m_dwIdx) != '<') ||
                        (*(ushort*)(s.m_aw + s.m_dwIdx + 4) != 'C') ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 1) != (uint) (('E' << 16) | 'D'))/*DE*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 3) != (uint) (('C' << 16) | 'S'))/*SC*/ ||
                        !s.bIsEndOfName(5))
                    {
                        break;
                    }

                    s.m_dwIdx += 5;

                    if (o.m_DESC == null)
                    {
                        o.m_DESC = new List<DESC>();
                    }

                    bool bScan;
                    o.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bScan));
                    if (bScan)
                    {
                        s.Ensure(7);
                        if ((*(uint*)(s.m_aw + s.m_dwIdx) != (uint) (('/' << 16) | '<'))/*</*/ ||
                            (*(uint*)(s.m_aw + s.m_dwIdx + 2) != (uint) (('E' << 16) | 'D'))/*DE*/ ||
                            (*(uint*)(s.m_aw + s.m_dwIdx + 4) != (uint) (('C' << 16) | 'S'))/*SC*/
                        )
                        {
                            s.SkipUnknownElements("DESC");
                        }

                        s.m_dwIdx += 6;
                        if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                        {
                            s.m_dwIdx += 1;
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
                } /* for */

                // As with LONG-NAME, an absent DESC leaves m_DESC null.
                if (o.m_DESC != null)
                {
                    o.m_DESC.TrimExcess();
                }

                s.m_nTOS--;
                s.m_nTOS++;
                // ASAM-SDGS is optional and occurs at most once. When it is absent nothing is
                // consumed and parsing moves on.
                s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
                s.Ensure(11);

                // Matches "<ASAM-SDGS", which is 10 characters, with the name required to end at
                // offset 10.
                if ((*(ushort*)(s.m_aw + s.m_dwIdx) == '<') &&
                    (*(ushort*)(s.m_aw + s.m_dwIdx + 4) == 'M') &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 1) == (uint) (('S' << 16) | 'A'))/*AS*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 3) == (uint) (('M' << 16) | 'A'))/*AM*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 5) == (uint) (('S' << 16) | '-'))/*-S*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 7) == (uint) (('G' << 16) | 'D'))/*DG*/ &&
                    (*(ushort*)(s.m_aw + s.m_dwIdx + 9) == (ushort) 'S') &&
                    s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10;
                    bool bScan;

                    o.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bScan);
                    if (bScan)
                    {
                        s.Ensure(12);
                        if ((*(uint*)(s.m_aw + s.m_dwIdx) != (uint) (('/' << 16) | '<'))/*</*/ ||
                            (*(uint*)(s.m_aw + s.m_dwIdx + 2) != (uint) (('S' << 16) | 'A'))/*AS*/ ||
                            (*(uint*)(s.m_aw + s.m_dwIdx + 4) != (uint) (('M' << 16) | 'A'))/*AM*/ ||
                            (*(uint*)(s.m_aw + s.m_dwIdx + 6) != (uint) (('S' << 16) | '-'))/*-S*/ ||
                            (*(uint*)(s.m_aw + s.m_dwIdx + 8) != (uint) (('G' << 16) | 'D'))/*DG*/ ||
                            (*(ushort*)(s.m_aw + s.m_dwIdx + 10) != (ushort) ('S'))
                        )
                        {
                            s.SkipUnknownElements("ASAM-SDGS");
                        }

                        s.m_dwIdx += 11;
                        if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                        {
                            s.m_dwIdx += 1;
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
                // CONF-UNIT is optional text content with no child parser of its own.
                s.m_asTagStack[s.m_nTOS] = "CONF-UNIT";
                s.Ensure(11);

                if ((*(ushort*)(s.m_aw + s.m_dwIdx) == '<') &&
                    (*(ushort*)(s.m_aw + s.m_dwIdx + 4) == 'F') &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 1) == (uint) (('O' << 16) | 'C'))/*CO*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 3) == (uint) (('F' << 16) | 'N'))/*NF*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 5) == (uint) (('U' << 16) | '-'))/*-U*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 7) == (uint) (('I' << 16) | 'N'))/*NI*/ &&
                    (*(ushort*)(s.m_aw + s.m_dwIdx + 9) == (ushort) 'T') &&
                    s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10;
                    // Attributes on CONF-UNIT are ignored.
                    s.SkipAttributes();

                    // GetString reads the text content and leaves the cursor at the closing tag,
                    // which is then checked against "</CONF-UNIT".
                    o.m_CONF_UNIT = s.GetString();

                    s.Ensure(12);
                    if ((*(uint*)(s.m_aw + s.m_dwIdx) != (uint) (('/' << 16) | '<'))/*</*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 2) != (uint) (('O' << 16) | 'C'))/*CO*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 4) != (uint) (('F' << 16) | 'N'))/*NF*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 6) != (uint) (('U' << 16) | '-'))/*-U*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 8) != (uint) (('I' << 16) | 'N'))/*NI*/ ||
                        (*(ushort*)(s.m_aw + s.m_dwIdx + 10) != (ushort) ('T')))
                    {
                        s.SkipUnknownElements("CONF-UNIT");
                    }

                    s.m_dwIdx += 11;
                    if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                    {
                        s.m_dwIdx += 1;
                    }
                    else
                    {
                        s.CloseTag();
                    }

                    s.SkipWhitespace();
                }

                s.m_nTOS--;
                s.m_nTOS++;
                // ELEMENT children may repeat. Each one is parsed by SW_MAPPING_ELEMENT_T.FromXml
                // and appended in document order.
                s.m_asTagStack[s.m_nTOS] = "ELEMENT";
                for (; ; )
                {
                    s.Ensure(9);
                    // "<ELEMENT" is eight characters. The test at offset 4 is the second 'M'.
                    if ((*(ushort*)(s.m_aw + s.m_dwIdx) != '<') ||
                        (*(ushort*)(s.m_aw + s.m_dwIdx + 4) != 'M') ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 1) != (uint) (('L' << 16) | 'E'))/*EL*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 3) != (uint) (('M' << 16) | 'E'))/*EM*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 5) != (uint) (('N' << 16) | 'E'))/*EN*/ ||
                        (*(ushort*)(s.m_aw + s.m_dwIdx + 7) != (ushort) 'T') ||
                        !s.bIsEndOfName(8))
                    {
                        break;
                    }

                    s.m_dwIdx += 8;

                    if (o.m_ELEMENT == null)
                    {
                        o.m_ELEMENT = new List<SW_MAPPING_ELEMENT_T>();
                    }

                    bool bScan;
                    // The child parser is called directly, without a GetXmlType lookup, so an
                    // xsi:type on ELEMENT does not change the class that is created.
                    o.m_ELEMENT.Add(SW_MAPPING_ELEMENT_T.FromXml(s, out bScan));
                    if (bScan)
                    {
                        s.Ensure(10);
                        if ((*(uint*)(s.m_aw + s.m_dwIdx) != (uint) (('/' << 16) | '<'))/*</*/ ||
                            (*(uint*)(s.m_aw + s.m_dwIdx + 2) != (uint) (('L' << 16) | 'E'))/*EL*/ ||
                            (*(uint*)(s.m_aw + s.m_dwIdx + 4) != (uint) (('M' << 16) | 'E'))/*EM*/ ||
                            (*(uint*)(s.m_aw + s.m_dwIdx + 6) != (uint) (('N' << 16) | 'E'))/*EN*/ ||
                            (*(ushort*)(s.m_aw + s.m_dwIdx + 8) != (ushort)('T'))
                        )
                        {
                            s.SkipUnknownElements("ELEMENT");
                        }

                        s.m_dwIdx += 9;
                        if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                        {
                            s.m_dwIdx += 1;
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
                } /* for */

                // Left null when no ELEMENT child was present, and trimmed otherwise.
                if (o.m_ELEMENT != null)
                {
                    o.m_ELEMENT.TrimExcess();
                }

                s.m_nTOS--;
                s.m_nTOS++;
                // KIND is optional. When it is present, its text is mapped back through the same
                // label table that ToXml uses.
                s.m_asTagStack[s.m_nTOS] = "KIND";
                s.Ensure(6);

                if ((*(ushort*)(s.m_aw + s.m_dwIdx) == '<') &&
                    (*(ushort*)(s.m_aw + s.m_dwIdx + 4) == 'D') &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 1) == (uint) (('I' << 16) | 'K'))/*KI*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 3) == (uint) (('D' << 16) | 'N'))/*ND*/ &&
                    s.bIsEndOfName(5))
                {
                    s.m_dwIdx += 5;
                    s.SkipAttributes();

                    // Setting the flag together with the value restores the state the KIND setter
                    // would produce.
                    o.m_KIND = ((SW_MAPPING_SCHEME_MAPPING_KIND_T) s.GetEnumValue(EnumLabels.aSW_MAPPING_SCHEME_MAPPING_KIND_T));
                    o.m_KINDSpecified = true;

                    s.Ensure(7);
                    // "</KIND" is six characters, and Ensure(7) adds room for '>'.
                    if ((*(uint*)(s.m_aw + s.m_dwIdx) != (uint) (('/' << 16) | '<'))/*</*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 2) != (uint) (('I' << 16) | 'K'))/*KI*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 4) != (uint) (('D' << 16) | 'N'))/*ND*/
                    )
                    {
                        s.SkipUnknownElements("KIND");
                    }

                    s.m_dwIdx += 6;
                    if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                    {
                        s.m_dwIdx += 1;
                    }
                    else
                    {
                        s.CloseTag();
                    }

                    s.SkipWhitespace();
                }

                s.m_nTOS--;
                s.m_nTOS++;
                // IS-ASCII and the flags after it follow one pattern: match the name, ignore
                // attributes, read a boolean, raise the presence flag, then match and consume the
                // end tag.
                s.m_asTagStack[s.m_nTOS] = "IS-ASCII";
                s.Ensure(10);

                if ((*(ushort*)(s.m_aw + s.m_dwIdx) == '<') &&
                    (*(ushort*)(s.m_aw + s.m_dwIdx + 4) == 'A') &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 1) == (uint) (('S' << 16) | 'I'))/*IS*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 3) == (uint) (('A' << 16) | '-'))/*-A*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 5) == (uint) (('C' << 16) | 'S'))/*SC*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 7) == (uint) (('I' << 16) | 'I'))/*II*/ &&
                    s.bIsEndOfName(9))
                {
                    s.m_dwIdx += 9;
                    s.SkipAttributes();

                    // GetBoolean reads the element text that ToXml writes as true or false.
                    o.m_IS_ASCII = s.GetBoolean();
                    o.m_IS_ASCIISpecified = true;

                    s.Ensure(11);
                    if ((*(uint*)(s.m_aw + s.m_dwIdx) != (uint) (('/' << 16) | '<'))/*</*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 2) != (uint) (('S' << 16) | 'I'))/*IS*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 4) != (uint) (('A' << 16) | '-'))/*-A*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 6) != (uint) (('C' << 16) | 'S'))/*SC*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 8) != (uint) (('I' << 16) | 'I'))/*II*/
                    )
                    {
                        s.SkipUnknownElements("IS-ASCII");
                    }

                    s.m_dwIdx += 10;
                    if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                    {
                        s.m_dwIdx += 1;
                    }
                    else
                    {
                        s.CloseTag();
                    }

                    s.SkipWhitespace();
                }

                s.m_nTOS--;
                s.m_nTOS++;
                // "<IS-LIBBIT" is 10 characters, so Ensure(11) covers the check after the name.
                s.m_asTagStack[s.m_nTOS] = "IS-LIBBIT";
                s.Ensure(11);

                if ((*(ushort*)(s.m_aw + s.m_dwIdx) == '<') &&
                    (*(ushort*)(s.m_aw + s.m_dwIdx + 4) == 'L') &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 1) == (uint) (('S' << 16) | 'I'))/*IS*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 3) == (uint) (('L' << 16) | '-'))/*-L*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 5) == (uint) (('B' << 16) | 'I'))/*IB*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 7) == (uint) (('I' << 16) | 'B'))/*BI*/ &&
                    (*(ushort*)(s.m_aw + s.m_dwIdx + 9) == (ushort) 'T') &&
                    s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10;
                    s.SkipAttributes();

                    o.m_IS_LIBBIT = s.GetBoolean();
                    o.m_IS_LIBBITSpecified = true;

                    s.Ensure(12);
                    if ((*(uint*)(s.m_aw + s.m_dwIdx) != (uint) (('/' << 16) | '<'))/*</*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 2) != (uint) (('S' << 16) | 'I'))/*IS*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 4) != (uint) (('L' << 16) | '-'))/*-L*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 6) != (uint) (('B' << 16) | 'I'))/*IB*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 8) != (uint) (('I' << 16) | 'B'))/*BI*/ ||
                        (*(ushort*)(s.m_aw + s.m_dwIdx + 10) != (ushort) 'T')
                    )
                    {
                        s.SkipUnknownElements("IS-LIBBIT");
                    }

                    s.m_dwIdx += 11;
                    if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                    {
                        s.m_dwIdx += 1;
                    }
                    else
                    {
                        s.CloseTag();
                    }

                    s.SkipWhitespace();
                }

                s.m_nTOS--;
                s.m_nTOS++;
                // Same shape as IS-LIBBIT, with 'V' at offset 4 as the quick filter.
                s.m_asTagStack[s.m_nTOS] = "IS-VALBLK";
                s.Ensure(11);

                if ((*(ushort*)(s.m_aw + s.m_dwIdx) == '<') &&
                    (*(ushort*)(s.m_aw + s.m_dwIdx + 4) == 'V') &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 1) == (uint) (('S' << 16) | 'I'))/*IS*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 3) == (uint) (('V' << 16) | '-'))/*-V*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 5) == (uint) (('L' << 16) | 'A'))/*AL*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 7) == (uint) (('L' << 16) | 'B'))/*BL*/ &&
                    (*(ushort*)(s.m_aw + s.m_dwIdx + 9) == (ushort) ('K')) &&
                    s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10;
                    s.SkipAttributes();

                    o.m_IS_VALBLK = s.GetBoolean();
                    o.m_IS_VALBLKSpecified = true;

                    s.Ensure(12);
                    if ((*(uint*)(s.m_aw + s.m_dwIdx) != (uint) (('/' << 16) | '<'))/*</*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 2) != (uint) (('S' << 16) | 'I'))/*IS*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 4) != (uint) (('V' << 16) | '-'))/*-V*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 6) != (uint) (('L' << 16) | 'A'))/*AL*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 8) != (uint) (('L' << 16) | 'B'))/*BL*/ ||
                        (*(ushort*)(s.m_aw + s.m_dwIdx + 10) != (ushort) 'K')
                    )
                    {
                        s.SkipUnknownElements("IS-VALBLK");
                    }

                    s.m_dwIdx += 11;
                    if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                    {
                        s.m_dwIdx += 1;
                    }
                    else
                    {
                        s.CloseTag();
                    }

                    s.SkipWhitespace();
                }

                s.m_nTOS--;
                s.m_nTOS++;
                // BYROWS is shorter: "<BYROWS" is seven characters, and the closing tag is eight.
                s.m_asTagStack[s.m_nTOS] = "BYROWS";
                s.Ensure(8);

                if ((*(ushort*)(s.m_aw + s.m_dwIdx) == '<') &&
                    (*(ushort*)(s.m_aw + s.m_dwIdx + 4) == 'O') &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 1) == (uint) (('Y' << 16) | 'B'))/*BY*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 3) == (uint) (('O' << 16) | 'R'))/*RO*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 5) == (uint) (('S' << 16) | 'W'))/*WS*/ &&
                    s.bIsEndOfName(7))
                {
                    s.m_dwIdx += 7;
                    s.SkipAttributes();

                    o.m_BYROWS = s.GetBoolean();
                    o.m_BYROWSSpecified = true;

                    s.Ensure(9);
                    if ((*(uint*)(s.m_aw + s.m_dwIdx) != (uint) (('/' << 16) | '<'))/*</*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 2) != (uint) (('Y' << 16) | 'B'))/*BY*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 4) != (uint) (('O' << 16) | 'R'))/*RO*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 6) != (uint) (('S' << 16) | 'W'))/*WS*/
                    )
                    {
                        s.SkipUnknownElements("BYROWS");
                    }

                    s.m_dwIdx += 8;
                    if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                    {
                        s.m_dwIdx += 1;
                    }
                    else
                    {
                        s.CloseTag();
                    }

                    s.SkipWhitespace();
                }

                s.m_nTOS--;
                s.m_nTOS++;
                // "<IS-ALTERNATE" is 13 characters. Its closing tag is 14, plus one for '>',
                // giving Ensure(15).
                s.m_asTagStack[s.m_nTOS] = "IS-ALTERNATE";
                s.Ensure(14);

                if ((*(ushort*)(s.m_aw + s.m_dwIdx) == '<') &&
                    (*(ushort*)(s.m_aw + s.m_dwIdx + 4) == 'A') &&
                    ((*(uint*)(s.m_aw + s.m_dwIdx + 1) == (uint) (('S' << 16) | 'I'))/*IS*/ &&
                     (*(uint*)(s.m_aw + s.m_dwIdx + 3) == (uint) (('A' << 16) | '-'))/*-A*/ &&
                     (*(uint*)(s.m_aw + s.m_dwIdx + 5) == (uint) (('T' << 16) | 'L'))/*LT*/ &&
                     (*(uint*)(s.m_aw + s.m_dwIdx + 7) == (uint) (('R' << 16) | 'E'))/*ER*/ &&
                     (*(uint*)(s.m_aw + s.m_dwIdx + 9) == (uint) (('A' << 16) | 'N'))/*NA*/ &&
                     (*(uint*)(s.m_aw + s.m_dwIdx + 11) == (uint) (('E' << 16) | 'T'))/*TE*/
                    ) &&
                    s.bIsEndOfName(13))
                {
                    s.m_dwIdx += 13;
                    s.SkipAttributes();

                    o.m_IS_ALTERNATE = s.GetBoolean();
                    o.m_IS_ALTERNATESpecified = true;

                    s.Ensure(15);
                    if ((*(uint*)(s.m_aw + s.m_dwIdx) != (uint) (('/' << 16) | '<'))/*</*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 2) != (uint) (('S' << 16) | 'I'))/*IS*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 4) != (uint) (('A' << 16) | '-'))/*-A*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 6) != (uint) (('T' << 16) | 'L'))/*LT*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 8) != (uint) (('R' << 16) | 'E'))/*ER*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 10) != (uint) (('A' << 16) | 'N'))/*NA*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 12) != (uint) (('E' << 16) | 'T'))/*TE*/
                    )
                    {
                        s.SkipUnknownElements("IS-ALTERNATE");
                    }

                    s.m_dwIdx += 14;
                    if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                    {
                        s.m_dwIdx += 1;
                    }
                    else
                    {
                        s.CloseTag();
                    }

                    s.SkipWhitespace();
                }

                s.m_nTOS--;
                s.m_nTOS++;
                // "<IS-EMBEDDED" is 12 characters. The odd length is completed by a single 16-bit
                // check of the final 'D'.
                s.m_asTagStack[s.m_nTOS] = "IS-EMBEDDED";
                s.Ensure(13);

                if ((*(ushort*)(s.m_aw + s.m_dwIdx) == '<') &&
                    (*(ushort*)(s.m_aw + s.m_dwIdx + 4) == 'E') &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 1) == (uint) (('S' << 16) | 'I'))/*IS*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 3) == (uint) (('E' << 16) | '-'))/*-E*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 5) == (uint) (('B' << 16) | 'M'))/*MB*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 7) == (uint) (('D' << 16) | 'E'))/*ED*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 9) == (uint) (('E' << 16) | 'D'))/*DE*/ &&
                    (*(ushort*)(s.m_aw + s.m_dwIdx + 11) == (ushort) ('D')) &&
                    s.bIsEndOfName(12))
                {
                    s.m_dwIdx += 12;
                    s.SkipAttributes();

                    o.m_IS_EMBEDDED = s.GetBoolean();
                    o.m_IS_EMBEDDEDSpecified = true;

                    s.Ensure(14);
                    if ((*(uint*)(s.m_aw + s.m_dwIdx) != (uint) (('/' << 16) | '<'))/*</*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 2) != (uint) (('S' << 16) | 'I'))/*IS*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 4) != (uint) (('E' << 16) | '-'))/*-E*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 6) != (uint) (('B' << 16) | 'M'))/*MB*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 8) != (uint) (('D' << 16) | 'E'))/*ED*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 10) != (uint) (('E' << 16) | 'D'))/*DE*/ ||
                        (*(ushort*)(s.m_aw + s.m_dwIdx + 12) != (ushort) ('D'))
                    )
                    {
                        s.SkipUnknownElements("IS-EMBEDDED");
                    }

                    s.m_dwIdx += 13;
                    if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                    {
                        s.m_dwIdx += 1;
                    }
                    else
                    {
                        s.CloseTag();
                    }

                    s.SkipWhitespace();
                }

                s.m_nTOS--;
                s.m_nTOS++;
                // "<IS-ARRAY" is nine characters, with 'A' at offset 4 as the filter.
                s.m_asTagStack[s.m_nTOS] = "IS-ARRAY";
                s.Ensure(10);

                if ((*(ushort*)(s.m_aw + s.m_dwIdx) == '<') &&
                    (*(ushort*)(s.m_aw + s.m_dwIdx + 4) == 'A') &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 1) == (uint) (('S' << 16) | 'I'))/*IS*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 3) == (uint) (('A' << 16) | '-'))/*-A*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 5) == (uint) (('R' << 16) | 'R'))/*RR*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 7) == (uint) (('Y' << 16) | 'A'))/*AY*/ &&
                    s.bIsEndOfName(9))
                {
                    s.m_dwIdx += 9;
                    s.SkipAttributes();

                    o.m_IS_ARRAY = s.GetBoolean();
                    o.m_IS_ARRAYSpecified = true;

                    s.Ensure(11);
                    if ((*(uint*)(s.m_aw + s.m_dwIdx) != (uint) (('/' << 16) | '<'))/*</*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 2) != (uint) (('S' << 16) | 'I'))/*IS*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 4) != (uint) (('A' << 16) | '-'))/*-A*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 6) != (uint) (('R' << 16) | 'R'))/*RR*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 8) != (uint) (('Y' << 16) | 'A'))/*AY*/
                    )
                    {
                        s.SkipUnknownElements("IS-ARRAY");
                    }

                    s.m_dwIdx += 10;
                    if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                    {
                        s.m_dwIdx += 1;
                    }
                    else
                    {
                        s.CloseTag();
                    }

                    s.SkipWhitespace();
                }

                s.m_nTOS--;
                s.m_nTOS++;
                // DATA-TYPE is optional. Its content may be any of several DDX_REF_T subclasses,
                // chosen from the element's type name.
                s.m_asTagStack[s.m_nTOS] = "DATA-TYPE";
                s.Ensure(11);

                if ((*(ushort*)(s.m_aw + s.m_dwIdx) == '<') &&
                    (*(ushort*)(s.m_aw + s.m_dwIdx + 4) == 'A') &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 1) == (uint) (('A' << 16) | 'D'))/*DA*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 3) == (uint) (('A' << 16) | 'T'))/*TA*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 5) == (uint) (('T' << 16) | '-'))/*-T*/ &&
                    (*(uint*)(s.m_aw + s.m_dwIdx + 7) == (uint) (('P' << 16) | 'Y'))/*YP*/ &&
                    (*(ushort*)(s.m_aw + s.m_dwIdx + 9) == (ushort) 'E') &&
                    s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10;
                    bool _bScan = true;
                    // GetXmlType returns the type name to build, defaulting to DDX_REF_T and
                    // checked against aTypesDDX_REF_T. The chain below then picks the matching
                    // parser.
                    string _sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);

                    // Each branch compares the exact type name and calls that class's FromXml,
                    // whose result is stored in the DDX_REF_T field.
                    if (_sXmlType == "DDX_REF_T")
                    {
                        o.m_DATA_TYPE = DDX_REF_T.FromXml(s, out _bScan);
                    }
                    else
                    {
                        if (_sXmlType == "MO_CT_T")
                        {
                            o.m_DATA_TYPE = MO_CT_T.FromXml(s, out _bScan);
                        }
                        else
                        {
                            if (_sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                            {
                                o.m_DATA_TYPE = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out _bScan);
                            }
                            else
                            {
                                if (_sXmlType == "MO_ACTION-MEMBER-T")
                                {
                                    o.m_DATA_TYPE = MO_ACTION_MEMBER_T.FromXml(s, out _bScan);
                                }
                                else
                                {
                                    if (_sXmlType == "MO_CNT-ELEM-REF_T")
                                    {
                                        o.m_DATA_TYPE = MO_CNT_ELEM_REF_T.FromXml(s, out _bScan);
                                    }
                                    else
                                    {
                                        if (_sXmlType == "MO_CIP-CONFIGURATION_T")
                                        {
                                            o.m_DATA_TYPE = MO_CIP_CONFIGURATION_T.FromXml(s, out _bScan);
                                        }
                                        else
                                        {
                                            if (_sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
                                            {
                                                o.m_DATA_TYPE = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out _bScan);
                                            }
                                            else
                                            {
                                                if (_sXmlType == "MO_DATA-VARIANT-CONFIG_T")
                                                {
                                                    o.m_DATA_TYPE = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out _bScan);
                                                }
                                                else
                                                {
                                                    if (_sXmlType == "MO_DATA-VARIANT_T")
                                                    {
                                                        o.m_DATA_TYPE = MO_DATA_VARIANT_T.FromXml(s, out _bScan);
                                                    }
                                                    else
                                                    {
                                                        if (_sXmlType == "MO_CRITERION-VALUE_T")
                                                        {
                                                            o.m_DATA_TYPE = MO_CRITERION_VALUE_T.FromXml(s, out _bScan);
                                                        }
                                                        else
                                                        {
                                                            if (_sXmlType == "MO_ENUM-TYPE-REF_T")
                                                            {
                                                                o.m_DATA_TYPE = MO_ENUM_TYPE_REF_T.FromXml(s, out _bScan);
                                                            }
                                                            else
                                                            {
                                                                if (_sXmlType == "CONNECTION-POINT-REF_T")
                                                                {
                                                                    o.m_DATA_TYPE = CONNECTION_POINT_REF_T.FromXml(s, out _bScan);
                                                                }
                                                                else
                                                                {
                                                                    // A type name that none of the branches lists leaves
                                                                    // m_DATA_TYPE null and _bScan true, so parsing goes
                                                                    // straight to the end-tag check.
                                                                    if (_sXmlType == "RASTER-SETUP_T")
                                                                    {
                                                                        o.m_DATA_TYPE = RASTER_SETUP_T.FromXml(s, out _bScan);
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

                    // As with the other children, the closing "</DATA-TYPE" is matched only when
                    // the selected parser left the element's content open.
                    if (_bScan)
                    {
                        s.Ensure(12);
                        if ((*(uint*)(s.m_aw + s.m_dwIdx) != (uint) (('/' << 16) | '<'))/*</*/ ||
                            (*(uint*)(s.m_aw + s.m_dwIdx + 2) != (uint) (('A' << 16) | 'D'))/*DA*/ ||
                            (*(uint*)(s.m_aw + s.m_dwIdx + 4) != (uint) (('A' << 16) | 'T'))/*TA*/ ||
                            (*(uint*)(s.m_aw + s.m_dwIdx + 6) != (uint) (('T' << 16) | '-'))/*-T*/ ||
                            (*(uint*)(s.m_aw + s.m_dwIdx + 8) != (uint) (('P' << 16) | 'Y'))/*YP*/ ||
                            (*(ushort*)(s.m_aw + s.m_dwIdx + 10) != (ushort) 'E')
                        )
                        {
                            s.SkipUnknownElements("DATA-TYPE");
                        }

                        s.m_dwIdx += 11;
                        if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                        {
                            s.m_dwIdx += 1;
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
                // DATA-TYPE-KIND is last in the fixed order. The name is 14 characters, plus '<'
                // and one character for bIsEndOfName, giving Ensure(16).
                s.m_asTagStack[s.m_nTOS] = "DATA-TYPE-KIND";
                s.Ensure(16);

                // Nothing distinguishes "<DATA-TYPE" from "<DATA-TYPE-KIND" until offset 10.
                // Because of that, the DATA-TYPE check above relies on bIsEndOfName(10) to reject
                // DATA-TYPE-KIND.
                if ((*(ushort*)(s.m_aw + s.m_dwIdx) == '<') &&
                    (*(ushort*)(s.m_aw + s.m_dwIdx + 4) == 'A') &&
                    ((*(uint*)(s.m_aw + s.m_dwIdx + 1) == (uint) (('A' << 16) | 'D'))/*DA*/ &&
                     (*(uint*)(s.m_aw + s.m_dwIdx + 3) == (uint) (('A' << 16) | 'T'))/*TA*/ &&
                     (*(uint*)(s.m_aw + s.m_dwIdx + 5) == (uint) (('T' << 16) | '-'))/*-T*/ &&
                     (*(uint*)(s.m_aw + s.m_dwIdx + 7) == (uint) (('P' << 16) | 'Y'))/*YP*/ &&
                     (*(uint*)(s.m_aw + s.m_dwIdx + 9) == (uint) (('-' << 16) | 'E'))/*E-*/ &&
                     (*(uint*)(s.m_aw + s.m_dwIdx + 11) == (uint) (('I' << 16) | 'K'))/*KI*/ &&
                     (*(uint*)(s.m_aw + s.m_dwIdx + 13) == (uint) (('D' << 16) | 'N'))/*ND*/
                    ) &&
                    s.bIsEndOfName(15))
                {
                    s.m_dwIdx += 15;
                    s.SkipAttributes();

                    // The text is mapped back through aSW_MAPPING_SCHEME_DATA_TYPE_KIND_T, the
                    // table ToXml reads from, and the presence flag is raised.
                    o.m_DATA_TYPE_KIND = ((SW_MAPPING_SCHEME_DATA_TYPE_KIND_T) s.GetEnumValue(EnumLabels.aSW_MAPPING_SCHEME_DATA_TYPE_KIND_T));
                    o.m_DATA_TYPE_KINDSpecified = true;

                    s.Ensure(17);
                    if ((*(uint*)(s.m_aw + s.m_dwIdx) != (uint) (('/' << 16) | '<'))/*</*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 2) != (uint) (('A' << 16) | 'D'))/*DA*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 4) != (uint) (('A' << 16) | 'T'))/*TA*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 6) != (uint) (('T' << 16) | '-'))/*-T*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 8) != (uint) (('P' << 16) | 'Y'))/*YP*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 10) != (uint) (('-' << 16) | 'E'))/*E-*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 12) != (uint) (('I' << 16) | 'K'))/*KI*/ ||
                        (*(uint*)(s.m_aw + s.m_dwIdx + 14) != (uint) (('D' << 16) | 'N'))/*ND*/
                    )
                    {
                        s.SkipUnknownElements("DATA-TYPE-KIND");
                    }

                    s.m_dwIdx += 16;
                    if (*(ushort*)(s.m_aw + s.m_dwIdx) == '>')
                    {
                        s.m_dwIdx += 1;
                    }
                    else
                    {
                        s.CloseTag();
                    }

                    s.SkipWhitespace();
                }

                // Pops the slot pushed before SHORT-NAME, restoring the tag stack depth the caller
                // had.
                s.m_nTOS--;
            }

            // Any child not matched at its place in the fixed order is left at the cursor. The
            // caller's end-tag check then deals with it.
            return o;
        } /* FromXml  */
    } /* class SW_MAPPING_SCHEME_T */
} /* namespace MELRELOR */

#pragma warning restore 0649
