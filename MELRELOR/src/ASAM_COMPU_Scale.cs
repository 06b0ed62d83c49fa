/*
 * Converts one XML element and its optional children to and from an ASAM_COMPU_SCALE object. The
 * children are SHORT-LABEL, DESC, LOWER-LIMIT, UPPER-LIMIT and ASAM-COMPU-INVERSE-VALUE, followed
 * by at most one of ASAM-COMPU-CONST, ASAM-COMPU-RATIONAL-COEFFS or ASAM-COMPU-GENERIC-MATH. ToXml
 * writes the element into an XmlStreamWriter under a tag name the caller chooses. FromXml reads it
 * back from an XmlScanner that must sit just past the element's name, and an out flag tells the
 * caller whether it must still consume the end tag. Both directions handle the children in the
 * same fixed order. Nested children are delegated to their own types' ToXml and FromXml, which
 * follow the same contract. While a child is being matched, its name is pushed onto the scanner's
 * shared tag stack and popped again afterwards.
 */
using XmlHelper;

namespace MELRELOR
{
    /// <summary>
    /// Every member is optional: a null field means the child element is absent, and it is neither
    /// written nor expected.
    /// </summary>
    public class ASAM_COMPU_SCALE
    {
        /// <summary>
        /// Stored as plain text. It becomes the character content of SHORT-LABEL rather than a
        /// nested object.
        /// </summary>
        protected string m_SHORT_LABEL;
        protected DESC m_DESC;
        protected LOWER_LIMIT m_LOWER_LIMIT;
        protected UPPER_LIMIT m_UPPER_LIMIT;
        protected ASAM_COMPU_INVERSE_VALUE m_ASAM_COMPU_INVERSE_VALUE;
        /// <summary>
        /// Holds at most one of ASAM_COMPU_CONST, ASAM_COMPU_RATIONAL_COEFFS or
        /// ASAM_COMPU_GENERIC_MATH. ToXml writes nothing for null or for an object of any other
        /// type.
        /// </summary>
        protected object m_Choice;

        public string SHORT_LABEL
        {
          get { return m_SHORT_LABEL; }
          set { m_SHORT_LABEL = value; }
        }
        public DESC DESC
        {
          get { return m_DESC; }
          set { m_DESC = value; }
        }
        public LOWER_LIMIT LOWER_LIMIT
        {
          get { return m_LOWER_LIMIT; }
          set { m_LOWER_LIMIT = value; }
        }
        public UPPER_LIMIT UPPER_LIMIT
        {
          get { return m_UPPER_LIMIT; }
          set { m_UPPER_LIMIT = value; }
        }
        public ASAM_COMPU_INVERSE_VALUE ASAM_COMPU_INVERSE_VALUE
        {
          get { return m_ASAM_COMPU_INVERSE_VALUE; }
          set { m_ASAM_COMPU_INVERSE_VALUE = value; }
        }
        /// <summary>
        /// Accepts any object, but only the three alternatives named on m_Choice survive a ToXml
        /// call.
        /// </summary>
        public object Choice
        {
          get { return m_Choice; }
          set { m_Choice = value; }
        }

