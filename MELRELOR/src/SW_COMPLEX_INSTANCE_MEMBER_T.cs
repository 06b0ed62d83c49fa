/*
 * Holds one SW-COMPLEX-INSTANCE-MEMBER node and converts it to and from XML text. ToXml writes the
 * start tag with its attributes, then the LONG-NAME, DESC, VAR-CRITERION, SYMBOL-LINK and MC-NAME
 * children in that fixed order, and hands the final choice part to ToXml_Choice_Manual. FromXml
 * works on a shared XmlScanner: it advances its m_dwIdx position, records the expected child name
 * on its tag stack, reads the same children in the same order and finishes with
 * FromXml_Choice_Manual. The choice part is one of DD-ELEM, a MEMBER list or an A-ELEM list, and
 * the last two nest further instances of this class recursively. CharAt and PairAt read raw UTF-16
 * characters from the scanner buffer for the fast name comparisons.
 */
using System.Text;
using System.Collections.Generic;
using XmlHelper;

namespace MELRELOR
{
    /// <summary>
    /// General class for defining complex sub-elements (a.k.a. 
    /// in-line elements).
    /// SW-COMPLEX-INSTANCE-MEMBER := ?DATASPACE ID
    /// -*LONG-NAME 
    /// -*DESC 
    /// -*VAR-CRITERION 
    /// -?SYMBOL-LINK ?MC-NAME
    /// -(
    ///   -DD-ELEM
    ///   |-*MEMBER
    ///   |-*A-ELEM
    /// )
    /// </summary>
    public class SW_COMPLEX_INSTANCE_MEMBER_T : DDX_ROOT_T
    {
        /// <summary>
        /// Written as an attribute only while m_DATASPACESpecified is true, so the enum's default
        /// value alone never produces a DATASPACE attribute.
        /// </summary>
        protected SW_DATASPACE_KIND_T m_DATASPACE;
        /// <summary>
        /// Set by the DATASPACE setter and by FromXml when the attribute is read; clearing it
        /// through DATASPACESpecified drops the attribute from output without touching m_DATASPACE.
        /// </summary>
        protected bool m_DATASPACESpecified;
  
        /// <summary>
        /// Child lists stay null until the first matching element is read; ToXml writes nothing for
        /// a null or empty list and skips null entries inside one.
        /// </summary>
        protected List<LONG_NAME> m_LONG_NAME;
        protected List<DESC> m_DESC;
        /// <summary>
        /// Entries can be DDX_REF_T or any type FromXml maps from an xsi type name; ToXml always
        /// passes "DDX_REF_T" as the expected type for them.
        /// </summary>
        protected List<DDX_REF_T> m_VAR_CRITERION;
        protected SW_SYMBOL_LINK_T m_SYMBOL_LINK;
        /// <summary>
        /// Written as an MC-NAME text element whenever it is non-null, so an empty string still
        /// produces the element.
        /// </summary>
        protected string m_MC_NAME;
        /// <summary>
        /// The three choice fields below: the property setters keep at most one of them non-null,
        /// and FromXml_Choice_Manual rejects a second one while reading.
        /// </summary>
        protected DDX_REF_T m_DD_ELEM;
        protected List<SW_COMPLEX_INSTANCE_MEMBER_T> m_MEMBER;
        protected List<SW_COMPLEX_INSTANCE_MEMBER_T> m_A_ELEM;

        public SW_DATASPACE_KIND_T DATASPACE
        {
            get { return m_DATASPACE; }
            // Any assignment marks the attribute as present, including assigning the enum's
            // default value.
            set { 
                m_DATASPACE = value;
                m_DATASPACESpecified = true;
            }
        }
        public bool DATASPACESpecified
        {
            get { return m_DATASPACESpecified; }
            set { m_DATASPACESpecified = value; }
        }

