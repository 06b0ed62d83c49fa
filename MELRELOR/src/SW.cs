/*
 * Holds twelve lists of child records for one XML element and converts them to and from XML text.
 * ToXml writes an opening tag, then every non-null entry of every non-null list in a fixed order,
 * then the closing tag. FromXml scans the same element kinds in the same order with an unsafe
 * character scanner, and creates a list only when at least one matching child is found. The eight
 * *_BY_ID methods each build a dictionary from one list on first use and keep it, so later edits
 * to that list are not seen by lookups.
 */
using System.Collections.Generic;
using XmlHelper;

namespace MELRELOR
{
    /// <summary>
    /// A plain container: every list starts null, and nothing in the class fills one except FromXml
    /// or a property setter.
    /// </summary>
    public class SW
    {
        /// <summary>
        /// Stays null until a setter assigns it or FromXml meets the first matching child; ToXml
        /// and the lookups both treat null as "no entries".
        /// </summary>
        protected List<SW_COMPLEX_TYPE_T> m_SW_COMPLEX_TYPE;
        /// <summary>
        /// The getter hands out the live list, so callers that add to it change what ToXml writes.
        /// </summary>
        public List<SW_COMPLEX_TYPE_T> SW_COMPLEX_TYPE
        {
            get { return m_SW_COMPLEX_TYPE; }
            // Replacing the list does not reset m_dicSWComplexType. After SW_COMPLEX_TYPE_BY_ID
            // has run once, it keeps answering from the old entries.
            set { m_SW_COMPLEX_TYPE = value; }
        }
        protected List<SW_COMPLEX_INSTANCE_T> m_SW_COMPLEX_INSTANCE;
        public List<SW_COMPLEX_INSTANCE_T> SW_COMPLEX_INSTANCE
        {
            get { return m_SW_COMPLEX_INSTANCE; }
            set { m_SW_COMPLEX_INSTANCE = value; }
        }
        /// <summary>
        /// Also the source for SW_VARIABLE_BY_ID, whose cache is built from this list once and not
        /// rebuilt when the list changes.
        /// </summary>
        protected List<SW_VARIABLE_T> m_SW_VARIABLE;
        public List<SW_VARIABLE_T> SW_VARIABLE
        {
            get { return m_SW_VARIABLE; }
            set { m_SW_VARIABLE = value; }
        }
        protected List<SW_CALPRM_T> m_SW_CALPRM;
        public List<SW_CALPRM_T> SW_CALPRM
        {
            get { return m_SW_CALPRM; }
            set { m_SW_CALPRM = value; }
        }
        protected List<SW_CALAXIS_T> m_SW_CALAXIS;
        public List<SW_CALAXIS_T> SW_CALAXIS
        {
            get { return m_SW_CALAXIS; }
            set { m_SW_CALAXIS = value; }
        }
        protected List<SW_SYSTEMCONST_T> m_SW_SYSTEMCONST;
        public List<SW_SYSTEMCONST_T> SW_SYSTEMCONST
        {
            get { return m_SW_SYSTEMCONST; }
            set { m_SW_SYSTEMCONST = value; }
        }
        protected List<SW_ENUMERATOR_T> m_SW_ENUMERATOR;
        public List<SW_ENUMERATOR_T> SW_ENUMERATOR
        {
            get { return m_SW_ENUMERATOR; }
            set { m_SW_ENUMERATOR = value; }
        }
        /// <summary>
        /// FromXml may place SW_INSTR_T, SW_VARIABLE_T, SW_CALPRM_T or SW_CALAXIS_T objects here,
        /// chosen by each child's XML type, so entries are not all of the declared type.
        /// </summary>
        protected List<SW_NON_INSTR_T> m_SW_NON_INSTR;
        public List<SW_NON_INSTR_T> SW_NON_INSTR
        {
            get { return m_SW_NON_INSTR; }
            set { m_SW_NON_INSTR = value; }
        }
        protected List<SW_DATATYPE_T> m_SW_DATATYPE;
        public List<SW_DATATYPE_T> SW_DATATYPE
        {
            get { return m_SW_DATATYPE; }
            set { m_SW_DATATYPE = value; }
        }
        protected List<SW_SRCSEC_T> m_SW_SRCSEC;
        public List<SW_SRCSEC_T> SW_SRCSEC
        {
            get { return m_SW_SRCSEC; }
            set { m_SW_SRCSEC = value; }
        }
        protected List<SW_MAPPING_SCHEME_T> m_SW_MAPPING_SCHEME;
        public List<SW_MAPPING_SCHEME_T> SW_MAPPING_SCHEME
        {
            get { return m_SW_MAPPING_SCHEME; }
            set { m_SW_MAPPING_SCHEME = value; }
        }
        protected List<SW_VAR_CRITERION_T> m_SW_VAR_CRITERION;
        public List<SW_VAR_CRITERION_T> SW_VAR_CRITERION
        {
            get { return m_SW_VAR_CRITERION; }
            set { m_SW_VAR_CRITERION = value; }
        }
        ///<summary>Serializes an XML file</summary>
        /// <param name="sbXml"></param>
        /// <param name="sTag"></param>
        internal void ToXml( XmlStreamWriter sbXml, string sTag )
        {
            // <SW>...</SW>
            const int c_nExtra = 5;    // Estimate extra chars <, >, </, >, \r, \n
            // Reserves room before the unchecked appends. The open tag takes 4 + tag length
            // characters and the close tag 5 + tag length, so 5 covers both; for "SW" that is
            // Ensure(7).
            sbXml.Ensure((uint)(c_nExtra + sTag.Length) );
            // Writes '<', the tag, '>' and CRLF with no attributes.
            sbXml.InternalAppend( '<' ); sbXml.InternalAppend( sTag ); sbXml.InternalAppend( '>', '\r', '\n' );
            // The twelve blocks run in the same order that FromXml scans. A null list, or a null
            // entry inside a list, is skipped and writes nothing.
            if ( m_SW_COMPLEX_TYPE != null )
                foreach ( var objSW_COMPLEX_TYPE in m_SW_COMPLEX_TYPE )
                    if ( objSW_COMPLEX_TYPE != null )
                        objSW_COMPLEX_TYPE.ToXml( sbXml, "SW_COMPLEX-TYPE", "SW_COMPLEX-TYPE_T" );

            // Each child gets its element name and a type name, which may differ from the C#
            // member name by using '-' where the member uses '_'.
            if ( m_SW_COMPLEX_INSTANCE != null )
                foreach ( var objSW_COMPLEX_INSTANCE in m_SW_COMPLEX_INSTANCE )
                    if ( objSW_COMPLEX_INSTANCE != null )
                        objSW_COMPLEX_INSTANCE.ToXml( sbXml, "SW_COMPLEX-INSTANCE", "SW_COMPLEX-INSTANCE_T" );

            if ( m_SW_VARIABLE != null )
                foreach ( var objSW_VARIABLE in m_SW_VARIABLE )
                    if ( objSW_VARIABLE != null )
                        objSW_VARIABLE.ToXml( sbXml, "SW_VARIABLE", "SW_VARIABLE_T" );

            if ( m_SW_CALPRM != null )
                foreach ( var objSW_CALPRM in m_SW_CALPRM )
                    if ( objSW_CALPRM != null )
                        objSW_CALPRM.ToXml( sbXml, "SW_CALPRM", "SW_CALPRM_T" );

            if ( m_SW_CALAXIS != null )
                foreach ( var objSW_CALAXIS in m_SW_CALAXIS )
                    if ( objSW_CALAXIS != null )
                        objSW_CALAXIS.ToXml( sbXml, "SW_CALAXIS", "SW_CALAXIS_T" );

            if ( m_SW_SYSTEMCONST != null )
                foreach ( var objSW_SYSTEMCONST in m_SW_SYSTEMCONST )
                    if ( objSW_SYSTEMCONST != null )
                        objSW_SYSTEMCONST.ToXml( sbXml, "SW_SYSTEMCONST", "SW_SYSTEMCONST_T" );

            if ( m_SW_ENUMERATOR != null )
                foreach ( var objSW_ENUMERATOR in m_SW_ENUMERATOR )
                    if ( objSW_ENUMERATOR != null )
                        objSW_ENUMERATOR.ToXml( sbXml, "SW_ENUMERATOR", "SW_ENUMERATOR_T" );

            // The same element and type names are passed whatever subtype an entry actually is;
            // any type information is up to the entry's own ToXml.
            if ( m_SW_NON_INSTR != null )
                foreach ( var objSW_NON_INSTR in m_SW_NON_INSTR )
                    if ( objSW_NON_INSTR != null )
                        objSW_NON_INSTR.ToXml( sbXml, "SW_NON-INSTR", "SW_NON-INSTR_T" );

            if ( m_SW_DATATYPE != null )
                foreach ( var objSW_DATATYPE in m_SW_DATATYPE )
                    if ( objSW_DATATYPE != null )
                        objSW_DATATYPE.ToXml( sbXml, "SW_DATATYPE", "SW_DATATYPE_T" );

            if ( m_SW_SRCSEC != null )
                foreach ( var objSW_SRCSEC in m_SW_SRCSEC )
                    if ( objSW_SRCSEC != null )
                        objSW_SRCSEC.ToXml( sbXml, "SW_SRCSEC", "SW_SRCSEC_T" );

            if ( m_SW_MAPPING_SCHEME != null )
                foreach ( var objSW_MAPPING_SCHEME in m_SW_MAPPING_SCHEME )
                    if ( objSW_MAPPING_SCHEME != null )
                        objSW_MAPPING_SCHEME.ToXml( sbXml, "SW_MAPPING-SCHEME", "SW_MAPPING-SCHEME_T" );

            if ( m_SW_VAR_CRITERION != null )
                foreach ( var objSW_VAR_CRITERION in m_SW_VAR_CRITERION )
                    if ( objSW_VAR_CRITERION != null )
                        objSW_VAR_CRITERION.ToXml( sbXml, "SW_VAR-CRITERION", "SW_VAR-CRITERION_T" );

            // A second reservation is needed because the children's output has used the space
            // reserved before them.
            sbXml.Ensure((uint)(c_nExtra + sTag.Length) );
            // The closing tag also ends with CRLF, so sibling elements written next start on a new
            // line.
            sbXml.InternalAppend( '<' ); sbXml.InternalAppend( '/' ); sbXml.InternalAppend( sTag ); sbXml.InternalAppend( '>', '\r', '\n' );
        }

