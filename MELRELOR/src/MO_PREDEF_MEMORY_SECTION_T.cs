/*
 * Writes and reads one MO_PREDEF-MEMORY-SECTION_T XML element, adding a task-depending flag and a
 * time-period reference to the inherited simple-entity fields. ToXml emits the DDID, DDVID, UUID
 * and ID attributes and then the SHORT-NAME, LONG-NAME, DESC, TASK-DEPENDING and TIME-PERIOD
 * children in a fixed order. FromXml reads them back in that same order by comparing characters at
 * an index into the scanner's buffer. A bool cannot be null, so a separate Specified flag records
 * whether TASK-DEPENDING is present. FromXml pushes each expected child name onto the scanner's
 * tag stack before parsing it and pops it afterwards.
 */
using XmlHelper;

namespace MELRELOR
{
  public class MO_PREDEF_MEMORY_SECTION_T : MO_SIMPLE_ENTITY_T
  {
  
  
   /// <summary>
   /// Holds a meaningful value only while m_TASK_DEPENDINGSpecified is true.
   /// </summary>
   protected bool m_TASK_DEPENDING;
   /// <summary>
   /// When false, ToXml omits TASK-DEPENDING entirely. FromXml sets it only when the element is
   /// actually read.
   /// </summary>
   protected bool m_TASK_DEPENDINGSpecified;
   
   public bool TASK_DEPENDING
   {
    get
    {
     return this.m_TASK_DEPENDING;
    }
    // Assigning any value, including false, also marks the flag as specified, so ToXml will write
    // it.
    set
    {
     this.m_TASK_DEPENDING = value;
     m_TASK_DEPENDINGSpecified = true;
    }
   }
   
   /// <summary>
   /// Clearing this drops TASK-DEPENDING from the output without changing the stored bool.
   /// </summary>
   public bool TASK_DEPENDINGSpecified
   {
    get
    {
     return this.m_TASK_DEPENDINGSpecified;
    }
    set
    {
     this.m_TASK_DEPENDINGSpecified = value;
    }
   }
   
   /// <summary>
   /// Null means TIME-PERIOD is not written. FromXml may store any of the DDX_REF_T subclasses it
   /// dispatches on.
   /// </summary>
   protected DDX_REF_T m_TIME_PERIOD;
   
   public DDX_REF_T TIME_PERIOD
   {
    get
    {
     return this.m_TIME_PERIOD;
    }
    set
    {
     this.m_TIME_PERIOD = value;
    }
   }
   
