/*
 * Holds the data of one element with three attributes (xmlns:xsi, xsi:noNamespaceSchemaLocation,
 * Version) and five kinds of child element, and converts it to and from XML text using the
 * XmlHelper writer and scanner. ToXml writes the start tag and its attributes, hands each non-null
 * child to that child type's own ToXml, and then writes the end tag. FromXml reads attributes in
 * any order, then reads children in the fixed order SHORT-NAME, LONG-NAME, DESC, META, SYSTEM
 * through each child type's FromXml. While parsing it advances the scanner's shared buffer index
 * m_dwIdx and pushes and pops names on its tag stack m_asTagStack/m_nTOS. The caller must already
 * have consumed the opening '<' and tag name, and must read the closing tag itself when
 * bScanEndTag comes back true.
 */
using System.Collections.Generic;

using XmlHelper;

namespace MELRELOR
{
    public class DDX
    {
        /// <summary>
        /// Setting this to null makes ToXml omit the xmlns:xsi attribute; otherwise the field's
        /// initial value is written.
        /// </summary>
        public string xmlns_xsi
        {
            get
            {
                return m_xmlns_xsi;
            }

            set
            {
                m_xmlns_xsi = value;
            }
        }

        /// <summary>
        /// Like xmlns_xsi, a null value suppresses the attribute on output, while a non-null value,
        /// including the field's default, is written.
        /// </summary>
        public string xsi_noNamespaceSchemaLocation
        {
            get
            {
                return m_xsi_noNamespaceSchemaLocation;
            }

            set
            {
                m_xsi_noNamespaceSchemaLocation = value;
            }
        }

        /// <summary>
        /// Required on input: FromXml throws MissingAttributeInClass if the attribute is absent.
        /// ToXml writes the attribute without a null check, unlike the two xsi attributes.
        /// </summary>
        public string Version
        {
            get
            {
                return m_Version;
            }

            set
            {
                m_Version = value;
            }
        }

        /// <summary>
        /// Required child on input: when the element has content, FromXml throws ElementNotOptional
        /// if SHORT-NAME is not the first child.
        /// </summary>
        public SHORT_NAME SHORT_NAME
        {
            get
            {
                return m_SHORT_NAME;
            }

            set
            {
                m_SHORT_NAME = value;
            }
        }

        /// <summary>
        /// Stays null, not an empty list, when the input has no LONG-NAME children, because FromXml
        /// creates the list only on the first match.
        /// </summary>
        public List<LONG_NAME> LONG_NAME
        {
            get
            {
                return m_LONG_NAME;
            }

            set
            {
                m_LONG_NAME = value;
            }
        }

        public List<DESC> DESC
        {
            get
            {
                return m_DESC;
            }

            set
            {
                m_DESC = value;
            }
        }

        /// <summary>
        /// Written and read under the tag name META, although the element type is FAL_T.
        /// </summary>
        public List<FAL_T> META
        {
            get
            {
                return m_META;
            }

            set
            {
                m_META = value;
            }
        }

        public SYSTEM_T SYSTEM
        {
            get
            {
                return m_SYSTEM;
            }

            set
            {
                m_SYSTEM = value;
            }
        }

