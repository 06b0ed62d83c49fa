/*
 * Holds one address-mapping record and converts it to and from XML. The record has three string
 * attributes, two start addresses, a TBase value that can also be a TSub1 or TSub2, a length, a
 * ProgramType and three optional strings. ToXml writes a, ab and abc as attributes of the opening
 * tag and every other field as a child element, in a fixed order. FromXml reads that same order
 * back through an XmlScanner by comparing tag names against the characters at the scanner's
 * current index. FromXml starts just after the element name, which the caller has already
 * consumed, and tells the caller whether a closing tag still has to be matched.
 */
namespace ZenteLor
{
   using System;

   /// <summary>
   /// Plain data holder: every property reads and writes its protected backing field with no
   /// checks, so nulls and any numeric values pass straight through to ToXml.
   /// </summary>
   public class AddressMapping
   {
      #region Declaration

      /// <summary>
      /// a, ab and abc are written as attributes of the opening tag; a null value omits the
      /// attribute, and FromXml leaves it null when the attribute is absent.
      /// </summary>
      protected string m_a;
      public string a
      {
         get { return m_a; }
         set { m_a = value; }
      }

      protected string m_ab;
      public string ab
      {
         get { return m_ab; }
         set { m_ab = value; }
      }

      protected string m_abc;
      public string abc
      {
         get { return m_abc; }
         set { m_abc = value; }
      }

      /// <summary>
      /// Both start addresses and Length are required child elements, written with Append and read
      /// back with GetUInt64 as unsigned 64-bit numbers.
      /// </summary>
      protected UInt64 m_DescriptionStartAddress;
      public UInt64 DescriptionStartAddress
      {
         get { return m_DescriptionStartAddress; }
         set { m_DescriptionStartAddress = value; }
      }

      protected UInt64 m_ActualStartAddress;
      public UInt64 ActualStartAddress
      {
         get { return m_ActualStartAddress; }
         set { m_ActualStartAddress = value; }
      }

      /// <summary>
      /// FromXml can store a TBase, TSub1 or TSub2 instance here, depending on the type name it
      /// scans; when this is null, ToXml omits the element, while FromXml throws ElementNotOptional
      /// if the TBase element is missing.
      /// </summary>
      protected TBase m_TBase;
      public TBase TBase
      {
         get { return m_TBase; }
         set { m_TBase = value; }
      }

      protected UInt64 m_Length;
      public UInt64 Length
      {
         get { return m_Length; }
         set { m_Length = value; }
      }

      /// <summary>
      /// ToXml writes this as its label from EnumLabels.aProgramType, and FromXml maps the label
      /// back with GetEnumValue against the same table.
      /// </summary>
      protected ProgramType m_ProgramType;
      public ProgramType ProgramType
      {
         get { return m_ProgramType; }
         set { m_ProgramType = value; }
      }

      /// <summary>
      /// c, cd and cde are the only optional child elements: a null value is not written, and a
      /// missing element leaves the field null.
      /// </summary>
      protected string m_c;
      public string c
      {
         get { return m_c; }
         set { m_c = value; }
      }

      protected string m_cd;
      public string cd
      {
         get { return m_cd; }
         set { m_cd = value; }
      }

      protected string m_cde;
      public string cde
      {
         get { return m_cde; }
         set { m_cde = value; }
      }

      #endregion