        ///<summary>Deserializes an XML file</summary>
        /// <param name="s"></param>
        /// <param name="bScanEndTag"></param>
        internal unsafe static SW FromXml( XmlScanner s, out bool bScanEndTag )
        {
            // All lists start null; a block in which no child matches leaves its list null rather
            // than empty.
            SW objSW = new SW();

            // <SW>...
            bScanEndTag = true;
            // The child calls below enter FromXml with the index just past the element name. A '>'
            // there means no attributes, and the parse goes straight on to content.
            if ( s.m_aw[s.m_dwIdx] == '>' )
                s.m_dwIdx++;
            else
                bScanEndTag = s.bSkipAttributesAndCloseTag();
            // The loops below compare raw characters at fixed offsets, so leading whitespace has
            // to be consumed first.
            s.SkipWhitespace(); //Skip white space after '>'
            // When bScanEndTag is false, no child blocks run and the object comes back with every
            // list null.
            if ( bScanEndTag ) {
                // <SW_COMPLEX-TYPE>...</SW_COMPLEX-TYPE>
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "SW_COMPLEX-TYPE"; // </SW_COMPLEX-TYPE>
                // The name pushed just above stays on top of the scanner's tag stack for the whole
                // loop and is popped after it. The loop reads consecutive children until the next
                // element is not of this kind.
                while ( true ) {
                    // 17 characters: '<' plus the 15 compared name characters make 16, and
                    // bIsEndOfName(16) reads one more.
                    s.Ensure( 17u);
                    // The character at offset 6 is tested on its own as a quick reject. The rest
                    // are read two at a time as uint (idx<<1 turns a character index into a byte
                    // offset for 2-byte chars), each pair minus a packed constant, and all
                    // differences OR-ed together. The result is zero only when every pair matches,
                    // and bIsEndOfName receives the offset just past the compared characters.
                    if ( *((ushort*)((byte*)s.m_aw+(s.m_dwIdx<<1)))=='<' && *((ushort*)((byte*)s.m_aw+((s.m_dwIdx+6)<<1)))=='M' && (((*((uint*)((byte*)s.m_aw+((s.m_dwIdx+1)<<1)))-0x570053)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+3)<<1)))-0x43005F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+5)<<1)))-0x4D004F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+7)<<1)))-0x4C0050)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+9)<<1)))-0x580045)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+11)<<1)))-0x54002D)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+13)<<1)))-0x500059)