        /// <summary>
        /// Emits the opening tag, then each non-null child in the same order FromXml reads them,
        /// then the closing tag. Each line ends with CR LF.
        /// </summary>
        internal void ToXml (XmlStreamWriter sbXml, string sTag)
        {
            // "<x>\r\n" needs 4 plus the tag length, so 5 plus the length is enough. For a
            // 5-character tag, 10 characters are reserved and 9 are written.
            int cbReserve = 5 + sTag . Length;// length "<x>\r\n"
            sbXml . Ensure ((uint) cbReserve);

            // InternalAppend is used only right after an Ensure that covers every character it
            // writes. Keep the reserve in step if these calls change.
            sbXml . InternalAppend ('<');
            sbXml . InternalAppend (sTag);
            sbXml . InternalAppend ('>', '\r', '\n');

            // The order of these blocks must match the order of the blocks in FromXml. A child
            // written earlier than FromXml expects would not be matched there.
            if (m_SHORT_LABEL != null) 
            {   // SHORT-LABEL
                sbXml . Append ("<SHORT-LABEL>");
                // Only the label's content goes through EncodeAppend; the fixed tag text is
                // appended as it stands.
                sbXml . EncodeAppend (m_SHORT_LABEL);
                sbXml . Append ("</SHORT-LABEL>\r\n");
            }

            // Each child writes its own element, given the tag name, by the same contract as this
            // method.
            if (m_DESC != null)
            {
                m_DESC . ToXml (sbXml, "DESC");
            }

            if (m_LOWER_LIMIT != null)
            {
                m_LOWER_LIMIT . ToXml (sbXml, "LOWER-LIMIT");
            }

            if (m_UPPER_LIMIT != null)
            {
                m_UPPER_LIMIT . ToXml (sbXml, "UPPER-LIMIT");
            }

            if (m_ASAM_COMPU_INVERSE_VALUE != null)
            {
                m_ASAM_COMPU_INVERSE_VALUE . ToXml (sbXml, "ASAM-COMPU-INVERSE-VALUE");
            }


            // COMPU-CONST
            ASAM_COMPU_CONST obj_COMPU_CONST = m_Choice as ASAM_COMPU_CONST;
            // The type tests run CONST, then RATIONAL-COEFFS, then GENERIC-MATH, so at most one
            // alternative is ever written. This matches FromXml, which accepts only one.
            if (obj_COMPU_CONST != null)
            {
                obj_COMPU_CONST . ToXml (sbXml, "ASAM-COMPU-CONST");
            }
            else
            {
    // COMPU-RATIONAL-COEFFS
                ASAM_COMPU_RATIONAL_COEFFS obj_COMPU_RATIONAL_COEFFS = m_Choice as ASAM_COMPU_RATIONAL_COEFFS;
                if (obj_COMPU_RATIONAL_COEFFS != null)
                {
                    obj_COMPU_RATIONAL_COEFFS . ToXml (sbXml, "ASAM-COMPU-RATIONAL-COEFFS");
                }
                else
                {
    // COMPU-GENERIC-MATH
                    ASAM_COMPU_GENERIC_MATH obj_COMPU_GENERIC_MATH = m_Choice as ASAM_COMPU_GENERIC_MATH;
                    if (obj_COMPU_GENERIC_MATH != null)
                    {
                        obj_COMPU_GENERIC_MATH . ToXml (sbXml, "ASAM-COMPU-GENERIC-MATH");
                    }
                }
            }

            // "</x>\r\n" is exactly 5 plus the tag length. For a 5-character tag, that is 10.
            sbXml . Ensure ((uint) (5+sTag . Length));// length "</x>\r\n"
            sbXml . InternalAppend ('<', '/');
            sbXml . InternalAppend (sTag);
            sbXml . InternalAppend ('>', '\r', '\n');
        }//ToXml

