/*
 * Converts one SW_COMPLEX-INSTANCE_T XML element to an object and back. It adds a definition file,
 * a required TYPE reference, array sizes, a MEMBER/A-ELEM choice and three optional flags to the
 * members reached through SW_BASE_T. ToXml writes the ID attribute and then each non-null child in
 * a fixed order. FromXml walks a shared XmlScanner through that same order, noting each expected
 * element name on the scanner's tag stack while its slot is read and removing it afterwards. Both
 * directions hand the choice lists to the *_Choice_Manual pair, and the private IsNextTag and
 * IsEndTag helpers do the raw character matching. The reader accepts children only in the writer's
 * order, so any reordering has to be made in both methods.
 */
using System;
using System.Text;
using System.Collections.Generic;
using XmlHelper;


namespace MELRELOR
{
    /// <summary>
    /// Fields used here but not declared here, such as m_ID, m_SHORT_NAME, m_LONG_NAME and
    /// m_DECL_SRCSEC, come through SW_BASE_T. In both directions a null reference field or null
    /// list means the element is absent: ToXml writes nothing for it, and FromXml leaves it null
    /// when the element does not occur.
    /// </summary>
    public class SW_COMPLEX_INSTANCE_T : SW_BASE_T
    {
        /// <summary>
        /// Fields declared in this class keep their defaults: every list and reference is null, and
        /// the three bool values and their Specified flags are false. A new object therefore writes
        /// none of this class's own children until something is assigned.
        /// </summary>
        public SW_COMPLEX_INSTANCE_T() : base() { }

        /// <summary>
        /// Holds the plain text of the DEF-FILE element. ToXml writes it between MC-NAME and TYPE
        /// only when it is non-null. FromXml fills it from the element content after skipping any
        /// attributes on that element.
        /// </summary>
        protected String m_DEF_FILE;
        public String DEF_FILE
        {
            get { return m_DEF_FILE; } 
            set { this.m_DEF_FILE = value; } 
        }

        /// <summary>
        /// Can hold a DDX_REF_T or any of the classes FromXml dispatches to by type name. Those are
        /// stored here, so each of them derives from DDX_REF_T. In any element with content,
        /// FromXml throws ElementNotOptional when TYPE is not the next child at its slot.
        /// </summary>
        protected DDX_REF_T m_TYPE;
        public DDX_REF_T TYPE
        {
            get { return m_TYPE; } 
            set { this.m_TYPE = value; } 
        }

        /// <summary>
        /// Holds one entry per ARRAYSIZE element, in document order. FromXml leaves this null
        /// rather than an empty list when no ARRAYSIZE occurs, and ToXml skips null entries as well
        /// as a null list.
        /// </summary>
        protected List<V_VF_T> m_ARRAYSIZE;
        public List<V_VF_T> ARRAYSIZE
        {
            get { return m_ARRAYSIZE; } 
            set { this.m_ARRAYSIZE = value; } 
        }

                /// <summary>
                /// MEMBER and A_ELEM form a choice. Assigning either setter clears the other field,
                /// even when the value assigned is null. For example, setting A_ELEM to a list and
                /// then MEMBER to null leaves both lists null.
                /// </summary>
                public List<SW_COMPLEX_INSTANCE_MEMBER_T> MEMBER
        {
            get { return m_MEMBER; } 
            set { this.m_MEMBER = value; 
                  this.m_A_ELEM = null; } 
        }

                /// <summary>
                /// Mirrors MEMBER: assigning here drops any MEMBER list. As long as callers go
                /// through these properties, ToXml_Choice_Manual finds at most one of the two lists
                /// non-null.
                /// </summary>
                public List<SW_COMPLEX_INSTANCE_MEMBER_T> A_ELEM
        {
            get { return m_A_ELEM; } 
            set { this.m_A_ELEM = value; 
                  this.m_MEMBER = null; } 
        }

        /// <summary>
        /// The bool alone cannot tell "false" from "not present". m_VOLATILESpecified records
        /// whether a VOLATILE element exists, and ToXml writes the element only while that flag is
        /// true.
        /// </summary>
        protected bool m_VOLATILE;
        protected bool m_VOLATILESpecified;

        /// <summary>
        /// Assigning any value, including false, marks VOLATILE as specified. After VOLATILE =
        /// false the output contains a VOLATILE element with the text false instead of leaving the
        /// element out.
        /// </summary>
        public bool VOLATILE
        {
            get { return m_VOLATILE; } 
            set { m_VOLATILE = value; m_VOLATILESpecified = true; } 
        }

        /// <summary>
        /// Setting this to false hides VOLATILE from ToXml without touching the stored value.
        /// Setting it to true without ever assigning VOLATILE writes false, the field's default.
        /// </summary>
        public bool VOLATILESpecified
        {
            get { return m_VOLATILESpecified; } 
            set { m_VOLATILESpecified = value; } 
        }

        /// <summary>
        /// Uses the same value and flag pair as VOLATILE. It is read and written as the CONST
        /// element, which comes directly after VOLATILE in both directions.
        /// </summary>
        protected bool m_CONST;
        protected bool m_CONSTSpecified;

        /// <summary>
        /// Like VOLATILE, assigning marks CONST as specified, so the element appears in the output
        /// whether the value is true or false.
        /// </summary>
        public bool CONST
        {
            get { return m_CONST; } 
            set { m_CONST = value; m_CONSTSpecified = true; } 
        }

        /// <summary>
        /// Clearing this flag removes CONST from the output while keeping m_CONST as it is.
        /// </summary>
        public bool CONSTSpecified
        {
            get { return m_CONSTSpecified; } 
            set { m_CONSTSpecified = value; } 
        }

        /// <summary>
        /// Uses the same value and flag pair as VOLATILE and CONST. STATIC is the last child in
        /// both ToXml and FromXml.
        /// </summary>
        protected bool m_STATIC;
        protected bool m_STATICSpecified;

        /// <summary>
        /// Assigning a value marks STATIC as specified, so it is written even when the value is
        /// false.
        /// </summary>
        public bool STATIC
        {
            get { return m_STATIC; } 
            set { m_STATIC = value; m_STATICSpecified = true; } 
        }

        /// <summary>
        /// Clearing this flag removes STATIC from the output without changing m_STATIC.
        /// </summary>
        public bool STATICSpecified
        {
            get { return m_STATICSpecified; } 
            set { m_STATICSpecified = value; } 
        }