        /// <summary>
        /// Writes the element and its subtree into sbXml under the caller's tag name sTag, ending
        /// both the start tag and the end tag with CR LF.
        /// </summary>
        internal void ToXml
            ( XmlStreamWriter sbXml
            , string sTag
            )
        {
            // Reserves buffer space for the start tag: fixed overheads for the '<', the attribute
            // prefixes and the closing '>' CR LF, plus eight characters per attribute character to
            // leave room for encoding. Example: tag "DDX", both xsi fields null, Version "2" gives
            // 5 + 3 + 13 + 0 + 33 + 0 + 11 + 8 = 73. The fixed 13 and 33 are reserved even when
            // those attributes are skipped.
            uint dwLen = unchecked
                (   5
                +   (uint)sTag.Length
                +   13
                +   ((null != m_xmlns_xsi) ? (uint)m_xmlns_xsi.Length * 8: 0)
                +   33
                +   ((null != m_xsi_noNamespaceSchemaLocation) ? (uint)m_xsi_noNamespaceSchemaLocation.Length * 8: 0)
                +   11
                +   ((null != m_Version) ? (uint)m_Version.Length * 8: 0)
                );
            // The InternalAppend calls that follow rely on this reservation. Children get their
            // own reservations in their ToXml calls.
            sbXml.Ensure(dwLen);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            if (null != m_xmlns_xsi)
            {
                sbXml.InternalAppend(" xmlns:xsi=\"");
                sbXml.EncodeAppend(m_xmlns_xsi);
                sbXml.InternalAppend('"');
            }

            if (null != m_xsi_noNamespaceSchemaLocation)
            {
                sbXml.InternalAppend(" xsi:noNamespaceSchemaLocation=\"");
                sbXml.EncodeAppend(m_xsi_noNamespaceSchemaLocation);
                sbXml.InternalAppend('"');
            }

            // Version is written unconditionally, unlike the two optional attributes above.
            sbXml.InternalAppend(" Version=\"");
            sbXml.EncodeAppend(m_Version);
            sbXml.InternalAppend('"');
            sbXml.InternalAppend('>', '\r', '\n');
            // Children are emitted in the same order FromXml expects them, so output can be read
            // back. Null lists and null list entries are skipped silently.
            if (null != m_SHORT_NAME) m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
            if (null != m_LONG_NAME) foreach (LONG_NAME item in m_LONG_NAME) if (null != item) item.ToXml(sbXml, "LONG-NAME");
            if (null != m_DESC) foreach (DESC item in m_DESC) if (null != item) item.ToXml(sbXml, "DESC");
            if (null != m_META) foreach (FAL_T item in m_META) if (null != item) item.ToXml(sbXml, "META");
            // SYSTEM's ToXml also receives the type name "SYSTEM_T" as an extra argument, unlike
            // the other children.
            if (null != m_SYSTEM) m_SYSTEM.ToXml(sbXml, "SYSTEM", "SYSTEM_T");
            // Reserves room for "</", the tag name and ">" CR LF, which is 4 + tag length + 1
            // characters.
            sbXml.Ensure(4 + (uint)sTag.Length + 1);
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        /// <summary>
        /// Parses from the scanner's current position, just after the start tag name, and returns a
        /// new DDX. bScanEndTag tells the caller whether element content followed and a closing tag
        /// still needs to be read.
        /// </summary>
        internal static unsafe DDX FromXml
            ( XmlScanner s
            , out bool bScanEndTag
            )
        {
            // The new object starts with the default xsi attribute values, so attributes missing
            // from the input keep those defaults.
            DDX obj = new DDX();
            // These flags detect a repeated attribute and record whether the required Version was
            // seen.
            bool b_xmlns_xsi = false;
            bool b_xsi_noNamespaceSchemaLocation = false;
            bool bVersion = false;
            while (true)
            {
                s.SkipWhitespace();
                // Thirty characters is the length of the longest literal compared below
                // ("xsi:noNamespaceSchemaLocation="), so every comparison stays within the ensured
                // range.
                s.Ensure(30);
                // m_sCurAttr is set before each test to name the attribute being tried, and is
                // cleared to null once attribute scanning ends.
                s.m_sCurAttr = "xmlns:xsi";
                if
                    (   'x' == s.m_aw[s.m_dwIdx + 0]
                    &&  'm' == s.m_aw[s.m_dwIdx + 1]
                    &&  'l' == s.m_aw[s.m_dwIdx + 2]
                    &&  'n' == s.m_aw[s.m_dwIdx + 3]
                    &&  's' == s.m_aw[s.m_dwIdx + 4]
                    &&  ':' == s.m_aw[s.m_dwIdx + 5]
                    &&  'x' == s.m_aw[s.m_dwIdx + 6]
                    &&  's' == s.m_aw[s.m_dwIdx + 7]
                    &&  'i' == s.m_aw[s.m_dwIdx + 8]
                    &&  '=' == s.m_aw[s.m_dwIdx + 9]
                    )
                {
                    // Skips the name and the '=' so that GetAttrString starts at the value.
                    s.m_dwIdx += 10;
                    // A repeated attribute throws AttributeAlreadyDefined instead of overwriting
                    // the first value.
                    if (b_xmlns_xsi) throw new XmlScanException(Error.AttributeAlreadyDefined, "xmlns:xsi");
                    obj.m_xmlns_xsi = s.GetAttrString();
                    b_xmlns_xsi = true;
                    continue;
                }

                s.m_sCurAttr = "xsi:noNamespaceSchemaLocation";
                if
                    (   'x' == s.m_aw[s.m_dwIdx + 0]
                    &&  's' == s.m_aw[s.m_dwIdx + 1]
                    &&  'i' == s.m_aw[s.m_dwIdx + 2]
                    &&  ':' == s.m_aw[s.m_dwIdx + 3]
                    &&  'n' == s.m_aw[s.m_dwIdx + 4]
                    &&  'o' == s.m_aw[s.m_dwIdx + 5]
                    &&  'N' == s.m_aw[s.m_dwIdx + 6]
                    &&  'a' == s.m_aw[s.m_dwIdx + 7]
                    &&  'm' == s.m_aw[s.m_dwIdx + 8]
                    &&  'e' == s.m_aw[s.m_dwIdx + 9]
                    &&  's' == s.m_aw[s.m_dwIdx + 10]
                    &&  'p' == s.m_aw[s.m_dwIdx + 11]
                    &&  'a' == s.m_aw[s.m_dwIdx + 12]
                    &&  'c' == s.m_aw[s.m_dwIdx + 13]
                    &&  'e' == s.m_aw[s.m_dwIdx + 14]
                    &&  'S' == s.m_aw[s.m_dwIdx + 15]
                    &&  'c' == s.m_aw[s.m_dwIdx + 16]
                    &&  'h' == s.m_aw[s.m_dwIdx + 17]
                    &&  'e' == s.m_aw[s.m_dwIdx + 18]
                    &&  'm' == s.m_aw[s.m_dwIdx + 19]
                    &&  'a' == s.m_aw[s.m_dwIdx + 20]
                    &&  'L' == s.m_aw[s.m_dwIdx + 21]
                    &&  'o' == s.m_aw[s.m_dwIdx + 22]
                    &&  'c' == s.m_aw[s.m_dwIdx + 23]
                    &&  'a' == s.m_aw[s.m_dwIdx + 24]
                    &&  't' == s.m_aw[s.m_dwIdx + 25]
                    &&  'i' == s.m_aw[s.m_dwIdx + 26]
                    &&  'o' == s.m_aw[s.m_dwIdx + 27]
                    &&  'n' == s.m_aw[s.m_dwIdx + 28]
                    &&  '=' == s.m_aw[s.m_dwIdx + 29]
                    )
                {
                    s.m_dwIdx += 30;
                    if (b_xsi_noNamespaceSchemaLocation) throw new XmlScanException(Error.AttributeAlreadyDefined, "xsi:noNamespaceSchemaLocation");
                    obj.m_xsi_noNamespaceSchemaLocation = s.GetAttrString();
                    b_xsi_noNamespaceSchemaLocation = true;
                    continue;
                }

                s.m_sCurAttr = "Version";
                if
                    (   'V' == s.m_aw[s.m_dwIdx + 0]
                    &&  'e' == s.m_aw[s.m_dwIdx + 1]
                    &&  'r' == s.m_aw[s.m_dwIdx + 2]
                    &&  's' == s.m_aw[s.m_dwIdx + 3]
                    &&  'i' == s.m_aw[s.m_dwIdx + 4]
                    &&  'o' == s.m_aw[s.m_dwIdx + 5]
                    &&  'n' == s.m_aw[s.m_dwIdx + 6]
                    &&  '=' == s.m_aw[s.m_dwIdx + 7]
                    )
                {
                    s.m_dwIdx += 8;
                    if (bVersion) throw new XmlScanException(Error.AttributeAlreadyDefined, "Version");
                    obj.m_Version = s.GetAttrString();
                    bVersion = true;
                    continue;
                }

                // Attribute scanning ends at '>' or "/>"; anything else that is not a known
                // attribute is passed over by SkipAttribute.
                if ('>' == s.m_aw[s.m_dwIdx] || ('/' == s.m_aw[s.m_dwIdx] && '>' == s.m_aw[s.m_dwIdx + 1])) break;
                s.SkipAttribute();
            }

            s.m_sCurAttr = null;
            // The check comes after the loop, so Version may appear anywhere among the attributes.
            if (!bVersion) throw new XmlScanException(Error.MissingAttributeInClass, "DDX");
            bScanEndTag = true;
            // A plain '>' means content follows. Otherwise the tag is closed through bCloseTag,
            // whose result decides whether any children are parsed.
            if ('>' == s.m_aw[s.m_dwIdx]) s.m_dwIdx++;
            else
            {
                bScanEndTag = s.bCloseTag();
            }

            s.SkipWhitespace();
            // When this is false, no child elements are read and the object is returned with all
            // child fields null, even though SHORT-NAME is otherwise required.
            if (bScanEndTag)
            {
                // Pushes the expected child name so SkipUnknownElements knows which tag it is
                // inside. Each later "--m_nTOS; ++m_nTOS;" pair replaces that top entry with the
                // next child's name.
                ++s.m_nTOS;
                s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
                // Twelve characters cover '<', the ten name characters and the following character
                // passed to bIsEndOfName.
                s.Ensure(12);
                if
                    (   '<' == s.m_aw[s.m_dwIdx] && 'S' == s.m_aw[s.m_dwIdx + 1] && 'H' == s.m_aw[s.m_dwIdx + 2] && 'O' == s.m_aw[s.m_dwIdx + 3] && 'R' == s.m_aw[s.m_dwIdx + 4] && 'T' == s.m_aw[s.m_dwIdx + 5] && '-' == s.m_aw[s.m_dwIdx + 6] && 'N' == s.m_aw[s.m_dwIdx + 7] && 'A' == s.m_aw[s.m_dwIdx + 8] && 'M' == s.m_aw[s.m_dwIdx + 9] && 'E' == s.m_aw[s.m_dwIdx + 10] && s.bIsEndOfName(11)
                    )
                {
                    // Consumes "<SHORT-NAME" and leaves the index on that child's attributes, the
                    // same entry state this FromXml expects.
                    s.m_dwIdx += 11;
                    bool bScanEndTag_SHORT_NAME;
                    obj.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bScanEndTag_SHORT_NAME);
                    // When the child had content, its closing tag "</SHORT-NAME" is expected next.
                    // Any other input is handed to SkipUnknownElements, and the index is then
                    // advanced by the closing tag's length.
                    if (bScanEndTag_SHORT_NAME) 
                    {
                        s.Ensure(13);
                        if
                            (   '<' != s.m_aw[s.m_dwIdx + 0] || '/' != s.m_aw[s.m_dwIdx + 1] || 'S' != s.m_aw[s.m_dwIdx + 2] || 'H' != s.m_aw[s.m_dwIdx + 3] || 'O' != s.m_aw[s.m_dwIdx + 4] || 'R' != s.m_aw[s.m_dwIdx + 5] || 'T' != s.m_aw[s.m_dwIdx + 6] || '-' != s.m_aw[s.m_dwIdx + 7] || 'N' != s.m_aw[s.m_dwIdx + 8] || 'A' != s.m_aw[s.m_dwIdx + 9] || 'M' != s.m_aw[s.m_dwIdx + 10] || 'E' != s.m_aw[s.m_dwIdx + 11]
                            )
                        {
                            s.SkipUnknownElements(s.m_asTagStack[s.m_nTOS]);
                        }

                        s.m_dwIdx += 12;
                        // A '>' directly after the closing name is consumed here; any other
                        // character is handled by CloseTag.
                        if ('>' == s.m_aw[s.m_dwIdx]) s.m_dwIdx++;
                        else
                        {
                            s.CloseTag();
                        }

                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                else
                {
                    throw new XmlScanException(Error.ElementNotOptional, "SHORT-NAME");
                }

                --s.m_nTOS;
                ++s.m_nTOS;
                s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
                // Reads consecutive LONG-NAME elements until the next tag is something else. A
                // LONG-NAME appearing after a DESC or META is therefore not collected by this
                // loop.
                while (true)
                {
                    s.Ensure(11);
                    // Each character is compared before bIsEndOfName(10) is consulted, and any
                    // mismatch ends the loop without consuming input.
                    if
                        (   '<' != s.m_aw[s.m_dwIdx] || 'L' != s.m_aw[s.m_dwIdx + 1] || 'O' != s.m_aw[s.m_dwIdx + 2] || 'N' != s.m_aw[s.m_dwIdx + 3] || 'G' != s.m_aw[s.m_dwIdx + 4] || '-' != s.m_aw[s.m_dwIdx + 5] || 'N' != s.m_aw[s.m_dwIdx + 6] || 'A' != s.m_aw[s.m_dwIdx + 7] || 'M' != s.m_aw[s.m_dwIdx + 8] || 'E' != s.m_aw[s.m_dwIdx + 9] || !s.bIsEndOfName(10)
                        ) break;
                    s.m_dwIdx += 10;
                    // The list is created lazily, so zero matches leave the field null.
                    if (null == obj.m_LONG_NAME) obj.m_LONG_NAME = new List<LONG_NAME>();
                    bool bScanEndTag_LONG_NAME;
                    obj.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bScanEndTag_LONG_NAME));
                    if (bScanEndTag_LONG_NAME) 
                    {
                        s.Ensure(12);
                        if
                            (   '<' != s.m_aw[s.m_dwIdx + 0] || '/' != s.m_aw[s.m_dwIdx + 1] || 'L' != s.m_aw[s.m_dwIdx + 2] || 'O' != s.m_aw[s.m_dwIdx + 3] || 'N' != s.m_aw[s.m_dwIdx + 4] || 'G' != s.m_aw[s.m_dwIdx + 5] || '-' != s.m_aw[s.m_dwIdx + 6] || 'N' != s.m_aw[s.m_dwIdx + 7] || 'A' != s.m_aw[s.m_dwIdx + 8] || 'M' != s.m_aw[s.m_dwIdx + 9] || 'E' != s.m_aw[s.m_dwIdx + 10]
                            )
                        {
                            s.SkipUnknownElements(s.m_asTagStack[s.m_nTOS]);
                        }

                        s.m_dwIdx += 11;
                        if ('>' == s.m_aw[s.m_dwIdx]) s.m_dwIdx++;
                        else
                        {
                            s.CloseTag();
                        }

                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }

                // Shrinks the list's capacity to its count once no more items can be added.
                if (null != obj.m_LONG_NAME) obj.m_LONG_NAME.TrimExcess();
                --s.m_nTOS;
                ++s.m_nTOS;
                s.m_asTagStack[s.m_nTOS] = "DESC";
                // Same pattern as the LONG-NAME loop: DESC elements are optional and repeatable,
                // and reading stops at the first tag that is not "<DESC" followed by an end of
                // name.
                while (true)
                {
                    s.Ensure(6);
                    if
                        (   '<' != s.m_aw[s.m_dwIdx] || 'D' != s.m_aw[s.m_dwIdx + 1] || 'E' != s.m_aw[s.m_dwIdx + 2] || 'S' != s.m_aw[s.m_dwIdx + 3] || 'C' != s.m_aw[s.m_dwIdx + 4] || !s.bIsEndOfName(5)
                        ) break;
                    s.m_dwIdx += 5;
                    if (null == obj.m_DESC) obj.m_DESC = new List<DESC>();
                    bool bScanEndTag_DESC;
                    obj.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bScanEndTag_DESC));
                    if (bScanEndTag_DESC) 
                    {
                        s.Ensure(7);
                        if
                            (   '<' != s.m_aw[s.m_dwIdx + 0] || '/' != s.m_aw[s.m_dwIdx + 1] || 'D' != s.m_aw[s.m_dwIdx + 2] || 'E' != s.m_aw[s.m_dwIdx + 3] || 'S' != s.m_aw[s.m_dwIdx + 4] || 'C' != s.m_aw[s.m_dwIdx + 5]
                            )
                        {
                            s.SkipUnknownElements(s.m_asTagStack[s.m_nTOS]);
                        }

                        s.m_dwIdx += 6;
                        if ('>' == s.m_aw[s.m_dwIdx]) s.m_dwIdx++;
                        else
                        {
                            s.CloseTag();
                        }

                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }

                if (null != obj.m_DESC) obj.m_DESC.TrimExcess();
                --s.m_nTOS;
                ++s.m_nTOS;
                s.m_asTagStack[s.m_nTOS] = "META";
                // META elements are parsed by FAL_T.FromXml, but the tag text matched and closed
                // is "META".
                while (true)
                {
                    s.Ensure(6);
                    if
                        (   '<' != s.m_aw[s.m_dwIdx] || 'M' != s.m_aw[s.m_dwIdx + 1] || 'E' != s.m_aw[s.m_dwIdx + 2] || 'T' != s.m_aw[s.m_dwIdx + 3] || 'A' != s.m_aw[s.m_dwIdx + 4] || !s.bIsEndOfName(5)
                        ) break;
                    s.m_dwIdx += 5;
                    if (null == obj.m_META) obj.m_META = new List<FAL_T>();
                    bool bScanEndTag_META;
                    obj.m_META.Add(FAL_T.FromXml(s, out bScanEndTag_META));
                    if (bScanEndTag_META) 
                    {
                        s.Ensure(7);
                        if
                            (   '<' != s.m_aw[s.m_dwIdx + 0] || '/' != s.m_aw[s.m_dwIdx + 1] || 'M' != s.m_aw[s.m_dwIdx + 2] || 'E' != s.m_aw[s.m_dwIdx + 3] || 'T' != s.m_aw[s.m_dwIdx + 4] || 'A' != s.m_aw[s.m_dwIdx + 5]
                            )
                        {
                            s.SkipUnknownElements(s.m_asTagStack[s.m_nTOS]);
                        }

                        s.m_dwIdx += 6;
                        if ('>' == s.m_aw[s.m_dwIdx]) s.m_dwIdx++;
                        else
                        {
                            s.CloseTag();
                        }

                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }

                if (null != obj.m_META) obj.m_META.TrimExcess();
                --s.m_nTOS;
                ++s.m_nTOS;
                s.m_asTagStack[s.m_nTOS] = "SYSTEM";
                // SYSTEM is optional: if the next tag does not match, the block is skipped and no
                // exception is thrown.
                s.Ensure(8);
                if
                    (   '<' == s.m_aw[s.m_dwIdx] && 'S' == s.m_aw[s.m_dwIdx + 1] && 'Y' == s.m_aw[s.m_dwIdx + 2] && 'S' == s.m_aw[s.m_dwIdx + 3] && 'T' == s.m_aw[s.m_dwIdx + 4] && 'E' == s.m_aw[s.m_dwIdx + 5] && 'M' == s.m_aw[s.m_dwIdx + 6] && s.bIsEndOfName(7)
                    )
                {
                    s.m_dwIdx += 7;
                    bool bScanEndTag_SYSTEM;
                    // SYSTEM_T.FromXml is entered with the index just past "<SYSTEM", as with the
                    // other children.
                    obj.m_SYSTEM = SYSTEM_T.FromXml(s, out bScanEndTag_SYSTEM);
                    if (bScanEndTag_SYSTEM) 
                    {
                        s.Ensure(9);
                        if
                            (   '<' != s.m_aw[s.m_dwIdx + 0] || '/' != s.m_aw[s.m_dwIdx + 1] || 'S' != s.m_aw[s.m_dwIdx + 2] || 'Y' != s.m_aw[s.m_dwIdx + 3] || 'S' != s.m_aw[s.m_dwIdx + 4] || 'T' != s.m_aw[s.m_dwIdx + 5] || 'E' != s.m_aw[s.m_dwIdx + 6] || 'M' != s.m_aw[s.m_dwIdx + 7]
                            )
                        {
                            s.SkipUnknownElements(s.m_asTagStack[s.m_nTOS]);
                        }

                        s.m_dwIdx += 8;
                        if ('>' == s.m_aw[s.m_dwIdx]) s.m_dwIdx++;
                        else
                        {
                            s.CloseTag();
                        }

                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
                // Pops the last child name, restoring the tag stack depth the caller had. The
                // outer closing tag is left for the caller.
                --s.m_nTOS;
            }
            return obj;
        }

        /// <summary>
        /// Defaults that ToXml writes unless a caller sets them to null.
        /// </summary>
        protected string m_xmlns_xsi = "http://www.w3.org/2001/XMLSchema-instance";
        protected string m_xsi_noNamespaceSchemaLocation = "DDX2.30.xsd";
        /// <summary>
        /// No default, so a DDX built in code has a null Version until one is assigned.
        /// </summary>
        protected string m_Version;
        protected SHORT_NAME m_SHORT_NAME;
        protected List<LONG_NAME> m_LONG_NAME;
        protected List<DESC> m_DESC;
        protected List<FAL_T> m_META;
        protected SYSTEM_T m_SYSTEM;
    }
}
