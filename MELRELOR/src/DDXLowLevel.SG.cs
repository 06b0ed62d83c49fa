/*
 * Converts small XML elements to and from objects. ASAM_COMPANY_DATA_REF and TEAM_MEMBER_REF each
 * carry one required ID-REF attribute and are written as self-closing tags; SHORT_NAME, LONG_NAME
 * and DESC carry an optional TI attribute plus text content and are written with a separate end
 * tag. Each ToXml reserves room on the XmlStreamWriter with Ensure, then appends literal markup
 * with InternalAppend and values with EncodeAppend, under whatever tag name the caller passes.
 * Each FromXml starts inside a start tag after its name, reads the scanner's m_aw buffer at
 * m_dwIdx directly, matches known attributes literally and skips the rest, and reports through
 * bScanEndTag how the tag ended.
 */
namespace MELRELOR
{
    using XmlHelper;


    // ############################################################################

    public class ASAM_COMPANY_DATA_REF
    {
        /// <summary>
        /// Value of the ID-REF attribute; FromXml throws when a tag lacks it.
        /// </summary>
        protected string m_ID_REF;
        public string ID_REF { get { return m_ID_REF; } set { m_ID_REF = value; } }
        /// <summary>
        /// The element name comes from sTag, not from the class, so the caller chooses the tag.
        /// </summary>
        internal void ToXml(XmlStreamWriter sbXml, string sTag)
        {
            // Opening text needs '<', the tag, 9 characters for ' ID-REF="', 1 for the closing
            // quote and 4 for '/>' and CRLF, i.e. 15 plus tag length, and each value character is
            // allowed 8 units so EncodeAppend may expand it. For tag X and ID-REF ab: (5+1) +
            // (10+16) = 32.
            int iNeeded = (5 + sTag.Length)
                        + (10 + (m_ID_REF != null ? m_ID_REF.Length * 8 : 0))
                        ;

            // Space is reserved once for the whole element before any append.
            sbXml.Ensure((uint)iNeeded);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend(" ID-REF=\"");
            sbXml.EncodeAppend(m_ID_REF);
            sbXml.InternalAppend('\"');
            // No content or separate end tag is ever written, and each element ends its own line.
            sbXml.InternalAppend('/', '>', '\r', '\n');
        }
        /// <summary>
        /// Returns with the index past the start tag and any following whitespace; it never reads
        /// content itself.
        /// </summary>
        internal unsafe static ASAM_COMPANY_DATA_REF FromXml(XmlScanner s, out bool bScanEndTag)
        {
            ASAM_COMPANY_DATA_REF Cls = new ASAM_COMPANY_DATA_REF();
            bool bAttrFound = false;

            // Each pass either consumes an ID-REF attribute, skips one unknown attribute, or stops
            // at the end of the start tag.
            while (true)
            {
                s.SkipWhitespace();
                // Seven characters are needed to test 'ID-REF=' in one comparison; the same window
                // also covers the two-character '/>' check below.
                s.Ensure(7);
                s.m_sCurAttr = "ID-REF";
                // Name and '=' are matched as one case-sensitive literal, so 'ID-REF =' with a
                // space is not recognised here and falls through to SkipAttribute.
                if (s.m_aw[s.m_dwIdx+0] == (ushort)'I'
                 && s.m_aw[s.m_dwIdx+1] == (ushort)'D'
                 && s.m_aw[s.m_dwIdx+2] == (ushort)'-'
                 && s.m_aw[s.m_dwIdx+3] == (ushort)'R'
                 && s.m_aw[s.m_dwIdx+4] == (ushort)'E'
                 && s.m_aw[s.m_dwIdx+5] == (ushort)'F'
                 && s.m_aw[s.m_dwIdx+6] == (ushort)'='
                   )
                {
                    s.m_dwIdx += 7;
                    // A second ID-REF in the same tag is rejected rather than overwriting the
                    // first.
                    if (bAttrFound)
                    {
                        throw new XmlScanException(Error.AttributeAlreadyDefined, "ID-REF");
                    }
                    Cls.m_ID_REF = s.GetAttrString();
                    bAttrFound = true;
                    continue;
                }

                // && binds tighter than ||, so the attribute list ends at '>' or at the pair '/>'.
                if (s.m_aw[s.m_dwIdx] == (ushort)'>'
                 || s.m_aw[s.m_dwIdx] == (ushort)'/' && s.m_aw[s.m_dwIdx + 1] == (ushort)'>'
                   )
                {
                    break;
                }

                // Any other attribute is passed over without being stored.
                s.SkipAttribute();
            }
            // Every pass, including the one that met the end of the tag, leaves the attribute name
            // set, so it is cleared here.
            s.m_sCurAttr = null;

            // ID-REF is mandatory: a tag such as <TAG/> with no attributes fails here, naming the
            // element.
            if (!bAttrFound)
            {
                throw new XmlScanException(Error.MissingAttributeInClass, "ASAM-COMPANY-DATA-REF");
            }

            // After a plain '>' the flag stays true; only the '/>' form asks bCloseTag, and the
            // flag takes its result.
            bScanEndTag = true;
            if (s.m_aw[s.m_dwIdx] == (ushort)'>')
            {
                s.m_dwIdx += 1;
            }
            else
            {
                bScanEndTag = s.bCloseTag();
            }

            // Leaves the index on the next non-whitespace character for the caller.
            s.SkipWhitespace();

            return Cls;
        }	// FromXml()
    }	// class ASAM_COMPANY_DATA_REF

