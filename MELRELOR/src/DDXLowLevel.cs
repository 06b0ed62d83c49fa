/*
 * Two classes that write themselves as XML text and read themselves back. Each optional value is
 * kept next to a Specified flag. ToXml reserves space in an XmlStreamWriter and writes a start
 * tag. The tag carries DDID, DDVID and UUID only when set, and ID always. MO_ROOT_T self-closes
 * its element, while MO_PREDEF_BASE_TYPE_T adds up to four boolean child elements and an end tag.
 * The static FromXml methods read from an XmlScanner by comparing its buffer through unsafe
 * pointers at the index m_dwIdx. They read the attributes in any order and then, for the derived
 * class, the child elements in a fixed order, using m_sCurAttr and the scanner's tag stack to
 * track where they are.
 */
namespace MELRELOR
{
    using System.Xml.Serialization;


    /// <summary>
    /// Element with optional numeric DDID and DDVID attributes, an optional UUID string and the
    /// inherited m_ID, which both directions treat as a required attribute.
    /// </summary>
    public class MO_ROOT_T : DDX_ROOT_T
    {
        /// <summary>
        /// Each value field has a Specified flag. The flag, not the value, decides whether ToXml
        /// writes the attribute, so a zero DDID is still written when it has been set.
        /// </summary>
        protected ulong m_DDID;
        protected bool m_DDIDSpecified;

        protected ulong m_DDVID;
        protected bool m_DDVIDSpecified;

        /// <summary>
        /// Null means absent: ToXml leaves out the UUID attribute and FromXml leaves it null when
        /// the input has none.
        /// </summary>
        protected string m_UUID;


        public ulong DDID
        {
            get
            {
                return this.m_DDID;
            }
            set
            {
                // Assigning a value also sets the flag, so a value set through this property is
                // written by ToXml without any further step.
                this.m_DDID = value;
                this.m_DDIDSpecified = true;
            }
        }

        /// <summary>
        /// Clearing this flag keeps m_DDID but stops ToXml from writing it, which lets a caller
        /// drop the attribute without resetting the number.
        /// </summary>
        public bool DDIDSpecified
        {
            get
            {
                return this.m_DDIDSpecified;
            }
            set
            {
                this.m_DDIDSpecified = value;
            }
        }

        public ulong DDVID
        {
            get
            {
                return this.m_DDVID;
            }
            set
            {
                this.m_DDVID = value;
                this.m_DDVIDSpecified = true;
            }
        }

        public bool DDVIDSpecified
        {
            get
            {
                return this.m_DDVIDSpecified;
            }
            set
            {
                this.m_DDVIDSpecified = value;
            }
        }

        public string UUID
        {
            get
            {
                return this.m_UUID;
            }
            set
            {
                this.m_UUID = value;
            }
        }

        internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
        {
            // Reserves the writer capacity for the whole start tag in one call, allowing 8 per
            // character of UUID and ID plus fixed amounts. For example, with sTag "ITEM", a null
            // UUID and ID "A1", the sum is 5+4+8+30+9+30+8+0+6+16+9+12 = 137.
            int iSize = 5 + sTag.Length + 8 + 30 + 9 + 30 + 8 + (m_UUID != null ? m_UUID.Length * 8 : 0) + 6 + (m_ID != null ? m_ID.Length * 8 : 0) + 9 + 12;
            sbXml.Ensure(checked((uint)iSize));
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // The type attribute is written only when the caller expects a different type name, so
            // a reader that was told the declared type can resolve this element as MO_ROOT_T.
            if ((sType != "MO_ROOT_T"))
            {
                sbXml.InternalAppend(" xsi:type=\"MO_ROOT_T\"");
            }
            if (this.m_DDIDSpecified)
            {
                sbXml.InternalAppend(" DDID=\"");
                sbXml.InternalAppend(this.m_DDID);
                sbXml.InternalAppend('"');
            }
            if (this.m_DDVIDSpecified)
            {
                sbXml.InternalAppend(" DDVID=\"");
                sbXml.InternalAppend(this.m_DDVID);
                sbXml.InternalAppend('"');
            }
            if ((this.m_UUID != null))
            {
                sbXml.InternalAppend(" UUID=\"");
                // UUID and ID go through EncodeAppend, while the two numbers use InternalAppend
                // directly.
                sbXml.EncodeAppend(this.m_UUID);
                sbXml.InternalAppend('"');
            }
            sbXml.InternalAppend(" ID=\"");
            sbXml.EncodeAppend(this.m_ID);
            sbXml.InternalAppend('"');
            // The element is self-closed because MO_ROOT_T has no child content to write.
            sbXml.InternalAppend('/', '>', '\r', '\n');
        }

