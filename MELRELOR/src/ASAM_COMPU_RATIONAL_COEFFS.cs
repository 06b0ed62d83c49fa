/*
 * Reads and writes an XML element that holds a required numerator child followed by an optional
 * denominator child. ToXml writes the open tag under a caller-chosen name, then each non-null
 * child through its own ToXml, then the close tag. FromXml starts on a scanner positioned just
 * past the element's name. It matches each child's start tag directly against the scanner's
 * character buffer and passes parsing to that child type's FromXml. It then consumes the child's
 * end tag itself. While each child is parsed, that child's name is pushed on the scanner's tag
 * stack, and it is popped afterwards.
 */
namespace MELRELOR
{
    using System.Xml;
    using XmlHelper;

    /// <summary>ASAM_COMPU_RATIONAL_COEFFS Schema</summary>
    public class ASAM_COMPU_RATIONAL_COEFFS
    {
        /// <summary>Writes <c>ASAM_COMPU_RATIONAL_COEFFS</c> as XML element <paramref name="sTag"/>.</summary>
        /// <param name="sbXml">Append <c>ASAM_COMPU_RATIONAL_COEFFS</c> member content to this XML text.</param>
        internal void ToXml(XmlStreamWriter sbXml, string sTag)
        {
            // Room is reserved for everything appended before the children: for a tag "X", that is
            // '<', 'X', '>', CR and LF, 5 characters within the 6 reserved.
            sbXml.Ensure((uint)(5+sTag.Length));
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\x0D', '\x0A');
            // Numerator is written before denominator, the order FromXml requires. A null child
            // writes nothing, but a null numerator gives XML that FromXml rejects.
            if (m_ASAM_COMPU_NUMERATOR != null) m_ASAM_COMPU_NUMERATOR.ToXml(sbXml, "ASAM-COMPU-NUMERATOR");
            if (m_ASAM_COMPU_DENOMINATOR != null) m_ASAM_COMPU_DENOMINATOR.ToXml(sbXml, "ASAM-COMPU-DENOMINATOR");

            // The close tag needs '<', '/', the tag, '>', CR and LF, exactly 5 plus the tag
            // length.
            sbXml.Ensure((uint)(5+sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\x0D', '\x0A');
        }

        /// <summary>
        /// A null field stands for a child element that was not read or will not be written.
        /// </summary>
        protected ASAM_COMPU_NUMERATOR m_ASAM_COMPU_NUMERATOR;
        protected ASAM_COMPU_DENOMINATOR m_ASAM_COMPU_DENOMINATOR;

        /// <summary><c>ASAM_COMPU_RATIONAL_COEFFS</c> member - Member <c>ASAM-COMPU-NUMERATOR</c>. </summary>
        public ASAM_COMPU_NUMERATOR  ASAM_COMPU_NUMERATOR
        {
            get { return m_ASAM_COMPU_NUMERATOR; }
            set { m_ASAM_COMPU_NUMERATOR = value; }
        }

        /// <summary><c>ASAM_COMPU_RATIONAL_COEFFS</c> member - Member <c>ASAM-COMPU-DENOMINATOR</c>. </summary>
        public ASAM_COMPU_DENOMINATOR  ASAM_COMPU_DENOMINATOR
        {
            get { return m_ASAM_COMPU_DENOMINATOR; }
            set { m_ASAM_COMPU_DENOMINATOR = value; }
        }

        /// <summary>ASAM_COMPU_RATIONAL_COEFFS Constructor</summary>
        public ASAM_COMPU_RATIONAL_COEFFS()
        {
        }

        /// <summary>Unique Xml content of schema
        /// element <c>ASAM_COMPU_RATIONAL_COEFFS</c>. ASAM_COMPU_RATIONAL_COEFFS 
        /// are the rational coefficients for a rational <c>COMPU-METHOD</c>.</summary>
        internal unsafe static ASAM_COMPU_RATIONAL_COEFFS FromXml(XmlScanner s, 
                                               out bool bScanEndTag)
        {
            ASAM_COMPU_RATIONAL_COEFFS ourParent = new ASAM_COMPU_RATIONAL_COEFFS();
            // Stays true unless the start tag is self-closing, in which case no children or end
            // tag follow.
            bScanEndTag = true;

            // A '>' right after the name means no attributes. Otherwise bSkipAttributesAndCloseTag
            // skips them and reports whether an end tag must follow.
            if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++;  // fast close tag
            else bScanEndTag = s.bSkipAttributesAndCloseTag();
            s.SkipWhitespace();                       // Ignore Whitespaces.

            // A self-closing element returns with both children null.
            if (bScanEndTag)                          // No minimized ASAM_COMPU_RATIONAL_COEFFS Tag
            {
                // The child's name stays on the tag stack only while that child is parsed and is
                // popped after it.
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "ASAM-COMPU-NUMERATOR";
                // "ASAM-COMPU-NUMERATOR" is 20 characters, so 22 covers '<', the name and the
                // character that bIsEndOfName(21) inspects.
                s.Ensure(22);                                   // Ensure '<' + "ASAM-COMPU-NUMERATOR" plus '>'
                // Index 12 is the first place where the two child names differ, so it is tested
                // first. The OR of XORs is zero only if every character matches. bIsEndOfName
                // rejects a longer name that starts with the same text.
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx+12] == 'N' &&
                   ((s.m_aw[s.m_dwIdx+1]^'A') | (s.m_aw[s.m_dwIdx+2]^'S') | (s.m_aw[s.m_dwIdx+3]^'A') | (s.m_aw[s.m_dwIdx+4]^'M') | 
                    (s.m_aw[s.m_dwIdx+5]^'-') | (s.m_aw[s.m_dwIdx+6]^'C') | (s.m_aw[s.m_dwIdx+7]^'O') | (s.m_aw[s.m_dwIdx+8]^'M') | 
                    (s.m_aw[s.m_dwIdx+9]^'P') | (s.m_aw[s.m_dwIdx+10]^'U') | (s.m_aw[s.m_dwIdx+11]^'-') | (s.m_aw[s.m_dwIdx+12]^'N') | 
                    (s.m_aw[s.m_dwIdx+13]^'U') | (s.m_aw[s.m_dwIdx+14]^'M') | (s.m_aw[s.m_dwIdx+15]^'E') | (s.m_aw[s.m_dwIdx+16]^'R') | 
                    (s.m_aw[s.m_dwIdx+17]^'A') | (s.m_aw[s.m_dwIdx+18]^'T') | (s.m_aw[s.m_dwIdx+19]^'O') | (s.m_aw[s.m_dwIdx+20]^'R')) == 0 && s.bIsEndOfName(21))
                {
                    // Skips '<' and the 20-character name, so the child's FromXml begins at '>' or
                    // its attributes.
                    s.m_dwIdx += 21;
                    
                    bool bCloseParent;
                    ourParent.m_ASAM_COMPU_NUMERATOR = ASAM_COMPU_NUMERATOR.FromXml(s, out bCloseParent); 
                    // True means the child had content and its end tag is still to be consumed
                    // here.
                    if (bCloseParent)
                    {
                        // "</" plus 20 name characters plus '>' gives 23.
                        s.Ensure(23); 
                        if (((s.m_aw[s.m_dwIdx]^'<') | (s.m_aw[s.m_dwIdx+1]^'/') | (s.m_aw[s.m_dwIdx+2]^'A') | (s.m_aw[s.m_dwIdx+3]^'S') | 
                            (s.m_aw[s.m_dwIdx+4]^'A') | (s.m_aw[s.m_dwIdx+5]^'M') | (s.m_aw[s.m_dwIdx+6]^'-') | (s.m_aw[s.m_dwIdx+7]^'C') | 
                            (s.m_aw[s.m_dwIdx+8]^'O') | (s.m_aw[s.m_dwIdx+9]^'M') | (s.m_aw[s.m_dwIdx+10]^'P') | (s.m_aw[s.m_dwIdx+11]^'U') | 
                            (s.m_aw[s.m_dwIdx+12]^'-') | (s.m_aw[s.m_dwIdx+13]^'N') | (s.m_aw[s.m_dwIdx+14]^'U') | (s.m_aw[s.m_dwIdx+15]^'M') | 
                            (s.m_aw[s.m_dwIdx+16]^'E') | (s.m_aw[s.m_dwIdx+17]^'R') | (s.m_aw[s.m_dwIdx+18]^'A') | (s.m_aw[s.m_dwIdx+19]^'T') | 
                            (s.m_aw[s.m_dwIdx+20]^'O') | (s.m_aw[s.m_dwIdx+21]^'R')) != 0) s.SkipUnknownElements("ASAM-COMPU-NUMERATOR");
                        // Steps over "</" and the name, 2 + 20 = 22 characters.
                        s.m_dwIdx += 22;
                        // A '>' right away ends the end tag. Any other text goes to CloseTag.
                        if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++;  // i.e. assume no closing data
                                                        else s.CloseTag();    
                        s.SkipWhitespace();                     // Continue normal processing after closing tag
                    }else s.SkipWhitespace();                 // Ignore trailing Whitespaces self closing tags
                }else throw new XmlScanException(Error.ElementNotOptional, "ASAM-COMPU-NUMERATOR");
                s.m_nTOS--;

                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "ASAM-COMPU-DENOMINATOR";
                // "ASAM-COMPU-DENOMINATOR" is 22 characters, so 24 covers '<', the name and the
                // character after it.
                s.Ensure(24);                                   // Ensure '<' + "ASAM-COMPU-DENOMINATOR" plus '>'
                if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx+12] == 'D' &&
                   ((s.m_aw[s.m_dwIdx+1]^'A') | (s.m_aw[s.m_dwIdx+2]^'S') | (s.m_aw[s.m_dwIdx+3]^'A') | (s.m_aw[s.m_dwIdx+4]^'M') | 
                    (s.m_aw[s.m_dwIdx+5]^'-') | (s.m_aw[s.m_dwIdx+6]^'C') | (s.m_aw[s.m_dwIdx+7]^'O') | (s.m_aw[s.m_dwIdx+8]^'M') | 
                    (s.m_aw[s.m_dwIdx+9]^'P') | (s.m_aw[s.m_dwIdx+10]^'U') | (s.m_aw[s.m_dwIdx+11]^'-') | (s.m_aw[s.m_dwIdx+12]^'D') | 
                    (s.m_aw[s.m_dwIdx+13]^'E') | (s.m_aw[s.m_dwIdx+14]^'N') | (s.m_aw[s.m_dwIdx+15]^'O') | (s.m_aw[s.m_dwIdx+16]^'M') | 
                    (s.m_aw[s.m_dwIdx+17]^'I') | (s.m_aw[s.m_dwIdx+18]^'N') | (s.m_aw[s.m_dwIdx+19]^'A') | (s.m_aw[s.m_dwIdx+20]^'T') | 
                    (s.m_aw[s.m_dwIdx+21]^'O') | (s.m_aw[s.m_dwIdx+22]^'R')) == 0 && s.bIsEndOfName(23))
                {
                    // Skips '<' and the 22-character name.
                    s.m_dwIdx += 23;
                    
                    bool bCloseParent;
                    ourParent.m_ASAM_COMPU_DENOMINATOR = ASAM_COMPU_DENOMINATOR.FromXml(s, out bCloseParent); 
                    if (bCloseParent)
                    {
                        // "</" plus 22 name characters plus '>' gives 25.
                        s.Ensure(25); 
                        if (((s.m_aw[s.m_dwIdx]^'<') | (s.m_aw[s.m_dwIdx+1]^'/') | (s.m_aw[s.m_dwIdx+2]^'A') | (s.m_aw[s.m_dwIdx+3]^'S') | 
                            (s.m_aw[s.m_dwIdx+4]^'A') | (s.m_aw[s.m_dwIdx+5]^'M') | (s.m_aw[s.m_dwIdx+6]^'-') | (s.m_aw[s.m_dwIdx+7]^'C') | 
                            (s.m_aw[s.m_dwIdx+8]^'O') | (s.m_aw[s.m_dwIdx+9]^'M') | (s.m_aw[s.m_dwIdx+10]^'P') | (s.m_aw[s.m_dwIdx+11]^'U') | 
                            (s.m_aw[s.m_dwIdx+12]^'-') | (s.m_aw[s.m_dwIdx+13]^'D') | (s.m_aw[s.m_dwIdx+14]^'E') | (s.m_aw[s.m_dwIdx+15]^'N') | 
                            (s.m_aw[s.m_dwIdx+16]^'O') | (s.m_aw[s.m_dwIdx+17]^'M') | (s.m_aw[s.m_dwIdx+18]^'I') | (s.m_aw[s.m_dwIdx+19]^'N') | 
                            (s.m_aw[s.m_dwIdx+20]^'A') | (s.m_aw[s.m_dwIdx+21]^'T') | (s.m_aw[s.m_dwIdx+22]^'O') | (s.m_aw[s.m_dwIdx+23]^'R')) != 0) s.SkipUnknownElements("ASAM-COMPU-DENOMINATOR");
                        // Steps over "</" and the name, 2 + 22 = 24 characters.
                        s.m_dwIdx += 24;
                        if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++;  // i.e. assume no closing data
                                                        else s.CloseTag();    
                        s.SkipWhitespace();                     // Continue normal processing after closing tag
                    }else s.SkipWhitespace();                 // Ignore trailing Whitespaces self closing tags
                }

                // Pops the denominator name, leaving the stack as it was on entry.
                s.m_nTOS--;
            }
            return ourParent;
        }
    }
}
