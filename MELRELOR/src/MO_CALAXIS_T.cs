/*
 * Converts a MO_CALAXIS_T object to XML text and back. ToXml writes a start tag with an optional
 * xsi:type, optional DDID, DDVID and UUID attributes and an ID attribute, then writes each present
 * child field in one fixed sequence and closes the tag. FromXml does the reverse. It reads the
 * attributes in any order into a new object and rejects duplicates and a missing ID. It then walks
 * the same child sequence with a character-by-character matcher over the scanner's buffer,
 * requiring STA, VER and REV and treating every other child as optional or repeatable. The reader
 * tests each child only once and in that order, so the two methods must keep the same sequence.
 */
using System; // Attribute
using System.Text; // StringBuilder
using System.Collections.Generic; // List<>
using System.Collections; // Hastable
using System.IO; // MemoryStream

namespace MELRELOR
{
   /// <summary>
   /// Adds XML reading and writing to MO_INSTR_T. FromXml fills the object's fields and ToXml
   /// writes them back. Reference-valued children are built by whichever class matches the type
   /// name the scanner reports.
   /// </summary>
   public class MO_CALAXIS_T : MO_INSTR_T
   {

      /// <summary>
      /// Appends this object as an element named sTag. sType is the type the caller declares for
      /// that position; when it is anything other than MO_CALAXIS_T, the concrete type is added as
      /// xsi:type so that a reader can choose the right class. Each child is appended by its own
      /// ToXml call, which gets the child's tag name and, for reference children, the declared base
      /// type DDX_REF_T.
      /// </summary>
      internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
      {
         // Upper bound on the length of the start tag, reserved before the InternalAppend calls
         // below. The UUID and ID lengths count eight units per character and the other terms are
         // fixed allowances. Example: a 7-character sTag, a 36-character UUID and a 10-character
         // ID give 5+7+8+30+9+30+8+288+6+80+12+12 = 495. A null UUID or ID adds 0 for its length
         // term.
         int iMaxLen = 5 + sTag.Length + 8 + 30 + 9 + 30 + 8 + (m_UUID == null ? 0 : m_UUID.Length * 8) + 6 + (m_ID == null ? 0 : m_ID.Length * 8) + 12 + 12;
         // The start tag is written with InternalAppend only after this reservation. The closing
         // tag gets its own Ensure at the end, because the children in between write through
         // Append and ToXml calls that can use the reserved space.
         sbXml.Ensure((uint)iMaxLen);
         sbXml.InternalAppend('<');
         sbXml.InternalAppend(sTag);
         // This is a plain string comparison. A caller that passes exactly MO_CALAXIS_T gets a
         // bare tag, and any other declared type, such as a base type, gets
         // xsi:type="MO_CALAXIS_T".
         if (sType != "MO_CALAXIS_T")
         {
            sbXml.InternalAppend(" xsi:type=\"");
            sbXml.InternalAppend("MO_CALAXIS_T");
            sbXml.InternalAppend('"');
         }

         // DDID and DDVID are numeric, so their presence is tracked by Specified flags rather than
         // a null test. FromXml sets each flag whenever it reads the attribute, so a value that
         // was read in is written back out.
         if (m_DDIDSpecified)
         {
            sbXml.InternalAppend(" DDID=\"");
            sbXml.InternalAppend(m_DDID);
            sbXml.InternalAppend('"');
         }

         if (m_DDVIDSpecified)
         {
            sbXml.InternalAppend(" DDVID=\"");
            sbXml.InternalAppend(m_DDVID);
            sbXml.InternalAppend('"');
         }

         // UUID is optional and goes through EncodeAppend, like ID, because it is free text placed
         // inside a quoted attribute value. The numeric DDID and DDVID are appended directly.
         if (m_UUID != null)
         {
            sbXml.InternalAppend(" UUID=\"");
            sbXml.EncodeAppend(m_UUID);
            sbXml.InternalAppend('"');
         }

         // ID is written unconditionally, which matches the reader. FromXml throws
         // MissingAttributeInClass when the ID attribute is absent.
         sbXml.InternalAppend(" ID=\"");
         sbXml.EncodeAppend(m_ID);
         sbXml.InternalAppend('"');
         // The start tag always ends with '>' and a line break, so this writer never produces a
         // self-closing element, even when every child below is null. FromXml accepts both the
         // open and the self-closing form.
         sbXml.InternalAppend('>', '\r', '\n');

         // SingleChoice
         if (m_STA!= null)
         {
            // STA is written only when set. FromXml throws ElementNotOptional when no STA child
            // follows the start tag, so output that is meant to be read back needs m_STA set.
            m_STA.ToXml(sbXml, "STA", "DDX_REF_T");
         }

         // VER and REV have no null guard and are always written as decimal integer text. FromXml
         // requires both and parses them with GetInt32; for example, a VER of 3 is written as
         // <VER>3</VER>.
         sbXml.Append("<VER>");
         sbXml.Append(m_VER);
         sbXml.Append("</VER>\r\n");

         sbXml.Append("<REV>");
         sbXml.Append(m_REV);
         sbXml.Append("</REV>\r\n");

         // SingleChoice
         if (m_CBY!= null)
         {
            // CBY, UBY, PRE_STA, TEMPLATE, PREVIOUS-TEMPLATE, TASK and the section references
            // below are written only when non-null. The reader treats each of them as optional and
            // leaves the field null when the element is missing.
            m_CBY.ToXml(sbXml, "CBY", "DDX_REF_T");
         }

         if (m_CTM != null)
         {
            // CTM and UTM are element text, so they go through EncodeAppend. They are skipped when
            // null, and FromXml reads them back with GetString.
            sbXml.Append("<CTM>");
            sbXml.EncodeAppend(m_CTM);
            sbXml.Append("</CTM>\r\n");
         }

         // SingleChoice
         if (m_UBY!= null)
         {
            m_UBY.ToXml(sbXml, "UBY", "DDX_REF_T");
         }

         if (m_UTM != null)
         {
            sbXml.Append("<UTM>");
            sbXml.EncodeAppend(m_UTM);
            sbXml.Append("</UTM>\r\n");
         }

         // SingleChoice
         if (m_PRE_STA!= null)
         {
            m_PRE_STA.ToXml(sbXml, "PRE_STA", "DDX_REF_T");
         }

         // REM is a repeated element. Each list entry becomes one <REM> element in list order, and
         // a null or empty list writes nothing.
         if (m_REM != null)
         {
            // The count is read once before the loop. Null entries are passed over, so a list that
            // contains nulls reads back shorter, holding only the non-null items in the same
            // order.
            int arraySize = m_REM.Count;
            for (int i = 0; i < arraySize; i++)
            {
               if (m_REM[i] != null)
                  m_REM[i].ToXml(sbXml, "REM");
            }
         }

         // SingleChoice
         if (m_ASAM_SDGS!= null)
         {
            // ASAM-SDGS, SIM-DATATYPE and SW-DATATYPE are passed only a tag name, with no declared
            // type. FromXml reads each of them with one fixed class and does no type dispatch.
            m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
         }

         // SingleChoice
         if (m_SIM_DATATYPE!= null)
         {
            m_SIM_DATATYPE.ToXml(sbXml, "SIM-DATATYPE");
         }

         // SingleChoice
         if (m_SW_DATATYPE!= null)
         {
            m_SW_DATATYPE.ToXml(sbXml, "SW-DATATYPE");
         }

         // CT entries are written with MO_CT_T as their declared type, and null entries are passed
         // over as with REM. FromXml reads each CT back with MO_CT_T.FromXml.
         if (m_CT != null)
         {
            int arraySize = m_CT.Count;
            for (int i = 0; i < arraySize; i++)
            {
               if (m_CT[i] != null)
                  m_CT[i].ToXml(sbXml, "CT", "MO_CT_T");
            }
         }

         // SingleChoice
         if (m_TEMPLATE!= null)
         {
            m_TEMPLATE.ToXml(sbXml, "TEMPLATE", "DDX_REF_T");
         }

         // SingleChoice
         if (m_PREVIOUS_TEMPLATE!= null)
         {
            m_PREVIOUS_TEMPLATE.ToXml(sbXml, "PREVIOUS-TEMPLATE", "DDX_REF_T");
         }

         // The three boolean children are written only when their Specified flag is set, because a
         // bool has no null to mark absence. The value is written as lowercase true or false,
         // which FromXml parses with GetBoolean.
         if (m_FROM_EXTERNAL_SOURCESpecified)
         {
            sbXml.Append("<FROM-EXTERNAL-SOURCE>");

            // The flag alone decides the text. An unspecified value is never written, so false
            // appears only when the element was explicitly set.
            if (m_FROM_EXTERNAL_SOURCE)
               sbXml.Append("true");
            else
               sbXml.Append("false");

            sbXml.Append("</FROM-EXTERNAL-SOURCE>\r\n");
         }

         if (m_PACKED_BITSpecified)
         {
            sbXml.Append("<PACKED-BIT>");

            if (m_PACKED_BIT)
               sbXml.Append("true");
            else
               sbXml.Append("false");

            sbXml.Append("</PACKED-BIT>\r\n");
         }

         if (m_IS_MESSAGESpecified)
         {
            sbXml.Append("<IS-MESSAGE>");

            if (m_IS_MESSAGE)
               sbXml.Append("true");
            else
               sbXml.Append("false");

            sbXml.Append("</IS-MESSAGE>\r\n");
         }

         if (m_MEMORY_ALLOCATIONSpecified)
         {
            sbXml.Append("<MEMORY-ALLOCATION>");

            // The enum value is used as an index into EnumLabels.aMO_MEMORY_ALLOCATION_T only when
            // it is below 5. For any other value the element is still written, but with empty
            // content. Example: a value of 2 writes the label at index 2, and a value of 7 writes
            // <MEMORY-ALLOCATION></MEMORY-ALLOCATION>.
            if (m_MEMORY_ALLOCATION < (MO_MEMORY_ALLOCATION_T)5)
               sbXml.Append(EnumLabels.aMO_MEMORY_ALLOCATION_T[(int)m_MEMORY_ALLOCATION]);

            sbXml.Append("</MEMORY-ALLOCATION>\r\n");
         }

         // SingleChoice
         if (m_TASK!= null)
         {
            m_TASK.ToXml(sbXml, "TASK", "DDX_REF_T");
         }

         // ASSIGNED-TASK repeats like REM. Each entry is given DDX_REF_T as its declared type, the
         // same convention this class's own ToXml uses to decide whether to add xsi:type.
         if (m_ASSIGNED_TASK != null)
         {
            int arraySize = m_ASSIGNED_TASK.Count;
            for (int i = 0; i < arraySize; i++)
            {
               if (m_ASSIGNED_TASK[i] != null)
                  m_ASSIGNED_TASK[i].ToXml(sbXml, "ASSIGNED-TASK", "DDX_REF_T");
            }
         }

         // SingleChoice
         if (m_MEMORY_SECTION!= null)
         {
            m_MEMORY_SECTION.ToXml(sbXml, "MEMORY-SECTION", "DDX_REF_T");
         }

         // SingleChoice
         if (m_ROM_SECTION!= null)
         {
            m_ROM_SECTION.ToXml(sbXml, "ROM-SECTION", "DDX_REF_T");
         }

         // SingleChoice
         if (m_ACCESS_MODE!= null)
         {
            // ACCESS-MODE is the last child written, matching the last section FromXml checks
            // before it returns.
            m_ACCESS_MODE.ToXml(sbXml, "ACCESS-MODE");
         }


         // The closing tag needs 5 plus the tag length. For sTag "CALAXIS" that is 12 units: 2 for
         // "</", 7 for the name, 1 for '>' and 2 for the line break.
         sbXml.Ensure((uint)(5 + sTag.Length));
         sbXml.InternalAppend('<', '/');
         sbXml.InternalAppend(sTag);
         sbXml.InternalAppend('>', '\r', '\n');
      }


