/*
 * Writes an MO_CALPRM_T object as one XML element and reads it back with a hand-written scanner.
 * ToXml emits the DDID, DDVID, UUID and ID attributes, then a fixed sequence of child elements,
 * handing nested objects to their own ToXml methods. FromXml walks the same sequence in the same
 * order, comparing raw UTF-16 characters in the scanner's buffer and calling the nested classes'
 * FromXml methods. Both sides share the child order and the tag names, so a change to one has to
 * be mirrored in the other. FromXml also updates state shared through the scanner as it goes: the
 * buffer index, the tag stack and the current-attribute name.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

using XmlHelper;
namespace MELRELOR {
    /// <summary>
    /// <para>Calibration parameter</para>
    /// </summary>
    public class MO_CALPRM_T : MELRELOR.MO_INSTR_T {

        // get the XML token for the derived typ (xts=MO_CALPRM_T)
        internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType) {
            // estimate the max needed size and call Ensure once
            int nMax = 5 /*!--##--*/ + sTag.Length + 8 /* DDID=" */ + 30 /* 18446744073709551615 print size of ulong */ +
                9 /*" DDVID="*/ + 30+ 8 /*" UUID=""*/ +
                ((m_UUID != null) ? ((int)m_UUID.Length * 8) : 0) + 6 /*" ID=""*/ +
                ((m_ID != null) ? ((int)m_ID.Length*8) : 0) + 11 /*">," \r \n" */+ 12 /* XSI type + '>'*/;
            // The reservation is the sum above. It allows 30 characters for each of the DDID and
            // DDVID numbers, more than the 20 digits of the largest ulong, and eight output
            // characters per character of UUID and ID. Example: sTag "X", UUID null and ID "A1"
            // give 5+1+8+30+9+30+8+0+6+16+11+12 = 136. It only sizes the start tag built by the
            // InternalAppend calls below; the end tag makes its own reservation at the bottom of
            // the method.
            sbXml.Ensure((uint)nMax);

            // The start tag is written with InternalAppend after that single Ensure, so an
            // attribute added here should also be counted in nMax to keep the reservation large
            // enough.
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // sType is the type the caller declares for this position. When it is anything other
            // than MO_CALPRM_T, the element gets xsi:type="MO_CALPRM_T" so a reader can tell which
            // class to build. The children below are passed their declared types the same way, for
            // example "DDX_REF_T" for the reference slots.
            if (sType != "MO_CALPRM_T") {
                sbXml.InternalAppend(" xsi:type=\"MO_CALPRM_T\"");
            }
            // DDID is written only when m_DDIDSpecified is set, which lets a value of 0 be told
            // apart from an absent attribute. FromXml sets the flag whenever it reads DDID, so
            // presence survives a round trip. The number is appended directly, not through
            // EncodeAppend.
            if(m_DDIDSpecified) {
                sbXml.InternalAppend(" DDID=\"");
                sbXml.InternalAppend(m_DDID);
                sbXml.InternalAppend('\"');
            }
            // DDVID follows the same flag rule as DDID. FromXml reads it back with GetAttrUInt64
            // and sets m_DDVIDSpecified.
            if(m_DDVIDSpecified) {
                sbXml.InternalAppend(" DDVID=\"");
                sbXml.InternalAppend(m_DDVID);
                sbXml.InternalAppend('\"');
            }
            // UUID has no Specified flag and is left out when null. Like the other string fields
            // it goes through EncodeAppend, while the numeric attributes above are appended
            // directly.
            if(m_UUID != null) {
                sbXml.InternalAppend(" UUID=\"");
                sbXml.EncodeAppend(m_UUID);
                sbXml.InternalAppend('\"');
            }
            // ID is written without a null check, unlike UUID. FromXml throws
            // MissingAttributeInClass for an element that lacks ID, so this is the one attribute
            // the reader cannot do without.
            sbXml.InternalAppend(" ID=\"");
            sbXml.EncodeAppend(m_ID);
            sbXml.InternalAppend('\"');
            // The start tag is always closed with '>' and a line break, so even an object with no
            // children is written as a start and end tag pair rather than a self-closing tag.
            // FromXml accepts both forms.
            sbXml.InternalAppend('>', '\r', '\n');

            // Children follow one fixed order, and FromXml reads them in exactly this sequence:
            // STA, VER, REV, CBY, CTM, UBY, UTM, PRE_STA, REM, ASAM-SDGS, SIM-DATATYPE,
            // SW-DATATYPE, CT, TEMPLATE, PREVIOUS-TEMPLATE, the three flags, MEMORY-ALLOCATION,
            // TASK, ASSIGNED-TASK, MEMORY-SECTION, ROM-SECTION and ACCESS-MODE. Reordering writes
            // here without changing FromXml leaves children unread or makes FromXml throw. A null
            // reference child is omitted; FromXml treats STA, VER and REV as required.
            if(m_STA != null)
                m_STA.ToXml(sbXml, "STA", "DDX_REF_T");


            // VER and REV are plain ints with no presence flag, so both are written on every call,
            // including a value of 0. This matches FromXml, which raises ElementNotOptional when
            // either one is missing.
            sbXml.Append("<VER>");
            sbXml.Append(m_VER); sbXml.Append("</VER>\r\n");
            sbXml.Append("<REV>");
            sbXml.Append(m_REV); sbXml.Append("</REV>\r\n");
            // CBY and the other single reference slots are written through the child's own ToXml
            // with declared type DDX_REF_T. The child therefore writes its own attributes and
            // content.
            if(m_CBY != null)
                m_CBY.ToXml(sbXml, "CBY", "DDX_REF_T");


            // CTM is text escaped with EncodeAppend. When it is null the element is left out
            // entirely rather than written empty, and FromXml then leaves m_CTM null.
            if(m_CTM != null) {
                sbXml.Append("<CTM>"); sbXml.EncodeAppend(m_CTM); sbXml.Append("</CTM>\r\n");
            }
            // UBY mirrors CBY: an optional reference, omitted when null.
            if(m_UBY != null)
                m_UBY.ToXml(sbXml, "UBY", "DDX_REF_T");


            // UTM is handled like CTM: escaped text, omitted when null.
            if(m_UTM != null) {
                sbXml.Append("<UTM>"); sbXml.EncodeAppend(m_UTM); sbXml.Append("</UTM>\r\n");
            }
            // PRE_STA keeps the underscore in its tag name, unlike the hyphenated names further
            // down, and FromXml matches this exact spelling.
            if(m_PRE_STA != null)
                m_PRE_STA.ToXml(sbXml, "PRE_STA", "DDX_REF_T");


            // Each non-null REM entry becomes its own REM element, one after another, with no
            // wrapper element. Null entries are dropped, so a list of three with one null reads
            // back as two. An empty list writes nothing, and FromXml then returns null rather than
            // an empty list because it creates the list only on the first REM it meets.
            if(m_REM != null) {
                foreach(MELRELOR.DDX_ML_STRING_T v in m_REM)
                    if(v != null)
                        v.ToXml(sbXml, "REM");
            }
            // ASAM-SDGS, SIM-DATATYPE and SW-DATATYPE are written with a tag only and no declared
            // type. This matches FromXml, which reads each of them with one fixed class and no
            // type lookup.
            if(m_ASAM_SDGS != null)
                m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");


            // SIM-DATATYPE and SW-DATATYPE hold the same kind of object: FromXml builds both with
            // MO_DATA_DEF_PROPS_T.FromXml, and only the tag name tells them apart.
            if(m_SIM_DATATYPE != null)
                m_SIM_DATATYPE.ToXml(sbXml, "SIM-DATATYPE");


            if(m_SW_DATATYPE != null)
                m_SW_DATATYPE.ToXml(sbXml, "SW-DATATYPE");


            // CT entries follow the REM pattern: one element per non-null entry, and nothing for a
            // null or empty list. Their declared type is MO_CT_T, and FromXml reads every CT with
            // MO_CT_T.FromXml directly.
            if(m_CT != null) {
                foreach(MELRELOR.MO_CT_T v_1 in m_CT)
                    if(v_1 != null)
                        v_1.ToXml(sbXml, "CT", "MO_CT_T");
            }
            // TEMPLATE and PREVIOUS-TEMPLATE are optional references written like CBY.
            if(m_TEMPLATE != null)
                m_TEMPLATE.ToXml(sbXml, "TEMPLATE", "DDX_REF_T");


            if(m_PREVIOUS_TEMPLATE != null)
                m_PREVIOUS_TEMPLATE.ToXml(sbXml, "PREVIOUS-TEMPLATE", "DDX_REF_T");


            // The three boolean children are written only when their Specified flag is set, and
            // then always as the literal text true or false. A false value with the flag set is
            // therefore still written. An unset flag omits the element, and FromXml then leaves
            // the flag false.
            if(m_FROM_EXTERNAL_SOURCESpecified) {
                sbXml.Append("<FROM-EXTERNAL-SOURCE>");
            if(m_FROM_EXTERNAL_SOURCE) {
                sbXml.Append("true");
            } else {
                sbXml.Append("false");
            }
                sbXml.Append("</FROM-EXTERNAL-SOURCE>\r\n");
            }
            // PACKED-BIT uses the same flag rule as FROM-EXTERNAL-SOURCE.
            if(m_PACKED_BITSpecified) {
                sbXml.Append("<PACKED-BIT>");
            if(m_PACKED_BIT) {
                sbXml.Append("true");
            } else {
                sbXml.Append("false");
            }
                sbXml.Append("</PACKED-BIT>\r\n");
            }
            // IS-MESSAGE uses the same flag rule as well.
            if(m_IS_MESSAGESpecified) {
                sbXml.Append("<IS-MESSAGE>");
            if(m_IS_MESSAGE) {
                sbXml.Append("true");
            } else {
                sbXml.Append("false");
            }
                sbXml.Append("</IS-MESSAGE>\r\n");
            }
            // MEMORY-ALLOCATION is written only when its flag is set. The enum is turned into text
            // by using its integer value as an index into EnumLabels.aMO_MEMORY_ALLOCATION_T, the
            // same table FromXml passes to GetEnumValue. A value of 2 is therefore written as the
            // label at index 2 and read back as 2.
            if(m_MEMORY_ALLOCATIONSpecified) {
                sbXml.Append("<MEMORY-ALLOCATION>");
                // Only values below 5 are looked up. A value of 5 or more writes an empty
                // MEMORY-ALLOCATION element: the start and end tags with no label between them.
                if((int)m_MEMORY_ALLOCATION < 5)
                    sbXml.Append(EnumLabels.aMO_MEMORY_ALLOCATION_T[(int)m_MEMORY_ALLOCATION]);
                sbXml.Append("</MEMORY-ALLOCATION>\r\n");
            }
            // TASK is an optional single reference like CBY; ASSIGNED-TASK below is a list of
            // references.
            if(m_TASK != null)
                m_TASK.ToXml(sbXml, "TASK", "DDX_REF_T");


            // Each non-null ASSIGNED-TASK entry is written as its own element with declared type
            // DDX_REF_T. FromXml accepts a wider set of type names for these entries than for the
            // single reference slots.
            if(m_ASSIGNED_TASK != null) {
                foreach(MELRELOR.DDX_REF_T v_2 in m_ASSIGNED_TASK)
                    if(v_2 != null)
                        v_2.ToXml(sbXml, "ASSIGNED-TASK", "DDX_REF_T");
            }
            // MEMORY-SECTION and ROM-SECTION are optional references written like CBY.
            if(m_MEMORY_SECTION != null)
                m_MEMORY_SECTION.ToXml(sbXml, "MEMORY-SECTION", "DDX_REF_T");


            if(m_ROM_SECTION != null)
                m_ROM_SECTION.ToXml(sbXml, "ROM-SECTION", "DDX_REF_T");


            // ACCESS-MODE is the last child. It has no declared type, and FromXml reads it with
            // MO_ACCESS_MODE_T.FromXml.
            if(m_ACCESS_MODE != null)
                m_ACCESS_MODE.ToXml(sbXml, "ACCESS-MODE");

            // The end tag needs '</', the tag, '>' and CR LF, which is exactly 5 + sTag.Length
            // characters; a 6-character tag needs 11. It gets its own reservation because the
            // first Ensure only sized the start tag.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        /// <summary>
        /// Builds a new MO_CALPRM_T from a scanner positioned just after the element name, as the
        /// child handling in this method shows by advancing past each name before calling FromXml.
        /// It reads the attributes first and then the children, in the order ToXml writes them.
        /// bScanEndTag tells the caller whether content and an end tag follow; false means there is
        /// no end tag to consume. Failures are reported by throwing XmlScanException, not by a
        /// return value.
        /// </summary>
        internal static MO_CALPRM_T FromXml(XmlScanner s, out bool bScanEndTag) {
            // Everything below reads the scanner buffer s.m_aw through pointers. m_dwIdx counts
            // UTF-16 characters, so a position lies m_dwIdx * 2 bytes in. A ushort read compares
            // one character; a uint read compares two adjacent characters at once, with the first
            // in the low 16 bits, so ('D' | ('D'<<16)) means "DD". That packing matches the memory
            // layout on little-endian platforms.
            unsafe
            {
                // The object is filled in place as fields are read. A field with no matching
                // attribute or element keeps its default value: references stay null and Specified
                // flags stay false.
                MO_CALPRM_T x = new MO_CALPRM_T();
                // These four flags record which attributes have been seen in this start tag. They
                // reject a second occurrence of the same attribute, and bID is also used after the
                // loop to require that ID appeared at all.
                bool bDDID = false;
                bool bDDVID = false;
                bool bUUID = false;
                bool bID = false;
                // Each pass either consumes one attribute, recognised or not, or leaves the loop
                // at '>' or '/>'. Attributes may come in any order.
                while(true) {
                    // Whitespace between attributes is skipped at the top of each pass, so the
                    // tests below start on the first character of a name or on the end of the tag.
                    s.SkipWhitespace();
                    // Six characters is the longest lookahead any test in this pass needs: the six
                    // of 'DDVID='.
                    s.Ensure(6);
                    // m_sCurAttr is set to the name under test before each comparison and cleared
                    // to null after the loop, so while a value is read it names the attribute
                    // being read.
                    s.m_sCurAttr = "DDID";
                    // Matches the five characters 'DDID=' at the current position. The comparison
                    // is case-sensitive, and the name must be followed directly by '='. 'DDID ='
                    // with a space therefore falls through to SkipAttribute and is ignored.
                    if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == 'D' && *(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) == ('D' | ('D'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+2) * 2) == ('I' | ('D'<<16)) && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+4) * 2) == '=') {
                        // The index moves past 'DDID='. The duplicate check comes before the value
                        // is parsed, so a repeated DDID throws without reading its value.
                        s.m_dwIdx += 5;
                        if(bDDID) {
                            throw new XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DDID");
                        }
                        // Setting m_DDIDSpecified here is what makes ToXml write DDID back out.
                        x.m_DDID = s.GetAttrUInt64();
                        x.m_DDIDSpecified = true;
                        bDDID = true;
                    } else {
                        s.m_sCurAttr = "DDVID";
                        // 'DDVID=' is tested only after the DDID test failed. The two names first
                        // differ at their third character, so neither test can take the other's
                        // attribute.
                        if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == 'D' && *(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) == ('D' | ('D'<<16))
                                && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+2) * 2) == ('V' | ('I'<<16))
                                && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+4) * 2) == ('D' | ('='<<16))) {
                            // Six characters: the name DDVID and the '='.
                            s.m_dwIdx += 6;
                            if(bDDVID) {
                                throw new XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DDVID");
                            }
                            x.m_DDVID = s.GetAttrUInt64();
                            x.m_DDVIDSpecified = true;
                            bDDVID = true;
                        } else {
                            s.m_sCurAttr = "UUID";
                            // 'UUID=' is matched the same way as 'DDID=', with the first two
                            // characters read as one packed pair.
                            if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == 'U' && *(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) == ('U' | ('U'<<16))
                                && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+2) * 2) == ('I' | ('D'<<16))
                                && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+4) * 2) == '=') {
                                s.m_dwIdx += 5;
                                if(bUUID) {
                                    throw new XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "UUID");
                                }
                                // UUID is read as text and has no Specified flag. Null means
                                // absent, which is also how ToXml decides whether to write it.
                                x.m_UUID = s.GetAttrString();
                                bUUID = true;
                            } else {
                                s.m_sCurAttr = "ID";
                                // 'ID=' is three characters. An attribute such as IDX does not
                                // match, because the third character has to be '='.
                                if(*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) == ('I' | ('D'<<16))
                                    && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+2) * 2) == '=') {
                                    s.m_dwIdx += 3;
                                    if(bID) {
                                        throw new XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");
                                    }
                                    // bID is the flag checked after the loop; ID is the only
                                    // attribute whose absence is an error.
                                    x.m_ID = s.GetAttrString();
                                    		bID = true;
                                } else {
                                    // Reaching '>' or '/>' ends the attribute list. The index is
                                    // left on that character for the code after the loop.
                                    if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>' || (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '/'
                                                && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == '>')) break;
                                    // Any other attribute, including xsi:type or a known name
                                    // written with a space before '=', is passed over by
                                    // SkipAttribute and has no effect on x.
                                    s.SkipAttribute();
                                }
                            }
                        }
                    }
                }

                // Cleared once the attributes are done, so m_sCurAttr no longer names an attribute
                // of this element while the children are read.
                s.m_sCurAttr = null;
                // DDID, DDVID and UUID are optional, but ID is required. An element without it is
                // rejected with MissingAttributeInClass, naming this class.
                if(!bID) {
                    throw new XmlScanException(Error.MissingAttributeInClass, "MO_CALPRM_T");
                }

                // bScanEndTag starts true for the '>' case, in which content and an end tag
                // follow.
                bScanEndTag = true;
                // At '>' the start tag is finished and the index moves past it. Otherwise the
                // index is on the '/' of '/>'.
                if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') {
                    s.m_dwIdx++;
                } else {
                    // bCloseTag handles the '/>' ending. Its result becomes bScanEndTag and
                    // reaches the caller through the out parameter.
                    bScanEndTag = s.bCloseTag();
                }

                // Whitespace after the start tag is skipped, so the first child test sees the next
                // markup directly.
                s.SkipWhitespace();
                // Children are read only when bScanEndTag is true. Otherwise x is returned with
                // only its attributes set, and the required-child checks below do not run.
                if(bScanEndTag) {
                    // One tag-stack slot is pushed for all the children. At each step the same
                    // slot is popped, pushed again and relabelled with the next expected child
                    // name, so the depth stays one above its entry value until the final pop.
                    s.m_nTOS++;
                    // The slot holds the name of the child currently expected, here STA.
                    s.m_asTagStack[s.m_nTOS] = "STA";
                    // Five characters cover '<STA' plus the character after it that
                    // bIsEndOfName(4) inspects, so a longer name such as STAX is not taken for
                    // STA.
                    s.Ensure(5);
                    if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == 'S'
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == ('S' | ('T'<<16))
                            && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+3) * 2) == 'A' && s.bIsEndOfName(4)) {
                        // Moves past '<STA', leaving the index on the attributes or the end of the
                        // start tag for GetXmlType and the chosen FromXml.
                        s.m_dwIdx += 4;
                        bool b = true;
                        // GetXmlType is given the declared type DDX_REF_T and the table
                        // TypeArrays.aTypesDDX_REF_T, and returns a type name as text; the
                        // if-chain below turns that name into a call on the matching class. The
                        // names use hyphens where the class names use underscores: for example,
                        // MO_STRUCT-INSTANCE-MEMBER-DATA_T maps to
                        // MO_STRUCT_INSTANCE_MEMBER_DATA_T.
                        string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        // Thirteen names are accepted for this slot. If the returned name matches
                        // none of them, no FromXml runs, m_STA stays null and b keeps its initial
                        // true, so the code goes straight on to look for '</STA'.
                        if(sType == "DDX_REF_T")
                            x.m_STA = DDX_REF_T.FromXml(s, out b);
                        else if(sType == "MO_CT_T")
                            x.m_STA = MO_CT_T.FromXml(s, out b);
                        else if(sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                            x.m_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out b);
                        else if(sType == "MO_ACTION-MEMBER-T")
                            x.m_STA = MO_ACTION_MEMBER_T.FromXml(s, out b);
                        else if(sType == "MO_CNT-ELEM-REF_T")
                            x.m_STA = MO_CNT_ELEM_REF_T.FromXml(s, out b);
                        else if(sType == "MO_CIP-CONFIGURATION_T")
                            x.m_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out b);
                        else if(sType == "MO_CONFIGURATION-BASE-VALUE_T")
                            x.m_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out b);
                        else if(sType == "MO_DATA-VARIANT-CONFIG_T")
                            x.m_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out b);
                        else if(sType == "MO_DATA-VARIANT_T")
                            x.m_STA = MO_DATA_VARIANT_T.FromXml(s, out b);
                        else if(sType == "MO_CRITERION-VALUE_T")
                            x.m_STA = MO_CRITERION_VALUE_T.FromXml(s, out b);
                        else if(sType == "MO_ENUM-TYPE-REF_T")
                            x.m_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out b);
                        else if(sType == "CONNECTION-POINT-REF_T")
                            x.m_STA = CONNECTION_POINT_REF_T.FromXml(s, out b);
                        else if(sType == "RASTER-SETUP_T")
                            x.m_STA = RASTER_SETUP_T.FromXml(s, out b);
                        // b is the child's bScanEndTag. True means the child read its content, so
                        // the end tag '</STA' is expected at the index now.
                        if(b) {
                            s.Ensure(6);
                            // Checks for '</STA' as two packed pairs plus one character. Ensure(6)
                            // covers those five plus the '>' tested after the advance.
                            if(*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) != '<' + ('/'<<16) || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+2) * 2) != 'S' + ('T'<<16)
                                    || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+4) * 2) != 'A') {
                                // If something else is there, SkipUnknownElements passes over it.
                                // The advance of five characters that follows is unconditional, so
                                // SkipUnknownElements has to leave the index on '</STA'.
                                s.SkipUnknownElements("STA");
                            }
                            s.m_dwIdx += 5;
                            // A '>' right after the name closes the end tag; anything else is left
                            // to CloseTag.
                            if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                            // Whitespace is skipped after every child, so the next test starts on
                            // that child's '<'.
                            s.SkipWhitespace();
                        } else {
                            // b false means the child's start tag ended without content, so there
                            // is no end tag to consume.
                            s.SkipWhitespace();
                        }
                    } else {
                        // STA is required: when the next element is anything else, parsing stops
                        // with ElementNotOptional.
                        throw new XmlScanException(XmlHelper.Error.ElementNotOptional, "STA");
                    }
                    // This pop and push pair recurs between every two children. It leaves the
                    // depth unchanged and only relabels the top slot.
                    s.m_nTOS--;
                    s.m_nTOS++;
                    s.m_asTagStack[s.m_nTOS] = "VER";
                    s.Ensure(5);
                    // VER is matched like STA: '<', three letters and an end-of-name check at
                    // offset 4.
                    if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == 'V'
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == ('V' | ('E'<<16))
                            && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+3) * 2) == 'R' && s.bIsEndOfName(4)) {
                        s.m_dwIdx += 4;
                        // Any attributes on VER are skipped; only its text content is used.
                        s.SkipAttributes();
                        // GetInt32 reads the number. ToXml writes m_VER without a flag, so every
                        // element it writes contains VER.
                        x.m_VER = s.GetInt32();
                        // '</VER' plus the following '>' test needs six characters, the same count
                        // as for STA.
                        s.Ensure(6);
                        if(*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) != '<' + ('/'<<16) || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+2) * 2) != 'V' + ('E'<<16)
                                || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+4) * 2) != 'R') {
                            s.SkipUnknownElements("VER");
                        }
                        s.m_dwIdx += 5;
                        if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                        s.SkipWhitespace();
                    } else {
                        // VER is required, like STA.
                        throw new XmlScanException(XmlHelper.Error.ElementNotOptional, "VER");
                    }
                    s.m_nTOS--;
                    s.m_nTOS++;
                    s.m_asTagStack[s.m_nTOS] = "REV";
                    s.Ensure(5);
                    if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == 'R'
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == ('R' | ('E'<<16))
                            && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+3) * 2) == 'V' && s.bIsEndOfName(4)) {
                        s.m_dwIdx += 4;
                        s.SkipAttributes();
                        // REV is read like VER and is also required, as the throw below shows.
                        x.m_REV = s.GetInt32();
                        s.Ensure(6);
                        if(*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) != '<' + ('/'<<16) || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+2) * 2) != 'R' + ('E'<<16)
                                || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+4) * 2) != 'V') {
                            s.SkipUnknownElements("REV");
                        }
                        s.m_dwIdx += 5;
                        if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                        s.SkipWhitespace();
                    } else {
                        throw new XmlScanException(XmlHelper.Error.ElementNotOptional, "REV");
                    }
                    s.m_nTOS--;
                    s.m_nTOS++;
                    // CBY is optional: unlike STA there is no else branch, so when the next
                    // element is not CBY the field stays null and matching moves on to CTM. Each
                    // optional child is tried only at the current position, so one that appears
                    // after a later child in this sequence is not read into x.
                    s.m_asTagStack[s.m_nTOS] = "CBY";
                    s.Ensure(5);
                    if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == 'C'
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == ('C' | ('B'<<16))
                            && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+3) * 2) == 'Y' && s.bIsEndOfName(4)) {
                        s.m_dwIdx += 4;
                        bool b_1 = true;
                        // Same type lookup and thirteen-name dispatch as for STA.
                        string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        if(sType == "DDX_REF_T")
                            x.m_CBY = DDX_REF_T.FromXml(s, out b_1);
                        else if(sType == "MO_CT_T")
                            x.m_CBY = MO_CT_T.FromXml(s, out b_1);
                        else if(sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                            x.m_CBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out b_1);
                        else if(sType == "MO_ACTION-MEMBER-T")
                            x.m_CBY = MO_ACTION_MEMBER_T.FromXml(s, out b_1);
                        else if(sType == "MO_CNT-ELEM-REF_T")
                            x.m_CBY = MO_CNT_ELEM_REF_T.FromXml(s, out b_1);
                        else if(sType == "MO_CIP-CONFIGURATION_T")
                            x.m_CBY = MO_CIP_CONFIGURATION_T.FromXml(s, out b_1);
                        else if(sType == "MO_CONFIGURATION-BASE-VALUE_T")
                            x.m_CBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out b_1);
                        else if(sType == "MO_DATA-VARIANT-CONFIG_T")
                            x.m_CBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out b_1);
                        else if(sType == "MO_DATA-VARIANT_T")
                            x.m_CBY = MO_DATA_VARIANT_T.FromXml(s, out b_1);
                        else if(sType == "MO_CRITERION-VALUE_T")
                            x.m_CBY = MO_CRITERION_VALUE_T.FromXml(s, out b_1);
                        else if(sType == "MO_ENUM-TYPE-REF_T")
                            x.m_CBY = MO_ENUM_TYPE_REF_T.FromXml(s, out b_1);
                        else if(sType == "CONNECTION-POINT-REF_T")
                            x.m_CBY = CONNECTION_POINT_REF_T.FromXml(s, out b_1);
                        else if(sType == "RASTER-SETUP_T")
                            x.m_CBY = RASTER_SETUP_T.FromXml(s, out b_1);
                        // b_1, like each later b_n variable, plays the role b plays for STA, one
                        // per child.
                        if(b_1) {
                            s.Ensure(6);
                            if(*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) != '<' + ('/'<<16) || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+2) * 2) != 'C' + ('B'<<16)
                                    || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+4) * 2) != 'Y') {
                                s.SkipUnknownElements("CBY");
                            }
                            s.m_dwIdx += 5;
                            if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace();
                        } else {
                            s.SkipWhitespace();
                        }
                    }
                    s.m_nTOS--;
                    s.m_nTOS++;
                    // CTM carries text: attributes are skipped and GetString reads the content
                    // into m_CTM. A missing CTM leaves the field null.
                    s.m_asTagStack[s.m_nTOS] = "CTM";
                    s.Ensure(5);
                    if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == 'C'
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == ('C' | ('T'<<16))
                            && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+3) * 2) == 'M' && s.bIsEndOfName(4)) {
                        s.m_dwIdx += 4;
                        s.SkipAttributes();
                        x.m_CTM = s.GetString();
                        s.Ensure(6);
                        if(*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) != '<' + ('/'<<16) || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+2) * 2) != 'C' + ('T'<<16)
                                || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+4) * 2) != 'M') {
                            s.SkipUnknownElements("CTM");
                        }
                        s.m_dwIdx += 5;
                        if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    s.m_nTOS--;
                    s.m_nTOS++;
                    // UBY is an optional reference handled exactly like CBY.
                    s.m_asTagStack[s.m_nTOS] = "UBY";
                    s.Ensure(5);
                    if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == 'U'
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == ('U' | ('B'<<16))
                            && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+3) * 2) == 'Y' && s.bIsEndOfName(4)) {
                        s.m_dwIdx += 4;
                        bool b_2 = true;
                        string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        if(sType == "DDX_REF_T")
                            x.m_UBY = DDX_REF_T.FromXml(s, out b_2);
                        else if(sType == "MO_CT_T")
                            x.m_UBY = MO_CT_T.FromXml(s, out b_2);
                        else if(sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                            x.m_UBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out b_2);
                        else if(sType == "MO_ACTION-MEMBER-T")
                            x.m_UBY = MO_ACTION_MEMBER_T.FromXml(s, out b_2);
                        else if(sType == "MO_CNT-ELEM-REF_T")
                            x.m_UBY = MO_CNT_ELEM_REF_T.FromXml(s, out b_2);
                        else if(sType == "MO_CIP-CONFIGURATION_T")
                            x.m_UBY = MO_CIP_CONFIGURATION_T.FromXml(s, out b_2);
                        else if(sType == "MO_CONFIGURATION-BASE-VALUE_T")
                            x.m_UBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out b_2);
                        else if(sType == "MO_DATA-VARIANT-CONFIG_T")
                            x.m_UBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out b_2);
                        else if(sType == "MO_DATA-VARIANT_T")
                            x.m_UBY = MO_DATA_VARIANT_T.FromXml(s, out b_2);
                        else if(sType == "MO_CRITERION-VALUE_T")
                            x.m_UBY = MO_CRITERION_VALUE_T.FromXml(s, out b_2);
                        else if(sType == "MO_ENUM-TYPE-REF_T")
                            x.m_UBY = MO_ENUM_TYPE_REF_T.FromXml(s, out b_2);
                        else if(sType == "CONNECTION-POINT-REF_T")
                            x.m_UBY = CONNECTION_POINT_REF_T.FromXml(s, out b_2);
                        else if(sType == "RASTER-SETUP_T")
                            x.m_UBY = RASTER_SETUP_T.FromXml(s, out b_2);
                        if(b_2) {
                            s.Ensure(6);
                            if(*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) != '<' + ('/'<<16) || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+2) * 2) != 'U' + ('B'<<16)
                                    || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+4) * 2) != 'Y') {
                                s.SkipUnknownElements("UBY");
                            }
                            s.m_dwIdx += 5;
                            if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace();
                        } else {
                            s.SkipWhitespace();
                        }
                    }
                    s.m_nTOS--;
                    s.m_nTOS++;
                    // UTM is optional text, read like CTM.
                    s.m_asTagStack[s.m_nTOS] = "UTM";
                    s.Ensure(5);
                    if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == 'U'
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == ('U' | ('T'<<16))
                            && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+3) * 2) == 'M' && s.bIsEndOfName(4)) {
                        s.m_dwIdx += 4;
                        s.SkipAttributes();
                        x.m_UTM = s.GetString();
                        s.Ensure(6);
                        if(*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) != '<' + ('/'<<16) || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+2) * 2) != 'U' + ('T'<<16)
                                || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+4) * 2) != 'M') {
                            s.SkipUnknownElements("UTM");
                        }
                        s.m_dwIdx += 5;
                        if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    s.m_nTOS--;
                    s.m_nTOS++;
                    // PRE_STA is seven characters, so Ensure(9) covers '<', the name and the
                    // character checked by bIsEndOfName(8).
                    s.m_asTagStack[s.m_nTOS] = "PRE_STA";
                    s.Ensure(9);
                    if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == 'P'
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == ('P' | ('R'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+3) * 2) == ('E' | ('_'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+5) * 2) == ('S' | ('T'<<16))
                            && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+7) * 2) == 'A' && s.bIsEndOfName(8)) {
                        s.m_dwIdx += 8;
                        bool b_3 = true;
                        string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        if(sType == "DDX_REF_T")
                            x.m_PRE_STA = DDX_REF_T.FromXml(s, out b_3);
                        else if(sType == "MO_CT_T")
                            x.m_PRE_STA = MO_CT_T.FromXml(s, out b_3);
                        else if(sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                            x.m_PRE_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out b_3);
                        else if(sType == "MO_ACTION-MEMBER-T")
                            x.m_PRE_STA = MO_ACTION_MEMBER_T.FromXml(s, out b_3);
                        else if(sType == "MO_CNT-ELEM-REF_T")
                            x.m_PRE_STA = MO_CNT_ELEM_REF_T.FromXml(s, out b_3);
                        else if(sType == "MO_CIP-CONFIGURATION_T")
                            x.m_PRE_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out b_3);
                        else if(sType == "MO_CONFIGURATION-BASE-VALUE_T")
                            x.m_PRE_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out b_3);
                        else if(sType == "MO_DATA-VARIANT-CONFIG_T")
                            x.m_PRE_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out b_3);
                        else if(sType == "MO_DATA-VARIANT_T")
                            x.m_PRE_STA = MO_DATA_VARIANT_T.FromXml(s, out b_3);
                        else if(sType == "MO_CRITERION-VALUE_T")
                            x.m_PRE_STA = MO_CRITERION_VALUE_T.FromXml(s, out b_3);
                        else if(sType == "MO_ENUM-TYPE-REF_T")
                            x.m_PRE_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out b_3);
                        else if(sType == "CONNECTION-POINT-REF_T")
                            x.m_PRE_STA = CONNECTION_POINT_REF_T.FromXml(s, out b_3);
                        else if(sType == "RASTER-SETUP_T")
                            x.m_PRE_STA = RASTER_SETUP_T.FromXml(s, out b_3);
                        if(b_3) {
                            // '</PRE_STA' is nine characters; ten covers it plus the '>' check
                            // that follows the advance of nine.
                            s.Ensure(10);
                            if(*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) != '<' + ('/'<<16) || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+2) * 2) != 'P' + ('R'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+4) * 2) != 'E' + ('_'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+6) * 2) != 'S' + ('T'<<16)
                                    || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+8) * 2) != 'A') {
                                s.SkipUnknownElements("PRE_STA");
                            }
                            s.m_dwIdx += 9;
                            if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace();
                        } else {
                            s.SkipWhitespace();
                        }
                    }
                    s.m_nTOS--;
                    s.m_nTOS++;
                    // The REM label stays in the slot for the whole loop, and every consecutive
                    // REM element is read under it.
                    s.m_asTagStack[s.m_nTOS] = "REM";
                    // Reads REM elements until the next element is not '<REM' followed by an end
                    // of name. There is no upper limit on the count, and a REM placed after a
                    // later child is not read into the list.
                    while(true) {
                        s.Ensure(5);
                        if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) != '<' || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) != 'R'
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) != ('R' | ('E'<<16))
                                || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+3) * 2) != 'M' || !s.bIsEndOfName(4)) break;
                        s.m_dwIdx += 4;
                        // The list is created on the first REM only. An element with no REM
                        // children therefore leaves m_REM null, which ToXml treats as nothing to
                        // write.
                        if(x.m_REM == null) {
                            x.m_REM = new System.Collections.Generic.List<DDX_ML_STRING_T>();
                        }
                        bool b_4;
                        // REM entries have no type lookup. Each one is built by
                        // DDX_ML_STRING_T.FromXml and appended in document order.
                        x.m_REM.Add(DDX_ML_STRING_T.FromXml(s, out b_4));
                        if(b_4) {
                            s.Ensure(6);
                            if(*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) != '<' + ('/'<<16) || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+2) * 2) != 'R' + ('E'<<16)
                                    || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+4) * 2) != 'M') {
                                s.SkipUnknownElements("REM");
                            }
                            s.m_dwIdx += 5;
                            if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace();
                        } else {
                            s.SkipWhitespace();
                        }
                    }
                    // TrimExcess drops the list's spare capacity once its size is final.
                    if(x.m_REM != null) x.m_REM.TrimExcess();
                    s.m_nTOS--;
                    s.m_nTOS++;
                    s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
                    // '<ASAM-SDGS' is ten characters, and Ensure(11) adds the one that
                    // bIsEndOfName(10) looks at.
                    s.Ensure(11);
                    if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == 'A'
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == ('A' | ('S'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+3) * 2) == ('A' | ('M'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+5) * 2) == ('-' | ('S'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+7) * 2) == ('D' | ('G'<<16))
                            && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+9) * 2) == 'S' && s.bIsEndOfName(10)) {
                        s.m_dwIdx += 10;
                        bool b_5;
                        // ASAM-SDGS is read with one fixed class and no type lookup; b_5 plays the
                        // same role as b does for STA.
                        x.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out b_5);
                        if(b_5) {
                            s.Ensure(12);
                            if(*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) != '<' + ('/'<<16) || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+2) * 2) != 'A' + ('S'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+4) * 2) != 'A' + ('M'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+6) * 2) != '-' + ('S'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+8) * 2) != 'D' + ('G'<<16)
                                    || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+10) * 2) != 'S') {
                                s.SkipUnknownElements("ASAM-SDGS");
                            }
                            s.m_dwIdx += 11;
                            if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace();
                        } else {
                            s.SkipWhitespace();
                        }
                    }
                    s.m_nTOS--;
                    s.m_nTOS++;
                    s.m_asTagStack[s.m_nTOS] = "SIM-DATATYPE";
                    // SIM-DATATYPE is twelve characters, giving Ensure(14) for '<', the name and
                    // the end-of-name check.
                    s.Ensure(14);
                    if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == 'S'
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == ('S' | ('I'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+3) * 2) == ('M' | ('-'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+5) * 2) == ('D' | ('A'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+7) * 2) == ('T' | ('A'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+9) * 2) == ('T' | ('Y'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+11) * 2) == ('P' | ('E'<<16))
                                && s.bIsEndOfName(13)) {
                        s.m_dwIdx += 13;
                        bool b_6;
                        // SIM-DATATYPE and SW-DATATYPE are both built with
                        // MO_DATA_DEF_PROPS_T.FromXml.
                        x.m_SIM_DATATYPE = MO_DATA_DEF_PROPS_T.FromXml(s, out b_6);
                        if(b_6) {
                            s.Ensure(15);
                            if(*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) != '<' + ('/'<<16) || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+2) * 2) != 'S' + ('I'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+4) * 2) != 'M' + ('-'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+6) * 2) != 'D' + ('A'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+8) * 2) != 'T' + ('A'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+10) * 2) != 'T' + ('Y'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+12) * 2) != 'P' + ('E'<<16)) {
                                s.SkipUnknownElements("SIM-DATATYPE");
                            }
                            s.m_dwIdx += 14;
                            if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace();
                        } else {
                            s.SkipWhitespace();
                        }
                    }
                    s.m_nTOS--;
                    s.m_nTOS++;
                    s.m_asTagStack[s.m_nTOS] = "SW-DATATYPE";
                    s.Ensure(13);
                    if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == 'S'
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == ('S' | ('W'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+3) * 2) == ('-' | ('D'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+5) * 2) == ('A' | ('T'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+7) * 2) == ('A' | ('T'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+9) * 2) == ('Y' | ('P'<<16))
                            && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+11) * 2) == 'E' && s.bIsEndOfName(12)) {
                        s.m_dwIdx += 12;
                        bool b_7;
                        x.m_SW_DATATYPE = MO_DATA_DEF_PROPS_T.FromXml(s, out b_7);
                        if(b_7) {
                            s.Ensure(14);
                            if(*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) != '<' + ('/'<<16) || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+2) * 2) != 'S' + ('W'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+4) * 2) != '-' + ('D'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+6) * 2) != 'A' + ('T'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+8) * 2) != 'A' + ('T'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+10) * 2) != 'Y' + ('P'<<16)
                                    || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+12) * 2) != 'E') {
                                s.SkipUnknownElements("SW-DATATYPE");
                            }
                            s.m_dwIdx += 13;
                            if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace();
                        } else {
                            s.SkipWhitespace();
                        }
                    }
                    s.m_nTOS--;
                    s.m_nTOS++;
                    s.m_asTagStack[s.m_nTOS] = "CT";
                    // CT elements are collected like REM. Ensure(4) covers '<CT' and the character
                    // after the name.
                    while(true) {
                        s.Ensure(4);
                        if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) != '<' || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) != 'C' + ('T'<<16)
                                || !s.bIsEndOfName(3)) break;
                        s.m_dwIdx += 3;
                        if(x.m_CT == null) {
                            x.m_CT = new System.Collections.Generic.List<MO_CT_T>();
                        }
                        bool b_8;
                        // Each CT is read with MO_CT_T.FromXml directly, without GetXmlType.
                        x.m_CT.Add(MO_CT_T.FromXml(s, out b_8));
                        if(b_8) {
                            s.Ensure(5);
                            // '</CT' is checked as two packed pairs, and the advance of four
                            // passes over it.
                            if(*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) != '<' + ('/'<<16) || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+2) * 2) != 'C' + ('T'<<16)) {
                                s.SkipUnknownElements("CT");
                            }
                            s.m_dwIdx += 4;
                            if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace();
                        } else {
                            s.SkipWhitespace();
                        }
                    }
                    // Trimmed like the REM list; the list stays null when no CT was present.
                    if(x.m_CT != null) x.m_CT.TrimExcess();
                    s.m_nTOS--;
                    s.m_nTOS++;
                    // TEMPLATE and PREVIOUS-TEMPLATE are optional references with the same
                    // thirteen-name dispatch as STA.
                    s.m_asTagStack[s.m_nTOS] = "TEMPLATE";
                    s.Ensure(10);
                    if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == 'T'
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == ('T' | ('E'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+3) * 2) == ('M' | ('P'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+5) * 2) == ('L' | ('A'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+7) * 2) == ('T' | ('E'<<16))
                                && s.bIsEndOfName(9)) {
                        s.m_dwIdx += 9;
                        bool b_9 = true;
                        string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        if(sType == "DDX_REF_T")
                            x.m_TEMPLATE = DDX_REF_T.FromXml(s, out b_9);
                        else if(sType == "MO_CT_T")
                            x.m_TEMPLATE = MO_CT_T.FromXml(s, out b_9);
                        else if(sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                            x.m_TEMPLATE = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out b_9);
                        else if(sType == "MO_ACTION-MEMBER-T")
                            x.m_TEMPLATE = MO_ACTION_MEMBER_T.FromXml(s, out b_9);
                        else if(sType == "MO_CNT-ELEM-REF_T")
                            x.m_TEMPLATE = MO_CNT_ELEM_REF_T.FromXml(s, out b_9);
                        else if(sType == "MO_CIP-CONFIGURATION_T")
                            x.m_TEMPLATE = MO_CIP_CONFIGURATION_T.FromXml(s, out b_9);
                        else if(sType == "MO_CONFIGURATION-BASE-VALUE_T")
                            x.m_TEMPLATE = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out b_9);
                        else if(sType == "MO_DATA-VARIANT-CONFIG_T")
                            x.m_TEMPLATE = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out b_9);
                        else if(sType == "MO_DATA-VARIANT_T")
                            x.m_TEMPLATE = MO_DATA_VARIANT_T.FromXml(s, out b_9);
                        else if(sType == "MO_CRITERION-VALUE_T")
                            x.m_TEMPLATE = MO_CRITERION_VALUE_T.FromXml(s, out b_9);
                        else if(sType == "MO_ENUM-TYPE-REF_T")
                            x.m_TEMPLATE = MO_ENUM_TYPE_REF_T.FromXml(s, out b_9);
                        else if(sType == "CONNECTION-POINT-REF_T")
                            x.m_TEMPLATE = CONNECTION_POINT_REF_T.FromXml(s, out b_9);
                        else if(sType == "RASTER-SETUP_T")
                            x.m_TEMPLATE = RASTER_SETUP_T.FromXml(s, out b_9);
                        if(b_9) {
                            s.Ensure(11);
                            if(*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) != '<' + ('/'<<16) || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+2) * 2) != 'T' + ('E'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+4) * 2) != 'M' + ('P'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+6) * 2) != 'L' + ('A'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+8) * 2) != 'T' + ('E'<<16)) {
                                s.SkipUnknownElements("TEMPLATE");
                            }
                            s.m_dwIdx += 10;
                            if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace();
                        } else {
                            s.SkipWhitespace();
                        }
                    }
                    s.m_nTOS--;
                    s.m_nTOS++;
                    s.m_asTagStack[s.m_nTOS] = "PREVIOUS-TEMPLATE";
                    // '<PREVIOUS-TEMPLATE' is eighteen characters, so nineteen cover it plus the
                    // end-of-name check.
                    s.Ensure(19);
                    if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == 'P'
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == ('P' | ('R'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+3) * 2) == ('E' | ('V'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+5) * 2) == ('I' | ('O'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+7) * 2) == ('U' | ('S'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+9) * 2) == ('-' | ('T'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+11) * 2) == ('E' | ('M'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+13) * 2) == ('P' | ('L'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+15) * 2) == ('A' | ('T'<<16))
                            && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+17) * 2) == 'E' && s.bIsEndOfName(18)) {
                        s.m_dwIdx += 18;
                        bool b_10 = true;
                        string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        if(sType == "DDX_REF_T")
                            x.m_PREVIOUS_TEMPLATE = DDX_REF_T.FromXml(s, out b_10);
                        else if(sType == "MO_CT_T")
                            x.m_PREVIOUS_TEMPLATE = MO_CT_T.FromXml(s, out b_10);
                        else if(sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                            x.m_PREVIOUS_TEMPLATE = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out b_10);
                        else if(sType == "MO_ACTION-MEMBER-T")
                            x.m_PREVIOUS_TEMPLATE = MO_ACTION_MEMBER_T.FromXml(s, out b_10);
                        else if(sType == "MO_CNT-ELEM-REF_T")
                            x.m_PREVIOUS_TEMPLATE = MO_CNT_ELEM_REF_T.FromXml(s, out b_10);
                        else if(sType == "MO_CIP-CONFIGURATION_T")
                            x.m_PREVIOUS_TEMPLATE = MO_CIP_CONFIGURATION_T.FromXml(s, out b_10);
                        else if(sType == "MO_CONFIGURATION-BASE-VALUE_T")
                            x.m_PREVIOUS_TEMPLATE = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out b_10);
                        else if(sType == "MO_DATA-VARIANT-CONFIG_T")
                            x.m_PREVIOUS_TEMPLATE = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out b_10);
                        else if(sType == "MO_DATA-VARIANT_T")
                            x.m_PREVIOUS_TEMPLATE = MO_DATA_VARIANT_T.FromXml(s, out b_10);
                        else if(sType == "MO_CRITERION-VALUE_T")
                            x.m_PREVIOUS_TEMPLATE = MO_CRITERION_VALUE_T.FromXml(s, out b_10);
                        else if(sType == "MO_ENUM-TYPE-REF_T")
                            x.m_PREVIOUS_TEMPLATE = MO_ENUM_TYPE_REF_T.FromXml(s, out b_10);
                        else if(sType == "CONNECTION-POINT-REF_T")
                            x.m_PREVIOUS_TEMPLATE = CONNECTION_POINT_REF_T.FromXml(s, out b_10);
                        else if(sType == "RASTER-SETUP_T")
                            x.m_PREVIOUS_TEMPLATE = RASTER_SETUP_T.FromXml(s, out b_10);
                        if(b_10) {
                            s.Ensure(20);
                            if(*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) != '<' + ('/'<<16) || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+2) * 2) != 'P' + ('R'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+4) * 2) != 'E' + ('V'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+6) * 2) != 'I' + ('O'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+8) * 2) != 'U' + ('S'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+10) * 2) != '-' + ('T'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+12) * 2) != 'E' + ('M'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+14) * 2) != 'P' + ('L'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+16) * 2) != 'A' + ('T'<<16)
                                    || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+18) * 2) != 'E') {
                                s.SkipUnknownElements("PREVIOUS-TEMPLATE");
                            }
                            s.m_dwIdx += 19;
                            if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace();
                        } else {
                            s.SkipWhitespace();
                        }
                    }
                    s.m_nTOS--;
                    s.m_nTOS++;
                    // The three boolean children are optional. Each one sets its Specified flag
                    // when present, which is what makes ToXml write it again. FROM-EXTERNAL-SOURCE
                    // is twenty characters, hence Ensure(22) here and Ensure(23) for
                    // '</FROM-EXTERNAL-SOURCE' plus '>'.
                    s.m_asTagStack[s.m_nTOS] = "FROM-EXTERNAL-SOURCE";
                    s.Ensure(22);
                    if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == 'F'
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == ('F' | ('R'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+3) * 2) == ('O' | ('M'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+5) * 2) == ('-' | ('E'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+7) * 2) == ('X' | ('T'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+9) * 2) == ('E' | ('R'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+11) * 2) == ('N' | ('A'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+13) * 2) == ('L' | ('-'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+15) * 2) == ('S' | ('O'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+17) * 2) == ('U' | ('R'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+19) * 2) == ('C' | ('E'<<16))
                                && s.bIsEndOfName(21)) {
                        s.m_dwIdx += 21;
                        s.SkipAttributes();
                        // GetBoolean reads the text content, which ToXml writes as true or false.
                        x.m_FROM_EXTERNAL_SOURCE = s.GetBoolean();
                        x.m_FROM_EXTERNAL_SOURCESpecified = true;
                        s.Ensure(23);
                        if(*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) != '<' + ('/'<<16) || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+2) * 2) != 'F' + ('R'<<16)
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+4) * 2) != 'O' + ('M'<<16)
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+6) * 2) != '-' + ('E'<<16)
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+8) * 2) != 'X' + ('T'<<16)
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+10) * 2) != 'E' + ('R'<<16)
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+12) * 2) != 'N' + ('A'<<16)
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+14) * 2) != 'L' + ('-'<<16)
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+16) * 2) != 'S' + ('O'<<16)
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+18) * 2) != 'U' + ('R'<<16)
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+20) * 2) != 'C' + ('E'<<16)) {
                            s.SkipUnknownElements("FROM-EXTERNAL-SOURCE");
                        }
                        s.m_dwIdx += 22;
                        if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    s.m_nTOS--;
                    s.m_nTOS++;
                    s.m_asTagStack[s.m_nTOS] = "PACKED-BIT";
                    s.Ensure(12);
                    if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == 'P'
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == ('P' | ('A'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+3) * 2) == ('C' | ('K'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+5) * 2) == ('E' | ('D'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+7) * 2) == ('-' | ('B'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+9) * 2) == ('I' | ('T'<<16))
                            && s.bIsEndOfName(11)) {
                        s.m_dwIdx += 11;
                        s.SkipAttributes();
                        // PACKED-BIT follows the same pattern as FROM-EXTERNAL-SOURCE.
                        x.m_PACKED_BIT = s.GetBoolean();
                        x.m_PACKED_BITSpecified = true;
                        s.Ensure(13);
                        if(*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) != '<' + ('/'<<16) || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+2) * 2) != 'P' + ('A'<<16)
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+4) * 2) != 'C' + ('K'<<16)
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+6) * 2) != 'E' + ('D'<<16)
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+8) * 2) != '-' + ('B'<<16)
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+10) * 2) != 'I' + ('T'<<16)) {
                            s.SkipUnknownElements("PACKED-BIT");
                        }
                        s.m_dwIdx += 12;
                        if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    s.m_nTOS--;
                    s.m_nTOS++;
                    s.m_asTagStack[s.m_nTOS] = "IS-MESSAGE";
                    s.Ensure(12);
                    if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == 'I'
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == ('I' | ('S'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+3) * 2) == ('-' | ('M'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+5) * 2) == ('E' | ('S'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+7) * 2) == ('S' | ('A'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+9) * 2) == ('G' | ('E'<<16))
                            && s.bIsEndOfName(11)) {
                        s.m_dwIdx += 11;
                        s.SkipAttributes();
                        // IS-MESSAGE follows the same pattern.
                        x.m_IS_MESSAGE = s.GetBoolean();
                        x.m_IS_MESSAGESpecified = true;
                        s.Ensure(13);
                        if(*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) != '<' + ('/'<<16) || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+2) * 2) != 'I' + ('S'<<16)
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+4) * 2) != '-' + ('M'<<16)
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+6) * 2) != 'E' + ('S'<<16)
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+8) * 2) != 'S' + ('A'<<16)
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+10) * 2) != 'G' + ('E'<<16)) {
                            s.SkipUnknownElements("IS-MESSAGE");
                        }
                        s.m_dwIdx += 12;
                        if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    s.m_nTOS--;
                    s.m_nTOS++;
                    // MEMORY-ALLOCATION is seventeen characters, so Ensure(19) covers '<', the
                    // name and the end-of-name check.
                    s.m_asTagStack[s.m_nTOS] = "MEMORY-ALLOCATION";
                    s.Ensure(19);
                    if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == 'M'
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == ('M' | ('E'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+3) * 2) == ('M' | ('O'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+5) * 2) == ('R' | ('Y'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+7) * 2) == ('-' | ('A'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+9) * 2) == ('L' | ('L'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+11) * 2) == ('O' | ('C'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+13) * 2) == ('A' | ('T'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+15) * 2) == ('I' | ('O'<<16))
                            && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+17) * 2) == 'N' && s.bIsEndOfName(18)) {
                        s.m_dwIdx += 18;
                        s.SkipAttributes();
                        // GetEnumValue is given the same label table that ToXml indexes, so the
                        // position of a label in EnumLabels.aMO_MEMORY_ALLOCATION_T becomes the
                        // enum value; the label at index 2 yields 2.
                        x.m_MEMORY_ALLOCATION = (MO_MEMORY_ALLOCATION_T)s.GetEnumValue(EnumLabels.aMO_MEMORY_ALLOCATION_T);
                        x.m_MEMORY_ALLOCATIONSpecified = true;
                        s.Ensure(20);
                        if(*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) != '<' + ('/'<<16) || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+2) * 2) != 'M' + ('E'<<16)
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+4) * 2) != 'M' + ('O'<<16)
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+6) * 2) != 'R' + ('Y'<<16)
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+8) * 2) != '-' + ('A'<<16)
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+10) * 2) != 'L' + ('L'<<16)
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+12) * 2) != 'O' + ('C'<<16)
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+14) * 2) != 'A' + ('T'<<16)
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+16) * 2) != 'I' + ('O'<<16)
                                || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+18) * 2) != 'N') {
                            s.SkipUnknownElements("MEMORY-ALLOCATION");
                        }
                        s.m_dwIdx += 19;
                        if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    s.m_nTOS--;
                    s.m_nTOS++;
                    // TASK is an optional single reference, read like CBY.
                    s.m_asTagStack[s.m_nTOS] = "TASK";
                    s.Ensure(6);
                    if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == 'T'
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == ('T' | ('A'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+3) * 2) == ('S' | ('K'<<16))
                                && s.bIsEndOfName(5)) {
                        s.m_dwIdx += 5;
                        bool b_11 = true;
                        string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        if(sType == "DDX_REF_T")
                            x.m_TASK = DDX_REF_T.FromXml(s, out b_11);
                        else if(sType == "MO_CT_T")
                            x.m_TASK = MO_CT_T.FromXml(s, out b_11);
                        else if(sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                            x.m_TASK = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out b_11);
                        else if(sType == "MO_ACTION-MEMBER-T")
                            x.m_TASK = MO_ACTION_MEMBER_T.FromXml(s, out b_11);
                        else if(sType == "MO_CNT-ELEM-REF_T")
                            x.m_TASK = MO_CNT_ELEM_REF_T.FromXml(s, out b_11);
                        else if(sType == "MO_CIP-CONFIGURATION_T")
                            x.m_TASK = MO_CIP_CONFIGURATION_T.FromXml(s, out b_11);
                        else if(sType == "MO_CONFIGURATION-BASE-VALUE_T")
                            x.m_TASK = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out b_11);
                        else if(sType == "MO_DATA-VARIANT-CONFIG_T")
                            x.m_TASK = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out b_11);
                        else if(sType == "MO_DATA-VARIANT_T")
                            x.m_TASK = MO_DATA_VARIANT_T.FromXml(s, out b_11);
                        else if(sType == "MO_CRITERION-VALUE_T")
                            x.m_TASK = MO_CRITERION_VALUE_T.FromXml(s, out b_11);
                        else if(sType == "MO_ENUM-TYPE-REF_T")
                            x.m_TASK = MO_ENUM_TYPE_REF_T.FromXml(s, out b_11);
                        else if(sType == "CONNECTION-POINT-REF_T")
                            x.m_TASK = CONNECTION_POINT_REF_T.FromXml(s, out b_11);
                        else if(sType == "RASTER-SETUP_T")
                            x.m_TASK = RASTER_SETUP_T.FromXml(s, out b_11);
                        if(b_11) {
                            s.Ensure(7);
                            if(*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) != '<' + ('/'<<16) || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+2) * 2) != 'T' + ('A'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+4) * 2) != 'S' + ('K'<<16)) {
                                s.SkipUnknownElements("TASK");
                            }
                            s.m_dwIdx += 6;
                            if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace();
                        } else {
                            s.SkipWhitespace();
                        }
                    }
                    s.m_nTOS--;
                    s.m_nTOS++;
                    // ASSIGNED-TASK elements are collected like REM, but each entry goes through
                    // the type lookup.
                    s.m_asTagStack[s.m_nTOS] = "ASSIGNED-TASK";
                    while(true) {
                        s.Ensure(15);
                        if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) != '<' || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) != 'A'
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) != ('A' | ('S'<<16))
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+3) * 2) != ('S' | ('I'<<16))
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+5) * 2) != ('G' | ('N'<<16))
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+7) * 2) != ('E' | ('D'<<16))
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+9) * 2) != ('-' | ('T'<<16))
                                || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+11) * 2) != ('A' | ('S'<<16))
                                || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+13) * 2) != 'K'
                                || !s.bIsEndOfName(14)) break;
                        s.m_dwIdx += 14;
                        if(x.m_ASSIGNED_TASK == null) {
                            x.m_ASSIGNED_TASK = new System.Collections.Generic.List<DDX_REF_T>();
                        }
                        bool b_12 = true;
                        string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        // This chain accepts sixteen names: the thirteen of the single reference
                        // slots plus MO_IF-ELEM-REF_T, MO_CONFIGURATION-VALUE_T and
                        // MO_CONTAINER-SPECIFIC-VALUE_T. Results other than DDX_REF_T are cast to
                        // DDX_REF_T to fit the list. A name that matches none of them adds no
                        // entry, while b_12 stays true and the end-tag check still runs.
                        if(sType == "DDX_REF_T")
                            x.m_ASSIGNED_TASK.Add(DDX_REF_T.FromXml(s, out b_12));
                        else if(sType == "MO_CT_T")
                            x.m_ASSIGNED_TASK.Add((DDX_REF_T)MO_CT_T.FromXml(s, out b_12));
                        else if(sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                            x.m_ASSIGNED_TASK.Add((DDX_REF_T)MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out b_12));
                        else if(sType == "MO_ACTION-MEMBER-T")
                            x.m_ASSIGNED_TASK.Add((DDX_REF_T)MO_ACTION_MEMBER_T.FromXml(s, out b_12));
                        else if(sType == "MO_CNT-ELEM-REF_T")
                            x.m_ASSIGNED_TASK.Add((DDX_REF_T)MO_CNT_ELEM_REF_T.FromXml(s, out b_12));
                        else if(sType == "MO_IF-ELEM-REF_T")
                            x.m_ASSIGNED_TASK.Add((DDX_REF_T)MO_IF_ELEM_REF_T.FromXml(s, out b_12));
                        else if(sType == "MO_CIP-CONFIGURATION_T")
                            x.m_ASSIGNED_TASK.Add((DDX_REF_T)MO_CIP_CONFIGURATION_T.FromXml(s, out b_12));
                        else if(sType == "MO_CONFIGURATION-BASE-VALUE_T")
                            x.m_ASSIGNED_TASK.Add((DDX_REF_T)MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out b_12));
                        else if(sType == "MO_CONFIGURATION-VALUE_T")
                            x.m_ASSIGNED_TASK.Add((DDX_REF_T)MO_CONFIGURATION_VALUE_T.FromXml(s, out b_12));
                        else if(sType == "MO_CONTAINER-SPECIFIC-VALUE_T")
                            x.m_ASSIGNED_TASK.Add((DDX_REF_T)MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out b_12));
                        else if(sType == "MO_DATA-VARIANT-CONFIG_T")
                            x.m_ASSIGNED_TASK.Add((DDX_REF_T)MO_DATA_VARIANT_CONFIG_T.FromXml(s, out b_12));
                        else if(sType == "MO_DATA-VARIANT_T")
                            x.m_ASSIGNED_TASK.Add((DDX_REF_T)MO_DATA_VARIANT_T.FromXml(s, out b_12));
                        else if(sType == "MO_CRITERION-VALUE_T")
                            x.m_ASSIGNED_TASK.Add((DDX_REF_T)MO_CRITERION_VALUE_T.FromXml(s, out b_12));
                        else if(sType == "MO_ENUM-TYPE-REF_T")
                            x.m_ASSIGNED_TASK.Add((DDX_REF_T)MO_ENUM_TYPE_REF_T.FromXml(s, out b_12));
                        else if(sType == "CONNECTION-POINT-REF_T")
                            x.m_ASSIGNED_TASK.Add((DDX_REF_T)CONNECTION_POINT_REF_T.FromXml(s, out b_12));
                        else if(sType == "RASTER-SETUP_T")
                            x.m_ASSIGNED_TASK.Add((DDX_REF_T)RASTER_SETUP_T.FromXml(s, out b_12));
                        if(b_12) {
                            s.Ensure(16);
                            // '</ASSIGNED-TASK' is fifteen characters, and Ensure(16) also covers
                            // the '>' test after the advance.
                            if(*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) != '<' + ('/'<<16) || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+2) * 2) != 'A' + ('S'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+4) * 2) != 'S' + ('I'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+6) * 2) != 'G' + ('N'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+8) * 2) != 'E' + ('D'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+10) * 2) != '-' + ('T'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+12) * 2) != 'A' + ('S'<<16)
                                    || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+14) * 2) != 'K') {
                                s.SkipUnknownElements("ASSIGNED-TASK");
                            }
                            s.m_dwIdx += 15;
                            if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace();
                        } else {
                            s.SkipWhitespace();
                        }
                    }
                    if(x.m_ASSIGNED_TASK != null) x.m_ASSIGNED_TASK.TrimExcess();
                    s.m_nTOS--;
                    s.m_nTOS++;
                    // MEMORY-SECTION and ROM-SECTION are optional single references, read like
                    // CBY.
                    s.m_asTagStack[s.m_nTOS] = "MEMORY-SECTION";
                    s.Ensure(16);
                    if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == 'M'
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == ('M' | ('E'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+3) * 2) == ('M' | ('O'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+5) * 2) == ('R' | ('Y'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+7) * 2) == ('-' | ('S'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+9) * 2) == ('E' | ('C'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+11) * 2) == ('T' | ('I'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+13) * 2) == ('O' | ('N'<<16))
                                && s.bIsEndOfName(15)) {
                        s.m_dwIdx += 15;
                        bool b_13 = true;
                        string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        if(sType == "DDX_REF_T")
                            x.m_MEMORY_SECTION = DDX_REF_T.FromXml(s, out b_13);
                        else if(sType == "MO_CT_T")
                            x.m_MEMORY_SECTION = MO_CT_T.FromXml(s, out b_13);
                        else if(sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                            x.m_MEMORY_SECTION = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out b_13);
                        else if(sType == "MO_ACTION-MEMBER-T")
                            x.m_MEMORY_SECTION = MO_ACTION_MEMBER_T.FromXml(s, out b_13);
                        else if(sType == "MO_CNT-ELEM-REF_T")
                            x.m_MEMORY_SECTION = MO_CNT_ELEM_REF_T.FromXml(s, out b_13);
                        else if(sType == "MO_CIP-CONFIGURATION_T")
                            x.m_MEMORY_SECTION = MO_CIP_CONFIGURATION_T.FromXml(s, out b_13);
                        else if(sType == "MO_CONFIGURATION-BASE-VALUE_T")
                            x.m_MEMORY_SECTION = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out b_13);
                        else if(sType == "MO_DATA-VARIANT-CONFIG_T")
                            x.m_MEMORY_SECTION = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out b_13);
                        else if(sType == "MO_DATA-VARIANT_T")
                            x.m_MEMORY_SECTION = MO_DATA_VARIANT_T.FromXml(s, out b_13);
                        else if(sType == "MO_CRITERION-VALUE_T")
                            x.m_MEMORY_SECTION = MO_CRITERION_VALUE_T.FromXml(s, out b_13);
                        else if(sType == "MO_ENUM-TYPE-REF_T")
                            x.m_MEMORY_SECTION = MO_ENUM_TYPE_REF_T.FromXml(s, out b_13);
                        else if(sType == "CONNECTION-POINT-REF_T")
                            x.m_MEMORY_SECTION = CONNECTION_POINT_REF_T.FromXml(s, out b_13);
                        else if(sType == "RASTER-SETUP_T")
                            x.m_MEMORY_SECTION = RASTER_SETUP_T.FromXml(s, out b_13);
                        if(b_13) {
                            s.Ensure(17);
                            if(*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) != '<' + ('/'<<16) || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+2) * 2) != 'M' + ('E'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+4) * 2) != 'M' + ('O'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+6) * 2) != 'R' + ('Y'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+8) * 2) != '-' + ('S'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+10) * 2) != 'E' + ('C'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+12) * 2) != 'T' + ('I'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+14) * 2) != 'O' + ('N'<<16)) {
                                s.SkipUnknownElements("MEMORY-SECTION");
                            }
                            s.m_dwIdx += 16;
                            if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace();
                        } else {
                            s.SkipWhitespace();
                        }
                    }
                    s.m_nTOS--;
                    s.m_nTOS++;
                    s.m_asTagStack[s.m_nTOS] = "ROM-SECTION";
                    // ROM-SECTION is eleven characters, so Ensure(13) covers '<', the name and the
                    // end-of-name check.
                    s.Ensure(13);
                    if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == 'R'
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == ('R' | ('O'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+3) * 2) == ('M' | ('-'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+5) * 2) == ('S' | ('E'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+7) * 2) == ('C' | ('T'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+9) * 2) == ('I' | ('O'<<16))
                                && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+11) * 2) == 'N' && s.bIsEndOfName(12)) {
                        s.m_dwIdx += 12;
                        bool b_14 = true;
                        string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        if(sType == "DDX_REF_T")
                            x.m_ROM_SECTION = DDX_REF_T.FromXml(s, out b_14);
                        else if(sType == "MO_CT_T")
                            x.m_ROM_SECTION = MO_CT_T.FromXml(s, out b_14);
                        else if(sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                            x.m_ROM_SECTION = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out b_14);
                        else if(sType == "MO_ACTION-MEMBER-T")
                            x.m_ROM_SECTION = MO_ACTION_MEMBER_T.FromXml(s, out b_14);
                        else if(sType == "MO_CNT-ELEM-REF_T")
                            x.m_ROM_SECTION = MO_CNT_ELEM_REF_T.FromXml(s, out b_14);
                        else if(sType == "MO_CIP-CONFIGURATION_T")
                            x.m_ROM_SECTION = MO_CIP_CONFIGURATION_T.FromXml(s, out b_14);
                        else if(sType == "MO_CONFIGURATION-BASE-VALUE_T")
                            x.m_ROM_SECTION = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out b_14);
                        else if(sType == "MO_DATA-VARIANT-CONFIG_T")
                            x.m_ROM_SECTION = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out b_14);
                        else if(sType == "MO_DATA-VARIANT_T")
                            x.m_ROM_SECTION = MO_DATA_VARIANT_T.FromXml(s, out b_14);
                        else if(sType == "MO_CRITERION-VALUE_T")
                            x.m_ROM_SECTION = MO_CRITERION_VALUE_T.FromXml(s, out b_14);
                        else if(sType == "MO_ENUM-TYPE-REF_T")
                            x.m_ROM_SECTION = MO_ENUM_TYPE_REF_T.FromXml(s, out b_14);
                        else if(sType == "CONNECTION-POINT-REF_T")
                            x.m_ROM_SECTION = CONNECTION_POINT_REF_T.FromXml(s, out b_14);
                        else if(sType == "RASTER-SETUP_T")
                            x.m_ROM_SECTION = RASTER_SETUP_T.FromXml(s, out b_14);
                        if(b_14) {
                            s.Ensure(14);
                            if(*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) != '<' + ('/'<<16) || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+2) * 2) != 'R' + ('O'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+4) * 2) != 'M' + ('-'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+6) * 2) != 'S' + ('E'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+8) * 2) != 'C' + ('T'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+10) * 2) != 'I' + ('O'<<16)
                                    || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+12) * 2) != 'N') {
                                s.SkipUnknownElements("ROM-SECTION");
                            }
                            s.m_dwIdx += 13;
                            if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace();
                        } else {
                            s.SkipWhitespace();
                        }
                    }
                    s.m_nTOS--;
                    s.m_nTOS++;
                    // ACCESS-MODE is the last child; it is read with MO_ACCESS_MODE_T.FromXml and
                    // no type lookup.
                    s.m_asTagStack[s.m_nTOS] = "ACCESS-MODE";
                    s.Ensure(13);
                    if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == 'A'
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == ('A' | ('C'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+3) * 2) == ('C' | ('E'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+5) * 2) == ('S' | ('S'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+7) * 2) == ('-' | ('M'<<16))
                            && *(uint*)((byte*)s.m_aw + (s.m_dwIdx+9) * 2) == ('O' | ('D'<<16))
                            && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+11) * 2) == 'E'
                                && s.bIsEndOfName(12)) {
                        s.m_dwIdx += 12;
                        bool b_15;
                        x.m_ACCESS_MODE = MO_ACCESS_MODE_T.FromXml(s, out b_15);
                        if(b_15) {
                            s.Ensure(14);
                            if(*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) != '<' + ('/'<<16) || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+2) * 2) != 'A' + ('C'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+4) * 2) != 'C' + ('E'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+6) * 2) != 'S' + ('S'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+8) * 2) != '-' + ('M'<<16)
                                    || *(uint*)((byte*)s.m_aw + (s.m_dwIdx+10) * 2) != 'O' + ('D'<<16)
                                    || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+12) * 2) != 'E') {
                                s.SkipUnknownElements("ACCESS-MODE");
                            }
                            s.m_dwIdx += 13;
                            if(*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace();
                        } else {
                            s.SkipWhitespace();
                        }
                    }
                    // This final pop matches the push before STA, so the tag stack ends at the
                    // depth it had on entry.
                    s.m_nTOS--;
                }
                // The index is left after the last child this method recognised, ready for the
                // caller's end-tag check. When bScanEndTag is false, no children were read.
                return x;
            }
        }
    }
}
