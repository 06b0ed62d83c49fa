/*
 * Supplies shared enum-to-label tables and the TSub1 type, which writes itself as XML text and
 * reads itself back by scanning a raw UTF-16 character buffer. ToXml emits the start tag, with
 * xsi:type and DEFAULT-VALIDITY when needed, then BaseFloat, BaseInt and, when non-null,
 * Sub1String. FromXml walks the same layout in the same fixed order through an XmlScanner:
 * attributes first, then each child matched at the scanner's cursor m_dwIdx. Both directions treat
 * the DEFAULT_VALIDITY value as an index into EnumLabels.aDEFAULT_VALIDITY, so that array's order
 * must follow the enum's.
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



namespace MELRELOR {
    /// <summary>
    /// Label tables indexed by an enum's integer value: entry i is the XML text for enum value i.
    /// Inserting, removing or reordering entries changes which text is written and which value a
    /// parsed label produces. The arrays are static and writable, so every reader and writer shares
    /// them.
    /// </summary>
    internal static class EnumLabels {
        /// <summary>
        /// Four entries, which is why the writers test the value against 4 before indexing;
        /// aVALIDITY holds the same labels in a separate array.
        /// </summary>
        internal static string[] aDEFAULT_VALIDITY = new[] {"VALID","NOT-VALID","NOT-DEFINED","NOT-AVAILABLE"};
        internal static string[] aVALIDITY = new[] {"VALID","NOT-VALID","NOT-DEFINED","NOT-AVAILABLE"};
        internal static string[] aTYPE = new[] {"MOST-SIGNIFICANT-BYTE-FIRST", "MOST-SIGNIFICANT-BYTE-LAST"};
        internal static string[] aINTERVAL_TYPE = new[] {"OPEN","CLOSED","INFINITE"};
        internal static string[] aMO_CT_KIND_T = new[] {"CSADP","DO_EXT","GENERAL","CNT","INFO"};
        internal static string[] aMO_ACTION_MEMBER_TYPE_T = new[] {"IN","OUT","INOUT"};
        internal static string[] aMO_ACCESS_MODE_MODE_T = new[] {"EXPLICIT","IMPLICIT","QUEUED"};
        internal static string[] aMO_MEMORY_ALLOCATION_T = new[] {"ConstantMemory", "PerInstanceParameter", "SharedParameter", "StaticMemory", "PerInstanceMemory"};
        internal static string[] aMO_NV_INIT_T = new[] {"InitialisationAfterFlashing","NoInitialisationAfterFlashing"};
        internal static string[] aMO_INTERFACE_STATE_T = new[] {"Inactive","Active","Deprecated"};
        internal static string[] aMO_DIAGIDX_TYPE_T = new[] {"noDfc", "noFid", "noSrv6"};
        internal static string[] aMO_IUMPR_TREATMENT_TYPE_T = new[] {"NoIUMPR","API_without_Condition","API_with_Condition","CENTRAL"};
        internal static string[] aSW_ENTITY_TYPE_T = new[] {"online", "parameter", "map", "axis", "cBase", "cPointer"};
        internal static string[] aSW_COMPLEX_TYPE_KIND_T = new[] {"STRUCT", "UNION", "ENUM", "CLASS"};
        internal static string[] aSW_MAPPING_SCHEME_MAPPING_KIND_T = new[] {"axisDefine", "axisDefineV", "structMemberDefine", "structMemberDefineViaPtr", "logicalBitDefine", "structDataVariant"};
        internal static string[] aSW_MAPPING_SCHEME_MAPPINGELEMENT_KIND_T = new[] {"values", "axisSize", "axisValues", "axisSize_axisValues", "axisOnline", "axisOffset", "axisShift", "axisDistance", "byteMapFactor", "axisInterpolationResult", "finalInterpolationResult", "identification", "cMember", "reserved"};
        internal static string[] aSW_MAPPING_SCHEME_DATA_TYPE_KIND_T = new[] {"GMType","GMIIType","ZFType","SiefuzzyType","level1Type","builtinType"};
        internal static string[] aSW_DATASPACE_KIND_T = new[] {"RefArray","DSBase","DSDuplicate"};
        internal static string[] aSYSTEMCONST_CATEGORY_T = new[] {"ADJUSTABLE","FIXED","DEPENDENT"};
        internal static string[] aVARIABLE_CATEGORY_T = new[] {"CARRIER", "VAL_BLK", "ASCII"};
        internal static string[] aCALPRM_CATEGORY_T = new[] {"PARAM","VAL_BLK","ASCII","CURVE","MAP","CUBOID","ACTION_PARAM"};
        internal static string[] aAXIS_INDIVIDUAL_CATEGORY_T = new[] {"EMBEDDED","VIRTUAL"};
        internal static string[] aMEM_PRG_TYPE_T = new[] {"CODE", "DATA", "OFFLINE-DATA", "VARIABLES", "SERAM", "RESERVED", "CALIBRATION-VARIABLES", "EXCLUDE-FROM-FLASH"};
        internal static string[] aMEM_TYPE_T = new[] {"RAM", "EEPROM", "EPROM", "ROM", "REGISTER", "FLASH"};
        internal static string[] aMEM_ATTR_T = new[] {"INTERN","EXTERN"};
        internal static string[] aDEPOSIT_T = new[] {"ABSOLUTE","DIFFERENCE"};
        internal static string[] aMONOTONY_T = new[] {"INCREASING","DECREASING","STRICTLY-INCREASING","STRICTLY-DECREASING","MONOTONOUS","STRICTLY-MONOTONOUS","NOT-MONOTONOUS"};
        internal static string[] aEXT_ENTITY_TYPE_T = new[] {"Online", "Parameter", "Curve", "Map", "Cuboid", "Com_Axis", "Std_Axis", "Fix_Axis"};
        internal static string[] aEXT_VARIABLE_TYPE_T = new[] {"Normal", "Diag_Idx", "NVData", "WriteOnly", "WriteOnly_ETK", "EEPROM", "VirtualMeasurement"};
        internal static string[] aSIMPLE_CONNECTION_TRANSFORM_TYPE_T = new[] {"NoTransformation","LogicalNot","OnesComplement"};
        internal static string[] aOPERATOR_T = new[] {"ADD", "SUB", "MUL", "DIV", "MOD", "NEG", "AND", "OR", "NOT", "BIT_AND", "BIT_OR", "BIT_XOR", "BIT_NOT", "SHIFT_LEFT", "SHIFT_RIGHT", "EQU", "NEQ", "LSS", "LSQ", "GTR", "GEQ"};
        internal static string[] aARITHMETIC_OPERATOR_T = new[] {"ADD", "SUB", "MUL", "DIV", "MOD", "NEG"};
        internal static string[] aBOOLEAN_OPERATOR_T = new[] {"AND","OR"};
        internal static string[] aLOGICAL_OPERATOR_T = new[] {"AND", "OR", "NOT"};
        internal static string[] aBIT_OPERATOR_T = new[] {"BIT_AND", "BIT_OR", "BIT_XOR", "BIT_NOT", "SHIFT_LEFT", "SHIFT_RIGHT"};
        internal static string[] aCOMPARISON_OPERATOR_T = new[] {"EQU","NEQ","LSS","LSQ","GTR","GEQ"};
        internal static string[] aCALIB_ACCESS_T = new[] {"NOT-ACCESSIBLE", "READ-ONLY", "READ-WRITE"};
        internal static string[] aVISIBILITY_T = new[] {"VISIBLE","INVISIBLE","UNDEFINED"};
        internal static string[] aSERVICE_ACCESS_USAGE_T = new[] {"ReadOnly","WriteOnly","ReadWrite"};
        internal static string[] aSERVICE_ARGUMENT_DIRECTION_T = new[] {"In","Out","InOut"};
        internal static string[] aSERVICE_CATEGORY_T = new[] {"Standard","Process"};
    }


}

namespace ZenteLor {
    /// <summary>
    /// Adds one optional string to the fields inherited from TBase; null means Sub1String is not
    /// written, or was not found when read.
    /// </summary>
    public class TSub1 : TBase {
        protected string m_Sub1String;
        public string Sub1String { 
            get { return this.m_Sub1String; }
            set { this.m_Sub1String = value; }
        }

        /// <summary>
        /// Writes the element named sTag in the order FromXml expects. sType is the type name the
        /// caller expects, and it decides whether xsi:type is needed.
        /// </summary>
        internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType) {

            // Reserves room for the start tag as the tag length plus 5, plus a fixed 50 (20 + 13 +
            // 5 + 12); for sTag "Item" that requests 4 + 5 + 50 = 59 characters before the
            // InternalAppend calls.
            int iStk=sTag.Length+5;
            iStk += 20 + 13 + 5 + 12;
            sbXml.Ensure((uint)iStk);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // When the caller's expected type name is not TSub1, the element records its concrete
            // type in xsi:type.
            if(sType != "TSub1") {
                sbXml.InternalAppend(" xsi:type=\"TSub1\"");
            }
            // The attribute is written only when the Specified flag is set, and FromXml sets that
            // flag when it reads the attribute. A value of 4 or more writes an empty value between
            // the quotes.
            if (this.m_DEFAULT_VALIDITYSpecified) {
                sbXml.InternalAppend(" DEFAULT-VALIDITY=\"");
                if ((int)m_DEFAULT_VALIDITY < 4) { sbXml.Append(EnumLabels.aDEFAULT_VALIDITY[(int)m_DEFAULT_VALIDITY]); }
                sbXml.InternalAppend('\"');
            }
            sbXml.InternalAppend('>', '\r', '\n');
            // The children come in fixed order. The float goes through XmlConvert.ToString for
            // culture-independent text, and the int is appended directly.
            sbXml.Append("<BaseFloat>"); sbXml.Append(XmlConvert.ToString(m_BaseFloat)); sbXml.Append("</BaseFloat>\r\n");
            sbXml.Append("<BaseInt>"); sbXml.Append(this.m_BaseInt); sbXml.Append("</BaseInt>\r\n");
            // Skipping a null string keeps the output readable by FromXml, where Sub1String is the
            // one child whose absence is not an error; only this value goes through EncodeAppend.
            if (this.m_Sub1String != null) { sbXml.Append("<Sub1String>"); sbXml.EncodeAppend(this.m_Sub1String); sbXml.Append("</Sub1String>\r\n"); }
            sbXml.Ensure((uint)(5+sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        /// <summary>
        /// Parses a TSub1 once the scanner is past the start-tag name. m_aw is read as UTF-16 code
        /// units and m_dwIdx counts characters, so each byte address is m_aw + m_dwIdx * 2 (the
        /// &lt;&lt; 1). Names are matched by reading two characters at a time as a uint, XORing
        /// each pair with a packed constant and ORing the results, so the expression is zero only
        /// when every pair matches.
        /// </summary>
        internal unsafe static TSub1 FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag) {
            TSub1 lclNew = new TSub1();
            // Set after the first DEFAULT-VALIDITY, so a second one throws AttributeAlreadyDefined
            // instead of overwriting the value.
            Boolean bOptional_DEFAULT_VALIDITY = false;

            /* Get attributes */
            while(true) {
                s.SkipWhitespace();
                // Requests the 17 characters the test below reads: eight uint reads cover
                // characters 0 to 15 and the final ushort covers 16. The single-character test
                // placed first rejects most other attributes before the OR chain runs.
                s.Ensure(17);
                s.m_sCurAttr="DEFAULT-VALIDITY";
                if(*(short*)((nint)s.m_aw+(uint)(s.m_dwIdx<<1)) == 68 && ((*(uint*)((nint)s.m_aw+(uint)(s.m_dwIdx<<1)) ^ 4522052u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+2)<<1)) ^ 4259910u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+4)<<1)) ^ 4980821u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+6)<<1)) ^ 2949204u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+8)<<1)) ^ 4259926u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+10)<<1)) ^ 4784204u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+12)<<1)) ^ 4784196u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+14)<<1)) ^ 5832788u)| (*(ushort*)((nint)s.m_aw+(uint)((s.m_dwIdx+16)<<1)) ^ 61u)) == 0) {
                    // On a match the cursor moves past all 17 characters, and the index that
                    // GetAttrEnumValue returns is cast straight to DEFAULT_VALIDITY.
                    s.m_dwIdx += 17;
                    if (bOptional_DEFAULT_VALIDITY) { throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DEFAULT-VALIDITY"); }
                    lclNew.m_DEFAULT_VALIDITY=(DEFAULT_VALIDITY)s.GetAttrEnumValue(EnumLabels.aDEFAULT_VALIDITY);
					lclNew.m_DEFAULT_VALIDITYSpecified = true;
                    bOptional_DEFAULT_VALIDITY=true;
                    continue;
                }
                // The loop exits only on one of two end-of-start-tag patterns, either one
                // character or a two-character pair. Any other text goes to SkipAttribute and the
                // loop retries, so unknown attributes are ignored.
                if(*(short*)((nint)s.m_aw+(uint)(s.m_dwIdx<<1)) == 62 || *(short*)((nint)s.m_aw+(uint)(s.m_dwIdx<<1)) == 47 && *(short*)((nint)s.m_aw+((1+s.m_dwIdx)<<1)) == 62) break;
                /* Unknown attribute */
                s.SkipAttribute();
            } /* while */
            s.m_sCurAttr=null;
            bScanEndTag = true;
            // bScanEndTag is true when the single-character terminator was consumed here;
            // otherwise bCloseTag decides the value handed back to the caller.
            if (*(short*)((nint)s.m_aw+(uint)(s.m_dwIdx<<1)) == 62) { s.m_dwIdx += 1; } else { bScanEndTag = s.bCloseTag(); }
            s.SkipWhitespace();
            // Each child pushes its name on m_asTagStack while it is parsed and pops it afterward.
            // The pop runs only on the normal path, so a thrown exception leaves the entry pushed.
            s.m_nTOS++; s.m_asTagStack[s.m_nTOS]="BaseFloat";
            // Eleven characters: ten for the opening-name comparison and one more for the position
            // bIsEndOfName(10) inspects.
            s.Ensure(11);
            if(*(short*)((nint)s.m_aw+(uint)(s.m_dwIdx<<1)) == 60 && *(short*)((nint)s.m_aw+(uint)((5+s.m_dwIdx)<<1)) == 70 && ((*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+1)<<1)) ^ 6357058u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+3)<<1)) ^ 6619251u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+5)<<1)) ^ 7077958u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+7)<<1)) ^ 6357103u)| (*(ushort*)((nint)s.m_aw+(uint)((s.m_dwIdx+9)<<1)) ^ 116u)) == 0 && s.bIsEndOfName(10))
            {
                s.m_dwIdx += 10; s.SkipAttributes();
                lclNew.m_BaseFloat = s.GetSingle();
                s.Ensure(12);
                // The closing name is compared over 11 characters. SkipUnknownElements runs only
                // on a mismatch, but the advance by 11 happens on both paths, so the cursor is
                // expected to sit at the closing name afterwards.
                if((((*(uint*)((nint)s.m_aw+(uint)(s.m_dwIdx<<1)) ^ 3080252u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+2)<<1)) ^ 6357058u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+4)<<1)) ^ 6619251u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+6)<<1)) ^ 7077958u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+8)<<1)) ^ 6357103u)| (*(ushort*)((nint)s.m_aw+(uint)((s.m_dwIdx+10)<<1)) ^ 116u)) != 0)
                ) { s.SkipUnknownElements("BaseFloat"); }
                s.m_dwIdx += 11;
                if (*(short*)((nint)s.m_aw+(uint)(s.m_dwIdx<<1)) == 62) { s.m_dwIdx += 1; } else { s.CloseTag(); }
                s.SkipWhitespace();
            }
            else { throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "BaseFloat"); }
            s.m_nTOS--;
            // BaseInt repeats the BaseFloat pattern with shorter windows, 9 characters for the
            // opening test (8 name characters plus the end-of-name check) and 10 for the closing
            // one, and reads its content with GetInt32.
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
            // Sub1String is read the same way but is optional: if its name is not at the cursor,
            // nothing is thrown and m_Sub1String stays null. It requests 12 characters and
            // advances 11, then requests 13 and advances 12 for the closing name.
            s.m_nTOS++; s.m_asTagStack[s.m_nTOS]="Sub1String";
            s.Ensure(12);
            if(*(short*)((nint)s.m_aw+(uint)(s.m_dwIdx<<1)) == 60 && *(short*)((nint)s.m_aw+(uint)((5+s.m_dwIdx)<<1)) == 83 && ((*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+1)<<1)) ^ 7667795u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+3)<<1)) ^ 3211362u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+5)<<1)) ^ 7602259u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+7)<<1)) ^ 6881394u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+9)<<1)) ^ 6750318u)) == 0 && s.bIsEndOfName(11))
            {
                s.m_dwIdx += 11; s.SkipAttributes();
                lclNew.m_Sub1String = s.GetString();
                s.Ensure(13);
                if((((*(uint*)((nint)s.m_aw+(uint)(s.m_dwIdx<<1)) ^ 3080252u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+2)<<1)) ^ 7667795u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+4)<<1)) ^ 3211362u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+6)<<1)) ^ 7602259u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+8)<<1)) ^ 6881394u)| (*(uint*)((nint)s.m_aw+(uint)((s.m_dwIdx+10)<<1)) ^ 6750318u)) != 0)
                ) { s.SkipUnknownElements("Sub1String"); }
                s.m_dwIdx += 12;
                if (*(short*)((nint)s.m_aw+(uint)(s.m_dwIdx<<1)) == 62) { s.m_dwIdx += 1; } else { s.CloseTag(); }
                s.SkipWhitespace();
            }
            // This last pop balances the last push, so m_nTOS is back at its entry value when no
            // exception occurred.
            s.m_nTOS--;
            return(lclNew);
        }
    }
}
