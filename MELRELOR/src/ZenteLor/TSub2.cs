/*
 * Defines TSub2, which serializes itself to XML text and parses itself back from a raw UTF-16
 * scanner buffer by the same rules TSub1 uses. ToXml writes the start tag with optional xsi:type
 * and DEFAULT-VALIDITY attributes, then BaseFloat, BaseInt, Sub2String when non-null, and Sub2Int.
 * FromXml expects those children in exactly that order and throws when a required one is missing;
 * Sub2String is the one child it accepts as absent. The DEFAULT_VALIDITY value is stored and
 * written as an index into EnumLabels.aDEFAULT_VALIDITY.
 */
using System;
using System.Xml;
using System.Text;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Security.Principal;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using MELRELOR;


namespace ZenteLor {
    /// <summary>
    /// Extends TBase with an optional string and a required int. The int is written even when zero,
    /// because FromXml treats a missing Sub2Int as an error.
    /// </summary>
    public class TSub2 : TBase {
        protected string m_Sub2String;
        public string Sub2String { 
            get { return this.m_Sub2String; }
            set { this.m_Sub2String = value; }
        }

        protected int m_Sub2Int;
        public int Sub2Int { 
            get { return this.m_Sub2Int; }
            set { this.m_Sub2Int = value; }
        }

