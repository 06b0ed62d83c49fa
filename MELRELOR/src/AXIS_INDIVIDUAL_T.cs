/*
 * Holds an element's ID, a category enum, nested data-definition properties, a maximum-points
 * value, an optional reference and two optional enums, and converts them to and from XML text.
 * ToXml writes the ID attribute and then the child elements in a fixed order. FromXml reads the ID
 * attribute and expects the children in that same order, moving one shared scanner cursor forward.
 * Nested objects write and parse themselves through their own ToXml and FromXml, receiving the
 * same writer or scanner. The Specified flags decide whether DEPOSIT and MONOTONY are written at
 * all, because an enum field always holds some value.
 */
using System;

namespace MELRELOR
{
  /// <summary>
  /// The m_ID written and read as the required ID attribute is not declared here, so it comes from
  /// DDX_ROOT_T.
  /// </summary>
  public class AXIS_INDIVIDUAL_T : DDX_ROOT_T
  {
    /// <summary>
    /// An enum held by value is never absent, so ToXml always writes CATEGORY, using the default
    /// value when it was never assigned.
    /// </summary>
    protected AXIS_INDIVIDUAL_CATEGORY_T m_CATEGORY;
    protected DATA_DEF_PROPS_T m_DATA_DEF_PROPS;
    protected V_VF_T m_MAX_AXIS_POINTS;
    protected DDX_REF_T m_VARIABLE_REF;
    protected DEPOSIT_T m_DEPOSIT;
    /// <summary>
    /// Set by the DEPOSIT setter and by FromXml when the element is read. ToXml writes DEPOSIT only
    /// while this is true, so clearing it drops the element but keeps the stored value.
    /// </summary>
    protected bool m_DEPOSITSpecified = false;
    protected MONOTONY_T m_MONOTONY;
    /// <summary>
    /// Same pairing as m_DEPOSITSpecified, applied to MONOTONY.
    /// </summary>
    protected bool m_MONOTONYSpecified = false;

    // Accessors (for non array members)
    public AXIS_INDIVIDUAL_CATEGORY_T CATEGORY
    {
      get { return m_CATEGORY; }
      set { m_CATEGORY = value; }
    }

    public DATA_DEF_PROPS_T DATA_DEF_PROPS
    {
      get { return m_DATA_DEF_PROPS; }
      set { m_DATA_DEF_PROPS = value; }
    }

    public V_VF_T MAX_AXIS_POINTS
    {
      get { return m_MAX_AXIS_POINTS; }
      set { m_MAX_AXIS_POINTS = value; }
    }

    public DDX_REF_T VARIABLE_REF
    {
      get { return m_VARIABLE_REF; }
      set { m_VARIABLE_REF = value; }
    }

    public DEPOSIT_T DEPOSIT
    {
      get { return m_DEPOSIT; }
      // Assigning any value, including the enum default, marks DEPOSIT as present for ToXml.
      set { m_DEPOSIT = value; m_DEPOSITSpecified = true; }
    }
    public bool DEPOSITSpecified
    {
      get { return m_DEPOSITSpecified; }
      set { m_DEPOSITSpecified = value; }
    }

    public MONOTONY_T MONOTONY
    {
      get { return m_MONOTONY; }
      // Like DEPOSIT, every assignment sets the flag, and only DEPOSIT and MONOTONY have one.
      set { m_MONOTONY = value; m_MONOTONYSpecified = true; }
    }
    public bool MONOTONYSpecified
    {
      get { return m_MONOTONYSpecified; }
      set { m_MONOTONYSpecified = value; }
    }


