using System.Collections.Generic;

namespace MELRELOR
{
#if false // a skeleton of MO_COLLECTION_T; the full class is built from MO_COLLECTION_T.Generated.cs
  // ##################################################################
  public class MO_COLLECTION_T : DDX_REF_T   // abstract
  {
    /// <summary>
    /// CT and the other list fields stay null until an element of that kind is read. Writers treat
    /// null and empty alike.
    /// </summary>
    protected List<MO_CT_T> m_CT;        // minOccurs="0" maxOccurs ="unbounded" -> List
    /// <summary>
    /// VAR is only meaningful when m_VARSpecified is true. The int alone cannot show absence.
    /// </summary>
    protected int m_VAR;         // minOccurs="0", deprecated by Standard
    /// <summary>
    /// Read and write both use this flag. Set it together with VAR, or the value is not written.
    /// </summary>
    protected bool m_VARSpecified;
    protected string m_LINE;      // minOccurs="0" 
    protected string m_LEVEL;     // minOccurs="0" 
    protected string m_REQUESTOR; // minOccurs="0" 
    protected List<DDX_REF_T> m_CHANGE_REQUEST;    // minOccurs="0" maxOccurs="unbounded"

    public List<MO_CT_T> CT    // minOccurs="0" maxOccurs ="unbounded" -> List
    {
      get { return m_CT; }
      set { m_CT = value; }
    }
    public int VAR
    {
      get { return m_VAR; }
      set { m_VAR = value; }
    }
    public bool VARSpecified
    {
      get { return m_VARSpecified; }
      set { m_VARSpecified = value; }
    }
    public string LINE
    {
      get { return m_LINE; }
      set { m_LINE = value; }
    }
    public string LEVEL
    {
      get { return m_LEVEL; }
      set { m_LEVEL = value; }
    }
    public string REQUESTOR
    {
      get { return m_REQUESTOR; }
      set { m_REQUESTOR = value; }
    }
    public List<DDX_REF_T> CHANGE_REQUEST    // minOccurs="0" maxOccurs="unbounded"
    {
      get { return m_CHANGE_REQUEST; }
      set { m_CHANGE_REQUEST = value; }
    }
  }
#endif

  // ##################################################################
  public class MO_CONFIGURABLE_COLLECTION_T : MO_COLLECTION_T
  {
    /// <summary>
    /// These four lists are written after all inherited children, in this order, and read back in
    /// the same order.
    /// </summary>
    protected List<DDX_REF_T> m_CONTAINER;
    protected List<DDX_REF_T> m_COMPOSITION;

    protected List<DDX_REF_T> m_CONFIG_PACKAGE;
    protected List<MO_CONFIGURATION_VALUE_T> m_CONFIGURATION;

