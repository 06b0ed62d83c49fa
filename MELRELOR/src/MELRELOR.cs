/*
 * Writes three small data classes as XML text and reads them back with a hand-written scanner.
 * Each class pairs an instance ToXml, which writes an element whose name the caller supplies and
 * one child element per written field, with a static FromXml. FromXml is entered with the scanner
 * cursor on the rest of that element's opening tag, and it leaves the cursor after the element's
 * children. The readers share the scanner's buffer m_aw, cursor m_dwIdx and tag stack
 * m_asTagStack/m_nTOS. They pass an out flag that tells the caller whether a closing tag still has
 * to be matched, and they only accept children in the order the code checks them.
 */
using System.Text;
using XmlHelper;
using MELRELOR;

#region Datatypes

namespace MELRELOR
{
    /// <summary>
    /// Holds a code table name and a long description; when reading, NAME-OF-CODE-TABLE is required
    /// and LONG-DESC may be missing.
    /// </summary>
    public class ADD_COMPU_ASCII
    {
        protected string m_NAME_OF_CODE_TABLE;
        public string NAME_OF_CODE_TABLE
        {
            get { return m_NAME_OF_CODE_TABLE; }
            set { m_NAME_OF_CODE_TABLE = value; }
        }

        protected string m_LONG_DESC;
        public string LONG_DESC
        {
            get { return m_LONG_DESC; }
            set { m_LONG_DESC = value; }
        }

