/*
 * Holds an access mode and an optional unsigned queue length, and converts them to and from XML
 * elements named MODE and QUEUE-LENGTH. ToXml writes the two children inside a caller-named
 * wrapper element. FromXml reads them back through a shared XmlScanner whose index, buffer and tag
 * stack it advances in place. MODE must come first and is required; QUEUE-LENGTH may follow it.
 */
namespace MELRELOR {
    
    public class MO_ACCESS_MODE_T {

        protected MO_ACCESS_MODE_MODE_T m_MODE;

        protected ulong m_QUEUE_LENGTH;

        /// <summary>
        /// Decides whether QUEUE-LENGTH is written. It is false until the setter or FromXml assigns
        /// a length.
        /// </summary>
        protected bool m_QUEUE_LENGTHSpecified;

        public MO_ACCESS_MODE_MODE_T MODE {
            get {
                return m_MODE;
            }
            set {
                m_MODE = value;
            }
        }
        
        public ulong QUEUE_LENGTH {
            get {
                return m_QUEUE_LENGTH;
            }
            set {
                m_QUEUE_LENGTH = value;
                // Assigning any length, including zero, marks it as present so that ToXml will
                // emit it.
                m_QUEUE_LENGTHSpecified = true;
            }
        }

        /// <summary>
        /// Setting this to false hides the stored length from ToXml without clearing it.
        /// </summary>
        public bool QUEUE_LENGTHSpecified {
            get {
                return m_QUEUE_LENGTHSpecified;
            }
            set {
                m_QUEUE_LENGTHSpecified = value;
            }
        }


        // =============================================================================
        // Custom DDX Write code
        // =============================================================================
        #region Custom DDX Write code

        internal void ToXml(
          XmlHelper.XmlStreamWriter sbXml,
          string sTag
        ) {
          // Reserves room for '<', '/', the tag, '>' and CR LF. For example, a tag of 6 characters
          // gives Ensure(11).
          sbXml.Ensure((uint)(2 + sTag.Length + 3));
          sbXml.InternalAppend('<');
          sbXml.InternalAppend(sTag);
          sbXml.InternalAppend('>', '\r', '\n');
          sbXml.Append("<MODE>");
          // Only values 0 to 2 have labels here. Any other value writes an empty MODE element
          // rather than indexing past the label table.
          if (m_MODE < (MO_ACCESS_MODE_MODE_T)3) sbXml.Append(EnumLabels.aMO_ACCESS_MODE_MODE_T[(int)m_MODE]);
          sbXml.Append("</MODE>\r\n");
          if (m_QUEUE_LENGTHSpecified) {
            sbXml.Append("<QUEUE-LENGTH>");
            sbXml.Append(m_QUEUE_LENGTH);
            sbXml.Append("</QUEUE-LENGTH>\r\n");
          }
          sbXml.Ensure((uint)(2 + sTag.Length + 3));
          sbXml.InternalAppend('<');
          sbXml.InternalAppend('/');
          sbXml.InternalAppend(sTag);
          sbXml.InternalAppend('>', '\r', '\n');
        }
        #endregion

