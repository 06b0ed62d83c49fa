/*
 * Writes and reads the XML form of a coded value list: VALUES_CODED_T holds an ordered mix of VF
 * references, plain V doubles and VC calculated values, and VC_T holds an optional last calculated
 * value plus a FORMULA. Each ToXml writes the opening tag, the children in a fixed order and the
 * closing tag, every line ending in CRLF. Each FromXml starts with the scanner just past the
 * element name, consumes attributes and the tag close, then matches children by literal text at
 * the scanner index. While a child is being tried, its name is pushed on the scanner's tag stack.
 * The out flag tells the caller whether an end tag still has to be consumed.
 */
namespace MELRELOR {

    /// <summary>
    /// Helpers that read UTF-16 characters straight from the scanner buffer m_aw at index m_dwIdx,
    /// without moving the index.
    /// </summary>
    internal static class ScanText {

        internal static unsafe char CurrentChar(XmlHelper.XmlScanner s) {
            return ((char*)s.m_aw)[s.m_dwIdx];
        }

        /// <summary>
        /// Compares sText character by character from the current index and stops at the first
        /// mismatch; an empty sText gives true. Callers in this file call Ensure with at least
        /// sText.Length first.
        /// </summary>
        internal static unsafe bool IsAt(XmlHelper.XmlScanner s, string sText) {
            char* pw = (char*)s.m_aw + s.m_dwIdx;
            for (int i = 0; i < sText.Length; i++) {
                if (pw[i] != sText[i]) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Called once the end-tag name has been stepped over. A '&gt;' right there is consumed
        /// directly; anything else is left to the scanner's CloseTag. The trailing whitespace skip
        /// leaves the index on the next sibling's '&lt;'.
        /// </summary>
        internal static void FinishTag(XmlHelper.XmlScanner s) {
            if (CurrentChar(s) == '>') {
                s.m_dwIdx++;
            } else {
                s.CloseTag();
            }
            s.SkipWhitespace();
        }
    }

    public class VC_T {

        protected double m_LAST_CALCULATED_VALUE;
        /// <summary>
        /// A double cannot be null, so this flag records whether the element is present; ToXml
        /// writes the value only when the flag is true.
        /// </summary>
        protected bool m_LAST_CALCULATED_VALUESpecified;
        protected FORMULA_T m_FORMULA;

        public double LAST_CALCULATED_VALUE {
            get {
                return this.m_LAST_CALCULATED_VALUE;
            }
            // Any assignment, including 0, marks the value present.
            set {
                this.m_LAST_CALCULATED_VALUE = value;
                this.m_LAST_CALCULATED_VALUESpecified = true;
            }
        }
        
        public bool LAST_CALCULATED_VALUESpecified {
            get {
                return this.m_LAST_CALCULATED_VALUESpecified;
            }
            // Setting false suppresses output but keeps the stored number.
            set {
                this.m_LAST_CALCULATED_VALUESpecified = value;
            }
        }
        
        public FORMULA_T FORMULA {
            get {
                return this.m_FORMULA;
            }
            set {
                this.m_FORMULA = value;
            }
        }

        internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag) {
            // 5 + length covers the longer closing form, '<', '/', name, '>', CR and LF; for "VC"
            // that is the 7 characters of "</VC>" plus CRLF.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
            if (this.m_LAST_CALCULATED_VALUESpecified) {
                sbXml.Append("<LAST-CALCULATED-VALUE>");
                // XmlConvert gives a culture-invariant number, matching what the parser reads
                // back.
                sbXml.Append(System.Xml.XmlConvert.ToString(this.m_LAST_CALCULATED_VALUE));
                sbXml.Append("</LAST-CALCULATED-VALUE>\r\n");
            }
            if (this.m_FORMULA != null) {
                this.m_FORMULA.ToXml(sbXml, "FORMULA");
            }
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        /// <summary>
        /// The scanner is positioned just after "&lt;VC" or a similar name. bScanEndTag comes back
        /// false when bSkipAttributesAndCloseTag reports no content, and then no children are read.
        /// </summary>
        internal static VC_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag) {
            VC_T oResult = new VC_T();
            bScanEndTag = true;
            if (ScanText.CurrentChar(s) == '>') {
                s.m_dwIdx++;
            } else {
                bScanEndTag = s.bSkipAttributesAndCloseTag();
            }
            s.SkipWhitespace();
            if (bScanEndTag) {
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "LAST-CALCULATED-VALUE";
                // 23 covers the 22 characters of "<LAST-CALCULATED-VALUE" plus the one after them,
                // which bIsEndOfName(22) inspects so the whole name must match and not only a
                // prefix.
                s.Ensure(23);
                if (ScanText.IsAt(s, "<LAST-CALCULATED-VALUE") && s.bIsEndOfName(22u)) {
                    s.m_dwIdx += 22u;
                    s.SkipAttributes();
                    oResult.m_LAST_CALCULATED_VALUE = s.GetDouble();
                    oResult.m_LAST_CALCULATED_VALUESpecified = true;
                    s.Ensure(24);
                    // If the end tag is not directly next, SkipUnknownElements moves past the
                    // unexpected content. The fixed 23-character step then passes
                    // "</LAST-CALCULATED-VALUE".
                    if (!ScanText.IsAt(s, "</LAST-CALCULATED-VALUE")) {
                        s.SkipUnknownElements("LAST-CALCULATED-VALUE");
                    }
                    s.m_dwIdx += 23u;
                    ScanText.FinishTag(s);
                }
                // The pop pairs with the push at the start of this child, so the stack depth is
                // unchanged before the next child is tried.
                s.m_nTOS--;

                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "FORMULA";
                s.Ensure(9);
                // FORMULA has no fallback: if it is not at the current position, parsing stops
                // with ElementNotOptional. When the VC element itself was self-closing this block
                // is skipped, so no exception is raised.
                if (ScanText.IsAt(s, "<FORMULA") && s.bIsEndOfName(8u)) {
                    s.m_dwIdx += 8u;
                    bool bFormulaEndTag;
                    oResult.m_FORMULA = FORMULA_T.FromXml(s, out bFormulaEndTag);
                    // A self-closing FORMULA has no end tag, so only whitespace is skipped.
                    if (bFormulaEndTag) {
                        s.Ensure(10);
                        if (!ScanText.IsAt(s, "</FORMULA")) {
                            s.SkipUnknownElements("FORMULA");
                        }
                        s.m_dwIdx += 9u;
                        ScanText.FinishTag(s);
                    } else {
                        s.SkipWhitespace();
                    }
                } else {
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "FORMULA");
                }
                s.m_nTOS--;
            }
            return oResult;
        }
    }