      #region XML writer
      /// <summary>
      /// Writes the opening tag with its attributes, then the child elements in the order FromXml
      /// expects, then the closing tag. dwMaxLen reserves space for the opening tag before the
      /// InternalAppend calls. Each attribute value is counted at 8 characters per input character,
      /// and each attribute's fixed part is counted even when the value is null. Example: sTag
      /// "AddressMapping" (14 characters), a = "xy", ab and abc null gives 5+14+5+16+6+0+7+0 = 53.
      /// </summary>
      internal void ToXml(XmlHelper.XmlStreamWriter sbXml, String sTag)
      {
         UInt32 dwMaxLen = 5 + (uint)sTag.Length + 5 + ((m_a != null) ? (uint)m_a.Length * 8 : 0) + 6 + ((m_ab != null) ? (uint)m_ab.Length * 8 : 0) + 7 + ((m_abc != null) ? (uint)m_abc.Length * 8 : 0);
         sbXml.Ensure(dwMaxLen);
         sbXml.InternalAppend('<'); sbXml.InternalAppend(sTag);
         
         if (m_a != null)
         {
            sbXml.InternalAppend(" a=\""); sbXml.EncodeAppend(m_a); sbXml.InternalAppend('\"');
         }
         if (m_ab != null)
         {
            sbXml.InternalAppend(" ab=\""); sbXml.EncodeAppend(m_ab); sbXml.InternalAppend('\"');
         }
         if (m_abc != null)
         {
            sbXml.InternalAppend(" abc=\""); sbXml.EncodeAppend(m_abc); sbXml.InternalAppend('\"');
         }
         sbXml.InternalAppend('>', '\r', '\n');
         sbXml.Append("<DescriptionStartAddress>"); sbXml.Append(m_DescriptionStartAddress); sbXml.Append("</DescriptionStartAddress>\r\n");
         sbXml.Append("<ActualStartAddress>"); sbXml.Append(m_ActualStartAddress); sbXml.Append("</ActualStartAddress>\r\n");
         // Passes "TBase" for both tag arguments; the stored object writes its own element, which
         // may be a TSub1 or TSub2 that FromXml tells apart through GetXmlType.
         if (m_TBase != null)
         {
            m_TBase.ToXml(sbXml, "TBase", "TBase"); 
         }
         sbXml.Append("<Length>"); sbXml.Append(m_Length); sbXml.Append("</Length>\r\n");
         sbXml.Append("<ProgramType>");
         // Only values 0 to 3 index the label table; for any other value the ProgramType element
         // is written empty.
         if ((int)m_ProgramType < 4)
         {
            sbXml.Append(EnumLabels.aProgramType[(int)m_ProgramType]);
         }
         sbXml.Append("</ProgramType>\r\n");
         if (m_c != null)
         {
            sbXml.Append("<c>"); sbXml.EncodeAppend(m_c); sbXml.Append("</c>\r\n");
         }
         if (m_cd != null)
         {
            sbXml.Append("<cd>"); sbXml.EncodeAppend(m_cd); sbXml.Append("</cd>\r\n");
         }
         if (m_cde != null)
         {
            sbXml.Append("<cde>"); sbXml.EncodeAppend(m_cde); sbXml.Append("</cde>\r\n");
         }
         // Reserves again before the closing tag: '<', '/', the tag, '>' and CR LF come to
         // sTag.Length + 5 characters, for example 19 for "AddressMapping".
         sbXml.Ensure(5 + (uint)sTag.Length); sbXml.InternalAppend('<'); sbXml.InternalAppend('/'); sbXml.InternalAppend(sTag); sbXml.InternalAppend('>', '\r', '\n');
      }