    // ############################################################################

    public class TEAM_MEMBER_REF
    {
        protected string m_ID_REF;
        public string ID_REF { get { return m_ID_REF; } set { m_ID_REF = value; } }
        /// <summary>
        /// Writes the same self-closing form, with the same size reservation, as
        /// ASAM_COMPANY_DATA_REF.ToXml.
        /// </summary>
        internal void ToXml(XmlStreamWriter sbXml, string sTag)
        {
            int iNeeded = (5 + sTag.Length)
                        + (10 + (m_ID_REF != null ? m_ID_REF.Length * 8 : 0))
                        ;

            sbXml.Ensure((uint)iNeeded);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend(" ID-REF=\"");
            sbXml.EncodeAppend(m_ID_REF);
            sbXml.InternalAppend('\"');
            sbXml.InternalAppend('/', '>', '\r', '\n');
        }
        /// <summary>
        /// Parses exactly like ASAM_COMPANY_DATA_REF.FromXml; only the element name reported when
        /// ID-REF is missing differs.
        /// </summary>
        internal unsafe static TEAM_MEMBER_REF FromXml(XmlScanner s, out bool bScanEndTag)
        {
            TEAM_MEMBER_REF Cls = new TEAM_MEMBER_REF();
            bool bAttrFound = false;

            while (true)
            {
                s.SkipWhitespace();
                s.Ensure(7);
                s.m_sCurAttr = "ID-REF";
                if (s.m_aw[s.m_dwIdx+0] == (ushort)'I'
                 && s.m_aw[s.m_dwIdx+1] == (ushort)'D'
                 && s.m_aw[s.m_dwIdx+2] == (ushort)'-'
                 && s.m_aw[s.m_dwIdx+3] == (ushort)'R'
                 && s.m_aw[s.m_dwIdx+4] == (ushort)'E'
                 && s.m_aw[s.m_dwIdx+5] == (ushort)'F'
                 && s.m_aw[s.m_dwIdx+6] == (ushort)'='
                   )
                {
                    s.m_dwIdx += 7;
                    if (bAttrFound)
                    {
                        throw new XmlScanException(Error.AttributeAlreadyDefined, "ID-REF");
                    }
                    Cls.m_ID_REF = s.GetAttrString();
                    bAttrFound = true;
                    continue;
                }

                if (s.m_aw[s.m_dwIdx] == (ushort)'>'
                 || s.m_aw[s.m_dwIdx] == (ushort)'/' && s.m_aw[s.m_dwIdx + 1] == (ushort)'>'
                   )
                {
                    break;
                }

                s.SkipAttribute();
            }
            s.m_sCurAttr = null;

            if (!bAttrFound)
            {
                throw new XmlScanException(Error.MissingAttributeInClass, "TEAM-MEMBER-REF");
            }

            bScanEndTag = true;
            if (s.m_aw[s.m_dwIdx] == (ushort)'>')
            {
                s.m_dwIdx += 1;
            }
            else
            {
                bScanEndTag = s.bCloseTag();
            }

            s.SkipWhitespace();

            return Cls;
        }	// FromXml()
    }	// class TEAM_MEMBER_REF

