/*
 * Holds one memory-segment record and converts it to and from XML: four scalar fields become
 * attributes of the element and the rest become child elements. Optional values follow two
 * conventions. Reference fields are omitted when null, while date, staX and Location carry a
 * separate Specified flag that their setters raise and that ToXml checks. FromXml first loops over
 * attributes in any order, then reads child elements in a fixed order. SegmentName and Location
 * may be missing, but StartAddress, Length, ProgramType and PT must be present. The scanner's
 * position, its tag stack and its current-attribute slot are shared state that each step advances
 * and restores.
 */
using System;
using System.Xml;

namespace ZenteLor
{
    ///<summary>Description of memory map
    ///.</summary>
    public class MemorySegment
    {
        #region Fields
        /// <summary>
        /// Non-null default, so ToXml emits a status attribute unless it is set to null. FromXml
        /// overwrites it only when the attribute is present.
        /// </summary>
        protected string m_status = "abc";
        
        
        protected bool m_dateSpecified;

        /// <summary>
        /// Kept when no date attribute is read; it is written only while m_dateSpecified is true.
        /// </summary>
        protected DateTime m_date
            = XmlConvert.ToDateTime("2006-09-21",
                XmlDateTimeSerializationMode.RoundtripKind);
        
        /// <summary>
        /// Written as an attribute only when non-null; it stays null if the input lacks the
        /// attribute.
        /// </summary>
        protected string m_StrOpt;
        
        protected bool m_staXSpecified;

        /// <summary>
        /// Kept when the staX attribute is absent; it is written only while m_staXSpecified is
        /// true.
        /// </summary>
        protected int m_staX = 47;
        
        protected string m_SegmentName;
        
        protected ulong m_StartAddress;
        
        protected ulong m_Length;
        
        /// <summary>
        /// ProgramType, PT and Location are enums. They are written by label from EnumLabels arrays
        /// and read back through GetEnumValue with the same arrays.
        /// </summary>
        protected ProgramType m_ProgramType;
        
        protected PrgType m_PT;
        
        protected Location m_Location;
        
        protected bool m_LocationSpecified;
        #endregion
        #region Properties

        ///<summary>No description</summary>
        public string status {
            get
            {
                return m_status; 
            }
            set
            {
                m_status = value; 
            }
        }

        ///<summary>No description</summary>
        public DateTime date {
            get
            {
                return m_date; 
            }
            set
            {
                m_date = value; 
                // Assigning a value marks it present so ToXml emits it. Clearing dateSpecified
                // afterwards keeps the value but drops the attribute.
                m_dateSpecified = true;
            }
        }

        ///<summary>Indicates whether a value for Record Date is given</summary>
        /// <remarks>XML Schema, C# Specific extension</remarks>
        public bool dateSpecified {
            get
            {
                return m_dateSpecified; 
            }
            set
            {
                m_dateSpecified = value; 
            }
        }

        ///<summary>No description</summary>
        public string StrOpt {
            get
            {
                return m_StrOpt; 
            }
            set
            {
                m_StrOpt = value; 
            }
        }

        ///<summary>No description</summary>
        public int staX {
            get
            {
                return m_staX; 
            }
            set
            {
                m_staX = value; 
                // Same convention as date: assignment alone makes the attribute appear in output.
                m_staXSpecified = true;
            }
        }

        ///<summary>Indicates whether a value for Structure indirection Example is given</summary>
        /// <remarks>XML Schema, C# Specific extension</remarks>
        public bool staXSpecified {
            get
            {
                return m_staXSpecified; 
            }
            set
            {
                m_staXSpecified = value; 
            }
        }

        ///<summary>Name of the memory segment</summary>
        public string SegmentName {
            get
            {
                return m_SegmentName; 
            }
            set
            {
                m_SegmentName = value; 
            }
        }

        ///<summary>Start address</summary>
        public ulong StartAddress {
            get
            {
                return m_StartAddress; 
            }
            set
            {
                m_StartAddress = value; 
            }
        }

        ///<summary>Length of address overlay according to program type</summary>
        public ulong Length {
            get
            {
                return m_Length; 
            }
            set
            {
                m_Length = value; 
            }
        }

        ///<summary>No description</summary>
        public ProgramType ProgramType {
            get
            {
                return m_ProgramType; 
            }
            set
            {
                m_ProgramType = value; 
            }
        }

