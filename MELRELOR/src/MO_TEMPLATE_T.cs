/*
 * Holds one template entity with two optional datatypes, optional lower and upper limits, an
 * optional visibility flag and an optional category reference, and converts it to and from XML.
 * ToXml writes a start tag with the inherited DDID, DDVID, UUID and ID attributes. It then writes
 * the inherited SHORT-NAME, LONG-NAME and DESC children, followed by this class's own children, in
 * a fixed order. FromXml reads the same attributes and children from an XmlScanner in that same
 * order in a single pass, so it recognises each element only at its place in the sequence. The
 * limits and the visibility flag each carry a Specified flag: setting the value raises it, and
 * only a raised flag makes ToXml emit the element.
 */
using System.Collections.Generic;
using System.Xml;
using XmlHelper;

#pragma warning disable 0169, 0219, 1591
namespace MELRELOR
{
public class MO_TEMPLATE_T : MO_SIMPLE_ENTITY_T
{

  protected MO_TEMPLATE_DATATYPE_T m_SIM_DATATYPE;

  protected MO_TEMPLATE_DATATYPE_T m_SW_DATATYPE;

  /// <summary>
  /// Meaningful only while m_LOWER_LIMITSpecified is true; the default of 0 is not written unless
  /// the flag is raised.
  /// </summary>
  protected double m_LOWER_LIMIT;

  /// <summary>
  /// Raised by the LOWER_LIMIT setter and by FromXml when a LOWER-LIMIT element is read; ToXml
  /// checks it instead of the value.
  /// </summary>
  protected bool m_LOWER_LIMITSpecified = false;

  protected double m_UPPER_LIMIT;

  protected bool m_UPPER_LIMITSpecified = false;

  /// <summary>
  /// Paired with m_IS_VISIBLESpecified so an explicit false can be told apart from an absent
  /// element.
  /// </summary>
  protected bool m_IS_VISIBLE;

  protected bool m_IS_VISIBLESpecified = false;

  /// <summary>
  /// Declared as DDX_REF_T, but FromXml may store any of the subtypes it dispatches to.
  /// </summary>
  protected DDX_REF_T m_TEMPLATE_CATEGORY;

  public MO_TEMPLATE_DATATYPE_T SIM_DATATYPE
  {
    get
    {
      return m_SIM_DATATYPE;
    }
    set
    {
      m_SIM_DATATYPE = value;
    }
  }

  public MO_TEMPLATE_DATATYPE_T SW_DATATYPE
  {
    get
    {
      return m_SW_DATATYPE;
    }
    set
    {
      m_SW_DATATYPE = value;
    }
  }

  public double LOWER_LIMIT
  {
    get
    {
      return m_LOWER_LIMIT;
    }
    set
    {
      m_LOWER_LIMIT = value;
      // Assigning any value, including 0, marks the limit present so ToXml writes it.
      m_LOWER_LIMITSpecified = true;
    }
  }

  /// <summary>
  /// Setting this to false keeps m_LOWER_LIMIT but stops ToXml from writing LOWER-LIMIT.
  /// </summary>
  public bool LOWER_LIMITSpecified
  {
    get
    {
      return m_LOWER_LIMITSpecified;
    }
    set
    {
      m_LOWER_LIMITSpecified = value;
    }
  }

  public double UPPER_LIMIT
  {
    get
    {
      return m_UPPER_LIMIT;
    }
    set
    {
      m_UPPER_LIMIT = value;
      // As with the lower limit, any assignment makes UPPER-LIMIT appear in the output.
      m_UPPER_LIMITSpecified = true;
    }
  }

  public bool UPPER_LIMITSpecified
  {
    get
    {
      return m_UPPER_LIMITSpecified;
    }
    set
    {
      m_UPPER_LIMITSpecified = value;
    }
  }

  public bool IS_VISIBLE
  {
    get
    {
      return m_IS_VISIBLE;
    }
    set
    {
      m_IS_VISIBLE = value;
      // Assigning false still raises the flag, so ToXml writes an explicit false element.
      m_IS_VISIBLESpecified = true;
    }
  }

  public bool IS_VISIBLESpecified
  {
    get
    {
      return m_IS_VISIBLESpecified;
    }
    set
    {
      m_IS_VISIBLESpecified = value;
    }
  }

  public DDX_REF_T TEMPLATE_CATEGORY
  {
    get
    {
      return m_TEMPLATE_CATEGORY;
    }
    set
    {
      m_TEMPLATE_CATEGORY = value;
    }
  }