        /// <summary>
        /// Expects s.m_dwIdx to point just past the element name of the start tag. Each child is
        /// tried once, in the fixed order, and a child that does not match at the current position
        /// is left unread with its field null. A child out of that order is not taken by any later
        /// block.
        /// </summary>
        internal static unsafe ASAM_COMPU_SCALE FromXml (XmlScanner s, out bool bScanEndTag)
        {
            // All fields start null, so an element with no children returns an object with nothing
            // set.
            ASAM_COMPU_SCALE self = new ASAM_COMPU_SCALE ();

            // Stays true for a plain start tag. It becomes false only through
            // bSkipAttributesAndCloseTag, and then every child block below is skipped and the
            // caller is told not to scan an end tag.
            bScanEndTag = true;
            // A '>' right after the name means there are no attributes, so one step closes the
            // tag.
            if (s . m_aw [s . m_dwIdx] == '>')
            {
                s . m_dwIdx ++;
            }
            else
            {
                // Any attributes are passed over here, and the return value decides whether
                // content and an end tag follow.
                bScanEndTag = s . bSkipAttributesAndCloseTag ();
            }

            // Whitespace between tags is dropped here and after every child, so each name test
            // starts at a '<'.
            s . SkipWhitespace ();


// SHORT-LABEL [j, 1]
if (bScanEndTag)
{    //4
    // The name is pushed for the scanner's use while this child is processed, and it is popped
    // after the block whether or not the child matched.
    s . m_nTOS ++;                   
    s . m_asTagStack [s . m_nTOS] = "SHORT-LABEL";
//test for <SHORT-LABEL>:
    s . Ensure (13);
    // Ensure(13) makes room for "<SHORT-LABEL" (12 characters) plus one more. Each uint read takes
    // two UTF-16 characters, the first in the low 16 bits and the second in the high 16 bits. It
    // is XORed with the expected pair, and the results are ORed, so the total is zero only if
    // every character matches. bIsEndOfName(12) must also succeed at offset 12, just past the
    // name.
    if (s . m_aw [s . m_dwIdx+0]=='<' && s . m_aw [s . m_dwIdx+1]=='S' && ( ((*((uint*)(&s . m_aw [s . m_dwIdx+1]))) ^ 'S' ^('H'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+3]))) ^ 'O' ^('R'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+5]))) ^ 'T' ^('-'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+7]))) ^ 'L' ^('A'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+9]))) ^ 'B' ^('E'<<16)) |(s . m_aw [s . m_dwIdx+11]^'L')) == 0 && s . bIsEndOfName (12) )
    {
        // Moves past "<SHORT-LABEL" only; attributes and the closing '>' are handled by
        // SkipAttributes.
        s . m_dwIdx += 12;
        // Unlike the other children, the label is read in place with GetString instead of being
        // delegated to another type's FromXml.
        s . SkipAttributes ();
//process STRING
        self . m_SHORT_LABEL = s . GetString ();

// </ SHORT-LABEL >
        s . Ensure (14);
        // Ensure(14) covers "</SHORT-LABEL" (13 characters) and the character after it. Any
        // non-zero result means something other than the expected end tag is next.
        if ((((*((uint*)(&s . m_aw [s . m_dwIdx+0]))) ^ '<' ^('/'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+2]))) ^ 'S' ^('H'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+4]))) ^ 'O' ^('R'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+6]))) ^ 'T' ^('-'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+8]))) ^ 'L' ^('A'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+10]))) ^ 'B' ^('E'<<16)) |(s . m_aw [s . m_dwIdx+12]^'L')) != 0)
        {
            // The unconditional advance of 13 below is only right if the index then sits at
            // "</SHORT-LABEL".
            s . SkipUnknownElements ("SHORT-LABEL");
        }
        // Steps over "</SHORT-LABEL". A '>' directly after it ends the tag, and any other
        // character is left to CloseTag.
        s . m_dwIdx += 13;
        if (s . m_aw [s . m_dwIdx] == '>')
        {
            s . m_dwIdx ++;
        }
        else
        {
            s . CloseTag ();
        }
        s . SkipWhitespace ();
    }
    // Balances the push above, so the stack depth on leaving equals the depth on entry.
    s . m_nTOS --;                   
}

// DESC [j, 1]
if (bScanEndTag)
{    //4
    s . m_nTOS ++;                   
    s . m_asTagStack [s . m_nTOS] = "DESC";
//test for <DESC>:
    s . Ensure (6);
    // Ensure(6) covers "<DESC" (5 characters) plus one. The quick checks on the first two
    // characters come before the pairwise comparison, which starts at offset 1 and rechecks 'D'.
    if (s . m_aw [s . m_dwIdx+0]=='<' && s . m_aw [s . m_dwIdx+1]=='D' && ( ((*((uint*)(&s . m_aw [s . m_dwIdx+1]))) ^ 'D' ^('E'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+3]))) ^ 'S' ^('C'<<16))) == 0 && s . bIsEndOfName (5) )
    {
        s . m_dwIdx += 5;
        bool bScanEndTag_DESC;
        // DESC parses its own attributes and content. Its out flag says whether an end tag
        // follows, in the same way bScanEndTag does for this element.
        self . m_DESC = MELRELOR . DESC . FromXml (s, out bScanEndTag_DESC);
        // The end tag is looked for only when the child reported that it has content.
        if (bScanEndTag_DESC)
        {
// </ DESC >
            s . Ensure (7);
            if ((((*((uint*)(&s . m_aw [s . m_dwIdx+0]))) ^ '<' ^('/'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+2]))) ^ 'D' ^('E'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+4]))) ^ 'S' ^('C'<<16))) != 0)
            {
                s . SkipUnknownElements ("DESC");
            }
            s . m_dwIdx += 6;
            if (s . m_aw [s . m_dwIdx] == '>')
            {
                s . m_dwIdx ++;
            }
            else
            {
                s . CloseTag ();
            }
            s . SkipWhitespace ();
        }
       else
        {
            // With no end tag to read, only the whitespace before the next sibling is dropped.
            s . SkipWhitespace ();
        }
    }
    s . m_nTOS --;                   
}

