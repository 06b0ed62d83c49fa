// @version v2.30.7685.33503
namespace MELRELOR {
   /// <summary>
   /// Writes one user-group element as XML and reads it back with the XmlScanner. ToXml writes DDID
   /// and DDVID only when their Specified flags are set, UUID only when it is non-null, ID every
   /// time, and then the VT child only when VT is non-null. FromXml reads the attributes in any
   /// order, throws on a repeated or missing ID, and then requires a VT child unless the element is
   /// self-closing. The element's own end tag is left to the caller.
   /// </summary>
   public class MO_PREDEF_BASE_USER_GROUP_T : MO_PREDEF_BASE_T {
      internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType) {
         // Room is counted as fixed punctuation and name lengths, 30 units per number, and 8 per
         // UUID or ID character. For a tag of length 1, a null UUID and ID "ab", that is
         // 5+1+8+30+9+30+8+0+6+16+27+12 = 152.
         int iCap = 5 + sTag.Length + 8 + 30 + 9 + 30 + 8 + ((m_UUID == null) ? 0 : m_UUID.Length * 8) + 6 + ((m_ID == null) ? 0 : m_ID.Length * 8) + 27 + 12;
         sbXml.Ensure((uint)iCap);
         sbXml.InternalAppend('<'); sbXml.InternalAppend(sTag);
         // The xsi:type attribute is written only when the caller expects another type, so a
         // reader of the declared type learns the actual one.
         if (sType != "MO_PREDEF-BASE-USER-GROUP_T") sbXml.InternalAppend(" xsi:type=\"MO_PREDEF-BASE-USER-GROUP_T\"");
         if (m_DDIDSpecified) {
            sbXml.InternalAppend(" DDID=\"");
            sbXml.InternalAppend(m_DDID);
            sbXml.InternalAppend('"');
         }

         if (m_DDVIDSpecified) {
            sbXml.InternalAppend(" DDVID=\"");
            sbXml.InternalAppend(m_DDVID);
            sbXml.InternalAppend('"');
         }

         if (m_UUID != null)  {
            sbXml.InternalAppend(" UUID=\"");
            sbXml.EncodeAppend(m_UUID);
            sbXml.InternalAppend('"');
         }

         sbXml.InternalAppend(" ID=\"");
         // ID is written even when it is null, and FromXml throws if it is absent.
         sbXml.EncodeAppend(m_ID);
         sbXml.InternalAppend('"');
         sbXml.InternalAppend('>', '\r', '\n');
         if (m_VT != null) { sbXml.Append("<VT>"); sbXml.EncodeAppend(m_VT); sbXml.Append("</VT>\r\n"); }
         // The VT content may use up the room reserved above, so it is reserved again for the
         // closing tag.
         sbXml.Ensure((uint)(5 + sTag.Length));
         sbXml.InternalAppend('<', '/'); sbXml.InternalAppend(sTag); sbXml.InternalAppend('>', '\r', '\n');
      }


