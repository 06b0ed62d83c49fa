/*
 * Reads and writes an entity element that has a required ID attribute and the child elements
 * SHORT-NAME, LONG-NAME (repeatable), DESC (repeatable), ASAM-SDGS and CONF-UNIT, adding CONF-UNIT
 * to the members inherited from DDX_ENTITY_T. ToXml writes the children in that order and FromXml
 * matches them only in that order, so both must be changed together. FromXml walks the scanner's
 * character buffer with raw 16-bit and 32-bit reads, hands each structured child to that type's
 * FromXml, consumes the child's closing tag itself, and keeps the scanner's tag stack naming the
 * child currently being read.
 */
using System;
using System.Collections.Generic;
using System.Text;


namespace MELRELOR
{
    /// <summary>
    /// Class SW_ENTITY_T
    /// </summary>
    public class SW_ENTITY_T : DDX_ENTITY_T
    {
        /// <summary>
        /// Element CONF-UNIT
        /// </summary>
        protected string m_CONF_UNIT;
    
        ///<summary>
    	/// Property for member m_CONF_UNIT
    	///</summary>
    	public string CONF_UNIT
        {
            get { return m_CONF_UNIT; }
            set { m_CONF_UNIT = value; }
        }
    
        #region XML

        /// <summary>
        /// sType is the type the caller expects at this position; when it is anything other than
        /// SW_ENTITY_T, an xsi:type attribute records the actual class.
        /// </summary>
        internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
        {
            // Example: a 10-character tag and a 4-character ID give 15 + 6 + 32 + 23 = 76
            // characters reserved; the children and CONF-UNIT are not counted here.
            int nCapacity = (5+sTag.Length) +       // OTag-Start + Name + CTag
                + 6                                 // attribute name "ID"
                + (m_ID != null ? m_ID.Length*8 : 0) // ID
                + 11 + 12;                          // min. len SHORT-NAME
    
            sbXml.Ensure((uint)nCapacity);
    
            // open tag
            sbXml.InternalAppend('<');          // <
            sbXml.InternalAppend(sTag);
            if (sType != "SW_ENTITY_T")
            {
                //  xsi:type="userClass"
                sbXml.InternalAppend(" xsi:type=\"SW_ENTITY_T\"");
            }
    
            // attributes
            sbXml.InternalAppend(" ID=\"");
            // ID is written on every call, whether or not it was set, and goes through
            // EncodeAppend, unlike the tag name.
            sbXml.EncodeAppend(m_ID);
            sbXml.InternalAppend('\"');
    
            sbXml.InternalAppend('>', '\r', '\n');
    
            // member variables
            if (m_SHORT_NAME != null)
            {
                // Null members are skipped, so absent optional children produce no element;
                // FromXml still requires SHORT-NAME, so an object written without it cannot be
                // read back.
                m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
            }
    
            if (m_LONG_NAME != null)
            {
                // Null entries inside the list are skipped, while the others keep their list
                // order.
                foreach (LONG_NAME elem in m_LONG_NAME)
                {
                    if (elem != null)
                    {
                        elem.ToXml(sbXml, "LONG-NAME");
                    }
                }
            }
    
            if (m_DESC != null)
            {
                foreach (DESC elem in m_DESC)
                {
                    if (elem != null)
                    {
                        elem.ToXml(sbXml, "DESC");
                    }
                }
            }
    
            if (m_ASAM_SDGS != null)
            {
                m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
            }
    
            if (m_CONF_UNIT != null)
            {
                // CONF-UNIT is plain text rather than an object, so it is written here directly
                // with its content encoded.
                sbXml.Append("<CONF-UNIT>");
                sbXml.EncodeAppend(m_CONF_UNIT);
                sbXml.Append("</CONF-UNIT>\r\n");
            }
    
            // close tag  
            sbXml.Ensure((uint)(5 + sTag.Length));
            // The Ensure just above covers "</" + tag + ">\r\n", which is 5 + tag length
            // characters.
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }
    
        /// <summary>
        /// Expects the scanner right after the element name; attributes other than ID are skipped,
        /// and a missing ID throws MissingAttributeInClass once the start tag ends.
        /// </summary>
        internal static unsafe SW_ENTITY_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            SW_ENTITY_T _out_ = new SW_ENTITY_T();
    