  /// <summary>
  /// sTag is the element name chosen by the caller, and sType is the type the caller declared for
  /// that element. When sType is not MO_TEMPLATE_T, an xsi:type attribute is added so that a reader
  /// expecting a base type can tell this subtype apart.
  /// </summary>
  internal override void ToXml(XmlStreamWriter sbXml, string sTag, string sType)
  {
    // The size handed to Ensure grows with the tag and with eight units per UUID and ID character.
    // For example, an 8-unit tag, a null UUID and a 4-character ID give 121 + 8 + 0 + 32 = 161.
    sbXml.Ensure((uint) (121 + sTag.Length + (m_UUID == null ? 0 : (m_UUID.Length << 3)) + (m_ID == null ? 0 : (m_ID.Length << 3))));
    sbXml.InternalAppend('<');
    sbXml.InternalAppend(sTag);
    if (sType != "MO_TEMPLATE_T")
    {
      sbXml.InternalAppend(" xsi:type=\"MO_TEMPLATE_T\"");
    }
    if (m_DDIDSpecified)
    {
      sbXml.InternalAppend(" DDID=\"");
      sbXml.InternalAppend(m_DDID);
      sbXml.InternalAppend('"');
    }
    if (m_DDVIDSpecified)
    {
      sbXml.InternalAppend(" DDVID=\"");
      sbXml.InternalAppend(m_DDVID);
      sbXml.InternalAppend('"');
    }
    if (m_UUID != null)
    {
      sbXml.InternalAppend(" UUID=\"");
      sbXml.EncodeAppend(m_UUID);
      sbXml.InternalAppend('"');
    }
    // ID is written unconditionally, which matches FromXml rejecting an element that lacks it.
    sbXml.InternalAppend(" ID=\"");
    sbXml.EncodeAppend(m_ID);
    sbXml.InternalAppend('"');
    sbXml.InternalAppend('>','\r','\n');
    // Children are written in the order FromXml looks for them: inherited ones first, then this
    // class's own.
    if (m_SHORT_NAME != null)
    {
      m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
    }
    if (m_LONG_NAME != null)
    {
      // Null entries inside the LONG-NAME and DESC lists are skipped rather than written as empty
      // elements.
      foreach (var e in m_LONG_NAME)
      {
        if (e != null)
        {
          e.ToXml(sbXml, "LONG-NAME");
        }
      }
    }
    if (m_DESC != null)
    {
      foreach (var e in m_DESC)
      {
        if (e != null)
        {
          e.ToXml(sbXml, "DESC");
        }
      }
    }
    if (m_SIM_DATATYPE != null)
    {
      m_SIM_DATATYPE.ToXml(sbXml, "SIM-DATATYPE");
    }
    if (m_SW_DATATYPE != null)
    {
      m_SW_DATATYPE.ToXml(sbXml, "SW-DATATYPE");
    }
    // XmlConvert gives culture-invariant text, so 2.5 is written as "2.5" whatever the locale, and
    // infinity as "INF".
    if (m_LOWER_LIMITSpecified)
    {
      sbXml.Append("<LOWER-LIMIT>");
      sbXml.Append(XmlConvert.ToString(m_LOWER_LIMIT));
      sbXml.Append("</LOWER-LIMIT>\r\n");
    }
    if (m_UPPER_LIMITSpecified)
    {
      sbXml.Append("<UPPER-LIMIT>");
      sbXml.Append(XmlConvert.ToString(m_UPPER_LIMIT));
      sbXml.Append("</UPPER-LIMIT>\r\n");
    }
    if (m_IS_VISIBLESpecified)
    {
      sbXml.Append("<IS-VISIBLE>");
      // The value is written as lowercase true or false text.
      if (m_IS_VISIBLE)
      {
        sbXml.Append("true");
      }
      else
      {
        sbXml.Append("false");
      }
      sbXml.Append("</IS-VISIBLE>\r\n");
    }
    if (m_TEMPLATE_CATEGORY != null)
    {
      // The declared type "DDX_REF_T" is passed so the child can decide whether it needs an
      // xsi:type. This class's own ToXml shows that pattern for a differing sType.
      m_TEMPLATE_CATEGORY.ToXml(sbXml, "TEMPLATE-CATEGORY", "DDX_REF_T");
    }
    // The closing tag needs exactly 5 + tag length units: two before the tag, one after it, and
    // the two line-end characters. For an 8-unit tag that is 13.
    sbXml.Ensure((uint) (5 + sTag.Length));
    sbXml.InternalAppend('<','/');
    sbXml.InternalAppend(sTag);
    sbXml.InternalAppend('>','\r','\n');
  }

