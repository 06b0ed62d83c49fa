/*
 * Converts between XML and a value that is either numeric or text, stored in Choice as a boxed
 * double or a string. ToXml writes it as a V or VT child inside the given tag. FromXml, called
 * with the cursor just after the element name, accepts at most one V and then at most one VT, and
 * throws unless exactly one was read.
 */
using System;
using XmlHelper;
namespace MELRELOR {
   public class ASAM_COMPU_INVERSE_VALUE {
      protected Object m_Choice;
      /// <summary>
      /// Only a double or a string round-trips. Anything else, including null, is written as an
      /// empty wrapper.
      /// </summary>
      public Object Choice {
         get { return m_Choice; }
         set { m_Choice = value; }
      }
      unsafe internal void ToXml ( XmlStreamWriter sbXml, string sTag ) {
         // "</" + tag + ">\r\n" takes 5 + tag length characters, e.g. 13 for an eight-character
         // tag, which also covers the opening "<tag>\r\n".
         uint dwMinBytesNeeded = 2 + 3 + (uint)sTag.Length;
         sbXml . Ensure ( dwMinBytesNeeded );
         sbXml . InternalAppend ( '<' );
         sbXml . InternalAppend ( sTag );
         sbXml . InternalAppend ( '>' , '\x000d' , '\x000a' );
         // The type tests cannot both succeed for one object, so at most one child appears.
         if ( m_Choice is double ) {
            double value = (double) m_Choice;
            sbXml . Append ( "<V>" );
            // The double is formatted with XmlConvert, which ignores the current culture, e.g.
            // "3.25" rather than "3,25".
            sbXml . Append ( System.Xml.XmlConvert . ToString ( value ) );
            sbXml . Append ( "</V>\r\n" );
         }
         if ( m_Choice is string ) {
            string value = (string) m_Choice;
            sbXml . Append ( "<VT>" );
            sbXml . EncodeAppend ( value );
            sbXml . Append ( "</VT>\r\n" );
         }
         // The buffer is reserved again because the child text has used space.
         sbXml . Ensure ( dwMinBytesNeeded );
         sbXml . InternalAppend ( '<' , '/' );
         sbXml . InternalAppend ( sTag );
         sbXml . InternalAppend ( '>' , '\x000d' , '\x000a' );
      }
      unsafe internal static ASAM_COMPU_INVERSE_VALUE FromXml (  XmlScanner s, out bool bScanEndTag ) {
         ASAM_COMPU_INVERSE_VALUE thiz = new ASAM_COMPU_INVERSE_VALUE ();
         bScanEndTag = true;
         // '>' is consumed when the start tag has no attributes. Otherwise
         // bSkipAttributesAndCloseTag skips them and its result decides whether children are
         // scanned.
         if ( ( *((char*) s . m_aw + s . m_dwIdx) ) == '>' ) {
            ++s . m_dwIdx;
         } else {
            bScanEndTag = s . bSkipAttributesAndCloseTag ();
         }
         s . SkipWhitespace ();
         if ( bScanEndTag ) {
            Object vChoice = null;
            // One tag-stack level is pushed for "V" and popped again before the same is done for
            // "VT".
            ++s . m_nTOS;
            s . m_asTagStack [ s . m_nTOS ] = "V";
            s . Ensure ( 3 );
            // Requiring an end of name at offset 2 keeps "<VT" from matching as V.
            if (  ( ( *((char*) s . m_aw + s . m_dwIdx) ) == '<' ) &&  ( ( *((char*) s . m_aw + ( s . m_dwIdx + 1 )) ) == 'V' ) && ( s . bIsEndOfName ( 2 ) ) ) {
               s . m_dwIdx += 2;
               s . SkipAttributes ();
               if ( vChoice != null ) throw new XmlScanException ( Error . ChoiceMemberAlreadyAssigned , "V" );
               vChoice = s . GetDouble ();
               s . Ensure ( 4 );
               // When the packed test after the value fails, SkipUnknownElements for "V" runs
               // before a three-character advance.
               if (  ( *((uint*) ( (char*) s . m_aw + s . m_dwIdx ) ) ) != 3080252  || ( ( *((char*) s . m_aw + ( s . m_dwIdx + 2 )) ) ) !=  86 ) {
                  s . SkipUnknownElements ( "V" );
               }
               s . m_dwIdx += 3;
               // '>' is consumed here, or CloseTag handles the rest of the tag.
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
            // VT is matched by '<', a 32-bit word spanning two characters, and an end of name at
            // offset 3.
            if (  ( ( *((char*) s . m_aw + s . m_dwIdx) ) == '<' ) &&  ( ( *((uint*) ( (char*) s . m_aw + ( s . m_dwIdx + 1 ) ) ) ) ==  5505110 ) && ( s . bIsEndOfName ( 3 ) ) ) {
               s . m_dwIdx += 3;
               s . SkipAttributes ();
               // V followed by VT throws here. The reverse order leaves the V unmatched by this
               // method.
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
            // The element must carry one of the two children.
            if ( vChoice == null ) throw new XmlScanException ( Error . ChoiceNotOptionalInClass , "ASAM-COMPU-INVERSE-VALUE" );
            thiz . m_Choice = vChoice;
         }
         // If bScanEndTag is false, the returned object has a null Choice.
         return thiz;
      }
   }
}