| (*((ushort*)((byte*)s.m_aw+((s.m_dwIdx+15)<<1)))-0x45))==0)
&&s.bIsEndOfName(16) ) {
                        // Moves past '<' and the 15-character name, leaving the index where the
                        // child's FromXml expects it.
                        s.m_dwIdx+=16;
                        // Created on the first match only, so an element with no such children
                        // keeps this list null.
                        if ( objSW.m_SW_COMPLEX_TYPE==null ) objSW.m_SW_COMPLEX_TYPE = new List<SW_COMPLEX_TYPE_T>();
                        bool bScanEndTag1;
                        // The child's FromXml consumes its own attributes and content. It reports
                        // in bScanEndTag1 whether a closing tag still has to be read here.
                        objSW.m_SW_COMPLEX_TYPE.Add( SW_COMPLEX_TYPE_T.FromXml( s, out bScanEndTag1 ) );
                        // A false value skips the closing-tag check and only trims whitespace
                        // before the next child.
                        if( bScanEndTag1 ) {
                            // 18 characters: the 17 compared ones ('<', '/' and the name) plus the
                            // one read at the index after advancing 17.
                            s.Ensure(18);
                            // Same subtract-and-OR test as the opening tag, starting one character
                            // earlier to include the slash. A mismatch hands control to
                            // SkipUnknownElements with this element's name before the index is
                            // advanced.
                            if ( ((*((uint*)((byte*)s.m_aw+((s.m_dwIdx)<<1)))-0x2F003C)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+2)<<1)))-0x570053)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+4)<<1)))-0x43005F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+6)<<1)))-0x4D004F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+8)<<1)))-0x4C0050)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+10)<<1)))-0x580045)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+12)<<1)))-0x54002D)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+14)<<1)))-0x500059)
| (*((ushort*)((byte*)s.m_aw+((s.m_dwIdx+16)<<1)))-0x45))!=0) s.SkipUnknownElements( "SW_COMPLEX-TYPE");
                            // Steps over '<', '/' and the 15-character name.
                            s.m_dwIdx+=17;
                            // A '>' right after the name is consumed directly; anything else, such
                            // as whitespace before '>', is left to CloseTag.
                            if ( s.m_aw[s.m_dwIdx]=='>' ) s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace(); //Skip white space after '>'
                        } else s.SkipWhitespace(); //Skip white space after '>'
                    } else break;
                }
                // Set number exactly, it saves memory and execution time
                if( objSW.m_SW_COMPLEX_TYPE!=null ) objSW.m_SW_COMPLEX_TYPE.TrimExcess();
                // Restores m_nTOS to its value before this block, so every block leaves the tag
                // stack depth as it found it.
                s.m_nTOS--;
                // <SW_COMPLEX-INSTANCE>...</SW_COMPLEX-INSTANCE>
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "SW_COMPLEX-INSTANCE"; // </SW_COMPLEX-INSTANCE>
                while ( true ) {
                    // 21 = '<' + 19 compared characters + the one checked by bIsEndOfName(20). The
                    // closing check below needs 22 for the same reason.
                    s.Ensure( 21u);
                    if ( *((ushort*)((byte*)s.m_aw+(s.m_dwIdx<<1)))=='<' && *((ushort*)((byte*)s.m_aw+((s.m_dwIdx+6)<<1)))=='M' && (((*((uint*)((byte*)s.m_aw+((s.m_dwIdx+1)<<1)))-0x570053)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+3)<<1)))-0x43005F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+5)<<1)))-0x4D004F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+7)<<1)))-0x4C0050)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+9)<<1)))-0x580045)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+11)<<1)))-0x49002D)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+13)<<1)))-0x53004E)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+15)<<1)))-0x410054)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+17)<<1)))-0x43004E)
| (*((ushort*)((byte*)s.m_aw+((s.m_dwIdx+19)<<1)))-0x45))==0)
&&s.bIsEndOfName(20) ) {
                        s.m_dwIdx+=20;
                        if ( objSW.m_SW_COMPLEX_INSTANCE==null ) objSW.m_SW_COMPLEX_INSTANCE = new List<SW_COMPLEX_INSTANCE_T>();
                        bool bScanEndTag1;
                        // Apart from the counts, this repeats the first block: advance 20 on open,
                        // 21 on close.
                        objSW.m_SW_COMPLEX_INSTANCE.Add( SW_COMPLEX_INSTANCE_T.FromXml( s, out bScanEndTag1 ) );
                        if( bScanEndTag1 ) {
                            s.Ensure(22);
                            if ( ((*((uint*)((byte*)s.m_aw+((s.m_dwIdx)<<1)))-0x2F003C)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+2)<<1)))-0x570053)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+4)<<1)))-0x43005F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+6)<<1)))-0x4D004F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+8)<<1)))-0x4C0050)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+10)<<1)))-0x580045)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+12)<<1)))-0x49002D)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+14)<<1)))-0x53004E)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+16)<<1)))-0x410054)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+18)<<1)))-0x43004E)
| (*((ushort*)((byte*)s.m_aw+((s.m_dwIdx+20)<<1)))-0x45))!=0) s.SkipUnknownElements( "SW_COMPLEX-INSTANCE");
                            s.m_dwIdx+=21;
                            if ( s.m_aw[s.m_dwIdx]=='>' ) s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace(); //Skip white space after '>'
                        } else s.SkipWhitespace(); //Skip white space after '>'
                    } else break;
                }
                // Set number exactly, it saves memory and execution time
                if( objSW.m_SW_COMPLEX_INSTANCE!=null ) objSW.m_SW_COMPLEX_INSTANCE.TrimExcess();
                s.m_nTOS--;
                // <SW_VARIABLE>...</SW_VARIABLE>
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "SW_VARIABLE"; // </SW_VARIABLE>
                // Once a loop breaks, later blocks test only their own names. A child of an
                // earlier kind that appears after a later kind is therefore not read into a list
                // by this method.
                while ( true ) {
                    s.Ensure( 13u);
                    // The offset-6 character differs from block to block, so most non-matching
                    // names are rejected before the packed comparison runs.
                    if ( *((ushort*)((byte*)s.m_aw+(s.m_dwIdx<<1)))=='<' && *((ushort*)((byte*)s.m_aw+((s.m_dwIdx+6)<<1)))=='R' && (((*((uint*)((byte*)s.m_aw+((s.m_dwIdx+1)<<1)))-0x570053)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+3)<<1)))-0x56005F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+5)<<1)))-0x520041)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+7)<<1)))-0x410049)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+9)<<1)))-0x4C0042)
| (*((ushort*)((byte*)s.m_aw+((s.m_dwIdx+11)<<1)))-0x45))==0)
&&s.bIsEndOfName(12) ) {
                        // 12 = '<' plus an 11-character name; the close check advances 13 and so
                        // needs Ensure(14).
                        s.m_dwIdx+=12;
                        if ( objSW.m_SW_VARIABLE==null ) objSW.m_SW_VARIABLE = new List<SW_VARIABLE_T>();
                        bool bScanEndTag1;
                        objSW.m_SW_VARIABLE.Add( SW_VARIABLE_T.FromXml( s, out bScanEndTag1 ) );
                        if( bScanEndTag1 ) {
                            s.Ensure(14);
                            if ( ((*((uint*)((byte*)s.m_aw+((s.m_dwIdx)<<1)))-0x2F003C)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+2)<<1)))-0x570053)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+4)<<1)))-0x56005F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+6)<<1)))-0x520041)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+8)<<1)))-0x410049)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+10)<<1)))-0x4C0042)
