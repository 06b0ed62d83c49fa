/*
 * Writes a system-constant object as an XML element and reads one back from a UTF-16 character
 * buffer. ToXml writes the inherited attributes and child elements in a fixed sequence, then adds
 * the two optional limits and the category reference. FromXml reads the same sequence in the same
 * order, moving the scanner's cursor m_dwIdx, its tag stack (m_asTagStack with top index m_nTOS)
 * and m_sCurAttr as it goes. Each optional value that is not a reference carries a Specified flag,
 * and only set flags are written or marked as read. Because each child is looked for only at its
 * own place in the sequence, the two methods must keep the same element order.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace MELRELOR
{
  /// <summary>
  /// Extends MO_NON_INSTR_T with a lower and upper limit and a category reference, and gives the
  /// class its own XML writer and reader covering both the inherited members and the new ones.
  /// </summary>
  public class MO_SYSTEMCONST_T : MO_NON_INSTR_T
  {
    /// <summary>
    /// Lower limit value; it is written only while m_LOWER_LIMITSpecified is true, so a stored 0
    /// and an absent limit look different in the XML.
    /// </summary>
    protected double m_LOWER_LIMIT;
    /// <summary>
    /// Presence flag for m_LOWER_LIMIT; false by default, set by the LOWER_LIMIT setter and by
    /// FromXml when a LOWER-LIMIT element is read.
    /// </summary>
    protected bool m_LOWER_LIMITSpecified;
    /// <summary>
    /// Upper limit value, handled the same way as the lower limit and written only while
    /// m_UPPER_LIMITSpecified is true.
    /// </summary>
    protected double m_UPPER_LIMIT;
    /// <summary>
    /// Presence flag for m_UPPER_LIMIT; false by default, set by the UPPER_LIMIT setter or by
    /// FromXml.
    /// </summary>
    protected bool m_UPPER_LIMITSpecified;
    /// <summary>
    /// Category reference, written as SC-CATEGORY-REF only when non-null; FromXml may store any of
    /// the subclasses its type dispatch builds, because each of them is assigned to this DDX_REF_T
    /// field.
    /// </summary>
    protected DDX_REF_T m_SC_CATEGORY_REF;
    /// <summary>
    /// Lower limit as a double; there is no check against UPPER_LIMIT, so a lower limit above the
    /// upper one is stored and written as given.
    /// </summary>
    public double LOWER_LIMIT
    {
      get
      {
        return this.m_LOWER_LIMIT;
      }
      set
      {
        this.m_LOWER_LIMIT = value;
        // Assigning a value also marks it present, so setting LOWER_LIMIT to 0 still causes a
        // LOWER-LIMIT element of 0 to be written.
        this.m_LOWER_LIMITSpecified = true;
      }
    }

    /// <summary>
    /// Controls whether the lower limit is written; it can be read to tell a real 0 from an unset
    /// value.
    /// </summary>
    public bool LOWER_LIMITSpecified
    {
      get
      {
        return this.m_LOWER_LIMITSpecified;
      }
      set
      {
        // Setting this to false hides the limit from ToXml but leaves m_LOWER_LIMIT unchanged, so
        // setting it back to true brings back the old value.
        this.m_LOWER_LIMITSpecified = value;
      }
    }
    /// <summary>
    /// Upper limit as a double, with the same presence rule as LOWER_LIMIT.
    /// </summary>
    public double UPPER_LIMIT
    {
      get
      {
        return this.m_UPPER_LIMIT;
      }
      set
      {
        this.m_UPPER_LIMIT = value;
        // As with the lower limit, any assignment marks the upper limit as present.
        this.m_UPPER_LIMITSpecified = true;
      }
    }

    /// <summary>
    /// Controls whether UPPER-LIMIT is written; clearing it keeps the stored number.
    /// </summary>
    public bool UPPER_LIMITSpecified
    {
      get
      {
        return this.m_UPPER_LIMITSpecified;
      }
      set
      {
        // Clearing the flag leaves m_UPPER_LIMIT as it was; only the output changes.
        this.m_UPPER_LIMITSpecified = value;
      }
    }
    /// <summary>
    /// Plain reference with no presence flag: null means no SC-CATEGORY-REF element is written.
    /// </summary>
    public DDX_REF_T SC_CATEGORY_REF
    {
      get
      {
        return this.m_SC_CATEGORY_REF;
      }
      set
      {
        this.m_SC_CATEGORY_REF = value;
      }
    }
    /// <summary>
    /// Appends this object as one element named sTag, with attributes first and then child elements
    /// in the order FromXml expects. Complex children write themselves through their own ToXml
    /// calls. The closing tag is written last, so a nested write must finish before it. An element
    /// written out of this order would not be found at its place by FromXml.
    /// </summary>
    internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
    {
      // Size estimate for the start tag: a fixed amount per attribute, with 8 units per character
      // of UUID and ID. Example: a tag of length 10, no UUID and an ID of 4 characters gives 15 +
      // 38 + 39 + 8 + 38 + 16 + 12 = 166.
      int nNeeded = (5 + sTag.Length)                                            // Length of tags
          + (8 + 30)
          + (9 + 30)
          + (8 + (m_UUID != null ? 8 * m_UUID.Length : 0))
          + (6 + (m_ID != null ? 8 * m_ID.Length : 0))
          + 4 * 4
          + 12
          ;
      // The estimate is given to Ensure before the start tag is built with InternalAppend; the
      // child elements later use Append, and the closing tag gets its own Ensure.
      sbXml.Ensure( (uint)nNeeded );
      sbXml.InternalAppend('<');
      sbXml.InternalAppend(sTag);
      // When the caller passes any type name other than this class's own, an xsi:type attribute
      // naming this class is added, so the element records its concrete class.
      if (sType != "MO_SYSTEMCONST_T")
      {
        sbXml.InternalAppend(" xsi:type=\"MO_SYSTEMCONST_T\"");
      };
      // DDID and DDVID are written only when their Specified flags are set; FromXml reads them
      // back as UInt64 and sets the same flags.
      if (this.m_DDIDSpecified) { sbXml.InternalAppend(" DDID=\""); sbXml.InternalAppend(this.m_DDID); sbXml.InternalAppend('\"'); };
      if (this.m_DDVIDSpecified) { sbXml.InternalAppend(" DDVID=\""); sbXml.InternalAppend(this.m_DDVID); sbXml.InternalAppend('\"'); };
      // UUID is optional and written only when non-null; its value goes through EncodeAppend so
      // that the text is escaped for an attribute.
      if (this.m_UUID != null) { sbXml.InternalAppend(" UUID=\""); sbXml.EncodeAppend(this.m_UUID); sbXml.InternalAppend('\"'); };
      // ID is written every time, with no null test; FromXml throws MissingAttributeInClass when
      // the ID attribute is absent.
      sbXml.InternalAppend(" ID=\""); sbXml.EncodeAppend(this.m_ID); sbXml.InternalAppend('\"');
      // Ends the start tag and breaks the line; from here on, each child element is written on its
      // own line.
      sbXml.InternalAppend('>', '\r', '\n');
      // FromXml treats STA as mandatory, so m_STA must be set for the output to be read back. It
      // is written as a nested element with the expected type DDX_REF_T.
      if (this.m_STA != null)
      {
        this.m_STA.ToXml( sbXml, "STA", "DDX_REF_T" );
      }
      // VER and REV are value fields that are always written; FromXml also requires both and reads
      // them as Int32.
      sbXml.Append("<VER>"); sbXml.Append(this.m_VER); sbXml.Append("</VER>\r\n");
      sbXml.Append("<REV>"); sbXml.Append(this.m_REV); sbXml.Append("</REV>\r\n");
      // Optional reference; the whole element is skipped when null, and FromXml accepts its
      // absence.
      if (this.m_CBY != null)
      {
        this.m_CBY.ToXml( sbXml, "CBY", "DDX_REF_T" );
      }
      // CTM is a string child escaped with EncodeAppend; it is omitted when null, and FromXml
      // reads it with GetString.
      if (this.m_CTM != null)
      {
        sbXml.Append("<CTM>"); sbXml.EncodeAppend(this.m_CTM); sbXml.Append("</CTM>\r\n");
      }
      if (this.m_UBY != null)
      {
        this.m_UBY.ToXml( sbXml, "UBY", "DDX_REF_T" );
      }
      // UTM follows the same rule as CTM: written escaped when present, omitted when null.
      if (this.m_UTM != null)
      {
        sbXml.Append("<UTM>"); sbXml.EncodeAppend(this.m_UTM); sbXml.Append("</UTM>\r\n");
      }
      // PRE_STA is an optional reference written under the tag name PRE_STA, the same name FromXml
      // matches.
      if (this.m_PRE_STA != null)
      {
        this.m_PRE_STA.ToXml( sbXml, "PRE_STA", "DDX_REF_T" );
      }
      // Remarks are a list written as repeated REM elements, in list order; null entries inside
      // the list are skipped instead of producing empty elements.
      if (this.m_REM != null)
      {
        foreach( DDX_ML_STRING_T rem in this.m_REM )
        {
          if (rem != null)
          {
            rem.ToXml( sbXml, "REM" );
          }
        }
      }
      // ASAM-SDGS is written with a tag but no expected type name, matching FromXml, which reads
      // it without type dispatch.
      if (this.m_ASAM_SDGS != null)
      {
        this.m_ASAM_SDGS.ToXml( sbXml, "ASAM-SDGS" );
      }
      // SIM-DATATYPE and SW-DATATYPE are both written through their own ToXml; FromXml reads each
      // into a MO_DATA_DEF_PROPS_T.
      if (this.m_SIM_DATATYPE != null)
      {
        this.m_SIM_DATATYPE.ToXml( sbXml, "SIM-DATATYPE" );
      }
      if (this.m_SW_DATATYPE != null)
      {
        this.m_SW_DATATYPE.ToXml( sbXml, "SW-DATATYPE" );
      }
      // Child objects are written as repeated CT elements with expected type MO_CT_T; null entries
      // are skipped.
      if (this.m_CT != null)
      {
        foreach( MO_CT_T ct in this.m_CT )
        {
          if (ct != null)
          {
            ct.ToXml( sbXml, "CT", "MO_CT_T" );
          }
        }
      }
      // TEMPLATE and PREVIOUS-TEMPLATE are optional references, each written only when non-null.
      if (this.m_TEMPLATE != null)
      {
        this.m_TEMPLATE.ToXml( sbXml, "TEMPLATE", "DDX_REF_T" );
      }
      if (this.m_PREVIOUS_TEMPLATE != null)
      {
        this.m_PREVIOUS_TEMPLATE.ToXml( sbXml, "PREVIOUS-TEMPLATE", "DDX_REF_T" );
      }
      // The boolean is written as the literal text true or false, and only when its Specified flag
      // is set; FromXml reads it back with GetBoolean.
      if (this.m_FROM_EXTERNAL_SOURCESpecified)
      {
        sbXml.Append("<FROM-EXTERNAL-SOURCE>");
        if (this.m_FROM_EXTERNAL_SOURCE)
        {
          sbXml.Append("true");
        }
        else
        {
          sbXml.Append("false");
        }
        sbXml.Append("</FROM-EXTERNAL-SOURCE>\r\n");
      }
      // XmlConvert.ToString formats the double independently of the current culture, so the text
      // does not change with the machine's locale and GetDouble reads it back.
      if (this.m_LOWER_LIMITSpecified)
      {
        sbXml.Append("<LOWER-LIMIT>"); sbXml.Append(XmlConvert.ToString(this.m_LOWER_LIMIT)); sbXml.Append("</LOWER-LIMIT>\r\n");
      }
      // Written only when the upper limit is marked present; same formatting as the lower limit.
      if (this.m_UPPER_LIMITSpecified)
      {
        sbXml.Append("<UPPER-LIMIT>"); sbXml.Append(XmlConvert.ToString(this.m_UPPER_LIMIT)); sbXml.Append("</UPPER-LIMIT>\r\n");
      }
      // The category reference comes last among the children, just as it is the last element
      // FromXml looks for.
      if (this.m_SC_CATEGORY_REF != null)
      {
        this.m_SC_CATEGORY_REF.ToXml( sbXml, "SC-CATEGORY-REF", "DDX_REF_T" );
      }
      // 5 + tag length covers the two opening units, the tag and the three closing units, e.g. 7
      // units for a tag of length 2.
      sbXml.Ensure( (uint)(5 + sTag.Length) );
      sbXml.InternalAppend( '<', '/' );
      sbXml.InternalAppend( sTag );
      sbXml.InternalAppend( '>', '\r', '\n' );
    }
    /// <summary>
    /// Builds an object from the scanner, which is positioned just after the element name.
    /// Attributes are read first, then each child in a fixed order. A required child that is
    /// missing raises XmlScanException. On return bScanEndTag is true when the element has content
    /// and a separate closing tag follows, which the caller must match. It is false when the start
    /// tag also closed the element.
    /// </summary>
    internal unsafe static MO_SYSTEMCONST_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
    {
      // Fields that are not found keep their defaults: references stay null and Specified flags
      // stay false.
      MO_SYSTEMCONST_T obj = new MO_SYSTEMCONST_T();
      // One found-flag per known attribute, so a second occurrence of the same attribute can be
      // rejected.
      bool bDDIDFound = false;
      bool bDDVIDFound = false;
      bool bUUIDFound = false;
      bool bIDFound = false;
      // Reads one attribute per pass, in any order, until the end of the start tag is seen.
      while (true)
      {
        s.SkipWhitespace();
        // Six units are made available because the longest test below reads six units from the
        // cursor.
        s.Ensure(6);
        // m_sCurAttr is set to each attribute name while that name is being tested, and cleared
        // once the attribute loop ends.
        s.m_sCurAttr = "DDID";
        // The buffer is read as 16-bit units (index times 2 bytes); each uint read compares two
        // adjacent units in one step. Any mismatch moves on to the next known attribute.
        if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) != 68 || *(uint*)((byte*)s.m_aw + s.m_dwIdx * 2uL) != 4456516u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2u) * 2uL) != 4456521u || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 4u) * 2uL) != 61)
        {
          s.m_sCurAttr = "DDVID";
          if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) != 68 || *(uint*)((byte*)s.m_aw + s.m_dwIdx * 2uL) != 4456516u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2u) * 2uL) != 4784214u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4u) * 2uL) != 3997764u)
          {
            s.m_sCurAttr = "UUID";
            if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) != 85 || *(uint*)((byte*)s.m_aw + s.m_dwIdx * 2uL) != 5570645u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2u) * 2uL) != 4456521u || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 4u) * 2uL) != 61)
            {
              s.m_sCurAttr = "ID";
              // Last known attribute; it needs only three units, so it is tested after the longer
              // names that begin with the same units.
              if (*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 4456521u && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 2u) * 2uL) == 61)
              {
                // Moves past the matched name and separator so that GetAttrString starts at the
                // value.
                s.m_dwIdx += 3u;
                // A repeated ID raises AttributeAlreadyDefined instead of silently keeping the
                // last value.
                if (bIDFound)
                {
                  throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");
                }
                // The ID value is read as a string, and the found-flag is set for the
                // required-attribute check after the loop.
                obj.m_ID = s.GetAttrString();
                bIDFound = true;
              }
              else
              {
                // Either of these patterns ends the attribute list; the cursor is left on it for
                // the end-of-tag handling after the loop.
                if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 62 || (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 47 && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 62))
                {
                  break;
                }
                // An attribute that is not known is passed over, so extra attributes do not stop
                // parsing.
                s.SkipAttribute();
              }
            }
            else
            {
              // UUID match: the cursor moves past the name and separator, and a duplicate raises
              // AttributeAlreadyDefined.
              s.m_dwIdx += 5u;
              if (bUUIDFound)
              {
                throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "UUID");
              }
              obj.m_UUID = s.GetAttrString();
              bUUIDFound = true;
            }
          }
          else
          {
            // DDVID match: the longest name, six units long; a second occurrence is rejected.
            s.m_dwIdx += 6u;
            if (bDDVIDFound)
            {
              throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DDVID");
            }
            // The value is parsed as UInt64 and marked present, so ToXml writes it back.
            obj.m_DDVID = s.GetAttrUInt64();
            obj.m_DDVIDSpecified = true;
            bDDVIDFound = true;
          }
        }
        else
        {
          // DDID match: five units are consumed before the value is read as UInt64.
          s.m_dwIdx += 5u;
          if (bDDIDFound)
          {
            throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DDID");
          }
          obj.m_DDID = s.GetAttrUInt64();
          obj.m_DDIDSpecified = true;
          bDDIDFound = true;
        }
      }
      // Cleared so that later scanning no longer reports an attribute name.
      s.m_sCurAttr = null;
      // ID is the only required attribute; the error names the class, not the attribute.
      if (!bIDFound)
      {
        throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "MO_SYSTEMCONST_T");
      }
      // Defaults to true, meaning the start tag ended normally and content follows.
      bScanEndTag = true;
      // A single-unit terminator is consumed directly; any other terminator is left for bCloseTag,
      // whose result says whether content follows.
      if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 62)
      {
        s.m_dwIdx += 1u;
      }
      else
      {
        bScanEndTag = s.bCloseTag();
      }
      // Whitespace between the start tag and the first child is skipped, so each child test begins
      // at a tag.
      s.SkipWhitespace();
      // When the start tag also closed the element, the whole child section is skipped and the
      // object holds only its attributes, so the required STA, VER and REV are not checked.
      if (bScanEndTag)
      {
        // Pushes the name of the child being read; each later child slot pops and pushes again,
        // reusing this same stack entry.
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "STA";
        // Five units cover the four compared and the one passed to bIsEndOfName at offset 4.
        s.Ensure(5);
        // Tests for the STA start tag; the bIsEndOfName call at the unit just past the compared
        // ones is the last condition.
        if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 60 && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 83 && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 5505107u && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 3u) * 2uL) == 65 && s.bIsEndOfName(4u))
        {
          // Moves past the tag opening and name so that the type lookup and the nested FromXml
          // start at the attributes.
          s.m_dwIdx += 4u;
          // Starts true; each dispatch branch below replaces it through its out parameter.
          bool bStaEnd = true;
          // Gets the XML type name for this child, with DDX_REF_T as the default and
          // aTypesDDX_REF_T as the list of allowed names.
          string sStaType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          // Chooses the reader from the XML type name; the compared strings are the XML names,
          // which differ from the C# class names by hyphens, e.g. MO_CT_T is read by
          // MO_CT_T.FromXml.
          if (sStaType == "DDX_REF_T")
          {
            obj.m_STA = DDX_REF_T.FromXml(s, out bStaEnd);
          }
          else
          {
            if (sStaType == "MO_CT_T")
            {
              obj.m_STA = MO_CT_T.FromXml(s, out bStaEnd);
            }
            else
            {
              if (sStaType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
              {
                obj.m_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bStaEnd);
              }
              else
              {
                if (sStaType == "MO_ACTION-MEMBER-T")
                {
                  obj.m_STA = MO_ACTION_MEMBER_T.FromXml(s, out bStaEnd);
                }
                else
                {
                  if (sStaType == "MO_CNT-ELEM-REF_T")
                  {
                    obj.m_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bStaEnd);
                  }
                  else
                  {
                    if (sStaType == "MO_CIP-CONFIGURATION_T")
                    {
                      obj.m_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bStaEnd);
                    }
                    else
                    {
                      if (sStaType == "MO_CONFIGURATION-BASE-VALUE_T")
                      {
                        obj.m_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bStaEnd);
                      }
                      else
                      {
                        if (sStaType == "MO_DATA-VARIANT-CONFIG_T")
                        {
                          obj.m_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bStaEnd);
                        }
                        else
                        {
                          if (sStaType == "MO_DATA-VARIANT_T")
                          {
                            obj.m_STA = MO_DATA_VARIANT_T.FromXml(s, out bStaEnd);
                          }
                          else
                          {
                            if (sStaType == "MO_CRITERION-VALUE_T")
                            {
                              obj.m_STA = MO_CRITERION_VALUE_T.FromXml(s, out bStaEnd);
                            }
                            else
                            {
                              if (sStaType == "MO_ENUM-TYPE-REF_T")
                              {
                                obj.m_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bStaEnd);
                              }
                              else
                              {
                                if (sStaType == "CONNECTION-POINT-REF_T")
                                {
                                  obj.m_STA = CONNECTION_POINT_REF_T.FromXml(s, out bStaEnd);
                                }
                                else
                                {
                                  if (sStaType == "RASTER-SETUP_T")
                                  {
                                    obj.m_STA = RASTER_SETUP_T.FromXml(s, out bStaEnd);
                                  }
                                }
                              }
                            }
                          }
                        }
                      }
                    }
                  }
                }
              }
            }
          }
          // True means the child left its closing tag for this method; false means the child
          // element already closed itself, so only whitespace is skipped.
          if (bStaEnd)
          {
            // Six units: the five compared for the closing tag and the one read after advancing by
            // five.
            s.Ensure(6);
            // Compares the closing tag of STA; a mismatch means other content comes before it.
            if (*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2uL) != 3080252u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2u) * 2uL) != 5505107u || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 4u) * 2uL) != 65)
            {
              // Given the tag name when the expected closing tag is not at the cursor, before the
              // cursor moves past the closing name.
              s.SkipUnknownElements("STA");
            }
            // Moves past the closing tag's opening and name; the next unit decides how the tag
            // ends.
            s.m_dwIdx += 5u;
            // The single-unit ending is consumed here; any other ending is handled by CloseTag.
            if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 62)
            {
              s.m_dwIdx += 1u;
            }
            else
            {
              s.CloseTag();
            }
            s.SkipWhitespace();
          }
          else
          {
            // A self-closed child has no closing tag, so only the whitespace after it is skipped.
            s.SkipWhitespace();
          }
        }
        else
        {
          // STA is required: with content present but no STA first, parsing stops with
          // ElementNotOptional.
          throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "STA");
        }
        // Pops STA and pushes VER into the same slot; every child section after this repeats the
        // pattern.
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "VER";
        s.Ensure(5);
        // VER is a simple value element with the same matching steps as STA but no type dispatch.
        if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 60 && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 86 && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 4522070u && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 3u) * 2uL) == 82 && s.bIsEndOfName(4u))
        {
          s.m_dwIdx += 4u;
          // Attributes on a value element are ignored; only its text content is read.
          s.SkipAttributes();
          // The content is parsed as Int32; this value is written back between VER tags by ToXml.
          obj.m_VER = s.GetInt32();
          s.Ensure(6);
          // Closing tag check for VER, with the same skip-then-close steps as for STA.
          if (*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2uL) != 3080252u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2u) * 2uL) != 4522070u || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 4u) * 2uL) != 82)
          {
            s.SkipUnknownElements("VER");
          }
          s.m_dwIdx += 5u;
          if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 62)
          {
            s.m_dwIdx += 1u;
          }
          else
          {
            s.CloseTag();
          }
          s.SkipWhitespace();
        }
        else
        {
          // VER is required, like STA, and raises ElementNotOptional when absent.
          throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "VER");
        }
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "REV";
        s.Ensure(5);
        // REV is matched and read the same way as VER and is also required.
        if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 60 && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 82 && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 4522066u && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 3u) * 2uL) == 86 && s.bIsEndOfName(4u))
        {
          s.m_dwIdx += 4u;
          s.SkipAttributes();
          obj.m_REV = s.GetInt32();
          s.Ensure(6);
          if (*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2uL) != 3080252u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2u) * 2uL) != 4522066u || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 4u) * 2uL) != 86)
          {
            s.SkipUnknownElements("REV");
          }
          s.m_dwIdx += 5u;
          if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 62)
          {
            s.m_dwIdx += 1u;
          }
          else
          {
            s.CloseTag();
          }
          s.SkipWhitespace();
        }
        else
        {
          // Missing REV stops parsing with ElementNotOptional.
          throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "REV");
        }
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "CBY";
        s.Ensure(5);
        // CBY is optional: when its tag is absent there is no error and m_CBY stays null.
        if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 60 && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 67 && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 4325443u && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 3u) * 2uL) == 89 && s.bIsEndOfName(4u))
        {
          s.m_dwIdx += 4u;
          bool bCbyEnd = true;
          // CBY can be any of the same XML types as STA; the dispatch below is the same.
          string sCbyType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          if (sCbyType == "DDX_REF_T")
          {
            obj.m_CBY = DDX_REF_T.FromXml(s, out bCbyEnd);
          }
          else
          {
            if (sCbyType == "MO_CT_T")
            {
              obj.m_CBY = MO_CT_T.FromXml(s, out bCbyEnd);
            }
            else
            {
              if (sCbyType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
              {
                obj.m_CBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bCbyEnd);
              }
              else
              {
                if (sCbyType == "MO_ACTION-MEMBER-T")
                {
                  obj.m_CBY = MO_ACTION_MEMBER_T.FromXml(s, out bCbyEnd);
                }
                else
                {
                  if (sCbyType == "MO_CNT-ELEM-REF_T")
                  {
                    obj.m_CBY = MO_CNT_ELEM_REF_T.FromXml(s, out bCbyEnd);
                  }
                  else
                  {
                    if (sCbyType == "MO_CIP-CONFIGURATION_T")
                    {
                      obj.m_CBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bCbyEnd);
                    }
                    else
                    {
                      if (sCbyType == "MO_CONFIGURATION-BASE-VALUE_T")
                      {
                        obj.m_CBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bCbyEnd);
                      }
                      else
                      {
                        if (sCbyType == "MO_DATA-VARIANT-CONFIG_T")
                        {
                          obj.m_CBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bCbyEnd);
                        }
                        else
                        {
                          if (sCbyType == "MO_DATA-VARIANT_T")
                          {
                            obj.m_CBY = MO_DATA_VARIANT_T.FromXml(s, out bCbyEnd);
                          }
                          else
                          {
                            if (sCbyType == "MO_CRITERION-VALUE_T")
                            {
                              obj.m_CBY = MO_CRITERION_VALUE_T.FromXml(s, out bCbyEnd);
                            }
                            else
                            {
                              if (sCbyType == "MO_ENUM-TYPE-REF_T")
                              {
                                obj.m_CBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bCbyEnd);
                              }
                              else
                              {
                                if (sCbyType == "CONNECTION-POINT-REF_T")
                                {
                                  obj.m_CBY = CONNECTION_POINT_REF_T.FromXml(s, out bCbyEnd);
                                }
                                else
                                {
                                  if (sCbyType == "RASTER-SETUP_T")
                                  {
                                    obj.m_CBY = RASTER_SETUP_T.FromXml(s, out bCbyEnd);
                                  }
                                }
                              }
                            }
                          }
                        }
                      }
                    }
                  }
                }
              }
            }
          }
          // CBY's closing tag is matched only when the child left it open.
          if (bCbyEnd)
          {
            s.Ensure(6);
            if (*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2uL) != 3080252u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2u) * 2uL) != 4325443u || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 4u) * 2uL) != 89)
            {
              s.SkipUnknownElements("CBY");
            }
            s.m_dwIdx += 5u;
            if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 62)
            {
              s.m_dwIdx += 1u;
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
        // Slot changes to CTM; the order of these slots matches the order ToXml writes.
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "CTM";
        s.Ensure(5);
        // CTM is an optional text element, and nothing is stored when it is absent.
        if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 60 && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 67 && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 5505091u && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 3u) * 2uL) == 77 && s.bIsEndOfName(4u))
        {
          s.m_dwIdx += 4u;
          s.SkipAttributes();
          // Read as plain string content, after any attributes on the element have been skipped.
          obj.m_CTM = s.GetString();
          s.Ensure(6);
          if (*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2uL) != 3080252u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2u) * 2uL) != 5505091u || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 4u) * 2uL) != 77)
          {
            s.SkipUnknownElements("CTM");
          }
          s.m_dwIdx += 5u;
          if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 62)
          {
            s.m_dwIdx += 1u;
          }
          else
          {
            s.CloseTag();
          }
          s.SkipWhitespace();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        // UBY is another optional polymorphic reference read exactly like CBY.
        s.m_asTagStack[s.m_nTOS] = "UBY";
        s.Ensure(5);
        if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 60 && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 85 && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 4325461u && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 3u) * 2uL) == 89 && s.bIsEndOfName(4u))
        {
          s.m_dwIdx += 4u;
          bool bUbyEnd = true;
          string sUbyType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          if (sUbyType == "DDX_REF_T")
          {
            obj.m_UBY = DDX_REF_T.FromXml(s, out bUbyEnd);
          }
          else
          {
            if (sUbyType == "MO_CT_T")
            {
              obj.m_UBY = MO_CT_T.FromXml(s, out bUbyEnd);
            }
            else
            {
              if (sUbyType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
              {
                obj.m_UBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bUbyEnd);
              }
              else
              {
                if (sUbyType == "MO_ACTION-MEMBER-T")
                {
                  obj.m_UBY = MO_ACTION_MEMBER_T.FromXml(s, out bUbyEnd);
                }
                else
                {
                  if (sUbyType == "MO_CNT-ELEM-REF_T")
                  {
                    obj.m_UBY = MO_CNT_ELEM_REF_T.FromXml(s, out bUbyEnd);
                  }
                  else
                  {
                    if (sUbyType == "MO_CIP-CONFIGURATION_T")
                    {
                      obj.m_UBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bUbyEnd);
                    }
                    else
                    {
                      if (sUbyType == "MO_CONFIGURATION-BASE-VALUE_T")
                      {
                        obj.m_UBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bUbyEnd);
                      }
                      else
                      {
                        if (sUbyType == "MO_DATA-VARIANT-CONFIG_T")
                        {
                          obj.m_UBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bUbyEnd);
                        }
                        else
                        {
                          if (sUbyType == "MO_DATA-VARIANT_T")
                          {
                            obj.m_UBY = MO_DATA_VARIANT_T.FromXml(s, out bUbyEnd);
                          }
                          else
                          {
                            if (sUbyType == "MO_CRITERION-VALUE_T")
                            {
                              obj.m_UBY = MO_CRITERION_VALUE_T.FromXml(s, out bUbyEnd);
                            }
                            else
                            {
                              if (sUbyType == "MO_ENUM-TYPE-REF_T")
                              {
                                obj.m_UBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bUbyEnd);
                              }
                              else
                              {
                                if (sUbyType == "CONNECTION-POINT-REF_T")
                                {
                                  obj.m_UBY = CONNECTION_POINT_REF_T.FromXml(s, out bUbyEnd);
                                }
                                else
                                {
                                  if (sUbyType == "RASTER-SETUP_T")
                                  {
                                    obj.m_UBY = RASTER_SETUP_T.FromXml(s, out bUbyEnd);
                                  }
                                }
                              }
                            }
                          }
                        }
                      }
                    }
                  }
                }
              }
            }
          }
          if (bUbyEnd)
          {
            s.Ensure(6);
            if (*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2uL) != 3080252u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2u) * 2uL) != 4325461u || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 4u) * 2uL) != 89)
            {
              s.SkipUnknownElements("UBY");
            }
            s.m_dwIdx += 5u;
            if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 62)
            {
              s.m_dwIdx += 1u;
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
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "UTM";
        s.Ensure(5);
        // UTM is an optional string element handled like CTM.
        if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 60 && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 85 && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 5505109u && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 3u) * 2uL) == 77 && s.bIsEndOfName(4u))
        {
          s.m_dwIdx += 4u;
          s.SkipAttributes();
          obj.m_UTM = s.GetString();
          s.Ensure(6);
          if (*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2uL) != 3080252u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2u) * 2uL) != 5505109u || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 4u) * 2uL) != 77)
          {
            s.SkipUnknownElements("UTM");
          }
          s.m_dwIdx += 5u;
          if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 62)
          {
            s.m_dwIdx += 1u;
          }
          else
          {
            s.CloseTag();
          }
          s.SkipWhitespace();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        s.m_asTagStack[s.m_nTOS] = "PRE_STA";
        // Nine units: eight compared for the opening and name, plus the unit at offset 8 passed to
        // bIsEndOfName.
        s.Ensure(9);
        if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 60 && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 80 && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 5374032u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3u) * 2uL) == 6225989u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5u) * 2uL) == 5505107u && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 7u) * 2uL) == 65 && s.bIsEndOfName(8u))
        {
          // Advances past eight units; the name check is longer here than for the three-letter
          // tags, so the step is larger.
          s.m_dwIdx += 8u;
          bool bPreStaEnd = true;
          string sPreStaType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          if (sPreStaType == "DDX_REF_T")
          {
            obj.m_PRE_STA = DDX_REF_T.FromXml(s, out bPreStaEnd);
          }
          else
          {
            if (sPreStaType == "MO_CT_T")
            {
              obj.m_PRE_STA = MO_CT_T.FromXml(s, out bPreStaEnd);
            }
            else
            {
              if (sPreStaType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
              {
                obj.m_PRE_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bPreStaEnd);
              }
              else
              {
                if (sPreStaType == "MO_ACTION-MEMBER-T")
                {
                  obj.m_PRE_STA = MO_ACTION_MEMBER_T.FromXml(s, out bPreStaEnd);
                }
                else
                {
                  if (sPreStaType == "MO_CNT-ELEM-REF_T")
                  {
                    obj.m_PRE_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bPreStaEnd);
                  }
                  else
                  {
                    if (sPreStaType == "MO_CIP-CONFIGURATION_T")
                    {
                      obj.m_PRE_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bPreStaEnd);
                    }
                    else
                    {
                      if (sPreStaType == "MO_CONFIGURATION-BASE-VALUE_T")
                      {
                        obj.m_PRE_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bPreStaEnd);
                      }
                      else
                      {
                        if (sPreStaType == "MO_DATA-VARIANT-CONFIG_T")
                        {
                          obj.m_PRE_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bPreStaEnd);
                        }
                        else
                        {
                          if (sPreStaType == "MO_DATA-VARIANT_T")
                          {
                            obj.m_PRE_STA = MO_DATA_VARIANT_T.FromXml(s, out bPreStaEnd);
                          }
                          else
                          {
                            if (sPreStaType == "MO_CRITERION-VALUE_T")
                            {
                              obj.m_PRE_STA = MO_CRITERION_VALUE_T.FromXml(s, out bPreStaEnd);
                            }
                            else
                            {
                              if (sPreStaType == "MO_ENUM-TYPE-REF_T")
                              {
                                obj.m_PRE_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bPreStaEnd);
                              }
                              else
                              {
                                if (sPreStaType == "CONNECTION-POINT-REF_T")
                                {
                                  obj.m_PRE_STA = CONNECTION_POINT_REF_T.FromXml(s, out bPreStaEnd);
                                }
                                else
                                {
                                  if (sPreStaType == "RASTER-SETUP_T")
                                  {
                                    obj.m_PRE_STA = RASTER_SETUP_T.FromXml(s, out bPreStaEnd);
                                  }
                                }
                              }
                            }
                          }
                        }
                      }
                    }
                  }
                }
              }
            }
          }
          // PRE_STA's closing tag handling, with larger counts because the name is longer.
          if (bPreStaEnd)
          {
            // Ten units: nine compared, then one read after advancing nine.
            s.Ensure(10);
            if (*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2uL) != 3080252u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2u) * 2uL) != 5374032u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4u) * 2uL) != 6225989u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6u) * 2uL) != 5505107u || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 8u) * 2uL) != 65)
            {
              s.SkipUnknownElements("PRE_STA");
            }
            s.m_dwIdx += 9u;
            if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 62)
            {
              s.m_dwIdx += 1u;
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
        s.m_nTOS--;
        s.m_nTOS++;
        // REM may repeat; the slot name stays REM for every repetition.
        s.m_asTagStack[s.m_nTOS] = "REM";
        // Reads REM elements one after another until the next tag is not REM; zero repetitions are
        // allowed.
        for (; ; )
        {
          s.Ensure(5);
          // Any other tag ends the loop without consuming input, so the next section tests the
          // same position.
          if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) != 60 || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) != 82 || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) != 4522066u || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 3u) * 2uL) != 77 || !s.bIsEndOfName(4u))
          {
            break;
          }
          s.m_dwIdx += 4u;
          // The list is created only when the first REM is found, so an object with no remarks
          // keeps a null list, and ToXml writes none.
          if (obj.m_REM == null)
          {
            obj.m_REM = new List<DDX_ML_STRING_T>();
          }
          bool bRemEnd;
          // Each remark is read by DDX_ML_STRING_T.FromXml, which reports through bRemEnd whether
          // a closing tag remains.
          obj.m_REM.Add(DDX_ML_STRING_T.FromXml(s, out bRemEnd));
          if (bRemEnd)
          {
            s.Ensure(6);
            if (*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2uL) != 3080252u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2u) * 2uL) != 4522066u || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 4u) * 2uL) != 77)
            {
              s.SkipUnknownElements("REM");
            }
            s.m_dwIdx += 5u;
            if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 62)
            {
              s.m_dwIdx += 1u;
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
        // Once the list is complete, its capacity is trimmed to its count to release unused space.
        if (obj.m_REM != null)
        {
          obj.m_REM.TrimExcess();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        // ASAM-SDGS is optional and has a single fixed type, so there is no GetXmlType call.
        s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
        // Eleven units: ten compared for the opening and name plus the check at offset 10.
        s.Ensure(11);
        if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 60 && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 65 && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 5439553u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3u) * 2uL) == 5046337u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5u) * 2uL) == 5439533u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 7u) * 2uL) == 4653124u && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 9u) * 2uL) == 83 && s.bIsEndOfName(10u))
        {
          s.m_dwIdx += 10u;
          bool bAsamSdgsEnd;
          // The nested reader consumes the element's content and reports whether its closing tag
          // still has to be matched here.
          obj.m_ASAM_SDGS = ASAM_SDGS.FromXml(s, out bAsamSdgsEnd);
          if (bAsamSdgsEnd)
          {
            // Twelve units: eleven compared for the closing tag, then one after advancing eleven.
            s.Ensure(12);
            if (*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2uL) != 3080252u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2u) * 2uL) != 5439553u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4u) * 2uL) != 5046337u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6u) * 2uL) != 5439533u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 8u) * 2uL) != 4653124u || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 10u) * 2uL) != 83)
            {
              s.SkipUnknownElements("ASAM-SDGS");
            }
            s.m_dwIdx += 11u;
            if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 62)
            {
              s.m_dwIdx += 1u;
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
        s.m_nTOS--;
        s.m_nTOS++;
        // SIM-DATATYPE is optional and is always read as MO_DATA_DEF_PROPS_T.
        s.m_asTagStack[s.m_nTOS] = "SIM-DATATYPE";
        // Fourteen units: thirteen compared plus the check at offset 13.
        s.Ensure(14);
        if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 60 && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 83 && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 4784211u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3u) * 2uL) == 2949197u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5u) * 2uL) == 4259908u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 7u) * 2uL) == 4259924u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 9u) * 2uL) == 5832788u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 11u) * 2uL) == 4522064u && s.bIsEndOfName(13u))
        {
          s.m_dwIdx += 13u;
          bool bSimDatatypeEnd;
          // Parsed with the same reader used for SW-DATATYPE; ToXml writes each through its own
          // ToXml.
          obj.m_SIM_DATATYPE = MO_DATA_DEF_PROPS_T.FromXml(s, out bSimDatatypeEnd);
          if (bSimDatatypeEnd)
          {
            s.Ensure(15);
            if (*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2uL) != 3080252u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2u) * 2uL) != 4784211u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4u) * 2uL) != 2949197u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6u) * 2uL) != 4259908u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 8u) * 2uL) != 4259924u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 10u) * 2uL) != 5832788u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 12u) * 2uL) != 4522064u)
            {
              s.SkipUnknownElements("SIM-DATATYPE");
            }
            s.m_dwIdx += 14u;
            if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 62)
            {
              s.m_dwIdx += 1u;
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
        s.m_nTOS--;
        s.m_nTOS++;
        // SW-DATATYPE is optional and read like SIM-DATATYPE, one unit shorter.
        s.m_asTagStack[s.m_nTOS] = "SW-DATATYPE";
        s.Ensure(13);
        if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 60 && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 83 && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 5701715u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3u) * 2uL) == 4456493u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5u) * 2uL) == 5505089u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 7u) * 2uL) == 5505089u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 9u) * 2uL) == 5242969u && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 11u) * 2uL) == 69 && s.bIsEndOfName(12u))
        {
          s.m_dwIdx += 12u;
          bool bSwDatatypeEnd;
          // Holds the parsed properties; the field stays null when the element is missing.
          obj.m_SW_DATATYPE = MO_DATA_DEF_PROPS_T.FromXml(s, out bSwDatatypeEnd);
          if (bSwDatatypeEnd)
          {
            s.Ensure(14);
            if (*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2uL) != 3080252u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2u) * 2uL) != 5701715u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4u) * 2uL) != 4456493u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6u) * 2uL) != 5505089u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 8u) * 2uL) != 5505089u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 10u) * 2uL) != 5242969u || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 12u) * 2uL) != 69)
            {
              s.SkipUnknownElements("SW-DATATYPE");
            }
            s.m_dwIdx += 13u;
            if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 62)
            {
              s.m_dwIdx += 1u;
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
        s.m_nTOS--;
        s.m_nTOS++;
        // CT elements repeat like REM and are collected into m_CT in document order.
        s.m_asTagStack[s.m_nTOS] = "CT";
        // The loop ends at the first tag that is not CT; zero CT elements leaves m_CT null.
        for (; ; )
        {
          // Four units: one uint read covers two units after the first, and bIsEndOfName checks
          // offset 3.
          s.Ensure(4);
          if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) != 60 || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) != 5505091u || !s.bIsEndOfName(3u))
          {
            break;
          }
          // Moves past the three-unit opening and name; CT entries are always read as MO_CT_T,
          // with no type dispatch.
          s.m_dwIdx += 3u;
          // Created on the first CT only, so an object without children keeps m_CT null.
          if (obj.m_CT == null)
          {
            obj.m_CT = new List<MO_CT_T>();
          }
          bool bCtEnd;
          obj.m_CT.Add(MO_CT_T.FromXml(s, out bCtEnd));
          if (bCtEnd)
          {
            // Five units: four compared by two uint reads, plus one read after advancing four.
            s.Ensure(5);
            if (*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2uL) != 3080252u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2u) * 2uL) != 5505091u)
            {
              s.SkipUnknownElements("CT");
            }
            s.m_dwIdx += 4u;
            if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 62)
            {
              s.m_dwIdx += 1u;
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
        // Trimmed after the last CT, as with the remark list.
        if (obj.m_CT != null)
        {
          obj.m_CT.TrimExcess();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        // TEMPLATE is an optional polymorphic reference using the same type list as STA.
        s.m_asTagStack[s.m_nTOS] = "TEMPLATE";
        // Ten units: nine compared plus the bIsEndOfName check at offset 9.
        s.Ensure(10);
        if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 60 && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 84 && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 4522068u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3u) * 2uL) == 5242957u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5u) * 2uL) == 4259916u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 7u) * 2uL) == 4522068u && s.bIsEndOfName(9u))
        {
          s.m_dwIdx += 9u;
          bool bTemplateEnd = true;
          string sTemplateType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          if (sTemplateType == "DDX_REF_T")
          {
            obj.m_TEMPLATE = DDX_REF_T.FromXml(s, out bTemplateEnd);
          }
          else
          {
            if (sTemplateType == "MO_CT_T")
            {
              obj.m_TEMPLATE = MO_CT_T.FromXml(s, out bTemplateEnd);
            }
            else
            {
              if (sTemplateType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
              {
                obj.m_TEMPLATE = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bTemplateEnd);
              }
              else
              {
                if (sTemplateType == "MO_ACTION-MEMBER-T")
                {
                  obj.m_TEMPLATE = MO_ACTION_MEMBER_T.FromXml(s, out bTemplateEnd);
                }
                else
                {
                  if (sTemplateType == "MO_CNT-ELEM-REF_T")
                  {
                    obj.m_TEMPLATE = MO_CNT_ELEM_REF_T.FromXml(s, out bTemplateEnd);
                  }
                  else
                  {
                    if (sTemplateType == "MO_CIP-CONFIGURATION_T")
                    {
                      obj.m_TEMPLATE = MO_CIP_CONFIGURATION_T.FromXml(s, out bTemplateEnd);
                    }
                    else
                    {
                      if (sTemplateType == "MO_CONFIGURATION-BASE-VALUE_T")
                      {
                        obj.m_TEMPLATE = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bTemplateEnd);
                      }
                      else
                      {
                        if (sTemplateType == "MO_DATA-VARIANT-CONFIG_T")
                        {
                          obj.m_TEMPLATE = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bTemplateEnd);
                        }
                        else
                        {
                          if (sTemplateType == "MO_DATA-VARIANT_T")
                          {
                            obj.m_TEMPLATE = MO_DATA_VARIANT_T.FromXml(s, out bTemplateEnd);
                          }
                          else
                          {
                            if (sTemplateType == "MO_CRITERION-VALUE_T")
                            {
                              obj.m_TEMPLATE = MO_CRITERION_VALUE_T.FromXml(s, out bTemplateEnd);
                            }
                            else
                            {
                              if (sTemplateType == "MO_ENUM-TYPE-REF_T")
                              {
                                obj.m_TEMPLATE = MO_ENUM_TYPE_REF_T.FromXml(s, out bTemplateEnd);
                              }
                              else
                              {
                                if (sTemplateType == "CONNECTION-POINT-REF_T")
                                {
                                  obj.m_TEMPLATE = CONNECTION_POINT_REF_T.FromXml(s, out bTemplateEnd);
                                }
                                else
                                {
                                  if (sTemplateType == "RASTER-SETUP_T")
                                  {
                                    obj.m_TEMPLATE = RASTER_SETUP_T.FromXml(s, out bTemplateEnd);
                                  }
                                }
                              }
                            }
                          }
                        }
                      }
                    }
                  }
                }
              }
            }
          }
          if (bTemplateEnd)
          {
            // Eleven units: ten compared for the closing tag, then one after advancing ten.
            s.Ensure(11);
            if (*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2uL) != 3080252u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2u) * 2uL) != 4522068u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4u) * 2uL) != 5242957u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6u) * 2uL) != 4259916u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 8u) * 2uL) != 4522068u)
            {
              s.SkipUnknownElements("TEMPLATE");
            }
            s.m_dwIdx += 10u;
            if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 62)
            {
              s.m_dwIdx += 1u;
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
        s.m_nTOS--;
        s.m_nTOS++;
        // PREVIOUS-TEMPLATE is optional and dispatched like TEMPLATE; this is the longest
        // reference tag in the sequence.
        s.m_asTagStack[s.m_nTOS] = "PREVIOUS-TEMPLATE";
        // Nineteen units: eighteen compared plus the check at offset 18.
        s.Ensure(19);
        if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 60 && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 80 && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 5374032u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3u) * 2uL) == 5636165u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5u) * 2uL) == 5177417u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 7u) * 2uL) == 5439573u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 9u) * 2uL) == 5505069u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 11u) * 2uL) == 5046341u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 13u) * 2uL) == 4980816u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 15u) * 2uL) == 5505089u && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 17u) * 2uL) == 69 && s.bIsEndOfName(18u))
        {
          s.m_dwIdx += 18u;
          bool bPrevTemplateEnd = true;
          string sPrevTemplateType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          if (sPrevTemplateType == "DDX_REF_T")
          {
            obj.m_PREVIOUS_TEMPLATE = DDX_REF_T.FromXml(s, out bPrevTemplateEnd);
          }
          else
          {
            if (sPrevTemplateType == "MO_CT_T")
            {
              obj.m_PREVIOUS_TEMPLATE = MO_CT_T.FromXml(s, out bPrevTemplateEnd);
            }
            else
            {
              if (sPrevTemplateType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
              {
                obj.m_PREVIOUS_TEMPLATE = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bPrevTemplateEnd);
              }
              else
              {
                if (sPrevTemplateType == "MO_ACTION-MEMBER-T")
                {
                  obj.m_PREVIOUS_TEMPLATE = MO_ACTION_MEMBER_T.FromXml(s, out bPrevTemplateEnd);
                }
                else
                {
                  if (sPrevTemplateType == "MO_CNT-ELEM-REF_T")
                  {
                    obj.m_PREVIOUS_TEMPLATE = MO_CNT_ELEM_REF_T.FromXml(s, out bPrevTemplateEnd);
                  }
                  else
                  {
                    if (sPrevTemplateType == "MO_CIP-CONFIGURATION_T")
                    {
                      obj.m_PREVIOUS_TEMPLATE = MO_CIP_CONFIGURATION_T.FromXml(s, out bPrevTemplateEnd);
                    }
                    else
                    {
                      if (sPrevTemplateType == "MO_CONFIGURATION-BASE-VALUE_T")
                      {
                        obj.m_PREVIOUS_TEMPLATE = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bPrevTemplateEnd);
                      }
                      else
                      {
                        if (sPrevTemplateType == "MO_DATA-VARIANT-CONFIG_T")
                        {
                          obj.m_PREVIOUS_TEMPLATE = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bPrevTemplateEnd);
                        }
                        else
                        {
                          if (sPrevTemplateType == "MO_DATA-VARIANT_T")
                          {
                            obj.m_PREVIOUS_TEMPLATE = MO_DATA_VARIANT_T.FromXml(s, out bPrevTemplateEnd);
                          }
                          else
                          {
                            if (sPrevTemplateType == "MO_CRITERION-VALUE_T")
                            {
                              obj.m_PREVIOUS_TEMPLATE = MO_CRITERION_VALUE_T.FromXml(s, out bPrevTemplateEnd);
                            }
                            else
                            {
                              if (sPrevTemplateType == "MO_ENUM-TYPE-REF_T")
                              {
                                obj.m_PREVIOUS_TEMPLATE = MO_ENUM_TYPE_REF_T.FromXml(s, out bPrevTemplateEnd);
                              }
                              else
                              {
                                if (sPrevTemplateType == "CONNECTION-POINT-REF_T")
                                {
                                  obj.m_PREVIOUS_TEMPLATE = CONNECTION_POINT_REF_T.FromXml(s, out bPrevTemplateEnd);
                                }
                                else
                                {
                                  if (sPrevTemplateType == "RASTER-SETUP_T")
                                  {
                                    obj.m_PREVIOUS_TEMPLATE = RASTER_SETUP_T.FromXml(s, out bPrevTemplateEnd);
                                  }
                                }
                              }
                            }
                          }
                        }
                      }
                    }
                  }
                }
              }
            }
          }
          if (bPrevTemplateEnd)
          {
            // Twenty units: nineteen compared for the closing tag and one after advancing
            // nineteen.
            s.Ensure(20);
            if (*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2uL) != 3080252u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2u) * 2uL) != 5374032u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4u) * 2uL) != 5636165u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6u) * 2uL) != 5177417u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 8u) * 2uL) != 5439573u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 10u) * 2uL) != 5505069u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 12u) * 2uL) != 5046341u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 14u) * 2uL) != 4980816u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 16u) * 2uL) != 5505089u || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 18u) * 2uL) != 69)
            {
              s.SkipUnknownElements("PREVIOUS-TEMPLATE");
            }
            s.m_dwIdx += 19u;
            if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 62)
            {
              s.m_dwIdx += 1u;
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
        s.m_nTOS--;
        s.m_nTOS++;
        // FROM-EXTERNAL-SOURCE is an optional boolean value element.
        s.m_asTagStack[s.m_nTOS] = "FROM-EXTERNAL-SOURCE";
        // Twenty-two units: twenty-one compared plus the check at offset 21.
        s.Ensure(22);
        if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 60 && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 70 && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 5374022u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3u) * 2uL) == 5046351u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5u) * 2uL) == 4522029u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 7u) * 2uL) == 5505112u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 9u) * 2uL) == 5374021u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 11u) * 2uL) == 4259918u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 13u) * 2uL) == 2949196u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 15u) * 2uL) == 5177427u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 17u) * 2uL) == 5374037u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 19u) * 2uL) == 4522051u && s.bIsEndOfName(21u))
        {
          s.m_dwIdx += 21u;
          s.SkipAttributes();
          // The boolean is read from the element text and marked present, so ToXml writes it back.
          obj.m_FROM_EXTERNAL_SOURCE = s.GetBoolean();
          obj.m_FROM_EXTERNAL_SOURCESpecified = true;
          // Twenty-three units: twenty-two compared for the closing tag and one after advancing
          // twenty-two.
          s.Ensure(23);
          if (*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2uL) != 3080252u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2u) * 2uL) != 5374022u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4u) * 2uL) != 5046351u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6u) * 2uL) != 4522029u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 8u) * 2uL) != 5505112u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 10u) * 2uL) != 5374021u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 12u) * 2uL) != 4259918u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 14u) * 2uL) != 2949196u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 16u) * 2uL) != 5177427u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 18u) * 2uL) != 5374037u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 20u) * 2uL) != 4522051u)
          {
            s.SkipUnknownElements("FROM-EXTERNAL-SOURCE");
          }
          s.m_dwIdx += 22u;
          if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 62)
          {
            s.m_dwIdx += 1u;
          }
          else
          {
            s.CloseTag();
          }
          s.SkipWhitespace();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        // LOWER-LIMIT is optional; when it is missing, m_LOWER_LIMIT stays 0 and its flag stays
        // false.
        s.m_asTagStack[s.m_nTOS] = "LOWER-LIMIT";
        // Thirteen units: twelve compared plus the check at offset 12.
        s.Ensure(13);
        if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 60 && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 76 && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 5177420u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3u) * 2uL) == 4522071u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5u) * 2uL) == 2949202u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 7u) * 2uL) == 4784204u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 9u) * 2uL) == 4784205u && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 11u) * 2uL) == 84 && s.bIsEndOfName(12u))
        {
          s.m_dwIdx += 12u;
          s.SkipAttributes();
          // Parsed with GetDouble, the counterpart of the XmlConvert text that ToXml writes, and
          // marked present.
          obj.m_LOWER_LIMIT = s.GetDouble();
          obj.m_LOWER_LIMITSpecified = true;
          // Fourteen units: thirteen compared for the closing tag, then one after advancing
          // thirteen.
          s.Ensure(14);
          if (*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2uL) != 3080252u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2u) * 2uL) != 5177420u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4u) * 2uL) != 4522071u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6u) * 2uL) != 2949202u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 8u) * 2uL) != 4784204u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 10u) * 2uL) != 4784205u || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 12u) * 2uL) != 84)
          {
            s.SkipUnknownElements("LOWER-LIMIT");
          }
          s.m_dwIdx += 13u;
          if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 62)
          {
            s.m_dwIdx += 1u;
          }
          else
          {
            s.CloseTag();
          }
          s.SkipWhitespace();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        // UPPER-LIMIT is read like LOWER-LIMIT; the two names have the same length, so the counts
        // are the same.
        s.m_asTagStack[s.m_nTOS] = "UPPER-LIMIT";
        s.Ensure(13);
        if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 60 && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 85 && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 5242965u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3u) * 2uL) == 4522064u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5u) * 2uL) == 2949202u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 7u) * 2uL) == 4784204u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 9u) * 2uL) == 4784205u && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 11u) * 2uL) == 84 && s.bIsEndOfName(12u))
        {
          s.m_dwIdx += 12u;
          s.SkipAttributes();
          // Stored and marked present; no ordering check against the lower limit is made here.
          obj.m_UPPER_LIMIT = s.GetDouble();
          obj.m_UPPER_LIMITSpecified = true;
          s.Ensure(14);
          if (*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2uL) != 3080252u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2u) * 2uL) != 5242965u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4u) * 2uL) != 4522064u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6u) * 2uL) != 2949202u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 8u) * 2uL) != 4784204u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 10u) * 2uL) != 4784205u || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 12u) * 2uL) != 84)
          {
            s.SkipUnknownElements("UPPER-LIMIT");
          }
          s.m_dwIdx += 13u;
          if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 62)
          {
            s.m_dwIdx += 1u;
          }
          else
          {
            s.CloseTag();
          }
          s.SkipWhitespace();
        }
        s.m_nTOS--;
        s.m_nTOS++;
        // SC-CATEGORY-REF is the last child looked for and is optional.
        s.m_asTagStack[s.m_nTOS] = "SC-CATEGORY-REF";
        // Seventeen units: sixteen compared plus the check at offset 16.
        s.Ensure(17);
        if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 60 && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 83 && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1u) * 2uL) == 4390995u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3u) * 2uL) == 4390957u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5u) * 2uL) == 5505089u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 7u) * 2uL) == 4653125u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 9u) * 2uL) == 5374031u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 11u) * 2uL) == 2949209u && *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 13u) * 2uL) == 4522066u && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 15u) * 2uL) == 70 && s.bIsEndOfName(16u))
        {
          s.m_dwIdx += 16u;
          bool bScCategoryEnd = true;
          // Uses the same DDX_REF_T type list as the other references, so any listed subtype can
          // be stored in m_SC_CATEGORY_REF.
          string sScCategoryType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
          if (sScCategoryType == "DDX_REF_T")
          {
            obj.m_SC_CATEGORY_REF = DDX_REF_T.FromXml(s, out bScCategoryEnd);
          }
          else
          {
            if (sScCategoryType == "MO_CT_T")
            {
              obj.m_SC_CATEGORY_REF = MO_CT_T.FromXml(s, out bScCategoryEnd);
            }
            else
            {
              if (sScCategoryType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
              {
                obj.m_SC_CATEGORY_REF = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScCategoryEnd);
              }
              else
              {
                if (sScCategoryType == "MO_ACTION-MEMBER-T")
                {
                  obj.m_SC_CATEGORY_REF = MO_ACTION_MEMBER_T.FromXml(s, out bScCategoryEnd);
                }
                else
                {
                  if (sScCategoryType == "MO_CNT-ELEM-REF_T")
                  {
                    obj.m_SC_CATEGORY_REF = MO_CNT_ELEM_REF_T.FromXml(s, out bScCategoryEnd);
                  }
                  else
                  {
                    if (sScCategoryType == "MO_CIP-CONFIGURATION_T")
                    {
                      obj.m_SC_CATEGORY_REF = MO_CIP_CONFIGURATION_T.FromXml(s, out bScCategoryEnd);
                    }
                    else
                    {
                      if (sScCategoryType == "MO_CONFIGURATION-BASE-VALUE_T")
                      {
                        obj.m_SC_CATEGORY_REF = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScCategoryEnd);
                      }
                      else
                      {
                        if (sScCategoryType == "MO_DATA-VARIANT-CONFIG_T")
                        {
                          obj.m_SC_CATEGORY_REF = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScCategoryEnd);
                        }
                        else
                        {
                          if (sScCategoryType == "MO_DATA-VARIANT_T")
                          {
                            obj.m_SC_CATEGORY_REF = MO_DATA_VARIANT_T.FromXml(s, out bScCategoryEnd);
                          }
                          else
                          {
                            if (sScCategoryType == "MO_CRITERION-VALUE_T")
                            {
                              obj.m_SC_CATEGORY_REF = MO_CRITERION_VALUE_T.FromXml(s, out bScCategoryEnd);
                            }
                            else
                            {
                              if (sScCategoryType == "MO_ENUM-TYPE-REF_T")
                              {
                                obj.m_SC_CATEGORY_REF = MO_ENUM_TYPE_REF_T.FromXml(s, out bScCategoryEnd);
                              }
                              else
                              {
                                if (sScCategoryType == "CONNECTION-POINT-REF_T")
                                {
                                  obj.m_SC_CATEGORY_REF = CONNECTION_POINT_REF_T.FromXml(s, out bScCategoryEnd);
                                }
                                else
                                {
                                  if (sScCategoryType == "RASTER-SETUP_T")
                                  {
                                    obj.m_SC_CATEGORY_REF = RASTER_SETUP_T.FromXml(s, out bScCategoryEnd);
                                  }
                                }
                              }
                            }
                          }
                        }
                      }
                    }
                  }
                }
              }
            }
          }
          if (bScCategoryEnd)
          {
            // Eighteen units: seventeen compared for the closing tag, then one after advancing
            // seventeen.
            s.Ensure(18);
            if (*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2uL) != 3080252u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2u) * 2uL) != 4390995u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4u) * 2uL) != 4390957u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6u) * 2uL) != 5505089u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 8u) * 2uL) != 4653125u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 10u) * 2uL) != 5374031u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 12u) * 2uL) != 2949209u || *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 14u) * 2uL) != 4522066u || *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 16u) * 2uL) != 70)
            {
              s.SkipUnknownElements("SC-CATEGORY-REF");
            }
            s.m_dwIdx += 17u;
            if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2uL) == 62)
            {
              s.m_dwIdx += 1u;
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
        // Pops the last child slot, returning the stack to the level it had on entry.
        s.m_nTOS--;
      }
      // The element's own closing tag is not consumed here; when bScanEndTag is true the caller
      // matches it, as this method does for its own children.
      return obj;
    }
  }
}