    public List<DDX_REF_T> CONTAINER
    {
      get { return m_CONTAINER; }
      set { m_CONTAINER = value; }
    }
    public List<DDX_REF_T> COMPOSITION
    {
      get { return m_COMPOSITION; }
      set { m_COMPOSITION = value; }
    }
    public List<DDX_REF_T> CONFIG_PACKAGE
    {
      get { return m_CONFIG_PACKAGE; }
      set { m_CONFIG_PACKAGE = value; }
    }
    public List<MO_CONFIGURATION_VALUE_T> CONFIGURATION
    {
      get { return m_CONFIGURATION; }
      set { m_CONFIGURATION = value; }
    }
	#region Inherited from MELRELOR::MO_COLLECTION_T (excluding properties)
    /// <summary>
    /// Writes the element with all inherited children first and this class's lists last, ending
    /// with "\r\n" after each tag. sTag is the element name and sType the type the caller declared
    /// for that slot.
    /// </summary>
    internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
    {
        // Reserves room only for the opening tag, which is written with InternalAppend up to the
        // closing '>'. UUID and ID are counted at 8 chars per char to leave room for entity
        // encoding, and the fixed terms cover the literal attribute text and two 64-bit numbers.
        // Example: tag "CONFIGURATION" (13), no UUID, ID of 5 chars gives
        // 1+1+13+2+1+8+30+9+30+8+0+6+40+28+12 = 189. Adding an attribute here means raising this
        // count.
        uint uLen = (uint)(1 + 1 + sTag.Length + 2 * 1 + 1 + 8 + 30 + 9 + 30 + 8 +
			(null == m_UUID ? 0 : m_UUID.Length * 8) + 6 + 
			(null == m_ID ? 0 : m_ID.Length * 8) + 28 + 12);
        sbXml.Ensure(uLen);
        sbXml.InternalAppend('<');
        sbXml.InternalAppend(sTag);
        // xsi:type is written only when the caller declared another type for this slot. A reader
        // of the base type needs it to pick this class.
        if(sType != "MO_CONFIGURABLE-COLLECTION_T")
        {
            sbXml.InternalAppend(" xsi:type=\"MO_CONFIGURABLE-COLLECTION_T\"");
        }
        if(m_DDIDSpecified)
        {
            sbXml.InternalAppend(" DDID=\"");
            sbXml.InternalAppend(m_DDID);
            sbXml.InternalAppend('\"');
        }
        if(m_DDVIDSpecified)
        {
            sbXml.InternalAppend(" DDVID=\"");
            sbXml.InternalAppend(m_DDVID);
            sbXml.InternalAppend('\"');
        }
		if(null != m_UUID)
		{
			sbXml.InternalAppend(" UUID=\"");
			sbXml.EncodeAppend(m_UUID);
			sbXml.InternalAppend('\"');
		}
		// ID is written unconditionally because FromXml rejects an element without it. A null ID
		// passes to EncodeAppend as is.
		sbXml.InternalAppend(" ID=\"");
		sbXml.EncodeAppend(m_ID);
		sbXml.InternalAppend('\"');
        // The header is closed with '>' and not "/>", so the reader always expects children and a
        // closing tag.
        sbXml.InternalAppend('>', '\r', '\n');
		if(null != m_SHORT_NAME)
		{
			m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
		}
		if(null != m_LONG_NAME)
		{
			// Null entries in the list are skipped rather than written as empty elements.
			foreach(LONG_NAME Entry in m_LONG_NAME)
			{
				if(Entry != null)
				{
					Entry.ToXml(sbXml, "LONG-NAME");
				}
			}
		}
		if(null != m_DESC)
		{
			foreach(DESC Entry0 in m_DESC)
			{
				if(Entry0 != null)
				{
					Entry0.ToXml(sbXml, "DESC");
				}
			}
		}
		if(null != m_STA)
		{
			m_STA.ToXml(sbXml, "STA", "DDX_REF_T");
		}
        // VER and REV have no Specified flag and are always written, even when zero. The reader
        // requires both.
        sbXml.Append("<VER>");
		sbXml.Append(m_VER);
		sbXml.Append("</VER>\r\n");
        sbXml.Append("<REV>");
		sbXml.Append(m_REV);
		sbXml.Append("</REV>\r\n");
		if(null != m_CBY)
		{
			m_CBY.ToXml(sbXml, "CBY", "DDX_REF_T");
		}
		if(null != m_CTM)
		{
			sbXml.Append("<CTM>");
			sbXml.EncodeAppend(m_CTM);
            sbXml.Append("</CTM>\r\n");
		}
		if(null != m_UBY)
		{
			m_UBY.ToXml(sbXml, "UBY", "DDX_REF_T");
		}
		if(null != m_UTM)
		{
			sbXml.Append("<UTM>");
			sbXml.EncodeAppend(m_UTM);
            sbXml.Append("</UTM>\r\n");
		}
		if(null != m_PRE_STA)
		{
			m_PRE_STA.ToXml(sbXml, "PRE_STA", "DDX_REF_T");
		}
		if(null != m_REM)
		{
			foreach(DDX_ML_STRING_T Entry1 in m_REM)
			{
				if(Entry1 != null)
				{
					Entry1.ToXml(sbXml, "REM");
				}
			}
		}
		if(null != m_ASAM_SDGS)
		{
			m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
		}
		// The order of these blocks must match the order FromXml scans in. Moving one breaks
		// reading back what was written.
		if(null != m_CT)
		{
			foreach(MO_CT_T Entry2 in m_CT)
			{
				if(Entry2 != null)
				{
					// Passing MO_CT_T as the declared type means a plain MO_CT_T entry gets no
					// xsi:type attribute.
					Entry2.ToXml(sbXml, "CT", "MO_CT_T");
				}
			}
		}
        // VAR is gated on its flag and not on its value, so a value of zero is still written when
        // specified.
        if(m_VARSpecified)
        {
            sbXml.Append("<VAR>");
			sbXml.Append(m_VAR);
			sbXml.Append("</VAR>\r\n");
        }
		if(null != m_LINE)
		{
			sbXml.Append("<LINE>");
			sbXml.EncodeAppend(m_LINE);
            sbXml.Append("</LINE>\r\n");
		}
		if(null != m_LEVEL)
		{
			sbXml.Append("<LEVEL>");
			sbXml.EncodeAppend(m_LEVEL);
            sbXml.Append("</LEVEL>\r\n");
		}
		if(null != m_REQUESTOR)
		{
			sbXml.Append("<REQUESTOR>");
			sbXml.EncodeAppend(m_REQUESTOR);
            sbXml.Append("</REQUESTOR>\r\n");
		}
		if(null != m_CHANGE_REQUEST)
		{
			foreach(DDX_REF_T Entry3 in m_CHANGE_REQUEST)
			{
				if(Entry3 != null)
				{
					// References are written with DDX_REF_T as the declared type. A derived entry
					// therefore gets its own xsi:type, which the reader's type list resolves.
					Entry3.ToXml(sbXml, "CHANGE-REQUEST", "DDX_REF_T");
				}
			}
		}
		if(null != m_CONTAINER)
		{
			foreach(DDX_REF_T Entry4 in m_CONTAINER)
			{
				if(Entry4 != null)
				{
					Entry4.ToXml(sbXml, "CONTAINER", "DDX_REF_T");
				}
			}
		}
		if(null != m_COMPOSITION)
		{
			foreach(DDX_REF_T Entry5 in m_COMPOSITION)
			{
				if(Entry5 != null)
				{
					Entry5.ToXml(sbXml, "COMPOSITION", "DDX_REF_T");
				}
			}
		}
		if(null != m_CONFIG_PACKAGE)
		{
			foreach(DDX_REF_T Entry6 in m_CONFIG_PACKAGE)
			{
				if(Entry6 != null)
				{
					Entry6.ToXml(sbXml, "CONFIG-PACKAGE", "DDX_REF_T");
				}
			}
		}
		if(null != m_CONFIGURATION)
		{
			foreach(MO_CONFIGURATION_VALUE_T Entry7 in m_CONFIGURATION)
			{
				if(Entry7 != null)
				{
					// The declared type string here must match the type name the nested writer
					// compares against, or a needless xsi:type is emitted.
					Entry7.ToXml(sbXml, "CONFIGURATION", "MO_CONFIGURATION-VALUE_T");
				}
			}
		}
        // Covers '<', '/', the tag and ">\r\n". Example: tag "CONFIGURATION" gives 1 + 1 + 13 + 3
        // = 18.
        sbXml.Ensure((uint)(1 + 1 + sTag.Length + 3));
        sbXml.InternalAppend('<');
        sbXml.InternalAppend('/');
        sbXml.InternalAppend(sTag);
        sbXml.InternalAppend('>', '\r', '\n');
    }
	/// <summary>
	/// Called with the scanner just past the element name, positioned on the attribute list. It
	/// returns a new object and reports through bScanEndTag whether the caller still has to consume
	/// a closing tag. Children are read in one fixed order, and an element out of that order is not
	/// picked up by its slot.
	/// </summary>
	internal static unsafe MO_CONFIGURABLE_COLLECTION_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
	{
		MO_CONFIGURABLE_COLLECTION_T Ret = new MO_CONFIGURABLE_COLLECTION_T();
		bool bDDIDRead = false;
		bool bDDVIDRead = false;
		bool bUUIDRead = false;
		bool bIDRead = false;
		// Attributes may come in any order. Each known name may appear at most once, and unknown
		// ones are skipped. The loop ends only on '>' or "/>".
		for(;;)
		{
			s.SkipWhitespace();
			// Six chars covers the longest prefix tested, "DDVID=", so the index reads below stay
			// inside the buffered data.
			s.Ensure(6);
			// m_sCurAttr names the attribute being probed while its value is parsed. It is reset
			// to null once the attribute list is done.
			s.m_sCurAttr = "DDID";
			if(('D' == s.m_aw[s.m_dwIdx]) && ('D' == s.m_aw[s.m_dwIdx + 1]) && ('I' == s.m_aw[s.m_dwIdx + 2]) && ('D' == s.m_aw[s.m_dwIdx + 3]) && ('=' == s.m_aw[s.m_dwIdx + 4]))
			{
			  	s.m_dwIdx += 5;
			  	// A repeated DDID is an error rather than a silent overwrite. The same rule holds
			  	// for DDVID, UUID and ID.
			  	if(bDDIDRead == true) throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DDID");
			  	Ret.m_DDID = s.GetAttrUInt64();
			  	// The Specified flag is what makes ToXml write DDID again. Setting the value alone
			  	// would drop it on output.
			  	Ret.m_DDIDSpecified = true;
				bDDIDRead = true;
			}
			else
			{
				s.m_sCurAttr = "DDVID";
				if(('D' == s.m_aw[s.m_dwIdx]) && ('D' == s.m_aw[s.m_dwIdx + 1]) && ('V' == s.m_aw[s.m_dwIdx + 2]) && ('I' == s.m_aw[s.m_dwIdx + 3]) && ('D' == s.m_aw[s.m_dwIdx + 4]) && ('=' == s.m_aw[s.m_dwIdx + 5]))
				{
				  	s.m_dwIdx += 6;
				  	if(bDDVIDRead == true) throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DDVID");
				  	Ret.m_DDVID = s.GetAttrUInt64();
				  	Ret.m_DDVIDSpecified = true;
					bDDVIDRead = true;
				}
				else
				{
					s.m_sCurAttr = "UUID";
					if(('U' == s.m_aw[s.m_dwIdx]) && ('U' == s.m_aw[s.m_dwIdx + 1]) && ('I' == s.m_aw[s.m_dwIdx + 2]) && ('D' == s.m_aw[s.m_dwIdx + 3]) && ('=' == s.m_aw[s.m_dwIdx + 4]))
					{
					  	s.m_dwIdx += 5;
					  	if(bUUIDRead == true) throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "UUID");
					  	Ret.m_UUID = s.GetAttrString();
						bUUIDRead = true;
					}
					else
					{
						s.m_sCurAttr = "ID";
						// Tested after "DDID=" and "DDVID=". Those start with 'D', so an "ID="
						// match here cannot be the tail of either.
						if(('I' == s.m_aw[s.m_dwIdx]) && ('D' == s.m_aw[s.m_dwIdx + 1]) && ('=' == s.m_aw[s.m_dwIdx + 2]))
						{
						  	s.m_dwIdx += 3;
						  	if(bIDRead == true) throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");
						  	Ret.m_ID = s.GetAttrString();
							bIDRead = true;
						}
						else
						{
							// Anything else is treated as an unknown attribute and skipped, unless
							// the tag is ending.
							if(('>' == s.m_aw[s.m_dwIdx]) || ('/' == s.m_aw[s.m_dwIdx] && '>' == s.m_aw[s.m_dwIdx + 1]))
							{
								break;
							}
							s.SkipAttribute();
						}
					}
				}
			}
		}
		s.m_sCurAttr = null;
		// ID is the only attribute whose absence rejects the element. DDID, DDVID and UUID stay
		// unset when missing.
		if(bIDRead == false) throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "MO_CONFIGURABLE-COLLECTION_T");
		// True means the start tag ended with '>', so children and a closing tag follow. A
		// self-closing tag makes bCloseTag report false, and then no children are read and the
		// caller expects no end tag.
		bScanEndTag = true;
		if(('>' == s.m_aw[s.m_dwIdx]))
		{
			++s.m_dwIdx;
		}
		else
		{
			bScanEndTag = s.bCloseTag();
		}
		s.SkipWhitespace();
		// Child parsing is skipped for a self-closing element. In that case SHORT-NAME, STA, VER
		// and REV are not demanded even though they are required otherwise.
		if(bScanEndTag == true)
		{
			// The slot at m_nTOS holds the name of the child currently expected.
			// SkipUnknownElements uses it to know which closing tag to skip to. Each child block
			// pushes one slot and pops it again, so the stack depth is the same before and after
			// the block.
			++s.m_nTOS;
			s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
			s.Ensure("<SHORT-NAME>".Length);
			// 9 + 2 is the length of "<SHORT-NAME". bIsEndOfName checks that the name really ends
			// there, so a longer tag sharing this prefix does not match.
			if((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 1] == 'S') && (s.m_aw[s.m_dwIdx + 2] == 'H') && (s.m_aw[s.m_dwIdx + 3] == 'O') && (s.m_aw[s.m_dwIdx + 4] == 'R') && (s.m_aw[s.m_dwIdx + 5] == 'T') && (s.m_aw[s.m_dwIdx + 6] == '-') && (s.m_aw[s.m_dwIdx + 7] == 'N') && (s.m_aw[s.m_dwIdx + 8] == 'A') && (s.m_aw[s.m_dwIdx + 9] == 'M') && (s.m_aw[s.m_dwIdx + 10] == 'E') && s.bIsEndOfName(9 + 2))
			{
				s.m_dwIdx += 9 + 2;
				bool bSubNodeEnd;
				Ret.m_SHORT_NAME = SHORT_NAME.FromXml(s, out bSubNodeEnd);
				// False means the child was self-closing. Then there is no "</SHORT-NAME>" to
				// consume.
				if(true == bSubNodeEnd)
				{
		        	s.Ensure("</SHORT-NAME>".Length);
					// When the next text is not the expected closing tag, unread content is
					// skipped up to it. The fixed advance below assumes the scanner then sits on
					// that closing tag.
					if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'S') || (s.m_aw[s.m_dwIdx + 3] != 'H') || (s.m_aw[s.m_dwIdx + 4] != 'O') || (s.m_aw[s.m_dwIdx + 5] != 'R') || (s.m_aw[s.m_dwIdx + 6] != 'T') || (s.m_aw[s.m_dwIdx + 7] != '-') || (s.m_aw[s.m_dwIdx + 8] != 'N') || (s.m_aw[s.m_dwIdx + 9] != 'A') || (s.m_aw[s.m_dwIdx + 10] != 'M') || (s.m_aw[s.m_dwIdx + 11] != 'E'))
					{
						s.SkipUnknownElements(s.m_asTagStack[s.m_nTOS]);
					}
					// 12 is the length of "</SHORT-NAME" without the '>'.
					s.m_dwIdx += 12;
			        // The tag usually ends right away. Otherwise CloseTag consumes whatever
			        // precedes the '>'.
			        if('>' == s.m_aw[s.m_dwIdx])
						s.m_dwIdx++;
			        else
						s.CloseTag();
					s.SkipWhitespace();
				}
				else
				{
					s.SkipWhitespace();
				}
			}
			else
			{
				// SHORT-NAME is the first required child. If anything else comes first, the whole
				// element is rejected.
				throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "SHORT-NAME");
			}
			--s.m_nTOS;
			++s.m_nTOS;
			s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
			// Repeating optional child. The loop stops at the first element that is not LONG-NAME.
			// The list stays null when there are none, so ToXml then writes nothing for it.
			for(;;)
			{
				s.Ensure("<LONG-NAME>".Length);
				if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != 'L') || (s.m_aw[s.m_dwIdx + 2] != 'O') || (s.m_aw[s.m_dwIdx + 3] != 'N') || (s.m_aw[s.m_dwIdx + 4] != 'G') || (s.m_aw[s.m_dwIdx + 5] != '-') || (s.m_aw[s.m_dwIdx + 6] != 'N') || (s.m_aw[s.m_dwIdx + 7] != 'A') || (s.m_aw[s.m_dwIdx + 8] != 'M') || (s.m_aw[s.m_dwIdx + 9] != 'E') || !s.bIsEndOfName(10))
				{
					break;
				}
				s.m_dwIdx += 10;
				if(null == Ret.m_LONG_NAME)
				{
					Ret.m_LONG_NAME = new List<LONG_NAME>();
				}
				bool bSubNodeEnd;
				Ret.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bSubNodeEnd));
				if(true == bSubNodeEnd)
				{
					s.Ensure("</LONG-NAME>".Length);
					if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'L') || (s.m_aw[s.m_dwIdx + 3] != 'O') || (s.m_aw[s.m_dwIdx + 4] != 'N') || (s.m_aw[s.m_dwIdx + 5] != 'G') || (s.m_aw[s.m_dwIdx + 6] != '-') || (s.m_aw[s.m_dwIdx + 7] != 'N') || (s.m_aw[s.m_dwIdx + 8] != 'A') || (s.m_aw[s.m_dwIdx + 9] != 'M') || (s.m_aw[s.m_dwIdx + 10] != 'E'))
					{
						s.SkipUnknownElements(s.m_asTagStack[s.m_nTOS]);
					}
					s.m_dwIdx += 11;
			        if('>' == s.m_aw[s.m_dwIdx])
						s.m_dwIdx++;
			        else
						s.CloseTag();
					s.SkipWhitespace();
				}
				else
				{
					s.SkipWhitespace();
				}
			}
			if(Ret.m_LONG_NAME != null)
			{
				// Capacity is trimmed once the list is complete, since these lists are not
				// expected to grow after loading.
				Ret.m_LONG_NAME.TrimExcess();
			}
			--s.m_nTOS;
			++s.m_nTOS;
			s.m_asTagStack[s.m_nTOS] = "DESC";
			for(;;)
			{
				s.Ensure("<DESC>".Length);
				if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != 'D') || (s.m_aw[s.m_dwIdx + 2] != 'E') || (s.m_aw[s.m_dwIdx + 3] != 'S') || (s.m_aw[s.m_dwIdx + 4] != 'C') || !s.bIsEndOfName(5))
				{
					break;
				}
				s.m_dwIdx += 5;
				if(null == Ret.m_DESC)
				{
					Ret.m_DESC = new List<DESC>();
				}
				bool bSubNodeEnd;
				Ret.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bSubNodeEnd));
				if(true == bSubNodeEnd)
				{
					s.Ensure("</DESC>".Length);
					if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'D') || (s.m_aw[s.m_dwIdx + 3] != 'E') || (s.m_aw[s.m_dwIdx + 4] != 'S') || (s.m_aw[s.m_dwIdx + 5] != 'C'))
					{
						s.SkipUnknownElements(s.m_asTagStack[s.m_nTOS]);
					}
					s.m_dwIdx += 6;
			        if('>' == s.m_aw[s.m_dwIdx])
						s.m_dwIdx++;
			        else
						s.CloseTag();
					s.SkipWhitespace();
				}
				else
				{
					s.SkipWhitespace();
				}
			}
			if(Ret.m_DESC != null)
			{
				Ret.m_DESC.TrimExcess();
			}
			--s.m_nTOS;
			++s.m_nTOS;
			s.m_asTagStack[s.m_nTOS] = "STA";
			s.Ensure("<STA>".Length);
			// STA is required and polymorphic. The concrete class comes from its xsi:type, checked
			// against aTypesDDX_REF_T, with DDX_REF_T as the default.
			if((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 1] == 'S') && (s.m_aw[s.m_dwIdx + 2] == 'T') && (s.m_aw[s.m_dwIdx + 3] == 'A') && s.bIsEndOfName(4))
			{
				s.m_dwIdx += 4;
				// Starts true because a type name not matched by any branch leaves the out value
				// unassigned. In that case m_STA stays null and the end-tag step still runs.
				bool bSubNodeEnd = true;
				// The lists for STA, CBY, UBY and PRE_STA offer fewer concrete types than
				// CHANGE-REQUEST, CONTAINER, COMPOSITION and CONFIG-PACKAGE. The latter also
				// accept MO_IF-ELEM-REF_T, MO_CONFIGURATION-VALUE_T and
				// MO_CONTAINER-SPECIFIC-VALUE_T.
				string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
				if(sXmlType == "DDX_REF_T")
				{
					Ret.m_STA = DDX_REF_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_CT_T")
				{
					Ret.m_STA = MO_CT_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
				{
					Ret.m_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_ACTION-MEMBER-T")
				{
					Ret.m_STA = MO_ACTION_MEMBER_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_CNT-ELEM-REF_T")
				{
					Ret.m_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_CIP-CONFIGURATION_T")
				{
					Ret.m_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
				{
					Ret.m_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_DATA-VARIANT-CONFIG_T")
				{
					Ret.m_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_DATA-VARIANT_T")
				{
					Ret.m_STA = MO_DATA_VARIANT_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_CRITERION-VALUE_T")
				{
					Ret.m_STA = MO_CRITERION_VALUE_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_ENUM-TYPE-REF_T")
				{
					Ret.m_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "CONNECTION-POINT-REF_T")
				{
					Ret.m_STA = CONNECTION_POINT_REF_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "RASTER-SETUP_T")
				{
					Ret.m_STA = RASTER_SETUP_T.FromXml(s, out bSubNodeEnd);
				}
				if(true == bSubNodeEnd)
				{
					s.Ensure("</STA>".Length);
					if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'S') || (s.m_aw[s.m_dwIdx + 3] != 'T') || (s.m_aw[s.m_dwIdx + 4] != 'A'))
					{
						s.SkipUnknownElements(s.m_asTagStack[s.m_nTOS]);
					}
					s.m_dwIdx += 5;
			        if('>' == s.m_aw[s.m_dwIdx])
						s.m_dwIdx++;
			        else
						s.CloseTag();
					s.SkipWhitespace();
				}
				else
				{
					s.SkipWhitespace();
				}
			}
			else
			{
				// STA is required here. A collection without one is rejected.
				throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "STA");
			}
			--s.m_nTOS;
			++s.m_nTOS;
			s.m_asTagStack[s.m_nTOS] = "VER";
			s.Ensure("<VER>".Length);
			if((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 1] == 'V') && (s.m_aw[s.m_dwIdx + 2] == 'E') && (s.m_aw[s.m_dwIdx + 3] == 'R') && s.bIsEndOfName(4))
			{
				s.m_dwIdx += 4;
				// Attributes on the simple VER element are ignored. Only its integer content is
				// kept.
				s.SkipAttributes();
				Ret.m_VER = s.GetInt32();
	        	s.Ensure("</VER>".Length);
				if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'V') || (s.m_aw[s.m_dwIdx + 3] != 'E') || (s.m_aw[s.m_dwIdx + 4] != 'R'))
				{
					s.SkipUnknownElements(s.m_asTagStack[s.m_nTOS]);
				}
				s.m_dwIdx += 5;
		        if('>' == s.m_aw[s.m_dwIdx])
					s.m_dwIdx++;
		        else
					s.CloseTag();
				s.SkipWhitespace();
			}
			else
			{
				// VER and REV are required and are always written by ToXml, which keeps writing
				// and reading symmetric.
				throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "VER");
			}
			--s.m_nTOS;
			++s.m_nTOS;
			s.m_asTagStack[s.m_nTOS] = "REV";
			s.Ensure("<REV>".Length);
			if((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 1] == 'R') && (s.m_aw[s.m_dwIdx + 2] == 'E') && (s.m_aw[s.m_dwIdx + 3] == 'V') && s.bIsEndOfName(4))
			{
				s.m_dwIdx += 4;
				s.SkipAttributes();
				Ret.m_REV = s.GetInt32();
	        	s.Ensure("</REV>".Length);
				if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'R') || (s.m_aw[s.m_dwIdx + 3] != 'E') || (s.m_aw[s.m_dwIdx + 4] != 'V'))
				{
					s.SkipUnknownElements(s.m_asTagStack[s.m_nTOS]);
				}
				s.m_dwIdx += 5;
		        if('>' == s.m_aw[s.m_dwIdx])
					s.m_dwIdx++;
		        else
					s.CloseTag();
				s.SkipWhitespace();
			}
			else
			{
				throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "REV");
			}
			--s.m_nTOS;
			++s.m_nTOS;
			s.m_asTagStack[s.m_nTOS] = "CBY";
			s.Ensure("<CBY>".Length);
			// CBY is optional. When it is absent, no exception is raised and m_CBY stays null.
			if((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 1] == 'C') && (s.m_aw[s.m_dwIdx + 2] == 'B') && (s.m_aw[s.m_dwIdx + 3] == 'Y') && s.bIsEndOfName(4))
			{
				s.m_dwIdx += 4;
				bool bSubNodeEnd = true;
				string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
				if(sXmlType == "DDX_REF_T")
				{
					Ret.m_CBY = DDX_REF_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_CT_T")
				{
					Ret.m_CBY = MO_CT_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
				{
					Ret.m_CBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_ACTION-MEMBER-T")
				{
					Ret.m_CBY = MO_ACTION_MEMBER_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_CNT-ELEM-REF_T")
				{
					Ret.m_CBY = MO_CNT_ELEM_REF_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_CIP-CONFIGURATION_T")
				{
					Ret.m_CBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
				{
					Ret.m_CBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_DATA-VARIANT-CONFIG_T")
				{
					Ret.m_CBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_DATA-VARIANT_T")
				{
					Ret.m_CBY = MO_DATA_VARIANT_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_CRITERION-VALUE_T")
				{
					Ret.m_CBY = MO_CRITERION_VALUE_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_ENUM-TYPE-REF_T")
				{
					Ret.m_CBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "CONNECTION-POINT-REF_T")
				{
					Ret.m_CBY = CONNECTION_POINT_REF_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "RASTER-SETUP_T")
				{
					Ret.m_CBY = RASTER_SETUP_T.FromXml(s, out bSubNodeEnd);
				}
				if(true == bSubNodeEnd)
				{
					s.Ensure("</CBY>".Length);
					if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'C') || (s.m_aw[s.m_dwIdx + 3] != 'B') || (s.m_aw[s.m_dwIdx + 4] != 'Y'))
					{
						s.SkipUnknownElements(s.m_asTagStack[s.m_nTOS]);
					}
					s.m_dwIdx += 5;
			        if('>' == s.m_aw[s.m_dwIdx])
						s.m_dwIdx++;
			        else
						s.CloseTag();
					s.SkipWhitespace();
				}
				else
				{
					s.SkipWhitespace();
				}
			}
			--s.m_nTOS;
			++s.m_nTOS;
			s.m_asTagStack[s.m_nTOS] = "CTM";
			s.Ensure("<CTM>".Length);
			// CTM is kept as raw text and not parsed as a time value. ToXml writes it back
			// encoded.
			if((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 1] == 'C') && (s.m_aw[s.m_dwIdx + 2] == 'T') && (s.m_aw[s.m_dwIdx + 3] == 'M') && s.bIsEndOfName(4))
			{
				s.m_dwIdx += 4;
				s.SkipAttributes();
				Ret.m_CTM = s.GetString();
	        	s.Ensure("</CTM>".Length);
				if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'C') || (s.m_aw[s.m_dwIdx + 3] != 'T') || (s.m_aw[s.m_dwIdx + 4] != 'M'))
				{
					s.SkipUnknownElements(s.m_asTagStack[s.m_nTOS]);
				}
				s.m_dwIdx += 5;
		        if('>' == s.m_aw[s.m_dwIdx])
					s.m_dwIdx++;
		        else
					s.CloseTag();
				s.SkipWhitespace();
			}
			--s.m_nTOS;
			++s.m_nTOS;
			s.m_asTagStack[s.m_nTOS] = "UBY";
			s.Ensure("<UBY>".Length);
			if((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 1] == 'U') && (s.m_aw[s.m_dwIdx + 2] == 'B') && (s.m_aw[s.m_dwIdx + 3] == 'Y') && s.bIsEndOfName(4))
			{
				s.m_dwIdx += 4;
				bool bSubNodeEnd = true;
				string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
				if(sXmlType == "DDX_REF_T")
				{
					Ret.m_UBY = DDX_REF_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_CT_T")
				{
					Ret.m_UBY = MO_CT_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
				{
					Ret.m_UBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_ACTION-MEMBER-T")
				{
					Ret.m_UBY = MO_ACTION_MEMBER_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_CNT-ELEM-REF_T")
				{
					Ret.m_UBY = MO_CNT_ELEM_REF_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_CIP-CONFIGURATION_T")
				{
					Ret.m_UBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
				{
					Ret.m_UBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_DATA-VARIANT-CONFIG_T")
				{
					Ret.m_UBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_DATA-VARIANT_T")
				{
					Ret.m_UBY = MO_DATA_VARIANT_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_CRITERION-VALUE_T")
				{
					Ret.m_UBY = MO_CRITERION_VALUE_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_ENUM-TYPE-REF_T")
				{
					Ret.m_UBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "CONNECTION-POINT-REF_T")
				{
					Ret.m_UBY = CONNECTION_POINT_REF_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "RASTER-SETUP_T")
				{
					Ret.m_UBY = RASTER_SETUP_T.FromXml(s, out bSubNodeEnd);
				}
				if(true == bSubNodeEnd)
				{
					s.Ensure("</UBY>".Length);
					if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'U') || (s.m_aw[s.m_dwIdx + 3] != 'B') || (s.m_aw[s.m_dwIdx + 4] != 'Y'))
					{
						s.SkipUnknownElements(s.m_asTagStack[s.m_nTOS]);
					}
					s.m_dwIdx += 5;
			        if('>' == s.m_aw[s.m_dwIdx])
						s.m_dwIdx++;
			        else
						s.CloseTag();
					s.SkipWhitespace();
				}
				else
				{
					s.SkipWhitespace();
				}
			}
			--s.m_nTOS;
			++s.m_nTOS;
			s.m_asTagStack[s.m_nTOS] = "UTM";
			s.Ensure("<UTM>".Length);
			if((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 1] == 'U') && (s.m_aw[s.m_dwIdx + 2] == 'T') && (s.m_aw[s.m_dwIdx + 3] == 'M') && s.bIsEndOfName(4))
			{
				s.m_dwIdx += 4;
				s.SkipAttributes();
				Ret.m_UTM = s.GetString();
	        	s.Ensure("</UTM>".Length);
				if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'U') || (s.m_aw[s.m_dwIdx + 3] != 'T') || (s.m_aw[s.m_dwIdx + 4] != 'M'))
				{
					s.SkipUnknownElements(s.m_asTagStack[s.m_nTOS]);
				}
				s.m_dwIdx += 5;
		        if('>' == s.m_aw[s.m_dwIdx])
					s.m_dwIdx++;
		        else
					s.CloseTag();
				s.SkipWhitespace();
			}
			--s.m_nTOS;
			++s.m_nTOS;
			s.m_asTagStack[s.m_nTOS] = "PRE_STA";
			s.Ensure("<PRE_STA>".Length);
			if((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 1] == 'P') && (s.m_aw[s.m_dwIdx + 2] == 'R') && (s.m_aw[s.m_dwIdx + 3] == 'E') && (s.m_aw[s.m_dwIdx + 4] == '_') && (s.m_aw[s.m_dwIdx + 5] == 'S') && (s.m_aw[s.m_dwIdx + 6] == 'T') && (s.m_aw[s.m_dwIdx + 7] == 'A') && s.bIsEndOfName(8))
			{
				s.m_dwIdx += 8;
				bool bSubNodeEnd = true;
				string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
				if(sXmlType == "DDX_REF_T")
				{
					Ret.m_PRE_STA = DDX_REF_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_CT_T")
				{
					Ret.m_PRE_STA = MO_CT_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
				{
					Ret.m_PRE_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_ACTION-MEMBER-T")
				{
					Ret.m_PRE_STA = MO_ACTION_MEMBER_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_CNT-ELEM-REF_T")
				{
					Ret.m_PRE_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_CIP-CONFIGURATION_T")
				{
					Ret.m_PRE_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
				{
					Ret.m_PRE_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_DATA-VARIANT-CONFIG_T")
				{
					Ret.m_PRE_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_DATA-VARIANT_T")
				{
					Ret.m_PRE_STA = MO_DATA_VARIANT_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_CRITERION-VALUE_T")
				{
					Ret.m_PRE_STA = MO_CRITERION_VALUE_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "MO_ENUM-TYPE-REF_T")
				{
					Ret.m_PRE_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "CONNECTION-POINT-REF_T")
				{
					Ret.m_PRE_STA = CONNECTION_POINT_REF_T.FromXml(s, out bSubNodeEnd);
				}
				else if(sXmlType == "RASTER-SETUP_T")
				{
					Ret.m_PRE_STA = RASTER_SETUP_T.FromXml(s, out bSubNodeEnd);
				}
				if(true == bSubNodeEnd)
				{
					s.Ensure("</PRE_STA>".Length);
					if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'P') || (s.m_aw[s.m_dwIdx + 3] != 'R') || (s.m_aw[s.m_dwIdx + 4] != 'E') || (s.m_aw[s.m_dwIdx + 5] != '_') || (s.m_aw[s.m_dwIdx + 6] != 'S') || (s.m_aw[s.m_dwIdx + 7] != 'T') || (s.m_aw[s.m_dwIdx + 8] != 'A'))
					{
						s.SkipUnknownElements(s.m_asTagStack[s.m_nTOS]);
					}
					s.m_dwIdx += 9;
			        if('>' == s.m_aw[s.m_dwIdx])
						s.m_dwIdx++;
			        else
						s.CloseTag();
					s.SkipWhitespace();
				}
				else
				{
					s.SkipWhitespace();
				}
			}
			--s.m_nTOS;
			++s.m_nTOS;
			s.m_asTagStack[s.m_nTOS] = "REM";
			for(;;)
			{
				s.Ensure("<REM>".Length);
				if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != 'R') || (s.m_aw[s.m_dwIdx + 2] != 'E') || (s.m_aw[s.m_dwIdx + 3] != 'M') || !s.bIsEndOfName(4))
				{
					break;
				}
				s.m_dwIdx += 4;
				if(null == Ret.m_REM)
				{
					Ret.m_REM = new List<DDX_ML_STRING_T>();
				}
				bool bSubNodeEnd;
				Ret.m_REM.Add(DDX_ML_STRING_T.FromXml(s, out bSubNodeEnd));
				if(true == bSubNodeEnd)
				{
					s.Ensure("</REM>".Length);
					if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'R') || (s.m_aw[s.m_dwIdx + 3] != 'E') || (s.m_aw[s.m_dwIdx + 4] != 'M'))
					{
						s.SkipUnknownElements(s.m_asTagStack[s.m_nTOS]);
					}
					s.m_dwIdx += 5;
			        if('>' == s.m_aw[s.m_dwIdx])
						s.m_dwIdx++;
			        else
						s.CloseTag();
					s.SkipWhitespace();
				}
				else
				{
					s.SkipWhitespace();
				}
			}
			if(Ret.m_REM != null)
			{
				Ret.m_REM.TrimExcess();
			}
			--s.m_nTOS;
			++s.m_nTOS;
			s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
			s.Ensure("<ASAM-SDGS>".Length);
			if((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 1] == 'A') && (s.m_aw[s.m_dwIdx + 2] == 'S') && (s.m_aw[s.m_dwIdx + 3] == 'A') && (s.m_aw[s.m_dwIdx + 4] == 'M') && (s.m_aw[s.m_dwIdx + 5] == '-') && (s.m_aw[s.m_dwIdx + 6] == 'S') && (s.m_aw[s.m_dwIdx + 7] == 'D') && (s.m_aw[s.m_dwIdx + 8] == 'G') && (s.m_aw[s.m_dwIdx + 9] == 'S') && s.bIsEndOfName(10))
			{
				s.m_dwIdx += 10;
				bool bSubNodeEnd;
				Ret.m_ASAM_SDGS = ASAM_SDGS.FromXml(s, out bSubNodeEnd);
				if(true == bSubNodeEnd)
				{
					s.Ensure("</ASAM-SDGS>".Length);
					if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'A') || (s.m_aw[s.m_dwIdx + 3] != 'S') || (s.m_aw[s.m_dwIdx + 4] != 'A') || (s.m_aw[s.m_dwIdx + 5] != 'M') || (s.m_aw[s.m_dwIdx + 6] != '-') || (s.m_aw[s.m_dwIdx + 7] != 'S') || (s.m_aw[s.m_dwIdx + 8] != 'D') || (s.m_aw[s.m_dwIdx + 9] != 'G') || (s.m_aw[s.m_dwIdx + 10] != 'S'))
					{
						s.SkipUnknownElements(s.m_asTagStack[s.m_nTOS]);
					}
					s.m_dwIdx += 11;
			        if('>' == s.m_aw[s.m_dwIdx])
						s.m_dwIdx++;
			        else
						s.CloseTag();
					s.SkipWhitespace();
				}
				else
				{
					s.SkipWhitespace();
				}
			}
			--s.m_nTOS;
			++s.m_nTOS;
			s.m_asTagStack[s.m_nTOS] = "CT";
			for(;;)
			{
				s.Ensure("<CT>".Length);
				if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != 'C') || (s.m_aw[s.m_dwIdx + 2] != 'T') || !s.bIsEndOfName(3))
				{
					break;
				}
				s.m_dwIdx += 3;
				if(null == Ret.m_CT)
				{
					Ret.m_CT = new List<MO_CT_T>();
				}
				bool bSubNodeEnd;
				Ret.m_CT.Add(MO_CT_T.FromXml(s, out bSubNodeEnd));
				if(true == bSubNodeEnd)
				{
					s.Ensure("</CT>".Length);
					if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'C') || (s.m_aw[s.m_dwIdx + 3] != 'T'))
					{
						s.SkipUnknownElements(s.m_asTagStack[s.m_nTOS]);
					}
					s.m_dwIdx += 4;
			        if('>' == s.m_aw[s.m_dwIdx])
						s.m_dwIdx++;
			        else
						s.CloseTag();
					s.SkipWhitespace();
				}
				else
				{
					s.SkipWhitespace();
				}
			}
			if(Ret.m_CT != null)
			{
				Ret.m_CT.TrimExcess();
			}
			--s.m_nTOS;
			++s.m_nTOS;
			s.m_asTagStack[s.m_nTOS] = "VAR";
			s.Ensure("<VAR>".Length);
			// VAR is optional. Only when it is read does VARSpecified get set, which is what makes
			// ToXml emit it again.
			if((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 1] == 'V') && (s.m_aw[s.m_dwIdx + 2] == 'A') && (s.m_aw[s.m_dwIdx + 3] == 'R') && s.bIsEndOfName(4))
			{
				s.m_dwIdx += 4;
				s.SkipAttributes();
				Ret.m_VAR = s.GetInt32();
				// Without this flag a value read here would be lost on the next write, because
				// ToXml checks the flag and not the value.
				Ret.m_VARSpecified = true;
	        	s.Ensure("</VAR>".Length);
				if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'V') || (s.m_aw[s.m_dwIdx + 3] != 'A') || (s.m_aw[s.m_dwIdx + 4] != 'R'))
				{
					s.SkipUnknownElements(s.m_asTagStack[s.m_nTOS]);
				}
				s.m_dwIdx += 5;
		        if('>' == s.m_aw[s.m_dwIdx])
					s.m_dwIdx++;
		        else
					s.CloseTag();
				s.SkipWhitespace();
			}
			--s.m_nTOS;
			++s.m_nTOS;
			s.m_asTagStack[s.m_nTOS] = "LINE";
			s.Ensure("<LINE>".Length);
			if((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 1] == 'L') && (s.m_aw[s.m_dwIdx + 2] == 'I') && (s.m_aw[s.m_dwIdx + 3] == 'N') && (s.m_aw[s.m_dwIdx + 4] == 'E') && s.bIsEndOfName(5))
			{
				s.m_dwIdx += 5;
				s.SkipAttributes();
				Ret.m_LINE = s.GetString();
	        	s.Ensure("</LINE>".Length);
				if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'L') || (s.m_aw[s.m_dwIdx + 3] != 'I') || (s.m_aw[s.m_dwIdx + 4] != 'N') || (s.m_aw[s.m_dwIdx + 5] != 'E'))
				{
					s.SkipUnknownElements(s.m_asTagStack[s.m_nTOS]);
				}
				s.m_dwIdx += 6;
		        if('>' == s.m_aw[s.m_dwIdx])
					s.m_dwIdx++;
		        else
					s.CloseTag();
				s.SkipWhitespace();
			}
			--s.m_nTOS;
			++s.m_nTOS;
			s.m_asTagStack[s.m_nTOS] = "LEVEL";
			s.Ensure("<LEVEL>".Length);
			if((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 1] == 'L') && (s.m_aw[s.m_dwIdx + 2] == 'E') && (s.m_aw[s.m_dwIdx + 3] == 'V') && (s.m_aw[s.m_dwIdx + 4] == 'E') && (s.m_aw[s.m_dwIdx + 5] == 'L') && s.bIsEndOfName(6))
			{
				s.m_dwIdx += 6;
				s.SkipAttributes();
				Ret.m_LEVEL = s.GetString();
	        	s.Ensure("</LEVEL>".Length);
				if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'L') || (s.m_aw[s.m_dwIdx + 3] != 'E') || (s.m_aw[s.m_dwIdx + 4] != 'V') || (s.m_aw[s.m_dwIdx + 5] != 'E') || (s.m_aw[s.m_dwIdx + 6] != 'L'))
				{
					s.SkipUnknownElements(s.m_asTagStack[s.m_nTOS]);
				}
				s.m_dwIdx += 7;
		        if('>' == s.m_aw[s.m_dwIdx])
					s.m_dwIdx++;
		        else
					s.CloseTag();
				s.SkipWhitespace();
			}
			--s.m_nTOS;
			++s.m_nTOS;
			s.m_asTagStack[s.m_nTOS] = "REQUESTOR";
			s.Ensure("<REQUESTOR>".Length);
			if((s.m_aw[s.m_dwIdx] == '<') && (s.m_aw[s.m_dwIdx + 1] == 'R') && (s.m_aw[s.m_dwIdx + 2] == 'E') && (s.m_aw[s.m_dwIdx + 3] == 'Q') && (s.m_aw[s.m_dwIdx + 4] == 'U') && (s.m_aw[s.m_dwIdx + 5] == 'E') && (s.m_aw[s.m_dwIdx + 6] == 'S') && (s.m_aw[s.m_dwIdx + 7] == 'T') && (s.m_aw[s.m_dwIdx + 8] == 'O') && (s.m_aw[s.m_dwIdx + 9] == 'R') && s.bIsEndOfName(10))
			{
				s.m_dwIdx += 10;
				s.SkipAttributes();
				Ret.m_REQUESTOR = s.GetString();
	        	s.Ensure("</REQUESTOR>".Length);
				if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'R') || (s.m_aw[s.m_dwIdx + 3] != 'E') || (s.m_aw[s.m_dwIdx + 4] != 'Q') || (s.m_aw[s.m_dwIdx + 5] != 'U') || (s.m_aw[s.m_dwIdx + 6] != 'E') || (s.m_aw[s.m_dwIdx + 7] != 'S') || (s.m_aw[s.m_dwIdx + 8] != 'T') || (s.m_aw[s.m_dwIdx + 9] != 'O') || (s.m_aw[s.m_dwIdx + 10] != 'R'))
				{
					s.SkipUnknownElements(s.m_asTagStack[s.m_nTOS]);
				}
				s.m_dwIdx += 11;
		        if('>' == s.m_aw[s.m_dwIdx])
					s.m_dwIdx++;
		        else
					s.CloseTag();
				s.SkipWhitespace();
			}
			--s.m_nTOS;
			++s.m_nTOS;
			s.m_asTagStack[s.m_nTOS] = "CHANGE-REQUEST";
			for(;;)
			{
				s.Ensure("<CHANGE-REQUEST>".Length);
				// Fifteen chars match "<CHANGE-REQUEST". The loop accepts any number of entries,
				// each with its own xsi:type.
				if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != 'C') || (s.m_aw[s.m_dwIdx + 2] != 'H') || (s.m_aw[s.m_dwIdx + 3] != 'A') || (s.m_aw[s.m_dwIdx + 4] != 'N') || (s.m_aw[s.m_dwIdx + 5] != 'G') || (s.m_aw[s.m_dwIdx + 6] != 'E') || (s.m_aw[s.m_dwIdx + 7] != '-') || (s.m_aw[s.m_dwIdx + 8] != 'R') || (s.m_aw[s.m_dwIdx + 9] != 'E') || (s.m_aw[s.m_dwIdx + 10] != 'Q') || (s.m_aw[s.m_dwIdx + 11] != 'U') || (s.m_aw[s.m_dwIdx + 12] != 'E') || (s.m_aw[s.m_dwIdx + 13] != 'S') || (s.m_aw[s.m_dwIdx + 14] != 'T') || !s.bIsEndOfName(15))
				{
					break;
				}
				s.m_dwIdx += 15;
				if(null == Ret.m_CHANGE_REQUEST)
				{
					Ret.m_CHANGE_REQUEST = new List<DDX_REF_T>();
				}
				// Same default as for STA. An unmatched type name adds nothing to the list, but
				// its end tag is still consumed.
				bool bSubNodeEnd = true;
				string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
				if(sXmlType == "DDX_REF_T")
				{
					Ret.m_CHANGE_REQUEST.Add(DDX_REF_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_CT_T")
				{
					Ret.m_CHANGE_REQUEST.Add(MO_CT_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
				{
					Ret.m_CHANGE_REQUEST.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_ACTION-MEMBER-T")
				{
					Ret.m_CHANGE_REQUEST.Add(MO_ACTION_MEMBER_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_CNT-ELEM-REF_T")
				{
					Ret.m_CHANGE_REQUEST.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_IF-ELEM-REF_T")
				{
					Ret.m_CHANGE_REQUEST.Add(MO_IF_ELEM_REF_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_CIP-CONFIGURATION_T")
				{
					Ret.m_CHANGE_REQUEST.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
				{
					Ret.m_CHANGE_REQUEST.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_CONFIGURATION-VALUE_T")
				{
					Ret.m_CHANGE_REQUEST.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_CONTAINER-SPECIFIC-VALUE_T")
				{
					Ret.m_CHANGE_REQUEST.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_DATA-VARIANT-CONFIG_T")
				{
					Ret.m_CHANGE_REQUEST.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_DATA-VARIANT_T")
				{
					Ret.m_CHANGE_REQUEST.Add(MO_DATA_VARIANT_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_CRITERION-VALUE_T")
				{
					Ret.m_CHANGE_REQUEST.Add(MO_CRITERION_VALUE_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_ENUM-TYPE-REF_T")
				{
					Ret.m_CHANGE_REQUEST.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "CONNECTION-POINT-REF_T")
				{
					Ret.m_CHANGE_REQUEST.Add(CONNECTION_POINT_REF_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "RASTER-SETUP_T")
				{
					Ret.m_CHANGE_REQUEST.Add(RASTER_SETUP_T.FromXml(s, out bSubNodeEnd));
				}
				if(true == bSubNodeEnd)
				{
					s.Ensure("</CHANGE-REQUEST>".Length);
					if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'C') || (s.m_aw[s.m_dwIdx + 3] != 'H') || (s.m_aw[s.m_dwIdx + 4] != 'A') || (s.m_aw[s.m_dwIdx + 5] != 'N') || (s.m_aw[s.m_dwIdx + 6] != 'G') || (s.m_aw[s.m_dwIdx + 7] != 'E') || (s.m_aw[s.m_dwIdx + 8] != '-') || (s.m_aw[s.m_dwIdx + 9] != 'R') || (s.m_aw[s.m_dwIdx + 10] != 'E') || (s.m_aw[s.m_dwIdx + 11] != 'Q') || (s.m_aw[s.m_dwIdx + 12] != 'U') || (s.m_aw[s.m_dwIdx + 13] != 'E') || (s.m_aw[s.m_dwIdx + 14] != 'S') || (s.m_aw[s.m_dwIdx + 15] != 'T'))
					{
						s.SkipUnknownElements(s.m_asTagStack[s.m_nTOS]);
					}
					s.m_dwIdx += 16;
			        if('>' == s.m_aw[s.m_dwIdx])
						s.m_dwIdx++;
			        else
						s.CloseTag();
					s.SkipWhitespace();
				}
				else
				{
					s.SkipWhitespace();
				}
			}
			if(Ret.m_CHANGE_REQUEST != null)
			{
				Ret.m_CHANGE_REQUEST.TrimExcess();
			}
			--s.m_nTOS;
			++s.m_nTOS;
			s.m_asTagStack[s.m_nTOS] = "CONTAINER";
			for(;;)
			{
				s.Ensure("<CONTAINER>".Length);
				// CONTAINER, COMPOSITION and CONFIG-PACKAGE share the same shape: a repeating,
				// polymorphic DDX_REF_T list read in this fixed order.
				if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != 'C') || (s.m_aw[s.m_dwIdx + 2] != 'O') || (s.m_aw[s.m_dwIdx + 3] != 'N') || (s.m_aw[s.m_dwIdx + 4] != 'T') || (s.m_aw[s.m_dwIdx + 5] != 'A') || (s.m_aw[s.m_dwIdx + 6] != 'I') || (s.m_aw[s.m_dwIdx + 7] != 'N') || (s.m_aw[s.m_dwIdx + 8] != 'E') || (s.m_aw[s.m_dwIdx + 9] != 'R') || !s.bIsEndOfName(10))
				{
					break;
				}
				s.m_dwIdx += 10;
				if(null == Ret.m_CONTAINER)
				{
					Ret.m_CONTAINER = new List<DDX_REF_T>();
				}
				bool bSubNodeEnd = true;
				string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
				if(sXmlType == "DDX_REF_T")
				{
					Ret.m_CONTAINER.Add(DDX_REF_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_CT_T")
				{
					Ret.m_CONTAINER.Add(MO_CT_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
				{
					Ret.m_CONTAINER.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_ACTION-MEMBER-T")
				{
					Ret.m_CONTAINER.Add(MO_ACTION_MEMBER_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_CNT-ELEM-REF_T")
				{
					Ret.m_CONTAINER.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_IF-ELEM-REF_T")
				{
					Ret.m_CONTAINER.Add(MO_IF_ELEM_REF_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_CIP-CONFIGURATION_T")
				{
					Ret.m_CONTAINER.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
				{
					Ret.m_CONTAINER.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_CONFIGURATION-VALUE_T")
				{
					Ret.m_CONTAINER.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_CONTAINER-SPECIFIC-VALUE_T")
				{
					Ret.m_CONTAINER.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_DATA-VARIANT-CONFIG_T")
				{
					Ret.m_CONTAINER.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_DATA-VARIANT_T")
				{
					Ret.m_CONTAINER.Add(MO_DATA_VARIANT_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_CRITERION-VALUE_T")
				{
					Ret.m_CONTAINER.Add(MO_CRITERION_VALUE_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_ENUM-TYPE-REF_T")
				{
					Ret.m_CONTAINER.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "CONNECTION-POINT-REF_T")
				{
					Ret.m_CONTAINER.Add(CONNECTION_POINT_REF_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "RASTER-SETUP_T")
				{
					Ret.m_CONTAINER.Add(RASTER_SETUP_T.FromXml(s, out bSubNodeEnd));
				}
				if(true == bSubNodeEnd)
				{
					s.Ensure("</CONTAINER>".Length);
					if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'C') || (s.m_aw[s.m_dwIdx + 3] != 'O') || (s.m_aw[s.m_dwIdx + 4] != 'N') || (s.m_aw[s.m_dwIdx + 5] != 'T') || (s.m_aw[s.m_dwIdx + 6] != 'A') || (s.m_aw[s.m_dwIdx + 7] != 'I') || (s.m_aw[s.m_dwIdx + 8] != 'N') || (s.m_aw[s.m_dwIdx + 9] != 'E') || (s.m_aw[s.m_dwIdx + 10] != 'R'))
					{
						s.SkipUnknownElements(s.m_asTagStack[s.m_nTOS]);
					}
					s.m_dwIdx += 11;
			        if('>' == s.m_aw[s.m_dwIdx])
						s.m_dwIdx++;
			        else
						s.CloseTag();
					s.SkipWhitespace();
				}
				else
				{
					s.SkipWhitespace();
				}
			}
			if(Ret.m_CONTAINER != null)
			{
				Ret.m_CONTAINER.TrimExcess();
			}
			--s.m_nTOS;
			++s.m_nTOS;
			s.m_asTagStack[s.m_nTOS] = "COMPOSITION";
			for(;;)
			{
				s.Ensure("<COMPOSITION>".Length);
				if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != 'C') || (s.m_aw[s.m_dwIdx + 2] != 'O') || (s.m_aw[s.m_dwIdx + 3] != 'M') || (s.m_aw[s.m_dwIdx + 4] != 'P') || (s.m_aw[s.m_dwIdx + 5] != 'O') || (s.m_aw[s.m_dwIdx + 6] != 'S') || (s.m_aw[s.m_dwIdx + 7] != 'I') || (s.m_aw[s.m_dwIdx + 8] != 'T') || (s.m_aw[s.m_dwIdx + 9] != 'I') || (s.m_aw[s.m_dwIdx + 10] != 'O') || (s.m_aw[s.m_dwIdx + 11] != 'N') || !s.bIsEndOfName(12))
				{
					break;
				}
				s.m_dwIdx += 12;
				if(null == Ret.m_COMPOSITION)
				{
					Ret.m_COMPOSITION = new List<DDX_REF_T>();
				}
				bool bSubNodeEnd = true;
				string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
				if(sXmlType == "DDX_REF_T")
				{
					Ret.m_COMPOSITION.Add(DDX_REF_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_CT_T")
				{
					Ret.m_COMPOSITION.Add(MO_CT_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
				{
					Ret.m_COMPOSITION.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_ACTION-MEMBER-T")
				{
					Ret.m_COMPOSITION.Add(MO_ACTION_MEMBER_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_CNT-ELEM-REF_T")
				{
					Ret.m_COMPOSITION.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_IF-ELEM-REF_T")
				{
					Ret.m_COMPOSITION.Add(MO_IF_ELEM_REF_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_CIP-CONFIGURATION_T")
				{
					Ret.m_COMPOSITION.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
				{
					Ret.m_COMPOSITION.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_CONFIGURATION-VALUE_T")
				{
					Ret.m_COMPOSITION.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_CONTAINER-SPECIFIC-VALUE_T")
				{
					Ret.m_COMPOSITION.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_DATA-VARIANT-CONFIG_T")
				{
					Ret.m_COMPOSITION.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_DATA-VARIANT_T")
				{
					Ret.m_COMPOSITION.Add(MO_DATA_VARIANT_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_CRITERION-VALUE_T")
				{
					Ret.m_COMPOSITION.Add(MO_CRITERION_VALUE_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_ENUM-TYPE-REF_T")
				{
					Ret.m_COMPOSITION.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "CONNECTION-POINT-REF_T")
				{
					Ret.m_COMPOSITION.Add(CONNECTION_POINT_REF_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "RASTER-SETUP_T")
				{
					Ret.m_COMPOSITION.Add(RASTER_SETUP_T.FromXml(s, out bSubNodeEnd));
				}
				if(true == bSubNodeEnd)
				{
					s.Ensure("</COMPOSITION>".Length);
					if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'C') || (s.m_aw[s.m_dwIdx + 3] != 'O') || (s.m_aw[s.m_dwIdx + 4] != 'M') || (s.m_aw[s.m_dwIdx + 5] != 'P') || (s.m_aw[s.m_dwIdx + 6] != 'O') || (s.m_aw[s.m_dwIdx + 7] != 'S') || (s.m_aw[s.m_dwIdx + 8] != 'I') || (s.m_aw[s.m_dwIdx + 9] != 'T') || (s.m_aw[s.m_dwIdx + 10] != 'I') || (s.m_aw[s.m_dwIdx + 11] != 'O') || (s.m_aw[s.m_dwIdx + 12] != 'N'))
					{
						s.SkipUnknownElements(s.m_asTagStack[s.m_nTOS]);
					}
					s.m_dwIdx += 13;
			        if('>' == s.m_aw[s.m_dwIdx])
						s.m_dwIdx++;
			        else
						s.CloseTag();
					s.SkipWhitespace();
				}
				else
				{
					s.SkipWhitespace();
				}
			}
			if(Ret.m_COMPOSITION != null)
			{
				Ret.m_COMPOSITION.TrimExcess();
			}
			--s.m_nTOS;
			++s.m_nTOS;
			s.m_asTagStack[s.m_nTOS] = "CONFIG-PACKAGE";
			for(;;)
			{
				s.Ensure("<CONFIG-PACKAGE>".Length);
				if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != 'C') || (s.m_aw[s.m_dwIdx + 2] != 'O') || (s.m_aw[s.m_dwIdx + 3] != 'N') || (s.m_aw[s.m_dwIdx + 4] != 'F') || (s.m_aw[s.m_dwIdx + 5] != 'I') || (s.m_aw[s.m_dwIdx + 6] != 'G') || (s.m_aw[s.m_dwIdx + 7] != '-') || (s.m_aw[s.m_dwIdx + 8] != 'P') || (s.m_aw[s.m_dwIdx + 9] != 'A') || (s.m_aw[s.m_dwIdx + 10] != 'C') || (s.m_aw[s.m_dwIdx + 11] != 'K') || (s.m_aw[s.m_dwIdx + 12] != 'A') || (s.m_aw[s.m_dwIdx + 13] != 'G') || (s.m_aw[s.m_dwIdx + 14] != 'E') || !s.bIsEndOfName(15))
				{
					break;
				}
				s.m_dwIdx += 15;
				if(null == Ret.m_CONFIG_PACKAGE)
				{
					Ret.m_CONFIG_PACKAGE = new List<DDX_REF_T>();
				}
				bool bSubNodeEnd = true;
				string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
				if(sXmlType == "DDX_REF_T")
				{
					Ret.m_CONFIG_PACKAGE.Add(DDX_REF_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_CT_T")
				{
					Ret.m_CONFIG_PACKAGE.Add(MO_CT_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
				{
					Ret.m_CONFIG_PACKAGE.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_ACTION-MEMBER-T")
				{
					Ret.m_CONFIG_PACKAGE.Add(MO_ACTION_MEMBER_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_CNT-ELEM-REF_T")
				{
					Ret.m_CONFIG_PACKAGE.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_IF-ELEM-REF_T")
				{
					Ret.m_CONFIG_PACKAGE.Add(MO_IF_ELEM_REF_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_CIP-CONFIGURATION_T")
				{
					Ret.m_CONFIG_PACKAGE.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
				{
					Ret.m_CONFIG_PACKAGE.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_CONFIGURATION-VALUE_T")
				{
					Ret.m_CONFIG_PACKAGE.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_CONTAINER-SPECIFIC-VALUE_T")
				{
					Ret.m_CONFIG_PACKAGE.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_DATA-VARIANT-CONFIG_T")
				{
					Ret.m_CONFIG_PACKAGE.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_DATA-VARIANT_T")
				{
					Ret.m_CONFIG_PACKAGE.Add(MO_DATA_VARIANT_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_CRITERION-VALUE_T")
				{
					Ret.m_CONFIG_PACKAGE.Add(MO_CRITERION_VALUE_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "MO_ENUM-TYPE-REF_T")
				{
					Ret.m_CONFIG_PACKAGE.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "CONNECTION-POINT-REF_T")
				{
					Ret.m_CONFIG_PACKAGE.Add(CONNECTION_POINT_REF_T.FromXml(s, out bSubNodeEnd));
				}
				else if(sXmlType == "RASTER-SETUP_T")
				{
					Ret.m_CONFIG_PACKAGE.Add(RASTER_SETUP_T.FromXml(s, out bSubNodeEnd));
				}
				if(true == bSubNodeEnd)
				{
					s.Ensure("</CONFIG-PACKAGE>".Length);
					if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'C') || (s.m_aw[s.m_dwIdx + 3] != 'O') || (s.m_aw[s.m_dwIdx + 4] != 'N') || (s.m_aw[s.m_dwIdx + 5] != 'F') || (s.m_aw[s.m_dwIdx + 6] != 'I') || (s.m_aw[s.m_dwIdx + 7] != 'G') || (s.m_aw[s.m_dwIdx + 8] != '-') || (s.m_aw[s.m_dwIdx + 9] != 'P') || (s.m_aw[s.m_dwIdx + 10] != 'A') || (s.m_aw[s.m_dwIdx + 11] != 'C') || (s.m_aw[s.m_dwIdx + 12] != 'K') || (s.m_aw[s.m_dwIdx + 13] != 'A') || (s.m_aw[s.m_dwIdx + 14] != 'G') || (s.m_aw[s.m_dwIdx + 15] != 'E'))
					{
						s.SkipUnknownElements(s.m_asTagStack[s.m_nTOS]);
					}
					s.m_dwIdx += 16;
			        if('>' == s.m_aw[s.m_dwIdx])
						s.m_dwIdx++;
			        else
						s.CloseTag();
					s.SkipWhitespace();
				}
				else
				{
					s.SkipWhitespace();
				}
			}
			if(Ret.m_CONFIG_PACKAGE != null)
			{
				Ret.m_CONFIG_PACKAGE.TrimExcess();
			}
			--s.m_nTOS;
			++s.m_nTOS;
			s.m_asTagStack[s.m_nTOS] = "CONFIGURATION";
			for(;;)
			{
				s.Ensure("<CONFIGURATION>".Length);
				// CONFIGURATION entries are not polymorphic. Each is read as
				// MO_CONFIGURATION_VALUE_T, with no xsi:type lookup.
				if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != 'C') || (s.m_aw[s.m_dwIdx + 2] != 'O') || (s.m_aw[s.m_dwIdx + 3] != 'N') || (s.m_aw[s.m_dwIdx + 4] != 'F') || (s.m_aw[s.m_dwIdx + 5] != 'I') || (s.m_aw[s.m_dwIdx + 6] != 'G') || (s.m_aw[s.m_dwIdx + 7] != 'U') || (s.m_aw[s.m_dwIdx + 8] != 'R') || (s.m_aw[s.m_dwIdx + 9] != 'A') || (s.m_aw[s.m_dwIdx + 10] != 'T') || (s.m_aw[s.m_dwIdx + 11] != 'I') || (s.m_aw[s.m_dwIdx + 12] != 'O') || (s.m_aw[s.m_dwIdx + 13] != 'N') || !s.bIsEndOfName(14))
				{
					break;
				}
				s.m_dwIdx += 14;
				if(null == Ret.m_CONFIGURATION)
				{
					Ret.m_CONFIGURATION = new List<MO_CONFIGURATION_VALUE_T>();
				}
				bool bSubNodeEnd;
				Ret.m_CONFIGURATION.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bSubNodeEnd));
				if(true == bSubNodeEnd)
				{
					s.Ensure("</CONFIGURATION>".Length);
					if((s.m_aw[s.m_dwIdx] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'C') || (s.m_aw[s.m_dwIdx + 3] != 'O') || (s.m_aw[s.m_dwIdx + 4] != 'N') || (s.m_aw[s.m_dwIdx + 5] != 'F') || (s.m_aw[s.m_dwIdx + 6] != 'I') || (s.m_aw[s.m_dwIdx + 7] != 'G') || (s.m_aw[s.m_dwIdx + 8] != 'U') || (s.m_aw[s.m_dwIdx + 9] != 'R') || (s.m_aw[s.m_dwIdx + 10] != 'A') || (s.m_aw[s.m_dwIdx + 11] != 'T') || (s.m_aw[s.m_dwIdx + 12] != 'I') || (s.m_aw[s.m_dwIdx + 13] != 'O') || (s.m_aw[s.m_dwIdx + 14] != 'N'))
					{
						s.SkipUnknownElements(s.m_asTagStack[s.m_nTOS]);
					}
					s.m_dwIdx += 15;
			        if('>' == s.m_aw[s.m_dwIdx])
						s.m_dwIdx++;
			        else
						s.CloseTag();
					s.SkipWhitespace();
				}
				else
				{
					s.SkipWhitespace();
				}
			}
			if(Ret.m_CONFIGURATION != null)
			{
				Ret.m_CONFIGURATION.TrimExcess();
			}
			// This final pop restores m_nTOS to its value on entry, which the caller relies on for
			// its own stack slot.
			--s.m_nTOS;
		}
		return Ret;
	}
    #endregion
  }  // public class MO_CONFIGURABLE_COLLECTION_T : MO_COLLECTION_T


}
