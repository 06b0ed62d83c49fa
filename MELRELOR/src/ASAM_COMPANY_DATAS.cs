/*
 * Holds a list of ASAM_COMPANY_DATA entries and converts it to and from XML. ToXml wraps the
 * output of each non-null entry's own ToXml in the given tag. FromXml reads consecutive
 * ASAM-COMPANY-DATA children through ASAM_COMPANY_DATA.FromXml, consumes each child's end tag when
 * that call reports one, and stops at the first element that is not one of them.
 */
using System.Collections.Generic;

using XmlStreamWriter = XmlHelper.XmlStreamWriter;
using XmlScanner = XmlHelper.XmlScanner;
using XmlScanException = XmlHelper.XmlScanException;

namespace MELRELOR
{
public class ASAM_COMPANY_DATAS
{
	// ASAM_COMPANY_DATA = MELRELOR.ASAM_COMPANY_DATA

	protected List<ASAM_COMPANY_DATA> m_ASAM_COMPANY_DATA; // OPTIONAL
	/// <summary>
	/// After reading, this is null rather than empty when no child was matched. FromXml creates the
	/// list only at the first child and throws when an element with content holds none.
	/// </summary>
	public List<ASAM_COMPANY_DATA> ASAM_COMPANY_DATA
	{
		get { return m_ASAM_COMPANY_DATA; }
		set { m_ASAM_COMPANY_DATA = value; }
	}

	/// <summary>
	/// Entries are written in list order; null entries are skipped, and a null or empty list
	/// writes a self-closed element.
	/// </summary>
	internal void ToXml(XmlStreamWriter sbXml, string sTag)
	{
		if (m_ASAM_COMPANY_DATA == null || m_ASAM_COMPANY_DATA.Count == 0)
		{
			sbXml.Ensure((uint)(5+sTag.Length));
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('/', '>', '\r', '\n');
			return;
		}
		// Only the opening tag is reserved here; each entry reserves its own space in its ToXml.
		int iReqLen = (5+sTag.Length)
			;
		sbXml.Ensure((uint)iReqLen);
		sbXml.InternalAppend('<');
		sbXml.InternalAppend(sTag);
		sbXml.InternalAppend('>', '\r' ,'\n');
		// ASAM-COMPANY-DATA(OPTIONAL)
		if (m_ASAM_COMPANY_DATA != null)
		{
			foreach (ASAM_COMPANY_DATA t in m_ASAM_COMPANY_DATA)
			{
				if (t != null)
				{
					t.ToXml(sbXml, "ASAM-COMPANY-DATA");
				}
			}
		}
		sbXml.Ensure((uint)(5+sTag.Length));
		sbXml.InternalAppend('<','/');
		sbXml.InternalAppend(sTag);
		sbXml.InternalAppend('>', '\r' ,'\n');
	}

	/// <summary>
	/// Attributes of this element are skipped, not stored. When bSkipAttributesAndCloseTag returns
	/// false, the child loop never runs and the result holds a null list without an error.
	/// </summary>
	internal static unsafe ASAM_COMPANY_DATAS FromXml(XmlScanner s, out bool bScanEndTag)
	{
		ASAM_COMPANY_DATAS ss = new ASAM_COMPANY_DATAS();
		bScanEndTag = true;
		if (*((ushort*)(s.m_aw) + s.m_dwIdx) == (ushort)'>')
		{
			++s.m_dwIdx;
		}
		else
		{
			bScanEndTag = s.bSkipAttributesAndCloseTag();
		}
		s.SkipWhitespace();

		if (bScanEndTag)
		{
			s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "ASAM-COMPANY-DATA";
			while (true)
			{
				// Ensure(19) covers '<', the 17-unit name and the unit bIsEndOfName(18) checks.
				// Any mismatch, including text or an end tag, breaks out of the loop.
				s.Ensure(19);
				if    (*((ushort*)(s.m_aw) + s.m_dwIdx) != (ushort)'<'
				    || *((ushort*)(s.m_aw) + s.m_dwIdx + 1) != (ushort)'A'
				    || (0
				    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 1)) ^ 0x00530041u
				    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 3)) ^ 0x004D0041u
				    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 5)) ^ 0x0043002Du
				    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 7)) ^ 0x004D004Fu
				    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 9)) ^ 0x00410050u
				    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 11)) ^ 0x0059004Eu
				    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 13)) ^ 0x0044002Du
				    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 15)) ^ 0x00540041u
				    | *((ushort*)(s.m_aw) + s.m_dwIdx + 17) ^ 0x0041u
				    )  != 0
				    || ! s.bIsEndOfName(18))
				{
					break;
				}
				else
				{
					s.m_dwIdx += 18;
					if (ss.m_ASAM_COMPANY_DATA == null)
					{
						ss.m_ASAM_COMPANY_DATA = new List<ASAM_COMPANY_DATA>();
					}
					bool bScanEndTagChild;
					// Children are added in document order as each is parsed. The end tag is then
					// matched over '</' and the name, 19 units, with Ensure(20) covering the unit
					// after it.
					ss.m_ASAM_COMPANY_DATA.Add(MELRELOR.ASAM_COMPANY_DATA.FromXml(s, out bScanEndTagChild));
					if (bScanEndTagChild)
					{
						s.Ensure(20);
						if   ((0
						    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx)) ^ 0x002f003cu
						    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 2)) ^ 0x00530041u
						    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 4)) ^ 0x004D0041u
						    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 6)) ^ 0x0043002Du
						    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 8)) ^ 0x004D004Fu
						    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 10)) ^ 0x00410050u
						    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 12)) ^ 0x0059004Eu
						    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 14)) ^ 0x0044002Du
						    | *((uint*)((ushort*)(s.m_aw) + s.m_dwIdx + 16)) ^ 0x00540041u
						    | *((ushort*)(s.m_aw) + s.m_dwIdx + 18) ^ 0x0041u
						    )  != 0)
						{
							s.SkipUnknownElements("ASAM-COMPANY-DATA");
						}
						s.m_dwIdx += 19;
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
			}
			// Unused capacity is trimmed once the list is complete; no match at all throws
			// ElementNotOptional.
			if (ss.m_ASAM_COMPANY_DATA != null)
			{
				ss.m_ASAM_COMPANY_DATA.TrimExcess();
			}
			else
			{
				throw new XmlScanException(XmlHelper.Error.ElementNotOptional, "ASAM-COMPANY-DATA");
			}
			// Pops the child name pushed before the loop.
			s.m_nTOS--;
		}
		return ss;
	}
}
}
