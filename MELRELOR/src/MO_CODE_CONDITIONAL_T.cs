/*
 * Holds a conditional code entry and moves it to and from XML. The entry has a short name,
 * optional lists of long names and descriptions, an optional condition text and a condition
 * operation. ToXml writes an opening tag, then each non-null child in a fixed order, then a
 * closing tag, and hands nested elements to the child types' own ToXml. FromXml reads the same
 * children in the same order straight from the scanner's character buffer, sharing the scanner's
 * index and tag stack with the child types' FromXml. Because both methods depend on one order, a
 * change to the child list has to be made in both together.
 */
namespace MELRELOR {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Text;
    using XmlHelper;

    /// <summary>
    /// Every field is null until it is set or read. FromXml leaves a list null, not empty, when no
    /// item of that kind appears, and ToXml treats null fields and null list items as absent.
    /// </summary>
    public class MO_CODE_CONDITIONAL_T {
        protected SHORT_NAME            m_SHORT_NAME;
        protected List<LONG_NAME>       m_LONG_NAME;
        protected List<DESC>            m_DESC;
        /// <summary>
        /// ToXml writes this text through EncodeAppend. An empty string still produces an element,
        /// because only null is skipped.
        /// </summary>
        protected string                m_CONDITION_STRING;
        protected OPERATION_T           m_CONDITION;

        public SHORT_NAME SHORT_NAME {
            get { return this.m_SHORT_NAME; }
            set { this.m_SHORT_NAME = value; }
        }

        public List<LONG_NAME> LONG_NAME {
            get { return this.m_LONG_NAME; }
            set { this.m_LONG_NAME = value; }
        }

        public List<DESC> DESC {
            get { return this.m_DESC; }
            set { this.m_DESC = value; }
        }

        public string CONDITION_STRING {
            get { return this.m_CONDITION_STRING; }
            set { this.m_CONDITION_STRING = value; }
        }

        public OPERATION_T CONDITION {
            get { return this.m_CONDITION; }
            set { this.m_CONDITION = value; }
        }

        /// <summary>
        /// Writes this object as an element named sTag; sType is not read here. Each hand-built tag
        /// first reserves 5 plus the tag length. That covers the closing form: for sTag "CONDITION"
        /// (9 characters) the close is '&lt;', '/', nine characters, '&gt;', CR and LF, which is 14
        /// units, and the opening needs one fewer.
        /// </summary>
        internal virtual void ToXml( XmlHelper.XmlStreamWriter sbXml
                                   , string sTag
                                   , string sType
                                   ) {
            Int32 i2;
            i2 = 5 + sTag.Length;
            sbXml.Ensure( (UInt32)i2 );
            sbXml.InternalAppend( '<' );
            sbXml.InternalAppend( sTag );
            sbXml.InternalAppend( '>', '\r', '\n' );
            // Children are written in the same order FromXml reads them. Reordering these blocks
            // would make the output no longer match what FromXml expects.
            if ( this.m_SHORT_NAME != null ) {
                this.m_SHORT_NAME.ToXml( sbXml, "SHORT-NAME" );
            }
            if ( this.m_LONG_NAME != null ) {
                // Null entries inside a list are skipped, so the number written can be lower than
                // the list's Count.
                foreach ( LONG_NAME o1 in this.m_LONG_NAME ) {
                    if ( o1 != null ) {
                        o1.ToXml( sbXml, "LONG-NAME" );
                    }
                }
            }
            if ( this.m_DESC != null ) {
                foreach ( DESC o2 in this.m_DESC ) {
                    if ( o2 != null ) {
                        o2.ToXml( sbXml, "DESC" );
                    }
                }
            }
            if ( this.m_CONDITION_STRING != null ) {
                sbXml.Append( "<CONDITION-STRING>" );
                sbXml.EncodeAppend( this.m_CONDITION_STRING );
                sbXml.Append( "</CONDITION-STRING>\r\n" );
            }
            if ( this.m_CONDITION != null ) {
                this.m_CONDITION.ToXml( sbXml, "CONDITION" );
            }
            sbXml.Ensure( (UInt32)( 5 + sTag.Length ) );
            sbXml.InternalAppend( '<', '/' );
            sbXml.InternalAppend( sTag );
            sbXml.InternalAppend( '>', '\r', '\n' );
        }

