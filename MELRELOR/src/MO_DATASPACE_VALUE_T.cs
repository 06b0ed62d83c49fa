/*
 * Holds up to three unsigned sizes and converts them to and from the child elements X-SIZE, Y-SIZE
 * and Z-SIZE. X is always written and must be present when parsing. Y and Z each carry a Specified
 * flag: their setters raise it, ToXml checks it before writing, and FromXml raises it when the
 * element is read. FromXml reads the children only in the order X, Y, Z. It returns with the
 * scanner before the enclosing end tag, which the caller matches.
 */
using XmlHelper;

namespace MELRELOR {
	public class MO_DATASPACE_VALUE_T {
		protected uint m_X_SIZE;
		protected uint m_Y_SIZE;
		/// <summary>
		/// False by default, so a new object writes no Y-SIZE; clearing the flag hides the stored
		/// size without resetting it.
		/// </summary>
		protected bool m_Y_SIZESpecified;
		protected uint m_Z_SIZE;
		protected bool m_Z_SIZESpecified;

		public uint X_SIZE {
			get {
				return (m_X_SIZE);
			}
			set {
				m_X_SIZE = value;
			}
		}

		public uint Y_SIZE {
			get {
				return (m_Y_SIZE);
			}
			set {
				m_Y_SIZE = value;
				m_Y_SIZESpecified = true;
			}
		}

		public bool Y_SIZESpecified {
			get {
				return (m_Y_SIZESpecified);
			}
			set {
				m_Y_SIZESpecified = value;
			}
		}

		public uint Z_SIZE {
			get {
				return (m_Z_SIZE);
			}
			set {
				m_Z_SIZE = value;
				m_Z_SIZESpecified = true;
			}
		}

		public bool Z_SIZESpecified {
			get {
				return (m_Z_SIZESpecified);
			}
			set {
				m_Z_SIZESpecified = value;
			}
		}

		internal void ToXml(XmlStreamWriter sbXml, string sTag) {
			// The closing tag sets the reserve: '<', '/', the tag, '>', CR and LF, which is 5 plus
			// the tag length.
			uint uTagLength = (uint)(5 + sTag.Length);

			sbXml.Ensure(uTagLength);
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
			sbXml.Append("<X-SIZE>");
			sbXml.Append(m_X_SIZE);
			sbXml.Append("</X-SIZE>\r\n");
			// Only the flag decides output, so a Y_SIZE set to 0 through the setter is still
			// written as "<Y-SIZE>0</Y-SIZE>".
			if(m_Y_SIZESpecified) {
				sbXml.Append("<Y-SIZE>");
				sbXml.Append(m_Y_SIZE);
				sbXml.Append("</Y-SIZE>\r\n");
			}
			if(m_Z_SIZESpecified) {
				sbXml.Append("<Z-SIZE>");
				sbXml.Append(m_Z_SIZE);
				sbXml.Append("</Z-SIZE>\r\n");
			}
			sbXml.Ensure(uTagLength);
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}

