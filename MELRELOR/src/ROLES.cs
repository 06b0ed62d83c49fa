/*
 * Holds a list of strings written as repeated ROLE child elements, and reads them back. ToXml
 * writes a self-closing element for a null or empty list. Otherwise it writes each string as a
 * ROLE element between the open and close tags. FromXml loops over consecutive ROLE children and
 * takes each one's text with GetString. It throws when the children are scanned but no ROLE is
 * present.
 */
using System;
using System.Collections.Generic;
using System.Text;
using XmlHelper;
using System.Diagnostics;
namespace MELRELOR {
public class ROLES{
    protected List<string> m_ROLE;
    public List<string> ROLE {
        get { return m_ROLE; }
        set { m_ROLE = value; }
    }   
    internal void ToXml(XmlHelper.XmlStreamWriter sbXml, String sTag)
    {
        // An empty list writes '<', the tag, '/>' and CRLF, which fits in 5 + sTag.Length
        // characters.
        if (m_ROLE == null || m_ROLE.Count == 0)
        {
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('/', '>', '\r', '\n');
            return;
        }
        int iLength = 5 + sTag.Length;   // <></>
        sbXml.Ensure((uint)iLength);
        sbXml.InternalAppend('<');
        sbXml.InternalAppend(sTag);
        sbXml.InternalAppend('>','\r','\n');
        if (m_ROLE != null)
        {
            // Every entry becomes a ROLE element on its own line. The text goes through
            // EncodeAppend, while the fixed tags use Append.
            foreach (string c in m_ROLE)
            {
                sbXml.Append("<ROLE>");
                sbXml.EncodeAppend(c);
                sbXml.Append("</ROLE>\r\n");
            }
        }
        //-----------------
        sbXml.Ensure((uint)(5 + sTag.Length));   // <></>
        sbXml.InternalAppend('<', '/');
        sbXml.InternalAppend(sTag);
        sbXml.InternalAppend('>', '\r', '\n');
    }
    /// <summary>
    /// The precondition is m_dwIdx just past the element name. A false bScanEndTag returns the
    /// object with a null list and no error.
    /// </summary>
    internal static ROLES FromXml(XmlHelper.XmlScanner s
                                           , out bool bScanEndTag)
    {
        ROLES rtValue = new ROLES();
        bScanEndTag = true;
        unsafe {
        unsafe
        {
            char* pw = s.m_aw;  // This is required for performance because 
                                // the JIT compiler can not remove array 
                                // bounds checking, but the memory transaction
                                // is slow. So we have to use pointers :-( 
            uint idx = s.m_dwIdx;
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
        idx = s.m_dwIdx;

        if (bScanEndTag)
        {
                        // Inlined multiple occ
            s.m_nTOS++;s.m_asTagStack[s.m_nTOS] = "ROLE";
            // The tag stack holds ROLE for the whole loop. The first tag that is not ROLE stops
            // the loop and stays unconsumed.
            while (true)
            {
               s.Ensure(6);  // <ROLE>
               pw = s.m_aw;
               Debug.Assert(idx == s.m_dwIdx);
               // The check rejects early on '<' and the first letter, then compares the four
               // letters as two words. The name-end test at offset 5 keeps longer names from
               // matching. Ensure(6) covers idx through idx + 5.
               if ((*(pw + idx) != 0x003C) ||
                  (*(pw + idx + 1) != 0x0052) ||
                  ((*((uint*)(pw + idx + 1)) ^ 0x004F0052) |    // RO
                  (*((uint*)(pw + idx + 3)) ^ 0x0045004C)) != 0 || // LE
                  !s.bIsEndOfName(5)) {
                  break;
               }
               // The 5 characters are '<' plus the four letters.
               idx += 5;
               s.m_dwIdx = idx;
                // Attributes on ROLE are skipped, not stored. GetString then reads the text and
                // moves m_dwIdx.
                s.SkipAttributes();
                if (rtValue.m_ROLE ==null)
                {
                    rtValue.m_ROLE = new System.Collections.Generic.List<string>();
                }
                 string c1 = s.GetString();
                 rtValue.m_ROLE.Add(c1);
                  s.Ensure(7);  // </ROLE>
                 // pw may have been relocated
                  pw = s.m_aw;
                  idx = s.m_dwIdx;
                  // Three words cover the opener and the four letters, six characters in all. They
                  // are consumed by the += 6 below whether or not SkipUnknownElements ran.
                  if (((*((uint*)(pw + idx)) ^ 0x002F003C) |
                      (*((uint*)(pw + idx + 2)) ^ 0x004F0052) |
                      (*((uint*)(pw + idx + 4)) ^ 0x0045004C)
                      ) != 0) {
                      // Unknown element 
                      s.SkipUnknownElements("ROLE");
                  }
                  s.m_dwIdx += 6;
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
            } // while
            // The list is kept only when at least one ROLE was added. With none, the element is
            // rejected as missing a mandatory child.
            if (rtValue.m_ROLE != null)
            {
                rtValue.m_ROLE.TrimExcess();
            }
            else
            {
                // Error handler mandatory element missing
                throw new XmlScanException(Error.ElementNotOptional, "ROLE");
            }
            s.m_nTOS--;        }
        }}
        return rtValue;
    }
 }}
