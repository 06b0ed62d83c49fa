/*
 * Holds one constraint record (an optional DEFAULT-VALIDITY attribute plus optional child values)
 * and converts it to and from XML. ToXml writes the start tag, then each non-null child in a fixed
 * order, then the end tag. It hands complex children to their own ToXml and writes string children
 * inline. FromXml reads the attributes, then tests each child exactly once in that same order,
 * hands complex children to their own FromXml, and returns a filled instance. Both directions work
 * on shared cursor state owned by the writer or scanner: the scanner's m_dwIdx, its tag stack
 * (m_asTagStack/m_nTOS) and m_sCurAttr.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Xml.Schema;
namespace MELRELOR
{
	using System.CodeDom.Compiler;
	using System.Xml.Serialization;

	/// <summary>
	/// Every child is optional: a null reference means the child is absent, and an absent child is
	/// neither written nor set when reading.
	/// </summary>
	public class ASAM_PHYS_CONSTR
	{
		
		protected DEFAULT_VALIDITY m_DEFAULT_VALIDITY;
		
		/// <summary>
		/// Decides whether the attribute is emitted, independently of the enum value, because an
		/// enum field always holds some value even when the attribute was never given.
		/// </summary>
		protected bool m_DEFAULT_VALIDITYSpecified;
		
		protected string m_SHORT_LABEL;
		
		protected DESC m_DESC;
		
		protected LOWER_LIMIT m_LOWER_LIMIT;
		
		protected UPPER_LIMIT m_UPPER_LIMIT;
		
		protected ASAM_SCALE_CONSTRS m_ASAM_SCALE_CONSTRS;
		
		protected string m_MAX_GRADIENT;
		
		protected string m_MAX_DIFF;
		
		protected string m_MONOTONY;
		
		protected ASAM_UNIT_REF m_ASAM_UNIT_REF;
		
		/// <summary>
		/// Assigning a value also marks the attribute as specified. Code that sets the value and
		/// then wants it left out of the XML must clear DEFAULT_VALIDITYSpecified afterwards.
		/// </summary>
		public DEFAULT_VALIDITY DEFAULT_VALIDITY {
			get {
				return m_DEFAULT_VALIDITY;
			}
			set {
				m_DEFAULT_VALIDITY = value;
				m_DEFAULT_VALIDITYSpecified = true;
			}
		}
		
		public bool DEFAULT_VALIDITYSpecified {
			get {
				return m_DEFAULT_VALIDITYSpecified;
			}
			set {
				m_DEFAULT_VALIDITYSpecified = value;
			}
		}
		
		/// <summary>
		/// A null string omits the element entirely. An empty string still produces an empty
		/// element pair.
		/// </summary>
		public string SHORT_LABEL {
			get {
				return m_SHORT_LABEL;
			}
			set {
				m_SHORT_LABEL = value;
			}
		}
		
		public DESC DESC {
			get {
				return m_DESC;
			}
			set {
				m_DESC = value;
			}
		}
		
		public LOWER_LIMIT LOWER_LIMIT {
			get {
				return m_LOWER_LIMIT;
			}
			set {
				m_LOWER_LIMIT = value;
			}
		}
		
		public UPPER_LIMIT UPPER_LIMIT {
			get {
				return m_UPPER_LIMIT;
			}
			set {
				m_UPPER_LIMIT = value;
			}
		}
		
		public ASAM_SCALE_CONSTRS ASAM_SCALE_CONSTRS {
			get {
				return m_ASAM_SCALE_CONSTRS;
			}
			set {
				m_ASAM_SCALE_CONSTRS = value;
			}
		}
		
		public string MAX_GRADIENT {
			get {
				return m_MAX_GRADIENT;
			}
			set {
				m_MAX_GRADIENT = value;
			}
		}
		
		public string MAX_DIFF {
			get {
				return m_MAX_DIFF;
			}
			set {
				m_MAX_DIFF = value;
			}
		}
		
		public string MONOTONY {
			get {
				return m_MONOTONY;
			}
			set {
				m_MONOTONY = value;
			}
		}
		
		public ASAM_UNIT_REF ASAM_UNIT_REF {
			get {
				return m_ASAM_UNIT_REF;
			}
			set {
				m_ASAM_UNIT_REF = value;
			}
		}
        /// <summary>
        /// Writes this record as an element named sTag, which is supplied by the caller so the same
        /// type can appear under different tag names. The output is the start tag with its optional
        /// attribute, one line per present child, and then the closing tag, each followed by CRLF.
        /// </summary>
        internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
        {
            // Reserves room in one step before the run of InternalAppend calls that follows, which
            // writes the start tag, the optional attribute and its closing bracket and line break.
            int nXmlStringMinimumLength = 5 + sTag.Length + 20 + 13;

            sbXml.Ensure((uint)nXmlStringMinimumLength);
            sbXml.InternalAppend('<');

            sbXml.InternalAppend(sTag);

            // The attribute depends only on the flag. With the flag true, the attribute is written
            // even if the value was never assigned, in which case it is the enum's default.
            if (this.m_DEFAULT_VALIDITYSpecified)
            {
                sbXml.InternalAppend(" DEFAULT-VALIDITY=\"");
                // Enum values 0 to 3 are looked up in EnumLabels.aDEFAULT_VALIDITY. For any value
                // that fails the check, the quotes are still written, so the output is
                // DEFAULT-VALIDITY="".
                if ((int)m_DEFAULT_VALIDITY < 4) sbXml.Append(EnumLabels.aDEFAULT_VALIDITY[(int)m_DEFAULT_VALIDITY]);
                sbXml.InternalAppend('"');
            }

            sbXml.InternalAppend('>', '\r', '\n');
            // String children go through EncodeAppend so that their text is escaped, while the
            // literal tag text around them is appended as it is.
            if (this.m_SHORT_LABEL != null)
            {
                sbXml.Append("<SHORT-LABEL>");
                sbXml.EncodeAppend(m_SHORT_LABEL);
                sbXml.Append("</SHORT-LABEL>\r\n");
            }
            // Each complex child writes its own tags and content. This method supplies only the
            // tag name, and the order of these calls is the order FromXml expects to read the
            // children in.
            if (this.m_DESC != null)
                m_DESC.ToXml(sbXml, "DESC");
            if (this.m_LOWER_LIMIT != null)
                m_LOWER_LIMIT.ToXml(sbXml, "LOWER-LIMIT");
            if (this.m_UPPER_LIMIT != null)
                m_UPPER_LIMIT.ToXml(sbXml, "UPPER-LIMIT");
            if (this.m_ASAM_SCALE_CONSTRS != null)
                m_ASAM_SCALE_CONSTRS.ToXml(sbXml, "ASAM-SCALE-CONSTRS");
            if (this.m_MAX_GRADIENT != null)
            {
                sbXml.Append("<MAX-GRADIENT>");
                sbXml.EncodeAppend(m_MAX_GRADIENT);
                sbXml.Append("</MAX-GRADIENT>\r\n");
            }
            if (this.m_MAX_DIFF != null)
            {
                sbXml.Append("<MAX-DIFF>");
                sbXml.EncodeAppend(m_MAX_DIFF);
                sbXml.Append("</MAX-DIFF>\r\n");
            }
            if (this.m_MONOTONY != null)
            {
                sbXml.Append("<MONOTONY>");
                sbXml.EncodeAppend(m_MONOTONY);
                sbXml.Append("</MONOTONY>\r\n");
            }
            if (this.m_ASAM_UNIT_REF != null)
                m_ASAM_UNIT_REF.ToXml(sbXml, "ASAM-UNIT-REF");

            // The closing tag needs exactly 5 + sTag.Length characters: '<', '/', the name, '>',
            // CR and LF. For example, a 16-character tag reserves 21.
            sbXml.Ensure((uint)(0 + 5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }
        /// <summary>
        /// Parses the attributes and children of an element whose name has already been consumed,
        /// which matches how this method advances past a child's name before calling that child's
        /// FromXml. bScanEndTag tells the caller whether content followed and so whether it must
        /// still consume an end tag.
        /// </summary>
        internal static unsafe ASAM_PHYS_CONSTR FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            // The local flag tracks whether DEFAULT-VALIDITY has already been read in this start
            // tag, so that a repeat of the attribute can be rejected.
            ASAM_PHYS_CONSTR _this = new ASAM_PHYS_CONSTR(); bool __b__DEFAULT_VALIDITY = false;
            while (true)
            {
                s.SkipWhitespace();
                // Seventeen characters are needed because the match reads indexes 0 to 16: eight
                // 32-bit words, each covering two UTF-16 characters at indexes 0 to 15, plus the
                // '=' at index 16.
                s.Ensure(17);
                // m_sCurAttr names the attribute being parsed while the loop runs and is cleared
                // once the loop ends.
                s.m_sCurAttr = "DEFAULT-VALIDITY";
                // A single-character test rejects most input cheaply. The full test subtracts each
                // expected constant from the packed pair of characters and ORs the differences
                // together, so the result is zero only when every pair and the trailing '=' match.
                if ((UInt16)s.m_aw[s.m_dwIdx + 0] == 'D' && ((*(UInt32*)(s.m_aw + s.m_dwIdx + 0) - 0x00450044 | *(UInt32*)(s.m_aw + s.m_dwIdx + 2) - 0x00410046 | *(UInt32*)(s.m_aw + s.m_dwIdx + 4) - 0x004C0055 | *(UInt32*)(s.m_aw + s.m_dwIdx + 6) - 0x002D0054 | *(UInt32*)(s.m_aw + s.m_dwIdx + 8) - 0x00410056 | *(UInt32*)(s.m_aw + s.m_dwIdx + 10) - 0x0049004C | *(UInt32*)(s.m_aw + s.m_dwIdx + 12) - 0x00490044 | *(UInt32*)(s.m_aw + s.m_dwIdx + 14) - 0x00590054 | (UInt16)s.m_aw[s.m_dwIdx + 16] - '=') == 0))
                {
                    s.m_dwIdx += 17;
                    // A second occurrence of the attribute in the same start tag raises
                    // AttributeAlreadyDefined instead of overwriting the first value.
                    if (__b__DEFAULT_VALIDITY) throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DEFAULT-VALIDITY");
                    _this.m_DEFAULT_VALIDITY = (DEFAULT_VALIDITY)s.GetAttrEnumValue(EnumLabels.aDEFAULT_VALIDITY); _this.m_DEFAULT_VALIDITYSpecified = true; __b__DEFAULT_VALIDITY = true;
                }
                else
                {
                    // The loop stops only at '>' or "/>". Any other attribute is skipped whole, so
                    // unknown attributes are tolerated.
                    if ((UInt16)s.m_aw[s.m_dwIdx + 0] == '>' || ((UInt16)s.m_aw[s.m_dwIdx + 0] == '/' && (UInt16)s.m_aw[s.m_dwIdx + 1] == '>')) break;
                    s.SkipAttribute();
                }
            }
            s.m_sCurAttr = null;
            // A plain '>' means content follows, so the flag stays true and the '>' is consumed.
            // Otherwise bCloseTag inspects the remaining input and its result decides the flag.
            bScanEndTag = true;
            if ((UInt16)s.m_aw[s.m_dwIdx + 0] == '>') { ++s.m_dwIdx; } else
            { bScanEndTag = s.bCloseTag(); }
            s.SkipWhitespace();
            // Children are scanned only when the element has content. For a self-closing element
            // every child stays null.
            if (bScanEndTag)
            {
                // Each expected child name is pushed onto the scanner's tag stack for the duration
                // of its check and popped right after, so the stack depth on return equals the
                // depth on entry.
                ++s.m_nTOS; s.m_asTagStack[s.m_nTOS] = "SHORT-LABEL";
                s.Ensure(13);
                // The start-tag match uses the same OR-of-differences test. For an 11-character
                // name such as SHORT-LABEL it covers '<' plus 11 characters, 12 in all, and
                // bIsEndOfName(12) then checks that the name stops there rather than continuing as
                // a longer name. That check reads index 12, which is why 13 characters were
                // ensured.
                if ((UInt16)s.m_aw[s.m_dwIdx + 0] == '<' && (UInt16)s.m_aw[s.m_dwIdx + 3] == 'O' && ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) - 0x00480053 | *(UInt32*)(s.m_aw + s.m_dwIdx + 3) - 0x0052004F | *(UInt32*)(s.m_aw + s.m_dwIdx + 5) - 0x002D0054 | *(UInt32*)(s.m_aw + s.m_dwIdx + 7) - 0x0041004C | *(UInt32*)(s.m_aw + s.m_dwIdx + 9) - 0x00450042 | (UInt16)s.m_aw[s.m_dwIdx + 11] - 'L') == 0 && s.bIsEndOfName(12)))
                {
                    s.m_dwIdx += 12;
                    // Attributes on a string child are skipped, so only its text content is kept.
                    s.SkipAttributes();
                    _this.m_SHORT_LABEL = s.GetString();
                    s.Ensure(14);
                    // The end-tag check covers "</" plus the 11 name characters at indexes 0 to
                    // 12. When it fails, SkipUnknownElements steps over unexpected content first,
                    // so the fixed advance of 13 below lands just after the name.
                    if ((*(UInt32*)(s.m_aw + s.m_dwIdx + 0) - 0x002F003C | *(UInt32*)(s.m_aw + s.m_dwIdx + 2) - 0x00480053 | *(UInt32*)(s.m_aw + s.m_dwIdx + 4) - 0x0052004F | *(UInt32*)(s.m_aw + s.m_dwIdx + 6) - 0x002D0054 | *(UInt32*)(s.m_aw + s.m_dwIdx + 8) - 0x0041004C | *(UInt32*)(s.m_aw + s.m_dwIdx + 10) - 0x00450042 | (UInt16)s.m_aw[s.m_dwIdx + 12] - 'L') != 0)
                    {
                        s.SkipUnknownElements("SHORT-LABEL");
                    }
                    s.m_dwIdx += 13;
                    // The end tag may carry whitespace before its '>', so CloseTag handles any
                    // case that is not an immediate '>'.
                    if ((UInt16)s.m_aw[s.m_dwIdx] == '>') ++s.m_dwIdx; else s.CloseTag();
                    s.SkipWhitespace();
                }
                --s.m_nTOS;
                // Each child is tested once, in the order ToXml writes them. A child that appears
                // earlier than its turn is not found again by a later test.
                ++s.m_nTOS; s.m_asTagStack[s.m_nTOS] = "DESC";
                s.Ensure(6);
                if ((UInt16)s.m_aw[s.m_dwIdx + 0] == '<' && (UInt16)s.m_aw[s.m_dwIdx + 3] == 'S' && ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) - 0x00450044 | *(UInt32*)(s.m_aw + s.m_dwIdx + 3) - 0x00430053) == 0 && s.bIsEndOfName(5)))
                {
                    s.m_dwIdx += 5;
                    bool __bScanEndTag;
                    // The child's FromXml consumes the child's attributes and content. Its out
                    // flag reports whether an end tag still has to be read here.
                    _this.m_DESC = DESC.FromXml(s, out __bScanEndTag);
                    // When the child reported content, its end tag "</" plus 4 characters (6 in
                    // all) is matched and consumed. When it did not, only whitespace is skipped,
                    // because that child's element was already closed.
                    if (__bScanEndTag)
                    {
                        s.Ensure(7);
                        if ((*(UInt32*)(s.m_aw + s.m_dwIdx + 0) - 0x002F003C | *(UInt32*)(s.m_aw + s.m_dwIdx + 2) - 0x00450044 | *(UInt32*)(s.m_aw + s.m_dwIdx + 4) - 0x00430053) != 0)
                        {
                            s.SkipUnknownElements("DESC");
                        }
                        s.m_dwIdx += 6;
                        if ((UInt16)s.m_aw[s.m_dwIdx] == '>') ++s.m_dwIdx; else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else { s.SkipWhitespace(); }
                }
                --s.m_nTOS;
                ++s.m_nTOS; s.m_asTagStack[s.m_nTOS] = "LOWER-LIMIT";
                s.Ensure(13);
                if ((UInt16)s.m_aw[s.m_dwIdx + 0] == '<' && (UInt16)s.m_aw[s.m_dwIdx + 3] == 'W' && ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) - 0x004F004C | *(UInt32*)(s.m_aw + s.m_dwIdx + 3) - 0x00450057 | *(UInt32*)(s.m_aw + s.m_dwIdx + 5) - 0x002D0052 | *(UInt32*)(s.m_aw + s.m_dwIdx + 7) - 0x0049004C | *(UInt32*)(s.m_aw + s.m_dwIdx + 9) - 0x0049004D | (UInt16)s.m_aw[s.m_dwIdx + 11] - 'T') == 0 && s.bIsEndOfName(12)))
                {
                    s.m_dwIdx += 12;
                    bool __bScanEndTag;
                    // Same pattern as for DESC, with an 11-character name: 12 characters for the
                    // start tag and 13 for "</" plus the name.
                    _this.m_LOWER_LIMIT = LOWER_LIMIT.FromXml(s, out __bScanEndTag);
                    if (__bScanEndTag)
                    {
                        s.Ensure(14);
                        if ((*(UInt32*)(s.m_aw + s.m_dwIdx + 0) - 0x002F003C | *(UInt32*)(s.m_aw + s.m_dwIdx + 2) - 0x004F004C | *(UInt32*)(s.m_aw + s.m_dwIdx + 4) - 0x00450057 | *(UInt32*)(s.m_aw + s.m_dwIdx + 6) - 0x002D0052 | *(UInt32*)(s.m_aw + s.m_dwIdx + 8) - 0x0049004C | *(UInt32*)(s.m_aw + s.m_dwIdx + 10) - 0x0049004D | (UInt16)s.m_aw[s.m_dwIdx + 12] - 'T') != 0)
                        {
                            s.SkipUnknownElements("LOWER-LIMIT");
                        }
                        s.m_dwIdx += 13;
                        if ((UInt16)s.m_aw[s.m_dwIdx] == '>') ++s.m_dwIdx; else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else { s.SkipWhitespace(); }
                }
                --s.m_nTOS;
                ++s.m_nTOS; s.m_asTagStack[s.m_nTOS] = "UPPER-LIMIT";
                s.Ensure(13);
                if ((UInt16)s.m_aw[s.m_dwIdx + 0] == '<' && (UInt16)s.m_aw[s.m_dwIdx + 3] == 'P' && ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) - 0x00500055 | *(UInt32*)(s.m_aw + s.m_dwIdx + 3) - 0x00450050 | *(UInt32*)(s.m_aw + s.m_dwIdx + 5) - 0x002D0052 | *(UInt32*)(s.m_aw + s.m_dwIdx + 7) - 0x0049004C | *(UInt32*)(s.m_aw + s.m_dwIdx + 9) - 0x0049004D | (UInt16)s.m_aw[s.m_dwIdx + 11] - 'T') == 0 && s.bIsEndOfName(12)))
                {
                    s.m_dwIdx += 12;
                    bool __bScanEndTag;
                    _this.m_UPPER_LIMIT = UPPER_LIMIT.FromXml(s, out __bScanEndTag);
                    if (__bScanEndTag)
                    {
                        s.Ensure(14);
                        if ((*(UInt32*)(s.m_aw + s.m_dwIdx + 0) - 0x002F003C | *(UInt32*)(s.m_aw + s.m_dwIdx + 2) - 0x00500055 | *(UInt32*)(s.m_aw + s.m_dwIdx + 4) - 0x00450050 | *(UInt32*)(s.m_aw + s.m_dwIdx + 6) - 0x002D0052 | *(UInt32*)(s.m_aw + s.m_dwIdx + 8) - 0x0049004C | *(UInt32*)(s.m_aw + s.m_dwIdx + 10) - 0x0049004D | (UInt16)s.m_aw[s.m_dwIdx + 12] - 'T') != 0)
                        {
                            s.SkipUnknownElements("UPPER-LIMIT");
                        }
                        s.m_dwIdx += 13;
                        if ((UInt16)s.m_aw[s.m_dwIdx] == '>') ++s.m_dwIdx; else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else { s.SkipWhitespace(); }
                }
                --s.m_nTOS;
                ++s.m_nTOS; s.m_asTagStack[s.m_nTOS] = "ASAM-SCALE-CONSTRS";
                s.Ensure(20);
                // The 18-character name needs 19 characters for '<' plus the name, and the
                // end-of-name check at index 19 needs a 20th, hence Ensure(20).
                if ((UInt16)s.m_aw[s.m_dwIdx + 0] == '<' && (UInt16)s.m_aw[s.m_dwIdx + 3] == 'A' && ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) - 0x00530041 | *(UInt32*)(s.m_aw + s.m_dwIdx + 3) - 0x004D0041 | *(UInt32*)(s.m_aw + s.m_dwIdx + 5) - 0x0053002D | *(UInt32*)(s.m_aw + s.m_dwIdx + 7) - 0x00410043 | *(UInt32*)(s.m_aw + s.m_dwIdx + 9) - 0x0045004C | *(UInt32*)(s.m_aw + s.m_dwIdx + 11) - 0x0043002D | *(UInt32*)(s.m_aw + s.m_dwIdx + 13) - 0x004E004F | *(UInt32*)(s.m_aw + s.m_dwIdx + 15) - 0x00540053 | *(UInt32*)(s.m_aw + s.m_dwIdx + 17) - 0x00530052) == 0 && s.bIsEndOfName(19)))
                {
                    s.m_dwIdx += 19;
                    bool __bScanEndTag;
                    _this.m_ASAM_SCALE_CONSTRS = ASAM_SCALE_CONSTRS.FromXml(s, out __bScanEndTag);
                    if (__bScanEndTag)
                    {
                        s.Ensure(21);
                        if ((*(UInt32*)(s.m_aw + s.m_dwIdx + 0) - 0x002F003C | *(UInt32*)(s.m_aw + s.m_dwIdx + 2) - 0x00530041 | *(UInt32*)(s.m_aw + s.m_dwIdx + 4) - 0x004D0041 | *(UInt32*)(s.m_aw + s.m_dwIdx + 6) - 0x0053002D | *(UInt32*)(s.m_aw + s.m_dwIdx + 8) - 0x00410043 | *(UInt32*)(s.m_aw + s.m_dwIdx + 10) - 0x0045004C | *(UInt32*)(s.m_aw + s.m_dwIdx + 12) - 0x0043002D | *(UInt32*)(s.m_aw + s.m_dwIdx + 14) - 0x004E004F | *(UInt32*)(s.m_aw + s.m_dwIdx + 16) - 0x00540053 | *(UInt32*)(s.m_aw + s.m_dwIdx + 18) - 0x00530052) != 0)
                        {
                            s.SkipUnknownElements("ASAM-SCALE-CONSTRS");
                        }
                        s.m_dwIdx += 20;
                        if ((UInt16)s.m_aw[s.m_dwIdx] == '>') ++s.m_dwIdx; else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else { s.SkipWhitespace(); }
                }
                --s.m_nTOS;
                ++s.m_nTOS; s.m_asTagStack[s.m_nTOS] = "MAX-GRADIENT";
                s.Ensure(14);
                // A string child with a 12-character name: '<' plus the name is 13 characters, and
                // the end tag is 14 characters before its '>'.
                if ((UInt16)s.m_aw[s.m_dwIdx + 0] == '<' && (UInt16)s.m_aw[s.m_dwIdx + 3] == 'X' && ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) - 0x0041004D | *(UInt32*)(s.m_aw + s.m_dwIdx + 3) - 0x002D0058 | *(UInt32*)(s.m_aw + s.m_dwIdx + 5) - 0x00520047 | *(UInt32*)(s.m_aw + s.m_dwIdx + 7) - 0x00440041 | *(UInt32*)(s.m_aw + s.m_dwIdx + 9) - 0x00450049 | *(UInt32*)(s.m_aw + s.m_dwIdx + 11) - 0x0054004E) == 0 && s.bIsEndOfName(13)))
                {
                    s.m_dwIdx += 13;
                    s.SkipAttributes();
                    _this.m_MAX_GRADIENT = s.GetString();
                    s.Ensure(15);
                    if ((*(UInt32*)(s.m_aw + s.m_dwIdx + 0) - 0x002F003C | *(UInt32*)(s.m_aw + s.m_dwIdx + 2) - 0x0041004D | *(UInt32*)(s.m_aw + s.m_dwIdx + 4) - 0x002D0058 | *(UInt32*)(s.m_aw + s.m_dwIdx + 6) - 0x00520047 | *(UInt32*)(s.m_aw + s.m_dwIdx + 8) - 0x00440041 | *(UInt32*)(s.m_aw + s.m_dwIdx + 10) - 0x00450049 | *(UInt32*)(s.m_aw + s.m_dwIdx + 12) - 0x0054004E) != 0)
                    {
                        s.SkipUnknownElements("MAX-GRADIENT");
                    }
                    s.m_dwIdx += 14;
                    if ((UInt16)s.m_aw[s.m_dwIdx] == '>') ++s.m_dwIdx; else s.CloseTag();
                    s.SkipWhitespace();
                }
                --s.m_nTOS;
                ++s.m_nTOS; s.m_asTagStack[s.m_nTOS] = "MAX-DIFF";
                s.Ensure(10);
                // An 8-character name, so the offsets are 9 for the start tag and 10 for the end
                // tag, with one extra character ensured in each case for the check that follows.
                if ((UInt16)s.m_aw[s.m_dwIdx + 0] == '<' && (UInt16)s.m_aw[s.m_dwIdx + 3] == 'X' && ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) - 0x0041004D | *(UInt32*)(s.m_aw + s.m_dwIdx + 3) - 0x002D0058 | *(UInt32*)(s.m_aw + s.m_dwIdx + 5) - 0x00490044 | *(UInt32*)(s.m_aw + s.m_dwIdx + 7) - 0x00460046) == 0 && s.bIsEndOfName(9)))
                {
                    s.m_dwIdx += 9;
                    s.SkipAttributes();
                    _this.m_MAX_DIFF = s.GetString();
                    s.Ensure(11);
                    if ((*(UInt32*)(s.m_aw + s.m_dwIdx + 0) - 0x002F003C | *(UInt32*)(s.m_aw + s.m_dwIdx + 2) - 0x0041004D | *(UInt32*)(s.m_aw + s.m_dwIdx + 4) - 0x002D0058 | *(UInt32*)(s.m_aw + s.m_dwIdx + 6) - 0x00490044 | *(UInt32*)(s.m_aw + s.m_dwIdx + 8) - 0x00460046) != 0)
                    {
                        s.SkipUnknownElements("MAX-DIFF");
                    }
                    s.m_dwIdx += 10;
                    if ((UInt16)s.m_aw[s.m_dwIdx] == '>') ++s.m_dwIdx; else s.CloseTag();
                    s.SkipWhitespace();
                }
                --s.m_nTOS;
                ++s.m_nTOS; s.m_asTagStack[s.m_nTOS] = "MONOTONY";
                s.Ensure(10);
                // Same 8-character layout as MAX-DIFF. Only the compared constants and the target
                // field differ.
                if ((UInt16)s.m_aw[s.m_dwIdx + 0] == '<' && (UInt16)s.m_aw[s.m_dwIdx + 3] == 'N' && ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) - 0x004F004D | *(UInt32*)(s.m_aw + s.m_dwIdx + 3) - 0x004F004E | *(UInt32*)(s.m_aw + s.m_dwIdx + 5) - 0x004F0054 | *(UInt32*)(s.m_aw + s.m_dwIdx + 7) - 0x0059004E) == 0 && s.bIsEndOfName(9)))
                {
                    s.m_dwIdx += 9;
                    s.SkipAttributes();
                    _this.m_MONOTONY = s.GetString();
                    s.Ensure(11);
                    if ((*(UInt32*)(s.m_aw + s.m_dwIdx + 0) - 0x002F003C | *(UInt32*)(s.m_aw + s.m_dwIdx + 2) - 0x004F004D | *(UInt32*)(s.m_aw + s.m_dwIdx + 4) - 0x004F004E | *(UInt32*)(s.m_aw + s.m_dwIdx + 6) - 0x004F0054 | *(UInt32*)(s.m_aw + s.m_dwIdx + 8) - 0x0059004E) != 0)
                    {
                        s.SkipUnknownElements("MONOTONY");
                    }
                    s.m_dwIdx += 10;
                    if ((UInt16)s.m_aw[s.m_dwIdx] == '>') ++s.m_dwIdx; else s.CloseTag();
                    s.SkipWhitespace();
                }
                --s.m_nTOS;
                ++s.m_nTOS; s.m_asTagStack[s.m_nTOS] = "ASAM-UNIT-REF";
                s.Ensure(15);
                // The last child, a 13-character name: 14 characters for the start tag and 15 for
                // the end tag. It is parsed by ASAM_UNIT_REF.FromXml in the same way as DESC.
                if ((UInt16)s.m_aw[s.m_dwIdx + 0] == '<' && (UInt16)s.m_aw[s.m_dwIdx + 3] == 'A' && ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) - 0x00530041 | *(UInt32*)(s.m_aw + s.m_dwIdx + 3) - 0x004D0041 | *(UInt32*)(s.m_aw + s.m_dwIdx + 5) - 0x0055002D | *(UInt32*)(s.m_aw + s.m_dwIdx + 7) - 0x0049004E | *(UInt32*)(s.m_aw + s.m_dwIdx + 9) - 0x002D0054 | *(UInt32*)(s.m_aw + s.m_dwIdx + 11) - 0x00450052 | (UInt16)s.m_aw[s.m_dwIdx + 13] - 'F') == 0 && s.bIsEndOfName(14)))
                {
                    s.m_dwIdx += 14;
                    bool __bScanEndTag;
                    _this.m_ASAM_UNIT_REF = ASAM_UNIT_REF.FromXml(s, out __bScanEndTag);
                    if (__bScanEndTag)
                    {
                        s.Ensure(16);
                        if ((*(UInt32*)(s.m_aw + s.m_dwIdx + 0) - 0x002F003C | *(UInt32*)(s.m_aw + s.m_dwIdx + 2) - 0x00530041 | *(UInt32*)(s.m_aw + s.m_dwIdx + 4) - 0x004D0041 | *(UInt32*)(s.m_aw + s.m_dwIdx + 6) - 0x0055002D | *(UInt32*)(s.m_aw + s.m_dwIdx + 8) - 0x0049004E | *(UInt32*)(s.m_aw + s.m_dwIdx + 10) - 0x002D0054 | *(UInt32*)(s.m_aw + s.m_dwIdx + 12) - 0x00450052 | (UInt16)s.m_aw[s.m_dwIdx + 14] - 'F') != 0)
                        {
                            s.SkipUnknownElements("ASAM-UNIT-REF");
                        }
                        s.m_dwIdx += 15;
                        if ((UInt16)s.m_aw[s.m_dwIdx] == '>') ++s.m_dwIdx; else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else { s.SkipWhitespace(); }
                }
                // After this pop the tag stack is back at its entry depth. Any content still left,
                // including this element's own end tag, is for the caller to consume.
                --s.m_nTOS;
            }
            // The returned instance holds only what was found. Missing children stay null, and
            // DEFAULT_VALIDITYSpecified stays false unless the attribute was read.
            return _this;
        }
    }
}