   /// <summary>
   /// sType is the type name the caller's field expects. xsi:type is written only when that name
   /// differs from this class's own.
   /// </summary>
   internal override void ToXml(XmlStreamWriter sbXml, string sTag, string sType)
   {
    // Reserves buffer space for the whole opening tag with one Ensure call, and UUID and ID each
    // reserve 8 characters per character. Example: tag "X", no UUID, ID "A1" gives
    // 5+1+8+30+9+30+8+0+6+16+26+12 = 151.
    int intLng = 
     5 + sTag.Length + 8 + 30 + 9 + 30 + 8 + (m_UUID != null ? m_UUID.Length * 8 : 0) + 
     6 + (m_ID != null ? m_ID.Length * 8 : 0) + 26 + 12;
    sbXml.Ensure((uint)intLng);
    sbXml.InternalAppend('<');
    sbXml.InternalAppend(sTag);
    // The xsi:type lets the reader's GetXmlType choose the concrete class when this object sits in
    // a base-typed field.
    if (sType != "MO_PREDEF-MEMORY-SECTION_T")
    {
     sbXml.InternalAppend(" xsi:type=\"MO_PREDEF-MEMORY-SECTION_T\"");
    }
    // DDID and DDVID are numeric values and are appended as they are. UUID and ID are strings and
    // go through EncodeAppend.
    if (this.m_DDIDSpecified)
    {
     sbXml.InternalAppend(" DDID=\"");
     sbXml.InternalAppend(m_DDID);
     sbXml.InternalAppend('\"');
    }
    if (this.m_DDVIDSpecified)
    {
     sbXml.InternalAppend(" DDVID=\"");
     sbXml.InternalAppend(m_DDVID);
     sbXml.InternalAppend('\"');
    }
    if (this.m_UUID != null)
    {
     sbXml.InternalAppend(" UUID=\"");
     sbXml.EncodeAppend(m_UUID);
     sbXml.InternalAppend('\"');
    }
    // ID is written even when UUID is absent, because FromXml rejects an element without ID.
    sbXml.InternalAppend(" ID=\"");
    sbXml.EncodeAppend(m_ID);
    sbXml.InternalAppend('\"');
    // The start tag is never self-closed, even when no children follow.
    sbXml.InternalAppend('>','\r','\n');
    // The children must appear in the same order FromXml expects them, because FromXml reads them
    // strictly in sequence.
    if (this.m_SHORT_NAME != null)
    {
     m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
    }
    if (this.m_LONG_NAME != null)
    {
     // Null entries in the list are skipped rather than written as empty elements.
     foreach (LONG_NAME ob in m_LONG_NAME)
     {
      if (ob != null)
      {
       ob.ToXml(sbXml, "LONG-NAME");
      }
     }
    }
    if (this.m_DESC != null)
    {
     foreach (DESC ob in m_DESC)
     {
      if (ob != null)
      {
       ob.ToXml(sbXml, "DESC");
      }
     }
    }
    // The flag is written as the literal text true or false, which GetBoolean reads back.
    if (this.m_TASK_DEPENDINGSpecified)
    {
     sbXml.Append(@"<TASK-DEPENDING>");
     if (this.m_TASK_DEPENDING)
     {
      sbXml.Append(@"true");
     }
     else
     {
      sbXml.Append(@"false");
     }
     sbXml.Append("</TASK-DEPENDING>\r\n");
    }
    if (this.m_TIME_PERIOD != null)
    {
     // Passing "DDX_REF_T" as the expected type makes a subclass instance add its own xsi:type.
     m_TIME_PERIOD.ToXml(sbXml, "TIME-PERIOD", "DDX_REF_T");
    }
    // Reserves room for "</" plus the tag plus ">\r\n", which is 5 + tag length.
    sbXml.Ensure((uint)(5 + sTag.Length));
    sbXml.InternalAppend('<','/');
    sbXml.InternalAppend(sTag);
    sbXml.InternalAppend('>','\r','\n');
   }