        /// <summary>
        /// Writes this object as one element named sTag. sType is the element type the caller's
        /// slot expects, and the xsi:type attribute is added when sType differs from this class's
        /// schema name. Children follow the same fixed order that FromXml reads. Each ends with CR
        /// LF, and nested objects write their own start and end tags under the tag name passed to
        /// them.
        /// </summary>
        internal override void ToXml(XmlStreamWriter sbXml, string sTag, String sType)
        {
            // Size estimate for the opening tag. It is given to Ensure before the InternalAppend
            // calls, and a null ID counts as zero characters. For a 10-character tag and a
            // 4-character ID it comes to 5+10+6+32+21+12 = 86.
            uint dwLengthAttributes = (uint)(5+sTag.Length
                                             +6+(this.m_ID != null ? 8*this.m_ID.Length : 0)
                                             +21
                                             +12);
            // Ensure with the estimate runs before the run of InternalAppend calls that builds the
            // start tag. Later children are written with Append instead, so any text added to the
            // start tag belongs inside this estimate.
            sbXml.Ensure(dwLengthAttributes);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            
            // This is a plain string comparison. Any sType other than exactly
            // SW_COMPLEX-INSTANCE_T, a null included, adds the xsi:type attribute. That is the
            // name a reader using GetXmlType, as FromXml does for its DDX_REF_T slots, would
            // dispatch on.
            if (sType != "SW_COMPLEX-INSTANCE_T")
            {
                sbXml.InternalAppend(" xsi:type=\"SW_COMPLEX-INSTANCE_T\""); 
            }
            
            // ID is the only attribute this method writes. FromXml rejects a start tag without it,
            // so a written element is readable only when it carries an ID.
            sbXml.InternalAppend(" ID=\""); 
            sbXml.EncodeAppend(this.m_ID);
            sbXml.InternalAppend('"');  
            // The start tag ends with CR LF, so every child element begins on its own line.
            sbXml.InternalAppend('>', '\r', '\n');
            
            // Single nested objects such as SHORT-NAME and ASAM-SDGS are written by their own
            // ToXml under the tag name given here, and only when the field is non-null.
            if (this.m_SHORT_NAME != null)
            {
                this.m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME"); 
            }
            
            // For list children, a null list writes nothing and null entries inside it are
            // skipped. A list holding a, null and b produces two LONG-NAME elements, and FromXml
            // would read back a two-entry list.
            if (this.m_LONG_NAME != null)
            {
                foreach (LONG_NAME cur in this.m_LONG_NAME)
                {
                    if (cur != null)
                        cur.ToXml(sbXml, "LONG-NAME"); 
                }
            }
            
            if (this.m_DESC != null)
            {
                foreach (DESC cur in this.m_DESC)
                {
                    if (cur != null)
                        cur.ToXml(sbXml, "DESC"); 
                }
            }
            
            if (this.m_ASAM_SDGS != null)
            {
                this.m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS"); 
            }
            
            // Text children are written inline: the start tag with Append, the value with
            // EncodeAppend, then the end tag followed by CR LF.
            if (m_CONF_UNIT != null)
            {
                sbXml.Append("<CONF-UNIT>");
                sbXml.EncodeAppend(this.m_CONF_UNIT);
                sbXml.Append("</CONF-UNIT>\r\n");
            }
            
            if (m_DECL_FILE != null)
            {
                sbXml.Append("<DECL-FILE>");
                sbXml.EncodeAppend(this.m_DECL_FILE);
                sbXml.Append("</DECL-FILE>\r\n");
            }
            
            // DDX_REF_T children receive DDX_REF_T as sType. That is the same default type name
            // FromXml passes to GetXmlType when it reads DECL-SRCSEC, DEF-SRCSEC, ACCESS-FREQ,
            // REP-MODEL, VAR-CRITERION and TYPE.
            if (this.m_DECL_SRCSEC != null)
            {
                foreach (DDX_REF_T cur in this.m_DECL_SRCSEC)
                {
                    if (cur != null)
                        cur.ToXml(sbXml, "DECL-SRCSEC", "DDX_REF_T"); 
                }
            }
            
            if (this.m_DEF_SRCSEC != null)
            {
                foreach (DDX_REF_T cur in this.m_DEF_SRCSEC)
                {
                    if (cur != null)
                        cur.ToXml(sbXml, "DEF-SRCSEC", "DDX_REF_T"); 
                }
            }
            
            // ACCESS-FREQ and REP-MODEL are single references, so at most one of each is written.
            // FromXml likewise checks for only one occurrence of each.
            if (this.m_ACCESS_FREQ != null)
            {
                this.m_ACCESS_FREQ.ToXml(sbXml, "ACCESS-FREQ", "DDX_REF_T"); 
            }
            
            if (this.m_REP_MODEL != null)
            {
                this.m_REP_MODEL.ToXml(sbXml, "REP-MODEL", "DDX_REF_T"); 
            }
            
            if (this.m_VAR_CRITERION != null)
            {
                foreach (DDX_REF_T cur in this.m_VAR_CRITERION)
                {
                    if (cur != null)
                        cur.ToXml(sbXml, "VAR-CRITERION", "DDX_REF_T"); 
                }
            }
            
            // The symbol link is written by SW_SYMBOL_LINK_T's own ToXml, which receives no sType
            // argument, unlike the DDX_REF_T slots.
            if (this.m_SYMBOL_LINK != null)
            {
                this.m_SYMBOL_LINK.ToXml(sbXml, "SYMBOL-LINK"); 
            }
            
            // MC-NAME is written as plain text between SYMBOL-LINK and DEF-FILE. This is the slot
            // FromXml reads it from.
            if (m_MC_NAME != null)
            {
                sbXml.Append("<MC-NAME>");
                sbXml.EncodeAppend(this.m_MC_NAME);
                sbXml.Append("</MC-NAME>\r\n");
            }
            
            // DEF-FILE sits between MC-NAME and TYPE. Moving it would make FromXml miss it,
            // because the reader has already passed that position when it looks for later names.
            if (m_DEF_FILE != null)
            {
                sbXml.Append("<DEF-FILE>");
                sbXml.EncodeAppend(this.m_DEF_FILE);
                sbXml.Append("</DEF-FILE>\r\n");
            }
            
            // TYPE is written only when it is set. On the reading side it is one of the two
            // children a non-empty element must contain.
            if (this.m_TYPE != null)
            {
                this.m_TYPE.ToXml(sbXml, "TYPE", "DDX_REF_T"); 
            }
            
            // V_VF_T entries are written with the tag only. Each non-null entry becomes one
            // ARRAYSIZE element.
            if (this.m_ARRAYSIZE != null)
            {
                foreach (V_VF_T cur in this.m_ARRAYSIZE)
                {
                    if (cur != null)
                        cur.ToXml(sbXml, "ARRAYSIZE"); 
                }
            }
            
            // The choice lists go between ARRAYSIZE and the flags. FromXml calls
            // FromXml_Choice_Manual at the same point in its sequence.
            this.ToXml_Choice_Manual(sbXml); // // xsd2code choice's of Class-Members
            // Each flag is written only when its Specified field is true, as the literal text true
            // or false. GetBoolean in FromXml reads this text back.
            if (m_VOLATILESpecified)
            {
                sbXml.Append("<VOLATILE>");
                if (m_VOLATILE)
                {
                    sbXml.Append("true");
                } else {
                    sbXml.Append("false");
                }
                sbXml.Append("</VOLATILE>\r\n");
            }
            
            if (m_CONSTSpecified)
            {
                sbXml.Append("<CONST>");
                if (m_CONST)
                {
                    sbXml.Append("true");
                } else {
                    sbXml.Append("false");
                }
                sbXml.Append("</CONST>\r\n");
            }
            
            if (m_STATICSpecified)
            {
                sbXml.Append("<STATIC>");
                if (m_STATIC)
                {
                    sbXml.Append("true");
                } else {
                    sbXml.Append("false");
                }
                sbXml.Append("</STATIC>\r\n");
            }
            
            // The closing tag needs exactly sTag.Length + 5 characters: less-than and slash, the
            // name, then greater-than, CR and LF. For a 10-character tag that is 15.
            sbXml.Ensure((uint)(5+sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }
        
        /// <summary>
        /// Reads one element whose name the caller has already consumed, starting at its
        /// attributes, and returns the new object. bScanEndTag tells the caller whether it still
        /// has to consume the matching end tag; it is false for a self-closing element. The new
        /// modifier hides SW_BASE_T's FromXml, so callers select this reader by class name, the
        /// same way this method calls MO_CT_T.FromXml and the others.
        /// </summary>
        internal static new unsafe SW_COMPLEX_INSTANCE_T FromXml(XmlScanner s, out bool bScanEndTag)
        {
            SW_COMPLEX_INSTANCE_T p = new SW_COMPLEX_INSTANCE_T();
            // Tracks the ID attribute. A second ID= throws AttributeAlreadyDefined, and a start
            // tag without any ID throws MissingAttributeInClass once the loop ends.
            bool bFound = false;
            // Each pass skips whitespace and inspects the next characters. ID= is parsed as the
            // ID, the end of the start tag stops the loop, and any other attribute is handed to
            // SkipAttribute and discarded.
            for (;;)
            {
                s.SkipWhitespace();
                // Ensure(3) makes the three characters compared below available. The test for '/>'
                // further down reads only two of them.
                s.Ensure(3); // ID=
                s.m_sCurAttr = "ID";
                // Matches only when the equals sign directly follows ID. With a space, as in ID =,
                // the text goes to SkipAttribute and the ID counts as missing. A longer name such
                // as IDX= is rejected because its third character is not '='.
                if (s.m_aw[s.m_dwIdx] == 'I' && s.m_aw[s.m_dwIdx+1] == 'D' && s.m_aw[s.m_dwIdx+2] == '=')
                {
                    s.m_dwIdx += 3;
                    if (bFound)
                        throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
                    // GetAttrString reads the quoted value, and continue goes straight back to
                    // whitespace skipping for the next attribute.
                    p.m_ID = s.GetAttrString();
                    bFound = true;
                    continue;
                }                

                // Stops on '>' or '/>' without consuming them. The code after the loop decides
                // which of the two ended the start tag.
                if (s.m_aw[s.m_dwIdx] == '>' || (s.m_aw[s.m_dwIdx] == '/' && s.m_aw[s.m_dwIdx+1] == '>'))
                {
                    break;
                }
                s.SkipAttribute();
            }
            // The attribute name held in m_sCurAttr during the loop is cleared before any child
            // element is read.
            s.m_sCurAttr = null;
            
            if (!bFound)
            {
                throw new XmlScanException(Error.MissingAttributeInClass, "SW_COMPLEX-INSTANCE_T");
            }
            
            // bScanEndTag starts true, and only a self-closing start tag, as reported by
            // bCloseTag, turns it false. After a plain '>', the index steps past it and children
            // follow.
            bScanEndTag = true;
            if (s.m_aw[s.m_dwIdx] == '>')
            {
                s.m_dwIdx ++;
            } else {
                bScanEndTag = s.bCloseTag(); // is this class tag end <A/> (no end tag required -> bScanEndTag = false)
            }
            s.SkipWhitespace();
            
            // Every member block from here to the end is guarded by bScanEndTag. A self-closing
            // element therefore skips all of them, including the SHORT-NAME and TYPE checks that
            // would otherwise throw, and returns an object holding only its ID.
            if (bScanEndTag)
            {
                // Each block increments m_nTOS and stores the expected name at that depth, then
                // decrements it at the end. A normal return leaves the tag stack at the depth it
                // had on entry.
                s.m_nTOS ++;
                s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
                // Ensure(12) covers '<', the ten letters of SHORT-NAME and the character after
                // them. bIsEndOfName receives offset 11, the position of that following character,
                // so a longer name that merely starts with SHORT-NAME is not taken as a match.
                s.Ensure(12);       
                if (IsNextTag(s, "SHORT-NAME") && s.bIsEndOfName(11))
                {
                    // Only '<' and the name are consumed here. The child's FromXml continues from
                    // its attributes, which is the same contract this method has with its own
                    // caller.
                    s.m_dwIdx += 11; // <SHORT-NAME                    
                    bool bScanEndTagMember;
                    SHORT_NAME e = MELRELOR.SHORT_NAME.FromXml(s, out bScanEndTagMember);
                    p.m_SHORT_NAME = e;
                    // When the child had content, its end tag is consumed here. Unknown elements
                    // before </SHORT-NAME are skipped, and the index moves 12 to the character
                    // after the name. A '>' there is taken directly; otherwise CloseTag deals with
                    // what stands before it. The trailing whitespace is then skipped so the next
                    // slot starts at a '<'.
                    if (bScanEndTagMember)
                    {
                        s.Ensure(13); // </SHORT-NAME>
                        if (!IsEndTag(s, "SHORT-NAME"))
                        {
                            s.SkipUnknownElements("SHORT-NAME");
                        }                    
                        s.m_dwIdx += 12; // </SHORT-NAME>
                        if (s.m_aw[s.m_dwIdx] == '>')
                        {
                            s.m_dwIdx ++;
                        } else {
                            s.CloseTag();
                        }                        
                        s.SkipWhitespace();
                    } else 
                    {
                        s.SkipWhitespace();
                    }                    
                } else {
                    // SHORT-NAME is required in an element with content. If the first child is
                    // anything else, reading fails with ElementNotOptional before any other slot
                    // is tried.
                    throw new XmlScanException(Error.ElementNotOptional, "SHORT-NAME");
                }
                s.m_nTOS --;
            }

            if (bScanEndTag)
            {
                s.m_nTOS ++;
                s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
                // Repeated elements are read until the next tag has a different name. The list is
                // created on the first match, so zero LONG-NAME elements leave m_LONG_NAME null
                // rather than empty, which keeps ToXml output unchanged on a round trip.
                for (;;)
                {                        
                    s.Ensure(11);       
                    if (IsNextTag(s, "LONG-NAME") && s.bIsEndOfName(10))
                    {
                        s.m_dwIdx += 10; // <LONG-NAME                    
                        if (p.m_LONG_NAME == null)
                            p.m_LONG_NAME = new List<LONG_NAME>();
                        bool bScanEndTagMember;
                        LONG_NAME e = MELRELOR.LONG_NAME.FromXml(s, out bScanEndTagMember);
                        p.m_LONG_NAME.Add(e);
                        if (bScanEndTagMember)
                        {
                            s.Ensure(12); // </LONG-NAME>
                            if (!IsEndTag(s, "LONG-NAME"))
                            {
                                s.SkipUnknownElements("LONG-NAME");
                            }                    
                            s.m_dwIdx += 11; // </LONG-NAME>
                            if (s.m_aw[s.m_dwIdx] == '>')
                            {
                                s.m_dwIdx ++;
                            } else {
                                s.CloseTag();
                            }                        
                            s.SkipWhitespace();
                        } else 
                        {
                            s.SkipWhitespace();
                        }                    
                    } else {
                        break; // no more member in list (which contains at least 0 entries)
                    }
                }   
                // TrimExcess drops spare capacity once the list is complete. It runs after the
                // loop, so it executes once per slot and not once per element.
                if (p.m_LONG_NAME != null) p.m_LONG_NAME.TrimExcess();
                s.m_nTOS --;
            }

            if (bScanEndTag)
            {
                s.m_nTOS ++;
                s.m_asTagStack[s.m_nTOS] = "DESC";
                for (;;)
                {                        
                    s.Ensure(6);       
                    if (IsNextTag(s, "DESC") && s.bIsEndOfName(5))
                    {
                        s.m_dwIdx += 5; // <DESC                    
                        if (p.m_DESC == null)
                            p.m_DESC = new List<DESC>();
                        bool bScanEndTagMember;
                        DESC e = MELRELOR.DESC.FromXml(s, out bScanEndTagMember);
                        p.m_DESC.Add(e);
                        if (bScanEndTagMember)
                        {
                            s.Ensure(7); // </DESC>
                            if (!IsEndTag(s, "DESC"))
                            {
                                s.SkipUnknownElements("DESC");
                            }                    
                            s.m_dwIdx += 6; // </DESC>
                            if (s.m_aw[s.m_dwIdx] == '>')
                            {
                                s.m_dwIdx ++;
                            } else {
                                s.CloseTag();
                            }                        
                            s.SkipWhitespace();
                        } else 
                        {
                            s.SkipWhitespace();
                        }                    
                    } else {
                        break; // no more member in list (which contains at least 0 entries)
                    }
                }   
                if (p.m_DESC != null) p.m_DESC.TrimExcess();
                s.m_nTOS --;
            }

            // ASAM-SDGS is an optional single member. If the next tag has another name, the field
            // stays null, no error is raised and the index does not move.
            if (bScanEndTag)
            {
                s.m_nTOS ++;
                s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
                s.Ensure(11);       
                if (IsNextTag(s, "ASAM-SDGS") && s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10; // <ASAM-SDGS                    
                    bool bScanEndTagMember;
                    ASAM_SDGS e = MELRELOR.ASAM_SDGS.FromXml(s, out bScanEndTagMember);
                    p.m_ASAM_SDGS = e;
                    if (bScanEndTagMember)
                    {
                        s.Ensure(12); // </ASAM-SDGS>
                        if (!IsEndTag(s, "ASAM-SDGS"))
                        {
                            s.SkipUnknownElements("ASAM-SDGS");
                        }                    
                        s.m_dwIdx += 11; // </ASAM-SDGS>
                        if (s.m_aw[s.m_dwIdx] == '>')
                        {
                            s.m_dwIdx ++;
                        } else {
                            s.CloseTag();
                        }                        
                        s.SkipWhitespace();
                    } else 
                    {
                        s.SkipWhitespace();
                    }                    
                }
                s.m_nTOS --;
            }

            // Text members skip any attributes on the element, take the content through GetString,
            // and then expect the end tag. Unknown elements before the end tag are skipped, as in
            // the object slots.
            if (bScanEndTag)
            {
                s.m_nTOS ++;
                s.m_asTagStack[s.m_nTOS] = "CONF-UNIT";
                s.Ensure(11);       
                if (IsNextTag(s, "CONF-UNIT") && s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10; // <CONF-UNIT                    
                    s.SkipAttributes();
                    p.m_CONF_UNIT = s.GetString();
                    s.Ensure(12); // </CONF-UNIT>
                    if (!IsEndTag(s, "CONF-UNIT"))
                    {
                        s.SkipUnknownElements("CONF-UNIT");
                    }                    
                    s.m_dwIdx += 11; // </CONF-UNIT>
                    if (s.m_aw[s.m_dwIdx] == '>')
                    {
                        s.m_dwIdx ++;
                    } else {
                        s.CloseTag();
                    }                
                    s.SkipWhitespace();
                }
                s.m_nTOS --;
            }

            // DECL-FILE is read the same way as CONF-UNIT and is stored as plain text.
            if (bScanEndTag)
            {
                s.m_nTOS ++;
                s.m_asTagStack[s.m_nTOS] = "DECL-FILE";
                s.Ensure(11);       
                if (IsNextTag(s, "DECL-FILE") && s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10; // <DECL-FILE                    
                    s.SkipAttributes();
                    p.m_DECL_FILE = s.GetString();
                    s.Ensure(12); // </DECL-FILE>
                    if (!IsEndTag(s, "DECL-FILE"))
                    {
                        s.SkipUnknownElements("DECL-FILE");
                    }                    
                    s.m_dwIdx += 11; // </DECL-FILE>
                    if (s.m_aw[s.m_dwIdx] == '>')
                    {
                        s.m_dwIdx ++;
                    } else {
                        s.CloseTag();
                    }                
                    s.SkipWhitespace();
                }
                s.m_nTOS --;
            }

            // Polymorphic list slot. GetXmlType returns the element's type name, using DDX_REF_T
            // as the default and TypeArrays.aTypesDDX_REF_T as the set of names passed with it.
            // The branch chain below then calls the matching class's FromXml and adds the result
            // to the List<DDX_REF_T>.
            if (bScanEndTag)
            {
                s.m_nTOS ++;
                s.m_asTagStack[s.m_nTOS] = "DECL-SRCSEC";
                for (;;)
                {                        
                    s.Ensure(13);       
                    if (IsNextTag(s, "DECL-SRCSEC") && s.bIsEndOfName(12))
                    {
                        s.m_dwIdx += 12; // <DECL-SRCSEC                    
                        if (p.m_DECL_SRCSEC == null)
                            p.m_DECL_SRCSEC = new List<DDX_REF_T>();
                        // This needs an initial value because C# cannot prove any branch runs
                        // before the value is read below. The FromXml that does run overwrites it
                        // through its out parameter.
                        bool bCloseClass = true;
                        string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        // Compares against schema names, which use hyphens where the C# class
                        // names use underscores. MO_CT_T maps to the class of the same name, while
                        // MO_STRUCT-INSTANCE-MEMBER-DATA_T maps to
                        // MO_STRUCT_INSTANCE_MEMBER_DATA_T.
                        if (sXmlType == "DDX_REF_T") {                                    
                            DDX_REF_T e = DDX_REF_T.FromXml(s, out bCloseClass);
                            p.m_DECL_SRCSEC.Add(e);
                        } else if (sXmlType == "MO_CT_T") {                                    
                            MO_CT_T e = MO_CT_T.FromXml(s, out bCloseClass);
                            p.m_DECL_SRCSEC.Add(e);
                        } else if (sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {                                    
                            MO_STRUCT_INSTANCE_MEMBER_DATA_T e = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bCloseClass);
                            p.m_DECL_SRCSEC.Add(e);
                        } else if (sXmlType == "MO_ACTION-MEMBER-T") {                                    
                            MO_ACTION_MEMBER_T e = MO_ACTION_MEMBER_T.FromXml(s, out bCloseClass);
                            p.m_DECL_SRCSEC.Add(e);
                        } else if (sXmlType == "MO_CNT-ELEM-REF_T") {                                    
                            MO_CNT_ELEM_REF_T e = MO_CNT_ELEM_REF_T.FromXml(s, out bCloseClass);
                            p.m_DECL_SRCSEC.Add(e);
                        } else if (sXmlType == "MO_IF-ELEM-REF_T") {                                    
                            MO_IF_ELEM_REF_T e = MO_IF_ELEM_REF_T.FromXml(s, out bCloseClass);
                            p.m_DECL_SRCSEC.Add(e);
                        } else if (sXmlType == "MO_CIP-CONFIGURATION_T") {                                    
                            MO_CIP_CONFIGURATION_T e = MO_CIP_CONFIGURATION_T.FromXml(s, out bCloseClass);
                            p.m_DECL_SRCSEC.Add(e);
                        } else if (sXmlType == "MO_CONFIGURATION-BASE-VALUE_T") {                                    
                            MO_CONFIGURATION_BASE_VALUE_T e = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bCloseClass);
                            p.m_DECL_SRCSEC.Add(e);
                        } else if (sXmlType == "MO_CONFIGURATION-VALUE_T") {                                    
                            MO_CONFIGURATION_VALUE_T e = MO_CONFIGURATION_VALUE_T.FromXml(s, out bCloseClass);
                            p.m_DECL_SRCSEC.Add(e);
                        } else if (sXmlType == "MO_CONTAINER-SPECIFIC-VALUE_T") {                                    
                            MO_CONTAINER_SPECIFIC_VALUE_T e = MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bCloseClass);
                            p.m_DECL_SRCSEC.Add(e);
                        } else if (sXmlType == "MO_DATA-VARIANT-CONFIG_T") {                                    
                            MO_DATA_VARIANT_CONFIG_T e = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bCloseClass);
                            p.m_DECL_SRCSEC.Add(e);
                        } else if (sXmlType == "MO_DATA-VARIANT_T") {                                    
                            MO_DATA_VARIANT_T e = MO_DATA_VARIANT_T.FromXml(s, out bCloseClass);
                            p.m_DECL_SRCSEC.Add(e);
                        } else if (sXmlType == "MO_CRITERION-VALUE_T") {                                    
                            MO_CRITERION_VALUE_T e = MO_CRITERION_VALUE_T.FromXml(s, out bCloseClass);
                            p.m_DECL_SRCSEC.Add(e);
                        } else if (sXmlType == "MO_ENUM-TYPE-REF_T") {                                    
                            MO_ENUM_TYPE_REF_T e = MO_ENUM_TYPE_REF_T.FromXml(s, out bCloseClass);
                            p.m_DECL_SRCSEC.Add(e);
                        } else if (sXmlType == "CONNECTION-POINT-REF_T") {                                    
                            CONNECTION_POINT_REF_T e = CONNECTION_POINT_REF_T.FromXml(s, out bCloseClass);
                            p.m_DECL_SRCSEC.Add(e);
                        } else if (sXmlType == "RASTER-SETUP_T") {                                    
                            RASTER_SETUP_T e = RASTER_SETUP_T.FromXml(s, out bCloseClass);
                            p.m_DECL_SRCSEC.Add(e);
                        }
                        // Ensure(14) covers the 14 characters of </DECL-SRCSEC>. After any unknown
                        // elements are skipped, the index moves 13 to the character just past the
                        // name before '>' or CloseTag is handled.
                        if (bCloseClass)
                        {
                            s.Ensure(14); // </DECL-SRCSEC>
                            if (!IsEndTag(s, "DECL-SRCSEC"))
                            {
                                s.SkipUnknownElements("DECL-SRCSEC");
                            }                    
                            s.m_dwIdx += 13; // </DECL-SRCSEC>
                            if (s.m_aw[s.m_dwIdx] == '>')
                            {
                                s.m_dwIdx ++;
                            } else {
                                s.CloseTag();
                            }                        
                            s.SkipWhitespace();
                        } else 
                        {
                            s.SkipWhitespace();
                        }                    
                    } else {
                        break; // no more member in list (which contains at least 0 entries)
                    }
                }   
                if (p.m_DECL_SRCSEC != null) p.m_DECL_SRCSEC.TrimExcess();
                s.m_nTOS --;
            }