// LOWER-LIMIT [j, 1]
if (bScanEndTag)
{    //4
    s . m_nTOS ++;                   
    s . m_asTagStack [s . m_nTOS] = "LOWER-LIMIT";
//test for <LOWER-LIMIT>:
    s . Ensure (13);
    // "<LOWER-LIMIT" is 12 characters. Ensure(13) adds the one after it, and the end tag below is
    // 13 characters with Ensure(14).
    if (s . m_aw [s . m_dwIdx+0]=='<' && s . m_aw [s . m_dwIdx+1]=='L' && ( ((*((uint*)(&s . m_aw [s . m_dwIdx+1]))) ^ 'L' ^('O'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+3]))) ^ 'W' ^('E'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+5]))) ^ 'R' ^('-'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+7]))) ^ 'L' ^('I'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+9]))) ^ 'M' ^('I'<<16)) |(s . m_aw [s . m_dwIdx+11]^'T')) == 0 && s . bIsEndOfName (12) )
    {
        s . m_dwIdx += 12;
        bool bScanEndTag_LOWER_LIMIT;
        // Same contract as DESC: the returned flag decides whether "</LOWER-LIMIT" is expected
        // next.
        self . m_LOWER_LIMIT = MELRELOR . LOWER_LIMIT . FromXml (s, out bScanEndTag_LOWER_LIMIT);
        if (bScanEndTag_LOWER_LIMIT)
        {
// </ LOWER-LIMIT >
            s . Ensure (14);
            if ((((*((uint*)(&s . m_aw [s . m_dwIdx+0]))) ^ '<' ^('/'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+2]))) ^ 'L' ^('O'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+4]))) ^ 'W' ^('E'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+6]))) ^ 'R' ^('-'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+8]))) ^ 'L' ^('I'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+10]))) ^ 'M' ^('I'<<16)) |(s . m_aw [s . m_dwIdx+12]^'T')) != 0)
            {
                s . SkipUnknownElements ("LOWER-LIMIT");
            }
            s . m_dwIdx += 13;
            if (s . m_aw [s . m_dwIdx] == '>')
            {
                s . m_dwIdx ++;
            }
            else
            {
                s . CloseTag ();
            }
            s . SkipWhitespace ();
        }
       else
        {
            s . SkipWhitespace ();
        }
    }
    s . m_nTOS --;                   
}

// UPPER-LIMIT [j, 1]
if (bScanEndTag)
{    //4
    s . m_nTOS ++;                   
    s . m_asTagStack [s . m_nTOS] = "UPPER-LIMIT";
//test for <UPPER-LIMIT>:
    s . Ensure (13);
    // Same layout as LOWER-LIMIT: 12 characters for "<UPPER-LIMIT", then 13 for the end tag.
    if (s . m_aw [s . m_dwIdx+0]=='<' && s . m_aw [s . m_dwIdx+1]=='U' && ( ((*((uint*)(&s . m_aw [s . m_dwIdx+1]))) ^ 'U' ^('P'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+3]))) ^ 'P' ^('E'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+5]))) ^ 'R' ^('-'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+7]))) ^ 'L' ^('I'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+9]))) ^ 'M' ^('I'<<16)) |(s . m_aw [s . m_dwIdx+11]^'T')) == 0 && s . bIsEndOfName (12) )
    {
        s . m_dwIdx += 12;
        bool bScanEndTag_UPPER_LIMIT;
        self . m_UPPER_LIMIT = MELRELOR . UPPER_LIMIT . FromXml (s, out bScanEndTag_UPPER_LIMIT);
        if (bScanEndTag_UPPER_LIMIT)
        {
// </ UPPER-LIMIT >
            s . Ensure (14);
            if ((((*((uint*)(&s . m_aw [s . m_dwIdx+0]))) ^ '<' ^('/'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+2]))) ^ 'U' ^('P'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+4]))) ^ 'P' ^('E'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+6]))) ^ 'R' ^('-'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+8]))) ^ 'L' ^('I'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+10]))) ^ 'M' ^('I'<<16)) |(s . m_aw [s . m_dwIdx+12]^'T')) != 0)
            {
                s . SkipUnknownElements ("UPPER-LIMIT");
            }
            s . m_dwIdx += 13;
            if (s . m_aw [s . m_dwIdx] == '>')
            {
                s . m_dwIdx ++;
            }
            else
            {
                s . CloseTag ();
            }
            s . SkipWhitespace ();
        }
       else
        {
            s . SkipWhitespace ();
        }
    }
    s . m_nTOS --;                   
}