        public List<LONG_NAME> LONG_NAME
        {
            get { return m_LONG_NAME; }
            set { 
                m_LONG_NAME = value;
            }
        }
        public List<DESC> DESC
        {
            get { return m_DESC; }
            set { 
                m_DESC = value;
            }
        }
        public List<DDX_REF_T> VAR_CRITERION
        {
            get { return m_VAR_CRITERION; }
            set { 
                m_VAR_CRITERION = value;
            }
        }
        public SW_SYMBOL_LINK_T SYMBOL_LINK
        {
            get { return m_SYMBOL_LINK; }
            set { 
                m_SYMBOL_LINK = value;
            }
        }
        public string MC_NAME
        {
            get { return m_MC_NAME; }
            set { 
                m_MC_NAME = value;
            }
        }

        /// <summary>
        /// sTag is the element name to write and sType the type name the caller expects; children
        /// are written through their own ToXml with the same writer.
        /// </summary>
        internal override void ToXml(XmlStreamWriter sbXml, string sTag, string sType)
        {
            // Reserves room for the start tag from fixed parts, the tag length and 8 per ID
            // character; for tag "MEMBER" and a 4-character ID that is 5+6+13+11+6+32+28+12 = 113.
            sbXml.Ensure((uint)(5 + sTag.Length
                + 13 + 11 + 6 + (m_ID != null ? m_ID.Length * 8 : 0) + 28
                + 12));
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // When the caller expects a different type, the element gets an explicit xsi:type
            // naming this class; nested MEMBER and A-ELEM items pass this class's own name, so
            // they get none.
            if (sType != "SW_COMPLEX-INSTANCE-MEMBER_T")
            {
                sbXml.InternalAppend(" xsi:type=\"SW_COMPLEX-INSTANCE-MEMBER_T\"");
            }
            if (m_DATASPACESpecified)
            {
                sbXml.InternalAppend(" DATASPACE=\"");
                if ((int)m_DATASPACE < 3)
                    sbXml
                        .Append(EnumLabels.aSW_DATASPACE_KIND_T[(int)m_DATASPACE]);
                sbXml.InternalAppend('"');
            }
            sbXml.InternalAppend(" ID=\"");
            // ID is written on every call, unlike DATASPACE, because FromXml throws when it is
            // absent.
            sbXml.EncodeAppend(m_ID);
            sbXml.InternalAppend('"');
            sbXml.InternalAppend('>', '\r', '\n');
            // Children are written in the order FromXml reads them; each reading step only looks
            // at the next element, so an element written out of this order would not be read back
            // into its field.
            if (m_LONG_NAME != null)
            {
                foreach (LONG_NAME obj in m_LONG_NAME)
                    if (obj != null)
                        obj.ToXml(sbXml, "LONG-NAME");
            }
            if (m_DESC != null)
            {
                foreach (DESC obj in m_DESC)
                    if (obj != null)
                        obj.ToXml(sbXml, "DESC");
            }
            if (m_VAR_CRITERION != null)
            {
                foreach (DDX_REF_T obj in m_VAR_CRITERION)
                    if (obj != null)
                        obj.ToXml(sbXml, "VAR-CRITERION", "DDX_REF_T");
            }
            if (m_SYMBOL_LINK != null)
            {
                m_SYMBOL_LINK.ToXml(sbXml, "SYMBOL-LINK");
            }
            // MC-NAME text goes through EncodeAppend, while the fixed tag parts are appended as
            // they are.
            if (m_MC_NAME != null)
            {
                sbXml.Append("<MC-NAME>");
                sbXml.EncodeAppend(m_MC_NAME);
                sbXml.Append("</MC-NAME>\r\n");
            }
            // The choice part comes after MC-NAME, the same place FromXml_Choice_Manual is called
            // when reading.
            ToXml_Choice_Manual(sbXml);
            // The closing tag needs '<', '/', the name, '>', CR and LF, which is exactly 5 plus
            // the tag length.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        /// <summary>
        /// Called with the scanner just past the element's opening name; bScanEndTag tells the
        /// caller whether content was read and an end tag still has to be consumed.
        /// </summary>
        internal unsafe static SW_COMPLEX_INSTANCE_MEMBER_T FromXml(
            XmlScanner s, out bool bScanEndTag)
        {
            SW_COMPLEX_INSTANCE_MEMBER_T obj = new SW_COMPLEX_INSTANCE_MEMBER_T();
            bool bDATASPACE = false;
            bool bID = false;
            // Each pass tries DATASPACE, then ID, else ends at the end of the start tag or skips
            // one unknown attribute, so attributes may come in any order.
            while (true)
            {
                s.SkipWhitespace();
                s.Ensure(10);
                // m_sCurAttr names the attribute currently being tested and is cleared once the
                // loop ends.
                s.m_sCurAttr = "DATASPACE";
                // After a single-character check, each two-character pair is XORed with a constant
                // and the results are ORed, giving zero only when all ten characters match; the
                // position then moves past those ten.
                if (CharAt(s, 0) == 68 && (PairAt(s, 0) ^ 4259908U | PairAt(s, 2) ^ 4259924U | PairAt(s, 4) ^ 5242963U | PairAt(s, 6) ^ 4390977U | PairAt(s, 8) ^ 3997765U) == 0U)
                {
                    s.m_dwIdx += 10U;
                    // A second DATASPACE in the same tag throws instead of overwriting the first
                    // value.
                    if (bDATASPACE)
                        throw new XmlScanException(Error.AttributeAlreadyDefined, "DATASPACE");
                    // GetAttrEnumValue reads the quoted value and maps it through the same label
                    // array ToXml uses when writing.
                    obj.m_DATASPACE = (SW_DATASPACE_KIND_T)s.GetAttrEnumValue(EnumLabels.aSW_DATASPACE_KIND_T);
                    obj.m_DATASPACESpecified = true;
                    bDATASPACE = true;
                }
                else
                {
                    s.m_sCurAttr = "ID";
                    // The ID test covers three characters, one pair plus one character at offset
                    // 2, so the position moves by 3.
                    if (PairAt(s, 0) == 4456521U && CharAt(s, 2) == 61)
                    {
                        s.m_dwIdx += 3U;
                        if (bID)
                            throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
                        obj.m_ID = s.GetAttrString();
                        bID = true;
                    }
                    else
                    {
                        // Neither attribute matched: the loop stops on either of two character
                        // sequences, leaving the position on them; any other attribute is skipped.
                        if (CharAt(s, 0) == 62 || CharAt(s, 0) == 47 && CharAt(s, 1) == 62)
                            break;
                        s.SkipAttribute();
                    }
                }
            }
            s.m_sCurAttr = null;
            // ID is mandatory for this class, while DATASPACE stays optional and simply keeps its
            // flag false.
            if (!bID)
                throw new XmlScanException(Error.MissingAttributeInClass, "SW_COMPLEX-INSTANCE-MEMBER_T");
            bScanEndTag = true;
            // If the first character test matches, it is consumed and content follows; otherwise
            // bCloseTag handles the other ending and its result becomes bScanEndTag.
            if (CharAt(s, 0) == 62)
            {
                ++s.m_dwIdx;
            }
            else
            {
                bScanEndTag = s.bCloseTag();
            }
            s.SkipWhitespace();
            // Without content no child element is read at all, not even the choice part.
            if (bScanEndTag)
            {
                // Each child group writes its name into the top tag-stack slot and the paired
                // decrement and increment reuse that slot, so depth is back to its entry value
                // before the choice part.
                ++s.m_nTOS;
                s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
                while (true)
                {
                    s.Ensure(11);
                    // Matches the opening character and the name at offsets 1 to 9, then
                    // bIsEndOfName is also checked at offset 10 before the element is taken.
                    if (CharAt(s, 0) == 60 && (PairAt(s, 1) ^ 5177420U | PairAt(s, 3) ^ 4653134U | PairAt(s, 5) ^ 5111853U | PairAt(s, 7) ^ 5046337U | CharAt(s, 9) ^ 69U) == 0U && s.bIsEndOfName(10U))
                    {
                        s.m_dwIdx += 10U;
                        // The list is created only on the first LONG-NAME, so it stays null when
                        // none is present.
                        if (obj.m_LONG_NAME == null)
                            obj.m_LONG_NAME = new List<LONG_NAME>();
                        bool bScan;
                        obj.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bScan));
                        // bScan true means the child's end tag is still ahead: it is compared
                        // against constants, SkipUnknownElements runs on a mismatch, and the
                        // position then moves 11 characters past it.
                        if (bScan)
                        {
                            // Ensure(12) covers offsets 0 to 10 of the comparison plus offset 11,
                            // which CharAt reads after the 11-character advance.
                            s.Ensure(12);
                            if ((PairAt(s, 0) ^ 3080252U | PairAt(s, 2) ^ 5177420U | PairAt(s, 4) ^ 4653134U | PairAt(s, 6) ^ 5111853U | PairAt(s, 8) ^ 5046337U | CharAt(s, 10) ^ 69U) != 0U)
                                s.SkipUnknownElements("LONG-NAME");
                            s.m_dwIdx += 11U;
                            if (CharAt(s, 0) == 62)
                            {
                                ++s.m_dwIdx;
                            }
                            else
                            {
                                s.CloseTag();
                            }
                            s.SkipWhitespace();
                        }
                        else
                            s.SkipWhitespace();
                    }
                    else
                        break;
                }
                // Once the loop ends no more items are added, so the list capacity is trimmed to
                // its count.
                if (obj.m_LONG_NAME != null)
                    obj.m_LONG_NAME.TrimExcess();
                --s.m_nTOS;
                ++s.m_nTOS;
                s.m_asTagStack[s.m_nTOS] = "DESC";
                while (true)
                {
                    s.Ensure(6);
                    if (CharAt(s, 0) == 60 && (PairAt(s, 1) ^ 4522052U | PairAt(s, 3) ^ 4390995U) == 0U && s.bIsEndOfName(5U))
                    {
                        s.m_dwIdx += 5U;
                        if (obj.m_DESC == null)
                            obj.m_DESC = new List<DESC>();
                        bool bScan;
                        obj.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bScan));
                        if (bScan)
                        {
                            s.Ensure(7);
                            if ((PairAt(s, 0) ^ 3080252U | PairAt(s, 2) ^ 4522052U | PairAt(s, 4) ^ 4390995U) != 0U)
                                s.SkipUnknownElements("DESC");
                            s.m_dwIdx += 6U;
                            if (CharAt(s, 0) == 62)
                            {
                                ++s.m_dwIdx;
                            }
                            else
                            {
                                s.CloseTag();
                            }
                            s.SkipWhitespace();
                        }
                        else
                            s.SkipWhitespace();
                    }
                    else
                        break;
                }
                if (obj.m_DESC != null)
                    obj.m_DESC.TrimExcess();
                --s.m_nTOS;
                ++s.m_nTOS;
                s.m_asTagStack[s.m_nTOS] = "VAR-CRITERION";
                while (true)
                {
                    // Ensure(15) covers offsets 0 to 13 of the name check and offset 14 tested by
                    // bIsEndOfName.
                    s.Ensure(15);
                    if (CharAt(s, 0) == 60 && (PairAt(s, 1) ^ 4259926U | PairAt(s, 3) ^ 2949202U | PairAt(s, 5) ^ 5374019U | PairAt(s, 7) ^ 5505097U | PairAt(s, 9) ^ 5374021U | PairAt(s, 11) ^ 5177417U | CharAt(s, 13) ^ 78U) == 0U && s.bIsEndOfName(14U))
                    {
                        s.m_dwIdx += 14U;
                        if (obj.m_VAR_CRITERION == null)
                            obj.m_VAR_CRITERION = new List<DDX_REF_T>();
                        // Starts true because the out parameter is assigned only inside a matching
                        // branch; if none matches, nothing is added and the end-tag handling below
                        // still runs.
                        bool bScan = true;
                        // GetXmlType returns "DDX_REF_T" or a name from the allowed type array;
                        // each name selects its reader and the result is stored as DDX_REF_T.
                        string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                        if (sType == "DDX_REF_T")
                        {
                            obj.m_VAR_CRITERION.Add(DDX_REF_T.FromXml(s, out bScan));
                        }
                        else if (sType == "MO_CT_T")
                        {
                            obj.m_VAR_CRITERION.Add((DDX_REF_T)MO_CT_T.FromXml(s, out bScan));
                        }
                        else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                        {
                            obj.m_VAR_CRITERION.Add((DDX_REF_T)MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScan));
                        }
                        else if (sType == "MO_ACTION-MEMBER-T")
                        {
                            obj.m_VAR_CRITERION.Add((DDX_REF_T)MO_ACTION_MEMBER_T.FromXml(s, out bScan));
                        }
                        else if (sType == "MO_CNT-ELEM-REF_T")
                        {
                            obj.m_VAR_CRITERION.Add((DDX_REF_T)MO_CNT_ELEM_REF_T.FromXml(s, out bScan));
                        }
                        else if (sType == "MO_IF-ELEM-REF_T")
                        {
                            obj.m_VAR_CRITERION.Add((DDX_REF_T)MO_IF_ELEM_REF_T.FromXml(s, out bScan));
                        }
                        else if (sType == "MO_CIP-CONFIGURATION_T")
                        {
                            obj.m_VAR_CRITERION.Add((DDX_REF_T)MO_CIP_CONFIGURATION_T.FromXml(s, out bScan));
                        }
                        else if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
                        {
                            obj.m_VAR_CRITERION.Add((DDX_REF_T)MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScan));
                        }
                        else if (sType == "MO_CONFIGURATION-VALUE_T")
                        {
                            obj.m_VAR_CRITERION.Add((DDX_REF_T)MO_CONFIGURATION_VALUE_T.FromXml(s, out bScan));
                        }
                        else if (sType == "MO_CONTAINER-SPECIFIC-VALUE_T")
                        {
                            obj.m_VAR_CRITERION.Add((DDX_REF_T)MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScan));
                        }
                        else if (sType == "MO_DATA-VARIANT-CONFIG_T")
                        {
                            obj.m_VAR_CRITERION.Add((DDX_REF_T)MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScan));
                        }
                        else if (sType == "MO_DATA-VARIANT_T")
                        {
                            obj.m_VAR_CRITERION.Add((DDX_REF_T)MO_DATA_VARIANT_T.FromXml(s, out bScan));
                        }
                        else if (sType == "MO_CRITERION-VALUE_T")
                        {
                            obj.m_VAR_CRITERION.Add((DDX_REF_T)MO_CRITERION_VALUE_T.FromXml(s, out bScan));
                        }
                        else if (sType == "MO_ENUM-TYPE-REF_T")
                        {
                            obj.m_VAR_CRITERION.Add((DDX_REF_T)MO_ENUM_TYPE_REF_T.FromXml(s, out bScan));
                        }
                        else if (sType == "CONNECTION-POINT-REF_T")
                        {
                            obj.m_VAR_CRITERION.Add((DDX_REF_T)CONNECTION_POINT_REF_T.FromXml(s, out bScan));
                        }
                        else if (sType == "RASTER-SETUP_T")
                        {
                            obj.m_VAR_CRITERION.Add((DDX_REF_T)RASTER_SETUP_T.FromXml(s, out bScan));
                        }
                        if (bScan)
                        {
                            s.Ensure(16);
                            if ((PairAt(s, 0) ^ 3080252U | PairAt(s, 2) ^ 4259926U | PairAt(s, 4) ^ 2949202U | PairAt(s, 6) ^ 5374019U | PairAt(s, 8) ^ 5505097U | PairAt(s, 10) ^ 5374021U | PairAt(s, 12) ^ 5177417U | CharAt(s, 14) ^ 78U) != 0U)
                                s.SkipUnknownElements("VAR-CRITERION");
                            s.m_dwIdx += 15U;
                            if (CharAt(s, 0) == 62)
                            {
                                ++s.m_dwIdx;
                            }
                            else
                            {
                                s.CloseTag();
                            }
                            s.SkipWhitespace();
                        }
                        else
                            s.SkipWhitespace();
                    }
                    else
                        break;
                }
                if (obj.m_VAR_CRITERION != null)
                    obj.m_VAR_CRITERION.TrimExcess();
                --s.m_nTOS;
                ++s.m_nTOS;
                // SYMBOL-LINK is read by a single if, not a loop, so at most one is taken here.
                s.m_asTagStack[s.m_nTOS] = "SYMBOL-LINK";
                s.Ensure(13);
                if (CharAt(s, 0) == 60 && (PairAt(s, 1) ^ 5832787U | PairAt(s, 3) ^ 4325453U | PairAt(s, 5) ^ 4980815U | PairAt(s, 7) ^ 4980781U | PairAt(s, 9) ^ 5111881U | CharAt(s, 11) ^ 75U) == 0U && s.bIsEndOfName(12U))
                {
                    s.m_dwIdx += 12U;
                    bool bScan;
                    obj.m_SYMBOL_LINK = SW_SYMBOL_LINK_T.FromXml(s, out bScan);
                    if (bScan)
                    {
                        s.Ensure(14);
                        if ((PairAt(s, 0) ^ 3080252U | PairAt(s, 2) ^ 5832787U | PairAt(s, 4) ^ 4325453U | PairAt(s, 6) ^ 4980815U | PairAt(s, 8) ^ 4980781U | PairAt(s, 10) ^ 5111881U | CharAt(s, 12) ^ 75U) != 0U)
                            s.SkipUnknownElements("SYMBOL-LINK");
                        s.m_dwIdx += 13U;
                        if (CharAt(s, 0) == 62)
                        {
                            ++s.m_dwIdx;
                        }
                        else
                        {
                            s.CloseTag();
                        }
                        s.SkipWhitespace();
                    }
                    else
                        s.SkipWhitespace();
                }
                --s.m_nTOS;
                ++s.m_nTOS;
                s.m_asTagStack[s.m_nTOS] = "MC-NAME";
                s.Ensure(9);
                // MC-NAME attributes are skipped, its text is read with GetString, and its end tag
                // is always handled here because no child reader reports on it.
                if (CharAt(s, 0) == 60 && (PairAt(s, 1) ^ 4390989U | PairAt(s, 3) ^ 5111853U | PairAt(s, 5) ^ 5046337U | CharAt(s, 7) ^ 69U) == 0U && s.bIsEndOfName(8U))
                {
                    s.m_dwIdx += 8U;
                    s.SkipAttributes();
                    obj.m_MC_NAME = s.GetString();
                    s.Ensure(10);
                    if ((PairAt(s, 0) ^ 3080252U | PairAt(s, 2) ^ 4390989U | PairAt(s, 4) ^ 5111853U | PairAt(s, 6) ^ 5046337U | CharAt(s, 8) ^ 69U) != 0U)
                        s.SkipUnknownElements("MC-NAME");
                    s.m_dwIdx += 9U;
                    if (CharAt(s, 0) == 62)
                    {
                        ++s.m_dwIdx;
                    }
                    else
                    {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
                --s.m_nTOS;
                // The choice part is read last and is only reached when the element has content.
                FromXml_Choice_Manual(s, obj);
            }
            return obj;
        }


        //=================================================================
        // choice-data
        //-----------------------------------------------------------------

        public DDX_REF_T DD_ELEM
        {
            // Setting DD_ELEM clears MEMBER and A_ELEM, keeping at most one choice field non-null.
            get { return m_DD_ELEM; }
            set
            { 
                m_DD_ELEM = value;
                m_MEMBER = null;
                m_A_ELEM = null;
            }
        }
        public List<SW_COMPLEX_INSTANCE_MEMBER_T> MEMBER
        {
            // Setting MEMBER clears DD_ELEM and A_ELEM, even when the new list is null or empty.
            get { return m_MEMBER; }
            set
            { 
                m_MEMBER = value;
                m_DD_ELEM = null;
                m_A_ELEM = null;
            }
        }
        public List<SW_COMPLEX_INSTANCE_MEMBER_T> A_ELEM
        {
            // Setting A_ELEM clears DD_ELEM and MEMBER, so the last setter called decides which
            // choice is written.
            get { return m_A_ELEM; }
            set
            { 
                m_A_ELEM = value;
                m_DD_ELEM = null;
                m_MEMBER = null;
            }
        }

        // Manual code for choice element

        private void ToXml_Choice_Manual(XmlStreamWriter sbXml)
        {
            // Writes whichever choice fields are non-null in the order DD-ELEM, MEMBER, A-ELEM;
            // with the setters and the reader at most one of them is set.
            if (m_DD_ELEM != null)
            {
                m_DD_ELEM.ToXml(sbXml, "DD-ELEM", "DDX_REF_T");
            }
            if (m_MEMBER != null)
            {
                foreach (SW_COMPLEX_INSTANCE_MEMBER_T obj in m_MEMBER)
                    if (obj != null)
                        obj.ToXml(sbXml, "MEMBER", "SW_COMPLEX-INSTANCE-MEMBER_T");
            }
            if (m_A_ELEM != null)
            {
                foreach (SW_COMPLEX_INSTANCE_MEMBER_T obj in m_A_ELEM)
                    if (obj != null)
                        obj.ToXml(sbXml, "A-ELEM", "SW_COMPLEX-INSTANCE-MEMBER_T");
            }
        }

        /// <summary>
        /// Reads DD-ELEM, then MEMBER items, then A-ELEM items; any later choice after an earlier
        /// one throws ChoiceMemberAlreadyAssigned, and finding none throws
        /// ChoiceNotOptionalInClass.
        /// </summary>
        private unsafe static void FromXml_Choice_Manual(
            XmlScanner s, SW_COMPLEX_INSTANCE_MEMBER_T p)
        {
            string sTag = "DD-ELEM";
            // Each choice name is pushed before its checks and popped after, so the tag stack
            // depth is the same on return.
            s.PushTag(sTag);
            s.Ensure(sTag.Length + 2);
            bool bScan;
            string sType;
            // A single character test at offset 1 runs before _bIsTag compares the whole sTag
            // starting at m_dwIdx + 1.
            if (CharAt(s, 0) == 60 && CharAt(s, 1) == 68 && s._bIsTag(sTag, s.m_dwIdx + 1U))
            {
                // Moves past the opening character and the name; "DD-ELEM" has length 7, so the
                // position advances by 8.
                s.m_dwIdx += (uint)(sTag.Length + 1);
                bScan = true;
                // Only the DDX_REF_T and MO_CNT-ELEM-REF_T readers are tried for DD-ELEM, fewer
                // than for VAR-CRITERION.
                sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                if (sType == "DDX_REF_T")
                {
                    p.m_DD_ELEM = DDX_REF_T.FromXml(s, out bScan);
                }
                else if (sType == "MO_CNT-ELEM-REF_T")
                {
                    p.m_DD_ELEM = (DDX_REF_T)MO_CNT_ELEM_REF_T.FromXml(s, out bScan);
                }
                // _CloseTag(sTag) consumes the child's end tag only when the child reported
                // content.
                if (bScan)
                {
                    s._CloseTag(sTag);
                }
            }
            s.PopTag();
            sTag = "MEMBER";
            s.PushTag(sTag);
            // Items are collected in a local list and assigned only if at least one was read, so
            // without MEMBER elements p.m_MEMBER is left as it was.
            List<SW_COMPLEX_INSTANCE_MEMBER_T> list = null;
            while (true)
            {
                s.Ensure(sTag.Length + 2);
                if (CharAt(s, 0) == 60 && CharAt(s, 1) == 77 && s._bIsTag(sTag, s.m_dwIdx + 1U))
                {
                    s.m_dwIdx += (uint)(sTag.Length + 1);
                    // A MEMBER after an already read DD-ELEM would make two choices, so it throws.
                    if (p.m_DD_ELEM != null)
                    {
                        throw new XmlScanException(Error.ChoiceMemberAlreadyAssigned, sTag);
                    }
                    if (list == null)
                    {
                        list = new List<SW_COMPLEX_INSTANCE_MEMBER_T>();
                    }
                    bool bScan2;
                    // Each MEMBER is parsed by this class's own FromXml, so nesting goes as deep
                    // as the input does.
                    list.Add(FromXml(s, out bScan2));
                    if (bScan2)
                    {
                        s._CloseTag(sTag);
                    }
                }
                else
                    break;
            }
            if (list != null)
            {
                list.TrimExcess();
            }
            s.PopTag();
            if (list != null)
            {
                p.m_MEMBER = list;
            }
            sTag = "A-ELEM";
            s.PushTag(sTag);
            List<SW_COMPLEX_INSTANCE_MEMBER_T> list2 = null;
            while (true)
            {
                s.Ensure(sTag.Length + 2);
                if (CharAt(s, 0) == 60 && CharAt(s, 1) == 65 && s._bIsTag(sTag, s.m_dwIdx + 1U))
                {
                    s.m_dwIdx += (uint)(sTag.Length + 1);
                    // A-ELEM is the last choice and conflicts with either an earlier DD-ELEM or
                    // MEMBER list.
                    if (p.m_DD_ELEM != null || p.m_MEMBER != null)
                    {
                        throw new XmlScanException(Error.ChoiceMemberAlreadyAssigned, sTag);
                    }
                    if (list2 == null)
                    {
                        list2 = new List<SW_COMPLEX_INSTANCE_MEMBER_T>();
                    }
                    bool bScan2;
                    list2.Add(FromXml(s, out bScan2));
                    if (bScan2)
                    {
                        s._CloseTag(sTag);
                    }
                }
                else
                    break;
            }
            if (list2 != null)
            {
                list2.TrimExcess();
            }
            s.PopTag();
            if (list2 != null)
            {
                p.m_A_ELEM = list2;
            }
            // The choice is required: content with none of the three elements is rejected.
            if (p.m_DD_ELEM == null && p.m_MEMBER == null && p.m_A_ELEM == null)
            {
                throw new XmlScanException(Error.ChoiceNotOptionalInClass, "SW_COMPLEX-INSTANCE-MEMBER_T");
            }
        }

        // reads one UTF-16 character at the given offset from the scan position
        private static unsafe ushort CharAt(XmlScanner s, uint dwOffset)
        {
            // Each UTF-16 character takes 2 bytes, so the byte offset is (m_dwIdx + dwOffset) * 2;
            // there is no bounds check here, so callers first call s.Ensure with a count past the
            // highest offset read.
            return *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + dwOffset) * 2);
        }

        // reads two UTF-16 characters at the given offset from the scan position
        private static unsafe uint PairAt(XmlScanner s, uint dwOffset)
        {
            // Reads two consecutive characters as one 32-bit value so a name can be compared two
            // characters per step; the Ensure count must also cover dwOffset + 1.
            return *(uint*)((byte*)s.m_aw + (s.m_dwIdx + dwOffset) * 2);
        }
    }
}
