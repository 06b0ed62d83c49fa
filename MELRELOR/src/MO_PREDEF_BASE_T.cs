/*
 * Reads and writes one MO_PREDEF-BASE_T element as UTF-16 XML. The DDID, DDVID, UUID and ID
 * attributes use fields inherited from MO_ROOT_T, and a single VT child element holds text. ToXml
 * writes the start tag with its attributes, then VT when it is set, then the end tag. FromXml is
 * called after the tag name has been consumed. It parses the attributes in any order and, if the
 * tag is not self-closing, requires a VT element. It leaves the element's own end tag to the
 * caller, and bScanEndTag tells the caller whether that end tag follows.
 */
using XmlHelper;

namespace MELRELOR
{
  public class MO_PREDEF_BASE_T : MO_ROOT_T
  {
    //////////////////////////////////////  
    // Accessors

    /// <summary>  Access to field 'VT'/VT. </summary>
    protected string m_VT=null;
    public  string VT { get { return m_VT; } set { m_VT=value; } }


  ////////////////////////////////////// 


    // Serialization to XmlStreamWriter. Generates a utf-16 encoded XML.

    internal override unsafe void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
    {
      // This reserves room before the InternalAppend calls. Only UUID and ID vary in length, and
      // each of their source characters is budgeted at eight output characters, so a 4-character
      // ID adds 32.
      int capacity=5+sTag.Length+ 8+30+ 9+30/* 2*MAX_UINT64.Length*/+8
      +(m_UUID!=null?m_UUID.Length*8:0)+6
      +(m_ID!=null?m_ID.Length*8:0)+16
      +12;
      sbXml.Ensure((uint)(capacity));
      sbXml.InternalAppend('<');
      sbXml.InternalAppend(sTag);
      // xsi:type is added only when sType names a type other than this one.
      if(sType!="MO_PREDEF-BASE_T"){sbXml.InternalAppend(@" xsi:type=""MO_PREDEF-BASE_T""");}
      // DDID and DDVID are written only when their Specified flags are set, whatever the numeric
      // value, so a value of zero is still emitted when specified.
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
      // UUID is omitted when null. ID is always written, because FromXml rejects an element
      // without ID.
      if(m_UUID!=null)
      {
        sbXml.InternalAppend(@" UUID="""); sbXml.EncodeAppend(m_UUID); sbXml.InternalAppend('"');
      }
      sbXml.InternalAppend(@" ID=""");
      sbXml.EncodeAppend(m_ID);
      sbXml.InternalAppend('"');
      sbXml.InternalAppend('>');
      // VT is emitted only when it is non-null, but FromXml treats VT as required whenever the
      // element has content.
      if(m_VT!=null)
      {
        sbXml.Append(@"<VT>"); sbXml.EncodeAppend(m_VT); sbXml.Append("</VT>\r\n");
      }
      // The 5 covers '<', '/', '>', CR and LF around the tag name.
      sbXml.Ensure((uint)(5+sTag.Length));
      sbXml.InternalAppend('<','/'); sbXml.InternalAppend(sTag); sbXml.InternalAppend('>','\r','\n');
    }

