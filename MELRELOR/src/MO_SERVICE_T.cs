/*
 * Writes an MO_SERVICE_T as XML and reads one back from an XmlScanner. ToXml puts DDID, DDVID,
 * UUID and ID on the opening tag, then writes children in a fixed order: STA, VER, REV, CBY, CTM,
 * UBY, UTM, PRE_STA, the REM entries, ASAM-SDGS. FromXml accepts the attributes in any order but
 * expects the children in that same order, with STA, VER and REV required. The private helpers
 * share scanner state: m_dwIdx is the read cursor into m_aw, and m_asTagStack, topped by m_nTOS,
 * holds the child currently being read.
 */
namespace MELRELOR {
   using System.Collections.Generic;

   public class MO_SERVICE_T : MO_BASE_T {

      internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType) {
         // Reserves buffer room for the whole opening tag before the InternalAppend calls. UUID
         // and ID are counted at 8 units per character, so a 4-character ID adds 32. Child
         // elements are written with Append, so they are not counted here.
         int nLen = 5 + sTag.Length + 8 + 30 + 9 + 30 + 8 + (m_UUID != null ? m_UUID.Length * 8 : 0) + 6 + (m_ID != null ? m_ID.Length * 8 : 0) + 12 + 12;
         sbXml.Ensure((uint)nLen);
         sbXml.InternalAppend('<');
         sbXml.InternalAppend(sTag);
         // xsi:type is written only when the caller expected some other declared type, so the
         // reader can tell the concrete type.
         if (sType != "MO_SERVICE_T") {
            sbXml.InternalAppend(" xsi:type=\"MO_SERVICE_T\"");
         }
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
         if (m_UUID != null) {
            sbXml.InternalAppend(" UUID=\"");
            sbXml.EncodeAppend(m_UUID);
            sbXml.InternalAppend('"');
         }
         // ID is always written, because FromXml rejects an element that lacks it.
         sbXml.InternalAppend(" ID=\"");
         sbXml.EncodeAppend(m_ID);
         sbXml.InternalAppend('"');
         sbXml.InternalAppend('>', '\r', '\n');
         if (m_STA != null) {
            m_STA.ToXml(sbXml, "STA", "DDX_REF_T");
         }
         // VER and REV are plain ints and are always written, since FromXml requires both.
         sbXml.Append("<VER>");
         sbXml.Append(m_VER);
         sbXml.Append("</VER>\r\n");
         sbXml.Append("<REV>");
         sbXml.Append(m_REV);
         sbXml.Append("</REV>\r\n");
         if (m_CBY != null) {
            m_CBY.ToXml(sbXml, "CBY", "DDX_REF_T");
         }
         if (m_CTM != null) {
            sbXml.Append("<CTM>");
            sbXml.EncodeAppend(m_CTM);
            sbXml.Append("</CTM>\r\n");
         }
         if (m_UBY != null) {
            m_UBY.ToXml(sbXml, "UBY", "DDX_REF_T");
         }
         if (m_UTM != null) {
            sbXml.Append("<UTM>");
            sbXml.EncodeAppend(m_UTM);
            sbXml.Append("</UTM>\r\n");
         }
         if (m_PRE_STA != null) {
            m_PRE_STA.ToXml(sbXml, "PRE_STA", "DDX_REF_T");
         }
         if (m_REM != null) {
            // Null entries are skipped, so they disappear after a write and read.
            foreach (DDX_ML_STRING_T oRem in m_REM) {
               if (oRem != null) {
                  oRem.ToXml(sbXml, "REM");
               }
            }
         }
         if (m_ASAM_SDGS != null) {
            m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
         }
         // The closing tag takes 5 + tag length: "</", the name, '>' and CRLF.
         sbXml.Ensure((uint)(5 + sTag.Length));
         sbXml.InternalAppend('<', '/');
         sbXml.InternalAppend(sTag);
         sbXml.InternalAppend('>', '\r', '\n');
      }

