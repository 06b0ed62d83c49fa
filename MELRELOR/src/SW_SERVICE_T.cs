/*
 * Converts SW_SERVICE_T objects to and from XML text. ToXml writes an element with an ID attribute
 * and then its child elements in a fixed order. FromXml reads them back from an XmlScanner, trying
 * each child name once, in the same order, without going back, so the two methods must agree on
 * that order. FromXml reads the scanner's character buffer directly through unsafe pointers, calls
 * Ensure before each lookahead and advances m_dwIdx by the exact length of what it matched. Fields
 * typed DDX_REF_T are written with DDX_REF_T as the declared type; on reading, the name that
 * GetXmlType returns decides which class's FromXml builds the value.
 */
#pragma warning disable 1591, 168
using System.Text;
using System.Collections.Generic;
using XmlHelper;
namespace MELRELOR
{
    /// <summary>
    /// Holds the mandatory ID and the SHORT-NAME child, plus optional long names, descriptions,
    /// ASAM-SDGS, text fields, source and model references and a symbol link. The two methods below
    /// carry them in both directions, and the child order they share is the element's layout.
    /// </summary>
    public class SW_SERVICE_T: SW_BASE_T
    {
        #region Serialization
        /// <summary>
        /// Writes the start tag, each non-null child in order and then the end tag. sTag is the
        /// element name the parent uses. sType is the type the parent declares for this slot and
        /// decides only whether xsi:type is emitted.
        /// </summary>
        internal override void ToXml(XmlStreamWriter sbXml, string sTag, string sType)
        {
            // The reservation is an upper estimate for the start tag, taken before the run of
            // InternalAppend calls. For a 10-character tag and a 4-character ID it is 5 + (10 + 6)
            // + 4*8 + 24 = 77 characters.
            int nReserve = 5;
            nReserve += sTag.Length + 6;
            // A null ID adds nothing. Otherwise each ID character is allowed eight output
            // characters, which leaves room for what EncodeAppend writes for it.
            nReserve += (null == m_ID) ? 0 : m_ID.Length*8;
            nReserve += 12 + 12;
            sbXml.Ensure((uint)nReserve);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // xsi:type is written only when the declared type at the call site differs from this
            // class. When the parent declares SW_SERVICE_T itself, the attribute is left out.
            if(sType != "SW_SERVICE_T") {
                sbXml.InternalAppend(" xsi:type=\"SW_SERVICE_T\"");
            }
            sbXml.InternalAppend(" ID=\"");
            sbXml.EncodeAppend(m_ID);
            sbXml.InternalAppend('"');
            // The start tag always ends in the open form followed by CRLF, so the element always
            // has separate start and end tags, even when no child is written.
            sbXml.InternalAppend('>','\r','\n');
            // Children are written in the order FromXml expects them: SHORT-NAME, LONG-NAME, DESC,
            // ASAM-SDGS, CONF-UNIT, DECL-FILE, DECL-SRCSEC, DEF-SRCSEC, ACCESS-FREQ, REP-MODEL,
            // VAR-CRITERION, SYMBOL-LINK. A null field writes nothing.
            if (null != m_SHORT_NAME) {
                m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
            }
            if (null != m_LONG_NAME) {
                // Null entries inside a list are skipped. A null list, an empty list and a list of
                // only nulls therefore give the same output.
                foreach(var item in m_LONG_NAME) {
                    if(null != item) {
                        item.ToXml(sbXml, "LONG-NAME");
                    }
                }
            }
            if (null != m_DESC) {
                foreach(var item in m_DESC) {
                    if(null != item) {
                        item.ToXml(sbXml, "DESC");
                    }
                }
            }
            if (null != m_ASAM_SDGS) {
                m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
            }
            // CONF-UNIT and DECL-FILE are plain text elements. Only the encoded string sits
            // between the tags, and it is read back with GetString.
            if (null != m_CONF_UNIT) {
                sbXml.Append("<CONF-UNIT>");
                sbXml.EncodeAppend(m_CONF_UNIT);
                sbXml.Append("</CONF-UNIT>\r\n");
            }
            if (null != m_DECL_FILE) {
                sbXml.Append("<DECL-FILE>");
                sbXml.EncodeAppend(m_DECL_FILE);
                sbXml.Append("</DECL-FILE>\r\n");
            }
            // The DDX_REF_T-typed children get DDX_REF_T as their declared type, the same role
            // that sType plays for this method, so each element's own ToXml can compare its type
            // against it.
            if (null != m_DECL_SRCSEC) {
                foreach(var item in m_DECL_SRCSEC) {
                    if(null != item) {
                        item.ToXml(sbXml, "DECL-SRCSEC", "DDX_REF_T");
                    }
                }
            }
            if (null != m_DEF_SRCSEC) {
                foreach(var item in m_DEF_SRCSEC) {
                    if(null != item) {
                        item.ToXml(sbXml, "DEF-SRCSEC", "DDX_REF_T");
                    }
                }
            }
            if (null != m_ACCESS_FREQ) {
                m_ACCESS_FREQ.ToXml(sbXml, "ACCESS-FREQ", "DDX_REF_T");
            }
            if (null != m_REP_MODEL) {
                m_REP_MODEL.ToXml(sbXml, "REP-MODEL", "DDX_REF_T");
            }
            if (null != m_VAR_CRITERION) {
                foreach(var item in m_VAR_CRITERION) {
                    if(null != item) {
                        item.ToXml(sbXml, "VAR-CRITERION", "DDX_REF_T");
                    }
                }
            }
            if (null != m_SYMBOL_LINK) {
                m_SYMBOL_LINK.ToXml(sbXml, "SYMBOL-LINK");
            }
            // The end tag needs 5 + tag length characters: two for the opening pair, the tag
            // itself, and three for the closing character and CRLF. For a 10-character tag that is
            // 15.
            sbXml.Ensure((uint)(5 + (uint)sTag.Length));
            sbXml.InternalAppend('<','/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>','\r','\n');
        }
		#endregion
        #region Deserialization
        /// <summary>
        /// Callers in this file move m_dwIdx past a child's element name before they call its
        /// FromXml, so this method starts inside the start tag, ahead of its attributes. It returns
        /// with the cursor after the last child it recognized and leaves the parent's own end tag
        /// for the caller. bScanEndTag tells the caller whether that end tag must still be
        /// consumed.
        /// </summary>
        internal static unsafe SW_SERVICE_T FromXml(XmlScanner s, out bool bScanEndTag)
        {
            SW_SERVICE_T newObj = new SW_SERVICE_T();
            bool gotID = false;
            // Attribute loop. Each pass skips whitespace and looks at the next name. Only the end
            // of the start tag stops the loop, so attributes may come in any order and unknown
            // ones are passed over.
            for(;;) {
            s.SkipWhitespace();
            // Ensure(3) makes sure the three characters the ID test reads are in the buffer.
            s.Ensure(3);
            // m_sCurAttr names the attribute being examined. It is cleared after the loop, so it
            // is non-null only while attributes are being scanned.
            s.m_sCurAttr="ID";
            // Two characters are compared at once as a 32-bit word read through the pointer, then
            // a third on its own. On a match all three are consumed and GetAttrString reads the
            // value.
            if(0==*((uint*)(s.m_aw+s.m_dwIdx))-0x440049 && 61==s.m_aw[s.m_dwIdx+2]) {
                s.m_dwIdx+=3;
                // A second ID on the same element throws AttributeAlreadyDefined instead of
                // overwriting the first value.
                if(gotID) {
                    throw new XmlScanException(Error.AttributeAlreadyDefined,"ID");
                }
                newObj.m_ID = s.GetAttrString();
                gotID = true;
            }else if(62==s.m_aw[s.m_dwIdx] || 47==s.m_aw[s.m_dwIdx] && 62==s.m_aw[s.m_dwIdx+1]) {
                break;
            }else{
                // Any attribute other than ID is skipped and its value discarded.
                s.SkipAttribute();
            }
            }//attrs
            s.m_sCurAttr=null;
            // ID is mandatory. An element without it throws MissingAttributeInClass, even if
            // everything else is well-formed.
            if(!gotID) {
                throw new XmlScanException(Error.MissingAttributeInClass,"SW_SERVICE_T");
            }
            // bScanEndTag starts true. If the single ending character is at the cursor it is
            // consumed and children may follow. Otherwise bCloseTag handles the other form, and
            // its result decides whether any children are read. When it is false, the object
            // carries only its ID.
            bScanEndTag = true;
            if(62 == s.m_aw[s.m_dwIdx] ) {
                s.m_dwIdx++;
            }else{
                bScanEndTag = s.bCloseTag();
            }
            s.SkipWhitespace();
// Each child slot below follows the same steps: push the expected name, ensure lookahead, compare
// the name, and call bIsEndOfName so that a longer name sharing the prefix does not match. Then it
// advances past the name, calls the child's FromXml and, when that reports an open element,
// matches and consumes the child's end tag.
if(bScanEndTag) {
    // The tag stack grows by one here. Each later slot does m_nTOS-- then m_nTOS++, so one stack
    // slot is reused for each child name in turn, and the final decrement restores the parent's
    // depth.
    s.m_nTOS++;
    s.m_asTagStack[s.m_nTOS] =  "SHORT-NAME";
    // Lookahead for the name test. The word at offset 9 reads characters 9 and 10, and
    // bIsEndOfName(11) looks at character 11, so 12 characters are needed.
    s.Ensure(12);
    // SHORT-NAME is the only required child and must come first. If it does not match at the
    // cursor, the else branch throws ElementNotOptional.
    if( 60==s.m_aw[s.m_dwIdx]
     && 79==s.m_aw[s.m_dwIdx+3]
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+1)))-0x480053)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+3)))-0x52004F)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+5)))-0x2D0054)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+7)))-0x41004E)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+9)))-0x45004D)
     &&    s.bIsEndOfName(11) ) {
        s.m_dwIdx+=11;
        bool selfClosed;
        // The out flag is used the way this method's bScanEndTag is used. When it is true, the
        // child's end tag still has to be matched here; when it is false, the child ended inside
        // its start tag.
        newObj.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out selfClosed);
        if(selfClosed) {
            // End-tag lookahead. Words at offsets 0 through 10 cover characters 0 to 11, and after
            // the 12-character advance the character at index 12 is tested, which gives 13.
            s.Ensure(13);
            // If the end tag does not follow directly, SkipUnknownElements passes over the content
            // it does not recognize. The fixed 12-character advance after this block assumes the
            // cursor then rests at the end tag.
            if(0!=((*((uint*)(s.m_aw+s.m_dwIdx)))-0x2F003C)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+2)))-0x480053)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+4)))-0x52004F)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+6)))-0x2D0054)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+8)))-0x41004E)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+10)))-0x45004D)) {
                /* Closing element tag not found. Unexpected tag content? */
                s.SkipUnknownElements("SHORT-NAME");
            }
            // The advance covers the end tag up to its last name character. The final character is
            // consumed directly when present; otherwise CloseTag deals with what remains.
            s.m_dwIdx+=12;
            if(62 == s.m_aw[s.m_dwIdx] ) {
                s.m_dwIdx++;
            }else{
                s.CloseTag();
            }
            s.SkipWhitespace();
        } else {
            s.SkipWhitespace();
        }
    }else{                throw new XmlScanException(Error.ElementNotOptional, "SHORT-NAME");
    }
    s.m_nTOS--;
    s.m_nTOS++;
    s.m_asTagStack[s.m_nTOS] =  "LONG-NAME";
    // Repeating child. The loop keeps matching LONG-NAME at the cursor and breaks on the first
    // mismatch, so all LONG-NAME elements must be next to each other. One placed after DESC is not
    // collected into this list.
    for(;;) {
    // 11 characters: words at offsets 1 through 7 reach character 8, the single test reads 9, and
    // bIsEndOfName(10) reads 10.
    s.Ensure(11);
    if( 60==s.m_aw[s.m_dwIdx]
     && 78==s.m_aw[s.m_dwIdx+3]
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+1)))-0x4F004C)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+3)))-0x47004E)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+5)))-0x4E002D)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+7)))-0x4D0041)
     && 69==s.m_aw[s.m_dwIdx+9]
     &&    s.bIsEndOfName(10) ) {
        s.m_dwIdx+=10;
        // The list is created only on the first match. With no LONG-NAME elements the field stays
        // null, which ToXml treats the same as an empty list.
        if(null==newObj.m_LONG_NAME) {
            newObj.m_LONG_NAME = new List<LONG_NAME>();
        }
        bool selfClosed;
        // The parsed object is added even before its end tag is checked. An error thrown later
        // leaves the object partly filled, but the exception means it is never returned.
        newObj.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out selfClosed));
        if(selfClosed) {
            s.Ensure(12);
            if(0!=((*((uint*)(s.m_aw+s.m_dwIdx)))-0x2F003C)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+2)))-0x4F004C)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+4)))-0x47004E)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+6)))-0x4E002D)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+8)))-0x4D0041)
             || 69!=s.m_aw[s.m_dwIdx+10]) {
                /* Closing element tag not found. Unexpected tag content? */
                s.SkipUnknownElements("LONG-NAME");
            }
            // 11 characters advanced plus the one tested after the advance make up the 12 ensured
            // above.
            s.m_dwIdx+=11;
            if(62 == s.m_aw[s.m_dwIdx] ) {
                s.m_dwIdx++;
            }else{
                s.CloseTag();
            }
            s.SkipWhitespace();
        } else {
            s.SkipWhitespace();
        }
    }else{                break;
    }
    }
    // TrimExcess shrinks the list's capacity to its final count once no more siblings can be
    // added.
    if(null!=newObj.m_LONG_NAME) {
        newObj.m_LONG_NAME.TrimExcess();
    }
    s.m_nTOS--;
    s.m_nTOS++;
    s.m_asTagStack[s.m_nTOS] =  "DESC";
    // DESC uses the same loop with a 5-character name. Ensure(6) covers the word at offset 3
    // (characters 3 and 4) and bIsEndOfName(5).
    for(;;) {
    s.Ensure(6);
    if( 60==s.m_aw[s.m_dwIdx]
     && 83==s.m_aw[s.m_dwIdx+3]
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+1)))-0x450044)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+3)))-0x430053)
     &&    s.bIsEndOfName(5) ) {
        s.m_dwIdx+=5;
        if(null==newObj.m_DESC) {
            newObj.m_DESC = new List<DESC>();
        }
        bool selfClosed;
        newObj.m_DESC.Add(MELRELOR.DESC.FromXml(s, out selfClosed));
        if(selfClosed) {
            s.Ensure(7);
            if(0!=((*((uint*)(s.m_aw+s.m_dwIdx)))-0x2F003C)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+2)))-0x450044)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+4)))-0x430053)) {
                /* Closing element tag not found. Unexpected tag content? */
                s.SkipUnknownElements("DESC");
            }
            s.m_dwIdx+=6;
            if(62 == s.m_aw[s.m_dwIdx] ) {
                s.m_dwIdx++;
            }else{
                s.CloseTag();
            }
            s.SkipWhitespace();
        } else {
            s.SkipWhitespace();
        }
    }else{                break;
    }
    }
    if(null!=newObj.m_DESC) {
        newObj.m_DESC.TrimExcess();
    }
    s.m_nTOS--;
    s.m_nTOS++;
    s.m_asTagStack[s.m_nTOS] =  "ASAM-SDGS";
    // ASAM-SDGS is optional. On a mismatch the empty else branch leaves the field null and the
    // cursor where it was, so the next slot examines the same position.
    s.Ensure(11);
    if( 60==s.m_aw[s.m_dwIdx]
     && 65==s.m_aw[s.m_dwIdx+3]
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+1)))-0x530041)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+3)))-0x4D0041)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+5)))-0x53002D)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+7)))-0x470044)
     && 83==s.m_aw[s.m_dwIdx+9]
     &&    s.bIsEndOfName(10) ) {
        s.m_dwIdx+=10;
        bool selfClosed;
        // Unlike the repeating slots, this one is tried once. A second ASAM-SDGS element is not
        // read here and stays at the cursor for the slots that follow.
        newObj.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out selfClosed);
        if(selfClosed) {
            s.Ensure(12);
            if(0!=((*((uint*)(s.m_aw+s.m_dwIdx)))-0x2F003C)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+2)))-0x530041)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+4)))-0x4D0041)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+6)))-0x53002D)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+8)))-0x470044)
             || 83!=s.m_aw[s.m_dwIdx+10]) {
                /* Closing element tag not found. Unexpected tag content? */
                s.SkipUnknownElements("ASAM-SDGS");
            }
            s.m_dwIdx+=11;
            if(62 == s.m_aw[s.m_dwIdx] ) {
                s.m_dwIdx++;
            }else{
                s.CloseTag();
            }
            s.SkipWhitespace();
        } else {
            s.SkipWhitespace();
        }
    }else{
    }
    s.m_nTOS--;
    s.m_nTOS++;
    s.m_asTagStack[s.m_nTOS] =  "CONF-UNIT";
    // CONF-UNIT has no child object. The name match is followed directly by reading its text, and
    // a mismatch leaves m_CONF_UNIT null.
    s.Ensure(11);
    if( 60==s.m_aw[s.m_dwIdx]
     && 78==s.m_aw[s.m_dwIdx+3]
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+1)))-0x4F0043)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+3)))-0x46004E)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+5)))-0x55002D)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+7)))-0x49004E)
     && 84==s.m_aw[s.m_dwIdx+9]
     &&    s.bIsEndOfName(10) ) {
        s.m_dwIdx+=10;
        // Attributes on the text element are skipped and not stored. GetString then reads the text
        // content up to the end tag.
        s.SkipAttributes();
        newObj.m_CONF_UNIT = s.GetString();
            // Text elements have no open-or-closed flag, so their end tag is always checked after
            // GetString: 11 characters of tag compared or advanced over, plus one tested
            // character.
            s.Ensure(12);
            if(0!=((*((uint*)(s.m_aw+s.m_dwIdx)))-0x2F003C)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+2)))-0x4F0043)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+4)))-0x46004E)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+6)))-0x55002D)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+8)))-0x49004E)
             || 84!=s.m_aw[s.m_dwIdx+10]) {
                /* Closing element tag not found. Unexpected tag content? */
                s.SkipUnknownElements("CONF-UNIT");
            }
            s.m_dwIdx+=11;
            if(62 == s.m_aw[s.m_dwIdx] ) {
                s.m_dwIdx++;
            }else{
                s.CloseTag();
            }
            s.SkipWhitespace();
    }else{
    }
    s.m_nTOS--;
    s.m_nTOS++;
    s.m_asTagStack[s.m_nTOS] =  "DECL-FILE";
    s.Ensure(11);
    if( 60==s.m_aw[s.m_dwIdx]
     && 67==s.m_aw[s.m_dwIdx+3]
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+1)))-0x450044)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+3)))-0x4C0043)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+5)))-0x46002D)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+7)))-0x4C0049)
     && 69==s.m_aw[s.m_dwIdx+9]
     &&    s.bIsEndOfName(10) ) {
        s.m_dwIdx+=10;
        s.SkipAttributes();
        // Same steps as CONF-UNIT. DECL-FILE's text goes to m_DECL_FILE, and a missing element
        // leaves it null.
        newObj.m_DECL_FILE = s.GetString();
            s.Ensure(12);
            if(0!=((*((uint*)(s.m_aw+s.m_dwIdx)))-0x2F003C)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+2)))-0x450044)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+4)))-0x4C0043)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+6)))-0x46002D)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+8)))-0x4C0049)
             || 69!=s.m_aw[s.m_dwIdx+10]) {
                /* Closing element tag not found. Unexpected tag content? */
                s.SkipUnknownElements("DECL-FILE");
            }
            s.m_dwIdx+=11;
            if(62 == s.m_aw[s.m_dwIdx] ) {
                s.m_dwIdx++;
            }else{
                s.CloseTag();
            }
            s.SkipWhitespace();
    }else{
    }
    s.m_nTOS--;
    s.m_nTOS++;
    // From here on, the DDX_REF_T slots are polymorphic. The element's type comes from the XML,
    // not from the slot.
    s.m_asTagStack[s.m_nTOS] =  "DECL-SRCSEC";
    for(;;) {
    s.Ensure(13);
    if( 60==s.m_aw[s.m_dwIdx]
     && 67==s.m_aw[s.m_dwIdx+3]
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+1)))-0x450044)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+3)))-0x4C0043)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+5)))-0x53002D)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+7)))-0x430052)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+9)))-0x450053)
     && 67==s.m_aw[s.m_dwIdx+11]
     &&    s.bIsEndOfName(12) ) {
        s.m_dwIdx+=12;
        if(null==newObj.m_DECL_SRCSEC) {
            newObj.m_DECL_SRCSEC = new List<DDX_REF_T>();
        }
        // selfClosed starts true. If the returned type name has no branch below, nothing is added
        // to the list and the end-tag match still runs.
        bool selfClosed = true;
        // GetXmlType is given the default name DDX_REF_T and the accepted names in
        // TypeArrays.aTypesDDX_REF_T. The string it returns picks which class's FromXml builds the
        // entry, and every branch adds to the same List<DDX_REF_T>.
        string sXmlType = s.GetXmlType("DDX_REF_T",TypeArrays.aTypesDDX_REF_T);
        if(sXmlType == "DDX_REF_T") {
            newObj.m_DECL_SRCSEC.Add(DDX_REF_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_CT_T") {
            newObj.m_DECL_SRCSEC.Add(MO_CT_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_ACTION-MEMBER-T") {
            newObj.m_DECL_SRCSEC.Add(MO_ACTION_MEMBER_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_CNT-ELEM-REF_T") {
            newObj.m_DECL_SRCSEC.Add(MO_CNT_ELEM_REF_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_IF-ELEM-REF_T") {
            newObj.m_DECL_SRCSEC.Add(MO_IF_ELEM_REF_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_CIP-CONFIGURATION_T") {
            newObj.m_DECL_SRCSEC.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_CONFIGURATION-BASE-VALUE_T") {
            newObj.m_DECL_SRCSEC.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_CONFIGURATION-VALUE_T") {
            newObj.m_DECL_SRCSEC.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_CONTAINER-SPECIFIC-VALUE_T") {
            newObj.m_DECL_SRCSEC.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_DATA-VARIANT-CONFIG_T") {
            newObj.m_DECL_SRCSEC.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_DATA-VARIANT_T") {
            newObj.m_DECL_SRCSEC.Add(MO_DATA_VARIANT_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_CRITERION-VALUE_T") {
            newObj.m_DECL_SRCSEC.Add(MO_CRITERION_VALUE_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_ENUM-TYPE-REF_T") {
            newObj.m_DECL_SRCSEC.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "SERVICE-ACCESSED-OBJECT_T") {
            newObj.m_DECL_SRCSEC.Add(SERVICE_ACCESSED_OBJECT_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "CONNECTION-POINT-REF_T") {
            newObj.m_DECL_SRCSEC.Add(CONNECTION_POINT_REF_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "RASTER-SETUP_T") {
            newObj.m_DECL_SRCSEC.Add(RASTER_SETUP_T.FromXml(s, out selfClosed));
        }
        // 14 characters: 13 advanced over the end tag, plus the one character tested after the
        // advance.
        if(selfClosed) {
            s.Ensure(14);
            if(0!=((*((uint*)(s.m_aw+s.m_dwIdx)))-0x2F003C)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+2)))-0x450044)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+4)))-0x4C0043)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+6)))-0x53002D)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+8)))-0x430052)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+10)))-0x450053)
             || 67!=s.m_aw[s.m_dwIdx+12]) {
                /* Closing element tag not found. Unexpected tag content? */
                s.SkipUnknownElements("DECL-SRCSEC");
            }
            s.m_dwIdx+=13;
            if(62 == s.m_aw[s.m_dwIdx] ) {
                s.m_dwIdx++;
            }else{
                s.CloseTag();
            }
            s.SkipWhitespace();
        } else {
            s.SkipWhitespace();
        }
    }else{                break;
    }
    }
    if(null!=newObj.m_DECL_SRCSEC) {
        newObj.m_DECL_SRCSEC.TrimExcess();
    }
    s.m_nTOS--;
    s.m_nTOS++;
    s.m_asTagStack[s.m_nTOS] =  "DEF-SRCSEC";
    // DEF-SRCSEC repeats the DECL-SRCSEC steps with an 11-character name, so each lookahead and
    // advance is one smaller: 12, 13 and 12.
    for(;;) {
    s.Ensure(12);
    if( 60==s.m_aw[s.m_dwIdx]
     && 70==s.m_aw[s.m_dwIdx+3]
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+1)))-0x450044)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+3)))-0x2D0046)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+5)))-0x520053)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+7)))-0x530043)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+9)))-0x430045)
     &&    s.bIsEndOfName(11) ) {
        s.m_dwIdx+=11;
        if(null==newObj.m_DEF_SRCSEC) {
            newObj.m_DEF_SRCSEC = new List<DDX_REF_T>();
        }
        bool selfClosed = true;
        string sXmlType = s.GetXmlType("DDX_REF_T",TypeArrays.aTypesDDX_REF_T);
        if(sXmlType == "DDX_REF_T") {
            newObj.m_DEF_SRCSEC.Add(DDX_REF_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_CT_T") {
            newObj.m_DEF_SRCSEC.Add(MO_CT_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_ACTION-MEMBER-T") {
            newObj.m_DEF_SRCSEC.Add(MO_ACTION_MEMBER_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_CNT-ELEM-REF_T") {
            newObj.m_DEF_SRCSEC.Add(MO_CNT_ELEM_REF_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_IF-ELEM-REF_T") {
            newObj.m_DEF_SRCSEC.Add(MO_IF_ELEM_REF_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_CIP-CONFIGURATION_T") {
            newObj.m_DEF_SRCSEC.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_CONFIGURATION-BASE-VALUE_T") {
            newObj.m_DEF_SRCSEC.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_CONFIGURATION-VALUE_T") {
            newObj.m_DEF_SRCSEC.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_CONTAINER-SPECIFIC-VALUE_T") {
            newObj.m_DEF_SRCSEC.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_DATA-VARIANT-CONFIG_T") {
            newObj.m_DEF_SRCSEC.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_DATA-VARIANT_T") {
            newObj.m_DEF_SRCSEC.Add(MO_DATA_VARIANT_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_CRITERION-VALUE_T") {
            newObj.m_DEF_SRCSEC.Add(MO_CRITERION_VALUE_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_ENUM-TYPE-REF_T") {
            newObj.m_DEF_SRCSEC.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "SERVICE-ACCESSED-OBJECT_T") {
            newObj.m_DEF_SRCSEC.Add(SERVICE_ACCESSED_OBJECT_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "CONNECTION-POINT-REF_T") {
            newObj.m_DEF_SRCSEC.Add(CONNECTION_POINT_REF_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "RASTER-SETUP_T") {
            newObj.m_DEF_SRCSEC.Add(RASTER_SETUP_T.FromXml(s, out selfClosed));
        }
        if(selfClosed) {
            s.Ensure(13);
            if(0!=((*((uint*)(s.m_aw+s.m_dwIdx)))-0x2F003C)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+2)))-0x450044)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+4)))-0x2D0046)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+6)))-0x520053)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+8)))-0x530043)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+10)))-0x430045)) {
                /* Closing element tag not found. Unexpected tag content? */
                s.SkipUnknownElements("DEF-SRCSEC");
            }
            s.m_dwIdx+=12;
            if(62 == s.m_aw[s.m_dwIdx] ) {
                s.m_dwIdx++;
            }else{
                s.CloseTag();
            }
            s.SkipWhitespace();
        } else {
            s.SkipWhitespace();
        }
    }else{                break;
    }
    }
    // As with the other lists, the field stays null when no DEF-SRCSEC element was found.
    if(null!=newObj.m_DEF_SRCSEC) {
        newObj.m_DEF_SRCSEC.TrimExcess();
    }
    s.m_nTOS--;
    s.m_nTOS++;
    s.m_asTagStack[s.m_nTOS] =  "ACCESS-FREQ";
    s.Ensure(13);
    if( 60==s.m_aw[s.m_dwIdx]
     && 67==s.m_aw[s.m_dwIdx+3]
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+1)))-0x430041)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+3)))-0x450043)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+5)))-0x530053)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+7)))-0x46002D)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+9)))-0x450052)
     && 81==s.m_aw[s.m_dwIdx+11]
     &&    s.bIsEndOfName(12) ) {
        s.m_dwIdx+=12;
        // Single-valued polymorphic slot. Each branch assigns rather than adds, and a returned
        // name with no branch below leaves m_ACCESS_FREQ null while the end tag is still matched.
        bool selfClosed = true;
        // Same default name and accepted-name list as the list slots. Only the set of branches
        // that follows decides which names build an object.
        string sXmlType = s.GetXmlType("DDX_REF_T",TypeArrays.aTypesDDX_REF_T);
        if(sXmlType == "DDX_REF_T") {
            newObj.m_ACCESS_FREQ = DDX_REF_T.FromXml(s, out selfClosed);
        } else if(sXmlType == "MO_CT_T") {
            newObj.m_ACCESS_FREQ = MO_CT_T.FromXml(s, out selfClosed);
        } else if(sXmlType == "MO_ACTION-MEMBER-T") {
            newObj.m_ACCESS_FREQ = MO_ACTION_MEMBER_T.FromXml(s, out selfClosed);
        } else if(sXmlType == "MO_CNT-ELEM-REF_T") {
            newObj.m_ACCESS_FREQ = MO_CNT_ELEM_REF_T.FromXml(s, out selfClosed);
        } else if(sXmlType == "MO_CIP-CONFIGURATION_T") {
            newObj.m_ACCESS_FREQ = MO_CIP_CONFIGURATION_T.FromXml(s, out selfClosed);
        } else if(sXmlType == "MO_CONFIGURATION-BASE-VALUE_T") {
            newObj.m_ACCESS_FREQ = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out selfClosed);
        } else if(sXmlType == "MO_DATA-VARIANT-CONFIG_T") {
            newObj.m_ACCESS_FREQ = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out selfClosed);
        } else if(sXmlType == "MO_DATA-VARIANT_T") {
            newObj.m_ACCESS_FREQ = MO_DATA_VARIANT_T.FromXml(s, out selfClosed);
        } else if(sXmlType == "MO_CRITERION-VALUE_T") {
            newObj.m_ACCESS_FREQ = MO_CRITERION_VALUE_T.FromXml(s, out selfClosed);
        } else if(sXmlType == "MO_ENUM-TYPE-REF_T") {
            newObj.m_ACCESS_FREQ = MO_ENUM_TYPE_REF_T.FromXml(s, out selfClosed);
        } else if(sXmlType == "SERVICE-ACCESSED-OBJECT_T") {
            newObj.m_ACCESS_FREQ = SERVICE_ACCESSED_OBJECT_T.FromXml(s, out selfClosed);
        } else if(sXmlType == "CONNECTION-POINT-REF_T") {
            newObj.m_ACCESS_FREQ = CONNECTION_POINT_REF_T.FromXml(s, out selfClosed);
        } else if(sXmlType == "RASTER-SETUP_T") {
            newObj.m_ACCESS_FREQ = RASTER_SETUP_T.FromXml(s, out selfClosed);
        }
        if(selfClosed) {
            s.Ensure(14);
            if(0!=((*((uint*)(s.m_aw+s.m_dwIdx)))-0x2F003C)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+2)))-0x430041)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+4)))-0x450043)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+6)))-0x530053)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+8)))-0x46002D)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+10)))-0x450052)
             || 81!=s.m_aw[s.m_dwIdx+12]) {
                /* Closing element tag not found. Unexpected tag content? */
                s.SkipUnknownElements("ACCESS-FREQ");
            }
            s.m_dwIdx+=13;
            if(62 == s.m_aw[s.m_dwIdx] ) {
                s.m_dwIdx++;
            }else{
                s.CloseTag();
            }
            s.SkipWhitespace();
        } else {
            s.SkipWhitespace();
        }
    }else{
    }
    s.m_nTOS--;
    s.m_nTOS++;
    s.m_asTagStack[s.m_nTOS] =  "REP-MODEL";
    s.Ensure(11);
    if( 60==s.m_aw[s.m_dwIdx]
     && 80==s.m_aw[s.m_dwIdx+3]
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+1)))-0x450052)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+3)))-0x2D0050)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+5)))-0x4F004D)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+7)))-0x450044)
     && 76==s.m_aw[s.m_dwIdx+9]
     &&    s.bIsEndOfName(10) ) {
        s.m_dwIdx+=10;
        // REP-MODEL is read exactly like ACCESS-FREQ, with a 9-character name: lookahead 11 for
        // the start and 12 for the end tag.
        bool selfClosed = true;
        string sXmlType = s.GetXmlType("DDX_REF_T",TypeArrays.aTypesDDX_REF_T);
        if(sXmlType == "DDX_REF_T") {
            newObj.m_REP_MODEL = DDX_REF_T.FromXml(s, out selfClosed);
        } else if(sXmlType == "MO_CT_T") {
            newObj.m_REP_MODEL = MO_CT_T.FromXml(s, out selfClosed);
        } else if(sXmlType == "MO_ACTION-MEMBER-T") {
            newObj.m_REP_MODEL = MO_ACTION_MEMBER_T.FromXml(s, out selfClosed);
        } else if(sXmlType == "MO_CNT-ELEM-REF_T") {
            newObj.m_REP_MODEL = MO_CNT_ELEM_REF_T.FromXml(s, out selfClosed);
        } else if(sXmlType == "MO_CIP-CONFIGURATION_T") {
            newObj.m_REP_MODEL = MO_CIP_CONFIGURATION_T.FromXml(s, out selfClosed);
        } else if(sXmlType == "MO_CONFIGURATION-BASE-VALUE_T") {
            newObj.m_REP_MODEL = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out selfClosed);
        } else if(sXmlType == "MO_DATA-VARIANT-CONFIG_T") {
            newObj.m_REP_MODEL = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out selfClosed);
        } else if(sXmlType == "MO_DATA-VARIANT_T") {
            newObj.m_REP_MODEL = MO_DATA_VARIANT_T.FromXml(s, out selfClosed);
        } else if(sXmlType == "MO_CRITERION-VALUE_T") {
            newObj.m_REP_MODEL = MO_CRITERION_VALUE_T.FromXml(s, out selfClosed);
        } else if(sXmlType == "MO_ENUM-TYPE-REF_T") {
            newObj.m_REP_MODEL = MO_ENUM_TYPE_REF_T.FromXml(s, out selfClosed);
        } else if(sXmlType == "SERVICE-ACCESSED-OBJECT_T") {
            newObj.m_REP_MODEL = SERVICE_ACCESSED_OBJECT_T.FromXml(s, out selfClosed);
        } else if(sXmlType == "CONNECTION-POINT-REF_T") {
            newObj.m_REP_MODEL = CONNECTION_POINT_REF_T.FromXml(s, out selfClosed);
        } else if(sXmlType == "RASTER-SETUP_T") {
            newObj.m_REP_MODEL = RASTER_SETUP_T.FromXml(s, out selfClosed);
        }
        if(selfClosed) {
            s.Ensure(12);
            if(0!=((*((uint*)(s.m_aw+s.m_dwIdx)))-0x2F003C)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+2)))-0x450052)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+4)))-0x2D0050)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+6)))-0x4F004D)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+8)))-0x450044)
             || 76!=s.m_aw[s.m_dwIdx+10]) {
                /* Closing element tag not found. Unexpected tag content? */
                s.SkipUnknownElements("REP-MODEL");
            }
            s.m_dwIdx+=11;
            if(62 == s.m_aw[s.m_dwIdx] ) {
                s.m_dwIdx++;
            }else{
                s.CloseTag();
            }
            s.SkipWhitespace();
        } else {
            s.SkipWhitespace();
        }
    }else{
    }
    s.m_nTOS--;
    s.m_nTOS++;
    s.m_asTagStack[s.m_nTOS] =  "VAR-CRITERION";
    // VAR-CRITERION is the longest name here at 14 characters. Ensure(15) covers the word at
    // offset 11, the single test at 13 and bIsEndOfName(14).
    for(;;) {
    s.Ensure(15);
    if( 60==s.m_aw[s.m_dwIdx]
     && 82==s.m_aw[s.m_dwIdx+3]
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+1)))-0x410056)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+3)))-0x2D0052)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+5)))-0x520043)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+7)))-0x540049)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+9)))-0x520045)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+11)))-0x4F0049)
     && 78==s.m_aw[s.m_dwIdx+13]
     &&    s.bIsEndOfName(14) ) {
        s.m_dwIdx+=14;
        if(null==newObj.m_VAR_CRITERION) {
            newObj.m_VAR_CRITERION = new List<DDX_REF_T>();
        }
        bool selfClosed = true;
        string sXmlType = s.GetXmlType("DDX_REF_T",TypeArrays.aTypesDDX_REF_T);
        if(sXmlType == "DDX_REF_T") {
            newObj.m_VAR_CRITERION.Add(DDX_REF_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_CT_T") {
            newObj.m_VAR_CRITERION.Add(MO_CT_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_ACTION-MEMBER-T") {
            newObj.m_VAR_CRITERION.Add(MO_ACTION_MEMBER_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_CNT-ELEM-REF_T") {
            newObj.m_VAR_CRITERION.Add(MO_CNT_ELEM_REF_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_IF-ELEM-REF_T") {
            newObj.m_VAR_CRITERION.Add(MO_IF_ELEM_REF_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_CIP-CONFIGURATION_T") {
            newObj.m_VAR_CRITERION.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_CONFIGURATION-BASE-VALUE_T") {
            newObj.m_VAR_CRITERION.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_CONFIGURATION-VALUE_T") {
            newObj.m_VAR_CRITERION.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_CONTAINER-SPECIFIC-VALUE_T") {
            newObj.m_VAR_CRITERION.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_DATA-VARIANT-CONFIG_T") {
            newObj.m_VAR_CRITERION.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_DATA-VARIANT_T") {
            newObj.m_VAR_CRITERION.Add(MO_DATA_VARIANT_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_CRITERION-VALUE_T") {
            newObj.m_VAR_CRITERION.Add(MO_CRITERION_VALUE_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "MO_ENUM-TYPE-REF_T") {
            newObj.m_VAR_CRITERION.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "SERVICE-ACCESSED-OBJECT_T") {
            newObj.m_VAR_CRITERION.Add(SERVICE_ACCESSED_OBJECT_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "CONNECTION-POINT-REF_T") {
            newObj.m_VAR_CRITERION.Add(CONNECTION_POINT_REF_T.FromXml(s, out selfClosed));
        } else if(sXmlType == "RASTER-SETUP_T") {
            newObj.m_VAR_CRITERION.Add(RASTER_SETUP_T.FromXml(s, out selfClosed));
        }
        if(selfClosed) {
            // 16 = 15 characters compared or advanced over, plus the character tested after the
            // advance.
            s.Ensure(16);
            if(0!=((*((uint*)(s.m_aw+s.m_dwIdx)))-0x2F003C)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+2)))-0x410056)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+4)))-0x2D0052)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+6)))-0x520043)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+8)))-0x540049)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+10)))-0x520045)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+12)))-0x4F0049)
             || 78!=s.m_aw[s.m_dwIdx+14]) {
                /* Closing element tag not found. Unexpected tag content? */
                s.SkipUnknownElements("VAR-CRITERION");
            }
            s.m_dwIdx+=15;
            if(62 == s.m_aw[s.m_dwIdx] ) {
                s.m_dwIdx++;
            }else{
                s.CloseTag();
            }
            s.SkipWhitespace();
        } else {
            s.SkipWhitespace();
        }
    }else{                break;
    }
    }
    // Like the earlier lists, VAR-CRITERION stays null when absent and is trimmed to its count
    // otherwise.
    if(null!=newObj.m_VAR_CRITERION) {
        newObj.m_VAR_CRITERION.TrimExcess();
    }
    s.m_nTOS--;
    s.m_nTOS++;
    s.m_asTagStack[s.m_nTOS] =  "SYMBOL-LINK";
    // Last slot. It is optional and read by SW_SYMBOL_LINK_T.FromXml without type dispatch, so the
    // type here is fixed.
    s.Ensure(13);
    if( 60==s.m_aw[s.m_dwIdx]
     && 77==s.m_aw[s.m_dwIdx+3]
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+1)))-0x590053)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+3)))-0x42004D)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+5)))-0x4C004F)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+7)))-0x4C002D)
     && 0==((*((uint*)(s.m_aw+s.m_dwIdx+9)))-0x4E0049)
     && 75==s.m_aw[s.m_dwIdx+11]
     &&    s.bIsEndOfName(12) ) {
        s.m_dwIdx+=12;
        bool selfClosed;
        newObj.m_SYMBOL_LINK = SW_SYMBOL_LINK_T.FromXml(s, out selfClosed);
        if(selfClosed) {
            s.Ensure(14);
            if(0!=((*((uint*)(s.m_aw+s.m_dwIdx)))-0x2F003C)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+2)))-0x590053)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+4)))-0x42004D)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+6)))-0x4C004F)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+8)))-0x4C002D)
             || 0!=((*((uint*)(s.m_aw+s.m_dwIdx+10)))-0x4E0049)
             || 75!=s.m_aw[s.m_dwIdx+12]) {
                /* Closing element tag not found. Unexpected tag content? */
                s.SkipUnknownElements("SYMBOL-LINK");
            }
            s.m_dwIdx+=13;
            if(62 == s.m_aw[s.m_dwIdx] ) {
                s.m_dwIdx++;
            }else{
                s.CloseTag();
            }
            s.SkipWhitespace();
        } else {
            s.SkipWhitespace();
        }
    }else{
    }
    // Pops the child-name slot and returns m_nTOS to the parent's depth. This matches the single
    // increment made before SHORT-NAME.
    s.m_nTOS--;
}
            // Anything still at the cursor, an out-of-order child or the parent's end tag, is left
            // to the caller. The caller uses bScanEndTag to decide whether to look for that end
            // tag.
            return newObj;
        }
        #endregion
    }
}