            // Uses the same type dispatch, lazy list creation and end-tag handling as DECL-SRCSEC,
            // but under the DEF-SRCSEC name and stored in m_DEF_SRCSEC.
            if (bScanEndTag)
            {
                s.m_nTOS ++;
                s.m_asTagStack[s.m_nTOS] = "DEF-SRCSEC";
                for (;;)
                {                        
                    s.Ensure(12);       
                    if (IsNextTag(s, "DEF-SRCSEC") && s.bIsEndOfName(11))
                    {
                        s.m_dwIdx += 11; // <DEF-SRCSEC                    
                        if (p.m_DEF_SRCSEC == null)
                            p.m_DEF_SRCSEC = new List<DDX_REF_T>();
                        bool bCloseClass = true;
                        string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        if (sXmlType == "DDX_REF_T") {                                    
                            DDX_REF_T e = DDX_REF_T.FromXml(s, out bCloseClass);
                            p.m_DEF_SRCSEC.Add(e);
                        } else if (sXmlType == "MO_CT_T") {                                    
                            MO_CT_T e = MO_CT_T.FromXml(s, out bCloseClass);
                            p.m_DEF_SRCSEC.Add(e);
                        } else if (sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {                                    
                            MO_STRUCT_INSTANCE_MEMBER_DATA_T e = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bCloseClass);
                            p.m_DEF_SRCSEC.Add(e);
                        } else if (sXmlType == "MO_ACTION-MEMBER-T") {                                    
                            MO_ACTION_MEMBER_T e = MO_ACTION_MEMBER_T.FromXml(s, out bCloseClass);
                            p.m_DEF_SRCSEC.Add(e);
                        } else if (sXmlType == "MO_CNT-ELEM-REF_T") {                                    
                            MO_CNT_ELEM_REF_T e = MO_CNT_ELEM_REF_T.FromXml(s, out bCloseClass);
                            p.m_DEF_SRCSEC.Add(e);
                        } else if (sXmlType == "MO_IF-ELEM-REF_T") {                                    
                            MO_IF_ELEM_REF_T e = MO_IF_ELEM_REF_T.FromXml(s, out bCloseClass);
                            p.m_DEF_SRCSEC.Add(e);
                        } else if (sXmlType == "MO_CIP-CONFIGURATION_T") {                                    
                            MO_CIP_CONFIGURATION_T e = MO_CIP_CONFIGURATION_T.FromXml(s, out bCloseClass);
                            p.m_DEF_SRCSEC.Add(e);
                        } else if (sXmlType == "MO_CONFIGURATION-BASE-VALUE_T") {                                    
                            MO_CONFIGURATION_BASE_VALUE_T e = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bCloseClass);
                            p.m_DEF_SRCSEC.Add(e);
                        } else if (sXmlType == "MO_CONFIGURATION-VALUE_T") {                                    
                            MO_CONFIGURATION_VALUE_T e = MO_CONFIGURATION_VALUE_T.FromXml(s, out bCloseClass);
                            p.m_DEF_SRCSEC.Add(e);
                        } else if (sXmlType == "MO_CONTAINER-SPECIFIC-VALUE_T") {                                    
                            MO_CONTAINER_SPECIFIC_VALUE_T e = MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bCloseClass);
                            p.m_DEF_SRCSEC.Add(e);
                        } else if (sXmlType == "MO_DATA-VARIANT-CONFIG_T") {                                    
                            MO_DATA_VARIANT_CONFIG_T e = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bCloseClass);
                            p.m_DEF_SRCSEC.Add(e);
                        } else if (sXmlType == "MO_DATA-VARIANT_T") {                                    
                            MO_DATA_VARIANT_T e = MO_DATA_VARIANT_T.FromXml(s, out bCloseClass);
                            p.m_DEF_SRCSEC.Add(e);
                        } else if (sXmlType == "MO_CRITERION-VALUE_T") {                                    
                            MO_CRITERION_VALUE_T e = MO_CRITERION_VALUE_T.FromXml(s, out bCloseClass);
                            p.m_DEF_SRCSEC.Add(e);
                        } else if (sXmlType == "MO_ENUM-TYPE-REF_T") {                                    
                            MO_ENUM_TYPE_REF_T e = MO_ENUM_TYPE_REF_T.FromXml(s, out bCloseClass);
                            p.m_DEF_SRCSEC.Add(e);
                        } else if (sXmlType == "CONNECTION-POINT-REF_T") {                                    
                            CONNECTION_POINT_REF_T e = CONNECTION_POINT_REF_T.FromXml(s, out bCloseClass);
                            p.m_DEF_SRCSEC.Add(e);
                        } else if (sXmlType == "RASTER-SETUP_T") {                                    
                            RASTER_SETUP_T e = RASTER_SETUP_T.FromXml(s, out bCloseClass);
                            p.m_DEF_SRCSEC.Add(e);
                        }
                        if (bCloseClass)
                        {
                            s.Ensure(13); // </DEF-SRCSEC>
                            if (!IsEndTag(s, "DEF-SRCSEC"))
                            {
                                s.SkipUnknownElements("DEF-SRCSEC");
                            }                    
                            s.m_dwIdx += 12; // </DEF-SRCSEC>
                            if (s.m_aw[s.m_dwIdx] == '>')
                            {
                                s.m_dwIdx ++;
                            } else {
                                s.CloseTag();
                            }                        
                            s.SkipWhitespace();
                        } else 
                        {
                            s.SkipWhitespace();
                        }                    
                    } else {
                        break; // no more member in list (which contains at least 0 entries)
                    }
                }   
                if (p.m_DEF_SRCSEC != null) p.m_DEF_SRCSEC.TrimExcess();
                s.m_nTOS --;
            }

            // Single polymorphic reference read with the same GetXmlType call as the list slots.
            // Only one ACCESS-FREQ is checked here, and no loop follows.
            if (bScanEndTag)
            {
                s.m_nTOS ++;
                s.m_asTagStack[s.m_nTOS] = "ACCESS-FREQ";
                s.Ensure(13);       
                if (IsNextTag(s, "ACCESS-FREQ") && s.bIsEndOfName(12))
                {
                    s.m_dwIdx += 12; // <ACCESS-FREQ                    
                    // As in the list slots, this starts true so it has a definite value when no
                    // branch matches; a matching FromXml replaces it.
                    bool bCloseTag = true;
                    string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sXmlType == "DDX_REF_T") {                                    
                        DDX_REF_T e = DDX_REF_T.FromXml(s, out bCloseTag);
                        p.m_ACCESS_FREQ = e;
                    } else if (sXmlType == "MO_CT_T") {                                    
                        MO_CT_T e = MO_CT_T.FromXml(s, out bCloseTag);
                        p.m_ACCESS_FREQ = e;
                    } else if (sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {                                    
                        MO_STRUCT_INSTANCE_MEMBER_DATA_T e = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bCloseTag);
                        p.m_ACCESS_FREQ = e;
                    } else if (sXmlType == "MO_ACTION-MEMBER-T") {                                    
                        MO_ACTION_MEMBER_T e = MO_ACTION_MEMBER_T.FromXml(s, out bCloseTag);
                        p.m_ACCESS_FREQ = e;
                    } else if (sXmlType == "MO_CNT-ELEM-REF_T") {                                    
                        MO_CNT_ELEM_REF_T e = MO_CNT_ELEM_REF_T.FromXml(s, out bCloseTag);
                        p.m_ACCESS_FREQ = e;
                    } else if (sXmlType == "MO_CIP-CONFIGURATION_T") {                                    
                        MO_CIP_CONFIGURATION_T e = MO_CIP_CONFIGURATION_T.FromXml(s, out bCloseTag);
                        p.m_ACCESS_FREQ = e;
                    } else if (sXmlType == "MO_CONFIGURATION-BASE-VALUE_T") {                                    
                        MO_CONFIGURATION_BASE_VALUE_T e = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bCloseTag);
                        p.m_ACCESS_FREQ = e;
                    } else if (sXmlType == "MO_DATA-VARIANT-CONFIG_T") {                                    
                        MO_DATA_VARIANT_CONFIG_T e = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bCloseTag);
                        p.m_ACCESS_FREQ = e;
                    } else if (sXmlType == "MO_DATA-VARIANT_T") {                                    
                        MO_DATA_VARIANT_T e = MO_DATA_VARIANT_T.FromXml(s, out bCloseTag);
                        p.m_ACCESS_FREQ = e;
                    } else if (sXmlType == "MO_CRITERION-VALUE_T") {                                    
                        MO_CRITERION_VALUE_T e = MO_CRITERION_VALUE_T.FromXml(s, out bCloseTag);
                        p.m_ACCESS_FREQ = e;
                    } else if (sXmlType == "MO_ENUM-TYPE-REF_T") {                                    
                        MO_ENUM_TYPE_REF_T e = MO_ENUM_TYPE_REF_T.FromXml(s, out bCloseTag);
                        p.m_ACCESS_FREQ = e;
                    } else if (sXmlType == "CONNECTION-POINT-REF_T") {                                    
                        CONNECTION_POINT_REF_T e = CONNECTION_POINT_REF_T.FromXml(s, out bCloseTag);
                        p.m_ACCESS_FREQ = e;
                    } else if (sXmlType == "RASTER-SETUP_T") {                                    
                        RASTER_SETUP_T e = RASTER_SETUP_T.FromXml(s, out bCloseTag);
                        p.m_ACCESS_FREQ = e;
                    }
                    // The end tag is consumed only when the child had content. After a
                    // self-closing ACCESS-FREQ only whitespace is skipped.
                    if (bCloseTag)
                    {
                        s.Ensure(14); // </ACCESS-FREQ>
                        if (!IsEndTag(s, "ACCESS-FREQ"))
                        {
                            s.SkipUnknownElements("ACCESS-FREQ");
                        }                    
                        s.m_dwIdx += 13; // </ACCESS-FREQ>
                        if (s.m_aw[s.m_dwIdx] == '>')
                        {
                            s.m_dwIdx ++;
                        } else {
                            s.CloseTag();
                        }                        
                        s.SkipWhitespace();
                    } else 
                    {
                        s.SkipWhitespace();
                    }
                }
                s.m_nTOS --;
            }

            // Read exactly like ACCESS-FREQ, with the result stored in m_REP_MODEL.
            if (bScanEndTag)
            {
                s.m_nTOS ++;
                s.m_asTagStack[s.m_nTOS] = "REP-MODEL";
                s.Ensure(11);       
                if (IsNextTag(s, "REP-MODEL") && s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10; // <REP-MODEL                    
                    bool bCloseTag = true;
                    string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sXmlType == "DDX_REF_T") {                                    
                        DDX_REF_T e = DDX_REF_T.FromXml(s, out bCloseTag);
                        p.m_REP_MODEL = e;
                    } else if (sXmlType == "MO_CT_T") {                                    
                        MO_CT_T e = MO_CT_T.FromXml(s, out bCloseTag);
                        p.m_REP_MODEL = e;
                    } else if (sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {                                    
                        MO_STRUCT_INSTANCE_MEMBER_DATA_T e = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bCloseTag);
                        p.m_REP_MODEL = e;
                    } else if (sXmlType == "MO_ACTION-MEMBER-T") {                                    
                        MO_ACTION_MEMBER_T e = MO_ACTION_MEMBER_T.FromXml(s, out bCloseTag);
                        p.m_REP_MODEL = e;
                    } else if (sXmlType == "MO_CNT-ELEM-REF_T") {                                    
                        MO_CNT_ELEM_REF_T e = MO_CNT_ELEM_REF_T.FromXml(s, out bCloseTag);
                        p.m_REP_MODEL = e;
                    } else if (sXmlType == "MO_CIP-CONFIGURATION_T") {                                    
                        MO_CIP_CONFIGURATION_T e = MO_CIP_CONFIGURATION_T.FromXml(s, out bCloseTag);
                        p.m_REP_MODEL = e;
                    } else if (sXmlType == "MO_CONFIGURATION-BASE-VALUE_T") {                                    
                        MO_CONFIGURATION_BASE_VALUE_T e = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bCloseTag);
                        p.m_REP_MODEL = e;
                    } else if (sXmlType == "MO_DATA-VARIANT-CONFIG_T") {                                    
                        MO_DATA_VARIANT_CONFIG_T e = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bCloseTag);
                        p.m_REP_MODEL = e;
                    } else if (sXmlType == "MO_DATA-VARIANT_T") {                                    
                        MO_DATA_VARIANT_T e = MO_DATA_VARIANT_T.FromXml(s, out bCloseTag);
                        p.m_REP_MODEL = e;
                    } else if (sXmlType == "MO_CRITERION-VALUE_T") {                                    
                        MO_CRITERION_VALUE_T e = MO_CRITERION_VALUE_T.FromXml(s, out bCloseTag);
                        p.m_REP_MODEL = e;
                    } else if (sXmlType == "MO_ENUM-TYPE-REF_T") {                                    
                        MO_ENUM_TYPE_REF_T e = MO_ENUM_TYPE_REF_T.FromXml(s, out bCloseTag);
                        p.m_REP_MODEL = e;
                    } else if (sXmlType == "CONNECTION-POINT-REF_T") {                                    
                        CONNECTION_POINT_REF_T e = CONNECTION_POINT_REF_T.FromXml(s, out bCloseTag);
                        p.m_REP_MODEL = e;
                    } else if (sXmlType == "RASTER-SETUP_T") {                                    
                        RASTER_SETUP_T e = RASTER_SETUP_T.FromXml(s, out bCloseTag);
                        p.m_REP_MODEL = e;
                    }
                    if (bCloseTag)
                    {
                        s.Ensure(12); // </REP-MODEL>
                        if (!IsEndTag(s, "REP-MODEL"))
                        {
                            s.SkipUnknownElements("REP-MODEL");
                        }                    
                        s.m_dwIdx += 11; // </REP-MODEL>
                        if (s.m_aw[s.m_dwIdx] == '>')
                        {
                            s.m_dwIdx ++;
                        } else {
                            s.CloseTag();
                        }                        
                        s.SkipWhitespace();
                    } else 
                    {
                        s.SkipWhitespace();
                    }
                }
                s.m_nTOS --;
            }

            // Same list handling and type dispatch as DECL-SRCSEC. Ensure(15) and bIsEndOfName(14)
            // match '<' plus the 13 letters of VAR-CRITERION and the character after them.
            if (bScanEndTag)
            {
                s.m_nTOS ++;
                s.m_asTagStack[s.m_nTOS] = "VAR-CRITERION";
                for (;;)
                {                        
                    s.Ensure(15);       
                    if (IsNextTag(s, "VAR-CRITERION") && s.bIsEndOfName(14))
                    {
                        s.m_dwIdx += 14; // <VAR-CRITERION                    
                        if (p.m_VAR_CRITERION == null)
                            p.m_VAR_CRITERION = new List<DDX_REF_T>();
                        bool bCloseClass = true;
                        string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        if (sXmlType == "DDX_REF_T") {                                    
                            DDX_REF_T e = DDX_REF_T.FromXml(s, out bCloseClass);
                            p.m_VAR_CRITERION.Add(e);
                        } else if (sXmlType == "MO_CT_T") {                                    
                            MO_CT_T e = MO_CT_T.FromXml(s, out bCloseClass);
                            p.m_VAR_CRITERION.Add(e);
                        } else if (sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {                                    
                            MO_STRUCT_INSTANCE_MEMBER_DATA_T e = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bCloseClass);
                            p.m_VAR_CRITERION.Add(e);
                        } else if (sXmlType == "MO_ACTION-MEMBER-T") {                                    
                            MO_ACTION_MEMBER_T e = MO_ACTION_MEMBER_T.FromXml(s, out bCloseClass);
                            p.m_VAR_CRITERION.Add(e);
                        } else if (sXmlType == "MO_CNT-ELEM-REF_T") {                                    
                            MO_CNT_ELEM_REF_T e = MO_CNT_ELEM_REF_T.FromXml(s, out bCloseClass);
                            p.m_VAR_CRITERION.Add(e);
                        } else if (sXmlType == "MO_IF-ELEM-REF_T") {                                    
                            MO_IF_ELEM_REF_T e = MO_IF_ELEM_REF_T.FromXml(s, out bCloseClass);
                            p.m_VAR_CRITERION.Add(e);
                        } else if (sXmlType == "MO_CIP-CONFIGURATION_T") {                                    
                            MO_CIP_CONFIGURATION_T e = MO_CIP_CONFIGURATION_T.FromXml(s, out bCloseClass);
                            p.m_VAR_CRITERION.Add(e);
                        } else if (sXmlType == "MO_CONFIGURATION-BASE-VALUE_T") {                                    
                            MO_CONFIGURATION_BASE_VALUE_T e = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bCloseClass);
                            p.m_VAR_CRITERION.Add(e);
                        } else if (sXmlType == "MO_CONFIGURATION-VALUE_T") {                                    
                            MO_CONFIGURATION_VALUE_T e = MO_CONFIGURATION_VALUE_T.FromXml(s, out bCloseClass);
                            p.m_VAR_CRITERION.Add(e);
                        } else if (sXmlType == "MO_CONTAINER-SPECIFIC-VALUE_T") {                                    
                            MO_CONTAINER_SPECIFIC_VALUE_T e = MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bCloseClass);
                            p.m_VAR_CRITERION.Add(e);
                        } else if (sXmlType == "MO_DATA-VARIANT-CONFIG_T") {                                    
                            MO_DATA_VARIANT_CONFIG_T e = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bCloseClass);
                            p.m_VAR_CRITERION.Add(e);
                        } else if (sXmlType == "MO_DATA-VARIANT_T") {                                    
                            MO_DATA_VARIANT_T e = MO_DATA_VARIANT_T.FromXml(s, out bCloseClass);
                            p.m_VAR_CRITERION.Add(e);
                        } else if (sXmlType == "MO_CRITERION-VALUE_T") {                                    
                            MO_CRITERION_VALUE_T e = MO_CRITERION_VALUE_T.FromXml(s, out bCloseClass);
                            p.m_VAR_CRITERION.Add(e);
                        } else if (sXmlType == "MO_ENUM-TYPE-REF_T") {                                    
                            MO_ENUM_TYPE_REF_T e = MO_ENUM_TYPE_REF_T.FromXml(s, out bCloseClass);
                            p.m_VAR_CRITERION.Add(e);
                        } else if (sXmlType == "CONNECTION-POINT-REF_T") {                                    
                            CONNECTION_POINT_REF_T e = CONNECTION_POINT_REF_T.FromXml(s, out bCloseClass);
                            p.m_VAR_CRITERION.Add(e);
                        } else if (sXmlType == "RASTER-SETUP_T") {                                    
                            RASTER_SETUP_T e = RASTER_SETUP_T.FromXml(s, out bCloseClass);
                            p.m_VAR_CRITERION.Add(e);
                        }
                        if (bCloseClass)
                        {
                            s.Ensure(16); // </VAR-CRITERION>
                            if (!IsEndTag(s, "VAR-CRITERION"))
                            {
                                s.SkipUnknownElements("VAR-CRITERION");
                            }                    
                            s.m_dwIdx += 15; // </VAR-CRITERION>
                            if (s.m_aw[s.m_dwIdx] == '>')
                            {
                                s.m_dwIdx ++;
                            } else {
                                s.CloseTag();
                            }                        
                            s.SkipWhitespace();
                        } else 
                        {
                            s.SkipWhitespace();
                        }                    
                    } else {
                        break; // no more member in list (which contains at least 0 entries)
                    }
                }   
                if (p.m_VAR_CRITERION != null) p.m_VAR_CRITERION.TrimExcess();
                s.m_nTOS --;
            }

            // Optional single SW_SYMBOL_LINK_T. This slot does no type dispatch, so the element is
            // always read as that class.
            if (bScanEndTag)
            {
                s.m_nTOS ++;
                s.m_asTagStack[s.m_nTOS] = "SYMBOL-LINK";
                s.Ensure(13);       
                if (IsNextTag(s, "SYMBOL-LINK") && s.bIsEndOfName(12))
                {
                    s.m_dwIdx += 12; // <SYMBOL-LINK                    
                    bool bScanEndTagMember;
                    SW_SYMBOL_LINK_T e = SW_SYMBOL_LINK_T.FromXml(s, out bScanEndTagMember);
                    p.m_SYMBOL_LINK = e;
                    if (bScanEndTagMember)
                    {
                        s.Ensure(14); // </SYMBOL-LINK>
                        if (!IsEndTag(s, "SYMBOL-LINK"))
                        {
                            s.SkipUnknownElements("SYMBOL-LINK");
                        }                    
                        s.m_dwIdx += 13; // </SYMBOL-LINK>
                        if (s.m_aw[s.m_dwIdx] == '>')
                        {
                            s.m_dwIdx ++;
                        } else {
                            s.CloseTag();
                        }                        
                        s.SkipWhitespace();
                    } else 
                    {
                        s.SkipWhitespace();
                    }                    
                }
                s.m_nTOS --;
            }

            // MC-NAME text slot. Ensure(9) covers '<', the seven letters and one following
            // character, and the index then advances 8 past '<MC-NAME'.
            if (bScanEndTag)
            {
                s.m_nTOS ++;
                s.m_asTagStack[s.m_nTOS] = "MC-NAME";
                s.Ensure(9);       
                if (IsNextTag(s, "MC-NAME") && s.bIsEndOfName(8))
                {
                    s.m_dwIdx += 8; // <MC-NAME                    
                    s.SkipAttributes();
                    p.m_MC_NAME = s.GetString();
                    s.Ensure(10); // </MC-NAME>
                    if (!IsEndTag(s, "MC-NAME"))
                    {
                        s.SkipUnknownElements("MC-NAME");
                    }                    
                    s.m_dwIdx += 9; // </MC-NAME>
                    if (s.m_aw[s.m_dwIdx] == '>')
                    {
                        s.m_dwIdx ++;
                    } else {
                        s.CloseTag();
                    }                
                    s.SkipWhitespace();
                }
                s.m_nTOS --;
            }

            // DEF-FILE text slot, which fills m_DEF_FILE. The Ensure(10) and bIsEndOfName(9) pair
            // rejects any longer name beginning with DEF-FILE.
            if (bScanEndTag)
            {
                s.m_nTOS ++;
                s.m_asTagStack[s.m_nTOS] = "DEF-FILE";
                s.Ensure(10);       
                if (IsNextTag(s, "DEF-FILE") && s.bIsEndOfName(9))
                {
                    s.m_dwIdx += 9; // <DEF-FILE                    
                    s.SkipAttributes();
                    p.m_DEF_FILE = s.GetString();
                    s.Ensure(11); // </DEF-FILE>
                    if (!IsEndTag(s, "DEF-FILE"))
                    {
                        s.SkipUnknownElements("DEF-FILE");
                    }                    
                    s.m_dwIdx += 10; // </DEF-FILE>
                    if (s.m_aw[s.m_dwIdx] == '>')
                    {
                        s.m_dwIdx ++;
                    } else {
                        s.CloseTag();
                    }                
                    s.SkipWhitespace();
                }
                s.m_nTOS --;
            }

            // Required polymorphic slot. It runs the same dispatch as ACCESS-FREQ, but a missing
            // TYPE throws.
            if (bScanEndTag)
            {
                s.m_nTOS ++;
                s.m_asTagStack[s.m_nTOS] = "TYPE";
                s.Ensure(6);       
                if (IsNextTag(s, "TYPE") && s.bIsEndOfName(5))
                {
                    s.m_dwIdx += 5; // <TYPE                    
                    bool bCloseTag = true;
                    string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sXmlType == "DDX_REF_T") {                                    
                        DDX_REF_T e = DDX_REF_T.FromXml(s, out bCloseTag);
                        p.m_TYPE = e;
                    } else if (sXmlType == "MO_CT_T") {                                    
                        MO_CT_T e = MO_CT_T.FromXml(s, out bCloseTag);
                        p.m_TYPE = e;
                    } else if (sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {                                    
                        MO_STRUCT_INSTANCE_MEMBER_DATA_T e = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bCloseTag);
                        p.m_TYPE = e;
                    } else if (sXmlType == "MO_ACTION-MEMBER-T") {                                    
                        MO_ACTION_MEMBER_T e = MO_ACTION_MEMBER_T.FromXml(s, out bCloseTag);
                        p.m_TYPE = e;
                    } else if (sXmlType == "MO_CNT-ELEM-REF_T") {                                    
                        MO_CNT_ELEM_REF_T e = MO_CNT_ELEM_REF_T.FromXml(s, out bCloseTag);
                        p.m_TYPE = e;
                    } else if (sXmlType == "MO_CIP-CONFIGURATION_T") {                                    
                        MO_CIP_CONFIGURATION_T e = MO_CIP_CONFIGURATION_T.FromXml(s, out bCloseTag);
                        p.m_TYPE = e;
                    } else if (sXmlType == "MO_CONFIGURATION-BASE-VALUE_T") {                                    
                        MO_CONFIGURATION_BASE_VALUE_T e = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bCloseTag);
                        p.m_TYPE = e;
                    } else if (sXmlType == "MO_DATA-VARIANT-CONFIG_T") {                                    
                        MO_DATA_VARIANT_CONFIG_T e = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bCloseTag);
                        p.m_TYPE = e;
                    } else if (sXmlType == "MO_DATA-VARIANT_T") {                                    
                        MO_DATA_VARIANT_T e = MO_DATA_VARIANT_T.FromXml(s, out bCloseTag);
                        p.m_TYPE = e;
                    } else if (sXmlType == "MO_CRITERION-VALUE_T") {                                    
                        MO_CRITERION_VALUE_T e = MO_CRITERION_VALUE_T.FromXml(s, out bCloseTag);
                        p.m_TYPE = e;
                    } else if (sXmlType == "MO_ENUM-TYPE-REF_T") {                                    
                        MO_ENUM_TYPE_REF_T e = MO_ENUM_TYPE_REF_T.FromXml(s, out bCloseTag);
                        p.m_TYPE = e;
                    } else if (sXmlType == "CONNECTION-POINT-REF_T") {                                    
                        CONNECTION_POINT_REF_T e = CONNECTION_POINT_REF_T.FromXml(s, out bCloseTag);
                        p.m_TYPE = e;
                    } else if (sXmlType == "RASTER-SETUP_T") {                                    
                        RASTER_SETUP_T e = RASTER_SETUP_T.FromXml(s, out bCloseTag);
                        p.m_TYPE = e;
                    }
                    if (bCloseTag)
                    {
                        s.Ensure(7); // </TYPE>
                        if (!IsEndTag(s, "TYPE"))
                        {
                            s.SkipUnknownElements("TYPE");
                        }                    
                        s.m_dwIdx += 6; // </TYPE>
                        if (s.m_aw[s.m_dwIdx] == '>')
                        {
                            s.m_dwIdx ++;
                        } else {
                            s.CloseTag();
                        }                        
                        s.SkipWhitespace();
                    } else 
                    {
                        s.SkipWhitespace();
                    }                    
                } else {
                    // TYPE is required, so any element left before this slot throws here,
                    // including a second ACCESS-FREQ, because no slot after ACCESS-FREQ accepts
                    // that name. Once CONF-UNIT is stored, an unexpected element after it throws
                    // at this point rather than being skipped.
                    throw new XmlScanException(Error.ElementNotOptional, "TYPE");
                }
                s.m_nTOS --;
            }

            // ARRAYSIZE list slot. Zero elements leave m_ARRAYSIZE null, and each V_VF_T is read
            // without type dispatch.
            if (bScanEndTag)
            {
                s.m_nTOS ++;
                s.m_asTagStack[s.m_nTOS] = "ARRAYSIZE";
                for (;;)
                {                        
                    s.Ensure(11);       
                    if (IsNextTag(s, "ARRAYSIZE") && s.bIsEndOfName(10))
                    {
                        s.m_dwIdx += 10; // <ARRAYSIZE                    
                        if (p.m_ARRAYSIZE == null)
                            p.m_ARRAYSIZE = new List<V_VF_T>();
                        bool bScanEndTagMember;
                        V_VF_T e = V_VF_T.FromXml(s, out bScanEndTagMember);
                        p.m_ARRAYSIZE.Add(e);
                        if (bScanEndTagMember)
                        {
                            s.Ensure(12); // </ARRAYSIZE>
                            if (!IsEndTag(s, "ARRAYSIZE"))
                            {
                                s.SkipUnknownElements("ARRAYSIZE");
                            }                    
                            s.m_dwIdx += 11; // </ARRAYSIZE>
                            if (s.m_aw[s.m_dwIdx] == '>')
                            {
                                s.m_dwIdx ++;
                            } else {
                                s.CloseTag();
                            }                        
                            s.SkipWhitespace();
                        } else 
                        {
                            s.SkipWhitespace();
                        }                    
                    } else {
                        break; // no more member in list (which contains at least 0 entries)
                    }
                }   
                if (p.m_ARRAYSIZE != null) p.m_ARRAYSIZE.TrimExcess();
                s.m_nTOS --;
            }

            // The choice comes after ARRAYSIZE and before the flags, which is where ToXml calls
            // ToXml_Choice_Manual.
            if (bScanEndTag)
            {
                SW_COMPLEX_INSTANCE_T.FromXml_Choice_Manual(s, p); // // xsd2code choice's of Class-Members
            }

            // Optional bool. GetBoolean parses the content, and the Specified field is set
            // directly, so an element holding false still counts as present and is written back by
            // ToXml.
            if (bScanEndTag)
            {
                s.m_nTOS ++;
                s.m_asTagStack[s.m_nTOS] = "VOLATILE"; // optional 'bool' member
                s.Ensure(10);
                if (IsNextTag(s, "VOLATILE") && s.bIsEndOfName(9)) 
                {
                    s.m_dwIdx += 9;
                    s.SkipAttributes();
                    p.m_VOLATILE = s.GetBoolean();
                    p.m_VOLATILESpecified = true;
                    
                    s.Ensure(11); // </VOLATILE>
                    if (!IsEndTag(s, "VOLATILE"))
                    {
                        s.SkipUnknownElements("VOLATILE");
                    }                    
                    s.m_dwIdx += 10; // </VOLATILE>
                    if (s.m_aw[s.m_dwIdx] == '>')
                    {
                        s.m_dwIdx ++;
                    } else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS --;
            }

            // Same handling as VOLATILE. Ensure(7) and bIsEndOfName(6) cover '<', CONST and the
            // character after it.
            if (bScanEndTag)
            {
                s.m_nTOS ++;
                s.m_asTagStack[s.m_nTOS] = "CONST"; // optional 'bool' member
                s.Ensure(7);
                if (IsNextTag(s, "CONST") && s.bIsEndOfName(6)) 
                {
                    s.m_dwIdx += 6;
                    s.SkipAttributes();
                    p.m_CONST = s.GetBoolean();
                    p.m_CONSTSpecified = true;
                    
                    s.Ensure(8); // </CONST>
                    if (!IsEndTag(s, "CONST"))
                    {
                        s.SkipUnknownElements("CONST");
                    }                    
                    s.m_dwIdx += 7; // </CONST>
                    if (s.m_aw[s.m_dwIdx] == '>')
                    {
                        s.m_dwIdx ++;
                    } else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS --;
            }

            // Same handling as VOLATILE, for the last slot. Ensure(8) and bIsEndOfName(7) cover
            // '<', STATIC and the following character.
            if (bScanEndTag)
            {
                s.m_nTOS ++;
                s.m_asTagStack[s.m_nTOS] = "STATIC"; // optional 'bool' member
                s.Ensure(8);
                if (IsNextTag(s, "STATIC") && s.bIsEndOfName(7)) 
                {
                    s.m_dwIdx += 7;
                    s.SkipAttributes();
                    p.m_STATIC = s.GetBoolean();
                    p.m_STATICSpecified = true;
                    
                    s.Ensure(9); // </STATIC>
                    if (!IsEndTag(s, "STATIC"))
                    {
                        s.SkipUnknownElements("STATIC");
                    }                    
                    s.m_dwIdx += 8; // </STATIC>
                    if (s.m_aw[s.m_dwIdx] == '>')
                    {
                        s.m_dwIdx ++;
                    } else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS --;
            }

            // Anything left unread before this element's end tag is handled by the caller. In this
            // file's own member blocks, that means SkipUnknownElements runs before the end tag is
            // consumed.
            return p;
        }
        /// <summary>
        /// Backing fields for the choice. FromXml_Choice_Manual assigns them directly, without
        /// going through the setters that clear each other, and ToXml_Choice_Manual reads them
        /// directly.
        /// </summary>
        protected List<SW_COMPLEX_INSTANCE_MEMBER_T> m_MEMBER;
        protected List<SW_COMPLEX_INSTANCE_MEMBER_T> m_A_ELEM;

        /// <summary>
        /// Writes each MEMBER entry and then each A-ELEM entry, skipping null lists and null
        /// entries. Nothing here enforces the choice itself; with the property setters in use, at
        /// most one of the lists is non-null.
        /// </summary>
        void ToXml_Choice_Manual(XmlStreamWriter sbXml)
        { // member of choice is not pair of elements
            if (this.m_MEMBER != null)
            {
                foreach (SW_COMPLEX_INSTANCE_MEMBER_T cur in this.m_MEMBER)
                {
                    if (cur != null)
                        cur.ToXml(sbXml, "MEMBER", "SW_COMPLEX-INSTANCE-MEMBER_T");
                }
            }
            if (this.m_A_ELEM != null)
            {
                foreach (SW_COMPLEX_INSTANCE_MEMBER_T cur in this.m_A_ELEM)
                {
                    if (cur != null)
                        cur.ToXml(sbXml, "A-ELEM", "SW_COMPLEX-INSTANCE-MEMBER_T");
                }
            }
        }

        /// <summary>
        /// Reads a run of MEMBER elements and then a run of A-ELEM elements, storing a run only if
        /// it held at least one element. Each run is bracketed by PushTag and PopTag instead of the
        /// direct m_nTOS updates FromXml uses.
        /// </summary>
        static unsafe void FromXml_Choice_Manual(XmlScanner s, SW_COMPLEX_INSTANCE_T p)
        { // member of choice is not pair of elements
            string sTag = "MEMBER";
            s.PushTag(sTag);
            List<SW_COMPLEX_INSTANCE_MEMBER_T> l = null;
            for (;;)
            {                        
                // For MEMBER, Ensure(sTag.Length + 2) is 8: '<', six letters and one more
                // character.
                s.Ensure(sTag.Length + 2);                
                // The '<' and first-letter tests reject most text cheaply. _bIsTag then does the
                // full name check, starting at the index just after '<'.
                if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx+1] != 'M' || !s._bIsTag(sTag, s.m_dwIdx + 1))
                    break;
                                
                // Advances past '<MEMBER', 7 characters, leaving the scanner at the attributes for
                // SW_COMPLEX_INSTANCE_MEMBER_T.FromXml.
                s.m_dwIdx += (uint)(sTag.Length + 1); // <MEMBER
                if (l == null)
                    l = new List<SW_COMPLEX_INSTANCE_MEMBER_T>();
                bool bScanEndTagMember;
                SW_COMPLEX_INSTANCE_MEMBER_T e = SW_COMPLEX_INSTANCE_MEMBER_T.FromXml(s, out bScanEndTagMember);
                l.Add(e);
                
                // _CloseTag consumes the end tag only when the member had content. A self-closing
                // MEMBER needs nothing more.
                if (bScanEndTagMember)
                    s._CloseTag(sTag);// </MEMBER>
            }   
            if (l != null) l.TrimExcess();
            
            s.PopTag();
            // The field is assigned only when a list was built, so zero MEMBER elements leave
            // m_MEMBER null rather than empty.
            if (l != null)
            {
                p.m_MEMBER = l;
            }            
            


            // A-ELEM is read with the same steps as MEMBER. Its fast pre-check uses 'A', and its
            // Ensure is 8, the six characters of A-ELEM plus two.
            string sTag2 = "A-ELEM";
            s.PushTag(sTag2);
            List<SW_COMPLEX_INSTANCE_MEMBER_T> l2 = null;
            for (;;)
            {                        
                s.Ensure(sTag2.Length + 2);                
                if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx+1] != 'A' || !s._bIsTag(sTag2, s.m_dwIdx + 1))
                    break;
                                
                s.m_dwIdx += (uint)(sTag2.Length + 1); // <A-ELEM
                // Choice rule: an A-ELEM that follows at least one MEMBER throws
                // ChoiceMemberAlreadyAssigned. The check runs after the index has already moved
                // past '<A-ELEM'. A MEMBER appearing after A-ELEM elements is not read by this
                // method.
                if (p.m_MEMBER != null)
                    throw new XmlScanException(Error.ChoiceMemberAlreadyAssigned, sTag2);
                if (l2 == null)
                    l2 = new List<SW_COMPLEX_INSTANCE_MEMBER_T>();
                bool bScanEndTagMember;
                SW_COMPLEX_INSTANCE_MEMBER_T e = SW_COMPLEX_INSTANCE_MEMBER_T.FromXml(s, out bScanEndTagMember);
                l2.Add(e);
                
                if (bScanEndTagMember)
                    s._CloseTag(sTag2);// </A-ELEM>
            }   
            if (l2 != null) l2.TrimExcess();
            
            s.PopTag();
            if (l2 != null)
            {
                // The A-ELEM list is stored through the field, like MEMBER above. On a fresh
                // object m_MEMBER is then null, because the throw above prevents both lists from
                // being filled.
                p.m_A_ELEM = l2;
            }            
        }

        // '<' followed by the element name at the current scanner position
        static unsafe bool IsNextTag(XmlScanner s, string sName)
        {
            // Reads sName.Length + 1 characters from the current index without checking what
            // follows the name. For TYPE it also accepts <TYPES, so callers call Ensure first and
            // pair this check with bIsEndOfName.
            if (s.m_aw[s.m_dwIdx] != '<')
                return false;
            for (int i = 0; i < sName.Length; i++)
            {
                if (s.m_aw[s.m_dwIdx + 1 + (uint)i] != sName[i])
                    return false;
            }
            return true;
        }

        // '</' followed by the element name at the current scanner position
        static unsafe bool IsEndTag(XmlScanner s, string sName)
        {
            // Reads sName.Length + 2 characters without consuming them. For SHORT-NAME that is 12
            // of the 13 characters the caller ensures, and the caller then advances the index by
            // that same sName.Length + 2 itself.
            if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 1] != '/')
                return false;
            for (int i = 0; i < sName.Length; i++)
            {
                if (s.m_aw[s.m_dwIdx + 2 + (uint)i] != sName[i])
                    return false;
            }
            return true;
        }
    }
}
