/*
 * Serializes and deserializes BASE_T, an ENTITY_T subtype that adds a list of CHANGE-REQUEST
 * references to the ID, SHORT-NAME, LONG-NAME, DESC and ASAM-SDGS data. ToXml writes one element
 * with an ID attribute and then the children in a fixed order, handing each child to its own
 * ToXml. FromXml reads them back in the same order from an XmlScanner by comparing raw UTF-16 code
 * units in the scanner buffer against packed constants. It pushes each child's name on the
 * scanner's tag stack while that child is read. Reader and writer must keep the same child order,
 * because FromXml checks for each child at one point in the sequence only.
 */
using System.Collections.Generic;
using MELRELOR;       // for xml stream

namespace MELRELOR
{
	public class BASE_T : ENTITY_T
    {
        /// <summary>
        /// Holds the CHANGE-REQUEST children. Null means none were read or set. Entries may be any
        /// of the types FromXml accepts for that element, all stored as DDX_REF_T.
        /// </summary>
        protected List<DDX_REF_T> m_CHANGE_REQUEST;

        public List<DDX_REF_T> CHANGE_REQUEST
        {
            get
            {
                return this.m_CHANGE_REQUEST;
            }
            set
            {
                this.m_CHANGE_REQUEST = value;
            }
        }

        /// <summary>
        /// Writes this object as element sTag. sType is the type name the caller expects and is
        /// used only to decide whether an xsi:type attribute is written. Null children are left
        /// out, and null entries inside the lists are skipped.
        /// </summary>
        internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
        {
            // Capacity for the opening tag is summed from the tag name and punctuation, the ID
            // attribute text with 8 units budgeted per ID character, and the optional type
            // attribute. The total goes to Ensure before the InternalAppend calls that follow.
            int length = 5 + sTag.Length;
            length += 6; length += (m_ID != null) ? m_ID.Length * 8 : 0;
            length += 6;
            length += 12;
            sbXml.Ensure((uint)length);
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // The type attribute is written only when the expected type differs, so a BASE_T
            // written in place of another declared type carries its own type name. Where BASE_T
            // itself is expected, the attribute is omitted.
            if (sType != "BASE_T") sbXml.InternalAppend(" xsi:type=\"BASE_T\"");
            sbXml.InternalAppend(" ID=\"");
            sbXml.EncodeAppend(m_ID);
            sbXml.InternalAppend('"');
            sbXml.InternalAppend('>');
            sbXml.InternalAppend('\r');
            sbXml.InternalAppend('\n');
            // Children are written in the order FromXml reads them: SHORT-NAME, the LONG-NAME
            // list, the DESC list, ASAM-SDGS, then the CHANGE-REQUEST list.
            if (m_SHORT_NAME != null)
            {
                m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
            }
            if (m_LONG_NAME != null)
            {
                foreach (LONG_NAME _t in m_LONG_NAME) if (_t != null) _t.ToXml(sbXml, "LONG-NAME");
            }
            if (m_DESC != null)
            {
                foreach (DESC _t in m_DESC) if (_t != null) _t.ToXml(sbXml, "DESC");
            }
            if (m_ASAM_SDGS != null)
            {
                m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
            }
            if (m_CHANGE_REQUEST != null)
            {
                // Every entry is written with DDX_REF_T as the expected type, the same base name
                // FromXml passes to GetXmlType when reading these entries back.
                foreach (DDX_REF_T _t in m_CHANGE_REQUEST) if (_t != null) _t.ToXml(sbXml, "CHANGE-REQUEST", "DDX_REF_T");
            }
            // The closing tag needs its own Ensure, because the children have written an unknown
            // amount since the first reservation.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<');
            sbXml.InternalAppend('/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>');
            sbXml.InternalAppend('\r');
            sbXml.InternalAppend('\n');
        }

