/*
 * Holds one ASAM-COMPANY-DATA record (a required ID attribute, an optional OID attribute and
 * optional child elements) and converts it to and from XML. ToXml writes the attributes and then
 * each non-null child in a fixed order, handing nested types to their own ToXml with the element
 * name. FromXml reads from an XmlScanner positioned just after the element name. It collects the
 * attributes, then tries each child once in that same order, advancing m_dwIdx and replacing the
 * top entry of m_asTagStack with the name it expects. Its out flag tells the caller whether a
 * closing tag still has to be consumed.
 */
using XmlStreamWriter = XmlHelper.XmlStreamWriter;
using XmlScanner = XmlHelper.XmlScanner;
using XmlScanException = XmlHelper.XmlScanException;

namespace MELRELOR
{
public class ASAM_COMPANY_DATA
{
	// ID = xsd:ID

	protected string m_ID; // REQUIRED
	/// <summary>
	/// FromXml throws when the ID attribute is absent, and ToXml writes the ID attribute
	/// unconditionally, so this is the one member every read and write depends on.
	/// </summary>
	public string ID
	{
		get { return m_ID; }
		set { m_ID = value; }
	}

	// OID = xsd:string

	protected string m_OID; // OPTIONAL
	public string OID
	{
		get { return m_OID; }
		set { m_OID = value; }
	}

	// SHORT-NAME = MELRELOR.SHORT_NAME

	protected SHORT_NAME m_SHORT_NAME; // OPTIONAL
	/// <summary>
	/// ToXml omits this when null, but FromXml requires the element whenever the parent has content
	/// and throws ElementNotOptional without it.
	/// </summary>
	public SHORT_NAME SHORT_NAME
	{
		get { return m_SHORT_NAME; }
		set { m_SHORT_NAME = value; }
	}

	// LONG-NAME = MELRELOR.LONG_NAME

	protected LONG_NAME m_LONG_NAME; // OPTIONAL
	public LONG_NAME LONG_NAME
	{
		get { return m_LONG_NAME; }
		set { m_LONG_NAME = value; }
	}

	// DESC = MELRELOR.DESC

	protected DESC m_DESC; // OPTIONAL
	public DESC DESC
	{
		get { return m_DESC; }
		set { m_DESC = value; }
	}

	// CATEGORY = CT_CATEGORY_LINE

	protected string m_CATEGORY; // OPTIONAL
	/// <summary>
	/// Plain text, written and read directly as CATEGORY element content rather than through a
	/// nested type.
	/// </summary>
	public string CATEGORY
	{
		get { return m_CATEGORY; }
		set { m_CATEGORY = value; }
	}

	// ROLES = MELRELOR.ROLES

	protected ROLES m_ROLES; // OPTIONAL
	public ROLES ROLES
	{
		get { return m_ROLES; }
		set { m_ROLES = value; }
	}

	// TEAM-MEMBERS = MELRELOR.TEAM_MEMBERS

	protected TEAM_MEMBERS m_TEAM_MEMBERS; // OPTIONAL
	public TEAM_MEMBERS TEAM_MEMBERS
	{
		get { return m_TEAM_MEMBERS; }
		set { m_TEAM_MEMBERS = value; }
	}

	// COMPANY-SPECIFIC-INFO = MELRELOR.COMPANY_SPECIFIC_INFO

	protected COMPANY_SPECIFIC_INFO m_COMPANY_SPECIFIC_INFO; // OPTIONAL
	public COMPANY_SPECIFIC_INFO COMPANY_SPECIFIC_INFO
	{
		get { return m_COMPANY_SPECIFIC_INFO; }
		set { m_COMPANY_SPECIFIC_INFO = value; }
	}

