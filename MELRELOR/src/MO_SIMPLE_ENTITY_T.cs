/*
 * Reads and writes one MO_SIMPLE-ENTITY_T element as UTF-16 XML. It carries the same DDID, DDVID,
 * UUID and ID attributes as MO_PREDEF_BASE_T, followed by one SHORT-NAME child, then any number of
 * LONG-NAME children, then any number of DESC children. ToXml writes the attributes and then hands
 * each child to that child's own ToXml with its tag name. FromXml parses the attributes in any
 * order and then the children in that fixed order. For each child it calls the child type's
 * FromXml, consumes the child's end tag itself, and keeps the current child name on top of the
 * scanner's tag stack.
 */
using System.Collections.Generic;
using XmlHelper;

namespace MELRELOR
{
  public class MO_SIMPLE_ENTITY_T : MO_ROOT_T
  {
    //////////////////////////////////////  
    // Accessors

    /// <summary>  Access to field 'SHORT_NAME'/SHORT_NAME. </summary>
    protected SHORT_NAME m_SHORT_NAME=null;
    /// <summary>
    /// FromXml requires SHORT_NAME when the element has content; ToXml skips it when it is null.
    /// </summary>
    public  SHORT_NAME SHORT_NAME { get { return m_SHORT_NAME; } set { m_SHORT_NAME=value; } }
    /// <summary>  Access to field 'LONG_NAME'/LONG_NAME. </summary>
    protected List<LONG_NAME> m_LONG_NAME=null;
    /// <summary>
    /// This stays null until the first LONG-NAME is parsed, so a list built by FromXml is never
    /// empty.
    /// </summary>
    public  List<LONG_NAME> LONG_NAME { get { return m_LONG_NAME; } set { m_LONG_NAME=value; } }
    /// <summary>  Access to field 'DESC'/DESC. </summary>
    protected List<DESC> m_DESC=null;
    /// <summary>
    /// Like LONG_NAME, this is null when no DESC element was read, and ToXml skips null entries.
    /// </summary>
    public  List<DESC> DESC { get { return m_DESC; } set { m_DESC=value; } }


  ////////////////////////////////////// 


    // Serialization to XmlStreamWriter. Generates a utf-16 encoded XML.