| (*((ushort*)((byte*)s.m_aw+((s.m_dwIdx+12)<<1)))-0x45))!=0) s.SkipUnknownElements( "SW_VARIABLE");
                            s.m_dwIdx+=13;
                            if ( s.m_aw[s.m_dwIdx]=='>' ) s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace(); //Skip white space after '>'
                        } else s.SkipWhitespace(); //Skip white space after '>'
                    } else break;
                }
                // Set number exactly, it saves memory and execution time
                if( objSW.m_SW_VARIABLE!=null ) objSW.m_SW_VARIABLE.TrimExcess();
                s.m_nTOS--;
                // <SW_CALPRM>...</SW_CALPRM>
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "SW_CALPRM"; // </SW_CALPRM>
                while ( true ) {
                    s.Ensure( 11u);
                    // For this 10-character name, the packed reads cover offsets 1 to 8 as uints
                    // and 9 as a ushort, matching bIsEndOfName(10).
                    if ( *((ushort*)((byte*)s.m_aw+(s.m_dwIdx<<1)))=='<' && *((ushort*)((byte*)s.m_aw+((s.m_dwIdx+6)<<1)))=='L' && (((*((uint*)((byte*)s.m_aw+((s.m_dwIdx+1)<<1)))-0x570053)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+3)<<1)))-0x43005F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+5)<<1)))-0x4C0041)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+7)<<1)))-0x520050)
| (*((ushort*)((byte*)s.m_aw+((s.m_dwIdx+9)<<1)))-0x4D))==0)
&&s.bIsEndOfName(10) ) {
                        s.m_dwIdx+=10;
                        if ( objSW.m_SW_CALPRM==null ) objSW.m_SW_CALPRM = new List<SW_CALPRM_T>();
                        bool bScanEndTag1;
                        objSW.m_SW_CALPRM.Add( SW_CALPRM_T.FromXml( s, out bScanEndTag1 ) );
                        if( bScanEndTag1 ) {
                            s.Ensure(12);
                            if ( ((*((uint*)((byte*)s.m_aw+((s.m_dwIdx)<<1)))-0x2F003C)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+2)<<1)))-0x570053)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+4)<<1)))-0x43005F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+6)<<1)))-0x4C0041)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+8)<<1)))-0x520050)
| (*((ushort*)((byte*)s.m_aw+((s.m_dwIdx+10)<<1)))-0x4D))!=0) s.SkipUnknownElements( "SW_CALPRM");
                            s.m_dwIdx+=11;
                            if ( s.m_aw[s.m_dwIdx]=='>' ) s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace(); //Skip white space after '>'
                        } else s.SkipWhitespace(); //Skip white space after '>'
                    } else break;
                }
                // Set number exactly, it saves memory and execution time
                if( objSW.m_SW_CALPRM!=null ) objSW.m_SW_CALPRM.TrimExcess();
                s.m_nTOS--;
                // <SW_CALAXIS>...</SW_CALAXIS>
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "SW_CALAXIS"; // </SW_CALAXIS>
                while ( true ) {
                    s.Ensure( 12u);
                    // Here the compared characters end on a uint pair at offsets 9 and 10, so no
                    // trailing ushort read is needed and bIsEndOfName gets 11.
                    if ( *((ushort*)((byte*)s.m_aw+(s.m_dwIdx<<1)))=='<' && *((ushort*)((byte*)s.m_aw+((s.m_dwIdx+6)<<1)))=='L' && (((*((uint*)((byte*)s.m_aw+((s.m_dwIdx+1)<<1)))-0x570053)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+3)<<1)))-0x43005F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+5)<<1)))-0x4C0041)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+7)<<1)))-0x580041)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+9)<<1)))-0x530049))==0)
&&s.bIsEndOfName(11) ) {
                        s.m_dwIdx+=11;
                        if ( objSW.m_SW_CALAXIS==null ) objSW.m_SW_CALAXIS = new List<SW_CALAXIS_T>();
                        bool bScanEndTag1;
                        objSW.m_SW_CALAXIS.Add( SW_CALAXIS_T.FromXml( s, out bScanEndTag1 ) );
                        if( bScanEndTag1 ) {
                            s.Ensure(13);
                            if ( ((*((uint*)((byte*)s.m_aw+((s.m_dwIdx)<<1)))-0x2F003C)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+2)<<1)))-0x570053)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+4)<<1)))-0x43005F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+6)<<1)))-0x4C0041)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+8)<<1)))-0x580041)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+10)<<1)))-0x530049))!=0) s.SkipUnknownElements( "SW_CALAXIS");
                            s.m_dwIdx+=12;
                            if ( s.m_aw[s.m_dwIdx]=='>' ) s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace(); //Skip white space after '>'
                        } else s.SkipWhitespace(); //Skip white space after '>'
                    } else break;
                }
                // Set number exactly, it saves memory and execution time
                if( objSW.m_SW_CALAXIS!=null ) objSW.m_SW_CALAXIS.TrimExcess();
                s.m_nTOS--;
                // <SW_SYSTEMCONST>...</SW_SYSTEMCONST>
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "SW_SYSTEMCONST"; // </SW_SYSTEMCONST>
                while ( true ) {
                    // 16 = '<' + 14 compared characters + 1 for bIsEndOfName(15); the closing tag
                    // adds the slash and the '>' check, giving 17.
                    s.Ensure( 16u);
                    if ( *((ushort*)((byte*)s.m_aw+(s.m_dwIdx<<1)))=='<' && *((ushort*)((byte*)s.m_aw+((s.m_dwIdx+6)<<1)))=='S' && (((*((uint*)((byte*)s.m_aw+((s.m_dwIdx+1)<<1)))-0x570053)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+3)<<1)))-0x53005F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+5)<<1)))-0x530059)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+7)<<1)))-0x450054)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+9)<<1)))-0x43004D)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+11)<<1)))-0x4E004F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+13)<<1)))-0x540053))==0)
&&s.bIsEndOfName(15) ) {
                        s.m_dwIdx+=15;
                        if ( objSW.m_SW_SYSTEMCONST==null ) objSW.m_SW_SYSTEMCONST = new List<SW_SYSTEMCONST_T>();
                        bool bScanEndTag1;
                        objSW.m_SW_SYSTEMCONST.Add( SW_SYSTEMCONST_T.FromXml( s, out bScanEndTag1 ) );
                        if( bScanEndTag1 ) {
                            s.Ensure(17);
                            if ( ((*((uint*)((byte*)s.m_aw+((s.m_dwIdx)<<1)))-0x2F003C)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+2)<<1)))-0x570053)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+4)<<1)))-0x53005F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+6)<<1)))-0x530059)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+8)<<1)))-0x450054)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+10)<<1)))-0x43004D)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+12)<<1)))-0x4E004F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+14)<<1)))-0x540053))!=0) s.SkipUnknownElements( "SW_SYSTEMCONST");
                            s.m_dwIdx+=16;
                            if ( s.m_aw[s.m_dwIdx]=='>' ) s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace(); //Skip white space after '>'
                        } else s.SkipWhitespace(); //Skip white space after '>'
                    } else break;
                }
                // Set number exactly, it saves memory and execution time
                if( objSW.m_SW_SYSTEMCONST!=null ) objSW.m_SW_SYSTEMCONST.TrimExcess();
                s.m_nTOS--;
                // <SW_ENUMERATOR>...</SW_ENUMERATOR>
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "SW_ENUMERATOR"; // </SW_ENUMERATOR>
                while ( true ) {
                    s.Ensure( 15u);
                    if ( *((ushort*)((byte*)s.m_aw+(s.m_dwIdx<<1)))=='<' && *((ushort*)((byte*)s.m_aw+((s.m_dwIdx+6)<<1)))=='U' && (((*((uint*)((byte*)s.m_aw+((s.m_dwIdx+1)<<1)))-0x570053)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+3)<<1)))-0x45005F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+5)<<1)))-0x55004E)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+7)<<1)))-0x45004D)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+9)<<1)))-0x410052)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+11)<<1)))-0x4F0054)