    // Serialization (for non-array members)
    internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
    {
      // Space reserved for the opening tag: the tag plus fixed markup, eight units per ID
      // character, and a fixed extra. For a 15-character tag and a 4-character ID this is 5 + 15 +
      // 6 + 32 + 29 = 87 units.
      Int32 dwSize           =      5 + sTag.Length
                             + 6 + (m_ID!=null ? (m_ID.Length*8) : 0)
                             + 29;
      sbXml.Ensure((uint) dwSize);
      sbXml.InternalAppend('<');
      sbXml.InternalAppend(sTag);
      // The type is named only when the caller expected a different type, so an instance written
      // through a field of another declared type can be recognised when read back.
      if (sType != "AXIS-INDIVIDUAL_T")
      {
        sbXml.InternalAppend(" xsi:type=\"AXIS-INDIVIDUAL_T\"");
      }
      sbXml.InternalAppend(" ID=\"");
      // The ID goes through EncodeAppend, while the fixed markup around it is appended directly.
      sbXml.EncodeAppend(m_ID);
      sbXml.InternalAppend((char) '"');
      sbXml.InternalAppend((char) '>', '\r', '\n');

      sbXml.Append("<CATEGORY>");
      // Only values 0 and 1 have a label. A value of 2 or more writes an empty CATEGORY element
      // rather than indexing past the label array.
      if ((int) m_CATEGORY < 2)
      {
        sbXml.Append(EnumLabels.aAXIS_INDIVIDUAL_CATEGORY_T[(int) m_CATEGORY]);
      }
      sbXml.Append("</CATEGORY>" + "\r" + "\n" + "");

      // Null children are left out. FromXml, however, throws when DATA-DEF-PROPS or
      // MAX-AXIS-POINTS is missing, so leaving them null produces text this class will not read
      // back.
      if (m_DATA_DEF_PROPS != null)
      {
        m_DATA_DEF_PROPS.ToXml(sbXml, "DATA-DEF-PROPS");
      }

      if (m_MAX_AXIS_POINTS != null)
      {
        m_MAX_AXIS_POINTS.ToXml(sbXml, "MAX-AXIS-POINTS");
      }

      if (m_VARIABLE_REF != null)
      {
        // The third argument passes the field's declared type name, the same role sType plays in
        // this method.
        m_VARIABLE_REF.ToXml(sbXml, "VARIABLE-REF", "DDX_REF_T");
      }

      // Only the flag is checked, not the value, so a default DEPOSIT is still written once the
      // flag is set.
      if (m_DEPOSITSpecified == true)
      {
        sbXml.Append("<DEPOSIT>");
        if ((int) m_DEPOSIT < 2)
        {
          sbXml.Append(EnumLabels.aDEPOSIT_T[(int) m_DEPOSIT]);
        }
        sbXml.Append("</DEPOSIT>" + "\r" + "\n" + "");
      }

      if (m_MONOTONYSpecified == true)
      {
        sbXml.Append("<MONOTONY>");
        // The bound of 7 matches the number of labels used for MONOTONY, and a larger value writes
        // an empty element.
        if ((int) m_MONOTONY < 7)
        {
          sbXml.Append(EnumLabels.aMONOTONY_T[(int) m_MONOTONY]);
        }
        sbXml.Append("</MONOTONY>" + "\r" + "\n" + "");
      }

      // The closing tag needs the tag length plus fixed markup, reserved separately from the
      // children's own appends.
      sbXml.Ensure((uint) (5 + sTag.Length));
      sbXml.InternalAppend('<', '/');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend((char) '>', '\r', '\n');
    }
      
