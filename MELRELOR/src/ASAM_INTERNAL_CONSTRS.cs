/*
 * Wraps a list of ASAM-INTERNAL-CONSTR entries as a container element and converts it to and from
 * XML through the shared XmlHelper writer and scanner. ToXml writes a self-closing tag when the
 * list is null or empty, and otherwise writes each non-null entry under the tag
 * ASAM-INTERNAL-CONSTR. FromXml collects consecutive entries through ASAM_INTERNAL_CONSTR.FromXml.
 * It relies on that method reporting, through its out flag, whether an end tag follows, and
 * consumes that end tag here. A container with content but no entries is rejected.
 */
using System.Collections.Generic;

namespace MELRELOR
{
	//     <xsd:complexType name="ASAM-INTERNAL-CONSTRS">

	/// <summary>
	/// ASAM-INTERNAL-CONSTRS
	/// </summary>
	public class ASAM_INTERNAL_CONSTRS
	{
		#region MEMBERS

		protected List<ASAM_INTERNAL_CONSTR> m_ASAM_INTERNAL_CONSTR;
		#endregion

		#region PROPERTIES

		public List<ASAM_INTERNAL_CONSTR> ASAM_INTERNAL_CONSTR
		{
			get { return m_ASAM_INTERNAL_CONSTR; }
			set { m_ASAM_INTERNAL_CONSTR = value; }
		}
		#endregion

		#region XML support: ToXml(), FromXml()

		internal unsafe void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
		{
			// Null and empty lists both produce "<tag/>". Here 5 plus the tag length covers '<',
			// "/>" and CRLF, so a 21-character tag needs 26.
			if (m_ASAM_INTERNAL_CONSTR == null || m_ASAM_INTERNAL_CONSTR.Count == 0)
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

			// Null entries produce fewer children, or an empty element if all are null. FromXml then
			// throws on an empty element.
			if (m_ASAM_INTERNAL_CONSTR != null)
				foreach (ASAM_INTERNAL_CONSTR o in m_ASAM_INTERNAL_CONSTR)
					if (o != null)
						o.ToXml(sbXml, "ASAM-INTERNAL-CONSTR");

			sbXml.Ensure((uint)(5 + sTag.Length));
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}

		/// <summary>
		/// Entered just past the container's name. Any attributes are skipped, and the container's
		/// own end tag is left for the caller when bScanEndTag is true.
		/// </summary>
		internal unsafe static ASAM_INTERNAL_CONSTRS FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
		{
			ASAM_INTERNAL_CONSTRS msg = new ASAM_INTERNAL_CONSTRS();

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
				s.m_asTagStack[s.m_nTOS] = "ASAM-INTERNAL-CONSTR";
				for (; ; )
				{
					s.Ensure(22); // ensure we can access the 32 bit wide chars to be compared

					// '<' and 'A' are checked one at a time. Ten uint pairs then cover characters
					// 1 to 20, giving the 21-character text "<ASAM-INTERNAL-CONSTR".
					// bIsEndOfName(21) must also hold, and the first element that fails ends the
					// list.
					if (s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx + 1] != 'A' ||
						(*(uint*)(s.m_aw + s.m_dwIdx + 1) - ('S' << 16 | 'A') | *(uint*)(s.m_aw + s.m_dwIdx + 3) - ('M' << 16 | 'A') |
						*(uint*)(s.m_aw + s.m_dwIdx + 5) - ('I' << 16 | '-') | *(uint*)(s.m_aw + s.m_dwIdx + 7) - ('T' << 16 | 'N') |
						*(uint*)(s.m_aw + s.m_dwIdx + 9) - ('R' << 16 | 'E') | *(uint*)(s.m_aw + s.m_dwIdx + 11) - ('A' << 16 | 'N') |
						*(uint*)(s.m_aw + s.m_dwIdx + 13) - ('-' << 16 | 'L') | *(uint*)(s.m_aw + s.m_dwIdx + 15) - ('O' << 16 | 'C') |
						*(uint*)(s.m_aw + s.m_dwIdx + 17) - ('S' << 16 | 'N') | *(uint*)(s.m_aw + s.m_dwIdx + 19) - ('R' << 16 | 'T')) != 0 ||
						!s.bIsEndOfName(21))
					{
						break;
					}

					s.m_dwIdx += 21;
					{
						// The list is created only when the first entry is seen, so its being null
						// after the loop means no entry was found.
						if (msg.m_ASAM_INTERNAL_CONSTR == null) msg.m_ASAM_INTERNAL_CONSTR = new List<ASAM_INTERNAL_CONSTR>();
						bool bScanEndTagA;
						msg.m_ASAM_INTERNAL_CONSTR.Add(MELRELOR.ASAM_INTERNAL_CONSTR.FromXml(s, out bScanEndTagA));
						if (bScanEndTagA)
						{
							s.Ensure(23);

							// The end tag "</ASAM-INTERNAL-CONSTR" is 22 characters: '<' and '/'
							// make the first uint, and the name fills ten more pairs.
							if ((*(uint*)(s.m_aw + s.m_dwIdx) - ('/' << 16 | '<') | *(uint*)(s.m_aw + s.m_dwIdx + 2) - ('S' << 16 | 'A') |
								*(uint*)(s.m_aw + s.m_dwIdx + 4) - ('M' << 16 | 'A') | *(uint*)(s.m_aw + s.m_dwIdx + 6) - ('I' << 16 | '-') |
								*(uint*)(s.m_aw + s.m_dwIdx + 8) - ('T' << 16 | 'N') | *(uint*)(s.m_aw + s.m_dwIdx + 10) - ('R' << 16 | 'E') |
								*(uint*)(s.m_aw + s.m_dwIdx + 12) - ('A' << 16 | 'N') | *(uint*)(s.m_aw + s.m_dwIdx + 14) - ('-' << 16 | 'L') |
								*(uint*)(s.m_aw + s.m_dwIdx + 16) - ('O' << 16 | 'C') | *(uint*)(s.m_aw + s.m_dwIdx + 18) - ('S' << 16 | 'N') |
								*(uint*)(s.m_aw + s.m_dwIdx + 20) - ('R' << 16 | 'T')) != 0)
							{
								// The 22 added right after assumes this call leaves the index at
								// the entry's end tag.
								s.SkipUnknownElements("ASAM-INTERNAL-CONSTR");
							}

							s.m_dwIdx += 22;

							// A '>' directly after the name is the common case. Otherwise CloseTag
							// reads the rest of the end tag.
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
				// Entries are required only when the container has content. A self-closing
				// container returns with a null list and no error.
				if (msg.m_ASAM_INTERNAL_CONSTR != null)
					msg.m_ASAM_INTERNAL_CONSTR.TrimExcess();
				else
				{	// Required tag not found
					throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "ASAM-INTERNAL-CONSTR");
				}
				s.m_nTOS -= 1;
			}
			return msg;
		}
		#endregion
	}	// class ASAM_INTERNAL_CONSTRS
}