| (*((ushort*)((byte*)s.m_aw+((s.m_dwIdx+13)<<1)))-0x52))==0)
&&s.bIsEndOfName(14) ) {
                        // Advance 14 on open and 15 on close, following the same rule of name
                        // length plus one or two.
                        s.m_dwIdx+=14;
                        if ( objSW.m_SW_ENUMERATOR==null ) objSW.m_SW_ENUMERATOR = new List<SW_ENUMERATOR_T>();
                        bool bScanEndTag1;
                        objSW.m_SW_ENUMERATOR.Add( SW_ENUMERATOR_T.FromXml( s, out bScanEndTag1 ) );
                        if( bScanEndTag1 ) {
                            s.Ensure(16);
                            if ( ((*((uint*)((byte*)s.m_aw+((s.m_dwIdx)<<1)))-0x2F003C)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+2)<<1)))-0x570053)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+4)<<1)))-0x45005F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+6)<<1)))-0x55004E)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+8)<<1)))-0x45004D)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+10)<<1)))-0x410052)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+12)<<1)))-0x4F0054)
| (*((ushort*)((byte*)s.m_aw+((s.m_dwIdx+14)<<1)))-0x52))!=0) s.SkipUnknownElements( "SW_ENUMERATOR");
                            s.m_dwIdx+=15;
                            if ( s.m_aw[s.m_dwIdx]=='>' ) s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace(); //Skip white space after '>'
                        } else s.SkipWhitespace(); //Skip white space after '>'
                    } else break;
                }
                // Set number exactly, it saves memory and execution time
                if( objSW.m_SW_ENUMERATOR!=null ) objSW.m_SW_ENUMERATOR.TrimExcess();
                s.m_nTOS--;
                // <SW_NON-INSTR>...</SW_NON-INSTR>
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "SW_NON-INSTR"; // </SW_NON-INSTR>
                while ( true ) {
                    s.Ensure( 14u);
                    if ( *((ushort*)((byte*)s.m_aw+(s.m_dwIdx<<1)))=='<' && *((ushort*)((byte*)s.m_aw+((s.m_dwIdx+6)<<1)))=='N' && (((*((uint*)((byte*)s.m_aw+((s.m_dwIdx+1)<<1)))-0x570053)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+3)<<1)))-0x4E005F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+5)<<1)))-0x4E004F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+7)<<1)))-0x49002D)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+9)<<1)))-0x53004E)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+11)<<1)))-0x520054))==0)
&&s.bIsEndOfName(13) ) {
                        // This is the only block that chooses the child's class from the XML
                        // itself rather than always using the member's type.
                        s.m_dwIdx+=13;
                        if ( objSW.m_SW_NON_INSTR==null ) objSW.m_SW_NON_INSTR = new List<SW_NON_INSTR_T>();
                        // Starts as true because no FromXml may run below; the flag must then
                        // still lead into the closing-tag check.
                        bool bScanEndTag1 = true;
                        const string strDefault = "SW_NON-INSTR_T";
                        // Returns strDefault unless the element names another type. The TypeArrays
                        // entry is passed so that only the names it holds are recognized.
                        string sXmlType = s.GetXmlType( strDefault, TypeArrays.aTypesSW_NON_INSTR_T );
                        // Each subtype's FromXml result goes into the same list, so these classes
                        // must be assignable to SW_NON_INSTR_T. A returned name that none of the
                        // branches lists adds nothing, and parsing carries on with bScanEndTag1
                        // still true.
                        if ( sXmlType == strDefault)
                            objSW.m_SW_NON_INSTR.Add( SW_NON_INSTR_T.FromXml( s, out bScanEndTag1 ) );
                        else if( sXmlType=="SW_INSTR_T")
                            objSW.m_SW_NON_INSTR.Add( SW_INSTR_T.FromXml( s, out bScanEndTag1 ) );
                        else if( sXmlType=="SW_VARIABLE_T")
                            objSW.m_SW_NON_INSTR.Add( SW_VARIABLE_T.FromXml( s, out bScanEndTag1 ) );
                        else if( sXmlType=="SW_CALPRM_T")
                            objSW.m_SW_NON_INSTR.Add( SW_CALPRM_T.FromXml( s, out bScanEndTag1 ) );
                        else if( sXmlType=="SW_CALAXIS_T")
                            objSW.m_SW_NON_INSTR.Add( SW_CALAXIS_T.FromXml( s, out bScanEndTag1 ) );
                        // Reached for every branch, including the one where no object was added.
                        if( bScanEndTag1 ) {
                            s.Ensure(15);
                            if ( ((*((uint*)((byte*)s.m_aw+((s.m_dwIdx)<<1)))-0x2F003C)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+2)<<1)))-0x570053)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+4)<<1)))-0x4E005F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+6)<<1)))-0x4E004F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+8)<<1)))-0x49002D)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+10)<<1)))-0x53004E)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+12)<<1)))-0x520054))!=0) s.SkipUnknownElements( "SW_NON-INSTR");
                            s.m_dwIdx+=14;
                            if ( s.m_aw[s.m_dwIdx]=='>' ) s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace(); //Skip white space after '>'
                        } else s.SkipWhitespace(); //Skip white space after '>'
                    } else break;
                }
                // Set number exactly, it saves memory and execution time
                if( objSW.m_SW_NON_INSTR!=null ) objSW.m_SW_NON_INSTR.TrimExcess();
                // Pops the tag name pushed for this block, as at the end of every block.
                s.m_nTOS--;
                // <SW_DATATYPE>...</SW_DATATYPE>
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "SW_DATATYPE"; // </SW_DATATYPE>
                while ( true ) {
                    s.Ensure( 13u);
                    if ( *((ushort*)((byte*)s.m_aw+(s.m_dwIdx<<1)))=='<' && *((ushort*)((byte*)s.m_aw+((s.m_dwIdx+6)<<1)))=='T' && (((*((uint*)((byte*)s.m_aw+((s.m_dwIdx+1)<<1)))-0x570053)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+3)<<1)))-0x44005F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+5)<<1)))-0x540041)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+7)<<1)))-0x540041)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+9)<<1)))-0x500059)
