/*
 * Holds an integer value with an optional OVERWRITABLE flag and converts it to and from an XML
 * element shaped like <tag OVERWRITABLE="...">value</tag>. ToXml writes the attribute only while
 * m_OVERWRITABLESpecified is set, and FromXml sets that flag when it reads the attribute, so a
 * parsed object writes back the attribute it was read with. FromXml reads the start tag and
 * integer content from the shared scanner position but leaves the element's closing tag for its
 * caller.
 */
using System;


namespace MELRELOR
{
    /// <summary>
    /// Class SW_CRITERION_VALUE_VALUE_T
    /// </summary>
    public class SW_CRITERION_VALUE_VALUE_T
    {
        #region Members

        /// <summary>
        /// Element OVERWRITABLE
        /// </summary>
        protected bool m_OVERWRITABLE;
    
        /// <summary>
        /// Element OVERWRITABLESpecified
        /// </summary>
        protected bool m_OVERWRITABLESpecified;
    
        /// <summary>
        /// Element Value
        /// </summary>
        protected int m_Value;
        #endregion     // Member

        #region Accessors

        ///<summary>
        /// OVERWRITABLE 
        ///</summary>
        public bool OVERWRITABLE
        {
            get { return m_OVERWRITABLE; }
            // Assigning the flag also marks it as specified so ToXml will write it; setting
            // OVERWRITABLESpecified to false afterwards suppresses the attribute again while
            // keeping the stored bool.
            set { m_OVERWRITABLE = value; m_OVERWRITABLESpecified=true; }
        }

        ///<summary>
        /// OVERWRITABLE Specified 
        ///</summary>
         public bool OVERWRITABLESpecified
        {
            get { return m_OVERWRITABLESpecified; }
            set { m_OVERWRITABLESpecified = value; }
        }
    
        ///<summary>
        /// Value 
        ///</summary>
        public int Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }
        #endregion     // Accessors

        #region XML

        // XML Output
        internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
        {
            // Example: a 5-character tag reserves 10 + 16 + 30 = 56 characters before the start
            // tag, attribute and value are appended.
            int nCapacity = (5+sTag.Length);        //  OTag-Start + Name + CTag
            nCapacity += 16;                        // attributes
            nCapacity += 30;                        // value
    
            sbXml.Ensure((uint)nCapacity);
            sbXml.InternalAppend('<');           // <
            sbXml.InternalAppend(sTag);
    
            // attributes
            if (m_OVERWRITABLESpecified)
            {
                sbXml.InternalAppend(" OVERWRITABLE=\"");
                if (m_OVERWRITABLE)
                {
                    sbXml.InternalAppend("true");
                }
                else
                {
                    sbXml.InternalAppend("false");
                }                        
                sbXml.InternalAppend('\"');
            }
    
            sbXml.InternalAppend('>');
            // Value
            sbXml.Append(m_Value);
    
            // close tag
            sbXml.Ensure((uint)(5+sTag.Length));
            // The Ensure just above covers "</" + tag + ">\r\n", which is 2 + length + 3 = 5 +
            // length characters.
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }
    
        /// <summary>
        /// Expects the scanner index right after the element name, where attributes begin; any
        /// attribute other than OVERWRITABLE is skipped rather than rejected.
        /// </summary>
        internal static unsafe SW_CRITERION_VALUE_VALUE_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            SW_CRITERION_VALUE_VALUE_T _out_ = new SW_CRITERION_VALUE_VALUE_T();

    
            #region Attribute scanning
            // Scan attributes
            bool bOVERWRITABLEDef = false;
            for (;;)
            {
                s.SkipWhitespace();
    
                // 13 is the number of 16-bit units the test below reads: six UInt32 pairs covering
                // offsets 0 to 11 plus one UInt16 at offset 12 for '='.
                s.Ensure(13);
                s.m_sCurAttr = "OVERWRITABLE";
                // OVERWRITABLE = 
                if (
                    ((*(UInt32*)(s.m_aw+s.m_dwIdx) == /* OV */0x0056004F) &&   
                    (*(UInt32*)(s.m_aw+s.m_dwIdx+2u) == /* ER */0x00520045) &&
                    (*(UInt32*)(s.m_aw+s.m_dwIdx+4u) == /* WR */0x00520057) &&
                    (*(UInt32*)(s.m_aw+s.m_dwIdx+6u) == /* IT */0x00540049) &&
                    (*(UInt32*)(s.m_aw+s.m_dwIdx+8u) == /* AB */0x00420041) &&
                    (*(UInt32*)(s.m_aw+s.m_dwIdx+10u) == /* LE*/0x0045004C) &&
                    (*(UInt16*)(s.m_aw+s.m_dwIdx+12u) == /* =*/0x003D)
                ))
                {
                    s.m_dwIdx  += 13u;
                    // A second OVERWRITABLE in the same start tag raises an error instead of
                    // overwriting the first value.
                    if (bOVERWRITABLEDef) throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "OVERWRITABLE");
                    _out_.m_OVERWRITABLE = s.GetAttrBoolean();
                    _out_.m_OVERWRITABLESpecified = true;
                    bOVERWRITABLEDef = true;
                } 
                //  unknown attribute
                else 
                if (
                
                    (*(UInt16*)(s.m_aw+s.m_dwIdx) == /* > */0x003E) ||
                    ((*(UInt16*)(s.m_aw+s.m_dwIdx) == /* /> */0x002F) &&
                    (*(UInt16*)(s.m_aw+s.m_dwIdx+1u) == /* /> */0x003E))
                )
                {
                    // Stops on '>' or '/>' without consuming it, so the close-tag step below can
                    // tell which one ended the start tag.
                    break;
                }
                else
                {
                    s.SkipAttribute();
                }
            }
            s.m_sCurAttr = null;
    
            #endregion
    
            #region CTag
            bScanEndTag = true;
            // scan close tag of opening tag: >
            if (
                (*(UInt16*)(s.m_aw+s.m_dwIdx))==/*>*/0x003E
            )
            {
               s.m_dwIdx ++;
            }
            else
            {
                bScanEndTag = s.bCloseTag();
            }
            #endregion

            // only scan contents if not XML_CTAG
            if (bScanEndTag)
            {
                // When the start tag closed without content, this read is skipped and Value keeps
                // its default of 0.
                _out_.m_Value = s.GetInt32();
            }
            return _out_;
        }
        #endregion     // XML
    }
}
