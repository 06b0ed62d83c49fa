/*
 * Defines a type with an optional DEFAULT-VALIDITY attribute and two required child values, a
 * float and an int, and maps it to and from XML. The attribute is written only when its Specified
 * flag is set, and the DEFAULT_VALIDITY setter sets that flag, so assigning a value is enough for
 * it to be emitted. FromXml walks the attribute list itself, then reads BaseFloat and BaseInt in
 * that fixed order through the shared XmlScanner, throwing when either is missing. ToXml is
 * virtual, while FromXml is static and builds a TBase.
 */
namespace ZenteLor {
    using System.Xml;
    using XmlHelper;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    public class TBase {
        /// <summary>
        /// When false, DEFAULT-VALIDITY is left out of the output, whatever m_DEFAULT_VALIDITY
        /// holds.
        /// </summary>
        protected bool m_DEFAULT_VALIDITYSpecified;

        /// <summary>
        /// Starts at NOT_VALID with the flag false, so a new object writes no attribute.
        /// </summary>
        protected DEFAULT_VALIDITY m_DEFAULT_VALIDITY =
        ZenteLor.DEFAULT_VALIDITY.NOT_VALID;

        public DEFAULT_VALIDITY DEFAULT_VALIDITY {
            get {
                return this.m_DEFAULT_VALIDITY;
            }
            set {
                this.m_DEFAULT_VALIDITY = value;
                this.m_DEFAULT_VALIDITYSpecified = true;
            }
        }

        /// <summary>
        /// Clearing this flag suppresses the attribute on output without resetting the stored
        /// value.
        /// </summary>
        public bool DEFAULT_VALIDITYSpecified {
            get {
                return this.m_DEFAULT_VALIDITYSpecified;
            }
            set {
                this.m_DEFAULT_VALIDITYSpecified = value;
            }
        }

        // Base Type
        protected float m_BaseFloat;

        public float BaseFloat {
            get {
                return this.m_BaseFloat;
            }
            set {
                this.m_BaseFloat = value;
            }
        }

        // Base Type
        protected int m_BaseInt;

        public int BaseInt {
            get {
                return this.m_BaseInt;
            }
            set {
                this.m_BaseInt = value;
            }
        }

        internal virtual void ToXml(XmlStreamWriter sbXml, string sTag, string sType) {
            // The 20 covers " DEFAULT-VALIDITY=\"" (19 characters) plus the closing quote, on top
            // of the opening-tag room of 5 + tag length.
            int nEnsure = 5 + sTag.Length + 20 + 13;
            sbXml.Ensure((uint)nEnsure);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            if (m_DEFAULT_VALIDITYSpecified) {
                sbXml.InternalAppend(" DEFAULT-VALIDITY=\"");
                // Only values below 4 are looked up in EnumLabels.aDEFAULT_VALIDITY; any other
                // value writes empty quotes for the attribute.
                if ((int)m_DEFAULT_VALIDITY < 4) sbXml.Append(EnumLabels.aDEFAULT_VALIDITY[(int)m_DEFAULT_VALIDITY]);
                sbXml.InternalAppend('"');
            }
            sbXml.InternalAppend(">\r\n");
            sbXml.Append("<BaseFloat>");
            // XmlConvert.ToString gives the culture-independent XML Schema form of the float, for
            // example "1.5" for 1.5 and "INF" for positive infinity.
            sbXml.Append(System.Xml.XmlConvert.ToString(m_BaseFloat));
            sbXml.Append("</BaseFloat>\r\n");
            sbXml.Append("<BaseInt>");
            sbXml.Append(m_BaseInt);
            sbXml.Append("</BaseInt>\r\n");
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend(">\r\n");
        }

        /// <summary>
        /// Expects the scanner just after the element name, before any attributes, and walks those
        /// attributes itself to pick out DEFAULT-VALIDITY.
        /// </summary>
        internal unsafe static TBase FromXml(XmlScanner s, out bool bScanEndTag) {
            TBase obj = new TBase();
            bool bDEFAULT_VALIDITYSet = false;
            while (true) {
                s.SkipWhitespace();
                s.Ensure(17);

                // m_sCurAttr names the attribute being examined while the loop runs and is cleared
                // once the tag's attributes are done.
                s.m_sCurAttr = "DEFAULT-VALIDITY";
                // Matches "DEFAULT-VALIDITY=" as 16 characters in eight 32-bit pairs plus '=' at
                // offset 16, which is why 17 characters are ensured and the index then moves by
                // 17.
                if (((ushort*)(s.m_aw))[s.m_dwIdx + 0] == 'D' && (
                    *(uint*)&((ushort*)(s.m_aw))[s.m_dwIdx + 0] -
                        (((uint)'D')|((uint)'E')<<16) == 0 &&
                    *(uint*)&((ushort*)(s.m_aw))[s.m_dwIdx + 2] -
                      (((uint)'F')|((uint)'A')<<16) == 0 &&
                    *(uint*)&((ushort*)(s.m_aw))[s.m_dwIdx + 4] -
                        (((uint)'U')|((uint)'L')<<16) == 0 &&
                    *(uint*)&((ushort*)(s.m_aw))[s.m_dwIdx + 6] -
                        (((uint)'T')|((uint)'-')<<16) == 0 &&
                    *(uint*)&((ushort*)(s.m_aw))[s.m_dwIdx + 8] -
                        (((uint)'V')|((uint)'A')<<16) == 0 &&
                    *(uint*)&((ushort*)(s.m_aw))[s.m_dwIdx + 10] -
                        (((uint)'L')|((uint)'I')<<16) == 0 &&
                    *(uint*)&((ushort*)(s.m_aw))[s.m_dwIdx + 12] -
                        (((uint)'D')|((uint)'I')<<16) == 0 &&
                    *(uint*)&((ushort*)(s.m_aw))[s.m_dwIdx + 14] -
                        (((uint)'T')|((uint)'Y')<<16) == 0 &&
                    ((ushort*)(s.m_aw))[s.m_dwIdx + 16] - '=' == 0)) {
                    s.m_dwIdx = (uint)(s.m_dwIdx + 17);
                    // A second DEFAULT-VALIDITY on the same tag throws AttributeAlreadyDefined
                    // instead of overwriting the first.
                    if (bDEFAULT_VALIDITYSet) {
                        throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined,
                                    "DEFAULT-VALIDITY");
                    }
                    // GetAttrEnumValue gets the same label table that ToXml writes from. The flag
                    // is set so that the attribute is written again on output.
                    obj.m_DEFAULT_VALIDITY = (DEFAULT_VALIDITY)
                            s.GetAttrEnumValue(EnumLabels.aDEFAULT_VALIDITY);
                    obj.m_DEFAULT_VALIDITYSpecified = true;
                    bDEFAULT_VALIDITYSet = true;
                }
                else if (((ushort*)(s.m_aw))[s.m_dwIdx] == '>' ||
                    (((ushort*)(s.m_aw))[s.m_dwIdx] == '/' && ((ushort*)(s.m_aw))[s.m_dwIdx + 1] == '>'))
                    break;
                else
                    s.SkipAttribute();
            }
            s.m_sCurAttr = null;
            bScanEndTag = true;
            // A plain '>' leaves bScanEndTag true. Otherwise the result of bCloseTag is used,
            // telling the caller whether an end tag must be scanned.
            if (((ushort*)(s.m_aw))[s.m_dwIdx] == '>')
                s.m_dwIdx++;
            else
                bScanEndTag = s.bCloseTag();
            s.SkipWhitespace();
            ++s.m_nTOS;
            s.m_asTagStack[s.m_nTOS] = "BaseFloat";
            s.Ensure(11);
            // After '<', the character at offset 5 is tested first to tell BaseFloat from BaseInt
            // cheaply. Then "BaseFloat" is compared in pairs with bIsEndOfName(10), and a missing
            // BaseFloat throws ElementNotOptional.
            if (!(s.m_aw[s.m_dwIdx] == '<' && 
                s.m_aw[s.m_dwIdx + 5] == 'F' && (
                *(uint*)&s.m_aw[s.m_dwIdx + 1] -
                    (((uint)'B') | ((uint)'a') << 16) == 0 &&
                *(uint*)&s.m_aw[s.m_dwIdx + 3] -
                    (((uint)'s') | ((uint)'e') << 16) == 0 &&
                *(uint*)&s.m_aw[s.m_dwIdx + 5] -
                    (((uint)'F') | ((uint)'l') << 16) == 0 &&
                *(uint*)&s.m_aw[s.m_dwIdx + 7] -
                    (((uint)'o') | ((uint)'a') << 16) == 0 &&
                s.m_aw[s.m_dwIdx + 9] - 't' == 0 &&
                s.bIsEndOfName(10))))
                throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "BaseFloat");
            s.m_dwIdx += 10;
            s.SkipAttributes();
            // GetSingle reads the element text as the float once any attributes have been skipped.
            obj.m_BaseFloat = s.GetSingle();
            s.Ensure(12);
            // The end tag "</BaseFloat" is 11 characters, so 12 are ensured to include the '>'
            // test; a mismatch goes to SkipUnknownElements.
            if ((
                *(uint*)&s.m_aw[s.m_dwIdx] -
                    (((uint)'<') | ((uint)'/') << 16) != 0 ||
                *(uint*)&s.m_aw[s.m_dwIdx + 2] -
                    (((uint)'B') | ((uint)'a') << 16) != 0 ||
                *(uint*)&s.m_aw[s.m_dwIdx + 4] -
                    (((uint)'s') | ((uint)'e') << 16) != 0 ||
                *(uint*)&s.m_aw[s.m_dwIdx + 6] -
                    (((uint)'F') | ((uint)'l') << 16) != 0 ||
                *(uint*)&s.m_aw[s.m_dwIdx + 8] -
                    (((uint)'o') | ((uint)'a') << 16) != 0 ||
                s.m_aw[s.m_dwIdx + 10] - 't' != 0))
                s.SkipUnknownElements("BaseFloat");
            s.m_dwIdx += 11;
            if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++;
            else s.CloseTag();
            s.SkipWhitespace();