	/// <summary>
	/// Reserves space for the opening tag and both attributes up front; the fixed 6 covers the
	/// space, ID, '=' and both quotes, 7 does the same for OID, and each value gets eight units per
	/// character. For tag "X", ID "ab" and no OID, that is (5+1) + (6+16) + 7 = 35.
	/// </summary>
	internal void ToXml(XmlStreamWriter sbXml, string sTag)
	{
		int iReqLen = (5+sTag.Length) +
			// ID
			(6 + (m_ID != null ? m_ID.Length*8 : 0)) +
			// OID (OPTIONAL)
			(7 + (m_OID != null ? m_OID.Length*8 : 0))
			;
		sbXml.Ensure((uint)iReqLen);
		sbXml.InternalAppend('<');
		sbXml.InternalAppend(sTag);
		// ID
		sbXml.InternalAppend(" ID=\"");
		sbXml.EncodeAppend(m_ID);
		sbXml.InternalAppend('"');
		// OID (OPTIONAL)
		if (m_OID != null)
		{
			sbXml.InternalAppend(" OID=\"");
			sbXml.EncodeAppend(m_OID);
			sbXml.InternalAppend('"');
		}
		sbXml.InternalAppend('>', '\r' ,'\n');
		// SHORT-NAME (OPTIONAL)
		if (m_SHORT_NAME != null)
		{
			m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
		}
		// LONG-NAME (OPTIONAL)
		if (m_LONG_NAME != null)
		{
			m_LONG_NAME.ToXml(sbXml, "LONG-NAME");
		}
		// DESC (OPTIONAL)
		if (m_DESC != null)
		{
			m_DESC.ToXml(sbXml, "DESC");
		}
		// CATEGORY (OPTIONAL)
		if (m_CATEGORY != null)
		{
			sbXml.Append("<CATEGORY>");
			sbXml.EncodeAppend(m_CATEGORY);
			sbXml.Append("</CATEGORY>\r\n");
		}
		// ROLES (OPTIONAL)
		if (m_ROLES != null)
		{
			m_ROLES.ToXml(sbXml, "ROLES");
		}
		// TEAM-MEMBERS (OPTIONAL)
		if (m_TEAM_MEMBERS != null)
		{
			m_TEAM_MEMBERS.ToXml(sbXml, "TEAM-MEMBERS");
		}
		// COMPANY-SPECIFIC-INFO (OPTIONAL)
		if (m_COMPANY_SPECIFIC_INFO != null)
		{
			m_COMPANY_SPECIFIC_INFO.ToXml(sbXml, "COMPANY-SPECIFIC-INFO");
		}
		// The nested ToXml calls may have used up the earlier reservation, so the closing tag gets
		// its own Ensure: '<', '/', tag, '>', CR and LF come to exactly 5 plus the tag length.
		sbXml.Ensure((uint)(5+sTag.Length));
		sbXml.InternalAppend('<','/');
		sbXml.InternalAppend(sTag);
		sbXml.InternalAppend('>', '\r' ,'\n');
	}

