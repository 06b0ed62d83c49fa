/*
 * Holds a list of document-info entries and converts it to and from text. ToXml writes each
 * non-null entry as a COMPANY-DOC-INFO child, or writes a self-closing tag when the list is null
 * or empty. FromXml reads consecutive COMPANY-DOC-INFO children until the next tag differs, and
 * hands each child to COMPANY_DOC_INFO.FromXml. It needs at least one child unless the start tag
 * leaves no content to scan.
 */
using System.Collections.Generic;
using MELRELOR;
using XmlHelper;

namespace MELRELOR
{
    /// <summary>
    /// from markup doc at ...\DDXBrowser\doc\COMPANY_DOC_INFOS.html <p/>
    /// </summary>
    public class COMPANY_DOC_INFOS
    {
        /// <summary>
        /// This field is null until FromXml reads its first child. After a FromXml that scans
        /// content, it holds at least one entry.
        /// </summary>
        protected	List<COMPANY_DOC_INFO>		m_COMPANY_DOC_INFO;

        /// <summary>
        /// Accesses the contents of the element.
        /// </summary>
        public  List<COMPANY_DOC_INFO> COMPANY_DOC_INFO
        {
            get { return m_COMPANY_DOC_INFO; }
            set { m_COMPANY_DOC_INFO = value; }
        }
        internal void ToXml(XmlStreamWriter sbXml, string sTag)
        {
            // A null list and an empty list give the same output: a self-closing tag of
            // sTag.Length + 5 positions, such as 21 for a 16-character tag. FromXml on that
            // self-closing form leaves the list null again.
            if (null == m_COMPANY_DOC_INFO || 0 == m_COMPANY_DOC_INFO.Count)
            {
                sbXml.Ensure((uint)(5+sTag.Length));
                sbXml.InternalAppend('<');
                sbXml.InternalAppend(sTag);
                sbXml.InternalAppend('/', '>', '\r', '\n');
                return;
            }
            uint nLen = (uint)(5+sTag.Length);

            sbXml.Ensure(nLen);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');

            if (null != m_COMPANY_DOC_INFO)
            {
                // Null entries write nothing, so the number of children written can be smaller
                // than Count.
                foreach (COMPANY_DOC_INFO xElement in m_COMPANY_DOC_INFO)
                {
                    if (null != xElement)
                    {
                        xElement.ToXml(sbXml, "COMPANY-DOC-INFO");
                    }
                }
            }

            // The closing tag needs sTag.Length + 5 positions, and the Ensure call is repeated
            // because the children have added to the buffer.
            sbXml.Ensure((uint)(5+sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }
        /// <summary>
        /// Called with s.m_dwIdx just past the start-tag name. It returns with the scanner at this
        /// element's end tag, which the caller matches when bScanEndTag is true.
        /// </summary>
        internal unsafe static COMPANY_DOC_INFOS FromXml(XmlScanner s, out bool bScanEndTag)
        {
            COMPANY_DOC_INFOS xThis = new COMPANY_DOC_INFOS();
            bScanEndTag = true;

            //Process the attributes if any
            if(*(s.m_aw + s.m_dwIdx) == '>')
            {
                // must be end of open tag with NO ATTRIBUTES
                s.m_dwIdx += 1;
            }
            else
            {
                //There are attributes and we know that the tag is already closed.
                bScanEndTag = s.bSkipAttributesAndCloseTag();
            }

            //Skip Whitespace until an element begin tag (or an end tag) is found.
            s.SkipWhitespace();

            if (true == bScanEndTag)//If this is a CLOSED UNARY TAG then bReadEndTag is false
            {
                // One name is pushed for the whole loop, not one per child.
                s.StackPush("COMPANY-DOC-INFO");
                while (true)
                {
                    // begin COMPANY-DOC-INFO section
                    s.Ensure(18);	//SAVE_POINT
                    // The reads cover offsets 0 to 16, and bIsEndOfName checks offset 17, which is
                    // why 18 positions are ensured. The first failed test ends the loop.
                    if (   (*(s.m_aw + s.m_dwIdx +  0) != '<') 
                        || (*(s.m_aw + s.m_dwIdx +  1) != 'C')
                        ||
                           ((  (*(uint*)(s.m_aw + s.m_dwIdx +  1)) ^ 0x4F0043
                             | (*(uint*)(s.m_aw + s.m_dwIdx +  3)) ^ 0x50004D
                             | (*(uint*)(s.m_aw + s.m_dwIdx +  5)) ^ 0x4E0041
                             | (*(uint*)(s.m_aw + s.m_dwIdx +  7)) ^ 0x2D0059
                             | (*(uint*)(s.m_aw + s.m_dwIdx +  9)) ^ 0x4F0044
                             | (*(uint*)(s.m_aw + s.m_dwIdx + 11)) ^ 0x2D0043
                             | (*(uint*)(s.m_aw + s.m_dwIdx + 13)) ^ 0x4E0049
                             | (*(uint*)(s.m_aw + s.m_dwIdx + 15)) ^ 0x4F0046
                           ) != 0
                       ) || !s.bIsEndOfName(17))
                    {
                        // The loop's only exit is this break, taken at the first tag that does not
                        // match, including this element's own end tag.
                        break;//Repeated content exit point
                    }
                
                    // Moves past '<' and the 16 characters after it, to where the child's FromXml
                    // starts.
                    s.m_dwIdx += 17;

                    if (null == xThis.m_COMPANY_DOC_INFO)
                        xThis.m_COMPANY_DOC_INFO = new List<COMPANY_DOC_INFO>();

                    bool bSubScanEndTag;
                    // The name is qualified with the namespace because, inside this class, the
                    // bare name COMPANY_DOC_INFO refers to the list property.
                    xThis.m_COMPANY_DOC_INFO.Add(MELRELOR.COMPANY_DOC_INFO.FromXml(s, out bSubScanEndTag));
                    if (true == bSubScanEndTag)
                    {
                        // The end-tag comparison reads offsets 0 to 17, and the '>' test looks at
                        // offset 18.
                        s.Ensure(19);
                        
                        if ((  (*(uint*)(s.m_aw + s.m_dwIdx +  0)) ^ 0x2F003C
                             | (*(uint*)(s.m_aw + s.m_dwIdx +  2)) ^ 0x4F0043
                             | (*(uint*)(s.m_aw + s.m_dwIdx +  4)) ^ 0x50004D
                             | (*(uint*)(s.m_aw + s.m_dwIdx +  6)) ^ 0x4E0041
                             | (*(uint*)(s.m_aw + s.m_dwIdx +  8)) ^ 0x2D0059
                             | (*(uint*)(s.m_aw + s.m_dwIdx + 10)) ^ 0x4F0044
                             | (*(uint*)(s.m_aw + s.m_dwIdx + 12)) ^ 0x2D0043
                             | (*(uint*)(s.m_aw + s.m_dwIdx + 14)) ^ 0x4E0049
                             | (*(uint*)(s.m_aw + s.m_dwIdx + 16)) ^ 0x4F0046
                           ) != 0
                        )
                            {
                                s.SkipUnknownElements("COMPANY-DOC-INFO");
                            }

                        // Skips the 18 compared positions. A '>' right after them is consumed
                        // here, and anything else goes to CloseTag.
                        s.m_dwIdx += 18;
                        if(*(s.m_aw + s.m_dwIdx) == '>')
                        {
                            s.m_dwIdx += 1;
                        }
                        else
                        {
                            s.CloseTag();
                        }

                        //Skip Whitespace until an element begin tag (or an end tag) is found.
                        s.SkipWhitespace();
                    }
                    else
                    {
                        //Skip Whitespace until an element begin tag (or an end tag) is found.
                        s.SkipWhitespace();
                    }
                }
                // end COMPANY-DOC-INFO section
                if (null != xThis.m_COMPANY_DOC_INFO)
                    xThis.m_COMPANY_DOC_INFO.TrimExcess();
                else
                    throw new XmlScanException(Error.ElementNotOptional, "COMPANY-DOC-INFO");

                // This is reached only after at least one child has been read, because zero
                // matches leave the list null and throw just above. TrimExcess has already
                // released the list's unused capacity.
                s.StackPop();
            }
            // When bScanEndTag was false, nothing was scanned and the list is still null.
            return xThis;
        }
    }
}