        ///<summary>No description</summary>
        public PrgType PT {
            get
            {
                return m_PT; 
            }
            set
            {
                m_PT = value; 
            }
        }

        ///<summary>Only for ProgramType R</summary>
        public Location Location {
            get
            {
                return m_Location; 
            }
            set
            {
                m_Location = value; 
                // The flag alone decides whether ToXml writes the Location element.
                m_LocationSpecified = true;
            }
        }

        /// <remarks>XML Schema, C# Specific extension</remarks>
        public bool LocationSpecified {
            get
            {
                return m_LocationSpecified; 
            }
            set
            {
                m_LocationSpecified = value; 
            }
        }
        #endregion

        #region Serialization/Deserialization support

        ///<summary>Writes XML to an XmlStreamWriter</summary>
        internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
        {
            // Reserves room for the open tag and every attribute in one call, so the
            // InternalAppend calls below need no further checks. It takes 5 plus the tag length,
            // then each attribute's fixed text (10 for status and StrOpt, 8 for date and staX)
            // plus eight per string character or 30 for a formatted value. The flags are ignored,
            // so it is an upper bound. Tag "Seg", status "ab" and a null StrOpt give 8 + 26 + 38 +
            // 10 + 38 = 120.
            sbXml.Ensure((uint)(5 + sTag.Length
                + 10 + (m_status != null ? m_status.Length*8 : 0)
                + 8 + 30
                + 10 + (m_StrOpt != null ? m_StrOpt.Length*8 : 0)
                + 8 + 30));
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            if (m_status != null)
            {
                sbXml.InternalAppend(" status=\"");
                    // Strings pass through EncodeAppend; the date and the integer are appended
                    // directly.
                    sbXml.EncodeAppend(m_status);
                sbXml.InternalAppend('"');
            }
            // Written only when flagged, not by comparing with the default. RoundtripKind keeps
            // the DateTime kind in the text.
            if (m_dateSpecified)
            {
                sbXml.InternalAppend(" date=\"");
                    sbXml.InternalAppend(XmlConvert.ToString(m_date, XmlDateTimeSerializationMode.RoundtripKind));
                sbXml.InternalAppend('"');
            }
            if (m_StrOpt != null)
            {
                sbXml.InternalAppend(" StrOpt=\"");
                    sbXml.EncodeAppend(m_StrOpt);
                sbXml.InternalAppend('"');
            }
            if (m_staXSpecified)
            {
                sbXml.InternalAppend(" staX=\"");
                    sbXml.InternalAppend(m_staX);
                sbXml.InternalAppend('"');
            }
            sbXml.InternalAppend('>', '\r', '\n');
            // SegmentName is left out when null, and FromXml accepts its absence.
            if (m_SegmentName != null) {
                sbXml.Append("<SegmentName>");
                    sbXml.EncodeAppend(m_SegmentName);
                sbXml.Append("</SegmentName>\r\n");
            }
            sbXml.Append("<StartAddress>");
            sbXml.Append(m_StartAddress); 
            sbXml.Append("</StartAddress>\r\n");
            sbXml.Append("<Length>");
            sbXml.Append(m_Length); 
            sbXml.Append("</Length>\r\n");
            sbXml.Append("<ProgramType>");
            // Only values with an entry in the label array are written by name; a value of 4 or
            // more leaves the element empty.
            if ((int) m_ProgramType < 4)
            {
                sbXml.Append(EnumLabels.aProgramType[(int) m_ProgramType]);
            }
            sbXml.Append("</ProgramType>\r\n");
            sbXml.Append("<PT>");
            if ((int) m_PT < 2)
            {
                sbXml.Append(EnumLabels.aPrgType[(int) m_PT]);
            }
            sbXml.Append("</PT>\r\n");
            // Location is written only when flagged, matching its optional handling in FromXml.
            if (m_LocationSpecified) {
                sbXml.Append("<Location>");
                if ((int) m_Location < 2)
                {
                    sbXml.Append(EnumLabels.aLocation[(int) m_Location]);
                }
                sbXml.Append("</Location>\r\n");
            }
            // Children use Append, so a fresh reservation of 5 plus the tag length covers the
            // close tag.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        ///<summary>Parses XML elements into a new object instance</summary>
        internal static unsafe MemorySegment FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            MemorySegment obj = new ZenteLor.MemorySegment();
            const string status = "status";
            const string date = "date";
            const string StrOpt = "StrOpt";
            const string staX = "staX";
            // Each flag makes a repeated attribute raise AttributeAlreadyDefined instead of
            // silently overwriting.
            bool bFoundstatus = false;
            bool bFounddate = false;
            bool bFoundStrOpt = false;
            bool bFoundstaX = false;
            // Each pass skips whitespace and tries the four known attributes. A match consumes its
            // name and value and restarts the loop, so attributes may appear in any order.
            while(true)
            {
                s.SkipWhitespace();
                // Seven characters cover the longest test below: a six-character name plus the
                // character after it.
                s.Ensure(7);
                s.m_sCurAttr = status;		// Set current attribute for faster generation of unknown attribute exceptions (performance improvement)
                // The character at offset 3 differs among the four names, so it rejects most
                // mismatches before the wider 32-bit comparisons. Those comparisons also cover the
                // character after the name.
                if (s.m_aw[s.m_dwIdx + 3] == 't'
                    && ((*(uint*) (s.m_aw + s.m_dwIdx) - 0x740073
                       | *(uint*) (s.m_aw + s.m_dwIdx + 2) - 0x740061
                       | *(uint*) (s.m_aw + s.m_dwIdx + 4) - 0x730075
                       | (uint) s.m_aw[s.m_dwIdx + 6] - 0x3D))
                        == 0)
                {
                    // Advance past the name and its following character so GetAttrString starts at
                    // the value.
                    s.m_dwIdx += 7;
                    if (bFoundstatus)
                    {
                        throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, status);
                    }
                    obj.m_status = s.GetAttrString();
                    bFoundstatus = true;
                    continue;
                }
                s.m_sCurAttr = date;		// Set current attribute for faster generation of unknown attribute exceptions (performance improvement)
                if (s.m_aw[s.m_dwIdx + 3] == 'e'
                    && ((*(uint*) (s.m_aw + s.m_dwIdx) - 0x610064
                       | *(uint*) (s.m_aw + s.m_dwIdx + 2) - 0x650074
                       | (uint) s.m_aw[s.m_dwIdx + 4] - 0x3D))
                        == 0)
                {
                    // This name is four characters long, so five are consumed here.
                    s.m_dwIdx += 5;
                    if (bFounddate)
                    {
                        throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, date);
                    }
                    // Reading the date also sets its Specified flag, so a parsed date is written
                    // back out.
                    obj.m_date = s.GetAttrDate();
                    obj.m_dateSpecified = true;
                    bFounddate = true;
                    continue;
                }
                s.m_sCurAttr = StrOpt;		// Set current attribute for faster generation of unknown attribute exceptions (performance improvement)
                if (s.m_aw[s.m_dwIdx + 3] == 'O'
                    && ((*(uint*) (s.m_aw + s.m_dwIdx) - 0x740053
                       | *(uint*) (s.m_aw + s.m_dwIdx + 2) - 0x4F0072
                       | *(uint*) (s.m_aw + s.m_dwIdx + 4) - 0x740070
                       | (uint) s.m_aw[s.m_dwIdx + 6] - 0x3D))
                        == 0)
                {
                    s.m_dwIdx += 7;
                    if (bFoundStrOpt)
                    {
                        throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, StrOpt);
                    }
                    obj.m_StrOpt = s.GetAttrString();
                    bFoundStrOpt = true;
                    continue;
                }
                s.m_sCurAttr = staX;		// Set current attribute for faster generation of unknown attribute exceptions (performance improvement)
                if (s.m_aw[s.m_dwIdx + 3] == 'X'
                    && ((*(uint*) (s.m_aw + s.m_dwIdx) - 0x740073
                       | *(uint*) (s.m_aw + s.m_dwIdx + 2) - 0x580061
                       | (uint) s.m_aw[s.m_dwIdx + 4] - 0x3D))
                        == 0)
                {
                    s.m_dwIdx += 5;
                    if (bFoundstaX)
                    {
                        throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, staX);
                    }
                    obj.m_staX = s.GetAttrInt32();
                    obj.m_staXSpecified = true;
                    bFoundstaX = true;
                    continue;
                }
                // '>' or '/>' ends the attribute list; the position stays on that character for
                // the open-tag handling below.
                if (s.m_aw[s.m_dwIdx] == '>'
                    || s.m_aw[s.m_dwIdx] == '/'
                    && s.m_aw[s.m_dwIdx + 1] == '>')
                {
                    break;
                }
                else
                {
                    // Unrecognised attributes are skipped rather than rejected.
                    s.SkipAttribute();
                }
            }
            // Clear the slot set before each test so it holds nothing once the attributes are
            // done.
            s.m_sCurAttr = null;

            bScanEndTag = true;

            if (s.m_aw[s.m_dwIdx] == '>')
            {
            	s.m_dwIdx++;	// It was already verified as open tag by FromXml in calling class
            }
            else
            {
            	// Skip open tag end
            	bScanEndTag = s.bCloseTag();
            }

            s.SkipWhitespace();

            const string SegmentName = "SegmentName";

            s.m_nTOS ++;
            s.m_asTagStack[s.m_nTOS] = SegmentName;

            // Room for '<', the 11-character name and the character that bIsEndOfName(12) tests.
            s.Ensure(SegmentName.Length + 2);

            // SegmentName is optional. If the next tag is something else, nothing is consumed and
            // parsing moves on to StartAddress.
            if (s.m_aw[s.m_dwIdx] == '<'
                && s.m_aw[s.m_dwIdx + 3] == 'g'
                && ((*(uint*) (s.m_aw + s.m_dwIdx + 1) - 0x650053
                   | *(uint*) (s.m_aw + s.m_dwIdx + 3) - 0x6D0067
                   | *(uint*) (s.m_aw + s.m_dwIdx + 5) - 0x6E0065
                   | *(uint*) (s.m_aw + s.m_dwIdx + 7) - 0x4E0074
                   | *(uint*) (s.m_aw + s.m_dwIdx + 9) - 0x6D0061
                   | (uint) s.m_aw[s.m_dwIdx + 11] - 0x65))
                    == 0
                && s.bIsEndOfName(12))
            {
	            s.m_dwIdx += 12;	// Skip open tag name
                s.SkipAttributes();
                obj.m_SegmentName = s.GetString();
                // 14 = '</' plus the 11 name characters compared, plus one for the '>' test; the
                // advance below skips the 13 compared.
                s.Ensure(14);
                if ((*(uint*) (s.m_aw + s.m_dwIdx) - 0x2F003C
                     | *(uint*) (s.m_aw + s.m_dwIdx + 2) - 0x650053
                     | *(uint*) (s.m_aw + s.m_dwIdx + 4) - 0x6D0067
                     | *(uint*) (s.m_aw + s.m_dwIdx + 6) - 0x6E0065
                     | *(uint*) (s.m_aw + s.m_dwIdx + 8) - 0x4E0074
                     | *(uint*) (s.m_aw + s.m_dwIdx + 10) - 0x6D0061
                     | (uint) s.m_aw[s.m_dwIdx + 12] - 0x65)
                     != 0)
                {
                    // Skips anything standing before the expected close tag. The fixed advance
                    // after it relies on the position then sitting on that close tag.
                    s.SkipUnknownElements(SegmentName);
                }
	            s.m_dwIdx += 13;	// Skip close tag (assumed no attributes)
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
            // Pop the tag stack; this runs whether or not the optional element was present.
            s.m_nTOS --;

            const string StartAddress = "StartAddress";

            s.m_nTOS ++;
            s.m_asTagStack[s.m_nTOS] = StartAddress;

            // StartAddress has 12 characters, so the open-tag test reads offsets up to 13 and the
            // close-tag test needs 15.
            s.Ensure(StartAddress.Length + 2);

            // Required element: a missing element, or a different one here, throws
            // ElementNotOptional. Children must therefore appear in the order ToXml writes them.
            if (s.m_aw[s.m_dwIdx] == '<'
                && s.m_aw[s.m_dwIdx + 3] == 'a'
                && ((*(uint*) (s.m_aw + s.m_dwIdx + 1) - 0x740053
                   | *(uint*) (s.m_aw + s.m_dwIdx + 3) - 0x720061
                   | *(uint*) (s.m_aw + s.m_dwIdx + 5) - 0x410074
                   | *(uint*) (s.m_aw + s.m_dwIdx + 7) - 0x640064
                   | *(uint*) (s.m_aw + s.m_dwIdx + 9) - 0x650072
                   | *(uint*) (s.m_aw + s.m_dwIdx + 11) - 0x730073))
                    == 0
                && s.bIsEndOfName(13))
            {
	            s.m_dwIdx += 13;	// Skip open tag name
                s.SkipAttributes();
                obj.m_StartAddress = s.GetUInt64();
                s.Ensure(15);
                if ((*(uint*) (s.m_aw + s.m_dwIdx) - 0x2F003C
                     | *(uint*) (s.m_aw + s.m_dwIdx + 2) - 0x740053
                     | *(uint*) (s.m_aw + s.m_dwIdx + 4) - 0x720061
                     | *(uint*) (s.m_aw + s.m_dwIdx + 6) - 0x410074
                     | *(uint*) (s.m_aw + s.m_dwIdx + 8) - 0x640064
                     | *(uint*) (s.m_aw + s.m_dwIdx + 10) - 0x650072
                     | *(uint*) (s.m_aw + s.m_dwIdx + 12) - 0x730073)
                     != 0)
                {
                    s.SkipUnknownElements(StartAddress);
                }
	            s.m_dwIdx += 14;	// Skip close tag (assumed no attributes)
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
                 // The parse fails here rather than leaving StartAddress at zero.
                 throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, StartAddress);
            }
            s.m_nTOS --;

            const string Length = "Length";

            s.m_nTOS ++;
            s.m_asTagStack[s.m_nTOS] = Length;

            s.Ensure(Length.Length + 2);

            // Length: six characters, end-of-name test at offset 7, and a close tag of 8 plus the
            // '>' check.
            if (s.m_aw[s.m_dwIdx] == '<'
                && s.m_aw[s.m_dwIdx + 3] == 'n'
                && ((*(uint*) (s.m_aw + s.m_dwIdx + 1) - 0x65004C
                   | *(uint*) (s.m_aw + s.m_dwIdx + 3) - 0x67006E
                   | *(uint*) (s.m_aw + s.m_dwIdx + 5) - 0x680074))
                    == 0
                && s.bIsEndOfName(7))
            {
	            s.m_dwIdx += 7;	// Skip open tag name
                s.SkipAttributes();
                obj.m_Length = s.GetUInt64();
                s.Ensure(9);
                if ((*(uint*) (s.m_aw + s.m_dwIdx) - 0x2F003C
                     | *(uint*) (s.m_aw + s.m_dwIdx + 2) - 0x65004C
                     | *(uint*) (s.m_aw + s.m_dwIdx + 4) - 0x67006E
                     | *(uint*) (s.m_aw + s.m_dwIdx + 6) - 0x680074)
                     != 0)
                {
                    s.SkipUnknownElements(Length);
                }
	            s.m_dwIdx += 8;	// Skip close tag (assumed no attributes)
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
                 throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, Length);
            }
            s.m_nTOS --;

            const string ProgramType = "ProgramType";

            s.m_nTOS ++;
            s.m_asTagStack[s.m_nTOS] = ProgramType;

            s.Ensure(ProgramType.Length + 2);

            // ProgramType is 11 characters, giving the same 13/14/13 sizes as SegmentName.
            if (s.m_aw[s.m_dwIdx] == '<'
                && s.m_aw[s.m_dwIdx + 3] == 'o'
                && ((*(uint*) (s.m_aw + s.m_dwIdx + 1) - 0x720050
                   | *(uint*) (s.m_aw + s.m_dwIdx + 3) - 0x67006F
                   | *(uint*) (s.m_aw + s.m_dwIdx + 5) - 0x610072
                   | *(uint*) (s.m_aw + s.m_dwIdx + 7) - 0x54006D
                   | *(uint*) (s.m_aw + s.m_dwIdx + 9) - 0x700079
                   | (uint) s.m_aw[s.m_dwIdx + 11] - 0x65))
                    == 0
                && s.bIsEndOfName(12))
            {
	            s.m_dwIdx += 12;	// Skip open tag name
                s.SkipAttributes();
                // GetEnumValue maps the element text through the same label array that ToXml
                // indexes, and its result is cast to the enum.
                obj.m_ProgramType = (ZenteLor.ProgramType)s.GetEnumValue(EnumLabels.aProgramType);
                s.Ensure(14);
                if ((*(uint*) (s.m_aw + s.m_dwIdx) - 0x2F003C
                     | *(uint*) (s.m_aw + s.m_dwIdx + 2) - 0x720050
                     | *(uint*) (s.m_aw + s.m_dwIdx + 4) - 0x67006F
                     | *(uint*) (s.m_aw + s.m_dwIdx + 6) - 0x610072
                     | *(uint*) (s.m_aw + s.m_dwIdx + 8) - 0x54006D
                     | *(uint*) (s.m_aw + s.m_dwIdx + 10) - 0x700079
                     | (uint) s.m_aw[s.m_dwIdx + 12] - 0x65)
                     != 0)
                {
                    s.SkipUnknownElements(ProgramType);
                }
	            s.m_dwIdx += 13;	// Skip close tag (assumed no attributes)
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
                 throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, ProgramType);
            }
            s.m_nTOS --;

            const string PT = "PT";

            s.m_nTOS ++;
            s.m_asTagStack[s.m_nTOS] = PT;

            s.Ensure(PT.Length + 2);

            // With a two-character name, the tag is compared character by character instead of
            // with 32-bit reads. Ensure(4) covers '<', both characters and the end-of-name test.
            if (s.m_aw[s.m_dwIdx] == '<'
                && ((s.m_aw[s.m_dwIdx + 1] == 'P' && s.m_aw[s.m_dwIdx + 2] == 'T')
                    && s.bIsEndOfName(3)))
            {
	            s.m_dwIdx += 3;	// Skip open tag name
                s.SkipAttributes();
                obj.m_PT = (ZenteLor.PrgType)s.GetEnumValue(EnumLabels.aPrgType);
                s.Ensure(5);
                // Five characters: the four of '</' plus the name, and one for '>'.
                if (((s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == '/' && s.m_aw[s.m_dwIdx + 2] == 'P' && s.m_aw[s.m_dwIdx + 3] == 'T') == false))
                {
                    s.SkipUnknownElements(PT);
                }
	            s.m_dwIdx += 4;	// Skip close tag (assumed no attributes)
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
                 throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, PT);
            }
            s.m_nTOS --;

            const string Location = "Location";

            s.m_nTOS ++;
            s.m_asTagStack[s.m_nTOS] = Location;

            s.Ensure(Location.Length + 2);

            // Location is optional like SegmentName. When it is found, its flag is set below so a
            // round trip writes it back.
            if (s.m_aw[s.m_dwIdx] == '<'
                && s.m_aw[s.m_dwIdx + 3] == 'c'
                && ((*(uint*) (s.m_aw + s.m_dwIdx + 1) - 0x6F004C
                   | *(uint*) (s.m_aw + s.m_dwIdx + 3) - 0x610063
                   | *(uint*) (s.m_aw + s.m_dwIdx + 5) - 0x690074
                   | *(uint*) (s.m_aw + s.m_dwIdx + 7) - 0x6E006F))
                    == 0
                && s.bIsEndOfName(9))
            {
	            s.m_dwIdx += 9;	// Skip open tag name
                s.SkipAttributes();
                obj.m_Location = (ZenteLor.Location)s.GetEnumValue(EnumLabels.aLocation);
                obj.m_LocationSpecified = true;
                s.Ensure(11);
                if ((*(uint*) (s.m_aw + s.m_dwIdx) - 0x2F003C
                     | *(uint*) (s.m_aw + s.m_dwIdx + 2) - 0x6F004C
                     | *(uint*) (s.m_aw + s.m_dwIdx + 4) - 0x610063
                     | *(uint*) (s.m_aw + s.m_dwIdx + 6) - 0x690074
                     | *(uint*) (s.m_aw + s.m_dwIdx + 8) - 0x6E006F)
                     != 0)
                {
                    s.SkipUnknownElements(Location);
                }
	            s.m_dwIdx += 10;	// Skip close tag (assumed no attributes)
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
            // The element's own close tag is not consumed here; bScanEndTag tells the caller
            // whether one follows.
            s.m_nTOS --;
            return obj;
        }
        #endregion
    }
}
