/*
 * Converts one CIL_MAPPING_T object to and from XML. It uses an XmlStreamWriter to write and an
 * XmlScanner, walked with raw character pointers, to read. ToXml writes the start tag with an ID
 * attribute, then writes each non-null child in a fixed order. FromXml reads the ID, then expects
 * child elements in that same order. A missing SHORT-NAME or CONNECTION-SPECIFICATION is an error,
 * and every other child may be absent or repeated as its slot allows. Both directions rely on the
 * same convention: a list field stays null when it has no items, and a null single child means the
 * element is absent.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using XmlHelper;

namespace MELRELOR
{
    /// <summary>
    /// Adds two connection-point references, one connection specification and a list of raster
    /// setups to the ID and naming fields it inherits from BASE_T (m_ID, m_SHORT_NAME, m_LONG_NAME,
    /// m_DESC, m_ASAM_SDGS, m_CHANGE_REQUEST), which both ToXml and FromXml read and write
    /// directly.
    /// </summary>
    public class CIL_MAPPING_T: BASE_T
    {
        
        /// <summary>
        /// Stays null when FromXml finds no SOURCE-ELEMENT, because that slot has no else branch
        /// that throws; ToXml then omits the element.
        /// </summary>
        protected CONNECTION_POINT_REF_T m_SOURCE_ELEMENT;
        
        /// <summary>
        /// Optional in the same way as m_SOURCE_ELEMENT: it is filled only when a TARGET-ELEMENT
        /// follows SOURCE-ELEMENT's slot, and it is skipped by ToXml when null.
        /// </summary>
        protected CONNECTION_POINT_REF_T m_TARGET_ELEMENT;
        
        /// <summary>
        /// FromXml throws ElementNotOptional when this element is missing from a start tag that has
        /// content, but it stays null for a self-closed CIL-MAPPING tag; ToXml writes it only when
        /// non-null.
        /// </summary>
        protected CONNECTION_SPECIFICATION_T m_CONNECTION_SPECIFICATION;
        
        /// <summary>
        /// FromXml creates this list only when at least one RASTER-SETUP is present, so null (not
        /// an empty list) means none; ToXml skips both a null list and null entries in it.
        /// </summary>
        protected List<RASTER_SETUP_T> m_RASTER_SETUP;
        
        /// <summary>
        /// Gets or sets SOURCE-ELEMENT
        /// </summary>
        public CONNECTION_POINT_REF_T SOURCE_ELEMENT
        {
            get
            {
                return m_SOURCE_ELEMENT;
            }
            set
            {
                m_SOURCE_ELEMENT = value;
            }
        }
        
        /// <summary>
        /// Gets or sets TARGET-ELEMENT
        /// </summary>
        public CONNECTION_POINT_REF_T TARGET_ELEMENT
        {
            get
            {
                return m_TARGET_ELEMENT;
            }
            set
            {
                m_TARGET_ELEMENT = value;
            }
        }
        
        /// <summary>
        /// Gets or sets CONNECTION-SPECIFICATION
        /// </summary>
        public CONNECTION_SPECIFICATION_T CONNECTION_SPECIFICATION
        {
            get
            {
                return m_CONNECTION_SPECIFICATION;
            }
            set
            {
                m_CONNECTION_SPECIFICATION = value;
            }
        }
        
        /// <summary>
        /// Gets or sets RASTER-SETUP collection
        /// </summary>
        public List<RASTER_SETUP_T> RASTER_SETUP
        {
            get
            {
                return m_RASTER_SETUP;
            }
            set
            {
                // Stores the caller's list reference itself, so items added to that list later
                // still appear in the next ToXml call.
                m_RASTER_SETUP = value;
            }
        }
        
        /// <summary>
        /// Serializes class CIL_MAPPING_T to XML. 
        /// </summary>
        /// <param name="sbXml">A character stream into which to serialize in XML.</param>
        internal override void ToXml(XmlStreamWriter sbXml, string sTag, string sType) {
            // Together with the 13 added below, this gives a fixed allowance for the " ID=\"...\""
            // text on top of the encoded ID characters.
            const int c_nMaxAttrNameSize = 6;
            const int c_nMaxTypeSize = 12; // max attribute override size
            uint cchTag = (uint)sTag.Length;
            // Worked example: a tag of 11 characters and an ID of 4 characters give 5 + 11 + 6 +
            // 4*8 + 13 + 12 = 79. The factor 8 leaves room for each ID character to grow when
            // EncodeAppend escapes it, and a null ID contributes 0.
            uint cchWrite = 5 + cchTag /* for tag start characters "<" + tag + />\r\n" or ">\r\n"; */
                 + (uint)(c_nMaxAttrNameSize /* max attr name length(SHOULD be 2, but adding 4 for safety */
                        + (m_ID != null ? m_ID.Length * 8 : 0) + 13
                      ) + (uint)(c_nMaxTypeSize);
            // The estimate covers only the start tag; child elements write through their own ToXml
            // calls, and the end tag gets its own Ensure after them.
            sbXml.Ensure(cchWrite);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // write attribute override(xsi:type)
            if (sType != ("CIL-MAPPING_T"))
            {
                // The xsi:type attribute is written only when the caller's declared type name
                // differs from this class's name. A parent that declares this exact type thus gets
                // a plain tag, while a parent that declares a base type learns which class to
                // build when reading.
                sbXml.InternalAppend(" xsi:type=\"CIL-MAPPING_T\"");
            }
            // The ID attribute is written unconditionally, matching FromXml, which throws
            // MissingAttributeInClass when ID is absent.
            sbXml.InternalAppend(" ID=\"");
            sbXml.EncodeAppend(m_ID); 
            sbXml.InternalAppend('"');
            // The start tag always ends with ">" and a line break, even when no child follows, so
            // the output never uses the self-closed form; FromXml accepts both forms.
            sbXml.InternalAppend('>', '\r', '\n');
            // The children below follow the exact order FromXml scans for, so a file written here
            // reads back with every slot in place.
            if ((m_SHORT_NAME != null))
            {
                m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
            }
            if ((m_LONG_NAME != null))
            {
                // Null entries inside the list are skipped rather than written as empty elements,
                // so a read-back list can be shorter than the one written.
                foreach (LONG_NAME obj in m_LONG_NAME)
                {
                    if ((obj != null))
                    {
                        obj.ToXml(sbXml,  "LONG-NAME");
                    }
                }
            }
            if ((m_DESC != null))
            {
                foreach (DESC obj in m_DESC)
                {
                    if ((obj != null))
                    {
                        obj.ToXml(sbXml,  "DESC");
                    }
                }
            }
            if ((m_ASAM_SDGS != null))
            {
                m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
            }
            if ((m_CHANGE_REQUEST != null))
            {
                foreach (DDX_REF_T obj in m_CHANGE_REQUEST)
                {
                    if ((obj != null))
                    {
                        // "DDX_REF_T" is passed as the declared type for every item. An item whose
                        // own ToXml follows this class's pattern then adds xsi:type when it is a
                        // derived class, and FromXml's GetXmlType dispatch uses that to build the
                        // matching class again.
                        obj.ToXml(sbXml, "CHANGE-REQUEST", "DDX_REF_T");
                    }
                }
            }
            if ((m_SOURCE_ELEMENT != null))
            {
                // Both source and target are written with the declared type
                // "CONNECTION-POINT-REF_T", the same type FromXml constructs for these two slots.
                m_SOURCE_ELEMENT.ToXml(sbXml, "SOURCE-ELEMENT", "CONNECTION-POINT-REF_T");
            }
            if ((m_TARGET_ELEMENT != null))
            {
                m_TARGET_ELEMENT.ToXml(sbXml, "TARGET-ELEMENT", "CONNECTION-POINT-REF_T");
            }
            if ((m_CONNECTION_SPECIFICATION != null))
            {
                // This call passes no type name, unlike the others, so no declared type is passed
                // in for this child.
                m_CONNECTION_SPECIFICATION.ToXml(sbXml, "CONNECTION-SPECIFICATION");
            }
            if ((m_RASTER_SETUP != null))
            {
                foreach (RASTER_SETUP_T obj in m_RASTER_SETUP)
                {
                    if ((obj != null))
                    {
                        // Each non-null raster setup becomes its own RASTER-SETUP element.
                        // FromXml's loop collects them back into one list in document order.
                        obj.ToXml(sbXml, "RASTER-SETUP", "RASTER-SETUP_T");
                    }
                }
            }
            // Ensure buffer size
            sbXml.Ensure(5 + cchTag);
            // The Ensure of 5 + tag length covers "</", the tag, ">" and CR LF, which is 5
            // characters plus the tag: for an 11-character tag it asks for 16.
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag); 
            sbXml.InternalAppend('>', '\r', '\n');
        }
        
        /// <summary>
        /// Deserializes class CIL_MAPPING_T from an XML tag scanner.
        /// </summary>
        /// <param name="s">XML tag scanner.</param>
        /// <param name="bScanEndTag">True if caller has further elements to parse.</param>
        /// <return>
        /// The deserialized object.
        /// </return>
        internal unsafe static CIL_MAPPING_T FromXml(  XmlScanner s, out bool bScanEndTag)
        {
            // Starts from a fresh object, so any field whose element is absent keeps its default
            // null.
            CIL_MAPPING_T result = new MELRELOR.CIL_MAPPING_T();
            // Tracks whether ID was seen, both to reject a second ID and to demand at least one
            // after the loop.
            bool fMandatoryAttributesScanned = false;            
            // Scan mandatory attributes                   
            while (true) {
                // Whitespace is skipped first because attributes are separated by spaces and the
                // check below compares the very next characters.
                s.SkipWhitespace();
                // Three characters are needed for the two ID letters and the "=" that are checked
                // together.
                s.Ensure(3);
                s.m_sCurAttr = "ID";
                // The pointer reads compare two characters at once as one 32-bit value and then
                // the "=" as one 16-bit value. Only "ID" followed directly by "=" matches, so "ID
                // =" with a space falls through to SkipAttribute and leaves the ID unset.
                if ((*((uint*)(s.m_aw + s.m_dwIdx))) == 4456521 /*"ID"*/
                  && (*((ushort*)(s.m_aw + s.m_dwIdx + 2))) == 61 /*"="*/) {
                    s.m_dwIdx += 3;
                    // A second ID attribute is an error rather than overwriting the first value.
                    if (fMandatoryAttributesScanned) {
                        throw new XmlScanException(XmlHelper.Error.AttributeAlreadyDefined,  "ID");
                    }
                    // GetAttrString reads the value starting just past "ID=" and leaves the
                    // scanner after it for the next iteration.
                    result.m_ID = s.GetAttrString();
                    fMandatoryAttributesScanned = true;
                    continue;
                }
                // The loop ends at ">" or "/>", which are the only two ways the attribute list can
                // close. The "/" check looks at two successive characters.
                if ((*((ushort*)(s.m_aw + s.m_dwIdx))) == 62 /*">"*/
                    || ((*((ushort*)(s.m_aw + s.m_dwIdx))) == 47 /*"/"*/
                        && (*((ushort*)(s.m_aw + s.m_dwIdx + 1))) == 62 /*">"*/)) {
                    break;
                }
                // Any attribute other than ID, including xsi:type, is passed over without being
                // stored.
                s.SkipAttribute();
            }
            // m_sCurAttr named "ID" only while attributes were being scanned; it is cleared once
            // the start tag's attributes are done.
            s.m_sCurAttr = null;
            // Missing ID throws with the class name, even though a tag with no other content would
            // otherwise be valid.
            if (!fMandatoryAttributesScanned) {
                throw new XmlScanException(XmlHelper.Error.MissingAttributeInClass,  "CIL-MAPPING_T");
            }
            // Close start tag & set callers ScanEnd flag 
            bScanEndTag = true;
            // With ">" the element has content: the scanner moves past it and bScanEndTag stays
            // true, so the caller later looks for the matching end tag.
            if ( (*((ushort*)(s.m_aw + s.m_dwIdx))) == 62 /*">"*/) {
                s.m_dwIdx++;
            }
            else {
                // Otherwise the tag is self-closing. The result of bCloseTag goes back to the
                // caller, and when it is false the end has already been consumed, so no child
                // element is read.
                bScanEndTag = s.bCloseTag(); // if false then scanned the end-tag
            }
            s.SkipWhitespace();
            // Because children are read only inside this block, a self-closed CIL-MAPPING tag
            // returns just the ID and does not trigger the ElementNotOptional checks below.
            if (bScanEndTag) { // don't parse element tags if end-tag has been scanned
                // Parse mandatory elements, check specification order
                s.m_nTOS++;
                // The tag stack gets one new top entry for this element's children. It is
                // overwritten with each child slot's name in turn and popped once after the last
                // slot.
                s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
                // Twelve characters cover "<SHORT-NAME" (11) plus one after it for the end-of-name
                // check. The name test below subtracts each expected 32-bit pair from the read
                // value and ORs the differences together, so the total is zero only if every pair
                // matches.
                s.Ensure(12);
                // "<SHORT-NAME" ending w/>|space|encoding
                if ((*((ushort*)(s.m_aw + s.m_dwIdx))) == 60 //"<"
                    && (*((ushort*)(s.m_aw + s.m_dwIdx+1))) == 83 //"S"
                    && ( (*((uint*)(s.m_aw + s.m_dwIdx + 1))) - 4718675 //"SH"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 3))) - 5374031 //"OR"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 5))) - 2949204 //"T-"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 7))) - 4259918 //"NA"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 9))) - 4522061 //"ME"
                       ) == 0
                    && s.bIsEndOfName(11)
                ) {
                    // Advancing 11 places the scanner just past "<SHORT-NAME", where
                    // SHORT_NAME.FromXml begins reading its own attributes.
                    s.m_dwIdx += 11;
                    bool bElementScanEnd;
                    // The child reports through bElementScanEnd whether it had content, which
                    // decides whether this method must consume a "</SHORT-NAME>" end tag.
                    result.m_SHORT_NAME = (MELRELOR.SHORT_NAME.FromXml(s, out bElementScanEnd));
                    if (bElementScanEnd) {
                        // Thirteen characters cover "</SHORT-NAME" (12) plus the ">" that may
                        // follow.
                        s.Ensure(13);
                        if (((*((uint*)(s.m_aw + s.m_dwIdx))) - 3080252 /*"</"*/
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 2))) - 4718675 //"SH"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 4))) - 5374031 //"OR"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 6))) - 2949204 //"T-"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 8))) - 4259918 //"NA"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 10))) - 4522061 //"ME"
                           ) != 0) {
                            // When anything other than the matching end tag comes next,
                            // SkipUnknownElements is called with this tag's name. The code still
                            // advances 12 characters afterwards, on the assumption that it is
                            // positioned at the end tag.
                            s.SkipUnknownElements("SHORT-NAME");
                        }
                        // Twelve is the length of "</SHORT-NAME".
                        s.m_dwIdx += 12;
                        if ((*((ushort*)(s.m_aw + s.m_dwIdx))) == 62 /*">"*/) {
                            s.m_dwIdx++;
                        }
                        else {
                            // When ">" does not follow the end-tag name directly, CloseTag handles
                            // the rest of the tag, such as trailing whitespace.
                            s.CloseTag(); // scan end tag
                        }
                        s.SkipWhitespace();
                    }
                    else {
                        // A self-closed child has already been fully consumed by its own FromXml,
                        // so only the whitespace after it is left.
                        s.SkipWhitespace(); // parse past empty tag
                    }
                }
                else {
                    // SHORT-NAME must be the first child; any other first child, or none, ends
                    // parsing with this exception.
                    throw new XmlScanException(XmlHelper.Error.ElementNotOptional, "SHORT-NAME");
                }
                // "<LONG-NAME" ending w/>|space|encoding
                s.m_nTOS--;
                // This decrement and increment pair replaces the stack top in place, moving it
                // from SHORT-NAME to LONG-NAME without changing the depth.
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
                // The loop reads zero or more consecutive LONG-NAME elements and stops at the
                // first element with a different name, which is then left for the next slot.
                while (true) {
                    // Eleven characters cover "<LONG-NAME" (10) plus the character checked by
                    // bIsEndOfName.
                    s.Ensure(11);
                    if (!((*((ushort*)(s.m_aw + s.m_dwIdx))) == 60 //"<"
                      && (*((ushort*)(s.m_aw + s.m_dwIdx + 1))) == 76 //"L"
                      && ((*((uint*)(s.m_aw + s.m_dwIdx + 1))) - 5177420 //"LO"
                        | (*((uint*)(s.m_aw + s.m_dwIdx + 3))) - 4653134 //"NG"
                        | (*((uint*)(s.m_aw + s.m_dwIdx + 5))) - 5111853 //"-N"
                        | (*((uint*)(s.m_aw + s.m_dwIdx + 7))) - 5046337 //"AM"
                        | (*((ushort*)(s.m_aw + s.m_dwIdx + 9))) - 69 //"E"
                        ) == 0
                      && s.bIsEndOfName(10)))
                    {
                        break;
                    }
                    // The scanner moves past "<LONG-NAME" so the child parser starts at its
                    // attributes.
                    s.m_dwIdx += 10;
                    if (result.m_LONG_NAME == null) 
                    {
                        // The list is created only when the first item appears, keeping null as
                        // the marker for no LONG-NAME, which ToXml also relies on.
                        result.m_LONG_NAME = new List<LONG_NAME>(0);
                    }
                    bool elementScanEnd;
                    // Items are appended in document order. Each call leaves the scanner after the
                    // child's start tag or content, ready for the end-tag check.
                    result.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out elementScanEnd));
                    if (elementScanEnd) {
                        s.Ensure(12);
                        if (( (*((uint*)(s.m_aw + s.m_dwIdx))) - 3080252 /*"</"*/
                            | (*((uint*)(s.m_aw + s.m_dwIdx + 2))) - 5177420 //"LO"
                            | (*((uint*)(s.m_aw + s.m_dwIdx + 4))) - 4653134 //"NG"
                            | (*((uint*)(s.m_aw + s.m_dwIdx + 6))) - 5111853 //"-N"
                            | (*((uint*)(s.m_aw + s.m_dwIdx + 8))) - 5046337 //"AM"
                            | (*((ushort*)(s.m_aw + s.m_dwIdx + 10))) - 69 //"E"
                              ) != 0) {
                            s.SkipUnknownElements("LONG-NAME"); 
                        }
                        s.m_dwIdx += 11;
                        if ((*((ushort*)(s.m_aw + s.m_dwIdx))) == 62 /*">"*/) {
                            s.m_dwIdx++;
                        }
                        else {
                            s.CloseTag(); // scan end tag
                        }
                        s.SkipWhitespace();
                    }
                    else {
                        s.SkipWhitespace(); // parse past empty tag
                    }
                }
                if (result.m_LONG_NAME != null) {
                    // TrimExcess drops the spare capacity the list gained while growing, since no
                    // more items are added after parsing.
                    result.m_LONG_NAME.TrimExcess();
                }
                // Parse optional elements, check specification order
                s.m_nTOS--;
                s.m_nTOS++;
                // DESC, like LONG-NAME, may repeat any number of times, including zero, and must
                // come after all LONG-NAME elements.
                s.m_asTagStack[s.m_nTOS] = "DESC";
                while (true) {
                    // Six characters cover "<DESC" (5) plus the following character for the
                    // end-of-name test.
                    s.Ensure(6);
                    if (!((*((ushort*)(s.m_aw + s.m_dwIdx))) == 60 //"<"
                      && (*((ushort*)(s.m_aw + s.m_dwIdx + 1))) == 68 //"D"
                      && ((*((uint*)(s.m_aw + s.m_dwIdx + 1))) - 4522052 //"DE"
                        | (*((uint*)(s.m_aw + s.m_dwIdx + 3))) - 4390995 //"SC"
                        ) == 0
                      && s.bIsEndOfName(5)))
                    {
                        break;
                    }
                    s.m_dwIdx += 5;
                    if (result.m_DESC == null) 
                    {
                        // The DESC list starts with capacity 1 rather than 0, and TrimExcess below
                        // shrinks any extra room.
                        result.m_DESC = new List<DESC>(1);
                    }
                    bool elementScanEnd;
                    result.m_DESC.Add(MELRELOR.DESC.FromXml(s, out elementScanEnd));
                    if (elementScanEnd) {
                        s.Ensure(7);
                        if (( (*((uint*)(s.m_aw + s.m_dwIdx))) - 3080252 /*"</"*/
                            | (*((uint*)(s.m_aw + s.m_dwIdx + 2))) - 4522052 //"DE"
                            | (*((uint*)(s.m_aw + s.m_dwIdx + 4))) - 4390995 //"SC"
                              ) != 0) {
                            s.SkipUnknownElements("DESC"); 
                        }
                        // Six is the length of "</DESC", after which ">" or CloseTag finishes the
                        // end tag.
                        s.m_dwIdx += 6;
                        if ((*((ushort*)(s.m_aw + s.m_dwIdx))) == 62 /*">"*/) {
                            s.m_dwIdx++;
                        }
                        else {
                            s.CloseTag(); // scan end tag
                        }
                        s.SkipWhitespace();
                    }
                    else {
                        s.SkipWhitespace(); // parse past empty tag
                    }
                }
                if (result.m_DESC != null) {
                    result.m_DESC.TrimExcess();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
                // ASAM-SDGS is a single optional element. When it is absent there is no else
                // branch, so parsing moves on with m_ASAM_SDGS still null.
                s.Ensure(11);
                // "<ASAM-SDGS" ending w/>|space|encoding
                if ((*((ushort*)(s.m_aw + s.m_dwIdx))) == 60 //"<"
                    && (*((ushort*)(s.m_aw + s.m_dwIdx+1))) == 65 //"A"
                    && ( (*((uint*)(s.m_aw + s.m_dwIdx + 1))) - 5439553 //"AS"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 3))) - 5046337 //"AM"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 5))) - 5439533 //"-S"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 7))) - 4653124 //"DG"
                       | (*((ushort*)(s.m_aw + s.m_dwIdx + 9))) - 83 //"S"
                       ) == 0
                   && s.bIsEndOfName(10)
                ) {
                    s.m_dwIdx += 10;
                    bool bElementScanEnd;
                    result.m_ASAM_SDGS = (MELRELOR.ASAM_SDGS.FromXml(s, out bElementScanEnd));
                    if (bElementScanEnd) {
                        s.Ensure(12);
                        if (((*((uint*)(s.m_aw + s.m_dwIdx))) - 3080252 /*"</"*/
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 2))) - 5439553 //"AS"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 4))) - 5046337 //"AM"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 6))) - 5439533 //"-S"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 8))) - 4653124 //"DG"
                         | (*((ushort*)(s.m_aw + s.m_dwIdx + 10))) - 83 //"S"
                         ) != 0) {
                            s.SkipUnknownElements("ASAM-SDGS");
                        }
                        // Eleven is the length of "</ASAM-SDGS".
                        s.m_dwIdx += 11;
                        if ((*((ushort*)(s.m_aw + s.m_dwIdx))) == 62 /*">"*/) {
                            s.m_dwIdx++;
                        }
                        else {
                            s.CloseTag(); // scan end tag
                        }
                        s.SkipWhitespace();
                    }
                    else {
                        s.SkipWhitespace(); // parse past empty tag
                    }
                }
                s.m_nTOS--;
                s.m_nTOS++;
                // CHANGE-REQUEST repeats like LONG-NAME, but each item can be one of several
                // classes, chosen from its type attribute.
                s.m_asTagStack[s.m_nTOS] = "CHANGE-REQUEST";
                while (true) {
                    // Sixteen characters cover "<CHANGE-REQUEST" (15) plus the character checked
                    // after the name.
                    s.Ensure(16);
                    if (!((*((ushort*)(s.m_aw + s.m_dwIdx))) == 60 //"<"
                      && (*((ushort*)(s.m_aw + s.m_dwIdx + 1))) == 67 //"C"
                      && ( (*((uint*)(s.m_aw + s.m_dwIdx + 1))) - 4718659 //"CH"
                        | (*((uint*)(s.m_aw + s.m_dwIdx + 3))) - 5111873 //"AN"
                        | (*((uint*)(s.m_aw + s.m_dwIdx + 5))) - 4522055 //"GE"
                        | (*((uint*)(s.m_aw + s.m_dwIdx + 7))) - 5373997 //"-R"
                        | (*((uint*)(s.m_aw + s.m_dwIdx + 9))) - 5308485 //"EQ"
                        | (*((uint*)(s.m_aw + s.m_dwIdx + 11))) - 4522069 //"UE"
                        | (*((uint*)(s.m_aw + s.m_dwIdx + 13))) - 5505107 //"ST"
                          ) == 0
                      && s.bIsEndOfName(15)))
                    {
                        break;
                    }
                    s.m_dwIdx += 15;
                    if (result.m_CHANGE_REQUEST == null) 
                    {
                        result.m_CHANGE_REQUEST = new List<DDX_REF_T>(0);
                    }
                    // The flag starts as true because it is assigned only inside the type branches
                    // below, and C# requires it to be definitely assigned before the check after
                    // them.
                    bool elementScanEnd = true;
                    // GetXmlType is given "DDX_REF_T" as the base name and the list of accepted
                    // type names. The returned name selects which class's FromXml builds the item,
                    // and every result is stored in the DDX_REF_T list.
                    string sCurType =  s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);

                    // Each branch compares against the type name as written in XML, with hyphens,
                    // and calls the C# class whose name uses underscores instead.
                    if ((sCurType == "DDX_REF_T"))
                    {
                        result.m_CHANGE_REQUEST.Add(MELRELOR.DDX_REF_T.FromXml(s, out elementScanEnd));
                    }
                    else if ((sCurType == "MO_CT_T"))
                    {
                        result.m_CHANGE_REQUEST.Add(MELRELOR.MO_CT_T.FromXml(s, out elementScanEnd));
                    }
                    else if ((sCurType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T"))
                    {
                        result.m_CHANGE_REQUEST.Add(MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out elementScanEnd));
                    }
                    else if ((sCurType == "MO_ACTION-MEMBER-T"))
                    {
                        result.m_CHANGE_REQUEST.Add(MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out elementScanEnd));
                    }
                    else if ((sCurType == "MO_CNT-ELEM-REF_T"))
                    {
                        result.m_CHANGE_REQUEST.Add(MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out elementScanEnd));
                    }
                    else if ((sCurType == "MO_IF-ELEM-REF_T"))
                    {
                        result.m_CHANGE_REQUEST.Add(MELRELOR.MO_IF_ELEM_REF_T.FromXml(s, out elementScanEnd));
                    }
                    else if ((sCurType == "MO_CIP-CONFIGURATION_T"))
                    {
                        result.m_CHANGE_REQUEST.Add(MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out elementScanEnd));
                    }
                    else if ((sCurType == "MO_CONFIGURATION-BASE-VALUE_T"))
                    {
                        result.m_CHANGE_REQUEST.Add(MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out elementScanEnd));
                    }
                    else if ((sCurType == "MO_CONFIGURATION-VALUE_T"))
                    {
                        result.m_CHANGE_REQUEST.Add(MELRELOR.MO_CONFIGURATION_VALUE_T.FromXml(s, out elementScanEnd));
                    }
                    else if ((sCurType == "MO_CONTAINER-SPECIFIC-VALUE_T"))
                    {
                        result.m_CHANGE_REQUEST.Add(MELRELOR.MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out elementScanEnd));
                    }
                    else if ((sCurType == "MO_DATA-VARIANT-CONFIG_T"))
                    {
                        result.m_CHANGE_REQUEST.Add(MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out elementScanEnd));
                    }
                    else if ((sCurType == "MO_DATA-VARIANT_T"))
                    {
                        result.m_CHANGE_REQUEST.Add(MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out elementScanEnd));
                    }
                    else if ((sCurType == "MO_CRITERION-VALUE_T"))
                    {
                        result.m_CHANGE_REQUEST.Add(MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out elementScanEnd));
                    }
                    else if ((sCurType == "MO_ENUM-TYPE-REF_T"))
                    {
                        result.m_CHANGE_REQUEST.Add(MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out elementScanEnd));
                    }
                    else if ((sCurType == "CONNECTION-POINT-REF_T"))
                    {
                        result.m_CHANGE_REQUEST.Add(MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out elementScanEnd));
                    }
                    else if ((sCurType == "RASTER-SETUP_T"))
                    {
                        result.m_CHANGE_REQUEST.Add(MELRELOR.RASTER_SETUP_T.FromXml(s, out elementScanEnd));
                    }
                    if (elementScanEnd) {
                        s.Ensure(17);
                        if (( (*((uint*)(s.m_aw + s.m_dwIdx))) - 3080252 /*"</"*/
                            | (*((uint*)(s.m_aw + s.m_dwIdx + 2))) - 4718659 //"CH"
                            | (*((uint*)(s.m_aw + s.m_dwIdx + 4))) - 5111873 //"AN"
                            | (*((uint*)(s.m_aw + s.m_dwIdx + 6))) - 4522055 //"GE"
                            | (*((uint*)(s.m_aw + s.m_dwIdx + 8))) - 5373997 //"-R"
                            | (*((uint*)(s.m_aw + s.m_dwIdx + 10))) - 5308485 //"EQ"
                            | (*((uint*)(s.m_aw + s.m_dwIdx + 12))) - 4522069 //"UE"
                            | (*((uint*)(s.m_aw + s.m_dwIdx + 14))) - 5505107 //"ST"
                              ) != 0) {
                            s.SkipUnknownElements("CHANGE-REQUEST"); 
                        }
                        // Sixteen is the length of "</CHANGE-REQUEST".
                        s.m_dwIdx += 16;
                        if ((*((ushort*)(s.m_aw + s.m_dwIdx))) == 62 /*">"*/) {
                            s.m_dwIdx++;
                        }
                        else {
                            s.CloseTag(); // scan end tag
                        }
                        s.SkipWhitespace();
                    }
                    else {
                        s.SkipWhitespace(); // parse past empty tag
                    }
                }
                if (result.m_CHANGE_REQUEST != null) {
                    result.m_CHANGE_REQUEST.TrimExcess();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                // SOURCE-ELEMENT is optional and read at most once, as a CONNECTION_POINT_REF_T.
                s.m_asTagStack[s.m_nTOS] = "SOURCE-ELEMENT";
                // Sixteen characters cover "<SOURCE-ELEMENT" (15) plus one more for the
                // end-of-name check.
                s.Ensure(16);
                // "<SOURCE-ELEMENT" ending w/>|space|encoding
                if ((*((ushort*)(s.m_aw + s.m_dwIdx))) == 60 //"<"
                    && (*((ushort*)(s.m_aw + s.m_dwIdx+1))) == 83 //"S"
                    && ( (*((uint*)(s.m_aw + s.m_dwIdx + 1))) - 5177427 //"SO"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 3))) - 5374037 //"UR"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 5))) - 4522051 //"CE"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 7))) - 4522029 //"-E"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 9))) - 4522060 //"LE"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 11))) - 4522061 //"ME"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 13))) - 5505102 //"NT"
                       ) == 0
                    && s.bIsEndOfName(15)
                ) {
                    s.m_dwIdx += 15;
                    bool bElementScanEnd;
                    result.m_SOURCE_ELEMENT = (MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out bElementScanEnd));
                    if (bElementScanEnd) {
                        s.Ensure(17);
                        if (((*((uint*)(s.m_aw + s.m_dwIdx))) - 3080252 /*"</"*/
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 2))) - 5177427 //"SO"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 4))) - 5374037 //"UR"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 6))) - 4522051 //"CE"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 8))) - 4522029 //"-E"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 10))) - 4522060 //"LE"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 12))) - 4522061 //"ME"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 14))) - 5505102 //"NT"
                         ) != 0) {
                            s.SkipUnknownElements("SOURCE-ELEMENT");
                        }
                        // Sixteen is the length of "</SOURCE-ELEMENT".
                        s.m_dwIdx += 16;
                        if ((*((ushort*)(s.m_aw + s.m_dwIdx))) == 62 /*">"*/) {
                            s.m_dwIdx++;
                        }
                        else {
                            s.CloseTag(); // scan end tag
                        }
                        s.SkipWhitespace();
                    }
                    else {
                        s.SkipWhitespace(); // parse past empty tag
                    }
                }
                s.m_nTOS--;
                s.m_nTOS++;
                // TARGET-ELEMENT has the same length and handling as SOURCE-ELEMENT and is read
                // only after the SOURCE-ELEMENT slot, so the two cannot appear in the opposite
                // order.
                s.m_asTagStack[s.m_nTOS] = "TARGET-ELEMENT";
                s.Ensure(16);
                // "<TARGET-ELEMENT" ending w/>|space|encoding
                if ((*((ushort*)(s.m_aw + s.m_dwIdx))) == 60 //"<"
                    && (*((ushort*)(s.m_aw + s.m_dwIdx+1))) == 84 //"T"
                    && ( (*((uint*)(s.m_aw + s.m_dwIdx + 1))) - 4259924 //"TA"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 3))) - 4653138 //"RG"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 5))) - 5505093 //"ET"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 7))) - 4522029 //"-E"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 9))) - 4522060 //"LE"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 11))) - 4522061 //"ME"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 13))) - 5505102 //"NT"
                       ) == 0
                    && s.bIsEndOfName(15)
                ) {
                    s.m_dwIdx += 15;
                    bool bElementScanEnd;
                    result.m_TARGET_ELEMENT = (MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out bElementScanEnd));
                    if (bElementScanEnd) {
                        s.Ensure(17);
                        if (((*((uint*)(s.m_aw + s.m_dwIdx))) - 3080252 /*"</"*/
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 2))) - 4259924 //"TA"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 4))) - 4653138 //"RG"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 6))) - 5505093 //"ET"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 8))) - 4522029 //"-E"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 10))) - 4522060 //"LE"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 12))) - 4522061 //"ME"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 14))) - 5505102 //"NT"
                         ) != 0) {
                            s.SkipUnknownElements("TARGET-ELEMENT");
                        }
                        s.m_dwIdx += 16;
                        if ((*((ushort*)(s.m_aw + s.m_dwIdx))) == 62 /*">"*/) {
                            s.m_dwIdx++;
                        }
                        else {
                            s.CloseTag(); // scan end tag
                        }
                        s.SkipWhitespace();
                    }
                    else {
                        s.SkipWhitespace(); // parse past empty tag
                    }
                }
                s.m_nTOS--;
                s.m_nTOS++;
                // This slot is required: twenty-six characters cover "<CONNECTION-SPECIFICATION"
                // (25) plus the character after it.
                s.m_asTagStack[s.m_nTOS] = "CONNECTION-SPECIFICATION";
                s.Ensure(26);
                // "<CONNECTION-SPECIFICATION" ending w/>|space|encoding
                if ((*((ushort*)(s.m_aw + s.m_dwIdx))) == 60 //"<"
                    && (*((ushort*)(s.m_aw + s.m_dwIdx+1))) == 67 //"C"
                    && ( (*((uint*)(s.m_aw + s.m_dwIdx + 1))) - 5177411 //"CO"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 3))) - 5111886 //"NN"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 5))) - 4390981 //"EC"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 7))) - 4784212 //"TI"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 9))) - 5111887 //"ON"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 11))) - 5439533 //"-S"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 13))) - 4522064 //"PE"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 15))) - 4784195 //"CI"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 17))) - 4784198 //"FI"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 19))) - 4259907 //"CA"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 21))) - 4784212 //"TI"
                       | (*((uint*)(s.m_aw + s.m_dwIdx + 23))) - 5111887 //"ON"
                         ) == 0
                    && s.bIsEndOfName(25)
                ) {
                    s.m_dwIdx += 25;
                    bool bElementScanEnd;
                    result.m_CONNECTION_SPECIFICATION = (MELRELOR.CONNECTION_SPECIFICATION_T.FromXml(s, out bElementScanEnd));
                    if (bElementScanEnd) {
                        s.Ensure(27);
                        if (((*((uint*)(s.m_aw + s.m_dwIdx))) - 3080252 /*"</"*/
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 2))) - 5177411 //"CO"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 4))) - 5111886 //"NN"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 6))) - 4390981 //"EC"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 8))) - 4784212 //"TI"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 10))) - 5111887 //"ON"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 12))) - 5439533 //"-S"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 14))) - 4522064 //"PE"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 16))) - 4784195 //"CI"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 18))) - 4784198 //"FI"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 20))) - 4259907 //"CA"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 22))) - 4784212 //"TI"
                         | (*((uint*)(s.m_aw + s.m_dwIdx + 24))) - 5111887 //"ON"
                           ) != 0) {
                            s.SkipUnknownElements("CONNECTION-SPECIFICATION");
                        }
                        // Twenty-six is the length of "</CONNECTION-SPECIFICATION".
                        s.m_dwIdx += 26;
                        if ((*((ushort*)(s.m_aw + s.m_dwIdx))) == 62 /*">"*/) {
                            s.m_dwIdx++;
                        }
                        else {
                            s.CloseTag(); // scan end tag
                        }
                        s.SkipWhitespace();
                    }
                    else {
                        s.SkipWhitespace(); // parse past empty tag
                    }
                }
                else {
                    // Reaching this point without a CONNECTION-SPECIFICATION, for example because
                    // RASTER-SETUP or the end tag comes next, ends parsing with this exception.
                    throw new XmlScanException(XmlHelper.Error.ElementNotOptional, "CONNECTION-SPECIFICATION");
                }
                s.m_nTOS--;
                s.m_nTOS++;
                // RASTER-SETUP is the last slot and may repeat; it is read only after the required
                // CONNECTION-SPECIFICATION.
                s.m_asTagStack[s.m_nTOS] = "RASTER-SETUP";
                while (true) {
                    // Fourteen characters cover "<RASTER-SETUP" (13) plus the character checked by
                    // bIsEndOfName.
                    s.Ensure(14);
                    if (!((*((ushort*)(s.m_aw + s.m_dwIdx))) == 60 //"<"
                      && (*((ushort*)(s.m_aw + s.m_dwIdx + 1))) == 82 //"R"
                      && ( (*((uint*)(s.m_aw + s.m_dwIdx + 1))) - 4259922 //"RA"
                        | (*((uint*)(s.m_aw + s.m_dwIdx + 3))) - 5505107 //"ST"
                        | (*((uint*)(s.m_aw + s.m_dwIdx + 5))) - 5374021 //"ER"
                        | (*((uint*)(s.m_aw + s.m_dwIdx + 7))) - 5439533 //"-S"
                        | (*((uint*)(s.m_aw + s.m_dwIdx + 9))) - 5505093 //"ET"
                        | (*((uint*)(s.m_aw + s.m_dwIdx + 11))) - 5242965 //"UP"
                          ) == 0
                      && s.bIsEndOfName(13)))
                    {
                        break;
                    }
                    s.m_dwIdx += 13;
                    if (result.m_RASTER_SETUP == null) 
                    {
                        result.m_RASTER_SETUP = new List<RASTER_SETUP_T>(0);
                    }
                    bool elementScanEnd;
                    result.m_RASTER_SETUP.Add(MELRELOR.RASTER_SETUP_T.FromXml(s, out elementScanEnd));
                    if (elementScanEnd) {
                        s.Ensure(15);
                        if (( (*((uint*)(s.m_aw + s.m_dwIdx))) - 3080252 /*"</"*/
                            | (*((uint*)(s.m_aw + s.m_dwIdx + 2))) - 4259922 //"RA"
                            | (*((uint*)(s.m_aw + s.m_dwIdx + 4))) - 5505107 //"ST"
                            | (*((uint*)(s.m_aw + s.m_dwIdx + 6))) - 5374021 //"ER"
                            | (*((uint*)(s.m_aw + s.m_dwIdx + 8))) - 5439533 //"-S"
                            | (*((uint*)(s.m_aw + s.m_dwIdx + 10))) - 5505093 //"ET"
                            | (*((uint*)(s.m_aw + s.m_dwIdx + 12))) - 5242965 //"UP"
                        ) != 0) {
                            s.SkipUnknownElements("RASTER-SETUP");
                        }
                        // Fourteen is the length of "</RASTER-SETUP".
                        s.m_dwIdx += 14;
                        if ((*((ushort*)(s.m_aw + s.m_dwIdx))) == 62 /*">"*/) {
                            s.m_dwIdx++;
                        }
                        else {
                            s.CloseTag(); // scan end tag
                        }
                        s.SkipWhitespace();
                    }
                    else {
                        s.SkipWhitespace(); // parse past empty tag
                    }
                }
                if (result.m_RASTER_SETUP != null) {
                    // As with the other lists, spare capacity is trimmed once no more items will
                    // be added.
                    result.m_RASTER_SETUP.TrimExcess();
                }
                // This pop matches the push made before the SHORT-NAME slot, returning the tag
                // stack to the depth it had before this element's children were read.
                s.m_nTOS--;
            }
            // return
            return result;
        }
    }
}
