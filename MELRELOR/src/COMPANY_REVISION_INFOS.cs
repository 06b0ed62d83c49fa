using System.Collections.Generic;

namespace MELRELOR
{
    public class COMPANY_REVISION_INFOS
    {
        protected List<COMPANY_REVISION_INFO> m_COMPANY_REVISION_INFO;

        public List<COMPANY_REVISION_INFO> COMPANY_REVISION_INFO
        {
            get
            {
                return this.m_COMPANY_REVISION_INFO;
            }
            set
            {
                this.m_COMPANY_REVISION_INFO = value;
            }
        }

#if MELRELOR_DLL
      internal 
#else
        public
#endif
        void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
        { unsafe {
            uint uiLenName = (uint) (5 + sTag.Length);
            if (this.m_COMPANY_REVISION_INFO == null || this.m_COMPANY_REVISION_INFO.Count == 0)
            {
                sbXml.Ensure(uiLenName); sbXml.InternalAppend('<'); sbXml.InternalAppend(sTag); sbXml.InternalAppend('/', '>', '\r', '\n');
                return;
            }
            sbXml.Ensure(uiLenName); sbXml.InternalAppend('<'); sbXml.InternalAppend(sTag); sbXml.InternalAppend('>', '\r', '\n');

            if (this.m_COMPANY_REVISION_INFO != null)
            {
                foreach (var item in this.m_COMPANY_REVISION_INFO)
                {
                    if (item != null)
                    {
                        item.ToXml(sbXml, "COMPANY-REVISION-INFO");
                    }
                }
            }

            sbXml.Ensure(uiLenName);
            sbXml.InternalAppend('<', '/'); sbXml.InternalAppend(sTag); sbXml.InternalAppend('>', '\r', '\n');
        }}

#if MELRELOR_DLL
      internal 
#else
        public
#endif
        unsafe static COMPANY_REVISION_INFOS FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            var obj = new COMPANY_REVISION_INFOS();
            bScanEndTag = true;
            if (s.m_aw[s.m_dwIdx] == '>')
            {
                s.m_dwIdx++;
            }
            else
            {
                bScanEndTag = s.bSkipAttributesAndCloseTag();
            }

            s.SkipWhitespace();
            if (bScanEndTag)
            {
                s.m_asTagStack[++s.m_nTOS] = "COMPANY-REVISION-INFO";
                while (true)
                {
                    s.Ensure(23);
                    if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 1] != 'C' || *((uint*)&s.m_aw[s.m_dwIdx + 1]) != 0x004F0043 || *((uint*)&s.m_aw[s.m_dwIdx + 3]) != 0x0050004D || *((uint*)&s.m_aw[s.m_dwIdx + 5]) != 0x004E0041 || *((uint*)&s.m_aw[s.m_dwIdx + 7]) != 0x002D0059 || *((uint*)&s.m_aw[s.m_dwIdx + 9]) != 0x00450052 || *((uint*)&s.m_aw[s.m_dwIdx + 11]) != 0x00490056 || *((uint*)&s.m_aw[s.m_dwIdx + 13]) != 0x00490053 || *((uint*)&s.m_aw[s.m_dwIdx + 15]) != 0x004E004F || *((uint*)&s.m_aw[s.m_dwIdx + 17]) != 0x0049002D || *((uint*)&s.m_aw[s.m_dwIdx + 19]) != 0x0046004E || s.m_aw[s.m_dwIdx + 21] != 'O' || !s.bIsEndOfName(22))
                    {
                        break;
                    }

                    s.m_dwIdx += 22;
                    if (obj.m_COMPANY_REVISION_INFO == null)
                    {
                        obj.m_COMPANY_REVISION_INFO = new List<COMPANY_REVISION_INFO>();
                    }

                    bool bScanEndTag0;
                    obj.m_COMPANY_REVISION_INFO.Add(MELRELOR.COMPANY_REVISION_INFO.FromXml(s, out bScanEndTag0));
                    if (bScanEndTag0)
                    {
                        s.Ensure(24);
                        if (!(*((uint*)&s.m_aw[s.m_dwIdx]) == 0x002F003C && *((uint*)&s.m_aw[s.m_dwIdx + 2]) == 0x004F0043 && *((uint*)&s.m_aw[s.m_dwIdx + 4]) == 0x0050004D && *((uint*)&s.m_aw[s.m_dwIdx + 6]) == 0x004E0041 && *((uint*)&s.m_aw[s.m_dwIdx + 8]) == 0x002D0059 && *((uint*)&s.m_aw[s.m_dwIdx + 10]) == 0x00450052 && *((uint*)&s.m_aw[s.m_dwIdx + 12]) == 0x00490056 && *((uint*)&s.m_aw[s.m_dwIdx + 14]) == 0x00490053 && *((uint*)&s.m_aw[s.m_dwIdx + 16]) == 0x004E004F && *((uint*)&s.m_aw[s.m_dwIdx + 18]) == 0x0049002D && *((uint*)&s.m_aw[s.m_dwIdx + 20]) == 0x0046004E && s.m_aw[s.m_dwIdx + 22] == 'O'))
                        {
                            s.SkipUnknownElements("COMPANY-REVISION-INFO");
                        }

                        s.m_dwIdx += 23;
                        if (s.m_aw[s.m_dwIdx] == '>')
                        {
                            s.m_dwIdx++;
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

                if (obj.m_COMPANY_REVISION_INFO != null)
                {
                    obj.m_COMPANY_REVISION_INFO.TrimExcess();
                }
                else
                {
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "COMPANY-REVISION-INFO");
                }

                s.m_nTOS--;
            }

            return obj;
        }
    }
}