        /// <summary>
        /// Writes &lt;sTag&gt; and CR LF, then each non-null field as a child element on its own
        /// line, then &lt;/sTag&gt; and CR LF. A null field produces no element, so output written
        /// with a null NAME-OF-CODE-TABLE makes FromXml throw ElementNotOptional when it is read
        /// back.
        /// </summary>
        internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
        {
            // Reserves room for the longer of the two tag forms: '</' + tag + '>' + CR LF is
            // sTag.Length + 5 characters, e.g. 6 for tag "X", while the opening form needs one
            // less.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');

            if (m_NAME_OF_CODE_TABLE != null)
            {
                sbXml.Append("<NAME-OF-CODE-TABLE>");
                sbXml.EncodeAppend(m_NAME_OF_CODE_TABLE);
                sbXml.Append("</NAME-OF-CODE-TABLE>\r\n");
            }

            if (m_LONG_DESC != null)
            {
                sbXml.Append("<LONG-DESC>");
                sbXml.EncodeAppend(m_LONG_DESC);
                sbXml.Append("</LONG-DESC>\r\n");
            }

            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

#pragma warning disable 162
  
        /// <summary>
        /// Builds an instance from the scanner. A '&gt;' at the cursor is consumed directly;
        /// anything else goes to bSkipAttributesAndCloseTag, and its result becomes bScanEndTag.
        /// When that result is false, no children are read, the returned object keeps null fields,
        /// and the caller (see MO_DATATYPE_REFS_T) looks for no closing tag.
        /// </summary>
        internal static unsafe ADD_COMPU_ASCII FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            ADD_COMPU_ASCII gOut = new ADD_COMPU_ASCII();
            bScanEndTag = true;

            if (s.m_aw[s.m_dwIdx] == '>')
            {
                // A '>' right after the tag name means there are no attributes, so the attribute
                // scan is not needed.
                s.m_dwIdx++;
            }
            else
            {
                bScanEndTag = s.bSkipAttributesAndCloseTag();
            }

            s.SkipWhitespace();

            if (bScanEndTag != false)
            {
                // Pushes the expected child name so the scanner's tag stack names the element
                // being parsed while it is read.
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "NAME-OF-CODE-TABLE";
                // 20 characters are needed: 19 for '<NAME-OF-CODE-TABLE' and one more at offset
                // 19, which is passed to bIsEndOfName.
                s.Ensure(20);
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'N' &&
                    s.m_aw[s.m_dwIdx + 2] == 'A' && s.m_aw[s.m_dwIdx + 3] == 'M' &&
                    s.m_aw[s.m_dwIdx + 4] == 'E' && s.m_aw[s.m_dwIdx + 5] == '-' &&
                    s.m_aw[s.m_dwIdx + 6] == 'O' && s.m_aw[s.m_dwIdx + 7] == 'F' &&
                    s.m_aw[s.m_dwIdx + 8] == '-' && s.m_aw[s.m_dwIdx + 9] == 'C' &&
                    s.m_aw[s.m_dwIdx + 10] == 'O' && s.m_aw[s.m_dwIdx + 11] == 'D' &&
                    s.m_aw[s.m_dwIdx + 12] == 'E' && s.m_aw[s.m_dwIdx + 13] == '-' &&
                    s.m_aw[s.m_dwIdx + 14] == 'T' && s.m_aw[s.m_dwIdx + 15] == 'A' &&
                    s.m_aw[s.m_dwIdx + 16] == 'B' && s.m_aw[s.m_dwIdx + 17] == 'L' &&
                    s.m_aw[s.m_dwIdx + 18] == 'E' && s.bIsEndOfName(19))
                {
                    s.m_dwIdx += 19;
                    // After the name, any attributes are skipped and GetString reads the text
                    // content, which leaves the cursor where the closing tag is expected.
                    s.SkipAttributes();

                    gOut.m_NAME_OF_CODE_TABLE = s.GetString();
                    // 21 characters: '</NAME-OF-CODE-TABLE' is 20, plus the character at offset 20
                    // that is tested for '>' below.
                    s.Ensure(21);
                    // If the cursor is not on this element's closing tag, SkipUnknownElements is
                    // given the element name; either way the cursor then moves 20 characters past
                    // '</NAME-OF-CODE-TABLE'.
                    if( s.m_aw[s.m_dwIdx] != '<' ||  s.m_aw[s.m_dwIdx+1] != '/' ||
                        s.m_aw[s.m_dwIdx+2] != 'N' ||  s.m_aw[s.m_dwIdx+3] != 'A' ||
                        s.m_aw[s.m_dwIdx+4] != 'M' || s.m_aw[s.m_dwIdx+5] != 'E' ||
                        s.m_aw[s.m_dwIdx+6] != '-' ||  s.m_aw[s.m_dwIdx+7] != 'O' ||
                        s.m_aw[s.m_dwIdx+8] != 'F' ||  s.m_aw[s.m_dwIdx+9] != '-' ||
                        s.m_aw[s.m_dwIdx+10] != 'C' ||  s.m_aw[s.m_dwIdx+11] != 'O' ||
                        s.m_aw[s.m_dwIdx+12] != 'D' ||  s.m_aw[s.m_dwIdx+13] != 'E' ||
                        s.m_aw[s.m_dwIdx+14] != '-' ||  s.m_aw[s.m_dwIdx+15] != 'T' ||
                        s.m_aw[s.m_dwIdx+16] != 'A' ||  s.m_aw[s.m_dwIdx+17] != 'B' ||
                        s.m_aw[s.m_dwIdx+18] != 'L' ||  s.m_aw[s.m_dwIdx+19] != 'E' )
                    {
                        s.SkipUnknownElements("NAME-OF-CODE-TABLE");
                    }
                    s.m_dwIdx += 20;
                    // A '>' directly after the closing name is consumed here; any other character
                    // is left to CloseTag.
                    if (s.m_aw[s.m_dwIdx] == '>')
                    {
                        s.m_dwIdx++;
                    }
                    else
                    {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                else
                {
                    // NAME-OF-CODE-TABLE is mandatory: when the next tag is anything else, parsing
                    // stops with ElementNotOptional naming it, before the tag stack entry is
                    // popped.
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "NAME-OF-CODE-TABLE");
                }
                // Pops the finished child and pushes the next sibling's name into the same slot,
                // so siblings share one stack depth.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "LONG-DESC";
                // 11 characters: 10 for '<LONG-DESC' plus the offset-10 end-of-name check; the
                // closing match below uses 12, which is 11 for '</LONG-DESC' plus the '>' test.
                s.Ensure(11);
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'L' &&
                    s.m_aw[s.m_dwIdx + 2] == 'O' && s.m_aw[s.m_dwIdx + 3] == 'N' &&
                    s.m_aw[s.m_dwIdx + 4] == 'G' && s.m_aw[s.m_dwIdx + 5] == '-' &&
                    s.m_aw[s.m_dwIdx + 6] == 'D' && s.m_aw[s.m_dwIdx + 7] == 'E' &&
                    s.m_aw[s.m_dwIdx + 8] == 'S' && s.m_aw[s.m_dwIdx + 9] == 'C' &&
                    s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10;
                    s.SkipAttributes();

                    gOut.m_LONG_DESC = s.GetString();
                    s.Ensure(12);
                    if( s.m_aw[s.m_dwIdx] != '<' ||  s.m_aw[s.m_dwIdx+1] != '/' ||
                        s.m_aw[s.m_dwIdx+2] != 'L' ||  s.m_aw[s.m_dwIdx+3] != 'O' ||
                        s.m_aw[s.m_dwIdx+4] != 'N' || s.m_aw[s.m_dwIdx+5] != 'G' ||
                        s.m_aw[s.m_dwIdx+6] != '-' ||  s.m_aw[s.m_dwIdx+7] != 'D' ||
                        s.m_aw[s.m_dwIdx+8] != 'E' ||  s.m_aw[s.m_dwIdx+9] != 'S' ||
                        s.m_aw[s.m_dwIdx+10] != 'C' )
                    {
                        s.SkipUnknownElements("LONG-DESC");
                    }
                    s.m_dwIdx += 11;
                    if (s.m_aw[s.m_dwIdx] == '>')
                    {
                        s.m_dwIdx++;
                    }
                    else
                    {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                // Pops the LONG-DESC entry whether or not the element was present. Because there
                // is no else branch, a missing LONG-DESC leaves the field null without an
                // exception.
                s.m_nTOS--;
            }

            return gOut;
        }
#pragma warning restore 162

    }
}
namespace MELRELOR
{
    /// <summary>
    /// Holds one 64-bit exponent, which is written and read as a single mandatory EXPONENT child.
    /// </summary>
    public class ADD_COMPU_BINPOINT
    {
        protected long m_EXPONENT;
        public long EXPONENT
        {
            get { return m_EXPONENT; }
            set { m_EXPONENT = value; }
        }

