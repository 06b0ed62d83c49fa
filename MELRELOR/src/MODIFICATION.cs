namespace MELRELOR
{
    public class MODIFICATION
    {
        protected string m_CHANGE;

        protected string m_REASON;

        public string CHANGE
        {
            get
            {
                return this.m_CHANGE;
            }
            set
            {
                this.m_CHANGE = value;
            }
        }

        public string REASON
        {
            get
            {
                return this.m_REASON;
            }
            set
            {
                this.m_REASON = value;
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
            sbXml.Ensure(uiLenName); sbXml.InternalAppend('<'); sbXml.InternalAppend(sTag); sbXml.InternalAppend('>', '\r', '\n');

            if (this.m_CHANGE != null)
            {
                sbXml.Append("<CHANGE>"); sbXml.EncodeAppend(this.m_CHANGE); sbXml.Append("</CHANGE>\r\n");
            }

            if (this.m_REASON != null)
            {
                sbXml.Append("<REASON>"); sbXml.EncodeAppend(this.m_REASON); sbXml.Append("</REASON>\r\n");
            }

            sbXml.Ensure(uiLenName);
            sbXml.InternalAppend('<', '/'); sbXml.InternalAppend(sTag); sbXml.InternalAppend('>', '\r', '\n');
        }}

#if MELRELOR_DLL
      internal 
#else
        public
#endif
        unsafe static MODIFICATION FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            var obj = new MODIFICATION();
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
                s.m_asTagStack[++s.m_nTOS] = "CHANGE";
                s.Ensure(8);
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'C' && *((uint*)&s.m_aw[s.m_dwIdx + 1]) == 0x00480043 && *((uint*)&s.m_aw[s.m_dwIdx + 3]) == 0x004E0041 && *((uint*)&s.m_aw[s.m_dwIdx + 5]) == 0x00450047 && s.bIsEndOfName(7))
                {
                    s.m_dwIdx += 7;
                    s.SkipAttributes();
                    obj.m_CHANGE = s.GetString();
                    s.Ensure(9);
                    if (*((uint*)&s.m_aw[s.m_dwIdx]) != 0x002F003C || *((uint*)&s.m_aw[s.m_dwIdx + 2]) != 0x00480043 || *((uint*)&s.m_aw[s.m_dwIdx + 4]) != 0x004E0041 || *((uint*)&s.m_aw[s.m_dwIdx + 6]) != 0x00450047)
                    {
                        s.SkipUnknownElements("CHANGE");
                    }

                    s.m_dwIdx += 8;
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
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "CHANGE");
                }

                s.m_nTOS--;
                s.m_asTagStack[++s.m_nTOS] = "REASON";
                s.Ensure(8);
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'R' && *((uint*)&s.m_aw[s.m_dwIdx + 1]) == 0x00450052 && *((uint*)&s.m_aw[s.m_dwIdx + 3]) == 0x00530041 && *((uint*)&s.m_aw[s.m_dwIdx + 5]) == 0x004E004F && s.bIsEndOfName(7))
                {
                    s.m_dwIdx += 7;
                    s.SkipAttributes();
                    obj.m_REASON = s.GetString();
                    s.Ensure(9);
                    if (*((uint*)&s.m_aw[s.m_dwIdx]) != 0x002F003C || *((uint*)&s.m_aw[s.m_dwIdx + 2]) != 0x00450052 || *((uint*)&s.m_aw[s.m_dwIdx + 4]) != 0x00530041 || *((uint*)&s.m_aw[s.m_dwIdx + 6]) != 0x004E004F)
                    {
                        s.SkipUnknownElements("REASON");
                    }

                    s.m_dwIdx += 8;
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

                s.m_nTOS--;
            }

            return obj;
        }
    }
}
