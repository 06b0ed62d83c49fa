/*
 * Wraps a list of AddressMapping records in one XML element. ToXml writes the wrapper tag, each
 * non-null item under the tag AddressMapping, and then the closing tag. FromXml reads consecutive
 * AddressMapping children into a list. It hands each item to AddressMapping.FromXml and matches
 * that item's closing tag only when the call reports one is pending.
 */
namespace ZenteLor
{
   using System;
   using System.Collections.Generic;

   public class AddressMappings
   {
      #region Declaration

      /// <summary>
      /// Null when nothing was read or set: ToXml then writes an empty wrapper element, and FromXml
      /// creates the list only on the first matching child, so an empty wrapper reads back as null
      /// rather than an empty list.
      /// </summary>
      protected List<AddressMapping> m_AddressMapping;
      public List<AddressMapping> AddressMapping
      {
         get { return m_AddressMapping; }
         set { m_AddressMapping = value; }
      }

      #endregion

      #region XML writer
      internal void ToXml(XmlHelper.XmlStreamWriter sbXml, String sTag)
      {
         // Covers '<', the tag, '>' and CR LF; for example, a 15-character tag reserves 20.
         UInt32 dwMaxLen = 5 + (uint)sTag.Length;
         sbXml.Ensure(dwMaxLen);
         sbXml.InternalAppend('<'); sbXml.InternalAppend(sTag); sbXml.InternalAppend('>', '\r', '\n');
         if (m_AddressMapping != null)
         {
            foreach (AddressMapping s in m_AddressMapping)
            {
               // Null entries are skipped, so they do not survive a round trip.
               if (s != null)
               {
                  s.ToXml(sbXml, "AddressMapping");
               }
            }
         }
         sbXml.Ensure(5 + (uint)sTag.Length); sbXml.InternalAppend('<'); sbXml.InternalAppend('/'); sbXml.InternalAppend(sTag); sbXml.InternalAppend('>', '\r', '\n');
      }

      #endregion
      #region XML scanner
      /// <summary>
      /// Starts just after the wrapper's name. A plain '&gt;' leaves bScanEndTag true; otherwise
      /// bSkipAttributesAndCloseTag consumes the attributes and the end of the tag, and a false
      /// result clears the flag.
      /// </summary>
      internal static unsafe AddressMappings FromXml(XmlHelper.XmlScanner s, out Boolean bScanEndTag)
      {
        AddressMappings s2 = new AddressMappings();
        bScanEndTag = true;
        if ((*(UInt16*)(s.m_aw + s.m_dwIdx)) == 0x3E) // '>'
        {
          s.m_dwIdx += 1;
        }
        else
        {
          if (!s.bSkipAttributesAndCloseTag())
          {
             bScanEndTag = false;
          }
        }
        s.SkipWhitespace();
        // The item name is pushed once for the whole loop and popped after it.
        s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "AddressMapping";
        // Reads items until the next text is not an AddressMapping opening tag; every mismatch
        // ends the loop with a break, never an exception.
        while (true) // elements 'AddressMapping'
        {
          s.Ensure(15 + 1);
          if ((*(UInt16*)(s.m_aw + s.m_dwIdx)) != 0x3C) // not '<' -> no more elements
            break;
          if ((*(UInt16*)(s.m_aw + s.m_dwIdx + 1)) != 0x41)
            break;
          if (((*(UInt32*)(s.m_aw + s.m_dwIdx + 1)) - 0x640041 |
              (*(UInt32*)(s.m_aw + s.m_dwIdx + 3)) - 0x720064 |
              (*(UInt32*)(s.m_aw + s.m_dwIdx + 5)) - 0x730065 |
              (*(UInt32*)(s.m_aw + s.m_dwIdx + 7)) - 0x4D0073 |
              (*(UInt32*)(s.m_aw + s.m_dwIdx + 9)) - 0x700061 |
              (*(UInt32*)(s.m_aw + s.m_dwIdx + 11)) - 0x690070 |
              (*(UInt32*)(s.m_aw + s.m_dwIdx + 13)) - 0x67006E) != 0) // not <AddressMapping
            break;
          if (!s.bIsEndOfName(15))
            break; // next tag doesn't match
          s.m_dwIdx += 15;
          if (s2.m_AddressMapping == null)
            s2.m_AddressMapping = new List<AddressMapping>();
          bool _bScanEndTag;
          // Each item is parsed from just after its name; _bScanEndTag says whether its closing
          // tag still has to be matched here.
          s2.m_AddressMapping.Add(global::ZenteLor.AddressMapping.FromXml(s, out _bScanEndTag));
          if (_bScanEndTag)
          {
            s.Ensure(16 + 1);
            if (((*(UInt32*)(s.m_aw + s.m_dwIdx)) - 0x2F003C |
                (*(UInt32*)(s.m_aw + s.m_dwIdx + 2)) - 0x640041 |
                (*(UInt32*)(s.m_aw + s.m_dwIdx + 4)) - 0x720064 |
                (*(UInt32*)(s.m_aw + s.m_dwIdx + 6)) - 0x730065 |
                (*(UInt32*)(s.m_aw + s.m_dwIdx + 8)) - 0x4D0073 |
                (*(UInt32*)(s.m_aw + s.m_dwIdx + 10)) - 0x700061 |
                (*(UInt32*)(s.m_aw + s.m_dwIdx + 12)) - 0x690070 |
                (*(UInt32*)(s.m_aw + s.m_dwIdx + 14)) - 0x67006E) != 0) // not </AddressMapping
            {
              s.SkipUnknownElements("AddressMapping");
            }
            // 15 + 1 covers '</' plus the 14-letter name.
            s.m_dwIdx += 15 + 1; // skip </AddressMapping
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
        // Drops unused capacity once all items are read; a list that was never created stays null.
        if (s2.m_AddressMapping != null)
           s2.m_AddressMapping.TrimExcess();
        s.m_nTOS--;
        return s2;
      }
      #endregion
   }
}
