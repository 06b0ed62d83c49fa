namespace MELRELOR
{
    public class COMPANY_REVISION_INFO
    {
        protected ASAM_COMPANY_DATA_REF m_ASAM_COMPANY_DATA_REF;

        protected string m_REVISION_LABEL;

        protected string m_REVISION_LABEL_P1;

        protected string m_REVISION_LABEL_P2;

        protected string m_STATE;

        public ASAM_COMPANY_DATA_REF ASAM_COMPANY_DATA_REF
        {
            get
            {
                return this.m_ASAM_COMPANY_DATA_REF;
            }
            set
            {
                this.m_ASAM_COMPANY_DATA_REF = value;
            }
        }

        public string REVISION_LABEL
        {
            get
            {
                return this.m_REVISION_LABEL;
            }
            set
            {
                this.m_REVISION_LABEL = value;
            }
        }

        public string REVISION_LABEL_P1
        {
            get
            {
                return this.m_REVISION_LABEL_P1;
            }
            set
            {
                this.m_REVISION_LABEL_P1 = value;
            }
        }

        public string REVISION_LABEL_P2
        {
            get
            {
                return this.m_REVISION_LABEL_P2;
            }
            set
            {
                this.m_REVISION_LABEL_P2 = value;
            }
        }

        public string STATE
        {
            get
            {
                return this.m_STATE;
            }
            set
            {
                this.m_STATE = value;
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

            if (this.m_ASAM_COMPANY_DATA_REF != null)
            {
                this.m_ASAM_COMPANY_DATA_REF.ToXml(sbXml, "ASAM-COMPANY-DATA-REF");
            }

            if (this.m_REVISION_LABEL != null)
            {
                sbXml.Append("<REVISION-LABEL>"); sbXml.EncodeAppend(this.m_REVISION_LABEL); sbXml.Append("</REVISION-LABEL>\r\n");
            }

            if (this.m_REVISION_LABEL_P1 != null)
            {
                sbXml.Append("<REVISION-LABEL-P1>"); sbXml.EncodeAppend(this.m_REVISION_LABEL_P1); sbXml.Append("</REVISION-LABEL-P1>\r\n");
            }

            if (this.m_REVISION_LABEL_P2 != null)
            {
                sbXml.Append("<REVISION-LABEL-P2>"); sbXml.EncodeAppend(this.m_REVISION_LABEL_P2); sbXml.Append("</REVISION-LABEL-P2>\r\n");
            }

            if (this.m_STATE != null)
            {
                sbXml.Append("<STATE>"); sbXml.EncodeAppend(this.m_STATE); sbXml.Append("</STATE>\r\n");
            }

            sbXml.Ensure(uiLenName);
            sbXml.InternalAppend('<', '/'); sbXml.InternalAppend(sTag); sbXml.InternalAppend('>', '\r', '\n');
        }}

#if MELRELOR_DLL
      internal 
#else
        public
#endif
        unsafe static COMPANY_REVISION_INFO FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            var obj = new COMPANY_REVISION_INFO();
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
                s.m_asTagStack[++s.m_nTOS] = "ASAM-COMPANY-DATA-REF";
                s.Ensure(23);
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'A' && *((uint*)&s.m_aw[s.m_dwIdx + 1]) == 0x00530041 && *((uint*)&s.m_aw[s.m_dwIdx + 3]) == 0x004D0041 && *((uint*)&s.m_aw[s.m_dwIdx + 5]) == 0x0043002D && *((uint*)&s.m_aw[s.m_dwIdx + 7]) == 0x004D004F && *((uint*)&s.m_aw[s.m_dwIdx + 9]) == 0x00410050 && *((uint*)&s.m_aw[s.m_dwIdx + 11]) == 0x0059004E && *((uint*)&s.m_aw[s.m_dwIdx + 13]) == 0x0044002D && *((uint*)&s.m_aw[s.m_dwIdx + 15]) == 0x00540041 && *((uint*)&s.m_aw[s.m_dwIdx + 17]) == 0x002D0041 && *((uint*)&s.m_aw[s.m_dwIdx + 19]) == 0x00450052 && s.m_aw[s.m_dwIdx + 21] == 'F' && s.bIsEndOfName(22))
                {
                    s.m_dwIdx += 22;
                    bool bScanEndTag0;
                    obj.m_ASAM_COMPANY_DATA_REF = MELRELOR.ASAM_COMPANY_DATA_REF.FromXml(s, out bScanEndTag0);
                    if (bScanEndTag0)
                    {
                        s.Ensure(24);
                        if (!(*((uint*)&s.m_aw[s.m_dwIdx]) == 0x002F003C && *((uint*)&s.m_aw[s.m_dwIdx + 2]) == 0x00530041 && *((uint*)&s.m_aw[s.m_dwIdx + 4]) == 0x004D0041 && *((uint*)&s.m_aw[s.m_dwIdx + 6]) == 0x0043002D && *((uint*)&s.m_aw[s.m_dwIdx + 8]) == 0x004D004F && *((uint*)&s.m_aw[s.m_dwIdx + 10]) == 0x00410050 && *((uint*)&s.m_aw[s.m_dwIdx + 12]) == 0x0059004E && *((uint*)&s.m_aw[s.m_dwIdx + 14]) == 0x0044002D && *((uint*)&s.m_aw[s.m_dwIdx + 16]) == 0x00540041 && *((uint*)&s.m_aw[s.m_dwIdx + 18]) == 0x002D0041 && *((uint*)&s.m_aw[s.m_dwIdx + 20]) == 0x00450052 && s.m_aw[s.m_dwIdx + 22] == 'F'))
                        {
                            s.SkipUnknownElements("ASAM-COMPANY-DATA-REF");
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
                else
                {
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "ASAM-COMPANY-DATA-REF");
                }

                s.m_nTOS--;
                s.m_asTagStack[++s.m_nTOS] = "REVISION-LABEL";
                s.Ensure(16);
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'R' && *((uint*)&s.m_aw[s.m_dwIdx + 1]) == 0x00450052 && *((uint*)&s.m_aw[s.m_dwIdx + 3]) == 0x00490056 && *((uint*)&s.m_aw[s.m_dwIdx + 5]) == 0x00490053 && *((uint*)&s.m_aw[s.m_dwIdx + 7]) == 0x004E004F && *((uint*)&s.m_aw[s.m_dwIdx + 9]) == 0x004C002D && *((uint*)&s.m_aw[s.m_dwIdx + 11]) == 0x00420041 && *((uint*)&s.m_aw[s.m_dwIdx + 13]) == 0x004C0045 && s.bIsEndOfName(15))
                {
                    s.m_dwIdx += 15;
                    s.SkipAttributes();
                    obj.m_REVISION_LABEL = s.GetString();
                    s.Ensure(17);
                    if (!(*((uint*)&s.m_aw[s.m_dwIdx]) == 0x002F003C && *((uint*)&s.m_aw[s.m_dwIdx + 2]) == 0x00450052 && *((uint*)&s.m_aw[s.m_dwIdx + 4]) == 0x00490056 && *((uint*)&s.m_aw[s.m_dwIdx + 6]) == 0x00490053 && *((uint*)&s.m_aw[s.m_dwIdx + 8]) == 0x004E004F && *((uint*)&s.m_aw[s.m_dwIdx + 10]) == 0x004C002D && *((uint*)&s.m_aw[s.m_dwIdx + 12]) == 0x00420041 && *((uint*)&s.m_aw[s.m_dwIdx + 14]) == 0x004C0045))
                    {
                        s.SkipUnknownElements("REVISION-LABEL");
                    }

                    s.m_dwIdx += 16;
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
                s.m_asTagStack[++s.m_nTOS] = "REVISION-LABEL-P1";
                s.Ensure(19);
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'R' && *((uint*)&s.m_aw[s.m_dwIdx + 1]) == 0x00450052 && *((uint*)&s.m_aw[s.m_dwIdx + 3]) == 0x00490056 && *((uint*)&s.m_aw[s.m_dwIdx + 5]) == 0x00490053 && *((uint*)&s.m_aw[s.m_dwIdx + 7]) == 0x004E004F && *((uint*)&s.m_aw[s.m_dwIdx + 9]) == 0x004C002D && *((uint*)&s.m_aw[s.m_dwIdx + 11]) == 0x00420041 && *((uint*)&s.m_aw[s.m_dwIdx + 13]) == 0x004C0045 && *((uint*)&s.m_aw[s.m_dwIdx + 15]) == 0x0050002D && s.m_aw[s.m_dwIdx + 17] == '1' && s.bIsEndOfName(18))
                {
                    s.m_dwIdx += 18;
                    s.SkipAttributes();
                    obj.m_REVISION_LABEL_P1 = s.GetString();
                    s.Ensure(20);
                    if (!(*((uint*)&s.m_aw[s.m_dwIdx]) == 0x002F003C && *((uint*)&s.m_aw[s.m_dwIdx + 2]) == 0x00450052 && *((uint*)&s.m_aw[s.m_dwIdx + 4]) == 0x00490056 && *((uint*)&s.m_aw[s.m_dwIdx + 6]) == 0x00490053 && *((uint*)&s.m_aw[s.m_dwIdx + 8]) == 0x004E004F && *((uint*)&s.m_aw[s.m_dwIdx + 10]) == 0x004C002D && *((uint*)&s.m_aw[s.m_dwIdx + 12]) == 0x00420041 && *((uint*)&s.m_aw[s.m_dwIdx + 14]) == 0x004C0045 && *((uint*)&s.m_aw[s.m_dwIdx + 16]) == 0x0050002D && s.m_aw[s.m_dwIdx + 18] == '1'))
                    {
                        s.SkipUnknownElements("REVISION-LABEL-P1");
                    }

                    s.m_dwIdx += 19;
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
                s.m_asTagStack[++s.m_nTOS] = "REVISION-LABEL-P2";
                s.Ensure(19);
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'R' && *((uint*)&s.m_aw[s.m_dwIdx + 1]) == 0x00450052 && *((uint*)&s.m_aw[s.m_dwIdx + 3]) == 0x00490056 && *((uint*)&s.m_aw[s.m_dwIdx + 5]) == 0x00490053 && *((uint*)&s.m_aw[s.m_dwIdx + 7]) == 0x004E004F && *((uint*)&s.m_aw[s.m_dwIdx + 9]) == 0x004C002D && *((uint*)&s.m_aw[s.m_dwIdx + 11]) == 0x00420041 && *((uint*)&s.m_aw[s.m_dwIdx + 13]) == 0x004C0045 && *((uint*)&s.m_aw[s.m_dwIdx + 15]) == 0x0050002D && s.m_aw[s.m_dwIdx + 17] == '2' && s.bIsEndOfName(18))
                {
                    s.m_dwIdx += 18;
                    s.SkipAttributes();
                    obj.m_REVISION_LABEL_P2 = s.GetString();
                    s.Ensure(20);
                    if (!(*((uint*)&s.m_aw[s.m_dwIdx]) == 0x002F003C && *((uint*)&s.m_aw[s.m_dwIdx + 2]) == 0x00450052 && *((uint*)&s.m_aw[s.m_dwIdx + 4]) == 0x00490056 && *((uint*)&s.m_aw[s.m_dwIdx + 6]) == 0x00490053 && *((uint*)&s.m_aw[s.m_dwIdx + 8]) == 0x004E004F && *((uint*)&s.m_aw[s.m_dwIdx + 10]) == 0x004C002D && *((uint*)&s.m_aw[s.m_dwIdx + 12]) == 0x00420041 && *((uint*)&s.m_aw[s.m_dwIdx + 14]) == 0x004C0045 && *((uint*)&s.m_aw[s.m_dwIdx + 16]) == 0x0050002D && s.m_aw[s.m_dwIdx + 18] == '2'))
                    {
                        s.SkipUnknownElements("REVISION-LABEL-P2");
                    }

                    s.m_dwIdx += 19;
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
                s.m_asTagStack[++s.m_nTOS] = "STATE";
                s.Ensure(7);
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'S' && *((uint*)&s.m_aw[s.m_dwIdx + 1]) == 0x00540053 && *((uint*)&s.m_aw[s.m_dwIdx + 3]) == 0x00540041 && s.m_aw[s.m_dwIdx + 5] == 'E' && s.bIsEndOfName(6))
                {
                    s.m_dwIdx += 6;
                    s.SkipAttributes();
                    obj.m_STATE = s.GetString();
                    s.Ensure(8);
                    if (!(*((uint*)&s.m_aw[s.m_dwIdx]) == 0x002F003C && *((uint*)&s.m_aw[s.m_dwIdx + 2]) == 0x00540053 && *((uint*)&s.m_aw[s.m_dwIdx + 4]) == 0x00540041 && s.m_aw[s.m_dwIdx + 6] == 'E'))
                    {
                        s.SkipUnknownElements("STATE");
                    }

                    s.m_dwIdx += 7;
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