| (*((ushort*)((byte*)s.m_aw+((s.m_dwIdx+11)<<1)))-0x45))==0)
&&s.bIsEndOfName(12) ) {
                        // 12 = '<' plus an 11-character name, as in the variable block; the shared
                        // length is why the offset-6 character test is needed to tell them apart.
                        s.m_dwIdx+=12;
                        if ( objSW.m_SW_DATATYPE==null ) objSW.m_SW_DATATYPE = new List<SW_DATATYPE_T>();
                        bool bScanEndTag1;
                        objSW.m_SW_DATATYPE.Add( SW_DATATYPE_T.FromXml( s, out bScanEndTag1 ) );
                        if( bScanEndTag1 ) {
                            s.Ensure(14);
                            if ( ((*((uint*)((byte*)s.m_aw+((s.m_dwIdx)<<1)))-0x2F003C)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+2)<<1)))-0x570053)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+4)<<1)))-0x44005F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+6)<<1)))-0x540041)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+8)<<1)))-0x540041)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+10)<<1)))-0x500059)
| (*((ushort*)((byte*)s.m_aw+((s.m_dwIdx+12)<<1)))-0x45))!=0) s.SkipUnknownElements( "SW_DATATYPE");
                            s.m_dwIdx+=13;
                            if ( s.m_aw[s.m_dwIdx]=='>' ) s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace(); //Skip white space after '>'
                        } else s.SkipWhitespace(); //Skip white space after '>'
                    } else break;
                }
                // Set number exactly, it saves memory and execution time
                if( objSW.m_SW_DATATYPE!=null ) objSW.m_SW_DATATYPE.TrimExcess();
                s.m_nTOS--;
                // <SW_SRCSEC>...</SW_SRCSEC>
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "SW_SRCSEC"; // </SW_SRCSEC>
                while ( true ) {
                    s.Ensure( 11u);
                    if ( *((ushort*)((byte*)s.m_aw+(s.m_dwIdx<<1)))=='<' && *((ushort*)((byte*)s.m_aw+((s.m_dwIdx+6)<<1)))=='C' && (((*((uint*)((byte*)s.m_aw+((s.m_dwIdx+1)<<1)))-0x570053)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+3)<<1)))-0x53005F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+5)<<1)))-0x430052)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+7)<<1)))-0x450053)
| (*((ushort*)((byte*)s.m_aw+((s.m_dwIdx+9)<<1)))-0x43))==0)
&&s.bIsEndOfName(10) ) {
                        // Advance 10 on open and 11 on close, with Ensure 11 and 12 covering the
                        // extra character read in each case.
                        s.m_dwIdx+=10;
                        if ( objSW.m_SW_SRCSEC==null ) objSW.m_SW_SRCSEC = new List<SW_SRCSEC_T>();
                        bool bScanEndTag1;
                        objSW.m_SW_SRCSEC.Add( SW_SRCSEC_T.FromXml( s, out bScanEndTag1 ) );
                        if( bScanEndTag1 ) {
                            s.Ensure(12);
                            if ( ((*((uint*)((byte*)s.m_aw+((s.m_dwIdx)<<1)))-0x2F003C)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+2)<<1)))-0x570053)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+4)<<1)))-0x53005F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+6)<<1)))-0x430052)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+8)<<1)))-0x450053)
| (*((ushort*)((byte*)s.m_aw+((s.m_dwIdx+10)<<1)))-0x43))!=0) s.SkipUnknownElements( "SW_SRCSEC");
                            s.m_dwIdx+=11;
                            if ( s.m_aw[s.m_dwIdx]=='>' ) s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace(); //Skip white space after '>'
                        } else s.SkipWhitespace(); //Skip white space after '>'
                    } else break;
                }
                // Set number exactly, it saves memory and execution time
                if( objSW.m_SW_SRCSEC!=null ) objSW.m_SW_SRCSEC.TrimExcess();
                s.m_nTOS--;
                // <SW_MAPPING-SCHEME>...</SW_MAPPING-SCHEME>
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "SW_MAPPING-SCHEME"; // </SW_MAPPING-SCHEME>
                while ( true ) {
                    s.Ensure( 19u);
                    if ( *((ushort*)((byte*)s.m_aw+(s.m_dwIdx<<1)))=='<' && *((ushort*)((byte*)s.m_aw+((s.m_dwIdx+6)<<1)))=='P' && (((*((uint*)((byte*)s.m_aw+((s.m_dwIdx+1)<<1)))-0x570053)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+3)<<1)))-0x4D005F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+5)<<1)))-0x500041)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+7)<<1)))-0x490050)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+9)<<1)))-0x47004E)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+11)<<1)))-0x53002D)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+13)<<1)))-0x480043)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+15)<<1)))-0x4D0045)
| (*((ushort*)((byte*)s.m_aw+((s.m_dwIdx+17)<<1)))-0x45))==0)
&&s.bIsEndOfName(18) ) {
                        // 18 = '<' + 17 name characters; Ensure(19) and Ensure(20) add one and two
                        // for the end-of-name and '>' reads.
                        s.m_dwIdx+=18;
                        if ( objSW.m_SW_MAPPING_SCHEME==null ) objSW.m_SW_MAPPING_SCHEME = new List<SW_MAPPING_SCHEME_T>();
                        bool bScanEndTag1;
                        objSW.m_SW_MAPPING_SCHEME.Add( SW_MAPPING_SCHEME_T.FromXml( s, out bScanEndTag1 ) );
                        if( bScanEndTag1 ) {
                            s.Ensure(20);
                            if ( ((*((uint*)((byte*)s.m_aw+((s.m_dwIdx)<<1)))-0x2F003C)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+2)<<1)))-0x570053)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+4)<<1)))-0x4D005F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+6)<<1)))-0x500041)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+8)<<1)))-0x490050)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+10)<<1)))-0x47004E)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+12)<<1)))-0x53002D)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+14)<<1)))-0x480043)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+16)<<1)))-0x4D0045)