    // Deserialization from XML encoded in UTF16. When this is called, the tag name
    // of this object has already been read. bScanEndTag tells whether content and an end tag follow.
    //
    internal static unsafe MO_PREDEF_BASE_T FromXml(XmlScanner s, out bool bScanEndTag)
    {
      MO_PREDEF_BASE_T result=new MO_PREDEF_BASE_T();
      bool DDIDSpecified = false;
      bool DDVIDSpecified = false;
      bool UUIDSpecified = false;
      bool IDSpecified = false;
      // Each pass skips whitespace and then tests the attribute names. Two UTF-16 characters are
      // read at a time as one uint, and the packed expected pair is subtracted. OR-ing the
      // differences gives zero only when every character matches.
      for(;;)
      {
        s.SkipWhitespace();
        s.Ensure(6); // The longest attribute name plus '=' is 6 characters.
        s.m_sCurAttr="DDID";
        // DDID= is five characters. For the input DDVID=, the guard on 'D' passes but the pair VI
        // differs from ID, so control falls through to the DDVID test.
        if(*(ushort*)((byte*)s.m_aw+2*s.m_dwIdx)=='D'&&
          ((*(uint*)((byte*)s.m_aw+2*s.m_dwIdx)-(uint)('D'|(uint)'D'<<16))
          |(*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+2))-(uint)('I'|(uint)'D'<<16))
          |(*(ushort*)((byte*)s.m_aw+2*(s.m_dwIdx+4))-('=')))==0)
        {
          s.m_dwIdx+=5;
          if(DDIDSpecified) {throw new XmlScanException(Error.AttributeAlreadyDefined,"DDID");}
          // The result's Specified flag is set together with the local duplicate flag, so ToXml
          // writes the value back.
          result.m_DDID=s.GetAttrUInt64();
          result.m_DDIDSpecified = true;
          DDIDSpecified = true;
        }
        else
        {
          s.m_sCurAttr="DDVID";
          // This matches DD, VI and D= as three packed pairs, which is six characters, hence the
          // advance of six.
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
              // The trailing '=' test keeps a longer name such as IDX from matching ID.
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
                // Any other attribute is skipped rather than rejected.
                s.SkipAttribute();
              }
            }
          }
        }
      }
      s.m_sCurAttr=null;
      // ID is the only required attribute. DDID, DDVID and UUID stay unset when they are absent.
      if(!IDSpecified) {throw new XmlScanException(Error.MissingAttributeInClass,"MO_PREDEF-BASE_T");}
      bScanEndTag= true;
      // After a plain '>', content follows and bScanEndTag stays true. Otherwise bCloseTag decides
      // whether content follows.
      if(*(ushort*)((byte*)s.m_aw+2*s.m_dwIdx)=='>') // Simpler case most likely <tag attr>
      {
        s.m_dwIdx +=1;
      }
      else {bScanEndTag = s.bCloseTag();}
      s.SkipWhitespace();

      if(bScanEndTag)
      {
        // VT is pushed onto the scanner's tag stack during the child parse and popped at the end,
        // so the stack depth is unchanged on return.
        s.m_nTOS+=1;s.m_asTagStack[s.m_nTOS]="VT";
        s.Ensure(4);
        // This reads '<', then V and T as one packed pair, and checks bIsEndOfName at offset 3,
        // just past the name.
        if(*(ushort*)((byte*)s.m_aw+2*s.m_dwIdx)=='<'&&*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+1))
          -(uint)('V'|'T'<<16)==0&&s.bIsEndOfName(3)) /* 3 is the length of the TAG name.*/
        {
          s.m_dwIdx+=3; // <VT
          s.SkipAttributes(); // Skip attributes of the opening tag.
          result.m_VT=s.GetString();
          s.Ensure(5); // For cases like 'tag/>'
              // If the text is not followed directly by </VT, SkipUnknownElements is called with
              // VT. The index then moves past the four characters of </VT.
              if(*(uint*)((byte*)s.m_aw+2*s.m_dwIdx)-(uint)('<'|'/'<<16)!=0
                     ||*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+2))-(uint)('V'|'T'<<16)!=0) {s.SkipUnknownElements("VT");}
          s.m_dwIdx+=4;
          // A '>' ends the VT end tag directly; anything else is handled by CloseTag.
          if(*(ushort*)((byte*)s.m_aw+2*s.m_dwIdx)=='>') { s.m_dwIdx +=1;}
          else {s.CloseTag();}
          s.SkipWhitespace();
        }
        else {throw new XmlScanException(Error.ElementNotOptional,"VT");}
        s.m_nTOS-=1;
      }
      // The element's own end tag is not consumed here. The caller acts on bScanEndTag, the same
      // way this method handles its VT child.
      return result;
    }
  }
}
