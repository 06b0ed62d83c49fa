/*
 * Holds a data-type definition made of two optional MO_DATA_DEF_PROPS_T blocks and optional lower
 * and upper double limits, and converts it to and from XML text. ToXml writes whichever parts are
 * present inside an element named by the caller, and hands each nested block to
 * MO_DATA_DEF_PROPS_T.ToXml. FromXml reads the same parts back from an XmlScanner cursor in one
 * fixed order. Each double has a companion Specified flag that decides whether it is written, and
 * the parser sets that flag when it reads the value.
 */
namespace MELRELOR
{
    using System.Xml;
    using System.Xml.Serialization;
    using XmlHelper;

    public class MO_DATATYPE_DEF_T
    {
        protected MO_DATA_DEF_PROPS_T m_SIM_DATA_DEF_PROPS;

        protected MO_DATA_DEF_PROPS_T m_SW_DATA_DEF_PROPS;

        protected double m_LOWER_LIMIT;

        /// <summary>
        /// Paired with m_LOWER_LIMIT; the value is written only when this flag is true, so a limit
        /// of 0 and an absent limit stay distinct.
        /// </summary>
        protected bool m_LOWER_LIMITSpecified;

        protected double m_UPPER_LIMIT;

        protected bool m_UPPER_LIMITSpecified;

        public MO_DATA_DEF_PROPS_T SIM_DATA_DEF_PROPS
        {
            get { return m_SIM_DATA_DEF_PROPS; }
            set { m_SIM_DATA_DEF_PROPS = value; }
        }

        public MO_DATA_DEF_PROPS_T SW_DATA_DEF_PROPS
        {
            get { return m_SW_DATA_DEF_PROPS; }
            set { m_SW_DATA_DEF_PROPS = value; }
        }

        public double LOWER_LIMIT
        {
            get { return m_LOWER_LIMIT; }
            // Assigning a limit marks it present; setting LOWER_LIMITSpecified to false afterwards
            // drops it from the output but keeps the value.
            set { m_LOWER_LIMIT = value; m_LOWER_LIMITSpecified = true; }
        }

        public bool LOWER_LIMITSpecified
        {
            get { return m_LOWER_LIMITSpecified; }
            set { m_LOWER_LIMITSpecified = value; }
        }

        public double UPPER_LIMIT
        {
            get { return m_UPPER_LIMIT; }
            set { m_UPPER_LIMIT = value; m_UPPER_LIMITSpecified = true; }
        }

        public bool UPPER_LIMITSpecified
        {
            get { return m_UPPER_LIMITSpecified; }
            set { m_UPPER_LIMITSpecified = value; }
        }


        /// <summary>
        /// Writes the opening sTag element and CRLF, then the children in the order FromXml
        /// expects, then the closing tag; Ensure reserves buffer room before each run of
        /// InternalAppend calls.
        /// </summary>
        internal void ToXml(XmlStreamWriter sbXml, string sTag)
        {
int iLen = 2 + 3 +  + sTag.Length;
sbXml.Ensure((uint)iLen);
sbXml.InternalAppend('<');
sbXml.InternalAppend(sTag);
sbXml.InternalAppend('>','\r','\n');
			if (m_SIM_DATA_DEF_PROPS != null)
			{
				m_SIM_DATA_DEF_PROPS.ToXml(sbXml,"SIM-DATA-DEF-PROPS");
			}
			if (m_SW_DATA_DEF_PROPS != null)
			{
				m_SW_DATA_DEF_PROPS.ToXml(sbXml,"SW-DATA-DEF-PROPS");
			}
			if (m_LOWER_LIMITSpecified)
			{
sbXml.Append("<LOWER-LIMIT>");
// XmlConvert formats the double culture-invariantly, so 1.5 is written as "1.5" whatever the
// current locale.
sbXml.Append(XmlConvert.ToString(m_LOWER_LIMIT));
sbXml.Append("</LOWER-LIMIT>\r\n");
			}
			if (m_UPPER_LIMITSpecified)
			{
sbXml.Append("<UPPER-LIMIT>");
sbXml.Append(XmlConvert.ToString(m_UPPER_LIMIT));
sbXml.Append("</UPPER-LIMIT>\r\n");
			}
iLen = 2 + 3 +  + sTag.Length;
sbXml.Ensure((uint)iLen);
sbXml.InternalAppend('<','/');
sbXml.InternalAppend(sTag);
sbXml.InternalAppend('>','\r','\n');
        }