      #endregion
      #region XML scanner
      /// <summary>
      /// Builds an AddressMapping from the scanner, starting just after the element name. It first
      /// reads attributes up to '&gt;' or '/&gt;'. Then it requires DescriptionStartAddress,
      /// ActualStartAddress, TBase, Length and ProgramType in exactly that order, throwing
      /// ElementNotOptional at the first one missing, and after them accepts c, cd and cde only in
      /// that order. bScanEndTag tells the caller whether it must still match the closing tag.
      /// </summary>
      internal static unsafe AddressMapping FromXml(XmlHelper.XmlScanner s, out Boolean bScanEndTag)
      {
        AddressMapping s2 = new AddressMapping();
        // One flag per known attribute, so a second occurrence throws AttributeAlreadyDefined
        // instead of overwriting the first value.
        bool bAttributesDefined_a = false;
        bool bAttributesDefined_ab = false;
        bool bAttributesDefined_abc = false;
        // Each pass tries the three known attribute names, then the end of the opening tag, and
        // otherwise skips one unrecognized attribute with SkipAttribute, so unknown attributes are
        // tolerated in any position.
        while (true) { // until '>' or '/>'
          s.SkipWhitespace();
          // Four characters ahead are requested because the checks below read as far as two 16-bit
          // units past a 32-bit read at the current index.
          s.Ensure(4);
          // m_sCurAttr names the attribute being tried; it is set before each match attempt and
          // cleared once the loop ends.
          s.m_sCurAttr = "a";
          // On a match the index moves past the matched text (2 characters for a, 3 for ab, 4 for
          // abc), so GetAttrString starts at the value.
          if ((*(UInt32*)(s.m_aw + s.m_dwIdx)) == 0x3D0061)
          {
            s.m_dwIdx += 2;
            if (bAttributesDefined_a)
            {
              throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "a");
            }
            s2.m_a = s.GetAttrString();
            bAttributesDefined_a = true;
          }
          else
          {
            s.m_sCurAttr = "ab";
            if (((*(UInt32*)(s.m_aw + s.m_dwIdx)) == 0x620061) && ((*(UInt16*)(s.m_aw + s.m_dwIdx + 2)) == 0x3D)) 
            {
              s.m_dwIdx += 3;
              if (bAttributesDefined_ab)
              {
                throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ab");
              }
              s2.m_ab = s.GetAttrString();
              bAttributesDefined_ab = true;
            }
            else
            {
              s.m_sCurAttr = "abc";
              if (((*(UInt16*)(s.m_aw + s.m_dwIdx)) == 0x61) && ((((*(UInt32*)(s.m_aw + s.m_dwIdx)) - 0x620061) | ((*(UInt32*)(s.m_aw + s.m_dwIdx + 2)) - 0x3D0063)) == 0)) 
              {
                s.m_dwIdx += 4;
                if (bAttributesDefined_abc)
                {
                  throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "abc");
                }
                s2.m_abc = s.GetAttrString();
                bAttributesDefined_abc = true;
              }
              else
              {
                // Both end forms stop the loop: a bare '>' is followed by child content, and the
                // slash form is handled by bCloseTag below.
                if (((*(UInt16*)(s.m_aw + s.m_dwIdx)) == 0x3E) || (((*(UInt16*)(s.m_aw + s.m_dwIdx)) == 0x2F) && ((*(UInt16*)(s.m_aw + s.m_dwIdx + 1)) == 0x3E)))
                {
                  break; // '/>' or '>'
                }
                s.SkipAttribute();
              }
            }
          }
        }
        s.m_sCurAttr = null;
        // bScanEndTag stays true after a plain '>'; otherwise bCloseTag consumes the end of the
        // tag and supplies the value.
        bScanEndTag = true;
        if ((*(UInt16*)(s.m_aw + s.m_dwIdx)) == 0x3E)
        {
          s.m_dwIdx += 1;
        }
        else
        {
          bScanEndTag = s.bCloseTag();
        }
        s.SkipWhitespace();
        // Each child's name is pushed on m_asTagStack at m_nTOS before it is scanned and popped
        // afterwards, so the depth is the same after every child as before it.
        s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "DescriptionStartAddress";
        // 24 is the length of the opening text, '<' plus the 23-letter name; one more character is
        // requested for the test after the name.
        s.Ensure(24 + 1);
        // Two single-character tests reject most other tags before the long comparison. The
        // combined expression is zero only when every read equals its constant, because any
        // mismatch leaves a nonzero difference in the OR. bIsEndOfName(24) then rules out a longer
        // name that merely starts with this one.
        if (((*(UInt16*)(s.m_aw + s.m_dwIdx)) == 0x3C) && ((*(UInt16*)(s.m_aw + s.m_dwIdx + 1)) == 0x44) && (((*(UInt32*)(s.m_aw + s.m_dwIdx + 1)) - 0x650044 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 3)) - 0x630073 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 5)) - 0x690072 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 7)) - 0x740070 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 9)) - 0x6F0069 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 11)) - 0x53006E |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 13)) - 0x610074 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 15)) - 0x740072 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 17)) - 0x640041 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 19)) - 0x720064 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 21)) - 0x730065 |
           (*(UInt16*)(s.m_aw + s.m_dwIdx + 23)) - 0x73) == 0) // <DescriptionStartAddress
           && s.bIsEndOfName(24))
        {
          s.m_dwIdx += 24;
          // Attributes on the child are skipped and ignored; GetUInt64 reads the text content as
          // the address.
          s.SkipAttributes();
          s2.m_DescriptionStartAddress = s.GetUInt64();
          s.Ensure(24 + 2);
          // If the exact closing tag does not follow, SkipUnknownElements is called with the
          // element name before the index is moved past the closing text.
          if ((((*(UInt32*)(s.m_aw + s.m_dwIdx)) - 0x2F003C |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 2)) - 0x650044 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 4)) - 0x630073 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 6)) - 0x690072 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 8)) - 0x740070 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 10)) - 0x6F0069 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 12)) - 0x53006E |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 14)) - 0x610074 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 16)) - 0x740072 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 18)) - 0x640041 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 20)) - 0x720064 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 22)) - 0x730065 |
           (*(UInt16*)(s.m_aw + s.m_dwIdx + 24)) - 0x73)) != 0) // </DescriptionStartAddress
          {
            s.SkipUnknownElements("DescriptionStartAddress");
          }
          // 24 + 1 covers '</' plus the 23-letter name; a '>' right after it is consumed here, and
          // otherwise CloseTag deals with the rest of the closing tag.
          s.m_dwIdx += 24 + 1;
          if ((*(UInt16*)(s.m_aw + s.m_dwIdx)) == 0x3E)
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
          throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "DescriptionStartAddress");
        }
        s.m_nTOS--;
        s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "ActualStartAddress";
        s.Ensure(19 + 1);
        // Same pattern as DescriptionStartAddress with length 19, which is '<' plus the 18-letter
        // name.
        if (((*(UInt16*)(s.m_aw + s.m_dwIdx)) == 0x3C) && ((*(UInt16*)(s.m_aw + s.m_dwIdx + 1)) == 0x41) && (((*(UInt32*)(s.m_aw + s.m_dwIdx + 1)) - 0x630041 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 3)) - 0x750074 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 5)) - 0x6C0061 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 7)) - 0x740053 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 9)) - 0x720061 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 11)) - 0x410074 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 13)) - 0x640064 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 15)) - 0x650072 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 17)) - 0x730073) == 0) // <ActualStartAddress
           && s.bIsEndOfName(19))
        {
          s.m_dwIdx += 19;
          s.SkipAttributes();
          s2.m_ActualStartAddress = s.GetUInt64();
          s.Ensure(19 + 2);
          if ((((*(UInt32*)(s.m_aw + s.m_dwIdx)) - 0x2F003C |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 2)) - 0x630041 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 4)) - 0x750074 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 6)) - 0x6C0061 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 8)) - 0x740053 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 10)) - 0x720061 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 12)) - 0x410074 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 14)) - 0x640064 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 16)) - 0x650072 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 18)) - 0x730073)) != 0) // </ActualStartAddress
          {
            s.SkipUnknownElements("ActualStartAddress");
          }
          s.m_dwIdx += 19 + 1;
          if ((*(UInt16*)(s.m_aw + s.m_dwIdx)) == 0x3E)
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
          throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "ActualStartAddress");
        }
        s.m_nTOS--;
        s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "TBase";
        s.Ensure(6 + 1);
        // SkipAttributes is not called for TBase; the index is left right after the name for
        // GetXmlType and the chosen FromXml.
        if (((*(UInt16*)(s.m_aw + s.m_dwIdx)) == 0x3C) && ((*(UInt16*)(s.m_aw + s.m_dwIdx + 1)) == 0x54) && (((*(UInt32*)(s.m_aw + s.m_dwIdx + 1)) - 0x420054 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 3)) - 0x730061 |
           (*(UInt16*)(s.m_aw + s.m_dwIdx + 5)) - 0x65) == 0) // <TBase
           && s.bIsEndOfName(6))
        {
          s.m_dwIdx += 6;
          bool _bScanEndTag = true;
          // The returned name picks which FromXml builds the value; a name other than TBase, TSub1
          // or TSub2 leaves m_TBase null and _bScanEndTag true, so the closing tag is still
          // matched.
          string sXmlType = s.GetXmlType("TBase", TypeArrays.aTypesTBase);
          if (sXmlType == "TBase")
          {
            s2.m_TBase = ZenteLor.TBase.FromXml(s, out _bScanEndTag);
          }
          else if (sXmlType == "TSub1")
          {
            s2.m_TBase = TSub1.FromXml(s, out _bScanEndTag);
          }
          else if (sXmlType == "TSub2")
          {
            s2.m_TBase = TSub2.FromXml(s, out _bScanEndTag);
          }
          // When the nested FromXml returns false, no closing tag is looked for here.
          if (_bScanEndTag)
          {
            s.Ensure(7 + 1);
            if ((((*(UInt32*)(s.m_aw + s.m_dwIdx)) - 0x2F003C |
               (*(UInt32*)(s.m_aw + s.m_dwIdx + 2)) - 0x420054 |
               (*(UInt32*)(s.m_aw + s.m_dwIdx + 4)) - 0x730061 |
               (*(UInt16*)(s.m_aw + s.m_dwIdx + 6)) - 0x65)) != 0) // </TBase
            {
              s.SkipUnknownElements("TBase");
            }
            s.m_dwIdx += 6 + 1;
            if ((*(UInt16*)(s.m_aw + s.m_dwIdx)) == 0x3E)
            {
              s.m_dwIdx += 1;
            }
            else
            {
              s.CloseTag();
            }
            s.SkipWhitespace();
          }
        }
        else
        {
          throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "TBase");
        }
        s.m_nTOS--;
        s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "Length";
        s.Ensure(7 + 1);
        // 7 is '<' plus the 6-letter name.
        if (((*(UInt16*)(s.m_aw + s.m_dwIdx)) == 0x3C) && ((*(UInt16*)(s.m_aw + s.m_dwIdx + 1)) == 0x4C) && (((*(UInt32*)(s.m_aw + s.m_dwIdx + 1)) - 0x65004C |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 3)) - 0x67006E |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 5)) - 0x680074) == 0) // <Length
           && s.bIsEndOfName(7))
        {
          s.m_dwIdx += 7;
          s.SkipAttributes();
          s2.m_Length = s.GetUInt64();
          s.Ensure(7 + 2);
          if ((((*(UInt32*)(s.m_aw + s.m_dwIdx)) - 0x2F003C |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 2)) - 0x65004C |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 4)) - 0x67006E |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 6)) - 0x680074)) != 0) // </Length
          {
            s.SkipUnknownElements("Length");
          }
          s.m_dwIdx += 7 + 1;
          if ((*(UInt16*)(s.m_aw + s.m_dwIdx)) == 0x3E)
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
          throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "Length");
        }
        s.m_nTOS--;
        s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "ProgramType";
        s.Ensure(12 + 1);
        if (((*(UInt16*)(s.m_aw + s.m_dwIdx)) == 0x3C) && ((*(UInt16*)(s.m_aw + s.m_dwIdx + 1)) == 0x50) && (((*(UInt32*)(s.m_aw + s.m_dwIdx + 1)) - 0x720050 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 3)) - 0x67006F |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 5)) - 0x610072 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 7)) - 0x54006D |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 9)) - 0x700079 |
           (*(UInt16*)(s.m_aw + s.m_dwIdx + 11)) - 0x65) == 0) // <ProgramType
           && s.bIsEndOfName(12))
        {
          s.m_dwIdx += 12;
          s.SkipAttributes();
          // The value returned by GetEnumValue is cast straight to ProgramType with no range check
          // here.
          s2.m_ProgramType = (ProgramType)s.GetEnumValue(EnumLabels.aProgramType);
          s.Ensure(12 + 2);
          if ((((*(UInt32*)(s.m_aw + s.m_dwIdx)) - 0x2F003C |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 2)) - 0x720050 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 4)) - 0x67006F |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 6)) - 0x610072 |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 8)) - 0x54006D |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 10)) - 0x700079 |
           (*(UInt16*)(s.m_aw + s.m_dwIdx + 12)) - 0x65)) != 0) // </ProgramType
          {
            s.SkipUnknownElements("ProgramType");
          }
          s.m_dwIdx += 12 + 1;
          if ((*(UInt16*)(s.m_aw + s.m_dwIdx)) == 0x3E)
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
          throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "ProgramType");
        }
        s.m_nTOS--;
        // From here the three string children are optional: when the next tag does not match,
        // nothing is thrown, the field stays null and the stack entry is still popped.
        s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "c";
        s.Ensure(2 + 1);
        if (((*(UInt16*)(s.m_aw + s.m_dwIdx)) == 0x3C) && ((*(UInt16*)(s.m_aw + s.m_dwIdx + 1)) == 0x63) && s.bIsEndOfName(2))// <c
        {
          s.m_dwIdx += 2;
          s.SkipAttributes();
          s2.m_c = s.GetString();
          s.Ensure(2 + 2);
          // For these short names, the closing-tag test uses direct inequality instead of the
          // subtraction-and-OR form, with the same result.
          if (((*(UInt32*)(s.m_aw + s.m_dwIdx)) != 0x2F003C ||
           (*(UInt16*)(s.m_aw + s.m_dwIdx + 2)) != 0x63)) // </c
          {
            s.SkipUnknownElements("c");
          }
          s.m_dwIdx += 2 + 1;
          if ((*(UInt16*)(s.m_aw + s.m_dwIdx)) == 0x3E)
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
        s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "cd";
        s.Ensure(3 + 1);
        // The two name characters of cd are compared in a single 32-bit read.
        if (((*(UInt16*)(s.m_aw + s.m_dwIdx)) == 0x3C) && ((*(UInt32*)(s.m_aw + s.m_dwIdx + 1)) == 0x640063) && // <cd
           s.bIsEndOfName(3))
        {
          s.m_dwIdx += 3;
          s.SkipAttributes();
          s2.m_cd = s.GetString();
          s.Ensure(3 + 2);
          if (((*(UInt32*)(s.m_aw + s.m_dwIdx)) != 0x2F003C ||
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 2)) != 0x640063)) // </cd
          {
            s.SkipUnknownElements("cd");
          }
          s.m_dwIdx += 3 + 1;
          if ((*(UInt16*)(s.m_aw + s.m_dwIdx)) == 0x3E)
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
        s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "cde";
        s.Ensure(4 + 1);
        if (((*(UInt16*)(s.m_aw + s.m_dwIdx)) == 0x3C) && ((*(UInt16*)(s.m_aw + s.m_dwIdx + 1)) == 0x63) && (((*(UInt32*)(s.m_aw + s.m_dwIdx + 1)) - 0x640063 | *(UInt16*)(s.m_aw + s.m_dwIdx + 3) - 0x65) == 0) && // <cde
           s.bIsEndOfName(4))
        {
          s.m_dwIdx += 4;
          s.SkipAttributes();
          s2.m_cde = s.GetString();
          s.Ensure(4 + 2);
          if ((((*(UInt32*)(s.m_aw + s.m_dwIdx)) - 0x2F003C |
           (*(UInt32*)(s.m_aw + s.m_dwIdx + 2)) - 0x640063 |
           (*(UInt16*)(s.m_aw + s.m_dwIdx + 4)) - 0x65)) != 0) // </cde
          {
            s.SkipUnknownElements("cde");
          }
          s.m_dwIdx += 4 + 1;
          if ((*(UInt16*)(s.m_aw + s.m_dwIdx)) == 0x3E)
          {
            s.m_dwIdx += 1;
          }
          else
          {
            s.CloseTag();
          }
          s.SkipWhitespace();
        }
        // The index is left after the last recognized child, so the caller can match the closing
        // tag when bScanEndTag is true.
        s.m_nTOS--;
        return s2;
      }
      #endregion
   }
}