        /// <summary>
        /// Writes the opening tag without a trailing CR LF, then always writes EXPONENT, because a
        /// long has no null state to omit.
        /// </summary>
        internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
        {
            // Uses the same sTag.Length + 5 reservation as the closing tag, though only '<' + tag
            // + '>' (sTag.Length + 2) is written here.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>');

            sbXml.Append("<EXPONENT>");
            // Appends the number through Append rather than the EncodeAppend that ADD_COMPU_ASCII
            // uses for its strings.
            sbXml.Append(m_EXPONENT);
            sbXml.Append("</EXPONENT>\r\n");
         
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

#pragma warning disable 162
  
        internal static unsafe ADD_COMPU_BINPOINT FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            ADD_COMPU_BINPOINT gOut = new ADD_COMPU_BINPOINT();
            bScanEndTag = true;

            if (s.m_aw[s.m_dwIdx] == '>')
            {
                s.m_dwIdx++;
            }
            else
            {
                bScanEndTag = s.bSkipAttributesAndCloseTag();
            }

            s.SkipWhitespace();

            if (bScanEndTag != false)
            {
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "EXPONENT";
                // 10 characters: 9 for '<EXPONENT' plus the offset-9 end-of-name check; the 11
                // below is 10 for '</EXPONENT' plus the '>' test at offset 10.
                s.Ensure(10);
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'E' &&
                    s.m_aw[s.m_dwIdx + 2] == 'X' && s.m_aw[s.m_dwIdx + 3] == 'P' &&
                    s.m_aw[s.m_dwIdx + 4] == 'O' && s.m_aw[s.m_dwIdx + 5] == 'N' &&
                    s.m_aw[s.m_dwIdx + 6] == 'E' && s.m_aw[s.m_dwIdx + 7] == 'N' &&
                    s.m_aw[s.m_dwIdx + 8] == 'T' && s.bIsEndOfName(9))
                {
                    s.m_dwIdx += 9;
                    s.SkipAttributes();

                    gOut.m_EXPONENT = s.GetInt64();
                    s.Ensure(11);
                    // As in the other readers, a mismatch is handed to SkipUnknownElements, and
                    // the cursor still advances by the 10 characters of '</EXPONENT'.
                    if( s.m_aw[s.m_dwIdx] != '<' ||  s.m_aw[s.m_dwIdx+1] != '/' ||
                        s.m_aw[s.m_dwIdx+2] != 'E' ||  s.m_aw[s.m_dwIdx+3] != 'X' ||
                        s.m_aw[s.m_dwIdx+4] != 'P' || s.m_aw[s.m_dwIdx+5] != 'O' ||
                        s.m_aw[s.m_dwIdx+6] != 'N' ||  s.m_aw[s.m_dwIdx+7] != 'E' ||
                        s.m_aw[s.m_dwIdx+8] != 'N' ||  s.m_aw[s.m_dwIdx+9] != 'T' )
                    {
                        s.SkipUnknownElements("EXPONENT");
                    }
                    s.m_dwIdx += 10;
                    if (s.m_aw[s.m_dwIdx] == '>')
                    {
                        s.m_dwIdx++;
                    }
                    else
                    {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                else
                {
                    // A present element with no EXPONENT child fails here. When bScanEndTag is
                    // false this branch is never reached, and the result keeps EXPONENT at the
                    // long default of 0.
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "EXPONENT");
                }
                s.m_nTOS--;
            }

            return gOut;
        }
#pragma warning restore 162

    }
}
namespace MELRELOR
{
    /// <summary>
    /// Holds two optional references typed DDX_REF_T; on reading, each can receive an instance of
    /// any of the classes whose FromXml the type dispatch below assigns to it.
    /// </summary>
    public class MO_DATATYPE_REFS_T
    {
        protected DDX_REF_T m_SIM_DATATYPE_REF;
        public DDX_REF_T SIM_DATATYPE_REF
        {
            get { return m_SIM_DATATYPE_REF; }
            set { m_SIM_DATATYPE_REF = value; }
        }

