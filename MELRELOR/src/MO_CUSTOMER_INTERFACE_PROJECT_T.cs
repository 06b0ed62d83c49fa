/*
 * Reads and writes one XML element of type MO_CUSTOMER-INTERFACE-PROJECT_T. ToXml appends the
 * start tag with its DDID, DDVID, UUID and ID attributes to an XmlStreamWriter, then the
 * SHORT-NAME, LONG-NAME, DESC and CONFIGURATION children, then the end tag. FromXml walks the same
 * layout from an XmlScanner whose cursor sits just after the element name. It matches attribute
 * and child names by comparing raw UTF-16 characters two at a time. When FromXml reports
 * bScanEndTag as true, it leaves the element's own end tag for its caller, the same way this code
 * consumes the end tags of the children it parses.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using XmlHelper;

namespace MELRELOR
{
    /// <summary>
    /// Adds a list of CONFIGURATION children to the inherited entity fields (DDID, DDVID, UUID, ID,
    /// SHORT-NAME, LONG-NAME, DESC) that both methods read and write.
    /// </summary>
    public class MO_CUSTOMER_INTERFACE_PROJECT_T : MO_SIMPLE_ENTITY_T
    
    {
        /// <summary>
        /// Stays null when the parsed element has no CONFIGURATION child, because FromXml only
        /// creates the list on the first match; ToXml then writes no CONFIGURATION elements.
        /// </summary>
        protected List<MO_CIP_CONFIGURATION_T>	m_CONFIGURATION;
        /// <summary>
        /// Exposes the list itself, so callers that change its contents change what ToXml writes.
        /// </summary>
        public List<MO_CIP_CONFIGURATION_T>	CONFIGURATION
        {
            get { return m_CONFIGURATION; }
            set { m_CONFIGURATION = value; }
        }
        
        internal override void ToXml(XmlStreamWriter sbXml, string sTag, string sType)
        {
            Debug.Assert(sbXml != null);
            Debug.Assert(sTag != null);
            Debug.Assert(sType != null);
        
            // Reserves buffer space up front for the whole start tag, so the InternalAppend calls
            // that follow can write without further checks. UUID and ID, the two values written
            // with EncodeAppend, get eight units per character. For example, a tag "ITEM", a null
            // UUID and a three-character ID give 5+4+8+30+9+30+8+0+6+24+31+12 = 167.
            sbXml.Ensure((uint)(5+sTag.Length+8+30+9+30+8+(m_UUID!=null?m_UUID.Length*8:0)+6+(m_ID!=null?m_ID.Length*8:0)+31+12));
                sbXml.InternalAppend('<');
                sbXml.InternalAppend(sTag);
                        // Writes xsi:type only when the caller expected a different type name. An
                        // element written in its declared type's slot carries no type attribute.
                        if ((sType!="MO_CUSTOMER-INTERFACE-PROJECT_T"))
                    {
                    sbXml.InternalAppend(" xsi:type=\"MO_CUSTOMER-INTERFACE-PROJECT_T\"");
            }
            
                        // DDID and DDVID are numeric, so a Specified flag rather than null decides
                        // whether each is written; FromXml sets those flags when it reads the
                        // attributes.
                        if ((m_DDIDSpecified))
                    {
                    sbXml.InternalAppend(" DDID=\"");
                    sbXml.InternalAppend(m_DDID);
                    sbXml.InternalAppend('"');
            }
            
                        if ((m_DDVIDSpecified))
                    {
                    sbXml.InternalAppend(" DDVID=\"");
                    sbXml.InternalAppend(m_DDVID);
                    sbXml.InternalAppend('"');
            }
            
                        if ((m_UUID != null))
                    {
                    sbXml.InternalAppend(" UUID=\"");
                    // UUID goes through EncodeAppend, which ToXml uses for the two string
                    // attributes, while the numeric DDID and DDVID are appended directly.
                    sbXml.EncodeAppend(m_UUID);
                    sbXml.InternalAppend('"');
            }
            
                // ID is written unconditionally, matching FromXml, which throws when the ID
                // attribute is absent.
                sbXml.InternalAppend(" ID=\"");
                sbXml.EncodeAppend(m_ID);
                sbXml.InternalAppend('"');
                sbXml.InternalAppend('>','\r','\n');
            
                        // Children are written in the order FromXml scans them: SHORT-NAME, then
                        // every LONG-NAME, DESC and CONFIGURATION entry, skipping null list
                        // entries.
                        if ((m_SHORT_NAME != null))

            {
                m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
            }

            if (m_LONG_NAME != null)
            {
                foreach (LONG_NAME x in m_LONG_NAME )
                {
                    if (x != null)
                    {
                        x.ToXml(sbXml, "LONG-NAME");
                    }
                }
            }

            if (m_DESC != null)
            {
                foreach (DESC x in m_DESC )
                {
                    if (x != null)
                    {
                        x.ToXml(sbXml, "DESC");
                    }
                }
            }
            if (m_CONFIGURATION != null)
            {
                foreach (MO_CIP_CONFIGURATION_T x in m_CONFIGURATION )
                {
                    if (x != null)
                    {
                        // The element type is passed as the expected type, so each configuration
                        // child writes xsi:type only if it is of another type.
                        x.ToXml(sbXml, "CONFIGURATION", "MO_CIP-CONFIGURATION_T");
                    }
                }
            }
                // The end tag needs exactly 5 + sTag.Length units: '<' and '/', the tag, then '>'
                // with CR and LF.
                sbXml.Ensure((uint)(5+sTag.Length));
            sbXml.InternalAppend('<','/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>','\r','\n');
            
        }    
        
        /// <summary>
        /// Builds the object from the attributes at the cursor and, if the element has content,
        /// from its children. bScanEndTag tells the caller whether this element's own end tag still
        /// has to be consumed.
        /// </summary>
        internal unsafe static MO_CUSTOMER_INTERFACE_PROJECT_T FromXml(XmlScanner s,out bool bScanEndTag)
        {
            
            Debug.Assert(s != null);
            
            MO_CUSTOMER_INTERFACE_PROJECT_T o=new MO_CUSTOMER_INTERFACE_PROJECT_T();
            // One flag per attribute lets a repeated attribute be rejected, and lets the required
            // ID be checked after the loop.
            bool b_DDID=false;
            bool b_DDVID=false;
            bool b_UUID=false;
            bool b_ID=false;
            
            // Each pass recognises one attribute, skips an unknown one, or stops at the end of the
            // start tag.
            for ( ; ; )
            {
                s.SkipWhitespace();
                // Six characters are the most any attribute test below reads by index; the DDVID
                // test reads three 32-bit words.
                s.Ensure(6);
                
                #region DDID_Attr
                // m_sCurAttr is set before each test so the scanner holds the attribute name being
                // read; it is cleared after the loop.
                s.m_sCurAttr="DDID";
                // A single-character check rejects most input first. Each 32-bit read covers two
                // UTF-16 characters, and XOR with the constant yields zero only if both match.
                // OR-ing all the results gives zero only when every character, including the final
                // '=', matches.
                if(s.m_aw[s.m_dwIdx] == 'D' 
                   && (((*(UInt32*)((byte*)s.m_aw+s.m_dwIdx*2))^0x00440044)
                     | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+2)*2))^0x00440049)
                     | (s.m_aw[s.m_dwIdx+4]^(UInt16)'='))
                     ==0)
                {                
                    // Moves past the name and '=' before reading the value. A duplicate is only
                    // detected here, after the name has matched.
                    s.m_dwIdx+=5;
                    if (b_DDID) throw new XmlScanException(Error.AttributeAlreadyDefined,"DDID");
                    o.m_DDID=s.GetAttrUInt64();
                    // Setting the Specified flag makes ToXml write DDID back out.
                    o.m_DDIDSpecified=true;
                    b_DDID=true;
                }
                #endregion DDID_Attr                                  
                      
                #region DDVID_Attr
                else
                {
                    s.m_sCurAttr="DDVID";
                    if(s.m_aw[s.m_dwIdx] == 'D'
                       &&      (((*(UInt32*)((byte*)s.m_aw+s.m_dwIdx*2))^0x00440044)
                             | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+2)*2))^0x00490056)
                             | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+4)*2))^0x003D0044))
                           ==0)
                    {                
                        // This name plus '=' is six characters, one more than the DDID and UUID
                        // branches.
                        s.m_dwIdx+=6;
                        if (b_DDVID) throw new XmlScanException(Error.AttributeAlreadyDefined,"DDVID");
                        o.m_DDVID=s.GetAttrUInt64();
                        o.m_DDVIDSpecified=true;
                        b_DDVID=true;
                    }
                #endregion DDVID_Attr                                  
                      
                #region UUID_Attr
                    else
                    {
                        s.m_sCurAttr="UUID";
                        if(s.m_aw[s.m_dwIdx] == 'U' 
                           && (((*(UInt32*)((byte*)s.m_aw+s.m_dwIdx*2))^0x00550055)
                             | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+2)*2))^0x00440049)
                             | (s.m_aw[s.m_dwIdx+4]^(UInt16)'='))
                             ==0)
                        {                
                            s.m_dwIdx+=5;
                            if (b_UUID) throw new XmlScanException(Error.AttributeAlreadyDefined,"UUID");
                            // String attributes are read with GetAttrString, while DDID and DDVID
                            // are parsed with GetAttrUInt64.
                            o.m_UUID=s.GetAttrString();
                            b_UUID=true;
                        }                                  
                      
                #endregion UUID_Attr                                  
                      
                #region ID_Attr
                        else
                        {
                            s.m_sCurAttr="ID";
                            // This test has no first-character precheck and reads three
                            // characters, which the earlier Ensure(6) already covers.
                            if((((*(UInt32*)((byte*)s.m_aw+s.m_dwIdx*2))^0x00440049)
                             | (s.m_aw[s.m_dwIdx+2]^(UInt16)'='))
                             ==0)
                            {                
                                s.m_dwIdx+=3;
                                if (b_ID) throw new XmlScanException(Error.AttributeAlreadyDefined,"ID");
                                o.m_ID=s.GetAttrString();
                                b_ID=true;
                            }                                  
                      
                #endregion ID_Attr                                  
                      
                        #region End of tag analysis
                            else if ((s.m_aw[s.m_dwIdx] == '>') || ((s.m_aw[s.m_dwIdx] == '/') && (s.m_aw[s.m_dwIdx+1] == '>')))
                            {
                                break;
                            }
                            #endregion                            
                      
                            else
                            {
                                // Unknown attributes are skipped rather than rejected, so the loop
                                // keeps scanning until it reaches the end of the tag.
                                s.SkipAttribute();                            
                            }
                        }
                    }
                }
            }//for
            s.m_sCurAttr = null;
            // ID is the only required attribute; DDID, DDVID and UUID may be absent.
            if(!b_ID) throw new XmlScanException(Error.MissingAttributeInClass,"MO_CUSTOMER-INTERFACE-PROJECT_T");

            bScanEndTag=true;

            // A plain '>' means the element has content to scan; otherwise bCloseTag decides.
            // Children are parsed only when the result is true.
            if(s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++; else bScanEndTag=s.bCloseTag();
            
            s.SkipWhitespace();
            if (bScanEndTag) // if not already detected
            {
                // Each child group pushes its element name on the scanner's tag stack while it is
                // scanned and pops it afterwards, keeping the stack depth balanced.
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS]="SHORT-NAME";
                                // Covers the '<', the ten characters of SHORT-NAME, and one more
                                // character before they are read by index.
                                s.Ensure(12);
                // bIsEndOfName keeps a longer element name that starts with the same characters
                // from matching.
                if(s.m_aw[s.m_dwIdx] == '<'
                 && (((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+1)*2))^0x00480053)
                   | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+3)*2))^0x0052004F)
                   | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+5)*2))^0x002D0054)
                   | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+7)*2))^0x0041004E)
                   | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+9)*2))^0x0045004D)) == 0
                 && s.bIsEndOfName(11))
                {                           
                    // The cursor moves past '<' and the name, leaving it where the child's FromXml
                    // expects to start.
                    s.m_dwIdx+=11;
                    bool bFound=false;
                    o.m_SHORT_NAME=MELRELOR.SHORT_NAME.FromXml(s, out bFound);
                    // When the child reports that its end tag is still pending, it is consumed
                    // here. If the next characters are not "</" followed by the name,
                    // SkipUnknownElements runs first.
                    if (bFound)
                    {
                        s.Ensure(13);
                        if((((*(UInt32*)((byte*)s.m_aw+s.m_dwIdx*2))^0x002F003C)
                        | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+2)*2))^0x00480053)
                        | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+4)*2))^0x0052004F)
                        | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+6)*2))^0x002D0054)
                        | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+8)*2))^0x0041004E)
                        | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+10)*2))^0x0045004D)) != 0)
                        {
                            s.SkipUnknownElements("SHORT-NAME");
                        }
                        // Advances past "</" and the ten-character name; a '>' right after it is
                        // consumed directly, and anything else goes through CloseTag.
                        s.m_dwIdx+=12;
                        if(s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++; else  s.CloseTag();
                        s.SkipWhitespace();
                    }                 
                    else // if bFound
                    {
                        s.SkipWhitespace();
                    }
                      
                }                 
                else
                {
                    // SHORT-NAME is mandatory: an element with content whose first child is not
                    // SHORT-NAME makes the whole parse fail.
                    throw new XmlScanException( Error.ElementNotOptional,"SHORT-NAME");
                }
                s.m_nTOS--;
                      
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS]="LONG-NAME";
                // LONG-NAME may appear zero or more times; the loop ends at the first element that
                // does not match, leaving the cursor there for the DESC scan.
                while (true)
                {
                    s.Ensure(11);
                    if(s.m_aw[s.m_dwIdx] == '<'
                     && (((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+1)*2))^0x004F004C)
                       | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+3)*2))^0x0047004E)
                       | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+5)*2))^0x004E002D)
                       | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+7)*2))^0x004D0041)
                       | (s.m_aw[s.m_dwIdx+9]^(UInt16)'E')) == 0
                     && s.bIsEndOfName(10))
                    {                           
                        s.m_dwIdx+=10;
                        bool bFound=false;
                        // The list is created lazily, so it stays null, not empty, when no
                        // LONG-NAME is present.
                        if (o.m_LONG_NAME == null)
                        {
                            o.m_LONG_NAME = new List<LONG_NAME>();
                        }
                        
                        // The child's result is added before its end tag is handled, so an entry
                        // is kept even when its end tag needed skipping.
                        o.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bFound));
                        if (bFound)
                        {
                            s.Ensure(12);
                            if((((*(UInt32*)((byte*)s.m_aw+s.m_dwIdx*2))^0x002F003C)
                                | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+2)*2))^0x004F004C)
                                | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+4)*2))^0x0047004E)
                                | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+6)*2))^0x004E002D)
                                | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+8)*2))^0x004D0041)
                                | (s.m_aw[s.m_dwIdx+10]^(UInt16)'E')) != 0)
                            {
                                s.SkipUnknownElements("LONG-NAME");
                            }
                            s.m_dwIdx+=11;
                            if(s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++; else  s.CloseTag();
                            s.SkipWhitespace();
                        }                 
                        else // if bFound
                        {
                            s.SkipWhitespace();
                        }
                        
                    }
                    else
                    {
                        break;
                    } 
                }
                if (o.m_LONG_NAME != null)
                {
                    // Releases the unused capacity left by list growth once no more entries will
                    // be added.
                    o.m_LONG_NAME.TrimExcess();
                }
                s.m_nTOS--;
                      
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS]="DESC";
                // DESC follows the same zero-or-more pattern as LONG-NAME and must come after all
                // LONG-NAME elements. A DESC placed before them ends the LONG-NAME loop early.
                while (true)
                {
                    s.Ensure(6);
                    if(s.m_aw[s.m_dwIdx] == '<'
                     && (((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+1)*2))^0x00450044)
                       | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+3)*2))^0x00430053)) == 0
                     && s.bIsEndOfName(5))
                    {                           
                        s.m_dwIdx+=5;
                        bool bFound=false;
                        if (o.m_DESC == null)
                        {
                            o.m_DESC = new List<DESC>();
                        }
                        
                        o.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bFound));
                        if (bFound)
                        {
                            s.Ensure(7);
                            if((((*(UInt32*)((byte*)s.m_aw+s.m_dwIdx*2))^0x002F003C)
                                | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+2)*2))^0x00450044)
                                | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+4)*2))^0x00430053)) != 0)
                            {
                                s.SkipUnknownElements("DESC");
                            }
                            // Skips "</" and the four-character name, six units in all.
                            s.m_dwIdx+=6;
                            if(s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++; else  s.CloseTag();
                            s.SkipWhitespace();
                        }                 
                        else // if bFound
                        {
                            s.SkipWhitespace();
                        }
                        
                    }
                    else
                    {
                        break;
                    } 
                }
                if (o.m_DESC != null)
                {
                    o.m_DESC.TrimExcess();
                }
                s.m_nTOS--;
                      
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS]="CONFIGURATION";
                // CONFIGURATION is the last child group; any other element left at the cursor ends
                // the loop and is left for the caller to handle.
                while (true)
                {
                    s.Ensure(15);
                    if(s.m_aw[s.m_dwIdx] == '<'
                     && (((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+1)*2))^0x004F0043)
                       | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+3)*2))^0x0046004E)
                       | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+5)*2))^0x00470049)
                       | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+7)*2))^0x00520055)
                       | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+9)*2))^0x00540041)
                       | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+11)*2))^0x004F0049)
                       | (s.m_aw[s.m_dwIdx+13]^(UInt16)'N')) == 0
                     && s.bIsEndOfName(14))
                    {                           
                        s.m_dwIdx+=14;
                        bool bFound=false;
                        if (o.m_CONFIGURATION == null)
                        {
                            o.m_CONFIGURATION = new List<MO_CIP_CONFIGURATION_T>();
                        }
                        
                        // The configuration child is parsed by its own type's FromXml, which
                        // reports its pending end tag through bFound like the other children.
                        o.m_CONFIGURATION.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bFound));
                        if (bFound)
                        {
                            s.Ensure(16);
                            if((((*(UInt32*)((byte*)s.m_aw+s.m_dwIdx*2))^0x002F003C)
                                | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+2)*2))^0x004F0043)
                                | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+4)*2))^0x0046004E)
                                | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+6)*2))^0x00470049)
                                | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+8)*2))^0x00520055)
                                | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+10)*2))^0x00540041)
                                | ((*(UInt32*)((byte*)s.m_aw+(s.m_dwIdx+12)*2))^0x004F0049)
                                | (s.m_aw[s.m_dwIdx+14]^(UInt16)'N')) != 0)
                            {
                                s.SkipUnknownElements("CONFIGURATION");
                            }
                            // Skips "</" and the thirteen-character name, fifteen units, before
                            // the closing '>' is consumed.
                            s.m_dwIdx+=15;
                            if(s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++; else  s.CloseTag();
                            s.SkipWhitespace();
                        }                 
                        else // if bFound
                        {
                            s.SkipWhitespace();
                        }
                        
                    }
                    else
                    {
                        break;
                    } 
                }
                if (o.m_CONFIGURATION != null)
                {
                    o.m_CONFIGURATION.TrimExcess();
                }
                s.m_nTOS--;
            }
            // When bScanEndTag is true the cursor sits after the last recognised child, at this
            // element's end tag or at content this method did not match.
            return o;
        } 
    }
}