  /// <summary>
  /// Expects the scanner positioned just past this element's name, as the child calls below show
  /// callers doing before they call FromXml. Returns a new instance. bScanEndTag tells the caller
  /// whether it still has to consume a closing tag.
  /// </summary>
  internal static unsafe MO_TEMPLATE_T FromXml(XmlScanner s, out bool bScanEndTag)
  {
    MO_TEMPLATE_T v = new MO_TEMPLATE_T();
    // These flags record which attributes were seen. They serve both duplicate detection and the
    // check that ID is present.
    bool bDDID = false;
    bool bDDVID = false;
    bool bUUID = false;
    bool bID = false;
    // Loops once per attribute until one of the end tests below succeeds. m_sCurAttr holds the
    // name being tested and is cleared after the loop.
    while (true)
    {
      s.SkipWhitespace();
      // Six units are requested because the widest test below reads up to offset 5.
      s.Ensure((uint) 6);
      s.m_sCurAttr = "DDID";
      // Each test reads the input at m_dwIdx through pointers of two widths and subtracts
      // constants. The ORed differences are zero only when every read matches, so one comparison
      // checks several units at once. The leading single-unit test rejects most positions cheaply.
      if (*(ushort*) &s.m_aw[s.m_dwIdx] == 68 &&
          (*(uint*) &s.m_aw[s.m_dwIdx] - 4456516 |
          *(uint*) &s.m_aw[s.m_dwIdx + 2] - 4456521 |
          *(ushort*) &s.m_aw[s.m_dwIdx + 4] - 61) == 0)
      {
        // Advances past exactly the units that were matched; GetAttrUInt64 then reads the value
        // from there.
        s.m_dwIdx += 5;
        // A repeated attribute throws before its second value is read, so the first value is never
        // overwritten.
        if(bDDID)
        {
          throw new XmlScanException(Error.AttributeAlreadyDefined, "DDID");
        }
        v.m_DDID = s.GetAttrUInt64();
        v.m_DDIDSpecified = true;
        bDDID = true;
        continue;
      }
      s.m_sCurAttr = "DDVID";
      if (*(ushort*) &s.m_aw[s.m_dwIdx] == 68 &&
          (*(uint*) &s.m_aw[s.m_dwIdx] - 4456516 |
          *(uint*) &s.m_aw[s.m_dwIdx + 2] - 4784214 |
          *(uint*) &s.m_aw[s.m_dwIdx + 4] - 3997764) == 0)
      {
        // This match spans one unit more than the DDID one, hence the advance of 6.
        s.m_dwIdx += 6;
        if(bDDVID)
        {
          throw new XmlScanException(Error.AttributeAlreadyDefined, "DDVID");
        }
        v.m_DDVID = s.GetAttrUInt64();
        v.m_DDVIDSpecified = true;
        bDDVID = true;
        continue;
      }
      s.m_sCurAttr = "UUID";
      if (*(ushort*) &s.m_aw[s.m_dwIdx] == 85 &&
          (*(uint*) &s.m_aw[s.m_dwIdx] - 5570645 |
          *(uint*) &s.m_aw[s.m_dwIdx + 2] - 4456521 |
          *(ushort*) &s.m_aw[s.m_dwIdx + 4] - 61) == 0)
      {
        s.m_dwIdx += 5;
        if(bUUID)
        {
          throw new XmlScanException(Error.AttributeAlreadyDefined, "UUID");
        }
        // Unlike DDID and DDVID, UUID has no Specified flag; a null m_UUID is what tells ToXml
        // that it is absent.
        v.m_UUID = s.GetAttrString();
        bUUID = true;
        continue;
      }
      s.m_sCurAttr = "ID";
      // ID is tested after DDID, DDVID and UUID.
      if (*(uint*) &s.m_aw[s.m_dwIdx] == 4456521 &&
          *(ushort*) &s.m_aw[s.m_dwIdx + 2] == 61)
      {
        s.m_dwIdx += 3;
        if(bID)
        {
          throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
        }
        v.m_ID = s.GetAttrString();
        bID = true;
        continue;
      }
      // These two tests end the attribute list. Anything else reaches SkipAttribute, so unknown
      // attributes are passed over rather than rejected.
      if (*(ushort*) &s.m_aw[s.m_dwIdx] == 62 ||
          (*(ushort*) &s.m_aw[s.m_dwIdx] == 47 && *(ushort*) &s.m_aw[s.m_dwIdx + 1] == 62))
      {
        break;
      }
       s.SkipAttribute();
    }
    s.m_sCurAttr = null;
    // ID is the only required attribute; the error names the class, not the attribute.
    if (!bID)
    {
      throw new XmlScanException(Error.MissingAttributeInClass, "MO_TEMPLATE_T");
    }

    bScanEndTag = true;
    // In the first case the single unit is consumed and bScanEndTag stays true. Otherwise
    // bCloseTag decides, and its result is passed back to the caller.
    if (*(ushort*) &s.m_aw[s.m_dwIdx] == 62)
    {
      ++s.m_dwIdx;
    }
    else
    {
      bScanEndTag = s.bCloseTag();
    }
    s.SkipWhitespace();

    // Children are read only when bScanEndTag is true. Otherwise none are read, so even the
    // required SHORT-NAME is not enforced.
    if (bScanEndTag)
    {
      // Each child section pushes its element name onto m_asTagStack and pops it afterwards. The
      // depth is therefore back where it started once the child is handled.
      s.m_nTOS += 1;
      s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
      s.Ensure((uint) 12);
      // Besides matching the name's units, the test calls bIsEndOfName at the matched length.
      // Exactly one SHORT-NAME is required here, and its absence throws ElementNotOptional.
      if (*(ushort*) &s.m_aw[s.m_dwIdx] == 60 && *(ushort*) &s.m_aw[s.m_dwIdx + 4] == 82 &&
          (*(uint*) &s.m_aw[s.m_dwIdx + 1] - 4718675 |
          *(uint*) &s.m_aw[s.m_dwIdx + 3] - 5374031 |
          *(uint*) &s.m_aw[s.m_dwIdx + 5] - 2949204 |
          *(uint*) &s.m_aw[s.m_dwIdx + 7] - 4259918 |
          *(uint*) &s.m_aw[s.m_dwIdx + 9] - 4522061) == 0 &&
          s.bIsEndOfName(11))
      {
        s.m_dwIdx += 11;
        bool bOptionalScanEndTag;
        v.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bOptionalScanEndTag);
        // The child reports through bOptionalScanEndTag whether this method must consume its
        // closing tag; when false, only whitespace is skipped.
        if (bOptionalScanEndTag)
        {
          s.Ensure((uint) 13);
          // If the expected closing tag is not at the current position, SkipUnknownElements is
          // called with the element name before the index moves on.
          if ((*(uint*) &s.m_aw[s.m_dwIdx] - 3080252 |
              *(uint*) &s.m_aw[s.m_dwIdx + 2] - 4718675 |
              *(uint*) &s.m_aw[s.m_dwIdx + 4] - 5374031 |
              *(uint*) &s.m_aw[s.m_dwIdx + 6] - 2949204 |
              *(uint*) &s.m_aw[s.m_dwIdx + 8] - 4259918 |
              *(uint*) &s.m_aw[s.m_dwIdx + 10] - 4522061) != 0)
          {
            s.SkipUnknownElements("SHORT-NAME");
          }
          // The closing tag advance is one unit longer than the start tag advance (12 versus 11).
          // This matches the one extra unit that Ensure requests (13 versus 12).
          s.m_dwIdx += 12;
          // After the closing name, either the next unit is consumed directly or CloseTag handles
          // what follows.
          if (*(ushort*) &s.m_aw[s.m_dwIdx] == 62)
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
        {
          s.SkipWhitespace();
        }
      }
      else
      {
         throw new XmlScanException(Error.ElementNotOptional, "SHORT-NAME");
      }
      s.m_nTOS -= 1;


      s.m_nTOS += 1;
      s.m_asTagStack[s.m_nTOS] = "LONG-NAME";

      // LONG-NAME may occur zero or more times in a row; the loop stops at the first position that
      // does not match.
      while (true)
      {
        s.Ensure((uint) 11);
        if (*(ushort*) &s.m_aw[s.m_dwIdx] == 60 && *(ushort*) &s.m_aw[s.m_dwIdx + 4] == 71 &&
          (*(uint*) &s.m_aw[s.m_dwIdx + 1] - 5177420 |
          *(uint*) &s.m_aw[s.m_dwIdx + 3] - 4653134 |
          *(uint*) &s.m_aw[s.m_dwIdx + 5] - 5111853 |
          *(uint*) &s.m_aw[s.m_dwIdx + 7] - 5046337 |
          *(ushort*) &s.m_aw[s.m_dwIdx + 9] - 69) == 0 && s.bIsEndOfName(10))
        {
          s.m_dwIdx += 10;
          // The list is created lazily on the first match, so it stays null when no LONG-NAME is
          // present. ToXml handles that null.
          if (v.m_LONG_NAME == null)
          {
            v.m_LONG_NAME = new List<LONG_NAME>();
          }
          bool bOptionalScanEndTag;
          v.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bOptionalScanEndTag));
          if (bOptionalScanEndTag)
          {
            s.Ensure((uint) 12);
            if ((*(uint*) &s.m_aw[s.m_dwIdx] - 3080252 |
              *(uint*) &s.m_aw[s.m_dwIdx + 2] - 5177420 |
              *(uint*) &s.m_aw[s.m_dwIdx + 4] - 4653134 |
              *(uint*) &s.m_aw[s.m_dwIdx + 6] - 5111853 |
              *(uint*) &s.m_aw[s.m_dwIdx + 8] - 5046337 |
              *(ushort*) &s.m_aw[s.m_dwIdx + 10] - 69) != 0)
            {
              s.SkipUnknownElements("LONG-NAME");
            }
            s.m_dwIdx += 11;
            if (*(ushort*) &s.m_aw[s.m_dwIdx] == 62)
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
          {
            s.SkipWhitespace();
          }

          continue;
        }
        break;
      }
      if (v.m_LONG_NAME != null)
      {
        // Once reading is complete, TrimExcess drops the spare capacity left by the Add calls.
        v.m_LONG_NAME.TrimExcess();
      }
      s.m_nTOS -= 1;


      s.m_nTOS += 1;
      s.m_asTagStack[s.m_nTOS] = "DESC";

      // DESC follows the same zero-or-more pattern as LONG-NAME, with lazy list creation and
      // TrimExcess.
      while (true)
      {
        s.Ensure((uint) 6);
        if (*(ushort*) &s.m_aw[s.m_dwIdx] == 60 && *(ushort*) &s.m_aw[s.m_dwIdx + 4] == 67 &&
          (*(uint*) &s.m_aw[s.m_dwIdx + 1] - 4522052 |
          *(uint*) &s.m_aw[s.m_dwIdx + 3] - 4390995) == 0 && s.bIsEndOfName(5))
        {
          s.m_dwIdx += 5;
          if (v.m_DESC == null)
          {
            v.m_DESC = new List<DESC>();
          }
          bool bOptionalScanEndTag;
          v.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bOptionalScanEndTag));
          if (bOptionalScanEndTag)
          {
            s.Ensure((uint) 7);
            if ((*(uint*) &s.m_aw[s.m_dwIdx] - 3080252 |
              *(uint*) &s.m_aw[s.m_dwIdx + 2] - 4522052 |
              *(uint*) &s.m_aw[s.m_dwIdx + 4] - 4390995) != 0)
            {
              s.SkipUnknownElements("DESC");
            }
            s.m_dwIdx += 6;
            if (*(ushort*) &s.m_aw[s.m_dwIdx] == 62)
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
          {
            s.SkipWhitespace();
          }

          continue;
        }
        break;
      }
      if (v.m_DESC != null)
      {
        v.m_DESC.TrimExcess();
      }
      s.m_nTOS -= 1;