        /// <summary>
        /// Reads the attributes of a start tag already opened at the scanner position. It returns a
        /// new object and sets bScanEndTag to tell the caller whether the element still has content
        /// or an end tag to read, as decided by bCloseTag when the tag does not end on the single
        /// terminator tested below.
        /// </summary>
        internal static unsafe MO_ROOT_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            MO_ROOT_T objFromXml = new MO_ROOT_T();
            // These flags let each attribute be read only once. They also let the check after the
            // loop confirm that ID was present.
            bool bSeen_DDID = false;
            bool bSeen_DDVID = false;
            bool bSeen_UUID = false;
            bool bSeen_ID = false;
            // Each pass matches one attribute name at the current position, reads its value and
            // loops again. Unrecognised attributes are skipped, and the loop stops only at the end
            // of the start tag.
            while (true)
            {
                s.SkipWhitespace();
                // Reserves look-ahead before the pointer reads. The longest test, for DDVID, reads
                // up to six elements past m_dwIdx.
                s.Ensure(6);
                // m_sCurAttr is set to each candidate name before its test, so the scanner knows
                // which attribute is being read if a value read fails.
                s.m_sCurAttr = "DDID";
                // The name test reads the buffer several elements at a time through uint pointers
                // and uses non-short-circuit operators. It relies on the look-ahead reserved
                // above, and the advance of 5 covers the four-letter name and the element after
                // it.
                if ((s.m_aw[s.m_dwIdx] == 68) & ((*((uint*)(s.m_aw + s.m_dwIdx))) == 4456516u & (*((uint*)(s.m_aw + s.m_dwIdx + 2))) == 4456521u & s.m_aw[s.m_dwIdx + 4] == 61))
                {
                    s.m_dwIdx = checked((uint)(((int)s.m_dwIdx) + 5));
                    if (bSeen_DDID)
                    {
                        // A repeated attribute raises AttributeAlreadyDefined instead of letting a
                        // later value overwrite the first.
                        throw new XmlHelper.XmlScanException((XmlHelper.Error.AttributeAlreadyDefined), "DDID");
                    }
                    objFromXml.m_DDID = s.GetAttrUInt64();
                    objFromXml.m_DDIDSpecified = true;
                    bSeen_DDID = true;
                }
                else
                {
                    s.m_sCurAttr = "DDVID";
                    // DDID is tested first and fails here because this name differs from DDID
                    // within the elements compared. The advance of 6 covers the five-letter name
                    // and the element after it.
                    if ((s.m_aw[s.m_dwIdx] == 68) & (*((uint*)(s.m_aw + s.m_dwIdx))) == 4456516u & (*((uint*)(s.m_aw + s.m_dwIdx + 2))) == 4784214u & (*((uint*)(s.m_aw + s.m_dwIdx + 4))) == 3997764u)
                    {
                        s.m_dwIdx = checked((uint)(((int)s.m_dwIdx) + 6));
                        if (bSeen_DDVID)
                        {
                            throw new XmlHelper.XmlScanException((XmlHelper.Error.AttributeAlreadyDefined), "DDVID");
                        }
                        objFromXml.m_DDVID = s.GetAttrUInt64();
                        objFromXml.m_DDVIDSpecified = true;
                        bSeen_DDVID = true;
                    }
                    else
                    {
                        s.m_sCurAttr = "UUID";
                        if ((s.m_aw[s.m_dwIdx] == 85) & ((*((uint*)(s.m_aw + s.m_dwIdx))) == 5570645u & (*((uint*)(s.m_aw + s.m_dwIdx + 2))) == 4456521u & s.m_aw[s.m_dwIdx + 4] == 61))
                        {
                            s.m_dwIdx = checked((uint)(((int)s.m_dwIdx) + 5));
                            if (bSeen_UUID)
                            {
                                throw new XmlHelper.XmlScanException((XmlHelper.Error.AttributeAlreadyDefined), "UUID");
                            }
                            objFromXml.m_UUID = s.GetAttrString();
                            bSeen_UUID = true;
                        }
                        else
                        {
                            s.m_sCurAttr = "ID";
                            // Unlike the other tests, there is no separate first-element check
                            // before the wide comparison, and the advance of 3 covers the
                            // two-letter name and the element after it.
                            if ((*((uint*)(s.m_aw + s.m_dwIdx))) == 4456521u & s.m_aw[s.m_dwIdx + 2] == 61)
                            {
                                s.m_dwIdx = checked((uint)(((int)s.m_dwIdx) + 3));
                                if (bSeen_ID)
                                {
                                    throw new XmlHelper.XmlScanException((XmlHelper.Error.AttributeAlreadyDefined), "ID");
                                }
                                objFromXml.m_ID = s.GetAttrString();
                                bSeen_ID = true;
                            }
                            else
                            {
                                // Reaching either terminator ends the attribute list. Any other
                                // text is treated as an unknown attribute and skipped, so new
                                // attributes in the input do not stop parsing.
                                if ((s.m_aw[s.m_dwIdx] == 62) | (s.m_aw[s.m_dwIdx] == 47 && s.m_aw[s.m_dwIdx + 1] == 62))
                                {
                                    break;
                                }
                                s.SkipAttribute();
                            }
                        }
                    }
                }
            }
            // Cleared once attribute parsing ends, so later scanner errors are not reported
            // against the last candidate name.
            s.m_sCurAttr = null;
            if (!bSeen_ID)
            {
                // ID is required. A start tag without it raises MissingAttributeInClass naming the
                // type, even when all other attributes parsed.
                throw new XmlHelper.XmlScanException((XmlHelper.Error.MissingAttributeInClass), "MO_ROOT_T");
            }
            bScanEndTag = true;
            // On the single-element terminator the scanner steps past it and bScanEndTag stays
            // true. Otherwise bCloseTag consumes the other form and decides the flag.
            if ((s.m_aw[s.m_dwIdx] == 62))
            {
                s.m_dwIdx = checked((uint)((((int)s.m_dwIdx) + 1)));
            }
            else
            {
                bScanEndTag = s.bCloseTag();
            }
            s.SkipWhitespace();
            return objFromXml;
        }
    }


    /// <summary>
    /// Extends MO_ROOT_T with four optional booleans that are stored as child elements, not
    /// attributes, each with its own Specified flag.
    /// </summary>
    public class MO_PREDEF_BASE_TYPE_T : MO_ROOT_T
    {
        /// <summary>
        /// Unlike the attributes, these booleans are written as child element text "true" or
        /// "false" and are read back in order in FromXml.
        /// </summary>
        protected bool m_USE_IN_SIMULATION;
        protected bool m_USE_IN_SIMULATIONSpecified;

        protected bool m_USE_IN_SYSTEMCONST;
        protected bool m_USE_IN_SYSTEMCONSTSpecified;

        protected bool m_BIT_TYPE;
        protected bool m_BIT_TYPESpecified;

        protected bool m_ENUM_TYPE;
        protected bool m_ENUM_TYPESpecified;


        public bool USE_IN_SIMULATION
        {
            get
            {
                return this.m_USE_IN_SIMULATION;
            }
            set
            {
                this.m_USE_IN_SIMULATION = value;
                this.m_USE_IN_SIMULATIONSpecified = true;
            }
        }

        public bool USE_IN_SIMULATIONSpecified
        {
            get
            {
                return this.m_USE_IN_SIMULATIONSpecified;
            }
            set
            {
                this.m_USE_IN_SIMULATIONSpecified = value;
            }
        }

        public bool USE_IN_SYSTEMCONST
        {
            get
            {
                return this.m_USE_IN_SYSTEMCONST;
            }
            set
            {
                this.m_USE_IN_SYSTEMCONST = value;
                this.m_USE_IN_SYSTEMCONSTSpecified = true;
            }
        }

        public bool USE_IN_SYSTEMCONSTSpecified
        {
            get
            {
                return this.m_USE_IN_SYSTEMCONSTSpecified;
            }
            set
            {
                this.m_USE_IN_SYSTEMCONSTSpecified = value;
            }
        }

        public bool BIT_TYPE
        {
            get
            {
                return this.m_BIT_TYPE;
            }
            set
            {
                this.m_BIT_TYPE = value;
                this.m_BIT_TYPESpecified = true;
            }
        }

        public bool BIT_TYPESpecified
        {
            get
            {
                return this.m_BIT_TYPESpecified;
            }
            set
            {
                this.m_BIT_TYPESpecified = value;
            }
        }

        public bool ENUM_TYPE
        {
            get
            {
                return this.m_ENUM_TYPE;
            }
            set
            {
                this.m_ENUM_TYPE = value;
                this.m_ENUM_TYPESpecified = true;
            }
        }

        public bool ENUM_TYPESpecified
        {
            get
            {
                return this.m_ENUM_TYPESpecified;
            }
            set
            {
                this.m_ENUM_TYPESpecified = value;
            }
        }

        internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
        {
            // Same reservation as the base class, except that 21 replaces 9. The child elements
            // are not counted here, and the end tag gets its own reservation further down. With
            // sTag "ITEM", a null UUID and ID "A1", the sum is 149.
            int iSize = 5 + sTag.Length + 8 + 30 + 9 + 30 + 8 + (m_UUID != null ? m_UUID.Length * 8 : 0) + 6 + (m_ID != null ? m_ID.Length * 8 : 0) + 21 + 12;
            sbXml.Ensure(checked((uint)iSize));
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            if ((sType != "MO_PREDEF-BASE-TYPE_T"))
            {
                sbXml.InternalAppend(" xsi:type=\"MO_PREDEF-BASE-TYPE_T\"");
            }
            if (this.m_DDIDSpecified)
            {
                sbXml.InternalAppend(" DDID=\"");
                sbXml.InternalAppend(this.m_DDID);
                sbXml.InternalAppend('"');
            }
            if (this.m_DDVIDSpecified)
            {
                sbXml.InternalAppend(" DDVID=\"");
                sbXml.InternalAppend(this.m_DDVID);
                sbXml.InternalAppend('"');
            }
            if ((this.m_UUID != null))
            {
                sbXml.InternalAppend(" UUID=\"");
                sbXml.EncodeAppend(this.m_UUID);
                sbXml.InternalAppend('"');
            }
            sbXml.InternalAppend(" ID=\"");
            sbXml.EncodeAppend(this.m_ID);
            sbXml.InternalAppend('"');
            // Unlike the base class, the start tag is closed open so that the child elements and
            // an explicit end tag can follow.
            sbXml.InternalAppend('>', '\r', '\n');
            // Children are written in a fixed order that FromXml expects. A child whose flag is
            // clear is left out, and the reader accepts that gap.
            if (this.m_USE_IN_SIMULATIONSpecified)
            {
                sbXml.Append("<USE-IN-SIMULATION>");
                if (this.m_USE_IN_SIMULATION)
                { sbXml.Append("true"); }
                else
                { sbXml.Append("false"); }

                sbXml.Append("</USE-IN-SIMULATION>\r\n");
            }
            if (this.m_USE_IN_SYSTEMCONSTSpecified)
            {
                sbXml.Append("<USE-IN-SYSTEMCONST>");
                if (this.m_USE_IN_SYSTEMCONST)
                { sbXml.Append("true"); }
                else
                { sbXml.Append("false"); }

                sbXml.Append("</USE-IN-SYSTEMCONST>\r\n");
            }
            if (this.m_BIT_TYPESpecified)
            {
                sbXml.Append("<BIT-TYPE>");
                if (this.m_BIT_TYPE)
                { sbXml.Append("true"); }
                else
                { sbXml.Append("false"); }

                sbXml.Append("</BIT-TYPE>\r\n");
            }
            if (this.m_ENUM_TYPESpecified)
            {
                sbXml.Append("<ENUM-TYPE>");
                if (this.m_ENUM_TYPE)
                { sbXml.Append("true"); }
                else
                { sbXml.Append("false"); }

                sbXml.Append("</ENUM-TYPE>\r\n");
            }
            // The first reservation did not include the end tag, so room is reserved again just
            // before writing it. For sTag "ITEM" this asks for 9.
            sbXml.Ensure(checked((uint)(5 + sTag.Length)));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        /// <summary>
        /// The attribute phase is the same as MO_ROOT_T.FromXml, only building the derived type.
        /// After it, when the start tag leaves content, the method reads the four optional boolean
        /// children in the same order ToXml writes them. It leaves the element's own end tag for
        /// the caller.
        /// </summary>
        internal static unsafe MO_PREDEF_BASE_TYPE_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            MO_PREDEF_BASE_TYPE_T objFromXml = new MO_PREDEF_BASE_TYPE_T();
            bool bSeen_DDID = false;
            bool bSeen_DDVID = false;
            bool bSeen_UUID = false;
            bool bSeen_ID = false;
            while (true)
            {
                s.SkipWhitespace();
                s.Ensure(6);
                s.m_sCurAttr = "DDID";
                if ((s.m_aw[s.m_dwIdx] == 68) & ((*((uint*)(s.m_aw + s.m_dwIdx))) == 4456516u & (*((uint*)(s.m_aw + s.m_dwIdx + 2))) == 4456521u & s.m_aw[s.m_dwIdx + 4] == 61))
                {
                    s.m_dwIdx = checked((uint)(((int)s.m_dwIdx) + 5));
                    if (bSeen_DDID)
                    {
                        throw new XmlHelper.XmlScanException((XmlHelper.Error.AttributeAlreadyDefined), "DDID");
                    }
                    objFromXml.m_DDID = s.GetAttrUInt64();
                    objFromXml.m_DDIDSpecified = true;
                    bSeen_DDID = true;
                }
                else
                {
                    s.m_sCurAttr = "DDVID";
                    if ((s.m_aw[s.m_dwIdx] == 68) & (*((uint*)(s.m_aw + s.m_dwIdx))) == 4456516u & (*((uint*)(s.m_aw + s.m_dwIdx + 2))) == 4784214u & (*((uint*)(s.m_aw + s.m_dwIdx + 4))) == 3997764u)
                    {
                        s.m_dwIdx = checked((uint)(((int)s.m_dwIdx) + 6));
                        if (bSeen_DDVID)
                        {
                            throw new XmlHelper.XmlScanException((XmlHelper.Error.AttributeAlreadyDefined), "DDVID");
                        }
                        objFromXml.m_DDVID = s.GetAttrUInt64();
                        objFromXml.m_DDVIDSpecified = true;
                        bSeen_DDVID = true;
                    }
                    else
                    {
                        s.m_sCurAttr = "UUID";
                        if ((s.m_aw[s.m_dwIdx] == 85) & ((*((uint*)(s.m_aw + s.m_dwIdx))) == 5570645u & (*((uint*)(s.m_aw + s.m_dwIdx + 2))) == 4456521u & s.m_aw[s.m_dwIdx + 4] == 61))
                        {
                            s.m_dwIdx = checked((uint)(((int)s.m_dwIdx) + 5));
                            if (bSeen_UUID)
                            {
                                throw new XmlHelper.XmlScanException((XmlHelper.Error.AttributeAlreadyDefined), "UUID");
                            }
                            objFromXml.m_UUID = s.GetAttrString();
                            bSeen_UUID = true;
                        }
                        else
                        {
                            s.m_sCurAttr = "ID";
                            if ((*((uint*)(s.m_aw + s.m_dwIdx))) == 4456521u & s.m_aw[s.m_dwIdx + 2] == 61)
                            {
                                s.m_dwIdx = checked((uint)(((int)s.m_dwIdx) + 3));
                                if (bSeen_ID)
                                {
                                    throw new XmlHelper.XmlScanException((XmlHelper.Error.AttributeAlreadyDefined), "ID");
                                }
                                objFromXml.m_ID = s.GetAttrString();
                                bSeen_ID = true;
                            }
                            else
                            {
                                if ((s.m_aw[s.m_dwIdx] == 62) | (s.m_aw[s.m_dwIdx] == 47 && s.m_aw[s.m_dwIdx + 1] == 62))
                                {
                                    break;
                                }
                                s.SkipAttribute();
                            }
                        }
                    }
                }
            }
            s.m_sCurAttr = null;
            if (!bSeen_ID)
            {
                // A missing ID is reported under the derived type's name.
                throw new XmlHelper.XmlScanException((XmlHelper.Error.MissingAttributeInClass), "MO_PREDEF-BASE-TYPE_T");
            }
            bScanEndTag = true;
            if ((s.m_aw[s.m_dwIdx] == 62))
            {
                s.m_dwIdx = checked((uint)((((int)s.m_dwIdx) + 1)));
            }
            else
            {
                bScanEndTag = s.bCloseTag();
            }
            s.SkipWhitespace();
            // Child elements are read only when the start tag left content. When bScanEndTag is
            // false, the object keeps every child flag cleared.
            if (bScanEndTag)
            {
                // Pushes the expected child name onto the scanner's tag stack while that child is
                // tried. The decrement after each block pops it, so the stack depth is the same on
                // return as on entry.
                s.m_nTOS = checked(s.m_nTOS + 1);
                s.m_asTagStack[s.m_nTOS] = "USE-IN-SIMULATION";
                s.Ensure(19);
                // Matches the start marker and the 17-character name. bIsEndOfName(18) then
                // requires the name to stop there, so a longer name with the same prefix is not
                // taken as this child.
                if (((s.m_aw[s.m_dwIdx] == 60) & (s.m_aw[s.m_dwIdx + 1] == 85) & (*((uint*)(s.m_aw + s.m_dwIdx + 1))) == 5439573u & (*((uint*)(s.m_aw + s.m_dwIdx + 3))) == 2949189u & (*((uint*)(s.m_aw + s.m_dwIdx + 5))) == 5111881u & (*((uint*)(s.m_aw + s.m_dwIdx + 7))) == 5439533u & (*((uint*)(s.m_aw + s.m_dwIdx + 9))) == 5046345u & (*((uint*)(s.m_aw + s.m_dwIdx + 11))) == 4980821u & (*((uint*)(s.m_aw + s.m_dwIdx + 13))) == 5505089u & (*((uint*)(s.m_aw + s.m_dwIdx + 15))) == 5177417u & s.m_aw[s.m_dwIdx + 17] == 78) && (s.bIsEndOfName(18)))
                {
                    s.m_dwIdx = checked((uint)((((int)s.m_dwIdx) + 18)));
                    // Attributes on the child element are skipped, and the value comes from
                    // GetBoolean reading the element's text.
                    s.SkipAttributes();
                    objFromXml.m_USE_IN_SIMULATION = s.GetBoolean();
                    objFromXml.m_USE_IN_SIMULATIONSpecified = true;
                    s.Ensure(20);
                    // Checks for this child's closing tag. If it is not there,
                    // SkipUnknownElements("USE-IN-SIMULATION") runs before the fixed advance of 19
                    // past the closing name, after which the terminator is consumed directly or
                    // through CloseTag.
                    if ((*((uint*)(s.m_aw + s.m_dwIdx))) != 3080252u | (*((uint*)(s.m_aw + s.m_dwIdx + 2))) != 5439573u | (*((uint*)(s.m_aw + s.m_dwIdx + 4))) != 2949189u | (*((uint*)(s.m_aw + s.m_dwIdx + 6))) != 5111881u | (*((uint*)(s.m_aw + s.m_dwIdx + 8))) != 5439533u | (*((uint*)(s.m_aw + s.m_dwIdx + 10))) != 5046345u | (*((uint*)(s.m_aw + s.m_dwIdx + 12))) != 4980821u | (*((uint*)(s.m_aw + s.m_dwIdx + 14))) != 5505089u | (*((uint*)(s.m_aw + s.m_dwIdx + 16))) != 5177417u | s.m_aw[s.m_dwIdx + 18] != 78)
                    {
                        s.SkipUnknownElements("USE-IN-SIMULATION");
                    }
                    s.m_dwIdx = checked((uint)((((int)s.m_dwIdx) + 19)));
                    if ((s.m_aw[s.m_dwIdx] == 62))
                    {
                        s.m_dwIdx = checked((uint)((((int)s.m_dwIdx) + 1)));
                    }
                    else
                    {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                // Pop and push replace the top stack entry with the next child's name. A child
                // missing from the input is simply passed over, and the next name is tried at the
                // same position.
                s.m_nTOS = checked(s.m_nTOS - 1);
                s.m_nTOS = checked(s.m_nTOS + 1);
                s.m_asTagStack[s.m_nTOS] = "USE-IN-SYSTEMCONST";
                s.Ensure(20);
                // The same pattern for an 18-character name. The name is compared up to offset 19,
                // and then bIsEndOfName(19) is checked.
                if (((s.m_aw[s.m_dwIdx] == 60) & (s.m_aw[s.m_dwIdx + 1] == 85) & (*((uint*)(s.m_aw + s.m_dwIdx + 1))) == 5439573u & (*((uint*)(s.m_aw + s.m_dwIdx + 3))) == 2949189u & (*((uint*)(s.m_aw + s.m_dwIdx + 5))) == 5111881u & (*((uint*)(s.m_aw + s.m_dwIdx + 7))) == 5439533u & (*((uint*)(s.m_aw + s.m_dwIdx + 9))) == 5439577u & (*((uint*)(s.m_aw + s.m_dwIdx + 11))) == 4522068u & (*((uint*)(s.m_aw + s.m_dwIdx + 13))) == 4390989u & (*((uint*)(s.m_aw + s.m_dwIdx + 15))) == 5111887u & (*((uint*)(s.m_aw + s.m_dwIdx + 17))) == 5505107u) && (s.bIsEndOfName(19)))
                {
                    s.m_dwIdx = checked((uint)((((int)s.m_dwIdx) + 19)));
                    s.SkipAttributes();
                    objFromXml.m_USE_IN_SYSTEMCONST = s.GetBoolean();
                    objFromXml.m_USE_IN_SYSTEMCONSTSpecified = true;
                    s.Ensure(21);
                    if ((*((uint*)(s.m_aw + s.m_dwIdx))) != 3080252u | (*((uint*)(s.m_aw + s.m_dwIdx + 2))) != 5439573u | (*((uint*)(s.m_aw + s.m_dwIdx + 4))) != 2949189u | (*((uint*)(s.m_aw + s.m_dwIdx + 6))) != 5111881u | (*((uint*)(s.m_aw + s.m_dwIdx + 8))) != 5439533u | (*((uint*)(s.m_aw + s.m_dwIdx + 10))) != 5439577u | (*((uint*)(s.m_aw + s.m_dwIdx + 12))) != 4522068u | (*((uint*)(s.m_aw + s.m_dwIdx + 14))) != 4390989u | (*((uint*)(s.m_aw + s.m_dwIdx + 16))) != 5111887u | (*((uint*)(s.m_aw + s.m_dwIdx + 18))) != 5505107u)
                    {
                        s.SkipUnknownElements("USE-IN-SYSTEMCONST");
                    }
                    s.m_dwIdx = checked((uint)((((int)s.m_dwIdx) + 20)));
                    if ((s.m_aw[s.m_dwIdx] == 62))
                    {
                        s.m_dwIdx = checked((uint)((((int)s.m_dwIdx) + 1)));
                    }
                    else
                    {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS = checked(s.m_nTOS - 1);
                s.m_nTOS = checked(s.m_nTOS + 1);
                // BIT-TYPE has 8 characters, so the opening match advances 9 and the closing
                // advance is 10.
                s.m_asTagStack[s.m_nTOS] = "BIT-TYPE";
                s.Ensure(10);
                if (((s.m_aw[s.m_dwIdx] == 60) & (s.m_aw[s.m_dwIdx + 1] == 66) & (*((uint*)(s.m_aw + s.m_dwIdx + 1))) == 4784194u & (*((uint*)(s.m_aw + s.m_dwIdx + 3))) == 2949204u & (*((uint*)(s.m_aw + s.m_dwIdx + 5))) == 5832788u & (*((uint*)(s.m_aw + s.m_dwIdx + 7))) == 4522064u) && (s.bIsEndOfName(9)))
                {
                    s.m_dwIdx = checked((uint)((((int)s.m_dwIdx) + 9)));
                    s.SkipAttributes();
                    objFromXml.m_BIT_TYPE = s.GetBoolean();
                    objFromXml.m_BIT_TYPESpecified = true;
                    s.Ensure(11);
                    if ((*((uint*)(s.m_aw + s.m_dwIdx))) != 3080252u | (*((uint*)(s.m_aw + s.m_dwIdx + 2))) != 4784194u | (*((uint*)(s.m_aw + s.m_dwIdx + 4))) != 2949204u | (*((uint*)(s.m_aw + s.m_dwIdx + 6))) != 5832788u | (*((uint*)(s.m_aw + s.m_dwIdx + 8))) != 4522064u)
                    {
                        s.SkipUnknownElements("BIT-TYPE");
                    }
                    s.m_dwIdx = checked((uint)((((int)s.m_dwIdx) + 10)));
                    if ((s.m_aw[s.m_dwIdx] == 62))
                    {
                        s.m_dwIdx = checked((uint)((((int)s.m_dwIdx) + 1)));
                    }
                    else
                    {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS = checked(s.m_nTOS - 1);
                s.m_nTOS = checked(s.m_nTOS + 1);
                s.m_asTagStack[s.m_nTOS] = "ENUM-TYPE";
                s.Ensure(11);
                // ENUM-TYPE has 9 characters. If a child appears out of this order, none of these
                // tests match it, and the scanner is left on it when the method returns.
                if (((s.m_aw[s.m_dwIdx] == 60) & (s.m_aw[s.m_dwIdx + 1] == 69) & (*((uint*)(s.m_aw + s.m_dwIdx + 1))) == 5111877u & (*((uint*)(s.m_aw + s.m_dwIdx + 3))) == 5046357u & (*((uint*)(s.m_aw + s.m_dwIdx + 5))) == 5505069u & (*((uint*)(s.m_aw + s.m_dwIdx + 7))) == 5242969u & s.m_aw[s.m_dwIdx + 9] == 69) && (s.bIsEndOfName(10)))
                {
                    s.m_dwIdx = checked((uint)((((int)s.m_dwIdx) + 10)));
                    s.SkipAttributes();
                    objFromXml.m_ENUM_TYPE = s.GetBoolean();
                    objFromXml.m_ENUM_TYPESpecified = true;
                    s.Ensure(12);
                    if ((*((uint*)(s.m_aw + s.m_dwIdx))) != 3080252u | (*((uint*)(s.m_aw + s.m_dwIdx + 2))) != 5111877u | (*((uint*)(s.m_aw + s.m_dwIdx + 4))) != 5046357u | (*((uint*)(s.m_aw + s.m_dwIdx + 6))) != 5505069u | (*((uint*)(s.m_aw + s.m_dwIdx + 8))) != 5242969u | s.m_aw[s.m_dwIdx + 10] != 69)
                    {
                        s.SkipUnknownElements("ENUM-TYPE");
                    }
                    s.m_dwIdx = checked((uint)((((int)s.m_dwIdx) + 11)));
                    if ((s.m_aw[s.m_dwIdx] == 62))
                    {
                        s.m_dwIdx = checked((uint)((((int)s.m_dwIdx) + 1)));
                    }
                    else
                    {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                // Final pop. The index now stands after the last child that was read, or where the
                // children began if none matched, ready for the caller to read the end tag.
                s.m_nTOS = checked(s.m_nTOS - 1);
            }
            return objFromXml;
        }
    }
}