		internal unsafe static MO_DATASPACE_VALUE_T FromXml(XmlScanner s, out bool bScanEndTag) {
			MO_DATASPACE_VALUE_T v = new MO_DATASPACE_VALUE_T();

			// Stays true unless bSkipAttributesAndCloseTag returns false; in that case no sizes
			// are read, both flags stay false, and X_SIZE is 0.
			bScanEndTag = true;
			if(s.m_aw[s.m_dwIdx] == '>') {
				s.m_dwIdx++;
			} else {
				bScanEndTag = s.bSkipAttributesAndCloseTag();
			}
			s.SkipWhitespace();
			if(bScanEndTag) {

				// X-SIZE
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "X-SIZE";
				s.Ensure(8);
				// Overlapping two-char uint reads at offsets 0, 1, 3 and 5 match the 7 chars of
				// "<X-SIZE". bIsEndOfName(7) then checks the char after them, which Ensure(8) made
				// available.
				if((*((uint*)&s.m_aw[s.m_dwIdx]) == '<' + 'X' * 65536 && *((uint*)&s.m_aw[s.m_dwIdx + 1]) == 'X' + '-' * 65536 && *((uint*)&s.m_aw[s.m_dwIdx + 3]) == 'S' + 'I' * 65536 && *((uint*)&s.m_aw[s.m_dwIdx + 5]) == 'Z' + 'E' * 65536) && s.bIsEndOfName(7)) {
					s.m_dwIdx += 7;
					// Attributes on the element are skipped so that GetUInt32 starts at the
					// element's numeric text.
					s.SkipAttributes();
					v.m_X_SIZE = s.GetUInt32();

					// X-SIZE closure
					s.Ensure(9);
					// If anything other than "</X-SIZE" follows the number, SkipUnknownElements
					// runs first; the index then steps over those 8 chars.
					if((*((uint*)&s.m_aw[s.m_dwIdx]) != '<' + '/' * 65536 || *((uint*)&s.m_aw[s.m_dwIdx + 2]) != 'X' + '-' * 65536 || *((uint*)&s.m_aw[s.m_dwIdx + 4]) != 'S' + 'I' * 65536 || *((uint*)&s.m_aw[s.m_dwIdx + 6]) != 'Z' + 'E' * 65536)) {
						s.SkipUnknownElements("X-SIZE");
					}
					s.m_dwIdx += 8;
					if(s.m_aw[s.m_dwIdx] == '>') {
						s.m_dwIdx++;
					} else {
						s.CloseTag();
					}
					s.SkipWhitespace();
				} else {
					// A missing X-SIZE throws, so an element holding only Y-SIZE or Z-SIZE fails
					// to parse.
					throw new XmlScanException(Error.ElementNotOptional, "X-SIZE");
				}
				s.m_nTOS--;

				// Y-SIZE
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "Y-SIZE";
				s.Ensure(8);
				// Y-SIZE is optional: if the next tag differs, the scanner stays put and the flag
				// stays false. A Y-SIZE placed after Z-SIZE is never matched here.
				if((*((uint*)&s.m_aw[s.m_dwIdx]) == '<' + 'Y' * 65536 && *((uint*)&s.m_aw[s.m_dwIdx + 1]) == 'Y' + '-' * 65536 && *((uint*)&s.m_aw[s.m_dwIdx + 3]) == 'S' + 'I' * 65536 && *((uint*)&s.m_aw[s.m_dwIdx + 5]) == 'Z' + 'E' * 65536) && s.bIsEndOfName(7)) {
					s.m_dwIdx += 7;
					s.SkipAttributes();
					v.m_Y_SIZE = s.GetUInt32();
					v.m_Y_SIZESpecified = true;

					// Y-SIZE closure
					s.Ensure(9);
					if((*((uint*)&s.m_aw[s.m_dwIdx]) != '<' + '/' * 65536 || *((uint*)&s.m_aw[s.m_dwIdx + 2]) != 'Y' + '-' * 65536 || *((uint*)&s.m_aw[s.m_dwIdx + 4]) != 'S' + 'I' * 65536 || *((uint*)&s.m_aw[s.m_dwIdx + 6]) != 'Z' + 'E' * 65536)) {
						s.SkipUnknownElements("Y-SIZE");
					}
					s.m_dwIdx += 8;
					if(s.m_aw[s.m_dwIdx] == '>') {
						s.m_dwIdx++;
					} else {
						s.CloseTag();
					}
					s.SkipWhitespace();
				}
				s.m_nTOS--;

				// Z-SIZE
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "Z-SIZE";
				s.Ensure(8);
				// Z-SIZE is optional in the same way and is checked only after the Y-SIZE step.
				if((*((uint*)&s.m_aw[s.m_dwIdx]) == '<' + 'Z' * 65536 && *((uint*)&s.m_aw[s.m_dwIdx + 1]) == 'Z' + '-' * 65536 && *((uint*)&s.m_aw[s.m_dwIdx + 3]) == 'S' + 'I' * 65536 && *((uint*)&s.m_aw[s.m_dwIdx + 5]) == 'Z' + 'E' * 65536) && s.bIsEndOfName(7)) {
					s.m_dwIdx += 7;
					s.SkipAttributes();
					v.m_Z_SIZE = s.GetUInt32();
					v.m_Z_SIZESpecified = true;

					// Z-SIZE closure
					s.Ensure(9);
					if((*((uint*)&s.m_aw[s.m_dwIdx]) != '<' + '/' * 65536 || *((uint*)&s.m_aw[s.m_dwIdx + 2]) != 'Z' + '-' * 65536 || *((uint*)&s.m_aw[s.m_dwIdx + 4]) != 'S' + 'I' * 65536 || *((uint*)&s.m_aw[s.m_dwIdx + 6]) != 'Z' + 'E' * 65536)) {
						s.SkipUnknownElements("Z-SIZE");
					}
					s.m_dwIdx += 8;
					if(s.m_aw[s.m_dwIdx] == '>') {
						s.m_dwIdx++;
					} else {
						s.CloseTag();
					}
					s.SkipWhitespace();
				}
				s.m_nTOS--;
			}

			return (v);
		}
	}
}