// ASAM-COMPU-INVERSE-VALUE [j, 1]
if (bScanEndTag)
{    //4
    s . m_nTOS ++;                   
    s . m_asTagStack [s . m_nTOS] = "ASAM-COMPU-INVERSE-VALUE";
//test for <ASAM-COMPU-INVERSE-VALUE>:
    s . Ensure (26);
    // "<ASAM-COMPU-INVERSE-VALUE" is 25 characters, so Ensure(26) is used and the index advances
    // by 25 on a match. The even name length means no single-character test is needed at the end.
    if (s . m_aw [s . m_dwIdx+0]=='<' && s . m_aw [s . m_dwIdx+1]=='A' && ( ((*((uint*)(&s . m_aw [s . m_dwIdx+1]))) ^ 'A' ^('S'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+3]))) ^ 'A' ^('M'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+5]))) ^ '-' ^('C'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+7]))) ^ 'O' ^('M'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+9]))) ^ 'P' ^('U'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+11]))) ^ '-' ^('I'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+13]))) ^ 'N' ^('V'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+15]))) ^ 'E' ^('R'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+17]))) ^ 'S' ^('E'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+19]))) ^ '-' ^('V'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+21]))) ^ 'A' ^('L'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+23]))) ^ 'U' ^('E'<<16))) == 0 && s . bIsEndOfName (25) )
    {
        s . m_dwIdx += 25;
        bool bScanEndTag_ASAM_COMPU_INVERSE_VALUE;
        self . m_ASAM_COMPU_INVERSE_VALUE = MELRELOR . ASAM_COMPU_INVERSE_VALUE . FromXml (s, out bScanEndTag_ASAM_COMPU_INVERSE_VALUE);
        if (bScanEndTag_ASAM_COMPU_INVERSE_VALUE)
        {
// </ ASAM-COMPU-INVERSE-VALUE >
            s . Ensure (27);
            // The end tag is 26 characters, so Ensure(27) is used and the index advances by 26.
            if ((((*((uint*)(&s . m_aw [s . m_dwIdx+0]))) ^ '<' ^('/'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+2]))) ^ 'A' ^('S'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+4]))) ^ 'A' ^('M'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+6]))) ^ '-' ^('C'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+8]))) ^ 'O' ^('M'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+10]))) ^ 'P' ^('U'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+12]))) ^ '-' ^('I'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+14]))) ^ 'N' ^('V'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+16]))) ^ 'E' ^('R'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+18]))) ^ 'S' ^('E'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+20]))) ^ '-' ^('V'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+22]))) ^ 'A' ^('L'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+24]))) ^ 'U' ^('E'<<16))) != 0)
            {
                s . SkipUnknownElements ("ASAM-COMPU-INVERSE-VALUE");
            }
            s . m_dwIdx += 26;
            if (s . m_aw [s . m_dwIdx] == '>')
            {
                s . m_dwIdx ++;
            }
            else
            {
                s . CloseTag ();
            }
            s . SkipWhitespace ();
        }
       else
        {
            s . SkipWhitespace ();
        }
    }
    s . m_nTOS --;                   
}