        // =============================================================================
        // Custom DDX Read code
        // =============================================================================
        #region Custom DDX Read code
        internal unsafe static MO_ACCESS_MODE_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag
        ) {
          // A new instance starts with MODE at its default value and no queue length. These
          // defaults are returned unchanged when the element has no content to read.
          MO_ACCESS_MODE_T tThis= new MO_ACCESS_MODE_T();
          bScanEndTag= true;
          // Skip over the leading '>' of the start tag
          if (s.m_aw[(int)s.m_dwIdx] == '>') ++s.m_dwIdx;
          else {
            // When this returns false, the child-reading block below is skipped entirely.
            bScanEndTag = s.bSkipAttributesAndCloseTag();
          }
          // Eat any white space AFTER the end of the tag..
          s.SkipWhitespace();
          if (bScanEndTag) {
            // Search for a handler...
            s.m_nTOS++;
            // Each child is pushed on the scanner's tag stack while it is parsed and popped
            // afterward, so the stack depth is unchanged on return.
            s.m_asTagStack[s.m_nTOS]= "MODE";
            s.Ensure(6); // We should be able to grab all textual content..
            // Reads two chars at a time as a uint and XORs them with constants. A zero OR result
            // means every pair matched. bIsEndOfName rejects longer names that share this prefix.
            if ((s.m_aw[(int)s.m_dwIdx] == '<') &&
              (s.m_aw[(int)s.m_dwIdx+1] == 'M') &&
              ((*(uint *)&s.m_aw[(int)s.m_dwIdx+1] ^ 0x4F004D) | (*(uint *)&s.m_aw[(int)s.m_dwIdx+3] ^ 0x450044)) == 0 &&
              s.bIsEndOfName(5)
            ) {
              s.m_dwIdx+=5;
              // '<MODE >' - Eat the attributes...
              s.SkipAttributes();
              {
                tThis.m_MODE = (MO_ACCESS_MODE_MODE_T)s.GetEnumValue(EnumLabels.aMO_ACCESS_MODE_MODE_T);
                s.Ensure(7);
                // A nonzero result means the closing tag did not follow the value directly. In
                // that case any extra content is skipped until it is reached.
                if ((((*(uint *)&s.m_aw[(int)s.m_dwIdx] ^ 0x2F003C) | (*(uint *)&s.m_aw[(int)s.m_dwIdx+2] ^ 0x4F004D) | (*(uint *)&s.m_aw[(int)s.m_dwIdx+4] ^ 0x450044)) != 0)) {
                  s.SkipUnknownElements("MODE");
                }
                // Steps past the closing tag's '<', '/' and four name chars. The check below then
                // consumes '>' or any trailing attributes.
                s.m_dwIdx+=6;
                // Eat any non-end tag - We have hit '</MODE>'...
                if (s.m_aw[(int)s.m_dwIdx] != '>') {
                  s.CloseTag();
                }
                else ++s.m_dwIdx;
              }
              s.SkipWhitespace();
            }
            else {
                // MODE is mandatory. Its absence, or any other element in its place, stops
                // parsing.
                throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "MODE");
            }
            s.m_nTOS--;

            s.m_nTOS++;
            s.m_asTagStack[s.m_nTOS]= "QUEUE-LENGTH";
            s.Ensure(14); // We should be able to grab all textual content..
            // The same packed comparison is used here. There is no else branch, so a missing
            // QUEUE-LENGTH is accepted and its Specified flag stays false.
            if ((s.m_aw[(int)s.m_dwIdx] == '<') &&
              (s.m_aw[(int)s.m_dwIdx+1] == 'Q') &&
              ((*(uint *)&s.m_aw[(int)s.m_dwIdx+1] ^ 0x550051) | (*(uint *)&s.m_aw[(int)s.m_dwIdx+3] ^ 0x550045) | (*(uint *)&s.m_aw[(int)s.m_dwIdx+5] ^ 0x2D0045) | (*(uint *)&s.m_aw[(int)s.m_dwIdx+7] ^ 0x45004C) | (*(uint *)&s.m_aw[(int)s.m_dwIdx+9] ^ 0x47004E) | (*(uint *)&s.m_aw[(int)s.m_dwIdx+11] ^ 0x480054)) == 0 &&
              s.bIsEndOfName(13)
            ) {
              s.m_dwIdx+=13;
              // '<QUEUE-LENGTH >' - Eat the attributes...
              s.SkipAttributes();
              {
                tThis.m_QUEUE_LENGTH = s.GetUInt64();
                // Marks the length as present so that a parsed object will write it again.
                tThis.m_QUEUE_LENGTHSpecified = true;
                s.Ensure(15);
                if ((((*(uint *)&s.m_aw[(int)s.m_dwIdx] ^ 0x2F003C) | (*(uint *)&s.m_aw[(int)s.m_dwIdx+2] ^ 0x550051) | (*(uint *)&s.m_aw[(int)s.m_dwIdx+4] ^ 0x550045) | (*(uint *)&s.m_aw[(int)s.m_dwIdx+6] ^ 0x2D0045) | (*(uint *)&s.m_aw[(int)s.m_dwIdx+8] ^ 0x45004C) | (*(uint *)&s.m_aw[(int)s.m_dwIdx+10] ^ 0x47004E) | (*(uint *)&s.m_aw[(int)s.m_dwIdx+12] ^ 0x480054)) != 0)) {
                  s.SkipUnknownElements("QUEUE-LENGTH");
                }
                // Steps past '<', '/' and the twelve name chars of the closing tag.
                s.m_dwIdx+=14;
                // Eat any non-end tag - We have hit '</QUEUE-LENGTH>'...
                if (s.m_aw[(int)s.m_dwIdx] != '>') {
                  s.CloseTag();
                }
                else ++s.m_dwIdx;
              }
              s.SkipWhitespace();
            }
            s.m_nTOS--;
          }
          // Only MODE and QUEUE-LENGTH, in that order, are consumed. The wrapper's own end tag is
          // left for the caller.
          return tThis;
        }
        #endregion
    }
}
