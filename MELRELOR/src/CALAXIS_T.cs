/*
 * Converts a calculation-axis instruction between an object and its XML element text. ToXml writes
 * the start tag with its ID attribute, then each child that is present in one fixed order, then
 * the closing tag. It uses the fields declared here and the ones this class takes from INSTR_T.
 * FromXml reads the same order through a character scanner, advancing its shared buffer index and
 * tag stack in place, and hands each complex child to that child type's own FromXml. Each enum
 * field is paired with a Specified flag, so an unset enum can be told apart from its default value
 * on both paths.
 */
using System;
using System.Collections.Generic;
using XmlHelper;

namespace MELRELOR
{
    /// <summary>
    /// The CALCULATION AXIS describes a deposit invariable axis, which helps to exchange
    /// axis of deposit invariables for an ECU to an external communication tool.
    ///
    /// The CALCULATION AXIS as instruction is used only in conjunction with INSTRUCTION
    /// CALL, cf. also 5.6.2.4.34 in [3]. As scoped as the call, DEPOSIT AT ADDRESS
    /// instructions manipulate the axis: a) A DEPOSIT AT ADDRESS instruction which
    /// follows the INSTRUCTION CALL, changes either 1) the axis, 2) the referenced
    /// variable (VARIABLE-REF), or 3) both. b) A DEPOSIT AT ADDRESS instruction which was
    /// executed previously to the INSTRUCTION CALL, changes the axis, as well as the
    /// internal axis of the deposit variable (ARRAY-PROPS), and consequently the
    /// variable’s deposit monotony (MONOTONY).
    /// </summary>
    public class CALAXIS_T : MELRELOR.INSTR_T
    {
      #nullable restore

      /// <summary>
      /// FromXml throws ElementNotOptional when MAX-AXIS-POINTS is absent, so a parsed object
      /// always has this set. ToXml still checks it for null and simply omits the element when it
      /// is.
      /// </summary>
      protected MELRELOR.V_VF_T m_MAX_AXIS_POINTS;

      /// <summary>
      /// Holds a DDX_REF_T or one of the derived reference classes that FromXml picks by the
      /// element's declared type name. It stays null when no VARIABLE-REF element was read.
      /// </summary>
      protected MELRELOR.DDX_REF_T m_VARIABLE_REF;

      /// <summary>
      /// Enum value of the DEPOSIT child. It only reaches the XML output when m_DEPOSITSpecified is
      /// true.
      /// </summary>
      protected MELRELOR.DEPOSIT_T m_DEPOSIT;
      /// <summary>
      /// Starts false on a new object and becomes true through the DEPOSIT setter or when FromXml
      /// reads a DEPOSIT element.
      /// </summary>
      protected bool m_DEPOSITSpecified;

      /// <summary>
      /// Enum value of the MONOTONY child. Like DEPOSIT, ToXml writes it only while the paired flag
      /// is set.
      /// </summary>
      protected MELRELOR.MONOTONY_T m_MONOTONY;
      /// <summary>
      /// False until the MONOTONY setter runs or FromXml reads a MONOTONY element.
      /// </summary>
      protected bool m_MONOTONYSpecified;


      #nullable enable

      /// <summary>
      /// No Specified flag here: null alone decides whether ToXml writes MAX-AXIS-POINTS.
      /// </summary>
      public MELRELOR.V_VF_T MAX_AXIS_POINTS
      { 
        get { return m_MAX_AXIS_POINTS; }
        set { m_MAX_AXIS_POINTS = value; }
      }

      /// <summary>
      /// Assigning null removes VARIABLE-REF from the output, because ToXml skips the element when
      /// the field is null.
      /// </summary>
      public MELRELOR.DDX_REF_T VARIABLE_REF
      { 
        get { return m_VARIABLE_REF; }
        set { m_VARIABLE_REF = value; }
      }

      public MELRELOR.DEPOSIT_T DEPOSIT
      { 
        get { return m_DEPOSIT; }
        // Any assignment also marks the value as specified. Assigning the enum's default value
        // therefore still makes ToXml emit a DEPOSIT element.
        set { m_DEPOSIT = value; m_DEPOSITSpecified = true; }
      }
      /// <summary>
      /// Setting this to false hides DEPOSIT from ToXml but keeps the stored value. Setting it to
      /// true without assigning DEPOSIT writes whatever m_DEPOSIT holds, which is the enum default
      /// on a new object.
      /// </summary>
      public bool DEPOSITSpecified
      {
        get { return m_DEPOSITSpecified; }
        set { m_DEPOSITSpecified = value; }
      }

      /// <summary>
      /// Works the same way as DEPOSIT: the setter stores the value and raises m_MONOTONYSpecified
      /// in one step.
      /// </summary>
      public MELRELOR.MONOTONY_T MONOTONY
      { 
        get { return m_MONOTONY; }
        set { m_MONOTONY = value; m_MONOTONYSpecified = true; }
      }
      /// <summary>
      /// Clearing this flag suppresses the MONOTONY element without resetting m_MONOTONY.
      /// </summary>
      public bool MONOTONYSpecified
      {
        get { return m_MONOTONYSpecified; }
        set { m_MONOTONYSpecified = value; }
      }

