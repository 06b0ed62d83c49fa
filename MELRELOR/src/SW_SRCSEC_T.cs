/*
 * Converts one XML element type to a C# object and back. The class adds two text values, a flag
 * with a companion "specified" switch, and a list of nested objects of its own type; the ID, short
 * name, long names, descriptions, SDGs and configuration unit come from the base class. ToXml
 * writes all of these as child elements in one fixed order and recurses into MEMBER children.
 * FromXml reads the same order from a scanner over a UTF-16 buffer, matching tag names by
 * comparing raw integers. It requires the ID attribute and SHORT-NAME, and it leaves the element's
 * own closing tag for its caller to consume.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
namespace MELRELOR {
///<comment>
/// Purpose: Class definitions for SW-SRCSEC-T
///</comment>
public class SW_SRCSEC_T : SW_ENTITY_T {
    /// <summary>
    /// Null means absent: ToXml writes no BEGIN-SEC element, and FromXml assigns this field only
    /// when that element is present.
    /// </summary>
    protected string m_BEGIN_SEC;
    /// <remarks/>
    public string BEGIN_SEC {
        get => m_BEGIN_SEC;
        set => m_BEGIN_SEC = value;
    }
    
    /// <summary>
    /// Follows the same null-means-absent rule as m_BEGIN_SEC, for the END-SEC element.
    /// </summary>
    protected string m_END_SEC;
    /// <remarks/>
    public string END_SEC {
        get => m_END_SEC;
        set => m_END_SEC = value;
    }
    
    /// <summary>
    /// A bool cannot be null, so whether INDIV-SEC is present is tracked separately in
    /// m_INDIV_SECSpecified.
    /// </summary>
    protected bool m_INDIV_SEC;
    /// <remarks/>
    public bool INDIV_SEC {
        get => m_INDIV_SEC;
        set { 
            m_INDIV_SEC = value;
            // Setting the value through the property also marks it as present, so ToXml writes
            // INDIV-SEC even when the value assigned is false.
            m_INDIV_SECSpecified = true;
        }
    }
    
    /// <summary>
    /// Clearing this after a value was set keeps the value but stops ToXml from writing INDIV-SEC.
    /// </summary>
    protected bool m_INDIV_SECSpecified;
    /// <remarks/>
    public bool INDIV_SECSpecified {
        get => m_INDIV_SECSpecified;
        set => m_INDIV_SECSpecified = value;
    }

    /// <summary>
    /// Nested entries of this same type. FromXml leaves the list null when no MEMBER element
    /// exists, and ToXml writes nothing for a null or empty list.
    /// </summary>
    protected List<SW_SRCSEC_T> m_MEMBER;
    /// <remarks/>
    public List<SW_SRCSEC_T> MEMBER {
        get => m_MEMBER;
        set => m_MEMBER = value;
    }
#region ToXml, FromXml
#pragma warning restore 612
    /// <summary>
    /// sTag is the element name to emit, and sType is the type the caller expects at that position.
    /// The method writes the start tag with the ID attribute, the children in schema order, and
    /// then the matching end tag.
    /// </summary>
    internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType) {
        // Space estimate for the start tag. For example, sTag "MEMBER" (6) and ID "ab" (2) give
        // 5+6+6+16+11+12 = 56 units.
        int nReserve = 5 /*len nref: 3,11*/+ (sTag).Length /*len nref: 1*/+6 /*len name: 2*/+(null==m_ID?0:(m_ID).Length*8)/*ext. length(id)#e=6#n*/+11 /*len type: 11*/+12 /*misc. len #<>/r/n#tag2#*/;
        // The start tag below is written with InternalAppend after this reservation, while the
        // child content further down uses Append.
        sbXml.Ensure((uint) nReserve);
        sbXml.InternalAppend('<');
        sbXml.InternalAppend(sTag);
        // An xsi:type attribute is added only when the caller expected a different type. MEMBER
        // children are written with sType "SW_SRCSEC_T", so they never carry it.
        if(sType != "SW_SRCSEC_T") { // else ToXml has already set the right XML type         
            sbXml.InternalAppend(" xsi:type=\"SW_SRCSEC_T\"");
        }
        sbXml.InternalAppend(" ID=\"");
        // The ID value passes through EncodeAppend rather than being written raw, unlike the fixed
        // markup around it.
        sbXml.EncodeAppend(m_ID);
        sbXml.InternalAppend('\"');
        sbXml.InternalAppend('>', '\r', '\n');
        // This order must match the fixed sequence FromXml checks. If an element is moved, FromXml
        // would not recognise it in its slot when the output is read back.
        if(null!=m_SHORT_NAME) { m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME"); }
        // Null entries inside the lists are skipped instead of producing empty elements.
        if(null!=m_LONG_NAME)             foreach(var item in m_LONG_NAME) { if (null != item) item.ToXml(sbXml, "LONG-NAME"); }
        if(null!=m_DESC)             foreach(var item in m_DESC) { if (null != item) item.ToXml(sbXml, "DESC"); }
        if(null!=m_ASAM_SDGS) { m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS"); }
        // Text children are written with EncodeAppend between literal tags, each followed by CRLF.
        if(m_CONF_UNIT!=null) {
            sbXml.Append("<CONF-UNIT>");
            sbXml.EncodeAppend(m_CONF_UNIT);
            sbXml.Append("</CONF-UNIT>\r\n");
        }
        if(m_BEGIN_SEC!=null) {
            sbXml.Append("<BEGIN-SEC>");
            sbXml.EncodeAppend(m_BEGIN_SEC);
            sbXml.Append("</BEGIN-SEC>\r\n");
        }
        if(m_END_SEC!=null) {
            sbXml.Append("<END-SEC>");
            sbXml.EncodeAppend(m_END_SEC);
            sbXml.Append("</END-SEC>\r\n");
        }
        // Example: when INDIV_SEC was set to false through the property, this writes
        // <INDIV-SEC>false</INDIV-SEC>; when it was never set, nothing is written.
        if(m_INDIV_SECSpecified) {
            sbXml.Append("<INDIV-SEC>");
            if(m_INDIV_SEC) { sbXml.Append("true"); } else { sbXml.Append("false"); }
            sbXml.Append("</INDIV-SEC>\r\n");
        }
        // Each member writes itself recursively under the tag MEMBER, with nesting as deep as the
        // data.
        if(null!=m_MEMBER)             foreach(var item in m_MEMBER) { if (null != item) item.ToXml(sbXml, "MEMBER", "SW_SRCSEC_T"); }
        // A fresh reservation for the end tag: 5 plus the tag length.
        sbXml.Ensure((uint)(5 /*len nref: 3,11*/+ (sTag).Length /*len nref: 1*/));
        sbXml.InternalAppend('<', '/');
        sbXml.InternalAppend(sTag);
        sbXml.InternalAppend('>','\r','\n');
    }
#pragma warning restore 1591
    /// <summary>
    /// The scanner index is expected just after the element name. bScanEndTag reports false for a
    /// self-closing element; when it is true, the index is left at this element's closing tag, and
    /// the caller must consume it.
    /// </summary>
    internal static unsafe SW_SRCSEC_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag) {
        SW_SRCSEC_T tReturn = new SW_SRCSEC_T();
        // Tracks whether ID was seen, both to reject a repeat and to enforce that it is present.
        bool bIsID = false;
        while(true) { // Attributes:
            s.SkipWhitespace();
            // Three units cover "ID=", which is tested next.
            s.Ensure(3);
            s.m_sCurAttr = "ID";
            // Reads two UTF-16 units as a single uint (little-endian, as the ' DI' comment shows)
            // and then checks the third unit for '='.
            if (0x440049u /* ' DI' */ == *(uint*)((ushort*)s.m_aw + s.m_dwIdx) && 0x3d /* '=' */ == *((ushort*)s.m_aw+(s.m_dwIdx+2))) {
                s.m_dwIdx+=3;
                // A second ID attribute is an error rather than overwriting the first.
                if (bIsID) throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");
                // GetAttrString reads the value, and the loop continues with the next attribute.
                tReturn.m_ID = s.GetAttrString();
                bIsID = true;
            }
            else if (  (0x3e /* '>' */ == *((ushort*)s.m_aw+(s.m_dwIdx)))
                     || (0x2f /* '/' */ == *((ushort*)s.m_aw+(s.m_dwIdx+0)) && 0x3e /* '>' */ == *((ushort*)s.m_aw+(s.m_dwIdx+1)))) 
                break;
            else s.SkipAttribute();
        }
        // The current-attribute name is cleared once the attribute loop ends, after being set to
        // "ID" before each check.
        s.m_sCurAttr = null;
        // A missing ID throws, so any object returned by this method came from an element carrying
        // an ID.
        if(!bIsID) throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "SW_SRCSEC_T");
        // '>' means content follows. Anything else at this point was "/>", so bCloseTag decides
        // whether child elements and an end tag come next.
        bScanEndTag = true;
        if(0x3e /* '>' */ == *((ushort*)s.m_aw+(s.m_dwIdx)))
            { s.m_dwIdx++; }
        else bScanEndTag = s.bCloseTag();
        s.SkipWhitespace();
        // Child elements are parsed only for a non-self-closing start tag. Otherwise the object
        // keeps only its ID.
        if(bScanEndTag) { // Elements:
                                                                                                            // Pushes the expected child name onto the scanner's
                                                                                                            // tag stack. Each later section replaces the top
                                                                                                            // entry, and the final pop restores the depth this
                                                                                                            // method found on entry.
                                                                                                            s.m_asTagStack[++s.m_nTOS] = "SHORT-NAME";
            // Twelve units cover the 11 of "<SHORT-NAME" plus the unit at offset 11 passed to
            // bIsEndOfName.
            s.Ensure(12);
            // m_dwIdx*2 converts the index to a byte offset, and +2 skips '<'. Each uint covers
            // two characters, so the OR of the XORs is zero only when every pair matches.
            // bIsEndOfName then rejects a longer tag that shares this prefix.
            if (0x3c /* '<' */             == *((ushort*)s.m_aw + s.m_dwIdx) && 0x53 /* 'S' */ == *((ushort*)s.m_aw+(s.m_dwIdx+1)) 
              && 0 == (((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+2)))^0x480053 /* ' HS' */
                     |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+6)))^0x52004F /* ' RO' */
                     |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+10)))^0x2D0054 /* ' -T' */
                     |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+14)))^0x41004E /* ' AN' */
                     |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+18)))^0x45004D /* ' EM' */)
              && s.bIsEndOfName(11))
            {
                // Skips "<SHORT-NAME" (1 + 10 units) and leaves the child's attributes for the
                // child's own FromXml.
                s.m_dwIdx+=11;
                bool bScanEndTagChild;
                // Follows the same contract as this method: when bScanEndTagChild is true, the
                // index sits on the child's closing tag.
                tReturn.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bScanEndTagChild);
                if(bScanEndTagChild) {
                    // Thirteen units cover "</SHORT-NAME" (12) and the '>' that may follow.
                    s.Ensure(13);
                    // If the closing tag does not follow, SkipUnknownElements is called with the
                    // tag name. The code then proceeds as if the index sits on "</SHORT-NAME".
                    if (0 != (((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2  )))^0x2F003C /* '</' */
                            |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+4)))^0x480053 /* ' HS' */
                            |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+8)))^0x52004F /* ' RO' */
                            |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+12)))^0x2D0054 /* ' -T' */
                            |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+16)))^0x41004E /* ' AN' */
                            |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+20)))^0x45004D /* ' EM' */))
                        s.SkipUnknownElements("SHORT-NAME");                    
                    // Moves past "</SHORT-NAME". A '>' is consumed directly; otherwise CloseTag
                    // handles what remains.
                    s.m_dwIdx+=12;
                    if (0x3e /* '>' */ == *((ushort*)s.m_aw + s.m_dwIdx)) {
                        s.m_dwIdx++;
                    }
                    else s.CloseTag();
                    s.SkipWhitespace();
                }
                else s.SkipWhitespace();
            }
            else { throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "SHORT-NAME"); }
            // Replaces the stack top in place: m_nTOS-- followed by ++ keeps the depth unchanged.
            s.m_nTOS--;s.m_asTagStack[++s.m_nTOS] = "LONG-NAME";
            while(true) { s.Ensure(11); // Loop checked out
                // LONG-NAME may repeat. The loop stops at the first element that is not exactly
                // LONG-NAME, which leaves it for the next section.
                if (0x3c /* '<' */ != *((ushort*)s.m_aw + s.m_dwIdx) || 0x4c /* 'L' */ != *((ushort*)s.m_aw+(s.m_dwIdx+1)) ||
                    0 != (((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+2)))^0x4F004C /* ' OL' */
                            |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+6)))^0x47004E /* ' GN' */
                            |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+10)))^0x4E002D /* ' N-' */
                            |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+14)))^0x4D0041 /* ' MA' */
                            |((*(ushort*)((byte*)s.m_aw + s.m_dwIdx*2+18)))^0x45 /* 'E' */)
                    || !s.bIsEndOfName(10)
                    )
                    break;
                // Skips "<LONG-NAME" (1 + 9 units).
                s.m_dwIdx+=10;
                // The list is created on the first match, so an element with no LONG-NAME keeps
                // null rather than an empty list.
                if (null == tReturn.m_LONG_NAME) { tReturn.m_LONG_NAME = new List<LONG_NAME>(); }
                bool bScanEndTagChild;
                tReturn.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bScanEndTagChild));
                // Twelve units cover "</LONG-NAME" (11) plus a possible '>'.
                if(bScanEndTagChild) { s.Ensure(12);
                    if (0 != (((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2  )))^0x2F003C /* '</' */
                            |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+4)))^0x4F004C /* ' OL' */
                            |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+8)))^0x47004E /* ' GN' */
                            |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+12)))^0x4E002D /* ' N-' */
                            |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+16)))^0x4D0041 /* ' MA' */
                            |((*(ushort*)((byte*)s.m_aw + s.m_dwIdx*2+20)))^0x45 /* 'E' */))
                        s.SkipUnknownElements("LONG-NAME");                    
                    s.m_dwIdx+=11;
                    if (0x3e /* '>' */ == *((ushort*)s.m_aw + s.m_dwIdx)) s.m_dwIdx++;
                    else s.CloseTag();
                    s.SkipWhitespace();
                }
                else s.SkipWhitespace();                
            }
            // Shrinks the list's capacity to its count once no further items can be added.
            if(tReturn.m_LONG_NAME!=null) tReturn.m_LONG_NAME.TrimExcess();
            // DESC repeats and is handled exactly like LONG-NAME, with "<DESC" taking 5 units.
            s.m_nTOS--;s.m_asTagStack[++s.m_nTOS] = "DESC";
            while(true) { s.Ensure(6); // Loop checked out
                if (0x3c /* '<' */ != *((ushort*)s.m_aw + s.m_dwIdx) || 0x44 /* 'D' */ != *((ushort*)s.m_aw+(s.m_dwIdx+1)) ||
                    0 != (((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+2)))^0x450044 /* ' ED' */
                            |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+6)))^0x430053 /* ' CS' */)
                    || !s.bIsEndOfName(5)
                    )
                    break;
                s.m_dwIdx+=5;
                if (null == tReturn.m_DESC) { tReturn.m_DESC = new List<DESC>(); }
                bool bScanEndTagChild;
                tReturn.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bScanEndTagChild));
                if(bScanEndTagChild) { s.Ensure(7);
                    if (0 != (((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2  )))^0x2F003C /* '</' */
                            |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+4)))^0x450044 /* ' ED' */
                            |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+8)))^0x430053 /* ' CS' */))
                        s.SkipUnknownElements("DESC");                    
                    s.m_dwIdx+=6;
                    if (0x3e /* '>' */ == *((ushort*)s.m_aw + s.m_dwIdx)) s.m_dwIdx++;
                    else s.CloseTag();
                    s.SkipWhitespace();
                }
                else s.SkipWhitespace();
            }
            if(tReturn.m_DESC!=null) tReturn.m_DESC.TrimExcess();
            // ASAM-SDGS is optional: when it does not match, parsing falls through without
            // throwing.
            s.m_nTOS--;s.m_asTagStack[++s.m_nTOS] = "ASAM-SDGS";
            s.Ensure(11);
            if (0x3c /* '<' */             == *((ushort*)s.m_aw + s.m_dwIdx) && 0x41 /* 'A' */ == *((ushort*)s.m_aw+(s.m_dwIdx+1)) 
              && 0 == (((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+2)))^0x530041 /* ' SA' */
                     |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+6)))^0x4D0041 /* ' MA' */
                     |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+10)))^0x53002D /* ' S-' */
                     |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+14)))^0x470044 /* ' GD' */
                     |((*(ushort*)((byte*)s.m_aw + s.m_dwIdx*2+18)))^0x53 /* 'S' */)
              && s.bIsEndOfName(10))
            {
                s.m_dwIdx+=10;
                bool bScanEndTagChild;
                tReturn.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bScanEndTagChild);
                if(bScanEndTagChild) {
                    s.Ensure(12);
                    if (0 != (((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2  )))^0x2F003C /* '</' */
                            |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+4)))^0x530041 /* ' SA' */
                            |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+8)))^0x4D0041 /* ' MA' */
                            |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+12)))^0x53002D /* ' S-' */
                            |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+16)))^0x470044 /* ' GD' */
                            |((*(ushort*)((byte*)s.m_aw + s.m_dwIdx*2+20)))^0x53 /* 'S' */))
                        s.SkipUnknownElements("ASAM-SDGS");                    
                    s.m_dwIdx+=11;
                    if (0x3e /* '>' */ == *((ushort*)s.m_aw + s.m_dwIdx)) {
                        s.m_dwIdx++;
                    }
                    else s.CloseTag();
                    s.SkipWhitespace();
                }
                else s.SkipWhitespace();
            }
            // CONF-UNIT is an optional text element that goes into the base-class
            // configuration-unit field.
            s.m_nTOS--;s.m_asTagStack[++s.m_nTOS] = "CONF-UNIT";
            s.Ensure(11);
            if (0x3c /* '<' */             == *((ushort*)s.m_aw + s.m_dwIdx) && 0x43 /* 'C' */ == *((ushort*)s.m_aw+(s.m_dwIdx+1)) 
              && 0 == (((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+2)))^0x4F0043 /* ' OC' */
                     |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+6)))^0x46004E /* ' FN' */
                     |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+10)))^0x55002D /* ' U-' */
                     |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+14)))^0x49004E /* ' IN' */
                     |((*(ushort*)((byte*)s.m_aw + s.m_dwIdx*2+18)))^0x54 /* 'T' */)
              && s.bIsEndOfName(10))
            {
                s.m_dwIdx+=10;
                // Any attributes on the text element are discarded, and GetString reads the
                // content up to its end tag.
                s.SkipAttributes();
                tReturn.m_CONF_UNIT = s.GetString();
                s.Ensure(12);
                // There is no bScanEndTag check for text elements; the closing tag is matched
                // directly after the content.
                if (0 != (((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2  )))^0x2F003C /* '</' */
                        |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+4)))^0x4F0043 /* ' OC' */
                        |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+8)))^0x46004E /* ' FN' */
                        |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+12)))^0x55002D /* ' U-' */
                        |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+16)))^0x49004E /* ' IN' */
                        |((*(ushort*)((byte*)s.m_aw + s.m_dwIdx*2+20)))^0x54 /* 'T' */))
                    s.SkipUnknownElements("CONF-UNIT");                    
                s.m_dwIdx+=11;
                if (0x3e /* '>' */ == *((ushort*)s.m_aw + s.m_dwIdx)) {
                    s.m_dwIdx++;
                }
                else s.CloseTag();
                s.SkipWhitespace();
            }
            // BEGIN-SEC is optional text, read the same way as CONF-UNIT.
            s.m_nTOS--;s.m_asTagStack[++s.m_nTOS] = "BEGIN-SEC";
            s.Ensure(11);
            if (0x3c /* '<' */             == *((ushort*)s.m_aw + s.m_dwIdx) && 0x42 /* 'B' */ == *((ushort*)s.m_aw+(s.m_dwIdx+1)) 
              && 0 == (((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+2)))^0x450042 /* ' EB' */
                     |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+6)))^0x490047 /* ' IG' */
                     |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+10)))^0x2D004E /* ' -N' */
                     |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+14)))^0x450053 /* ' ES' */
                     |((*(ushort*)((byte*)s.m_aw + s.m_dwIdx*2+18)))^0x43 /* 'C' */)
              && s.bIsEndOfName(10))
            {
                s.m_dwIdx+=10;
                s.SkipAttributes();
                tReturn.m_BEGIN_SEC = s.GetString();
                s.Ensure(12);
                if (0 != (((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2  )))^0x2F003C /* '</' */
                        |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+4)))^0x450042 /* ' EB' */
                        |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+8)))^0x490047 /* ' IG' */
                        |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+12)))^0x2D004E /* ' -N' */
                        |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+16)))^0x450053 /* ' ES' */
                        |((*(ushort*)((byte*)s.m_aw + s.m_dwIdx*2+20)))^0x43 /* 'C' */))
                    s.SkipUnknownElements("BEGIN-SEC");                    
                s.m_dwIdx+=11;
                if (0x3e /* '>' */ == *((ushort*)s.m_aw + s.m_dwIdx)) {
                    s.m_dwIdx++;
                }
                else s.CloseTag();
                s.SkipWhitespace();
            }
            // END-SEC is optional text. "<END-SEC" is 8 units, so the checks use 9 and 10 instead
            // of 11 and 12.
            s.m_nTOS--;s.m_asTagStack[++s.m_nTOS] = "END-SEC";
            s.Ensure(9);
            if (0x3c /* '<' */             == *((ushort*)s.m_aw + s.m_dwIdx) && 0x45 /* 'E' */ == *((ushort*)s.m_aw+(s.m_dwIdx+1)) 
              && 0 == (((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+2)))^0x4E0045 /* ' NE' */
                     |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+6)))^0x2D0044 /* ' -D' */
                     |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+10)))^0x450053 /* ' ES' */
                     |((*(ushort*)((byte*)s.m_aw + s.m_dwIdx*2+14)))^0x43 /* 'C' */)
              && s.bIsEndOfName(8))
            {
                s.m_dwIdx+=8;
                s.SkipAttributes();
                tReturn.m_END_SEC = s.GetString();
                s.Ensure(10);
                if (0 != (((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2  )))^0x2F003C /* '</' */
                        |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+4)))^0x4E0045 /* ' NE' */
                        |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+8)))^0x2D0044 /* ' -D' */
                        |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+12)))^0x450053 /* ' ES' */
                        |((*(ushort*)((byte*)s.m_aw + s.m_dwIdx*2+16)))^0x43 /* 'C' */))
                    s.SkipUnknownElements("END-SEC");                    
                s.m_dwIdx+=9;
                if (0x3e /* '>' */ == *((ushort*)s.m_aw + s.m_dwIdx)) {
                    s.m_dwIdx++;
                }
                else s.CloseTag();
                s.SkipWhitespace();
            }
            // INDIV-SEC is an optional boolean element.
            s.m_nTOS--;s.m_asTagStack[++s.m_nTOS] = "INDIV-SEC";
            s.Ensure(11);
            if (0x3c /* '<' */             == *((ushort*)s.m_aw + s.m_dwIdx) && 0x49 /* 'I' */ == *((ushort*)s.m_aw+(s.m_dwIdx+1)) 
              && 0 == (((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+2)))^0x4E0049 /* ' NI' */
                     |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+6)))^0x490044 /* ' ID' */
                     |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+10)))^0x2D0056 /* ' -V' */
                     |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+14)))^0x450053 /* ' ES' */
                     |((*(ushort*)((byte*)s.m_aw + s.m_dwIdx*2+18)))^0x43 /* 'C' */)
              && s.bIsEndOfName(10))
            {
                s.m_dwIdx+=10;
                s.SkipAttributes();
                // The flag is marked as specified whatever value GetBoolean returns, so a parsed
                // false is written again by ToXml.
                tReturn.m_INDIV_SEC = s.GetBoolean();
                tReturn.m_INDIV_SECSpecified = true;
                s.Ensure(12);
                if (0 != (((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2  )))^0x2F003C /* '</' */
                        |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+4)))^0x4E0049 /* ' NI' */
                        |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+8)))^0x490044 /* ' ID' */
                        |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+12)))^0x2D0056 /* ' -V' */
                        |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+16)))^0x450053 /* ' ES' */
                        |((*(ushort*)((byte*)s.m_aw + s.m_dwIdx*2+20)))^0x43 /* 'C' */))
                    s.SkipUnknownElements("INDIV-SEC");                    
                s.m_dwIdx+=11;
                if (0x3e /* '>' */ == *((ushort*)s.m_aw + s.m_dwIdx)) {
                    s.m_dwIdx++;
                }
                else s.CloseTag();
                s.SkipWhitespace();
            }
            // MEMBER repeats, and each occurrence is parsed recursively as another object of this
            // type.
            s.m_nTOS--;s.m_asTagStack[++s.m_nTOS] = "MEMBER";
            while(true) { s.Ensure(8); // Loop checked out
                if (0x3c /* '<' */ != *((ushort*)s.m_aw + s.m_dwIdx) || 0x4d /* 'M' */ != *((ushort*)s.m_aw+(s.m_dwIdx+1)) ||
                    0 != (((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+2)))^0x45004D /* ' EM' */
                            |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+6)))^0x42004D /* ' BM' */
                            |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+10)))^0x520045 /* ' RE' */)
                    || !s.bIsEndOfName(7)
                    )
                    break;
                s.m_dwIdx+=7;
                if (null == tReturn.m_MEMBER) { tReturn.m_MEMBER = new List<SW_SRCSEC_T>(); }
                bool bScanEndTagChild;
                // The recursive call consumes the nested object's attributes and children. Its
                // closing MEMBER tag is then matched here.
                tReturn.m_MEMBER.Add(SW_SRCSEC_T.FromXml(s, out bScanEndTagChild));
                if(bScanEndTagChild) { s.Ensure(9);
                    if (0 != (((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2  )))^0x2F003C /* '</' */
                            |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+4)))^0x45004D /* ' EM' */
                            |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+8)))^0x42004D /* ' BM' */
                            |((*(uint*)((byte*)s.m_aw + s.m_dwIdx*2+12)))^0x520045 /* ' RE' */))
                        s.SkipUnknownElements("MEMBER");                    
                    s.m_dwIdx+=8;
                    if (0x3e /* '>' */ == *((ushort*)s.m_aw + s.m_dwIdx)) s.m_dwIdx++;
                    else s.CloseTag();
                    s.SkipWhitespace();
                }
                else s.SkipWhitespace();
            }
            // Shrinks the MEMBER list's capacity to its count, as for LONG-NAME and DESC.
            if(tReturn.m_MEMBER!=null) tReturn.m_MEMBER.TrimExcess();
            // Pops the slot pushed for SHORT-NAME, returning the tag stack to its depth on entry.
            s.m_nTOS--; 
        }             
        // The index is left on this element's closing tag, or just after "/>" when bScanEndTag is
        // false.
        return tReturn;
    }
#endregion
}
}
