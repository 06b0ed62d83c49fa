/*
 * Holds a choice between a plain double (child V) and a DDX_REF_T or one of the listed types
 * picked by GetXmlType (child VF), and converts it to and from XML. ToXml writes an attribute-free
 * wrapper with whichever child matches Choice. FromXml skips any wrapper attributes, tries V and
 * then VF, and stores the one value found; when the wrapper has content, a second value or no
 * value throws.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using XmlHelper;

namespace MELRELOR
{
public class V_VF_T
{
    /// <summary>
    /// Holds a boxed double or a DDX_REF_T instance; any other value, including null, produces an
    /// empty wrapper element.
    /// </summary>
    public object Choice
    {
        get { return this.m_Choice; }
        set { this.m_Choice = value; }
    }

    //=============================================================
    // Serializer
    //=============================================================
    internal void ToXml(XmlStreamWriter sbXml, string sTag)
    {
        // Only the tag is budgeted because the wrapper has no attributes; for tag X1 this reserves
        // 5 + 2 = 7 slots.
        uint ulLength = 5 + (uint)sTag.Length; // ">\r\n" + 5 (Tag)
        sbXml.Ensure(ulLength);

        sbXml.InternalAppend('<');
        sbXml.InternalAppend(sTag);

        sbXml.InternalAppend('>', '\r', '\n');
        

        // The double is unboxed by the pattern match and written with XmlConvert, independent of
        // the current culture.
        if (m_Choice is double cValue1)
        {
            sbXml.Append("<V>");
            sbXml.Append(XmlConvert.ToString(cValue1));
            sbXml.Append("</V>\r\n");
        }

        // DDX_REF_T is passed as the declared type so the object's own serializer can compare it
        // with its actual type, as MO_STRUCT_INSTANCE_MEMBER_T.ToXml does for xsi:type.
        DDX_REF_T cValue2 = m_Choice as DDX_REF_T;
        if (cValue2 != null)
            cValue2.ToXml(sbXml, "VF", "DDX_REF_T");


        sbXml.Ensure((uint)(5 + sTag.Length));
        sbXml.InternalAppend('<', '/');
        sbXml.InternalAppend(sTag);
        sbXml.InternalAppend('>', '\r', '\n');
    }


    //=============================================================
    // DeSerializer
    //=============================================================
    [SuppressMessage("Microsoft.Compiler", "CA1502:AvoidExcessiveComplexity")]
    internal static unsafe V_VF_T FromXml(XmlScanner s, out bool bScanEndTag)
    {
        V_VF_T obj = new V_VF_T();

        // A plain '>' means content follows; otherwise bSkipAttributesAndCloseTag skips the
        // wrapper's attributes and reports whether content follows.
        bScanEndTag = true;

        if (*(UInt16*)&s.m_aw[s.m_dwIdx] == '>')
        {
            s.m_dwIdx++;
        }
        else
        {
            bScanEndTag = s.bSkipAttributesAndCloseTag();
        }

        s.SkipWhitespace();
        if (bScanEndTag)
        {
            Object cValue1 = null;
            s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "V";
            {
                // V is tested first; three slots cover '<', V and the end-of-name character.
                s.Ensure(3);
                if (
                  (* (UInt16*)& s.m_aw[ s.m_dwIdx + 0 ] == '<' &&
                    * (UInt16*)& s.m_aw[ s.m_dwIdx + 1 ] == 'V' &&
                    s.bIsEndOfName(2)))
                {
                    s.m_dwIdx += 2;
                    s.SkipAttributes();
                    if (cValue1 != null)
                        throw new XmlScanException(Error.ChoiceMemberAlreadyAssigned, "V");
                    // The parsed double is boxed into cValue1, which is what ToXml's 'is double'
                    // test recognises on the way back out.
                    cValue1 = ( double ) s.GetDouble();
                    s.Ensure(4);

                    if (* (UInt32*)& s.m_aw[ s.m_dwIdx ] != 0x002F003C || // "</"
                        * (UInt16*)& s.m_aw[ s.m_dwIdx + 2 ] != 'V')
                    {
                        s.SkipUnknownElements("V");
                    }

                    s.m_dwIdx += 3;
                    if (*(UInt16*)&s.m_aw[s.m_dwIdx] == '>')
                    {
                        s.m_dwIdx++;
                    }
                    else
                    {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
            }

            s.m_nTOS--;
            // VF is tested after V; if V was already read, a VF child throws
            // ChoiceMemberAlreadyAssigned.
            s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "VF";
            {
                s.Ensure(4);
                if (
                  (* (UInt16*)& s.m_aw[ s.m_dwIdx + 0 ] == '<' &&
                    * (UInt32*)& s.m_aw[ s.m_dwIdx + 1 ] == 0x00460056 &&
                    s.bIsEndOfName(3)))
                {
                    s.m_dwIdx += 3;
                    if (cValue1 != null)
                        throw new XmlScanException(Error.ChoiceMemberAlreadyAssigned, "VF");
                    bool bScanRefEndTag = true;
                    // GetXmlType is given DDX_REF_T and the TypeArrays.aTypesDDX_REF_T table and
                    // returns a type name; a name matching none of the branches leaves cValue1
                    // null, so the check after this section throws.
                    string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                    if (sType == "DDX_REF_T")
                        cValue1 = DDX_REF_T.FromXml(s, out bScanRefEndTag);
                    else if (sType == "MO_CT_T")
                        cValue1 = MO_CT_T.FromXml(s, out bScanRefEndTag);
                    else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                        cValue1 = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanRefEndTag);
                    else if (sType == "MO_ACTION-MEMBER-T")
                        cValue1 = MO_ACTION_MEMBER_T.FromXml(s, out bScanRefEndTag);
                    else if (sType == "MO_CNT-ELEM-REF_T")
                        cValue1 = MO_CNT_ELEM_REF_T.FromXml(s, out bScanRefEndTag);
                    else if (sType == "MO_CIP-CONFIGURATION_T")
                        cValue1 = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanRefEndTag);
                    else if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
                        cValue1 = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanRefEndTag);
                    else if (sType == "MO_DATA-VARIANT-CONFIG_T")
                        cValue1 = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanRefEndTag);
                    else if (sType == "MO_DATA-VARIANT_T")
                        cValue1 = MO_DATA_VARIANT_T.FromXml(s, out bScanRefEndTag);
                    else if (sType == "MO_CRITERION-VALUE_T")
                        cValue1 = MO_CRITERION_VALUE_T.FromXml(s, out bScanRefEndTag);
                    else if (sType == "MO_ENUM-TYPE-REF_T")
                        cValue1 = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanRefEndTag);
                    else if (sType == "CONNECTION-POINT-REF_T")
                        cValue1 = CONNECTION_POINT_REF_T.FromXml(s, out bScanRefEndTag);
                    else if (sType == "RASTER-SETUP_T")
                        cValue1 = RASTER_SETUP_T.FromXml(s, out bScanRefEndTag);
                    // bScanRefEndTag starts true, so when no branch ran the VF end tag is still
                    // expected and consumed.
                    if (bScanRefEndTag)
                    {
                        s.Ensure(5);

                        if (* (UInt32*)& s.m_aw[ s.m_dwIdx ] != 0x002F003C || // "</"
                            * (UInt32*)& s.m_aw[ s.m_dwIdx + 2 ] != 0x00460056)
                        {
                            s.SkipUnknownElements("VF");
                        }

                        s.m_dwIdx += 4;
                        if (*(UInt16*)&s.m_aw[s.m_dwIdx] == '>')
                        {
                            s.m_dwIdx++;
                        }
                        else
                        {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else
                    {
                        s.SkipWhitespace();
                    }
                }
            }

            s.m_nTOS--;

                // Content with neither V nor VF throws; a self-closing wrapper skips this block
                // and returns with Choice null.
                if (cValue1 == null)
                    throw new XmlScanException(Error.ChoiceNotOptionalInClass, "V_VF_T");

            obj.m_Choice = cValue1;
        }

        return obj;
    }

    public V_VF_T() {}
        protected Object m_Choice = null;
    }
}