   /// <summary>
   /// Called with the scanner positioned just after the element name. bScanEndTag tells the caller
   /// whether a separate end tag still has to be consumed.
   /// </summary>
   internal static unsafe MO_PREDEF_MEMORY_SECTION_T FromXml(XmlScanner s, out bool bScanEndTag)
   {
    MO_PREDEF_MEMORY_SECTION_T ob = new MO_PREDEF_MEMORY_SECTION_T();
    bool bDDID = false;
    bool bDDVID = false;
    bool bUUID = false;
    bool bID = false;
    // Each pass tests the current position against "NAME=" (61 is '='). Ensure(6) covers the
    // longest name, "DDVID=". A repeated attribute throws, and an unrecognised one is skipped.
    for(;;)
    {
     s.SkipWhitespace();s.Ensure(6);
     // m_sCurAttr names the attribute being tested and is reset to null after the loop.
     s.m_sCurAttr = "DDID";
     if (s.m_aw[s.m_dwIdx  ] == 'D' && s.m_aw[s.m_dwIdx+1] == 'D' && s.m_aw[s.m_dwIdx+2] == 'I' && s.m_aw[s.m_dwIdx+3] == 'D' && s.m_aw[s.m_dwIdx+4] == 61)
     {
      s.m_dwIdx += 5;
      if (bDDID)
      {
       throw new XmlScanException(Error.AttributeAlreadyDefined, @"DDID");
      }
      ob.m_DDID = s.GetAttrUInt64();
      ob.m_DDIDSpecified = true;
      bDDID = true;
      continue;
     }
     s.m_sCurAttr = "DDVID";
     if (s.m_aw[s.m_dwIdx  ] == 'D' && s.m_aw[s.m_dwIdx+1] == 'D' && s.m_aw[s.m_dwIdx+2] == 'V' && s.m_aw[s.m_dwIdx+3] == 'I' && s.m_aw[s.m_dwIdx+4] == 'D' && s.m_aw[s.m_dwIdx+5] == 61)
     {
      s.m_dwIdx += 6;
      if (bDDVID)
      {
       throw new XmlScanException(Error.AttributeAlreadyDefined, @"DDVID");
      }
      ob.m_DDVID = s.GetAttrUInt64();
      ob.m_DDVIDSpecified = true;
      bDDVID = true;
      continue;
     }
     s.m_sCurAttr = "UUID";
     if (s.m_aw[s.m_dwIdx  ] == 'U' && s.m_aw[s.m_dwIdx+1] == 'U' && s.m_aw[s.m_dwIdx+2] == 'I' && s.m_aw[s.m_dwIdx+3] == 'D' && s.m_aw[s.m_dwIdx+4] == 61)
     {
      s.m_dwIdx += 5;
      if (bUUID)
      {
       throw new XmlScanException(Error.AttributeAlreadyDefined, @"UUID");
      }
      ob.m_UUID = s.GetAttrString();
      bUUID = true;
      continue;
     }
     s.m_sCurAttr = "ID";
     if (s.m_aw[s.m_dwIdx  ] == 'I' && s.m_aw[s.m_dwIdx+1] == 'D' && s.m_aw[s.m_dwIdx+2] == 61)
     {
      s.m_dwIdx += 3;
      if (bID)
      {
       throw new XmlScanException(Error.AttributeAlreadyDefined, @"ID");
      }
      ob.m_ID = s.GetAttrString();
      bID = true;
      continue;
     }
     // && binds tighter than ||, so this stops at either '>' or "/>".
     if (s.m_aw[s.m_dwIdx  ] == '>' || s.m_aw[s.m_dwIdx  ] == '/' && s.m_aw[s.m_dwIdx+1] == '>')
     {
      break;
     }
     s.SkipAttribute();
    }
    s.m_sCurAttr = null;
    // ID is the only required attribute. Missing DDID, DDVID or UUID leave their defaults.
    if (!bID)
    {
     throw new XmlScanException(Error.MissingAttributeInClass, "MO_PREDEF-MEMORY-SECTION_T");
    }
    // On '>', content follows. Otherwise bCloseTag handles the other ending and its result decides
    // whether children are parsed.
    bScanEndTag = true;
    if (s.m_aw[s.m_dwIdx] == '>')
    {
     s.m_dwIdx += 1;
    }
    else
    {
     bScanEndTag = s.bCloseTag();
    }
    s.SkipWhitespace();
    // For an element without content, even the mandatory SHORT-NAME check is skipped.
    if (bScanEndTag)
    {
     // Each child's name is pushed here and popped with m_nTOS-- once that child is done.
     s.m_asTagStack[++s.m_nTOS] = "SHORT-NAME";
     s.Ensure(12);
     // bIsEndOfName(11) stops a longer tag that merely starts with SHORT-NAME from matching.
     if (s.m_aw[s.m_dwIdx] == '<' &&
      s.m_aw[s.m_dwIdx+1] == 'S' && s.m_aw[s.m_dwIdx+2] == 'H' && s.m_aw[s.m_dwIdx+3] == 'O' && s.m_aw[s.m_dwIdx+4] == 'R' && s.m_aw[s.m_dwIdx+5] == 'T' && s.m_aw[s.m_dwIdx+6] == '-' && s.m_aw[s.m_dwIdx+7] == 'N' && s.m_aw[s.m_dwIdx+8] == 'A' && s.m_aw[s.m_dwIdx+9] == 'M' && s.m_aw[s.m_dwIdx+10] == 'E' && s.bIsEndOfName(11))
     {
      s.m_dwIdx += 11;
      bool bScanEndTagSHORT_NAME;
      ob.m_SHORT_NAME = SHORT_NAME.FromXml(s, out bScanEndTagSHORT_NAME);
      if (bScanEndTagSHORT_NAME)
      {
       s.Ensure(13);
       // If the expected closing tag is not next, SkipUnknownElements runs. The index is then
       // advanced past "</SHORT-NAME" either way.
       if (s.m_aw[s.m_dwIdx] != '<' ||
       s.m_aw[s.m_dwIdx+1] != '/' || s.m_aw[s.m_dwIdx+2] != 'S' || s.m_aw[s.m_dwIdx+3] != 'H' || s.m_aw[s.m_dwIdx+4] != 'O' || s.m_aw[s.m_dwIdx+5] != 'R' || s.m_aw[s.m_dwIdx+6] != 'T' || s.m_aw[s.m_dwIdx+7] != '-' || s.m_aw[s.m_dwIdx+8] != 'N' || s.m_aw[s.m_dwIdx+9] != 'A' || s.m_aw[s.m_dwIdx+10] != 'M' || s.m_aw[s.m_dwIdx+11] != 'E')
       {
        s.SkipUnknownElements(@"SHORT-NAME");
       }
       // 12 is "</" plus the 10 characters of SHORT-NAME. A '>' that follows directly is consumed;
       // anything else goes to CloseTag.
       s.m_dwIdx += 12;
       if (s.m_aw[s.m_dwIdx] == '>')
       {
        s.m_dwIdx += 1;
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
      // SHORT-NAME is the only mandatory child.
      throw new XmlScanException(Error.ElementNotOptional, @"SHORT-NAME");
     }
     s.m_nTOS--;
     s.m_asTagStack[++s.m_nTOS] = "LONG-NAME";
     // Reads zero or more LONG-NAME elements. The list is created only on the first match, so it
     // stays null when there are none, and ToXml then writes none.
     for (;;)
     {
      s.Ensure(11);
      if (!(s.m_aw[s.m_dwIdx] == '<' &&
       s.m_aw[s.m_dwIdx+1] == 'L' && s.m_aw[s.m_dwIdx+2] == 'O' && s.m_aw[s.m_dwIdx+3] == 'N' && s.m_aw[s.m_dwIdx+4] == 'G' && s.m_aw[s.m_dwIdx+5] == '-' && s.m_aw[s.m_dwIdx+6] == 'N' && s.m_aw[s.m_dwIdx+7] == 'A' && s.m_aw[s.m_dwIdx+8] == 'M' && s.m_aw[s.m_dwIdx+9] == 'E' && s.bIsEndOfName(10)))
      {
       break;
      }
      s.m_dwIdx += 10;
      if (ob.m_LONG_NAME == null)
      {
       ob.m_LONG_NAME = new System.Collections.Generic.List<LONG_NAME>();
      }
      bool bScanEndTagLONG_NAME;
      ob.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bScanEndTagLONG_NAME));
      if (bScanEndTagLONG_NAME)
      {
       s.Ensure(12);
       if (s.m_aw[s.m_dwIdx] != '<' ||
       s.m_aw[s.m_dwIdx+1] != '/' || s.m_aw[s.m_dwIdx+2] != 'L' || s.m_aw[s.m_dwIdx+3] != 'O' || s.m_aw[s.m_dwIdx+4] != 'N' || s.m_aw[s.m_dwIdx+5] != 'G' || s.m_aw[s.m_dwIdx+6] != '-' || s.m_aw[s.m_dwIdx+7] != 'N' || s.m_aw[s.m_dwIdx+8] != 'A' || s.m_aw[s.m_dwIdx+9] != 'M' || s.m_aw[s.m_dwIdx+10] != 'E')
       {
        s.SkipUnknownElements(@"LONG-NAME");
       }
       s.m_dwIdx += 11;
       if (s.m_aw[s.m_dwIdx] == '>')
       {
        s.m_dwIdx += 1;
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
     if (ob.m_LONG_NAME != null)
     {
      // Shrinks the list's capacity to its count once no more items will be added.
      ob.m_LONG_NAME.TrimExcess();
     }
     s.m_nTOS--;
     // Parses DESC the same way as LONG-NAME: optional, repeatable and lazily listed.
     s.m_asTagStack[++s.m_nTOS] = "DESC";
     for (;;)
     {
      s.Ensure(6);
      if (!(s.m_aw[s.m_dwIdx] == '<' &&
       s.m_aw[s.m_dwIdx+1] == 'D' && s.m_aw[s.m_dwIdx+2] == 'E' && s.m_aw[s.m_dwIdx+3] == 'S' && s.m_aw[s.m_dwIdx+4] == 'C' && s.bIsEndOfName(5)))
      {
       break;
      }
      s.m_dwIdx += 5;
      if (ob.m_DESC == null)
      {
       ob.m_DESC = new System.Collections.Generic.List<DESC>();
      }
      bool bScanEndTagDESC;
      ob.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bScanEndTagDESC));
      if (bScanEndTagDESC)
      {
       s.Ensure(7);
       if (s.m_aw[s.m_dwIdx] != '<' ||
       s.m_aw[s.m_dwIdx+1] != '/' || s.m_aw[s.m_dwIdx+2] != 'D' || s.m_aw[s.m_dwIdx+3] != 'E' || s.m_aw[s.m_dwIdx+4] != 'S' || s.m_aw[s.m_dwIdx+5] != 'C')
       {
        s.SkipUnknownElements(@"DESC");
       }
       s.m_dwIdx += 6;
       if (s.m_aw[s.m_dwIdx] == '>')
       {
        s.m_dwIdx += 1;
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
     if (ob.m_DESC != null)
     {
      ob.m_DESC.TrimExcess();
     }
     s.m_nTOS--;
     // TASK-DEPENDING is optional. It is matched once, and if it is absent the Specified flag
     // stays false.
     s.m_asTagStack[++s.m_nTOS] = "TASK-DEPENDING";
     s.Ensure(16);
     if (s.m_aw[s.m_dwIdx] == '<' &&
      s.m_aw[s.m_dwIdx+1] == 'T' && s.m_aw[s.m_dwIdx+2] == 'A' && s.m_aw[s.m_dwIdx+3] == 'S' && s.m_aw[s.m_dwIdx+4] == 'K' && s.m_aw[s.m_dwIdx+5] == '-' && s.m_aw[s.m_dwIdx+6] == 'D' && s.m_aw[s.m_dwIdx+7] == 'E' && s.m_aw[s.m_dwIdx+8] == 'P' && s.m_aw[s.m_dwIdx+9] == 'E' && s.m_aw[s.m_dwIdx+10] == 'N' && s.m_aw[s.m_dwIdx+11] == 'D' && s.m_aw[s.m_dwIdx+12] == 'I' && s.m_aw[s.m_dwIdx+13] == 'N' && s.m_aw[s.m_dwIdx+14] == 'G' && s.bIsEndOfName(15))
     {
      s.m_dwIdx += 15;
      // Any attributes on the element are ignored, and GetBoolean reads its text content.
      s.SkipAttributes();
      ob.m_TASK_DEPENDING = s.GetBoolean(); ob.m_TASK_DEPENDINGSpecified = true;
      s.Ensure(17);
      if (s.m_aw[s.m_dwIdx] != '<' ||
      s.m_aw[s.m_dwIdx+1] != '/' || s.m_aw[s.m_dwIdx+2] != 'T' || s.m_aw[s.m_dwIdx+3] != 'A' || s.m_aw[s.m_dwIdx+4] != 'S' || s.m_aw[s.m_dwIdx+5] != 'K' || s.m_aw[s.m_dwIdx+6] != '-' || s.m_aw[s.m_dwIdx+7] != 'D' || s.m_aw[s.m_dwIdx+8] != 'E' || s.m_aw[s.m_dwIdx+9] != 'P' || s.m_aw[s.m_dwIdx+10] != 'E' || s.m_aw[s.m_dwIdx+11] != 'N' || s.m_aw[s.m_dwIdx+12] != 'D' || s.m_aw[s.m_dwIdx+13] != 'I' || s.m_aw[s.m_dwIdx+14] != 'N' || s.m_aw[s.m_dwIdx+15] != 'G')
      {
       s.SkipUnknownElements(@"TASK-DEPENDING");
      }
      // 16 is "</" plus the 14 characters of TASK-DEPENDING.
      s.m_dwIdx += 16;
      if (s.m_aw[s.m_dwIdx] == '>')
      {
       s.m_dwIdx += 1;
      }
      else
      {
       s.CloseTag();
      }
      s.SkipWhitespace();
     }
     s.m_nTOS--;
     s.m_asTagStack[++s.m_nTOS] = "TIME-PERIOD";
     s.Ensure(13);
     if (s.m_aw[s.m_dwIdx] == '<' &&
      s.m_aw[s.m_dwIdx+1] == 'T' && s.m_aw[s.m_dwIdx+2] == 'I' && s.m_aw[s.m_dwIdx+3] == 'M' && s.m_aw[s.m_dwIdx+4] == 'E' && s.m_aw[s.m_dwIdx+5] == '-' && s.m_aw[s.m_dwIdx+6] == 'P' && s.m_aw[s.m_dwIdx+7] == 'E' && s.m_aw[s.m_dwIdx+8] == 'R' && s.m_aw[s.m_dwIdx+9] == 'I' && s.m_aw[s.m_dwIdx+10] == 'O' && s.m_aw[s.m_dwIdx+11] == 'D' && s.bIsEndOfName(12))
     {
      s.m_dwIdx += 12;
      bool bScanEndTagTIME_PERIOD = true;
      // GetXmlType yields the element's type name, defaulting to "DDX_REF_T", and is given
      // TypeArrays.aTypesDDX_REF_T. The chain below calls the matching class's FromXml.
      string sTypeTIME_PERIOD = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
      if (sTypeTIME_PERIOD == @"DDX_REF_T")
      {
       ob.m_TIME_PERIOD = DDX_REF_T.FromXml(s, out bScanEndTagTIME_PERIOD);
      }
      else
      if (sTypeTIME_PERIOD == @"MO_CT_T")
      {
       ob.m_TIME_PERIOD = MO_CT_T.FromXml(s, out bScanEndTagTIME_PERIOD);
      }
      else
      if (sTypeTIME_PERIOD == @"MO_STRUCT-INSTANCE-MEMBER-DATA_T")
      {
       ob.m_TIME_PERIOD = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTagTIME_PERIOD);
      }
      else
      if (sTypeTIME_PERIOD == @"MO_ACTION-MEMBER-T")
      {
       ob.m_TIME_PERIOD = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTagTIME_PERIOD);
      }
      else
      if (sTypeTIME_PERIOD == @"MO_CNT-ELEM-REF_T")
      {
       ob.m_TIME_PERIOD = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTagTIME_PERIOD);
      }
      else
      if (sTypeTIME_PERIOD == @"MO_CIP-CONFIGURATION_T")
      {
       ob.m_TIME_PERIOD = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTagTIME_PERIOD);
      }
      else
      if (sTypeTIME_PERIOD == @"MO_CONFIGURATION-BASE-VALUE_T")
      {
       ob.m_TIME_PERIOD = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTagTIME_PERIOD);
      }
      else
      if (sTypeTIME_PERIOD == @"MO_DATA-VARIANT-CONFIG_T")
      {
       ob.m_TIME_PERIOD = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTagTIME_PERIOD);
      }
      else
      if (sTypeTIME_PERIOD == @"MO_DATA-VARIANT_T")
      {
       ob.m_TIME_PERIOD = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTagTIME_PERIOD);
      }
      else
      if (sTypeTIME_PERIOD == @"MO_CRITERION-VALUE_T")
      {
       ob.m_TIME_PERIOD = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTagTIME_PERIOD);
      }
      else
      if (sTypeTIME_PERIOD == @"MO_ENUM-TYPE-REF_T")
      {
       ob.m_TIME_PERIOD = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTagTIME_PERIOD);
      }
      else
      if (sTypeTIME_PERIOD == @"CONNECTION-POINT-REF_T")
      {
       ob.m_TIME_PERIOD = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTagTIME_PERIOD);
      }
      else
      if (sTypeTIME_PERIOD == @"RASTER-SETUP_T")
      {
       ob.m_TIME_PERIOD = RASTER_SETUP_T.FromXml(s, out bScanEndTagTIME_PERIOD);
      }
      // If no branch matched, m_TIME_PERIOD stays null and this flag stays true, so the closing
      // tag is still looked for.
      if (bScanEndTagTIME_PERIOD)
      {
       s.Ensure(14);
       if (s.m_aw[s.m_dwIdx] != '<' ||
       s.m_aw[s.m_dwIdx+1] != '/' || s.m_aw[s.m_dwIdx+2] != 'T' || s.m_aw[s.m_dwIdx+3] != 'I' || s.m_aw[s.m_dwIdx+4] != 'M' || s.m_aw[s.m_dwIdx+5] != 'E' || s.m_aw[s.m_dwIdx+6] != '-' || s.m_aw[s.m_dwIdx+7] != 'P' || s.m_aw[s.m_dwIdx+8] != 'E' || s.m_aw[s.m_dwIdx+9] != 'R' || s.m_aw[s.m_dwIdx+10] != 'I' || s.m_aw[s.m_dwIdx+11] != 'O' || s.m_aw[s.m_dwIdx+12] != 'D')
       {
        s.SkipUnknownElements(@"TIME-PERIOD");
       }
       // 13 is "</" plus the 11 characters of TIME-PERIOD.
       s.m_dwIdx += 13;
       if (s.m_aw[s.m_dwIdx] == '>')
       {
        s.m_dwIdx += 1;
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
     // Leaves the index after the whitespace that follows the last child. The caller consumes this
     // element's own end tag, since bScanEndTag is true here.
     s.m_nTOS--;
    }
    return ob;
   }
  }
}
