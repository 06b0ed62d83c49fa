/*
 * Writes and reads an element holding a list of numeric V children. ToXml emits a self-closing tag
 * when the list is null or empty, and otherwise emits one V per item in list order. FromXml
 * collects consecutive V elements from the shared XmlScanner and requires at least one when the
 * element has content.
 */
using System.Collections.Generic;
using XmlHelper;
namespace MELRELOR {
   public class ASAM_COMPU_DENOMINATOR {
      /// <summary>
      /// Null until FromXml reads the first V, so an empty list only arises from the setter.
      /// </summary>
      protected List<double> m_V;
      public List<double> V {
         get { return m_V; }
         set { m_V = value; }
      }
      unsafe internal void ToXml ( XmlStreamWriter sbXml, string sTag ) {
         // Null and empty lists are written the same way, as "<tag/>\r\n". That is 4 + tag length,
         // which fits the reservation.
         if ( m_V == null || m_V . Count == 0 ) {
            sbXml . Ensure ( 2 + 3 + (uint)sTag.Length );
            sbXml . InternalAppend ( '<' );
            sbXml . InternalAppend ( sTag );
            sbXml . InternalAppend ( '/' , '>' , '\x000d' , '\x000a' );
            return;
         }
         uint dwMinBytesNeeded = 2 + 3 + (uint)sTag.Length;
         sbXml . Ensure ( dwMinBytesNeeded );
         sbXml . InternalAppend ( '<' );
         sbXml . InternalAppend ( sTag );
         sbXml . InternalAppend ( '>' , '\x000d' , '\x000a' );
         if ( m_V != null ) {
            foreach ( double value in m_V ) {
               sbXml . Append ( "<V>" );
               // Invariant-culture text, e.g. 1E+20 is written as "1E+20".
               sbXml . Append ( System.Xml.XmlConvert . ToString ( value ) );
               sbXml . Append ( "</V>\r\n" );
            }
         }
         sbXml . Ensure ( dwMinBytesNeeded );
         sbXml . InternalAppend ( '<' , '/' );
         sbXml . InternalAppend ( sTag );
         sbXml . InternalAppend ( '>' , '\x000d' , '\x000a' );
      }
      unsafe internal static ASAM_COMPU_DENOMINATOR FromXml (  XmlScanner s, out bool bScanEndTag ) {
         ASAM_COMPU_DENOMINATOR thiz = new ASAM_COMPU_DENOMINATOR ();
         bScanEndTag = true;
         if ( ( *((char*) s . m_aw + s . m_dwIdx) ) == '>' ) {
            ++s . m_dwIdx;
         } else {
            bScanEndTag = s . bSkipAttributesAndCloseTag ();
         }
         s . SkipWhitespace ();
         if ( bScanEndTag ) {
            ++s . m_nTOS;
            s . m_asTagStack [ s . m_nTOS ] = "V";
            // Each pass needs '<', 'V' and an end of name at offset 2. Any other content ends the
            // list and is left unconsumed for the caller.
            for ( ; ; ) {
               s . Ensure ( 3 );
               if (  ( ( *((char*) s . m_aw + s . m_dwIdx) ) != '<' ) ||  ( ( *((char*) s . m_aw + ( s . m_dwIdx + 1 )) ) != 'V' ) || ( !s . bIsEndOfName ( 2 ) ) ) break;
               s . m_dwIdx += 2;
               s . SkipAttributes ();
               // The list is created lazily, so a null list after the loop means no V was found.
               if ( thiz . m_V == null ) thiz . m_V = new List<double> ();
               double vItem = s . GetDouble ();
               thiz . m_V . Add ( vItem );
               s . Ensure ( 4 );
               // If the packed comparison after the value fails, SkipUnknownElements runs for "V"
               // before the cursor moves three characters.
               if (  ( *((uint*) ( (char*) s . m_aw + s . m_dwIdx ) ) ) != 3080252  || ( ( *((char*) s . m_aw + ( s . m_dwIdx + 2 )) ) ) !=  86 ) {
                  s . SkipUnknownElements ( "V" );
               }
               s . m_dwIdx += 3;
               if ( ( *((char*) s . m_aw + s . m_dwIdx) ) == '>' ) {
                  ++s . m_dwIdx;
               } else {
                  s . CloseTag ();
               }
               s . SkipWhitespace ();
            }
            // TrimExcess drops spare capacity, e.g. three items in a list grown to capacity 4
            // shrink to 3. No V at all throws ElementNotOptional.
            if ( thiz . m_V != null ) {
               thiz . m_V . TrimExcess ();
            } else {
               throw new XmlScanException ( Error . ElementNotOptional , "V" );
            }
            --s . m_nTOS;
         }
         // If bScanEndTag is false, the loop is skipped and V stays null.
         return thiz;
      }
   }
}