    internal static unsafe AXIS_INDIVIDUAL_T FromXml(
      XmlHelper.XmlScanner s,
      out bool bScanEndTag)
    {
      // Returns an object even when no child elements follow. The caller uses bScanEndTag to learn
      // whether it must still consume this element's end tag.
      AXIS_INDIVIDUAL_T o = new AXIS_INDIVIDUAL_T();
      Boolean hasAttr = false;
      do
      {
        s.SkipWhitespace();
        // Ensure guarantees the units read through raw pointers below are loaded. Each check first
        // calls Ensure with the largest offset it reads.
        s.Ensure(3);
        s.m_sCurAttr = "ID";
        // Compares two UTF-16 units at once as one uint and then a third unit. A match steps the
        // cursor over all three before the value is read.
        if (*((uint*)((ushort*)s.m_aw + (s.m_dwIdx))) == 4456521
            && *((ushort*)s.m_aw + (s.m_dwIdx+2)) == 61)
        {
          s.m_dwIdx = s.m_dwIdx + 3;
          // A second ID attribute is rejected instead of overwriting the first.
          if (hasAttr)
          {
            throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");
          }
          o.m_ID = s.GetAttrString();
          hasAttr = true;
          continue;
        }

        // Leaves the loop at the end of the start tag, which takes one of two forms: a single unit
        // or a two-unit sequence.
        if (*((ushort*)s.m_aw + (s.m_dwIdx)) == 62
            || (*((ushort*)s.m_aw + (s.m_dwIdx)) == 47
                && *((ushort*)s.m_aw + (s.m_dwIdx+1)) == 62))
        {
          break;
        }

        // Any other attribute is skipped, so unknown attributes do not stop parsing.
        s.SkipAttribute();
      }
      while (true);
      s.m_sCurAttr = null;
      // ID is mandatory; an element without it fails even if its children are valid.
      if (!hasAttr)
      {
        throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "AXIS-INDIVIDUAL_T");
      }
      // The single-unit ending means children follow. Otherwise bCloseTag decides, and a false
      // result skips every child section below.
      bScanEndTag = true;  

      if (*((ushort*)s.m_aw + (s.m_dwIdx)) == 62)
      {
        s.m_dwIdx++;
      }
      else
      {
        bScanEndTag = s.bCloseTag();
      }

      
      s.SkipWhitespace();