        protected DDX_REF_T m_SW_DATATYPE_REF;
        public DDX_REF_T SW_DATATYPE_REF
        {
            get { return m_SW_DATATYPE_REF; }
            set { m_SW_DATATYPE_REF = value; }
        }

        /// <summary>
        /// Each non-null reference writes itself through its own ToXml, given the child tag name
        /// and "DDX_REF_T". Null references are omitted, which FromXml accepts because both
        /// children are optional.
        /// </summary>
        internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
        {
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');

            if (m_SIM_DATATYPE_REF != null)
            {
                m_SIM_DATATYPE_REF.ToXml(sbXml, "SIM-DATATYPE-REF", "DDX_REF_T");
            }

            if (m_SW_DATATYPE_REF != null)
            {
                m_SW_DATATYPE_REF.ToXml(sbXml, "SW-DATATYPE-REF", "DDX_REF_T");
            }

            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

#pragma warning disable 162
  
        /// <summary>
        /// Both children are optional but are only recognized in the order SIM-DATATYPE-REF then
        /// SW-DATATYPE-REF; a child that is missing leaves its field null.
        /// </summary>
        internal static unsafe MO_DATATYPE_REFS_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            MO_DATATYPE_REFS_T gOut = new MO_DATATYPE_REFS_T();
            bScanEndTag = true;

            if (s.m_aw[s.m_dwIdx] == '>')
            {
                s.m_dwIdx++;
            }
            else
            {
                bScanEndTag = s.bSkipAttributesAndCloseTag();
            }

            s.SkipWhitespace();

            if (bScanEndTag != false)
            {
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "SIM-DATATYPE-REF";
                // 18 characters: 17 for '<SIM-DATATYPE-REF' plus the end-of-name check at offset
                // 17.
                s.Ensure(18);
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'S' &&
                    s.m_aw[s.m_dwIdx + 2] == 'I' && s.m_aw[s.m_dwIdx + 3] == 'M' &&
                    s.m_aw[s.m_dwIdx + 4] == '-' && s.m_aw[s.m_dwIdx + 5] == 'D' &&
                    s.m_aw[s.m_dwIdx + 6] == 'A' && s.m_aw[s.m_dwIdx + 7] == 'T' &&
                    s.m_aw[s.m_dwIdx + 8] == 'A' && s.m_aw[s.m_dwIdx + 9] == 'T' &&
                    s.m_aw[s.m_dwIdx + 10] == 'Y' && s.m_aw[s.m_dwIdx + 11] == 'P' &&
                    s.m_aw[s.m_dwIdx + 12] == 'E' && s.m_aw[s.m_dwIdx + 13] == '-' &&
                    s.m_aw[s.m_dwIdx + 14] == 'R' && s.m_aw[s.m_dwIdx + 15] == 'E' &&
                    s.m_aw[s.m_dwIdx + 16] == 'F' && s.bIsEndOfName(17))
                {
                    s.m_dwIdx += 17;
                    bool bSubScanEndTag = true;
                    // GetXmlType is given "DDX_REF_T" and the list TypeArrays.aTypesDDX_REF_T, and
                    // the name it returns selects which class's FromXml reads the element. The
                    // comparisons are exact, and the names use hyphens where the class names use
                    // underscores, e.g. "MO_ACTION-MEMBER-T" selects MO_ACTION_MEMBER_T. A name
                    // that matches no branch reads nothing: the field stays null and
                    // bSubScanEndTag stays true, so the closing-tag match still runs.
                    string sXsitype = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if( sXsitype == "DDX_REF_T" )
                    {
                        gOut.m_SIM_DATATYPE_REF = DDX_REF_T.FromXml(s, out bSubScanEndTag);
                    }
                    else if( sXsitype == "MO_CT_T" )
                    {
                        gOut.m_SIM_DATATYPE_REF = MO_CT_T.FromXml(s, out bSubScanEndTag);
                    }
                    else if( sXsitype == "MO_ACTION-MEMBER-T" )
                    {
                        gOut.m_SIM_DATATYPE_REF = MO_ACTION_MEMBER_T.FromXml(s, out bSubScanEndTag);
                    }
                    else if( sXsitype == "MO_CNT-ELEM-REF_T" )
                    {
                        gOut.m_SIM_DATATYPE_REF = MO_CNT_ELEM_REF_T.FromXml(s, out bSubScanEndTag);
                    }
                    else if( sXsitype == "MO_CIP-CONFIGURATION_T" )
                    {
                        gOut.m_SIM_DATATYPE_REF = MO_CIP_CONFIGURATION_T.FromXml(s, out bSubScanEndTag);
                    }
                    else if( sXsitype == "MO_CONFIGURATION-BASE-VALUE_T" )
                    {
                        gOut.m_SIM_DATATYPE_REF = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSubScanEndTag);
                    }
                    else if( sXsitype == "MO_DATA-VARIANT-CONFIG_T" )
                    {
                        gOut.m_SIM_DATATYPE_REF = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSubScanEndTag);
                    }
                    else if( sXsitype == "MO_DATA-VARIANT_T" )
                    {
                        gOut.m_SIM_DATATYPE_REF = MO_DATA_VARIANT_T.FromXml(s, out bSubScanEndTag);
                    }
                    else if( sXsitype == "MO_CRITERION-VALUE_T" )
                    {
                        gOut.m_SIM_DATATYPE_REF = MO_CRITERION_VALUE_T.FromXml(s, out bSubScanEndTag);
                    }
                    else if( sXsitype == "MO_ENUM-TYPE-REF_T" )
                    {
                        gOut.m_SIM_DATATYPE_REF = MO_ENUM_TYPE_REF_T.FromXml(s, out bSubScanEndTag);
                    }
                    else if( sXsitype == "CONNECTION-POINT-REF_T" )
                    {
                        gOut.m_SIM_DATATYPE_REF = CONNECTION_POINT_REF_T.FromXml(s, out bSubScanEndTag);
                    }
                    else if( sXsitype == "RASTER-SETUP_T" )
                    {
                        gOut.m_SIM_DATATYPE_REF = RASTER_SETUP_T.FromXml(s, out bSubScanEndTag);
                    }