// Collects whichever alternative is found and is stored only once all three have been tried. It
// stays null when none matches.
object Choice = null;
// ASAM-COMPU-CONST [j, 1]
if (bScanEndTag)
{    //4
    s . m_nTOS ++;                   
    s . m_asTagStack [s . m_nTOS] = "ASAM-COMPU-CONST";
//test for <ASAM-COMPU-CONST>:
    s . Ensure (18);
    // "<ASAM-COMPU-CONST" is 17 characters, so Ensure(18) is used and the index advances by 17.
    if (s . m_aw [s . m_dwIdx+0]=='<' && s . m_aw [s . m_dwIdx+1]=='A' && ( ((*((uint*)(&s . m_aw [s . m_dwIdx+1]))) ^ 'A' ^('S'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+3]))) ^ 'A' ^('M'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+5]))) ^ '-' ^('C'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+7]))) ^ 'O' ^('M'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+9]))) ^ 'P' ^('U'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+11]))) ^ '-' ^('C'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+13]))) ^ 'O' ^('N'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+15]))) ^ 'S' ^('T'<<16))) == 0 && s . bIsEndOfName (17) )
    {
        s . m_dwIdx += 17;
        // On this first alternative Choice is still null, so the check never fires here. The same
        // check in the later blocks is what rejects a second alternative.
        if (Choice != null)
        {
            throw new XmlHelper.XmlScanException (XmlHelper . Error . ChoiceMemberAlreadyAssigned, "ASAM-COMPU-CONST");
        }
        bool bScanEndTag_ASAM_COMPU_CONST;
        Choice = MELRELOR . ASAM_COMPU_CONST . FromXml (s, out bScanEndTag_ASAM_COMPU_CONST);
        if (bScanEndTag_ASAM_COMPU_CONST)
        {
// </ ASAM-COMPU-CONST >
            s . Ensure (19);
            if ((((*((uint*)(&s . m_aw [s . m_dwIdx+0]))) ^ '<' ^('/'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+2]))) ^ 'A' ^('S'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+4]))) ^ 'A' ^('M'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+6]))) ^ '-' ^('C'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+8]))) ^ 'O' ^('M'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+10]))) ^ 'P' ^('U'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+12]))) ^ '-' ^('C'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+14]))) ^ 'O' ^('N'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+16]))) ^ 'S' ^('T'<<16))) != 0)
            {
                s . SkipUnknownElements ("ASAM-COMPU-CONST");
            }
            s . m_dwIdx += 18;
            if (s . m_aw [s . m_dwIdx] == '>')
            {
                s . m_dwIdx ++;
            }
            else
            {
                s . CloseTag ();
            }
            s . SkipWhitespace ();
        }
       else
        {
            s . SkipWhitespace ();
        }
    }
    s . m_nTOS --;                   
}

// ASAM-COMPU-RATIONAL-COEFFS [j, 1]
if (bScanEndTag)
{    //4
    s . m_nTOS ++;                   
    s . m_asTagStack [s . m_nTOS] = "ASAM-COMPU-RATIONAL-COEFFS";
//test for <ASAM-COMPU-RATIONAL-COEFFS>:
    s . Ensure (28);
    // "<ASAM-COMPU-RATIONAL-COEFFS" is 27 characters, so Ensure(28) is used and the end tag below
    // is 28 characters.
    if (s . m_aw [s . m_dwIdx+0]=='<' && s . m_aw [s . m_dwIdx+1]=='A' && ( ((*((uint*)(&s . m_aw [s . m_dwIdx+1]))) ^ 'A' ^('S'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+3]))) ^ 'A' ^('M'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+5]))) ^ '-' ^('C'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+7]))) ^ 'O' ^('M'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+9]))) ^ 'P' ^('U'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+11]))) ^ '-' ^('R'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+13]))) ^ 'A' ^('T'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+15]))) ^ 'I' ^('O'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+17]))) ^ 'N' ^('A'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+19]))) ^ 'L' ^('-'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+21]))) ^ 'C' ^('O'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+23]))) ^ 'E' ^('F'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+25]))) ^ 'F' ^('S'<<16))) == 0 && s . bIsEndOfName (27) )
    {
        s . m_dwIdx += 27;
        // Throws when CONST was already read. For example, CONST followed by RATIONAL-COEFFS fails
        // here with ChoiceMemberAlreadyAssigned.
        if (Choice != null)
        {
            throw new XmlHelper.XmlScanException (XmlHelper . Error . ChoiceMemberAlreadyAssigned, "ASAM-COMPU-RATIONAL-COEFFS");
        }
        bool bScanEndTag_COMPU_RATIONAL_COEFFS;
        Choice = MELRELOR . ASAM_COMPU_RATIONAL_COEFFS . FromXml (s, out bScanEndTag_COMPU_RATIONAL_COEFFS);
        if (bScanEndTag_COMPU_RATIONAL_COEFFS)
        {
// </ ASAM-COMPU-RATIONAL-COEFFS >
            s . Ensure (29);
            if ((((*((uint*)(&s . m_aw [s . m_dwIdx+0]))) ^ '<' ^('/'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+2]))) ^ 'A' ^('S'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+4]))) ^ 'A' ^('M'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+6]))) ^ '-' ^('C'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+8]))) ^ 'O' ^('M'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+10]))) ^ 'P' ^('U'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+12]))) ^ '-' ^('R'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+14]))) ^ 'A' ^('T'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+16]))) ^ 'I' ^('O'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+18]))) ^ 'N' ^('A'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+20]))) ^ 'L' ^('-'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+22]))) ^ 'C' ^('O'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+24]))) ^ 'E' ^('F'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+26]))) ^ 'F' ^('S'<<16))) != 0)
            {
                s . SkipUnknownElements ("ASAM-COMPU-RATIONAL-COEFFS");
            }
            s . m_dwIdx += 28;
            if (s . m_aw [s . m_dwIdx] == '>')
            {
                s . m_dwIdx ++;
            }
            else
            {
                s . CloseTag ();
            }
            s . SkipWhitespace ();
        }
       else
        {
            s . SkipWhitespace ();
        }
    }
    s . m_nTOS --;                   
}