      if (bScanEndTag)
      {
        // Each child section pushes its element name on the scanner's tag stack for the span of
        // the section and pops it afterwards. Error and skip handling inside the section therefore
        // see the element being read.
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "CATEGORY";
        s.Ensure(10);
        // The unit at offset 7 is tested alone first as a quick rejection. Then four uint
        // differences are OR-ed together, and the result is zero only if all eight name units
        // match.
        if (*((ushort*)s.m_aw+(s.m_dwIdx)) == 60
            && *((ushort*)s.m_aw+(s.m_dwIdx + 7)) == 82
            && ((
                  (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 1))) - 4259907U)
                | (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 3))) - 4522068U)
                | (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 5))) - 5177415U)
                | (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 7))) - 5832786U)
                ) == 0)
            && s.bIsEndOfName(9))
        {
          // Steps past the 9 units that were matched: the opening unit plus the eight characters
          // of CATEGORY.
          s.m_dwIdx = s.m_dwIdx + 9;
          s.SkipAttributes();
          // GetEnumValue maps the element's text to an index in the same label array ToXml uses,
          // so labels and indices must stay in step.
          o.m_CATEGORY = (AXIS_INDIVIDUAL_CATEGORY_T) s.GetEnumValue(
            EnumLabels.aAXIS_INDIVIDUAL_CATEGORY_T);
          s.Ensure(11);
          // Checks for this element's end tag: a two-unit prefix plus the name, 10 units in all.
          // If it does not match, SkipUnknownElements is called before the cursor is moved past
          // that length.
          if ((
                *((uint*)((ushort*)s.m_aw + (s.m_dwIdx))) - 3080252U
              | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 2))) - 4259907U
              | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 4))) - 4522068U
              | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 6))) - 5177415U
              | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 8))) - 5832786U 
              ) != 0
            )
          {
            s.SkipUnknownElements("CATEGORY");
          }
          s.m_dwIdx = s.m_dwIdx + 10;

          // The end tag is finished either by the single unit consumed here or through CloseTag.
          if (*((ushort*)s.m_aw + (s.m_dwIdx)) == 62)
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
          // CATEGORY is required; any other element in its place throws.
          throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "CATEGORY");
        }
        s.m_nTOS--;
      }
      if (bScanEndTag)
      {
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "DATA-DEF-PROPS";
        s.Ensure(16);
        if (*((ushort*)s.m_aw+(s.m_dwIdx)) == 60
            && *((ushort*)s.m_aw+(s.m_dwIdx + 7)) == 69
            && ((
                  (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 1))) - 4259908U)
                | (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 3))) - 4259924U)
                | (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 5))) - 4456493U)
                | (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 7))) - 4587589U)
                | (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 9))) - 5242925U)
                | (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 11))) - 5177426U)
                | (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 13))) - 5439568U)
                ) == 0)
            && s.bIsEndOfName(15))
        {
          s.m_dwIdx = s.m_dwIdx + 15;
          bool bMoveToEnd;
          // The nested parser reports through bMoveToEnd whether the DATA-DEF-PROPS end tag is
          // still ahead of the cursor.
          o.m_DATA_DEF_PROPS = DATA_DEF_PROPS_T.FromXml(s, out bMoveToEnd);
          if (bMoveToEnd)
              {
                s.Ensure(17);
                if ((
                      *((uint*)((ushort*)s.m_aw + (s.m_dwIdx))) - 3080252U
                    | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 2))) - 4259908U
                    | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 4))) - 4259924U
                    | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 6))) - 4456493U
                    | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 8))) - 4587589U
                    | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 10))) - 5242925U
                    | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 12))) - 5177426U
                    | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 14))) - 5439568U 
                    ) != 0
                  )
                {
                  s.SkipUnknownElements("DATA-DEF-PROPS");
                }
                s.m_dwIdx = s.m_dwIdx + 16;

                if (*((ushort*)s.m_aw + (s.m_dwIdx)) == 62)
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
              // When the nested parser reports false, only whitespace is skipped and no end tag is
              // looked for.
              s.SkipWhitespace();
            }

        
        }
        else
        {
          throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "DATA-DEF-PROPS");
        }
        s.m_nTOS--;
      }
      if (bScanEndTag)
      {
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "MAX-AXIS-POINTS";
        s.Ensure(17);
        // The 15-character name is checked as seven uint pairs covering units 1 to 14, plus one
        // single unit at offset 15, so bIsEndOfName checks offset 16.
        if (*((ushort*)s.m_aw+(s.m_dwIdx)) == 60
            && *((ushort*)s.m_aw+(s.m_dwIdx + 7)) == 73
            && (((
                  (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 1))) - 4259917U)
                | (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 3))) - 2949208U)
                | (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 5))) - 5767233U)
                | (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 7))) - 5439561U)
                | (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 9))) - 5242925U)
                | (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 11))) - 4784207U)
                | (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 13))) - 5505102U)
                ) | (uint)(*((ushort*)s.m_aw + (s.m_dwIdx + 15)) - 83)) == 0)
            && s.bIsEndOfName(16))
        {
          s.m_dwIdx = s.m_dwIdx + 16;
          bool bMoveToEnd;
          o.m_MAX_AXIS_POINTS = V_VF_T.FromXml(s, out bMoveToEnd);
          if (bMoveToEnd)
              {
                s.Ensure(18);
                if (((
                      *((uint*)((ushort*)s.m_aw + (s.m_dwIdx))) - 3080252U
                    | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 2))) - 4259917U
                    | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 4))) - 2949208U
                    | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 6))) - 5767233U
                    | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 8))) - 5439561U
                    | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 10))) - 5242925U
                    | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 12))) - 4784207U
                    | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 14))) - 5505102U
                    ) | (uint)(
                      *((ushort*)s.m_aw + (s.m_dwIdx + 16)) - 83
                    )) != 0
                  )
                {
                  s.SkipUnknownElements("MAX-AXIS-POINTS");
                }
                s.m_dwIdx = s.m_dwIdx + 17;

                if (*((ushort*)s.m_aw + (s.m_dwIdx)) == 62)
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
        else
        {
          // MAX-AXIS-POINTS is required just like CATEGORY and DATA-DEF-PROPS.
          throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "MAX-AXIS-POINTS");
        }
        s.m_nTOS--;
      }
      if (bScanEndTag)
      {
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "VARIABLE-REF";
        s.Ensure(14);
        if (*((ushort*)s.m_aw+(s.m_dwIdx)) == 60
            && *((ushort*)s.m_aw+(s.m_dwIdx + 7)) == 76
            && ((
                  (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 1))) - 4259926U)
                | (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 3))) - 4784210U)
                | (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 5))) - 4325441U)
                | (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 7))) - 4522060U)
                | (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 9))) - 5373997U)
                | (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 11))) - 4587589U)
                ) == 0)
            && s.bIsEndOfName(13))
        {
          s.m_dwIdx = s.m_dwIdx + 13;
          // Starts as true so the end-tag handling below still runs when no branch parses the
          // element.
          bool bMoveToEnd = true;
          // Resolves which concrete type to build, defaulting to DDX_REF_T, from the list in
          // TypeArrays.
          string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          // Thirteen type names are handled. Each result is stored in the DDX_REF_T field, so each
          // type must convert to DDX_REF_T. An unlisted name leaves m_VARIABLE_REF null.
          if (sType == "DDX_REF_T")
          {
            o.m_VARIABLE_REF = DDX_REF_T.FromXml(s, out bMoveToEnd);
          }
          else if (sType == "MO_CT_T")
          {
            o.m_VARIABLE_REF = MO_CT_T.FromXml(s, out bMoveToEnd);
          }
          else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
          {
            o.m_VARIABLE_REF = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bMoveToEnd);
          }
          else if (sType == "MO_ACTION-MEMBER-T")
          {
            o.m_VARIABLE_REF = MO_ACTION_MEMBER_T.FromXml(s, out bMoveToEnd);
          }
          else if (sType == "MO_CNT-ELEM-REF_T")
          {
            o.m_VARIABLE_REF = MO_CNT_ELEM_REF_T.FromXml(s, out bMoveToEnd);
          }
          else if (sType == "MO_CIP-CONFIGURATION_T")
          {
            o.m_VARIABLE_REF = MO_CIP_CONFIGURATION_T.FromXml(s, out bMoveToEnd);
          }
          else if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
          {
            o.m_VARIABLE_REF = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bMoveToEnd);
          }
          else if (sType == "MO_DATA-VARIANT-CONFIG_T")
          {
            o.m_VARIABLE_REF = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bMoveToEnd);
          }
          else if (sType == "MO_DATA-VARIANT_T")
          {
            o.m_VARIABLE_REF = MO_DATA_VARIANT_T.FromXml(s, out bMoveToEnd);
          }
          else if (sType == "MO_CRITERION-VALUE_T")
          {
            o.m_VARIABLE_REF = MO_CRITERION_VALUE_T.FromXml(s, out bMoveToEnd);
          }
          else if (sType == "MO_ENUM-TYPE-REF_T")
          {
            o.m_VARIABLE_REF = MO_ENUM_TYPE_REF_T.FromXml(s, out bMoveToEnd);
          }
          else if (sType == "CONNECTION-POINT-REF_T")
          {
            o.m_VARIABLE_REF = CONNECTION_POINT_REF_T.FromXml(s, out bMoveToEnd);
          }
          else if (sType == "RASTER-SETUP_T")
          {
            o.m_VARIABLE_REF = RASTER_SETUP_T.FromXml(s, out bMoveToEnd);
          }
          if (bMoveToEnd)
              {
                s.Ensure(15);
                if ((
                      *((uint*)((ushort*)s.m_aw + (s.m_dwIdx))) - 3080252U
                    | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 2))) - 4259926U
                    | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 4))) - 4784210U
                    | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 6))) - 4325441U
                    | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 8))) - 4522060U
                    | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 10))) - 5373997U
                    | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 12))) - 4587589U 
                    ) != 0
                  )
                {
                  s.SkipUnknownElements("VARIABLE-REF");
                }
                s.m_dwIdx = s.m_dwIdx + 14;

                if (*((ushort*)s.m_aw + (s.m_dwIdx)) == 62)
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
        // With no else branch, VARIABLE-REF is optional: a different element leaves the cursor
        // where it was for the next section.
        s.m_nTOS--;
      }
      if (bScanEndTag)
      {
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "DEPOSIT";
        s.Ensure(9);
        if (*((ushort*)s.m_aw+(s.m_dwIdx)) == 60
            && *((ushort*)s.m_aw+(s.m_dwIdx + 7)) == 84
            && (((
                  (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 1))) - 4522052U)
                | (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 3))) - 5177424U)
                | (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 5))) - 4784211U)
                ) | (uint)(*((ushort*)s.m_aw + (s.m_dwIdx + 7)) - 84)) == 0)
            && s.bIsEndOfName(8))
        {
          s.m_dwIdx = s.m_dwIdx + 8;
          s.SkipAttributes();
          // Read the same way as CATEGORY, but with the DEPOSIT labels.
          o.m_DEPOSIT = (DEPOSIT_T) s.GetEnumValue(
            EnumLabels.aDEPOSIT_T);
          // Set so that a parsed object writes DEPOSIT again in ToXml, even when the value read is
          // the default.
          o.m_DEPOSITSpecified = true;
          s.Ensure(10);
          if (((
                *((uint*)((ushort*)s.m_aw + (s.m_dwIdx))) - 3080252U
              | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 2))) - 4522052U
              | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 4))) - 5177424U
              | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 6))) - 4784211U
              ) | (uint)(
                *((ushort*)s.m_aw + (s.m_dwIdx + 8)) - 84
              )) != 0
            )
          {
            s.SkipUnknownElements("DEPOSIT");
          }
          s.m_dwIdx = s.m_dwIdx + 9;

          if (*((ushort*)s.m_aw + (s.m_dwIdx)) == 62)
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          }
          
          s.SkipWhitespace();
        }
        // DEPOSIT is optional as well. If it is absent, the flag stays false and parsing continues
        // with MONOTONY.
        s.m_nTOS--;
      }
      if (bScanEndTag)
      {
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "MONOTONY";
        s.Ensure(10);
        if (*((ushort*)s.m_aw+(s.m_dwIdx)) == 60
            && *((ushort*)s.m_aw+(s.m_dwIdx + 7)) == 78
            && ((
                  (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 1))) - 5177421U)
                | (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 3))) - 5177422U)
                | (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 5))) - 5177428U)
                | (uint)(*((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 7))) - 5832782U)
                ) == 0)
            && s.bIsEndOfName(9))
        {
          s.m_dwIdx = s.m_dwIdx + 9;
          s.SkipAttributes();
          o.m_MONOTONY = (MONOTONY_T) s.GetEnumValue(
            EnumLabels.aMONOTONY_T);
          // Mirrors the DEPOSIT flag handling for MONOTONY.
          o.m_MONOTONYSpecified = true;
          s.Ensure(11);
          if ((
                *((uint*)((ushort*)s.m_aw + (s.m_dwIdx))) - 3080252U
              | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 2))) - 5177421U
              | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 4))) - 5177422U
              | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 6))) - 5177428U
              | *((uint*)((ushort*)s.m_aw + (s.m_dwIdx + 8))) - 5832782U 
              ) != 0
            )
          {
            s.SkipUnknownElements("MONOTONY");
          }
          s.m_dwIdx = s.m_dwIdx + 10;

          if (*((ushort*)s.m_aw + (s.m_dwIdx)) == 62)
          {
            s.m_dwIdx++;
          }
          else
          {
            s.CloseTag();
          }
          
          s.SkipWhitespace();
        }
        s.m_nTOS--;
      }
      // This object's own end tag has not been consumed. When bScanEndTag is true the caller
      // checks and skips it, as this method does for its children.
      return o;
    }

  }


} // End of namespace MELRELOR

//EOF