        /// <summary>
        /// Called with the scanner just past the element name and returns a new object whose unread
        /// parts stay null or unspecified. bScanEndTag is true when the open tag ends directly in
        /// '&gt;', and otherwise is whatever bSkipAttributesAndCloseTag returns.
        /// </summary>
        internal static MO_DATATYPE_DEF_T FromXml(XmlScanner s, out bool bScanEndTag)
        {
			unsafe
			{
				MO_DATATYPE_DEF_T ojOut = new MO_DATATYPE_DEF_T();
				bScanEndTag = true;

				if (s.m_aw[s.m_dwIdx] != '>')
				{
					bScanEndTag = s.bSkipAttributesAndCloseTag();
				}
				else
				{
					s.m_dwIdx++;
				}
				s.SkipWhitespace();
				// When bScanEndTag is false, no child is read. Otherwise children are matched at
				// the cursor in a fixed order, and a child that is absent or out of order fails
				// its test, so the next child is tried at the same position.
				if (bScanEndTag)
				{
s.m_nTOS++;
s.m_asTagStack[s.m_nTOS]="SIM-DATA-DEF-PROPS";
s.Ensure(20);
// Compares the characters at the cursor against fixed values, two chars per 32-bit read. The OR of
// all the differences is zero only when every word matches, and bIsEndOfName then checks that the
// name ends at that point.
if ((((int)*(uint*)(s.m_aw+(s.m_dwIdx))-0x53003c) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+2))-0x4d0049) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+4))-0x44002d) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+6))-0x540041) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+8))-0x2d0041) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+10))-0x450044) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+12))-0x2d0046) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+14))-0x520050) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+16))-0x50004f) | 
	((int)((int)*(ushort*)(s.m_aw+(s.m_dwIdx+18))-0x53)) ) == 0)
if (s.bIsEndOfName(19))
{
s.m_dwIdx += 19;
bool bContinue=false;
ojOut.m_SIM_DATA_DEF_PROPS = MO_DATA_DEF_PROPS_T.FromXml(s,out bContinue);
// When the nested parse sets bContinue, a closing tag is expected next and is matched and stepped
// over here; when it is false, only whitespace is skipped.
if (bContinue)
{
s.Ensure(21);
if ((((int)*(uint*)(s.m_aw+(s.m_dwIdx))-0x2f003c) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+2))-0x490053) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+4))-0x2d004d) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+6))-0x410044) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+8))-0x410054) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+10))-0x44002d) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+12))-0x460045) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+14))-0x50002d) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+16))-0x4f0052) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+18))-0x530050)) !=0)
{
// A mismatch goes to SkipUnknownElements with the child's name before the cursor moves past the
// closing name.
s.SkipUnknownElements("SIM-DATA-DEF-PROPS");
}
s.m_dwIdx += 20;
// Anything other than '>' after the closing name is passed to CloseTag; otherwise the '>' itself
// is consumed.
if (s.m_aw[s.m_dwIdx] != '>')
{
s.CloseTag();
}
else
{
s.m_dwIdx++;
}
s.SkipWhitespace();
}
else
{
s.SkipWhitespace();
}
}
// The pop followed by a push keeps the tag stack one level above this element, holding the current
// child's name while that child is tried.
s.m_nTOS--;
					s.m_nTOS++;
					s.m_asTagStack[s.m_nTOS] = "SW-DATA-DEF-PROPS";
					s.Ensure(19);
						if ((((int)*(uint*)(s.m_aw + (s.m_dwIdx)) - 0x53003c) |
							((int)*(uint*)(s.m_aw + (s.m_dwIdx + 2)) - 0x2d0057) |
							((int)*(uint*)(s.m_aw + (s.m_dwIdx + 4)) - 0x410044) |
							((int)*(uint*)(s.m_aw + (s.m_dwIdx + 6)) - 0x410054) |
							((int)*(uint*)(s.m_aw + (s.m_dwIdx + 8)) - 0x44002d) |
							((int)*(uint*)(s.m_aw + (s.m_dwIdx + 10)) - 0x460045) |
							((int)*(uint*)(s.m_aw + (s.m_dwIdx + 12)) - 0x50002d) |
							((int)*(uint*)(s.m_aw + (s.m_dwIdx + 14)) - 0x4f0052) |
							((int)*(uint*)(s.m_aw + (s.m_dwIdx + 16)) - 0x530050) ) == 0)
						if (s.bIsEndOfName(18))
						{
							s.m_dwIdx += 18;
							bool bContinue = false;
							ojOut.m_SW_DATA_DEF_PROPS = MO_DATA_DEF_PROPS_T.FromXml(s, out bContinue);
							if (bContinue)
							{
								s.Ensure(20);
								if ((((int)*(uint*)(s.m_aw + (s.m_dwIdx)) - 0x2f003c) |
									((int)*(uint*)(s.m_aw + (s.m_dwIdx + 2)) - 0x570053) |
									((int)*(uint*)(s.m_aw + (s.m_dwIdx + 4)) - 0x44002d) |
									((int)*(uint*)(s.m_aw + (s.m_dwIdx + 6)) - 0x540041) |
									((int)*(uint*)(s.m_aw + (s.m_dwIdx + 8)) - 0x2d0041) |
									((int)*(uint*)(s.m_aw + (s.m_dwIdx + 10)) - 0x450044) |
									((int)*(uint*)(s.m_aw + (s.m_dwIdx + 12)) - 0x2d0046) |
									((int)*(uint*)(s.m_aw + (s.m_dwIdx + 14)) - 0x520050) |
									((int)*(uint*)(s.m_aw + (s.m_dwIdx + 16)) - 0x50004f) |
									((int)((int)*(ushort*)(s.m_aw + (s.m_dwIdx + 18)) - 0x53)) ) != 0)
								{
									s.SkipUnknownElements("SW-DATA-DEF-PROPS");
								}
								s.m_dwIdx += 19;
								if (s.m_aw[s.m_dwIdx] != '>')
								{
									s.CloseTag();
								}
								else
								{
									s.m_dwIdx++;
								}
								s.SkipWhitespace();
							}
							else
							{
								s.SkipWhitespace();
							}
						}
				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS]="LOWER-LIMIT";