            // Pop then push swaps the top tag-stack entry from BaseFloat to BaseInt at the same
            // depth.
            --s.m_nTOS;
            ++s.m_nTOS;
            s.m_asTagStack[s.m_nTOS] = "BaseInt";
            s.Ensure(9);
            // The same check for "<BaseInt": 8 characters with the end-of-name test at 8, so 9 are
            // ensured. BaseInt must be the next element after BaseFloat or this throws.
            if (!(s.m_aw[s.m_dwIdx] == '<' && 
                s.m_aw[s.m_dwIdx + 5] == 'I' && (
                *(uint*)&s.m_aw[s.m_dwIdx + 1] -
                    (((uint)'B') | ((uint)'a') << 16) == 0 &&
                *(uint*)&s.m_aw[s.m_dwIdx + 3] -
                    (((uint)'s') | ((uint)'e') << 16) == 0 &&
                *(uint*)&s.m_aw[s.m_dwIdx + 5] -
                    (((uint)'I') | ((uint)'n') << 16) == 0 &&
                s.m_aw[s.m_dwIdx + 7] - 't' == 0 &&
                s.bIsEndOfName(8))))
                throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "BaseInt");
            s.m_dwIdx += 8;
            s.SkipAttributes();
            obj.m_BaseInt = s.GetInt32();
            s.Ensure(10);
            // Matches "</BaseInt" (9 characters), with one more character ensured for the '>' test
            // before the 9-character advance.
            if ((
                *(uint*)&s.m_aw[s.m_dwIdx] -
                 (((uint) '<') | ((uint) '/') << 16) != 0 ||

                *(uint*)&s.m_aw[s.m_dwIdx + 2] -
                    (((uint)'B') | ((uint)'a') << 16) != 0 ||
                *(uint*)&s.m_aw[s.m_dwIdx + 4] -
                    (((uint)'s') | ((uint)'e') << 16) != 0 ||
                *(uint*)&s.m_aw[s.m_dwIdx + 6] -
                    (((uint)'I') | ((uint)'n') << 16) != 0 ||
                s.m_aw[s.m_dwIdx + 8] - 't' != 0))
                s.SkipUnknownElements("BaseInt");
            s.m_dwIdx += 9;
            if (s.m_aw[s.m_dwIdx] == '>') s.m_dwIdx++;
            else s.CloseTag();
            s.SkipWhitespace();

            // Pops the BaseInt entry, leaving the tag stack at the depth it had on entry.
            --s.m_nTOS;
            return obj;
        }
   }
}
