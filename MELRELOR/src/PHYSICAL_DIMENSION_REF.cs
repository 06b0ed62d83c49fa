using System;
using XmlHelper;

namespace MELRELOR
{
    /// <summary>
    /// Holds one reference identifier, and reads or writes it as a single self-closing element
    /// whose only attribute is ID-REF.
    /// </summary>
    public class PHYSICAL_DIMENSION_REF
    {
        protected String m_ID_REF;

        public String ID_REF
        { get { return m_ID_REF; } set { m_ID_REF = value; } }

        internal void ToXml(XmlStreamWriter sbXml, String sTag)
        {
            #region Upper limit
            unsafe
            {
                // Worst-case buffer size is 5 for the angle brackets, slash and line break, plus
                // the tag length, plus 10 for the attribute text and quotes, plus eight units per
                // character of the value; for tag "X" and value "ab" that is 5+1+10+16 = 32, and a
                // null value adds nothing.
                int nMax = 5 + sTag.Length
                + 10 //ID-REF="
                + (null != m_ID_REF ? m_ID_REF.Length * 8 : 0); //"
                sbXml.Ensure((uint)nMax);
            }
            #endregion

            #region Code Body
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend(" ID-REF=\""); 
            sbXml.EncodeAppend(m_ID_REF); 
            sbXml.InternalAppend('"');
            sbXml.InternalAppend('/', '>', '\r', '\n');
            #endregion
        }

        internal unsafe static PHYSICAL_DIMENSION_REF FromXml(XmlScanner s, out Boolean bScanEndTag)
        {
            PHYSICAL_DIMENSION_REF cls = new PHYSICAL_DIMENSION_REF();
            {
                //Scan for inlined atributes up to an end of tag or an atribute
                Boolean bIDREFSeen = false;
                for (; ; )
                {
                    s.SkipWhitespace();
                    s.Ensure(7);
                    s.m_sCurAttr = "ID-REF";
                    // Each UInt32 read covers two UTF-16 characters and is compared with the
                    // expected pair, packed with the first character in the low half. The
                    // differences are OR-ed, so the test is zero only when all seven characters of
                    // ID-REF= match, and the Ensure(7) above covers those seven reads.
                    if (*(s.m_aw + s.m_dwIdx) == (UInt16)'I' //"ID-REF="
                        && 0 == ((*(UInt32*)(s.m_aw + s.m_dwIdx) - ((UInt32)'I' | (UInt32)'D' << 16)) | (*(UInt32*)(s.m_aw + s.m_dwIdx + 2) - ((UInt32)'-' | (UInt32)'R' << 16)) | (*(UInt32*)(s.m_aw + s.m_dwIdx + 4) - ((UInt32)'E' | (UInt32)'F' << 16)) | (*(s.m_aw + s.m_dwIdx + 6) - (UInt32)'=')))
                    {	// "ID-REF="
        /*<name class="PHYSICAL-DIMENSION-REF"/>*/
        /*<attr base="MELRELOR.PHYSICAL_DIMENSION_REF" name="ID-REF" type="String" variable="ID_REF"/>*/
                        s.m_dwIdx += 7;
                        // A second ID-REF on the same element throws instead of overwriting the
                        // first value.
                        if (bIDREFSeen)
                        {
                            throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID-REF");
                        }
                        cls.m_ID_REF = s.GetAttrString();
                        bIDREFSeen = true;
                    }
                    else if (*(s.m_aw + s.m_dwIdx) == (UInt16)'>' || (*(s.m_aw + s.m_dwIdx) == (UInt16)'/' && *(s.m_aw + s.m_dwIdx + 1) == (UInt16)'>'))
                       {
                            break; //end of tag reached
                        }
                        else
                        {
                            // Any other attribute is skipped.
                            s.SkipAttribute();
                        }
                }
                s.m_sCurAttr = null;//Reset to simplify error handelling

                // ID-REF is required, so an element without it throws.
                if (!bIDREFSeen)
                {
                    throw new XmlScanException(Error.MissingAttributeInClass, "PHYSICAL-DIMENSION-REF");
                }

                {
                    // A '>' here tells the caller to expect content and an end tag; otherwise the
                    // result of bCloseTag decides.
                    bScanEndTag = true;
                    if (*(s.m_aw + s.m_dwIdx) == (UInt16)'>')
                    { // ">"
                        s.m_dwIdx++;
                    }
                    else
                    {
                        bScanEndTag = s.bCloseTag();
                    }
                    s.SkipWhitespace();
                }
            }
            return cls;

        }
    }
}
