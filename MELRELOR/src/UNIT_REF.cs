/*
 * Converts a single reference element that carries only a required ID-REF attribute and has no
 * content. ToXml always writes it in self-closing form. FromXml reads the attributes and reports
 * through bScanEndTag whether an end tag must follow.
 */
namespace MELRELOR
{
    using XmlHelper;
    
    public class UNIT_REF
    {
        protected string m_ID_REF;
        public string ID_REF
        {
            get { return this.m_ID_REF; }
            set { this.m_ID_REF = value; }
        }

        internal void ToXml(XmlStreamWriter sbXml, string sTag)
        {
            // The reserve counts 10 for ' ID-REF="' plus its closing quote, and 8 per value
            // character. For example, tag "UNIT-REF" (8) with ID-REF "k" gives 5+8+10+8 = 31.
            int iMaxLength = 5 + sTag.Length + 10 + (m_ID_REF != null ? m_ID_REF.Length * 8 : 0);
            sbXml.Ensure((uint)iMaxLength);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend(" ID-REF=\"");
            sbXml.EncodeAppend(m_ID_REF);
            sbXml.InternalAppend('\"');
            sbXml.InternalAppend('/', '>', '\r', '\n');
        }
        internal static unsafe UNIT_REF FromXml(XmlScanner s, out bool bScanEndTag)
        {
            UNIT_REF me = new UNIT_REF();

            bool bIs_ID_REFDefined = false;

            // Attributes
            for (; ; )
            {
                s.SkipWhitespace();
                // The match reads offsets 0 through 6, which matches the 7 given to Ensure. As
                // with the other attributes, '=' must follow the name directly.
                s.Ensure(7);
                s.m_sCurAttr = "ID-REF";
                if (s.m_aw[s.m_dwIdx]==(ushort)'I' && (*((uint*)(s.m_aw+s.m_dwIdx)))== 0x440049U
                  && (*((uint*)(s.m_aw+s.m_dwIdx + 2)))== 0x52002DU
                  && (*((uint*)(s.m_aw+s.m_dwIdx + 4)))== 0x460045U
                  && s.m_aw[s.m_dwIdx + 6] == '=')
                {
                    s.m_dwIdx += 7;
                    // A repeated ID-REF throws; any other attribute is skipped by SkipAttribute.
                    if (bIs_ID_REFDefined) throw new XmlScanException(Error.AttributeAlreadyDefined, "ID-REF");
                    me.m_ID_REF = s.GetAttrString(); bIs_ID_REFDefined = true;
                }
                else if (s.m_aw[s.m_dwIdx] == '>'
                  || (s.m_aw[s.m_dwIdx] == '/' && s.m_aw[s.m_dwIdx + 1] == '>')) break;
                else s.SkipAttribute();
            }
            s.m_sCurAttr = null;

            // A reference without ID-REF is rejected after all attributes have been consumed.
            if (!bIs_ID_REFDefined) throw new XmlScanException(Error.MissingAttributeInClass, "UNIT-REF");

            bScanEndTag = true;
            // '>' means the element was written in open form. In that case bScanEndTag stays true,
            // and UNIT_REFS.FromXml then checks the end tag.
            if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++;
            else bScanEndTag = s.bCloseTag();
            s.SkipWhitespace();
            return me;
        }
    }
}