| (*((ushort*)((byte*)s.m_aw+((s.m_dwIdx+18)<<1)))-0x45))!=0) s.SkipUnknownElements( "SW_MAPPING-SCHEME");
                            s.m_dwIdx+=19;
                            if ( s.m_aw[s.m_dwIdx]=='>' ) s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace(); //Skip white space after '>'
                        } else s.SkipWhitespace(); //Skip white space after '>'
                    } else break;
                }
                // Set number exactly, it saves memory and execution time
                if( objSW.m_SW_MAPPING_SCHEME!=null ) objSW.m_SW_MAPPING_SCHEME.TrimExcess();
                s.m_nTOS--;
                // <SW_VAR-CRITERION>...</SW_VAR-CRITERION>
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "SW_VAR-CRITERION"; // </SW_VAR-CRITERION>
                // The last block. After it breaks, the next content is left for the caller, which
                // holds the outer element's end tag.
                while ( true ) {
                    s.Ensure( 18u);
                    if ( *((ushort*)((byte*)s.m_aw+(s.m_dwIdx<<1)))=='<' && *((ushort*)((byte*)s.m_aw+((s.m_dwIdx+6)<<1)))=='R' && (((*((uint*)((byte*)s.m_aw+((s.m_dwIdx+1)<<1)))-0x570053)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+3)<<1)))-0x56005F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+5)<<1)))-0x520041)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+7)<<1)))-0x43002D)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+9)<<1)))-0x490052)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+11)<<1)))-0x450054)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+13)<<1)))-0x490052)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+15)<<1)))-0x4E004F))==0)
&&s.bIsEndOfName(17) ) {
                        // Advance 17 on open and 18 on close; the compared characters end on a
                        // uint pair, as in the axis and constant blocks.
                        s.m_dwIdx+=17;
                        if ( objSW.m_SW_VAR_CRITERION==null ) objSW.m_SW_VAR_CRITERION = new List<SW_VAR_CRITERION_T>();
                        bool bScanEndTag1;
                        objSW.m_SW_VAR_CRITERION.Add( SW_VAR_CRITERION_T.FromXml( s, out bScanEndTag1 ) );
                        if( bScanEndTag1 ) {
                            s.Ensure(19);
                            if ( ((*((uint*)((byte*)s.m_aw+((s.m_dwIdx)<<1)))-0x2F003C)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+2)<<1)))-0x570053)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+4)<<1)))-0x56005F)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+6)<<1)))-0x520041)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+8)<<1)))-0x43002D)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+10)<<1)))-0x490052)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+12)<<1)))-0x450054)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+14)<<1)))-0x490052)
