/*
 * Serializes an action entity to XML and parses it back with a hand-written scanner that only
 * reads forward. ToXml writes the inherited entity attributes and child elements, then this
 * class's MEMBER, INTERFACE and CHANGE-REQUEST children, into an XmlStreamWriter. It reserves
 * buffer space with Ensure before each run of InternalAppend calls. FromXml accepts the attributes
 * in any order but expects the child elements in one fixed sequence, and it matches element names
 * by comparing 16-bit characters in the scanner's buffer directly, two at a time, in unsafe code.
 * Both methods use the same child order, so a child that is added or moved in one must be added or
 * moved in the other. FromXml also keeps the scanner's tag stack in step: it pushes one entry for
 * the children, renames that entry for each expected child, and pops it before returning.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace MELRELOR
{
   /// <summary>
   /// Entity type that adds a member list, an interface string and a list of change-request
   /// references. The rest of its state (DDID, DDVID, UUID, ID, names, STA, VER, REV and the other
   /// fields used below) is inherited from MO_ENTITY_T or its bases, and both methods here read and
   /// write those fields directly.
   /// </summary>
   public class MO_ACTION_T : MO_ENTITY_T
   {
      #region Class member variables

      /// <summary>
      /// Members in document order. Stays null when FromXml finds no MEMBER element, and ToXml then
      /// writes none. Null entries in the list are skipped on output, so the element count can be
      /// lower than Count.
      /// </summary>
      protected List<MO_ACTION_MEMBER_T> m_MEMBER;
      /// <summary>
      /// Text of the optional INTERFACE element. Null means the element is neither read nor
      /// written. An empty string is not null, so ToXml still writes an empty INTERFACE element for
      /// it.
      /// </summary>
      protected string m_INTERFACE;
      /// <summary>
      /// References read from CHANGE-REQUEST elements. FromXml may fill this list with any of
      /// sixteen classes chosen by type name, each cast to DDX_REF_T. The list stays null when the
      /// input has no CHANGE-REQUEST element.
      /// </summary>
      protected List<DDX_REF_T> m_CHANGE_REQUEST;

      #endregion

      #region Constructor

      /// <summary>
      /// Leaves every field at its default: null lists and strings, false flags. FromXml starts
      /// from this state and fills only what the input contains, so absent optional elements stay
      /// null.
      /// </summary>
      public MO_ACTION_T()
      {
      }

      #endregion

      #region Class properties

      /// <summary>
      /// The getter and setter hand over the list reference itself. Changes a caller makes to the
      /// returned list therefore appear in later ToXml output without another assignment.
      /// </summary>
      public List<MO_ACTION_MEMBER_T> MEMBER
      {
         get { return m_MEMBER; }
         set { m_MEMBER = value; }
      }
      /// <summary>
      /// Whatever string is stored here is passed through EncodeAppend when written. Null
      /// suppresses the element entirely.
      /// </summary>
      public string INTERFACE
      {
         get { return m_INTERFACE; }
         set { m_INTERFACE = value; }
      }
      /// <summary>
      /// Entries may be any subclass of DDX_REF_T. Because ToXml is an override, each entry writes
      /// itself through its own override under the tag CHANGE-REQUEST.
      /// </summary>
      public List<DDX_REF_T> CHANGE_REQUEST
      {
         get { return m_CHANGE_REQUEST; }
         set { m_CHANGE_REQUEST = value; }
      }

      #endregion

      #region Methods

      #region ToXml

      /// <summary>
      /// Appends this object as one element named sTag. sType is the type name the caller's slot
      /// expects, and the element carries xsi:type only when sType differs from MO_ACTION_T.
      /// Attributes come first. Children follow in the order FromXml reads them: SHORT-NAME,
      /// LONG-NAME, DESC, STA, VER, REV, CBY, CTM, UBY, UTM, PRE_STA, REM, ASAM-SDGS, CT, MEMBER,
      /// INTERFACE, CHANGE-REQUEST. A null single child and a null list entry are both skipped.
      /// </summary>
      internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
      {
         // Upper-bound character count for the opening tag. It lets one Ensure call cover every
         // InternalAppend up to and including the '>' and line break that close the start tag.
         uint nStreamMin;
         unsafe
         {
            // Several fixed terms match literals below: 8 is the seven characters of ' DDID="'
            // plus the closing quote, 9 the same for DDVID, 8 for UUID and 6 for ID. Each UUID and
            // ID character counts eight times. Example: tag ACTION (6), a 36-character UUID and a
            // 10-character ID give 5+6+8+30+9+30+8+288+6+80+11+12 = 493.
            nStreamMin = (uint)
               (5 +
               sTag.Length +
               8 +
               30 +
               9 +
               30 +
               8 +
               ((m_UUID != null) ? m_UUID.Length * 8 : 0) +
               6 +
               ((m_ID != null) ? m_ID.Length * 8 : 0) +
               11 +
               12
               );
         }
         // Reserves nStreamMin characters before the InternalAppend calls that write the opening
         // tag. The closing tag gets its own reservation later, because child output written in
         // between uses the same buffer.
         sbXml.Ensure(nStreamMin);
         sbXml.InternalAppend('<');
         sbXml.InternalAppend(sTag);
         // A caller writing this object into a slot typed as another class passes that class's
         // name here. The output then names the actual class, MO_ACTION_T, in xsi:type. When sType
         // is already MO_ACTION_T no attribute is added.
         if (sType != "MO_ACTION_T")
         {
            sbXml.InternalAppend(" xsi:type=\"MO_ACTION_T\"");
         }
         // DDID and DDVID are written only when their Specified flags are set. FromXml sets a flag
         // whenever it reads the matching attribute, so a value parsed in, even zero, is written
         // back out.
         if (m_DDIDSpecified)
         {
            sbXml.InternalAppend(" DDID=\"");
            // The numeric value is appended directly, while string attribute values below go
            // through EncodeAppend.
            sbXml.InternalAppend(m_DDID);
            sbXml.InternalAppend('\"');
         }
         if (m_DDVIDSpecified)
         {
            sbXml.InternalAppend(" DDVID=\"");
            sbXml.InternalAppend(m_DDVID);
            sbXml.InternalAppend('\"');
         }
         // UUID is optional. Like every string value in this method, it goes through EncodeAppend,
         // and the surrounding quotes are appended separately.
         if (m_UUID != null)
         {
            sbXml.InternalAppend(" UUID=\"");
            sbXml.EncodeAppend(m_UUID);
            sbXml.InternalAppend('\"');
         }
         // ID is written unconditionally, which matches FromXml: it throws MissingAttributeInClass
         // when ID is absent.
         sbXml.InternalAppend(" ID=\"");
         sbXml.EncodeAppend(m_ID);
         sbXml.InternalAppend('\"');
         // Closes the start tag and ends the line with CR LF. Every element this method writes
         // ends with the same two characters.
         sbXml.InternalAppend('>', '\r', '\n');
         // Each single child is written only when it is non-null. List children skip null entries,
         // so a list holding nulls produces fewer elements than it has entries.
         if (m_SHORT_NAME != null)
         {
            m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
         }
         if (m_LONG_NAME != null)
         {
            // LONG-NAME, DESC and REM entries each write their own element under the fixed tag
            // passed in. No expected type name is given for them.
            foreach (LONG_NAME element in m_LONG_NAME)
            {
               if (element != null)
               {
                  element.ToXml(sbXml, "LONG-NAME");
               }
            }
         }
         if (m_DESC != null)
         {
            foreach (DESC element in m_DESC)
            {
               if (element != null)
               {
                  element.ToXml(sbXml, "DESC");
               }
            }
         }
         // STA is written with DDX_REF_T as the expected type. The object's own ToXml, which may
         // belong to a subclass, decides the attributes it writes.
         if (m_STA != null)
         {
            m_STA.ToXml(sbXml, "STA", "DDX_REF_T");
         }
         // VER and REV have no null check and always appear, and FromXml requires both. They are
         // written with Append and with no Ensure of their own beforehand.
         sbXml.Append("<VER>");
         sbXml.Append(m_VER);
         sbXml.Append("</VER>\r\n");
         sbXml.Append("<REV>");
         sbXml.Append(m_REV);
         sbXml.Append("</REV>\r\n");
         if (m_CBY != null)
         {
            m_CBY.ToXml(sbXml, "CBY", "DDX_REF_T");
         }
         // CTM and UTM are plain strings written through EncodeAppend between fixed tags. A null
         // value omits the element, and FromXml treats both elements as optional.
         if (m_CTM != null)
         {
            sbXml.Append("<CTM>");
            sbXml.EncodeAppend(m_CTM);
            sbXml.Append("</CTM>\r\n");
         }
         if (m_UBY != null)
         {
            m_UBY.ToXml(sbXml, "UBY", "DDX_REF_T");
         }
         if (m_UTM != null)
         {
            sbXml.Append("<UTM>");
            sbXml.EncodeAppend(m_UTM);
            sbXml.Append("</UTM>\r\n");
         }
         // The tag PRE_STA uses an underscore, the same spelling FromXml matches when reading it
         // back.
         if (m_PRE_STA != null)
         {
            m_PRE_STA.ToXml(sbXml, "PRE_STA", "DDX_REF_T");
         }
         if (m_REM != null)
         {
            foreach (DDX_ML_STRING_T element in m_REM)
            {
               if (element != null)
               {
                  element.ToXml(sbXml, "REM");
               }
            }
         }
         // ASAM-SDGS is a single object that writes its own element. Its ToXml takes only the tag,
         // with no expected type.
         if (m_ASAM_SDGS != null)
         {
            m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
         }
         if (m_CT != null)
         {
            // CT entries are written with expected type MO_CT_T, the only class FromXml uses to
            // read CT elements.
            foreach (MO_CT_T element in m_CT)
            {
               if (element != null)
               {
                  element.ToXml(sbXml, "CT", "MO_CT_T");
               }
            }
         }
         // Members are written in list order under MEMBER. The type string passed is
         // MO_ACTION-MEMBER-T, the same spelling FromXml's type dispatch tests for that class.
         if (m_MEMBER != null)
         {
            foreach (MO_ACTION_MEMBER_T element in m_MEMBER)
            {
               if (element != null)
               {
                  element.ToXml(sbXml, "MEMBER", "MO_ACTION-MEMBER-T");
               }
            }
         }
         // The INTERFACE text goes through EncodeAppend between fixed start and end tags, each of
         // which ends with CR LF.
         if (m_INTERFACE != null)
         {
            sbXml.Append("<INTERFACE>");
            sbXml.EncodeAppend(m_INTERFACE);
            sbXml.Append("</INTERFACE>\r\n");
         }
         if (m_CHANGE_REQUEST != null)
         {
            // Each reference writes itself with expected type DDX_REF_T. When reading, FromXml
            // chooses the class again from the name that GetXmlType returns.
            foreach (DDX_REF_T element in m_CHANGE_REQUEST)
            {
               if (element != null)
               {
                  element.ToXml(sbXml, "CHANGE-REQUEST", "DDX_REF_T");
               }
            }
         }
         // Child output since the first Ensure may have used up the reserved space, so room is
         // reserved again just before InternalAppend writes the end tag. For the tag ACTION this
         // reserves 11 characters.
         sbXml.Ensure((uint)(
            5 + // Appending '</' '>' '\r\n'
            sTag.Length));
         // The end tag repeats sTag exactly as the start tag wrote it and ends with CR LF, like
         // every element here.
         sbXml.InternalAppend('<', '/');
         sbXml.InternalAppend(sTag);
         sbXml.InternalAppend('>', '\r', '\n');
      }
      #endregion

      #region FromXml
      /// <summary>
      /// Builds an MO_ACTION_T from a scanner positioned just after the element name. It reads
      /// attributes up to '&gt;' or '/&gt;', then reads the children in fixed order. The
      /// bScanEndTag output tells the caller whether a closing tag remains for it to consume: it is
      /// true after '&gt;', and otherwise it is the result of bCloseTag. It throws XmlScanException
      /// for a repeated known attribute, a missing ID, or a missing SHORT-NAME, STA, VER or REV.
      /// </summary>
      internal static MO_ACTION_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
      {
         // The returned object is filled field by field. Anything the input lacks keeps the
         // constructor's default.
         var retVal = new MO_ACTION_T();
         // These four flags record which known attributes have been seen. They detect duplicates
         // inside the loop, and bIDSet lets the required-ID check run after it.
         var bDDIDSet = false;
         var bDDVIDSet = false;
         var bUUIDSet = false;
         var bIDSet = false;

         // The pointer reads below require unsafe code. All indexing is relative to s.m_dwIdx, the
         // scanner's current position in s.m_aw.
         unsafe
         {
            // Attribute loop. Each pass skips whitespace, tries the four known names, stops at '>'
            // or '/>', and otherwise skips one unknown attribute. As a result, attributes may
            // appear in any order.
            for (; ; )
            {
               s.SkipWhitespace();
               // Six characters cover the longest prefix tested, 'DDVID='. The shorter tests read
               // inside the same window.
               s.Ensure(6);
               // Set before each test, so it names the attribute whose value the following Get
               // call reads. It is cleared once the loop ends.
               s.m_sCurAttr = "DDID";
               // The single-character test short-circuits most positions. Each UInt32 read then
               // compares two 16-bit characters at once, with the first character in the low half,
               // so ('D' | 'D' << 16) matches "DD" on little-endian hardware. Together the tests
               // match 'DDID='.
               if (s.m_aw[s.m_dwIdx] == 'D' &&
                   *(UInt32*)(&(s.m_aw[s.m_dwIdx])) == (Convert.ToUInt32('D') | (Convert.ToUInt32('D') << 16)) &&
                   *(UInt32*)(&(s.m_aw[s.m_dwIdx + 2])) == (Convert.ToUInt32('I') | (Convert.ToUInt32('D') << 16)) &&
                   s.m_aw[s.m_dwIdx + 4] == '=')
               {
                  // Advances past the five characters of 'DDID=' so that GetAttrUInt64 starts at
                  // the value. The duplicate check runs only after this advance.
                  s.m_dwIdx += 5;
                  if (bDDIDSet)
                  {
                     // A second DDID on the same element aborts the parse instead of overwriting
                     // the first value.
                     throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DDID");
                  }
                  // Setting the Specified flag is what makes ToXml write DDID back out. A zero
                  // read here still counts as specified.
                  retVal.m_DDID = s.GetAttrUInt64();
                  retVal.m_DDIDSpecified = true;
                  bDDIDSet = true;
                  continue;
               }
               s.m_sCurAttr = "DDVID";
               // Matches 'DDVID=' as three character pairs. Input 'DDID=' fails the second pair
               // ('V','I'), so this test and the DDID test never both match.
               if (s.m_aw[s.m_dwIdx] == 'D' &&
                   *(UInt32*)(&(s.m_aw[s.m_dwIdx])) == (Convert.ToUInt32('D') | (Convert.ToUInt32('D') << 16)) &&
                   *(UInt32*)(&(s.m_aw[s.m_dwIdx + 2])) == (Convert.ToUInt32('V') | (Convert.ToUInt32('I') << 16)) &&
                   *(UInt32*)(&(s.m_aw[s.m_dwIdx + 4])) == (Convert.ToUInt32('D') | (Convert.ToUInt32('=') << 16)))
               {
                  // Six characters for 'DDVID='.
                  s.m_dwIdx += 6;
                  if (bDDVIDSet)
                  {
                     throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DDVID");
                  }
                  // Same handling as DDID: the value is stored and its Specified flag is set, and
                  // both are needed for ToXml to emit it.
                  retVal.m_DDVID = s.GetAttrUInt64();
                  retVal.m_DDVIDSpecified = true;
                  bDDVIDSet = true;
                  continue;
               }
               s.m_sCurAttr = "UUID";
               // Same shape as the DDID test, matching 'UUID='. No Specified flag is kept, because
               // a non-null m_UUID alone makes ToXml write it.
               if (s.m_aw[s.m_dwIdx] == 'U' &&
                   *(UInt32*)(&(s.m_aw[s.m_dwIdx])) == (Convert.ToUInt32('U') | (Convert.ToUInt32('U') << 16)) &&
                   *(UInt32*)(&(s.m_aw[s.m_dwIdx + 2])) == (Convert.ToUInt32('I') | (Convert.ToUInt32('D') << 16)) &&
                   s.m_aw[s.m_dwIdx + 4] == '=')
               {
                  s.m_dwIdx += 5;
                  if (bUUIDSet)
                  {
                     throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "UUID");
                  }
                  // The value is kept as a string. A repeated UUID throws before this point, as
                  // DDID does.
                  retVal.m_UUID = s.GetAttrString();
                  bUUIDSet = true;
                  continue;
               }
               s.m_sCurAttr = "ID";
               // 'ID=' has no first-character pretest: the 'I','D' pair plus '=' at offset 2
               // decide it, and the index then advances three characters.
               if (*(UInt32*)(&(s.m_aw[s.m_dwIdx])) == (Convert.ToUInt32('I') | (Convert.ToUInt32('D') << 16)) &&
                   s.m_aw[s.m_dwIdx + 2] == '=')
               {
                  s.m_dwIdx += 3;
                  if (bIDSet)
                  {
                     throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");
                  }
                  // Setting bIDSet here is what later satisfies the required-ID check.
                  retVal.m_ID = s.GetAttrString();
                  bIDSet = true;
                  continue;
               }
               // Loop exit. '>' opens content and '/>' ends an element with no content; neither is
               // consumed here.
               if (s.m_aw[s.m_dwIdx] == '>' ||
                   (s.m_aw[s.m_dwIdx] == '/' &&
                   s.m_aw[s.m_dwIdx + 1] == '>'))
               {
                  break;
               }
               // Any other attribute is skipped without being stored. This includes a known name
               // written in a different letter case, because every comparison above is exact.
               s.SkipAttribute();
            }

            // Cleared once attribute reading ends. None of the child sections below set it.
            s.m_sCurAttr = null;

            // ID is the only required attribute; DDID, DDVID and UUID may be absent. A repeated ID
            // was already rejected inside the loop.
            if (!bIDSet)
            {
               throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "MO_ACTION_T");
            }

            // After '>', child content follows, so the children are scanned and the caller must
            // consume the closing tag. After '/>', the result of bCloseTag decides both.
            bScanEndTag = true;
            if (s.m_aw[s.m_dwIdx] == '>')
            {
               s.m_dwIdx++;
            }
            else
            {
               bScanEndTag = s.bCloseTag();
            }
            // Skipping whitespace here lets each child test expect '<' at the current index.
            s.SkipWhitespace();
            // When this is false nothing below runs. No child is read, the required-element checks
            // do not fire, and the tag stack is left unchanged.
            if (bScanEndTag)
            {
               // Pushes one tag-stack slot shared by all children. Each section below rewrites
               // this slot with the name of the element it expects, and the final decrement pops
               // it.
               s.m_nTOS++;
               s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
               // Covers '<SHORT-NAME', which is 11 characters, plus one more character.
               s.Ensure(12);
               // The pair reads start at idx+1 and step by two, so the five reads cover
               // 'SHORT-NAME' from idx+1 to idx+10. bIsEndOfName(11) is then asked whether the
               // name stops there.
               if (s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx + 1] == 'S' &&
                   *(UInt32*)(&(s.m_aw[s.m_dwIdx + 1])) == (Convert.ToUInt32('S') | (Convert.ToUInt32('H') << 16)) &&
                   *(UInt32*)(&(s.m_aw[s.m_dwIdx + 3])) == (Convert.ToUInt32('O') | (Convert.ToUInt32('R') << 16)) &&
                   *(UInt32*)(&(s.m_aw[s.m_dwIdx + 5])) == (Convert.ToUInt32('T') | (Convert.ToUInt32('-') << 16)) &&
                   *(UInt32*)(&(s.m_aw[s.m_dwIdx + 7])) == (Convert.ToUInt32('N') | (Convert.ToUInt32('A') << 16)) &&
                   *(UInt32*)(&(s.m_aw[s.m_dwIdx + 9])) == (Convert.ToUInt32('M') | (Convert.ToUInt32('E') << 16)) &&
                   s.bIsEndOfName(11))
               {
                  // Moves past '<SHORT-NAME'. The index then sits on whatever follows the name,
                  // such as attributes or '>', for SHORT_NAME.FromXml to parse.
                  s.m_dwIdx += 11;
                  retVal.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bool bSHORT_NAMEScanEndTag);
                  // A closing tag remains only when the child reports one. '</SHORT-NAME' is 12
                  // characters, and Ensure(13) also covers the '>' after it.
                  if (bSHORT_NAMEScanEndTag)
                  {
                     s.Ensure(13);
                     if (s.m_aw[s.m_dwIdx] != '<' ||
                          (*(UInt32*)(&(s.m_aw[s.m_dwIdx])) != (Convert.ToUInt32('<') | (Convert.ToUInt32('/') << 16)) ||
                           *(UInt32*)(&(s.m_aw[s.m_dwIdx + 2])) != (Convert.ToUInt32('S') | (Convert.ToUInt32('H') << 16)) ||
                           *(UInt32*)(&(s.m_aw[s.m_dwIdx + 4])) != (Convert.ToUInt32('O') | (Convert.ToUInt32('R') << 16)) ||
                           *(UInt32*)(&(s.m_aw[s.m_dwIdx + 6])) != (Convert.ToUInt32('T') | (Convert.ToUInt32('-') << 16)) ||
                           *(UInt32*)(&(s.m_aw[s.m_dwIdx + 8])) != (Convert.ToUInt32('N') | (Convert.ToUInt32('A') << 16)) ||
                           *(UInt32*)(&(s.m_aw[s.m_dwIdx + 10])) != (Convert.ToUInt32('M') | (Convert.ToUInt32('E') << 16))))
                     {
                        // When '</SHORT-NAME' is not at the index, SkipUnknownElements is called
                        // first. The code then advances 12 characters either way.
                        s.SkipUnknownElements("SHORT-NAME");
                     }
                     s.m_dwIdx += 12;
                     // A '>' directly after the closing name is consumed here. Anything else is
                     // handed to CloseTag. Every section below repeats this step.
                     if (s.m_aw[s.m_dwIdx] == '>')
                     {
                        s.m_dwIdx++;
                     }
                     else
                     {
                        s.CloseTag();
                     }
                     s.SkipWhitespace();
                  }
                  else
                  {
                     // An element with no content of its own still needs the whitespace skip, so
                     // that the next section finds '<' at the index.
                     s.SkipWhitespace();
                  }
               }
               else
               {
                  // SHORT-NAME is mandatory. Any other element, or none, at this position aborts
                  // the whole parse.
                  throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "SHORT-NAME");
               }
               // The decrement and increment cancel out, so the same slot is reused and renamed
               // for the next expected element. The same pattern appears before every section.
               s.m_nTOS--;
               s.m_nTOS++;
               s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
               // Reads zero or more LONG-NAME elements in a row. The loop breaks at the first
               // position that does not start with '<LONG-NAME' followed by the end of a name, so
               // only consecutive entries are collected.
               for (; ; )
               {
                  s.Ensure(11);
                  if (s.m_aw[s.m_dwIdx] != '<' ||
                       s.m_aw[s.m_dwIdx + 1] != 'L' ||
                       *(UInt32*)(&(s.m_aw[s.m_dwIdx + 1])) != (Convert.ToUInt32('L') | (Convert.ToUInt32('O') << 16)) ||
                       *(UInt32*)(&(s.m_aw[s.m_dwIdx + 3])) != (Convert.ToUInt32('N') | (Convert.ToUInt32('G') << 16)) ||
                       *(UInt32*)(&(s.m_aw[s.m_dwIdx + 5])) != (Convert.ToUInt32('-') | (Convert.ToUInt32('N') << 16)) ||
                       *(UInt32*)(&(s.m_aw[s.m_dwIdx + 7])) != (Convert.ToUInt32('A') | (Convert.ToUInt32('M') << 16)) ||
                       s.m_aw[s.m_dwIdx + 9] != 'E' ||
                       !s.bIsEndOfName(10))
                  {
                     break;
                  }
                  s.m_dwIdx += 10;
                  // The list is created on the first match only. A missing LONG-NAME leaves
                  // m_LONG_NAME null rather than empty, and ToXml writes nothing in either case.
                  if (retVal.m_LONG_NAME == null)
                  {
                     retVal.m_LONG_NAME = new List<LONG_NAME>();
                  }
                  // The entry is added before its closing tag is checked. An exception thrown
                  // below still leaves the entry in the list, but retVal is never returned in that
                  // case.
                  retVal.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bool bLONG_NAMEScanEndTag));
                  if (bLONG_NAMEScanEndTag)
                  {
                     // '</LONG-NAME' is 11 characters; Ensure(12) includes the character after it.
                     s.Ensure(12);
                     if (s.m_aw[s.m_dwIdx] != '<' ||
                          (*(UInt32*)(&(s.m_aw[s.m_dwIdx])) != (Convert.ToUInt32('<') | (Convert.ToUInt32('/') << 16)) ||
                           *(UInt32*)(&(s.m_aw[s.m_dwIdx + 2])) != (Convert.ToUInt32('L') | (Convert.ToUInt32('O') << 16)) ||
                           *(UInt32*)(&(s.m_aw[s.m_dwIdx + 4])) != (Convert.ToUInt32('N') | (Convert.ToUInt32('G') << 16)) ||
                           *(UInt32*)(&(s.m_aw[s.m_dwIdx + 6])) != (Convert.ToUInt32('-') | (Convert.ToUInt32('N') << 16)) ||
                           *(UInt32*)(&(s.m_aw[s.m_dwIdx + 8])) != (Convert.ToUInt32('A') | (Convert.ToUInt32('M') << 16)) ||
                           s.m_aw[s.m_dwIdx + 10] != 'E'))
                     {
                        s.SkipUnknownElements("LONG-NAME");
                     }
                     // Advances 11 characters past '</LONG-NAME', then handles the '>' the same
                     // way as for SHORT-NAME.
                     s.m_dwIdx += 11;
                     if (s.m_aw[s.m_dwIdx] == '>')
                     {
                        s.m_dwIdx++;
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
               // Shrinks capacity to the final count once no more LONG-NAME elements follow.
               if (retVal.m_LONG_NAME != null)
               {
                  retVal.m_LONG_NAME.TrimExcess();
               }
               s.m_nTOS--;
               s.m_nTOS++;
               s.m_asTagStack[s.m_nTOS] = "DESC";
               // DESC repeats like LONG-NAME. '<DESC' is 5 characters, and Ensure(6) adds one for
               // the name-end check.
               for (; ; )
               {
                  s.Ensure(6);
                  if (s.m_aw[s.m_dwIdx] != '<' ||
                       s.m_aw[s.m_dwIdx + 1] != 'D' ||
                       (*(UInt32*)(&(s.m_aw[s.m_dwIdx + 1])) != (Convert.ToUInt32('D') | (Convert.ToUInt32('E') << 16)) ||
                        *(UInt32*)(&(s.m_aw[s.m_dwIdx + 3])) != (Convert.ToUInt32('S') | (Convert.ToUInt32('C') << 16))) ||
                       !s.bIsEndOfName(5))
                  {
                     break;
                  }
                  // Moves past '<DESC' so that DESC.FromXml begins at the element's attributes or
                  // '>'.
                  s.m_dwIdx += 5;
                  if (retVal.m_DESC == null)
                  {
                     retVal.m_DESC = new List<DESC>();
                  }
                  retVal.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bool bDESCScanEndTag));
                  if (bDESCScanEndTag)
                  {
                     // '</DESC' is 6 characters, and the index advances past all six below.
                     s.Ensure(7);
                     if (s.m_aw[s.m_dwIdx] != '<' ||
                          (*(UInt32*)(&(s.m_aw[s.m_dwIdx])) != (Convert.ToUInt32('<') | (Convert.ToUInt32('/') << 16)) ||
                           *(UInt32*)(&(s.m_aw[s.m_dwIdx + 2])) != (Convert.ToUInt32('D') | (Convert.ToUInt32('E') << 16)) ||
                           *(UInt32*)(&(s.m_aw[s.m_dwIdx + 4])) != (Convert.ToUInt32('S') | (Convert.ToUInt32('C') << 16))))
                     {
                        s.SkipUnknownElements("DESC");
                     }
                     s.m_dwIdx += 6;
                     if (s.m_aw[s.m_dwIdx] == '>')
                     {
                        s.m_dwIdx++;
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
               // As with LONG-NAME, the DESC list stays null when no DESC element was found.
               if (retVal.m_DESC != null)
               {
                  retVal.m_DESC.TrimExcess();
               }
               s.m_nTOS--;
               s.m_nTOS++;
               // STA is required and polymorphic. After '<STA', the type name returned by
               // GetXmlType picks which class's FromXml builds the value.
               s.m_asTagStack[s.m_nTOS] = "STA";
               s.Ensure(5);
               // The test matches '<', the 'S','T' pair, 'A', and then a name end at offset 4,
               // which is five characters, the amount Ensure(5) provides.
               if (s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx + 1] == 'S' &&
                   ((*(UInt32*)(&(s.m_aw[s.m_dwIdx + 1])) == (Convert.ToUInt32('S') | (Convert.ToUInt32('T') << 16))) &&
                    s.m_aw[s.m_dwIdx + 3] == 'A') &&
                   s.bIsEndOfName(4))
               {
                  s.m_dwIdx += 4;
                  // Starts true, and only the branch that runs overwrites it. If no branch
                  // matches, m_STA stays null and the closing-tag check below still runs.
                  var bSTAScanEndTag = true;
                  // GetXmlType is given the default name DDX_REF_T and the table
                  // TypeArrays.aTypesDDX_REF_T. Its result is compared below against thirteen
                  // names; CBY, UBY and PRE_STA test the same thirteen.
                  var sElementType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                  if (sElementType == "DDX_REF_T")
                  {
                     // Every branch assigns into m_STA, so each of these thirteen classes is
                     // assignable to that field's declared type.
                     retVal.m_STA = DDX_REF_T.FromXml(s, out bSTAScanEndTag);
                  }
                  else if (sElementType == "MO_CT_T")
                  {
                     retVal.m_STA = MO_CT_T.FromXml(s, out bSTAScanEndTag);
                  }
                  else if (sElementType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                  {
                     retVal.m_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bSTAScanEndTag);
                  }
                  else if (sElementType == "MO_ACTION-MEMBER-T")
                  {
                     retVal.m_STA = MO_ACTION_MEMBER_T.FromXml(s, out bSTAScanEndTag);
                  }
                  else if (sElementType == "MO_CNT-ELEM-REF_T")
                  {
                     retVal.m_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bSTAScanEndTag);
                  }
                  else if (sElementType == "MO_CIP-CONFIGURATION_T")
                  {
                     retVal.m_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bSTAScanEndTag);
                  }
                  else if (sElementType == "MO_CONFIGURATION-BASE-VALUE_T")
                  {
                     retVal.m_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSTAScanEndTag);
                  }
                  else if (sElementType == "MO_DATA-VARIANT-CONFIG_T")
                  {
                     retVal.m_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSTAScanEndTag);
                  }
                  else if (sElementType == "MO_DATA-VARIANT_T")
                  {
                     retVal.m_STA = MO_DATA_VARIANT_T.FromXml(s, out bSTAScanEndTag);
                  }
                  else if (sElementType == "MO_CRITERION-VALUE_T")
                  {
                     retVal.m_STA = MO_CRITERION_VALUE_T.FromXml(s, out bSTAScanEndTag);
                  }
                  else if (sElementType == "MO_ENUM-TYPE-REF_T")
                  {
                     retVal.m_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bSTAScanEndTag);
                  }
                  else if (sElementType == "CONNECTION-POINT-REF_T")
                  {
                     retVal.m_STA = CONNECTION_POINT_REF_T.FromXml(s, out bSTAScanEndTag);
                  }
                  else if (sElementType == "RASTER-SETUP_T")
                  {
                     retVal.m_STA = RASTER_SETUP_T.FromXml(s, out bSTAScanEndTag);
                  }
                  if (bSTAScanEndTag)
                  {
                     // '</STA' is 5 characters; Ensure(6) includes the next character.
                     s.Ensure(6);
                     if (s.m_aw[s.m_dwIdx] != '<' ||
                          (*(UInt32*)(&(s.m_aw[s.m_dwIdx])) != (Convert.ToUInt32('<') | (Convert.ToUInt32('/') << 16)) ||
                           *(UInt32*)(&(s.m_aw[s.m_dwIdx + 2])) != (Convert.ToUInt32('S') | (Convert.ToUInt32('T') << 16)) ||
                           s.m_aw[s.m_dwIdx + 4] != 'A'))
                     {
                        s.SkipUnknownElements("STA");
                     }
                     // The index advances five characters whether or not SkipUnknownElements ran
                     // first.
                     s.m_dwIdx += 5;
                     if (s.m_aw[s.m_dwIdx] == '>')
                     {
                        s.m_dwIdx++;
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
                  // A missing STA aborts the parse with ElementNotOptional.
                  throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "STA");
               }
               s.m_nTOS--;
               s.m_nTOS++;
               // VER is required and holds plain content: attributes on it are skipped, and its
               // content is parsed as a 32-bit integer.
               s.m_asTagStack[s.m_nTOS] = "VER";
               s.Ensure(5);
               if (s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx + 1] == 'V' &&
                   *(UInt32*)(&(s.m_aw[s.m_dwIdx + 1])) == (Convert.ToUInt32('V') | (Convert.ToUInt32('E') << 16)) &&
                   s.m_aw[s.m_dwIdx + 3] == 'R' &&
                   s.bIsEndOfName(4))
               {
                  // SkipAttributes moves to the content, so that GetInt32 starts at the number.
                  s.m_dwIdx += 4;
                  s.SkipAttributes();
                  retVal.m_VER = (int)s.GetInt32();
                  s.Ensure(6);
                  // '</VER' is five characters. If something else is there, SkipUnknownElements
                  // runs first and the index still advances five.
                  if (s.m_aw[s.m_dwIdx] != '<' ||
                       (*(UInt32*)(&(s.m_aw[s.m_dwIdx])) != (Convert.ToUInt32('<') | (Convert.ToUInt32('/') << 16)) ||
                        *(UInt32*)(&(s.m_aw[s.m_dwIdx + 2])) != (Convert.ToUInt32('V') | (Convert.ToUInt32('E') << 16)) ||
                        s.m_aw[s.m_dwIdx + 4] != 'R'))
                  {
                     s.SkipUnknownElements("VER");
                  }
                  s.m_dwIdx += 5;
                  if (s.m_aw[s.m_dwIdx] == '>')
                  {
                     s.m_dwIdx++;
                  }
                  else
                  {
                     s.CloseTag();
                  }
                  s.SkipWhitespace();
               }
               else
               {
                  // A missing VER aborts the parse. The REV section follows directly and has the
                  // same rules.
                  throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "VER");
               }
               s.m_nTOS--;
               s.m_nTOS++;
               // REV is read exactly as VER is, with its own name, and is likewise required.
               s.m_asTagStack[s.m_nTOS] = "REV";
               s.Ensure(5);
               if (s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx + 1] == 'R' &&
                   *(UInt32*)(&(s.m_aw[s.m_dwIdx + 1])) == (Convert.ToUInt32('R') | (Convert.ToUInt32('E') << 16)) &&
                   s.m_aw[s.m_dwIdx + 3] == 'V' &&
                   s.bIsEndOfName(4))
               {
                  s.m_dwIdx += 4;
                  s.SkipAttributes();
                  retVal.m_REV = (int)s.GetInt32();
                  s.Ensure(6);
                  if (s.m_aw[s.m_dwIdx] != '<' ||
                       (*(UInt32*)(&(s.m_aw[s.m_dwIdx])) != (Convert.ToUInt32('<') | (Convert.ToUInt32('/') << 16)) ||
                        *(UInt32*)(&(s.m_aw[s.m_dwIdx + 2])) != (Convert.ToUInt32('R') | (Convert.ToUInt32('E') << 16)) ||
                        s.m_aw[s.m_dwIdx + 4] != 'V'))
                  {
                     s.SkipUnknownElements("REV");
                  }
                  s.m_dwIdx += 5;
                  if (s.m_aw[s.m_dwIdx] == '>')
                  {
                     s.m_dwIdx++;
                  }
                  else
                  {
                     s.CloseTag();
                  }
                  s.SkipWhitespace();
               }
               else
               {
                  throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "REV");
               }
               s.m_nTOS--;
               s.m_nTOS++;
               // CBY is optional. When '<CBY' is absent nothing is thrown and m_CBY stays null;
               // otherwise it is dispatched on type as STA is.
               s.m_asTagStack[s.m_nTOS] = "CBY";
               s.Ensure(5);
               if (s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx + 1] == 'C' &&
                   *(UInt32*)(&(s.m_aw[s.m_dwIdx + 1])) == (Convert.ToUInt32('C') | (Convert.ToUInt32('B') << 16)) &&
                   s.m_aw[s.m_dwIdx + 3] == 'Y' &&
                   s.bIsEndOfName(4))
               {
                  s.m_dwIdx += 4;
                  // Starts true and is overwritten only by the branch that runs, as for STA.
                  var bCBYScanEndTag = true;
                  var sElementType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                  if (sElementType == "DDX_REF_T")
                  {
                     retVal.m_CBY = DDX_REF_T.FromXml(s, out bCBYScanEndTag);
                  }
                  else if (sElementType == "MO_CT_T")
                  {
                     retVal.m_CBY = MO_CT_T.FromXml(s, out bCBYScanEndTag);
                  }
                  else if (sElementType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                  {
                     retVal.m_CBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bCBYScanEndTag);
                  }
                  else if (sElementType == "MO_ACTION-MEMBER-T")
                  {
                     retVal.m_CBY = MO_ACTION_MEMBER_T.FromXml(s, out bCBYScanEndTag);
                  }
                  else if (sElementType == "MO_CNT-ELEM-REF_T")
                  {
                     retVal.m_CBY = MO_CNT_ELEM_REF_T.FromXml(s, out bCBYScanEndTag);
                  }
                  else if (sElementType == "MO_CIP-CONFIGURATION_T")
                  {
                     retVal.m_CBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bCBYScanEndTag);
                  }
                  else if (sElementType == "MO_CONFIGURATION-BASE-VALUE_T")
                  {
                     retVal.m_CBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bCBYScanEndTag);
                  }
                  else if (sElementType == "MO_DATA-VARIANT-CONFIG_T")
                  {
                     retVal.m_CBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bCBYScanEndTag);
                  }
                  else if (sElementType == "MO_DATA-VARIANT_T")
                  {
                     retVal.m_CBY = MO_DATA_VARIANT_T.FromXml(s, out bCBYScanEndTag);
                  }
                  else if (sElementType == "MO_CRITERION-VALUE_T")
                  {
                     retVal.m_CBY = MO_CRITERION_VALUE_T.FromXml(s, out bCBYScanEndTag);
                  }
                  else if (sElementType == "MO_ENUM-TYPE-REF_T")
                  {
                     retVal.m_CBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bCBYScanEndTag);
                  }
                  else if (sElementType == "CONNECTION-POINT-REF_T")
                  {
                     retVal.m_CBY = CONNECTION_POINT_REF_T.FromXml(s, out bCBYScanEndTag);
                  }
                  else if (sElementType == "RASTER-SETUP_T")
                  {
                     retVal.m_CBY = RASTER_SETUP_T.FromXml(s, out bCBYScanEndTag);
                  }
                  // Closing tag '</CBY', five characters, is checked only when the chosen parser
                  // reports that one remains.
                  if (bCBYScanEndTag)
                  {
                     s.Ensure(6);
                     if (s.m_aw[s.m_dwIdx] != '<' ||
                          (*(UInt32*)(&(s.m_aw[s.m_dwIdx])) != (Convert.ToUInt32('<') | (Convert.ToUInt32('/') << 16)) ||
                           *(UInt32*)(&(s.m_aw[s.m_dwIdx + 2])) != (Convert.ToUInt32('C') | (Convert.ToUInt32('B') << 16)) ||
                           s.m_aw[s.m_dwIdx + 4] != 'Y'))
                     {
                        s.SkipUnknownElements("CBY");
                     }
                     s.m_dwIdx += 5;
                     if (s.m_aw[s.m_dwIdx] == '>')
                     {
                        s.m_dwIdx++;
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
               s.m_nTOS--;
               s.m_nTOS++;
               // CTM is optional text read with GetString. When it is absent, m_CTM stays null and
               // ToXml omits it.
               s.m_asTagStack[s.m_nTOS] = "CTM";
               s.Ensure(5);
               if (s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx + 1] == 'C' &&
                   *(UInt32*)(&(s.m_aw[s.m_dwIdx + 1])) == (Convert.ToUInt32('C') | (Convert.ToUInt32('T') << 16)) &&
                   s.m_aw[s.m_dwIdx + 3] == 'M' &&
                   s.bIsEndOfName(4))
               {
                  s.m_dwIdx += 4;
                  s.SkipAttributes();
                  // Attributes on CTM were skipped first, so only the element's content is stored.
                  retVal.m_CTM = s.GetString();
                  s.Ensure(6);
                  if (s.m_aw[s.m_dwIdx] != '<' ||
                       (*(UInt32*)(&(s.m_aw[s.m_dwIdx])) != (Convert.ToUInt32('<') | (Convert.ToUInt32('/') << 16)) ||
                        *(UInt32*)(&(s.m_aw[s.m_dwIdx + 2])) != (Convert.ToUInt32('C') | (Convert.ToUInt32('T') << 16)) ||
                        s.m_aw[s.m_dwIdx + 4] != 'M'))
                  {
                     s.SkipUnknownElements("CTM");
                  }
                  s.m_dwIdx += 5;
                  if (s.m_aw[s.m_dwIdx] == '>')
                  {
                     s.m_dwIdx++;
                  }
                  else
                  {
                     s.CloseTag();
                  }
                  s.SkipWhitespace();
               }
               s.m_nTOS--;
               s.m_nTOS++;
               // UBY mirrors CBY: it is optional, uses the same thirteen-name type dispatch, and
               // has the same five-character closing check.
               s.m_asTagStack[s.m_nTOS] = "UBY";
               s.Ensure(5);
               if (s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx + 1] == 'U' &&
                   *(UInt32*)(&(s.m_aw[s.m_dwIdx + 1])) == (Convert.ToUInt32('U') | (Convert.ToUInt32('B') << 16)) &&
                   s.m_aw[s.m_dwIdx + 3] == 'Y' &&
                   s.bIsEndOfName(4))
               {
                  s.m_dwIdx += 4;
                  var bUBYScanEndTag = true;
                  var sElementType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                  if (sElementType == "DDX_REF_T")
                  {
                     retVal.m_UBY = DDX_REF_T.FromXml(s, out bUBYScanEndTag);
                  }
                  else if (sElementType == "MO_CT_T")
                  {
                     retVal.m_UBY = MO_CT_T.FromXml(s, out bUBYScanEndTag);
                  }
                  else if (sElementType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                  {
                     retVal.m_UBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bUBYScanEndTag);
                  }
                  else if (sElementType == "MO_ACTION-MEMBER-T")
                  {
                     retVal.m_UBY = MO_ACTION_MEMBER_T.FromXml(s, out bUBYScanEndTag);
                  }
                  else if (sElementType == "MO_CNT-ELEM-REF_T")
                  {
                     retVal.m_UBY = MO_CNT_ELEM_REF_T.FromXml(s, out bUBYScanEndTag);
                  }
                  else if (sElementType == "MO_CIP-CONFIGURATION_T")
                  {
                     retVal.m_UBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bUBYScanEndTag);
                  }
                  else if (sElementType == "MO_CONFIGURATION-BASE-VALUE_T")
                  {
                     retVal.m_UBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bUBYScanEndTag);
                  }
                  else if (sElementType == "MO_DATA-VARIANT-CONFIG_T")
                  {
                     retVal.m_UBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bUBYScanEndTag);
                  }
                  else if (sElementType == "MO_DATA-VARIANT_T")
                  {
                     retVal.m_UBY = MO_DATA_VARIANT_T.FromXml(s, out bUBYScanEndTag);
                  }
                  else if (sElementType == "MO_CRITERION-VALUE_T")
                  {
                     retVal.m_UBY = MO_CRITERION_VALUE_T.FromXml(s, out bUBYScanEndTag);
                  }
                  else if (sElementType == "MO_ENUM-TYPE-REF_T")
                  {
                     retVal.m_UBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bUBYScanEndTag);
                  }
                  else if (sElementType == "CONNECTION-POINT-REF_T")
                  {
                     retVal.m_UBY = CONNECTION_POINT_REF_T.FromXml(s, out bUBYScanEndTag);
                  }
                  else if (sElementType == "RASTER-SETUP_T")
                  {
                     retVal.m_UBY = RASTER_SETUP_T.FromXml(s, out bUBYScanEndTag);
                  }
                  if (bUBYScanEndTag)
                  {
                     s.Ensure(6);
                     if (s.m_aw[s.m_dwIdx] != '<' ||
                          (*(UInt32*)(&(s.m_aw[s.m_dwIdx])) != (Convert.ToUInt32('<') | (Convert.ToUInt32('/') << 16)) ||
                           *(UInt32*)(&(s.m_aw[s.m_dwIdx + 2])) != (Convert.ToUInt32('U') | (Convert.ToUInt32('B') << 16)) ||
                           s.m_aw[s.m_dwIdx + 4] != 'Y'))
                     {
                        s.SkipUnknownElements("UBY");
                     }
                     s.m_dwIdx += 5;
                     if (s.m_aw[s.m_dwIdx] == '>')
                     {
                        s.m_dwIdx++;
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
               s.m_nTOS--;
               s.m_nTOS++;
               // UTM mirrors CTM: optional text, attributes skipped, and a five-character closing
               // name.
               s.m_asTagStack[s.m_nTOS] = "UTM";
               s.Ensure(5);
               if (s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx + 1] == 'U' &&
                   *(UInt32*)(&(s.m_aw[s.m_dwIdx + 1])) == (Convert.ToUInt32('U') | (Convert.ToUInt32('T') << 16)) &&
                   s.m_aw[s.m_dwIdx + 3] == 'M' &&
                   s.bIsEndOfName(4))
               {
                  s.m_dwIdx += 4;
                  s.SkipAttributes();
                  retVal.m_UTM = s.GetString();
                  s.Ensure(6);
                  if (s.m_aw[s.m_dwIdx] != '<' ||
                       (*(UInt32*)(&(s.m_aw[s.m_dwIdx])) != (Convert.ToUInt32('<') | (Convert.ToUInt32('/') << 16)) ||
                        *(UInt32*)(&(s.m_aw[s.m_dwIdx + 2])) != (Convert.ToUInt32('U') | (Convert.ToUInt32('T') << 16)) ||
                        s.m_aw[s.m_dwIdx + 4] != 'M'))
                  {
                     s.SkipUnknownElements("UTM");
                  }
                  s.m_dwIdx += 5;
                  if (s.m_aw[s.m_dwIdx] == '>')
                  {
                     s.m_dwIdx++;
                  }
                  else
                  {
                     s.CloseTag();
                  }
                  s.SkipWhitespace();
               }
               s.m_nTOS--;
               s.m_nTOS++;
               // '<PRE_STA' is 8 characters, and Ensure(9) adds the name-end character. Its
               // closing '</PRE_STA' is 9 characters, which is why Ensure(10) is used there.
               s.m_asTagStack[s.m_nTOS] = "PRE_STA";
               s.Ensure(9);
               if (s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx + 1] == 'P' &&
                   ((*(UInt32*)(&(s.m_aw[s.m_dwIdx + 1])) == (Convert.ToUInt32('P') | (Convert.ToUInt32('R') << 16))) &&
                     (*(UInt32*)(&(s.m_aw[s.m_dwIdx + 3])) == (Convert.ToUInt32('E') | (Convert.ToUInt32('_') << 16)) &&
                      *(UInt32*)(&(s.m_aw[s.m_dwIdx + 5])) == (Convert.ToUInt32('S') | (Convert.ToUInt32('T') << 16))) &&
                     s.m_aw[s.m_dwIdx + 7] == 'A') &&
                   s.bIsEndOfName(8))
               {
                  s.m_dwIdx += 8;
                  var bPRE_STAScanEndTag = true;
                  // Same default name, table and thirteen-way dispatch as STA, with the result
                  // stored in m_PRE_STA.
                  var sElementType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                  if (sElementType == "DDX_REF_T")
                  {
                     retVal.m_PRE_STA = DDX_REF_T.FromXml(s, out bPRE_STAScanEndTag);
                  }
                  else if (sElementType == "MO_CT_T")
                  {
                     retVal.m_PRE_STA = MO_CT_T.FromXml(s, out bPRE_STAScanEndTag);
                  }
                  else if (sElementType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                  {
                     retVal.m_PRE_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bPRE_STAScanEndTag);
                  }
                  else if (sElementType == "MO_ACTION-MEMBER-T")
                  {
                     retVal.m_PRE_STA = MO_ACTION_MEMBER_T.FromXml(s, out bPRE_STAScanEndTag);
                  }
                  else if (sElementType == "MO_CNT-ELEM-REF_T")
                  {
                     retVal.m_PRE_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bPRE_STAScanEndTag);
                  }
                  else if (sElementType == "MO_CIP-CONFIGURATION_T")
                  {
                     retVal.m_PRE_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bPRE_STAScanEndTag);
                  }
                  else if (sElementType == "MO_CONFIGURATION-BASE-VALUE_T")
                  {
                     retVal.m_PRE_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bPRE_STAScanEndTag);
                  }
                  else if (sElementType == "MO_DATA-VARIANT-CONFIG_T")
                  {
                     retVal.m_PRE_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bPRE_STAScanEndTag);
                  }
                  else if (sElementType == "MO_DATA-VARIANT_T")
                  {
                     retVal.m_PRE_STA = MO_DATA_VARIANT_T.FromXml(s, out bPRE_STAScanEndTag);
                  }
                  else if (sElementType == "MO_CRITERION-VALUE_T")
                  {
                     retVal.m_PRE_STA = MO_CRITERION_VALUE_T.FromXml(s, out bPRE_STAScanEndTag);
                  }
                  else if (sElementType == "MO_ENUM-TYPE-REF_T")
                  {
                     retVal.m_PRE_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bPRE_STAScanEndTag);
                  }
                  else if (sElementType == "CONNECTION-POINT-REF_T")
                  {
                     retVal.m_PRE_STA = CONNECTION_POINT_REF_T.FromXml(s, out bPRE_STAScanEndTag);
                  }
                  else if (sElementType == "RASTER-SETUP_T")
                  {
                     retVal.m_PRE_STA = RASTER_SETUP_T.FromXml(s, out bPRE_STAScanEndTag);
                  }
                  if (bPRE_STAScanEndTag)
                  {
                     s.Ensure(10);
                     if (s.m_aw[s.m_dwIdx] != '<' ||
                          (*(UInt32*)(&(s.m_aw[s.m_dwIdx])) != (Convert.ToUInt32('<') | (Convert.ToUInt32('/') << 16)) ||
                           *(UInt32*)(&(s.m_aw[s.m_dwIdx + 2])) != (Convert.ToUInt32('P') | (Convert.ToUInt32('R') << 16)) ||
                           *(UInt32*)(&(s.m_aw[s.m_dwIdx + 4])) != (Convert.ToUInt32('E') | (Convert.ToUInt32('_') << 16)) ||
                           *(UInt32*)(&(s.m_aw[s.m_dwIdx + 6])) != (Convert.ToUInt32('S') | (Convert.ToUInt32('T') << 16)) ||
                           s.m_aw[s.m_dwIdx + 8] != 'A'))
                     {
                        s.SkipUnknownElements("PRE_STA");
                     }
                     // Advances the nine characters of '</PRE_STA' before handling '>'.
                     s.m_dwIdx += 9;
                     if (s.m_aw[s.m_dwIdx] == '>')
                     {
                        s.m_dwIdx++;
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
               s.m_nTOS--;
               s.m_nTOS++;
               // REM repeats. Each entry is a DDX_ML_STRING_T, and the list stays null if none
               // occur.
               s.m_asTagStack[s.m_nTOS] = "REM";
               for (; ; )
               {
                  s.Ensure(5);
                  if (s.m_aw[s.m_dwIdx] != '<' ||
                       s.m_aw[s.m_dwIdx + 1] != 'R' ||
                       (*(UInt32*)(&(s.m_aw[s.m_dwIdx + 1])) != (Convert.ToUInt32('R') | (Convert.ToUInt32('E') << 16)) ||
                        s.m_aw[s.m_dwIdx + 3] != 'M') ||
                       !s.bIsEndOfName(4))
                  {
                     break;
                  }
                  // Moves past '<REM' (4 characters) so that DDX_ML_STRING_T.FromXml sees
                  // attributes or '>'.
                  s.m_dwIdx += 4;
                  if (retVal.m_REM == null)
                  {
                     retVal.m_REM = new List<DDX_ML_STRING_T>();
                  }
                  retVal.m_REM.Add(DDX_ML_STRING_T.FromXml(s, out bool bREMScanEndTag));
                  if (bREMScanEndTag)
                  {
                     s.Ensure(6);
                     if (s.m_aw[s.m_dwIdx] != '<' ||
                          (*(UInt32*)(&(s.m_aw[s.m_dwIdx])) != (Convert.ToUInt32('<') | (Convert.ToUInt32('/') << 16)) ||
                           *(UInt32*)(&(s.m_aw[s.m_dwIdx + 2])) != (Convert.ToUInt32('R') | (Convert.ToUInt32('E') << 16)) ||
                           s.m_aw[s.m_dwIdx + 4] != 'M'))
                     {
                        s.SkipUnknownElements("REM");
                     }
                     // '</REM' is five characters, matching Ensure(6) above plus one.
                     s.m_dwIdx += 5;
                     if (s.m_aw[s.m_dwIdx] == '>')
                     {
                        s.m_dwIdx++;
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
               if (retVal.m_REM != null)
               {
                  retVal.m_REM.TrimExcess();
               }
               s.m_nTOS--;
               s.m_nTOS++;
               // ASAM-SDGS is optional and occurs once. '<ASAM-SDGS' is 10 characters and
               // Ensure(11) adds the name-end character.
               s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
               s.Ensure(11);
               if (s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx + 1] == 'A' &&
                   ((*(UInt32*)(&(s.m_aw[s.m_dwIdx + 1])) == (Convert.ToUInt32('A') | (Convert.ToUInt32('S') << 16))) &&
                     *(UInt32*)(&(s.m_aw[s.m_dwIdx + 3])) == (Convert.ToUInt32('A') | (Convert.ToUInt32('M') << 16)) &&
                     *(UInt32*)(&(s.m_aw[s.m_dwIdx + 5])) == (Convert.ToUInt32('-') | (Convert.ToUInt32('S') << 16)) &&
                     *(UInt32*)(&(s.m_aw[s.m_dwIdx + 7])) == (Convert.ToUInt32('D') | (Convert.ToUInt32('G') << 16)) &&
                     s.m_aw[s.m_dwIdx + 9] == 'S') &&
                   s.bIsEndOfName(10))
               {
                  s.m_dwIdx += 10;
                  bool bASAM_SDGSScanEndTag;
                  // The closing '</ASAM-SDGS' is 11 characters and is handled only when
                  // ASAM_SDGS.FromXml reports that one remains.
                  retVal.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bASAM_SDGSScanEndTag);
                  if (bASAM_SDGSScanEndTag)
                  {
                     s.Ensure(12);
                     if (s.m_aw[s.m_dwIdx] != '<' ||
                          (*(UInt32*)(&(s.m_aw[s.m_dwIdx])) != (Convert.ToUInt32('<') | (Convert.ToUInt32('/') << 16)) ||
                           *(UInt32*)(&(s.m_aw[s.m_dwIdx + 2])) != (Convert.ToUInt32('A') | (Convert.ToUInt32('S') << 16)) ||
                           *(UInt32*)(&(s.m_aw[s.m_dwIdx + 4])) != (Convert.ToUInt32('A') | (Convert.ToUInt32('M') << 16)) ||
                           *(UInt32*)(&(s.m_aw[s.m_dwIdx + 6])) != (Convert.ToUInt32('-') | (Convert.ToUInt32('S') << 16)) ||
                           *(UInt32*)(&(s.m_aw[s.m_dwIdx + 8])) != (Convert.ToUInt32('D') | (Convert.ToUInt32('G') << 16)) ||
                           s.m_aw[s.m_dwIdx + 10] != 'S'))
                     {
                        s.SkipUnknownElements("ASAM-SDGS");
                     }
                     s.m_dwIdx += 11;
                     if (s.m_aw[s.m_dwIdx] == '>')
                     {
                        s.m_dwIdx++;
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
               s.m_nTOS--;
               s.m_nTOS++;
               // CT repeats. Its opening test reads the 'C','T' pair at idx+1 with no separate
               // first-character pretest, and each entry is always parsed as MO_CT_T, without type
               // dispatch.
               s.m_asTagStack[s.m_nTOS] = "CT";
               for (; ; )
               {
                  s.Ensure(4);
                  if (s.m_aw[s.m_dwIdx] != '<' ||
                       (*(UInt32*)(&(s.m_aw[s.m_dwIdx + 1])) != (Convert.ToUInt32('C') | (Convert.ToUInt32('T') << 16)) ||
                       !s.bIsEndOfName(3)))
                  {
                     break;
                  }
                  s.m_dwIdx += 3;
                  if (retVal.m_CT == null)
                  {
                     retVal.m_CT = new List<MO_CT_T>();
                  }
                  retVal.m_CT.Add(MO_CT_T.FromXml(s, out bool bCTScanEndTag));
                  if (bCTScanEndTag)
                  {
                     s.Ensure(5);
                     // The '</' pair alone covers the '<' here. '</CT' is 4 characters, and the
                     // index advances four.
                     if (*(UInt32*)(&(s.m_aw[s.m_dwIdx])) != (Convert.ToUInt32('<') | (Convert.ToUInt32('/') << 16)) ||
                          *(UInt32*)(&(s.m_aw[s.m_dwIdx + 2])) != (Convert.ToUInt32('C') | (Convert.ToUInt32('T') << 16)))
                     {
                        s.SkipUnknownElements("CT");
                     }
                     s.m_dwIdx += 4;
                     if (s.m_aw[s.m_dwIdx] == '>')
                     {
                        s.m_dwIdx++;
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
               if (retVal.m_CT != null)
               {
                  // Trimmed once the run of CT elements ends; the list stays null when there were
                  // none.
                  retVal.m_CT.TrimExcess();
               }
               s.m_nTOS--;
               s.m_nTOS++;
               // MEMBER entries fill this class's own list. '<MEMBER' is 7 characters, and
               // Ensure(8) adds the name-end character.
               s.m_asTagStack[s.m_nTOS] = "MEMBER";
               for (; ; )
               {
                  s.Ensure(8);
                  if (s.m_aw[s.m_dwIdx] != '<' ||
                       s.m_aw[s.m_dwIdx + 1] != 'M' ||
                       ((*(UInt32*)(&(s.m_aw[s.m_dwIdx + 1])) != (Convert.ToUInt32('M') | (Convert.ToUInt32('E') << 16))) ||
                         *(UInt32*)(&(s.m_aw[s.m_dwIdx + 3])) != (Convert.ToUInt32('M') | (Convert.ToUInt32('B') << 16)) ||
                         *(UInt32*)(&(s.m_aw[s.m_dwIdx + 5])) != (Convert.ToUInt32('E') | (Convert.ToUInt32('R') << 16))) ||
                       !s.bIsEndOfName(7))
                  {
                     break;
                  }
                  s.m_dwIdx += 7;
                  if (retVal.m_MEMBER == null)
                  {
                     retVal.m_MEMBER = new List<MO_ACTION_MEMBER_T>();
                  }
                  // Each member is parsed directly as MO_ACTION_MEMBER_T, with no type dispatch,
                  // and added in document order.
                  retVal.m_MEMBER.Add(MO_ACTION_MEMBER_T.FromXml(s, out bool bMEMBERScanEndTag));
                  if (bMEMBERScanEndTag)
                  {
                     // '</MEMBER' is 8 characters; Ensure(9) includes the '>' or other character
                     // after it.
                     s.Ensure(9);
                     if (s.m_aw[s.m_dwIdx] != '<' ||
                          (*(UInt32*)(&(s.m_aw[s.m_dwIdx])) != (Convert.ToUInt32('<') | (Convert.ToUInt32('/') << 16)) ||
                           *(UInt32*)(&(s.m_aw[s.m_dwIdx + 2])) != (Convert.ToUInt32('M') | (Convert.ToUInt32('E') << 16)) ||
                           *(UInt32*)(&(s.m_aw[s.m_dwIdx + 4])) != (Convert.ToUInt32('M') | (Convert.ToUInt32('B') << 16)) ||
                           *(UInt32*)(&(s.m_aw[s.m_dwIdx + 6])) != (Convert.ToUInt32('E') | (Convert.ToUInt32('R') << 16))))
                     {
                        s.SkipUnknownElements("MEMBER");
                     }
                     s.m_dwIdx += 8;
                     if (s.m_aw[s.m_dwIdx] == '>')
                     {
                        s.m_dwIdx++;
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
               if (retVal.m_MEMBER != null)
               {
                  // Trimmed once the consecutive MEMBER elements end. Only then does ToXml see the
                  // final list.
                  retVal.m_MEMBER.TrimExcess();
               }
               s.m_nTOS--;
               s.m_nTOS++;
               // INTERFACE is optional text. When it is absent, m_INTERFACE stays null and ToXml
               // writes nothing.
               s.m_asTagStack[s.m_nTOS] = "INTERFACE";
               s.Ensure(11);
               if (s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx + 1] == 'I' &&
                   ((*(UInt32*)(&(s.m_aw[s.m_dwIdx + 1])) == (Convert.ToUInt32('I') | (Convert.ToUInt32('N') << 16))) &&
                    *(UInt32*)(&(s.m_aw[s.m_dwIdx + 3])) == (Convert.ToUInt32('T') | (Convert.ToUInt32('E') << 16)) &&
                    *(UInt32*)(&(s.m_aw[s.m_dwIdx + 5])) == (Convert.ToUInt32('R') | (Convert.ToUInt32('F') << 16)) &&
                    *(UInt32*)(&(s.m_aw[s.m_dwIdx + 7])) == (Convert.ToUInt32('A') | (Convert.ToUInt32('C') << 16)) &&
                    s.m_aw[s.m_dwIdx + 9] == 'E') &&
                   s.bIsEndOfName(10))
               {
                  s.m_dwIdx += 10;
                  s.SkipAttributes();
                  retVal.m_INTERFACE = s.GetString();
                  // '</INTERFACE' is 11 characters, and Ensure(12) adds one more; the index
                  // advances 11 below.
                  s.Ensure(12);
                  if (s.m_aw[s.m_dwIdx] != '<' ||
                       (*(UInt32*)(&(s.m_aw[s.m_dwIdx])) != (Convert.ToUInt32('<') | (Convert.ToUInt32('/') << 16)) ||
                        *(UInt32*)(&(s.m_aw[s.m_dwIdx + 2])) != (Convert.ToUInt32('I') | (Convert.ToUInt32('N') << 16)) ||
                        *(UInt32*)(&(s.m_aw[s.m_dwIdx + 4])) != (Convert.ToUInt32('T') | (Convert.ToUInt32('E') << 16)) ||
                        *(UInt32*)(&(s.m_aw[s.m_dwIdx + 6])) != (Convert.ToUInt32('R') | (Convert.ToUInt32('F') << 16)) ||
                        *(UInt32*)(&(s.m_aw[s.m_dwIdx + 8])) != (Convert.ToUInt32('A') | (Convert.ToUInt32('C') << 16)) ||
                        s.m_aw[s.m_dwIdx + 10] != 'E'))
                  {
                     s.SkipUnknownElements("INTERFACE");
                  }
                  s.m_dwIdx += 11;
                  if (s.m_aw[s.m_dwIdx] == '>')
                  {
                     s.m_dwIdx++;
                  }
                  else
                  {
                     s.CloseTag();
                  }
                  s.SkipWhitespace();
               }
               s.m_nTOS--;
               s.m_nTOS++;
               // CHANGE-REQUEST repeats and each entry is polymorphic. '<CHANGE-REQUEST' is 15
               // characters, and Ensure(16) adds the name-end character.
               s.m_asTagStack[s.m_nTOS] = "CHANGE-REQUEST";
               for (; ; )
               {
                  s.Ensure(16);
                  if (s.m_aw[s.m_dwIdx] != '<' ||
                       s.m_aw[s.m_dwIdx + 1] != 'C' ||
                       ((*(UInt32*)(&(s.m_aw[s.m_dwIdx + 1])) != (Convert.ToUInt32('C') | (Convert.ToUInt32('H') << 16))) ||
                        (*(UInt32*)(&(s.m_aw[s.m_dwIdx + 3])) != (Convert.ToUInt32('A') | (Convert.ToUInt32('N') << 16)) ||
                         *(UInt32*)(&(s.m_aw[s.m_dwIdx + 5])) != (Convert.ToUInt32('G') | (Convert.ToUInt32('E') << 16))) ||
                       (*(UInt32*)(&(s.m_aw[s.m_dwIdx + 7])) != (Convert.ToUInt32('-') | (Convert.ToUInt32('R') << 16)) ||
                        *(UInt32*)(&(s.m_aw[s.m_dwIdx + 9])) != (Convert.ToUInt32('E') | (Convert.ToUInt32('Q') << 16)) ||
                        *(UInt32*)(&(s.m_aw[s.m_dwIdx + 11])) != (Convert.ToUInt32('U') | (Convert.ToUInt32('E') << 16)) ||
                        *(UInt32*)(&(s.m_aw[s.m_dwIdx + 13])) != (Convert.ToUInt32('S') | (Convert.ToUInt32('T') << 16)))) ||
                       !s.bIsEndOfName(15))
                  {
                     break;
                  }
                  // Moves past '<CHANGE-REQUEST' so that GetXmlType and the chosen FromXml start
                  // at the element's attributes.
                  s.m_dwIdx += 15;
                  if (retVal.m_CHANGE_REQUEST == null)
                  {
                     retVal.m_CHANGE_REQUEST = new List<DDX_REF_T>();
                  }
                  // Reset to true for every entry. Only the branch that runs overwrites it.
                  var bCHANGE_REQUESTScanEndTag = true;
                  // This chain tests sixteen names, adding MO_IF-ELEM-REF_T,
                  // MO_CONFIGURATION-VALUE_T and MO_CONTAINER-SPECIFIC-VALUE_T to the thirteen
                  // used for STA. Each result is cast to DDX_REF_T before it is added.
                  var sElementType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                  // When no branch matches, nothing is added, so the list can hold fewer entries
                  // than the input has CHANGE-REQUEST elements.
                  if (sElementType == "DDX_REF_T")
                  {
                     retVal.m_CHANGE_REQUEST.Add(DDX_REF_T.FromXml(s, out bCHANGE_REQUESTScanEndTag));
                  }
                  else if (sElementType == "MO_CT_T")
                  {
                     retVal.m_CHANGE_REQUEST.Add((DDX_REF_T)MO_CT_T.FromXml(s, out bCHANGE_REQUESTScanEndTag));
                  }
                  else if (sElementType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                  {
                     retVal.m_CHANGE_REQUEST.Add((DDX_REF_T)MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bCHANGE_REQUESTScanEndTag));
                  }
                  else if (sElementType == "MO_ACTION-MEMBER-T")
                  {
                     retVal.m_CHANGE_REQUEST.Add((DDX_REF_T)MO_ACTION_MEMBER_T.FromXml(s, out bCHANGE_REQUESTScanEndTag));
                  }
                  else if (sElementType == "MO_CNT-ELEM-REF_T")
                  {
                     retVal.m_CHANGE_REQUEST.Add((DDX_REF_T)MO_CNT_ELEM_REF_T.FromXml(s, out bCHANGE_REQUESTScanEndTag));
                  }
                  else if (sElementType == "MO_IF-ELEM-REF_T")
                  {
                     retVal.m_CHANGE_REQUEST.Add((DDX_REF_T)MO_IF_ELEM_REF_T.FromXml(s, out bCHANGE_REQUESTScanEndTag));
                  }
                  else if (sElementType == "MO_CIP-CONFIGURATION_T")
                  {
                     retVal.m_CHANGE_REQUEST.Add((DDX_REF_T)MO_CIP_CONFIGURATION_T.FromXml(s, out bCHANGE_REQUESTScanEndTag));
                  }
                  else if (sElementType == "MO_CONFIGURATION-BASE-VALUE_T")
                  {
                     retVal.m_CHANGE_REQUEST.Add((DDX_REF_T)MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bCHANGE_REQUESTScanEndTag));
                  }
                  else if (sElementType == "MO_CONFIGURATION-VALUE_T")
                  {
                     retVal.m_CHANGE_REQUEST.Add((DDX_REF_T)MO_CONFIGURATION_VALUE_T.FromXml(s, out bCHANGE_REQUESTScanEndTag));
                  }
                  else if (sElementType == "MO_CONTAINER-SPECIFIC-VALUE_T")
                  {
                     retVal.m_CHANGE_REQUEST.Add((DDX_REF_T)MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bCHANGE_REQUESTScanEndTag));
                  }
                  else if (sElementType == "MO_DATA-VARIANT-CONFIG_T")
                  {
                     retVal.m_CHANGE_REQUEST.Add((DDX_REF_T)MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bCHANGE_REQUESTScanEndTag));
                  }
                  else if (sElementType == "MO_DATA-VARIANT_T")
                  {
                     retVal.m_CHANGE_REQUEST.Add((DDX_REF_T)MO_DATA_VARIANT_T.FromXml(s, out bCHANGE_REQUESTScanEndTag));
                  }
                  else if (sElementType == "MO_CRITERION-VALUE_T")
                  {
                     retVal.m_CHANGE_REQUEST.Add((DDX_REF_T)MO_CRITERION_VALUE_T.FromXml(s, out bCHANGE_REQUESTScanEndTag));
                  }
                  else if (sElementType == "MO_ENUM-TYPE-REF_T")
                  {
                     retVal.m_CHANGE_REQUEST.Add((DDX_REF_T)MO_ENUM_TYPE_REF_T.FromXml(s, out bCHANGE_REQUESTScanEndTag));
                  }
                  else if (sElementType == "CONNECTION-POINT-REF_T")
                  {
                     retVal.m_CHANGE_REQUEST.Add((DDX_REF_T)CONNECTION_POINT_REF_T.FromXml(s, out bCHANGE_REQUESTScanEndTag));
                  }
                  else if (sElementType == "RASTER-SETUP_T")
                  {
                     retVal.m_CHANGE_REQUEST.Add((DDX_REF_T)RASTER_SETUP_T.FromXml(s, out bCHANGE_REQUESTScanEndTag));
                  }
                  if (bCHANGE_REQUESTScanEndTag)
                  {
                     // '</CHANGE-REQUEST' is 16 characters; Ensure(17) adds the character after
                     // it.
                     s.Ensure(17);
                     if (*(UInt32*)(&(s.m_aw[s.m_dwIdx])) != (Convert.ToUInt32('<') | (Convert.ToUInt32('/') << 16)) ||
                         (*(UInt32*)(&(s.m_aw[s.m_dwIdx + 2])) != (Convert.ToUInt32('C') | (Convert.ToUInt32('H') << 16)) ||
                          *(UInt32*)(&(s.m_aw[s.m_dwIdx + 4])) != (Convert.ToUInt32('A') | (Convert.ToUInt32('N') << 16)) ||
                          *(UInt32*)(&(s.m_aw[s.m_dwIdx + 6])) != (Convert.ToUInt32('G') | (Convert.ToUInt32('E') << 16)) ||
                          *(UInt32*)(&(s.m_aw[s.m_dwIdx + 8])) != (Convert.ToUInt32('-') | (Convert.ToUInt32('R') << 16)) ||
                          *(UInt32*)(&(s.m_aw[s.m_dwIdx + 10])) != (Convert.ToUInt32('E') | (Convert.ToUInt32('Q') << 16)) ||
                          *(UInt32*)(&(s.m_aw[s.m_dwIdx + 12])) != (Convert.ToUInt32('U') | (Convert.ToUInt32('E') << 16)) ||
                          *(UInt32*)(&(s.m_aw[s.m_dwIdx + 14])) != (Convert.ToUInt32('S') | (Convert.ToUInt32('T') << 16))))
                     {
                        s.SkipUnknownElements("CHANGE-REQUEST");
                     }
                     s.m_dwIdx += 16;
                     if (s.m_aw[s.m_dwIdx] == '>')
                     {
                        s.m_dwIdx++;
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
               // Trimmed once the run of CHANGE-REQUEST elements ends.
               if (retVal.m_CHANGE_REQUEST != null)
               {
                  retVal.m_CHANGE_REQUEST.TrimExcess();
               }

               // Pops the slot pushed before SHORT-NAME. It sits inside the bScanEndTag branch,
               // which matches where the push happened, so the stack depth on return equals the
               // depth on entry.
               s.m_nTOS--;
            }
            // Optional fields whose elements were absent are left null. bScanEndTag was set before
            // the children were read, so the caller knows whether a closing tag remains.
            return retVal;
         }
      }
      #endregion
      #endregion
   }
}
