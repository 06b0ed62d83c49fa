/*
 * Writes and reads an element whose content is exactly one of two alternatives: a numeric V child
 * or a text VT child, kept in the untyped Choice. ToXml chooses the child from the runtime type of
 * Choice. FromXml reads an optional V, then an optional VT, from the shared XmlScanner cursor, and
 * rejects input that has both or neither. FromXml expects the cursor just after the element name
 * and advances it past the attributes and the child it consumes.
 */
using System;
using XmlHelper;
namespace MELRELOR {
   public class ASAM_COMPU_CONST {
      protected Object m_Choice;
      /// <summary>
      /// Holds a boxed double or a string. Null or any other type makes ToXml write an empty
      /// wrapper, and FromXml never produces such a value.
      /// </summary>
      public Object Choice {
         get { return m_Choice; }
         set { m_Choice = value; }
      }
      unsafe internal void ToXml ( XmlStreamWriter sbXml, string sTag ) {
         // The closing "</" + tag + ">\r\n" needs 5 + tag length, e.g. 15 for a ten-character tag,
         // and the opening form needs one less, so this one figure covers both.
         uint dwMinBytesNeeded = 2 + 3 + (uint)sTag.Length;
         sbXml . Ensure ( dwMinBytesNeeded );
         sbXml . InternalAppend ( '<' );
         sbXml . InternalAppend ( sTag );
         sbXml . InternalAppend ( '>' , '\x000d' , '\x000a' );
         // The two type tests are independent, but one object can match at most one of them, so at
         // most one child is written.
         if ( m_Choice is double ) {
            double value = (double) m_Choice;
            sbXml . Append ( "<V>" );
            // XmlConvert formats without regard to culture, e.g. 1.5 stays "1.5" and positive
            // infinity becomes "INF".
            sbXml . Append ( System.Xml.XmlConvert . ToString ( value ) );
            sbXml . Append ( "</V>\r\n" );
         }
         if ( m_Choice is string ) {
            string value = (string) m_Choice;
            sbXml . Append ( "<VT>" );
            sbXml . EncodeAppend ( value );
            sbXml . Append ( "</VT>\r\n" );
         }
         // The Append calls above use buffer space, so room is reserved again before the closing
         // tag.
         sbXml . Ensure ( dwMinBytesNeeded );
         sbXml . InternalAppend ( '<' , '/' );
         sbXml . InternalAppend ( sTag );
         sbXml . InternalAppend ( '>' , '\x000d' , '\x000a' );
      }
      unsafe internal static ASAM_COMPU_CONST FromXml (  XmlScanner s, out bool bScanEndTag ) {
         ASAM_COMPU_CONST thiz = new ASAM_COMPU_CONST ();
         bScanEndTag = true;
         // A '>' here means the start tag has no attributes and is consumed directly. Otherwise
         // bSkipAttributesAndCloseTag skips the attributes, and its result decides whether
         // children are read.
         if ( ( *((char*) s . m_aw + s . m_dwIdx) ) == '>' ) {
            ++s . m_dwIdx;
         } else {
            bScanEndTag = s . bSkipAttributesAndCloseTag ();
         }
         s . SkipWhitespace ();
         if ( bScanEndTag ) {
            Object vChoice = null;
            // "V" is pushed on the tag stack only for the V match and popped after it. "VT" is
            // then handled the same way.
            ++s . m_nTOS;
            s . m_asTagStack [ s . m_nTOS ] = "V";
            s . Ensure ( 3 );
            // The name must end at offset 2, so a longer name beginning with V, such as VT, fails
            // this test and is left for the next one.
            if (  ( ( *((char*) s . m_aw + s . m_dwIdx) ) == '<' ) &&  ( ( *((char*) s . m_aw + ( s . m_dwIdx + 1 )) ) == 'V' ) && ( s . bIsEndOfName ( 2 ) ) ) {
               s . m_dwIdx += 2;
               s . SkipAttributes ();
               if ( vChoice != null ) throw new XmlScanException ( Error . ChoiceMemberAlreadyAssigned , "V" );
               vChoice = s . GetDouble ();
               s . Ensure ( 4 );
               // If the characters after the value differ from the packed comparison,
               // SkipUnknownElements consumes extra content for "V" before the cursor moves three
               // characters on.
               if (  ( *((uint*) ( (char*) s . m_aw + s . m_dwIdx ) ) ) != 3080252  || ( ( *((char*) s . m_aw + ( s . m_dwIdx + 2 )) ) ) !=  86 ) {
                  s . SkipUnknownElements ( "V" );
               }
               s . m_dwIdx += 3;
               // '>' is consumed directly; any other character is handled by CloseTag.
               if ( ( *((char*) s . m_aw + s . m_dwIdx) ) == '>' ) {
                  ++s . m_dwIdx;
               } else {
                  s . CloseTag ();
               }
               s . SkipWhitespace ();
            }
            --s . m_nTOS;
            ++s . m_nTOS;
            s . m_asTagStack [ s . m_nTOS ] = "VT";
            s . Ensure ( 4 );
            // '<' is followed by two characters read as one 32-bit word, then an end of name at
            // offset 3.
            if (  ( ( *((char*) s . m_aw + s . m_dwIdx) ) == '<' ) &&  ( ( *((uint*) ( (char*) s . m_aw + ( s . m_dwIdx + 1 ) ) ) ) ==  5505110 ) && ( s . bIsEndOfName ( 3 ) ) ) {
               s . m_dwIdx += 3;
               s . SkipAttributes ();
               // A V already read makes this throw, so input holding both V and VT is rejected. A
               // V placed after VT is never matched here.
               if ( vChoice != null ) throw new XmlScanException ( Error . ChoiceMemberAlreadyAssigned , "VT" );
               vChoice = s . GetString ();
               s . Ensure ( 5 );
               if (  ( ( *((uint*) ( (char*) s . m_aw + s . m_dwIdx ) ) ) !=  3080252 ) || ( ( *((uint*) ( (char*) s . m_aw + ( s . m_dwIdx + 2 ) ) ) ) !=  5505110 ) ) {
                  s . SkipUnknownElements ( "VT" );
               }
               s . m_dwIdx += 4;
               if ( ( *((char*) s . m_aw + s . m_dwIdx) ) == '>' ) {
                  ++s . m_dwIdx;
               } else {
                  s . CloseTag ();
               }
               s . SkipWhitespace ();
            }
            --s . m_nTOS;
            // The choice is mandatory, so an element with content but neither child is an error.
            if ( vChoice == null ) throw new XmlScanException ( Error . ChoiceNotOptionalInClass , "ASAM-COMPU-CONST" );
            thiz . m_Choice = vChoice;
         }
         // If bScanEndTag is false, Choice is left null.
         return thiz;
      }
   }
}
