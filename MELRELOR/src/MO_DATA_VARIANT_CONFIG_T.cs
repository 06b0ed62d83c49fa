/*
 * Reads and writes a data-variant configuration reference: a required ID-REF attribute and zero or
 * more CRITERION-VALUE children. ToXml writes the attribute inside the start tag, then each
 * non-null criterion value. FromXml scans attributes in a loop until '>' or '/>', then reads the
 * children with the same pointer-based name tests and tag-stack pushes as the other element
 * parsers. The ID-REF value is kept in m_ID_REF, a field this class uses but does not declare.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using XmlHelper;

namespace MELRELOR
{
  /// <summary>
  /// Extends DDX_REF_T with a list of criterion values. MO_CODE_VARIANT_T's FromXml can parse an
  /// instance of it as one of its coded object references.
  /// </summary>
  public class MO_DATA_VARIANT_CONFIG_T : DDX_REF_T
  {
    /// <summary>Instances must be assigned of XML type MO_CRITERION-VALUE_T or subtype. Member is optional.</summary>
    protected List<MO_CRITERION_VALUE_T> m_CRITERION_VALUE;
    public List<MO_CRITERION_VALUE_T> CRITERION_VALUE { get { return m_CRITERION_VALUE; } set { m_CRITERION_VALUE = value; } }

    internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
    {
      // The 10 covers ' ID-REF="' plus the closing quote. Eight per ID-REF character leaves room
      // for escaped text. 24+12 equals the 36 characters of the xsi:type attribute. For a
      // 6-character tag and a 4-character ID-REF the reserve is 5+6+10+32+24+12 = 89.
      int iLen = 5+sTag.Length
          +10+(m_ID_REF != null ? m_ID_REF.Length*8 : 0)+24
          +(12);
      sbXml.Ensure((uint) iLen);
      sbXml.InternalAppend('<');sbXml.InternalAppend(sTag);
      if (sType != "MO_DATA-VARIANT-CONFIG_T") {sbXml.InternalAppend(" xsi:type=\"MO_DATA-VARIANT-CONFIG_T\"");}
      sbXml.InternalAppend(" ID-REF=\"");
      // ID-REF is written unconditionally, escaped by EncodeAppend, because FromXml rejects a
      // start tag without it.
      sbXml.EncodeAppend(m_ID_REF);
      sbXml.InternalAppend('"');
      sbXml.InternalAppend('>','\r','\n');

      if (m_CRITERION_VALUE != null)
      {
        // Each entry is given MO_CRITERION-VALUE_T as its declared type, so a subtype entry can
        // mark itself with xsi:type.
        foreach (var o in m_CRITERION_VALUE) { if (o != null) { o.ToXml(sbXml, "CRITERION-VALUE", "MO_CRITERION-VALUE_T"); } }
      }
      sbXml.Ensure((uint) (5+sTag.Length));
      sbXml.InternalAppend('<','/');sbXml.InternalAppend(sTag);sbXml.InternalAppend('>','\r','\n');
    }

    /// <summary>
    /// Expects the scanner just past the start-tag name. Unlike MO_CODE_VARIANT_T, it reads its
    /// attributes itself before closing the start tag.
    /// </summary>
    unsafe internal static MO_DATA_VARIANT_CONFIG_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
    {
      MO_DATA_VARIANT_CONFIG_T o = new MO_DATA_VARIANT_CONFIG_T();

      //read [attributes] until (not found) '>' or '/>'; unknown attributes are skipped
      bool bIDREF_read = false;
      // Each pass skips whitespace, then does one of three things: reads ID-REF, stops at '>' or
      // '/>', or skips one unknown attribute. This lets attributes appear in any order.
      while (true)
      {
        s.SkipWhitespace();
        s.Ensure(7);//min "ID-REF=" (7)
        // m_sCurAttr names the attribute under test while the loop runs and is cleared to null
        // once the start tag's end is reached.
        s.m_sCurAttr = "ID-REF";
        //...'ID-REF="xxx"'
        if (*(s.m_aw + s.m_dwIdx) == (UInt16) 'I'
          && (*(UInt32*)(s.m_aw + s.m_dwIdx) - (UInt32) 0x00440049 //"ID"
              |*(UInt32*)(s.m_aw + s.m_dwIdx+2) - (UInt32) 0x0052002D //"-R"
              |*(UInt32*)(s.m_aw + s.m_dwIdx+4) - (UInt32) 0x00460045 //"EF"
              |(UInt32)(*(s.m_aw + s.m_dwIdx+6) - (UInt16) '=')) == 0)
        {
          s.m_dwIdx += 7;//"ID-REF="
          // A second ID-REF throws AttributeAlreadyDefined instead of overwriting the first value.
          if (bIDREF_read) { throw new XmlScanException(Error.AttributeAlreadyDefined, "ID-REF"); }
          o.m_ID_REF = s.GetAttrString();//ID-REF="xxx"
          bIDREF_read = true;
        }
        else
        {
          if (*(s.m_aw + s.m_dwIdx) == (UInt16) '>' || (*(s.m_aw + s.m_dwIdx) == (UInt16) '/' && *(s.m_aw + s.m_dwIdx+1) == (UInt16) '>'))
          {
            break;
          }
          s.SkipAttribute(); //skip unknown attr=val
        }
      }//while parse attributes
      s.m_sCurAttr = null;
      // A start tag without ID-REF throws MissingAttributeInClass.
      if (!bIDREF_read) { throw new XmlScanException(Error.MissingAttributeInClass, "MO_DATA-VARIANT-CONFIG_T"); }

      //"> ..." closing tag (no attributes)
      bScanEndTag = true;
      // The loop stopped on '>' or '/>'. In the second case bCloseTag's result decides whether
      // children are scanned.
      if (*(s.m_aw + s.m_dwIdx) == (UInt16) '>')
      {
        s.m_dwIdx ++;
      }
      else
      {
        //" XXX... (possibly attributes)
        bScanEndTag = s.bCloseTag();
      }
      s.SkipWhitespace();//ws?
      //"... <child-element 1>...</child-element-1> <child-element 2>...</child-element-2> ..."

      if (bScanEndTag)
      {
        // CRITERION-VALUE repeats zero or more times. The list is created on the first match and
        // stays null when none appear, matching ToXml's null check.
        s.m_nTOS ++;s.m_asTagStack[s.m_nTOS] = "CRITERION-VALUE";
        while (true)
        {
          s.Ensure(17);//check for '<CRITERION-VALUE'
          if (*(s.m_aw + s.m_dwIdx) == (UInt16) '<'
            && *(s.m_aw + s.m_dwIdx + 1) == (UInt16) 'C'
            && ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1) - (UInt32) 0x00520043 //"CR"
              |*(UInt32*)(s.m_aw + s.m_dwIdx + 3) - (UInt32) 0x00540049 //"IT"
              |*(UInt32*)(s.m_aw + s.m_dwIdx + 5) - (UInt32) 0x00520045 //"ER"
              |*(UInt32*)(s.m_aw + s.m_dwIdx + 7) - (UInt32) 0x004F0049 //"IO"
              |*(UInt32*)(s.m_aw + s.m_dwIdx + 9) - (UInt32) 0x002D004E //"N-"
              |*(UInt32*)(s.m_aw + s.m_dwIdx + 11) - (UInt32) 0x00410056 //"VA"
              |*(UInt32*)(s.m_aw + s.m_dwIdx + 13) - (UInt32) 0x0055004C //"LU"
              |(UInt32)(*(s.m_aw + s.m_dwIdx + 15) - (UInt16) 'E'))==0)
            && s.bIsEndOfName((UInt32) 16)
            )
          {
            s.m_dwIdx += 16;
            if (o.m_CRITERION_VALUE == null) { o.m_CRITERION_VALUE = new List<MO_CRITERION_VALUE_T>(); }
            bool bScanChildEndTag;
            o.m_CRITERION_VALUE.Add(MO_CRITERION_VALUE_T.FromXml(s, out bScanChildEndTag));
            if (bScanChildEndTag)
            {
              s.Ensure(18);
              if (!(//check for '</CRITERION-VALUE'
                   (*(UInt32*)(s.m_aw + s.m_dwIdx) - (UInt32) 0x002F003C //"</"
                    | *(UInt32*)(s.m_aw + s.m_dwIdx + 2) - (UInt32) 0x00520043 //"CR"
                    | *(UInt32*)(s.m_aw + s.m_dwIdx + 4) - (UInt32) 0x00540049 //"IT"
                    | *(UInt32*)(s.m_aw + s.m_dwIdx + 6) - (UInt32) 0x00520045 //"ER"
                    | *(UInt32*)(s.m_aw + s.m_dwIdx + 8) - (UInt32) 0x004F0049 //"IO"
                    | *(UInt32*)(s.m_aw + s.m_dwIdx + 10) - (UInt32) 0x002D004E //"N-"
                    | *(UInt32*)(s.m_aw + s.m_dwIdx + 12) - (UInt32) 0x00410056 //"VA"
                    | *(UInt32*)(s.m_aw + s.m_dwIdx + 14) - (UInt32) 0x0055004C //"LU"
                    | (UInt32)(*(s.m_aw + s.m_dwIdx + 16) - (UInt16) 'E'))==0
                  )) { s.SkipUnknownElements("CRITERION-VALUE"); }
              // 17 is the length of '</CRITERION-VALUE'. What follows is '>' or attributes that
              // CloseTag consumes.
              s.m_dwIdx += 17;

              //CRITERION-VALUE end tag: "> ..." (no attributes)
              if (*(s.m_aw + s.m_dwIdx) == (UInt16) '>') { s.m_dwIdx ++; }
              else {s.CloseTag();}//CRITERION-VALUE end tag: " XXX..." (possibly attributes)

              s.SkipWhitespace();
            }
            else { s.SkipWhitespace(); }
          }
          else { break; }
        }
        if (o.m_CRITERION_VALUE != null) { o.m_CRITERION_VALUE.TrimExcess(); }
        //no check for required element CRITERION-VALUE due to max-occurs=many!

        s.m_nTOS --;//pop CRITERION-VALUE

      }
      // When bScanEndTag is true, the index is now on this element's end tag for the caller to
      // check.
      return o;
    }//FromXml
  }//MO_DATA_VARIANT_CONFIG_T
}//MELRELOR
