/*
 * Reads and writes an empty element whose only content is an optional TYPE attribute, stored as an
 * enum value. TYPESpecified records whether the attribute is present: ToXml writes it only when
 * the flag is set, and FromXml sets the flag when it reads the attribute.
 */
using System;

namespace MELRELOR
{
    public class BYTE_ORDER
    {
        protected TYPE m_TYPE;
        protected Boolean m_TYPESpecified;

        public TYPE TYPE
        {
            get { return m_TYPE; }
            // Assigning TYPE also marks it as specified, so any assignment, even of the default
            // value, causes it to be written.
            set { m_TYPE = value; m_TYPESpecified = true; }
        }

        public Boolean TYPESpecified
        {
            get { return m_TYPESpecified; }
            set { m_TYPESpecified = value; }
        }

        internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
        {
            // A fixed amount is reserved regardless of the label, on top of the tag length.
            int l_iLen = 5 + sTag.Length + 8 + 27;
            sbXml.Ensure((UInt32)l_iLen);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            if (m_TYPESpecified)
            {
                sbXml.InternalAppend(" TYPE=\"");
                // Only indices 0 and 1 have a label written; any other value produces TYPE="".
                if ((int)m_TYPE < 2)
                    sbXml.Append(EnumLabels.aTYPE[(int)m_TYPE]);
                sbXml.InternalAppend('\"');
            }
            // The element is always written as self-closing, since it has no children.
            sbXml.InternalAppend('/', '>', '\r', '\n');
        }

        internal static unsafe BYTE_ORDER FromXml(XmlHelper.XmlScanner s, out Boolean bScanEndTag)
        {
            BYTE_ORDER l_Obj = new BYTE_ORDER();
            Boolean l_bTYPE = false;
            for (; ; )
            {
              s.SkipWhitespace();
              s.Ensure(5);
              s.m_sCurAttr = "TYPE";
              if ((s.m_aw[(s.m_dwIdx + 0)] == 'T') &&
            (s.m_aw[(s.m_dwIdx + 1)] == 'Y') &&
            (s.m_aw[(s.m_dwIdx + 2)] == 'P') &&
            (s.m_aw[(s.m_dwIdx + 3)] == 'E') &&
            (s.m_aw[(s.m_dwIdx + 4)] == '='))
              {
            s.m_dwIdx = (s.m_dwIdx + 5);
            if (l_bTYPE)
            {
              throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "TYPE");
            }
            // The attribute text is mapped to its index in EnumLabels.aTYPE, the same table ToXml
            // uses for writing, so reading and writing stay symmetric.
            l_Obj.m_TYPE = (TYPE)s.GetAttrEnumValue(EnumLabels.aTYPE);
            l_Obj.m_TYPESpecified = true;
            l_bTYPE = true;
              }
              else
              {
            // Reaching '>' or "/>" ends the attribute scan. Unknown attributes are skipped and
            // dropped.
            if ((s.m_aw[(Int32)(s.m_dwIdx + 0)] == 62 /* > */) || ((s.m_aw[(Int32)(s.m_dwIdx + 0)] == 47 /* / */) && (s.m_aw[(Int32)(s.m_dwIdx + 1)] == 62 /* > */)))
                break;
            s.SkipAttribute();
              }
           }
            s.m_sCurAttr = null;
            // No attribute is required. If the tag ends with '>', any content and the end tag are
            // left for the caller to read.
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
            return l_Obj;
        }
    }
}