      s.m_nTOS += 1;
      s.m_asTagStack[s.m_nTOS] = "SIM-DATATYPE";
      s.Ensure((uint) 14);
      // SIM-DATATYPE is optional: no match simply leaves m_SIM_DATATYPE null and moves on.
      if (*(ushort*) &s.m_aw[s.m_dwIdx] == 60 && *(ushort*) &s.m_aw[s.m_dwIdx + 4] == 45 &&
          (*(uint*) &s.m_aw[s.m_dwIdx + 1] - 4784211 |
          *(uint*) &s.m_aw[s.m_dwIdx + 3] - 2949197 |
          *(uint*) &s.m_aw[s.m_dwIdx + 5] - 4259908 |
          *(uint*) &s.m_aw[s.m_dwIdx + 7] - 4259924 |
          *(uint*) &s.m_aw[s.m_dwIdx + 9] - 5832788 |
          *(uint*) &s.m_aw[s.m_dwIdx + 11] - 4522064) == 0 && s.bIsEndOfName(13))
      {
        s.m_dwIdx += 13;
        bool bOptionalScanEndTag;
        v.m_SIM_DATATYPE = MO_TEMPLATE_DATATYPE_T.FromXml(s, out bOptionalScanEndTag);
        if (bOptionalScanEndTag)
        {
          s.Ensure((uint) 15);
          if ((*(uint*) &s.m_aw[s.m_dwIdx] - 3080252 |
              *(uint*) &s.m_aw[s.m_dwIdx + 2] - 4784211 |
              *(uint*) &s.m_aw[s.m_dwIdx + 4] - 2949197 |
              *(uint*) &s.m_aw[s.m_dwIdx + 6] - 4259908 |
              *(uint*) &s.m_aw[s.m_dwIdx + 8] - 4259924 |
              *(uint*) &s.m_aw[s.m_dwIdx + 10] - 5832788 |
              *(uint*) &s.m_aw[s.m_dwIdx + 12] - 4522064) != 0)
          {
            s.SkipUnknownElements("SIM-DATATYPE");
          }
          s.m_dwIdx += 14;
          if (*(ushort*) &s.m_aw[s.m_dwIdx] == 62)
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
        {
          s.SkipWhitespace();
        }
      }

      s.m_nTOS -= 1;


      s.m_nTOS += 1;
      s.m_asTagStack[s.m_nTOS] = "SW-DATATYPE";
      s.Ensure((uint) 13);
      // SW-DATATYPE is parsed by the same MO_TEMPLATE_DATATYPE_T.FromXml; only the element name
      // distinguishes the two fields.
      if (*(ushort*) &s.m_aw[s.m_dwIdx] == 60 && *(ushort*) &s.m_aw[s.m_dwIdx + 4] == 68 &&
          (*(uint*) &s.m_aw[s.m_dwIdx + 1] - 5701715 |
          *(uint*) &s.m_aw[s.m_dwIdx + 3] - 4456493 |
          *(uint*) &s.m_aw[s.m_dwIdx + 5] - 5505089 |
          *(uint*) &s.m_aw[s.m_dwIdx + 7] - 5505089 |
          *(uint*) &s.m_aw[s.m_dwIdx + 9] - 5242969 |
          *(ushort*) &s.m_aw[s.m_dwIdx + 11] - 69) == 0 && s.bIsEndOfName(12))
      {
        s.m_dwIdx += 12;
        bool bOptionalScanEndTag;
        v.m_SW_DATATYPE = MO_TEMPLATE_DATATYPE_T.FromXml(s, out bOptionalScanEndTag);
        if (bOptionalScanEndTag)
        {
          s.Ensure((uint) 14);
          if ((*(uint*) &s.m_aw[s.m_dwIdx] - 3080252 |
              *(uint*) &s.m_aw[s.m_dwIdx + 2] - 5701715 |
              *(uint*) &s.m_aw[s.m_dwIdx + 4] - 4456493 |
              *(uint*) &s.m_aw[s.m_dwIdx + 6] - 5505089 |
              *(uint*) &s.m_aw[s.m_dwIdx + 8] - 5505089 |
              *(uint*) &s.m_aw[s.m_dwIdx + 10] - 5242969 |
              *(ushort*) &s.m_aw[s.m_dwIdx + 12] - 69) != 0)
          {
            s.SkipUnknownElements("SW-DATATYPE");
          }
          s.m_dwIdx += 13;
          if (*(ushort*) &s.m_aw[s.m_dwIdx] == 62)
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
        {
          s.SkipWhitespace();
        }
      }

      s.m_nTOS -= 1;


      s.m_nTOS += 1;
      s.m_asTagStack[s.m_nTOS] = "LOWER-LIMIT";
      s.Ensure((uint) 13);
      if (*(ushort*) &s.m_aw[s.m_dwIdx] == 60 && *(ushort*) &s.m_aw[s.m_dwIdx + 4] == 69 &&
          (*(uint*) &s.m_aw[s.m_dwIdx + 1] - 5177420 |
          *(uint*) &s.m_aw[s.m_dwIdx + 3] - 4522071 |
          *(uint*) &s.m_aw[s.m_dwIdx + 5] - 2949202 |
          *(uint*) &s.m_aw[s.m_dwIdx + 7] - 4784204 |
          *(uint*) &s.m_aw[s.m_dwIdx + 9] - 4784205 |
          *(ushort*) &s.m_aw[s.m_dwIdx + 11] - 84) == 0 && s.bIsEndOfName(12))
      {
        s.m_dwIdx += 12;
        // Any attributes on LOWER-LIMIT are skipped before the numeric content is read.
        s.SkipAttributes();

        // Setting the field directly bypasses the property, so the Specified flag is raised
        // explicitly on the next line.
        v.m_LOWER_LIMIT = s.GetDouble();
        v.m_LOWER_LIMITSpecified = true;

        // Simple-content elements have no bScanEndTag result, so their closing tag is always
        // checked here.
        s.Ensure((uint) 14);
        if ((*(uint*) &s.m_aw[s.m_dwIdx] - 3080252 |
          *(uint*) &s.m_aw[s.m_dwIdx + 2] - 5177420 |
          *(uint*) &s.m_aw[s.m_dwIdx + 4] - 4522071 |
          *(uint*) &s.m_aw[s.m_dwIdx + 6] - 2949202 |
          *(uint*) &s.m_aw[s.m_dwIdx + 8] - 4784204 |
          *(uint*) &s.m_aw[s.m_dwIdx + 10] - 4784205 |
          *(ushort*) &s.m_aw[s.m_dwIdx + 12] - 84) != 0)
        {
          s.SkipUnknownElements("LOWER-LIMIT");
        }
        s.m_dwIdx += 13;
        if (*(ushort*) &s.m_aw[s.m_dwIdx] == 62)
        {
          ++s.m_dwIdx;
        }
        else
        {
          s.CloseTag();
        }
        s.SkipWhitespace();
      }

      s.m_nTOS -= 1;


      s.m_nTOS += 1;
      s.m_asTagStack[s.m_nTOS] = "UPPER-LIMIT";
      s.Ensure((uint) 13);
      if (*(ushort*) &s.m_aw[s.m_dwIdx] == 60 && *(ushort*) &s.m_aw[s.m_dwIdx + 4] == 69 &&
          (*(uint*) &s.m_aw[s.m_dwIdx + 1] - 5242965 |
          *(uint*) &s.m_aw[s.m_dwIdx + 3] - 4522064 |
          *(uint*) &s.m_aw[s.m_dwIdx + 5] - 2949202 |
          *(uint*) &s.m_aw[s.m_dwIdx + 7] - 4784204 |
          *(uint*) &s.m_aw[s.m_dwIdx + 9] - 4784205 |
          *(ushort*) &s.m_aw[s.m_dwIdx + 11] - 84) == 0 && s.bIsEndOfName(12))
      {
        s.m_dwIdx += 12;
        // UPPER-LIMIT is handled exactly like LOWER-LIMIT, including skipped attributes and the
        // always-checked closing tag.
        s.SkipAttributes();

        v.m_UPPER_LIMIT = s.GetDouble();
        v.m_UPPER_LIMITSpecified = true;

        s.Ensure((uint) 14);
        if ((*(uint*) &s.m_aw[s.m_dwIdx] - 3080252 |
          *(uint*) &s.m_aw[s.m_dwIdx + 2] - 5242965 |
          *(uint*) &s.m_aw[s.m_dwIdx + 4] - 4522064 |
          *(uint*) &s.m_aw[s.m_dwIdx + 6] - 2949202 |
          *(uint*) &s.m_aw[s.m_dwIdx + 8] - 4784204 |
          *(uint*) &s.m_aw[s.m_dwIdx + 10] - 4784205 |
          *(ushort*) &s.m_aw[s.m_dwIdx + 12] - 84) != 0)
        {
          s.SkipUnknownElements("UPPER-LIMIT");
        }
        s.m_dwIdx += 13;
        if (*(ushort*) &s.m_aw[s.m_dwIdx] == 62)
        {
          ++s.m_dwIdx;
        }
        else
        {
          s.CloseTag();
        }
        s.SkipWhitespace();
      }

      s.m_nTOS -= 1;


      s.m_nTOS += 1;
      s.m_asTagStack[s.m_nTOS] = "IS-VISIBLE";
      s.Ensure((uint) 12);
      if (*(ushort*) &s.m_aw[s.m_dwIdx] == 60 && *(ushort*) &s.m_aw[s.m_dwIdx + 4] == 86 &&
          (*(uint*) &s.m_aw[s.m_dwIdx + 1] - 5439561 |
          *(uint*) &s.m_aw[s.m_dwIdx + 3] - 5636141 |
          *(uint*) &s.m_aw[s.m_dwIdx + 5] - 5439561 |
          *(uint*) &s.m_aw[s.m_dwIdx + 7] - 4325449 |
          *(uint*) &s.m_aw[s.m_dwIdx + 9] - 4522060) == 0 && s.bIsEndOfName(11))
      {
        s.m_dwIdx += 11;
        s.SkipAttributes();

        // GetBoolean reads the content; the flag is raised so that even a parsed false is written
        // back out.
        v.m_IS_VISIBLE = s.GetBoolean();
        v.m_IS_VISIBLESpecified = true;

        s.Ensure((uint) 13);
        if ((*(uint*) &s.m_aw[s.m_dwIdx] - 3080252 |
          *(uint*) &s.m_aw[s.m_dwIdx + 2] - 5439561 |
          *(uint*) &s.m_aw[s.m_dwIdx + 4] - 5636141 |
          *(uint*) &s.m_aw[s.m_dwIdx + 6] - 5439561 |
          *(uint*) &s.m_aw[s.m_dwIdx + 8] - 4325449 |
          *(uint*) &s.m_aw[s.m_dwIdx + 10] - 4522060) != 0)
        {
          s.SkipUnknownElements("IS-VISIBLE");
        }
        s.m_dwIdx += 12;
        if (*(ushort*) &s.m_aw[s.m_dwIdx] == 62)
        {
          ++s.m_dwIdx;
        }
        else
        {
          s.CloseTag();
        }
        s.SkipWhitespace();
      }

      s.m_nTOS -= 1;


      s.m_nTOS += 1;
      s.m_asTagStack[s.m_nTOS] = "TEMPLATE-CATEGORY";
      s.Ensure((uint) 19);
      if (*(ushort*) &s.m_aw[s.m_dwIdx] == 60 && *(ushort*) &s.m_aw[s.m_dwIdx + 4] == 80 &&
          (*(uint*) &s.m_aw[s.m_dwIdx + 1] - 4522068 |
          *(uint*) &s.m_aw[s.m_dwIdx + 3] - 5242957 |
          *(uint*) &s.m_aw[s.m_dwIdx + 5] - 4259916 |
          *(uint*) &s.m_aw[s.m_dwIdx + 7] - 4522068 |
          *(uint*) &s.m_aw[s.m_dwIdx + 9] - 4390957 |
          *(uint*) &s.m_aw[s.m_dwIdx + 11] - 5505089 |
          *(uint*) &s.m_aw[s.m_dwIdx + 13] - 4653125 |
          *(uint*) &s.m_aw[s.m_dwIdx + 15] - 5374031 |
          *(ushort*) &s.m_aw[s.m_dwIdx + 17] - 89) == 0 && s.bIsEndOfName(18))
      {
        s.m_dwIdx += 18;
        // bSubstituted starts as true. If sSubst matches none of the names below,
        // m_TEMPLATE_CATEGORY stays null and the closing tag is still checked.
        bool bSubstituted = true;
        // GetXmlType is given the default type name and the allowed type list. Its result picks
        // which FromXml below reads the element.
        string sSubst = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
        // Dispatch is by exact string comparison against each name in turn; the first match wins.
        if (sSubst == "DDX_REF_T")
        {
          v.m_TEMPLATE_CATEGORY = DDX_REF_T.FromXml(s, out bSubstituted);
        }
        else if (sSubst == "MO_CT_T")
        {
          v.m_TEMPLATE_CATEGORY = MO_CT_T.FromXml(s, out bSubstituted);
        }
        else if (sSubst == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
        {
          v.m_TEMPLATE_CATEGORY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bSubstituted);
        }
        else if (sSubst == "MO_ACTION-MEMBER-T")
        {
          v.m_TEMPLATE_CATEGORY = MO_ACTION_MEMBER_T.FromXml(s, out bSubstituted);
        }
        else if (sSubst == "MO_CNT-ELEM-REF_T")
        {
          v.m_TEMPLATE_CATEGORY = MO_CNT_ELEM_REF_T.FromXml(s, out bSubstituted);
        }
        else if (sSubst == "MO_CIP-CONFIGURATION_T")
        {
          v.m_TEMPLATE_CATEGORY = MO_CIP_CONFIGURATION_T.FromXml(s, out bSubstituted);
        }
        else if (sSubst == "MO_CONFIGURATION-BASE-VALUE_T")
        {
          v.m_TEMPLATE_CATEGORY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSubstituted);
        }
        else if (sSubst == "MO_DATA-VARIANT-CONFIG_T")
        {
          v.m_TEMPLATE_CATEGORY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSubstituted);
        }
        else if (sSubst == "MO_DATA-VARIANT_T")
        {
          v.m_TEMPLATE_CATEGORY = MO_DATA_VARIANT_T.FromXml(s, out bSubstituted);
        }
        else if (sSubst == "MO_CRITERION-VALUE_T")
        {
          v.m_TEMPLATE_CATEGORY = MO_CRITERION_VALUE_T.FromXml(s, out bSubstituted);
        }
        else if (sSubst == "MO_ENUM-TYPE-REF_T")
        {
          v.m_TEMPLATE_CATEGORY = MO_ENUM_TYPE_REF_T.FromXml(s, out bSubstituted);
        }
        else if (sSubst == "CONNECTION-POINT-REF_T")
        {
          v.m_TEMPLATE_CATEGORY = CONNECTION_POINT_REF_T.FromXml(s, out bSubstituted);
        }
        else if (sSubst == "RASTER-SETUP_T")
        {
          v.m_TEMPLATE_CATEGORY = RASTER_SETUP_T.FromXml(s, out bSubstituted);
        }
        // A true value means the chosen reader left the closing TEMPLATE-CATEGORY tag for this
        // method to consume.
        if (bSubstituted)
        {
          s.Ensure((uint) 20);
          if ((*(uint*) &s.m_aw[s.m_dwIdx] - 3080252 |
            *(uint*) &s.m_aw[s.m_dwIdx + 2] - 4522068 |
            *(uint*) &s.m_aw[s.m_dwIdx + 4] - 5242957 |
            *(uint*) &s.m_aw[s.m_dwIdx + 6] - 4259916 |
            *(uint*) &s.m_aw[s.m_dwIdx + 8] - 4522068 |
            *(uint*) &s.m_aw[s.m_dwIdx + 10] - 4390957 |
            *(uint*) &s.m_aw[s.m_dwIdx + 12] - 5505089 |
            *(uint*) &s.m_aw[s.m_dwIdx + 14] - 4653125 |
            *(uint*) &s.m_aw[s.m_dwIdx + 16] - 5374031 |
            *(ushort*) &s.m_aw[s.m_dwIdx + 18] - 89) != 0)
          {
            s.SkipUnknownElements("TEMPLATE-CATEGORY");
          }
          s.m_dwIdx += 19;
          if (*(ushort*) &s.m_aw[s.m_dwIdx] == 62)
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
        {
          s.SkipWhitespace();
        }
      }

      s.m_nTOS -= 1;

    }
    // Every child after SHORT-NAME is optional, so the returned object may hold only the
    // attributes and SHORT-NAME.
    return v;
  }

}
}
#pragma warning restore 0169, 0219, 1591