            #region Attribute scanning
            // Scan attributes
            bool bIDDef = false;
            for (;;)
            {
                s.SkipWhitespace();
    
                // "ID=" is 3 units: one UInt32 for the two letters and one UInt16 for '='.
                s.Ensure(3);
                s.m_sCurAttr = "ID";
                // ID = 
                if (
                    ((*(UInt32*)(s.m_aw+s.m_dwIdx) == /* ID */0x00440049) &&   
                    (*(UInt16*)(s.m_aw+s.m_dwIdx+2u) == /*= */0x003D)
                ))
                {
                    s.m_dwIdx  += 3u;
                    // The flag turns a repeated ID into an AttributeAlreadyDefined error, so the
                    // later value never replaces the earlier one.
                    if (bIDDef) throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");
                    _out_.m_ID = s.GetAttrString();
                    bIDDef = true;
                } 
                //  unknown attribute
                else 
                if (
                
                    (*(UInt16*)(s.m_aw+s.m_dwIdx) == /* > */0x003E) ||
                    ((*(UInt16*)(s.m_aw+s.m_dwIdx) == /* /> */0x002F) &&
                    (*(UInt16*)(s.m_aw+s.m_dwIdx+1u) == /* /> */0x003E))
                )
                {
                    // Breaks with the index on '>' or '/', which lets the close-tag step tell a
                    // self-closed element from one with children.
                    break;
                }
                else
                {
                    s.SkipAttribute();
                }
            }
            s.m_sCurAttr = null;
            if (!bIDDef) throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "SW_ENTITY_T");
    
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
            // Whitespace before the first child must be skipped because every child test below
            // requires '<' at the current index.
            s.SkipWhitespace();
    
