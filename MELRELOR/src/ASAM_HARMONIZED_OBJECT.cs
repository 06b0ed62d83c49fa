/*
 * Converts an object that has four string attributes and five optional child elements to and from
 * XML text. ToXml writes the start tag, each attribute and child that is set, and the closing tag,
 * reserving writer space before each run of internal appends. FromXml moves one shared scanner
 * forward through the attributes and then through the children, which must come in a fixed order.
 * After each child's own FromXml returns, it checks for that child's end tag. It returns whether
 * the caller still has to read this element's own end tag, and it leaves the scanner at that end
 * tag.
 */
using System;

namespace MELRELOR
{
    public class ASAM_HARMONIZED_OBJECT
    {
        /// <summary>
        /// ID is the only attribute FromXml requires, and ToXml writes it even when it is null.
        /// </summary>
        protected string m_ID;
        protected string m_OID;
        protected string m_SI;
        protected string m_TI;
        /// <summary>
        /// Only SHORT_NAME is required on read; the other child fields stay null when their element
        /// is absent.
        /// </summary>
        protected SHORT_NAME m_SHORT_NAME;
        protected LONG_NAME m_LONG_NAME;
        protected DESC m_DESC;
        protected ASAM_ADMIN_DATA m_ASAM_ADMIN_DATA;
        protected string m_CATEGORY;

        public string ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        public string OID
        {
            get { return m_OID; }
            set { m_OID = value; }
        }

        public string SI
        {
            get { return m_SI; }
            set { m_SI = value; }
        }

        public string TI
        {
            get { return m_TI; }
            set { m_TI = value; }
        }

        public SHORT_NAME SHORT_NAME
        {
            get { return m_SHORT_NAME; }
            set { m_SHORT_NAME = value; }
        }

        public LONG_NAME LONG_NAME
        {
            get { return m_LONG_NAME; }
            set { m_LONG_NAME = value; }
        }

        public DESC DESC
        {
            get { return m_DESC; }
            set { m_DESC = value; }
        }

        public ASAM_ADMIN_DATA ASAM_ADMIN_DATA
        {
            get { return m_ASAM_ADMIN_DATA; }
            set { m_ASAM_ADMIN_DATA = value; }
        }

        public string CATEGORY
        {
            get { return m_CATEGORY; }
            set { m_CATEGORY = value; }
        }

        internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
        {
            // Reserves space for the start tag and every attribute, allowing eight output units
            // per value character. For example, tag "X" with ID "ab" and no other attributes gives
            // 5+1+6+16+7+6+6 = 47.
            int l_iLen = 5 + sTag.Length + 6 + (m_ID != null ? m_ID.Length * 8 : 0) + 7 + (m_OID != null ? m_OID.Length * 8 : 0) + 6 + (m_SI != null ? m_SI.Length * 8 : 0) + 6 + (m_TI != null ? m_TI.Length * 8 : 0);
            sbXml.Ensure((UInt32)l_iLen);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend(" ID=\"");
            sbXml.EncodeAppend(m_ID);
            sbXml.InternalAppend('\"');
            if (m_OID != null)
            {
                sbXml.InternalAppend(" OID=\"");
                sbXml.EncodeAppend(m_OID);
                sbXml.InternalAppend('\"');
            }
            if (m_SI != null)
            {
                sbXml.InternalAppend(" SI=\"");
                sbXml.EncodeAppend(m_SI);
                sbXml.InternalAppend('\"');
            }
            if (m_TI != null)
            {
                sbXml.InternalAppend(" TI=\"");
                sbXml.EncodeAppend(m_TI);
                sbXml.InternalAppend('\"');
            }
            // The start tag is always closed with '>' rather than "/>", so an end tag is always
            // written even when no child is set.
            sbXml.InternalAppend('>', '\r', '\n');

            // Children are written in the same order in which FromXml expects them; changing this
            // order produces output that FromXml cannot read back in full.
            if (m_SHORT_NAME != null)
            {
              m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
            }
            if (m_LONG_NAME != null)
            {
              m_LONG_NAME.ToXml(sbXml, "LONG-NAME");
            }
            if (m_DESC != null)
            {
              m_DESC.ToXml(sbXml, "DESC");
            }
            if (m_ASAM_ADMIN_DATA != null)
            {
              m_ASAM_ADMIN_DATA.ToXml(sbXml, "ASAM-ADMIN-DATA");
            }
            if (m_CATEGORY != null)
            {
              // CATEGORY is a plain text element, so it is written inline with Append instead of
              // through a child object's ToXml.
              sbXml.Append("<CATEGORY>"); sbXml.EncodeAppend(m_CATEGORY); sbXml.Append("</CATEGORY>\r\n");
            }
            // Exactly enough for "</", the tag and ">\r\n": for tag "X", 5 + 1 = 6.
            sbXml.Ensure((UInt32)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        internal static unsafe ASAM_HARMONIZED_OBJECT FromXml(XmlHelper.XmlScanner s, out Boolean bScanEndTag)
        {
            ASAM_HARMONIZED_OBJECT l_Obj = new ASAM_HARMONIZED_OBJECT();
            // These flags detect a repeated attribute, and l_bID also enforces that ID was
            // present.
            Boolean l_bID = false;
            Boolean l_bOID = false;
            Boolean l_bSI = false;
            Boolean l_bTI = false;
            for (; ; )
            {
              s.SkipWhitespace();
              // Four characters cover the longest attribute prefix tested here, "OID=".
              s.Ensure(4);
              s.m_sCurAttr = "ID";
              // The name must be followed directly by '=', so "IDX=" does not match here and goes
              // on to the other tests.
              if ((s.m_aw[(s.m_dwIdx + 0)] == 'I') &&
            (s.m_aw[(s.m_dwIdx + 1)] == 'D') &&
            (s.m_aw[(s.m_dwIdx + 2)] == '='))
              {
            s.m_dwIdx = (s.m_dwIdx + 3);
            // A second ID on the same element is rejected rather than overwriting the first value.
            if (l_bID)
            {
              throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");
            }
            l_Obj.m_ID = s.GetAttrString();
            l_bID = true;
              }
              else
              {
            s.m_sCurAttr = "OID";
            if ((s.m_aw[(s.m_dwIdx + 0)] == 'O') &&
                (s.m_aw[(s.m_dwIdx + 1)] == 'I') &&
                (s.m_aw[(s.m_dwIdx + 2)] == 'D') &&
                (s.m_aw[(s.m_dwIdx + 3)] == '='))
            {
                s.m_dwIdx = (s.m_dwIdx + 4);
                if (l_bOID)
                {
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "OID");
                }
                l_Obj.m_OID = s.GetAttrString();
                l_bOID = true;
            }
            else 
            {
                s.m_sCurAttr = "SI";
                if ((s.m_aw[(s.m_dwIdx + 0)] == 'S') &&
                    (s.m_aw[(s.m_dwIdx + 1)] == 'I') &&
                    (s.m_aw[(s.m_dwIdx + 2)] == '='))
                {
                    s.m_dwIdx = (s.m_dwIdx + 3);
                    if (l_bSI)
                    {
                        throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "SI");
                    }
                    l_Obj.m_SI = s.GetAttrString();
                    l_bSI = true;
                }
                else 
                {
                    s.m_sCurAttr = "TI";
                    if ((s.m_aw[(s.m_dwIdx + 0)] == 'T') &&
                        (s.m_aw[(s.m_dwIdx + 1)] == 'I') &&
                        (s.m_aw[(s.m_dwIdx + 2)] == '='))
                    {
                        s.m_dwIdx = (s.m_dwIdx + 3);
                        if (l_bTI)
                        {
                            throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "TI");
                        }
                        l_Obj.m_TI = s.GetAttrString();
                        l_bTI = true;
                    }
                    else 
                    {
                      // The loop ends only at '>' or "/>"; without this check it would try to skip
                      // the tag's own terminator as if it were an attribute.
                      if ((s.m_aw[(Int32)(s.m_dwIdx + 0)] == 62 /* > */) || ((s.m_aw[(Int32)(s.m_dwIdx + 0)] == 47 /* / */) && (s.m_aw[(Int32)(s.m_dwIdx + 1)] == 62 /* > */)))
                        break;
                      // Attributes that are not recognised are consumed and dropped, so they are
                      // lost when the object is written back.
                      s.SkipAttribute();
                    }
               }
           }
        }
        }
        s.m_sCurAttr = null;
        // The check runs after the whole attribute list has been read, so ID may appear in any
        // position within it.
        if (!l_bID)
        {
            throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "ASAM-HARMONIZED-OBJECT");
        }
        // If the tag ends with '>', content follows and the caller must read the end tag.
        // Otherwise bCloseTag decides the result from the remaining terminator.
        bScanEndTag = true;
        if (s.m_aw[(s.m_dwIdx + 0)] == 62 /* > */)
        {
            s.m_dwIdx += 1;
        }
        else
        {
            bScanEndTag = s.bCloseTag();
        }
        s.SkipWhitespace();
        // A tag that closes itself has no children, so this whole section is skipped and all child
        // fields stay null.
        if (bScanEndTag)
        {
            // Pushes the name of the expected child onto the scanner's tag stack; each optional
            // block below reuses the same slot, and the final pop at the end restores the depth.
            s.m_nTOS += 1;
            s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
            // Twelve characters cover "<SHORT-NAME" (11) plus the one character that
            // bIsEndOfName(11) inspects. bIsEndOfName keeps a longer name with the same prefix
            // from matching.
            s.Ensure(12);
            if ((s.m_aw[(Int32)(s.m_dwIdx + 0)] == 60 /* < */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 1)] == 83 /* S */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 2)] == 72 /* H */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 3)] == 79 /* O */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 4)] == 82 /* R */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 5)] == 84 /* T */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 6)] == 45 /* - */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 7)] == 78 /* N */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 8)] == 65 /* A */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 9)] == 77 /* M */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 10)] == 69 /* E */) &&
                (s.bIsEndOfName(11)))
            {
                // Skips only the '<' and the name, so SHORT_NAME.FromXml starts at that element's
                // attributes.
                s.m_dwIdx = s.m_dwIdx + 11;
                Boolean l_bScanEndTag;
                l_Obj.m_SHORT_NAME = SHORT_NAME.FromXml(s, out l_bScanEndTag);
                // When the child reports content, its end tag is checked here. A self-closed child
                // only needs the whitespace skipped.
                if (l_bScanEndTag)
                {
                    // Thirteen characters: "</SHORT-NAME" is 12, plus the terminator character
                    // read after the index moves forward.
                    s.Ensure(13);
                    if (((s.m_aw[(Int32)(s.m_dwIdx + 0)] == 60 /* < */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 1)] == 47 /* / */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 2)] == 83 /* S */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 3)] == 72 /* H */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 4)] == 79 /* O */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 5)] == 82 /* R */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 6)] == 84 /* T */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 7)] == 45 /* - */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 8)] == 78 /* N */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 9)] == 65 /* A */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 10)] == 77 /* M */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 11)] == 69 /* E */)) == false)
                    {
                        // If the end tag is not found where expected, the content in between is
                        // passed over until the scanner reaches the SHORT-NAME end tag, so the
                        // fixed advance below lands past it.
                        s.SkipUnknownElements("SHORT-NAME");
                    }
                    s.m_dwIdx = s.m_dwIdx + 12;
                    if (s.m_aw[(s.m_dwIdx + 0)] == 62 /* > */)
                    {
                        s.m_dwIdx += 1;
                    }
                    else
                    {
                        // Any character other than '>' is handed to CloseTag to deal with the rest
                        // of the end tag.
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
                    // SHORT-NAME is mandatory whenever the element has content, so its absence
                    // ends the parse with an error.
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "SHORT-NAME");
            }
            // Pop and push together leave m_nTOS unchanged; the slot is only relabelled for the
            // next expected child.
            s.m_nTOS -= 1;
            s.m_nTOS += 1;
            s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
            s.Ensure(11);
            // LONG-NAME is optional: if the next element is anything else, the field stays null
            // and the scanner does not move.
            if ((s.m_aw[(Int32)(s.m_dwIdx + 0)] == 60 /* < */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 1)] == 76 /* L */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 2)] == 79 /* O */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 3)] == 78 /* N */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 4)] == 71 /* G */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 5)] == 45 /* - */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 6)] == 78 /* N */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 7)] == 65 /* A */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 8)] == 77 /* M */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 9)] == 69 /* E */) &&
                (s.bIsEndOfName(10)))
            {
                s.m_dwIdx = s.m_dwIdx + 10;
                Boolean l_bScanEndTag;
                l_Obj.m_LONG_NAME = LONG_NAME.FromXml(s, out l_bScanEndTag);
                if (l_bScanEndTag)
                {
                    s.Ensure(12);
                    if (((s.m_aw[(Int32)(s.m_dwIdx + 0)] == 60 /* < */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 1)] == 47 /* / */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 2)] == 76 /* L */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 3)] == 79 /* O */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 4)] == 78 /* N */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 5)] == 71 /* G */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 6)] == 45 /* - */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 7)] == 78 /* N */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 8)] == 65 /* A */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 9)] == 77 /* M */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 10)] == 69 /* E */)) == false)
                    {
                        s.SkipUnknownElements("LONG-NAME");
                    }
                    s.m_dwIdx = s.m_dwIdx + 11;
                    if (s.m_aw[(s.m_dwIdx + 0)] == 62 /* > */)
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
            s.m_nTOS -= 1;
            s.m_nTOS += 1;
            s.m_asTagStack[s.m_nTOS] = "DESC";
            s.Ensure(6);
            // Each child is tested only once, in a fixed order. An element that appears after a
            // later sibling has already been read is not consumed by this method.
            if ((s.m_aw[(Int32)(s.m_dwIdx + 0)] == 60 /* < */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 1)] == 68 /* D */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 2)] == 69 /* E */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 3)] == 83 /* S */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 4)] == 67 /* C */) &&
                (s.bIsEndOfName(5)))
            {
                s.m_dwIdx = s.m_dwIdx + 5;
                Boolean l_bScanEndTag;
                l_Obj.m_DESC = DESC.FromXml(s, out l_bScanEndTag);
                if (l_bScanEndTag)
                {
                    s.Ensure(7);
                    if (((s.m_aw[(Int32)(s.m_dwIdx + 0)] == 60 /* < */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 1)] == 47 /* / */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 2)] == 68 /* D */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 3)] == 69 /* E */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 4)] == 83 /* S */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 5)] == 67 /* C */)) == false)
                    {
                        s.SkipUnknownElements("DESC");
                    }
                    s.m_dwIdx = s.m_dwIdx + 6;
                    if (s.m_aw[(s.m_dwIdx + 0)] == 62 /* > */)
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
            s.m_nTOS -= 1;
            s.m_nTOS += 1;
            s.m_asTagStack[s.m_nTOS] = "ASAM-ADMIN-DATA";
            s.Ensure(17);
            // Seventeen characters: "<ASAM-ADMIN-DATA" (16) plus the one character that
            // bIsEndOfName(16) inspects.
            if ((s.m_aw[(Int32)(s.m_dwIdx + 0)] == 60 /* < */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 1)] == 65 /* A */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 2)] == 83 /* S */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 3)] == 65 /* A */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 4)] == 77 /* M */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 5)] == 45 /* - */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 6)] == 65 /* A */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 7)] == 68 /* D */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 8)] == 77 /* M */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 9)] == 73 /* I */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 10)] == 78 /* N */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 11)] == 45 /* - */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 12)] == 68 /* D */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 13)] == 65 /* A */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 14)] == 84 /* T */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 15)] == 65 /* A */) &&
                (s.bIsEndOfName(16)))
            {
                s.m_dwIdx = s.m_dwIdx + 16;
                Boolean l_bScanEndTag;
                l_Obj.m_ASAM_ADMIN_DATA = ASAM_ADMIN_DATA.FromXml(s, out l_bScanEndTag);
                if (l_bScanEndTag)
                {
                    s.Ensure(18);
                    if (((s.m_aw[(Int32)(s.m_dwIdx + 0)] == 60 /* < */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 1)] == 47 /* / */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 2)] == 65 /* A */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 3)] == 83 /* S */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 4)] == 65 /* A */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 5)] == 77 /* M */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 6)] == 45 /* - */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 7)] == 65 /* A */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 8)] == 68 /* D */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 9)] == 77 /* M */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 10)] == 73 /* I */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 11)] == 78 /* N */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 12)] == 45 /* - */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 13)] == 68 /* D */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 14)] == 65 /* A */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 15)] == 84 /* T */) &&
                        (s.m_aw[(Int32)(s.m_dwIdx + 16)] == 65 /* A */)) == false)
                    {
                        s.SkipUnknownElements("ASAM-ADMIN-DATA");
                    }
                    s.m_dwIdx = s.m_dwIdx + 17;
                    if (s.m_aw[(s.m_dwIdx + 0)] == 62 /* > */)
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
            s.m_nTOS -= 1;
            s.m_nTOS += 1;
            s.m_asTagStack[s.m_nTOS] = "CATEGORY";
            s.Ensure(10);
            if ((s.m_aw[(Int32)(s.m_dwIdx + 0)] == 60 /* < */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 1)] == 67 /* C */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 2)] == 65 /* A */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 3)] == 84 /* T */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 4)] == 69 /* E */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 5)] == 71 /* G */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 6)] == 79 /* O */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 7)] == 82 /* R */) &&
                (s.m_aw[(Int32)(s.m_dwIdx + 8)] == 89 /* Y */) &&
                (s.bIsEndOfName(9)))
            {
                s.m_dwIdx = s.m_dwIdx + 9;
                // Attributes on CATEGORY are discarded, and only its text content is kept.
                s.SkipAttributes();
                l_Obj.m_CATEGORY = s.GetString();
                // Eleven characters: "</CATEGORY" (10) plus the terminator character checked after
                // the advance.
                s.Ensure(11);
                if (((s.m_aw[(Int32)(s.m_dwIdx + 0)] == 60 /* < */) &&
                    (s.m_aw[(Int32)(s.m_dwIdx + 1)] == 47 /* / */) &&
                    (s.m_aw[(Int32)(s.m_dwIdx + 2)] == 67 /* C */) &&
                    (s.m_aw[(Int32)(s.m_dwIdx + 3)] == 65 /* A */) &&
                    (s.m_aw[(Int32)(s.m_dwIdx + 4)] == 84 /* T */) &&
                    (s.m_aw[(Int32)(s.m_dwIdx + 5)] == 69 /* E */) &&
                    (s.m_aw[(Int32)(s.m_dwIdx + 6)] == 71 /* G */) &&
                    (s.m_aw[(Int32)(s.m_dwIdx + 7)] == 79 /* O */) &&
                    (s.m_aw[(Int32)(s.m_dwIdx + 8)] == 82 /* R */) &&
                    (s.m_aw[(Int32)(s.m_dwIdx + 9)] == 89 /* Y */)) == false)
                {
                    s.SkipUnknownElements("CATEGORY");
                }
                s.m_dwIdx = s.m_dwIdx + 10;
                if (s.m_aw[(s.m_dwIdx + 0)] == 62 /* > */)
                {
                    s.m_dwIdx += 1;
                }
                else
                {
                    s.CloseTag();
                }
                s.SkipWhitespace();
            }
            // Pops the slot pushed for SHORT-NAME, so the tag stack depth equals its value at
            // entry.
            s.m_nTOS -= 1;
        }
        // The index now rests at this element's own end tag, or just past the tag when it closed
        // itself. Checking that end tag is left to the caller, as this method does for its own
        // children.
        return l_Obj;
    }
    }
}