    public class VALUES_CODED_T {

        /// <summary>
        /// Items are in document order and are a DDX_REF_T or one of the types chosen at the VF
        /// branch, a boxed double, or a VC_T.
        /// </summary>
        protected System.Collections.Generic.List<object> m_Choice;

        public System.Collections.Generic.List<object> Choice {
            get {
                return this.m_Choice;
            }
            set {
                this.m_Choice = value;
            }
        }

        internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag) {
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
            if (this.m_Choice != null) {
                // Each item is tested against the three kinds in turn, and an item matching none
                // is written as nothing. A double must be boxed as double exactly; a boxed int or
                // float is not written.
                foreach (object oItem in this.m_Choice) {
                    DDX_REF_T oRef = oItem as DDX_REF_T;
                    if (oRef != null) {
                        oRef.ToXml(sbXml, "VF", "DDX_REF_T");
                    }
                    if (oItem is double) {
                        sbXml.Append("<V>");
                        sbXml.Append(System.Xml.XmlConvert.ToString((double)oItem));
                        sbXml.Append("</V>\r\n");
                    }
                    VC_T oCalculated = oItem as VC_T;
                    if (oCalculated != null) {
                        oCalculated.ToXml(sbXml, "VC");
                    }
                }
            }
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        /// <summary>
        /// Each loop pass tries VF, then V, then VC at the current index and takes the first that
        /// matches, so one pass adds at most one item. For the children V, VF, V the list becomes
        /// double, reference, double.
        /// </summary>
        internal static VALUES_CODED_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag) {
            VALUES_CODED_T oResult = new VALUES_CODED_T();
            bScanEndTag = true;
            if (ScanText.CurrentChar(s) == '>') {
                s.m_dwIdx++;
            } else {
                bScanEndTag = s.bSkipAttributesAndCloseTag();
            }
            s.SkipWhitespace();
            if (bScanEndTag) {
                while (true) {
                    object oItem = null;

                    s.m_nTOS++;
                    s.m_asTagStack[s.m_nTOS] = "VF";
                    s.Ensure(4);
                    if (ScanText.IsAt(s, "<VF") && s.bIsEndOfName(3u)) {
                        s.m_dwIdx += 3u;
                        bool bItemEndTag = true;
                        // GetXmlType yields the type name to build, with DDX_REF_T as the default.
                        // The if-chain maps each known name to its parser; a name not in the chain
                        // leaves oItem null.
                        string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        if (sType == "DDX_REF_T") {
                            oItem = DDX_REF_T.FromXml(s, out bItemEndTag);
                        } else if (sType == "MO_CT_T") {
                            oItem = MO_CT_T.FromXml(s, out bItemEndTag);
                        } else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
                            oItem = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bItemEndTag);
                        } else if (sType == "MO_ACTION-MEMBER-T") {
                            oItem = MO_ACTION_MEMBER_T.FromXml(s, out bItemEndTag);
                        } else if (sType == "MO_CNT-ELEM-REF_T") {
                            oItem = MO_CNT_ELEM_REF_T.FromXml(s, out bItemEndTag);
                        } else if (sType == "MO_CIP-CONFIGURATION_T") {
                            oItem = MO_CIP_CONFIGURATION_T.FromXml(s, out bItemEndTag);
                        } else if (sType == "MO_CONFIGURATION-BASE-VALUE_T") {
                            oItem = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bItemEndTag);
                        } else if (sType == "MO_DATA-VARIANT-CONFIG_T") {
                            oItem = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bItemEndTag);
                        } else if (sType == "MO_DATA-VARIANT_T") {
                            oItem = MO_DATA_VARIANT_T.FromXml(s, out bItemEndTag);
                        } else if (sType == "MO_CRITERION-VALUE_T") {
                            oItem = MO_CRITERION_VALUE_T.FromXml(s, out bItemEndTag);
                        } else if (sType == "MO_ENUM-TYPE-REF_T") {
                            oItem = MO_ENUM_TYPE_REF_T.FromXml(s, out bItemEndTag);
                        } else if (sType == "CONNECTION-POINT-REF_T") {
                            oItem = CONNECTION_POINT_REF_T.FromXml(s, out bItemEndTag);
                        } else if (sType == "RASTER-SETUP_T") {
                            oItem = RASTER_SETUP_T.FromXml(s, out bItemEndTag);
                        }
                        // A false flag means the VF element was self-closing, so no "</VF" is
                        // looked for.
                        if (bItemEndTag) {
                            s.Ensure(5);
                            if (!ScanText.IsAt(s, "</VF")) {
                                s.SkipUnknownElements("VF");
                            }
                            s.m_dwIdx += 4u;
                            ScanText.FinishTag(s);
                        } else {
                            s.SkipWhitespace();
                        }
                    }
                    s.m_nTOS--;

                    // V is tried only when VF gave nothing, which keeps the order VF, V, VC within
                    // one pass.
                    if (oItem == null) {
                        s.m_nTOS++;
                        s.m_asTagStack[s.m_nTOS] = "V";
                        s.Ensure(3);
                        if (ScanText.IsAt(s, "<V") && s.bIsEndOfName(2u)) {
                            s.m_dwIdx += 2u;
                            s.SkipAttributes();
                            // The double is boxed into the object list, which is what the double
                            // test in ToXml expects.
                            oItem = s.GetDouble();
                            s.Ensure(4);
                            if (!ScanText.IsAt(s, "</V")) {
                                s.SkipUnknownElements("V");
                            }
                            s.m_dwIdx += 3u;
                            ScanText.FinishTag(s);
                        }
                        s.m_nTOS--;
                    }

                    if (oItem == null) {
                        s.m_nTOS++;
                        s.m_asTagStack[s.m_nTOS] = "VC";
                        s.Ensure(4);
                        if (ScanText.IsAt(s, "<VC") && s.bIsEndOfName(3u)) {
                            s.m_dwIdx += 3u;
                            bool bCalculatedEndTag;
                            oItem = VC_T.FromXml(s, out bCalculatedEndTag);
                            if (bCalculatedEndTag) {
                                s.Ensure(5);
                                if (!ScanText.IsAt(s, "</VC")) {
                                    s.SkipUnknownElements("VC");
                                }
                                s.m_dwIdx += 4u;
                                ScanText.FinishTag(s);
                            } else {
                                s.SkipWhitespace();
                            }
                        }
                        s.m_nTOS--;
                    }

                    // No child matched at this position, so the sequence is over and the caller
                    // continues with whatever follows.
                    if (oItem == null) {
                        break;
                    }
                    // The list is created on the first item, so an element with no matching
                    // children leaves Choice null. ToXml then writes just the open and close tags.
                    if (oResult.m_Choice == null) {
                        oResult.m_Choice = new System.Collections.Generic.List<object>();
                    }
                    oResult.m_Choice.Add(oItem);
                }
                if (oResult.m_Choice != null) {
                    // TrimExcess shrinks capacity to the item count once parsing of this element
                    // is done.
                    oResult.m_Choice.TrimExcess();
                }
            }
            return oResult;
        }
    }
}
