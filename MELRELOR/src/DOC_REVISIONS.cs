/*
 * Wraps a list of revision objects as one XML element, in both directions. ToXml writes a
 * self-closing element for a null or empty list. Otherwise it writes an open tag, each non-null
 * entry through DOC_REVISION.ToXml, and a close tag. FromXml reads consecutive DOC-REVISION
 * children in a loop and gives each to DOC_REVISION.FromXml, then consumes its end tag. It throws
 * when the children are scanned but none matches.
 */
using System;
using System.Collections.Generic;
using XmlHelper;
using System.Diagnostics;
namespace MELRELOR {
public class DOC_REVISIONS{
    protected List<DOC_REVISION> m_DOC_REVISION;
    public List<DOC_REVISION> DOC_REVISION {
        get { return m_DOC_REVISION; }
        set { m_DOC_REVISION = value; }
    }   
    internal void ToXml(XmlHelper.XmlStreamWriter sbXml, String sTag)
    {
        // Null and empty lists give the same output: '<', the tag, '/>' and CRLF. That is exactly
        // 5 + sTag.Length characters, for example 18 for a 13-character tag.
        if (m_DOC_REVISION == null || m_DOC_REVISION.Count == 0)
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
        if (m_DOC_REVISION != null)
        {
            foreach (DOC_REVISION c in m_DOC_REVISION)
            {
                // Null entries are skipped, so fewer elements than Count may be written.
                if (c != null)
                {
                    c.ToXml(sbXml, "DOC-REVISION");
                }
            }
        }
        //-----------------
        sbXml.Ensure((uint)(5 + sTag.Length));   // <></>
        sbXml.InternalAppend('<', '/');
        sbXml.InternalAppend(sTag);
        sbXml.InternalAppend('>', '\r', '\n');
    }
    /// <summary>
    /// The precondition matches the other readers: m_dwIdx sits just past the element name. When
    /// bScanEndTag comes back false, the loop and the mandatory check are skipped, so the list
    /// stays null and no error is raised.
    /// </summary>
    internal static DOC_REVISIONS FromXml(XmlHelper.XmlScanner s
                                           , out bool bScanEndTag)
    {
        DOC_REVISIONS rtValue = new DOC_REVISIONS();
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
            s.m_nTOS++;s.m_asTagStack[s.m_nTOS] = "DOC-REVISION";
            // The name is pushed once for the whole loop and popped after it. Each pass handles
            // one child, and the first start tag that does not match ends the loop and is left
            // unconsumed.
            while (true)
            {
               s.Ensure(14);  // <DOC-REVISION>
               pw = s.m_aw;
               Debug.Assert(idx == s.m_dwIdx);
               // The first two characters give an early reject. The twelve letters are then
               // compared as six words, and bIsEndOfName(13) is asked about the position after '<'
               // and the name. Ensure(14) keeps idx through idx + 13 readable.
               if ((*(pw + idx) != 0x003C) ||
                  (*(pw + idx + 1) != 0x0044) ||
                  ((*((uint*)(pw + idx + 1)) ^ 0x004F0044) |    // DO
                  (*((uint*)(pw + idx + 3)) ^ 0x002D0043) |     // C-
                  (*((uint*)(pw + idx + 5)) ^ 0x00450052) |     // RE
                  (*((uint*)(pw + idx + 7)) ^ 0x00490056) |     // VI
                  (*((uint*)(pw + idx + 9)) ^ 0x00490053) |     // SI
                  (*((uint*)(pw + idx + 11)) ^ 0x004E004F)) != 0 // ON
                  || !s.bIsEndOfName(13)) {
                  break;
               }
               idx += 13;
               s.m_dwIdx = idx;
               // The list is created only on the first match, so a null list after the loop means
               // no child was found.
               if (rtValue.m_DOC_REVISION ==null)
               {
                   rtValue.m_DOC_REVISION = new System.Collections.Generic.List<DOC_REVISION>();
               }
               bool bChildEndTag;
               rtValue.m_DOC_REVISION.Add(MELRELOR.DOC_REVISION.FromXml(s, out bChildEndTag));
               if (bChildEndTag)
               {
                  s.Ensure(15);  // </DOC-REVISION>
                  pw = s.m_aw;
                  idx = s.m_dwIdx;
                  // The opener plus twelve letters make seven words, 14 characters, matching the
                  // += 14 below.
                  if (((*((uint*)(pw + idx)) ^ 0x002F003C) |
                      (*((uint*)(pw + idx + 2)) ^ 0x004F0044) |
                      (*((uint*)(pw + idx + 4)) ^ 0x002D0043) |
                      (*((uint*)(pw + idx + 6)) ^ 0x00450052) |
                      (*((uint*)(pw + idx + 8)) ^ 0x00490056) |
                      (*((uint*)(pw + idx + 10)) ^ 0x00490053) |
                      (*((uint*)(pw + idx + 12)) ^ 0x004E004F)
                      ) != 0) {
                      // Unknown element 
                      s.SkipUnknownElements("DOC-REVISION");
                  }
                  s.m_dwIdx += 14;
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
            } // while
            // TrimExcess drops unused capacity.
            if (rtValue.m_DOC_REVISION != null)
            {
                rtValue.m_DOC_REVISION.TrimExcess();
            }
            else
            {
                // Error handler mandatory element missing
                throw new XmlScanException(Error.ElementNotOptional, "DOC-REVISION");
            }
            s.m_nTOS--;        }
        }}
        return rtValue;
    }
 }}