      /// <summary>
      /// Builds a new object from scanner s. Callers in this file advance the cursor past
      /// "&lt;NAME" and call GetXmlType before calling FromXml. The method reads the attributes and
      /// then, unless the start tag closes the element, reads each child section in schema order,
      /// advancing s.m_dwIdx through the character buffer s.m_aw. It does not consume this
      /// element's own end tag. bScanEndTag tells the caller whether an end tag follows, and the
      /// caller consumes it, just as the child sections below do for their children.
      /// </summary>
      internal static unsafe MO_CALAXIS_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
      {
         // Four found flags are declared here. They let the attribute loop reject a second
         // occurrence of the same attribute, and the ID flag lets the check after the loop see
         // whether ID was present.
         MO_CALAXIS_T newObject = new MO_CALAXIS_T();
         // ID
         bool bIDfound = false;

         // DDID
         bool bDDIDfound = false;
         // DDVID
         bool bDDVIDfound = false;
         // UUID
         bool bUUIDfound = false;

         // Attribute loop. Each pass skips whitespace and tries the known names at the cursor: a
         // known attribute is parsed, an unknown one is passed over with SkipAttribute. The loop
         // exits only on '>' or "/>", so attributes may appear in any order and unknown ones do
         // not stop parsing.
         while (true)
         {
            s.SkipWhitespace();
            // Six characters are needed because the longest probe, "DDVID=", reads offsets 0 to 5.
            s.Ensure(6);

            // m_sCurAttr is set to each candidate name before that name is tested, and reset to
            // null after the loop. It therefore names the attribute being parsed while the GetAttr
            // call for it runs.
            s.m_sCurAttr = "DDID";
            //DDID
            if (
                   s.m_aw[s.m_dwIdx] == 'D' && s.m_aw[s.m_dwIdx+1] == 'D' &&
                   s.m_aw[s.m_dwIdx+2] == 'I' && s.m_aw[s.m_dwIdx+3] == 'D' &&
                   s.m_aw[s.m_dwIdx+4] == '='
               )
            {
               // The match includes the '=', so the name must be followed directly by '='. Text
               // such as DDID ="1" fails every probe here and goes to SkipAttribute. The cursor
               // passes the five characters of "DDID=" before the value is read.
               s.m_dwIdx += 5;

               // The duplicate check runs after the cursor advance. A second DDID therefore throws
               // AttributeAlreadyDefined before its value is parsed.
               if (bDDIDfound)
                  throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DDID");

               // decimal/dec

               newObject.m_DDID = s.GetAttrUInt64();
               // Setting the Specified flag is what makes ToXml write DDID back out; ToXml does
               // not test m_DDID itself.
               newObject.m_DDIDSpecified = true;
               bDDIDfound = true;
            }
            else
            {
               s.m_sCurAttr = "DDVID";
               //DDVID
               if (
                      s.m_aw[s.m_dwIdx] == 'D' && s.m_aw[s.m_dwIdx+1] == 'D' &&
                      s.m_aw[s.m_dwIdx+2] == 'V' && s.m_aw[s.m_dwIdx+3] == 'I' &&
                      s.m_aw[s.m_dwIdx+4] == 'D' && s.m_aw[s.m_dwIdx+5] == '='
                  )
               {
                  s.m_dwIdx += 6;

                  if (bDDVIDfound)
                     throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DDVID");

                  // decimal/dec

                  newObject.m_DDVID = s.GetAttrUInt64();
                  newObject.m_DDVIDSpecified = true;
                  bDDVIDfound = true;
               }
               else
               {
                  s.m_sCurAttr = "UUID";
                  //UUID
                  if (
                         s.m_aw[s.m_dwIdx] == 'U' && s.m_aw[s.m_dwIdx+1] == 'U' &&
                         s.m_aw[s.m_dwIdx+2] == 'I' && s.m_aw[s.m_dwIdx+3] == 'D' &&
                         s.m_aw[s.m_dwIdx+4] == '='
                     )
                  {
                     // UUID is read with GetAttrString and has no Specified flag. A non-null
                     // m_UUID is what ToXml tests before writing it.
                     s.m_dwIdx += 5;

                     if (bUUIDfound)
                        throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "UUID");

                     // normalized string

                     newObject.m_UUID = s.GetAttrString();

                     bUUIDfound = true;
                  }
                  else
                  {
                     // ID is probed last. Each probe starts at the first character of the
                     // attribute name, so a name such as UUID never matches the "ID=" test.
                     s.m_sCurAttr = "ID";
                     //ID
                     if (
                            s.m_aw[s.m_dwIdx] == 'I' && s.m_aw[s.m_dwIdx+1] == 'D' &&
                            s.m_aw[s.m_dwIdx+2] == '='
                        )
                     {
                        s.m_dwIdx += 3;

                        if (bIDfound)
                           throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");

                        newObject.m_ID = s.GetAttrString();

                        bIDfound = true;
                     }
                     else if (s.m_aw[s.m_dwIdx] == '>' ||
                        s.m_aw[s.m_dwIdx] == '/' && s.m_aw[s.m_dwIdx+1] == '>')
                     {
                        // A '>' or "/>" ends the attribute list. The cursor is left on that
                        // character for the end-of-tag decision below.
                        break;
                     }
                     else
                        s.SkipAttribute();
                  }
               }
            }
         }

         // Clearing m_sCurAttr marks the end of attribute parsing before any child element is
         // read.
         s.m_sCurAttr = null;
         // ID is the only required attribute. For example, <X DDID="1"> throws
         // MissingAttributeInClass, while <X ID="a"> is accepted with DDID, DDVID and UUID left
         // unset.
         if (!bIDfound)
            throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "MO_CALAXIS_T");


         // Does tag only consist of single tag?
         // (No children and no separate end tag!)

         bScanEndTag = true;
         // On '>', the element has a body and the cursor steps past it. Otherwise the tag ended
         // with '/', and bCloseTag's result becomes bScanEndTag. When that result is false, none
         // of the child sections run and the object keeps only its attributes.
         if (s.m_aw[s.m_dwIdx] == '>')
            s.m_dwIdx++;
         else
            bScanEndTag = s.bCloseTag();