            // only scan contents if not XML_CTAG
            if (bScanEndTag)
            {
    
                // member SHORT_NAME
                s.m_nTOS ++;
                // Each push onto the tag stack is paired with a decrement after that child's
                // block; dropping either one leaves the stack depth wrong for every later child.
                s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
                // 12 units: '<' at offset 0, the ten name characters read as UInt32 pairs at 1 to
                // 10, and the end-of-name check at offset 11.
                s.Ensure(12);
                if (
                    (*(UInt16*)(s.m_aw+s.m_dwIdx))==/*<*/0x003C &&
                    (*(UInt32*)(s.m_aw+s.m_dwIdx+1u) == /* SH */0x00480053) &&
                    (*(UInt32*)(s.m_aw+s.m_dwIdx+3u) == /* OR */0x0052004F) &&
                    (*(UInt32*)(s.m_aw+s.m_dwIdx+5u) == /* T- */0x002D0054) && 
                    (*(UInt32*)(s.m_aw+s.m_dwIdx+7u) == /* NA */0x0041004E) && 
                    (*(UInt32*)(s.m_aw+s.m_dwIdx+9u) == /* ME */0x0045004D) && 
                    s.bIsEndOfName(11u)
                    )
                {
                    // bIsEndOfName stops a longer tag that starts with SHORT-NAME from matching;
                    // moving past '<' and the ten name characters puts SHORT_NAME.FromXml at its
                    // attributes.
                    s.m_dwIdx += 11u;
                    bool bScanEndTagContained;
                    _out_.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bScanEndTagContained);
                    // True means the child had content, so its closing tag is still ahead and is
                    // consumed here; false means it closed itself and there is nothing more to
                    // read.
                    if (bScanEndTagContained)
                    {
                        // 13 units: the 12 of "</" plus the name compared below, and the '>'
                        // checked after the index moves 12 places.
                        s.Ensure(13);
                        // skip unknown sub elements
                        if ( 
                            !(/* </SHORT-NAME>  */ 
                            (*(UInt32*)(s.m_aw+s.m_dwIdx) == 0x002F003C) && 
                            (*(UInt32*)(s.m_aw+s.m_dwIdx+2u) == 0x00480053) &&
                            (*(UInt32*)(s.m_aw+s.m_dwIdx+4u) == 0x0052004F) &&
                            (*(UInt32*)(s.m_aw+s.m_dwIdx+6u) == 0x002D0054) &&
                            (*(UInt32*)(s.m_aw+s.m_dwIdx+8u) == 0x0041004E) &&
                            (*(UInt32*)(s.m_aw+s.m_dwIdx+10u) == 0x0045004D)
                            )   // go to CTag for 'SHORT-NAME'
    
                        )
                        {
                            // Anything between the child's known content and its closing tag is
                            // handed to SkipUnknownElements before the 12-unit advance below.
                            s.SkipUnknownElements("SHORT-NAME");
                        }
                        // close tag '</SHORT-NAME>'
                        s.m_dwIdx += 12u;
                        if (
                            (*(UInt16*)(s.m_aw+s.m_dwIdx)==/*>*/0x003E)
                        )
                        {
                           s.m_dwIdx ++;
                        }
                        else
                        {
                            // When the next unit is not '>', CloseTag deals with the rest of the
                            // closing tag.
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else        // XML_CTAG
                    {
                        // nothing to do
                        s.SkipWhitespace();
                    }
                }
                else 
                {
                    // SHORT-NAME is mandatory; content that does not start with it stops the parse
                    // with ElementNotOptional.
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "SHORT-NAME");
                }
                s.m_nTOS --;
    
                // 'LONG-NAME'
                s.m_nTOS ++;
                s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
                // Reads LONG-NAME elements until the next tag is something else; with no match the
                // list is never created and m_LONG_NAME stays null rather than empty.
                for (;;)
                {
                    // 11 units: '<', the nine name characters at offsets 1 to 9, and the
                    // end-of-name check at 10.
                    s.Ensure(11);
                    if (
                        (*(UInt16*)(s.m_aw+s.m_dwIdx))==/*<*/0x003C &&
                        (*(UInt32*)(s.m_aw+s.m_dwIdx+1u) == /* LO */0x004F004C) &&
                        (*(UInt32*)(s.m_aw+s.m_dwIdx+3u) == /* NG */0x0047004E) &&
                        (*(UInt32*)(s.m_aw+s.m_dwIdx+5u) == /* -N */0x004E002D) && 
                        (*(UInt32*)(s.m_aw+s.m_dwIdx+7u) == /* AM */0x004D0041) && 
                        (*(UInt16*)(s.m_aw+s.m_dwIdx+9u) == /* E */0x0045) && 
                        s.bIsEndOfName(10u)         // no continuation of name (MULTIPLE)
                        )
                    {
                        s.m_dwIdx += 10u;
                        if (_out_.m_LONG_NAME == null)
                        {
                            _out_.m_LONG_NAME = new List<LONG_NAME>();
    
                        }
    
                        bool bScanEndTagContained;
                        _out_.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bScanEndTagContained));
                        if (bScanEndTagContained)
                        {
                            // 12 units: "</" plus the nine name characters at offsets 0 to 10, and
                            // the '>' at 11 after the index moves 11 places.
                            s.Ensure(12);
                            if (  // ignore all anyContent
                                !(/* </LONG-NAME>  */ 
                                (*(UInt32*)(s.m_aw+s.m_dwIdx) ==  0x002F003C) &&
                                (*(UInt32*)(s.m_aw+s.m_dwIdx+2u) == 0x004F004C) &&
                                (*(UInt32*)(s.m_aw+s.m_dwIdx+4u) == 0x0047004E) &&
                                (*(UInt32*)(s.m_aw+s.m_dwIdx+6u) == 0x004E002D) &&
                                (*(UInt32*)(s.m_aw+s.m_dwIdx+8u) == 0x004D0041) && 
                                (*(UInt16*)(s.m_aw+s.m_dwIdx+10u) == 0x0045)
                                )   // go to CTag for 'LONG-NAME'
                            )
                            {
                                s.SkipUnknownElements("LONG-NAME");
                            }
                            // close tag '</LONG-NAME>'
                            s.m_dwIdx += 11u;
                            if (
                                (*(UInt16*)(s.m_aw+s.m_dwIdx)==/*>*/0x003E)
                            )
                            {
                               s.m_dwIdx ++;
                            }
                            else
                            {
                                s.CloseTag();
                            }
                            s.SkipWhitespace();
                        }
                        else        // XML_CTAG
                        {
                            // nothing to do
                            s.SkipWhitespace();
                        }
    
                    }
                    else
                    {
                        break;
                    }
                }
                if (_out_.m_LONG_NAME != null)
                {
                    // Drops spare list capacity once the element count is final.
                    _out_.m_LONG_NAME.TrimExcess();
                }
                s.m_nTOS--;
    
                // 'DESC'
                s.m_nTOS ++;
                s.m_asTagStack[s.m_nTOS] = "DESC";
                for (;;)
                {
                    // 6 units: '<', the four name characters at 1 to 4, and the end-of-name check
                    // at 5; the close tag below needs 7 for "</DESC" plus '>'.
                    s.Ensure(6);
                    if (
                        (*(UInt16*)(s.m_aw+s.m_dwIdx))==/*<*/0x003C &&
                        (*(UInt32*)(s.m_aw+s.m_dwIdx+1u) == /* DE */0x00450044) &&
                        (*(UInt32*)(s.m_aw+s.m_dwIdx+3u) == /* SC */0x00430053) &&
                        s.bIsEndOfName(5u)          // no continuation of name (MULTIPLE)
                        )
                    {
                        s.m_dwIdx += 5u;
                        if (_out_.m_DESC == null)
                        {
                            _out_.m_DESC = new List<DESC>();
    
                        }
    
                        bool bScanEndTagContained;
                        _out_.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bScanEndTagContained));
                        if (bScanEndTagContained)
                        {
                            s.Ensure(7);
                            if (  // ignore all anyContent
                                !(/* </DESC>  */ 
                                (*(UInt32*)(s.m_aw+s.m_dwIdx) ==  0x002F003C) &&
                                (*(UInt32*)(s.m_aw+s.m_dwIdx+2u) == 0x00450044) &&
                                (*(UInt32*)(s.m_aw+s.m_dwIdx+4u) == 0x00430053)
                                )   // go to CTag for 'DESC'
                            )
                            {
                                s.SkipUnknownElements("DESC");
                            }
                            // close tag '</DESC>'
                            s.m_dwIdx += 6u;
                            if (
                                (*(UInt16*)(s.m_aw+s.m_dwIdx)==/*>*/0x003E)
                            )
                            {
                               s.m_dwIdx ++;
                            }
                            else
                            {
                                s.CloseTag();
                            }
                            s.SkipWhitespace();
                        }
                        else        // XML_CTAG
                        {
                            // nothing to do
                            s.SkipWhitespace();
                        }
    
                    }
                    else
                    {
                        break;
                    }
                }
                if (_out_.m_DESC != null)
                {
                    _out_.m_DESC.TrimExcess();
                }
                s.m_nTOS--;
    
                // 'ASAM_SDGS'
                s.m_nTOS ++;
                s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
                // ASAM-SDGS is optional: with no else branch, a non-matching tag leaves
                // m_ASAM_SDGS null and parsing moves on to CONF-UNIT.
                s.Ensure(11);
                if (
                    (*(UInt16*)(s.m_aw+s.m_dwIdx))==/*<*/0x003C &&
                    (*(UInt32*)(s.m_aw+s.m_dwIdx+1u) == /* AS */0x00530041) &&
                    (*(UInt32*)(s.m_aw+s.m_dwIdx+3u) == /* AM */0x004D0041) &&
                    (*(UInt32*)(s.m_aw+s.m_dwIdx+5u) == /* -S */0x0053002D) && 
                    (*(UInt32*)(s.m_aw+s.m_dwIdx+7u) == /* DG */0x00470044) && 
                    (*(UInt16*)(s.m_aw+s.m_dwIdx+9u) == /* S */0x0053) && 
                    s.bIsEndOfName(10u)
                    )
                {
                    s.m_dwIdx += 10u;
                    bool bScanEndTagContained;
                    _out_.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bScanEndTagContained);
                    if (bScanEndTagContained)
                    {
                        s.Ensure(12);
                        // skip unknown sub elements
                        if ( 
                            !(/* </ASAM-SDGS>  */ 
                            (*(UInt32*)(s.m_aw+s.m_dwIdx) == 0x002F003C) && 
                            (*(UInt32*)(s.m_aw+s.m_dwIdx+2u) == 0x00530041) &&
                            (*(UInt32*)(s.m_aw+s.m_dwIdx+4u) == 0x004D0041) &&
                            (*(UInt32*)(s.m_aw+s.m_dwIdx+6u) == 0x0053002D) &&
                            (*(UInt32*)(s.m_aw+s.m_dwIdx+8u) == 0x00470044) &&
                            (*(UInt16*)(s.m_aw+s.m_dwIdx+10u) == 0x0053)
                            )   // go to CTag for 'ASAM-SDGS'
    
                        )
                        {
                            s.SkipUnknownElements("ASAM-SDGS");
                        }
                        // close tag '</ASAM-SDGS>'
                        s.m_dwIdx += 11u;
                        if (
                            (*(UInt16*)(s.m_aw+s.m_dwIdx)==/*>*/0x003E)
                        )
                        {
                           s.m_dwIdx ++;
                        }
                        else
                        {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else        // XML_CTAG
                    {
                        // nothing to do
                        s.SkipWhitespace();
                    }
                }
                s.m_nTOS --;
    
                // <CONF-UNIT>
                s.m_nTOS ++;
                s.m_asTagStack[s.m_nTOS] = "CONF-UNIT";
                s.Ensure(11);
                if (
                    (*(UInt16*)(s.m_aw+s.m_dwIdx))==/*<*/0x003C &&
                    (*(UInt32*)(s.m_aw+s.m_dwIdx+1u) == /* CO */0x004F0043) &&
                    (*(UInt32*)(s.m_aw+s.m_dwIdx+3u) == /* NF */0x0046004E) &&
                    (*(UInt32*)(s.m_aw+s.m_dwIdx+5u) == /* -U */0x0055002D) && 
                    (*(UInt32*)(s.m_aw+s.m_dwIdx+7u) == /* NI */0x0049004E) && 
                    (*(UInt16*)(s.m_aw+s.m_dwIdx+9u) == /* T */0x0054) && 
                    s.bIsEndOfName(10u)
                    )
                {
                    // CONF-UNIT is parsed here instead of by a child FromXml: its attributes are
                    // discarded, GetString reads the text, and the close tag is matched directly,
                    // with no branch for a self-closed element.
                    s.m_dwIdx += 10u;
                    // skip attributes from unknown XML variant
                    s.SkipAttributes();
                    _out_.m_CONF_UNIT = s.GetString();
                    // 12 units for "</CONF-UNIT" (11) plus the '>' checked after the 11-unit
                    // advance.
                    s.Ensure(12);
                    // skip unknown sub elements
                    if ( 
                        !(/* </CONF-UNIT>  */ 
                        (*(UInt32*)(s.m_aw+s.m_dwIdx) == 0x002F003C) && 
                        (*(UInt32*)(s.m_aw+s.m_dwIdx+2u) == 0x004F0043) &&
                        (*(UInt32*)(s.m_aw+s.m_dwIdx+4u) == 0x0046004E) &&
                        (*(UInt32*)(s.m_aw+s.m_dwIdx+6u) == 0x0055002D) &&
                        (*(UInt32*)(s.m_aw+s.m_dwIdx+8u) == 0x0049004E) &&
                        (*(UInt16*)(s.m_aw+s.m_dwIdx+10u) == 0x0054)
                        )   // go to CTag for 'CONF-UNIT'
    
                    )
                    {
                        s.SkipUnknownElements("CONF-UNIT");
                    }
                    // close tag '</CONF-UNIT>'
                    s.m_dwIdx += 11u;
                    if (
                        (*(UInt16*)(s.m_aw+s.m_dwIdx)==/*>*/0x003E)
                    )
                    {
                       s.m_dwIdx ++;
                    }
                    else
                    {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                // Pops the CONF-UNIT entry, so the tag stack is back at the depth it had before
                // the children were read.
                s.m_nTOS -= 1;
            }
            // The entity's own closing tag is not consumed here; when bScanEndTag is true the
            // caller handles it.
            return _out_;
        }
    
        #endregion     // XML
    }
}
