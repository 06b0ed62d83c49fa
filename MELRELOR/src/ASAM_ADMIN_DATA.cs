/*
 * Writes an object holding two optional text fields and three optional child objects as XML, and
 * builds it again from a character buffer. ToXml writes the open tag, then each non-null member as
 * a child element in a fixed order, then the close tag, and hands the three child objects to their
 * own ToXml. FromXml walks the scanner's buffer through a raw pointer and tries each expected
 * child once, in that same order. Nested elements go to the child types' FromXml, and this method
 * then consumes their end tags. Both directions share the scanner's index, buffer and tag stack
 * with the child methods, so the local idx has to be kept equal to m_dwIdx at each check, as the
 * Debug.Assert calls require.
 */
using System;
using System.Text;
using XmlHelper;
using System.Diagnostics;
namespace MELRELOR {
/// <summary>
/// Every member starts as null, and ToXml leaves a null member out of the output.
/// </summary>
public class ASAM_ADMIN_DATA{
    protected string m_CATEGORY;
    public string CATEGORY {
        get { return m_CATEGORY; }
        set { m_CATEGORY = value; }
    }   
    protected string m_LANGUAGE;
    public string LANGUAGE {
        get { return m_LANGUAGE; }
        set { m_LANGUAGE = value; }
    }   
    protected COMPANY_DOC_INFOS m_COMPANY_DOC_INFOS;
    public COMPANY_DOC_INFOS COMPANY_DOC_INFOS {
        get { return m_COMPANY_DOC_INFOS; }
        set { m_COMPANY_DOC_INFOS = value; }
    }   
    protected DOC_REVISIONS m_DOC_REVISIONS;
    public DOC_REVISIONS DOC_REVISIONS {
        get { return m_DOC_REVISIONS; }
        set { m_DOC_REVISIONS = value; }
    }   
    protected ASAM_SDGS m_ASAM_SDGS;
    public ASAM_SDGS ASAM_SDGS {
        get { return m_ASAM_SDGS; }
        set { m_ASAM_SDGS = value; }
    }   
    /// <summary>
    /// The caller supplies the tag name, so the same object can be written under any name. Ensure
    /// reserves room before the InternalAppend calls. 5 + sTag.Length fits the longer close tag: a
    /// 13-character tag needs 18 characters for '&lt;/', the name, '&gt;' and CRLF, while the open
    /// tag needs only 17.
    /// </summary>
    internal void ToXml(XmlHelper.XmlStreamWriter sbXml, String sTag)
    {
        int iLength = 5 + sTag.Length;   // <></>
        sbXml.Ensure((uint)iLength);
        sbXml.InternalAppend('<');
        sbXml.InternalAppend(sTag);
        sbXml.InternalAppend('>','\r','\n');
        // Text members are written only when non-null. A non-null empty string still produces the
        // element pair.
        if(m_CATEGORY != null)
        {
            sbXml.Append("<CATEGORY>");
            sbXml.EncodeAppend(m_CATEGORY);
            sbXml.Append("</CATEGORY>\r\n");
        }
        if(m_LANGUAGE != null)
        {
            sbXml.Append("<LANGUAGE>");
            sbXml.EncodeAppend(m_LANGUAGE);
            sbXml.Append("</LANGUAGE>\r\n");
        }
        // Child objects write themselves under the names passed here, and this order is the one
        // FromXml expects when it reads the XML back.
        if (m_COMPANY_DOC_INFOS != null)
        {
            m_COMPANY_DOC_INFOS.ToXml(sbXml, "COMPANY-DOC-INFOS");
        }
        if (m_DOC_REVISIONS != null)
        {
            m_DOC_REVISIONS.ToXml(sbXml, "DOC-REVISIONS");
        }
        if (m_ASAM_SDGS != null)
        {
            m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
        }
        //-----------------
        sbXml.Ensure((uint)(5 + sTag.Length));   // <></>
        // Space was reserved again just above, because the child writes may have used up the
        // earlier reservation.
        sbXml.InternalAppend('<', '/');
        sbXml.InternalAppend(sTag);
        sbXml.InternalAppend('>', '\r', '\n');
    }
    /// <summary>
    /// Precondition: m_dwIdx points just past the element name in the start tag, the way the blocks
    /// below set it with idx += name length before calling a child. bScanEndTag tells the caller
    /// whether an end tag still has to be consumed. When it is false, nothing more is read and
    /// every member stays null.
    /// </summary>
    internal static ASAM_ADMIN_DATA FromXml(XmlHelper.XmlScanner s
                                           , out bool bScanEndTag)
    {
        ASAM_ADMIN_DATA rtValue = new ASAM_ADMIN_DATA();
        bScanEndTag = true;
        unsafe {
        unsafe
        {
            char* pw = s.m_aw;  // This is required for performance because 
                                // the JIT compiler can not remove array 
                                // bounds checking, but the memory transaction
                                // is slow. So we have to use pointers :-( 
            uint idx = s.m_dwIdx;
        // If the start tag closes right at idx, the method steps past that character. Otherwise
        // bSkipAttributesAndCloseTag takes over, and its result decides whether the children and
        // end tag are scanned.
        if (*(pw + idx) == 0x003E)
        {
            s.m_dwIdx = idx + 1;
        }
        else
        {
            bScanEndTag = s.bSkipAttributesAndCloseTag();
        }
        // Important for mixed elements!
        // Skip whitespaces outside string elements this is 
        // probably not always the best choice!
        s.SkipWhitespace();
        // The local index is synced with the scanner here, and each Debug.Assert below checks that
        // the two still agree.
        idx = s.m_dwIdx;

        // Each child is tried exactly once, in the order CATEGORY, LANGUAGE, COMPANY-DOC-INFOS,
        // DOC-REVISIONS, ASAM-SDGS. A child that is absent or out of order is not matched, and the
        // position stays at it for the caller. No child is mandatory here, so a miss raises no
        // error.
        if (bScanEndTag)
        {
               // The expected name is pushed on the tag stack while it is tried, and it is popped
               // after the attempt whether or not it matched. This keeps the stack depth equal to
               // its value on entry.
               s.m_nTOS++;s.m_asTagStack[s.m_nTOS] = "CATEGORY";
                  // /CATEGORY  :-(
               s.Ensure(10);  // /CATEGORY >
               // The pointer is reloaded after Ensure, because Ensure may give the scanner a
               // different buffer.
               pw = s.m_aw;
               Debug.Assert(idx == s.m_dwIdx);
               // The match runs without a loop. The single-character test at idx + 3 rejects most
               // other tags cheaply. Each uint read then compares two UTF-16 characters at once,
               // and XOR gives zero only on an exact pair. bIsEndOfName(9) is asked about the
               // offset just past '<' and the eight letters. Ensure(10) makes characters idx
               // through idx + 9 readable.
               if ((*(pw + idx) == 0x003C)
               &&  (*(pw + idx + 3) == 0x0054)
               && (*((uint*)(pw + idx + 1)) ^ 0x00410043) == 0   // CA
               && (*((uint*)(pw + idx + 3)) ^ 0x00450054) == 0   // TE
               && (*((uint*)(pw + idx + 5)) ^ 0x004F0047) == 0   // GO
               && (*((uint*)(pw + idx + 7)) ^ 0x00590052) == 0   // RY
               && s.bIsEndOfName(9))
               {
                    // Nine characters means '<' plus the eight letters, so SkipAttributes starts
                    // right after the name.
                    idx += 9;
                    s.m_dwIdx = idx;
                    s.SkipAttributes();
                    // GetString moves m_dwIdx past the text, which is why idx is reloaded from the
                    // scanner below rather than kept.
                    rtValue.m_CATEGORY = s.GetString();
                    s.Ensure(11);  // </CATEGORY>
                    pw = s.m_aw;
                    idx = s.m_dwIdx;
                    // The five XOR results are OR-ed together, so any pair that differs makes the
                    // whole value non-zero. The first word covers the two opening characters of
                    // the end tag.
                    if (((*((uint*)(pw + idx)) ^ 0x002F003C) |
                        (*((uint*)(pw + idx + 2)) ^ 0x00410043) |
                        (*((uint*)(pw + idx + 4)) ^ 0x00450054) |
                        (*((uint*)(pw + idx + 6)) ^ 0x004F0047) |
                        (*((uint*)(pw + idx + 8)) ^ 0x00590052)
                        ) != 0) {
                        // Unknown element 
                        s.SkipUnknownElements("CATEGORY");
                    }
                    // Ten characters, the end-tag opener plus the eight letters, are stepped over
                    // whichever branch ran above. Then the closing character is consumed directly,
                    // or CloseTag handles the rest of the tag.
                    s.m_dwIdx += 10;
                    pw = s.m_aw;
                    idx = s.m_dwIdx;
                    if (*(pw + idx) == 0x003E)
                    {
                        s.m_dwIdx = idx + 1;
                    }
                    else
                    {
                        s.CloseTag();
                    }
                   // Important for mixed elements!
                   // Skip whitespaces outside string elements this is 
                   // probably not always the best choice!
                    s.SkipWhitespace();
                    idx = s.m_dwIdx;
               }
               // CATEGORY is popped before LANGUAGE is pushed, so the depth is the same for every
               // attempt.
               s.m_nTOS--;
               s.m_nTOS++;s.m_asTagStack[s.m_nTOS] = "LANGUAGE";
                  // /LANGUAGE  :-(
               s.Ensure(10);  // /LANGUAGE >
               pw = s.m_aw;
               Debug.Assert(idx == s.m_dwIdx);
               // The same scheme as CATEGORY is used: a pre-check at idx + 3, four two-character
               // words, then the name-end test at offset 9.
               if ((*(pw + idx) == 0x003C)
               &&  (*(pw + idx + 3) == 0x004E)
               && (*((uint*)(pw + idx + 1)) ^ 0x0041004C) == 0   // LA
               && (*((uint*)(pw + idx + 3)) ^ 0x0047004E) == 0   // NG
               && (*((uint*)(pw + idx + 5)) ^ 0x00410055) == 0   // UA
               && (*((uint*)(pw + idx + 7)) ^ 0x00450047) == 0   // GE
               && s.bIsEndOfName(9))
               {
                    idx += 9;
                    s.m_dwIdx = idx;
                    s.SkipAttributes();
                    rtValue.m_LANGUAGE = s.GetString();
                    s.Ensure(11);  // </LANGUAGE>
                    pw = s.m_aw;
                    idx = s.m_dwIdx;
                    // The end-tag opener plus the eight letters form five words, ten characters,
                    // which matches the += 10 below.
                    if (((*((uint*)(pw + idx)) ^ 0x002F003C) |
                        (*((uint*)(pw + idx + 2)) ^ 0x0041004C) |
                        (*((uint*)(pw + idx + 4)) ^ 0x0047004E) |
                        (*((uint*)(pw + idx + 6)) ^ 0x00410055) |
                        (*((uint*)(pw + idx + 8)) ^ 0x00450047)
                        ) != 0) {
                        // Unknown element 
                        s.SkipUnknownElements("LANGUAGE");
                    }
                    s.m_dwIdx += 10;
                    pw = s.m_aw;
                    idx = s.m_dwIdx;
                    if (*(pw + idx) == 0x003E)
                    {
                        s.m_dwIdx = idx + 1;
                    }
                    else
                    {
                        s.CloseTag();
                    }
                   // Important for mixed elements!
                   // Skip whitespaces outside string elements this is 
                   // probably not always the best choice!
                    s.SkipWhitespace();
                    idx = s.m_dwIdx;
               }
               s.m_nTOS--;
               s.m_nTOS++;s.m_asTagStack[s.m_nTOS] = "COMPANY-DOC-INFOS";
                  // /COMPANY-DOC-INFOS  :-(
               s.Ensure(19);  // /COMPANY-DOC-INFOS >
               pw = s.m_aw;
               Debug.Assert(idx == s.m_dwIdx);
               // COMPANY-DOC-INFOS has 17 letters, an odd count. After eight word compares cover
               // idx + 1 to idx + 16, the last letter is tested alone at idx + 17, and the name
               // ends at offset 18. Ensure(19) covers idx through idx + 18.
               if ((*(pw + idx) == 0x003C)
               &&  (*(pw + idx + 3) == 0x004D)
               && (*((uint*)(pw + idx + 1)) ^ 0x004F0043) == 0   // CO
               && (*((uint*)(pw + idx + 3)) ^ 0x0050004D) == 0   // MP
               && (*((uint*)(pw + idx + 5)) ^ 0x004E0041) == 0   // AN
               && (*((uint*)(pw + idx + 7)) ^ 0x002D0059) == 0   // Y-
               && (*((uint*)(pw + idx + 9)) ^ 0x004F0044) == 0   // DO
               && (*((uint*)(pw + idx + 11)) ^ 0x002D0043) == 0  // C-
               && (*((uint*)(pw + idx + 13)) ^ 0x004E0049) == 0  // IN
               && (*((uint*)(pw + idx + 15)) ^ 0x004F0046) == 0  // FO
               && (*(pw + idx + 17) == 0x0053)                   // S
               && s.bIsEndOfName(18))
               {
                    // The 18 characters are '<' plus the 17-letter name. The child's FromXml
                    // starts here, which meets the same precondition this method has.
                    idx += 18;
                    s.m_dwIdx = idx;
                     bool bChildEndTag;
                     // The child reads its own attributes and content and moves m_dwIdx. When
                     // bChildEndTag is false, the end-tag check below is skipped entirely.
                     rtValue.m_COMPANY_DOC_INFOS = MELRELOR.COMPANY_DOC_INFOS.FromXml(s, out bChildEndTag);
                     if (bChildEndTag)
                     {
                        s.Ensure(20);  // </COMPANY-DOC-INFOS>
                        pw = s.m_aw;
                        idx = s.m_dwIdx;
                        // Nine words cover the opener and the first 16 letters. The 17th letter is
                        // widened to uint on its own, so it can join the OR.
                        if (((*((uint*)(pw + idx)) ^ 0x002F003C) |
                            (*((uint*)(pw + idx + 2)) ^ 0x004F0043) |
                            (*((uint*)(pw + idx + 4)) ^ 0x0050004D) |
                            (*((uint*)(pw + idx + 6)) ^ 0x004E0041) |
                            (*((uint*)(pw + idx + 8)) ^ 0x002D0059) |
                            (*((uint*)(pw + idx + 10)) ^ 0x004F0044) |
                            (*((uint*)(pw + idx + 12)) ^ 0x002D0043) |
                            (*((uint*)(pw + idx + 14)) ^ 0x004E0049) |
                            (*((uint*)(pw + idx + 16)) ^ 0x004F0046) |
                            ((uint)pw[idx + 18] ^ 0x0053)
                            ) != 0) {
                            // Unknown element 
                            s.SkipUnknownElements("COMPANY-DOC-INFOS");
                        }
                        // The step of 19 characters covers the opener plus the 17 letters. The
                        // closing character follows.
                        s.m_dwIdx += 19;
                        pw = s.m_aw;
                        idx = s.m_dwIdx;
                        if (*(pw + idx) == 0x003E)
                        {
                            s.m_dwIdx = idx + 1;
                        }
                        else
                        {
                            s.CloseTag();
                        }
                     }
                   // Important for mixed elements!
                   // Skip whitespaces outside string elements this is 
                   // probably not always the best choice!
                    s.SkipWhitespace();
                    // Whitespace is skipped whether or not an end tag was read, so the next tag
                    // test always begins after any whitespace.
                    idx = s.m_dwIdx;

               }
               s.m_nTOS--;
               s.m_nTOS++;s.m_asTagStack[s.m_nTOS] = "DOC-REVISIONS";
                  // /DOC-REVISIONS  :-(
               s.Ensure(15);  // /DOC-REVISIONS >
               pw = s.m_aw;
               Debug.Assert(idx == s.m_dwIdx);
               // DOC-REVISIONS has 13 letters. Six words cover idx + 1 to idx + 12, the last
               // letter is checked alone at idx + 13, and the name ends at offset 14.
               if ((*(pw + idx) == 0x003C)
               &&  (*(pw + idx + 3) == 0x0043)
               && (*((uint*)(pw + idx + 1)) ^ 0x004F0044) == 0   // DO
               && (*((uint*)(pw + idx + 3)) ^ 0x002D0043) == 0   // C-
               && (*((uint*)(pw + idx + 5)) ^ 0x00450052) == 0   // RE
               && (*((uint*)(pw + idx + 7)) ^ 0x00490056) == 0   // VI
               && (*((uint*)(pw + idx + 9)) ^ 0x00490053) == 0   // SI
               && (*((uint*)(pw + idx + 11)) ^ 0x004E004F) == 0  // ON
               && (*(pw + idx + 13) == 0x0053)                   // S
               && s.bIsEndOfName(14))
               {
                    // The 14 characters are '<' plus the 13-letter name.
                    idx += 14;
                    s.m_dwIdx = idx;
                     bool bChildEndTag;
                     rtValue.m_DOC_REVISIONS = MELRELOR.DOC_REVISIONS.FromXml(s, out bChildEndTag);
                     if (bChildEndTag)
                     {
                        s.Ensure(16);  // </DOC-REVISIONS>
                        pw = s.m_aw;
                        idx = s.m_dwIdx;
                        // Seven words cover the opener and twelve letters, and the thirteenth
                        // letter is compared alone at idx + 14. This totals the 15 characters
                        // skipped below.
                        if (((*((uint*)(pw + idx)) ^ 0x002F003C) |
                            (*((uint*)(pw + idx + 2)) ^ 0x004F0044) |
                            (*((uint*)(pw + idx + 4)) ^ 0x002D0043) |
                            (*((uint*)(pw + idx + 6)) ^ 0x00450052) |
                            (*((uint*)(pw + idx + 8)) ^ 0x00490056) |
                            (*((uint*)(pw + idx + 10)) ^ 0x00490053) |
                            (*((uint*)(pw + idx + 12)) ^ 0x004E004F) |
                            ((uint)pw[idx + 14] ^ 0x0053)
                            ) != 0) {
                            // Unknown element 
                            s.SkipUnknownElements("DOC-REVISIONS");
                        }
                        s.m_dwIdx += 15;
                        pw = s.m_aw;
                        idx = s.m_dwIdx;
                        if (*(pw + idx) == 0x003E)
                        {
                            s.m_dwIdx = idx + 1;
                        }
                        else
                        {
                            s.CloseTag();
                        }
                     }
                   // Important for mixed elements!
                   // Skip whitespaces outside string elements this is 
                   // probably not always the best choice!
                    s.SkipWhitespace();
                    idx = s.m_dwIdx;

               }
               s.m_nTOS--;
               s.m_nTOS++;s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
                  // /ASAM-SDGS  :-(
               s.Ensure(11);  // /ASAM-SDGS >
               pw = s.m_aw;
               Debug.Assert(idx == s.m_dwIdx);
               // ASAM-SDGS has 9 characters. Four words cover idx + 1 to idx + 8, the last letter
               // is checked at idx + 9, and the name ends at offset 10. Ensure(11) covers idx
               // through idx + 10.
               if ((*(pw + idx) == 0x003C)
               &&  (*(pw + idx + 3) == 0x0041)
               && (*((uint*)(pw + idx + 1)) ^ 0x00530041) == 0   // AS
               && (*((uint*)(pw + idx + 3)) ^ 0x004D0041) == 0   // AM
               && (*((uint*)(pw + idx + 5)) ^ 0x0053002D) == 0   // -S
               && (*((uint*)(pw + idx + 7)) ^ 0x00470044) == 0   // DG
               && (*(pw + idx + 9) == 0x0053)                    // S
               && s.bIsEndOfName(10))
               {
                    // The 10 characters are '<' plus the 9-character name.
                    idx += 10;
                    s.m_dwIdx = idx;
                     bool bChildEndTag;
                     rtValue.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bChildEndTag);
                     if (bChildEndTag)
                     {
                        s.Ensure(12);  // </ASAM-SDGS>
                        pw = s.m_aw;
                        idx = s.m_dwIdx;
                        // Five words cover the opener and eight letters, and the ninth letter is
                        // compared alone. That makes 11 characters, the same as the += 11 below.
                        if (((*((uint*)(pw + idx)) ^ 0x002F003C) |
                            (*((uint*)(pw + idx + 2)) ^ 0x00530041) |
                            (*((uint*)(pw + idx + 4)) ^ 0x004D0041) |
                            (*((uint*)(pw + idx + 6)) ^ 0x0053002D) |
                            (*((uint*)(pw + idx + 8)) ^ 0x00470044) |
                            ((uint)pw[idx + 10] ^ 0x0053)
                            ) != 0) {
                            // Unknown element 
                            s.SkipUnknownElements("ASAM-SDGS");
                        }
                        s.m_dwIdx += 11;
                        pw = s.m_aw;
                        idx = s.m_dwIdx;
                        if (*(pw + idx) == 0x003E)
                        {
                            s.m_dwIdx = idx + 1;
                        }
                        else
                        {
                            s.CloseTag();
                        }
                     }
                   // Important for mixed elements!
                   // Skip whitespaces outside string elements this is 
                   // probably not always the best choice!
                    s.SkipWhitespace();
                    idx = s.m_dwIdx;

               }
               // After this pop, the tag stack is back at the depth it had on entry.
               s.m_nTOS--;
        }
        }}
        // Members that were never matched stay null. m_dwIdx sits after the last consumed element
        // and its trailing whitespace.
        return rtValue;
    }
 }}