      /// <summary>
      /// bScanEndTag tells the caller whether a closing tag still has to be consumed. It is true
      /// after a plain '&gt;' and otherwise takes the value bCloseTag returns.
      /// </summary>
      internal new static MO_SERVICE_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag) {
         MO_SERVICE_T o = new MO_SERVICE_T();
         bool bDDID = false;
         bool bDDVID = false;
         bool bUUID = false;
         bool bID = false;
         while (true) {
            s.SkipWhitespace();
            // Six characters cover the longest prefix tested, "DDVID=", which IsAt reads without
            // bounds checks.
            s.Ensure(6);
            s.m_sCurAttr = "DDID";
            if (IsAt(s, "DDID=")) {
               // Skips the five characters of "DDID=" so GetAttrUInt64 starts at the quoted value.
               // The duplicate check runs after this advance.
               s.m_dwIdx += 5u;
               if (bDDID) {
                  throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DDID");
               }
               o.m_DDID = s.GetAttrUInt64();
               o.m_DDIDSpecified = true;
               bDDID = true;
               continue;
            }
            s.m_sCurAttr = "DDVID";
            if (IsAt(s, "DDVID=")) {
               s.m_dwIdx += 6u;
               if (bDDVID) {
                  throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DDVID");
               }
               o.m_DDVID = s.GetAttrUInt64();
               o.m_DDVIDSpecified = true;
               bDDVID = true;
               continue;
            }
            s.m_sCurAttr = "UUID";
            if (IsAt(s, "UUID=")) {
               s.m_dwIdx += 5u;
               if (bUUID) {
                  throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "UUID");
               }
               o.m_UUID = s.GetAttrString();
               bUUID = true;
               continue;
            }
            s.m_sCurAttr = "ID";
            if (IsAt(s, "ID=")) {
               s.m_dwIdx += 3u;
               if (bID) {
                  throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");
               }
               o.m_ID = s.GetAttrString();
               bID = true;
               continue;
            }
            // Any attribute not named above is skipped, so unknown attributes are tolerated.
            if (IsAt(s, ">") || IsAt(s, "/>")) {
               break;
            }
            s.SkipAttribute();
         }
         s.m_sCurAttr = null;
         // ID is the only mandatory attribute. DDID, DDVID and UUID keep their defaults when
         // absent.
         if (!bID) {
            throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "MO_SERVICE_T");
         }
         bScanEndTag = true;
         // A plain '>' is consumed here, while "/>" is left for bCloseTag to handle.
         if (IsAt(s, ">")) {
            s.m_dwIdx++;
         } else {
            bScanEndTag = s.bCloseTag();
         }
         s.SkipWhitespace();
         // Children are read only when the element has a body. A self-closing element returns
         // without STA, VER or REV.
         if (bScanEndTag) {
            bool bEnd;

            // Each child follows the same steps: push its name, Ensure enough text for '<', the
            // name and one more character, match, read, and pop. For "STA" that is 1 + 3 + 1 = 5.
            PushTag(s, "STA");
            s.Ensure(5);
            if (!StartTag(s, "STA")) {
               throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "STA");
            }
            // The actual reference class is chosen from the element's xsi type. An end tag is read
            // only if the reader says one remains.
            o.m_STA = ReadRef(s, out bEnd);
            if (bEnd) {
               s.Ensure(6);
               ReadEndTag(s, "STA");
            }
            s.SkipWhitespace();
            s.m_nTOS--;

            PushTag(s, "VER");
            s.Ensure(5);
            if (!StartTag(s, "VER")) {
               throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "VER");
            }
            // VER's value is its text content, so any attributes on the element are skipped first.
            s.SkipAttributes();
            o.m_VER = s.GetInt32();
            // Six characters cover "</VER" plus the '>' that ReadEndTag checks for.
            s.Ensure(6);
            ReadEndTag(s, "VER");
            s.SkipWhitespace();
            s.m_nTOS--;

            PushTag(s, "REV");
            s.Ensure(5);
            if (!StartTag(s, "REV")) {
               throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "REV");
            }
            s.SkipAttributes();
            o.m_REV = s.GetInt32();
            s.Ensure(6);
            ReadEndTag(s, "REV");
            s.SkipWhitespace();
            s.m_nTOS--;

            // Optional children pop the stack whether or not they were found.
            PushTag(s, "CBY");
            s.Ensure(5);
            if (StartTag(s, "CBY")) {
               o.m_CBY = ReadRef(s, out bEnd);
               if (bEnd) {
                  s.Ensure(6);
                  ReadEndTag(s, "CBY");
               }
               s.SkipWhitespace();
            }
            s.m_nTOS--;

            PushTag(s, "CTM");
            s.Ensure(5);
            if (StartTag(s, "CTM")) {
               s.SkipAttributes();
               o.m_CTM = s.GetString();
               s.Ensure(6);
               ReadEndTag(s, "CTM");
               s.SkipWhitespace();
            }
            s.m_nTOS--;

            PushTag(s, "UBY");
            s.Ensure(5);
            if (StartTag(s, "UBY")) {
               o.m_UBY = ReadRef(s, out bEnd);
               if (bEnd) {
                  s.Ensure(6);
                  ReadEndTag(s, "UBY");
               }
               s.SkipWhitespace();
            }
            s.m_nTOS--;

            PushTag(s, "UTM");
            s.Ensure(5);
            if (StartTag(s, "UTM")) {
               s.SkipAttributes();
               o.m_UTM = s.GetString();
               s.Ensure(6);
               ReadEndTag(s, "UTM");
               s.SkipWhitespace();
            }
            s.m_nTOS--;

            PushTag(s, "PRE_STA");
            // "<PRE_STA" is 8 characters plus one for the name-end test. The end tag needs 9 for
            // "</PRE_STA" plus '>', which gives 10.
            s.Ensure(9);
            if (StartTag(s, "PRE_STA")) {
               o.m_PRE_STA = ReadRef(s, out bEnd);
               if (bEnd) {
                  s.Ensure(10);
                  ReadEndTag(s, "PRE_STA");
               }
               s.SkipWhitespace();
            }
            s.m_nTOS--;

            PushTag(s, "REM");
            // REM may repeat, so this loops until the next element is not REM. The list is created
            // only on the first match, so with no REM elements it stays null, as ToXml expects.
            while (true) {
               s.Ensure(5);
               if (!StartTag(s, "REM")) {
                  break;
               }
               if (o.m_REM == null) {
                  o.m_REM = new List<DDX_ML_STRING_T>();
               }
               o.m_REM.Add(DDX_ML_STRING_T.FromXml(s, out bEnd));
               if (bEnd) {
                  s.Ensure(6);
                  ReadEndTag(s, "REM");
               }
               s.SkipWhitespace();
            }
            if (o.m_REM != null) {
               // Shrinks the list's capacity to the number of elements read.
               o.m_REM.TrimExcess();
            }
            s.m_nTOS--;

            PushTag(s, "ASAM-SDGS");
            // "<ASAM-SDGS" is 10 characters, plus one for the name-end test.
            s.Ensure(11);
            if (StartTag(s, "ASAM-SDGS")) {
               o.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bEnd);
               if (bEnd) {
                  s.Ensure(12);
                  ReadEndTag(s, "ASAM-SDGS");
               }
               s.SkipWhitespace();
            }
            s.m_nTOS--;
         }
         return o;
      }

      /// <summary>
      /// GetXmlType resolves the xsi type against the allowed list, defaulting to DDX_REF_T, and
      /// the matching class parses the element. The type names use hyphens where the class names
      /// use underscores. A name not listed here returns null.
      /// </summary>
      private static DDX_REF_T ReadRef(XmlHelper.XmlScanner s, out bool bScanEndTag) {
         bScanEndTag = true;
         string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
         if (sType == "DDX_REF_T") {
            return DDX_REF_T.FromXml(s, out bScanEndTag);
         } else if (sType == "MO_CT_T") {
            return MO_CT_T.FromXml(s, out bScanEndTag);
         } else if (sType == "MO_ACTION-MEMBER-T") {
            return MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag);
         } else if (sType == "MO_CNT-ELEM-REF_T") {
            return MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag);
         } else if (sType == "MO_CIP-CONFIGURATION_T") {
            return MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag);
         } else if (sType == "MO_CONFIGURATION-BASE-VALUE_T") {
            return MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag);
         } else if (sType == "MO_DATA-VARIANT-CONFIG_T") {
            return MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag);
         } else if (sType == "MO_DATA-VARIANT_T") {
            return MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag);
         } else if (sType == "MO_CRITERION-VALUE_T") {
            return MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag);
         } else if (sType == "MO_ENUM-TYPE-REF_T") {
            return MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag);
         } else if (sType == "SERVICE-ACCESSED-OBJECT_T") {
            return SERVICE_ACCESSED_OBJECT_T.FromXml(s, out bScanEndTag);
         } else if (sType == "CONNECTION-POINT-REF_T") {
            return CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag);
         } else if (sType == "RASTER-SETUP_T") {
            return RASTER_SETUP_T.FromXml(s, out bScanEndTag);
         }
         return null;
      }

      /// <summary>
      /// Increments first, so m_nTOS always indexes the current tag. Every PushTag in FromXml is
      /// matched by an m_nTOS-- once that child is done.
      /// </summary>
      private static void PushTag(XmlHelper.XmlScanner s, string sTag) {
         s.m_nTOS++;
         s.m_asTagStack[s.m_nTOS] = sTag;
      }

      /// <summary>
      /// Besides matching "&lt;"+tag, requires the name to end right there, so "REM" does not match
      /// a longer name that starts with REM. For "REM" the cursor moves 4, onto the attributes.
      /// </summary>
      private static bool StartTag(XmlHelper.XmlScanner s, string sTag) {
         uint nLen = (uint)sTag.Length + 1u;
         if (!IsAt(s, "<" + sTag) || !s.bIsEndOfName(nLen)) {
            return false;
         }
         s.m_dwIdx += nLen;
         return true;
      }

      /// <summary>
      /// If the end tag is not next, SkipUnknownElements is called with the tag name before the
      /// cursor moves past "&lt;/"+tag. The '&gt;' is then consumed directly, or CloseTag handles
      /// whatever follows.
      /// </summary>
      private static void ReadEndTag(XmlHelper.XmlScanner s, string sTag) {
         string sEnd = "</" + sTag;
         if (!IsAt(s, sEnd)) {
            s.SkipUnknownElements(sTag);
         }
         s.m_dwIdx += (uint)sEnd.Length;
         if (IsAt(s, ">")) {
            s.m_dwIdx++;
         } else {
            s.CloseTag();
         }
      }

      /// <summary>
      /// Compares UTF-16 units in m_aw starting at the cursor, with no length check. Callers first
      /// call Ensure with at least sText.Length characters.
      /// </summary>
      private static unsafe bool IsAt(XmlHelper.XmlScanner s, string sText) {
         ushort* pw = (ushort*)s.m_aw + s.m_dwIdx;
         for (int i = 0; i < sText.Length; i++) {
            if (pw[i] != sText[i]) {
               return false;
            }
         }
         return true;
      }
   } // class MO_SERVICE_T
} // namespace MELRELOR