	/// <summary>
	/// Expects the scanner just past the element name inside the start tag. It returns the filled
	/// object and sets bScanEndTag to true when content follows and the caller must match the end
	/// tag; false comes from bCloseTag.
	/// </summary>
	internal static unsafe ASAM_COMPANY_DATA FromXml(XmlScanner s, out bool bScanEndTag)
	{
		ASAM_COMPANY_DATA ss = new ASAM_COMPANY_DATA();
		bool bFound_ID = false;
		/* OPTIONAL ATTRIBUTES */
		bool bFound_OID = false;
		// Each pass skips whitespace and tests ID, then OID; any other attribute goes through
		// SkipAttribute. The loop ends only at '>' or '/>'. m_sCurAttr names the attribute under
		// test and is cleared once the loop ends.
		while (true)
		{
			s.SkipWhitespace();
			// Ensure(4) covers the widest read in this pass, units 0 to 3 in the OID test.
			s.Ensure(4);
			s.m_sCurAttr = "ID";
			// Reads two UTF-16 units as one uint and a third unit on its own; on a match it
			// advances past those three units before GetAttrString reads the value.
			if (*((uint*)((ushort*)(s.m_aw) + s.m_dwIdx)) == 0x00440049u
			    && *((ushort*)(s.m_aw) + s.m_dwIdx + 2) == 0x003d)
			{
				s.m_dwIdx += 3;
				// A repeated attribute throws AttributeAlreadyDefined rather than overwriting the
				// first value.
				if (bFound_ID) throw new XmlScanException
					(
						XmlHelper.Error.AttributeAlreadyDefined,
						"ID"
					);
				ss.m_ID = s.GetAttrString();
				bFound_ID = true;
				continue;
			}
			s.m_sCurAttr = "OID";
			// The one-unit test at offset 0 rejects most input before the two uint reads, which
			// together cover four units; a match advances by four.
			if (*((ushort*)(s.m_aw) + s.m_dwIdx + 0) == 0x004f
			 && *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 0)) == 0x0049004Fu
			 && *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 2)) == 0x003d0044u
			   )
			{
				s.m_dwIdx += 4;
				if (bFound_OID) throw new XmlScanException
					(
						XmlHelper.Error.AttributeAlreadyDefined,
						"OID"
					);
				ss.m_OID = s.GetAttrString();
				bFound_OID = true;
				continue;
			}
			if (*((ushort*)(s.m_aw) + s.m_dwIdx) == (ushort)'>'
			    || *((ushort*)(s.m_aw) + s.m_dwIdx) == (ushort)'/' && *((ushort*)(s.m_aw) + s.m_dwIdx + 1) == (ushort)'>')
			{
				break;
			}
			s.SkipAttribute();
		}
		s.m_sCurAttr = null;
		// ID is checked only after all attributes are read, so its position within the start tag
		// does not matter.
		if (! bFound_ID)
		{
			throw new XmlScanException(XmlHelper.Error.MissingAttributeInClass, "ASAM-COMPANY-DATA");
		}
		// '>' means content follows; otherwise bCloseTag decides, and a false result skips every
		// child test, returning an object that holds only its attributes.
		bScanEndTag = true;
		if (*((ushort*)(s.m_aw) + s.m_dwIdx) == (ushort)'>')
		{
			++s.m_dwIdx;
		}
		else
		{
			bScanEndTag = s.bCloseTag();
		}
		s.SkipWhitespace();

		if (bScanEndTag)
		{
			// Children are matched in one fixed order, each at most once, so an element appearing
			// out of order is not matched at its step. m_nTOS rises once here and is lowered once
			// at the end.
			s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
			// Ensure(12) covers '<', the ten-unit name and the unit bIsEndOfName(11) inspects. The
			// XOR terms are ORed so the total is zero only when every compared word equals its
			// constant.
			s.Ensure(12);
			if    (*((ushort*)(s.m_aw) + s.m_dwIdx) == (ushort)'<'
			    && *((ushort*)(s.m_aw) + s.m_dwIdx + 3) == (ushort)'O'
			    && (0
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 1)) ^ 0x00480053u
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 3)) ^ 0x0052004Fu
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 5)) ^ 0x002D0054u
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 7)) ^ 0x0041004Eu
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 9)) ^ 0x0045004Du
			    )  == 0
			    && s.bIsEndOfName(11))
			{
				// Skips '<' and the name so the child's FromXml starts at its attributes.
				s.m_dwIdx += 11;
				bool bScanEndTagChild;
				ss.SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bScanEndTagChild);
				// The end tag is read here only when the child reports content. The compare spans
				// '</' and the name; on a mismatch SkipUnknownElements runs before the 12-unit
				// advance past '</' and the ten-unit name.
				if (bScanEndTagChild)
				{
					s.Ensure(13);
					if   ((0
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx)) ^ 0x002f003cu
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 2)) ^ 0x00480053u
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 4)) ^ 0x0052004Fu
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 6)) ^ 0x002D0054u
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 8)) ^ 0x0041004Eu
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 10)) ^ 0x0045004Du
					    )  != 0)
					{
						s.SkipUnknownElements("SHORT-NAME");
					}
					s.m_dwIdx += 12;
					// A '>' right after the name is consumed directly; anything else is left to
					// CloseTag.
					if (*((ushort*)(s.m_aw) + s.m_dwIdx) == (ushort)'>')
					{
						++s.m_dwIdx;
					}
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
				// SHORT-NAME is the only child whose absence throws; the later children are left
				// null when not matched.
				throw new XmlScanException(XmlHelper.Error.ElementNotOptional, "SHORT-NAME");
			}
			// Pops the previous name and pushes the next, so the depth stays the same while the
			// top entry changes.
			s.m_nTOS--; s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
			// Same pattern with a nine-unit name: Ensure(11) is '<' + 9 + 1, the name advance is
			// 10, and the end-tag advance after Ensure(12) is 11.
			s.Ensure(11);
			if    (*((ushort*)(s.m_aw) + s.m_dwIdx) == (ushort)'<'
			    && *((ushort*)(s.m_aw) + s.m_dwIdx + 3) == (ushort)'N'
			    && (0
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 1)) ^ 0x004F004Cu
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 3)) ^ 0x0047004Eu
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 5)) ^ 0x004E002Du
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 7)) ^ 0x004D0041u
			    | *((ushort*)(s.m_aw) + s.m_dwIdx + 9) ^ 0x0045u
			    )  == 0
			    && s.bIsEndOfName(10))
			{
				s.m_dwIdx += 10;
				bool bScanEndTagChild;
				ss.LONG_NAME = MELRELOR.LONG_NAME.FromXml(s, out bScanEndTagChild);
				if (bScanEndTagChild)
				{
					s.Ensure(12);
					if   ((0
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx)) ^ 0x002f003cu
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 2)) ^ 0x004F004Cu
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 4)) ^ 0x0047004Eu
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 6)) ^ 0x004E002Du
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 8)) ^ 0x004D0041u
					    | *((ushort*)(s.m_aw) + s.m_dwIdx + 10) ^ 0x0045u
					    )  != 0)
					{
						s.SkipUnknownElements("LONG-NAME");
					}
					s.m_dwIdx += 11;
					if (*((ushort*)(s.m_aw) + s.m_dwIdx) == (ushort)'>')
					{
						++s.m_dwIdx;
					}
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
			s.m_nTOS--; s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "DESC";
			// Four-unit name: Ensure(6) is '<' + 4 + 1, the name advance is 5, and the end-tag
			// advance is 6.
			s.Ensure(6);
			if    (*((ushort*)(s.m_aw) + s.m_dwIdx) == (ushort)'<'
			    && *((ushort*)(s.m_aw) + s.m_dwIdx + 3) == (ushort)'S'
			    && (0
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 1)) ^ 0x00450044u
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 3)) ^ 0x00430053u
			    )  == 0
			    && s.bIsEndOfName(5))
			{
				s.m_dwIdx += 5;
				bool bScanEndTagChild;
				ss.DESC = MELRELOR.DESC.FromXml(s, out bScanEndTagChild);
				if (bScanEndTagChild)
				{
					s.Ensure(7);
					if   ((0
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx)) ^ 0x002f003cu
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 2)) ^ 0x00450044u
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 4)) ^ 0x00430053u
					    )  != 0)
					{
						s.SkipUnknownElements("DESC");
					}
					s.m_dwIdx += 6;
					if (*((ushort*)(s.m_aw) + s.m_dwIdx) == (ushort)'>')
					{
						++s.m_dwIdx;
					}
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
			s.m_nTOS--; s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "CATEGORY";
			s.Ensure(10);
			if    (*((ushort*)(s.m_aw) + s.m_dwIdx) == (ushort)'<'
			    && *((ushort*)(s.m_aw) + s.m_dwIdx + 3) == (ushort)'T'
			    && (0
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 1)) ^ 0x00410043u
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 3)) ^ 0x00450054u
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 5)) ^ 0x004F0047u
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 7)) ^ 0x00590052u
			    )  == 0
			    && s.bIsEndOfName(9))
			{
				// CATEGORY has no nested type: its attributes are skipped and GetString reads the
				// text. Because there is no child flag, the end tag is always read afterwards.
				s.m_dwIdx += 9;
				s.SkipAttributes();
				ss.CATEGORY = s.GetString();
				s.Ensure(11);
				if    ((0
				    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx)) ^ 0x002f003cu
				    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 2)) ^ 0x00410043u
				    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 4)) ^ 0x00450054u
				    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 6)) ^ 0x004F0047u
				    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 8)) ^ 0x00590052u
				    )  != 0)
				{
					s.SkipUnknownElements("CATEGORY");
				}
				s.m_dwIdx += 10;
				if (*((ushort*)(s.m_aw) + s.m_dwIdx) == (ushort)'>')
				{
					++s.m_dwIdx;
				}
				else
				{
					s.CloseTag();
				}
				s.SkipWhitespace();
			}
			s.m_nTOS--; s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "ROLES";
			// Five-unit name: Ensure(7), a name advance of 6, and an end-tag advance of 7 after
			// Ensure(8).
			s.Ensure(7);
			if    (*((ushort*)(s.m_aw) + s.m_dwIdx) == (ushort)'<'
			    && *((ushort*)(s.m_aw) + s.m_dwIdx + 3) == (ushort)'L'
			    && (0
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 1)) ^ 0x004F0052u
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 3)) ^ 0x0045004Cu
			    | *((ushort*)(s.m_aw) + s.m_dwIdx + 5) ^ 0x0053u
			    )  == 0
			    && s.bIsEndOfName(6))
			{
				s.m_dwIdx += 6;
				bool bScanEndTagChild;
				ss.ROLES = MELRELOR.ROLES.FromXml(s, out bScanEndTagChild);
				if (bScanEndTagChild)
				{
					s.Ensure(8);
					if   ((0
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx)) ^ 0x002f003cu
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 2)) ^ 0x004F0052u
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 4)) ^ 0x0045004Cu
					    | *((ushort*)(s.m_aw) + s.m_dwIdx + 6) ^ 0x0053u
					    )  != 0)
					{
						s.SkipUnknownElements("ROLES");
					}
					s.m_dwIdx += 7;
					if (*((ushort*)(s.m_aw) + s.m_dwIdx) == (ushort)'>')
					{
						++s.m_dwIdx;
					}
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
			s.m_nTOS--; s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "TEAM-MEMBERS";
			// Twelve-unit name: Ensure(14) is '<' + 12 + 1, the name advance is 13, and the
			// end-tag advance after Ensure(15) is 14.
			s.Ensure(14);
			if    (*((ushort*)(s.m_aw) + s.m_dwIdx) == (ushort)'<'
			    && *((ushort*)(s.m_aw) + s.m_dwIdx + 3) == (ushort)'A'
			    && (0
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 1)) ^ 0x00450054u
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 3)) ^ 0x004D0041u
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 5)) ^ 0x004D002Du
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 7)) ^ 0x004D0045u
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 9)) ^ 0x00450042u
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 11)) ^ 0x00530052u
			    )  == 0
			    && s.bIsEndOfName(13))
			{
				s.m_dwIdx += 13;
				bool bScanEndTagChild;
				ss.TEAM_MEMBERS = MELRELOR.TEAM_MEMBERS.FromXml(s, out bScanEndTagChild);
				if (bScanEndTagChild)
				{
					s.Ensure(15);
					if   ((0
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx)) ^ 0x002f003cu
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 2)) ^ 0x00450054u
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 4)) ^ 0x004D0041u
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 6)) ^ 0x004D002Du
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 8)) ^ 0x004D0045u
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 10)) ^ 0x00450042u
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 12)) ^ 0x00530052u
					    )  != 0)
					{
						s.SkipUnknownElements("TEAM-MEMBERS");
					}
					s.m_dwIdx += 14;
					if (*((ushort*)(s.m_aw) + s.m_dwIdx) == (ushort)'>')
					{
						++s.m_dwIdx;
					}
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
			s.m_nTOS--; s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "COMPANY-SPECIFIC-INFO";
			// The longest name at 21 units: Ensure(23) is '<' + 21 + 1, the name advance is 22,
			// and the end-tag advance after Ensure(24) is 23.
			s.Ensure(23);
			if    (*((ushort*)(s.m_aw) + s.m_dwIdx) == (ushort)'<'
			    && *((ushort*)(s.m_aw) + s.m_dwIdx + 3) == (ushort)'M'
			    && (0
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 1)) ^ 0x004F0043u
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 3)) ^ 0x0050004Du
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 5)) ^ 0x004E0041u
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 7)) ^ 0x002D0059u
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 9)) ^ 0x00500053u
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 11)) ^ 0x00430045u
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 13)) ^ 0x00460049u
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 15)) ^ 0x00430049u
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 17)) ^ 0x0049002Du
			    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 19)) ^ 0x0046004Eu
			    | *((ushort*)(s.m_aw) + s.m_dwIdx + 21) ^ 0x004Fu
			    )  == 0
			    && s.bIsEndOfName(22))
			{
				s.m_dwIdx += 22;
				bool bScanEndTagChild;
				ss.COMPANY_SPECIFIC_INFO = MELRELOR.COMPANY_SPECIFIC_INFO.FromXml(s, out bScanEndTagChild);
				if (bScanEndTagChild)
				{
					s.Ensure(24);
					if   ((0
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx)) ^ 0x002f003cu
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 2)) ^ 0x004F0043u
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 4)) ^ 0x0050004Du
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 6)) ^ 0x004E0041u
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 8)) ^ 0x002D0059u
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 10)) ^ 0x00500053u
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 12)) ^ 0x00430045u
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 14)) ^ 0x00460049u
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 16)) ^ 0x00430049u
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 18)) ^ 0x0049002Du
					    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 20)) ^ 0x0046004Eu
					    | *((ushort*)(s.m_aw) + s.m_dwIdx + 22) ^ 0x004Fu
					    )  != 0)
					{
						s.SkipUnknownElements("COMPANY-SPECIFIC-INFO");
					}
					s.m_dwIdx += 23;
					if (*((ushort*)(s.m_aw) + s.m_dwIdx) == (ushort)'>')
					{
						++s.m_dwIdx;
					}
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
			// Pops the last pushed name, restoring the stack depth the method started with.
			s.m_nTOS--;
		}
		return ss;
	}
}
}