                    if (bSubScanEndTag != false)    // some elements were read
                    {
                        // 19 characters: 18 for '</SIM-DATATYPE-REF' plus the '>' test at offset
                        // 18.
                        s.Ensure(19);
                        if( s.m_aw[s.m_dwIdx] != '<' ||  s.m_aw[s.m_dwIdx+1] != '/' ||
                            s.m_aw[s.m_dwIdx+2] != 'S' ||  s.m_aw[s.m_dwIdx+3] != 'I' ||
                            s.m_aw[s.m_dwIdx+4] != 'M' || s.m_aw[s.m_dwIdx+5] != '-' ||
                            s.m_aw[s.m_dwIdx+6] != 'D' ||  s.m_aw[s.m_dwIdx+7] != 'A' ||
                            s.m_aw[s.m_dwIdx+8] != 'T' ||  s.m_aw[s.m_dwIdx+9] != 'A' ||
                            s.m_aw[s.m_dwIdx+10] != 'T' ||  s.m_aw[s.m_dwIdx+11] != 'Y' ||
                            s.m_aw[s.m_dwIdx+12] != 'P' ||  s.m_aw[s.m_dwIdx+13] != 'E' ||
                            s.m_aw[s.m_dwIdx+14] != '-' ||  s.m_aw[s.m_dwIdx+15] != 'R' ||
                            s.m_aw[s.m_dwIdx+16] != 'E' ||  s.m_aw[s.m_dwIdx+17] != 'F' )
                        {
                            s.SkipUnknownElements("SIM-DATATYPE-REF");
                        }
                        s.m_dwIdx += 18;
                        if (s.m_aw[s.m_dwIdx] == '>')
                        {
                            s.m_dwIdx++;
                        }
                        else
                        {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else
                    {
                        // The nested FromXml reported false and read no children, so no closing
                        // tag for SIM-DATATYPE-REF is looked for here, only whitespace.
                        s.SkipWhitespace();
                    }
                }
                // Reuses the stack slot for SW-DATATYPE-REF. Because there is no else branch
                // above, a missing SIM-DATATYPE-REF falls straight through to this check.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "SW-DATATYPE-REF";
                // 17 characters: 16 for '<SW-DATATYPE-REF' plus the offset-16 end-of-name check.
                s.Ensure(17);
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'S' &&
                    s.m_aw[s.m_dwIdx + 2] == 'W' && s.m_aw[s.m_dwIdx + 3] == '-' &&
                    s.m_aw[s.m_dwIdx + 4] == 'D' && s.m_aw[s.m_dwIdx + 5] == 'A' &&
                    s.m_aw[s.m_dwIdx + 6] == 'T' && s.m_aw[s.m_dwIdx + 7] == 'A' &&
                    s.m_aw[s.m_dwIdx + 8] == 'T' && s.m_aw[s.m_dwIdx + 9] == 'Y' &&
                    s.m_aw[s.m_dwIdx + 10] == 'P' && s.m_aw[s.m_dwIdx + 11] == 'E' &&
                    s.m_aw[s.m_dwIdx + 12] == '-' && s.m_aw[s.m_dwIdx + 13] == 'R' &&
                    s.m_aw[s.m_dwIdx + 14] == 'E' && s.m_aw[s.m_dwIdx + 15] == 'F' &&
                    s.bIsEndOfName(16))
                {
                    s.m_dwIdx += 16;
                    bool bSubScanEndTag = true;
                    // This is the same type dispatch as for SIM-DATATYPE-REF but kept as a
                    // separate copy, so a type name added to one chain has to be added to the
                    // other for both fields to accept it.
                    string sXsitype = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if( sXsitype == "DDX_REF_T" )
                    {
                        gOut.m_SW_DATATYPE_REF = DDX_REF_T.FromXml(s, out bSubScanEndTag);
                    }
                    else if( sXsitype == "MO_CT_T" )
                    {
                        gOut.m_SW_DATATYPE_REF = MO_CT_T.FromXml(s, out bSubScanEndTag);
                    }
                    else if( sXsitype == "MO_ACTION-MEMBER-T" )
                    {
                        gOut.m_SW_DATATYPE_REF = MO_ACTION_MEMBER_T.FromXml(s, out bSubScanEndTag);
                    }
                    else if( sXsitype == "MO_CNT-ELEM-REF_T" )
                    {
                        gOut.m_SW_DATATYPE_REF = MO_CNT_ELEM_REF_T.FromXml(s, out bSubScanEndTag);
                    }
                    else if( sXsitype == "MO_CIP-CONFIGURATION_T" )
                    {
                        gOut.m_SW_DATATYPE_REF = MO_CIP_CONFIGURATION_T.FromXml(s, out bSubScanEndTag);
                    }
                    else if( sXsitype == "MO_CONFIGURATION-BASE-VALUE_T" )
                    {
                        gOut.m_SW_DATATYPE_REF = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSubScanEndTag);
                    }
                    else if( sXsitype == "MO_DATA-VARIANT-CONFIG_T" )
                    {
                        gOut.m_SW_DATATYPE_REF = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSubScanEndTag);
                    }
                    else if( sXsitype == "MO_DATA-VARIANT_T" )
                    {
                        gOut.m_SW_DATATYPE_REF = MO_DATA_VARIANT_T.FromXml(s, out bSubScanEndTag);
                    }
                    else if( sXsitype == "MO_CRITERION-VALUE_T" )
                    {
                        gOut.m_SW_DATATYPE_REF = MO_CRITERION_VALUE_T.FromXml(s, out bSubScanEndTag);
                    }
                    else if( sXsitype == "MO_ENUM-TYPE-REF_T" )
                    {
                        gOut.m_SW_DATATYPE_REF = MO_ENUM_TYPE_REF_T.FromXml(s, out bSubScanEndTag);
                    }
                    else if( sXsitype == "CONNECTION-POINT-REF_T" )
                    {
                        gOut.m_SW_DATATYPE_REF = CONNECTION_POINT_REF_T.FromXml(s, out bSubScanEndTag);
                    }
                    else if( sXsitype == "RASTER-SETUP_T" )
                    {
                        gOut.m_SW_DATATYPE_REF = RASTER_SETUP_T.FromXml(s, out bSubScanEndTag);
                    }