      /// <summary>
      /// Writes the element named sTag. sType is the type name the caller declares at that
      /// position; when it differs from this class, an xsi:type attribute records the actual class.
      /// Children are written in the same sequence FromXml checks for them, and each child that is
      /// absent, null or unspecified is left out entirely.
      /// </summary>
      internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
      {
        // Worked example: sTag "INSTR" and a four-character ID give (5 + 5) + 6 + 32 + 9 + 12 =
        // 69. A null ID contributes 0 instead of 32.
        int iSizeEst = (5 + sTag.Length) + 6 + (m_ID is null ? 0 : m_ID.Length * 8) + 9 + 4 * 3; // 4 * 3 for <, > and \r\n
        // This single reservation covers the start-tag writes up to the line break after '>'. The
        // children are written afterwards by their own ToXml methods or by Append.
        sbXml.Ensure((uint)iSizeEst);

        // The start tag is built piece by piece: '<', the caller's tag name, an optional type
        // attribute, the ID attribute, then '>' and a line break.
        sbXml.InternalAppend('<');
        sbXml.InternalAppend(sTag);
        // For example, sType "INSTR_T" writes xsi:type="CALAXIS_T", while sType "CALAXIS_T" writes
        // no type attribute.
        if (sType != "CALAXIS_T") 
          sbXml.InternalAppend(" xsi:type=\"CALAXIS_T\"");

        // The ID attribute is written unconditionally, without checking m_ID for null first.
        sbXml.InternalAppend(" ID=\"");
        sbXml.EncodeAppend(m_ID); // #nullable: not null might be possibly null here due to (invalid) input data, e.g. ID missing
        sbXml.InternalAppend('"');

        // Every start and end tag here is followed by "\r\n", so each element ends up on its own
        // line.
        sbXml.InternalAppend('>', '\r', '\n');

        if (m_SHORT_NAME is not null) // nullable check due to a [Nullable=new string[] {"ddx.native(nillable=true)"}] or it is in an invalid DDX file.
        {
          m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
        }

        // LONG-NAME, DESC and CHANGE-REQUEST are lists that stay null when nothing was read. Null
        // entries inside a list are skipped rather than written as empty elements.
        if (m_LONG_NAME is not null)
        {
          foreach (MELRELOR.LONG_NAME oLONG_NAME in m_LONG_NAME)
          {
            if (oLONG_NAME is not null)
              oLONG_NAME.ToXml(sbXml, "LONG-NAME");
          }
        }

        if (m_DESC is not null)
        {
          foreach (MELRELOR.DESC oDESC in m_DESC)
          {
            if (oDESC is not null)
              oDESC.ToXml(sbXml, "DESC");
          }
        }

        if (m_ASAM_SDGS is not null)
        {
          m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
        }

        if (m_CHANGE_REQUEST is not null)
        {
          foreach (MELRELOR.DDX_REF_T oCHANGE_REQUEST in m_CHANGE_REQUEST)
          {
            if (oCHANGE_REQUEST is not null)
              oCHANGE_REQUEST.ToXml(sbXml, "CHANGE-REQUEST", "DDX_REF_T");
          }
        }

        if (m_DATA_DEF_PROPS is not null)
        {
          m_DATA_DEF_PROPS.ToXml(sbXml, "DATA-DEF-PROPS");
        }

        if (m_ARRAY_PROPS is not null)
        {
          m_ARRAY_PROPS.ToXml(sbXml, "ARRAY-PROPS");
        }

        // Enum children are written only while their Specified flag is true. The element text is
        // the label at the enum's integer position in the EnumLabels array, the same array FromXml
        // uses to turn the text back into a value.
        if (m_VISIBILITYSpecified)
        {
          sbXml.Append("<VISIBILITY>");
          // Only values below 3 are looked up. A VISIBILITY value cast from 5, for example,
          // produces the empty element "<VISIBILITY></VISIBILITY>" instead of indexing past the
          // checked range.
          if ((int)m_VISIBILITY < (int)3)
            sbXml.Append(MELRELOR.EnumLabels.aVISIBILITY_T[(int)m_VISIBILITY]);
          sbXml.Append("</VISIBILITY>\r\n");
        }

        if (m_ADDR_INFO is not null)
        {
          m_ADDR_INFO.ToXml(sbXml, "ADDR-INFO");
        }

        // From here on come the children this class adds on top of the shared ones. They must stay
        // after VISIBILITY and ADDR-INFO, because FromXml looks for them in exactly this order.
        if (m_MAX_AXIS_POINTS is not null) // nullable check due to a [Nullable=new string[] {"ddx.native(nillable=true)"}] or it is in an invalid DDX file.
        {
          m_MAX_AXIS_POINTS.ToXml(sbXml, "MAX-AXIS-POINTS");
        }

        // Passes "DDX_REF_T" as the declared type name, the same default name FromXml gives
        // GetXmlType when it reads VARIABLE-REF back.
        if (m_VARIABLE_REF is not null)
        {
          m_VARIABLE_REF.ToXml(sbXml, "VARIABLE-REF", "DDX_REF_T");
        }

        if (m_DEPOSITSpecified)
        {
          sbXml.Append("<DEPOSIT>");
          // Same bound pattern as VISIBILITY: a DEPOSIT value of 2 or more writes an empty DEPOSIT
          // element.
          if ((int)m_DEPOSIT < (int)2)
            sbXml.Append(MELRELOR.EnumLabels.aDEPOSIT_T[(int)m_DEPOSIT]);
          sbXml.Append("</DEPOSIT>\r\n");
        }

        if (m_MONOTONYSpecified)
        {
          sbXml.Append("<MONOTONY>");
          // Values of 7 or more skip the label lookup and leave MONOTONY empty.
          if ((int)m_MONOTONY < (int)7)
            sbXml.Append(MELRELOR.EnumLabels.aMONOTONY_T[(int)m_MONOTONY]);
          sbXml.Append("</MONOTONY>\r\n");
        }

        // Closing tag size for tag "INSTR": 5 + 5 = 10, which is '<', '/', five name characters,
        // '>', '\r' and '\n'.
        sbXml.Ensure((uint)(5 + sTag.Length)); // <, /, >, \r, \n

        sbXml.InternalAppend('<', '/');
        sbXml.InternalAppend(sTag);
        sbXml.InternalAppend('>', '\r', '\n');
      }
      /// <summary>
      /// Expects the scanner to have consumed "&lt;" and the element name, so the index sits in the
      /// attribute area, as the child calls in this method also arrange before calling into a
      /// child. It returns the new object and sets bScanEndTag to tell the caller whether a closing
      /// tag still has to be matched.
      /// </summary>
      internal static unsafe CALAXIS_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
      {
        // A fresh object has null references, enum defaults and cleared Specified flags. Whatever
        // is not matched below keeps those values.
        CALAXIS_T oCALAXIS_T = new CALAXIS_T();

        // Records whether ID has been read, so a repeated ID and a missing ID can each be
        // reported.
        bool bID = false;

        // Each pass skips whitespace and then does one of three things: reads ID, stops at '>' or
        // "/>", or skips one other attribute. The loop leaves only by break or by an exception.
        while (true)
        {
          s.SkipWhitespace();
          // Three characters of lookahead cover the "ID=" test and also the two-character "/>"
          // test below.
          s.Ensure(3);

          // m_sCurAttr names "ID" while the attribute loop runs and is reset to null once the loop
          // ends.
          s.m_sCurAttr = "ID";

          // The match needs "ID=" with no space before '='. Written as "ID =", the attribute falls
          // to SkipAttribute, and the missing-ID error below is raised afterwards.
          if (s.m_aw[s.m_dwIdx] == 'I' && s.m_aw[s.m_dwIdx + 1] == 'D' && s.m_aw[s.m_dwIdx + 2] == '=')
          {
                        s.m_dwIdx += 3;
            // A second ID attribute throws AttributeAlreadyDefined instead of overwriting the
            // first value.
            if (bID)
              throw new XmlHelper.XmlScanException(Error.AttributeAlreadyDefined, "ID");
            // The index has just moved past "ID=", so GetAttrString starts reading at the
            // attribute value.
            oCALAXIS_T.m_ID = s.GetAttrString();
            bID = true;
          }
          else
          {
            if (s.m_aw[s.m_dwIdx] == '>' || (s.m_aw[s.m_dwIdx] == '/' && s.m_aw[s.m_dwIdx + 1] == '>'))
              break;
            // Any attribute other than ID is passed over without being stored, including an
            // xsi:type attribute.
            s.SkipAttribute();
          }
        }

        // Cleared here so the attribute name no longer applies once child elements are being read.
        s.m_sCurAttr = null;

        // ID is mandatory: a start tag without it fails with MissingAttributeInClass, naming this
        // class.
        if (!bID)
          throw new XmlHelper.XmlScanException(Error.MissingAttributeInClass, "CALAXIS_T");

        // Default for a start tag closed by a plain '>': children follow, and the caller must
        // match the closing tag.
        bScanEndTag = true;
        // A bare '>' is consumed directly. Any other ending, such as "/>", is resolved by
        // bCloseTag, whose result decides whether child elements are read at all.
        if (s.m_aw[s.m_dwIdx] == '>')
          s.m_dwIdx += 1;
        else
          bScanEndTag = s.bCloseTag();
        s.SkipWhitespace();

        if (bScanEndTag) // able to parse end tag or empty tag '<tag...' + ' />', otherwise if bScanEndTag = false, aleady at end tag '</tag>'
        {
          /* [7] SHORT-NAME */

          s.m_nTOS += 1;
          // Each child group pushes its element name onto the scanner's tag stack and pops it
          // after the group. The depth is therefore back to its entry value on every path that
          // does not throw.
          s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
          // 12 = '<' plus the ten characters of SHORT-NAME plus the one character that
          // bIsEndOfName inspects at index 11.
          s.Ensure(12);

          // Besides the name itself, the character after the name must end the name, so a longer
          // tag that merely starts with "SHORT-NAME" is not accepted.
          if (s.m_aw[s.m_dwIdx + 0] == '<'
            && s.m_aw[s.m_dwIdx + 1] == 'S' && s.m_aw[s.m_dwIdx + 2] == 'H' && s.m_aw[s.m_dwIdx + 3] == 'O' && s.m_aw[s.m_dwIdx + 4] == 'R' && s.m_aw[s.m_dwIdx + 5] == 'T' && s.m_aw[s.m_dwIdx + 6] == '-' && s.m_aw[s.m_dwIdx + 7] == 'N' && s.m_aw[s.m_dwIdx + 8] == 'A' && s.m_aw[s.m_dwIdx + 9] == 'M' && s.m_aw[s.m_dwIdx + 10] == 'E'
            && s.bIsEndOfName(11u))
          {
            // Advances past "<SHORT-NAME" so the child's FromXml starts in its attribute area, the
            // same contract this method has.
            s.m_dwIdx += 11;

            // The child's FromXml reports through bScanEndTag0 whether its closing tag is still
            // ahead, or whether it was an empty element.
            oCALAXIS_T.m_SHORT_NAME = ((MELRELOR.SHORT_NAME.FromXml(s, out bool bScanEndTag0)));
            if (bScanEndTag0)
            {
              // 13 = the twelve characters of "</SHORT-NAME" plus one for the '>' test at index
              // 12.
              s.Ensure(12 + 1);

              // On a mismatch, SkipUnknownElements is called first. The advance by 12 that follows
              // relies on the scanner then being positioned on "</SHORT-NAME".
              if (s.m_aw[s.m_dwIdx + 0] != '<'
                || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'S' || s.m_aw[s.m_dwIdx + 3] != 'H' || s.m_aw[s.m_dwIdx + 4] != 'O' || s.m_aw[s.m_dwIdx + 5] != 'R' || s.m_aw[s.m_dwIdx + 6] != 'T' || s.m_aw[s.m_dwIdx + 7] != '-' || s.m_aw[s.m_dwIdx + 8] != 'N' || s.m_aw[s.m_dwIdx + 9] != 'A' || s.m_aw[s.m_dwIdx + 10] != 'M' || s.m_aw[s.m_dwIdx + 11] != 'E')
                s.SkipUnknownElements("SHORT-NAME");
              s.m_dwIdx += 12;

              // A '>' right after the name is consumed here. Any other character is left for
              // CloseTag to handle.
              if (s.m_aw[s.m_dwIdx] == '>')
                s.m_dwIdx += 1;
              else
                s.CloseTag();
              s.SkipWhitespace();
            }
            else
            {
              // The child was an empty element, so there is no closing tag to match; only the
              // whitespace before the next sibling is skipped.
              s.SkipWhitespace();
            }
          }
          else
          {
            // SHORT-NAME must be the first child. Anything else in that position, even a valid
            // later child, throws ElementNotOptional.
            throw new XmlHelper.XmlScanException(Error.ElementNotOptional, "SHORT-NAME");
          }

          s.m_nTOS -= 1;

          /* [7/8] LONG-NAME */

          s.m_nTOS += 1;
          s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
          // Reads zero or more LONG-NAME elements back to back. The loop stops at the first
          // position that is not "<LONG-NAME" followed by a name end.
          while (true)
          {
            s.Ensure(11);

            // Ensure(11) above guarantees indices 0 to 10 for the ten-character match plus the
            // end-of-name test at index 10.
            if (s.m_aw[s.m_dwIdx + 0] != '<' || s.m_aw[s.m_dwIdx + 1] != 'L' || s.m_aw[s.m_dwIdx + 2] != 'O' || s.m_aw[s.m_dwIdx + 3] != 'N' || s.m_aw[s.m_dwIdx + 4] != 'G' || s.m_aw[s.m_dwIdx + 5] != '-' || s.m_aw[s.m_dwIdx + 6] != 'N' || s.m_aw[s.m_dwIdx + 7] != 'A' || s.m_aw[s.m_dwIdx + 8] != 'M' || s.m_aw[s.m_dwIdx + 9] != 'E' || !s.bIsEndOfName(10u))
              break;
            s.m_dwIdx += 10;

            // The list is created only once the first LONG-NAME is seen, so null means none were
            // present, which is also how ToXml treats it.
            if (oCALAXIS_T.m_LONG_NAME is null)
              oCALAXIS_T.m_LONG_NAME = new List<LONG_NAME>();

            // Each parsed entry is added before its closing tag is checked, so an entry stays in
            // the list even if the end-tag handling below has to skip content.
            oCALAXIS_T.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bool bScanEndTag1));
            if (bScanEndTag1)
            {
              s.Ensure(11 + 1);

              if (s.m_aw[s.m_dwIdx + 0] != '<'
                || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'L' || s.m_aw[s.m_dwIdx + 3] != 'O' || s.m_aw[s.m_dwIdx + 4] != 'N' || s.m_aw[s.m_dwIdx + 5] != 'G' || s.m_aw[s.m_dwIdx + 6] != '-' || s.m_aw[s.m_dwIdx + 7] != 'N' || s.m_aw[s.m_dwIdx + 8] != 'A' || s.m_aw[s.m_dwIdx + 9] != 'M' || s.m_aw[s.m_dwIdx + 10] != 'E')
                s.SkipUnknownElements("LONG-NAME");
              s.m_dwIdx += 11;

              if (s.m_aw[s.m_dwIdx] == '>')
                s.m_dwIdx += 1;
              else
                s.CloseTag();
              s.SkipWhitespace();
            }
            else
            {
              s.SkipWhitespace();
            }
          }