        /// <summary>
        /// Output order must match FromXml, which checks each expected child name at the current
        /// position and does not search for it.
        /// </summary>
        internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType) {

            // Same fixed estimate as TSub1: the tag length plus 55 characters requested for the
            // start tag, so sTag "Row" gives 3 + 5 + 50 = 58.
            int iStk=sTag.Length+5;
            iStk += 20 + 13 + 5 + 12;
            sbXml.Ensure((uint)iStk);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // xsi:type="TSub2" is added whenever the caller's expected type name differs,
            // recording the concrete class.
            if(sType != "TSub2") {
                sbXml.InternalAppend(" xsi:type=\"TSub2\"");
            }
            if (this.m_DEFAULT_VALIDITYSpecified) {
                sbXml.InternalAppend(" DEFAULT-VALIDITY=\"");
                // Enum values 0 to 3 pick their label; 4 or above leaves the quotes empty.
                if ((int)m_DEFAULT_VALIDITY < 4) { sbXml.Append(EnumLabels.aDEFAULT_VALIDITY[(int)m_DEFAULT_VALIDITY]); }
                sbXml.InternalAppend('\"');
            }
            sbXml.InternalAppend('>', '\r', '\n');
            sbXml.Append("<BaseFloat>"); sbXml.Append(XmlConvert.ToString(m_BaseFloat)); sbXml.Append("</BaseFloat>\r\n");
            sbXml.Append("<BaseInt>"); sbXml.Append(this.m_BaseInt); sbXml.Append("</BaseInt>\r\n");
            // A null Sub2String writes nothing, which matches FromXml leaving the field null when
            // the element is absent.
            if (this.m_Sub2String != null) { sbXml.Append("<Sub2String>"); sbXml.EncodeAppend(this.m_Sub2String); sbXml.Append("</Sub2String>\r\n"); }
            // Sub2Int follows the optional string, so a reader that finds no Sub2String looks for
            // Sub2Int at the same position.
            sbXml.Append("<Sub2Int>"); sbXml.Append(this.m_Sub2Int); sbXml.Append("</Sub2Int>\r\n");
            sbXml.Ensure((uint)(5+sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        /// <summary>
        /// Reads a TSub2 starting after the element name. DEFAULT-VALIDITY is recognized by
        /// comparing 17 characters against packed two-character constants. Any other attribute is
        /// skipped, and the loop ends at the end of the start tag. Each child is then matched at
        /// m_dwIdx by a single-character prefilter and an XOR/OR comparison that is zero only on an
        /// exact match.
        /// </summary>
        internal unsafe static TSub2 FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag) {
            TSub2 lclNew = new TSub2();
            Boolean bOptional_DEFAULT_VALIDITY = false;

            /* Get attributes */
            while(true) {
                s.SkipWhitespace();
                s.Ensure(17);
                s.m_sCurAttr="DEFAULT-VALIDITY";
                if(*(short*)((nint)s.m_aw+(uint)(s.m_dwIdx<<1)) == 68 && ((*(uint*)((nint)s.m_aw+(uint)(s.m_dwIdx<<1)) ^ 4522052u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+2)<<1)) ^ 4259910u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+4)<<1)) ^ 4980821u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+6)<<1)) ^ 2949204u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+8)<<1)) ^ 4259926u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+10)<<1)) ^ 4784204u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+12)<<1)) ^ 4784196u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+14)<<1)) ^ 5832788u)| (*(ushort*)((nint)s.m_aw+(uint)((s.m_dwIdx+16)<<1)) ^ 61u)) == 0) {
                    s.m_dwIdx += 17;
                    // A second DEFAULT-VALIDITY throws AttributeAlreadyDefined instead of
                    // overwriting the first value.
                    if (bOptional_DEFAULT_VALIDITY) { throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DEFAULT-VALIDITY"); }
                    lclNew.m_DEFAULT_VALIDITY=(DEFAULT_VALIDITY)s.GetAttrEnumValue(EnumLabels.aDEFAULT_VALIDITY);
					lclNew.m_DEFAULT_VALIDITYSpecified = true;
                    bOptional_DEFAULT_VALIDITY=true;
                    continue;
                }
                if(*(short*)((nint)s.m_aw+(uint)(s.m_dwIdx<<1)) == 62 || *(short*)((nint)s.m_aw+(uint)(s.m_dwIdx<<1)) == 47 && *(short*)((nint)s.m_aw+((1+s.m_dwIdx)<<1)) == 62) break;
                /* Unknown attribute */
                s.SkipAttribute();
            } /* while */
            s.m_sCurAttr=null;
            bScanEndTag = true;
            // bScanEndTag tells the caller how the start tag ended: true after the
            // single-character terminator, otherwise whatever bCloseTag returns.
            if (*(short*)((nint)s.m_aw+(uint)(s.m_dwIdx<<1)) == 62) { s.m_dwIdx += 1; } else { bScanEndTag = s.bCloseTag(); }
            s.SkipWhitespace();
            s.m_nTOS++; s.m_asTagStack[s.m_nTOS]="BaseFloat";
            s.Ensure(11);
            if(*(short*)((nint)s.m_aw+(uint)(s.m_dwIdx<<1)) == 60 && *(short*)((nint)s.m_aw+(uint)((5+s.m_dwIdx)<<1)) == 70 && ((*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+1)<<1)) ^ 6357058u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+3)<<1)) ^ 6619251u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+5)<<1)) ^ 7077958u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+7)<<1)) ^ 6357103u)| (*(ushort*)((nint)s.m_aw+(uint)((s.m_dwIdx+9)<<1)) ^ 116u)) == 0 && s.bIsEndOfName(10))
            {
                s.m_dwIdx += 10; s.SkipAttributes();
                lclNew.m_BaseFloat = s.GetSingle();
                s.Ensure(12);
                // If the closing name does not match, SkipUnknownElements is called with the
                // element name, and the cursor then advances by the closing-name length of 11 on
                // either path.
                if((((*(uint*)((nint)s.m_aw+(uint)(s.m_dwIdx<<1)) ^ 3080252u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+2)<<1)) ^ 6357058u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+4)<<1)) ^ 6619251u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+6)<<1)) ^ 7077958u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+8)<<1)) ^ 6357103u)| (*(ushort*)((nint)s.m_aw+(uint)((s.m_dwIdx+10)<<1)) ^ 116u)) != 0)
                ) { s.SkipUnknownElements("BaseFloat"); }
                s.m_dwIdx += 11;
                if (*(short*)((nint)s.m_aw+(uint)(s.m_dwIdx<<1)) == 62) { s.m_dwIdx += 1; } else { s.CloseTag(); }
                s.SkipWhitespace();
            }
            else { throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "BaseFloat"); }
            s.m_nTOS--;
            s.m_nTOS++; s.m_asTagStack[s.m_nTOS]="BaseInt";
            s.Ensure(9);
            if(*(short*)((nint)s.m_aw+(uint)(s.m_dwIdx<<1)) == 60 && *(short*)((nint)s.m_aw+(uint)((5+s.m_dwIdx)<<1)) == 73 && ((*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+1)<<1)) ^ 6357058u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+3)<<1)) ^ 6619251u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+5)<<1)) ^ 7209033u)| (*(ushort*)((nint)s.m_aw+(uint)((s.m_dwIdx+7)<<1)) ^ 116u)) == 0 && s.bIsEndOfName(8))
            {
                s.m_dwIdx += 8; s.SkipAttributes();
                lclNew.m_BaseInt = s.GetInt32();
                s.Ensure(10);
                if((((*(uint*)((nint)s.m_aw+(uint)(s.m_dwIdx<<1)) ^ 3080252u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+2)<<1)) ^ 6357058u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+4)<<1)) ^ 6619251u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+6)<<1)) ^ 7209033u)| (*(ushort*)((nint)s.m_aw+(uint)((s.m_dwIdx+8)<<1)) ^ 116u)) != 0)
                ) { s.SkipUnknownElements("BaseInt"); }
                s.m_dwIdx += 9;
                if (*(short*)((nint)s.m_aw+(uint)(s.m_dwIdx<<1)) == 62) { s.m_dwIdx += 1; } else { s.CloseTag(); }
                s.SkipWhitespace();
            }
            else { throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "BaseInt"); }
            s.m_nTOS--;
            // Sub2String uses a 12-character opening window, 11 name characters plus the
            // end-of-name check. Without a match the block is passed over silently and the field
            // stays null.
            s.m_nTOS++; s.m_asTagStack[s.m_nTOS]="Sub2String";
            s.Ensure(12);
            if(*(short*)((nint)s.m_aw+(uint)(s.m_dwIdx<<1)) == 60 && *(short*)((nint)s.m_aw+(uint)((5+s.m_dwIdx)<<1)) == 83 && ((*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+1)<<1)) ^ 7667795u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+3)<<1)) ^ 3276898u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+5)<<1)) ^ 7602259u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+7)<<1)) ^ 6881394u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+9)<<1)) ^ 6750318u)) == 0 && s.bIsEndOfName(11))
            {
                s.m_dwIdx += 11; s.SkipAttributes();
                // GetString's result is stored as is; on write it goes back out through
                // EncodeAppend.
                lclNew.m_Sub2String = s.GetString();
                s.Ensure(13);
                if((((*(uint*)((nint)s.m_aw+(uint)(s.m_dwIdx<<1)) ^ 3080252u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+2)<<1)) ^ 7667795u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+4)<<1)) ^ 3276898u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+6)<<1)) ^ 7602259u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+8)<<1)) ^ 6881394u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+10)<<1)) ^ 6750318u)) != 0)
                ) { s.SkipUnknownElements("Sub2String"); }
                s.m_dwIdx += 12;
                if (*(short*)((nint)s.m_aw+(uint)(s.m_dwIdx<<1)) == 62) { s.m_dwIdx += 1; } else { s.CloseTag(); }
                s.SkipWhitespace();
            }
            s.m_nTOS--;
            // Sub2Int has the same prefilter value at offset 5 as BaseInt, so the XOR chain that
            // follows is what tells the two names apart.
            s.m_nTOS++; s.m_asTagStack[s.m_nTOS]="Sub2Int";
            s.Ensure(9);
            if(*(short*)((nint)s.m_aw+(uint)(s.m_dwIdx<<1)) == 60 && *(short*)((nint)s.m_aw+(uint)((5+s.m_dwIdx)<<1)) == 73 && ((*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+1)<<1)) ^ 7667795u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+3)<<1)) ^ 3276898u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+5)<<1)) ^ 7209033u)| (*(ushort*)((nint)s.m_aw+(uint)((s.m_dwIdx+7)<<1)) ^ 116u)) == 0 && s.bIsEndOfName(8))
            {
                s.m_dwIdx += 8; s.SkipAttributes();
                // GetInt32 reads the content; the closing test then needs 10 characters, and the
                // cursor moves 9.
                lclNew.m_Sub2Int = s.GetInt32();
                s.Ensure(10);
                if((((*(uint*)((nint)s.m_aw+(uint)(s.m_dwIdx<<1)) ^ 3080252u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+2)<<1)) ^ 7667795u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+4)<<1)) ^ 3276898u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+6)<<1)) ^ 7209033u)| (*(ushort*)((nint)s.m_aw+(uint)((s.m_dwIdx+8)<<1)) ^ 116u)) != 0)
                ) { s.SkipUnknownElements("Sub2Int"); }
                s.m_dwIdx += 9;
                if (*(short*)((nint)s.m_aw+(uint)(s.m_dwIdx<<1)) == 62) { s.m_dwIdx += 1; } else { s.CloseTag(); }
                s.SkipWhitespace();
            }
            else { throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "Sub2Int"); }
            // On the normal path every push on m_asTagStack here has been matched by a pop, so
            // m_nTOS is back at its entry value when the object is returned.
            s.m_nTOS--;
            return(lclNew);
        }
    }
}