    // ############################################################################

    public class SHORT_NAME
    {
        /// <summary>
        /// Optional TI attribute; stays null when the tag has none, and is then left out on output.
        /// </summary>
        protected string m_TI;
        /// <summary>
        /// Text content; null when FromXml did not read any.
        /// </summary>
        protected string m_Value;
        public string TI { get { return m_TI; } set { m_TI = value; } }
        public string Value { get { return m_Value; } set { m_Value = value; } }
        /// <summary>
        /// Always writes an opening and a closing tag, so a null Value gives
        /// &lt;TAG&gt;&lt;/TAG&gt; rather than a self-closing tag.
        /// </summary>
        internal void ToXml(XmlStreamWriter sbXml, string sTag)
        {
            // Covers the opening tag only: '<', the tag, ' TI="', the quote and '>' need 8 plus
            // tag length, within the 11 plus tag length reserved, with 8 units per TI character;
            // the text content is not counted.
            int iNeeded = (5 + sTag.Length)
                        + (6 + (m_TI != null ? m_TI.Length * 8 : 0))
                        ;

            sbXml.Ensure((uint)iNeeded);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            if (m_TI != null)
            {
                sbXml.InternalAppend(" TI=\"");
                sbXml.EncodeAppend(m_TI);
                sbXml.InternalAppend('\"');
            }
            sbXml.InternalAppend('>');
            if (m_Value != null)
                sbXml.EncodeAppend(m_Value);
            // Content has been appended since the first reservation, so room for '</', the tag,
            // '>' and CRLF (5 plus tag length) is reserved again.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }
        internal unsafe static SHORT_NAME FromXml(XmlScanner s, out bool bScanEndTag)
        {
            SHORT_NAME Cls = new SHORT_NAME();
            // Unlike the reference classes, a missing TI raises no error; the flag only stops TI
            // from appearing twice.
            bool bAttrFound = false;

            while (true)
            {
                s.SkipWhitespace();
                s.Ensure(3);
                s.m_sCurAttr = "TI";
                // TI and '=' must be adjacent, as with ID-REF.
                if (s.m_aw[s.m_dwIdx] == (ushort)'T'
                 && s.m_aw[s.m_dwIdx + 1] == (ushort)'I'
                 && s.m_aw[s.m_dwIdx + 2] == (ushort)'='
                   )
                {
                    s.m_dwIdx += 3;
                    if (bAttrFound)
                    {
                        throw new XmlScanException(Error.AttributeAlreadyDefined, "TI");
                    }
                    Cls.m_TI = s.GetAttrString();
                    bAttrFound = true;
                    continue;
                }

                if (s.m_aw[s.m_dwIdx] == '>'
                 || s.m_aw[s.m_dwIdx] == '/' && s.m_aw[s.m_dwIdx + 1] == '>'
                   )
                {
                    break;
                }

                s.SkipAttribute();
            }
            s.m_sCurAttr = null;

            // No whitespace is skipped after '>', so any leading spaces of the text reach
            // GetString.
            bScanEndTag = true;
            if (s.m_aw[s.m_dwIdx] == '>')
            {
                s.m_dwIdx += 1;
            }
            else
            {
                bScanEndTag = s.bCloseTag();
            }

            // Content is read only when bScanEndTag is true; otherwise Value stays null.
            if (bScanEndTag)
                Cls.m_Value = s.GetString();

            return Cls;
        }	// FromXml()
    }	// class SHORT_NAME

    // ############################################################################

