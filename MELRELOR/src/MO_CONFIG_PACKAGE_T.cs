/*
 * Converts one MO_CONFIG-PACKAGE_T object to XML and back. ToXml writes the start tag with the
 * DDID, DDVID, UUID and ID attributes, then each child element in a fixed order, then the end tag.
 * FromXml reads from an XmlScanner by comparing characters in its buffer m_aw at the cursor
 * m_dwIdx. Attributes may come in any order, but child elements must come in the same fixed order
 * ToXml uses, and nested types are read by their own FromXml. While a child is read, its name sits
 * on the scanner's tag stack (m_asTagStack, m_nTOS). The out flag bScanEndTag tells the caller
 * whether it must still read a closing tag.
 */
using System.Collections.Generic;
using System.Text;
using XmlHelper;

namespace MELRELOR
{
    /// <summary>
    /// A class representing the complex XML data type MO_CONFIG-PACKAGE_T.
    /// </summary>
    public class MO_CONFIG_PACKAGE_T : MO_CONFIGURABLE_COLLECTION_T {

        /// <summary>
        /// Writes this object as one element named sTag. sType is the type name the caller expects
        /// at this position, and it decides whether an xsi:type attribute is needed. Child elements
        /// are written in the order FromXml reads them, so the output can be parsed again only if
        /// both lists stay in step. Null fields and null list entries produce no output. VER and
        /// REV are value fields and are always written.
        /// </summary>
        internal override void ToXml(XmlStreamWriter sbXml, string sTag, string sType)
        {
            // Worst-case length of the start tag and its attributes. Each encoded attribute
            // character is counted as 8, as the inline notes say. Worked number: for tag
            // "CONFIG-PACKAGE" (14 characters), a null UUID and a 4-character ID, the sum is
            // 5+14+8+30+9+30+8+0+6+32+19+12 = 173.
            uint dwNeeded
                = 5 + (uint)sTag.Length + 8 + 30 + 9 + 30
                + 8                                                 // attribute UUID name and quotes
                + (m_UUID != null ? (uint)m_UUID.Length * 8 : 0)    // attribute value, worst case
                + 6                                                 // attribute ID name and quotes
                + (m_ID != null ? (uint)m_ID.Length * 8 : 0)        // attribute value, worst case
                + 19 + 12;
            // Reserves the computed room once, before the start tag and its attributes are written
            // with InternalAppend. The closing tag gets its own Ensure at the end of the method,
            // because the child elements in between are written with Append and ToXml calls.
            sbXml.Ensure(dwNeeded);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // xsi:type is written only when the caller expected a different type name, for example
            // a base type, so that a reader can tell which class to build. When sType already
            // equals "MO_CONFIG-PACKAGE_T", the type is implied by the position and the attribute
            // is left out.
            if (sType != "MO_CONFIG-PACKAGE_T") // if the type is not the default type, write the type name
            {
                sbXml.InternalAppend(" xsi:type=\"MO_CONFIG-PACKAGE_T\"");
            }
            // DDID is a value field, so a separate Specified flag records whether it has a value.
            // FromXml sets that flag only when it reads the attribute, so an object parsed without
            // DDID writes none back.
            if (m_DDIDSpecified) // attribute DDID
            {
                sbXml.InternalAppend(" DDID=\"");
                sbXml.InternalAppend(m_DDID);
                sbXml.InternalAppend('"');
            }
            // Same rule as DDID: the attribute is written only when m_DDVIDSpecified is set, which
            // FromXml does only after reading DDVID.
            if (m_DDVIDSpecified) // attribute DDVID
            {
                sbXml.InternalAppend(" DDVID=\"");
                sbXml.InternalAppend(m_DDVID);
                sbXml.InternalAppend('"');
            }
            // UUID is optional. A null value writes nothing and adds nothing to dwNeeded. When
            // present, the value goes through EncodeAppend, which is why the size estimate allows
            // 8 characters for each character of the value.
            if (m_UUID != null) // attribute UUID
            {
                sbXml.InternalAppend(" UUID=\"");
                sbXml.EncodeAppend(m_UUID);
                sbXml.InternalAppend('"');
            }
            // attribute ID
            sbXml.InternalAppend(" ID=\"");
            // ID is written without a null test. FromXml throws MissingAttributeInClass when ID is
            // absent, so an object built by FromXml always has m_ID set. The size estimate above
            // adds nothing for a null m_ID.
            sbXml.EncodeAppend(m_ID);
            sbXml.InternalAppend('"');
            // Closes the start tag and ends the line. Every child element below starts on its own
            // line, and each child writer ends its own line with \r\n, as the VER and REV lines
            // here do.
            sbXml.InternalAppend('>', '\r', '\n');
            // SHORT-NAME is the first child element. FromXml treats it as required and throws
            // ElementNotOptional when it is missing, but this writer only checks for null.
            if (m_SHORT_NAME != null)
            {
                m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
            }

            // LONG-NAME can repeat. Each non-null entry becomes one LONG-NAME element in list
            // order. Null entries are skipped, and so is a null list, which is how FromXml leaves
            // the field when no LONG-NAME was present.
            if (m_LONG_NAME != null)
            {
                for (int i = 0; i < m_LONG_NAME.Count; i++)
                {
                     var v = m_LONG_NAME[i];
                    if (v != null)
                    {
                        v.ToXml(sbXml, "LONG-NAME");
                    }
                }
            }

            // DESC repeats like LONG-NAME. It comes after LONG-NAME and before STA, the same
            // position the parser expects.
            if (m_DESC != null)
            {
                for (int i = 0; i < m_DESC.Count; i++)
                {
                     var v = m_DESC[i];
                    if (v != null)
                    {
                        v.ToXml(sbXml, "DESC");
                    }
                }
            }

            // STA is written with "DDX_REF_T" as its expected type. m_STA may hold one of the
            // derived types FromXml can build, and ToXml is an overridable method (this class
            // overrides it), so the object's own ToXml runs and can mark its real type with
            // xsi:type, as this class does at the start of this method.
            if (m_STA != null)
            {
                m_STA.ToXml(sbXml, "STA", "DDX_REF_T");
            }

            // VER and REV are plain integers written between literal tags, with no Specified flag,
            // so they always appear. An object that never set them writes 0.
            sbXml.Append("<VER>");
            sbXml.Append(m_VER);
            sbXml.Append("</VER>\r\n");

            sbXml.Append("<REV>");
            sbXml.Append(m_REV);
            sbXml.Append("</REV>\r\n");

            // CBY, UBY and PRE_STA follow the STA pattern: each is written with "DDX_REF_T" as its
            // expected type, and each is written only when set, since the parser treats them as
            // optional.
            if (m_CBY != null)
            {
                m_CBY.ToXml(sbXml, "CBY", "DDX_REF_T");
            }

            // CTM and UTM are strings. EncodeAppend writes them so that characters with meaning in
            // XML stay text, and FromXml reads them back with GetString.
            if (m_CTM != null)
            {
                sbXml.Append("<CTM>");
                sbXml.EncodeAppend(m_CTM);
                sbXml.Append("</CTM>\r\n");
            }

            if (m_UBY != null)
            {
                m_UBY.ToXml(sbXml, "UBY", "DDX_REF_T");
            }

            if (m_UTM != null)
            {
                sbXml.Append("<UTM>");
                sbXml.EncodeAppend(m_UTM);
                sbXml.Append("</UTM>\r\n");
            }

            // The tag is PRE_STA, with an underscore, unlike the hyphenated names of the other
            // elements. FromXml matches exactly this spelling character by character, so the two
            // must be changed together.
            if (m_PRE_STA != null)
            {
                m_PRE_STA.ToXml(sbXml, "PRE_STA", "DDX_REF_T");
            }

            // REM entries repeat. Each one is written by its own ToXml with the tag REM, and
            // FromXml reads them back as DDX_ML_STRING_T objects.
            if (m_REM != null)
            {
                for (int i = 0; i < m_REM.Count; i++)
                {
                     var v = m_REM[i];
                    if (v != null)
                    {
                        v.ToXml(sbXml, "REM");
                    }
                }
            }

            // ASAM-SDGS is a single optional block written by its own type. Its position between
            // REM and CT matches the parse order.
            if (m_ASAM_SDGS != null)
            {
                m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
            }

            // CT entries pass "MO_CT_T" as their expected type, unlike the reference lists below,
            // which pass "DDX_REF_T". On reading, every CT element is built directly by
            // MO_CT_T.FromXml without a type lookup.
            if (m_CT != null)
            {
                for (int i = 0; i < m_CT.Count; i++)
                {
                     var v = m_CT[i];
                    if (v != null)
                    {
                        v.ToXml(sbXml, "CT", "MO_CT_T");
                    }
                }
            }

            // VAR is written only when m_VARSpecified is true. FromXml sets that flag when it
            // reads a VAR element, so an absent VAR stays absent after a round trip instead of
            // turning into 0.
            if (m_VARSpecified)
            {
                sbXml.Append("<VAR>");
                sbXml.Append(m_VAR);
                sbXml.Append("</VAR>\r\n");
            }

            // LINE, LEVEL and REQUESTOR are optional strings. A null value writes no element, and
            // a present one is encoded the same way as CTM.
            if (m_LINE != null)
            {
                sbXml.Append("<LINE>");
                sbXml.EncodeAppend(m_LINE);
                sbXml.Append("</LINE>\r\n");
            }

            if (m_LEVEL != null)
            {
                sbXml.Append("<LEVEL>");
                sbXml.EncodeAppend(m_LEVEL);
                sbXml.Append("</LEVEL>\r\n");
            }

            if (m_REQUESTOR != null)
            {
                sbXml.Append("<REQUESTOR>");
                sbXml.EncodeAppend(m_REQUESTOR);
                sbXml.Append("</REQUESTOR>\r\n");
            }

            // CHANGE-REQUEST, CONTAINER, COMPOSITION and CONFIG-PACKAGE are lists of references.
            // Each entry is written with "DDX_REF_T" as its expected type, so the three extra
            // derived types that only these lists accept on reading can be written as well.
            if (m_CHANGE_REQUEST != null)
            {
                for (int i = 0; i < m_CHANGE_REQUEST.Count; i++)
                {
                     var v = m_CHANGE_REQUEST[i];
                    if (v != null)
                    {
                        v.ToXml(sbXml, "CHANGE-REQUEST", "DDX_REF_T");
                    }
                }
            }

            if (m_CONTAINER != null)
            {
                for (int i = 0; i < m_CONTAINER.Count; i++)
                {
                     var v = m_CONTAINER[i];
                    if (v != null)
                    {
                        v.ToXml(sbXml, "CONTAINER", "DDX_REF_T");
                    }
                }
            }

            if (m_COMPOSITION != null)
            {
                for (int i = 0; i < m_COMPOSITION.Count; i++)
                {
                     var v = m_COMPOSITION[i];
                    if (v != null)
                    {
                        v.ToXml(sbXml, "COMPOSITION", "DDX_REF_T");
                    }
                }
            }

            // CONFIG-PACKAGE here is a list of references held as DDX_REF_T objects, not nested
            // MO_CONFIG_PACKAGE_T objects. Each entry goes through the reference writer with
            // "DDX_REF_T" as its expected type.
            if (m_CONFIG_PACKAGE != null)
            {
                for (int i = 0; i < m_CONFIG_PACKAGE.Count; i++)
                {
                     var v = m_CONFIG_PACKAGE[i];
                    if (v != null)
                    {
                        v.ToXml(sbXml, "CONFIG-PACKAGE", "DDX_REF_T");
                    }
                }
            }

            // CONFIGURATION is the last child element. Its entries pass "MO_CONFIGURATION-VALUE_T"
            // as their expected type, matching the single class FromXml builds for this tag.
            if (m_CONFIGURATION != null)
            {
                for (int i = 0; i < m_CONFIGURATION.Count; i++)
                {
                     var v = m_CONFIGURATION[i];
                    if (v != null)
                    {
                        v.ToXml(sbXml, "CONFIGURATION", "MO_CONFIGURATION-VALUE_T");
                    }
                }
            }

            // Room for the end tag is the tag length plus the five characters written around it:
            // '<', '/', then '>', '\r', '\n'. For "CONFIG-PACKAGE" that is 14 + 5 = 19.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        /// <summary>
        /// Builds an object from the scanner, whose cursor must be just after the element name,
        /// where the attributes start. The attribute loop comes first, then the child elements in
        /// schema order. The method returns with the cursor after the last child it read. The
        /// caller then reads the closing tag when bScanEndTag is true, as this method does for each
        /// of its own children.
        /// </summary>
        internal static unsafe MO_CONFIG_PACKAGE_T FromXml(XmlScanner s, out bool bScanEndTag)
        {
            // A fresh object receives every parsed value. Fields whose elements are absent keep
            // their defaults: null references, empty Specified flags and zero integers.
            MO_CONFIG_PACKAGE_T v = new MO_CONFIG_PACKAGE_T();
            // One flag per attribute, used to reject a second copy of the same attribute. bHasID
            // also enforces the required ID after the loop ends.
            bool bHasDDID = false;
            bool bHasDDVID = false;
            bool bHasUUID = false;
            bool bHasID = false;
            // Attributes are matched in whatever order they appear. Each pass tests the text at
            // the cursor against the four known names and handles one attribute. The loop ends
            // only at '>' or '/>', and unknown attributes are skipped.
            for (; ; )
            {
            // Whitespace between attributes is skipped first, so each name test starts on the
            // first character of an attribute or on the end of the start tag.
            s.SkipWhitespace();
            // Six characters are made available because the longest test in this loop is "DDVID=",
            // which reads positions 0 through 5 from the cursor.
            s.Ensure(6);
            // The attribute name under test is stored on the scanner before each comparison. It is
            // reset to null once all attributes are read.
            s.m_sCurAttr = "DDID";                                  // set current attribute name
            // The name must be followed directly by '='. With space before the '=', none of the
            // tests match, and the attribute goes to SkipAttribute instead of being read.
            if (s.m_aw[s.m_dwIdx + 0] == (ushort)'D' 
                && s.m_aw[s.m_dwIdx + 1] == (ushort)'D' 
                && s.m_aw[s.m_dwIdx + 2] == (ushort)'I' 
                && s.m_aw[s.m_dwIdx + 3] == (ushort)'D' 
                && s.m_aw[s.m_dwIdx + 4] == (ushort)'=')
            {
                // Moves past the four name characters and the '=', so the cursor sits on the value
                // that GetAttrUInt64 reads.
                s.m_dwIdx += 4 + 1;
                // A repeated DDID throws AttributeAlreadyDefined rather than letting the second
                // value overwrite the first. The other three attributes get the same check.
                if (bHasDDID) 
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DDID");
                // DDID is read as an unsigned 64-bit number, and the Specified flag is set with it
                // so that ToXml writes it back.
                v.m_DDID = s.GetAttrUInt64();
                v.m_DDIDSpecified = true;
                bHasDDID = true;
            }
            else
            {
                // "DDID=" was tested first and fails at the third character for "DDVID=", since
                // 'I' is not 'V'. Neither name can be mistaken for the other.
                s.m_sCurAttr = "DDVID";                         // set current attribute name
                if (s.m_aw[s.m_dwIdx + 0] == (ushort)'D' 
                    && s.m_aw[s.m_dwIdx + 1] == (ushort)'D' 
                    && s.m_aw[s.m_dwIdx + 2] == (ushort)'V' 
                    && s.m_aw[s.m_dwIdx + 3] == (ushort)'I' 
                    && s.m_aw[s.m_dwIdx + 4] == (ushort)'D' 
                    && s.m_aw[s.m_dwIdx + 5] == (ushort)'=')
                {
                    // Skips the five letters of DDVID plus '=', six characters in all.
                    s.m_dwIdx += 5 + 1;
                    if (bHasDDVID) 
                        throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DDVID");
                    v.m_DDVID = s.GetAttrUInt64();
                    v.m_DDVIDSpecified = true;
                    bHasDDVID = true;
                }
                else
                {
                // UUID is optional. It is read as a string, and the field stays null when the
                // attribute is absent.
                s.m_sCurAttr = "UUID";                         // set current attribute name
                    if (s.m_aw[s.m_dwIdx + 0] == (ushort)'U' 
                        && s.m_aw[s.m_dwIdx + 1] == (ushort)'U' 
                        && s.m_aw[s.m_dwIdx + 2] == (ushort)'I' 
                        && s.m_aw[s.m_dwIdx + 3] == (ushort)'D' 
                        && s.m_aw[s.m_dwIdx + 4] == (ushort)'=')
                {
                        // Skips "UUID" and '=', five characters.
                        s.m_dwIdx += 4 + 1;
                        if (bHasUUID) 
                            throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "UUID");
                        v.m_UUID = s.GetAttrString();
                        bHasUUID = true;
                }
                else
                {
                // "ID=" is tested only after DDID, DDVID and UUID have failed. Each of those three
                // names has a different first two characters, so a match here means the attribute
                // really is ID.
                s.m_sCurAttr = "ID";                            // set current attribute name
                        if (s.m_aw[s.m_dwIdx + 0] == (ushort)'I' 
                            && s.m_aw[s.m_dwIdx + 1] == (ushort)'D' 
                            && s.m_aw[s.m_dwIdx + 2] == (ushort)'=')
                        {
                            // Skips "ID" and '=', three characters, leaving the cursor on the
                            // value that GetAttrString reads.
                            s.m_dwIdx += 2 + 1;
                            if (bHasID) 
                                throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");
                            v.m_ID = s.GetAttrString();
                            bHasID = true;
                        }
                        else
                        {
                    // get current term symbol
                            if (s.m_aw[s.m_dwIdx] == '>' || (s.m_aw[s.m_dwIdx] == '/' && s.m_aw[s.m_dwIdx + 1] == '>')) break;
                            // Reached only when the text is neither a known attribute nor the end
                            // of the start tag; the test just above breaks out of the loop on '>'
                            // or '/>'. The unknown attribute is skipped and the loop tries again.
                            s.SkipAttribute();
                        }
                    }
                }
            }
            }
            // Clears the attribute name recorded during the loop, because attribute reading has
            // ended.
            s.m_sCurAttr = null;
            // ID is the only required attribute of this type. Without it the whole element is
            // rejected with MissingAttributeInClass, naming the type.
            if (!bHasID) throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "MO_CONFIG-PACKAGE_T");
            // bScanEndTag is returned to the caller. True means the start tag ended with '>', so
            // child content and a closing tag follow, and the caller must read that closing tag.
            bScanEndTag = true;
                // A plain '>' is consumed here. Any other ending is left to bCloseTag, whose
                // result becomes bScanEndTag.
                if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx += 1;
                else bScanEndTag = s.bCloseTag();
            // Whitespace after the start tag is skipped, so the first child test below starts on
            // '<'.
            s.SkipWhitespace();

