/*
 * Represents a system constant and converts it to and from XML text. ToXml writes the opening tag
 * with its ID attribute, then each present child in a fixed order, and then the closing tag. The
 * children are the inherited names, descriptions, SDGs and change requests, then DATA-DEF-PROPS,
 * CATEGORY, VALUES-CODED and VALUES-PHYS. FromXml reads those children in the same order from an
 * XmlScanner positioned just past the element name, hands each one to its own type's FromXml, and
 * consumes that child's closing tag itself. Both sides treat a null member as an absent child,
 * while CATEGORY relies on a separate Specified flag because an enum cannot be null.
 */
using System.Collections.Generic;
using XmlHelper;

namespace MELRELOR
{
  /// <summary>
  /// Extends BASE_T, whose ID, short and long names, descriptions, SDGs and change requests are
  /// serialized here ahead of the four members this class adds.
  /// </summary>
  public class SYSTEMCONST_T : BASE_T
  {
    protected DATA_DEF_PROPS_T m_DATA_DEF_PROPS;

    protected SYSTEMCONST_CATEGORY_T m_CATEGORY;
    /// <summary>
    /// ToXml writes CATEGORY only while this is true. Setting it to false directly suppresses
    /// output without resetting m_CATEGORY.
    /// </summary>
    protected bool m_CATEGORYSpecified;

    protected VALUES_CODED_T m_VALUES_CODED;
    protected VALUES_PHYS_T m_VALUES_PHYS;

    public DATA_DEF_PROPS_T DATA_DEF_PROPS
    {
      get { return m_DATA_DEF_PROPS; }
      set { m_DATA_DEF_PROPS = value; }
    }

    public SYSTEMCONST_CATEGORY_T CATEGORY
    {
      get { return m_CATEGORY; }
      // Any assignment, even of the enum's default value, marks the category as present.
      set { m_CATEGORY = value; m_CATEGORYSpecified = true; }
    }

    public bool CATEGORYSpecified
    {
      get { return m_CATEGORYSpecified; }
      set { m_CATEGORYSpecified = value; }
    }

    public VALUES_CODED_T VALUES_CODED
    {
      get { return m_VALUES_CODED; }
      set { m_VALUES_CODED = value; }
    }

    public VALUES_PHYS_T VALUES_PHYS
    {
      get { return m_VALUES_PHYS; }
      set { m_VALUES_PHYS = value; }
    }