| (*((uint*)((byte*)s.m_aw+((s.m_dwIdx+16)<<1)))-0x4E004F))!=0) s.SkipUnknownElements( "SW_VAR-CRITERION");
                            s.m_dwIdx+=18;
                            if ( s.m_aw[s.m_dwIdx]=='>' ) s.m_dwIdx++; else s.CloseTag();
                            s.SkipWhitespace(); //Skip white space after '>'
                        } else s.SkipWhitespace(); //Skip white space after '>'
                    } else break;
                }
                // Set number exactly, it saves memory and execution time
                if( objSW.m_SW_VAR_CRITERION!=null ) objSW.m_SW_VAR_CRITERION.TrimExcess();
                // After this pop, m_nTOS is back at the depth it had when FromXml was entered.
                s.m_nTOS--;
            }    // </SW>
            // Returned even when bScanEndTag was false or nothing matched; the caller decides how
            // to read what follows.
            return objSW;
        }    //public static SW FromXml(XmlScanner)

        /// <summary>
        /// This is a wrapper function for SW_VARIABLE_T.
        /// If there are a lot of SW_VARIABLE_T, need call this function, otherwise use SW_VARIABLE directly.
        /// </summary>
        /// <param name="strID"></param>
        /// <returns></returns>
        private Dictionary<string, SW_VARIABLE_T> m_dicSWVariables;
        /// <summary>
        /// Returns null when the list itself is null. The first call with a non-null list builds
        /// the dictionary, and later calls only look up, so results always reflect the list as it
        /// was at that first call.
        /// </summary>
        public SW_VARIABLE_T SW_VARIABLE_BY_ID( string strID ) {
            if( m_SW_VARIABLE == null ) return null;
            SW_VARIABLE_T objSW_VARIABLE_T;
            // The cache is checked alone, not the list. Replacing SW_VARIABLE afterwards still
            // leaves lookups on the old entries.
            if( m_dicSWVariables == null ) {
                // Capacity is 1.2 times the count, truncated: 10 variables give 12, and 0 gives an
                // empty dictionary in which every lookup misses.
                m_dicSWVariables = new Dictionary<string, SW_VARIABLE_T>( ( int )( m_SW_VARIABLE.Count * 1.2 ) );
                // Keys are each ID with its first three characters removed. Two IDs that differ
                // only in those characters make Dictionary.Add throw ArgumentException, and an ID
                // shorter than three characters makes Remove throw.
                foreach (var objSW_VARIABLE_T1 in m_SW_VARIABLE)
                    m_dicSWVariables.Add( objSW_VARIABLE_T1.ID.Remove( 0, 3 ), objSW_VARIABLE_T1 );
            }
            // The argument is cut the same way, so "abcX1" and "xyzX1" find the same entry. A miss
            // leaves the out value null, which is returned.
            m_dicSWVariables.TryGetValue( strID.Remove( 0, 3 ), out objSW_VARIABLE_T );
            return objSW_VARIABLE_T;
        }    //public SW_VARIABLE_T SW_VARIABLE_BY_ID( string strID )
        private Dictionary<string, SW_CALPRM_T> m_dicSWCalPrm;
        /// <summary>
        /// Same scheme as SW_VARIABLE_BY_ID: lazy cache from m_SW_CALPRM, keys with the first three
        /// characters removed.
        /// </summary>
        public SW_CALPRM_T SW_CALPRM_BY_ID( string strID ) {
            if( m_SW_CALPRM == null ) return null;
            SW_CALPRM_T objSW_CALPRM_T;
            if( m_dicSWCalPrm == null ) {
                // With 5 entries, 5 * 1.2 = 6.0 gives capacity 6.
                m_dicSWCalPrm = new Dictionary<string, SW_CALPRM_T>( ( int )( m_SW_CALPRM.Count * 1.2 ) );
                foreach (var objSW_CALPRM_T1 in m_SW_CALPRM)
                    m_dicSWCalPrm.Add( objSW_CALPRM_T1.ID.Remove( 0, 3 ), objSW_CALPRM_T1 );
            }
            m_dicSWCalPrm.TryGetValue( strID.Remove( 0, 3 ), out objSW_CALPRM_T );
            return objSW_CALPRM_T;
        }    //public SW_CALPRM_T SW_CALPRM_BY_ID( string strID )
        private Dictionary<string, SW_CALAXIS_T> m_dicSWCalAxis;
        /// <summary>
        /// Same lazy, three-character-stripped lookup, built over m_SW_CALAXIS.
        /// </summary>
        public SW_CALAXIS_T SW_CALAXIS_BY_ID( string strID ) {
            if( m_SW_CALAXIS == null ) return null;
            SW_CALAXIS_T objSW_CALAXIS_T;
            if( m_dicSWCalAxis == null ) {
                m_dicSWCalAxis = new Dictionary<string, SW_CALAXIS_T>( ( int )( m_SW_CALAXIS.Count * 1.2 ) );
                foreach (var objSW_CALAXIS_T1 in m_SW_CALAXIS)
                    m_dicSWCalAxis.Add( objSW_CALAXIS_T1.ID.Remove( 0, 3 ), objSW_CALAXIS_T1 );
            }
            m_dicSWCalAxis.TryGetValue( strID.Remove( 0, 3 ), out objSW_CALAXIS_T );
            return objSW_CALAXIS_T;
        }    //public SW_CALAXIS_T SW_CALAXIS_BY_ID( string strID )
        private Dictionary<string, SW_SYSTEMCONST_T> m_dicSWSystemConst;
        /// <summary>
        /// Same pattern over m_SW_SYSTEMCONST; a missing key returns null as in the others.
        /// </summary>
        public SW_SYSTEMCONST_T SW_SYSTEMCONST_BY_ID( string strID ) {
            if( m_SW_SYSTEMCONST == null ) return null;
            SW_SYSTEMCONST_T objSW_SYSTEMCONST_T;
            if( m_dicSWSystemConst == null ) {
                m_dicSWSystemConst = new Dictionary<string, SW_SYSTEMCONST_T>( ( int )( m_SW_SYSTEMCONST.Count * 1.2 ) );
                foreach (var objSW_SYSTEMCONST_T1 in m_SW_SYSTEMCONST)
                    m_dicSWSystemConst.Add( objSW_SYSTEMCONST_T1.ID.Remove( 0, 3 ), objSW_SYSTEMCONST_T1 );
            }
            m_dicSWSystemConst.TryGetValue( strID.Remove( 0, 3 ), out objSW_SYSTEMCONST_T );
            return objSW_SYSTEMCONST_T;
        }    //public SW_SYSTEMCONST_T SW_SYSTEMCONST_BY_ID( string strID )
        private Dictionary<string, SW_DATATYPE_T> m_dicSWDataType;
        /// <summary>
        /// Same pattern over m_SW_DATATYPE; the cache is created on the first call when the list is
        /// non-null.
        /// </summary>
        public SW_DATATYPE_T SW_DATATYPE_BY_ID( string strID ) {
            if( m_SW_DATATYPE == null ) return null;
            SW_DATATYPE_T objSW_DATATYPE_T;
            if( m_dicSWDataType == null ) {
                m_dicSWDataType = new Dictionary<string, SW_DATATYPE_T>( ( int )( m_SW_DATATYPE.Count * 1.2 ) );
                foreach (var objSW_DATATYPE_T1 in m_SW_DATATYPE)
                    m_dicSWDataType.Add( objSW_DATATYPE_T1.ID.Remove( 0, 3 ), objSW_DATATYPE_T1 );
            }
            m_dicSWDataType.TryGetValue( strID.Remove( 0, 3 ), out objSW_DATATYPE_T );
            return objSW_DATATYPE_T;
        }    //public SW_DATATYPE_T SW_DATATYPE_BY_ID( string strID )
        private Dictionary<string, SW_COMPLEX_TYPE_T> m_dicSWComplexType;
        /// <summary>
        /// Unlike the stripped lookups, this one and SW_COMPLEX_INSTANCE_BY_ID key on the full ID,
        /// and strID is used unchanged. Only an exact ID match finds an entry, and duplicate full
        /// IDs make Add throw.
        /// </summary>
        public SW_COMPLEX_TYPE_T SW_COMPLEX_TYPE_BY_ID( string strID ) {
            if( m_SW_COMPLEX_TYPE == null ) return null;
            SW_COMPLEX_TYPE_T objSW_COMPLEX_TYPE_T;
            if( m_dicSWComplexType == null ) {
                m_dicSWComplexType = new Dictionary<string, SW_COMPLEX_TYPE_T>( ( int )( m_SW_COMPLEX_TYPE.Count * 1.2 ) );
                foreach (var objSW_COMPLEX_TYPE_T1 in m_SW_COMPLEX_TYPE)
                    m_dicSWComplexType.Add( objSW_COMPLEX_TYPE_T1.ID, objSW_COMPLEX_TYPE_T1 );
            }
            m_dicSWComplexType.TryGetValue( strID, out objSW_COMPLEX_TYPE_T );
            return objSW_COMPLEX_TYPE_T;
        }    //public SW_COMPLEX_TYPE_T SW_COMPLEX_TYPE_BY_ID( string strID )
        private Dictionary<string, SW_COMPLEX_INSTANCE_T> m_dicSWComplexInstance;
        /// <summary>
        /// Full-ID lookup over m_SW_COMPLEX_INSTANCE, cached on first use like the others.
        /// </summary>
        public SW_COMPLEX_INSTANCE_T SW_COMPLEX_INSTANCE_BY_ID( string strID ) {
            if( m_SW_COMPLEX_INSTANCE == null ) return null;
            SW_COMPLEX_INSTANCE_T objSW_COMPLEX_INSTANCE_T;
            if( m_dicSWComplexInstance == null ) {
                m_dicSWComplexInstance = new Dictionary<string, SW_COMPLEX_INSTANCE_T>( ( int )( m_SW_COMPLEX_INSTANCE.Count * 1.2 ) );
                foreach (var objSW_COMPLEX_INSTANCE_T1 in m_SW_COMPLEX_INSTANCE)
                    m_dicSWComplexInstance.Add( objSW_COMPLEX_INSTANCE_T1.ID, objSW_COMPLEX_INSTANCE_T1 );
            }
            m_dicSWComplexInstance.TryGetValue( strID, out objSW_COMPLEX_INSTANCE_T );
            return objSW_COMPLEX_INSTANCE_T;
        }    //public SW_COMPLEX_INSTANCE_T SW_COMPLEX_INSTANCE_BY_ID( string strID )
        private Dictionary<string, SW_NON_INSTR_T> m_dicSWNONInstr;
        /// <summary>
        /// The cache includes every subtype FromXml placed in the list, so the returned object may
        /// be SW_INSTR_T or another derived class. Keys drop the first three characters of each ID.
        /// </summary>
        public SW_NON_INSTR_T SW_NON_INSTR_BY_ID( string strID ) {
            if( m_SW_NON_INSTR == null ) return null;
            SW_NON_INSTR_T objSW_NON_INSTR_T;
            if( m_dicSWNONInstr == null ) {
                m_dicSWNONInstr = new Dictionary<string, SW_NON_INSTR_T>( ( int )( m_SW_NON_INSTR.Count * 1.2 ) );
                foreach (var objSW_NON_INSTR_T1 in m_SW_NON_INSTR)
                    m_dicSWNONInstr.Add( objSW_NON_INSTR_T1.ID.Remove( 0, 3 ), objSW_NON_INSTR_T1 );
            }
            m_dicSWNONInstr.TryGetValue( strID.Remove( 0, 3 ), out objSW_NON_INSTR_T );
            return objSW_NON_INSTR_T;
        }    //public SW_NON_INSTR_T SW_NON_INSTR_BY_ID( string strID )
    }    //public class SW

}