            // Children are read only when the element has content. When bScanEndTag is false, none
            // of the required children below are checked, and the returned object keeps its
            // defaults apart from the attributes.
            if (bScanEndTag)
            {
                // Pushes a slot on the scanner's tag stack and stores the name of the child being
                // read. The slot is reused for each later child and is popped after the last
                // child.
                s.m_nTOS += 1;
                s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
                // Twelve characters: "<SHORT-NAME" is 11, plus the one character after it that
                // bIsEndOfName(11) examines.
                s.Ensure(12);
                if (s.m_aw[s.m_dwIdx + 0] == '<' 
                    && s.m_aw[s.m_dwIdx + 1] == (ushort)'S' 
                    && s.m_aw[s.m_dwIdx + 2] == (ushort)'H' 
                    && s.m_aw[s.m_dwIdx + 3] == (ushort)'O' 
                    && s.m_aw[s.m_dwIdx + 4] == (ushort)'R' 
                    && s.m_aw[s.m_dwIdx + 5] == (ushort)'T' 
                    && s.m_aw[s.m_dwIdx + 6] == (ushort)'-' 
                    && s.m_aw[s.m_dwIdx + 7] == (ushort)'N' 
                    && s.m_aw[s.m_dwIdx + 8] == (ushort)'A' 
                    && s.m_aw[s.m_dwIdx + 9] == (ushort)'M' 
                    && s.m_aw[s.m_dwIdx + 10] == (ushort)'E' 
                    && s.bIsEndOfName(11))
                {
                    // Moves the cursor past "<SHORT-NAME" so that SHORT_NAME.FromXml starts at the
                    // attributes, just as this method does.
                    s.m_dwIdx += 11;
                    bool b;
                    // SHORT_NAME.FromXml reports through b whether a closing tag follows, by the
                    // same rule this method uses for bScanEndTag.
                    v.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out b);
                    if (b)
                    {
                        // Thirteen characters: "</SHORT-NAME" is 12, plus one for the '>' tested
                        // after the cursor moves forward.
                        s.Ensure(13);
                        // If the closing tag is not at the cursor, for example because extra child
                        // elements precede it, SkipUnknownElements is called with the expected
                        // name before the cursor moves past the 12 characters of "</SHORT-NAME".
                        if (s.m_aw[s.m_dwIdx + 0] != '<' 
                            || s.m_aw[s.m_dwIdx + 1] != (ushort)'/' 
                            || s.m_aw[s.m_dwIdx + 2] != (ushort)'S' 
                            || s.m_aw[s.m_dwIdx + 3] != (ushort)'H' 
                            || s.m_aw[s.m_dwIdx + 4] != (ushort)'O' 
                            || s.m_aw[s.m_dwIdx + 5] != (ushort)'R' 
                            || s.m_aw[s.m_dwIdx + 6] != (ushort)'T' 
                            || s.m_aw[s.m_dwIdx + 7] != (ushort)'-' 
                            || s.m_aw[s.m_dwIdx + 8] != (ushort)'N' 
                            || s.m_aw[s.m_dwIdx + 9] != (ushort)'A' 
                            || s.m_aw[s.m_dwIdx + 10] != (ushort)'M' 
                            || s.m_aw[s.m_dwIdx + 11] != (ushort)'E') s.SkipUnknownElements("SHORT-NAME");
                        s.m_dwIdx += 12;
                        // The closing tag normally ends right after its name. Otherwise CloseTag
                        // handles the remaining characters up to the end of the tag.
                        if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx += 1;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                    {
                        // When the child element closed itself, there is no closing tag to read,
                        // and only the whitespace before the next child is skipped.
                        s.SkipWhitespace();
                    }
                }
                else
                {
                    // SHORT-NAME must be the first child. If anything else comes first, including
                    // a child allowed later, the element fails with ElementNotOptional.
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "SHORT-NAME");
                }
                // The pop and push leave the stack depth unchanged. Their effect is to overwrite
                // the top slot with the next child's name, LONG-NAME.
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
                // Reads LONG-NAME elements until the text at the cursor is not "<LONG-NAME"
                // followed by an end of name. Zero elements is allowed, and the list then stays
                // null.
                for (; ; )
                {
                    // Eleven characters: the ten of "<LONG-NAME" plus the one bIsEndOfName(10)
                    // looks at.
                    s.Ensure(11);
                    if (s.m_aw[s.m_dwIdx + 0] != '<' 
                        || s.m_aw[s.m_dwIdx + 1] != (ushort)'L' 
                        || s.m_aw[s.m_dwIdx + 2] != (ushort)'O' 
                        || s.m_aw[s.m_dwIdx + 3] != (ushort)'N' 
                        || s.m_aw[s.m_dwIdx + 4] != (ushort)'G' 
                        || s.m_aw[s.m_dwIdx + 5] != (ushort)'-' 
                        || s.m_aw[s.m_dwIdx + 6] != (ushort)'N' 
                        || s.m_aw[s.m_dwIdx + 7] != (ushort)'A' 
                        || s.m_aw[s.m_dwIdx + 8] != (ushort)'M' 
                        || s.m_aw[s.m_dwIdx + 9] != (ushort)'E' 
                        || !s.bIsEndOfName(10)) break;
                    // Skips "<LONG-NAME", ten characters, leaving the cursor on the element's
                    // attributes for LONG_NAME.FromXml.
                    s.m_dwIdx += 10;
                    // The list is created only when the first element is found, so ToXml can tell
                    // "none present" from the null list and write nothing.
                    if (v.m_LONG_NAME == null)
                    {
                        v.m_LONG_NAME = new List<MELRELOR.LONG_NAME>();
                    }
                    bool b;
                    // The parsed element is added before its closing tag is checked, so it stays
                    // in the list even if the check below has to skip unknown elements first.
                    v.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out b));
                    if (b)
                    {
                        s.Ensure(12);
                        if (s.m_aw[s.m_dwIdx + 0] != '<' 
                            || s.m_aw[s.m_dwIdx + 1] != (ushort)'/' 
                            || s.m_aw[s.m_dwIdx + 2] != (ushort)'L' 
                            || s.m_aw[s.m_dwIdx + 3] != (ushort)'O' 
                            || s.m_aw[s.m_dwIdx + 4] != (ushort)'N' 
                            || s.m_aw[s.m_dwIdx + 5] != (ushort)'G' 
                            || s.m_aw[s.m_dwIdx + 6] != (ushort)'-' 
                            || s.m_aw[s.m_dwIdx + 7] != (ushort)'N' 
                            || s.m_aw[s.m_dwIdx + 8] != (ushort)'A' 
                            || s.m_aw[s.m_dwIdx + 9] != (ushort)'M' 
                            || s.m_aw[s.m_dwIdx + 10] != (ushort)'E') s.SkipUnknownElements("LONG-NAME");
                        s.m_dwIdx += 11;
                        if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx += 1;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                // The list is shrunk to its element count once the loop ends, so its capacity
                // matches the number of LONG-NAME elements read.
                if (v.m_LONG_NAME != null)
                {
                    v.m_LONG_NAME.TrimExcess();
                }

                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                // DESC comes after LONG-NAME and repeats the same way: lazy list creation, a
                // per-element closing-tag check, and trimming afterwards.
                s.m_asTagStack[s.m_nTOS] = "DESC";
                for (; ; )
                {
                    // Six characters: "<DESC" is five, plus one for the end-of-name test.
                    s.Ensure(6);
                    if (s.m_aw[s.m_dwIdx + 0] != '<' 
                        || s.m_aw[s.m_dwIdx + 1] != (ushort)'D' 
                        || s.m_aw[s.m_dwIdx + 2] != (ushort)'E' 
                        || s.m_aw[s.m_dwIdx + 3] != (ushort)'S' 
                        || s.m_aw[s.m_dwIdx + 4] != (ushort)'C' 
                        || !s.bIsEndOfName(5)) break;
                    s.m_dwIdx += 5;
                    if (v.m_DESC == null)
                    {
                        v.m_DESC = new List<MELRELOR.DESC>();
                    }
                    bool b;
                    v.m_DESC.Add(MELRELOR.DESC.FromXml(s, out b));
                    if (b)
                    {
                        s.Ensure(7);
                        if (s.m_aw[s.m_dwIdx + 0] != '<' 
                            || s.m_aw[s.m_dwIdx + 1] != (ushort)'/' 
                            || s.m_aw[s.m_dwIdx + 2] != (ushort)'D' 
                            || s.m_aw[s.m_dwIdx + 3] != (ushort)'E' 
                            || s.m_aw[s.m_dwIdx + 4] != (ushort)'S' 
                            || s.m_aw[s.m_dwIdx + 5] != (ushort)'C') s.SkipUnknownElements("DESC");
                        s.m_dwIdx += 6;
                        if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx += 1;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                if (v.m_DESC != null)
                {
                    v.m_DESC.TrimExcess();
                }

                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                // STA is required. It comes after the DESC elements and fails with
                // ElementNotOptional when absent.
                s.m_asTagStack[s.m_nTOS] = "STA";
                // Five characters: "<STA" is four, plus one for bIsEndOfName(4), which stops a
                // longer name that starts with STA from being taken for it.
                s.Ensure(5);
                if (s.m_aw[s.m_dwIdx + 0] == '<' 
                    && s.m_aw[s.m_dwIdx + 1] == (ushort)'S' 
                    && s.m_aw[s.m_dwIdx + 2] == (ushort)'T' 
                    && s.m_aw[s.m_dwIdx + 3] == (ushort)'A' 
                    && s.bIsEndOfName(4))
                {
                    s.m_dwIdx += 4;
                    // b starts as true because it is assigned only inside a matching branch. If
                    // the type name matches none of the branches, no object is built, m_STA stays
                    // null, and the code still looks for "</STA".
                    bool b = true;
                    // Gets the type name that picks the reader for this element, with "DDX_REF_T"
                    // passed as the default and TypeArrays.aTypesDDX_REF_T as the list for that
                    // base type.
                    string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    // Each recognised type name calls the FromXml of its class, and the result is
                    // stored in the DDX_REF_T-typed field. For these single references the chain
                    // lists 13 names, one fewer set than the reference lists further down accept.
                    if (sType == "DDX_REF_T") {
                        v.m_STA = MELRELOR.DDX_REF_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_CT_T") {
                        v.m_STA = MELRELOR.MO_CT_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
                        v.m_STA = MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_ACTION-MEMBER-T") {
                        v.m_STA = MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_CNT-ELEM-REF_T") {
                        v.m_STA = MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_CIP-CONFIGURATION_T") {
                        v.m_STA = MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_CONFIGURATION-BASE-VALUE_T") {
                        v.m_STA = MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_DATA-VARIANT-CONFIG_T") {
                        v.m_STA = MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_DATA-VARIANT_T") {
                        v.m_STA = MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_CRITERION-VALUE_T") {
                        v.m_STA = MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_ENUM-TYPE-REF_T") {
                        v.m_STA = MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out b);
                    }
                    else if (sType == "CONNECTION-POINT-REF_T") {
                        v.m_STA = MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out b);
                    }
                    else if (sType == "RASTER-SETUP_T") {
                        v.m_STA = MELRELOR.RASTER_SETUP_T.FromXml(s, out b);
                    }
                    if (b)
                    {
                        // Six characters for "</STA" plus the '>' that follows. After the skip,
                        // the cursor moves five characters to sit just past the name.
                        s.Ensure(6);
                        if (s.m_aw[s.m_dwIdx + 0] != '<' 
                            || s.m_aw[s.m_dwIdx + 1] != (ushort)'/' 
                            || s.m_aw[s.m_dwIdx + 2] != (ushort)'S' 
                            || s.m_aw[s.m_dwIdx + 3] != (ushort)'T' 
                            || s.m_aw[s.m_dwIdx + 4] != (ushort)'A') s.SkipUnknownElements("STA");
                        s.m_dwIdx += 5;
                        if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx += 1;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                else
                {
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "STA");
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                // VER is required and holds a plain number. It has no nested reader; its
                // attributes are skipped and its text is read as an Int32.
                s.m_asTagStack[s.m_nTOS] = "VER";
                // Five characters: "<VER" plus one for the end-of-name test.
                s.Ensure(5);
                if (s.m_aw[s.m_dwIdx + 0] == '<' 
                    && s.m_aw[s.m_dwIdx + 1] == (ushort)'V' 
                    && s.m_aw[s.m_dwIdx + 2] == (ushort)'E' 
                    && s.m_aw[s.m_dwIdx + 3] == (ushort)'R' 
                    && s.bIsEndOfName(4))
                {
                    s.m_dwIdx += 4;
                    // Any attributes on VER are skipped, because the field keeps only the number.
                    s.SkipAttributes();
                    // GetInt32 reads the element text as a 32-bit integer. The cursor must then be
                    // at "</VER", or SkipUnknownElements is called first.
                    v.m_VER = s.GetInt32();
                    s.Ensure(6);
                    if (s.m_aw[s.m_dwIdx + 0] != '<' 
                        || s.m_aw[s.m_dwIdx + 1] != (ushort)'/' 
                        || s.m_aw[s.m_dwIdx + 2] != (ushort)'V' 
                        || s.m_aw[s.m_dwIdx + 3] != (ushort)'E' 
                        || s.m_aw[s.m_dwIdx + 4] != (ushort)'R') s.SkipUnknownElements("VER");
                    // Skips the five characters of "</VER". The '>' or the remainder of the tag is
                    // handled on the next line.
                    s.m_dwIdx += 5;
                    if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx += 1;
                    else s.CloseTag();
                    s.SkipWhitespace();
                }
                else
                {
                    // A missing VER throws, unlike CTM and UTM, whose absence is simply accepted.
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "VER");
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                // REV is required and handled exactly like VER: skip attributes, read an Int32,
                // then check "</REV".
                s.m_asTagStack[s.m_nTOS] = "REV";
                s.Ensure(5);
                if (s.m_aw[s.m_dwIdx + 0] == '<' 
                    && s.m_aw[s.m_dwIdx + 1] == (ushort)'R' 
                    && s.m_aw[s.m_dwIdx + 2] == (ushort)'E' 
                    && s.m_aw[s.m_dwIdx + 3] == (ushort)'V' 
                    && s.bIsEndOfName(4))
                {
                    s.m_dwIdx += 4;
                    s.SkipAttributes();
                    v.m_REV = s.GetInt32();
                    s.Ensure(6);
                    if (s.m_aw[s.m_dwIdx + 0] != '<' 
                        || s.m_aw[s.m_dwIdx + 1] != (ushort)'/' 
                        || s.m_aw[s.m_dwIdx + 2] != (ushort)'R' 
                        || s.m_aw[s.m_dwIdx + 3] != (ushort)'E' 
                        || s.m_aw[s.m_dwIdx + 4] != (ushort)'V') s.SkipUnknownElements("REV");
                    s.m_dwIdx += 5;
                    if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx += 1;
                    else s.CloseTag();
                    s.SkipWhitespace();
                }
                else
                {
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "REV");
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                // CBY is optional. With no else branch, a missing CBY leaves m_CBY null and
                // parsing goes on to CTM.
                s.m_asTagStack[s.m_nTOS] = "CBY";
                s.Ensure(5);
                if (s.m_aw[s.m_dwIdx + 0] == '<' 
                    && s.m_aw[s.m_dwIdx + 1] == (ushort)'C' 
                    && s.m_aw[s.m_dwIdx + 2] == (ushort)'B' 
                    && s.m_aw[s.m_dwIdx + 3] == (ushort)'Y' 
                    && s.bIsEndOfName(4))
                {
                    s.m_dwIdx += 4;
                    bool b = true;
                    // The same type lookup as STA, with the same 13 accepted names.
                    string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sType == "DDX_REF_T") {
                        v.m_CBY = MELRELOR.DDX_REF_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_CT_T") {
                        v.m_CBY = MELRELOR.MO_CT_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
                        v.m_CBY = MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_ACTION-MEMBER-T") {
                        v.m_CBY = MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_CNT-ELEM-REF_T") {
                        v.m_CBY = MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_CIP-CONFIGURATION_T") {
                        v.m_CBY = MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_CONFIGURATION-BASE-VALUE_T") {
                        v.m_CBY = MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_DATA-VARIANT-CONFIG_T") {
                        v.m_CBY = MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_DATA-VARIANT_T") {
                        v.m_CBY = MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_CRITERION-VALUE_T") {
                        v.m_CBY = MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_ENUM-TYPE-REF_T") {
                        v.m_CBY = MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out b);
                    }
                    else if (sType == "CONNECTION-POINT-REF_T") {
                        v.m_CBY = MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out b);
                    }
                    else if (sType == "RASTER-SETUP_T") {
                        v.m_CBY = MELRELOR.RASTER_SETUP_T.FromXml(s, out b);
                    }
                    if (b)
                    {
                        s.Ensure(6);
                        if (s.m_aw[s.m_dwIdx + 0] != '<' 
                            || s.m_aw[s.m_dwIdx + 1] != (ushort)'/' 
                            || s.m_aw[s.m_dwIdx + 2] != (ushort)'C' 
                            || s.m_aw[s.m_dwIdx + 3] != (ushort)'B' 
                            || s.m_aw[s.m_dwIdx + 4] != (ushort)'Y') s.SkipUnknownElements("CBY");
                        s.m_dwIdx += 5;
                        if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx += 1;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                // CTM is an optional text element. When "<CTM" is not at the cursor, nothing is
                // read and m_CTM stays null.
                s.m_asTagStack[s.m_nTOS] = "CTM";
                s.Ensure(5);
                if (s.m_aw[s.m_dwIdx + 0] == '<' 
                    && s.m_aw[s.m_dwIdx + 1] == (ushort)'C' 
                    && s.m_aw[s.m_dwIdx + 2] == (ushort)'T' 
                    && s.m_aw[s.m_dwIdx + 3] == (ushort)'M' 
                    && s.bIsEndOfName(4))
                {
                    s.m_dwIdx += 4;
                    s.SkipAttributes();
                    // GetString reads the element text as a string. ToXml writes it back with
                    // EncodeAppend.
                    v.m_CTM = s.GetString();
                    s.Ensure(6);
                    if (s.m_aw[s.m_dwIdx + 0] != '<' 
                        || s.m_aw[s.m_dwIdx + 1] != (ushort)'/' 
                        || s.m_aw[s.m_dwIdx + 2] != (ushort)'C' 
                        || s.m_aw[s.m_dwIdx + 3] != (ushort)'T' 
                        || s.m_aw[s.m_dwIdx + 4] != (ushort)'M') s.SkipUnknownElements("CTM");
                    s.m_dwIdx += 5;
                    if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx += 1;
                    else s.CloseTag();
                    s.SkipWhitespace();
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                // UBY is optional and is read like CBY, through a type lookup with "DDX_REF_T" as
                // the default.
                s.m_asTagStack[s.m_nTOS] = "UBY";
                s.Ensure(5);
                if (s.m_aw[s.m_dwIdx + 0] == '<' 
                    && s.m_aw[s.m_dwIdx + 1] == (ushort)'U' 
                    && s.m_aw[s.m_dwIdx + 2] == (ushort)'B' 
                    && s.m_aw[s.m_dwIdx + 3] == (ushort)'Y' 
                    && s.bIsEndOfName(4))
                {
                    s.m_dwIdx += 4;
                    bool b = true;
                    string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sType == "DDX_REF_T") {
                        v.m_UBY = MELRELOR.DDX_REF_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_CT_T") {
                        v.m_UBY = MELRELOR.MO_CT_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
                        v.m_UBY = MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_ACTION-MEMBER-T") {
                        v.m_UBY = MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_CNT-ELEM-REF_T") {
                        v.m_UBY = MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_CIP-CONFIGURATION_T") {
                        v.m_UBY = MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_CONFIGURATION-BASE-VALUE_T") {
                        v.m_UBY = MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_DATA-VARIANT-CONFIG_T") {
                        v.m_UBY = MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_DATA-VARIANT_T") {
                        v.m_UBY = MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_CRITERION-VALUE_T") {
                        v.m_UBY = MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_ENUM-TYPE-REF_T") {
                        v.m_UBY = MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out b);
                    }
                    else if (sType == "CONNECTION-POINT-REF_T") {
                        v.m_UBY = MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out b);
                    }
                    else if (sType == "RASTER-SETUP_T") {
                        v.m_UBY = MELRELOR.RASTER_SETUP_T.FromXml(s, out b);
                    }
                    if (b)
                    {
                        s.Ensure(6);
                        if (s.m_aw[s.m_dwIdx + 0] != '<' 
                            || s.m_aw[s.m_dwIdx + 1] != (ushort)'/' 
                            || s.m_aw[s.m_dwIdx + 2] != (ushort)'U' 
                            || s.m_aw[s.m_dwIdx + 3] != (ushort)'B' 
                            || s.m_aw[s.m_dwIdx + 4] != (ushort)'Y') s.SkipUnknownElements("UBY");
                        s.m_dwIdx += 5;
                        if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx += 1;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                // UTM is an optional string, read like CTM.
                s.m_asTagStack[s.m_nTOS] = "UTM";
                s.Ensure(5);
                if (s.m_aw[s.m_dwIdx + 0] == '<' 
                    && s.m_aw[s.m_dwIdx + 1] == (ushort)'U' 
                    && s.m_aw[s.m_dwIdx + 2] == (ushort)'T' 
                    && s.m_aw[s.m_dwIdx + 3] == (ushort)'M' 
                    && s.bIsEndOfName(4))
                {
                    s.m_dwIdx += 4;
                    s.SkipAttributes();
                    v.m_UTM = s.GetString();
                    s.Ensure(6);
                    if (s.m_aw[s.m_dwIdx + 0] != '<' 
                        || s.m_aw[s.m_dwIdx + 1] != (ushort)'/' 
                        || s.m_aw[s.m_dwIdx + 2] != (ushort)'U' 
                        || s.m_aw[s.m_dwIdx + 3] != (ushort)'T' 
                        || s.m_aw[s.m_dwIdx + 4] != (ushort)'M') s.SkipUnknownElements("UTM");
                    s.m_dwIdx += 5;
                    if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx += 1;
                    else s.CloseTag();
                    s.SkipWhitespace();
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                // PRE_STA is optional. The name is tested with its underscore, matching the tag
                // ToXml writes.
                s.m_asTagStack[s.m_nTOS] = "PRE_STA";
                // Nine characters: "<PRE_STA" is eight, plus one for bIsEndOfName(8).
                s.Ensure(9);
                if (s.m_aw[s.m_dwIdx + 0] == '<' 
                    && s.m_aw[s.m_dwIdx + 1] == (ushort)'P' 
                    && s.m_aw[s.m_dwIdx + 2] == (ushort)'R' 
                    && s.m_aw[s.m_dwIdx + 3] == (ushort)'E' 
                    && s.m_aw[s.m_dwIdx + 4] == (ushort)'_' 
                    && s.m_aw[s.m_dwIdx + 5] == (ushort)'S' 
                    && s.m_aw[s.m_dwIdx + 6] == (ushort)'T' 
                    && s.m_aw[s.m_dwIdx + 7] == (ushort)'A' 
                    && s.bIsEndOfName(8))
                {
                    s.m_dwIdx += 8;
                    bool b = true;
                    string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sType == "DDX_REF_T") {
                        v.m_PRE_STA = MELRELOR.DDX_REF_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_CT_T") {
                        v.m_PRE_STA = MELRELOR.MO_CT_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
                        v.m_PRE_STA = MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_ACTION-MEMBER-T") {
                        v.m_PRE_STA = MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_CNT-ELEM-REF_T") {
                        v.m_PRE_STA = MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_CIP-CONFIGURATION_T") {
                        v.m_PRE_STA = MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_CONFIGURATION-BASE-VALUE_T") {
                        v.m_PRE_STA = MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_DATA-VARIANT-CONFIG_T") {
                        v.m_PRE_STA = MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_DATA-VARIANT_T") {
                        v.m_PRE_STA = MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_CRITERION-VALUE_T") {
                        v.m_PRE_STA = MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out b);
                    }
                    else if (sType == "MO_ENUM-TYPE-REF_T") {
                        v.m_PRE_STA = MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out b);
                    }
                    else if (sType == "CONNECTION-POINT-REF_T") {
                        v.m_PRE_STA = MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out b);
                    }
                    else if (sType == "RASTER-SETUP_T") {
                        v.m_PRE_STA = MELRELOR.RASTER_SETUP_T.FromXml(s, out b);
                    }
                    if (b)
                    {
                        // Ten characters: the nine of "</PRE_STA" plus the '>' after them.
                        s.Ensure(10);
                        if (s.m_aw[s.m_dwIdx + 0] != '<' 
                            || s.m_aw[s.m_dwIdx + 1] != (ushort)'/' 
                            || s.m_aw[s.m_dwIdx + 2] != (ushort)'P' 
                            || s.m_aw[s.m_dwIdx + 3] != (ushort)'R' 
                            || s.m_aw[s.m_dwIdx + 4] != (ushort)'E' 
                            || s.m_aw[s.m_dwIdx + 5] != (ushort)'_' 
                            || s.m_aw[s.m_dwIdx + 6] != (ushort)'S' 
                            || s.m_aw[s.m_dwIdx + 7] != (ushort)'T' 
                            || s.m_aw[s.m_dwIdx + 8] != (ushort)'A') s.SkipUnknownElements("PRE_STA");
                        s.m_dwIdx += 9;
                        if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx += 1;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                // REM elements repeat. Each is read as a DDX_ML_STRING_T, collected in a list
                // created on first use and trimmed when the run ends.
                s.m_asTagStack[s.m_nTOS] = "REM";
                for (; ; )
                {
                    // Five characters: the four of "<REM" plus the end-of-name character. The
                    // end-of-name test keeps this loop from taking "<REQUESTOR", which also starts
                    // with "<RE".
                    s.Ensure(5);
                    if (s.m_aw[s.m_dwIdx + 0] != '<' 
                        || s.m_aw[s.m_dwIdx + 1] != (ushort)'R' 
                        || s.m_aw[s.m_dwIdx + 2] != (ushort)'E' 
                        || s.m_aw[s.m_dwIdx + 3] != (ushort)'M' 
                        || !s.bIsEndOfName(4)) break;
                    s.m_dwIdx += 4;
                    if (v.m_REM == null)
                    {
                        v.m_REM = new List<MELRELOR.DDX_ML_STRING_T>();
                    }
                    bool b;
                    v.m_REM.Add(MELRELOR.DDX_ML_STRING_T.FromXml(s, out b));
                    if (b)
                    {
                        s.Ensure(6);
                        if (s.m_aw[s.m_dwIdx + 0] != '<' 
                            || s.m_aw[s.m_dwIdx + 1] != (ushort)'/' 
                            || s.m_aw[s.m_dwIdx + 2] != (ushort)'R' 
                            || s.m_aw[s.m_dwIdx + 3] != (ushort)'E' 
                            || s.m_aw[s.m_dwIdx + 4] != (ushort)'M') s.SkipUnknownElements("REM");
                        s.m_dwIdx += 5;
                        if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx += 1;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                if (v.m_REM != null)
                {
                    v.m_REM.TrimExcess();
                }

                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                // ASAM-SDGS is a single optional block, read by ASAM_SDGS.FromXml when
                // "<ASAM-SDGS" ends a name at the cursor.
                s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
                s.Ensure(11);
                if (s.m_aw[s.m_dwIdx + 0] == '<' 
                    && s.m_aw[s.m_dwIdx + 1] == (ushort)'A' 
                    && s.m_aw[s.m_dwIdx + 2] == (ushort)'S' 
                    && s.m_aw[s.m_dwIdx + 3] == (ushort)'A' 
                    && s.m_aw[s.m_dwIdx + 4] == (ushort)'M' 
                    && s.m_aw[s.m_dwIdx + 5] == (ushort)'-' 
                    && s.m_aw[s.m_dwIdx + 6] == (ushort)'S' 
                    && s.m_aw[s.m_dwIdx + 7] == (ushort)'D' 
                    && s.m_aw[s.m_dwIdx + 8] == (ushort)'G' 
                    && s.m_aw[s.m_dwIdx + 9] == (ushort)'S' 
                    && s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10;
                    bool b;
                    v.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out b);
                    if (b)
                    {
                        s.Ensure(12);
                        if (s.m_aw[s.m_dwIdx + 0] != '<' 
                            || s.m_aw[s.m_dwIdx + 1] != (ushort)'/' 
                            || s.m_aw[s.m_dwIdx + 2] != (ushort)'A' 
                            || s.m_aw[s.m_dwIdx + 3] != (ushort)'S' 
                            || s.m_aw[s.m_dwIdx + 4] != (ushort)'A' 
                            || s.m_aw[s.m_dwIdx + 5] != (ushort)'M' 
                            || s.m_aw[s.m_dwIdx + 6] != (ushort)'-' 
                            || s.m_aw[s.m_dwIdx + 7] != (ushort)'S' 
                            || s.m_aw[s.m_dwIdx + 8] != (ushort)'D' 
                            || s.m_aw[s.m_dwIdx + 9] != (ushort)'G' 
                            || s.m_aw[s.m_dwIdx + 10] != (ushort)'S') s.SkipUnknownElements("ASAM-SDGS");
                        s.m_dwIdx += 11;
                        if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx += 1;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                // CT elements repeat and are always built as MO_CT_T. Unlike the reference fields,
                // they get no type lookup.
                s.m_asTagStack[s.m_nTOS] = "CT";
                for (; ; )
                {
                    s.Ensure(4);
                    // bIsEndOfName(3) requires the name to end after "CT", so text like "<CTM"
                    // would not be taken as a CT element.
                    if (s.m_aw[s.m_dwIdx + 0] != '<' 
                        || s.m_aw[s.m_dwIdx + 1] != (ushort)'C' 
                        || s.m_aw[s.m_dwIdx + 2] != (ushort)'T' 
                        || !s.bIsEndOfName(3)) break;
                    s.m_dwIdx += 3;
                    if (v.m_CT == null)
                    {
                        v.m_CT = new List<MELRELOR.MO_CT_T>();
                    }
                    bool b;
                    v.m_CT.Add(MELRELOR.MO_CT_T.FromXml(s, out b));
                    if (b)
                    {
                        s.Ensure(5);
                        if (s.m_aw[s.m_dwIdx + 0] != '<' 
                            || s.m_aw[s.m_dwIdx + 1] != (ushort)'/' 
                            || s.m_aw[s.m_dwIdx + 2] != (ushort)'C' 
                            || s.m_aw[s.m_dwIdx + 3] != (ushort)'T') s.SkipUnknownElements("CT");
                        s.m_dwIdx += 4;
                        if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx += 1;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                if (v.m_CT != null)
                {
                    v.m_CT.TrimExcess();
                }

                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                // VAR is an optional integer. Its Specified flag is the only record that it was
                // present, since 0 is also the default value.
                s.m_asTagStack[s.m_nTOS] = "VAR";
                s.Ensure(5);
                if (s.m_aw[s.m_dwIdx + 0] == '<' 
                    && s.m_aw[s.m_dwIdx + 1] == (ushort)'V' 
                    && s.m_aw[s.m_dwIdx + 2] == (ushort)'A' 
                    && s.m_aw[s.m_dwIdx + 3] == (ushort)'R' 
                    && s.bIsEndOfName(4))
                {
                    s.m_dwIdx += 4;
                    s.SkipAttributes();
                    v.m_VAR = s.GetInt32();
                    // ToXml writes VAR only when this flag is set, so setting it here keeps the
                    // element on a round trip.
                    v.m_VARSpecified = true;
                    s.Ensure(6);
                    if (s.m_aw[s.m_dwIdx + 0] != '<' 
                        || s.m_aw[s.m_dwIdx + 1] != (ushort)'/' 
                        || s.m_aw[s.m_dwIdx + 2] != (ushort)'V' 
                        || s.m_aw[s.m_dwIdx + 3] != (ushort)'A' 
                        || s.m_aw[s.m_dwIdx + 4] != (ushort)'R') s.SkipUnknownElements("VAR");
                    s.m_dwIdx += 5;
                    if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx += 1;
                    else s.CloseTag();
                    s.SkipWhitespace();
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                // LINE is an optional string. "<LINE" and "<LONG-NAME" differ at their second
                // letter, and LONG-NAME was read much earlier in any case.
                s.m_asTagStack[s.m_nTOS] = "LINE";
                s.Ensure(6);
                if (s.m_aw[s.m_dwIdx + 0] == '<' 
                    && s.m_aw[s.m_dwIdx + 1] == (ushort)'L' 
                    && s.m_aw[s.m_dwIdx + 2] == (ushort)'I' 
                    && s.m_aw[s.m_dwIdx + 3] == (ushort)'N' 
                    && s.m_aw[s.m_dwIdx + 4] == (ushort)'E' 
                    && s.bIsEndOfName(5))
                {
                    s.m_dwIdx += 5;
                    s.SkipAttributes();
                    v.m_LINE = s.GetString();
                    s.Ensure(7);
                    if (s.m_aw[s.m_dwIdx + 0] != '<' 
                        || s.m_aw[s.m_dwIdx + 1] != (ushort)'/' 
                        || s.m_aw[s.m_dwIdx + 2] != (ushort)'L' 
                        || s.m_aw[s.m_dwIdx + 3] != (ushort)'I' 
                        || s.m_aw[s.m_dwIdx + 4] != (ushort)'N' 
                        || s.m_aw[s.m_dwIdx + 5] != (ushort)'E') s.SkipUnknownElements("LINE");
                    s.m_dwIdx += 6;
                    if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx += 1;
                    else s.CloseTag();
                    s.SkipWhitespace();
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                // LEVEL is an optional string, read like LINE. Seven characters cover "<LEVEL"
                // plus the end-of-name character.
                s.m_asTagStack[s.m_nTOS] = "LEVEL";
                s.Ensure(7);
                if (s.m_aw[s.m_dwIdx + 0] == '<' 
                    && s.m_aw[s.m_dwIdx + 1] == (ushort)'L' 
                    && s.m_aw[s.m_dwIdx + 2] == (ushort)'E' 
                    && s.m_aw[s.m_dwIdx + 3] == (ushort)'V' 
                    && s.m_aw[s.m_dwIdx + 4] == (ushort)'E' 
                    && s.m_aw[s.m_dwIdx + 5] == (ushort)'L' 
                    && s.bIsEndOfName(6))
                {
                    s.m_dwIdx += 6;
                    s.SkipAttributes();
                    v.m_LEVEL = s.GetString();
                    s.Ensure(8);
                    if (s.m_aw[s.m_dwIdx + 0] != '<' 
                        || s.m_aw[s.m_dwIdx + 1] != (ushort)'/' 
                        || s.m_aw[s.m_dwIdx + 2] != (ushort)'L' 
                        || s.m_aw[s.m_dwIdx + 3] != (ushort)'E' 
                        || s.m_aw[s.m_dwIdx + 4] != (ushort)'V' 
                        || s.m_aw[s.m_dwIdx + 5] != (ushort)'E' 
                        || s.m_aw[s.m_dwIdx + 6] != (ushort)'L') s.SkipUnknownElements("LEVEL");
                    s.m_dwIdx += 7;
                    if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx += 1;
                    else s.CloseTag();
                    s.SkipWhitespace();
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                // REQUESTOR is an optional string. Eleven characters cover "<REQUESTOR" and its
                // end-of-name character.
                s.m_asTagStack[s.m_nTOS] = "REQUESTOR";
                s.Ensure(11);
                if (s.m_aw[s.m_dwIdx + 0] == '<' 
                    && s.m_aw[s.m_dwIdx + 1] == (ushort)'R' 
                    && s.m_aw[s.m_dwIdx + 2] == (ushort)'E' 
                    && s.m_aw[s.m_dwIdx + 3] == (ushort)'Q' 
                    && s.m_aw[s.m_dwIdx + 4] == (ushort)'U' 
                    && s.m_aw[s.m_dwIdx + 5] == (ushort)'E' 
                    && s.m_aw[s.m_dwIdx + 6] == (ushort)'S' 
                    && s.m_aw[s.m_dwIdx + 7] == (ushort)'T' 
                    && s.m_aw[s.m_dwIdx + 8] == (ushort)'O' 
                    && s.m_aw[s.m_dwIdx + 9] == (ushort)'R' 
                    && s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10;
                    s.SkipAttributes();
                    v.m_REQUESTOR = s.GetString();
                    s.Ensure(12);
                    if (s.m_aw[s.m_dwIdx + 0] != '<' 
                        || s.m_aw[s.m_dwIdx + 1] != (ushort)'/' 
                        || s.m_aw[s.m_dwIdx + 2] != (ushort)'R' 
                        || s.m_aw[s.m_dwIdx + 3] != (ushort)'E' 
                        || s.m_aw[s.m_dwIdx + 4] != (ushort)'Q' 
                        || s.m_aw[s.m_dwIdx + 5] != (ushort)'U' 
                        || s.m_aw[s.m_dwIdx + 6] != (ushort)'E' 
                        || s.m_aw[s.m_dwIdx + 7] != (ushort)'S' 
                        || s.m_aw[s.m_dwIdx + 8] != (ushort)'T' 
                        || s.m_aw[s.m_dwIdx + 9] != (ushort)'O' 
                        || s.m_aw[s.m_dwIdx + 10] != (ushort)'R') s.SkipUnknownElements("REQUESTOR");
                    s.m_dwIdx += 11;
                    if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx += 1;
                    else s.CloseTag();
                    s.SkipWhitespace();
                }
                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                // CHANGE-REQUEST elements repeat, and each one gets its own type lookup, so
                // entries of different derived types can share the list.
                s.m_asTagStack[s.m_nTOS] = "CHANGE-REQUEST";
                for (; ; )
                {
                    // Sixteen characters: the fifteen of "<CHANGE-REQUEST" plus one for
                    // bIsEndOfName(15).
                    s.Ensure(16);
                    if (s.m_aw[s.m_dwIdx + 0] != '<' 
                        || s.m_aw[s.m_dwIdx + 1] != (ushort)'C' 
                        || s.m_aw[s.m_dwIdx + 2] != (ushort)'H' 
                        || s.m_aw[s.m_dwIdx + 3] != (ushort)'A' 
                        || s.m_aw[s.m_dwIdx + 4] != (ushort)'N' 
                        || s.m_aw[s.m_dwIdx + 5] != (ushort)'G' 
                        || s.m_aw[s.m_dwIdx + 6] != (ushort)'E' 
                        || s.m_aw[s.m_dwIdx + 7] != (ushort)'-' 
                        || s.m_aw[s.m_dwIdx + 8] != (ushort)'R' 
                        || s.m_aw[s.m_dwIdx + 9] != (ushort)'E' 
                        || s.m_aw[s.m_dwIdx + 10] != (ushort)'Q' 
                        || s.m_aw[s.m_dwIdx + 11] != (ushort)'U' 
                        || s.m_aw[s.m_dwIdx + 12] != (ushort)'E' 
                        || s.m_aw[s.m_dwIdx + 13] != (ushort)'S' 
                        || s.m_aw[s.m_dwIdx + 14] != (ushort)'T' 
                        || !s.bIsEndOfName(15)) break;
                    s.m_dwIdx += 15;
                    if (v.m_CHANGE_REQUEST == null)
                    {
                        v.m_CHANGE_REQUEST = new List<MELRELOR.DDX_REF_T>();
                    }
                    bool b = true;
                    // These reference lists accept three names the single fields above do not:
                    // MO_IF-ELEM-REF_T, MO_CONFIGURATION-VALUE_T and
                    // MO_CONTAINER-SPECIFIC-VALUE_T. That gives 16 branches. A name none of them
                    // matches adds nothing, while b stays true.
                    string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sType == "DDX_REF_T") {
                        v.m_CHANGE_REQUEST.Add(MELRELOR.DDX_REF_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_CT_T") {
                        v.m_CHANGE_REQUEST.Add(MELRELOR.MO_CT_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
                        v.m_CHANGE_REQUEST.Add(MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_ACTION-MEMBER-T") {
                        v.m_CHANGE_REQUEST.Add(MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_CNT-ELEM-REF_T") {
                        v.m_CHANGE_REQUEST.Add(MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_IF-ELEM-REF_T") {
                        v.m_CHANGE_REQUEST.Add(MELRELOR.MO_IF_ELEM_REF_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_CIP-CONFIGURATION_T") {
                        v.m_CHANGE_REQUEST.Add(MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_CONFIGURATION-BASE-VALUE_T") {
                        v.m_CHANGE_REQUEST.Add(MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_CONFIGURATION-VALUE_T") {
                        v.m_CHANGE_REQUEST.Add(MELRELOR.MO_CONFIGURATION_VALUE_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_CONTAINER-SPECIFIC-VALUE_T") {
                        v.m_CHANGE_REQUEST.Add(MELRELOR.MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_DATA-VARIANT-CONFIG_T") {
                        v.m_CHANGE_REQUEST.Add(MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_DATA-VARIANT_T") {
                        v.m_CHANGE_REQUEST.Add(MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_CRITERION-VALUE_T") {
                        v.m_CHANGE_REQUEST.Add(MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_ENUM-TYPE-REF_T") {
                        v.m_CHANGE_REQUEST.Add(MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out b));
                    }
                    else if (sType == "CONNECTION-POINT-REF_T") {
                        v.m_CHANGE_REQUEST.Add(MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out b));
                    }
                    else if (sType == "RASTER-SETUP_T") {
                        v.m_CHANGE_REQUEST.Add(MELRELOR.RASTER_SETUP_T.FromXml(s, out b));
                    }
                    if (b)
                    {
                        // Seventeen characters: "</CHANGE-REQUEST" is sixteen, plus the '>' tested
                        // after the cursor moves past it.
                        s.Ensure(17);
                        if (s.m_aw[s.m_dwIdx + 0] != '<' 
                            || s.m_aw[s.m_dwIdx + 1] != (ushort)'/' 
                            || s.m_aw[s.m_dwIdx + 2] != (ushort)'C' 
                            || s.m_aw[s.m_dwIdx + 3] != (ushort)'H' 
                            || s.m_aw[s.m_dwIdx + 4] != (ushort)'A' 
                            || s.m_aw[s.m_dwIdx + 5] != (ushort)'N' 
                            || s.m_aw[s.m_dwIdx + 6] != (ushort)'G' 
                            || s.m_aw[s.m_dwIdx + 7] != (ushort)'E' 
                            || s.m_aw[s.m_dwIdx + 8] != (ushort)'-' 
                            || s.m_aw[s.m_dwIdx + 9] != (ushort)'R' 
                            || s.m_aw[s.m_dwIdx + 10] != (ushort)'E' 
                            || s.m_aw[s.m_dwIdx + 11] != (ushort)'Q' 
                            || s.m_aw[s.m_dwIdx + 12] != (ushort)'U' 
                            || s.m_aw[s.m_dwIdx + 13] != (ushort)'E' 
                            || s.m_aw[s.m_dwIdx + 14] != (ushort)'S' 
                            || s.m_aw[s.m_dwIdx + 15] != (ushort)'T') s.SkipUnknownElements("CHANGE-REQUEST");
                        s.m_dwIdx += 16;
                        if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx += 1;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                if (v.m_CHANGE_REQUEST != null)
                {
                    v.m_CHANGE_REQUEST.TrimExcess();
                }

                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                // CONTAINER elements repeat with the same 16-way type lookup as CHANGE-REQUEST.
                s.m_asTagStack[s.m_nTOS] = "CONTAINER";
                for (; ; )
                {
                    // Eleven characters: the ten of "<CONTAINER" plus the end-of-name character.
                    s.Ensure(11);
                    if (s.m_aw[s.m_dwIdx + 0] != '<' 
                        || s.m_aw[s.m_dwIdx + 1] != (ushort)'C' 
                        || s.m_aw[s.m_dwIdx + 2] != (ushort)'O' 
                        || s.m_aw[s.m_dwIdx + 3] != (ushort)'N' 
                        || s.m_aw[s.m_dwIdx + 4] != (ushort)'T' 
                        || s.m_aw[s.m_dwIdx + 5] != (ushort)'A' 
                        || s.m_aw[s.m_dwIdx + 6] != (ushort)'I' 
                        || s.m_aw[s.m_dwIdx + 7] != (ushort)'N' 
                        || s.m_aw[s.m_dwIdx + 8] != (ushort)'E' 
                        || s.m_aw[s.m_dwIdx + 9] != (ushort)'R' 
                        || !s.bIsEndOfName(10)) break;
                    s.m_dwIdx += 10;
                    if (v.m_CONTAINER == null)
                    {
                        v.m_CONTAINER = new List<MELRELOR.DDX_REF_T>();
                    }
                    bool b = true;
                    string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sType == "DDX_REF_T") {
                        v.m_CONTAINER.Add(MELRELOR.DDX_REF_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_CT_T") {
                        v.m_CONTAINER.Add(MELRELOR.MO_CT_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
                        v.m_CONTAINER.Add(MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_ACTION-MEMBER-T") {
                        v.m_CONTAINER.Add(MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_CNT-ELEM-REF_T") {
                        v.m_CONTAINER.Add(MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_IF-ELEM-REF_T") {
                        v.m_CONTAINER.Add(MELRELOR.MO_IF_ELEM_REF_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_CIP-CONFIGURATION_T") {
                        v.m_CONTAINER.Add(MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_CONFIGURATION-BASE-VALUE_T") {
                        v.m_CONTAINER.Add(MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_CONFIGURATION-VALUE_T") {
                        v.m_CONTAINER.Add(MELRELOR.MO_CONFIGURATION_VALUE_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_CONTAINER-SPECIFIC-VALUE_T") {
                        v.m_CONTAINER.Add(MELRELOR.MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_DATA-VARIANT-CONFIG_T") {
                        v.m_CONTAINER.Add(MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_DATA-VARIANT_T") {
                        v.m_CONTAINER.Add(MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_CRITERION-VALUE_T") {
                        v.m_CONTAINER.Add(MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_ENUM-TYPE-REF_T") {
                        v.m_CONTAINER.Add(MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out b));
                    }
                    else if (sType == "CONNECTION-POINT-REF_T") {
                        v.m_CONTAINER.Add(MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out b));
                    }
                    else if (sType == "RASTER-SETUP_T") {
                        v.m_CONTAINER.Add(MELRELOR.RASTER_SETUP_T.FromXml(s, out b));
                    }
                    if (b)
                    {
                        s.Ensure(12);
                        if (s.m_aw[s.m_dwIdx + 0] != '<' 
                            || s.m_aw[s.m_dwIdx + 1] != (ushort)'/' 
                            || s.m_aw[s.m_dwIdx + 2] != (ushort)'C' 
                            || s.m_aw[s.m_dwIdx + 3] != (ushort)'O' 
                            || s.m_aw[s.m_dwIdx + 4] != (ushort)'N' 
                            || s.m_aw[s.m_dwIdx + 5] != (ushort)'T' 
                            || s.m_aw[s.m_dwIdx + 6] != (ushort)'A' 
                            || s.m_aw[s.m_dwIdx + 7] != (ushort)'I' 
                            || s.m_aw[s.m_dwIdx + 8] != (ushort)'N' 
                            || s.m_aw[s.m_dwIdx + 9] != (ushort)'E' 
                            || s.m_aw[s.m_dwIdx + 10] != (ushort)'R') s.SkipUnknownElements("CONTAINER");
                        s.m_dwIdx += 11;
                        if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx += 1;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                if (v.m_CONTAINER != null)
                {
                    v.m_CONTAINER.TrimExcess();
                }

                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                // COMPOSITION elements repeat with the same lookup. Thirteen characters cover
                // "<COMPOSITION" and the end-of-name test.
                s.m_asTagStack[s.m_nTOS] = "COMPOSITION";
                for (; ; )
                {
                    s.Ensure(13);
                    if (s.m_aw[s.m_dwIdx + 0] != '<' 
                        || s.m_aw[s.m_dwIdx + 1] != (ushort)'C' 
                        || s.m_aw[s.m_dwIdx + 2] != (ushort)'O' 
                        || s.m_aw[s.m_dwIdx + 3] != (ushort)'M' 
                        || s.m_aw[s.m_dwIdx + 4] != (ushort)'P' 
                        || s.m_aw[s.m_dwIdx + 5] != (ushort)'O' 
                        || s.m_aw[s.m_dwIdx + 6] != (ushort)'S' 
                        || s.m_aw[s.m_dwIdx + 7] != (ushort)'I' 
                        || s.m_aw[s.m_dwIdx + 8] != (ushort)'T' 
                        || s.m_aw[s.m_dwIdx + 9] != (ushort)'I' 
                        || s.m_aw[s.m_dwIdx + 10] != (ushort)'O' 
                        || s.m_aw[s.m_dwIdx + 11] != (ushort)'N' 
                        || !s.bIsEndOfName(12)) break;
                    s.m_dwIdx += 12;
                    if (v.m_COMPOSITION == null)
                    {
                        v.m_COMPOSITION = new List<MELRELOR.DDX_REF_T>();
                    }
                    bool b = true;
                    string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sType == "DDX_REF_T") {
                        v.m_COMPOSITION.Add(MELRELOR.DDX_REF_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_CT_T") {
                        v.m_COMPOSITION.Add(MELRELOR.MO_CT_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
                        v.m_COMPOSITION.Add(MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_ACTION-MEMBER-T") {
                        v.m_COMPOSITION.Add(MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_CNT-ELEM-REF_T") {
                        v.m_COMPOSITION.Add(MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_IF-ELEM-REF_T") {
                        v.m_COMPOSITION.Add(MELRELOR.MO_IF_ELEM_REF_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_CIP-CONFIGURATION_T") {
                        v.m_COMPOSITION.Add(MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_CONFIGURATION-BASE-VALUE_T") {
                        v.m_COMPOSITION.Add(MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_CONFIGURATION-VALUE_T") {
                        v.m_COMPOSITION.Add(MELRELOR.MO_CONFIGURATION_VALUE_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_CONTAINER-SPECIFIC-VALUE_T") {
                        v.m_COMPOSITION.Add(MELRELOR.MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_DATA-VARIANT-CONFIG_T") {
                        v.m_COMPOSITION.Add(MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_DATA-VARIANT_T") {
                        v.m_COMPOSITION.Add(MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_CRITERION-VALUE_T") {
                        v.m_COMPOSITION.Add(MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_ENUM-TYPE-REF_T") {
                        v.m_COMPOSITION.Add(MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out b));
                    }
                    else if (sType == "CONNECTION-POINT-REF_T") {
                        v.m_COMPOSITION.Add(MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out b));
                    }
                    else if (sType == "RASTER-SETUP_T") {
                        v.m_COMPOSITION.Add(MELRELOR.RASTER_SETUP_T.FromXml(s, out b));
                    }
                    if (b)
                    {
                        s.Ensure(14);
                        if (s.m_aw[s.m_dwIdx + 0] != '<' 
                            || s.m_aw[s.m_dwIdx + 1] != (ushort)'/' 
                            || s.m_aw[s.m_dwIdx + 2] != (ushort)'C' 
                            || s.m_aw[s.m_dwIdx + 3] != (ushort)'O' 
                            || s.m_aw[s.m_dwIdx + 4] != (ushort)'M' 
                            || s.m_aw[s.m_dwIdx + 5] != (ushort)'P' 
                            || s.m_aw[s.m_dwIdx + 6] != (ushort)'O' 
                            || s.m_aw[s.m_dwIdx + 7] != (ushort)'S' 
                            || s.m_aw[s.m_dwIdx + 8] != (ushort)'I' 
                            || s.m_aw[s.m_dwIdx + 9] != (ushort)'T' 
                            || s.m_aw[s.m_dwIdx + 10] != (ushort)'I' 
                            || s.m_aw[s.m_dwIdx + 11] != (ushort)'O' 
                            || s.m_aw[s.m_dwIdx + 12] != (ushort)'N') s.SkipUnknownElements("COMPOSITION");
                        s.m_dwIdx += 13;
                        if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx += 1;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                if (v.m_COMPOSITION != null)
                {
                    v.m_COMPOSITION.TrimExcess();
                }

                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                // CONFIG-PACKAGE elements repeat and hold references, not nested packages. They
                // share the 16-way lookup with the other reference lists.
                s.m_asTagStack[s.m_nTOS] = "CONFIG-PACKAGE";
                for (; ; )
                {
                    s.Ensure(16);
                    // "<CONFIG-PACKAGE" and "<CONFIGURATION" agree for their first seven
                    // characters and first differ at position 7 ('-' versus 'U'), so the two loops
                    // cannot take each other's elements.
                    if (s.m_aw[s.m_dwIdx + 0] != '<' 
                        || s.m_aw[s.m_dwIdx + 1] != (ushort)'C' 
                        || s.m_aw[s.m_dwIdx + 2] != (ushort)'O' 
                        || s.m_aw[s.m_dwIdx + 3] != (ushort)'N' 
                        || s.m_aw[s.m_dwIdx + 4] != (ushort)'F' 
                        || s.m_aw[s.m_dwIdx + 5] != (ushort)'I' 
                        || s.m_aw[s.m_dwIdx + 6] != (ushort)'G' 
                        || s.m_aw[s.m_dwIdx + 7] != (ushort)'-' 
                        || s.m_aw[s.m_dwIdx + 8] != (ushort)'P' 
                        || s.m_aw[s.m_dwIdx + 9] != (ushort)'A' 
                        || s.m_aw[s.m_dwIdx + 10] != (ushort)'C' 
                        || s.m_aw[s.m_dwIdx + 11] != (ushort)'K' 
                        || s.m_aw[s.m_dwIdx + 12] != (ushort)'A' 
                        || s.m_aw[s.m_dwIdx + 13] != (ushort)'G' 
                        || s.m_aw[s.m_dwIdx + 14] != (ushort)'E' 
                        || !s.bIsEndOfName(15)) break;
                    s.m_dwIdx += 15;
                    if (v.m_CONFIG_PACKAGE == null)
                    {
                        v.m_CONFIG_PACKAGE = new List<MELRELOR.DDX_REF_T>();
                    }
                    bool b = true;
                    string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sType == "DDX_REF_T") {
                        v.m_CONFIG_PACKAGE.Add(MELRELOR.DDX_REF_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_CT_T") {
                        v.m_CONFIG_PACKAGE.Add(MELRELOR.MO_CT_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
                        v.m_CONFIG_PACKAGE.Add(MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_ACTION-MEMBER-T") {
                        v.m_CONFIG_PACKAGE.Add(MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_CNT-ELEM-REF_T") {
                        v.m_CONFIG_PACKAGE.Add(MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_IF-ELEM-REF_T") {
                        v.m_CONFIG_PACKAGE.Add(MELRELOR.MO_IF_ELEM_REF_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_CIP-CONFIGURATION_T") {
                        v.m_CONFIG_PACKAGE.Add(MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_CONFIGURATION-BASE-VALUE_T") {
                        v.m_CONFIG_PACKAGE.Add(MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_CONFIGURATION-VALUE_T") {
                        v.m_CONFIG_PACKAGE.Add(MELRELOR.MO_CONFIGURATION_VALUE_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_CONTAINER-SPECIFIC-VALUE_T") {
                        v.m_CONFIG_PACKAGE.Add(MELRELOR.MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_DATA-VARIANT-CONFIG_T") {
                        v.m_CONFIG_PACKAGE.Add(MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_DATA-VARIANT_T") {
                        v.m_CONFIG_PACKAGE.Add(MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_CRITERION-VALUE_T") {
                        v.m_CONFIG_PACKAGE.Add(MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out b));
                    }
                    else if (sType == "MO_ENUM-TYPE-REF_T") {
                        v.m_CONFIG_PACKAGE.Add(MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out b));
                    }
                    else if (sType == "CONNECTION-POINT-REF_T") {
                        v.m_CONFIG_PACKAGE.Add(MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out b));
                    }
                    else if (sType == "RASTER-SETUP_T") {
                        v.m_CONFIG_PACKAGE.Add(MELRELOR.RASTER_SETUP_T.FromXml(s, out b));
                    }
                    if (b)
                    {
                        s.Ensure(17);
                        if (s.m_aw[s.m_dwIdx + 0] != '<' 
                            || s.m_aw[s.m_dwIdx + 1] != (ushort)'/' 
                            || s.m_aw[s.m_dwIdx + 2] != (ushort)'C' 
                            || s.m_aw[s.m_dwIdx + 3] != (ushort)'O' 
                            || s.m_aw[s.m_dwIdx + 4] != (ushort)'N' 
                            || s.m_aw[s.m_dwIdx + 5] != (ushort)'F' 
                            || s.m_aw[s.m_dwIdx + 6] != (ushort)'I' 
                            || s.m_aw[s.m_dwIdx + 7] != (ushort)'G' 
                            || s.m_aw[s.m_dwIdx + 8] != (ushort)'-' 
                            || s.m_aw[s.m_dwIdx + 9] != (ushort)'P' 
                            || s.m_aw[s.m_dwIdx + 10] != (ushort)'A' 
                            || s.m_aw[s.m_dwIdx + 11] != (ushort)'C' 
                            || s.m_aw[s.m_dwIdx + 12] != (ushort)'K' 
                            || s.m_aw[s.m_dwIdx + 13] != (ushort)'A' 
                            || s.m_aw[s.m_dwIdx + 14] != (ushort)'G' 
                            || s.m_aw[s.m_dwIdx + 15] != (ushort)'E') s.SkipUnknownElements("CONFIG-PACKAGE");
                        s.m_dwIdx += 16;
                        if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx += 1;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                if (v.m_CONFIG_PACKAGE != null)
                {
                    v.m_CONFIG_PACKAGE.TrimExcess();
                }

                s.m_nTOS -= 1;
                s.m_nTOS += 1;
                // CONFIGURATION is the last child element read. Each entry is built directly as
                // MO_CONFIGURATION_VALUE_T, without a type lookup.
                s.m_asTagStack[s.m_nTOS] = "CONFIGURATION";
                for (; ; )
                {
                    // Fifteen characters: the fourteen of "<CONFIGURATION" plus the end-of-name
                    // character.
                    s.Ensure(15);
                    if (s.m_aw[s.m_dwIdx + 0] != '<' 
                        || s.m_aw[s.m_dwIdx + 1] != (ushort)'C' 
                        || s.m_aw[s.m_dwIdx + 2] != (ushort)'O' 
                        || s.m_aw[s.m_dwIdx + 3] != (ushort)'N' 
                        || s.m_aw[s.m_dwIdx + 4] != (ushort)'F' 
                        || s.m_aw[s.m_dwIdx + 5] != (ushort)'I' 
                        || s.m_aw[s.m_dwIdx + 6] != (ushort)'G' 
                        || s.m_aw[s.m_dwIdx + 7] != (ushort)'U' 
                        || s.m_aw[s.m_dwIdx + 8] != (ushort)'R' 
                        || s.m_aw[s.m_dwIdx + 9] != (ushort)'A' 
                        || s.m_aw[s.m_dwIdx + 10] != (ushort)'T' 
                        || s.m_aw[s.m_dwIdx + 11] != (ushort)'I' 
                        || s.m_aw[s.m_dwIdx + 12] != (ushort)'O' 
                        || s.m_aw[s.m_dwIdx + 13] != (ushort)'N' 
                        || !s.bIsEndOfName(14)) break;
                    s.m_dwIdx += 14;
                    if (v.m_CONFIGURATION == null)
                    {
                        v.m_CONFIGURATION = new List<MELRELOR.MO_CONFIGURATION_VALUE_T>();
                    }
                    bool b;
                    v.m_CONFIGURATION.Add(MELRELOR.MO_CONFIGURATION_VALUE_T.FromXml(s, out b));
                    if (b)
                    {
                        // Sixteen characters: "</CONFIGURATION" is fifteen, plus one for the '>'.
                        s.Ensure(16);
                        if (s.m_aw[s.m_dwIdx + 0] != '<' 
                            || s.m_aw[s.m_dwIdx + 1] != (ushort)'/' 
                            || s.m_aw[s.m_dwIdx + 2] != (ushort)'C' 
                            || s.m_aw[s.m_dwIdx + 3] != (ushort)'O' 
                            || s.m_aw[s.m_dwIdx + 4] != (ushort)'N' 
                            || s.m_aw[s.m_dwIdx + 5] != (ushort)'F' 
                            || s.m_aw[s.m_dwIdx + 6] != (ushort)'I' 
                            || s.m_aw[s.m_dwIdx + 7] != (ushort)'G' 
                            || s.m_aw[s.m_dwIdx + 8] != (ushort)'U' 
                            || s.m_aw[s.m_dwIdx + 9] != (ushort)'R' 
                            || s.m_aw[s.m_dwIdx + 10] != (ushort)'A' 
                            || s.m_aw[s.m_dwIdx + 11] != (ushort)'T' 
                            || s.m_aw[s.m_dwIdx + 12] != (ushort)'I' 
                            || s.m_aw[s.m_dwIdx + 13] != (ushort)'O' 
                            || s.m_aw[s.m_dwIdx + 14] != (ushort)'N') s.SkipUnknownElements("CONFIGURATION");
                        s.m_dwIdx += 15;
                        if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx += 1;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                if (v.m_CONFIGURATION != null)
                {
                    v.m_CONFIGURATION.TrimExcess();
                }

                // Pops the slot pushed before SHORT-NAME, so the tag stack is back at its depth on
                // entry. This runs only on the path where children were read.
                s.m_nTOS -= 1;
            }
            // The cursor now sits after the last child read, which should be this element's
            // closing tag. Reading that tag is left to the caller, guided by bScanEndTag.
            return v;
        }

        /// <summary>
        /// Does nothing itself; every field keeps its default until FromXml or the caller sets it.
        /// </summary>
        public MO_CONFIG_PACKAGE_T()
        {
        }
    }
}