          // TrimExcess shrinks the list's capacity to its count once reading stops. A list that
          // was never created stays null.
          if (oCALAXIS_T.m_LONG_NAME is not null)
            oCALAXIS_T.m_LONG_NAME.TrimExcess();
          s.m_nTOS -= 1;

          /* [7/9] DESC */

          s.m_nTOS += 1;
          s.m_asTagStack[s.m_nTOS] = "DESC";
          while (true)
          {
            s.Ensure(6);

            // 6 = '<' plus the four letters of DESC plus one for the end-of-name test at index 5.
            if (s.m_aw[s.m_dwIdx + 0] != '<' || s.m_aw[s.m_dwIdx + 1] != 'D' || s.m_aw[s.m_dwIdx + 2] != 'E' || s.m_aw[s.m_dwIdx + 3] != 'S' || s.m_aw[s.m_dwIdx + 4] != 'C' || !s.bIsEndOfName(5u))
              break;
            s.m_dwIdx += 5;

            if (oCALAXIS_T.m_DESC is null)
              oCALAXIS_T.m_DESC = new List<DESC>();

            oCALAXIS_T.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bool bScanEndTag2));
            if (bScanEndTag2)
            {
              s.Ensure(6 + 1);

              if (s.m_aw[s.m_dwIdx + 0] != '<'
                || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'D' || s.m_aw[s.m_dwIdx + 3] != 'E' || s.m_aw[s.m_dwIdx + 4] != 'S' || s.m_aw[s.m_dwIdx + 5] != 'C')
                s.SkipUnknownElements("DESC");
              s.m_dwIdx += 6;

              if (s.m_aw[s.m_dwIdx] == '>')
                s.m_dwIdx += 1;
              else
                s.CloseTag();
              s.SkipWhitespace();
            }
            else
            {
              s.SkipWhitespace();
            }
          }

          if (oCALAXIS_T.m_DESC is not null)
            oCALAXIS_T.m_DESC.TrimExcess();
          s.m_nTOS -= 1;

          /* [9] ASAM-SDGS */

          s.m_nTOS += 1;
          s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
          s.Ensure(11);

          // ASAM-SDGS is optional: when it is not next, the field stays null and parsing moves on
          // without an error.
          if (s.m_aw[s.m_dwIdx + 0] == '<'
            && s.m_aw[s.m_dwIdx + 1] == 'A' && s.m_aw[s.m_dwIdx + 2] == 'S' && s.m_aw[s.m_dwIdx + 3] == 'A' && s.m_aw[s.m_dwIdx + 4] == 'M' && s.m_aw[s.m_dwIdx + 5] == '-' && s.m_aw[s.m_dwIdx + 6] == 'S' && s.m_aw[s.m_dwIdx + 7] == 'D' && s.m_aw[s.m_dwIdx + 8] == 'G' && s.m_aw[s.m_dwIdx + 9] == 'S'
            && s.bIsEndOfName(10u))
          {
            s.m_dwIdx += 10;

            oCALAXIS_T.m_ASAM_SDGS = ((MELRELOR.ASAM_SDGS.FromXml(s, out bool bScanEndTag3)));
            // Same closing sequence as SHORT-NAME, sized for "</ASAM-SDGS" (11 characters) plus
            // the '>' test.
            if (bScanEndTag3)
            {
              s.Ensure(11 + 1);

              if (s.m_aw[s.m_dwIdx + 0] != '<'
                || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'A' || s.m_aw[s.m_dwIdx + 3] != 'S' || s.m_aw[s.m_dwIdx + 4] != 'A' || s.m_aw[s.m_dwIdx + 5] != 'M' || s.m_aw[s.m_dwIdx + 6] != '-' || s.m_aw[s.m_dwIdx + 7] != 'S' || s.m_aw[s.m_dwIdx + 8] != 'D' || s.m_aw[s.m_dwIdx + 9] != 'G' || s.m_aw[s.m_dwIdx + 10] != 'S')
                s.SkipUnknownElements("ASAM-SDGS");
              s.m_dwIdx += 11;

              if (s.m_aw[s.m_dwIdx] == '>')
                s.m_dwIdx += 1;
              else
                s.CloseTag();
              s.SkipWhitespace();
            }
            else
            {
              s.SkipWhitespace();
            }
          }

          s.m_nTOS -= 1;

          /* [10] CHANGE-REQUEST */

          s.m_nTOS += 1;
          // CHANGE-REQUEST repeats like LONG-NAME, but each entry can be a different class derived
          // from DDX_REF_T.
          s.m_asTagStack[s.m_nTOS] = "CHANGE-REQUEST";
          while (true)
          {
            // 16 = '<' plus the fourteen letters of CHANGE-REQUEST plus one for the end-of-name
            // test at index 15.
            s.Ensure(16);

            if (s.m_aw[s.m_dwIdx + 0] != '<' || s.m_aw[s.m_dwIdx + 1] != 'C' || s.m_aw[s.m_dwIdx + 2] != 'H' || s.m_aw[s.m_dwIdx + 3] != 'A' || s.m_aw[s.m_dwIdx + 4] != 'N' || s.m_aw[s.m_dwIdx + 5] != 'G' || s.m_aw[s.m_dwIdx + 6] != 'E' || s.m_aw[s.m_dwIdx + 7] != '-' || s.m_aw[s.m_dwIdx + 8] != 'R' || s.m_aw[s.m_dwIdx + 9] != 'E' || s.m_aw[s.m_dwIdx + 10] != 'Q' || s.m_aw[s.m_dwIdx + 11] != 'U' || s.m_aw[s.m_dwIdx + 12] != 'E' || s.m_aw[s.m_dwIdx + 13] != 'S' || s.m_aw[s.m_dwIdx + 14] != 'T' || !s.bIsEndOfName(15u))
              break;
            s.m_dwIdx += 15;

            if (oCALAXIS_T.m_CHANGE_REQUEST is null)
              oCALAXIS_T.m_CHANGE_REQUEST = new List<DDX_REF_T>();

            // Starts true so that the closing-tag step still runs when GetXmlType returns a name
            // none of the branches handle; in that case no entry is added for the element.
            bool bScanEndTag4 = true;
            // GetXmlType is given "DDX_REF_T" as the default and the allowed names from
            // TypeArrays. The branch chain maps the returned name to the matching class's FromXml,
            // and every result goes into the same List<DDX_REF_T>.
            string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
            if (sXmlType == "DDX_REF_T")
              oCALAXIS_T.m_CHANGE_REQUEST.Add(MELRELOR.DDX_REF_T.FromXml(s, out bScanEndTag4));
            else if (sXmlType == "MO_CT_T")
              oCALAXIS_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_CT_T.FromXml(s, out bScanEndTag4));
            else if (sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
              oCALAXIS_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag4));
            else if (sXmlType == "MO_ACTION-MEMBER-T")
              oCALAXIS_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag4));
            else if (sXmlType == "MO_CNT-ELEM-REF_T")
              oCALAXIS_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag4));
            else if (sXmlType == "MO_IF-ELEM-REF_T")
              oCALAXIS_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTag4));
            else if (sXmlType == "MO_CIP-CONFIGURATION_T")
              oCALAXIS_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag4));
            else if (sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
              oCALAXIS_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag4));
            else if (sXmlType == "MO_CONFIGURATION-VALUE_T")
              oCALAXIS_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTag4));
            else if (sXmlType == "MO_CONTAINER-SPECIFIC-VALUE_T")
              oCALAXIS_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTag4));
            else if (sXmlType == "MO_DATA-VARIANT-CONFIG_T")
              oCALAXIS_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag4));
            else if (sXmlType == "MO_DATA-VARIANT_T")
              oCALAXIS_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag4));
            else if (sXmlType == "MO_CRITERION-VALUE_T")
              oCALAXIS_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag4));
            else if (sXmlType == "MO_ENUM-TYPE-REF_T")
              oCALAXIS_T.m_CHANGE_REQUEST.Add(MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag4));
            else if (sXmlType == "CONNECTION-POINT-REF_T")
              oCALAXIS_T.m_CHANGE_REQUEST.Add(MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag4));
            else if (sXmlType == "RASTER-SETUP_T")
              oCALAXIS_T.m_CHANGE_REQUEST.Add(MELRELOR.RASTER_SETUP_T.FromXml(s, out bScanEndTag4));

            // Taken only when the chosen parser reports that a "</CHANGE-REQUEST" tag is still
            // pending.
            if (bScanEndTag4)
            {
              s.Ensure(16 + 1);

              if (s.m_aw[s.m_dwIdx + 0] != '<'
                || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'C' || s.m_aw[s.m_dwIdx + 3] != 'H' || s.m_aw[s.m_dwIdx + 4] != 'A' || s.m_aw[s.m_dwIdx + 5] != 'N' || s.m_aw[s.m_dwIdx + 6] != 'G' || s.m_aw[s.m_dwIdx + 7] != 'E' || s.m_aw[s.m_dwIdx + 8] != '-' || s.m_aw[s.m_dwIdx + 9] != 'R' || s.m_aw[s.m_dwIdx + 10] != 'E' || s.m_aw[s.m_dwIdx + 11] != 'Q' || s.m_aw[s.m_dwIdx + 12] != 'U' || s.m_aw[s.m_dwIdx + 13] != 'E' || s.m_aw[s.m_dwIdx + 14] != 'S' || s.m_aw[s.m_dwIdx + 15] != 'T')
                s.SkipUnknownElements("CHANGE-REQUEST");
              s.m_dwIdx += 16;

              if (s.m_aw[s.m_dwIdx] == '>')
                s.m_dwIdx += 1;
              else
                s.CloseTag();
              s.SkipWhitespace();
            }
            else
            {
              s.SkipWhitespace();
            }
          }

          // As with LONG-NAME and DESC, the capacity is trimmed only when at least one
          // CHANGE-REQUEST was read.
          if (oCALAXIS_T.m_CHANGE_REQUEST is not null)
            oCALAXIS_T.m_CHANGE_REQUEST.TrimExcess();
          s.m_nTOS -= 1;

          /* [11] DATA-DEF-PROPS */

          s.m_nTOS += 1;
          s.m_asTagStack[s.m_nTOS] = "DATA-DEF-PROPS";
          // 16 = '<' plus the fourteen characters of DATA-DEF-PROPS plus one for the end-of-name
          // test.
          s.Ensure(16);

          if (s.m_aw[s.m_dwIdx + 0] == '<'
            && s.m_aw[s.m_dwIdx + 1] == 'D' && s.m_aw[s.m_dwIdx + 2] == 'A' && s.m_aw[s.m_dwIdx + 3] == 'T' && s.m_aw[s.m_dwIdx + 4] == 'A' && s.m_aw[s.m_dwIdx + 5] == '-' && s.m_aw[s.m_dwIdx + 6] == 'D' && s.m_aw[s.m_dwIdx + 7] == 'E' && s.m_aw[s.m_dwIdx + 8] == 'F' && s.m_aw[s.m_dwIdx + 9] == '-' && s.m_aw[s.m_dwIdx + 10] == 'P' && s.m_aw[s.m_dwIdx + 11] == 'R' && s.m_aw[s.m_dwIdx + 12] == 'O' && s.m_aw[s.m_dwIdx + 13] == 'P' && s.m_aw[s.m_dwIdx + 14] == 'S'
            && s.bIsEndOfName(15u))
          {
            s.m_dwIdx += 15;

            oCALAXIS_T.m_DATA_DEF_PROPS = ((MELRELOR.DATA_DEF_PROPS_T.FromXml(s, out bool bScanEndTag5)));
            if (bScanEndTag5)
            {
              s.Ensure(16 + 1);

              if (s.m_aw[s.m_dwIdx + 0] != '<'
                || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'D' || s.m_aw[s.m_dwIdx + 3] != 'A' || s.m_aw[s.m_dwIdx + 4] != 'T' || s.m_aw[s.m_dwIdx + 5] != 'A' || s.m_aw[s.m_dwIdx + 6] != '-' || s.m_aw[s.m_dwIdx + 7] != 'D' || s.m_aw[s.m_dwIdx + 8] != 'E' || s.m_aw[s.m_dwIdx + 9] != 'F' || s.m_aw[s.m_dwIdx + 10] != '-' || s.m_aw[s.m_dwIdx + 11] != 'P' || s.m_aw[s.m_dwIdx + 12] != 'R' || s.m_aw[s.m_dwIdx + 13] != 'O' || s.m_aw[s.m_dwIdx + 14] != 'P' || s.m_aw[s.m_dwIdx + 15] != 'S')
                s.SkipUnknownElements("DATA-DEF-PROPS");
              s.m_dwIdx += 16;

              if (s.m_aw[s.m_dwIdx] == '>')
                s.m_dwIdx += 1;
              else
                s.CloseTag();
              s.SkipWhitespace();
            }
            else
            {
              s.SkipWhitespace();
            }
          }
          else
          {
            // DATA-DEF-PROPS is required. If it is missing, or appears after ARRAY-PROPS or a
            // later child, reading fails with ElementNotOptional.
            throw new XmlHelper.XmlScanException(Error.ElementNotOptional, "DATA-DEF-PROPS");
          }

          s.m_nTOS -= 1;

          /* [11/12] ARRAY-PROPS */

          s.m_nTOS += 1;
          s.m_asTagStack[s.m_nTOS] = "ARRAY-PROPS";
          // 13 = '<' plus the eleven characters of ARRAY-PROPS plus one for the end-of-name test.
          s.Ensure(13);

          if (s.m_aw[s.m_dwIdx + 0] == '<'
            && s.m_aw[s.m_dwIdx + 1] == 'A' && s.m_aw[s.m_dwIdx + 2] == 'R' && s.m_aw[s.m_dwIdx + 3] == 'R' && s.m_aw[s.m_dwIdx + 4] == 'A' && s.m_aw[s.m_dwIdx + 5] == 'Y' && s.m_aw[s.m_dwIdx + 6] == '-' && s.m_aw[s.m_dwIdx + 7] == 'P' && s.m_aw[s.m_dwIdx + 8] == 'R' && s.m_aw[s.m_dwIdx + 9] == 'O' && s.m_aw[s.m_dwIdx + 10] == 'P' && s.m_aw[s.m_dwIdx + 11] == 'S'
            && s.bIsEndOfName(12u))
          {
            s.m_dwIdx += 12;

            oCALAXIS_T.m_ARRAY_PROPS = ((MELRELOR.ARRAY_PROPS_T.FromXml(s, out bool bScanEndTag6)));
            // ARRAY-PROPS is optional; when present it is closed with the same end-tag sequence as
            // the other complex children.
            if (bScanEndTag6)
            {
              s.Ensure(13 + 1);

              if (s.m_aw[s.m_dwIdx + 0] != '<'
                || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'A' || s.m_aw[s.m_dwIdx + 3] != 'R' || s.m_aw[s.m_dwIdx + 4] != 'R' || s.m_aw[s.m_dwIdx + 5] != 'A' || s.m_aw[s.m_dwIdx + 6] != 'Y' || s.m_aw[s.m_dwIdx + 7] != '-' || s.m_aw[s.m_dwIdx + 8] != 'P' || s.m_aw[s.m_dwIdx + 9] != 'R' || s.m_aw[s.m_dwIdx + 10] != 'O' || s.m_aw[s.m_dwIdx + 11] != 'P' || s.m_aw[s.m_dwIdx + 12] != 'S')
                s.SkipUnknownElements("ARRAY-PROPS");
              s.m_dwIdx += 13;

              if (s.m_aw[s.m_dwIdx] == '>')
                s.m_dwIdx += 1;
              else
                s.CloseTag();
              s.SkipWhitespace();
            }
            else
            {
              s.SkipWhitespace();
            }
          }

          s.m_nTOS -= 1;

          /* [12] VISIBILITY */

          s.m_nTOS += 1;
          s.m_asTagStack[s.m_nTOS] = "VISIBILITY";
          // VISIBILITY is read here rather than by a child FromXml, because its content is a
          // single enum label.
          s.Ensure(12);

          if (s.m_aw[s.m_dwIdx + 0] == '<'
            && s.m_aw[s.m_dwIdx + 1] == 'V' && s.m_aw[s.m_dwIdx + 2] == 'I' && s.m_aw[s.m_dwIdx + 3] == 'S' && s.m_aw[s.m_dwIdx + 4] == 'I' && s.m_aw[s.m_dwIdx + 5] == 'B' && s.m_aw[s.m_dwIdx + 6] == 'I' && s.m_aw[s.m_dwIdx + 7] == 'L' && s.m_aw[s.m_dwIdx + 8] == 'I' && s.m_aw[s.m_dwIdx + 9] == 'T' && s.m_aw[s.m_dwIdx + 10] == 'Y'
            && s.bIsEndOfName(11u))
          {
            s.m_dwIdx += 11;

            // Any attributes on VISIBILITY are discarded, since the enum text is the only thing
            // kept.
            s.SkipAttributes();
            // GetEnumValue maps the element text to its position in aVISIBILITY_T, and that
            // integer is cast to the enum. ToXml later indexes the same array with this value, so
            // the label written back is the label that was read.
            oCALAXIS_T.m_VISIBILITY = (MELRELOR.VISIBILITY_T)s.GetEnumValue(MELRELOR.EnumLabels.aVISIBILITY_T);
            oCALAXIS_T.m_VISIBILITYSpecified = true;

            // Unlike complex children, there is no empty-element branch here: a "</VISIBILITY" tag
            // is always expected after the text.
            s.Ensure(12 + 1);

            if (s.m_aw[s.m_dwIdx + 0] != '<'
              || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'V' || s.m_aw[s.m_dwIdx + 3] != 'I' || s.m_aw[s.m_dwIdx + 4] != 'S' || s.m_aw[s.m_dwIdx + 5] != 'I' || s.m_aw[s.m_dwIdx + 6] != 'B' || s.m_aw[s.m_dwIdx + 7] != 'I' || s.m_aw[s.m_dwIdx + 8] != 'L' || s.m_aw[s.m_dwIdx + 9] != 'I' || s.m_aw[s.m_dwIdx + 10] != 'T' || s.m_aw[s.m_dwIdx + 11] != 'Y')
              s.SkipUnknownElements("VISIBILITY");
            // Moves past the twelve characters of "</VISIBILITY", leaving the index on the '>'
            // checked next.
            s.m_dwIdx += 12;

            if (s.m_aw[s.m_dwIdx] == '>')
              s.m_dwIdx += 1;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }

          s.m_nTOS -= 1;

          /* [13] ADDR-INFO */

          s.m_nTOS += 1;
          s.m_asTagStack[s.m_nTOS] = "ADDR-INFO";
          s.Ensure(11);

          if (s.m_aw[s.m_dwIdx + 0] == '<'
            && s.m_aw[s.m_dwIdx + 1] == 'A' && s.m_aw[s.m_dwIdx + 2] == 'D' && s.m_aw[s.m_dwIdx + 3] == 'D' && s.m_aw[s.m_dwIdx + 4] == 'R' && s.m_aw[s.m_dwIdx + 5] == '-' && s.m_aw[s.m_dwIdx + 6] == 'I' && s.m_aw[s.m_dwIdx + 7] == 'N' && s.m_aw[s.m_dwIdx + 8] == 'F' && s.m_aw[s.m_dwIdx + 9] == 'O'
            && s.bIsEndOfName(10u))
          {
            s.m_dwIdx += 10;

            oCALAXIS_T.m_ADDR_INFO = ((MELRELOR.ADDR_INFO_T.FromXml(s, out bool bScanEndTag7)));
            if (bScanEndTag7)
            {
              s.Ensure(11 + 1);

              if (s.m_aw[s.m_dwIdx + 0] != '<'
                || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'A' || s.m_aw[s.m_dwIdx + 3] != 'D' || s.m_aw[s.m_dwIdx + 4] != 'D' || s.m_aw[s.m_dwIdx + 5] != 'R' || s.m_aw[s.m_dwIdx + 6] != '-' || s.m_aw[s.m_dwIdx + 7] != 'I' || s.m_aw[s.m_dwIdx + 8] != 'N' || s.m_aw[s.m_dwIdx + 9] != 'F' || s.m_aw[s.m_dwIdx + 10] != 'O')
                s.SkipUnknownElements("ADDR-INFO");
              s.m_dwIdx += 11;

              if (s.m_aw[s.m_dwIdx] == '>')
                s.m_dwIdx += 1;
              else
                s.CloseTag();
              s.SkipWhitespace();
            }
            else
            {
              s.SkipWhitespace();
            }
          }

          s.m_nTOS -= 1;

          /* [14] MAX-AXIS-POINTS */

          s.m_nTOS += 1;
          s.m_asTagStack[s.m_nTOS] = "MAX-AXIS-POINTS";
          // 17 = '<' plus the fifteen characters of MAX-AXIS-POINTS plus one for the end-of-name
          // test at index 16.
          s.Ensure(17);

          if (s.m_aw[s.m_dwIdx + 0] == '<'
            && s.m_aw[s.m_dwIdx + 1] == 'M' && s.m_aw[s.m_dwIdx + 2] == 'A' && s.m_aw[s.m_dwIdx + 3] == 'X' && s.m_aw[s.m_dwIdx + 4] == '-' && s.m_aw[s.m_dwIdx + 5] == 'A' && s.m_aw[s.m_dwIdx + 6] == 'X' && s.m_aw[s.m_dwIdx + 7] == 'I' && s.m_aw[s.m_dwIdx + 8] == 'S' && s.m_aw[s.m_dwIdx + 9] == '-' && s.m_aw[s.m_dwIdx + 10] == 'P' && s.m_aw[s.m_dwIdx + 11] == 'O' && s.m_aw[s.m_dwIdx + 12] == 'I' && s.m_aw[s.m_dwIdx + 13] == 'N' && s.m_aw[s.m_dwIdx + 14] == 'T' && s.m_aw[s.m_dwIdx + 15] == 'S'
            && s.bIsEndOfName(16u))
          {
            s.m_dwIdx += 16;

            // The value is stored directly. Since a missing element throws below, the field is
            // never left null after a read that gets this far.
            oCALAXIS_T.m_MAX_AXIS_POINTS = ((MELRELOR.V_VF_T.FromXml(s, out bool bScanEndTag8)));
            if (bScanEndTag8)
            {
              s.Ensure(17 + 1);

              if (s.m_aw[s.m_dwIdx + 0] != '<'
                || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'M' || s.m_aw[s.m_dwIdx + 3] != 'A' || s.m_aw[s.m_dwIdx + 4] != 'X' || s.m_aw[s.m_dwIdx + 5] != '-' || s.m_aw[s.m_dwIdx + 6] != 'A' || s.m_aw[s.m_dwIdx + 7] != 'X' || s.m_aw[s.m_dwIdx + 8] != 'I' || s.m_aw[s.m_dwIdx + 9] != 'S' || s.m_aw[s.m_dwIdx + 10] != '-' || s.m_aw[s.m_dwIdx + 11] != 'P' || s.m_aw[s.m_dwIdx + 12] != 'O' || s.m_aw[s.m_dwIdx + 13] != 'I' || s.m_aw[s.m_dwIdx + 14] != 'N' || s.m_aw[s.m_dwIdx + 15] != 'T' || s.m_aw[s.m_dwIdx + 16] != 'S')
                s.SkipUnknownElements("MAX-AXIS-POINTS");
              s.m_dwIdx += 17;

              if (s.m_aw[s.m_dwIdx] == '>')
                s.m_dwIdx += 1;
              else
                s.CloseTag();
              s.SkipWhitespace();
            }
            else
            {
              s.SkipWhitespace();
            }
          }
          else
          {
            // MAX-AXIS-POINTS is the last required child. Its absence throws even when
            // ARRAY-PROPS, VISIBILITY and ADDR-INFO were all read.
            throw new XmlHelper.XmlScanException(Error.ElementNotOptional, "MAX-AXIS-POINTS");
          }

          s.m_nTOS -= 1;

          /* [15] VARIABLE-REF */

          s.m_nTOS += 1;
          s.m_asTagStack[s.m_nTOS] = "VARIABLE-REF";
          s.Ensure(14);

          // 14 characters were ensured above: '<', the twelve characters of VARIABLE-REF, and the
          // end-of-name test at index 13.
          if (s.m_aw[s.m_dwIdx + 0] == '<'
            && s.m_aw[s.m_dwIdx + 1] == 'V' && s.m_aw[s.m_dwIdx + 2] == 'A' && s.m_aw[s.m_dwIdx + 3] == 'R' && s.m_aw[s.m_dwIdx + 4] == 'I' && s.m_aw[s.m_dwIdx + 5] == 'A' && s.m_aw[s.m_dwIdx + 6] == 'B' && s.m_aw[s.m_dwIdx + 7] == 'L' && s.m_aw[s.m_dwIdx + 8] == 'E' && s.m_aw[s.m_dwIdx + 9] == '-' && s.m_aw[s.m_dwIdx + 10] == 'R' && s.m_aw[s.m_dwIdx + 11] == 'E' && s.m_aw[s.m_dwIdx + 12] == 'F'
            && s.bIsEndOfName(13u))
          {
            s.m_dwIdx += 13;

            bool bScanEndTag9 = true;
            // The declared type name selects which class parses VARIABLE-REF. A name that no
            // branch handles leaves the field null while the closing tag is still checked, because
            // bScanEndTag9 starts true.
            string sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
            if (sXmlType == "DDX_REF_T")
              oCALAXIS_T.m_VARIABLE_REF = MELRELOR.DDX_REF_T.FromXml(s, out bScanEndTag9);
            else if (sXmlType == "MO_CT_T")
              oCALAXIS_T.m_VARIABLE_REF = MELRELOR.MO_CT_T.FromXml(s, out bScanEndTag9);
            else if (sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
              oCALAXIS_T.m_VARIABLE_REF = MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag9);
            else if (sXmlType == "MO_ACTION-MEMBER-T")
              oCALAXIS_T.m_VARIABLE_REF = MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag9);
            else if (sXmlType == "MO_CNT-ELEM-REF_T")
              oCALAXIS_T.m_VARIABLE_REF = MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag9);
            else if (sXmlType == "MO_CIP-CONFIGURATION_T")
              oCALAXIS_T.m_VARIABLE_REF = MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag9);
            else if (sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
              oCALAXIS_T.m_VARIABLE_REF = MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag9);
            else if (sXmlType == "MO_DATA-VARIANT-CONFIG_T")
              oCALAXIS_T.m_VARIABLE_REF = MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag9);
            else if (sXmlType == "MO_DATA-VARIANT_T")
              oCALAXIS_T.m_VARIABLE_REF = MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag9);
            else if (sXmlType == "MO_CRITERION-VALUE_T")
              oCALAXIS_T.m_VARIABLE_REF = MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag9);
            else if (sXmlType == "MO_ENUM-TYPE-REF_T")
              oCALAXIS_T.m_VARIABLE_REF = MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag9);
            else if (sXmlType == "CONNECTION-POINT-REF_T")
              oCALAXIS_T.m_VARIABLE_REF = MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag9);
            else if (sXmlType == "RASTER-SETUP_T")
              oCALAXIS_T.m_VARIABLE_REF = MELRELOR.RASTER_SETUP_T.FromXml(s, out bScanEndTag9);

            if (bScanEndTag9)
            {
              s.Ensure(14 + 1);

              if (s.m_aw[s.m_dwIdx + 0] != '<'
                || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'V' || s.m_aw[s.m_dwIdx + 3] != 'A' || s.m_aw[s.m_dwIdx + 4] != 'R' || s.m_aw[s.m_dwIdx + 5] != 'I' || s.m_aw[s.m_dwIdx + 6] != 'A' || s.m_aw[s.m_dwIdx + 7] != 'B' || s.m_aw[s.m_dwIdx + 8] != 'L' || s.m_aw[s.m_dwIdx + 9] != 'E' || s.m_aw[s.m_dwIdx + 10] != '-' || s.m_aw[s.m_dwIdx + 11] != 'R' || s.m_aw[s.m_dwIdx + 12] != 'E' || s.m_aw[s.m_dwIdx + 13] != 'F')
                s.SkipUnknownElements("VARIABLE-REF");
              s.m_dwIdx += 14;

              if (s.m_aw[s.m_dwIdx] == '>')
                s.m_dwIdx += 1;
              else
                s.CloseTag();
              s.SkipWhitespace();
            }
            else
            {
              s.SkipWhitespace();
            }
          }

          s.m_nTOS -= 1;

          /* [16] DEPOSIT */

          s.m_nTOS += 1;
          s.m_asTagStack[s.m_nTOS] = "DEPOSIT";
          // 9 = '<' plus the seven letters of DEPOSIT plus one for the end-of-name test.
          s.Ensure(9);

          if (s.m_aw[s.m_dwIdx + 0] == '<'
            && s.m_aw[s.m_dwIdx + 1] == 'D' && s.m_aw[s.m_dwIdx + 2] == 'E' && s.m_aw[s.m_dwIdx + 3] == 'P' && s.m_aw[s.m_dwIdx + 4] == 'O' && s.m_aw[s.m_dwIdx + 5] == 'S' && s.m_aw[s.m_dwIdx + 6] == 'I' && s.m_aw[s.m_dwIdx + 7] == 'T'
            && s.bIsEndOfName(8u))
          {
            s.m_dwIdx += 8;

            s.SkipAttributes();
            // Text is mapped through aDEPOSIT_T, the same label array ToXml indexes, and the flag
            // is raised so that ToXml writes the value again.
            oCALAXIS_T.m_DEPOSIT = (MELRELOR.DEPOSIT_T)s.GetEnumValue(MELRELOR.EnumLabels.aDEPOSIT_T);
            oCALAXIS_T.m_DEPOSITSpecified = true;

            // 10 = the nine characters of "</DEPOSIT" plus the '>' test.
            s.Ensure(9 + 1);

            if (s.m_aw[s.m_dwIdx + 0] != '<' || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'D' || s.m_aw[s.m_dwIdx + 3] != 'E' || s.m_aw[s.m_dwIdx + 4] != 'P' || s.m_aw[s.m_dwIdx + 5] != 'O' || s.m_aw[s.m_dwIdx + 6] != 'S' || s.m_aw[s.m_dwIdx + 7] != 'I' || s.m_aw[s.m_dwIdx + 8] != 'T')
              s.SkipUnknownElements("DEPOSIT");
            s.m_dwIdx += 9;

            if (s.m_aw[s.m_dwIdx] == '>')
              s.m_dwIdx += 1;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }

          s.m_nTOS -= 1;

          /* [17] MONOTONY */

          s.m_nTOS += 1;
          s.m_asTagStack[s.m_nTOS] = "MONOTONY";
          // 10 = '<' plus the eight letters of MONOTONY plus one for the end-of-name test.
          s.Ensure(10);

          if (s.m_aw[s.m_dwIdx + 0] == '<'
            && s.m_aw[s.m_dwIdx + 1] == 'M' && s.m_aw[s.m_dwIdx + 2] == 'O' && s.m_aw[s.m_dwIdx + 3] == 'N' && s.m_aw[s.m_dwIdx + 4] == 'O' && s.m_aw[s.m_dwIdx + 5] == 'T' && s.m_aw[s.m_dwIdx + 6] == 'O' && s.m_aw[s.m_dwIdx + 7] == 'N' && s.m_aw[s.m_dwIdx + 8] == 'Y'
            && s.bIsEndOfName(9u))
          {
            s.m_dwIdx += 9;

            s.SkipAttributes();
            // Parsed the same way as DEPOSIT, with aMONOTONY_T as the label table.
            oCALAXIS_T.m_MONOTONY = (MELRELOR.MONOTONY_T)s.GetEnumValue(MELRELOR.EnumLabels.aMONOTONY_T);
            oCALAXIS_T.m_MONOTONYSpecified = true;

            // 11 = the ten characters of "</MONOTONY" plus the '>' test at index 10.
            s.Ensure(10 + 1);

            if (s.m_aw[s.m_dwIdx + 0] != '<' || s.m_aw[s.m_dwIdx + 1] != '/' || s.m_aw[s.m_dwIdx + 2] != 'M' || s.m_aw[s.m_dwIdx + 3] != 'O' || s.m_aw[s.m_dwIdx + 4] != 'N' || s.m_aw[s.m_dwIdx + 5] != 'O' || s.m_aw[s.m_dwIdx + 6] != 'T' || s.m_aw[s.m_dwIdx + 7] != 'O' || s.m_aw[s.m_dwIdx + 8] != 'N' || s.m_aw[s.m_dwIdx + 9] != 'Y')
              s.SkipUnknownElements("MONOTONY");
            s.m_dwIdx += 10;

            if (s.m_aw[s.m_dwIdx] == '>')
              s.m_dwIdx += 1;
            else
              s.CloseTag();
            s.SkipWhitespace();
          }

          // This last pop restores the tag stack depth to its value on entry to the child section.
          s.m_nTOS -= 1;
        }

        // Returned whether or not children were read. When bScanEndTag is false, only ID has been
        // set, and the caller does not look for a closing tag.
        return oCALAXIS_T;
      }
    }
}
