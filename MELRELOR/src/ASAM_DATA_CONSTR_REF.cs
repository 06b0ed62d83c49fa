/*
 * Holds an ASAM-DATA-CONSTR-REF element whose only data is the ID-REF attribute, and converts it
 * to and from XML. ToXml always writes a self-closing element. FromXml scans the attributes, keeps
 * ID-REF and passes over any other. It reports through bScanEndTag whether the caller must consume
 * a closing tag.
 */
namespace MELRELOR
{
    using System;
    using System.Net.Sockets;
    using XmlHelper;

    /// <summary>
    /// Class inheritance: ASAM_DATA_CONSTR_REF
    /// </summary>
    public class ASAM_DATA_CONSTR_REF
    {
        //attributes

        /// <summary>
        /// <para>Attribute: ID-REF</para>
        /// </summary>
		protected string m_ID_REF = default(string);


        // properties

        /// <summary>
        /// <para>Property of Attribute: ID-REF</para>
        /// </summary>
        public string ID_REF
        {
            get
            {
                return m_ID_REF;
            }
            set
            {
                m_ID_REF = value;
            }
        }



#region XML Translation
        internal void ToXml(XmlStreamWriter sbXml, string sTag)
        {
            // The fixed part is 15 characters plus the tag: '<', the 9-character ID-REF prefix
            // with its opening quote, the closing quote, '/', '>', CR and LF. The value is
            // budgeted at eight characters per character, so a 4-character ID adds 32.
            int nTotalEstSize = 5 + sTag.Length + 10 + ((m_ID_REF != null) ? m_ID_REF.Length * 8 : 0);
            sbXml.Ensure((uint)nTotalEstSize);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend(" ID-REF=\"");
            sbXml.EncodeAppend(m_ID_REF);
            sbXml.InternalAppend('"');
            sbXml.InternalAppend('/', '>', '\r', '\n');
        }


        internal unsafe static ASAM_DATA_CONSTR_REF FromXml(XmlScanner s, out bool bScanEndTag)
        {
            ASAM_DATA_CONSTR_REF self = new ASAM_DATA_CONSTR_REF();
            bool bGot_ID_REF = false;

            for (; ; )
            {
                s.SkipWhitespace();

                s.Ensure(7);
                s.m_sCurAttr = "ID-REF";
                // Needs the attribute name and '=' directly at the cursor, with '=' at offset 6. A
                // space before '=' fails this test, and the attribute goes to SkipAttribute
                // instead.
                if (*(s.m_aw + s.m_dwIdx) == 'I' && *(uint*)(s.m_aw + s.m_dwIdx + 0) == 0x440049U
                    && *(uint*)(s.m_aw + s.m_dwIdx + 2) == 0x52002DU && *(uint*)(s.m_aw + s.m_dwIdx + 4) == 0x460045U
                    && *(s.m_aw + s.m_dwIdx + 6) == '=')
                {
                    s.m_dwIdx += 7;
                    // A second ID-REF throws AttributeAlreadyDefined.
                    if (bGot_ID_REF == true)
                        throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID-REF");
                    self.m_ID_REF = s.GetAttrString();
                    bGot_ID_REF = true;
                    continue;
                }

                else if (*(s.m_aw + s.m_dwIdx) == '>' ||
                         (*(s.m_aw + s.m_dwIdx + 0) == '/' && *(s.m_aw + s.m_dwIdx + 1) == '>'))
                {
                    // '>' or '/>' ends the attribute list; the cursor is left on it.
                    break;
                }
                // Any other attribute is passed over and ignored.
                s.SkipAttribute();
            }
            s.m_sCurAttr = null;
            // ID-REF is required; without it parsing fails with MissingAttributeInClass.
            if (bGot_ID_REF == false) throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "ASAM-DATA-CONSTR-REF");
            bScanEndTag = true;
            // For '>' the flag stays true and the caller must read the closing tag, since no
            // content is scanned here. Otherwise bCloseTag deals with '/>' and sets the flag.
            if (*(s.m_aw + s.m_dwIdx) == '>')
            {
                s.m_dwIdx += 1;
            }
            else
            {
                bScanEndTag = s.bCloseTag();
            }

            s.SkipWhitespace();
            return self;
        }
#endregion
    };
}
