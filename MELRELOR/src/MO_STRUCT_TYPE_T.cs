namespace MELRELOR
{
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using XmlHelper;
    using System.Text;
    using System.Linq;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    public class MO_STRUCT_TYPE_T : MO_ENTITY_T {
        
        /// <remarks/>
        protected System.Collections.Generic.List<MO_STRUCT_TYPE_MEMBER_T> m_MEMBER;

        /// <remarks/>
        protected bool m_FROM_EXTERNAL_SOURCE;
        
        /// <remarks/>
        protected bool m_FROM_EXTERNAL_SOURCESpecified;

        /// <remarks/>

        public System.Collections.Generic.List<MO_STRUCT_TYPE_MEMBER_T> MEMBER {
            get {
                return this.m_MEMBER;
            }
            set {
                this.m_MEMBER = value;
            }
        }
        
        /// <remarks/>
        public bool FROM_EXTERNAL_SOURCE {
            get {
                return this.m_FROM_EXTERNAL_SOURCE;
            }
            set {
                this.m_FROM_EXTERNAL_SOURCE = value;
                m_FROM_EXTERNAL_SOURCESpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FROM_EXTERNAL_SOURCESpecified {
            get {
                return this.m_FROM_EXTERNAL_SOURCESpecified;
            }
            set {
                this.m_FROM_EXTERNAL_SOURCESpecified = value;
            }
        }


        internal override void ToXml(XmlStreamWriter sbXml, string sTag, string sType)
        {
            uint dwMaxLen = (uint)(
                                + 5 + sTag.Length
                                + 8 + 30
                                + 9 + 30
                                + 8 + (m_UUID == null ? 0 : 8 * m_UUID.Length)
                                + 6 + (m_ID == null ? 0 : 8 * m_ID.Length)
                                + 16 + 12 //Specified Variable(s)
                                );
            sbXml.Ensure(dwMaxLen);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            if (sType != "MO_STRUCT-TYPE_T")
            {
                sbXml.InternalAppend(" xsi:type=\"MO_STRUCT-TYPE_T\"");
            } // (if sType != "MO_STRUCT-TYPE_T")
            if (m_DDIDSpecified)
            {
                sbXml.InternalAppend(" DDID=\"");
                sbXml.InternalAppend(m_DDID);
                sbXml.InternalAppend('"');
            } // (if (m_DDIDSpecified))
            if (m_DDVIDSpecified)
            {
                sbXml.InternalAppend(" DDVID=\"");
                sbXml.InternalAppend(m_DDVID);
                sbXml.InternalAppend('"');
            } // (if (m_DDVIDSpecified))
            if (m_UUID != null)
            {
                sbXml.InternalAppend(" UUID=\"");
                sbXml.EncodeAppend(m_UUID);
                sbXml.InternalAppend('"');
            } // (if (m_UUID != null))
            sbXml.InternalAppend(" ID=\"");
            sbXml.EncodeAppend(m_ID);
            sbXml.InternalAppend('"');
            sbXml.InternalAppend('>', '\r', '\n');
            if (m_SHORT_NAME != null)
            {
                m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
            } // (if m_SHORT_NAME != null)
            if (m_LONG_NAME != null)
            {
                foreach (LONG_NAME xmlLONG_NAME in m_LONG_NAME)
                {
                    if (xmlLONG_NAME != null)
                    {
                        xmlLONG_NAME.ToXml(sbXml, "LONG-NAME");
                    } // (if xmlLONG_NAME != null)
                } // (foreach (LONG_NAME xmlLONG_NAME in m_LONG_NAME))
            } // (if m_LONG_NAME != null)
            if (m_DESC != null)
            {
                foreach (DESC xmlDESC in m_DESC)
                {
                    if (xmlDESC != null)
                    {
                        xmlDESC.ToXml(sbXml, "DESC");
                    } // (if xmlDESC != null)
                } // (foreach (DESC xmlDESC in m_DESC))
            } // (if m_DESC != null)
            if (m_STA != null)
            {
                m_STA.ToXml(sbXml, "STA", "DDX_REF_T");
            } // (if m_STA != null)
            sbXml.Append("<VER>"); sbXml.Append(m_VER); sbXml.Append("</VER>\r\n");
            sbXml.Append("<REV>"); sbXml.Append(m_REV); sbXml.Append("</REV>\r\n");
            if (m_CBY != null)
            {
                m_CBY.ToXml(sbXml, "CBY", "DDX_REF_T");
            } // (if m_CBY != null)
            if (m_CTM != null)
            {
                sbXml.Append("<CTM>"); sbXml.EncodeAppend(m_CTM); sbXml.Append("</CTM>\r\n");
            } // (if m_CTM != null)
            if (m_UBY != null)
            {
                m_UBY.ToXml(sbXml, "UBY", "DDX_REF_T");
            } // (if m_UBY != null)
            if (m_UTM != null)
            {
                sbXml.Append("<UTM>"); sbXml.EncodeAppend(m_UTM); sbXml.Append("</UTM>\r\n");
            } // (if m_UTM != null)
            if (m_PRE_STA != null)
            {
                m_PRE_STA.ToXml(sbXml, "PRE_STA", "DDX_REF_T");
            } // (if m_PRE_STA != null)
            if (m_REM != null)
            {
                foreach (DDX_ML_STRING_T xmlREM in m_REM)
                {
                    if (xmlREM != null)
                    {
                        xmlREM.ToXml(sbXml, "REM");
                    } // (if xmlREM != null)
                } // (foreach (DDX_ML_STRING_T xmlREM in m_REM))
            } // (if m_REM != null)
            if (m_ASAM_SDGS != null)
            {
                m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
            } // (if m_ASAM_SDGS != null)
            if (m_CT != null)
            {
                foreach (MO_CT_T xmlCT in m_CT)
                {
                    if (xmlCT != null)
                    {
                        xmlCT.ToXml(sbXml, "CT", "MO_CT_T");
                    } // (if xmlCT != null)
                } // (foreach (MO_CT_T xmlCT in m_CT))
            } // (if m_CT != null)
            if (m_MEMBER != null)
            {
                foreach (MO_STRUCT_TYPE_MEMBER_T xmlMO_STRUCT_TYPE_MEMBER_T in m_MEMBER)
                {
                    if (xmlMO_STRUCT_TYPE_MEMBER_T != null)
                    {
                        xmlMO_STRUCT_TYPE_MEMBER_T.ToXml(sbXml, "MEMBER", "MO_STRUCT-TYPE-MEMBER_T");
                    } // (if xmlMO_STRUCT_TYPE_MEMBER_T != null)
                } // (foreach (MO_STRUCT_TYPE_MEMBER_T xmlMO_STRUCT_TYPE_MEMBER_T in m_MEMBER))
            } // (if m_MEMBER != null)
            if (m_FROM_EXTERNAL_SOURCESpecified)
            {
                sbXml.Append("<FROM-EXTERNAL-SOURCE>");
                if (m_FROM_EXTERNAL_SOURCE)
                {
                    sbXml.Append("true");
                }
                else
                {
                    sbXml.Append("false");
                } // (if (m_FROM_EXTERNAL_SOURCE))
                sbXml.Append("</FROM-EXTERNAL-SOURCE>\r\n");
            } // (if m_FROM_EXTERNAL_SOURCESpecified)
            
            sbXml.Ensure(5u + (uint)sTag.Length);
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        } // (internal override void ToXml(XmlStreamWriter sbXml, string sTag, string sType))

        internal static MO_STRUCT_TYPE_T FromXml(XmlScanner s, out bool bScanEndTag)
        {
            MO_STRUCT_TYPE_T xmlMO_STRUCT_TYPE_T = new MO_STRUCT_TYPE_T();

            bool bAttrFound_DDID = false;
            bool bAttrFound_DDVID = false;
            bool bAttrFound_UUID = false;
            bool bAttrFound_ID = false;
            bool bIterate = true;
            while (bIterate)
            {
                s.SkipWhitespace();
                s.Ensure(6);
                s.m_sCurAttr = "DDID";
                if (MatchChars(s, 0, "DDID="))
                {
                    s.m_dwIdx += 5;
                    if (bAttrFound_DDID)
                    {
                        throw new XmlScanException(Error.AttributeAlreadyDefined, @"DDID");
                    }
                    else
                    {
                        xmlMO_STRUCT_TYPE_T.m_DDID = s.GetAttrUInt64();
                        xmlMO_STRUCT_TYPE_T.m_DDIDSpecified = true;
                        bAttrFound_DDID = true;
                    }// (if (bAttrFound_DDID))
                }
                else
                {
                    s.m_sCurAttr = "DDVID";
                    if (MatchChars(s, 0, "DDVID="))
                    {
                        s.m_dwIdx += 6;
                        if (bAttrFound_DDVID)
                        {
                            throw new XmlScanException(Error.AttributeAlreadyDefined, @"DDVID");
                        }
                        else
                        {
                            xmlMO_STRUCT_TYPE_T.m_DDVID = s.GetAttrUInt64();
                            xmlMO_STRUCT_TYPE_T.m_DDVIDSpecified = true;
                            bAttrFound_DDVID = true;
                        }// (if (bAttrFound_DDVID))
                    }
                    else
                    {
                        s.m_sCurAttr = "UUID";
                        if (MatchChars(s, 0, "UUID="))
                        {
                            s.m_dwIdx += 5;
                            if (bAttrFound_UUID)
                            {
                                throw new XmlScanException(Error.AttributeAlreadyDefined, @"UUID");
                            }
                            else
                            {
                                xmlMO_STRUCT_TYPE_T.m_UUID = s.GetAttrString();
                                bAttrFound_UUID = true;
                            }// (if (bAttrFound_UUID))
                        }
                        else
                        {
                            s.m_sCurAttr = "ID";
                            if (MatchChars(s, 0, "ID="))
                            {
                                s.m_dwIdx += 3;
                                if (bAttrFound_ID)
                                {
                                    throw new XmlScanException(Error.AttributeAlreadyDefined, @"ID");
                                }
                                else
                                {
                                    xmlMO_STRUCT_TYPE_T.m_ID = s.GetAttrString();
                                    bAttrFound_ID = true;
                                }// (if (bAttrFound_ID))
                            }
                            else if (MatchChars(s, 0, ">") || MatchChars(s, 0, "/>"))
                            {
                                bIterate = false;
                            }
                            else
                            {
                                s.SkipAttribute();
                            } // (if (bAttrFound_ID))
                        } // (if (bAttrFound_UUID))
                    } // (if (bAttrFound_DDVID))
                } // (if (bAttrFound_DDID))
            } // (while (bIterate))
            s.m_sCurAttr = null;
            if (!bAttrFound_ID)
            {
                throw new XmlScanException(Error.MissingAttributeInClass, @"MO_STRUCT-TYPE_T");
            }
            
            bScanEndTag = true;
            if (MatchChars(s, 0, ">"))
                s.m_dwIdx += 1;
            else
                bScanEndTag = s.bCloseTag();
            
            s.SkipWhitespace();
            if (bScanEndTag)
            {
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
                s.Ensure(12);
                if (MatchChars(s, 0, "<SHORT-NAME") && s.bIsEndOfName(11))
                {
                    s.m_dwIdx += 11;
                    xmlMO_STRUCT_TYPE_T.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bIterate);
                    if (bIterate)
                    {
                        s.Ensure(13);
                        if (!MatchChars(s, 0, "</SHORT-NAME"))
                        {
                            s.SkipUnknownElements(@"SHORT-NAME");
                        }
                        s.m_dwIdx += 12;
                        if (MatchChars(s, 0, ">"))
                            s.m_dwIdx += 1;
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    } // (if (bIterate))
                }
                else
                {
                    throw new XmlScanException(Error.ElementNotOptional, @"SHORT-NAME");
                } // (if (...))
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
                // XmlArray
                for (; ;)
                {
                    s.Ensure(11);
                    if (MatchChars(s, 0, "<LONG-NAME") && s.bIsEndOfName(10))
                    {
                        s.m_dwIdx += 10;
                        if (null == xmlMO_STRUCT_TYPE_T.m_LONG_NAME)
                        {
                            xmlMO_STRUCT_TYPE_T.m_LONG_NAME = new System.Collections.Generic.List<LONG_NAME>();
                        } // (if (null == xmlMO_STRUCT_TYPE_T.m_LONG_NAME))
                        xmlMO_STRUCT_TYPE_T.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bIterate));
                        if (bIterate)
                        {
                            s.Ensure(12);
                            if (!MatchChars(s, 0, "</LONG-NAME"))
                            {
                                s.SkipUnknownElements(@"LONG-NAME");
                            }
                            s.m_dwIdx += 11;
                            if (MatchChars(s, 0, ">"))
                                s.m_dwIdx += 1;
                            else
                                s.CloseTag();
                            s.SkipWhitespace();
                        }
                        else
                        {
                            s.SkipWhitespace();
                        } // (if (bIterate))
                    }
                    else
                    {
                        break;
                    } // (if (...))
                } // (for (; ;))
                if (xmlMO_STRUCT_TYPE_T.m_LONG_NAME != null)
                    xmlMO_STRUCT_TYPE_T.m_LONG_NAME.TrimExcess();
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "DESC";
                // XmlArray
                for (; ;)
                {
                    s.Ensure(6);
                    if (MatchChars(s, 0, "<DESC") && s.bIsEndOfName(5))
                    {
                        s.m_dwIdx += 5;
                        if (null == xmlMO_STRUCT_TYPE_T.m_DESC)
                        {
                            xmlMO_STRUCT_TYPE_T.m_DESC = new System.Collections.Generic.List<DESC>();
                        } // (if (null == xmlMO_STRUCT_TYPE_T.m_DESC))
                        xmlMO_STRUCT_TYPE_T.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bIterate));
                        if (bIterate)
                        {
                            s.Ensure(7);
                            if (!MatchChars(s, 0, "</DESC"))
                            {
                                s.SkipUnknownElements(@"DESC");
                            }
                            s.m_dwIdx += 6;
                            if (MatchChars(s, 0, ">"))
                                s.m_dwIdx += 1;
                            else
                                s.CloseTag();
                            s.SkipWhitespace();
                        }
                        else
                        {
                            s.SkipWhitespace();
                        } // (if (bIterate))
                    }
                    else
                    {
                        break;
                    } // (if (...))
                } // (for (; ;))
                if (xmlMO_STRUCT_TYPE_T.m_DESC != null)
                    xmlMO_STRUCT_TYPE_T.m_DESC.TrimExcess();
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "STA";
                s.Ensure(5);
                if (MatchChars(s, 0, "<STA") && s.bIsEndOfName(4))
                {
                    s.m_dwIdx += 4;
                    bIterate = true;
                    string sXml = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sXml == "DDX_REF_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_STA = DDX_REF_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_CT_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_STA = MO_CT_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_ACTION-MEMBER-T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_STA = MO_ACTION_MEMBER_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_CNT-ELEM-REF_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_CIP-CONFIGURATION_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_CONFIGURATION-BASE-VALUE_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_DATA-VARIANT-CONFIG_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_DATA-VARIANT_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_STA = MO_DATA_VARIANT_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_CRITERION-VALUE_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_STA = MO_CRITERION_VALUE_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_ENUM-TYPE-REF_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "CONNECTION-POINT-REF_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_STA = CONNECTION_POINT_REF_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "RASTER-SETUP_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_STA = RASTER_SETUP_T.FromXml(s, out bIterate);
                    } // (if (...))
                    if (bIterate)
                    {
                        s.Ensure(6);
                        if (!MatchChars(s, 0, "</STA"))
                        {
                            s.SkipUnknownElements(@"STA");
                        }
                        s.m_dwIdx += 5;
                        if (MatchChars(s, 0, ">"))
                            s.m_dwIdx += 1;
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    } // (if (bIterate))
                }
                else
                {
                    throw new XmlScanException(Error.ElementNotOptional, @"STA");
                } // (if (...))
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "VER";
                s.Ensure(5);
                if (MatchChars(s, 0, "<VER") && s.bIsEndOfName(4))
                {
                    s.m_dwIdx += 4;
                    s.SkipAttributes();
                    xmlMO_STRUCT_TYPE_T.m_VER = s.GetInt32();
                    s.Ensure(6);
                    if (!MatchChars(s, 0, "</VER"))
                    {
                        s.SkipUnknownElements(@"VER");
                    }
                    s.m_dwIdx += 5;
                    if (MatchChars(s, 0, ">"))
                        s.m_dwIdx += 1;
                    else
                        s.CloseTag();
                    s.SkipWhitespace();
                }
                else
                {
                    throw new XmlScanException(Error.ElementNotOptional, @"VER");
                } // (if (...))
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "REV";
                s.Ensure(5);
                if (MatchChars(s, 0, "<REV") && s.bIsEndOfName(4))
                {
                    s.m_dwIdx += 4;
                    s.SkipAttributes();
                    xmlMO_STRUCT_TYPE_T.m_REV = s.GetInt32();
                    s.Ensure(6);
                    if (!MatchChars(s, 0, "</REV"))
                    {
                        s.SkipUnknownElements(@"REV");
                    }
                    s.m_dwIdx += 5;
                    if (MatchChars(s, 0, ">"))
                        s.m_dwIdx += 1;
                    else
                        s.CloseTag();
                    s.SkipWhitespace();
                }
                else
                {
                    throw new XmlScanException(Error.ElementNotOptional, @"REV");
                } // (if (...))
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "CBY";
                s.Ensure(5);
                if (MatchChars(s, 0, "<CBY") && s.bIsEndOfName(4))
                {
                    s.m_dwIdx += 4;
                    bIterate = true;
                    string sXml = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sXml == "DDX_REF_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_CBY = DDX_REF_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_CT_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_CBY = MO_CT_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_CBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_ACTION-MEMBER-T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_CBY = MO_ACTION_MEMBER_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_CNT-ELEM-REF_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_CBY = MO_CNT_ELEM_REF_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_CIP-CONFIGURATION_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_CBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_CONFIGURATION-BASE-VALUE_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_CBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_DATA-VARIANT-CONFIG_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_CBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_DATA-VARIANT_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_CBY = MO_DATA_VARIANT_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_CRITERION-VALUE_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_CBY = MO_CRITERION_VALUE_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_ENUM-TYPE-REF_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_CBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "CONNECTION-POINT-REF_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_CBY = CONNECTION_POINT_REF_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "RASTER-SETUP_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_CBY = RASTER_SETUP_T.FromXml(s, out bIterate);
                    } // (if (...))
                    if (bIterate)
                    {
                        s.Ensure(6);
                        if (!MatchChars(s, 0, "</CBY"))
                        {
                            s.SkipUnknownElements(@"CBY");
                        }
                        s.m_dwIdx += 5;
                        if (MatchChars(s, 0, ">"))
                            s.m_dwIdx += 1;
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    } // (if (bIterate))
                } // (if (...))
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "CTM";
                s.Ensure(5);
                if (MatchChars(s, 0, "<CTM") && s.bIsEndOfName(4))
                {
                    s.m_dwIdx += 4;
                    s.SkipAttributes();
                    xmlMO_STRUCT_TYPE_T.m_CTM = s.GetString();
                    s.Ensure(6);
                    if (!MatchChars(s, 0, "</CTM"))
                    {
                        s.SkipUnknownElements(@"CTM");
                    }
                    s.m_dwIdx += 5;
                    if (MatchChars(s, 0, ">"))
                        s.m_dwIdx += 1;
                    else
                        s.CloseTag();
                    s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "UBY";
                s.Ensure(5);
                if (MatchChars(s, 0, "<UBY") && s.bIsEndOfName(4))
                {
                    s.m_dwIdx += 4;
                    bIterate = true;
                    string sXml = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sXml == "DDX_REF_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_UBY = DDX_REF_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_CT_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_UBY = MO_CT_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_UBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_ACTION-MEMBER-T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_UBY = MO_ACTION_MEMBER_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_CNT-ELEM-REF_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_UBY = MO_CNT_ELEM_REF_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_CIP-CONFIGURATION_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_UBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_CONFIGURATION-BASE-VALUE_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_UBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_DATA-VARIANT-CONFIG_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_UBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_DATA-VARIANT_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_UBY = MO_DATA_VARIANT_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_CRITERION-VALUE_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_UBY = MO_CRITERION_VALUE_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_ENUM-TYPE-REF_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_UBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "CONNECTION-POINT-REF_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_UBY = CONNECTION_POINT_REF_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "RASTER-SETUP_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_UBY = RASTER_SETUP_T.FromXml(s, out bIterate);
                    } // (if (...))
                    if (bIterate)
                    {
                        s.Ensure(6);
                        if (!MatchChars(s, 0, "</UBY"))
                        {
                            s.SkipUnknownElements(@"UBY");
                        }
                        s.m_dwIdx += 5;
                        if (MatchChars(s, 0, ">"))
                            s.m_dwIdx += 1;
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    } // (if (bIterate))
                } // (if (...))
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "UTM";
                s.Ensure(5);
                if (MatchChars(s, 0, "<UTM") && s.bIsEndOfName(4))
                {
                    s.m_dwIdx += 4;
                    s.SkipAttributes();
                    xmlMO_STRUCT_TYPE_T.m_UTM = s.GetString();
                    s.Ensure(6);
                    if (!MatchChars(s, 0, "</UTM"))
                    {
                        s.SkipUnknownElements(@"UTM");
                    }
                    s.m_dwIdx += 5;
                    if (MatchChars(s, 0, ">"))
                        s.m_dwIdx += 1;
                    else
                        s.CloseTag();
                    s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "PRE_STA";
                s.Ensure(9);
                if (MatchChars(s, 0, "<PRE_STA") && s.bIsEndOfName(8))
                {
                    s.m_dwIdx += 8;
                    bIterate = true;
                    string sXml = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sXml == "DDX_REF_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_PRE_STA = DDX_REF_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_CT_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_PRE_STA = MO_CT_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_PRE_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_ACTION-MEMBER-T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_PRE_STA = MO_ACTION_MEMBER_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_CNT-ELEM-REF_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_PRE_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_CIP-CONFIGURATION_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_PRE_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_CONFIGURATION-BASE-VALUE_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_PRE_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_DATA-VARIANT-CONFIG_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_PRE_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_DATA-VARIANT_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_PRE_STA = MO_DATA_VARIANT_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_CRITERION-VALUE_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_PRE_STA = MO_CRITERION_VALUE_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "MO_ENUM-TYPE-REF_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_PRE_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "CONNECTION-POINT-REF_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_PRE_STA = CONNECTION_POINT_REF_T.FromXml(s, out bIterate);
                    }
                    else if (sXml == "RASTER-SETUP_T")
                    {
                        xmlMO_STRUCT_TYPE_T.m_PRE_STA = RASTER_SETUP_T.FromXml(s, out bIterate);
                    } // (if (...))
                    if (bIterate)
                    {
                        s.Ensure(10);
                        if (!MatchChars(s, 0, "</PRE_STA"))
                        {
                            s.SkipUnknownElements(@"PRE_STA");
                        }
                        s.m_dwIdx += 9;
                        if (MatchChars(s, 0, ">"))
                            s.m_dwIdx += 1;
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    } // (if (bIterate))
                } // (if (...))
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "REM";
                // XmlArray
                for (; ;)
                {
                    s.Ensure(5);
                    if (MatchChars(s, 0, "<REM") && s.bIsEndOfName(4))
                    {
                        s.m_dwIdx += 4;
                        if (null == xmlMO_STRUCT_TYPE_T.m_REM)
                        {
                            xmlMO_STRUCT_TYPE_T.m_REM = new System.Collections.Generic.List<DDX_ML_STRING_T>();
                        } // (if (null == xmlMO_STRUCT_TYPE_T.m_REM))
                        xmlMO_STRUCT_TYPE_T.m_REM.Add(DDX_ML_STRING_T.FromXml(s, out bIterate));
                        if (bIterate)
                        {
                            s.Ensure(6);
                            if (!MatchChars(s, 0, "</REM"))
                            {
                                s.SkipUnknownElements(@"REM");
                            }
                            s.m_dwIdx += 5;
                            if (MatchChars(s, 0, ">"))
                                s.m_dwIdx += 1;
                            else
                                s.CloseTag();
                            s.SkipWhitespace();
                        }
                        else
                        {
                            s.SkipWhitespace();
                        } // (if (bIterate))
                    }
                    else
                    {
                        break;
                    } // (if (...))
                } // (for (; ;))
                if (xmlMO_STRUCT_TYPE_T.m_REM != null)
                    xmlMO_STRUCT_TYPE_T.m_REM.TrimExcess();
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
                s.Ensure(11);
                if (MatchChars(s, 0, "<ASAM-SDGS") && s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10;
                    xmlMO_STRUCT_TYPE_T.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bIterate);
                    if (bIterate)
                    {
                        s.Ensure(12);
                        if (!MatchChars(s, 0, "</ASAM-SDGS"))
                        {
                            s.SkipUnknownElements(@"ASAM-SDGS");
                        }
                        s.m_dwIdx += 11;
                        if (MatchChars(s, 0, ">"))
                            s.m_dwIdx += 1;
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    } // (if (bIterate))
                } // (if (...))
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "CT";
                // XmlArray
                for (; ;)
                {
                    s.Ensure(4);
                    if (MatchChars(s, 0, "<CT") && s.bIsEndOfName(3))
                    {
                        s.m_dwIdx += 3;
                        if (null == xmlMO_STRUCT_TYPE_T.m_CT)
                        {
                            xmlMO_STRUCT_TYPE_T.m_CT = new System.Collections.Generic.List<MO_CT_T>();
                        } // (if (null == xmlMO_STRUCT_TYPE_T.m_CT))
                        xmlMO_STRUCT_TYPE_T.m_CT.Add(MO_CT_T.FromXml(s, out bIterate));
                        if (bIterate)
                        {
                            s.Ensure(5);
                            if (!MatchChars(s, 0, "</CT"))
                            {
                                s.SkipUnknownElements(@"CT");
                            }
                            s.m_dwIdx += 4;
                            if (MatchChars(s, 0, ">"))
                                s.m_dwIdx += 1;
                            else
                                s.CloseTag();
                            s.SkipWhitespace();
                        }
                        else
                        {
                            s.SkipWhitespace();
                        } // (if (bIterate))
                    }
                    else
                    {
                        break;
                    } // (if (...))
                } // (for (; ;))
                if (xmlMO_STRUCT_TYPE_T.m_CT != null)
                    xmlMO_STRUCT_TYPE_T.m_CT.TrimExcess();
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "MEMBER";
                // XmlArray
                for (; ;)
                {
                    s.Ensure(8);
                    if (MatchChars(s, 0, "<MEMBER") && s.bIsEndOfName(7))
                    {
                        s.m_dwIdx += 7;
                        if (null == xmlMO_STRUCT_TYPE_T.m_MEMBER)
                        {
                            xmlMO_STRUCT_TYPE_T.m_MEMBER = new System.Collections.Generic.List<MO_STRUCT_TYPE_MEMBER_T>();
                        } // (if (null == xmlMO_STRUCT_TYPE_T.m_MEMBER))
                        xmlMO_STRUCT_TYPE_T.m_MEMBER.Add(MO_STRUCT_TYPE_MEMBER_T.FromXml(s, out bIterate));
                        if (bIterate)
                        {
                            s.Ensure(9);
                            if (!MatchChars(s, 0, "</MEMBER"))
                            {
                                s.SkipUnknownElements(@"MEMBER");
                            }
                            s.m_dwIdx += 8;
                            if (MatchChars(s, 0, ">"))
                                s.m_dwIdx += 1;
                            else
                                s.CloseTag();
                            s.SkipWhitespace();
                        }
                        else
                        {
                            s.SkipWhitespace();
                        } // (if (bIterate))
                    }
                    else
                    {
                        break;
                    } // (if (...))
                } // (for (; ;))
                if (xmlMO_STRUCT_TYPE_T.m_MEMBER != null)
                    xmlMO_STRUCT_TYPE_T.m_MEMBER.TrimExcess();
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "FROM-EXTERNAL-SOURCE";
                s.Ensure(22);
                if (MatchChars(s, 0, "<FROM-EXTERNAL-SOURCE") && s.bIsEndOfName(21))
                {
                    s.m_dwIdx += 21;
                    s.SkipAttributes();
                    xmlMO_STRUCT_TYPE_T.m_FROM_EXTERNAL_SOURCE = s.GetBoolean();
                    xmlMO_STRUCT_TYPE_T.m_FROM_EXTERNAL_SOURCESpecified = true;
                    s.Ensure(23);
                    if (!MatchChars(s, 0, "</FROM-EXTERNAL-SOURCE"))
                    {
                        s.SkipUnknownElements(@"FROM-EXTERNAL-SOURCE");
                    }
                    s.m_dwIdx += 22;
                    if (MatchChars(s, 0, ">"))
                        s.m_dwIdx += 1;
                    else
                        s.CloseTag();
                    s.SkipWhitespace();
                } // (if (...))
                s.m_nTOS--;
            } // (if (bScanEndTag))
            return xmlMO_STRUCT_TYPE_T;
        } // (internal static MO_STRUCT_TYPE_T FromXml(XmlScanner s, out bool bScanEndTag))

        private static unsafe bool MatchChars(XmlScanner s, uint dwOffset, string sChars)
        {
            for (int i = 0; i < sChars.Length; i++)
            {
                if (s.m_aw[s.m_dwIdx + dwOffset + (uint)i] != sChars[i])
                {
                    return false;
                }
            }
            return true;
        } // (private static unsafe bool MatchChars(XmlScanner s, uint dwOffset, string sChars))
    }
}