    /// <summary>
    /// Writes this object as an element named sTag. sType is the type declared by the caller's slot
    /// and only decides whether an xsi:type attribute is added. Children appear in the order
    /// FromXml expects, and a null child is skipped.
    /// </summary>
    internal override void ToXml(XmlStreamWriter sbXml, string sTag, string sType)
    {
      // Budgets room for the fixed pieces of the opening tag and allows eight output characters
      // per ID character for EncodeAppend. With an 11-character tag and a 4-character ID this is 5
      // + 11 + 6 + 32 + 13 + 12 = 79. A null ID adds nothing.
      int iNeed = 5 + sTag.Length
                  + 6 + (m_ID != null ? 8 * m_ID.Length : 0)
                  + 13
                  + 12;
      sbXml.Ensure((uint)iNeed);
      sbXml.InternalAppend('<');
      sbXml.InternalAppend(sTag);
      // When the caller's declared type differs from SYSTEMCONST_T, the actual type is recorded in
      // xsi:type. A caller passing SYSTEMCONST_T gets no attribute.
      if (sType != "SYSTEMCONST_T")
        sbXml.InternalAppend(" xsi:type=\"SYSTEMCONST_T\"");
      // The ID attribute is written unconditionally, matching FromXml, which rejects an element
      // without one.
      sbXml.InternalAppend(" ID=\"");
      sbXml.EncodeAppend(m_ID);
      sbXml.InternalAppend('"');
      sbXml.InternalAppend('>', '\r', '\n');
      if (m_SHORT_NAME != null)
        m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
      if (m_LONG_NAME != null)
      {
        // Null entries inside the list are skipped rather than written as empty elements, so
        // reading the output back can yield a shorter list.
        foreach (LONG_NAME ___l in m_LONG_NAME)
        {
          if (___l != null)
            ___l.ToXml(sbXml, "LONG-NAME");
        }
      }
      if (m_DESC != null)
      {
        foreach (DESC ___l in m_DESC)
        {
          if (___l != null)
            ___l.ToXml(sbXml, "DESC");
        }
      }
      if (m_ASAM_SDGS != null)
        m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
      if (m_CHANGE_REQUEST != null)
      {
        foreach (DDX_REF_T ___l in m_CHANGE_REQUEST)
        {
          // Passes DDX_REF_T as the declared type, the same base type FromXml gives GetXmlType
          // when it reads these entries back.
          if (___l != null)
            ___l.ToXml(sbXml, "CHANGE-REQUEST", "DDX_REF_T");
        }
      }
      if (m_DATA_DEF_PROPS != null)
        m_DATA_DEF_PROPS.ToXml(sbXml, "DATA-DEF-PROPS");
      // Output depends on the flag, not on the value, so a category set to the enum's default is
      // still written.
      if (m_CATEGORYSpecified == true)
      {
        sbXml.Append("<CATEGORY>");
        // Only values 0 to 2 index the label table. A value of 3 or more produces an empty
        // <CATEGORY></CATEGORY> element.
        if ((int)m_CATEGORY < 3)
          sbXml.Append(EnumLabels.aSYSTEMCONST_CATEGORY_T[(int)m_CATEGORY]);
        sbXml.Append("</CATEGORY>\r\n");
      }
      if (m_VALUES_CODED != null)
        m_VALUES_CODED.ToXml(sbXml, "VALUES-CODED");
      if (m_VALUES_PHYS != null)
        m_VALUES_PHYS.ToXml(sbXml, "VALUES-PHYS");
      // The nested child writers use up the room reserved at the start, so space for the closing
      // tag is reserved again. That is 2 for '</', the tag itself, and 3 for '>' plus CR LF,
      // giving 5 + sTag.Length.
      sbXml.Ensure((uint)(5 + sTag.Length));
      sbXml.InternalAppend('<', '/');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>', '\r', '\n');
    }

