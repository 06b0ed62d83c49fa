/*
 * Converts ADDR_INFO_T to and from XML text. ToXml writes an element under a tag the caller
 * chooses, holding an optional MEM-SEG-REF reference and up to six numeric children. FromXml
 * rebuilds an instance from a scanner whose cursor sits just after the element's start-tag name.
 * Writer and reader share one fixed child order, and the Specified flags that FromXml sets are
 * what make ToXml emit those values again. The reader walks a buffer of 16-bit code units through
 * a raw pointer and an index, matching names by comparing units in pairs against constants.
 */
using System;
using System.Xml.Serialization;
using MELRELOR;
namespace MELRELOR
{
    public partial class ADDR_INFO_T
        {
        /// <summary>
        /// Writes the start tag, then each present child in the schema order, then the end tag,
        /// each on its own line ending in CR LF. Because the caller passes the tag, the same
        /// content can be written under any element name.
        /// </summary>
        internal  void ToXml (XmlHelper.XmlStreamWriter sbXml, string sTag)
            { 
            int sTran; 
            // Reserves room for the longer of the two tags. The end tag needs the name plus five
            // characters (less-than, slash, greater-than, CR, LF), and the start tag needs one
            // fewer. For a tag "ABC" this reserves 8, of which the start tag uses 7.
            sTran = 5 + sTag.Length;
            sbXml.Ensure ((uint)sTran);
            sbXml.InternalAppend ('<');
            sbXml.InternalAppend (sTag);
            sbXml.InternalAppend ('>', '\r', '\n');
    
            // A null reference omits the element entirely. Otherwise the referenced object writes
            // itself and is also handed the declared type name DDX_REF_T.
            if ( m_MEM_SEG_REF != null )
                { 
                 m_MEM_SEG_REF.ToXml (sbXml, "MEM-SEG-REF", "DDX_REF_T"); }
            // A scalar child is emitted only when its Specified flag is set; the property setters
            // and FromXml both set it. A zero value with the flag set is still written, and a
            // nonzero value with the flag cleared is not.
            if ( m_BASE_ADDRSpecified )
                { 
                sbXml.Append ("<BASE-ADDR>");
                sbXml.Append ((ulong)m_BASE_ADDR);
                sbXml.Append ("</BASE-ADDR>" + "\r\n"); }
            if ( m_BIT_OFFSETSpecified )
                { 
                sbXml.Append ("<BIT-OFFSET>");
                // BIT-OFFSET and BIT-SIZE are byte fields widened to int here; the other scalars
                // are appended as ulong.
                sbXml.Append ((int)m_BIT_OFFSET);
                sbXml.Append ("</BIT-OFFSET>" + "\r\n"); }
            if ( m_BYTE_OFFSETSpecified )
                { 
                sbXml.Append ("<BYTE-OFFSET>");
                sbXml.Append ((ulong)m_BYTE_OFFSET);
                sbXml.Append ("</BYTE-OFFSET>" + "\r\n"); }
            if ( m_BIT_SIZESpecified )
                { 
                sbXml.Append ("<BIT-SIZE>");
                sbXml.Append ((int)m_BIT_SIZE);
                sbXml.Append ("</BIT-SIZE>" + "\r\n"); }
            if ( m_BYTE_SIZESpecified )
                { 
                sbXml.Append ("<BYTE-SIZE>");
                sbXml.Append ((ulong)m_BYTE_SIZE);
                sbXml.Append ("</BYTE-SIZE>" + "\r\n"); }
            if ( m_ADDR_SYMBOL_LINKSpecified )
                { 
                sbXml.Append ("<ADDR-SYMBOL-LINK>");
                sbXml.Append ((ulong)m_ADDR_SYMBOL_LINK);
                sbXml.Append ("</ADDR-SYMBOL-LINK>" + "\r\n"); }
    
            // The same size as at the start is recomputed and ensured again, because the child
            // appends in between have added to the writer.
            sTran = 5 + sTag.Length;
            sbXml.Ensure ((uint)sTran);
            sbXml.InternalAppend ('<', '/');
            sbXml.InternalAppend (sTag);
            sbXml.InternalAppend ('>', '\r', '\n'); 
            }
        /// <summary>
        /// Builds an instance from a scanner whose cursor is just past this element's start-tag
        /// name. This method never reads its own end tag; the out flag tells the caller whether one
        /// follows for it to consume. Children absent from the input leave their fields at default
        /// values with their Specified flags false.
        /// </summary>
        internal static unsafe ADDR_INFO_T FromXml (XmlHelper.XmlScanner s, out bool bScanEndTag)
            { 
            ADDR_INFO_T IT = new ADDR_INFO_T (); 
            // Starts as true, so a start tag that ends right at the cursor means content and an
            // end tag follow.
            bScanEndTag = true;
            // m_aw is read as a pointer to 16-bit units; shifting m_dwIdx left by one turns the
            // unit index into a byte offset. If the unit at the cursor matches, the start tag ends
            // here and that unit is consumed. Otherwise bSkipAttributesAndCloseTag skips
            // attributes and decides whether content follows.
            if ( 62 == (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx<<1)))) )
                { 
                ++s.m_dwIdx; }
            else 
                { 
                bScanEndTag = s.bSkipAttributesAndCloseTag (); }
            s.SkipWhitespace ();
    
            // When no content follows, no child is tried and a fresh, empty instance is returned.
            if ( bScanEndTag )
                { 
                // Each child is tried once, in the same order ToXml writes them. An element that
                // does not match where it is expected is not read here, and the cursor is left on
                // it. Before each attempt the expected child name is pushed onto m_asTagStack, and
                // it is popped afterwards.
                s.m_nTOS = (s.m_nTOS + 1); 
                s.m_asTagStack[s.m_nTOS] = "MEM-SEG-REF"; 
                // 13 covers offsets 0 through 12: the twelve units compared below, plus the
                // position passed to bIsEndOfName.
                s.Ensure (13);
                // The unit at offset 8 is tested alone first, so a mismatch there fails before the
                // pair reads. The remaining units are read two at a time as uint, and each packed
                // constant is subtracted from its pair. The differences are ORed together, so the
                // total is zero only when every pair matches exactly. bIsEndOfName at offset 12
                // must also hold before the child is accepted.
                if ( (60 == (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx<<1)))) )
                 && (45 == (*((ushort*)((byte*)s.m_aw + ((s.m_dwIdx + 8)<<1)))))
                 && (0 == ((int)(
                  (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 1)<<1)))) - 4522061u
                | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 3)<<1)))) - 2949197u
                | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 5)<<1)))) - 4522067u
                | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 7)<<1)))) - 2949191u
                | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 9)<<1)))) - 4522066u
                | (*((ushort*)((byte*)s.m_aw + ((s.m_dwIdx + 11)<<1)))) - 70u)))
                 && (s.bIsEndOfName (12)) )
                    { 
                    // Moves past the matched name, leaving the cursor where the child's own
                    // FromXml expects to start.
                    s.m_dwIdx += 12; 
                    bool bScanEndTagMEM_SEG_REF = true;
                    // GetXmlType receives DDX_REF_T and its type table, and its result picks one
                    // parser below. Each parser's result must be assignable to the DDX_REF_T
                    // field. A name that matches no branch leaves the field null while the flag
                    // stays true, so the end-tag step below still runs.
                    String sInstanceXsiTypeMEM_SEG_REF = s.GetXmlType ("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if ( sInstanceXsiTypeMEM_SEG_REF == "DDX_REF_T" )
                        { 
                        IT.m_MEM_SEG_REF = DDX_REF_T.FromXml ( s, out bScanEndTagMEM_SEG_REF); }
                    else if ( sInstanceXsiTypeMEM_SEG_REF == "MO_CT_T" )
                        { 
                        IT.m_MEM_SEG_REF = MO_CT_T.FromXml ( s, out bScanEndTagMEM_SEG_REF); }
                    else if ( sInstanceXsiTypeMEM_SEG_REF == "MO_STRUCT-INSTANCE-MEMBER-DATA_T" )
                        { 
                        IT.m_MEM_SEG_REF = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml ( s, out bScanEndTagMEM_SEG_REF); }
                    else if ( sInstanceXsiTypeMEM_SEG_REF == "MO_ACTION-MEMBER-T" )
                        { 
                        IT.m_MEM_SEG_REF = MO_ACTION_MEMBER_T.FromXml ( s, out bScanEndTagMEM_SEG_REF); }
                    else if ( sInstanceXsiTypeMEM_SEG_REF == "MO_CNT-ELEM-REF_T" )
                        { 
                        IT.m_MEM_SEG_REF = MO_CNT_ELEM_REF_T.FromXml ( s, out bScanEndTagMEM_SEG_REF); }
                    else if ( sInstanceXsiTypeMEM_SEG_REF == "MO_CIP-CONFIGURATION_T" )
                        { 
                        IT.m_MEM_SEG_REF = MO_CIP_CONFIGURATION_T.FromXml ( s, out bScanEndTagMEM_SEG_REF); }
                    else if ( sInstanceXsiTypeMEM_SEG_REF == "MO_CONFIGURATION-BASE-VALUE_T" )
                        { 
                        IT.m_MEM_SEG_REF = MO_CONFIGURATION_BASE_VALUE_T.FromXml ( s, out bScanEndTagMEM_SEG_REF); }
                    else if ( sInstanceXsiTypeMEM_SEG_REF == "MO_DATA-VARIANT-CONFIG_T" )
                        { 
                        IT.m_MEM_SEG_REF = MO_DATA_VARIANT_CONFIG_T.FromXml ( s, out bScanEndTagMEM_SEG_REF); }
                    else if ( sInstanceXsiTypeMEM_SEG_REF == "MO_DATA-VARIANT_T" )
                        { 
                        IT.m_MEM_SEG_REF = MO_DATA_VARIANT_T.FromXml ( s, out bScanEndTagMEM_SEG_REF); }
                    else if ( sInstanceXsiTypeMEM_SEG_REF == "MO_CRITERION-VALUE_T" )
                        { 
                        IT.m_MEM_SEG_REF = MO_CRITERION_VALUE_T.FromXml ( s, out bScanEndTagMEM_SEG_REF); }
                    else if ( sInstanceXsiTypeMEM_SEG_REF == "MO_ENUM-TYPE-REF_T" )
                        { 
                        IT.m_MEM_SEG_REF = MO_ENUM_TYPE_REF_T.FromXml ( s, out bScanEndTagMEM_SEG_REF); }
                    else if ( sInstanceXsiTypeMEM_SEG_REF == "CONNECTION-POINT-REF_T" )
                        { 
                        IT.m_MEM_SEG_REF = CONNECTION_POINT_REF_T.FromXml ( s, out bScanEndTagMEM_SEG_REF); }
                    else if ( sInstanceXsiTypeMEM_SEG_REF == "RASTER-SETUP_T" )
                        { 
                        IT.m_MEM_SEG_REF = RASTER_SETUP_T.FromXml ( s, out bScanEndTagMEM_SEG_REF); }
                    // The child reported that its end tag follows, so it is consumed here. 14
                    // covers the thirteen units compared next plus the single unit tested after
                    // the cursor advances by 13.
                    if ( bScanEndTagMEM_SEG_REF )
                        { 
                        s.Ensure (14);
                        // Compares units at offsets 0 through 12, two at a time where possible.
                        // Any difference calls SkipUnknownElements with the child's name. The
                        // cursor then advances by 13 whether or not the text matched.
                        if ( (0 != ((int)(
                          (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 0)<<1)))) - 3080252u
                        | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 2)<<1)))) - 4522061u
                        | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 4)<<1)))) - 2949197u
                        | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 6)<<1)))) - 4522067u
                        | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 8)<<1)))) - 2949191u
                        | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 10)<<1)))) - 4522066u
                        | (*((ushort*)((byte*)s.m_aw + ((s.m_dwIdx + 12)<<1)))) - 70u))) )
                            { 
                            s.SkipUnknownElements ("MEM-SEG-REF"); }
                        s.m_dwIdx += 13; 
                        // If the unit after the name equals the one tested at the start of the
                        // method, it is consumed directly; otherwise CloseTag is called.
                        if ( 62 == (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx<<1)))) )
                            { 
                            ++s.m_dwIdx; }
                        else 
                            { 
                            s.CloseTag (); }
                        s.SkipWhitespace (); }
                    else 
                        { 
                        s.SkipWhitespace (); } }
                // The pop and push leave the stack depth unchanged, and the top slot is
                // overwritten with the next child's name.
                s.m_nTOS = (s.m_nTOS - 1);
                s.m_nTOS = (s.m_nTOS + 1); 
                s.m_asTagStack[s.m_nTOS] = "BASE-ADDR"; 
                s.Ensure (11);
                // Same matching scheme as above, for a name ten units long that must pass
                // bIsEndOfName at offset 10.
                if ( (60 == (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx<<1)))) )
                 && (68 == (*((ushort*)((byte*)s.m_aw + ((s.m_dwIdx + 8)<<1)))))
                 && (0 == ((int)(
                  (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 1)<<1)))) - 4259906u
                | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 3)<<1)))) - 4522067u
                | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 5)<<1)))) - 4259885u
                | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 7)<<1)))) - 4456516u
                | (*((ushort*)((byte*)s.m_aw + ((s.m_dwIdx + 9)<<1)))) - 82u)))
                 && (s.bIsEndOfName (10)) )
                    { 
                    s.m_dwIdx += 10; 
                    // Attributes on a value element are ignored. The content is read as an
                    // unsigned 64-bit value, and setting the flag makes ToXml write it back.
                    s.SkipAttributes (); 
                    IT.m_BASE_ADDR = s.GetUInt64 ();
                    IT.m_BASE_ADDRSpecified = true; 
                    // 12 covers the eleven end-tag units compared at offsets 0 through 10, plus
                    // the unit tested after the cursor moves 11.
                    s.Ensure (12);
                    if ( (0 != ((int)(
                      (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 0)<<1)))) - 3080252u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 2)<<1)))) - 4259906u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 4)<<1)))) - 4522067u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 6)<<1)))) - 4259885u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 8)<<1)))) - 4456516u
                    | (*((ushort*)((byte*)s.m_aw + ((s.m_dwIdx + 10)<<1)))) - 82u))) )
                        { 
                        s.SkipUnknownElements ("BASE-ADDR"); }
                    s.m_dwIdx += 11; 
                    if ( 62 == (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx<<1)))) )
                        { 
                        ++s.m_dwIdx; }
                    else 
                        { 
                        s.CloseTag (); }
                    s.SkipWhitespace (); }
                s.m_nTOS = (s.m_nTOS - 1);
                s.m_nTOS = (s.m_nTOS + 1); 
                s.m_asTagStack[s.m_nTOS] = "BIT-OFFSET"; 
                // 12 covers the eleven name units at offsets 0 through 10, plus offset 11, which
                // is handed to bIsEndOfName. Because the count is odd with offset 0 tested alone,
                // the rest compare as whole pairs with no trailing single unit.
                s.Ensure (12);
                if ( (60 == (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx<<1)))) )
                 && (83 == (*((ushort*)((byte*)s.m_aw + ((s.m_dwIdx + 8)<<1)))))
                 && (0 == (
                  (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 1)<<1)))) - 4784194u
                | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 3)<<1)))) - 2949204u
                | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 5)<<1)))) - 4587599u
                | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 7)<<1)))) - 5439558u
                | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 9)<<1)))) - 5505093u))
                 && (s.bIsEndOfName (11)) )
                    { 
                    s.m_dwIdx += 11; 
                    s.SkipAttributes (); 
                    // GetUInt8 fills a byte field, so the stored offset lies in 0 to 255.
                    IT.m_BIT_OFFSET = s.GetUInt8 ();
                    IT.m_BIT_OFFSETSpecified = true; 
                    // 13 covers the twelve end-tag units at offsets 0 through 11, plus the unit
                    // tested after the cursor advances by 12.
                    s.Ensure (13);
                    if ( (0 != (
                      (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 0)<<1)))) - 3080252u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 2)<<1)))) - 4784194u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 4)<<1)))) - 2949204u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 6)<<1)))) - 4587599u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 8)<<1)))) - 5439558u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 10)<<1)))) - 5505093u)) )
                        { 
                        s.SkipUnknownElements ("BIT-OFFSET"); }
                    s.m_dwIdx += 12; 
                    if ( 62 == (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx<<1)))) )
                        { 
                        ++s.m_dwIdx; }
                    else 
                        { 
                        s.CloseTag (); }
                    s.SkipWhitespace (); }
                s.m_nTOS = (s.m_nTOS - 1);
                s.m_nTOS = (s.m_nTOS + 1); 
                s.m_asTagStack[s.m_nTOS] = "BYTE-OFFSET"; 
                // 13 covers twelve name units plus the bIsEndOfName position at offset 12. The end
                // check that follows needs 14: thirteen units plus one.
                s.Ensure (13);
                if ( (60 == (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx<<1)))) )
                 && (70 == (*((ushort*)((byte*)s.m_aw + ((s.m_dwIdx + 8)<<1)))))
                 && (0 == ((int)(
                  (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 1)<<1)))) - 5832770u
                | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 3)<<1)))) - 4522068u
                | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 5)<<1)))) - 5177389u
                | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 7)<<1)))) - 4587590u
                | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 9)<<1)))) - 4522067u
                | (*((ushort*)((byte*)s.m_aw + ((s.m_dwIdx + 11)<<1)))) - 84u)))
                 && (s.bIsEndOfName (12)) )
                    { 
                    s.m_dwIdx += 12; 
                    s.SkipAttributes (); 
                    IT.m_BYTE_OFFSET = s.GetUInt64 ();
                    IT.m_BYTE_OFFSETSpecified = true; 
                    s.Ensure (14);
                    if ( (0 != ((int)(
                      (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 0)<<1)))) - 3080252u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 2)<<1)))) - 5832770u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 4)<<1)))) - 4522068u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 6)<<1)))) - 5177389u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 8)<<1)))) - 4587590u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 10)<<1)))) - 4522067u
                    | (*((ushort*)((byte*)s.m_aw + ((s.m_dwIdx + 12)<<1)))) - 84u))) )
                        { 
                        s.SkipUnknownElements ("BYTE-OFFSET"); }
                    s.m_dwIdx += 13; 
                    if ( 62 == (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx<<1)))) )
                        { 
                        ++s.m_dwIdx; }
                    else 
                        { 
                        s.CloseTag (); }
                    s.SkipWhitespace (); }
                s.m_nTOS = (s.m_nTOS - 1);
                s.m_nTOS = (s.m_nTOS + 1); 
                s.m_asTagStack[s.m_nTOS] = "BIT-SIZE"; 
                // The shortest name here: nine units at offsets 0 through 8, with bIsEndOfName at
                // 9, so 10 units are ensured. The end check that follows uses 11.
                s.Ensure (10);
                if ( (60 == (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx<<1)))) )
                 && (69 == (*((ushort*)((byte*)s.m_aw + ((s.m_dwIdx + 8)<<1)))))
                 && (0 == (
                  (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 1)<<1)))) - 4784194u
                | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 3)<<1)))) - 2949204u
                | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 5)<<1)))) - 4784211u
                | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 7)<<1)))) - 4522074u))
                 && (s.bIsEndOfName (9)) )
                    { 
                    s.m_dwIdx += 9; 
                    s.SkipAttributes (); 
                    // Like BIT-OFFSET, the value is read as a byte and lies in 0 to 255.
                    IT.m_BIT_SIZE = s.GetUInt8 ();
                    IT.m_BIT_SIZESpecified = true; 
                    s.Ensure (11);
                    if ( (0 != (
                      (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 0)<<1)))) - 3080252u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 2)<<1)))) - 4784194u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 4)<<1)))) - 2949204u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 6)<<1)))) - 4784211u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 8)<<1)))) - 4522074u)) )
                        { 
                        s.SkipUnknownElements ("BIT-SIZE"); }
                    s.m_dwIdx += 10; 
                    if ( 62 == (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx<<1)))) )
                        { 
                        ++s.m_dwIdx; }
                    else 
                        { 
                        s.CloseTag (); }
                    s.SkipWhitespace (); }
                s.m_nTOS = (s.m_nTOS - 1);
                s.m_nTOS = (s.m_nTOS + 1); 
                s.m_asTagStack[s.m_nTOS] = "BYTE-SIZE"; 
                // Ten name units plus the bIsEndOfName position make 11. The end check compares
                // eleven units and tests one more, so it ensures 12.
                s.Ensure (11);
                if ( (60 == (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx<<1)))) )
                 && (90 == (*((ushort*)((byte*)s.m_aw + ((s.m_dwIdx + 8)<<1)))))
                 && (0 == ((int)(
                  (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 1)<<1)))) - 5832770u
                | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 3)<<1)))) - 4522068u
                | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 5)<<1)))) - 5439533u
                | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 7)<<1)))) - 5898313u
                | (*((ushort*)((byte*)s.m_aw + ((s.m_dwIdx + 9)<<1)))) - 69u)))
                 && (s.bIsEndOfName (10)) )
                    { 
                    s.m_dwIdx += 10; 
                    s.SkipAttributes (); 
                    IT.m_BYTE_SIZE = s.GetUInt64 ();
                    IT.m_BYTE_SIZESpecified = true; 
                    s.Ensure (12);
                    if ( (0 != ((int)(
                      (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 0)<<1)))) - 3080252u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 2)<<1)))) - 5832770u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 4)<<1)))) - 4522068u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 6)<<1)))) - 5439533u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 8)<<1)))) - 5898313u
                    | (*((ushort*)((byte*)s.m_aw + ((s.m_dwIdx + 10)<<1)))) - 69u))) )
                        { 
                        s.SkipUnknownElements ("BYTE-SIZE"); }
                    s.m_dwIdx += 11; 
                    if ( 62 == (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx<<1)))) )
                        { 
                        ++s.m_dwIdx; }
                    else 
                        { 
                        s.CloseTag (); }
                    s.SkipWhitespace (); }
                s.m_nTOS = (s.m_nTOS - 1);
                s.m_nTOS = (s.m_nTOS + 1); 
                s.m_asTagStack[s.m_nTOS] = "ADDR-SYMBOL-LINK"; 
                // The longest name: seventeen units at offsets 0 through 16, compared as offset 0,
                // offset 8 and eight uint pairs starting at offset 1. bIsEndOfName checks offset
                // 17.
                s.Ensure (18);
                if ( (60 == (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx<<1)))) )
                 && (77 == (*((ushort*)((byte*)s.m_aw + ((s.m_dwIdx + 8)<<1)))))
                 && (0 == (
                  (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 1)<<1)))) - 4456513u
                | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 3)<<1)))) - 5374020u
                | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 5)<<1)))) - 5439533u
                | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 7)<<1)))) - 5046361u
                | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 9)<<1)))) - 5177410u
                | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 11)<<1)))) - 2949196u
                | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 13)<<1)))) - 4784204u
                | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 15)<<1)))) - 4915278u))
                 && (s.bIsEndOfName (17)) )
                    { 
                    s.m_dwIdx += 17; 
                    s.SkipAttributes (); 
                    IT.m_ADDR_SYMBOL_LINK = s.GetUInt64 ();
                    IT.m_ADDR_SYMBOL_LINKSpecified = true; 
                    // 19 covers the eighteen end-tag units at offsets 0 through 17, plus the unit
                    // tested after the cursor advances by 18.
                    s.Ensure (19);
                    if ( (0 != (
                      (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 0)<<1)))) - 3080252u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 2)<<1)))) - 4456513u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 4)<<1)))) - 5374020u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 6)<<1)))) - 5439533u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 8)<<1)))) - 5046361u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 10)<<1)))) - 5177410u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 12)<<1)))) - 2949196u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 14)<<1)))) - 4784204u
                    | (*((uint*)((byte*)s.m_aw + ((s.m_dwIdx + 16)<<1)))) - 4915278u)) )
                        { 
                        s.SkipUnknownElements ("ADDR-SYMBOL-LINK"); }
                    s.m_dwIdx += 18; 
                    if ( 62 == (*((ushort*)((byte*)s.m_aw + (s.m_dwIdx<<1)))) )
                        { 
                        ++s.m_dwIdx; }
                    else 
                        { 
                        s.CloseTag (); }
                    s.SkipWhitespace (); }
                // Pops the last child name, so the stack depth is back to what it was on entry.
                // When bScanEndTag is true, the caller then consumes this element's end tag.
                s.m_nTOS = s.m_nTOS - 1; }
            return (IT); 
            }
        } // partial class(es) ADDR_INFO_T
} // namespace