        /// <summary>
        /// Reads a BASE_T starting at its attributes, with the start-tag name already consumed by
        /// the caller. bScanEndTag reports whether the element has content and a closing tag still
        /// to consume. When it is false, the returned object holds only its ID.
        /// </summary>
        internal static unsafe BASE_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            BASE_T t = new BASE_T();
            bool bID = false;
            // In this attribute loop, ID is the only attribute kept; any other attribute goes to
            // SkipAttribute. The loop stops at the end of the tag without consuming it.
            for (; ; )
            {
                s.SkipWhitespace();
                s.Ensure(3);
                s.m_sCurAttr = "ID";
                // The uint read compares two code units at once and the ushort read a third, which
                // is why Ensure(3) comes first. On a match the index steps past all three units
                // before GetAttrString reads the value.
                if (*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx * 2))) == 4456521 &&
                    *((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx + 2) * 2)) == 61)
                {
                    s.m_dwIdx += 3;
                    // A second ID attribute raises an error instead of overwriting the first.
                    if (bID) throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");
                    t.m_ID = s.GetAttrString();
                    bID = true;
                    continue;
                }
                // The loop stops either at a single code unit 62 or at the pair 47 then 62. The
                // second unit is read only when the first is 47, because && binds tighter than ||.
                if (*((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx * 2))) == 62 ||
                    *((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx * 2))) == 47 &&
                    *((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx + 1) * 2)) == 62)
                    break;
                s.SkipAttribute();
            }
            s.m_sCurAttr = null;
            // ID is mandatory: an element without it throws instead of returning an object with a
            // null ID.
            if (!bID) throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "BASE_T");
            bScanEndTag = true;
            // On 62 the tag has content and the scanner steps past it. Otherwise bCloseTag
            // consumes the rest of the tag end, and its result becomes bScanEndTag.
            if (*((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx * 2))) == 62) s.m_dwIdx++;
            else bScanEndTag = s.bCloseTag();
            s.SkipWhitespace();
            if (bScanEndTag)
            {
                // Each child group pushes its element name on m_asTagStack and pops it with
                // m_nTOS-- when the group is done. While a group is being read, the top of the
                // stack names that element.
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
                s.Ensure(12);
                // The first two code units give a quick reject. Units 1 to 10 are then compared in
                // overlapping uint pairs; subtracting each constant and OR-ing the differences
                // gives zero only if every pair matches exactly. bIsEndOfName(11) must also hold.
                // SHORT-NAME is required, so a mismatch throws ElementNotOptional.
                if (*((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx) * 2)) == 60 &&
                    *((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx + 1) * 2)) == 83 &&
                    (*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 1) * 2)) - 4718675 |
                    *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 3) * 2)) - 5374031 |
                    *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 5) * 2)) - 2949204 |
                    *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 7) * 2)) - 4259918 |
                    *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 9) * 2)) - 4522061) == 0 &&
                    s.bIsEndOfName(11))
                {
                    // The index moves past the 11 matched units to the child's attributes.
                    // SHORT_NAME.FromXml reports through bScanEnd whether a closing tag remains.
                    s.m_dwIdx += 11; bool bScanEnd;
                    t.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bScanEnd);
                    if (bScanEnd)
                    {
                        s.Ensure(13);
                        // After the child's content, the closing tag is expected here and is
                        // checked with the same OR-of-differences test. If it does not match,
                        // SkipUnknownElements is called with the element name before the index
                        // moves on.
                        if ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx) * 2)) - 3080252 |
                            *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 2) * 2)) - 4718675 |
                            *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 4) * 2)) - 5374031 |
                            *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 6) * 2)) - 2949204 |
                            *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 8) * 2)) - 4259918 |
                            *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 10) * 2)) - 4522061) != 0)
                            s.SkipUnknownElements("SHORT-NAME");
                        // The closing tag is one unit longer than the 11 matched at the start.
                        // After stepping over it, a 62 is stepped past directly, and anything else
                        // is left to CloseTag.
                        s.m_dwIdx += 12;
                        if (*((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx * 2))) == 62) s.m_dwIdx++;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();
                }
                else throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "SHORT-NAME");
                s.m_nTOS--;
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
                // LONG-NAME may repeat. The loop reads consecutive matches and breaks at the first
                // element that does not match, leaving the scanner there for the DESC check.
                for (; ; )
                {
                    s.Ensure(11);
                    if (*((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx) * 2)) == 60 &&
                        *((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx + 1) * 2)) == 76 &&
                        (*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 1) * 2)) - 5177420 |
                        *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 3) * 2)) - 4653134 |
                        *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 5) * 2)) - 5111853 |
                        *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 7) * 2)) - 5046337 |
                        *((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx + 9) * 2)) - 69) == 0 &&
                        s.bIsEndOfName(10))
                    {
                        s.m_dwIdx += 10;
                        // The list is created only on the first match. An element with no
                        // LONG-NAME children therefore leaves m_LONG_NAME null rather than empty,
                        // which also makes ToXml skip it.
                        if (t.m_LONG_NAME == null) t.m_LONG_NAME = new List<LONG_NAME>();
                        bool bScanEnd;
                        t.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bScanEnd));
                        if (bScanEnd)
                        {
                            s.Ensure(12);
                            if ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx) * 2)) - 3080252 |
                                *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 2) * 2)) - 5177420 |
                                *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 4) * 2)) - 4653134 |
                                *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 6) * 2)) - 5111853 |
                                *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 8) * 2)) - 5046337 |
                                *((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx + 10) * 2))
                                - 69) != 0)
                                s.SkipUnknownElements("LONG-NAME");
                            s.m_dwIdx += 11;
                            if (*((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx * 2))) == 62) s.m_dwIdx++;
                            else s.CloseTag();
                            s.SkipWhitespace();
                        }
                        else s.SkipWhitespace();
                    }
                    else break;
                }
                // TrimExcess shrinks the list's capacity to its count now that this read adds no
                // more entries.
                if (t.m_LONG_NAME != null) t.m_LONG_NAME.TrimExcess();
                s.m_nTOS--;
                // DESC uses the same repeat-until-mismatch loop with shorter lengths: 5 units for
                // the start name and 6 for the closing one.
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "DESC";
                for (; ; )
                {
                    s.Ensure(6);
                    if (*((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx) * 2)) == 60 &&
                        *((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx + 1) * 2)) == 68 &&
                        (*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 1) * 2)) - 4522052 |
                        *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 3) * 2)) - 4390995) == 0 &&
                        s.bIsEndOfName(5))
                    {
                        s.m_dwIdx += 5;
                        if (t.m_DESC == null) t.m_DESC = new List<DESC>();
                        bool bScanEnd;
                        t.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bScanEnd));
                        if (bScanEnd)
                        {
                            s.Ensure(7);
                            if ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx) * 2)) - 3080252 |
                                *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 2) * 2)) - 4522052 |
                                *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 4) * 2)) - 4390995) != 0)
                                s.SkipUnknownElements("DESC");
                            s.m_dwIdx += 6;
                            if (*((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx * 2))) == 62) s.m_dwIdx++;
                            else s.CloseTag();
                            s.SkipWhitespace();
                        }
                        else s.SkipWhitespace();
                    }
                    else break;
                }
                if (t.m_DESC != null) t.m_DESC.TrimExcess();
                s.m_nTOS--;
                // ASAM-SDGS is optional: without a match nothing is thrown and m_ASAM_SDGS stays
                // null.
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
                s.Ensure(11);
                if (*((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx) * 2)) == 60 &&
                    *((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx + 1) * 2)) == 65 &&
                    (*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 1) * 2)) - 5439553 |
                    *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 3) * 2)) - 5046337 |
                    *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 5) * 2)) - 5439533 |
                    *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 7) * 2)) - 4653124 |
                    *((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx + 9) * 2)) - 83) == 0 &&
                    s.bIsEndOfName(10))
                {
                    s.m_dwIdx += 10; bool bScanEnd;
                    t.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bScanEnd);
                    if (bScanEnd)
                    {
                        s.Ensure(12);
                        if ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx) * 2)) - 3080252 |
                            *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 2) * 2)) - 5439553 |
                            *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 4) * 2)) - 5046337 |
                            *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 6) * 2)) - 5439533 |
                            *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 8) * 2)) - 4653124 |
                            *((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx + 10) * 2)) - 83) != 0)
                            s.SkipUnknownElements("ASAM-SDGS");
                        s.m_dwIdx += 11;
                        if (*((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx * 2))) == 62) s.m_dwIdx++;
                        else s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else s.SkipWhitespace();
                }
                s.m_nTOS--;
                // CHANGE-REQUEST repeats like LONG-NAME, but each entry's concrete reader is
                // chosen from its XML type before the entry is read.
                s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "CHANGE-REQUEST";
                for (; ; )
                {
                    s.Ensure(16);
                    if (*((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx) * 2)) == 60 &&
                        *((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx + 1) * 2)) == 67 &&
                        (*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 1) * 2)) - 4718659 |
                        *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 3) * 2)) - 5111873 |
                        *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 5) * 2)) - 4522055 |
                        *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 7) * 2)) - 5373997 |
                        *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 9) * 2)) - 5308485 |
                        *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 11) * 2)) - 4522069 |
                        *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 13) * 2)) - 5505107) == 0 &&
                        s.bIsEndOfName(15))
                    {
                        s.m_dwIdx += 15;
                        if (t.m_CHANGE_REQUEST == null) t.m_CHANGE_REQUEST = new List<DDX_REF_T>();
                        bool bScanEnd = true;
                        // GetXmlType receives the base name DDX_REF_T and
                        // TypeArrays.aTypesDDX_REF_T, and the name it returns selects the reader
                        // below. For example, an entry typed MO_CT_T is read by MO_CT_T.FromXml
                        // and stored in the DDX_REF_T list.
                        string sXmlType= s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        if (sXmlType == "DDX_REF_T") t.m_CHANGE_REQUEST.Add(DDX_REF_T.FromXml(s, out bScanEnd));
                        else if (sXmlType == "MO_CT_T") t.m_CHANGE_REQUEST.Add(MO_CT_T.FromXml(s, out bScanEnd));
                        else if (sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") t.m_CHANGE_REQUEST.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEnd));
                        else if (sXmlType == "MO_ACTION-MEMBER-T") t.m_CHANGE_REQUEST.Add(MO_ACTION_MEMBER_T.FromXml(s, out bScanEnd));
                        else if (sXmlType == "MO_CNT-ELEM-REF_T") t.m_CHANGE_REQUEST.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bScanEnd));
                        else if (sXmlType == "MO_IF-ELEM-REF_T") t.m_CHANGE_REQUEST.Add(MO_IF_ELEM_REF_T.FromXml(s, out bScanEnd));
                        else if (sXmlType == "MO_CIP-CONFIGURATION_T") t.m_CHANGE_REQUEST.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEnd));
                        else if (sXmlType == "MO_CONFIGURATION-BASE-VALUE_T") t.m_CHANGE_REQUEST.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEnd));
                        else if (sXmlType == "MO_CONFIGURATION-VALUE_T") t.m_CHANGE_REQUEST.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEnd));
                        else if (sXmlType == "MO_CONTAINER-SPECIFIC-VALUE_T") t.m_CHANGE_REQUEST.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEnd));
                        else if (sXmlType == "MO_DATA-VARIANT-CONFIG_T") t.m_CHANGE_REQUEST.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEnd));
                        else if (sXmlType == "MO_DATA-VARIANT_T") t.m_CHANGE_REQUEST.Add(MO_DATA_VARIANT_T.FromXml(s, out bScanEnd));
                        else if (sXmlType == "MO_CRITERION-VALUE_T") t.m_CHANGE_REQUEST.Add(MO_CRITERION_VALUE_T.FromXml(s, out bScanEnd));
                        else if (sXmlType == "MO_ENUM-TYPE-REF_T") t.m_CHANGE_REQUEST.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEnd));
                        else if (sXmlType == "CONNECTION-POINT-REF_T") t.m_CHANGE_REQUEST.Add(CONNECTION_POINT_REF_T.FromXml(s, out bScanEnd));
                        else if (sXmlType == "RASTER-SETUP_T") t.m_CHANGE_REQUEST.Add(RASTER_SETUP_T.FromXml(s, out bScanEnd));
                        // If the returned name matches none of the branches, nothing is added and
                        // bScanEnd keeps its initial true. The closing-tag handling below still
                        // runs in that case.
                        if (bScanEnd)
                        {
                            s.Ensure(17);
                            if ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx) * 2)) - 3080252 |
                                *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 2) * 2)) - 4718659 |
                                *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 4) * 2)) - 5111873 |
                                *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 6) * 2)) - 4522055 |
                                *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 8) * 2)) - 5373997 |
                                *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 10) * 2)) - 5308485 |
                                *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 12) * 2)) - 4522069 |
                                *((uint*)(((byte*)s.m_aw) + (s.m_dwIdx + 14) * 2))
                                - 5505107) != 0)
                                s.SkipUnknownElements("CHANGE-REQUEST");
                            s.m_dwIdx += 16;
                            if (*((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx * 2))) == 62) s.m_dwIdx++;
                            else s.CloseTag();
                            s.SkipWhitespace();
                        }
                        else s.SkipWhitespace();
                    }
                    else break;
                }
                if (t.m_CHANGE_REQUEST != null) t.m_CHANGE_REQUEST.TrimExcess();
                s.m_nTOS--;
            }
            // The object is returned even when bScanEndTag was false; its children are then unset.
            return t;
        }
    }
}
