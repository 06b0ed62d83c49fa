/*
 * Holds sixteen element lists of a data dictionary and moves them to and from XML through the
 * XmlHelper writer and scanner. ToXml writes an opening tag, then every non-null item of each list
 * in one fixed group order, then the closing tag. FromXml reads child elements back in that same
 * order, one group per list, and creates each list only when its first element is found, so absent
 * groups stay null. A null list therefore means the element kind did not occur, and the group
 * order of the two methods has to agree for written output to be read back.
 * PHYSICAL_DIMENSION_BY_ID adds a lazily built dictionary over the PHYSICAL_DIMENSION list for
 * lookups by ID.
 */
using XmlHelper;
using System;
using System.Collections.Generic;

namespace MELRELOR {
    /// <summary>
    /// Each public property hands out its protected backing list itself, so callers get the live
    /// list and can change it; no property copies or validates. The only state beyond the lists is
    /// the ID index used by PHYSICAL_DIMENSION_BY_ID.
    /// </summary>
    public class DATA_DICTIONARY
    {
        /// <summary>
        /// MEM-SEG children, the first group written and read; null means no MEM-SEG element was
        /// read or none was set.
        /// </summary>
        protected List<MEM_SEG_T> m_MEM_SEG;
        /// <summary>
        /// DATA_DICTIONARY::MEM_SEG
        /// </summary>
        public List<MEM_SEG_T> MEM_SEG 
        {
            get { return m_MEM_SEG; }
            set { m_MEM_SEG = value; }
        }
        /// <summary>
        /// VARIABLE children, the second group. VARIABLE_T items can also be read into NON_INSTR
        /// when a NON-INSTR element names that type, but those stay in that list and are not added
        /// here.
        /// </summary>
        protected List<VARIABLE_T> m_VARIABLE;
        /// <summary>
        /// DATA_DICTIONARY::VARIABLE
        /// </summary>
        public List<VARIABLE_T> VARIABLE 
        {
            get { return m_VARIABLE; }
            set { m_VARIABLE = value; }
        }
        /// <summary>
        /// CALPRM children, the third group; CALPRM_T is also one of the types FromXml can place in
        /// NON_INSTR.
        /// </summary>
        protected List<CALPRM_T> m_CALPRM;
        /// <summary>
        /// DATA_DICTIONARY::CALPRM
        /// </summary>
        public List<CALPRM_T> CALPRM 
        {
            get { return m_CALPRM; }
            set { m_CALPRM = value; }
        }
        /// <summary>
        /// CALAXIS children, the fourth group; CALAXIS_T is also one of the types FromXml can place
        /// in NON_INSTR.
        /// </summary>
        protected List<CALAXIS_T> m_CALAXIS;
        /// <summary>
        /// DATA_DICTIONARY::CALAXIS
        /// </summary>
        public List<CALAXIS_T> CALAXIS 
        {
            get { return m_CALAXIS; }
            set { m_CALAXIS = value; }
        }
        /// <summary>
        /// SYSTEMCONST children, the fifth group. ToXml writes nothing for an empty or a null list,
        /// while FromXml only ever produces null or a list with at least one entry.
        /// </summary>
        protected List<SYSTEMCONST_T> m_SYSTEMCONST;
        /// <summary>
        /// DATA_DICTIONARY::SYSTEMCONST
        /// </summary>
        public List<SYSTEMCONST_T> SYSTEMCONST 
        {
            get { return m_SYSTEMCONST; }
            set { m_SYSTEMCONST = value; }
        }
        /// <summary>
        /// NON-INSTR children, the sixth group. The list is typed by NON_INSTR_T, and FromXml fills
        /// it with NON_INSTR_T, INSTR_T, VARIABLE_T, CALPRM_T or CALAXIS_T instances depending on
        /// the type each element names.
        /// </summary>
        protected List<NON_INSTR_T> m_NON_INSTR;
        /// <summary>
        /// DATA_DICTIONARY::NON_INSTR
        /// </summary>
        public List<NON_INSTR_T> NON_INSTR 
        {
            get { return m_NON_INSTR; }
            set { m_NON_INSTR = value; }
        }
        /// <summary>
        /// CIL-MAPPING children, the seventh group.
        /// </summary>
        protected List<CIL_MAPPING_T> m_CIL_MAPPING;
        /// <summary>
        /// DATA_DICTIONARY::CIL_MAPPING
        /// </summary>
        public List<CIL_MAPPING_T> CIL_MAPPING 
        {
            get { return m_CIL_MAPPING; }
            set { m_CIL_MAPPING = value; }
        }
        /// <summary>
        /// ASAM-COMPU-METHOD children, the eighth group; its items are written through the
        /// two-argument ToXml, which takes no type name.
        /// </summary>
        protected List<ASAM_COMPU_METHOD> m_ASAM_COMPU_METHOD;
        /// <summary>
        /// DATA_DICTIONARY::ASAM_COMPU_METHOD
        /// </summary>
        public List<ASAM_COMPU_METHOD> ASAM_COMPU_METHOD 
        {
            get { return m_ASAM_COMPU_METHOD; }
            set { m_ASAM_COMPU_METHOD = value; }
        }
        /// <summary>
        /// ASAM-MCD-BASE-TYPE children, the ninth group, also written through the two-argument
        /// ToXml.
        /// </summary>
        protected List<ASAM_MCD_BASE_TYPE> m_ASAM_MCD_BASE_TYPE;
        /// <summary>
        /// DATA_DICTIONARY::ASAM_MCD_BASE_TYPE
        /// </summary>
        public List<ASAM_MCD_BASE_TYPE> ASAM_MCD_BASE_TYPE 
        {
            get { return m_ASAM_MCD_BASE_TYPE; }
            set { m_ASAM_MCD_BASE_TYPE = value; }
        }
        /// <summary>
        /// ASAM-UNIT children, the tenth group, also written through the two-argument ToXml.
        /// </summary>
        protected List<ASAM_UNIT> m_ASAM_UNIT;
        /// <summary>
        /// DATA_DICTIONARY::ASAM_UNIT
        /// </summary>
        public List<ASAM_UNIT> ASAM_UNIT 
        {
            get { return m_ASAM_UNIT; }
            set { m_ASAM_UNIT = value; }
        }
        /// <summary>
        /// PHYSICAL-DIMENSION children, the eleventh group, and the source from which
        /// PHYSICAL_DIMENSION_BY_ID builds its ID index.
        /// </summary>
        protected List<PHYSICAL_DIMENSION> m_PHYSICAL_DIMENSION;
        /// <summary>
        /// DATA_DICTIONARY::PHYSICAL_DIMENSION
        /// </summary>
        public List<PHYSICAL_DIMENSION> PHYSICAL_DIMENSION 
        {
            get { return m_PHYSICAL_DIMENSION; }
            // Assigning a new list here leaves m_dicDDPhysicalDimensions untouched, so once the
            // index has been built, lookups keep answering from the entries of the earlier list.
            set { m_PHYSICAL_DIMENSION = value; }
        }
        /// <summary>
        /// FUNCTION children, the twelfth group.
        /// </summary>
        protected List<FUNCTION_T> m_FUNCTION;
        /// <summary>
        /// DATA_DICTIONARY::FUNCTION
        /// </summary>
        public List<FUNCTION_T> FUNCTION 
        {
            get { return m_FUNCTION; }
            set { m_FUNCTION = value; }
        }
        /// <summary>
        /// TIME-PERIOD children, the thirteenth group.
        /// </summary>
        protected List<TIME_PERIOD_T> m_TIME_PERIOD;
        /// <summary>
        /// DATA_DICTIONARY::TIME_PERIOD
        /// </summary>
        public List<TIME_PERIOD_T> TIME_PERIOD 
        {
            get { return m_TIME_PERIOD; }
            set { m_TIME_PERIOD = value; }
        }
        /// <summary>
        /// CODE-SYNTAX children, the fourteenth group.
        /// </summary>
        protected List<CODE_SYNTAX_T> m_CODE_SYNTAX;
        /// <summary>
        /// DATA_DICTIONARY::CODE_SYNTAX
        /// </summary>
        public List<CODE_SYNTAX_T> CODE_SYNTAX 
        {
            get { return m_CODE_SYNTAX; }
            set { m_CODE_SYNTAX = value; }
        }
        /// <summary>
        /// RECORD-LAYOUT children, the fifteenth group.
        /// </summary>
        protected List<RECORD_LAYOUT_T> m_RECORD_LAYOUT;
        /// <summary>
        /// DATA_DICTIONARY::RECORD_LAYOUT
        /// </summary>
        public List<RECORD_LAYOUT_T> RECORD_LAYOUT 
        {
            get { return m_RECORD_LAYOUT; }
            set { m_RECORD_LAYOUT = value; }
        }
        /// <summary>
        /// CHANGE-REQUEST children, the sixteenth and last group.
        /// </summary>
        protected List<CHANGE_REQUEST_T> m_CHANGE_REQUEST;
        /// <summary>
        /// DATA_DICTIONARY::CHANGE_REQUEST
        /// </summary>
        public List<CHANGE_REQUEST_T> CHANGE_REQUEST 
        {
            get { return m_CHANGE_REQUEST; }
            set { m_CHANGE_REQUEST = value; }
        }
        /// <summary>
        /// Appends this dictionary as an element named sTag: an opening line, then each list's
        /// items under their own element names in the fixed group order FromXml expects, then a
        /// closing line. Lines end with CR LF, and the dictionary element itself is written without
        /// attributes.
        /// </summary>
        internal void ToXml(XmlHelper.XmlStreamWriter sbXml,
                                string sTag) {
            // Room is reserved before the raw InternalAppend calls. Five plus the tag length is
            // what the closing line takes ('<', '/', tag, '>', CR, LF); the opening line needs one
            // character fewer. For a 15-character tag, 20 characters are reserved for the 19
            // written here.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // The opening tag is closed at once and followed by a line break, so each child starts
            // on its own line.
            sbXml.InternalAppend('>', '\r', '\n');
            // A null list is skipped as a whole and a null entry inside a list is skipped singly,
            // so neither appears in the output, and a later FromXml returns the list without those
            // entries.
            if (null != m_MEM_SEG) {
                foreach(MEM_SEG_T tMEM_SEG_T in m_MEM_SEG) {
                    if (null != tMEM_SEG_T) {
                        // Each item writes itself; the second argument is the hyphenated element
                        // name FromXml matches on, and the third is a type name string passed
                        // along with it.
                        tMEM_SEG_T.ToXml(sbXml, "MEM-SEG", "MEM-SEG_T");
                    }
                }
            }
            // VARIABLE follows MEM-SEG. The group order here must match FromXml, because FromXml
            // cannot return to a group once it has moved past it.
            if (null != m_VARIABLE) {
                foreach(VARIABLE_T tVARIABLE_T in m_VARIABLE) {
                    if (null != tVARIABLE_T) {
                        tVARIABLE_T.ToXml(sbXml, "VARIABLE", "VARIABLE_T");
                    }
                }
            }
            if (null != m_CALPRM) {
                foreach(CALPRM_T tCALPRM_T in m_CALPRM) {
                    if (null != tCALPRM_T) {
                        tCALPRM_T.ToXml(sbXml, "CALPRM", "CALPRM_T");
                    }
                }
            }
            if (null != m_CALAXIS) {
                foreach(CALAXIS_T tCALAXIS_T in m_CALAXIS) {
                    if (null != tCALAXIS_T) {
                        tCALAXIS_T.ToXml(sbXml, "CALAXIS", "CALAXIS_T");
                    }
                }
            }
            if (null != m_SYSTEMCONST) {
                foreach(SYSTEMCONST_T tSYSTEMCONST_T in m_SYSTEMCONST) {
                    if (null != tSYSTEMCONST_T) {
                        tSYSTEMCONST_T.ToXml(sbXml, "SYSTEMCONST", "SYSTEMCONST_T");
                    }
                }
            }
            if (null != m_NON_INSTR) {
                foreach(NON_INSTR_T tNON_INSTR_T in m_NON_INSTR) {
                    if (null != tNON_INSTR_T) {
                        // Every item in this list, whatever its runtime type among those FromXml
                        // creates, is passed the same element name and the NON-INSTR_T type
                        // string.
                        tNON_INSTR_T.ToXml(sbXml, "NON-INSTR", "NON-INSTR_T");
                    }
                }
            }
            if (null != m_CIL_MAPPING) {
                foreach(CIL_MAPPING_T tCIL_MAPPING_T in m_CIL_MAPPING) {
                    if (null != tCIL_MAPPING_T) {
                        tCIL_MAPPING_T.ToXml(sbXml, "CIL-MAPPING", "CIL-MAPPING_T");
                    }
                }
            }
            if (null != m_ASAM_COMPU_METHOD) {
                foreach(var tASAM_COMPU_METHOD in m_ASAM_COMPU_METHOD) {
                    if (null != tASAM_COMPU_METHOD) {
                        // The ASAM-COMPU-METHOD, ASAM-MCD-BASE-TYPE, ASAM-UNIT and
                        // PHYSICAL-DIMENSION groups call a ToXml that takes only the element name.
                        tASAM_COMPU_METHOD.ToXml(sbXml, "ASAM-COMPU-METHOD");
                    }
                }
            }
            if (null != m_ASAM_MCD_BASE_TYPE) {
                foreach(var tASAM_MCD_BASE_TYPE in m_ASAM_MCD_BASE_TYPE) {
                    if (null != tASAM_MCD_BASE_TYPE) {
                        tASAM_MCD_BASE_TYPE.ToXml(sbXml, "ASAM-MCD-BASE-TYPE");
                    }
                }
            }
            if (null != m_ASAM_UNIT) {
                foreach(var tASAM_UNIT in m_ASAM_UNIT) {
                    if (null != tASAM_UNIT) {
                        tASAM_UNIT.ToXml(sbXml, "ASAM-UNIT");
                    }
                }
            }
            if (null != m_PHYSICAL_DIMENSION) {
                foreach(var tPHYSICAL_DIMENSION in m_PHYSICAL_DIMENSION) {
                    if (null != tPHYSICAL_DIMENSION) {
                        tPHYSICAL_DIMENSION.ToXml(sbXml, "PHYSICAL-DIMENSION");
                    }
                }
            }
            if (null != m_FUNCTION) {
                foreach(FUNCTION_T tFUNCTION_T in m_FUNCTION) {
                    if (null != tFUNCTION_T) {
                        // FUNCTION and the groups after it go back to the three-argument form with
                        // a type name.
                        tFUNCTION_T.ToXml(sbXml, "FUNCTION", "FUNCTION_T");
                    }
                }
            }
            if (null != m_TIME_PERIOD) {
                foreach(TIME_PERIOD_T tTIME_PERIOD_T in m_TIME_PERIOD) {
                    if (null != tTIME_PERIOD_T) {
                        tTIME_PERIOD_T.ToXml(sbXml, "TIME-PERIOD", "TIME-PERIOD_T");
                    }
                }
            }
            if (null != m_CODE_SYNTAX) {
                foreach(CODE_SYNTAX_T tCODE_SYNTAX_T in m_CODE_SYNTAX) {
                    if (null != tCODE_SYNTAX_T) {
                        tCODE_SYNTAX_T.ToXml(sbXml, "CODE-SYNTAX", "CODE-SYNTAX_T");
                    }
                }
            }
            if (null != m_RECORD_LAYOUT) {
                foreach(RECORD_LAYOUT_T tRECORD_LAYOUT_T in m_RECORD_LAYOUT) {
                    if (null != tRECORD_LAYOUT_T) {
                        tRECORD_LAYOUT_T.ToXml(sbXml, "RECORD-LAYOUT", "RECORD-LAYOUT_T");
                    }
                }
            }
            if (null != m_CHANGE_REQUEST) {
                foreach(CHANGE_REQUEST_T tCHANGE_REQUEST_T in m_CHANGE_REQUEST) {
                    if (null != tCHANGE_REQUEST_T) {
                        // CHANGE-REQUEST is the last group. Any group added between here and the
                        // closing tag would also need a matching group at the end of FromXml, in
                        // the same position.
                        tCHANGE_REQUEST_T.ToXml(sbXml, "CHANGE-REQUEST", "CHANGE-REQUEST_T");
                    }
                }
            }
            // Reserves exactly the 5 + tag-length characters of the closing line: '<', '/', the
            // tag, '>', CR and LF.
            sbXml.Ensure((uint)(5+sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }
        /// <summary>
        /// Builds a DATA_DICTIONARY from the scanner, whose index is expected just after the
        /// element name, which is where each child group below leaves it before calling a child's
        /// FromXml. bScanEndTag tells the caller whether the element had a body whose end tag is
        /// still to be consumed; this method reads the children but never the element's own end
        /// tag.
        /// </summary>
        internal static unsafe DATA_DICTIONARY FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag) {
            // Every list starts out null; only groups found in the input get a list.
            DATA_DICTIONARY elem=new DATA_DICTIONARY();
            // A body is assumed until the attribute scan decides otherwise.
            bScanEndTag=true;
            // A '>' directly after the name means there are no attributes, so the start tag is
            // closed by stepping over it.
            if('>'==s.m_aw[s.m_dwIdx]) {
                s.m_dwIdx++;
            } else {
                // Otherwise the scanner skips the attributes and closes the tag, and its result
                // becomes bScanEndTag. When it is false the body below is not read and elem is
                // returned with all lists null.
                bScanEndTag = s.bSkipAttributesAndCloseTag ();
            }
            // Whitespace after the start tag is dropped so that the next character is the '<' of a
            // child or of the end tag.
            s.SkipWhitespace();
            if (bScanEndTag) {
                // Pushes one slot on the scanner's tag stack. The same slot is reused for every
                // group below and popped after the last one, so the depth on return equals the
                // depth on entry.
                s.m_nTOS++;
                // The slot holds the name of the child group currently being read.
                s.m_asTagStack[s.m_nTOS] = "MEM-SEG";
                // Reads consecutive MEM-SEG elements until the next element is something else. The
                // loop also stops at the dictionary's own end tag, because '/' after '<' never
                // matches a name.
                while(true) {
                    // Nine characters are requested before peeking: the eight of "<MEM-SEG" plus
                    // the one after them that bIsEndOfName examines.
                    s.Ensure(9);
                    // Matches the start tag character by character. bIsEndOfName(8) rejects a
                    // longer name that merely begins with MEM-SEG, so such an element ends this
                    // group instead. If a name is changed, its comparisons, both Ensure sizes,
                    // both index steps and the bIsEndOfName offset all have to change together.
                    if (('<'==s.m_aw[s.m_dwIdx]) &&
                        ('M'==s.m_aw[s.m_dwIdx+1]) &&
                        ('E'==s.m_aw[s.m_dwIdx+2]) &&
                        ('M'==s.m_aw[s.m_dwIdx+3]) &&
                        ('-'==s.m_aw[s.m_dwIdx+4]) &&
                        ('S'==s.m_aw[s.m_dwIdx+5]) &&
                        ('E'==s.m_aw[s.m_dwIdx+6]) &&
                        ('G'==s.m_aw[s.m_dwIdx+7]) &&
                        s.bIsEndOfName(8)) {
                        // Steps over "<MEM-SEG" so the child parser starts just after the name,
                        // the same entry state this method expects.
                        s.m_dwIdx+=8;
                        // Created on the first match only, so a dictionary without MEM-SEG
                        // elements keeps a null list.
                        if (null == elem.m_MEM_SEG) {
                            elem.m_MEM_SEG=new List<MEM_SEG_T>();
                        }
                        bool b;
                        // The child reports through b whether it has an end tag left for this loop
                        // to match.
                        elem.m_MEM_SEG.Add(MEM_SEG_T.FromXml(s, out b));
                        if (b) {
                            // Ten characters cover "</MEM-SEG" and the character after it, which
                            // decides between a direct '>' and CloseTag.
                            s.Ensure(10);
                            // Checks that the index sits on this element's end tag before stepping
                            // over it.
                            if (('<'!=s.m_aw[s.m_dwIdx]) ||
                                ('/'!=s.m_aw[s.m_dwIdx+1]) ||
                                ('M'!=s.m_aw[s.m_dwIdx+2]) ||
                                ('E'!=s.m_aw[s.m_dwIdx+3]) ||
                                ('M'!=s.m_aw[s.m_dwIdx+4]) ||
                                ('-'!=s.m_aw[s.m_dwIdx+5]) ||
                                ('S'!=s.m_aw[s.m_dwIdx+6]) ||
                                ('E'!=s.m_aw[s.m_dwIdx+7]) ||
                                ('G'!=s.m_aw[s.m_dwIdx+8])) {
                                // When anything else stands at the index, the scanner skips
                                // forward under the MEM-SEG name. The steps that follow move on
                                // nine characters as if the end tag stood at the index.
                                s.SkipUnknownElements("MEM-SEG");
                            }
                            // Steps over "</MEM-SEG", leaving the index on '>' or on whatever
                            // comes before it.
                            s.m_dwIdx+=9;
                            // A plain '>' is consumed directly; anything else at this point is
                            // left to CloseTag.
                            if ('>'==s.m_aw[s.m_dwIdx]) {
                                s.m_dwIdx++;
                            } else {
                                s.CloseTag();
                            }
                            // Whitespace between siblings is skipped so the next peek sees a '<'.
                            s.SkipWhitespace();
                        } else {
                            // With b false the child has no end tag to match here, so only
                            // whitespace is skipped before looking for the next MEM-SEG.
                            s.SkipWhitespace();
                        }
                    } else {
                        // The first element that does not match ends this group for good. Because
                        // groups are read only in this order, a MEM-SEG that appears after, for
                        // example, a VARIABLE element matches no later loop, and the method
                        // returns with the index on it.
                        break;
                    }
                }
                // Drops spare capacity once the group is complete; a list that was never created
                // stays null.
                if (null != elem.m_MEM_SEG) {
                    elem.m_MEM_SEG.TrimExcess();
                }
                // This pop and the push right after it leave the stack depth unchanged and only
                // replace the top name, here with VARIABLE.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "VARIABLE";
                while(true) {
                    // Ten characters: nine for "<VARIABLE" and one for bIsEndOfName(9). Every
                    // group follows this rule: the name length plus two for the start tag peek and
                    // plus three for the end tag peek.
                    s.Ensure(10);
                    if (('<'==s.m_aw[s.m_dwIdx]) &&
                        ('V'==s.m_aw[s.m_dwIdx+1]) &&
                        ('A'==s.m_aw[s.m_dwIdx+2]) &&
                        ('R'==s.m_aw[s.m_dwIdx+3]) &&
                        ('I'==s.m_aw[s.m_dwIdx+4]) &&
                        ('A'==s.m_aw[s.m_dwIdx+5]) &&
                        ('B'==s.m_aw[s.m_dwIdx+6]) &&
                        ('L'==s.m_aw[s.m_dwIdx+7]) &&
                        ('E'==s.m_aw[s.m_dwIdx+8]) &&
                        s.bIsEndOfName(9)) {
                        s.m_dwIdx+=9;
                        if (null == elem.m_VARIABLE) {
                            elem.m_VARIABLE=new List<VARIABLE_T>();
                        }
                        bool b;
                        // VARIABLE_T.FromXml is called directly here, without the type lookup used
                        // in the NON-INSTR group.
                        elem.m_VARIABLE.Add(VARIABLE_T.FromXml(s, out b));
                        if (b) {
                            s.Ensure(11);
                            if (('<'!=s.m_aw[s.m_dwIdx]) ||
                                ('/'!=s.m_aw[s.m_dwIdx+1]) ||
                                ('V'!=s.m_aw[s.m_dwIdx+2]) ||
                                ('A'!=s.m_aw[s.m_dwIdx+3]) ||
                                ('R'!=s.m_aw[s.m_dwIdx+4]) ||
                                ('I'!=s.m_aw[s.m_dwIdx+5]) ||
                                ('A'!=s.m_aw[s.m_dwIdx+6]) ||
                                ('B'!=s.m_aw[s.m_dwIdx+7]) ||
                                ('L'!=s.m_aw[s.m_dwIdx+8]) ||
                                ('E'!=s.m_aw[s.m_dwIdx+9])) {
                                // The same skip as in the MEM-SEG group, keyed on VARIABLE.
                                s.SkipUnknownElements("VARIABLE");
                            }
                            // Steps over the ten characters of "</VARIABLE".
                            s.m_dwIdx+=10;
                            if ('>'==s.m_aw[s.m_dwIdx]) {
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
                if (null != elem.m_VARIABLE) {
                    elem.m_VARIABLE.TrimExcess();
                }
                // Replaces the top slot with CALPRM for the third group.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "CALPRM";
                while(true) {
                    // CALPRM has six letters: eight characters requested here, a step of seven
                    // after a match, then nine requested and a step of eight at the end tag.
                    s.Ensure(8);
                    if (('<'==s.m_aw[s.m_dwIdx]) &&
                        ('C'==s.m_aw[s.m_dwIdx+1]) &&
                        ('A'==s.m_aw[s.m_dwIdx+2]) &&
                        ('L'==s.m_aw[s.m_dwIdx+3]) &&
                        ('P'==s.m_aw[s.m_dwIdx+4]) &&
                        ('R'==s.m_aw[s.m_dwIdx+5]) &&
                        ('M'==s.m_aw[s.m_dwIdx+6]) &&
                        s.bIsEndOfName(7)) {
                        s.m_dwIdx+=7;
                        if (null == elem.m_CALPRM) {
                            elem.m_CALPRM=new List<CALPRM_T>();
                        }
                        bool b;
                        elem.m_CALPRM.Add(CALPRM_T.FromXml(s, out b));
                        if (b) {
                            s.Ensure(9);
                            if (('<'!=s.m_aw[s.m_dwIdx]) ||
                                ('/'!=s.m_aw[s.m_dwIdx+1]) ||
                                ('C'!=s.m_aw[s.m_dwIdx+2]) ||
                                ('A'!=s.m_aw[s.m_dwIdx+3]) ||
                                ('L'!=s.m_aw[s.m_dwIdx+4]) ||
                                ('P'!=s.m_aw[s.m_dwIdx+5]) ||
                                ('R'!=s.m_aw[s.m_dwIdx+6]) ||
                                ('M'!=s.m_aw[s.m_dwIdx+7])) {
                                s.SkipUnknownElements("CALPRM");
                            }
                            s.m_dwIdx+=8;
                            if ('>'==s.m_aw[s.m_dwIdx]) {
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
                if (null != elem.m_CALPRM) {
                    elem.m_CALPRM.TrimExcess();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                // Replaces the top slot with CALAXIS for the fourth group.
                s.m_asTagStack[s.m_nTOS] = "CALAXIS";
                while(true) {
                    // "<CALAXIS" is eight characters, so nine are requested and bIsEndOfName
                    // checks offset 8; the end tag check asks for ten and steps nine.
                    s.Ensure(9);
                    if (('<'==s.m_aw[s.m_dwIdx]) &&
                        ('C'==s.m_aw[s.m_dwIdx+1]) &&
                        ('A'==s.m_aw[s.m_dwIdx+2]) &&
                        ('L'==s.m_aw[s.m_dwIdx+3]) &&
                        ('A'==s.m_aw[s.m_dwIdx+4]) &&
                        ('X'==s.m_aw[s.m_dwIdx+5]) &&
                        ('I'==s.m_aw[s.m_dwIdx+6]) &&
                        ('S'==s.m_aw[s.m_dwIdx+7]) &&
                        s.bIsEndOfName(8)) {
                        s.m_dwIdx+=8;
                        if (null == elem.m_CALAXIS) {
                            elem.m_CALAXIS=new List<CALAXIS_T>();
                        }
                        bool b;
                        elem.m_CALAXIS.Add(CALAXIS_T.FromXml(s, out b));
                        if (b) {
                            s.Ensure(10);
                            if (('<'!=s.m_aw[s.m_dwIdx]) ||
                                ('/'!=s.m_aw[s.m_dwIdx+1]) ||
                                ('C'!=s.m_aw[s.m_dwIdx+2]) ||
                                ('A'!=s.m_aw[s.m_dwIdx+3]) ||
                                ('L'!=s.m_aw[s.m_dwIdx+4]) ||
                                ('A'!=s.m_aw[s.m_dwIdx+5]) ||
                                ('X'!=s.m_aw[s.m_dwIdx+6]) ||
                                ('I'!=s.m_aw[s.m_dwIdx+7]) ||
                                ('S'!=s.m_aw[s.m_dwIdx+8])) {
                                s.SkipUnknownElements("CALAXIS");
                            }
                            s.m_dwIdx+=9;
                            if ('>'==s.m_aw[s.m_dwIdx]) {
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
                if (null != elem.m_CALAXIS) {
                    elem.m_CALAXIS.TrimExcess();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                // Replaces the top slot with SYSTEMCONST for the fifth group.
                s.m_asTagStack[s.m_nTOS] = "SYSTEMCONST";
                while(true) {
                    // SYSTEMCONST is eleven characters long: thirteen requested here,
                    // bIsEndOfName(12), then a step of twelve; the end tag check asks for fourteen
                    // and steps thirteen.
                    s.Ensure(13);
                    if (('<'==s.m_aw[s.m_dwIdx]) &&
                        ('S'==s.m_aw[s.m_dwIdx+1]) &&
                        ('Y'==s.m_aw[s.m_dwIdx+2]) &&
                        ('S'==s.m_aw[s.m_dwIdx+3]) &&
                        ('T'==s.m_aw[s.m_dwIdx+4]) &&
                        ('E'==s.m_aw[s.m_dwIdx+5]) &&
                        ('M'==s.m_aw[s.m_dwIdx+6]) &&
                        ('C'==s.m_aw[s.m_dwIdx+7]) &&
                        ('O'==s.m_aw[s.m_dwIdx+8]) &&
                        ('N'==s.m_aw[s.m_dwIdx+9]) &&
                        ('S'==s.m_aw[s.m_dwIdx+10]) &&
                        ('T'==s.m_aw[s.m_dwIdx+11]) &&
                        s.bIsEndOfName(12)) {
                        s.m_dwIdx+=12;
                        if (null == elem.m_SYSTEMCONST) {
                            elem.m_SYSTEMCONST=new List<SYSTEMCONST_T>();
                        }
                        bool b;
                        elem.m_SYSTEMCONST.Add(SYSTEMCONST_T.FromXml(s, out b));
                        if (b) {
                            s.Ensure(14);
                            if (('<'!=s.m_aw[s.m_dwIdx]) ||
                                ('/'!=s.m_aw[s.m_dwIdx+1]) ||
                                ('S'!=s.m_aw[s.m_dwIdx+2]) ||
                                ('Y'!=s.m_aw[s.m_dwIdx+3]) ||
                                ('S'!=s.m_aw[s.m_dwIdx+4]) ||
                                ('T'!=s.m_aw[s.m_dwIdx+5]) ||
                                ('E'!=s.m_aw[s.m_dwIdx+6]) ||
                                ('M'!=s.m_aw[s.m_dwIdx+7]) ||
                                ('C'!=s.m_aw[s.m_dwIdx+8]) ||
                                ('O'!=s.m_aw[s.m_dwIdx+9]) ||
                                ('N'!=s.m_aw[s.m_dwIdx+10]) ||
                                ('S'!=s.m_aw[s.m_dwIdx+11]) ||
                                ('T'!=s.m_aw[s.m_dwIdx+12])) {
                                s.SkipUnknownElements("SYSTEMCONST");
                            }
                            s.m_dwIdx+=13;
                            if ('>'==s.m_aw[s.m_dwIdx]) {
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
                if (null != elem.m_SYSTEMCONST) {
                    elem.m_SYSTEMCONST.TrimExcess();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                // Replaces the top slot with NON-INSTR for the sixth group.
                s.m_asTagStack[s.m_nTOS] = "NON-INSTR";
                while(true) {
                    // Eleven characters: ten for "<NON-INSTR" and one for bIsEndOfName(10).
                    s.Ensure(11);
                    if (('<'==s.m_aw[s.m_dwIdx]) &&
                        ('N'==s.m_aw[s.m_dwIdx+1]) &&
                        ('O'==s.m_aw[s.m_dwIdx+2]) &&
                        ('N'==s.m_aw[s.m_dwIdx+3]) &&
                        ('-'==s.m_aw[s.m_dwIdx+4]) &&
                        ('I'==s.m_aw[s.m_dwIdx+5]) &&
                        ('N'==s.m_aw[s.m_dwIdx+6]) &&
                        ('S'==s.m_aw[s.m_dwIdx+7]) &&
                        ('T'==s.m_aw[s.m_dwIdx+8]) &&
                        ('R'==s.m_aw[s.m_dwIdx+9]) &&
                        s.bIsEndOfName(10)) {
                        s.m_dwIdx+=10;
                        if (null == elem.m_NON_INSTR) {
                            elem.m_NON_INSTR=new List<NON_INSTR_T>();
                        }
                        // b starts as true because, when the type lookup returns a name not listed
                        // in the switch, no FromXml runs and nothing is added; the code below then
                        // still looks for a "</NON-INSTR" end tag at the index.
                        bool b = true;
                        // GetXmlType is given the default type name and the type table for
                        // NON-INSTR_T, and the string it returns selects which FromXml builds the
                        // item. Each case type must convert to NON_INSTR_T for the Add to compile,
                        // and a further derived type would need its own case here.
                        switch (s.GetXmlType("NON-INSTR_T", TypeArrays.aTypesNON_INSTR_T)) {
                        // The default name builds a plain NON_INSTR_T.
                        case "NON-INSTR_T": elem.m_NON_INSTR.Add(NON_INSTR_T.FromXml(s, out b)); break;
                        case "INSTR_T": elem.m_NON_INSTR.Add(INSTR_T.FromXml(s, out b)); break;
                        // VARIABLE_T, CALPRM_T and CALAXIS_T items read here go into NON_INSTR,
                        // not into the VARIABLE, CALPRM or CALAXIS lists.
                        case "VARIABLE_T": elem.m_NON_INSTR.Add(VARIABLE_T.FromXml(s, out b)); break;
                        case "CALPRM_T": elem.m_NON_INSTR.Add(CALPRM_T.FromXml(s, out b)); break;
                        case "CALAXIS_T": elem.m_NON_INSTR.Add(CALAXIS_T.FromXml(s, out b)); break;
                        }
                        // From here the group ends like the others: twelve characters for the end
                        // tag check and a step of eleven.
                        if (b) {
                            s.Ensure(12);
                            if (('<'!=s.m_aw[s.m_dwIdx]) ||
                                ('/'!=s.m_aw[s.m_dwIdx+1]) ||
                                ('N'!=s.m_aw[s.m_dwIdx+2]) ||
                                ('O'!=s.m_aw[s.m_dwIdx+3]) ||
                                ('N'!=s.m_aw[s.m_dwIdx+4]) ||
                                ('-'!=s.m_aw[s.m_dwIdx+5]) ||
                                ('I'!=s.m_aw[s.m_dwIdx+6]) ||
                                ('N'!=s.m_aw[s.m_dwIdx+7]) ||
                                ('S'!=s.m_aw[s.m_dwIdx+8]) ||
                                ('T'!=s.m_aw[s.m_dwIdx+9]) ||
                                ('R'!=s.m_aw[s.m_dwIdx+10])) {
                                s.SkipUnknownElements("NON-INSTR");
                            }
                            s.m_dwIdx+=11;
                            if ('>'==s.m_aw[s.m_dwIdx]) {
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
                if (null != elem.m_NON_INSTR) {
                    elem.m_NON_INSTR.TrimExcess();
                }
                // Replaces the top slot with CIL-MAPPING for the seventh group.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "CIL-MAPPING";
                while(true) {
                    // "<CIL-MAPPING" is twelve characters, so thirteen are requested and
                    // bIsEndOfName checks offset 12; the end tag check asks for fourteen and steps
                    // thirteen.
                    s.Ensure(13);
                    if (('<'==s.m_aw[s.m_dwIdx]) &&
                        ('C'==s.m_aw[s.m_dwIdx+1]) &&
                        ('I'==s.m_aw[s.m_dwIdx+2]) &&
                        ('L'==s.m_aw[s.m_dwIdx+3]) &&
                        ('-'==s.m_aw[s.m_dwIdx+4]) &&
                        ('M'==s.m_aw[s.m_dwIdx+5]) &&
                        ('A'==s.m_aw[s.m_dwIdx+6]) &&
                        ('P'==s.m_aw[s.m_dwIdx+7]) &&
                        ('P'==s.m_aw[s.m_dwIdx+8]) &&
                        ('I'==s.m_aw[s.m_dwIdx+9]) &&
                        ('N'==s.m_aw[s.m_dwIdx+10]) &&
                        ('G'==s.m_aw[s.m_dwIdx+11]) &&
                        s.bIsEndOfName(12)) {
                        s.m_dwIdx+=12;
                        if (null == elem.m_CIL_MAPPING) {
                            elem.m_CIL_MAPPING=new List<CIL_MAPPING_T>();
                        }
                        bool b;
                        elem.m_CIL_MAPPING.Add(CIL_MAPPING_T.FromXml(s, out b));
                        if (b) {
                            s.Ensure(14);
                            if (('<'!=s.m_aw[s.m_dwIdx]) ||
                                ('/'!=s.m_aw[s.m_dwIdx+1]) ||
                                ('C'!=s.m_aw[s.m_dwIdx+2]) ||
                                ('I'!=s.m_aw[s.m_dwIdx+3]) ||
                                ('L'!=s.m_aw[s.m_dwIdx+4]) ||
                                ('-'!=s.m_aw[s.m_dwIdx+5]) ||
                                ('M'!=s.m_aw[s.m_dwIdx+6]) ||
                                ('A'!=s.m_aw[s.m_dwIdx+7]) ||
                                ('P'!=s.m_aw[s.m_dwIdx+8]) ||
                                ('P'!=s.m_aw[s.m_dwIdx+9]) ||
                                ('I'!=s.m_aw[s.m_dwIdx+10]) ||
                                ('N'!=s.m_aw[s.m_dwIdx+11]) ||
                                ('G'!=s.m_aw[s.m_dwIdx+12])) {
                                s.SkipUnknownElements("CIL-MAPPING");
                            }
                            s.m_dwIdx+=13;
                            if ('>'==s.m_aw[s.m_dwIdx]) {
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
                if (null != elem.m_CIL_MAPPING) {
                    elem.m_CIL_MAPPING.TrimExcess();
                }
                // Replaces the top slot with ASAM-COMPU-METHOD for the eighth group.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ASAM-COMPU-METHOD";
                while(true) {
                    // The name has seventeen characters: nineteen requested here,
                    // bIsEndOfName(18), and a step of eighteen after a match.
                    s.Ensure(19);
                    if (('<'==s.m_aw[s.m_dwIdx]) &&
                        ('A'==s.m_aw[s.m_dwIdx+1]) &&
                        ('S'==s.m_aw[s.m_dwIdx+2]) &&
                        ('A'==s.m_aw[s.m_dwIdx+3]) &&
                        ('M'==s.m_aw[s.m_dwIdx+4]) &&
                        ('-'==s.m_aw[s.m_dwIdx+5]) &&
                        ('C'==s.m_aw[s.m_dwIdx+6]) &&
                        ('O'==s.m_aw[s.m_dwIdx+7]) &&
                        ('M'==s.m_aw[s.m_dwIdx+8]) &&
                        ('P'==s.m_aw[s.m_dwIdx+9]) &&
                        ('U'==s.m_aw[s.m_dwIdx+10]) &&
                        ('-'==s.m_aw[s.m_dwIdx+11]) &&
                        ('M'==s.m_aw[s.m_dwIdx+12]) &&
                        ('E'==s.m_aw[s.m_dwIdx+13]) &&
                        ('T'==s.m_aw[s.m_dwIdx+14]) &&
                        ('H'==s.m_aw[s.m_dwIdx+15]) &&
                        ('O'==s.m_aw[s.m_dwIdx+16]) &&
                        ('D'==s.m_aw[s.m_dwIdx+17]) &&
                        s.bIsEndOfName(18)) {
                        s.m_dwIdx+=18;
                        if (null == elem.m_ASAM_COMPU_METHOD) {
                            // The MELRELOR prefix is needed because the property ASAM_COMPU_METHOD
                            // has the same name as its element type; inside this class the bare
                            // name would resolve to the property.
                            elem.m_ASAM_COMPU_METHOD=new List<MELRELOR.ASAM_COMPU_METHOD>();
                        }
                        bool b;
                        elem.m_ASAM_COMPU_METHOD.Add(MELRELOR.ASAM_COMPU_METHOD.FromXml(s, out b));
                        if (b) {
                            // Twenty characters for "</ASAM-COMPU-METHOD" plus the one after it; a
                            // match is then stepped over by nineteen.
                            s.Ensure(20);
                            if (('<'!=s.m_aw[s.m_dwIdx]) ||
                                ('/'!=s.m_aw[s.m_dwIdx+1]) ||
                                ('A'!=s.m_aw[s.m_dwIdx+2]) ||
                                ('S'!=s.m_aw[s.m_dwIdx+3]) ||
                                ('A'!=s.m_aw[s.m_dwIdx+4]) ||
                                ('M'!=s.m_aw[s.m_dwIdx+5]) ||
                                ('-'!=s.m_aw[s.m_dwIdx+6]) ||
                                ('C'!=s.m_aw[s.m_dwIdx+7]) ||
                                ('O'!=s.m_aw[s.m_dwIdx+8]) ||
                                ('M'!=s.m_aw[s.m_dwIdx+9]) ||
                                ('P'!=s.m_aw[s.m_dwIdx+10]) ||
                                ('U'!=s.m_aw[s.m_dwIdx+11]) ||
                                ('-'!=s.m_aw[s.m_dwIdx+12]) ||
                                ('M'!=s.m_aw[s.m_dwIdx+13]) ||
                                ('E'!=s.m_aw[s.m_dwIdx+14]) ||
                                ('T'!=s.m_aw[s.m_dwIdx+15]) ||
                                ('H'!=s.m_aw[s.m_dwIdx+16]) ||
                                ('O'!=s.m_aw[s.m_dwIdx+17]) ||
                                ('D'!=s.m_aw[s.m_dwIdx+18])) {
                                s.SkipUnknownElements("ASAM-COMPU-METHOD");
                            }
                            s.m_dwIdx+=19;
                            if ('>'==s.m_aw[s.m_dwIdx]) {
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
                if (null != elem.m_ASAM_COMPU_METHOD) {
                    elem.m_ASAM_COMPU_METHOD.TrimExcess();
                }
                // Replaces the top slot with ASAM-MCD-BASE-TYPE for the ninth group.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ASAM-MCD-BASE-TYPE";
                while(true) {
                    // The name has eighteen characters: twenty requested, bIsEndOfName(19), a step
                    // of nineteen, then twenty-one for the end tag check and a step of twenty. It
                    // shares "<ASAM-" with the neighbouring groups, so the comparisons first
                    // differ at offset 6.
                    s.Ensure(20);
                    if (('<'==s.m_aw[s.m_dwIdx]) &&
                        ('A'==s.m_aw[s.m_dwIdx+1]) &&
                        ('S'==s.m_aw[s.m_dwIdx+2]) &&
                        ('A'==s.m_aw[s.m_dwIdx+3]) &&
                        ('M'==s.m_aw[s.m_dwIdx+4]) &&
                        ('-'==s.m_aw[s.m_dwIdx+5]) &&
                        ('M'==s.m_aw[s.m_dwIdx+6]) &&
                        ('C'==s.m_aw[s.m_dwIdx+7]) &&
                        ('D'==s.m_aw[s.m_dwIdx+8]) &&
                        ('-'==s.m_aw[s.m_dwIdx+9]) &&
                        ('B'==s.m_aw[s.m_dwIdx+10]) &&
                        ('A'==s.m_aw[s.m_dwIdx+11]) &&
                        ('S'==s.m_aw[s.m_dwIdx+12]) &&
                        ('E'==s.m_aw[s.m_dwIdx+13]) &&
                        ('-'==s.m_aw[s.m_dwIdx+14]) &&
                        ('T'==s.m_aw[s.m_dwIdx+15]) &&
                        ('Y'==s.m_aw[s.m_dwIdx+16]) &&
                        ('P'==s.m_aw[s.m_dwIdx+17]) &&
                        ('E'==s.m_aw[s.m_dwIdx+18]) &&
                        s.bIsEndOfName(19)) {
                        s.m_dwIdx+=19;
                        if (null == elem.m_ASAM_MCD_BASE_TYPE) {
                            elem.m_ASAM_MCD_BASE_TYPE=new List<MELRELOR.ASAM_MCD_BASE_TYPE>();
                        }
                        bool b;
                        elem.m_ASAM_MCD_BASE_TYPE.Add(MELRELOR.ASAM_MCD_BASE_TYPE.FromXml(s, out b));
                        if (b) {
                            s.Ensure(21);
                            if (('<'!=s.m_aw[s.m_dwIdx]) ||
                                ('/'!=s.m_aw[s.m_dwIdx+1]) ||
                                ('A'!=s.m_aw[s.m_dwIdx+2]) ||
                                ('S'!=s.m_aw[s.m_dwIdx+3]) ||
                                ('A'!=s.m_aw[s.m_dwIdx+4]) ||
                                ('M'!=s.m_aw[s.m_dwIdx+5]) ||
                                ('-'!=s.m_aw[s.m_dwIdx+6]) ||
                                ('M'!=s.m_aw[s.m_dwIdx+7]) ||
                                ('C'!=s.m_aw[s.m_dwIdx+8]) ||
                                ('D'!=s.m_aw[s.m_dwIdx+9]) ||
                                ('-'!=s.m_aw[s.m_dwIdx+10]) ||
                                ('B'!=s.m_aw[s.m_dwIdx+11]) ||
                                ('A'!=s.m_aw[s.m_dwIdx+12]) ||
                                ('S'!=s.m_aw[s.m_dwIdx+13]) ||
                                ('E'!=s.m_aw[s.m_dwIdx+14]) ||
                                ('-'!=s.m_aw[s.m_dwIdx+15]) ||
                                ('T'!=s.m_aw[s.m_dwIdx+16]) ||
                                ('Y'!=s.m_aw[s.m_dwIdx+17]) ||
                                ('P'!=s.m_aw[s.m_dwIdx+18]) ||
                                ('E'!=s.m_aw[s.m_dwIdx+19])) {
                                s.SkipUnknownElements("ASAM-MCD-BASE-TYPE");
                            }
                            s.m_dwIdx+=20;
                            if ('>'==s.m_aw[s.m_dwIdx]) {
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
                if (null != elem.m_ASAM_MCD_BASE_TYPE) {
                    elem.m_ASAM_MCD_BASE_TYPE.TrimExcess();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                // Replaces the top slot with ASAM-UNIT for the tenth group.
                s.m_asTagStack[s.m_nTOS] = "ASAM-UNIT";
                while(true) {
                    // Eleven characters; bIsEndOfName(10) keeps a longer name that begins with
                    // ASAM-UNIT from matching this group.
                    s.Ensure(11);
                    if (('<'==s.m_aw[s.m_dwIdx]) &&
                        ('A'==s.m_aw[s.m_dwIdx+1]) &&
                        ('S'==s.m_aw[s.m_dwIdx+2]) &&
                        ('A'==s.m_aw[s.m_dwIdx+3]) &&
                        ('M'==s.m_aw[s.m_dwIdx+4]) &&
                        ('-'==s.m_aw[s.m_dwIdx+5]) &&
                        ('U'==s.m_aw[s.m_dwIdx+6]) &&
                        ('N'==s.m_aw[s.m_dwIdx+7]) &&
                        ('I'==s.m_aw[s.m_dwIdx+8]) &&
                        ('T'==s.m_aw[s.m_dwIdx+9]) &&
                        s.bIsEndOfName(10)) {
                        s.m_dwIdx+=10;
                        if (null == elem.m_ASAM_UNIT) {
                            elem.m_ASAM_UNIT=new List<MELRELOR.ASAM_UNIT>();
                        }
                        bool b;
                        elem.m_ASAM_UNIT.Add(MELRELOR.ASAM_UNIT.FromXml(s, out b));
                        if (b) {
                            s.Ensure(12);
                            if (('<'!=s.m_aw[s.m_dwIdx]) ||
                                ('/'!=s.m_aw[s.m_dwIdx+1]) ||
                                ('A'!=s.m_aw[s.m_dwIdx+2]) ||
                                ('S'!=s.m_aw[s.m_dwIdx+3]) ||
                                ('A'!=s.m_aw[s.m_dwIdx+4]) ||
                                ('M'!=s.m_aw[s.m_dwIdx+5]) ||
                                ('-'!=s.m_aw[s.m_dwIdx+6]) ||
                                ('U'!=s.m_aw[s.m_dwIdx+7]) ||
                                ('N'!=s.m_aw[s.m_dwIdx+8]) ||
                                ('I'!=s.m_aw[s.m_dwIdx+9]) ||
                                ('T'!=s.m_aw[s.m_dwIdx+10])) {
                                s.SkipUnknownElements("ASAM-UNIT");
                            }
                            s.m_dwIdx+=11;
                            if ('>'==s.m_aw[s.m_dwIdx]) {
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
                if (null != elem.m_ASAM_UNIT) {
                    elem.m_ASAM_UNIT.TrimExcess();
                }
                s.m_nTOS--;
                s.m_nTOS++;
                // Replaces the top slot with PHYSICAL-DIMENSION for the eleventh group.
                s.m_asTagStack[s.m_nTOS] = "PHYSICAL-DIMENSION";
                while(true) {
                    // PHYSICAL-DIMENSION has the same length as ASAM-MCD-BASE-TYPE, so the numbers
                    // match: twenty requested, bIsEndOfName(19), a step of nineteen, then
                    // twenty-one and a step of twenty at the end tag.
                    s.Ensure(20);
                    if (('<'==s.m_aw[s.m_dwIdx]) &&
                        ('P'==s.m_aw[s.m_dwIdx+1]) &&
                        ('H'==s.m_aw[s.m_dwIdx+2]) &&
                        ('Y'==s.m_aw[s.m_dwIdx+3]) &&
                        ('S'==s.m_aw[s.m_dwIdx+4]) &&
                        ('I'==s.m_aw[s.m_dwIdx+5]) &&
                        ('C'==s.m_aw[s.m_dwIdx+6]) &&
                        ('A'==s.m_aw[s.m_dwIdx+7]) &&
                        ('L'==s.m_aw[s.m_dwIdx+8]) &&
                        ('-'==s.m_aw[s.m_dwIdx+9]) &&
                        ('D'==s.m_aw[s.m_dwIdx+10]) &&
                        ('I'==s.m_aw[s.m_dwIdx+11]) &&
                        ('M'==s.m_aw[s.m_dwIdx+12]) &&
                        ('E'==s.m_aw[s.m_dwIdx+13]) &&
                        ('N'==s.m_aw[s.m_dwIdx+14]) &&
                        ('S'==s.m_aw[s.m_dwIdx+15]) &&
                        ('I'==s.m_aw[s.m_dwIdx+16]) &&
                        ('O'==s.m_aw[s.m_dwIdx+17]) &&
                        ('N'==s.m_aw[s.m_dwIdx+18]) &&
                        s.bIsEndOfName(19)) {
                        s.m_dwIdx+=19;
                        if (null == elem.m_PHYSICAL_DIMENSION) {
                            elem.m_PHYSICAL_DIMENSION=new List<MELRELOR.PHYSICAL_DIMENSION>();
                        }
                        bool b;
                        // Items are added in document order; PHYSICAL_DIMENSION_BY_ID later
                        // indexes this list by ID.
                        elem.m_PHYSICAL_DIMENSION.Add(MELRELOR.PHYSICAL_DIMENSION.FromXml(s, out b));
                        if (b) {
                            s.Ensure(21);
                            if (('<'!=s.m_aw[s.m_dwIdx]) ||
                                ('/'!=s.m_aw[s.m_dwIdx+1]) ||
                                ('P'!=s.m_aw[s.m_dwIdx+2]) ||
                                ('H'!=s.m_aw[s.m_dwIdx+3]) ||
                                ('Y'!=s.m_aw[s.m_dwIdx+4]) ||
                                ('S'!=s.m_aw[s.m_dwIdx+5]) ||
                                ('I'!=s.m_aw[s.m_dwIdx+6]) ||
                                ('C'!=s.m_aw[s.m_dwIdx+7]) ||
                                ('A'!=s.m_aw[s.m_dwIdx+8]) ||
                                ('L'!=s.m_aw[s.m_dwIdx+9]) ||
                                ('-'!=s.m_aw[s.m_dwIdx+10]) ||
                                ('D'!=s.m_aw[s.m_dwIdx+11]) ||
                                ('I'!=s.m_aw[s.m_dwIdx+12]) ||
                                ('M'!=s.m_aw[s.m_dwIdx+13]) ||
                                ('E'!=s.m_aw[s.m_dwIdx+14]) ||
                                ('N'!=s.m_aw[s.m_dwIdx+15]) ||
                                ('S'!=s.m_aw[s.m_dwIdx+16]) ||
                                ('I'!=s.m_aw[s.m_dwIdx+17]) ||
                                ('O'!=s.m_aw[s.m_dwIdx+18]) ||
                                ('N'!=s.m_aw[s.m_dwIdx+19])) {
                                s.SkipUnknownElements("PHYSICAL-DIMENSION");
                            }
                            s.m_dwIdx+=20;
                            if ('>'==s.m_aw[s.m_dwIdx]) {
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
                if (null != elem.m_PHYSICAL_DIMENSION) {
                    elem.m_PHYSICAL_DIMENSION.TrimExcess();
                }
                // Replaces the top slot with FUNCTION for the twelfth group.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "FUNCTION";
                while(true) {
                    // "<FUNCTION" is nine characters, so ten are requested and bIsEndOfName checks
                    // offset 9; the end tag check asks for eleven and steps ten.
                    s.Ensure(10);
                    if (('<'==s.m_aw[s.m_dwIdx]) &&
                        ('F'==s.m_aw[s.m_dwIdx+1]) &&
                        ('U'==s.m_aw[s.m_dwIdx+2]) &&
                        ('N'==s.m_aw[s.m_dwIdx+3]) &&
                        ('C'==s.m_aw[s.m_dwIdx+4]) &&
                        ('T'==s.m_aw[s.m_dwIdx+5]) &&
                        ('I'==s.m_aw[s.m_dwIdx+6]) &&
                        ('O'==s.m_aw[s.m_dwIdx+7]) &&
                        ('N'==s.m_aw[s.m_dwIdx+8]) &&
                        s.bIsEndOfName(9)) {
                        s.m_dwIdx+=9;
                        if (null == elem.m_FUNCTION) {
                            elem.m_FUNCTION=new List<FUNCTION_T>();
                        }
                        bool b;
                        elem.m_FUNCTION.Add(FUNCTION_T.FromXml(s, out b));
                        if (b) {
                            s.Ensure(11);
                            if (('<'!=s.m_aw[s.m_dwIdx]) ||
                                ('/'!=s.m_aw[s.m_dwIdx+1]) ||
                                ('F'!=s.m_aw[s.m_dwIdx+2]) ||
                                ('U'!=s.m_aw[s.m_dwIdx+3]) ||
                                ('N'!=s.m_aw[s.m_dwIdx+4]) ||
                                ('C'!=s.m_aw[s.m_dwIdx+5]) ||
                                ('T'!=s.m_aw[s.m_dwIdx+6]) ||
                                ('I'!=s.m_aw[s.m_dwIdx+7]) ||
                                ('O'!=s.m_aw[s.m_dwIdx+8]) ||
                                ('N'!=s.m_aw[s.m_dwIdx+9])) {
                                s.SkipUnknownElements("FUNCTION");
                            }
                            s.m_dwIdx+=10;
                            if ('>'==s.m_aw[s.m_dwIdx]) {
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
                if (null != elem.m_FUNCTION) {
                    elem.m_FUNCTION.TrimExcess();
                }
                // Replaces the top slot with TIME-PERIOD for the thirteenth group.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "TIME-PERIOD";
                while(true) {
                    // Eleven-character name: thirteen requested, bIsEndOfName(12), a step of
                    // twelve; the end tag check asks for fourteen and steps thirteen.
                    s.Ensure(13);
                    if (('<'==s.m_aw[s.m_dwIdx]) &&
                        ('T'==s.m_aw[s.m_dwIdx+1]) &&
                        ('I'==s.m_aw[s.m_dwIdx+2]) &&
                        ('M'==s.m_aw[s.m_dwIdx+3]) &&
                        ('E'==s.m_aw[s.m_dwIdx+4]) &&
                        ('-'==s.m_aw[s.m_dwIdx+5]) &&
                        ('P'==s.m_aw[s.m_dwIdx+6]) &&
                        ('E'==s.m_aw[s.m_dwIdx+7]) &&
                        ('R'==s.m_aw[s.m_dwIdx+8]) &&
                        ('I'==s.m_aw[s.m_dwIdx+9]) &&
                        ('O'==s.m_aw[s.m_dwIdx+10]) &&
                        ('D'==s.m_aw[s.m_dwIdx+11]) &&
                        s.bIsEndOfName(12)) {
                        s.m_dwIdx+=12;
                        if (null == elem.m_TIME_PERIOD) {
                            elem.m_TIME_PERIOD=new List<TIME_PERIOD_T>();
                        }
                        bool b;
                        elem.m_TIME_PERIOD.Add(TIME_PERIOD_T.FromXml(s, out b));
                        if (b) {
                            s.Ensure(14);
                            if (('<'!=s.m_aw[s.m_dwIdx]) ||
                                ('/'!=s.m_aw[s.m_dwIdx+1]) ||
                                ('T'!=s.m_aw[s.m_dwIdx+2]) ||
                                ('I'!=s.m_aw[s.m_dwIdx+3]) ||
                                ('M'!=s.m_aw[s.m_dwIdx+4]) ||
                                ('E'!=s.m_aw[s.m_dwIdx+5]) ||
                                ('-'!=s.m_aw[s.m_dwIdx+6]) ||
                                ('P'!=s.m_aw[s.m_dwIdx+7]) ||
                                ('E'!=s.m_aw[s.m_dwIdx+8]) ||
                                ('R'!=s.m_aw[s.m_dwIdx+9]) ||
                                ('I'!=s.m_aw[s.m_dwIdx+10]) ||
                                ('O'!=s.m_aw[s.m_dwIdx+11]) ||
                                ('D'!=s.m_aw[s.m_dwIdx+12])) {
                                s.SkipUnknownElements("TIME-PERIOD");
                            }
                            s.m_dwIdx+=13;
                            if ('>'==s.m_aw[s.m_dwIdx]) {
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
                if (null != elem.m_TIME_PERIOD) {
                    elem.m_TIME_PERIOD.TrimExcess();
                }
                // Replaces the top slot with CODE-SYNTAX for the fourteenth group.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "CODE-SYNTAX";
                while(true) {
                    // Same length as TIME-PERIOD, so the same numbers: thirteen, offset 12, a step
                    // of twelve, then fourteen and thirteen at the end tag.
                    s.Ensure(13);
                    if (('<'==s.m_aw[s.m_dwIdx]) &&
                        ('C'==s.m_aw[s.m_dwIdx+1]) &&
                        ('O'==s.m_aw[s.m_dwIdx+2]) &&
                        ('D'==s.m_aw[s.m_dwIdx+3]) &&
                        ('E'==s.m_aw[s.m_dwIdx+4]) &&
                        ('-'==s.m_aw[s.m_dwIdx+5]) &&
                        ('S'==s.m_aw[s.m_dwIdx+6]) &&
                        ('Y'==s.m_aw[s.m_dwIdx+7]) &&
                        ('N'==s.m_aw[s.m_dwIdx+8]) &&
                        ('T'==s.m_aw[s.m_dwIdx+9]) &&
                        ('A'==s.m_aw[s.m_dwIdx+10]) &&
                        ('X'==s.m_aw[s.m_dwIdx+11]) &&
                        s.bIsEndOfName(12)) {
                        s.m_dwIdx+=12;
                        if (null == elem.m_CODE_SYNTAX) {
                            elem.m_CODE_SYNTAX=new List<CODE_SYNTAX_T>();
                        }
                        bool b;
                        elem.m_CODE_SYNTAX.Add(CODE_SYNTAX_T.FromXml(s, out b));
                        if (b) {
                            s.Ensure(14);
                            if (('<'!=s.m_aw[s.m_dwIdx]) ||
                                ('/'!=s.m_aw[s.m_dwIdx+1]) ||
                                ('C'!=s.m_aw[s.m_dwIdx+2]) ||
                                ('O'!=s.m_aw[s.m_dwIdx+3]) ||
                                ('D'!=s.m_aw[s.m_dwIdx+4]) ||
                                ('E'!=s.m_aw[s.m_dwIdx+5]) ||
                                ('-'!=s.m_aw[s.m_dwIdx+6]) ||
                                ('S'!=s.m_aw[s.m_dwIdx+7]) ||
                                ('Y'!=s.m_aw[s.m_dwIdx+8]) ||
                                ('N'!=s.m_aw[s.m_dwIdx+9]) ||
                                ('T'!=s.m_aw[s.m_dwIdx+10]) ||
                                ('A'!=s.m_aw[s.m_dwIdx+11]) ||
                                ('X'!=s.m_aw[s.m_dwIdx+12])) {
                                s.SkipUnknownElements("CODE-SYNTAX");
                            }
                            s.m_dwIdx+=13;
                            if ('>'==s.m_aw[s.m_dwIdx]) {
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
                if (null != elem.m_CODE_SYNTAX) {
                    elem.m_CODE_SYNTAX.TrimExcess();
                }
                // Replaces the top slot with RECORD-LAYOUT for the fifteenth group.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "RECORD-LAYOUT";
                while(true) {
                    // Thirteen-character name: fifteen requested, bIsEndOfName(14), a step of
                    // fourteen; the end tag check asks for sixteen and steps fifteen.
                    s.Ensure(15);
                    if (('<'==s.m_aw[s.m_dwIdx]) &&
                        ('R'==s.m_aw[s.m_dwIdx+1]) &&
                        ('E'==s.m_aw[s.m_dwIdx+2]) &&
                        ('C'==s.m_aw[s.m_dwIdx+3]) &&
                        ('O'==s.m_aw[s.m_dwIdx+4]) &&
                        ('R'==s.m_aw[s.m_dwIdx+5]) &&
                        ('D'==s.m_aw[s.m_dwIdx+6]) &&
                        ('-'==s.m_aw[s.m_dwIdx+7]) &&
                        ('L'==s.m_aw[s.m_dwIdx+8]) &&
                        ('A'==s.m_aw[s.m_dwIdx+9]) &&
                        ('Y'==s.m_aw[s.m_dwIdx+10]) &&
                        ('O'==s.m_aw[s.m_dwIdx+11]) &&
                        ('U'==s.m_aw[s.m_dwIdx+12]) &&
                        ('T'==s.m_aw[s.m_dwIdx+13]) &&
                        s.bIsEndOfName(14)) {
                        s.m_dwIdx+=14;
                        if (null == elem.m_RECORD_LAYOUT) {
                            elem.m_RECORD_LAYOUT=new List<RECORD_LAYOUT_T>();
                        }
                        bool b;
                        elem.m_RECORD_LAYOUT.Add(RECORD_LAYOUT_T.FromXml(s, out b));
                        if (b) {
                            s.Ensure(16);
                            if (('<'!=s.m_aw[s.m_dwIdx]) ||
                                ('/'!=s.m_aw[s.m_dwIdx+1]) ||
                                ('R'!=s.m_aw[s.m_dwIdx+2]) ||
                                ('E'!=s.m_aw[s.m_dwIdx+3]) ||
                                ('C'!=s.m_aw[s.m_dwIdx+4]) ||
                                ('O'!=s.m_aw[s.m_dwIdx+5]) ||
                                ('R'!=s.m_aw[s.m_dwIdx+6]) ||
                                ('D'!=s.m_aw[s.m_dwIdx+7]) ||
                                ('-'!=s.m_aw[s.m_dwIdx+8]) ||
                                ('L'!=s.m_aw[s.m_dwIdx+9]) ||
                                ('A'!=s.m_aw[s.m_dwIdx+10]) ||
                                ('Y'!=s.m_aw[s.m_dwIdx+11]) ||
                                ('O'!=s.m_aw[s.m_dwIdx+12]) ||
                                ('U'!=s.m_aw[s.m_dwIdx+13]) ||
                                ('T'!=s.m_aw[s.m_dwIdx+14])) {
                                s.SkipUnknownElements("RECORD-LAYOUT");
                            }
                            s.m_dwIdx+=15;
                            if ('>'==s.m_aw[s.m_dwIdx]) {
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
                if (null != elem.m_RECORD_LAYOUT) {
                    elem.m_RECORD_LAYOUT.TrimExcess();
                }
                // Replaces the top slot with CHANGE-REQUEST for the last group.
                s.m_nTOS--;
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "CHANGE-REQUEST";
                while(true) {
                    // Fourteen-character name: sixteen requested, bIsEndOfName(15), a step of
                    // fifteen; the end tag check asks for seventeen and steps sixteen.
                    s.Ensure(16);
                    if (('<'==s.m_aw[s.m_dwIdx]) &&
                        ('C'==s.m_aw[s.m_dwIdx+1]) &&
                        ('H'==s.m_aw[s.m_dwIdx+2]) &&
                        ('A'==s.m_aw[s.m_dwIdx+3]) &&
                        ('N'==s.m_aw[s.m_dwIdx+4]) &&
                        ('G'==s.m_aw[s.m_dwIdx+5]) &&
                        ('E'==s.m_aw[s.m_dwIdx+6]) &&
                        ('-'==s.m_aw[s.m_dwIdx+7]) &&
                        ('R'==s.m_aw[s.m_dwIdx+8]) &&
                        ('E'==s.m_aw[s.m_dwIdx+9]) &&
                        ('Q'==s.m_aw[s.m_dwIdx+10]) &&
                        ('U'==s.m_aw[s.m_dwIdx+11]) &&
                        ('E'==s.m_aw[s.m_dwIdx+12]) &&
                        ('S'==s.m_aw[s.m_dwIdx+13]) &&
                        ('T'==s.m_aw[s.m_dwIdx+14]) &&
                        s.bIsEndOfName(15)) {
                        s.m_dwIdx+=15;
                        if (null == elem.m_CHANGE_REQUEST) {
                            elem.m_CHANGE_REQUEST=new List<CHANGE_REQUEST_T>();
                        }
                        bool b;
                        elem.m_CHANGE_REQUEST.Add(CHANGE_REQUEST_T.FromXml(s, out b));
                        if (b) {
                            s.Ensure(17);
                            if (('<'!=s.m_aw[s.m_dwIdx]) ||
                                ('/'!=s.m_aw[s.m_dwIdx+1]) ||
                                ('C'!=s.m_aw[s.m_dwIdx+2]) ||
                                ('H'!=s.m_aw[s.m_dwIdx+3]) ||
                                ('A'!=s.m_aw[s.m_dwIdx+4]) ||
                                ('N'!=s.m_aw[s.m_dwIdx+5]) ||
                                ('G'!=s.m_aw[s.m_dwIdx+6]) ||
                                ('E'!=s.m_aw[s.m_dwIdx+7]) ||
                                ('-'!=s.m_aw[s.m_dwIdx+8]) ||
                                ('R'!=s.m_aw[s.m_dwIdx+9]) ||
                                ('E'!=s.m_aw[s.m_dwIdx+10]) ||
                                ('Q'!=s.m_aw[s.m_dwIdx+11]) ||
                                ('U'!=s.m_aw[s.m_dwIdx+12]) ||
                                ('E'!=s.m_aw[s.m_dwIdx+13]) ||
                                ('S'!=s.m_aw[s.m_dwIdx+14]) ||
                                ('T'!=s.m_aw[s.m_dwIdx+15])) {
                                s.SkipUnknownElements("CHANGE-REQUEST");
                            }
                            s.m_dwIdx+=16;
                            if ('>'==s.m_aw[s.m_dwIdx]) {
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
                if (null != elem.m_CHANGE_REQUEST) {
                    elem.m_CHANGE_REQUEST.TrimExcess();
                }
                // Pops the slot pushed before the MEM-SEG group, restoring the caller's tag stack
                // depth.
                s.m_nTOS--;
            }
            // Returned whether or not a body was read. When one was read, the index is left on the
            // first thing no group matched, normally the dictionary's own end tag, which is left
            // for the caller.
            return elem;
        }
        /// <summary>
        /// Finds a physical dimension by its ID, or returns null when there is no
        /// PHYSICAL_DIMENSION list or no entry with that ID. The first call with a non-null list
        /// builds the ID dictionary, and later calls only look up in it.
        /// </summary>
        public PHYSICAL_DIMENSION PHYSICAL_DIMENSION_BY_ID(string strID) {
            // Checked before the index is touched, so with a null list no dictionary is built, and
            // a list assigned later is still indexed on its first lookup.
            if (null == m_PHYSICAL_DIMENSION) { return null; }
            PHYSICAL_DIMENSION rdo;
            // Built only once: entries added to the list, or a new list assigned, after this point
            // are not in the dictionary.
            if (null == m_dicDDPhysicalDimensions) {
                // The initial capacity is the list count times 1.2, truncated toward zero by the
                // cast: ten items give 12, three items give 3.
                m_dicDDPhysicalDimensions = new Dictionary<string, PHYSICAL_DIMENSION>((Int32)(m_PHYSICAL_DIMENSION.Count * 1.2));
                foreach (var tPDim in m_PHYSICAL_DIMENSION) {
                    // Dictionary.Add throws ArgumentException when two dimensions share an ID and
                    // ArgumentNullException for a null ID, and a null entry in the list fails when
                    // its ID is read. In each case the field has already been assigned, so the
                    // partly filled dictionary stays in place for later calls.
                    m_dicDDPhysicalDimensions.Add(tPDim.ID, tPDim);
                }
            }
            // TryGetValue leaves rdo null when the ID is absent. Keys are compared with the
            // default string comparer, so a match is exact and case-sensitive, and a null strID
            // throws ArgumentNullException.
            m_dicDDPhysicalDimensions.TryGetValue(strID, out rdo);
            return rdo;
        }
        /// <summary>
        /// Lazily created ID index over m_PHYSICAL_DIMENSION; it stays null until the first lookup
        /// made while that list is non-null.
        /// </summary>
        private Dictionary<string, PHYSICAL_DIMENSION> m_dicDDPhysicalDimensions;
    }
}