s.Ensure(13);
if ((((int)*(uint*)(s.m_aw+(s.m_dwIdx))-0x4c003c) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+2))-0x57004f) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+4))-0x520045) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+6))-0x4c002d) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+8))-0x4d0049) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+10))-0x540049) ) == 0)
if (s.bIsEndOfName(12))
{
s.m_dwIdx += 12;
s.SkipAttributes();
// SkipAttributes runs first so that GetDouble starts at the element text. Reading the value sets
// the Specified flag, so ToXml will write it back.
ojOut.m_LOWER_LIMIT = s.GetDouble();
ojOut.m_LOWER_LIMITSpecified = true;
s.Ensure(14);
if ((((int)*(uint*)(s.m_aw+(s.m_dwIdx))-0x2f003c) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+2))-0x4f004c) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+4))-0x450057) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+6))-0x2d0052) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+8))-0x49004c) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+10))-0x49004d) | 
	((int)((int)*(ushort*)(s.m_aw+(s.m_dwIdx+12))-0x54)) ) !=0)
{
s.SkipUnknownElements("LOWER-LIMIT");
}
s.m_dwIdx += 13;
if (s.m_aw[s.m_dwIdx] != '>')
{
s.CloseTag();
}
else
{
s.m_dwIdx++;
}
s.SkipWhitespace();
}
s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS]="UPPER-LIMIT";
s.Ensure(13);
if ((((int)*(uint*)(s.m_aw+(s.m_dwIdx))-0x55003c) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+2))-0x500050) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+4))-0x520045) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+6))-0x4c002d) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+8))-0x4d0049) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+10))-0x540049) ) == 0)
if (s.bIsEndOfName(12))
{
s.m_dwIdx += 12;
s.SkipAttributes();
ojOut.m_UPPER_LIMIT = s.GetDouble();
ojOut.m_UPPER_LIMITSpecified = true;
s.Ensure(14);
if ((((int)*(uint*)(s.m_aw+(s.m_dwIdx))-0x2f003c) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+2))-0x500055) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+4))-0x450050) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+6))-0x2d0052) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+8))-0x49004c) | 
	((int)*(uint*)(s.m_aw+(s.m_dwIdx+10))-0x49004d) | 
	((int)((int)*(ushort*)(s.m_aw+(s.m_dwIdx+12))-0x54)) ) !=0)
{
s.SkipUnknownElements("UPPER-LIMIT");
}
s.m_dwIdx += 13;
if (s.m_aw[s.m_dwIdx] != '>')
{
s.CloseTag();
}
else
{
s.m_dwIdx++;
}
s.SkipWhitespace();
}
// This final pop returns the stack to its depth on entry. The object is returned even when some or
// all of its children were missing.
s.m_nTOS--;				}

				return ojOut;
			}
		}
	} // class MO_DATATYPE_DEF_T
} // namespace MELRELOR
