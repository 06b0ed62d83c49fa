/*
 * Handles a text element with an optional INTERVAL-TYPE attribute. Its enum value defaults to
 * CLOSED and is written only when marked as specified. Setting INTERVAL_TYPE through its property,
 * or reading the attribute in FromXml, sets the specified flag, so a parsed value is written back
 * while an untouched default is omitted. FromXml scans the start tag's attributes, then reads the
 * text content.
 */
using XmlHelper;
namespace MELRELOR {
   public class LOWER_LIMIT {
      protected INTERVAL_TYPE m_INTERVAL_TYPE = MELRELOR.INTERVAL_TYPE.CLOSED;
      /// <summary>
      /// Controls whether ToXml emits the attribute. Clearing it through INTERVAL_TYPESpecified
      /// drops the attribute but keeps the stored value.
      /// </summary>
      protected bool m_INTERVAL_TYPESpecified;
      protected string m_Value;
      public INTERVAL_TYPE INTERVAL_TYPE {
         get { return m_INTERVAL_TYPE; }
         set { m_INTERVAL_TYPE = value; m_INTERVAL_TYPESpecified = true; }
      }
      public bool INTERVAL_TYPESpecified {
         get { return m_INTERVAL_TYPESpecified; }
         set { m_INTERVAL_TYPESpecified = value; }
      }
      public string Value {
         get { return m_Value; }
         set { m_Value = value; }
      }
      unsafe internal void ToXml ( XmlStreamWriter sbXml, string sTag ) {
         // 17 covers " INTERVAL-TYPE=\"" and the closing quote, and 8 more is added. E.g. tag
         // length 11 gives 5+11+17+8 = 41.
         uint dwMinBytesNeeded = 2 + 3 + (uint)sTag.Length + 17 + 8;
         sbXml . Ensure ( dwMinBytesNeeded );
         sbXml . InternalAppend ( '<' );
         sbXml . InternalAppend ( sTag );
         if ( m_INTERVAL_TYPESpecified ) {
            sbXml . InternalAppend ( " INTERVAL-TYPE=\"" );
            // Only values below 3 index aINTERVAL_TYPE. A value of 3 or more leaves the attribute
            // as INTERVAL-TYPE="".
            if ( ((int)m_INTERVAL_TYPE) < 3 ) {
               sbXml . Append ( EnumLabels.aINTERVAL_TYPE [ (int)m_INTERVAL_TYPE ] );
            }
            sbXml . InternalAppend ( '"' );
         }
         sbXml . InternalAppend ( '>' );
         // A null Value gives an element with no text between its tags.
         if ( m_Value != null ) {
            sbXml . EncodeAppend ( m_Value );
         }
         sbXml . Ensure ( 2 + 3 + (uint)sTag.Length );
         sbXml . InternalAppend ( '<' , '/' );
         sbXml . InternalAppend ( sTag );
         sbXml . InternalAppend ( '>' , '\x000d' , '\x000a' );
      }
      unsafe internal static LOWER_LIMIT FromXml (  XmlScanner s, out bool bScanEndTag ) {
         LOWER_LIMIT thiz = new LOWER_LIMIT ();
         bool bAttrFound = false;
         for ( ; ; ) {
            s . SkipWhitespace ();
            // Reserves the 14 characters compared in the attribute test below.
            s . Ensure ( 14 );
            s . m_sCurAttr = "INTERVAL-TYPE";
            // Seven 32-bit words are each subtracted from a constant and the results ORed. The
            // total is zero only if every word matches, so one branch tests all 14 characters.
            if ( ( ( *((char*) s . m_aw + s . m_dwIdx) ) == 'I' ) &&  ( ( ( ( *((uint*) ( (char*) s . m_aw + s . m_dwIdx ) ) ) ) -  5111881  ) | ( ( ( *((uint*) ( (char*) s . m_aw + ( s . m_dwIdx + 2 ) ) ) ) ) -  4522068  ) | ( ( ( *((uint*) ( (char*) s . m_aw + ( s . m_dwIdx + 4 ) ) ) ) ) -  5636178  ) | ( ( ( *((uint*) ( (char*) s . m_aw + ( s . m_dwIdx + 6 ) ) ) ) ) -  4980801  ) | ( ( ( *((uint*) ( (char*) s . m_aw + ( s . m_dwIdx + 8 ) ) ) ) ) -  5505069  ) | ( ( ( *((uint*) ( (char*) s . m_aw + ( s . m_dwIdx + 10 ) ) ) ) ) -  5242969  ) | ( ( ( *((uint*) ( (char*) s . m_aw + ( s . m_dwIdx + 12 ) ) ) ) ) -  3997765  ) ) == 0 ) {
               s . m_dwIdx += 14;
               // The attribute may appear only once per tag.
               if ( bAttrFound ) throw new XmlScanException ( Error . AttributeAlreadyDefined , "INTERVAL-TYPE" );
               // GetAttrEnumValue maps the attribute text to an index in aINTERVAL_TYPE, and that
               // index is cast to the enum.
               thiz . m_INTERVAL_TYPE = (INTERVAL_TYPE) s . GetAttrEnumValue ( EnumLabels.aINTERVAL_TYPE );
               // The flag is set even when the parsed value equals the default CLOSED, so ToXml
               // still writes it.
               thiz . m_INTERVAL_TYPESpecified = true;
               bAttrFound = true;
            } else if ( ( ( *((char*) s . m_aw + s . m_dwIdx) ) == '>' ) || ( ( ( ( *((char*) s . m_aw + s . m_dwIdx) ) == '/' ) ) && ( ( ( *((char*) s . m_aw + ( s . m_dwIdx + 1 )) ) == '>' ) ) ) ) {
               break;
            } else {
               // Other attributes are skipped without error.
               s . SkipAttribute ();
            }
         }
         s . m_sCurAttr = null;
         bScanEndTag = true;
         // '>' means text follows. Otherwise bCloseTag decides whether content is read.
         if ( ( *((char*) s . m_aw + s . m_dwIdx) ) == '>' ) {
            ++s . m_dwIdx;
         } else {
            bScanEndTag = s . bCloseTag ();
         }
         if ( bScanEndTag ) {
            // Value stays null when bScanEndTag is false.
            thiz . m_Value = s . GetString ();
         }
         return thiz;
      }
   }
}