// ASAM-COMPU-GENERIC-MATH [j, 1]
if (bScanEndTag)
{    //4
    s . m_nTOS ++;                   
    s . m_asTagStack [s . m_nTOS] = "ASAM-COMPU-GENERIC-MATH";
//test for <ASAM-COMPU-GENERIC-MATH>:
    s . Ensure (25);
    // "<ASAM-COMPU-GENERIC-MATH" is 24 characters. The last character 'H' is tested alone because
    // the name after '<' has odd length.
    if (s . m_aw [s . m_dwIdx+0]=='<' && s . m_aw [s . m_dwIdx+1]=='A' && ( ((*((uint*)(&s . m_aw [s . m_dwIdx+1]))) ^ 'A' ^('S'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+3]))) ^ 'A' ^('M'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+5]))) ^ '-' ^('C'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+7]))) ^ 'O' ^('M'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+9]))) ^ 'P' ^('U'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+11]))) ^ '-' ^('G'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+13]))) ^ 'E' ^('N'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+15]))) ^ 'E' ^('R'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+17]))) ^ 'I' ^('C'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+19]))) ^ '-' ^('M'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+21]))) ^ 'A' ^('T'<<16)) |(s . m_aw [s . m_dwIdx+23]^'H')) == 0 && s . bIsEndOfName (24) )
    {
        s . m_dwIdx += 24;
        // Rejects GENERIC-MATH after either earlier alternative. A repeat of the same alternative
        // is not met here, because each block runs once.
        if (Choice != null)
        {
            throw new XmlHelper.XmlScanException (XmlHelper . Error . ChoiceMemberAlreadyAssigned, "ASAM-COMPU-GENERIC-MATH");
        }
        bool bScanEndTag_COMPU_GENERIC_MATH;
        Choice = MELRELOR . ASAM_COMPU_GENERIC_MATH . FromXml (s, out bScanEndTag_COMPU_GENERIC_MATH);
        if (bScanEndTag_COMPU_GENERIC_MATH)
        {
// </ ASAM-COMPU-GENERIC-MATH >
            s . Ensure (26);
            if ((((*((uint*)(&s . m_aw [s . m_dwIdx+0]))) ^ '<' ^('/'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+2]))) ^ 'A' ^('S'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+4]))) ^ 'A' ^('M'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+6]))) ^ '-' ^('C'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+8]))) ^ 'O' ^('M'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+10]))) ^ 'P' ^('U'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+12]))) ^ '-' ^('G'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+14]))) ^ 'E' ^('N'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+16]))) ^ 'E' ^('R'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+18]))) ^ 'I' ^('C'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+20]))) ^ '-' ^('M'<<16)) |((*((uint*)(&s . m_aw [s . m_dwIdx+22]))) ^ 'A' ^('T'<<16)) |(s . m_aw [s . m_dwIdx+24]^'H')) != 0)
            {
                s . SkipUnknownElements ("ASAM-COMPU-GENERIC-MATH");
            }
            s . m_dwIdx += 25;
            if (s . m_aw [s . m_dwIdx] == '>')
            {
                s . m_dwIdx ++;
            }
            else
            {
                s . CloseTag ();
            }
            s . SkipWhitespace ();
        }
       else
        {
            s . SkipWhitespace ();
        }
    }
    s . m_nTOS --;                   
}

// Written after all three blocks, so m_Choice is either null or the single alternative that was
// read.
self . m_Choice = Choice;

            // The end tag of this element itself is left to the caller, which is guided by
            // bScanEndTag.
            return self;
        }


    }//class ASAM_COMPU_SCALE
}//namespace MELRELOR