    public class LONG_NAME
    {
        protected string m_TI;
        protected string m_Value;
        public string TI { get { return m_TI; } set { m_TI = value; } }
        public string Value { get { return m_Value; } set { m_Value = value; } }
        /// <summary>
        /// Same output format and size reservation as SHORT_NAME.ToXml.
        /// </summary>
        internal void ToXml(XmlStreamWriter sbXml, string sTag)
        {
            int iNeeded = (5 + sTag.Length)
                        + (6 + (m_TI != null ? m_TI.Length * 8 : 0))
                        ;

            sbXml.Ensure((uint)iNeeded);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            if (m_TI != null)
            {
                sbXml.InternalAppend(" TI=\"");
                sbXml.EncodeAppend(m_TI);
                sbXml.InternalAppend('\"');
            }
            sbXml.InternalAppend('>');
            if (m_Value != null)
                sbXml.EncodeAppend(m_Value);
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }
        /// <summary>
        /// Same parsing as SHORT_NAME.FromXml: TI is optional and the content is read only when
        /// bScanEndTag is true.
        /// </summary>
        internal unsafe static LONG_NAME FromXml(XmlScanner s, out bool bScanEndTag)
        {
            LONG_NAME Cls = new LONG_NAME();
            bool bAttrFound = false;

            while (true)
            {
                s.SkipWhitespace();
                s.Ensure(3);
                s.m_sCurAttr = "TI";
                if (s.m_aw[s.m_dwIdx] == (ushort)'T'
                 && s.m_aw[s.m_dwIdx + 1] == (ushort)'I'
                 && s.m_aw[s.m_dwIdx + 2] == (ushort)'='
                   )
                {
                    s.m_dwIdx += 3;
                    if (bAttrFound)
                    {
                        throw new XmlScanException(Error.AttributeAlreadyDefined, "TI");
                    }
                    Cls.m_TI = s.GetAttrString();
                    bAttrFound = true;
                    continue;
                }

                if (s.m_aw[s.m_dwIdx] == '>'
                 || s.m_aw[s.m_dwIdx] == '/' && s.m_aw[s.m_dwIdx + 1] == '>'
                   )
                {
                    break;
                }

                s.SkipAttribute();
            }
            s.m_sCurAttr = null;

            bScanEndTag = true;
            if (s.m_aw[s.m_dwIdx] == '>')
            {
                s.m_dwIdx += 1;
            }
            else
            {
                bScanEndTag = s.bCloseTag();
            }

            if (bScanEndTag)
                Cls.m_Value = s.GetString();

            return Cls;
        }	// FromXml()
    }	// class LONG_NAME

    // ############################################################################

    public class DESC
    {
        protected string m_TI;
        protected string m_Value;
        public string TI { get { return m_TI; } set { m_TI = value; } }
        public string Value { get { return m_Value; } set { m_Value = value; } }
        /// <summary>
        /// Same output format and size reservation as SHORT_NAME.ToXml.
        /// </summary>
        internal void ToXml(XmlStreamWriter sbXml, string sTag)
        {
            int iNeeded = (5 + sTag.Length)
                        + (6 + (m_TI != null ? m_TI.Length * 8 : 0))
                        ;

            sbXml.Ensure((uint)iNeeded);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            if (m_TI != null)
            {
                sbXml.InternalAppend(" TI=\"");
                sbXml.EncodeAppend(m_TI);
                sbXml.InternalAppend('\"');
            }
            sbXml.InternalAppend('>');
            if (m_Value != null)
                sbXml.EncodeAppend(m_Value);
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }
        /// <summary>
        /// Same parsing as SHORT_NAME.FromXml, including the optional TI.
        /// </summary>
        internal unsafe static DESC FromXml(XmlScanner s, out bool bScanEndTag)
        {
            DESC Cls = new DESC();
            bool bAttrFound = false;

            while (true)
            {
                s.SkipWhitespace();
                s.Ensure(3);
                s.m_sCurAttr = "TI";
                if (s.m_aw[s.m_dwIdx] == (ushort)'T'
                 && s.m_aw[s.m_dwIdx + 1] == (ushort)'I'
                 && s.m_aw[s.m_dwIdx + 2] == (ushort)'='
                   )
                {
                    s.m_dwIdx += 3;
                    if (bAttrFound)
                    {
                        throw new XmlScanException(Error.AttributeAlreadyDefined, "TI");
                    }
                    Cls.m_TI = s.GetAttrString();
                    bAttrFound = true;
                    continue;
                }

                if (s.m_aw[s.m_dwIdx] == '>'
                 || s.m_aw[s.m_dwIdx] == '/' && s.m_aw[s.m_dwIdx + 1] == '>'
                   )
                {
                    break;
                }

                s.SkipAttribute();
            }
            s.m_sCurAttr = null;

            bScanEndTag = true;
            if (s.m_aw[s.m_dwIdx] == '>')
            {
                s.m_dwIdx += 1;
            }
            else
            {
                bScanEndTag = s.bCloseTag();
            }

            // With bScanEndTag false, Value stays null.
            if (bScanEndTag)
                Cls.m_Value = s.GetString();

            return Cls;
        }	// FromXml()
    }	// class DESC
}