         // Whitespace after the start tag is skipped once here. Every section below also ends with
         // SkipWhitespace, so each section begins with the cursor on the next '<'.
         s.SkipWhitespace();
         if (bScanEndTag)
         {
            // Each child section pushes its tag name onto s.m_asTagStack and pops it again before
            // the next section. Because the pushes and pops pair up, the stack depth after
            // ACCESS-MODE equals the depth on entry.
            s.m_nTOS++;
            s.m_asTagStack[s.m_nTOS] = "STA";
            // Ensure(5) covers "<STA" plus the character after it. bIsEndOfName(4) inspects that
            // character, so an element whose name only begins with STA is not taken for it.
            s.Ensure(5);

            if (
                   s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx+1] == 'S' && s.m_aw[s.m_dwIdx+2] == 'T' && s.m_aw[s.m_dwIdx+3] == 'A' &&
                   s.bIsEndOfName(4)
               )
            {
               // The cursor is left right after the element name. GetXmlType reads from there, and
               // the child's own FromXml then continues with the rest of the tag.
               s.m_dwIdx += 4;

               // bSubDataFound starts true. If the type name matches none of the branches and no
               // FromXml runs, the end-tag step below still executes and consumes the </STA> tag.
               bool bSubDataFound = true;
               // GetXmlType is given DDX_REF_T as the declared type together with
               // TypeArrays.aTypesDDX_REF_T, and its result selects the class that builds the
               // child. The branch strings use the XML spellings with hyphens, such as
               // "MO_STRUCT-INSTANCE-MEMBER-DATA_T", while the class names use underscores. Since
               // every branch stores into m_STA, the field can hold any of these thirteen types.
               string currType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
               if (currType == "DDX_REF_T")
                  newObject.m_STA = DDX_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CT_T")
                  newObject.m_STA = MO_CT_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                  newObject.m_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_ACTION-MEMBER-T")
                  newObject.m_STA = MO_ACTION_MEMBER_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CNT-ELEM-REF_T")
                  newObject.m_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CIP-CONFIGURATION_T")
                  newObject.m_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CONFIGURATION-BASE-VALUE_T")
                  newObject.m_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_DATA-VARIANT-CONFIG_T")
                  newObject.m_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_DATA-VARIANT_T")
                  newObject.m_STA = MO_DATA_VARIANT_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CRITERION-VALUE_T")
                  newObject.m_STA = MO_CRITERION_VALUE_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_ENUM-TYPE-REF_T")
                  newObject.m_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "CONNECTION-POINT-REF_T")
                  newObject.m_STA = CONNECTION_POINT_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "RASTER-SETUP_T")
                  newObject.m_STA = RASTER_SETUP_T.FromXml(s, out bSubDataFound);


               // SingleChoice
               if (bSubDataFound)
               {
                  // A true bSubDataFound means the child had a body, so its end tag still lies
                  // ahead. Ensure(6) covers "</STA" and the character after it. If the cursor is
                  // not already on "</STA", SkipUnknownElements("STA") moves past the content in
                  // between.
                  s.Ensure(6);
                  if (
                         s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx+1] != '/' ||
                         s.m_aw[s.m_dwIdx+2] != 'S' || s.m_aw[s.m_dwIdx+3] != 'T' || s.m_aw[s.m_dwIdx+4] != 'A'
                     )
                     s.SkipUnknownElements("STA");
                  // The five characters of "</STA" are passed unconditionally, so the cursor must
                  // be on that end tag at this point. A '>' right after the name is consumed
                  // directly; anything else, such as whitespace before the '>', is handled by
                  // CloseTag.
                  s.m_dwIdx += 5;

                  if (s.m_aw[s.m_dwIdx] == '>')
                     s.m_dwIdx++;
                  else
                     s.CloseTag();

                  s.SkipWhitespace();
               }
               else
                  s.SkipWhitespace();
            }
            else
            {
               // STA is required. If the next element is not <STA, reading fails with
               // ElementNotOptional instead of leaving m_STA null.
               throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "STA");
            }

            // Popping STA before VER is pushed keeps exactly one entry on the stack for this
            // element's children at any time.
            s.m_nTOS--;

            s.m_nTOS++;
            s.m_asTagStack[s.m_nTOS] = "VER";
            s.Ensure(5);

            if (
                   s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx+1] == 'V' && s.m_aw[s.m_dwIdx+2] == 'E' && s.m_aw[s.m_dwIdx+3] == 'R' &&
                   s.bIsEndOfName(4)
               )
            {
               // VER carries its value as element text. Any attributes on the <VER> tag are
               // skipped and GetInt32 parses the decimal content; for example, <VER>3</VER> gives
               // 3.
               s.m_dwIdx += 4;
               s.SkipAttributes();

               // decimal

               newObject.m_VER = s.GetInt32();

               // "</VER" is five characters, and Ensure(6) adds the position read by the '>' test
               // after the advance.
               s.Ensure(6);
               if (
                      s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx+1] != '/' ||
                      s.m_aw[s.m_dwIdx+2] != 'V' || s.m_aw[s.m_dwIdx+3] != 'E' || s.m_aw[s.m_dwIdx+4] != 'R'
                  )
                  s.SkipUnknownElements("VER");
               s.m_dwIdx += 5;

               if (s.m_aw[s.m_dwIdx] == '>')
                  s.m_dwIdx++;
               else
                  s.CloseTag();

               s.SkipWhitespace();
            }
            else
            {
               // VER is required just like STA, so a missing VER stops reading with
               // ElementNotOptional.
               throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "VER");
            }

            s.m_nTOS--;

            s.m_nTOS++;
            s.m_asTagStack[s.m_nTOS] = "REV";
            s.Ensure(5);

            if (
                   s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx+1] == 'R' && s.m_aw[s.m_dwIdx+2] == 'E' && s.m_aw[s.m_dwIdx+3] == 'V' &&
                   s.bIsEndOfName(4)
               )
            {
               s.m_dwIdx += 4;
               // REV is read exactly like VER, with attributes skipped and the content parsed by
               // GetInt32.
               s.SkipAttributes();

               // decimal

               newObject.m_REV = s.GetInt32();

               s.Ensure(6);
               if (
                      s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx+1] != '/' ||
                      s.m_aw[s.m_dwIdx+2] != 'R' || s.m_aw[s.m_dwIdx+3] != 'E' || s.m_aw[s.m_dwIdx+4] != 'V'
                  )
                  s.SkipUnknownElements("REV");
               s.m_dwIdx += 5;

               if (s.m_aw[s.m_dwIdx] == '>')
                  s.m_dwIdx++;
               else
                  s.CloseTag();

               s.SkipWhitespace();
            }
            else
            {
               // REV is also required. Together with STA and VER, it is one of the three children
               // that must be present whenever the element has a body.
               throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "REV");
            }

            s.m_nTOS--;

            s.m_nTOS++;
            s.m_asTagStack[s.m_nTOS] = "CBY";
            s.Ensure(5);

            if (
                   s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx+1] == 'C' && s.m_aw[s.m_dwIdx+2] == 'B' && s.m_aw[s.m_dwIdx+3] == 'Y' &&
                   s.bIsEndOfName(4)
               )
            {
               // CBY is dispatched like STA but has no else branch. If the next element is not
               // <CBY, this section does nothing and m_CBY stays null.
               s.m_dwIdx += 4;

               bool bSubDataFound = true;
               string currType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
               if (currType == "DDX_REF_T")
                  newObject.m_CBY = DDX_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CT_T")
                  newObject.m_CBY = MO_CT_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                  newObject.m_CBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_ACTION-MEMBER-T")
                  newObject.m_CBY = MO_ACTION_MEMBER_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CNT-ELEM-REF_T")
                  newObject.m_CBY = MO_CNT_ELEM_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CIP-CONFIGURATION_T")
                  newObject.m_CBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CONFIGURATION-BASE-VALUE_T")
                  newObject.m_CBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_DATA-VARIANT-CONFIG_T")
                  newObject.m_CBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_DATA-VARIANT_T")
                  newObject.m_CBY = MO_DATA_VARIANT_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CRITERION-VALUE_T")
                  newObject.m_CBY = MO_CRITERION_VALUE_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_ENUM-TYPE-REF_T")
                  newObject.m_CBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "CONNECTION-POINT-REF_T")
                  newObject.m_CBY = CONNECTION_POINT_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "RASTER-SETUP_T")
                  newObject.m_CBY = RASTER_SETUP_T.FromXml(s, out bSubDataFound);


               // SingleChoice
               if (bSubDataFound)
               {
                  s.Ensure(6);
                  if (
                         s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx+1] != '/' ||
                         s.m_aw[s.m_dwIdx+2] != 'C' || s.m_aw[s.m_dwIdx+3] != 'B' || s.m_aw[s.m_dwIdx+4] != 'Y'
                     )
                     s.SkipUnknownElements("CBY");
                  s.m_dwIdx += 5;

                  if (s.m_aw[s.m_dwIdx] == '>')
                     s.m_dwIdx++;
                  else
                     s.CloseTag();

                  s.SkipWhitespace();
               }
               else
                  s.SkipWhitespace();
            }

            // This pop pairs with the CBY push and runs whether or not CBY was found.
            s.m_nTOS--;

            s.m_nTOS++;
            s.m_asTagStack[s.m_nTOS] = "CTM";
            s.Ensure(5);

            if (
                   s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx+1] == 'C' && s.m_aw[s.m_dwIdx+2] == 'T' && s.m_aw[s.m_dwIdx+3] == 'M' &&
                   s.bIsEndOfName(4)
               )
            {
               // CTM is optional text. GetString reads the element content after SkipAttributes.
               // When the element is absent, m_CTM stays null, and ToXml then writes nothing for
               // it.
               s.m_dwIdx += 4;
               s.SkipAttributes();

               // normalized string

               newObject.m_CTM = s.GetString();

               s.Ensure(6);
               if (
                      s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx+1] != '/' ||
                      s.m_aw[s.m_dwIdx+2] != 'C' || s.m_aw[s.m_dwIdx+3] != 'T' || s.m_aw[s.m_dwIdx+4] != 'M'
                  )
                  s.SkipUnknownElements("CTM");
               s.m_dwIdx += 5;

               if (s.m_aw[s.m_dwIdx] == '>')
                  s.m_dwIdx++;
               else
                  s.CloseTag();

               s.SkipWhitespace();
            }

            // The CTM entry leaves the stack here. UBY and UTM that follow mirror the CBY and CTM
            // pair.
            s.m_nTOS--;

            s.m_nTOS++;
            s.m_asTagStack[s.m_nTOS] = "UBY";
            s.Ensure(5);

            if (
                   s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx+1] == 'U' && s.m_aw[s.m_dwIdx+2] == 'B' && s.m_aw[s.m_dwIdx+3] == 'Y' &&
                   s.bIsEndOfName(4)
               )
            {
               // UBY follows the CBY pattern: it is optional, is dispatched over the same thirteen
               // type names and uses the same end-tag handling.
               s.m_dwIdx += 4;

               bool bSubDataFound = true;
               string currType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
               if (currType == "DDX_REF_T")
                  newObject.m_UBY = DDX_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CT_T")
                  newObject.m_UBY = MO_CT_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                  newObject.m_UBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_ACTION-MEMBER-T")
                  newObject.m_UBY = MO_ACTION_MEMBER_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CNT-ELEM-REF_T")
                  newObject.m_UBY = MO_CNT_ELEM_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CIP-CONFIGURATION_T")
                  newObject.m_UBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CONFIGURATION-BASE-VALUE_T")
                  newObject.m_UBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_DATA-VARIANT-CONFIG_T")
                  newObject.m_UBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_DATA-VARIANT_T")
                  newObject.m_UBY = MO_DATA_VARIANT_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CRITERION-VALUE_T")
                  newObject.m_UBY = MO_CRITERION_VALUE_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_ENUM-TYPE-REF_T")
                  newObject.m_UBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "CONNECTION-POINT-REF_T")
                  newObject.m_UBY = CONNECTION_POINT_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "RASTER-SETUP_T")
                  newObject.m_UBY = RASTER_SETUP_T.FromXml(s, out bSubDataFound);


               // SingleChoice
               if (bSubDataFound)
               {
                  s.Ensure(6);
                  if (
                         s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx+1] != '/' ||
                         s.m_aw[s.m_dwIdx+2] != 'U' || s.m_aw[s.m_dwIdx+3] != 'B' || s.m_aw[s.m_dwIdx+4] != 'Y'
                     )
                     s.SkipUnknownElements("UBY");
                  s.m_dwIdx += 5;

                  if (s.m_aw[s.m_dwIdx] == '>')
                     s.m_dwIdx++;
                  else
                     s.CloseTag();

                  s.SkipWhitespace();
               }
               else
                  s.SkipWhitespace();
            }

            s.m_nTOS--;

            s.m_nTOS++;
            s.m_asTagStack[s.m_nTOS] = "UTM";
            s.Ensure(5);

            if (
                   s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx+1] == 'U' && s.m_aw[s.m_dwIdx+2] == 'T' && s.m_aw[s.m_dwIdx+3] == 'M' &&
                   s.bIsEndOfName(4)
               )
            {
               // UTM is read like CTM. Attributes are skipped and the text is read with GetString;
               // if the element is absent, m_UTM stays null.
               s.m_dwIdx += 4;
               s.SkipAttributes();

               // normalized string

               newObject.m_UTM = s.GetString();

               s.Ensure(6);
               if (
                      s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx+1] != '/' ||
                      s.m_aw[s.m_dwIdx+2] != 'U' || s.m_aw[s.m_dwIdx+3] != 'T' || s.m_aw[s.m_dwIdx+4] != 'M'
                  )
                  s.SkipUnknownElements("UTM");
               s.m_dwIdx += 5;

               if (s.m_aw[s.m_dwIdx] == '>')
                  s.m_dwIdx++;
               else
                  s.CloseTag();

               s.SkipWhitespace();
            }

            s.m_nTOS--;

            s.m_nTOS++;
            s.m_asTagStack[s.m_nTOS] = "PRE_STA";
            // "<PRE_STA" is eight characters, and Ensure(9) adds the one read by bIsEndOfName(8).
            // This tag name uses an underscore, and ToXml writes the same spelling.
            s.Ensure(9);

            if (
                   s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx+1] == 'P' && s.m_aw[s.m_dwIdx+2] == 'R' && s.m_aw[s.m_dwIdx+3] == 'E' &&
                   s.m_aw[s.m_dwIdx+4] == '_' && s.m_aw[s.m_dwIdx+5] == 'S' && s.m_aw[s.m_dwIdx+6] == 'T' &&
                   s.m_aw[s.m_dwIdx+7] == 'A' &&
                   s.bIsEndOfName(8)
               )
            {
               s.m_dwIdx += 8;

               bool bSubDataFound = true;
               string currType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
               if (currType == "DDX_REF_T")
                  newObject.m_PRE_STA = DDX_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CT_T")
                  newObject.m_PRE_STA = MO_CT_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                  newObject.m_PRE_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_ACTION-MEMBER-T")
                  newObject.m_PRE_STA = MO_ACTION_MEMBER_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CNT-ELEM-REF_T")
                  newObject.m_PRE_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CIP-CONFIGURATION_T")
                  newObject.m_PRE_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CONFIGURATION-BASE-VALUE_T")
                  newObject.m_PRE_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_DATA-VARIANT-CONFIG_T")
                  newObject.m_PRE_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_DATA-VARIANT_T")
                  newObject.m_PRE_STA = MO_DATA_VARIANT_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CRITERION-VALUE_T")
                  newObject.m_PRE_STA = MO_CRITERION_VALUE_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_ENUM-TYPE-REF_T")
                  newObject.m_PRE_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "CONNECTION-POINT-REF_T")
                  newObject.m_PRE_STA = CONNECTION_POINT_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "RASTER-SETUP_T")
                  newObject.m_PRE_STA = RASTER_SETUP_T.FromXml(s, out bSubDataFound);


               // SingleChoice
               if (bSubDataFound)
               {
                  // The end check covers "</PRE_STA", which is nine characters. Ensure(10) leaves
                  // room for the '>' test after the advance by 9.
                  s.Ensure(10);
                  if (
                         s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx+1] != '/' ||
                         s.m_aw[s.m_dwIdx+2] != 'P' || s.m_aw[s.m_dwIdx+3] != 'R' || s.m_aw[s.m_dwIdx+4] != 'E' ||
                         s.m_aw[s.m_dwIdx+5] != '_' || s.m_aw[s.m_dwIdx+6] != 'S' || s.m_aw[s.m_dwIdx+7] != 'T' ||
                         s.m_aw[s.m_dwIdx+8] != 'A'
                     )
                     s.SkipUnknownElements("PRE_STA");
                  s.m_dwIdx += 9;

                  if (s.m_aw[s.m_dwIdx] == '>')
                     s.m_dwIdx++;
                  else
                     s.CloseTag();

                  s.SkipWhitespace();
               }
               else
                  s.SkipWhitespace();
            }

            s.m_nTOS--;

            s.m_nTOS++;
            // REM may occur zero or more times. The loop keeps reading while the next element is
            // <REM and stops at the first other element without consuming it.
            s.m_asTagStack[s.m_nTOS] = "REM";

            while (true)
            {
               // Ensure(5) covers "<REM" and the following character checked by bIsEndOfName(4).
               // This is repeated on each pass because the cursor moves forward after every item.
               s.Ensure(5);
               if (
                      s.m_aw[s.m_dwIdx] != '<' ||
                      s.m_aw[s.m_dwIdx+1] != 'R' || s.m_aw[s.m_dwIdx+2] != 'E' || s.m_aw[s.m_dwIdx+3] != 'M' ||
                      !s.bIsEndOfName(4)
                  )
               {
                  break;
               }
               s.m_dwIdx += 4;

               // The list is created only when the first REM is seen. With no REM elements, m_REM
               // stays null and ToXml writes none.
               if (newObject.m_REM == null)
                  newObject.m_REM = new List<DDX_ML_STRING_T>();

               bool bItemFound;
               // Each item is added even when its element was self-closing. bItemFound only
               // decides whether an end tag still has to be consumed.
               newObject.m_REM.Add(DDX_ML_STRING_T.FromXml(s, out bItemFound));

               if (bItemFound)
               {
                  s.Ensure(6);
                  if (
                         s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx+1] != '/' ||
                         s.m_aw[s.m_dwIdx+2] != 'R' || s.m_aw[s.m_dwIdx+3] != 'E' || s.m_aw[s.m_dwIdx+4] != 'M'
                     )
                     s.SkipUnknownElements("REM");
                  s.m_dwIdx += 5;

                  if (s.m_aw[s.m_dwIdx] == '>')
                     s.m_dwIdx++;
                  else
                     s.CloseTag();

                  s.SkipWhitespace();
               }
               else
                  s.SkipWhitespace();
            }

            // TrimExcess drops the spare capacity the list gained while items were added. For
            // example, after 5 adds the capacity is 8, and trimming can reduce it to 5.
            if (newObject.m_REM != null)
               newObject.m_REM.TrimExcess();

            s.m_nTOS--;

            s.m_nTOS++;
            s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
            // "<ASAM-SDGS" is ten characters, so Ensure(11) leaves room for bIsEndOfName(10). The
            // child is always read as ASAM_SDGS, with no type dispatch.
            s.Ensure(11);

            if (
                   s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx+1] == 'A' && s.m_aw[s.m_dwIdx+2] == 'S' && s.m_aw[s.m_dwIdx+3] == 'A' &&
                   s.m_aw[s.m_dwIdx+4] == 'M' && s.m_aw[s.m_dwIdx+5] == '-' && s.m_aw[s.m_dwIdx+6] == 'S' &&
                   s.m_aw[s.m_dwIdx+7] == 'D' && s.m_aw[s.m_dwIdx+8] == 'G' && s.m_aw[s.m_dwIdx+9] == 'S' &&
                   s.bIsEndOfName(10)
               )
            {
               s.m_dwIdx += 10;

               bool bSubDataFound;
               newObject.m_ASAM_SDGS = ASAM_SDGS.FromXml(s, out bSubDataFound);

               // SingleChoice
               if (bSubDataFound)
               {
                  // The end tag "</ASAM-SDGS" is eleven characters, so this step uses Ensure(12)
                  // and an advance of 11.
                  s.Ensure(12);
                  if (
                         s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx+1] != '/' ||
                         s.m_aw[s.m_dwIdx+2] != 'A' || s.m_aw[s.m_dwIdx+3] != 'S' || s.m_aw[s.m_dwIdx+4] != 'A' ||
                         s.m_aw[s.m_dwIdx+5] != 'M' || s.m_aw[s.m_dwIdx+6] != '-' || s.m_aw[s.m_dwIdx+7] != 'S' ||
                         s.m_aw[s.m_dwIdx+8] != 'D' || s.m_aw[s.m_dwIdx+9] != 'G' || s.m_aw[s.m_dwIdx+10] != 'S'
                     )
                     s.SkipUnknownElements("ASAM-SDGS");
                  s.m_dwIdx += 11;

                  if (s.m_aw[s.m_dwIdx] == '>')
                     s.m_dwIdx++;
                  else
                     s.CloseTag();

                  s.SkipWhitespace();
               }
               else
                  s.SkipWhitespace();
            }

            s.m_nTOS--;

            s.m_nTOS++;
            s.m_asTagStack[s.m_nTOS] = "SIM-DATATYPE";
            // SIM-DATATYPE and SW-DATATYPE are both read as MO_DATA_DEF_PROPS_T, and only the tag
            // name tells them apart. "<SIM-DATATYPE" is thirteen characters, hence Ensure(14).
            s.Ensure(14);

            if (
                   s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx+1] == 'S' && s.m_aw[s.m_dwIdx+2] == 'I' && s.m_aw[s.m_dwIdx+3] == 'M' &&
                   s.m_aw[s.m_dwIdx+4] == '-' && s.m_aw[s.m_dwIdx+5] == 'D' && s.m_aw[s.m_dwIdx+6] == 'A' &&
                   s.m_aw[s.m_dwIdx+7] == 'T' && s.m_aw[s.m_dwIdx+8] == 'A' && s.m_aw[s.m_dwIdx+9] == 'T' &&
                   s.m_aw[s.m_dwIdx+10] == 'Y' && s.m_aw[s.m_dwIdx+11] == 'P' && s.m_aw[s.m_dwIdx+12] == 'E' &&
                   s.bIsEndOfName(13)
               )
            {
               s.m_dwIdx += 13;

               bool bSubDataFound;
               // The element is fixed, so no GetXmlType call is made and bSubDataFound comes
               // straight from the child's FromXml.
               newObject.m_SIM_DATATYPE = MO_DATA_DEF_PROPS_T.FromXml(s, out bSubDataFound);

               // SingleChoice
               if (bSubDataFound)
               {
                  s.Ensure(15);
                  if (
                         s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx+1] != '/' ||
                         s.m_aw[s.m_dwIdx+2] != 'S' || s.m_aw[s.m_dwIdx+3] != 'I' || s.m_aw[s.m_dwIdx+4] != 'M' ||
                         s.m_aw[s.m_dwIdx+5] != '-' || s.m_aw[s.m_dwIdx+6] != 'D' || s.m_aw[s.m_dwIdx+7] != 'A' ||
                         s.m_aw[s.m_dwIdx+8] != 'T' || s.m_aw[s.m_dwIdx+9] != 'A' || s.m_aw[s.m_dwIdx+10] != 'T' ||
                         s.m_aw[s.m_dwIdx+11] != 'Y' || s.m_aw[s.m_dwIdx+12] != 'P' || s.m_aw[s.m_dwIdx+13] != 'E'
                     )
                     s.SkipUnknownElements("SIM-DATATYPE");
                  s.m_dwIdx += 14;

                  if (s.m_aw[s.m_dwIdx] == '>')
                     s.m_dwIdx++;
                  else
                     s.CloseTag();

                  s.SkipWhitespace();
               }
               else
                  s.SkipWhitespace();
            }

            s.m_nTOS--;

            s.m_nTOS++;
            s.m_asTagStack[s.m_nTOS] = "SW-DATATYPE";
            // "<SW-DATATYPE" is twelve characters, hence Ensure(13) and bIsEndOfName(12).
            s.Ensure(13);

            if (
                   s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx+1] == 'S' && s.m_aw[s.m_dwIdx+2] == 'W' && s.m_aw[s.m_dwIdx+3] == '-' &&
                   s.m_aw[s.m_dwIdx+4] == 'D' && s.m_aw[s.m_dwIdx+5] == 'A' && s.m_aw[s.m_dwIdx+6] == 'T' &&
                   s.m_aw[s.m_dwIdx+7] == 'A' && s.m_aw[s.m_dwIdx+8] == 'T' && s.m_aw[s.m_dwIdx+9] == 'Y' &&
                   s.m_aw[s.m_dwIdx+10] == 'P' && s.m_aw[s.m_dwIdx+11] == 'E' &&
                   s.bIsEndOfName(12)
               )
            {
               s.m_dwIdx += 12;

               bool bSubDataFound;
               // The result goes into m_SW_DATATYPE, which is a separate field from m_SIM_DATATYPE
               // even though both are built by the same class.
               newObject.m_SW_DATATYPE = MO_DATA_DEF_PROPS_T.FromXml(s, out bSubDataFound);

               // SingleChoice
               if (bSubDataFound)
               {
                  s.Ensure(14);
                  if (
                         s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx+1] != '/' ||
                         s.m_aw[s.m_dwIdx+2] != 'S' || s.m_aw[s.m_dwIdx+3] != 'W' || s.m_aw[s.m_dwIdx+4] != '-' ||
                         s.m_aw[s.m_dwIdx+5] != 'D' || s.m_aw[s.m_dwIdx+6] != 'A' || s.m_aw[s.m_dwIdx+7] != 'T' ||
                         s.m_aw[s.m_dwIdx+8] != 'A' || s.m_aw[s.m_dwIdx+9] != 'T' || s.m_aw[s.m_dwIdx+10] != 'Y' ||
                         s.m_aw[s.m_dwIdx+11] != 'P' || s.m_aw[s.m_dwIdx+12] != 'E'
                     )
                     s.SkipUnknownElements("SW-DATATYPE");
                  s.m_dwIdx += 13;

                  if (s.m_aw[s.m_dwIdx] == '>')
                     s.m_dwIdx++;
                  else
                     s.CloseTag();

                  s.SkipWhitespace();
               }
               else
                  s.SkipWhitespace();
            }

            s.m_nTOS--;

            s.m_nTOS++;
            // CT repeats like REM. Because "<CT" is only three characters, Ensure(4) and
            // bIsEndOfName(3) suffice, and bIsEndOfName stops an element whose name only begins
            // with CT from being added to the list.
            s.m_asTagStack[s.m_nTOS] = "CT";

            while (true)
            {
               s.Ensure(4);
               if (
                      s.m_aw[s.m_dwIdx] != '<' ||
                      s.m_aw[s.m_dwIdx+1] != 'C' || s.m_aw[s.m_dwIdx+2] != 'T' ||
                      !s.bIsEndOfName(3)
                  )
               {
                  break;
               }
               s.m_dwIdx += 3;

               if (newObject.m_CT == null)
                  newObject.m_CT = new List<MO_CT_T>();

               bool bItemFound;
               // Every item is read with MO_CT_T.FromXml directly. No xsi:type dispatch is done
               // for CT entries, although ToXml passes MO_CT_T as their declared type.
               newObject.m_CT.Add(MO_CT_T.FromXml(s, out bItemFound));

               if (bItemFound)
               {
                  // "</CT" is four characters, so Ensure(5) adds the '>' position and the cursor
                  // advances by 4.
                  s.Ensure(5);
                  if (
                         s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx+1] != '/' ||
                         s.m_aw[s.m_dwIdx+2] != 'C' || s.m_aw[s.m_dwIdx+3] != 'T'
                     )
                     s.SkipUnknownElements("CT");
                  s.m_dwIdx += 4;

                  if (s.m_aw[s.m_dwIdx] == '>')
                     s.m_dwIdx++;
                  else
                     s.CloseTag();

                  s.SkipWhitespace();
               }
               else
                  s.SkipWhitespace();
            }

            // As with REM, the list stays null when no CT was read; otherwise it is trimmed to its
            // count.
            if (newObject.m_CT != null)
               newObject.m_CT.TrimExcess();

            s.m_nTOS--;

            s.m_nTOS++;
            s.m_asTagStack[s.m_nTOS] = "TEMPLATE";
            // TEMPLATE and PREVIOUS-TEMPLATE are optional references, dispatched over the same
            // thirteen type names as STA. "<TEMPLATE" is nine characters, hence Ensure(10).
            s.Ensure(10);

            if (
                   s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx+1] == 'T' && s.m_aw[s.m_dwIdx+2] == 'E' && s.m_aw[s.m_dwIdx+3] == 'M' &&
                   s.m_aw[s.m_dwIdx+4] == 'P' && s.m_aw[s.m_dwIdx+5] == 'L' && s.m_aw[s.m_dwIdx+6] == 'A' &&
                   s.m_aw[s.m_dwIdx+7] == 'T' && s.m_aw[s.m_dwIdx+8] == 'E' &&
                   s.bIsEndOfName(9)
               )
            {
               s.m_dwIdx += 9;

               bool bSubDataFound = true;
               string currType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
               if (currType == "DDX_REF_T")
                  newObject.m_TEMPLATE = DDX_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CT_T")
                  newObject.m_TEMPLATE = MO_CT_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                  newObject.m_TEMPLATE = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_ACTION-MEMBER-T")
                  newObject.m_TEMPLATE = MO_ACTION_MEMBER_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CNT-ELEM-REF_T")
                  newObject.m_TEMPLATE = MO_CNT_ELEM_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CIP-CONFIGURATION_T")
                  newObject.m_TEMPLATE = MO_CIP_CONFIGURATION_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CONFIGURATION-BASE-VALUE_T")
                  newObject.m_TEMPLATE = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_DATA-VARIANT-CONFIG_T")
                  newObject.m_TEMPLATE = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_DATA-VARIANT_T")
                  newObject.m_TEMPLATE = MO_DATA_VARIANT_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CRITERION-VALUE_T")
                  newObject.m_TEMPLATE = MO_CRITERION_VALUE_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_ENUM-TYPE-REF_T")
                  newObject.m_TEMPLATE = MO_ENUM_TYPE_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "CONNECTION-POINT-REF_T")
                  newObject.m_TEMPLATE = CONNECTION_POINT_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "RASTER-SETUP_T")
                  newObject.m_TEMPLATE = RASTER_SETUP_T.FromXml(s, out bSubDataFound);


               // SingleChoice
               if (bSubDataFound)
               {
                  s.Ensure(11);
                  if (
                         s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx+1] != '/' ||
                         s.m_aw[s.m_dwIdx+2] != 'T' || s.m_aw[s.m_dwIdx+3] != 'E' || s.m_aw[s.m_dwIdx+4] != 'M' ||
                         s.m_aw[s.m_dwIdx+5] != 'P' || s.m_aw[s.m_dwIdx+6] != 'L' || s.m_aw[s.m_dwIdx+7] != 'A' ||
                         s.m_aw[s.m_dwIdx+8] != 'T' || s.m_aw[s.m_dwIdx+9] != 'E'
                     )
                     s.SkipUnknownElements("TEMPLATE");
                  s.m_dwIdx += 10;

                  if (s.m_aw[s.m_dwIdx] == '>')
                     s.m_dwIdx++;
                  else
                     s.CloseTag();

                  s.SkipWhitespace();
               }
               else
                  s.SkipWhitespace();
            }

            s.m_nTOS--;

            s.m_nTOS++;
            s.m_asTagStack[s.m_nTOS] = "PREVIOUS-TEMPLATE";
            // "<PREVIOUS-TEMPLATE" is eighteen characters, so this step uses Ensure(19) and
            // bIsEndOfName(18). Its end tag is nineteen characters, which gives Ensure(20) further
            // down.
            s.Ensure(19);

            if (
                   s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx+1] == 'P' && s.m_aw[s.m_dwIdx+2] == 'R' && s.m_aw[s.m_dwIdx+3] == 'E' &&
                   s.m_aw[s.m_dwIdx+4] == 'V' && s.m_aw[s.m_dwIdx+5] == 'I' && s.m_aw[s.m_dwIdx+6] == 'O' &&
                   s.m_aw[s.m_dwIdx+7] == 'U' && s.m_aw[s.m_dwIdx+8] == 'S' && s.m_aw[s.m_dwIdx+9] == '-' &&
                   s.m_aw[s.m_dwIdx+10] == 'T' && s.m_aw[s.m_dwIdx+11] == 'E' && s.m_aw[s.m_dwIdx+12] == 'M' &&
                   s.m_aw[s.m_dwIdx+13] == 'P' && s.m_aw[s.m_dwIdx+14] == 'L' && s.m_aw[s.m_dwIdx+15] == 'A' &&
                   s.m_aw[s.m_dwIdx+16] == 'T' && s.m_aw[s.m_dwIdx+17] == 'E' &&
                   s.bIsEndOfName(18)
               )
            {
               s.m_dwIdx += 18;

               bool bSubDataFound = true;
               string currType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
               if (currType == "DDX_REF_T")
                  newObject.m_PREVIOUS_TEMPLATE = DDX_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CT_T")
                  newObject.m_PREVIOUS_TEMPLATE = MO_CT_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                  newObject.m_PREVIOUS_TEMPLATE = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_ACTION-MEMBER-T")
                  newObject.m_PREVIOUS_TEMPLATE = MO_ACTION_MEMBER_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CNT-ELEM-REF_T")
                  newObject.m_PREVIOUS_TEMPLATE = MO_CNT_ELEM_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CIP-CONFIGURATION_T")
                  newObject.m_PREVIOUS_TEMPLATE = MO_CIP_CONFIGURATION_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CONFIGURATION-BASE-VALUE_T")
                  newObject.m_PREVIOUS_TEMPLATE = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_DATA-VARIANT-CONFIG_T")
                  newObject.m_PREVIOUS_TEMPLATE = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_DATA-VARIANT_T")
                  newObject.m_PREVIOUS_TEMPLATE = MO_DATA_VARIANT_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CRITERION-VALUE_T")
                  newObject.m_PREVIOUS_TEMPLATE = MO_CRITERION_VALUE_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_ENUM-TYPE-REF_T")
                  newObject.m_PREVIOUS_TEMPLATE = MO_ENUM_TYPE_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "CONNECTION-POINT-REF_T")
                  newObject.m_PREVIOUS_TEMPLATE = CONNECTION_POINT_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "RASTER-SETUP_T")
                  newObject.m_PREVIOUS_TEMPLATE = RASTER_SETUP_T.FromXml(s, out bSubDataFound);


               // SingleChoice
               if (bSubDataFound)
               {
                  s.Ensure(20);
                  if (
                         s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx+1] != '/' ||
                         s.m_aw[s.m_dwIdx+2] != 'P' || s.m_aw[s.m_dwIdx+3] != 'R' || s.m_aw[s.m_dwIdx+4] != 'E' ||
                         s.m_aw[s.m_dwIdx+5] != 'V' || s.m_aw[s.m_dwIdx+6] != 'I' || s.m_aw[s.m_dwIdx+7] != 'O' ||
                         s.m_aw[s.m_dwIdx+8] != 'U' || s.m_aw[s.m_dwIdx+9] != 'S' || s.m_aw[s.m_dwIdx+10] != '-' ||
                         s.m_aw[s.m_dwIdx+11] != 'T' || s.m_aw[s.m_dwIdx+12] != 'E' || s.m_aw[s.m_dwIdx+13] != 'M' ||
                         s.m_aw[s.m_dwIdx+14] != 'P' || s.m_aw[s.m_dwIdx+15] != 'L' || s.m_aw[s.m_dwIdx+16] != 'A' ||
                         s.m_aw[s.m_dwIdx+17] != 'T' || s.m_aw[s.m_dwIdx+18] != 'E'
                     )
                     s.SkipUnknownElements("PREVIOUS-TEMPLATE");
                  s.m_dwIdx += 19;

                  if (s.m_aw[s.m_dwIdx] == '>')
                     s.m_dwIdx++;
                  else
                     s.CloseTag();

                  s.SkipWhitespace();
               }
               else
                  s.SkipWhitespace();
            }

            s.m_nTOS--;

            s.m_nTOS++;
            s.m_asTagStack[s.m_nTOS] = "FROM-EXTERNAL-SOURCE";
            // "<FROM-EXTERNAL-SOURCE" is twenty-one characters, and Ensure(22) adds the one
            // checked by bIsEndOfName(21).
            s.Ensure(22);

            if (
                   s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx+1] == 'F' && s.m_aw[s.m_dwIdx+2] == 'R' && s.m_aw[s.m_dwIdx+3] == 'O' &&
                   s.m_aw[s.m_dwIdx+4] == 'M' && s.m_aw[s.m_dwIdx+5] == '-' && s.m_aw[s.m_dwIdx+6] == 'E' &&
                   s.m_aw[s.m_dwIdx+7] == 'X' && s.m_aw[s.m_dwIdx+8] == 'T' && s.m_aw[s.m_dwIdx+9] == 'E' &&
                   s.m_aw[s.m_dwIdx+10] == 'R' && s.m_aw[s.m_dwIdx+11] == 'N' && s.m_aw[s.m_dwIdx+12] == 'A' &&
                   s.m_aw[s.m_dwIdx+13] == 'L' && s.m_aw[s.m_dwIdx+14] == '-' && s.m_aw[s.m_dwIdx+15] == 'S' &&
                   s.m_aw[s.m_dwIdx+16] == 'O' && s.m_aw[s.m_dwIdx+17] == 'U' && s.m_aw[s.m_dwIdx+18] == 'R' &&
                   s.m_aw[s.m_dwIdx+19] == 'C' && s.m_aw[s.m_dwIdx+20] == 'E' &&
                   s.bIsEndOfName(21)
               )
            {
               s.m_dwIdx += 21;
               s.SkipAttributes();

               // GetBoolean parses the element text. The Specified flag records that the element
               // was present, which ToXml needs because false is also a valid value.
               newObject.m_FROM_EXTERNAL_SOURCE = s.GetBoolean();
               newObject.m_FROM_EXTERNAL_SOURCESpecified = true;

               s.Ensure(23);
               if (
                      s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx+1] != '/' ||
                      s.m_aw[s.m_dwIdx+2] != 'F' || s.m_aw[s.m_dwIdx+3] != 'R' || s.m_aw[s.m_dwIdx+4] != 'O' ||
                      s.m_aw[s.m_dwIdx+5] != 'M' || s.m_aw[s.m_dwIdx+6] != '-' || s.m_aw[s.m_dwIdx+7] != 'E' ||
                      s.m_aw[s.m_dwIdx+8] != 'X' || s.m_aw[s.m_dwIdx+9] != 'T' || s.m_aw[s.m_dwIdx+10] != 'E' ||
                      s.m_aw[s.m_dwIdx+11] != 'R' || s.m_aw[s.m_dwIdx+12] != 'N' || s.m_aw[s.m_dwIdx+13] != 'A' ||
                      s.m_aw[s.m_dwIdx+14] != 'L' || s.m_aw[s.m_dwIdx+15] != '-' || s.m_aw[s.m_dwIdx+16] != 'S' ||
                      s.m_aw[s.m_dwIdx+17] != 'O' || s.m_aw[s.m_dwIdx+18] != 'U' || s.m_aw[s.m_dwIdx+19] != 'R' ||
                      s.m_aw[s.m_dwIdx+20] != 'C' || s.m_aw[s.m_dwIdx+21] != 'E'
                  )
                  s.SkipUnknownElements("FROM-EXTERNAL-SOURCE");
               s.m_dwIdx += 22;

               if (s.m_aw[s.m_dwIdx] == '>')
                  s.m_dwIdx++;
               else
                  s.CloseTag();

               s.SkipWhitespace();
            }

            s.m_nTOS--;

            s.m_nTOS++;
            s.m_asTagStack[s.m_nTOS] = "PACKED-BIT";
            // PACKED-BIT is read like FROM-EXTERNAL-SOURCE. "<PACKED-BIT" is eleven characters,
            // hence Ensure(12).
            s.Ensure(12);

            if (
                   s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx+1] == 'P' && s.m_aw[s.m_dwIdx+2] == 'A' && s.m_aw[s.m_dwIdx+3] == 'C' &&
                   s.m_aw[s.m_dwIdx+4] == 'K' && s.m_aw[s.m_dwIdx+5] == 'E' && s.m_aw[s.m_dwIdx+6] == 'D' &&
                   s.m_aw[s.m_dwIdx+7] == '-' && s.m_aw[s.m_dwIdx+8] == 'B' && s.m_aw[s.m_dwIdx+9] == 'I' &&
                   s.m_aw[s.m_dwIdx+10] == 'T' &&
                   s.bIsEndOfName(11)
               )
            {
               s.m_dwIdx += 11;
               s.SkipAttributes();

               newObject.m_PACKED_BIT = s.GetBoolean();
               // Without this flag, ToXml would omit PACKED-BIT on output even after a value was
               // read.
               newObject.m_PACKED_BITSpecified = true;

               s.Ensure(13);
               if (
                      s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx+1] != '/' ||
                      s.m_aw[s.m_dwIdx+2] != 'P' || s.m_aw[s.m_dwIdx+3] != 'A' || s.m_aw[s.m_dwIdx+4] != 'C' ||
                      s.m_aw[s.m_dwIdx+5] != 'K' || s.m_aw[s.m_dwIdx+6] != 'E' || s.m_aw[s.m_dwIdx+7] != 'D' ||
                      s.m_aw[s.m_dwIdx+8] != '-' || s.m_aw[s.m_dwIdx+9] != 'B' || s.m_aw[s.m_dwIdx+10] != 'I' ||
                      s.m_aw[s.m_dwIdx+11] != 'T'
                  )
                  s.SkipUnknownElements("PACKED-BIT");
               s.m_dwIdx += 12;

               if (s.m_aw[s.m_dwIdx] == '>')
                  s.m_dwIdx++;
               else
                  s.CloseTag();

               s.SkipWhitespace();
            }

            s.m_nTOS--;

            s.m_nTOS++;
            s.m_asTagStack[s.m_nTOS] = "IS-MESSAGE";
            // IS-MESSAGE follows the same boolean pattern. "<IS-MESSAGE" is eleven characters,
            // hence Ensure(12) and bIsEndOfName(11).
            s.Ensure(12);

            if (
                   s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx+1] == 'I' && s.m_aw[s.m_dwIdx+2] == 'S' && s.m_aw[s.m_dwIdx+3] == '-' &&
                   s.m_aw[s.m_dwIdx+4] == 'M' && s.m_aw[s.m_dwIdx+5] == 'E' && s.m_aw[s.m_dwIdx+6] == 'S' &&
                   s.m_aw[s.m_dwIdx+7] == 'S' && s.m_aw[s.m_dwIdx+8] == 'A' && s.m_aw[s.m_dwIdx+9] == 'G' &&
                   s.m_aw[s.m_dwIdx+10] == 'E' &&
                   s.bIsEndOfName(11)
               )
            {
               s.m_dwIdx += 11;
               s.SkipAttributes();

               newObject.m_IS_MESSAGE = s.GetBoolean();
               newObject.m_IS_MESSAGESpecified = true;

               s.Ensure(13);
               if (
                      s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx+1] != '/' ||
                      s.m_aw[s.m_dwIdx+2] != 'I' || s.m_aw[s.m_dwIdx+3] != 'S' || s.m_aw[s.m_dwIdx+4] != '-' ||
                      s.m_aw[s.m_dwIdx+5] != 'M' || s.m_aw[s.m_dwIdx+6] != 'E' || s.m_aw[s.m_dwIdx+7] != 'S' ||
                      s.m_aw[s.m_dwIdx+8] != 'S' || s.m_aw[s.m_dwIdx+9] != 'A' || s.m_aw[s.m_dwIdx+10] != 'G' ||
                      s.m_aw[s.m_dwIdx+11] != 'E'
                  )
                  s.SkipUnknownElements("IS-MESSAGE");
               s.m_dwIdx += 12;

               if (s.m_aw[s.m_dwIdx] == '>')
                  s.m_dwIdx++;
               else
                  s.CloseTag();

               s.SkipWhitespace();
            }

            s.m_nTOS--;

            s.m_nTOS++;
            s.m_asTagStack[s.m_nTOS] = "MEMORY-ALLOCATION";
            s.Ensure(19);

            if (
                   s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx+1] == 'M' && s.m_aw[s.m_dwIdx+2] == 'E' && s.m_aw[s.m_dwIdx+3] == 'M' &&
                   s.m_aw[s.m_dwIdx+4] == 'O' && s.m_aw[s.m_dwIdx+5] == 'R' && s.m_aw[s.m_dwIdx+6] == 'Y' &&
                   s.m_aw[s.m_dwIdx+7] == '-' && s.m_aw[s.m_dwIdx+8] == 'A' && s.m_aw[s.m_dwIdx+9] == 'L' &&
                   s.m_aw[s.m_dwIdx+10] == 'L' && s.m_aw[s.m_dwIdx+11] == 'O' && s.m_aw[s.m_dwIdx+12] == 'C' &&
                   s.m_aw[s.m_dwIdx+13] == 'A' && s.m_aw[s.m_dwIdx+14] == 'T' && s.m_aw[s.m_dwIdx+15] == 'I' &&
                   s.m_aw[s.m_dwIdx+16] == 'O' && s.m_aw[s.m_dwIdx+17] == 'N' &&
                   s.bIsEndOfName(18)
               )
            {
               s.m_dwIdx += 18;
               s.SkipAttributes();

               // enumeration/enu; REF or INDEX.

               newObject.m_MEMORY_ALLOCATION = (MO_MEMORY_ALLOCATION_T)s.GetEnumValue(EnumLabels.aMO_MEMORY_ALLOCATION_T);
               // GetEnumValue is given EnumLabels.aMO_MEMORY_ALLOCATION_T, the same table ToXml
               // indexes when writing the label. Its result is cast to MO_MEMORY_ALLOCATION_T, and
               // the flag is set so that ToXml writes the element back.
               newObject.m_MEMORY_ALLOCATIONSpecified = true;

               s.Ensure(20);
               if (
                      s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx+1] != '/' ||
                      s.m_aw[s.m_dwIdx+2] != 'M' || s.m_aw[s.m_dwIdx+3] != 'E' || s.m_aw[s.m_dwIdx+4] != 'M' ||
                      s.m_aw[s.m_dwIdx+5] != 'O' || s.m_aw[s.m_dwIdx+6] != 'R' || s.m_aw[s.m_dwIdx+7] != 'Y' ||
                      s.m_aw[s.m_dwIdx+8] != '-' || s.m_aw[s.m_dwIdx+9] != 'A' || s.m_aw[s.m_dwIdx+10] != 'L' ||
                      s.m_aw[s.m_dwIdx+11] != 'L' || s.m_aw[s.m_dwIdx+12] != 'O' || s.m_aw[s.m_dwIdx+13] != 'C' ||
                      s.m_aw[s.m_dwIdx+14] != 'A' || s.m_aw[s.m_dwIdx+15] != 'T' || s.m_aw[s.m_dwIdx+16] != 'I' ||
                      s.m_aw[s.m_dwIdx+17] != 'O' || s.m_aw[s.m_dwIdx+18] != 'N'
                  )
                  s.SkipUnknownElements("MEMORY-ALLOCATION");
               // "</MEMORY-ALLOCATION" is nineteen characters, so the cursor advances by 19 after
               // Ensure(20).
               s.m_dwIdx += 19;

               if (s.m_aw[s.m_dwIdx] == '>')
                  s.m_dwIdx++;
               else
                  s.CloseTag();

               s.SkipWhitespace();
            }

            s.m_nTOS--;

            s.m_nTOS++;
            s.m_asTagStack[s.m_nTOS] = "TASK";
            // TASK is a single optional reference with the same dispatch as STA. "<TASK" is five
            // characters, hence Ensure(6).
            s.Ensure(6);

            if (
                   s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx+1] == 'T' && s.m_aw[s.m_dwIdx+2] == 'A' && s.m_aw[s.m_dwIdx+3] == 'S' &&
                   s.m_aw[s.m_dwIdx+4] == 'K' &&
                   s.bIsEndOfName(5)
               )
            {
               s.m_dwIdx += 5;

               bool bSubDataFound = true;
               string currType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
               if (currType == "DDX_REF_T")
                  newObject.m_TASK = DDX_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CT_T")
                  newObject.m_TASK = MO_CT_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                  newObject.m_TASK = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_ACTION-MEMBER-T")
                  newObject.m_TASK = MO_ACTION_MEMBER_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CNT-ELEM-REF_T")
                  newObject.m_TASK = MO_CNT_ELEM_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CIP-CONFIGURATION_T")
                  newObject.m_TASK = MO_CIP_CONFIGURATION_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CONFIGURATION-BASE-VALUE_T")
                  newObject.m_TASK = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_DATA-VARIANT-CONFIG_T")
                  newObject.m_TASK = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_DATA-VARIANT_T")
                  newObject.m_TASK = MO_DATA_VARIANT_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CRITERION-VALUE_T")
                  newObject.m_TASK = MO_CRITERION_VALUE_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_ENUM-TYPE-REF_T")
                  newObject.m_TASK = MO_ENUM_TYPE_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "CONNECTION-POINT-REF_T")
                  newObject.m_TASK = CONNECTION_POINT_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "RASTER-SETUP_T")
                  newObject.m_TASK = RASTER_SETUP_T.FromXml(s, out bSubDataFound);


               // SingleChoice
               if (bSubDataFound)
               {
                  s.Ensure(7);
                  if (
                         s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx+1] != '/' ||
                         s.m_aw[s.m_dwIdx+2] != 'T' || s.m_aw[s.m_dwIdx+3] != 'A' || s.m_aw[s.m_dwIdx+4] != 'S' ||
                         s.m_aw[s.m_dwIdx+5] != 'K'
                     )
                     s.SkipUnknownElements("TASK");
                  s.m_dwIdx += 6;

                  if (s.m_aw[s.m_dwIdx] == '>')
                     s.m_dwIdx++;
                  else
                     s.CloseTag();

                  s.SkipWhitespace();
               }
               else
                  s.SkipWhitespace();
            }

            s.m_nTOS--;

            s.m_nTOS++;
            s.m_asTagStack[s.m_nTOS] = "ASSIGNED-TASK";

            while (true)
            {
               // ASSIGNED-TASK repeats like REM, but each entry goes through GetXmlType dispatch,
               // so the list can mix reference types. "<ASSIGNED-TASK" is fourteen characters, and
               // Ensure(15) adds the position tested by bIsEndOfName(14).
               s.Ensure(15);
               if (
                      s.m_aw[s.m_dwIdx] != '<' ||
                      s.m_aw[s.m_dwIdx+1] != 'A' || s.m_aw[s.m_dwIdx+2] != 'S' || s.m_aw[s.m_dwIdx+3] != 'S' ||
                      s.m_aw[s.m_dwIdx+4] != 'I' || s.m_aw[s.m_dwIdx+5] != 'G' || s.m_aw[s.m_dwIdx+6] != 'N' ||
                      s.m_aw[s.m_dwIdx+7] != 'E' || s.m_aw[s.m_dwIdx+8] != 'D' || s.m_aw[s.m_dwIdx+9] != '-' ||
                      s.m_aw[s.m_dwIdx+10] != 'T' || s.m_aw[s.m_dwIdx+11] != 'A' || s.m_aw[s.m_dwIdx+12] != 'S' ||
                      s.m_aw[s.m_dwIdx+13] != 'K' ||
                      !s.bIsEndOfName(14)
                  )
               {
                  break;
               }
               // The list is created lazily, as with REM. When no ASSIGNED-TASK element is
               // present, m_ASSIGNED_TASK stays null.
               s.m_dwIdx += 14;

               if (newObject.m_ASSIGNED_TASK == null)
                  newObject.m_ASSIGNED_TASK = new List<DDX_REF_T>();

               bool bSubDataFound = true;
               // This chain recognises sixteen type names, three more than the single references:
               // MO_IF-ELEM-REF_T, MO_CONFIGURATION-VALUE_T and MO_CONTAINER-SPECIFIC-VALUE_T. If
               // the name matches none of them, nothing is added for that element.
               string currType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
               if (currType == "DDX_REF_T")
                  newObject.m_ASSIGNED_TASK.Add(DDX_REF_T.FromXml(s, out bSubDataFound));
               else if (currType == "MO_CT_T")
                  newObject.m_ASSIGNED_TASK.Add(MO_CT_T.FromXml(s, out bSubDataFound));
               else if (currType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                  newObject.m_ASSIGNED_TASK.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bSubDataFound));
               else if (currType == "MO_ACTION-MEMBER-T")
                  newObject.m_ASSIGNED_TASK.Add(MO_ACTION_MEMBER_T.FromXml(s, out bSubDataFound));
               else if (currType == "MO_CNT-ELEM-REF_T")
                  newObject.m_ASSIGNED_TASK.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bSubDataFound));
               else if (currType == "MO_IF-ELEM-REF_T")
                  newObject.m_ASSIGNED_TASK.Add(MO_IF_ELEM_REF_T.FromXml(s, out bSubDataFound));
               else if (currType == "MO_CIP-CONFIGURATION_T")
                  newObject.m_ASSIGNED_TASK.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bSubDataFound));
               else if (currType == "MO_CONFIGURATION-BASE-VALUE_T")
                  newObject.m_ASSIGNED_TASK.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSubDataFound));
               else if (currType == "MO_CONFIGURATION-VALUE_T")
                  newObject.m_ASSIGNED_TASK.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bSubDataFound));
               else if (currType == "MO_CONTAINER-SPECIFIC-VALUE_T")
                  newObject.m_ASSIGNED_TASK.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bSubDataFound));
               else if (currType == "MO_DATA-VARIANT-CONFIG_T")
                  newObject.m_ASSIGNED_TASK.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSubDataFound));
               else if (currType == "MO_DATA-VARIANT_T")
                  newObject.m_ASSIGNED_TASK.Add(MO_DATA_VARIANT_T.FromXml(s, out bSubDataFound));
               else if (currType == "MO_CRITERION-VALUE_T")
                  newObject.m_ASSIGNED_TASK.Add(MO_CRITERION_VALUE_T.FromXml(s, out bSubDataFound));
               else if (currType == "MO_ENUM-TYPE-REF_T")
                  newObject.m_ASSIGNED_TASK.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bSubDataFound));
               else if (currType == "CONNECTION-POINT-REF_T")
                  newObject.m_ASSIGNED_TASK.Add(CONNECTION_POINT_REF_T.FromXml(s, out bSubDataFound));
               else if (currType == "RASTER-SETUP_T")
                  newObject.m_ASSIGNED_TASK.Add(RASTER_SETUP_T.FromXml(s, out bSubDataFound));


               // There is no SingleChoice marker here because each pass handles one list item.
               // When no branch matched, bSubDataFound is still true, so the end-tag step runs for
               // that element.
               if (bSubDataFound)
               {
                  s.Ensure(16);
                  if (
                         s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx+1] != '/' ||
                         s.m_aw[s.m_dwIdx+2] != 'A' || s.m_aw[s.m_dwIdx+3] != 'S' || s.m_aw[s.m_dwIdx+4] != 'S' ||
                         s.m_aw[s.m_dwIdx+5] != 'I' || s.m_aw[s.m_dwIdx+6] != 'G' || s.m_aw[s.m_dwIdx+7] != 'N' ||
                         s.m_aw[s.m_dwIdx+8] != 'E' || s.m_aw[s.m_dwIdx+9] != 'D' || s.m_aw[s.m_dwIdx+10] != '-' ||
                         s.m_aw[s.m_dwIdx+11] != 'T' || s.m_aw[s.m_dwIdx+12] != 'A' || s.m_aw[s.m_dwIdx+13] != 'S' ||
                         s.m_aw[s.m_dwIdx+14] != 'K'
                     )
                     s.SkipUnknownElements("ASSIGNED-TASK");
                  s.m_dwIdx += 15;

                  if (s.m_aw[s.m_dwIdx] == '>')
                     s.m_dwIdx++;
                  else
                     s.CloseTag();

                  s.SkipWhitespace();
               }
               else
                  s.SkipWhitespace();
            }

            // The list is trimmed only when at least one ASSIGNED-TASK was read.
            if (newObject.m_ASSIGNED_TASK != null)
               newObject.m_ASSIGNED_TASK.TrimExcess();

            s.m_nTOS--;

            s.m_nTOS++;
            s.m_asTagStack[s.m_nTOS] = "MEMORY-SECTION";
            // "<MEMORY-SECTION" is fifteen characters, hence Ensure(16). The end tag is sixteen
            // characters, hence Ensure(17) and an advance of 16.
            s.Ensure(16);

            if (
                   s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx+1] == 'M' && s.m_aw[s.m_dwIdx+2] == 'E' && s.m_aw[s.m_dwIdx+3] == 'M' &&
                   s.m_aw[s.m_dwIdx+4] == 'O' && s.m_aw[s.m_dwIdx+5] == 'R' && s.m_aw[s.m_dwIdx+6] == 'Y' &&
                   s.m_aw[s.m_dwIdx+7] == '-' && s.m_aw[s.m_dwIdx+8] == 'S' && s.m_aw[s.m_dwIdx+9] == 'E' &&
                   s.m_aw[s.m_dwIdx+10] == 'C' && s.m_aw[s.m_dwIdx+11] == 'T' && s.m_aw[s.m_dwIdx+12] == 'I' &&
                   s.m_aw[s.m_dwIdx+13] == 'O' && s.m_aw[s.m_dwIdx+14] == 'N' &&
                   s.bIsEndOfName(15)
               )
            {
               s.m_dwIdx += 15;

               bool bSubDataFound = true;
               string currType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
               if (currType == "DDX_REF_T")
                  newObject.m_MEMORY_SECTION = DDX_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CT_T")
                  newObject.m_MEMORY_SECTION = MO_CT_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                  newObject.m_MEMORY_SECTION = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_ACTION-MEMBER-T")
                  newObject.m_MEMORY_SECTION = MO_ACTION_MEMBER_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CNT-ELEM-REF_T")
                  newObject.m_MEMORY_SECTION = MO_CNT_ELEM_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CIP-CONFIGURATION_T")
                  newObject.m_MEMORY_SECTION = MO_CIP_CONFIGURATION_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CONFIGURATION-BASE-VALUE_T")
                  newObject.m_MEMORY_SECTION = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_DATA-VARIANT-CONFIG_T")
                  newObject.m_MEMORY_SECTION = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_DATA-VARIANT_T")
                  newObject.m_MEMORY_SECTION = MO_DATA_VARIANT_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CRITERION-VALUE_T")
                  newObject.m_MEMORY_SECTION = MO_CRITERION_VALUE_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_ENUM-TYPE-REF_T")
                  newObject.m_MEMORY_SECTION = MO_ENUM_TYPE_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "CONNECTION-POINT-REF_T")
                  newObject.m_MEMORY_SECTION = CONNECTION_POINT_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "RASTER-SETUP_T")
                  newObject.m_MEMORY_SECTION = RASTER_SETUP_T.FromXml(s, out bSubDataFound);


               // SingleChoice
               if (bSubDataFound)
               {
                  s.Ensure(17);
                  if (
                         s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx+1] != '/' ||
                         s.m_aw[s.m_dwIdx+2] != 'M' || s.m_aw[s.m_dwIdx+3] != 'E' || s.m_aw[s.m_dwIdx+4] != 'M' ||
                         s.m_aw[s.m_dwIdx+5] != 'O' || s.m_aw[s.m_dwIdx+6] != 'R' || s.m_aw[s.m_dwIdx+7] != 'Y' ||
                         s.m_aw[s.m_dwIdx+8] != '-' || s.m_aw[s.m_dwIdx+9] != 'S' || s.m_aw[s.m_dwIdx+10] != 'E' ||
                         s.m_aw[s.m_dwIdx+11] != 'C' || s.m_aw[s.m_dwIdx+12] != 'T' || s.m_aw[s.m_dwIdx+13] != 'I' ||
                         s.m_aw[s.m_dwIdx+14] != 'O' || s.m_aw[s.m_dwIdx+15] != 'N'
                     )
                     s.SkipUnknownElements("MEMORY-SECTION");
                  s.m_dwIdx += 16;

                  if (s.m_aw[s.m_dwIdx] == '>')
                     s.m_dwIdx++;
                  else
                     s.CloseTag();

                  s.SkipWhitespace();
               }
               else
                  s.SkipWhitespace();
            }

            s.m_nTOS--;

            s.m_nTOS++;
            s.m_asTagStack[s.m_nTOS] = "ROM-SECTION";
            // ROM-SECTION is another optional reference with the same dispatch as STA.
            // "<ROM-SECTION" is twelve characters, hence Ensure(13).
            s.Ensure(13);

            if (
                   s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx+1] == 'R' && s.m_aw[s.m_dwIdx+2] == 'O' && s.m_aw[s.m_dwIdx+3] == 'M' &&
                   s.m_aw[s.m_dwIdx+4] == '-' && s.m_aw[s.m_dwIdx+5] == 'S' && s.m_aw[s.m_dwIdx+6] == 'E' &&
                   s.m_aw[s.m_dwIdx+7] == 'C' && s.m_aw[s.m_dwIdx+8] == 'T' && s.m_aw[s.m_dwIdx+9] == 'I' &&
                   s.m_aw[s.m_dwIdx+10] == 'O' && s.m_aw[s.m_dwIdx+11] == 'N' &&
                   s.bIsEndOfName(12)
               )
            {
               s.m_dwIdx += 12;

               bool bSubDataFound = true;
               string currType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
               if (currType == "DDX_REF_T")
                  newObject.m_ROM_SECTION = DDX_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CT_T")
                  newObject.m_ROM_SECTION = MO_CT_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                  newObject.m_ROM_SECTION = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_ACTION-MEMBER-T")
                  newObject.m_ROM_SECTION = MO_ACTION_MEMBER_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CNT-ELEM-REF_T")
                  newObject.m_ROM_SECTION = MO_CNT_ELEM_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CIP-CONFIGURATION_T")
                  newObject.m_ROM_SECTION = MO_CIP_CONFIGURATION_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CONFIGURATION-BASE-VALUE_T")
                  newObject.m_ROM_SECTION = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_DATA-VARIANT-CONFIG_T")
                  newObject.m_ROM_SECTION = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_DATA-VARIANT_T")
                  newObject.m_ROM_SECTION = MO_DATA_VARIANT_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_CRITERION-VALUE_T")
                  newObject.m_ROM_SECTION = MO_CRITERION_VALUE_T.FromXml(s, out bSubDataFound);
               else if (currType == "MO_ENUM-TYPE-REF_T")
                  newObject.m_ROM_SECTION = MO_ENUM_TYPE_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "CONNECTION-POINT-REF_T")
                  newObject.m_ROM_SECTION = CONNECTION_POINT_REF_T.FromXml(s, out bSubDataFound);
               else if (currType == "RASTER-SETUP_T")
                  newObject.m_ROM_SECTION = RASTER_SETUP_T.FromXml(s, out bSubDataFound);


               // SingleChoice
               if (bSubDataFound)
               {
                  s.Ensure(14);
                  if (
                         s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx+1] != '/' ||
                         s.m_aw[s.m_dwIdx+2] != 'R' || s.m_aw[s.m_dwIdx+3] != 'O' || s.m_aw[s.m_dwIdx+4] != 'M' ||
                         s.m_aw[s.m_dwIdx+5] != '-' || s.m_aw[s.m_dwIdx+6] != 'S' || s.m_aw[s.m_dwIdx+7] != 'E' ||
                         s.m_aw[s.m_dwIdx+8] != 'C' || s.m_aw[s.m_dwIdx+9] != 'T' || s.m_aw[s.m_dwIdx+10] != 'I' ||
                         s.m_aw[s.m_dwIdx+11] != 'O' || s.m_aw[s.m_dwIdx+12] != 'N'
                     )
                     s.SkipUnknownElements("ROM-SECTION");
                  s.m_dwIdx += 13;

                  if (s.m_aw[s.m_dwIdx] == '>')
                     s.m_dwIdx++;
                  else
                     s.CloseTag();

                  s.SkipWhitespace();
               }
               else
                  s.SkipWhitespace();
            }

            s.m_nTOS--;

            s.m_nTOS++;
            s.m_asTagStack[s.m_nTOS] = "ACCESS-MODE";
            // ACCESS-MODE is the last child section. "<ACCESS-MODE" is twelve characters, hence
            // Ensure(13) and bIsEndOfName(12).
            s.Ensure(13);

            if (
                   s.m_aw[s.m_dwIdx] == '<' &&
                   s.m_aw[s.m_dwIdx+1] == 'A' && s.m_aw[s.m_dwIdx+2] == 'C' && s.m_aw[s.m_dwIdx+3] == 'C' &&
                   s.m_aw[s.m_dwIdx+4] == 'E' && s.m_aw[s.m_dwIdx+5] == 'S' && s.m_aw[s.m_dwIdx+6] == 'S' &&
                   s.m_aw[s.m_dwIdx+7] == '-' && s.m_aw[s.m_dwIdx+8] == 'M' && s.m_aw[s.m_dwIdx+9] == 'O' &&
                   s.m_aw[s.m_dwIdx+10] == 'D' && s.m_aw[s.m_dwIdx+11] == 'E' &&
                   s.bIsEndOfName(12)
               )
            {
               s.m_dwIdx += 12;

               bool bSubDataFound;
               // ACCESS-MODE is always read as MO_ACCESS_MODE_T, with no type dispatch.
               newObject.m_ACCESS_MODE = MO_ACCESS_MODE_T.FromXml(s, out bSubDataFound);

               // SingleChoice
               if (bSubDataFound)
               {
                  s.Ensure(14);
                  if (
                         s.m_aw[s.m_dwIdx] != '<' || s.m_aw[s.m_dwIdx+1] != '/' ||
                         s.m_aw[s.m_dwIdx+2] != 'A' || s.m_aw[s.m_dwIdx+3] != 'C' || s.m_aw[s.m_dwIdx+4] != 'C' ||
                         s.m_aw[s.m_dwIdx+5] != 'E' || s.m_aw[s.m_dwIdx+6] != 'S' || s.m_aw[s.m_dwIdx+7] != 'S' ||
                         s.m_aw[s.m_dwIdx+8] != '-' || s.m_aw[s.m_dwIdx+9] != 'M' || s.m_aw[s.m_dwIdx+10] != 'O' ||
                         s.m_aw[s.m_dwIdx+11] != 'D' || s.m_aw[s.m_dwIdx+12] != 'E'
                     )
                     s.SkipUnknownElements("ACCESS-MODE");
                  s.m_dwIdx += 13;

                  if (s.m_aw[s.m_dwIdx] == '>')
                     s.m_dwIdx++;
                  else
                     s.CloseTag();

                  s.SkipWhitespace();
               }
               else
                  s.SkipWhitespace();
            }

            // After this pop, the stack is back at its depth on entry. Content that still stands
            // before this element's end tag is not examined here; the caller handles the end tag
            // when bScanEndTag is true.
            s.m_nTOS--;

         }

         // The object is returned whether or not its body was read. When bScanEndTag is false, it
         // holds only attribute values.
         return newObject;

      }

   }
}
