/*
 * Holds a text element with an optional LEVEL attribute. ToXml writes the attribute only when
 * LEVEL is non-null and puts the text inline, with no line break after the start tag. FromXml
 * scans the start tag's attributes, keeps LEVEL and skips any others, then reads the text when the
 * tag is not self-closed.
 */
using XmlHelper;
namespace MELRELOR {
   public class ASAM_COMPU_GENERIC_MATH {
      protected string m_LEVEL;
      protected string m_Value;
      public string LEVEL {
         get { return m_LEVEL; }
         set { m_LEVEL = value; }
      }
      public string Value {
         get { return m_Value; }
         set { m_Value = value; }
      }
      unsafe internal void ToXml ( XmlStreamWriter sbXml, string sTag ) {
         // The reservation is 5 + tag length for framing, 9 for " LEVEL=\"" plus the closing
         // quote, and 8 per LEVEL character. E.g. tag length 4 and LEVEL "ab" give 5+4+9+16 = 34.
         uint dwMinBytesNeeded = 2 + 3 + (uint)sTag.Length + 9 + (uint)( m_LEVEL != null ? m_LEVEL . Length * 8 : 0 );
         sbXml . Ensure ( dwMinBytesNeeded );
         sbXml . InternalAppend ( '<' );
         sbXml . InternalAppend ( sTag );
         if ( null != m_LEVEL ) {
            sbXml . InternalAppend ( " LEVEL=\"" );
            sbXml . EncodeAppend ( m_LEVEL );
            sbXml . InternalAppend ( '"' );
         }
         sbXml . InternalAppend ( '>' );
         // A null Value gives an empty element "<tag></tag>\r\n".
         if ( m_Value != null ) {
            sbXml . EncodeAppend ( m_Value );
         }
         // Only the closing tag is reserved here, because the attribute is already written.
         sbXml . Ensure ( 2 + 3 + (uint)sTag.Length );
         sbXml . InternalAppend ( '<' , '/' );
         sbXml . InternalAppend ( sTag );
         sbXml . InternalAppend ( '>' , '\x000d' , '\x000a' );
      }
      unsafe internal static ASAM_COMPU_GENERIC_MATH FromXml (  XmlScanner s, out bool bScanEndTag ) {
         ASAM_COMPU_GENERIC_MATH thiz = new ASAM_COMPU_GENERIC_MATH ();
         bool bAttrFound = false;
         // Each pass skips whitespace and tests one attribute. The loop stops at '>' or "/>" and
         // leaves them unconsumed.
         for ( ; ; ) {
            s . SkipWhitespace ();
            s . Ensure ( 6 );
            s . m_sCurAttr = "LEVEL";
            // Three 32-bit words are each subtracted from a constant and the results ORed. The
            // total is zero only when all three match, so one test covers the six characters after
            // the 'L' pre-check.
            if ( ( ( *((char*) s . m_aw + s . m_dwIdx) ) == 'L' ) &&  ( ( ( ( *((uint*) ( (char*) s . m_aw + s . m_dwIdx ) ) ) ) -  4522060  ) | ( ( ( *((uint*) ( (char*) s . m_aw + ( s . m_dwIdx + 2 ) ) ) ) ) -  4522070  ) | ( ( ( *((uint*) ( (char*) s . m_aw + ( s . m_dwIdx + 4 ) ) ) ) ) -  3997772  ) ) == 0 ) {
               s . m_dwIdx += 6;
               // A second LEVEL attribute on the same tag is an error.
               if ( bAttrFound ) throw new XmlScanException ( Error . AttributeAlreadyDefined , "LEVEL" );
               thiz . m_LEVEL = s . GetAttrString ();
               bAttrFound = true;
            } else if ( ( ( *((char*) s . m_aw + s . m_dwIdx) ) == '>' ) || ( ( ( ( *((char*) s . m_aw + s . m_dwIdx) ) == '/' ) ) && ( ( ( *((char*) s . m_aw + ( s . m_dwIdx + 1 )) ) == '>' ) ) ) ) {
               break;
            } else {
               // Attributes other than LEVEL are skipped, not rejected.
               s . SkipAttribute ();
            }
         }
         s . m_sCurAttr = null;
         bScanEndTag = true;
         // '>' means text follows. Otherwise bCloseTag decides whether there is content to read.
         if ( ( *((char*) s . m_aw + s . m_dwIdx) ) == '>' ) {
            ++s . m_dwIdx;
         } else {
            bScanEndTag = s . bCloseTag ();
         }
         if ( bScanEndTag ) {
            // Value stays null when no content is scanned.
            thiz . m_Value = s . GetString ();
         }
         return thiz;
      }
   }
}