    internal override unsafe void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
    {
      // The reservation covers only the start tag, and an ID of 3 characters adds 24. The end tag
      // gets its own Ensure after the children.
      int capacity=5+sTag.Length+ 8+30+ 9+30/* 2*MAX_UINT64.Length*/+8
      +(m_UUID!=null?m_UUID.Length*8:0)+6
      +(m_ID!=null?m_ID.Length*8:0)+18
      +12;
      sbXml.Ensure((uint)(capacity));
      sbXml.InternalAppend('<');
      sbXml.InternalAppend(sTag);
      if(sType!="MO_SIMPLE-ENTITY_T"){sbXml.InternalAppend(@" xsi:type=""MO_SIMPLE-ENTITY_T""");}
      if(m_DDIDSpecified)
      {
        sbXml.InternalAppend(@" DDID=""");
        sbXml.InternalAppend(m_DDID);
        sbXml.InternalAppend('"');
      }
      if(m_DDVIDSpecified)
      {
        sbXml.InternalAppend(@" DDVID=""");
        sbXml.InternalAppend(m_DDVID);
        sbXml.InternalAppend('"');
      }
      if(m_UUID!=null)
      {
        sbXml.InternalAppend(@" UUID="""); sbXml.EncodeAppend(m_UUID); sbXml.InternalAppend('"');
      }
      sbXml.InternalAppend(@" ID=""");
      sbXml.EncodeAppend(m_ID);
      sbXml.InternalAppend('"');
      // The start tag ends with CRLF so the first child starts on its own line.
      sbXml.InternalAppend('>','\r','\n');
      // Children are written in the order FromXml reads them: SHORT-NAME, then the LONG-NAME
      // items, then the DESC items.
      if(m_SHORT_NAME!=null){m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");}
      if(m_LONG_NAME!=null)
      {
        foreach(LONG_NAME e in m_LONG_NAME)
        {
          if(e!=null){e.ToXml(sbXml, "LONG-NAME");}
        }
      }
      if(m_DESC!=null)
      {
        foreach(DESC e in m_DESC)
        {
          if(e!=null){e.ToXml(sbXml, "DESC");}
        }
      }
      // The 5 covers '<', '/', '>', CR and LF around the tag name.
      sbXml.Ensure((uint)(5+sTag.Length));
      sbXml.InternalAppend('<','/'); sbXml.InternalAppend(sTag); sbXml.InternalAppend('>','\r','\n');
    }

    // Deserialization from XML encoded in UTF16. When this is called, the tag name
    // of this object has already been read. bScanEndTag tells whether content and an end tag follow.
    //
    internal static unsafe MO_SIMPLE_ENTITY_T FromXml(XmlScanner s, out bool bScanEndTag)
    {
      MO_SIMPLE_ENTITY_T result=new MO_SIMPLE_ENTITY_T();
      bool DDIDSpecified = false;
      bool DDVIDSpecified = false;
      bool UUIDSpecified = false;
      bool IDSpecified = false;
      // The attribute loop works as in MO_PREDEF_BASE_T. Comparisons use packed character pairs, a
      // repeated attribute throws AttributeAlreadyDefined, unknown attributes are skipped, and the
      // loop ends at '>' or '/>'.
      for(;;)
      {
        s.SkipWhitespace();
        s.Ensure(6); // The longest attribute name plus '=' is 6 characters.
        s.m_sCurAttr="DDID";
        // For the input DDVID=, this test fails at the second pair (VI against ID) and falls
        // through to the DDVID test.
        if(*(ushort*)((byte*)s.m_aw+2*s.m_dwIdx)=='D'&&
          ((*(uint*)((byte*)s.m_aw+2*s.m_dwIdx)-(uint)('D'|(uint)'D'<<16))
          |(*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+2))-(uint)('I'|(uint)'D'<<16))
          |(*(ushort*)((byte*)s.m_aw+2*(s.m_dwIdx+4))-('=')))==0)
        {
          s.m_dwIdx+=5;
          if(DDIDSpecified) {throw new XmlScanException(Error.AttributeAlreadyDefined,"DDID");}
          result.m_DDID=s.GetAttrUInt64();
          result.m_DDIDSpecified = true;
          DDIDSpecified = true;
        }
        else
        {
          s.m_sCurAttr="DDVID";
          if(*(ushort*)((byte*)s.m_aw+2*s.m_dwIdx)=='D'&&
              ((*(uint*)((byte*)s.m_aw+2*s.m_dwIdx)-(uint)('D'|(uint)'D'<<16))
              |(*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+2))-(uint)('V'|(uint)'I'<<16))
              |(*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+4))-(uint)('D'|(uint)'='<<16)))==0)
          {
            s.m_dwIdx+=6;
            if(DDVIDSpecified) {throw new XmlScanException(Error.AttributeAlreadyDefined,"DDVID");}
            result.m_DDVID=s.GetAttrUInt64();
            result.m_DDVIDSpecified = true;
            DDVIDSpecified = true;
          }
          else
          {
            s.m_sCurAttr="UUID";
            if(*(ushort*)((byte*)s.m_aw+2*s.m_dwIdx)=='U'&&
              ((*(uint*)((byte*)s.m_aw+2*s.m_dwIdx)-(uint)('U'|(uint)'U'<<16))
              |(*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+2))-(uint)('I'|(uint)'D'<<16))
              |(*(ushort*)((byte*)s.m_aw+2*(s.m_dwIdx+4))-('=')))==0)
            {
              s.m_dwIdx+=5;
              if(UUIDSpecified) {throw new XmlScanException(Error.AttributeAlreadyDefined,"UUID");}
              result.m_UUID = s.GetAttrString();
              UUIDSpecified = true;
            }
            else
            {
              s.m_sCurAttr="ID";
              // The '=' test keeps names such as IDX from matching ID.
              if(*(uint*)((byte*)s.m_aw+2*s.m_dwIdx)-(uint)('I'|(uint)'D'<<16)==0
                &&*(ushort*)((byte*)s.m_aw+2*(s.m_dwIdx+2))-('=')==0)
              {
                s.m_dwIdx+=3;
                if(IDSpecified) {throw new XmlScanException(Error.AttributeAlreadyDefined,"ID");}
                result.m_ID = s.GetAttrString();
                IDSpecified = true;
              }
              else
              { // If we have incomplete or incorrectly defined attributes, the condition to exit the loop
                // has to be recognizing the end of tag...
                if(*(ushort*)((byte*)s.m_aw+2*s.m_dwIdx)=='>'
                || (*(ushort*)((byte*)s.m_aw+2*s.m_dwIdx)=='/'&&*(ushort*)((byte*)s.m_aw+2*(s.m_dwIdx+1))=='>') )
                {
                  break;
                }
                s.SkipAttribute();
              }
            }
          }
        }
      }
      s.m_sCurAttr=null;
      if(!IDSpecified) {throw new XmlScanException(Error.MissingAttributeInClass,"MO_SIMPLE-ENTITY_T");}
      bScanEndTag= true;
      // After a plain '>', content follows. Otherwise bCloseTag decides whether content and an end
      // tag come next.
      if(*(ushort*)((byte*)s.m_aw+2*s.m_dwIdx)=='>') // Simpler case most likely <tag attr>
      {
        s.m_dwIdx +=1;
      }
      else {bScanEndTag = s.bCloseTag();}
      s.SkipWhitespace();

      // Children are read only when content follows. A self-closing element returns with only its
      // attributes, even though SHORT-NAME is otherwise required.
      if(bScanEndTag)
      {
        // Ensure(12) makes '<', the ten-letter name and the character after it readable, so
        // bIsEndOfName can examine offset 11.
        s.m_nTOS+=1;s.m_asTagStack[s.m_nTOS]="SHORT-NAME";
        s.Ensure(12);
        // This compares '<', then the pairs SH, OR, T-, NA and ME starting at offset 1, then
        // checks bIsEndOfName at offset 11.
        if(*(ushort*)((byte*)s.m_aw+2*s.m_dwIdx)=='<'
          &&*(ushort*)((byte*)s.m_aw+2*(s.m_dwIdx+1))=='S'&&
          ((*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+1))-(uint)('S'|'H'<<16))
              |(*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+3))-(uint)('O'|'R'<<16))
              |(*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+5))-(uint)('T'|'-'<<16))
              |(*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+7))-(uint)('N'|'A'<<16))
              |(*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+9))-(uint)('M'|'E'<<16)))==0
          &&s.bIsEndOfName(11)) /* 11 is the length of the TAG name.*/
        {
          s.m_dwIdx+=11; // <SHORT-NAME
          bool unknownElement;
          // The out value is the child's own bScanEndTag. When it is true, the child had content
          // and its end tag must be consumed here.
          result.m_SHORT_NAME=SHORT_NAME.FromXml(s, out unknownElement);
          if (unknownElement)
          {
              s.Ensure(13); // For cases like 'tag/>'
              // This expects </SHORT-NAME at the index, checked as six packed pairs. If any pair
              // differs, SkipUnknownElements is called before the index moves past the twelve
              // characters of </SHORT-NAME.
              if(   *(uint*)((byte*)s.m_aw+2*s.m_dwIdx)-(uint)('<'|'/'<<16)!=0
                  ||*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+2))-(uint)('S'|'H'<<16)!=0
                  ||*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+4))-(uint)('O'|'R'<<16)!=0
                  ||*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+6))-(uint)('T'|'-'<<16)!=0
                  ||*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+8))-(uint)('N'|'A'<<16)!=0
                  ||*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+10))-(uint)('M'|'E'<<16)!=0)
              {
                  s.SkipUnknownElements("SHORT-NAME");
              }
              s.m_dwIdx+=12;
              // A '>' closes the child's end tag; anything else is handled by CloseTag.
              if (*(ushort*)((byte*)s.m_aw+2*s.m_dwIdx)=='>')
              {
                  s.m_dwIdx +=1;
              }
              else
              {
                  s.CloseTag();
              }
              s.SkipWhitespace();
          } else {
              // A self-closing SHORT-NAME has no end tag, so only whitespace is skipped.
              s.SkipWhitespace();
          }
        }
        else {throw new XmlScanException(Error.ElementNotOptional,"SHORT-NAME");}
        // Popping and then pushing keeps the stack depth the same while the top entry changes to
        // LONG-NAME.
        s.m_nTOS-=1;
        s.m_nTOS+=1;s.m_asTagStack[s.m_nTOS]="LONG-NAME";
        // This reads zero or more LONG-NAME elements. The loop stops at the first element with
        // another name and leaves the index on it for the DESC loop.
        for(;;)
        {
          s.Ensure(11);
          // The match is '<', the pairs LO, NG, -N and AM, and a final E, which is ten characters,
          // then bIsEndOfName(10).
          if(*(ushort*)((byte*)s.m_aw+2*s.m_dwIdx)=='<'&&*(ushort*)((byte*)s.m_aw+2*(s.m_dwIdx+1))=='L'
              &&((*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+1))-(uint)('L'|'O'<<16))
              |(*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+3))-(uint)('N'|'G'<<16))
              |(*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+5))-(uint)('-'|'N'<<16))
              |(*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+7))-(uint)('A'|'M'<<16))
              |(*(ushort*)((byte*)s.m_aw+2*(s.m_dwIdx+9))-('E')))==0
              &&s.bIsEndOfName(10)) /* 10 is the length of the TAG name.*/
          {
            s.m_dwIdx+=10; // <LONG-NAME
            // The list is created lazily, so an element with no LONG-NAME keeps it null.
            if(result.m_LONG_NAME==null) {result.m_LONG_NAME=new List<LONG_NAME>();}
            bool unknownElement;
            result.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out unknownElement));
            if (unknownElement) {
              s.Ensure(12); // For cases like 'tag/>'
              // </LONG-NAME is eleven characters, checked as five pairs and a final E, hence the
              // advance of 11.
              if (   *(uint*)((byte*)s.m_aw+2*s.m_dwIdx)-(uint)('<'|'/'<<16)!=0
                     ||*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+2))-(uint)('L'|'O'<<16)!=0
                     ||*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+4))-(uint)('N'|'G'<<16)!=0
                     ||*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+6))-(uint)('-'|'N'<<16)!=0
                     ||*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+8))-(uint)('A'|'M'<<16)!=0
                     ||*(ushort*)((byte*)s.m_aw+2*(s.m_dwIdx+10))-('E')!=0) {s.SkipUnknownElements("LONG-NAME");}
              s.m_dwIdx+=11;
              if(*(ushort*)((byte*)s.m_aw+2*s.m_dwIdx)=='>') { s.m_dwIdx +=1;}
              else {s.CloseTag();}
              s.SkipWhitespace();
            } else {
              s.SkipWhitespace();
            }
          }
          else {break;}
        }
        // TrimExcess drops unused list capacity once all items have been read.
        if(result.m_LONG_NAME!=null) {result.m_LONG_NAME.TrimExcess();}
        s.m_nTOS-=1;
        s.m_nTOS+=1;s.m_asTagStack[s.m_nTOS]="DESC";
        for(;;)
        {
          s.Ensure(6);
          // DESC is matched as '<' plus the pairs DE and SC. Like LONG-NAME it is optional, and
          // any element that does not match ends the loop.
          if(*(ushort*)((byte*)s.m_aw+2*s.m_dwIdx)=='<'&&*(ushort*)((byte*)s.m_aw+2*(s.m_dwIdx+1))=='D'
              &&((*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+1))-(uint)('D'|'E'<<16))
              |(*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+3))-(uint)('S'|'C'<<16)))==0
              &&s.bIsEndOfName(5)) /* 5 is the length of the TAG name.*/
          {
            s.m_dwIdx+=5; // <DESC
            if(result.m_DESC==null) {result.m_DESC=new List<DESC>();}
            bool unknownElement;
            result.m_DESC.Add(MELRELOR.DESC.FromXml(s, out unknownElement));
            if (unknownElement) {
              s.Ensure(7); // For cases like 'tag/>'
              // </DESC is six characters, hence the advance of 6 after the check.
              if (   *(uint*)((byte*)s.m_aw+2*s.m_dwIdx)-(uint)('<'|'/'<<16)!=0
                     ||*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+2))-(uint)('D'|'E'<<16)!=0
                     ||*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+4))-(uint)('S'|'C'<<16)!=0) {s.SkipUnknownElements("DESC");}
              s.m_dwIdx+=6;
              if(*(ushort*)((byte*)s.m_aw+2*s.m_dwIdx)=='>') { s.m_dwIdx +=1;}
              else {s.CloseTag();}
              s.SkipWhitespace();
            } else {
              s.SkipWhitespace();
            }
          }
          else {break;}
        }
        if(result.m_DESC!=null) {result.m_DESC.TrimExcess();}
        // The tag stack is now back at its entry depth. Any element out of order stays at the
        // index when the method returns.
        s.m_nTOS-=1;
      }
      // The element's own end tag is not consumed here. The caller acts on bScanEndTag, the same
      // way this method handles its children's end tags.
      return result;
    }
  }
}