                    if (bSubScanEndTag != false)    // some elements were read
                    {
                        // 18 characters: 17 for '</SW-DATATYPE-REF' plus the '>' tested after the
                        // cursor moves past the name.
                        s.Ensure(18);
                        if( s.m_aw[s.m_dwIdx] != '<' ||  s.m_aw[s.m_dwIdx+1] != '/' ||
                            s.m_aw[s.m_dwIdx+2] != 'S' ||  s.m_aw[s.m_dwIdx+3] != 'W' ||
                            s.m_aw[s.m_dwIdx+4] != '-' || s.m_aw[s.m_dwIdx+5] != 'D' ||
                            s.m_aw[s.m_dwIdx+6] != 'A' ||  s.m_aw[s.m_dwIdx+7] != 'T' ||
                            s.m_aw[s.m_dwIdx+8] != 'A' ||  s.m_aw[s.m_dwIdx+9] != 'T' ||
                            s.m_aw[s.m_dwIdx+10] != 'Y' ||  s.m_aw[s.m_dwIdx+11] != 'P' ||
                            s.m_aw[s.m_dwIdx+12] != 'E' ||  s.m_aw[s.m_dwIdx+13] != '-' ||
                            s.m_aw[s.m_dwIdx+14] != 'R' ||  s.m_aw[s.m_dwIdx+15] != 'E' ||
                            s.m_aw[s.m_dwIdx+16] != 'F' )
                        {
                            s.SkipUnknownElements("SW-DATATYPE-REF");
                        }
                        s.m_dwIdx += 17;
                        if (s.m_aw[s.m_dwIdx] == '>')
                        {
                            s.m_dwIdx++;
                        }
                        else
                        {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else
                    {
                        // As for the first child, a false flag from the nested reader means no
                        // closing SW-DATATYPE-REF tag is matched.
                        s.SkipWhitespace();
                    }
                }
                // Pops the last child entry, which returns the tag stack to the depth it had when
                // FromXml was entered.
                s.m_nTOS--;
            }

            return gOut;
        }
#pragma warning restore 162

    }
}

#endregion
