/*
 * Holds a list of ASAM_PHYS_CONSTR children and converts it to and from XML text. ToXml writes an
 * opening tag, each non-null child under the tag ASAM-PHYS-CONSTR and a closing tag, or a
 * self-closing tag when the list is null or empty. FromXml starts with the scanner just past its
 * own element name and reads consecutive ASAM-PHYS-CONSTR children until the next tag differs,
 * requiring at least one child.
 */
using System.Collections.Generic;

namespace MELRELOR
{
	#pragma warning disable 1591
	public class ASAM_PHYS_CONSTRS
	{
#region			Member

		/// <summary>
		/// required, isMulti
		/// </summary>
		protected List<ASAM_PHYS_CONSTR> m_ASAM_PHYS_CONSTR;
		/// <summary>
		/// required, isMulti
		/// </summary>
		public List<ASAM_PHYS_CONSTR> ASAM_PHYS_CONSTR
		{
			get { return m_ASAM_PHYS_CONSTR; }
			set { m_ASAM_PHYS_CONSTR = value; }
		}

#endregion	// Member

#region		Serialization

internal /* virtual, but internal */ void ToXml( XmlHelper.XmlStreamWriter sbXml, string sTag )
		{
			if (m_ASAM_PHYS_CONSTR == null || m_ASAM_PHYS_CONSTR.Count == 0)
			{
				// Reserves room for '<', the tag, '/', '>', CR and LF: five characters plus the
				// tag, so a three-letter tag needs 8.
				sbXml.Ensure((uint)(5 + sTag.Length));
				sbXml.InternalAppend('<');
				sbXml.InternalAppend(sTag);
				sbXml.InternalAppend('/', '>', (char)0x0D, (char)0x0A);
				return;
			}
			uint dwLen = 5;

			dwLen += (uint)sTag.Length;
			sbXml.Ensure(dwLen);
			sbXml.InternalAppend('<');

			sbXml.InternalAppend(sTag);

			sbXml.InternalAppend('>', (char)0x0D, (char)0x0A);

			if (m_ASAM_PHYS_CONSTR != null)
				foreach (ASAM_PHYS_CONSTR il in m_ASAM_PHYS_CONSTR)
					if (il!=null) il.ToXml(sbXml,"ASAM-PHYS-CONSTR");
			// The closing tag needs the same room: "</", the tag, '>', CR and LF.
			sbXml.Ensure((uint)(5 + sTag.Length));
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', (char)0x0D, (char)0x0A);

		}

internal /* virtual, but internal */ static unsafe ASAM_PHYS_CONSTRS FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
		{
			ASAM_PHYS_CONSTRS instance = new ASAM_PHYS_CONSTRS();
			bScanEndTag = true;

			// The buffer is read as UTF-16 units at m_dwIdx. A '>' right after the name means
			// there are no attributes; otherwise the attribute skipper's result decides whether
			// content and an end tag are scanned.
			if (*((ushort*)s.m_aw + s.m_dwIdx) == 62)	// '>'
				{ s.m_dwIdx++; }
			else
				{ bScanEndTag = s.bSkipAttributesAndCloseTag(); }

			s.SkipWhitespace();
			if (bScanEndTag)
			{
				// The expected child name stays pushed on the tag stack for the whole loop and is
				// popped after it.
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "ASAM-PHYS-CONSTR";		// ELSIF aelt.is_multi

				for(;;)
				{
					// The test reads 18 units: '<', the 16-character name and one more for the
					// end-of-name check. Each uint read packs two characters with the first in the
					// low half, and the differences are ORed, so zero means every pair matched.
					s.Ensure(18);
					if
					(	*((ushort*)s.m_aw + s.m_dwIdx     ) != '<' ||		// '<' and 'A'
						*((ushort*)s.m_aw + s.m_dwIdx +  1) != 'A' ||
						(	(*((uint*)(s.m_aw + s.m_dwIdx +  1)) - ((((uint)'S')<<16) + 'A'))
							|  (*((uint*)(s.m_aw + s.m_dwIdx +  3)) - ((((uint)'M')<<16) + 'A'))
							|  (*((uint*)(s.m_aw + s.m_dwIdx +  5)) - ((((uint)'P')<<16) + '-'))
							|  (*((uint*)(s.m_aw + s.m_dwIdx +  7)) - ((((uint)'Y')<<16) + 'H'))
							|  (*((uint*)(s.m_aw + s.m_dwIdx +  9)) - ((((uint)'-')<<16) + 'S'))
							|  (*((uint*)(s.m_aw + s.m_dwIdx + 11)) - ((((uint)'O')<<16) + 'C'))
							|  (*((uint*)(s.m_aw + s.m_dwIdx + 13)) - ((((uint)'S')<<16) + 'N'))
							|  (*((uint*)(s.m_aw + s.m_dwIdx + 15)) - ((((uint)'R')<<16) + 'T'))
						) != 0 ||
						!s.bIsEndOfName(17)
					)
						break;		// LOOP EXIT
					// Steps over '<' and the 16 name characters.
					s.m_dwIdx += 17;
					if (instance.m_ASAM_PHYS_CONSTR == null)
						instance.m_ASAM_PHYS_CONSTR = new List<ASAM_PHYS_CONSTR>();
					instance.m_ASAM_PHYS_CONSTR.Add(MELRELOR.ASAM_PHYS_CONSTR.FromXml(s, out bool bScanEndTag2));
					if (bScanEndTag2)
					{
						// Room for "</", the name and '>'. A mismatched end tag goes to
						// SkipUnknownElements.
						s.Ensure(19);
						if
						(	(	(*((uint*)(s.m_aw + s.m_dwIdx))- ((((uint)'/')<<16) + '<'))
							|  (*((uint*)(s.m_aw + s.m_dwIdx +  2)) - ((((uint)'S')<<16) + 'A'))
							|  (*((uint*)(s.m_aw + s.m_dwIdx +  4)) - ((((uint)'M')<<16) + 'A'))
							|  (*((uint*)(s.m_aw + s.m_dwIdx +  6)) - ((((uint)'P')<<16) + '-'))
							|  (*((uint*)(s.m_aw + s.m_dwIdx +  8)) - ((((uint)'Y')<<16) + 'H'))
							|  (*((uint*)(s.m_aw + s.m_dwIdx + 10)) - ((((uint)'-')<<16) + 'S'))
							|  (*((uint*)(s.m_aw + s.m_dwIdx + 12)) - ((((uint)'O')<<16) + 'C'))
							|  (*((uint*)(s.m_aw + s.m_dwIdx + 14)) - ((((uint)'S')<<16) + 'N'))
							|  (*((uint*)(s.m_aw + s.m_dwIdx + 16)) - ((((uint)'R')<<16) + 'T')) )	!= 0) s.SkipUnknownElements("ASAM-PHYS-CONSTR");
						s.m_dwIdx += 18;

						if (*((ushort*)s.m_aw + s.m_dwIdx) == 62)	// '>'
							{ s.m_dwIdx++; }
						else
							{ s.CloseTag(); }
						s.SkipWhitespace();
					} else
						s.SkipWhitespace();
				} // for (;;)
				// A list still null here means no child was found, and that is rejected because
				// the element is required.
				if (instance.m_ASAM_PHYS_CONSTR != null) { instance.m_ASAM_PHYS_CONSTR.TrimExcess(); } else throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "ASAM-PHYS-CONSTR");
				s.m_nTOS--;
			}
			// When the element had no content, the list stays null and no required check runs.
			return instance;
		}
#endregion		// Serialization

	}
	#pragma warning restore 1591
} // end of namespace MELRELOR