        /// <summary>
        /// Parses an element whose name the caller has already consumed, starting just past that
        /// name. bScanEndTag tells the caller whether the element had content and a separate end
        /// tag still to scan; when it is false, o1 comes back with every field null. For each
        /// child, the method puts the child's name on the tag stack, tests for its opening tag,
        /// hands the content to the child's FromXml, consumes the child's end tag, and steps the
        /// stack back.
        /// </summary>
        [SuppressMessage( "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity" )]
        [SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )]
        [SuppressMessage( "Microsoft.Maintainability", "CA1800:DoNotCastUnnecessarily" )]
        [SuppressMessage( "Microsoft.Maintainability", "CA1805:DoNotInitializeUnnecessarily" )]
        [SuppressMessage( "Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope" )]
        internal static unsafe MO_CODE_CONDITIONAL_T FromXml( XmlHelper.XmlScanner s
                                                            , out Boolean bScanEndTag
                                                            ) {
            MO_CODE_CONDITIONAL_T o1;
            Boolean b1;
            Boolean b2;
            Boolean b3;
            Boolean b4;
            o1 = new MO_CODE_CONDITIONAL_T();
            bScanEndTag = true;
            // A '>' right after the name means there are no attributes. Otherwise
            // bSkipAttributesAndCloseTag passes over them, and its result decides whether child
            // content follows.
            if ( *(UInt16*)( s.m_aw + s.m_dwIdx ) == '>' ) {
                s.m_dwIdx++;
            }
            else {
                bScanEndTag = s.bSkipAttributesAndCloseTag();
            }
            s.SkipWhitespace();
            // Everything below runs only when the element has content.
            if ( bScanEndTag ) {
                // The child's name goes in the slot above this element's, so it is on the stack
                // while that child is read. The paired decrement and increment between children
                // reuse that one slot.
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
                s.Ensure( 12 );
                // The opening test ORs together the differences between fixed words and the
                // buffer. The result is zero only when every word matches, so one comparison
                // covers the whole name. The advance of 11 is one more than the length of the name
                // SHORT-NAME pushed above.
                if ( ( *(UInt16*)( s.m_aw + s.m_dwIdx ) == '<' ) && ( *(UInt16*)( s.m_aw + ( s.m_dwIdx + 1 ) ) == 'S' ) && ( ( ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 1 ) ) - 4718675 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 3 ) ) - 5374031 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 5 ) ) - 2949204 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 7 ) ) - 4259918 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 9 ) ) - 4522061 ) ) == 0 ) && s.bIsEndOfName( 11 ) ) {
                    s.m_dwIdx += 11;
                    o1.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml( s, out b1 );
                    // When b1 is true the child had content, so its end tag is still ahead. A
                    // mismatch with the fixed words calls SkipUnknownElements with the child's
                    // name first. The jump is then 12 positions, one more than the opening because
                    // of the '/'.
                    if ( b1 ) {
                        s.Ensure( 13 );
                        if ( ( ( *(UInt32*)( s.m_aw + s.m_dwIdx ) - 3080252 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 2 ) ) - 4718675 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 4 ) ) - 5374031 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 6 ) ) - 2949204 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 8 ) ) - 4259918 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 10 ) ) - 4522061 ) ) != 0 ) {
                            s.SkipUnknownElements( "SHORT-NAME" );
                        }
                        s.m_dwIdx += 12;
                        // After the end tag's name, a '>' is taken directly; anything else goes to
                        // CloseTag.
                        if ( *(UInt16*)( s.m_aw + s.m_dwIdx ) == '>' ) {
                            s.m_dwIdx++;
                        }
                        else {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else {
                        // A self-closed child leaves only whitespace to consume.
                        s.SkipWhitespace();
                    }
                }
                else {
                    // A missing first child is an error, so this element cannot be read back
                    // without its SHORT-NAME.
                    throw new XmlHelper.XmlScanException( XmlHelper.Error.ElementNotOptional, "SHORT-NAME" );
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
                // Zero or more LONG-NAME items are read in a row. The loop stops at the first
                // position whose opening test fails and leaves that position for the DESC loop.
                while ( true ) {
                    s.Ensure( 11 );
                    if ( ( *(UInt16*)( s.m_aw + s.m_dwIdx ) != '<' ) || ( *(UInt16*)( s.m_aw + ( s.m_dwIdx + 1 ) ) != 'L' ) || ( ( ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 1 ) ) - 5177420 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 3 ) ) - 4653134 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 5 ) ) - 5111853 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 7 ) ) - 5046337 ) | ( *(UInt16*)( s.m_aw + ( s.m_dwIdx + 9 ) ) - 69 ) ) != 0 ) || !( s.bIsEndOfName( 10 ) ) ) {
                        break;
                    }
                    s.m_dwIdx += 10;
                    // The list is created only on the first match, so with no items it stays null.
                    // TrimExcess afterwards may shrink its capacity toward the final count.
                    if ( o1.m_LONG_NAME == null ) {
                        o1.m_LONG_NAME = new List<LONG_NAME>();
                    }
                    o1.m_LONG_NAME.Add( MELRELOR.LONG_NAME.FromXml( s, out b2 ) );
                    if ( b2 ) {
                        s.Ensure( 12 );
                        if ( ( ( *(UInt32*)( s.m_aw + s.m_dwIdx ) - 3080252 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 2 ) ) - 5177420 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 4 ) ) - 4653134 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 6 ) ) - 5111853 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 8 ) ) - 5046337 ) | ( *(UInt16*)( s.m_aw + ( s.m_dwIdx + 10 ) ) - 69 ) ) != 0 ) {
                            s.SkipUnknownElements( "LONG-NAME" );
                        }
                        s.m_dwIdx += 11;
                        if ( *(UInt16*)( s.m_aw + s.m_dwIdx ) == '>' ) {
                            s.m_dwIdx++;
                        }
                        else {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else {
                        s.SkipWhitespace();
                    }
                }
                if ( o1.m_LONG_NAME != null ) {
                    o1.m_LONG_NAME.TrimExcess();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "DESC";
                // This follows the same pattern as LONG-NAME. Here 5 is one more than the four
                // characters of DESC, and the end tag uses 6 to allow for the '/'.
                while ( true ) {
                    s.Ensure( 6 );
                    if ( ( *(UInt16*)( s.m_aw + s.m_dwIdx ) != '<' ) || ( *(UInt16*)( s.m_aw + ( s.m_dwIdx + 1 ) ) != 'D' ) || ( ( ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 1 ) ) - 4522052 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 3 ) ) - 4390995 ) ) != 0 ) || !( s.bIsEndOfName( 5 ) ) ) {
                        break;
                    }
                    s.m_dwIdx += 5;
                    if ( o1.m_DESC == null ) {
                        o1.m_DESC = new List<DESC>();
                    }
                    o1.m_DESC.Add( MELRELOR.DESC.FromXml( s, out b3 ) );
                    if ( b3 ) {
                        s.Ensure( 7 );
                        if ( ( ( *(UInt32*)( s.m_aw + s.m_dwIdx ) - 3080252 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 2 ) ) - 4522052 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 4 ) ) - 4390995 ) ) != 0 ) {
                            s.SkipUnknownElements( "DESC" );
                        }
                        s.m_dwIdx += 6;
                        if ( *(UInt16*)( s.m_aw + s.m_dwIdx ) == '>' ) {
                            s.m_dwIdx++;
                        }
                        else {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else {
                        s.SkipWhitespace();
                    }
                }
                if ( o1.m_DESC != null ) {
                    o1.m_DESC.TrimExcess();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                // CONDITION-STRING is optional: when its test fails nothing is consumed and
                // parsing moves on. It is tried before CONDITION, and both tests start by checking
                // '<' and 'C'.
                s.m_asTagStack[s.m_nTOS] = "CONDITION-STRING";
                s.Ensure( 18 );
                if ( ( *(UInt16*)( s.m_aw + s.m_dwIdx ) == '<' ) && ( *(UInt16*)( s.m_aw + ( s.m_dwIdx + 1 ) ) == 'C' ) && ( ( ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 1 ) ) - 5177411 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 3 ) ) - 4456526 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 5 ) ) - 5505097 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 7 ) ) - 5177417 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 9 ) ) - 2949198 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 11 ) ) - 5505107 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 13 ) ) - 4784210 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 15 ) ) - 4653134 ) ) == 0 ) && s.bIsEndOfName( 17 ) ) {
                    s.m_dwIdx += 17;
                    // The text content is read with GetString after any attributes are skipped.
                    // Its end tag is then always expected, with no self-closed case as the nested
                    // children have.
                    s.SkipAttributes();
                    o1.m_CONDITION_STRING = s.GetString();
                    s.Ensure( 19 );
                    if ( ( ( *(UInt32*)( s.m_aw + s.m_dwIdx ) - 3080252 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 2 ) ) - 5177411 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 4 ) ) - 4456526 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 6 ) ) - 5505097 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 8 ) ) - 5177417 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 10 ) ) - 2949198 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 12 ) ) - 5505107 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 14 ) ) - 4784210 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 16 ) ) - 4653134 ) ) != 0 ) {
                        s.SkipUnknownElements( "CONDITION-STRING" );
                    }
                    // 18 is one more than the 17-position opening, for the '/' of the end tag.
                    s.m_dwIdx += 18;
                    if ( *(UInt16*)( s.m_aw + s.m_dwIdx ) == '>' ) {
                        s.m_dwIdx++;
                    }
                    else {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "CONDITION";
                s.Ensure( 11 );
                // CONDITION is required, and a failed test throws. A document that has a
                // CONDITION-STRING but no CONDITION is therefore rejected.
                if ( ( *(UInt16*)( s.m_aw + s.m_dwIdx ) == '<' ) && ( *(UInt16*)( s.m_aw + ( s.m_dwIdx + 1 ) ) == 'C' ) && ( ( ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 1 ) ) - 5177411 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 3 ) ) - 4456526 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 5 ) ) - 5505097 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 7 ) ) - 5177417 ) | ( *(UInt16*)( s.m_aw + ( s.m_dwIdx + 9 ) ) - 78 ) ) == 0 ) && s.bIsEndOfName( 10 ) ) {
                    s.m_dwIdx += 10;
                    o1.m_CONDITION = OPERATION_T.FromXml( s, out b4 );
                    // b4 is handled exactly like b1 above, with the end-tag jump of 11 being one
                    // more than the opening's 10.
                    if ( b4 ) {
                        s.Ensure( 12 );
                        if ( ( ( *(UInt32*)( s.m_aw + s.m_dwIdx ) - 3080252 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 2 ) ) - 5177411 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 4 ) ) - 4456526 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 6 ) ) - 5505097 ) | ( *(UInt32*)( s.m_aw + ( s.m_dwIdx + 8 ) ) - 5177417 ) | ( *(UInt16*)( s.m_aw + ( s.m_dwIdx + 10 ) ) - 78 ) ) != 0 ) {
                            s.SkipUnknownElements( "CONDITION" );
                        }
                        s.m_dwIdx += 11;
                        if ( *(UInt16*)( s.m_aw + s.m_dwIdx ) == '>' ) {
                            s.m_dwIdx++;
                        }
                        else {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else {
                        s.SkipWhitespace();
                    }
                }
                else {
                    throw new XmlHelper.XmlScanException( XmlHelper.Error.ElementNotOptional, "CONDITION" );
                }
                // Pops the last child name, returning the stack depth to what it was on entry.
                s.m_nTOS--;
            }
            return o1;
        }

    }
}
