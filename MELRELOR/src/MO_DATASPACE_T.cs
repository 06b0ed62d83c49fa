/*
 * Converts an element whose tag the caller names to and from XML text: one required DS-SIZE child,
 * parsed and written by V_VF_T, and zero or more DS-VALUE children, parsed and written by
 * MO_DATASPACE_VALUE_T. ToXml writes the opening tag, each non-null child's own ToXml output, then
 * the closing tag. FromXml starts with the scanner just past the opening element name and reads
 * the children in that fixed order. It returns with the scanner before this element's end tag,
 * which the caller matches.
 */
using XmlHelper;

namespace MELRELOR {
	public class MO_DATASPACE_T {
		protected V_VF_T m_DS_SIZE;
		/// <summary>
		/// Stays null until the first DS-VALUE is parsed, so an element without DS-VALUE children
		/// yields null rather than an empty list.
		/// </summary>
		protected System.Collections.Generic.List< MO_DATASPACE_VALUE_T > m_DS_VALUE;

		public V_VF_T DS_SIZE {
			get {
				return (m_DS_SIZE);
			}
			set {
				m_DS_SIZE = value;
			}
		}

		public System.Collections.Generic.List< MO_DATASPACE_VALUE_T > DS_VALUE {
			get {
				return (m_DS_VALUE);
			}
			set {
				m_DS_VALUE = value;
			}
		}

		internal void ToXml(XmlStreamWriter sbXml, string sTag) {
			// The closing tag is the longer of the two: '<', '/', the tag, '>', CR and LF, which
			// is 5 plus the tag length. For a tag "DS" that is 7 chars.
			uint uTagLength = (uint)(5 + sTag.Length);

			sbXml.Ensure(uTagLength);
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
			if(m_DS_SIZE != null) {
				m_DS_SIZE.ToXml(sbXml, "DS-SIZE");
			}
			if(m_DS_VALUE != null) {
				foreach(MO_DATASPACE_VALUE_T t in m_DS_VALUE) {
					if(t != null) {
						t.ToXml(sbXml, "DS-VALUE");
					}
				}
			}
			sbXml.Ensure(uTagLength);
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}

		internal unsafe static MO_DATASPACE_T FromXml(XmlScanner s, out bool bScanEndTag) {
			MO_DATASPACE_T v = new MO_DATASPACE_T();

			// When bSkipAttributesAndCloseTag returns false, no children are read, the object
			// comes back empty, and the caller skips its end-tag match.
			bScanEndTag = true;
			if(s.m_aw[s.m_dwIdx] == '>') {
				s.m_dwIdx++;
			} else {
				bScanEndTag = s.bSkipAttributesAndCloseTag();
			}
			s.SkipWhitespace();
			if(bScanEndTag) {

				// DS-SIZE
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "DS-SIZE";
				s.Ensure(9);
				// Each uint read compares two UTF-16 chars at once, with the first char in the low
				// 16 bits on a little-endian layout. Reads at offsets 0, 1, 3 and 5 overlap at 1
				// and, with the single char at 7, cover the 8 chars of "<DS-SIZE". bIsEndOfName(8)
				// then checks the char after them, which Ensure(9) made available.
				if((*((uint*)&s.m_aw[s.m_dwIdx]) == '<' + 'D' * 65536 && *((uint*)&s.m_aw[s.m_dwIdx + 1]) == 'D' + 'S' * 65536 && *((uint*)&s.m_aw[s.m_dwIdx + 3]) == '-' + 'S' * 65536 && *((uint*)&s.m_aw[s.m_dwIdx + 5]) == 'I' + 'Z' * 65536 && s.m_aw[s.m_dwIdx + 7] == 'E') && s.bIsEndOfName(8)) {
					s.m_dwIdx += 8;
					bool bLocalScanEndTag1;
					v.m_DS_SIZE = V_VF_T.FromXml(s, out bLocalScanEndTag1);
					if(bLocalScanEndTag1) {
						s.Ensure(10);
						// If anything other than "</DS-SIZE" follows, SkipUnknownElements is
						// called first; the index then steps over those 9 chars, and CloseTag
						// handles anything before '>'.
						if((*((uint*)&s.m_aw[s.m_dwIdx]) != '<' + '/' * 65536 || *((uint*)&s.m_aw[s.m_dwIdx + 2]) != 'D' + 'S' * 65536 || *((uint*)&s.m_aw[s.m_dwIdx + 4]) != '-' + 'S' * 65536 || *((uint*)&s.m_aw[s.m_dwIdx + 6]) != 'I' + 'Z' * 65536 || s.m_aw[s.m_dwIdx + 8] != 'E')) {
							s.SkipUnknownElements("DS-SIZE");
						}
						s.m_dwIdx += 9;
						if(s.m_aw[s.m_dwIdx] == '>') {
							s.m_dwIdx++;
						} else {
							s.CloseTag();
						}
						s.SkipWhitespace();
					} else {
						s.SkipWhitespace();
					}
				} else {
					// DS-SIZE must come first, so a missing or out-of-place DS-SIZE aborts
					// parsing.
					throw new XmlScanException(Error.ElementNotOptional, "DS-SIZE");
				}
				s.m_nTOS--;

				// DS-VALUE repeated 0-n times
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "DS-VALUE";
				// Each pass adds one DS-VALUE; the first tag that is not exactly "<DS-VALUE" ends
				// the loop and leaves the scanner on it.
				for(; ; ) {
					s.Ensure(10);
					if((*((uint*)&s.m_aw[s.m_dwIdx]) == '<' + 'D' * 65536 && *((uint*)&s.m_aw[s.m_dwIdx + 1]) == 'D' + 'S' * 65536 && *((uint*)&s.m_aw[s.m_dwIdx + 3]) == '-' + 'V' * 65536 && *((uint*)&s.m_aw[s.m_dwIdx + 5]) == 'A' + 'L' * 65536 && *((uint*)&s.m_aw[s.m_dwIdx + 7]) == 'U' + 'E' * 65536 && s.bIsEndOfName(9))) {
						s.m_dwIdx += 9;
						if(v.m_DS_VALUE == null) {
							v.m_DS_VALUE = new System.Collections.Generic.List< MO_DATASPACE_VALUE_T >();
						}
						bool bLocalScanEndTag1;
						v.m_DS_VALUE.Add(MO_DATASPACE_VALUE_T.FromXml(s, out bLocalScanEndTag1));
						if(bLocalScanEndTag1) {
							s.Ensure(11);
							if((*((uint*)&s.m_aw[s.m_dwIdx]) != '<' + '/' * 65536 || *((uint*)&s.m_aw[s.m_dwIdx + 2]) != 'D' + 'S' * 65536 || *((uint*)&s.m_aw[s.m_dwIdx + 4]) != '-' + 'V' * 65536 || *((uint*)&s.m_aw[s.m_dwIdx + 6]) != 'A' + 'L' * 65536 || *((uint*)&s.m_aw[s.m_dwIdx + 8]) != 'U' + 'E' * 65536)) {
								s.SkipUnknownElements("DS-VALUE");
							}
							s.m_dwIdx += 10;
							if(s.m_aw[s.m_dwIdx] == '>') {
								s.m_dwIdx++;
							} else {
								s.CloseTag();
							}
							s.SkipWhitespace();
						} else {
							s.SkipWhitespace();
						}
					} else {
						break;
					}
				}
				if(v.m_DS_VALUE != null){ v.m_DS_VALUE.TrimExcess(); }
				s.m_nTOS--;
			}

			return (v);
		}
	}
}