    /// <summary>
    /// Parses one element whose opening name has already been consumed and returns the filled
    /// object. bScanEndTag tells the caller whether it must still read this element's closing tag.
    /// It is true after a plain '&gt;'; otherwise it takes whatever bCloseTag returns, and when
    /// that is false no children are read.
    /// </summary>
    internal static unsafe SYSTEMCONST_T FromXml(XmlScanner s, out bool bScanEndTag)
    {
      SYSTEMCONST_T _this = new SYSTEMCONST_T();

      bool bOptAttrID = false;

      // Scan attributes
      do
      {
        // Reads attributes until '>' or '/>' appears. Ensure(3) makes the look-ahead for 'ID='
        // available. ID is stored and may appear only once, and any other attribute goes to
        // SkipAttribute.
        s.SkipWhitespace();
        s.Ensure(3);
        s.m_sCurAttr = "ID";
        if (s.m_aw[s.m_dwIdx] == 'I' && s.m_aw[s.m_dwIdx + 1] == 'D' && s.m_aw[s.m_dwIdx + 2] == '=')
        {
          {
            s.m_dwIdx += 3;
            if (bOptAttrID)
              throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
            _this.m_ID = s.GetAttrString();
            bOptAttrID = true;
          }
          continue;
        }
        if (s.m_aw[s.m_dwIdx] == '>' || (s.m_aw[s.m_dwIdx] == '/' && s.m_aw[s.m_dwIdx + 1] == '>'))
          break;
        s.SkipAttribute();
      }
      while (true);
      s.m_sCurAttr = null;
      // ID is mandatory. Without it MissingAttributeInClass is raised even when the rest of the
      // element is well formed.
      if (!bOptAttrID)
        throw new XmlScanException(Error.MissingAttributeInClass, "SYSTEMCONST_T");
      bScanEndTag = true;
      // A plain '>' means children follow. Otherwise bCloseTag decides, and on false the returned
      // object holds only the ID.
      if (s.m_aw[s.m_dwIdx] == '>')
        s.m_dwIdx++;
      else
        bScanEndTag = s.bCloseTag();
      s.SkipWhitespace();
      if (bScanEndTag)
      {
        // Each child group pushes its element name on the scanner's tag stack while that group is
        // scanned. Each decrement and increment between groups replaces the top entry, and the
        // final decrement restores the caller's depth.
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
        // Ensure(12) covers '<SHORT-NAME' (11 characters) plus the one character bIsEndOfName
        // inspects. A longer name that merely starts with SHORT-NAME is therefore not taken for
        // it.
        s.Ensure(12);
        if (s.m_aw[s.m_dwIdx] == '<'
            && s.m_aw[s.m_dwIdx + 1] == 'S' && s.m_aw[s.m_dwIdx + 2] == 'H'
            && s.m_aw[s.m_dwIdx + 3] == 'O' && s.m_aw[s.m_dwIdx + 4] == 'R'
            && s.m_aw[s.m_dwIdx + 5] == 'T' && s.m_aw[s.m_dwIdx + 6] == '-'
            && s.m_aw[s.m_dwIdx + 7] == 'N' && s.m_aw[s.m_dwIdx + 8] == 'A'
            && s.m_aw[s.m_dwIdx + 9] == 'M' && s.m_aw[s.m_dwIdx + 10] == 'E'
            && s.bIsEndOfName(11))
        {
          s.m_dwIdx += 11;
          bool bScanEndTagSub;
          // When the child reports true in bScanEndTagSub, this method, not the child, consumes
          // '</SHORT-NAME>'.
          _this.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bScanEndTagSub);
          if (bScanEndTagSub == true)
          {
            // Ensure(13) covers '</SHORT-NAME' and the character tested for '>' after the
            // 12-character advance. If the expected closing name is not there, SkipUnknownElements
            // is called with that name before the advance.
            s.Ensure(13);
            if (s.m_aw[s.m_dwIdx] != '<'
                || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'S'
                || s.m_aw[s.m_dwIdx + 3] != 'H' || s.m_aw[s.m_dwIdx + 4] != 'O'
                || s.m_aw[s.m_dwIdx + 5] != 'R' || s.m_aw[s.m_dwIdx + 6] != 'T'
                || s.m_aw[s.m_dwIdx + 7] != '-' || s.m_aw[s.m_dwIdx + 8] != 'N'
                || s.m_aw[s.m_dwIdx + 9] != 'A' || s.m_aw[s.m_dwIdx + 10] != 'M'
                || s.m_aw[s.m_dwIdx + 11] != 'E')
            {
              s.SkipUnknownElements("SHORT-NAME");
            }
            s.m_dwIdx += 12;
            if (s.m_aw[s.m_dwIdx] == '>')
              s.m_dwIdx++;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }
          else
            s.SkipWhitespace();
        }
        else
          throw new XmlScanException(Error.ElementNotOptional, "SHORT-NAME");
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
        // LONG-NAME children are read until the next element is not one, and the loop exits only
        // through the break. The list is created on the first match, so it stays null when no
        // LONG-NAME is present.
        do
        {
          s.Ensure(11);
          if (s.m_aw[s.m_dwIdx] != '<'
              || s.m_aw[s.m_dwIdx + 1] != 'L' || s.m_aw[s.m_dwIdx + 2] != 'O'
              || s.m_aw[s.m_dwIdx + 3] != 'N' || s.m_aw[s.m_dwIdx + 4] != 'G'
              || s.m_aw[s.m_dwIdx + 5] != '-' || s.m_aw[s.m_dwIdx + 6] != 'N'
              || s.m_aw[s.m_dwIdx + 7] != 'A' || s.m_aw[s.m_dwIdx + 8] != 'M'
              || s.m_aw[s.m_dwIdx + 9] != 'E' || !s.bIsEndOfName(10))
          {
            break;
          }
          s.m_dwIdx += 10;
          if (_this.m_LONG_NAME == null)
            _this.m_LONG_NAME = new List<LONG_NAME>();
          bool bScanEndTagSub;
          _this.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bScanEndTagSub));
          if (bScanEndTagSub == true)
          {
            s.Ensure(12);
            if (s.m_aw[s.m_dwIdx] != '<'
                || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'L'
                || s.m_aw[s.m_dwIdx + 3] != 'O' || s.m_aw[s.m_dwIdx + 4] != 'N'
                || s.m_aw[s.m_dwIdx + 5] != 'G' || s.m_aw[s.m_dwIdx + 6] != '-'
                || s.m_aw[s.m_dwIdx + 7] != 'N' || s.m_aw[s.m_dwIdx + 8] != 'A'
                || s.m_aw[s.m_dwIdx + 9] != 'M' || s.m_aw[s.m_dwIdx + 10] != 'E')
            {
              s.SkipUnknownElements("LONG-NAME");
            }
            s.m_dwIdx += 11;
            if (s.m_aw[s.m_dwIdx] == '>')
              s.m_dwIdx++;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }
          else
            s.SkipWhitespace();
        }
        while (true);
        // TrimExcess shrinks the capacity to the count now that no more entries will be added.
        if (_this.m_LONG_NAME != null)
          _this.m_LONG_NAME.TrimExcess();
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "DESC";
        // Uses the same loop shape for DESC. Ensure(6) covers '<DESC' plus the end-of-name check,
        // and Ensure(7) below covers '</DESC' plus the '>' test.
        do
        {
          s.Ensure(6);
          if (s.m_aw[s.m_dwIdx] != '<'
              || s.m_aw[s.m_dwIdx + 1] != 'D' || s.m_aw[s.m_dwIdx + 2] != 'E'
              || s.m_aw[s.m_dwIdx + 3] != 'S' || s.m_aw[s.m_dwIdx + 4] != 'C'
              || !s.bIsEndOfName(5))
          {
            break;
          }
          s.m_dwIdx += 5;
          if (_this.m_DESC == null)
            _this.m_DESC = new List<DESC>();
          bool bScanEndTagSub;
          _this.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bScanEndTagSub));
          if (bScanEndTagSub == true)
          {
            s.Ensure(7);
            if (s.m_aw[s.m_dwIdx] != '<'
                || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'D'
                || s.m_aw[s.m_dwIdx + 3] != 'E' || s.m_aw[s.m_dwIdx + 4] != 'S'
                || s.m_aw[s.m_dwIdx + 5] != 'C')
            {
              s.SkipUnknownElements("DESC");
            }
            s.m_dwIdx += 6;
            if (s.m_aw[s.m_dwIdx] == '>')
              s.m_dwIdx++;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }
          else
            s.SkipWhitespace();
        }
        while (true);
        if (_this.m_DESC != null)
          _this.m_DESC.TrimExcess();
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
        // ASAM-SDGS is optional. When the next element is something else nothing is consumed, and
        // the next group is tried at the same position.
        s.Ensure(11);
        if (s.m_aw[s.m_dwIdx] == '<'
            && s.m_aw[s.m_dwIdx + 1] == 'A' && s.m_aw[s.m_dwIdx + 2] == 'S'
            && s.m_aw[s.m_dwIdx + 3] == 'A' && s.m_aw[s.m_dwIdx + 4] == 'M'
            && s.m_aw[s.m_dwIdx + 5] == '-' && s.m_aw[s.m_dwIdx + 6] == 'S'
            && s.m_aw[s.m_dwIdx + 7] == 'D' && s.m_aw[s.m_dwIdx + 8] == 'G'
            && s.m_aw[s.m_dwIdx + 9] == 'S' && s.bIsEndOfName(10))
        {
          s.m_dwIdx += 10;
          bool bScanEndTagSub;
          _this.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bScanEndTagSub);
          if (bScanEndTagSub == true)
          {
            s.Ensure(12);
            if (s.m_aw[s.m_dwIdx] != '<'
                || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'A'
                || s.m_aw[s.m_dwIdx + 3] != 'S' || s.m_aw[s.m_dwIdx + 4] != 'A'
                || s.m_aw[s.m_dwIdx + 5] != 'M' || s.m_aw[s.m_dwIdx + 6] != '-'
                || s.m_aw[s.m_dwIdx + 7] != 'S' || s.m_aw[s.m_dwIdx + 8] != 'D'
                || s.m_aw[s.m_dwIdx + 9] != 'G' || s.m_aw[s.m_dwIdx + 10] != 'S')
            {
              s.SkipUnknownElements("ASAM-SDGS");
            }
            s.m_dwIdx += 11;
            if (s.m_aw[s.m_dwIdx] == '>')
              s.m_dwIdx++;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }
          else
            s.SkipWhitespace();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "CHANGE-REQUEST";
        // Change requests repeat like LONG-NAME, but each entry may be one of several
        // DDX_REF_T-derived types chosen per element.
        do
        {
          s.Ensure(16);
          if (s.m_aw[s.m_dwIdx] != '<'
              || s.m_aw[s.m_dwIdx + 1] != 'C' || s.m_aw[s.m_dwIdx + 2] != 'H'
              || s.m_aw[s.m_dwIdx + 3] != 'A' || s.m_aw[s.m_dwIdx + 4] != 'N'
              || s.m_aw[s.m_dwIdx + 5] != 'G' || s.m_aw[s.m_dwIdx + 6] != 'E'
              || s.m_aw[s.m_dwIdx + 7] != '-' || s.m_aw[s.m_dwIdx + 8] != 'R'
              || s.m_aw[s.m_dwIdx + 9] != 'E' || s.m_aw[s.m_dwIdx + 10] != 'Q'
              || s.m_aw[s.m_dwIdx + 11] != 'U' || s.m_aw[s.m_dwIdx + 12] != 'E'
              || s.m_aw[s.m_dwIdx + 13] != 'S' || s.m_aw[s.m_dwIdx + 14] != 'T'
              || !s.bIsEndOfName(15))
          {
            break;
          }
          s.m_dwIdx += 15;
          if (_this.m_CHANGE_REQUEST == null)
            _this.m_CHANGE_REQUEST = new List<DDX_REF_T>();
          // Starts true so that, when GetXmlType returns a name that no branch matches, nothing is
          // added and the closing tag of this element is still handled.
          bool bScanEndTagSub = true;
          // GetXmlType receives DDX_REF_T as the base type and the table of accepted type names.
          // The returned name picks the parser, and every branch adds its result to the same list.
          // The compared strings are XML type names, which use hyphens where class names use
          // underscores, so MO_CNT-ELEM-REF_T selects MO_CNT_ELEM_REF_T.
          string sTypeSub = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          if (sTypeSub == "DDX_REF_T")
            _this.m_CHANGE_REQUEST.Add(DDX_REF_T.FromXml(s, out bScanEndTagSub));
          else if (sTypeSub == "MO_CT_T")
            _this.m_CHANGE_REQUEST.Add(MO_CT_T.FromXml(s, out bScanEndTagSub));
          else if (sTypeSub == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
            _this.m_CHANGE_REQUEST.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTagSub));
          else if (sTypeSub == "MO_ACTION-MEMBER-T")
            _this.m_CHANGE_REQUEST.Add(MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTagSub));
          else if (sTypeSub == "MO_CNT-ELEM-REF_T")
            _this.m_CHANGE_REQUEST.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTagSub));
          else if (sTypeSub == "MO_IF-ELEM-REF_T")
            _this.m_CHANGE_REQUEST.Add(MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTagSub));
          else if (sTypeSub == "MO_CIP-CONFIGURATION_T")
            _this.m_CHANGE_REQUEST.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTagSub));
          else if (sTypeSub == "MO_CONFIGURATION-BASE-VALUE_T")
            _this.m_CHANGE_REQUEST.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTagSub));
          else if (sTypeSub == "MO_CONFIGURATION-VALUE_T")
            _this.m_CHANGE_REQUEST.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTagSub));
          else if (sTypeSub == "MO_CONTAINER-SPECIFIC-VALUE_T")
            _this.m_CHANGE_REQUEST.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTagSub));
          else if (sTypeSub == "MO_DATA-VARIANT-CONFIG_T")
            _this.m_CHANGE_REQUEST.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTagSub));
          else if (sTypeSub == "MO_DATA-VARIANT_T")
            _this.m_CHANGE_REQUEST.Add(MO_DATA_VARIANT_T.FromXml(s, out bScanEndTagSub));
          else if (sTypeSub == "MO_CRITERION-VALUE_T")
            _this.m_CHANGE_REQUEST.Add(MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTagSub));
          else if (sTypeSub == "MO_ENUM-TYPE-REF_T")
            _this.m_CHANGE_REQUEST.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTagSub));
          else if (sTypeSub == "CONNECTION-POINT-REF_T")
            _this.m_CHANGE_REQUEST.Add(CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTagSub));
          else if (sTypeSub == "RASTER-SETUP_T")
            _this.m_CHANGE_REQUEST.Add(RASTER_SETUP_T.FromXml(s, out bScanEndTagSub));
          if (bScanEndTagSub == true)
          {
            // Ensure(17) covers '</CHANGE-REQUEST' (16 characters) plus the '>' test after the
            // advance.
            s.Ensure(17);
            if (s.m_aw[s.m_dwIdx] != '<'
                || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'C'
                || s.m_aw[s.m_dwIdx + 3] != 'H' || s.m_aw[s.m_dwIdx + 4] != 'A'
                || s.m_aw[s.m_dwIdx + 5] != 'N' || s.m_aw[s.m_dwIdx + 6] != 'G'
                || s.m_aw[s.m_dwIdx + 7] != 'E' || s.m_aw[s.m_dwIdx + 8] != '-'
                || s.m_aw[s.m_dwIdx + 9] != 'R' || s.m_aw[s.m_dwIdx + 10] != 'E'
                || s.m_aw[s.m_dwIdx + 11] != 'Q' || s.m_aw[s.m_dwIdx + 12] != 'U'
                || s.m_aw[s.m_dwIdx + 13] != 'E' || s.m_aw[s.m_dwIdx + 14] != 'S'
                || s.m_aw[s.m_dwIdx + 15] != 'T')
            {
              s.SkipUnknownElements("CHANGE-REQUEST");
            }
            s.m_dwIdx += 16;
            if (s.m_aw[s.m_dwIdx] == '>')
              s.m_dwIdx++;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }
          else
            s.SkipWhitespace();
        }
        while (true);
        if (_this.m_CHANGE_REQUEST != null)
          _this.m_CHANGE_REQUEST.TrimExcess();
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "DATA-DEF-PROPS";
        // DATA-DEF-PROPS is optional. Ensure(16) covers '<DATA-DEF-PROPS' (15 characters) plus the
        // end-of-name check.
        s.Ensure(16);
        if (s.m_aw[s.m_dwIdx] == '<'
            && s.m_aw[s.m_dwIdx + 1] == 'D' && s.m_aw[s.m_dwIdx + 2] == 'A'
            && s.m_aw[s.m_dwIdx + 3] == 'T' && s.m_aw[s.m_dwIdx + 4] == 'A'
            && s.m_aw[s.m_dwIdx + 5] == '-' && s.m_aw[s.m_dwIdx + 6] == 'D'
            && s.m_aw[s.m_dwIdx + 7] == 'E' && s.m_aw[s.m_dwIdx + 8] == 'F'
            && s.m_aw[s.m_dwIdx + 9] == '-' && s.m_aw[s.m_dwIdx + 10] == 'P'
            && s.m_aw[s.m_dwIdx + 11] == 'R' && s.m_aw[s.m_dwIdx + 12] == 'O'
            && s.m_aw[s.m_dwIdx + 13] == 'P' && s.m_aw[s.m_dwIdx + 14] == 'S'
            && s.bIsEndOfName(15))
        {
          s.m_dwIdx += 15;
          bool bScanEndTagSub;
          _this.m_DATA_DEF_PROPS = DATA_DEF_PROPS_T.FromXml(s, out bScanEndTagSub);
          if (bScanEndTagSub == true)
          {
            s.Ensure(17);
            if (s.m_aw[s.m_dwIdx] != '<'
                || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'D'
                || s.m_aw[s.m_dwIdx + 3] != 'A' || s.m_aw[s.m_dwIdx + 4] != 'T'
                || s.m_aw[s.m_dwIdx + 5] != 'A' || s.m_aw[s.m_dwIdx + 6] != '-'
                || s.m_aw[s.m_dwIdx + 7] != 'D' || s.m_aw[s.m_dwIdx + 8] != 'E'
                || s.m_aw[s.m_dwIdx + 9] != 'F' || s.m_aw[s.m_dwIdx + 10] != '-'
                || s.m_aw[s.m_dwIdx + 11] != 'P' || s.m_aw[s.m_dwIdx + 12] != 'R'
                || s.m_aw[s.m_dwIdx + 13] != 'O' || s.m_aw[s.m_dwIdx + 14] != 'P'
                || s.m_aw[s.m_dwIdx + 15] != 'S')
            {
              s.SkipUnknownElements("DATA-DEF-PROPS");
            }
            s.m_dwIdx += 16;
            if (s.m_aw[s.m_dwIdx] == '>')
              s.m_dwIdx++;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }
          else
            s.SkipWhitespace();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "CATEGORY";
        s.Ensure(10);
        if (s.m_aw[s.m_dwIdx] == '<'
            && s.m_aw[s.m_dwIdx + 1] == 'C' && s.m_aw[s.m_dwIdx + 2] == 'A'
            && s.m_aw[s.m_dwIdx + 3] == 'T' && s.m_aw[s.m_dwIdx + 4] == 'E'
            && s.m_aw[s.m_dwIdx + 5] == 'G' && s.m_aw[s.m_dwIdx + 6] == 'O'
            && s.m_aw[s.m_dwIdx + 7] == 'R' && s.m_aw[s.m_dwIdx + 8] == 'Y'
            && s.bIsEndOfName(9))
        {
          // CATEGORY holds text rather than a child object. Its attributes are skipped, and
          // GetEnumValue maps the text through the same label table ToXml writes from. Setting the
          // flag makes ToXml write the value back.
          s.m_dwIdx += 9;
          s.SkipAttributes();
          _this.m_CATEGORY = (SYSTEMCONST_CATEGORY_T)s.GetEnumValue(EnumLabels.aSYSTEMCONST_CATEGORY_T);
          _this.m_CATEGORYSpecified = true;
          // Unlike the other children, there is no self-closing branch here, so a closing
          // '</CATEGORY' is always looked for. Ensure(11) covers it and the '>' test.
          s.Ensure(11);
          if (s.m_aw[s.m_dwIdx] != '<'
              || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'C'
              || s.m_aw[s.m_dwIdx + 3] != 'A' || s.m_aw[s.m_dwIdx + 4] != 'T'
              || s.m_aw[s.m_dwIdx + 5] != 'E' || s.m_aw[s.m_dwIdx + 6] != 'G'
              || s.m_aw[s.m_dwIdx + 7] != 'O' || s.m_aw[s.m_dwIdx + 8] != 'R'
              || s.m_aw[s.m_dwIdx + 9] != 'Y')
          {
            s.SkipUnknownElements("CATEGORY");
          }
          s.m_dwIdx += 10;
          if (s.m_aw[s.m_dwIdx] == '>')
            s.m_dwIdx++;
          else
            s.CloseTag();
          s.SkipWhitespace();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "VALUES-CODED";
        // VALUES-CODED is optional. Ensure(14) covers '<VALUES-CODED' (13 characters) plus the
        // end-of-name check.
        s.Ensure(14);
        if (s.m_aw[s.m_dwIdx] == '<'
            && s.m_aw[s.m_dwIdx + 1] == 'V' && s.m_aw[s.m_dwIdx + 2] == 'A'
            && s.m_aw[s.m_dwIdx + 3] == 'L' && s.m_aw[s.m_dwIdx + 4] == 'U'
            && s.m_aw[s.m_dwIdx + 5] == 'E' && s.m_aw[s.m_dwIdx + 6] == 'S'
            && s.m_aw[s.m_dwIdx + 7] == '-' && s.m_aw[s.m_dwIdx + 8] == 'C'
            && s.m_aw[s.m_dwIdx + 9] == 'O' && s.m_aw[s.m_dwIdx + 10] == 'D'
            && s.m_aw[s.m_dwIdx + 11] == 'E' && s.m_aw[s.m_dwIdx + 12] == 'D'
            && s.bIsEndOfName(13))
        {
          s.m_dwIdx += 13;
          bool bScanEndTagSub;
          _this.m_VALUES_CODED = VALUES_CODED_T.FromXml(s, out bScanEndTagSub);
          if (bScanEndTagSub == true)
          {
            s.Ensure(15);
            if (s.m_aw[s.m_dwIdx] != '<'
                || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'V'
                || s.m_aw[s.m_dwIdx + 3] != 'A' || s.m_aw[s.m_dwIdx + 4] != 'L'
                || s.m_aw[s.m_dwIdx + 5] != 'U' || s.m_aw[s.m_dwIdx + 6] != 'E'
                || s.m_aw[s.m_dwIdx + 7] != 'S' || s.m_aw[s.m_dwIdx + 8] != '-'
                || s.m_aw[s.m_dwIdx + 9] != 'C' || s.m_aw[s.m_dwIdx + 10] != 'O'
                || s.m_aw[s.m_dwIdx + 11] != 'D' || s.m_aw[s.m_dwIdx + 12] != 'E'
                || s.m_aw[s.m_dwIdx + 13] != 'D')
            {
              s.SkipUnknownElements("VALUES-CODED");
            }
            s.m_dwIdx += 14;
            if (s.m_aw[s.m_dwIdx] == '>')
              s.m_dwIdx++;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }
          else
            s.SkipWhitespace();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "VALUES-PHYS";
        // VALUES-PHYS is the last child this method looks for. Ensure(13) covers '<VALUES-PHYS'
        // (12 characters) plus the end-of-name check.
        s.Ensure(13);
        if (s.m_aw[s.m_dwIdx] == '<'
            && s.m_aw[s.m_dwIdx + 1] == 'V' && s.m_aw[s.m_dwIdx + 2] == 'A'
            && s.m_aw[s.m_dwIdx + 3] == 'L' && s.m_aw[s.m_dwIdx + 4] == 'U'
            && s.m_aw[s.m_dwIdx + 5] == 'E' && s.m_aw[s.m_dwIdx + 6] == 'S'
            && s.m_aw[s.m_dwIdx + 7] == '-' && s.m_aw[s.m_dwIdx + 8] == 'P'
            && s.m_aw[s.m_dwIdx + 9] == 'H' && s.m_aw[s.m_dwIdx + 10] == 'Y'
            && s.m_aw[s.m_dwIdx + 11] == 'S' && s.bIsEndOfName(12))
        {
          s.m_dwIdx += 12;
          bool bScanEndTagSub;
          _this.m_VALUES_PHYS = VALUES_PHYS_T.FromXml(s, out bScanEndTagSub);
          if (bScanEndTagSub == true)
          {
            s.Ensure(14);
            if (s.m_aw[s.m_dwIdx] != '<'
                || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'V'
                || s.m_aw[s.m_dwIdx + 3] != 'A' || s.m_aw[s.m_dwIdx + 4] != 'L'
                || s.m_aw[s.m_dwIdx + 5] != 'U' || s.m_aw[s.m_dwIdx + 6] != 'E'
                || s.m_aw[s.m_dwIdx + 7] != 'S' || s.m_aw[s.m_dwIdx + 8] != '-'
                || s.m_aw[s.m_dwIdx + 9] != 'P' || s.m_aw[s.m_dwIdx + 10] != 'H'
                || s.m_aw[s.m_dwIdx + 11] != 'Y' || s.m_aw[s.m_dwIdx + 12] != 'S')
            {
              s.SkipUnknownElements("VALUES-PHYS");
            }
            s.m_dwIdx += 13;
            if (s.m_aw[s.m_dwIdx] == '>')
              s.m_dwIdx++;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }
          else
            s.SkipWhitespace();
        }
        // Pops the last child's entry. Anything left after VALUES-PHYS is not consumed here and
        // remains at the scanner position for the caller, which reads this element's closing tag
        // when bScanEndTag is true.
        s.m_nTOS--;
      }
      // Children that did not appear keep their defaults: lists and objects stay null and
      // CATEGORYSpecified stays false, so ToXml omits them.
      return _this;
    }
  }
}
