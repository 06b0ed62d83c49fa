/*
 * Wraps a list of ASAM-DATA-CONSTR entries as a container element and converts it to and from XML
 * with the same writer and scanner. ToXml writes a self-closing tag for a null or empty list, and
 * otherwise writes each non-null entry in list order. FromXml reads consecutive entries and hands
 * each one to ASAM_DATA_CONSTR.FromXml. It then consumes that entry's end tag itself, as the entry
 * parser's contract requires. When the container has content, at least one entry must be present.
 */
using System.Collections.Generic;

namespace MELRELOR
{
	//     <xsd:complexType name="ASAM-DATA-CONSTRS">

	/// <summary>
	/// ASAM-DATA-CONSTRS
	/// </summary>
	public class ASAM_DATA_CONSTRS
	{
		#region MEMBERS

		protected List<ASAM_DATA_CONSTR> m_ASAM_DATA_CONSTR;
		#endregion

		#region PROPERTIES

		public List<ASAM_DATA_CONSTR> ASAM_DATA_CONSTR
		{
			get { return m_ASAM_DATA_CONSTR; }
			set { m_ASAM_DATA_CONSTR = value; }
		}
		#endregion

		#region XML support: ToXml(), FromXml()

		internal unsafe void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
		{
			// Null and empty lists both produce "<tag/>". Here 5 plus the tag length covers '<',
			// "/>" and CRLF.
			if (m_ASAM_DATA_CONSTR == null || m_ASAM_DATA_CONSTR.Count == 0)
			{
				sbXml.Ensure((uint)(5 + sTag.Length));
				sbXml.InternalAppend('<');
				sbXml.InternalAppend(sTag);
				sbXml.InternalAppend('/', '>', '\r', '\n');
				return;
			}
			int cch = 5 + sTag.Length;
			sbXml.Ensure((uint)cch);

			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');

			// Null entries are skipped. A list of only nulls writes an empty element, which FromXml
			// rejects.
			if (m_ASAM_DATA_CONSTR != null)
				foreach (ASAM_DATA_CONSTR o in m_ASAM_DATA_CONSTR)
					if (o != null)
						o.ToXml(sbXml, "ASAM-DATA-CONSTR");

			sbXml.Ensure((uint)(5 + sTag.Length));
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}

		/// <summary>
		/// Entered just past the container's name. Any attributes are skipped rather than stored.
		/// </summary>
		internal unsafe static ASAM_DATA_CONSTRS FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
		{
			ASAM_DATA_CONSTRS msg = new ASAM_DATA_CONSTRS();

			bScanEndTag = true;

			if (s.m_aw[s.m_dwIdx] == '>')
				s.m_dwIdx += 1;
			else
				bScanEndTag = s.bSkipAttributesAndCloseTag();

			s.SkipWhitespace();

			// Handle child elements
			if (bScanEndTag)
			{
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "ASAM-DATA-CONSTR";
				for (; ; )
				{
					s.Ensure(18); // ensure we can access the 32 bit wide chars to be compared

					// "<ASAM-DATA-CONSTR-RULES" and "<ASAM-DATA-CONSTRS" share these first 17
					// characters, so the prefix comparison alone accepts them too. The result of
					// bIsEndOfName(17) is what separates a real entry. The first element that does
					// not match ends the list.
					if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 1] != 'A' ||
						(*(uint*)(s.m_aw + s.m_dwIdx + 1) - ('S' << 16 | 'A') | *(uint*)(s.m_aw + s.m_dwIdx + 3) - ('M' << 16 | 'A') |
						*(uint*)(s.m_aw + s.m_dwIdx + 5) - ('D' << 16 | '-') | *(uint*)(s.m_aw + s.m_dwIdx + 7) - ('T' << 16 | 'A') |
						*(uint*)(s.m_aw + s.m_dwIdx + 9) - ('-' << 16 | 'A') | *(uint*)(s.m_aw + s.m_dwIdx + 11) - ('O' << 16 | 'C') |
						*(uint*)(s.m_aw + s.m_dwIdx + 13) - ('S' << 16 | 'N') | *(uint*)(s.m_aw + s.m_dwIdx + 15) - ('R' << 16 | 'T')) != 0 ||
						!s.bIsEndOfName(17))
					{
						break;
					}

					s.m_dwIdx += 17;
					{
						if (msg.m_ASAM_DATA_CONSTR == null) msg.m_ASAM_DATA_CONSTR = new List<ASAM_DATA_CONSTR>();
						bool bScanEndTagA;
						msg.m_ASAM_DATA_CONSTR.Add(MELRELOR.ASAM_DATA_CONSTR.FromXml(s, out bScanEndTagA));
						// When the entry parser reports that an end tag follows, this loop must
						// read it. The 18 added below is the length of "</ASAM-DATA-CONSTR".
						if (bScanEndTagA)
						{
							s.Ensure(19);

							if ((*(uint*)(s.m_aw + s.m_dwIdx) - ('/' << 16 | '<') | *(uint*)(s.m_aw + s.m_dwIdx + 2) - ('S' << 16 | 'A') |
								*(uint*)(s.m_aw + s.m_dwIdx + 4) - ('M' << 16 | 'A') | *(uint*)(s.m_aw + s.m_dwIdx + 6) - ('D' << 16 | '-') |
								*(uint*)(s.m_aw + s.m_dwIdx + 8) - ('T' << 16 | 'A') | *(uint*)(s.m_aw + s.m_dwIdx + 10) - ('-' << 16 | 'A') |
								*(uint*)(s.m_aw + s.m_dwIdx + 12) - ('O' << 16 | 'C') | *(uint*)(s.m_aw + s.m_dwIdx + 14) - ('S' << 16 | 'N') |
								*(uint*)(s.m_aw + s.m_dwIdx + 16) - ('R' << 16 | 'T')) != 0)
							{
								// Adding 18 afterwards assumes this call leaves the index at the
								// entry's end tag.
								s.SkipUnknownElements("ASAM-DATA-CONSTR");
							}

							s.m_dwIdx += 18;

							if (s.m_aw[s.m_dwIdx] == '>')
								s.m_dwIdx += 1;
							else
								s.CloseTag();

							s.SkipWhitespace();
						}
						else
							s.SkipWhitespace();

					}
				}
				// At least one entry is required, but only when the container has content. A
				// self-closing container returns with a null list and no error.
				if (msg.m_ASAM_DATA_CONSTR != null)
					msg.m_ASAM_DATA_CONSTR.TrimExcess();
				else
				{	// Required tag not found
					throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "ASAM-DATA-CONSTR");
				}
				s.m_nTOS -= 1;

			}
			return msg;
		}
		#endregion
	}	// class ASAM_DATA_CONSTRS
}
