using XmlHelper;

namespace MELRELOR
{
  /// <summary>
  /// Reference to another element by its identifier, written as an empty element that carries only
  /// an ID-REF attribute.
  /// </summary>
  public class DDX_REF_T
  {
    //////////////////////////////////////  
    // Accessors

    /// <summary>  Access to field 'ID_REF'/ID_REF. </summary>
    protected string m_ID_REF=null;
    public  string ID_REF { get { return m_ID_REF; } set { m_ID_REF=value; } }

  ////////////////////////////////////// 


    // Serialization to XmlStreamWriter. Generates a utf-16 encoded XML.

    internal virtual unsafe void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
    {
      // 10 covers ' ID-REF="' plus the closing quote. "/>\r\n" is not counted in this sum.
      int capacity=5+sTag.Length
      +10+(m_ID_REF!=null?m_ID_REF.Length*8:0);
      sbXml.Ensure((uint)(capacity));
      sbXml.InternalAppend('<');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend(@" ID-REF=""");
      sbXml.EncodeAppend(m_ID_REF);
      sbXml.InternalAppend('"');
      // A reference always ends as a self-closing element, so it never has content.
      sbXml.InternalAppend('/','>','\r','\n');
    }

    // Deserialization from XML encoded in UTF16. When this is called, the tag name
    // of this object has already been read. bScanEndTag tells whether content and an end tag follow.
    //
    internal static unsafe DDX_REF_T FromXml(XmlScanner s, out bool bScanEndTag)
    {
      DDX_REF_T result=new DDX_REF_T();
      bool ID_REFSpecified = false;
      for(;;)
      {
        s.SkipWhitespace();
        // 7 covers "ID-REF=", so the three packed reads and the final ushort read stay in bounds.
        s.Ensure(7); // The attribute name plus '=' is 7 characters.
        s.m_sCurAttr="ID-REF";
        if(*(ushort*)((byte*)s.m_aw+2*s.m_dwIdx)=='I'&&
          ((*(uint*)((byte*)s.m_aw+2*s.m_dwIdx)-(uint)('I'|(uint)'D'<<16))
          |(*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+2))-(uint)('-'|'R'<<16))
          |(*(uint*)((byte*)s.m_aw+2*(s.m_dwIdx+4))-(uint)('E'|'F'<<16))
          |(*(ushort*)((byte*)s.m_aw+2*(s.m_dwIdx+6))-('=')))==0)
        {
          s.m_dwIdx+=7;
          if(ID_REFSpecified) {throw new XmlScanException(Error.AttributeAlreadyDefined,"ID-REF");}
          result.m_ID_REF = s.GetAttrString();
          ID_REFSpecified = true;
        }
        else
        {
          if(*(ushort*)((byte*)s.m_aw+2*s.m_dwIdx)=='>' // If we have incomplete or incorrectly defined attributes, the condition to exit the loop
            || (*(ushort*)((byte*)s.m_aw+2*s.m_dwIdx)=='/'&&*(ushort*)((byte*)s.m_aw+2*(s.m_dwIdx+1))=='>') ) // has to be recognizing the end of tag...
          {
            break;
          }
          s.SkipAttribute();
        }
      }
      s.m_sCurAttr=null;
      // A reference without ID-REF is rejected, even if other attributes were present and skipped.
      if(!ID_REFSpecified) {throw new XmlScanException(Error.MissingAttributeInClass,"DDX_REF_T");}
      bScanEndTag= true;
      if(*(ushort*)((byte*)s.m_aw+2*s.m_dwIdx)=='>') // Simpler case most likely <tag attr>
      {
        s.m_dwIdx +=1;
      }
      else {bScanEndTag = s.bCloseTag();}
      s.SkipWhitespace();
      return result;
    }
  }
}