      /// <summary>
      /// Attributes may come in any order, and unknown ones are skipped. bScanEndTag tells the
      /// caller whether a closing tag follows. It is false for a self-closing element, and then VT
      /// is not read.
      /// </summary>
      static internal unsafe MO_PREDEF_BASE_USER_GROUP_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag) {
         MO_PREDEF_BASE_USER_GROUP_T o = new MO_PREDEF_BASE_USER_GROUP_T();
         bool bDDID = false;
         bool bDDVID = false;
         bool bUUID = false;
         bool bID = false;
         // The loop ends only on '>' or "/>". Unknown attributes are skipped one at a time.
         for (;;) {
            // Ensure(6) covers the longest test below, "DDVID=". Units past the data read as zero
            // and so match nothing.
            s.SkipWhitespace(); s.Ensure(6); s.m_sCurAttr = "DDID";
            // Each uint read compares two UTF-16 units at once, low unit first. Here "DD" and "ID"
            // are tested, then '='.
            if ((*(uint*)((ushort*)s.m_aw+(s.m_dwIdx+0)) == ('D'|'D'<<16) && *(uint*)((ushort*)s.m_aw+(s.m_dwIdx+2)) == ('I'|'D'<<16) && *((ushort*)s.m_aw+(s.m_dwIdx+4)) == '=')) { s.m_dwIdx += 5;
               if (bDDID) throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DDID"); o.m_DDID = s.GetAttrUInt64(); o.m_DDIDSpecified = true; bDDID = true;
               continue;
            }

            s.m_sCurAttr = "DDVID";
            if ((*(uint*)((ushort*)s.m_aw+(s.m_dwIdx+0)) == ('D'|'D'<<16) && *(uint*)((ushort*)s.m_aw+(s.m_dwIdx+2)) == ('V'|'I'<<16) && *(uint*)((ushort*)s.m_aw+(s.m_dwIdx+4)) == ('D'|'='<<16))) { s.m_dwIdx += 6;
               if (bDDVID) throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DDVID"); o.m_DDVID = s.GetAttrUInt64(); o.m_DDVIDSpecified = true; bDDVID = true;
               continue;
            }

            s.m_sCurAttr = "UUID";
            if ((*(uint*)((ushort*)s.m_aw+(s.m_dwIdx+0)) == ('U'|'U'<<16) && *(uint*)((ushort*)s.m_aw+(s.m_dwIdx+2)) == ('I'|'D'<<16) && *((ushort*)s.m_aw+(s.m_dwIdx+4)) == '=')) { s.m_dwIdx += 5;
               if (bUUID) throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "UUID"); o.m_UUID = s.GetAttrString(); bUUID = true;
               continue;
            }

            s.m_sCurAttr = "ID";
            // The trailing '=' keeps "ID" from matching a longer name that begins with those
            // letters.
            if ((*(uint*)((ushort*)s.m_aw+(s.m_dwIdx+0)) == ('I'|'D'<<16) && *((ushort*)s.m_aw+(s.m_dwIdx+2)) == '=')) { s.m_dwIdx += 3;
               if (bID) throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID"); o.m_ID = s.GetAttrString(); bID = true;
            }

            else if (*((ushort*)s.m_aw+(s.m_dwIdx+0)) == '>' || (*((ushort*)s.m_aw+(s.m_dwIdx+0)) == '/' && *((ushort*)s.m_aw+(s.m_dwIdx+1)) == '>')) break;
            else s.SkipAttribute();
         }

         s.m_sCurAttr = null;
         if (!bID) {
            throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "MO_PREDEF-BASE-USER-GROUP_T");
         }

         bScanEndTag = true;
         // SkipWhitespace has already passed the blanks, so the cursor is on '>' or '/'. bCloseTag
         // returns false for "/>".
         if (*((ushort*)s.m_aw + (s.m_dwIdx + 0)) == '>') s.m_dwIdx += 1;
         else bScanEndTag = s.bCloseTag();
         s.SkipWhitespace();
         if (bScanEndTag) {
            // The push has no bounds check. It is undone at the pop below, after VT has been read.
            s.m_nTOS += 1; s.m_asTagStack[s.m_nTOS] = "VT";
            s.Ensure(4);
            // bIsEndOfName makes "<VTX" fail here, which throws ElementNotOptional.
            if (*((ushort*)s.m_aw+(s.m_dwIdx+0)) == '<' && *(uint*)((ushort*)s.m_aw+(s.m_dwIdx+1)) == ('V'|'T'<<16) && s.bIsEndOfName(3)) { s.m_dwIdx += 3;
               s.SkipAttributes();
               o.m_VT = s.GetString();
               s.Ensure(5);
               // Child elements inside VT are skipped until the cursor stands on "</VT".
               if (!(*(uint*)((ushort*)s.m_aw+(s.m_dwIdx+0)) == ('<'|'/'<<16) && *(uint*)((ushort*)s.m_aw+(s.m_dwIdx+2)) == ('V'|'T'<<16))) s.SkipUnknownElements("VT");
               // Steps over the four units "</VT". The '>' comes directly or after blanks, which
               // CloseTag handles.
               s.m_dwIdx += 4;
               if (*((ushort*)s.m_aw + (s.m_dwIdx + 0)) == '>') s.m_dwIdx += 1;
               else s.CloseTag();
               s.SkipWhitespace();
            }
            else throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "VT");
            s.m_nTOS -= 1;
         }
         return o;
      }
   }
} // namespace
