/*
 * Serializes one SW_INSTR_T element to XML and parses it back, adding an optional DATASPACE enum
 * attribute to the fields SW_NON_INSTR_T supplies. ToXml writes the start tag with its attributes,
 * then each non-null child in a fixed order through XmlStreamWriter, then the end tag. FromXml
 * walks the same children in the same order over the scanner's raw UTF-16 buffer, matching tag
 * names by comparing two characters at a time as one 32-bit value. Each child name is tested once,
 * at its own position in that sequence, so the element order in both methods must be changed
 * together. While a child is parsed, FromXml writes that child's tag name into the scanner's tag
 * stack, one slot above the parent.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using XmlHelper;
using u = System.UInt32;

namespace MELRELOR
{
  /// <summary>
  /// Extends SW_NON_INSTR_T with DATASPACE. The class is not partial and does not declare m_ID,
  /// m_SHORT_NAME and the other m_ fields it reads and writes below, so they come from the base
  /// class.
  /// </summary>
  public class SW_INSTR_T : SW_NON_INSTR_T {
    /// <summary>
    /// Raw enum value. It appears in the output only while m_DATASPACESpecified is true, so its
    /// value alone says nothing about whether the attribute exists.
    /// </summary>
    protected SW_DATASPACE_KIND_T m_DATASPACE;
    /// <summary>
    /// True once the DATASPACE setter runs or FromXml reads the attribute. False means the
    /// attribute is treated as absent, whatever m_DATASPACE holds.
    /// </summary>
    protected bool   m_DATASPACESpecified;
    public  SW_DATASPACE_KIND_T   DATASPACE {
      get {
        return m_DATASPACE;
      }
      // Any assignment marks the attribute as present, including the enum's default value, so
      // ToXml will write it from then on.
      set {
        m_DATASPACE = value;
        m_DATASPACESpecified = true;
      }
    }
    /// <summary>
    /// Lets a caller drop the attribute without touching the stored value. Clearing the flag
    /// suppresses DATASPACE on the next ToXml call; setting it to true writes whatever m_DATASPACE
    /// currently holds.
    /// </summary>
    public bool DATASPACESpecified {
      get {
        return m_DATASPACESpecified;
      }
      set {
        m_DATASPACESpecified = value;
      }
    }
    /// <summary>
    /// Writes this element with tag sTag. sType is the type name the caller declares for this
    /// position, and it differs from SW_INSTR_T when the object sits where a base type is expected.
    /// The output is the start tag with its attributes and a CRLF, then each present child in the
    /// order FromXml reads them, then the end tag. Null children and null list entries are skipped,
    /// so a null list and an empty list give the same output.
    /// </summary>
    internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
    {
      // reserve 18 Bytes for closing tag: "</" and TAG and ">\r\n"
      uint uiEstimatedCharacters = (uint)(5 + sTag.Length + 13 + 11 +
        // assumes that all characters take 8 Bytes and reserve 6 character for
        // xml encoding, i.e. &quot, not relevant for path!
        6 + (this.m_ID == null ? 0 : this.m_ID.Length) * 8 + 10 + 12);
      // Reserves the estimate computed above before the InternalAppend calls of the start tag. For
      // example, an 8-character tag and a 4-character ID give 5+8+13+11+6+4*8+10+12 = 97, and a
      // null ID adds 0 for its part. Child elements are not covered by this reservation; they are
      // written through Append, EncodeAppend or their own ToXml.
      sbXml.Ensure(uiEstimatedCharacters);
      sbXml.InternalAppend('<');
      sbXml.InternalAppend(sTag);

      // When the declared type is something else, xsi:type records the concrete type. A reader
      // that dispatches on type names, as FromXml below does for DDX_REF_T children, can then
      // choose this class.
      if (sType != "SW_INSTR_T")
      sbXml.InternalAppend(" xsi:type=\"SW_INSTR_T\"");
      // DATASPACE is emitted only when it is flagged as specified. FromXml sets the flag when it
      // reads the attribute, so a parsed element keeps the attribute or leaves it out exactly as
      // its input did.
      if (this.m_DATASPACESpecified) {
        sbXml.InternalAppend(@" DATASPACE=""");
        // Values below 3 are looked up by index in the same label array FromXml matches against. A
        // value of 3 or more produces an attribute with an empty value, DATASPACE="".
        if ((int)m_DATASPACE < 3)
        sbXml.Append(EnumLabels.aSW_DATASPACE_KIND_T[(int)(m_DATASPACE)]);
        sbXml.InternalAppend('"');
      }
      // ID is written unconditionally because FromXml throws MissingAttributeInClass without it.
      // EncodeAppend handles the XML encoding that the estimate above reserves space for.
      sbXml.InternalAppend(@" ID=""");
      sbXml.EncodeAppend(m_ID);
      sbXml.InternalAppend('"');

      // The start tag always closes with '>' and a CRLF. ToXml never produces the self-closing
      // form, even when every child is null, so FromXml sees this element as one that has content.
      sbXml.InternalAppend('>','\r','\n');

      // FromXml requires SHORT-NAME and throws ElementNotOptional without it, so an object can
      // only be read back after this round trip if m_SHORT_NAME is set.
      if (this.m_SHORT_NAME != null){
        this.m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
      }
      if (this.m_LONG_NAME != null){
        // Each list entry becomes its own LONG-NAME element, in list order. FromXml's loop gathers
        // consecutive LONG-NAME elements back into a list in the same order.
        foreach(LONG_NAME current in this.m_LONG_NAME) {
          if (current != null){
            current.ToXml(sbXml, "LONG-NAME");
          }
        }
      }
      if (this.m_DESC != null){
        foreach(DESC current2 in this.m_DESC) {
          if (current2 != null){
            current2.ToXml(sbXml, "DESC");
          }
        }
      }
      if (this.m_ASAM_SDGS != null){
        this.m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
      }
      // CONF-UNIT, DECL-FILE, MC-NAME and DEF-FILE are plain text elements: the encoded string
      // sits between literal tags with no attributes. This matches FromXml, which reads them with
      // SkipAttributes and then GetString.
      if (this.m_CONF_UNIT != null){
        sbXml.Append("<CONF-UNIT>");
        sbXml.EncodeAppend(this.m_CONF_UNIT);
        sbXml.Append("</CONF-UNIT>\r\n");
      }
      if (this.m_DECL_FILE != null){
        sbXml.Append("<DECL-FILE>");
        sbXml.EncodeAppend(this.m_DECL_FILE);
        sbXml.Append("</DECL-FILE>\r\n");
      }
      if (this.m_DECL_SRCSEC != null){
        // Reference children are written with DDX_REF_T as the declared type. This is the same
        // convention as this class's own sType check, which lets subclass entries name their
        // concrete type for GetXmlType when the XML is read back.
        foreach(DDX_REF_T current3 in this.m_DECL_SRCSEC) {
          if (current3 != null){
            current3.ToXml(sbXml, "DECL-SRCSEC", "DDX_REF_T");
          }
        }
      }
      if (this.m_DEF_SRCSEC != null){
        foreach(DDX_REF_T current4 in this.m_DEF_SRCSEC) {
          if (current4 != null){
            current4.ToXml(sbXml, "DEF-SRCSEC", "DDX_REF_T");
          }
        }
      }
      if (this.m_ACCESS_FREQ != null){
        // Single-valued reference child, written at most once. FromXml also reads at most one
        // ACCESS-FREQ at this position.
        this.m_ACCESS_FREQ.ToXml(sbXml, "ACCESS-FREQ", "DDX_REF_T");
      }
      if (this.m_REP_MODEL != null){
        this.m_REP_MODEL.ToXml(sbXml, "REP-MODEL", "DDX_REF_T");
      }
      if (this.m_VAR_CRITERION != null){
        foreach(DDX_REF_T current5 in this.m_VAR_CRITERION) {
          if (current5 != null){
            current5.ToXml(sbXml, "VAR-CRITERION", "DDX_REF_T");
          }
        }
      }
      // SYMBOL-LINK uses the two-argument ToXml and has no declared type, matching FromXml, which
      // reads it through SW_SYMBOL_LINK_T.FromXml without any type dispatch.
      if (this.m_SYMBOL_LINK != null){
        this.m_SYMBOL_LINK.ToXml(sbXml, "SYMBOL-LINK");
      }
      if (this.m_MC_NAME != null){
        sbXml.Append("<MC-NAME>");
        sbXml.EncodeAppend(this.m_MC_NAME);
        sbXml.Append("</MC-NAME>\r\n");
      }
      if (this.m_DEF_FILE != null){
        sbXml.Append("<DEF-FILE>");
        sbXml.EncodeAppend(this.m_DEF_FILE);
        sbXml.Append("</DEF-FILE>\r\n");
      }
      // DATATYPE-REF is the last child written, and FromXml tests it last. Any child added after
      // it must also be read after the DATATYPE-REF section.
      if (this.m_DATATYPE_REF != null){
        this.m_DATATYPE_REF.ToXml(sbXml, "DATATYPE-REF", "DDX_REF_T");
      }
      // Reserves room for the end tag: 2 characters for "</", the tag itself, and 3 for ">\r\n".
      // For example, an 8-character tag needs 13.
      sbXml.Ensure((uint)(sTag.Length + 5));
      sbXml.InternalAppend('<','/');
      sbXml.InternalAppend(sTag);
      sbXml.InternalAppend('>','\r','\n');
    }
    /// <summary>
    /// Parses one element whose opening "&lt;" and tag name the caller has already consumed, the
    /// same convention this method uses when it calls its children's FromXml. bScanEndTag comes
    /// back true when the element had content and the caller must still match its end tag. Throws
    /// XmlScanException for a repeated DATASPACE or ID attribute, a missing ID, or content that
    /// does not start with SHORT-NAME.
    /// </summary>
    internal static SW_INSTR_T FromXml(XmlScanner s, out bool bScanEndTag)
    {
      // Every name test reads the scanner's char buffer m_aw through pointers at index m_dwIdx. A
      // (uint*) read takes two adjacent UTF-16 characters, and on a little-endian machine the
      // first lands in the low 16 bits. Subtracting c1 + (c2 << 16) and testing for zero therefore
      // checks both characters with one comparison.
      unsafe { // char* is more efficient than string![]
        SW_INSTR_T e = new SW_INSTR_T();

        // These per-attribute flags turn a second occurrence of an attribute into
        // AttributeAlreadyDefined, instead of letting the later value silently overwrite the
        // first.
        bool DATASPACEFound = false;
        bool IDFound = false;
        // Each pass does one of three things: it consumes one recognized attribute, skips one
        // unknown attribute, or stops at '>' or "/>". Apart from exceptions thrown by scanner
        // calls, there is no other way out of the loop.
        while (true) { // for all attributes
          s.SkipWhitespace();
          // 10 is the length of the longest name compared in this loop, "DATASPACE=", which is
          // read from m_dwIdx through m_dwIdx+9.
          s.Ensure(10);
          #pragma warning disable 1718 // comparison made to same variable
          // m_sCurAttr names the attribute under test while the scanner handles it, and it is
          // reset to null once the loop ends.
          s.m_sCurAttr = "DATASPACE";
          // A single-character test of the first position comes before the five packed reads that
          // cover offsets 0-9. The name must be followed directly by '='. Input with whitespace
          // before '=' therefore fails both this test and the ID test and goes to SkipAttribute.
          if (*(s.m_aw + s.m_dwIdx) == 68 && 
              *(uint *)(s.m_aw + s.m_dwIdx    )-(u)'D'-((u)'A'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 2)-(u)'T'-((u)'A'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 4)-(u)'S'-((u)'P'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 6)-(u)'A'-((u)'C'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 8)-(u)'E'-((u)'='<<16) == 0) {
            // Skips the 10 matched characters so that GetAttrEnumValue starts at the quoted value.
            s.m_dwIdx += 10;
            if (DATASPACEFound)
              throw new XmlHelper.XmlScanException(Error.AttributeAlreadyDefined, "DATASPACE");
            // The value is matched against the same label array ToXml writes from, and the
            // resulting position is cast back to the enum.
            e.m_DATASPACE          = (SW_DATASPACE_KIND_T)
                                     s.GetAttrEnumValue(EnumLabels.aSW_DATASPACE_KIND_T);
            // Sets the flag through the property so that the specified state reflects the input.
            // ToXml will therefore write the attribute back.
            e.DATASPACESpecified = true;
            DATASPACEFound = true;
            continue;
          }
          s.m_sCurAttr = "ID";
          // "ID=" is three characters: one packed read checks 'I' and 'D', and a separate
          // character test checks the '=' at offset 2.
          if (*(uint *)(s.m_aw + s.m_dwIdx) == (u)'I'+((u)'D'<<16) &&
              *(s.m_aw + (s.m_dwIdx + 2u)) == '=') {
            s.m_dwIdx += 3u;
            if (IDFound)
              throw new XmlHelper.XmlScanException(Error.AttributeAlreadyDefined, "ID");
            e.m_ID = s.GetAttrString();
            IDFound = true;
            continue;
          }
          #pragma warning restore
          // && binds tighter than ||, so the condition is '>' or the two-character "/>". Anything
          // else at this position is an attribute this class does not read.
          if (*(s.m_aw + s.m_dwIdx) == '>' ||
              *(s.m_aw + s.m_dwIdx) == '/' && // "/>"  shortcut for inline-tag
              *(s.m_aw + (s.m_dwIdx + 1)) == '>') {
            break; // all attributes scanned
          }
          // Unrecognized attributes are skipped rather than rejected. An example is the xsi:type
          // that a ToXml call with a different declared type writes.
          s.SkipAttribute();
        }
        s.m_sCurAttr = null;
        // ID is mandatory. The check runs after the loop, so it covers both the ">" and the "/>"
        // endings of the start tag.
        if (!IDFound)
          throw new XmlHelper.XmlScanException(Error.MissingAttributeInClass, "SW_INSTR_T");

        // Starts as true for the '>' case, where the element has content followed by a matching
        // end tag. For "/>", bCloseTag decides, and a false result skips all of the child parsing
        // below, so e then carries only its attributes.
        bScanEndTag = true;
        if (*(s.m_aw + s.m_dwIdx) == '>') { // start of element-content
          ++(s.m_dwIdx);
        }
        else {
          bScanEndTag = s.bCloseTag();
        }
        s.SkipWhitespace();

        // Children are tested in the fixed order ToXml writes them. Each section writes its name
        // into the stack slot one above the parent. Between sections the m_nTOS-- and m_nTOS++
        // pair leaves the depth unchanged, and only the name in that slot changes.
        if (bScanEndTag) {
          s.m_nTOS++;
          s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
          // 12 characters: "<SHORT-NAME" is 11, plus the character after it that bIsEndOfName
          // inspects.
          s.Ensure(12);
          #pragma warning disable 1718 // comparison made to same variable
          // The character at offset 3 is compared on its own first. Five packed reads at the odd
          // offsets 1-9 then cover "SHORT-NAME", and bIsEndOfName(11) confirms the name ends
          // there. A longer tag that merely starts with SHORT-NAME therefore does not match.
          if (*(s.m_aw + s.m_dwIdx) == '<' &&
              *(s.m_aw + (s.m_dwIdx + 3)) == 'O' &&
              *(uint *)(s.m_aw + s.m_dwIdx + 1)-(u)'S'-((u)'H'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 3)-(u)'O'-((u)'R'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 5)-(u)'T'-((u)'-'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 7)-(u)'N'-((u)'A'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 9)-(u)'M'-((u)'E'<<16) == 0 &&
              s.bIsEndOfName(11u)) {
            // Moves past "<SHORT-NAME" so that SHORT_NAME.FromXml starts at the attributes, the
            // same convention this method follows itself.
            s.m_dwIdx += 11;
            bool SHORT_NAMEFound;
            e.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out SHORT_NAMEFound);
            // True means the child had content and its end tag must be matched here. False means
            // the child closed itself with "/>", and only whitespace is skipped.
            if (SHORT_NAMEFound) {
              s.Ensure(13);
              // Six packed reads at the even offsets 0-10 compare "</SHORT-NAME". A mismatch means
              // other elements stand before the end tag, and SkipUnknownElements passes over them.
              if (*(uint *)(s.m_aw + s.m_dwIdx)-(u)'<' - ((u)'/' <<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 2)-(u)'S' - ((u)'H' <<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 4)-(u)'O' - ((u)'R' <<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 6)-(u)'T' - ((u)'-' <<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 8)-(u)'N' - ((u)'A' <<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 10)-(u)'M' - ((u)'E' <<16) != 0)
                s.SkipUnknownElements("SHORT-NAME");
                #pragma warning restore
              // Advances past the 12 characters of "</SHORT-NAME" in every case. This relies on
              // the scanner standing at that end tag whichever way the test above went.
              s.m_dwIdx += 12;
              // '>' directly after the name finishes the end tag. Anything else, such as
              // whitespace before the '>', is left to CloseTag.
              if (*(s.m_aw + s.m_dwIdx) == '>') { // start of element-content
                ++(s.m_dwIdx);
              }
              else {
                s.CloseTag();
              }
              s.SkipWhitespace();
            } else {
              s.SkipWhitespace();
            }
          } else {
            // SHORT-NAME is the only required child. If the content starts with any other element,
            // parsing fails with ElementNotOptional.
            throw new XmlHelper.XmlScanException(Error.ElementNotOptional, "SHORT-NAME");
          }
          s.m_nTOS--;
          s.m_nTOS++;
          s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
          // Collects consecutive LONG-NAME elements. The first element with any other name ends
          // the loop without being consumed and is left for the next section.
          for(;;) { // while (*(u *)(pchOfs + i*2) == '<' && bIsLONG_NAME...)
            s.Ensure(11);
            #pragma warning disable 1718 // comparison made to same variable
            // This is the same packed comparison as above with the test inverted, so any mismatch
            // breaks the loop. "<LONG-NAME" is 10 characters; the packed reads cover offsets 1-8,
            // so the 'E' at offset 9 is checked on its own.
            if (*(s.m_aw + s.m_dwIdx) != '<' ||
                *(s.m_aw + (s.m_dwIdx + 3)) != 'N' ||
                *(uint *)(s.m_aw + s.m_dwIdx + 1)-(u)'L'-((u)'O'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 3)-(u)'N'-((u)'G'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 5)-(u)'-'-((u)'N'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 7)-(u)'A'-((u)'M'<<16) != 0 ||
                *(s.m_aw + (s.m_dwIdx + 9)) != 'E' ||
                !s.bIsEndOfName(10u)) {
              break;
            }
            #pragma warning restore
            s.m_dwIdx += 10;
            // The list is created on the first match only. An element with no LONG-NAME keeps
            // m_LONG_NAME null, which ToXml treats as nothing to write.
            if (e.m_LONG_NAME == null)
              e.m_LONG_NAME = new System.Collections.Generic.List<LONG_NAME>();
            bool LONG_NAMEFound;
            // The parsed child is added whether or not it had content, so a self-closing LONG-NAME
            // still becomes a list entry.
            e.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out LONG_NAMEFound));
            if (LONG_NAMEFound) {
              s.Ensure(12);
              if (*(uint *)(s.m_aw + s.m_dwIdx)-(u)'<' - ((u)'/' <<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 2)-(u)'L' - ((u)'O' <<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 4)-(u)'N' - ((u)'G' <<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 6)-(u)'-' - ((u)'N' <<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 8)-(u)'A' - ((u)'M' <<16) != 0 ||
                  *(s.m_aw + (s.m_dwIdx + 10)) != 'E')
                s.SkipUnknownElements("LONG-NAME");
              // Skips the 11 characters of "</LONG-NAME" before checking for the closing '>'.
              s.m_dwIdx += 11;
              if (*(s.m_aw + s.m_dwIdx) == '>') { // start of element-content
                ++(s.m_dwIdx);
              }
              else {
                s.CloseTag();
              }
              s.SkipWhitespace();
            } else {
              s.SkipWhitespace();
            }
          }
          // Reduces the list's capacity to its count once no more entries can be added.
          if (e.m_LONG_NAME != null)
            e.m_LONG_NAME.TrimExcess();
          s.m_nTOS--;
          s.m_nTOS++;
          s.m_asTagStack[s.m_nTOS] = "DESC";
          // Same loop shape for DESC. Ensure(6) covers "<DESC" plus the character that
          // bIsEndOfName checks at offset 5.
          for(;;) { // while (*(u *)(pchOfs + i*2) == '<' && bIsDESC...)
            s.Ensure(6);
            if (*(s.m_aw + s.m_dwIdx) != '<' ||
                *(s.m_aw + (s.m_dwIdx + 3)) != 'S' ||
                *(uint *)(s.m_aw + s.m_dwIdx + 1)-(u)'D'-((u)'E'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 3)-(u)'S'-((u)'C'<<16) != 0 ||
                !s.bIsEndOfName(5u)) {
              break;
            }
            #pragma warning restore
            s.m_dwIdx += 5;
            if (e.m_DESC == null)
              e.m_DESC = new System.Collections.Generic.List<DESC>();
            bool DESCFound;
            e.m_DESC.Add(MELRELOR.DESC.FromXml(s, out DESCFound));
            if (DESCFound) {
              s.Ensure(7);
              if (*(uint *)(s.m_aw + s.m_dwIdx)-(u)'<' - ((u)'/' <<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 2)-(u)'D' - ((u)'E' <<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 4)-(u)'S' - ((u)'C' <<16) != 0)
                s.SkipUnknownElements("DESC");
              // Skips the 6 characters of "</DESC".
              s.m_dwIdx += 6;
              if (*(s.m_aw + s.m_dwIdx) == '>') { // start of element-content
                ++(s.m_dwIdx);
              }
              else {
                s.CloseTag();
              }
              s.SkipWhitespace();
            } else {
              s.SkipWhitespace();
            }
          }
          if (e.m_DESC != null)
            e.m_DESC.TrimExcess();
          s.m_nTOS--;
          s.m_nTOS++;
          s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
          s.Ensure(11);
          // Optional single child. If the next element is not ASAM-SDGS, the field stays null and
          // nothing is consumed, so the CONF-UNIT section sees the same position.
          if (*(s.m_aw + s.m_dwIdx) == '<' &&
              *(s.m_aw + (s.m_dwIdx + 3)) == 'A' &&
              *(uint *)(s.m_aw + s.m_dwIdx + 1)-(u)'A'-((u)'S'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 3)-(u)'A'-((u)'M'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 5)-(u)'-'-((u)'S'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 7)-(u)'D'-((u)'G'<<16) == 0 &&
              *(s.m_aw + (s.m_dwIdx + 9)) == 'S' &&
              s.bIsEndOfName(10u)) {
            s.m_dwIdx += 10;
            bool ASAM_SDGSFound;
            e.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out ASAM_SDGSFound);
            if (ASAM_SDGSFound) {
              s.Ensure(12);
              if (*(uint *)(s.m_aw + s.m_dwIdx)-(u)'<'-((u)'/'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 2)-(u)'A'-((u)'S'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 4)-(u)'A'-((u)'M'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 6)-(u)'-'-((u)'S'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 8)-(u)'D'-((u)'G'<<16) != 0 ||
                  *(s.m_aw + (s.m_dwIdx + 10)) != 'S')
                s.SkipUnknownElements("ASAM-SDGS");
              // Skips the 11 characters of "</ASAM-SDGS".
              s.m_dwIdx += 11;
              #pragma warning restore
              if (*(s.m_aw + s.m_dwIdx) == '>') { // start of element-content
                ++(s.m_dwIdx);
              }
              else {
                s.CloseTag();
              }
              s.SkipWhitespace();
            } else {
              s.SkipWhitespace();
            }
          }
          s.m_nTOS--;
          s.m_nTOS++;
          s.m_asTagStack[s.m_nTOS] = "CONF-UNIT";
          s.Ensure(11);
          // Text-only child. SkipAttributes discards any attributes on the tag, and GetString
          // returns the text content, which is stored without further parsing.
          if (*(s.m_aw + s.m_dwIdx) == '<' &&
              *(s.m_aw + (s.m_dwIdx + 3)) == 'N' &&
              *(uint *)(s.m_aw + s.m_dwIdx + 1)-(u)'C'-((u)'O'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 3)-(u)'N'-((u)'F'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 5)-(u)'-'-((u)'U'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 7)-(u)'N'-((u)'I'<<16) == 0 &&
              *(s.m_aw + (s.m_dwIdx + 9)) == 'T' &&
              s.bIsEndOfName(10u)) {
            s.m_dwIdx += 10;
            s.SkipAttributes();
            e.m_CONF_UNIT = s.GetString();
            s.Ensure(12);
            // If something other than "</CONF-UNIT" follows the text, SkipUnknownElements moves
            // past it before the 11-character advance.
            if (*(uint *)(s.m_aw + s.m_dwIdx)-(u)'<'-((u)'/'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 2)-(u)'C'-((u)'O'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 4)-(u)'N'-((u)'F'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 6)-(u)'-'-((u)'U'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 8)-(u)'N'-((u)'I'<<16) != 0 ||
                *(s.m_aw + (s.m_dwIdx + 10)) != 'T')
              s.SkipUnknownElements("CONF-UNIT");
            s.m_dwIdx += 11;
            if (*(s.m_aw + s.m_dwIdx) == '>') { // start of element-content
              ++(s.m_dwIdx);
            }
            else {
              s.CloseTag();
            }
            s.SkipWhitespace();
          }
          s.m_nTOS--;
          s.m_nTOS++;
          s.m_asTagStack[s.m_nTOS] = "DECL-FILE";
          s.Ensure(11);
          // DECL-FILE is read the same way as CONF-UNIT: it is optional, plain text, and any
          // attributes are discarded.
          if (*(s.m_aw + s.m_dwIdx) == '<' &&
              *(s.m_aw + (s.m_dwIdx + 3)) == 'C' &&
              *(uint *)(s.m_aw + s.m_dwIdx + 1)-(u)'D'-((u)'E'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 3)-(u)'C'-((u)'L'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 5)-(u)'-'-((u)'F'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 7)-(u)'I'-((u)'L'<<16) == 0 &&
              *(s.m_aw + (s.m_dwIdx + 9)) == 'E' &&
              s.bIsEndOfName(10u)) {
            s.m_dwIdx += 10;
            s.SkipAttributes();
            e.m_DECL_FILE = s.GetString();
            s.Ensure(12);
            if (*(uint *)(s.m_aw + s.m_dwIdx)-(u)'<'-((u)'/'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 2)-(u)'D'-((u)'E'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 4)-(u)'C'-((u)'L'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 6)-(u)'-'-((u)'F'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 8)-(u)'I'-((u)'L'<<16) != 0 ||
                *(s.m_aw + (s.m_dwIdx + 10)) != 'E')
              s.SkipUnknownElements("DECL-FILE");
            s.m_dwIdx += 11;
            #pragma warning restore
            if (*(s.m_aw + s.m_dwIdx) == '>') { // start of element-content
              ++(s.m_dwIdx);
            }
            else {
              s.CloseTag();
            }
            s.SkipWhitespace();
          }
          s.m_nTOS--;
          s.m_nTOS++;
          s.m_asTagStack[s.m_nTOS] = "DECL-SRCSEC";
          // Collects consecutive DECL-SRCSEC elements. Each one may be DDX_REF_T or one of the
          // type names listed below.
          for(;;) { // while (*(u *)(pchOfs + i*2) == '<' && bIsDECL-SRCSEC...)
            s.Ensure(13);
            #pragma warning disable 1718 // comparison made to same variable
            if (*(s.m_aw + s.m_dwIdx) != '<' ||
                *(s.m_aw + (s.m_dwIdx + 3)) != 'C' ||
                *(uint *)(s.m_aw + s.m_dwIdx + 1)-(u)'D'-((u)'E'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 3)-(u)'C'-((u)'L'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 5)-(u)'-'-((u)'S'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 7)-(u)'R'-((u)'C'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 9)-(u)'S'-((u)'E'<<16) != 0 ||
                *(s.m_aw + (s.m_dwIdx + 11)) != 'C' ||
                !s.bIsEndOfName(12u)) {
              break;
            }
            #pragma warning restore
            s.m_dwIdx += 12;
            if (e.m_DECL_SRCSEC == null)
              e.m_DECL_SRCSEC = new System.Collections.Generic.List<DDX_REF_T>();
            // Starts as true. If the type name matches no branch below, nothing is added, but the
            // end tag is still checked as if the element had content.
            bool DECL_SRCSECKindFound = true;
            // GetXmlType gets this element's type name; the call passes "DDX_REF_T" and the
            // accepted names in aTypesDDX_REF_T. The if-chain then maps each name, hyphenated as
            // it appears in the XML, to the class whose FromXml reads it.
            string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
            if (sType == "DDX_REF_T") {
              e.m_DECL_SRCSEC.Add(DDX_REF_T.FromXml(s, out DECL_SRCSECKindFound));
            }
            else
            if (sType == "MO_CT_T") {
              e.m_DECL_SRCSEC.Add(MO_CT_T.FromXml(s, out DECL_SRCSECKindFound));
            }
            else
            if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
              e.m_DECL_SRCSEC.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out DECL_SRCSECKindFound));
            }
            else
            if (sType == "MO_ACTION-MEMBER-T") {
              e.m_DECL_SRCSEC.Add(MO_ACTION_MEMBER_T.FromXml(s, out DECL_SRCSECKindFound));
            }
            else
            if (sType == "MO_CNT-ELEM-REF_T") {
              e.m_DECL_SRCSEC.Add(MO_CNT_ELEM_REF_T.FromXml(s, out DECL_SRCSECKindFound));
            }
            else
            if (sType == "MO_IF-ELEM-REF_T") {
              e.m_DECL_SRCSEC.Add(MO_IF_ELEM_REF_T.FromXml(s, out DECL_SRCSECKindFound));
            }
            else
            if (sType == "MO_CIP-CONFIGURATION_T") {
              e.m_DECL_SRCSEC.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out DECL_SRCSECKindFound));
            }
            else
            if (sType == "MO_CONFIGURATION-BASE-VALUE_T") {
              e.m_DECL_SRCSEC.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out DECL_SRCSECKindFound));
            }
            else
            if (sType == "MO_CONFIGURATION-VALUE_T") {
              e.m_DECL_SRCSEC.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out DECL_SRCSECKindFound));
            }
            else
            if (sType == "MO_CONTAINER-SPECIFIC-VALUE_T") {
              e.m_DECL_SRCSEC.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out DECL_SRCSECKindFound));
            }
            else
            if (sType == "MO_DATA-VARIANT-CONFIG_T") {
              e.m_DECL_SRCSEC.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out DECL_SRCSECKindFound));
            }
            else
            if (sType == "MO_DATA-VARIANT_T") {
              e.m_DECL_SRCSEC.Add(MO_DATA_VARIANT_T.FromXml(s, out DECL_SRCSECKindFound));
            }
            else
            if (sType == "MO_CRITERION-VALUE_T") {
              e.m_DECL_SRCSEC.Add(MO_CRITERION_VALUE_T.FromXml(s, out DECL_SRCSECKindFound));
            }
            else
            if (sType == "MO_ENUM-TYPE-REF_T") {
              e.m_DECL_SRCSEC.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out DECL_SRCSECKindFound));
            }
            else
            if (sType == "CONNECTION-POINT-REF_T") {
              e.m_DECL_SRCSEC.Add(CONNECTION_POINT_REF_T.FromXml(s, out DECL_SRCSECKindFound));
            }
            else
            if (sType == "RASTER-SETUP_T") {
              e.m_DECL_SRCSEC.Add(RASTER_SETUP_T.FromXml(s, out DECL_SRCSECKindFound));
            }
            // The flag set by whichever FromXml ran tells whether "</DECL-SRCSEC" has to be
            // matched now.
            if (DECL_SRCSECKindFound) {
              s.Ensure(14);
              if (*(uint *)(s.m_aw + s.m_dwIdx)-(u)'<'-((u)'/'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 2)-(u)'D'-((u)'E'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 4)-(u)'C'-((u)'L'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 6)-(u)'-'-((u)'S'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 8)-(u)'R'-((u)'C'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 10)-(u)'S'-((u)'E'<<16) != 0 ||
                  *(s.m_aw + (s.m_dwIdx + 12)) != 'C')
                s.SkipUnknownElements("DECL-SRCSEC");
              // Skips the 13 characters of "</DECL-SRCSEC".
              s.m_dwIdx += 13;
              if (*(s.m_aw + s.m_dwIdx) == '>') { // start of element-content
                ++(s.m_dwIdx);
              }
              else {
                s.CloseTag();
              }
              s.SkipWhitespace();
            } else {
              s.SkipWhitespace();
            }
          }
          if (e.m_DECL_SRCSEC != null)
            e.m_DECL_SRCSEC.TrimExcess();
          s.m_nTOS--;
          s.m_nTOS++;
          s.m_asTagStack[s.m_nTOS] = "DEF-SRCSEC";
          // Collects consecutive DEF-SRCSEC elements with the same type dispatch. Ensure(12)
          // covers "<DEF-SRCSEC" plus the character that bIsEndOfName checks.
          for(;;) { // while (*(u *)(pchOfs + i*2) == '<' && bIsDEF-SRCSEC...)
            s.Ensure(12);
            if (*(s.m_aw + s.m_dwIdx) != '<' ||
                *(s.m_aw + (s.m_dwIdx + 3)) != 'F' ||
                *(uint *)(s.m_aw + s.m_dwIdx + 1)-(u)'D'-((u)'E'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 3)-(u)'F'-((u)'-'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 5)-(u)'S'-((u)'R'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 7)-(u)'C'-((u)'S'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 9)-(u)'E'-((u)'C'<<16) != 0 ||
                !s.bIsEndOfName(11u)) {
              break;
            }
            #pragma warning restore
            s.m_dwIdx += 11;
            if (e.m_DEF_SRCSEC == null)
              e.m_DEF_SRCSEC = new System.Collections.Generic.List<DDX_REF_T>();
            // Starts as true for the same reason as in DECL-SRCSEC: an unmatched type name adds
            // nothing but still expects the end tag.
            bool DEF_SRCSECKindFound = true;
            string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
            if (sType == "DDX_REF_T") {
              e.m_DEF_SRCSEC.Add(DDX_REF_T.FromXml(s, out DEF_SRCSECKindFound));
            }
            else
            if (sType == "MO_CT_T") {
              e.m_DEF_SRCSEC.Add(MO_CT_T.FromXml(s, out DEF_SRCSECKindFound));
            }
            else
            if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
              e.m_DEF_SRCSEC.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out DEF_SRCSECKindFound));
            }
            else
            if (sType == "MO_ACTION-MEMBER-T") {
              e.m_DEF_SRCSEC.Add(MO_ACTION_MEMBER_T.FromXml(s, out DEF_SRCSECKindFound));
            }
            else
            if (sType == "MO_CNT-ELEM-REF_T") {
              e.m_DEF_SRCSEC.Add(MO_CNT_ELEM_REF_T.FromXml(s, out DEF_SRCSECKindFound));
            }
            else
            if (sType == "MO_IF-ELEM-REF_T") {
              e.m_DEF_SRCSEC.Add(MO_IF_ELEM_REF_T.FromXml(s, out DEF_SRCSECKindFound));
            }
            else
            if (sType == "MO_CIP-CONFIGURATION_T") {
              e.m_DEF_SRCSEC.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out DEF_SRCSECKindFound));
            }
            else
            if (sType == "MO_CONFIGURATION-BASE-VALUE_T") {
              e.m_DEF_SRCSEC.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out DEF_SRCSECKindFound));
            }
            else
            if (sType == "MO_CONFIGURATION-VALUE_T") {
              e.m_DEF_SRCSEC.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out DEF_SRCSECKindFound));
            }
            else
            if (sType == "MO_CONTAINER-SPECIFIC-VALUE_T") {
              e.m_DEF_SRCSEC.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out DEF_SRCSECKindFound));
            }
            else
            if (sType == "MO_DATA-VARIANT-CONFIG_T") {
              e.m_DEF_SRCSEC.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out DEF_SRCSECKindFound));
            }
            else
            if (sType == "MO_DATA-VARIANT_T") {
              e.m_DEF_SRCSEC.Add(MO_DATA_VARIANT_T.FromXml(s, out DEF_SRCSECKindFound));
            }
            else
            if (sType == "MO_CRITERION-VALUE_T") {
              e.m_DEF_SRCSEC.Add(MO_CRITERION_VALUE_T.FromXml(s, out DEF_SRCSECKindFound));
            }
            else
            if (sType == "MO_ENUM-TYPE-REF_T") {
              e.m_DEF_SRCSEC.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out DEF_SRCSECKindFound));
            }
            else
            if (sType == "CONNECTION-POINT-REF_T") {
              e.m_DEF_SRCSEC.Add(CONNECTION_POINT_REF_T.FromXml(s, out DEF_SRCSECKindFound));
            }
            else
            if (sType == "RASTER-SETUP_T") {
              e.m_DEF_SRCSEC.Add(RASTER_SETUP_T.FromXml(s, out DEF_SRCSECKindFound));
            }
            if (DEF_SRCSECKindFound) {
              s.Ensure(13);
              if (*(uint *)(s.m_aw + s.m_dwIdx)-(u)'<'-((u)'/'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 2)-(u)'D'-((u)'E'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 4)-(u)'F'-((u)'-'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 6)-(u)'S'-((u)'R'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 8)-(u)'C'-((u)'S'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 10)-(u)'E'-((u)'C'<<16) != 0)
                s.SkipUnknownElements("DEF-SRCSEC");
              // Skips the 12 characters of "</DEF-SRCSEC".
              s.m_dwIdx += 12;
              if (*(s.m_aw + s.m_dwIdx) == '>') { // start of element-content
                ++(s.m_dwIdx);
              }
              else {
                s.CloseTag();
              }
              s.SkipWhitespace();
            } else {
              s.SkipWhitespace();
            }
          }
          if (e.m_DEF_SRCSEC != null)
            e.m_DEF_SRCSEC.TrimExcess();
          s.m_nTOS--;
          s.m_nTOS++;
          s.m_asTagStack[s.m_nTOS] = "ACCESS-FREQ";
          s.Ensure(13);
          // Single reference child. At most one ACCESS-FREQ is read at this position; a second one
          // matches none of the later sections.
          if (*(s.m_aw + s.m_dwIdx) == '<' &&
              *(s.m_aw + (s.m_dwIdx + 3)) == 'C' &&
              *(uint *)(s.m_aw + s.m_dwIdx + 1)-(u)'A'-((u)'C'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 3)-(u)'C'-((u)'E'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 5)-(u)'S'-((u)'S'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 7)-(u)'-'-((u)'F'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 9)-(u)'R'-((u)'E'<<16) == 0 &&
              *(s.m_aw + (s.m_dwIdx + 11)) == 'Q' &&
              s.bIsEndOfName(12u)) {
            s.m_dwIdx += 12;
            // If the type name has no branch below, m_ACCESS_FREQ stays null while this flag stays
            // true, so the end tag is still matched.
            bool ACCESS_FREQKindFound = true;
            string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
            if (sType == "DDX_REF_T") {
              e.m_ACCESS_FREQ = DDX_REF_T.FromXml(s, out ACCESS_FREQKindFound);
            }
            else
            if (sType == "MO_CT_T") {
              e.m_ACCESS_FREQ = MO_CT_T.FromXml(s, out ACCESS_FREQKindFound);
            }
            else
            if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
              e.m_ACCESS_FREQ = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out ACCESS_FREQKindFound);
            }
            else
            if (sType == "MO_ACTION-MEMBER-T") {
              e.m_ACCESS_FREQ = MO_ACTION_MEMBER_T.FromXml(s, out ACCESS_FREQKindFound);
            }
            else
            if (sType == "MO_CNT-ELEM-REF_T") {
              e.m_ACCESS_FREQ = MO_CNT_ELEM_REF_T.FromXml(s, out ACCESS_FREQKindFound);
            }
            else
            if (sType == "MO_CIP-CONFIGURATION_T") {
              e.m_ACCESS_FREQ = MO_CIP_CONFIGURATION_T.FromXml(s, out ACCESS_FREQKindFound);
            }
            else
            if (sType == "MO_CONFIGURATION-BASE-VALUE_T") {
              e.m_ACCESS_FREQ = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out ACCESS_FREQKindFound);
            }
            else
            if (sType == "MO_DATA-VARIANT-CONFIG_T") {
              e.m_ACCESS_FREQ = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out ACCESS_FREQKindFound);
            }
            else
            if (sType == "MO_DATA-VARIANT_T") {
              e.m_ACCESS_FREQ = MO_DATA_VARIANT_T.FromXml(s, out ACCESS_FREQKindFound);
            }
            else
            if (sType == "MO_CRITERION-VALUE_T") {
              e.m_ACCESS_FREQ = MO_CRITERION_VALUE_T.FromXml(s, out ACCESS_FREQKindFound);
            }
            else
            if (sType == "MO_ENUM-TYPE-REF_T") {
              e.m_ACCESS_FREQ = MO_ENUM_TYPE_REF_T.FromXml(s, out ACCESS_FREQKindFound);
            }
            else
            if (sType == "CONNECTION-POINT-REF_T") {
              e.m_ACCESS_FREQ = CONNECTION_POINT_REF_T.FromXml(s, out ACCESS_FREQKindFound);
            }
            else
            if (sType == "RASTER-SETUP_T") {
              e.m_ACCESS_FREQ = RASTER_SETUP_T.FromXml(s, out ACCESS_FREQKindFound);
            }
            #pragma warning restore
            if (ACCESS_FREQKindFound) {
              s.Ensure(14);
              if (*(uint *)(s.m_aw + s.m_dwIdx)-(u)'<'-((u)'/'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 2)-(u)'A'-((u)'C'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 4)-(u)'C'-((u)'E'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 6)-(u)'S'-((u)'S'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 8)-(u)'-'-((u)'F'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 10)-(u)'R'-((u)'E'<<16) != 0 ||
                  *(s.m_aw + (s.m_dwIdx + 12)) != 'Q')
                s.SkipUnknownElements("ACCESS-FREQ");
              // Skips the 13 characters of "</ACCESS-FREQ".
              s.m_dwIdx += 13;
              if (*(s.m_aw + s.m_dwIdx) == '>') { // start of element-content
                ++(s.m_dwIdx);
              }
              else {
                s.CloseTag();
              }
              s.SkipWhitespace();
            } else {
              s.SkipWhitespace();
            }
          }
          s.m_nTOS--;
          s.m_nTOS++;
          s.m_asTagStack[s.m_nTOS] = "REP-MODEL";
          s.Ensure(11);
          // Optional single reference child, with the same type dispatch as ACCESS-FREQ.
          // "<REP-MODEL" is 10 characters, and 'L' at offset 9 is tested on its own.
          if (*(s.m_aw + s.m_dwIdx) == '<' &&
              *(s.m_aw + (s.m_dwIdx + 3)) == 'P' &&
              *(uint *)(s.m_aw + s.m_dwIdx + 1)-(u)'R'-((u)'E'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 3)-(u)'P'-((u)'-'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 5)-(u)'M'-((u)'O'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 7)-(u)'D'-((u)'E'<<16) == 0 &&
              *(s.m_aw + (s.m_dwIdx + 9)) == 'L' &&
              s.bIsEndOfName(10u)) {
            s.m_dwIdx += 10;
            // An unmatched type name leaves m_REP_MODEL null, and the end tag is still expected
            // because this flag stays true.
            bool REP_MODELKindFound = true;
            string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
            if (sType == "DDX_REF_T") {
              e.m_REP_MODEL = DDX_REF_T.FromXml(s, out REP_MODELKindFound);
            }
            else
            if (sType == "MO_CT_T") {
              e.m_REP_MODEL = MO_CT_T.FromXml(s, out REP_MODELKindFound);
            }
            else
            if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
              e.m_REP_MODEL = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out REP_MODELKindFound);
            }
            else
            if (sType == "MO_ACTION-MEMBER-T") {
              e.m_REP_MODEL = MO_ACTION_MEMBER_T.FromXml(s, out REP_MODELKindFound);
            }
            else
            if (sType == "MO_CNT-ELEM-REF_T") {
              e.m_REP_MODEL = MO_CNT_ELEM_REF_T.FromXml(s, out REP_MODELKindFound);
            }
            else
            if (sType == "MO_CIP-CONFIGURATION_T") {
              e.m_REP_MODEL = MO_CIP_CONFIGURATION_T.FromXml(s, out REP_MODELKindFound);
            }
            else
            if (sType == "MO_CONFIGURATION-BASE-VALUE_T") {
              e.m_REP_MODEL = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out REP_MODELKindFound);
            }
            else
            if (sType == "MO_DATA-VARIANT-CONFIG_T") {
              e.m_REP_MODEL = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out REP_MODELKindFound);
            }
            else
            if (sType == "MO_DATA-VARIANT_T") {
              e.m_REP_MODEL = MO_DATA_VARIANT_T.FromXml(s, out REP_MODELKindFound);
            }
            else
            if (sType == "MO_CRITERION-VALUE_T") {
              e.m_REP_MODEL = MO_CRITERION_VALUE_T.FromXml(s, out REP_MODELKindFound);
            }
            else
            if (sType == "MO_ENUM-TYPE-REF_T") {
              e.m_REP_MODEL = MO_ENUM_TYPE_REF_T.FromXml(s, out REP_MODELKindFound);
            }
            else
            if (sType == "CONNECTION-POINT-REF_T") {
              e.m_REP_MODEL = CONNECTION_POINT_REF_T.FromXml(s, out REP_MODELKindFound);
            }
            else
            if (sType == "RASTER-SETUP_T") {
              e.m_REP_MODEL = RASTER_SETUP_T.FromXml(s, out REP_MODELKindFound);
            }
            #pragma warning restore
            if (REP_MODELKindFound) {
              s.Ensure(12);
              if (*(uint *)(s.m_aw + s.m_dwIdx)-(u)'<'-((u)'/'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 2)-(u)'R'-((u)'E'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 4)-(u)'P'-((u)'-'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 6)-(u)'M'-((u)'O'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 8)-(u)'D'-((u)'E'<<16) != 0 ||
                  *(s.m_aw + (s.m_dwIdx + 10)) != 'L')
                s.SkipUnknownElements("REP-MODEL");
              // Skips the 11 characters of "</REP-MODEL".
              s.m_dwIdx += 11;
              if (*(s.m_aw + s.m_dwIdx) == '>') { // start of element-content
                ++(s.m_dwIdx);
              }
              else {
                s.CloseTag();
              }
              s.SkipWhitespace();
            } else {
              s.SkipWhitespace();
            }
          }
          s.m_nTOS--;
          s.m_nTOS++;
          s.m_asTagStack[s.m_nTOS] = "VAR-CRITERION";
          // Collects consecutive VAR-CRITERION elements. Ensure(15) covers the 14 characters of
          // "<VAR-CRITERION" plus the character that bIsEndOfName checks.
          for(;;) { // while (*(u *)(pchOfs + i*2) == '<' && bIsVAR-CRITERION...)
            s.Ensure(15);
            if (*(s.m_aw + s.m_dwIdx) != '<' ||
                *(s.m_aw + (s.m_dwIdx + 3)) != 'R' ||
                *(uint *)(s.m_aw + s.m_dwIdx + 1)-(u)'V'-((u)'A'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 3)-(u)'R'-((u)'-'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 5)-(u)'C'-((u)'R'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 7)-(u)'I'-((u)'T'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 9)-(u)'E'-((u)'R'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 11)-(u)'I'-((u)'O'<<16) != 0 ||
                *(s.m_aw + (s.m_dwIdx + 13)) != 'N' ||
                !s.bIsEndOfName(14u)) {
              break;
            }
            #pragma warning restore
            s.m_dwIdx += 14;
            if (e.m_VAR_CRITERION == null)
              e.m_VAR_CRITERION = new System.Collections.Generic.List<DDX_REF_T>();
            // An unmatched type name adds no entry, but the end tag is still matched.
            bool VAR_CRITERIONKindFound = true;
            string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
            if (sType == "DDX_REF_T") {
              e.m_VAR_CRITERION.Add(DDX_REF_T.FromXml(s, out VAR_CRITERIONKindFound));
            }
            else
            if (sType == "MO_CT_T") {
              e.m_VAR_CRITERION.Add(MO_CT_T.FromXml(s, out VAR_CRITERIONKindFound));
            }
            else
            if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
              e.m_VAR_CRITERION.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out VAR_CRITERIONKindFound));
            }
            else
            if (sType == "MO_ACTION-MEMBER-T") {
              e.m_VAR_CRITERION.Add(MO_ACTION_MEMBER_T.FromXml(s, out VAR_CRITERIONKindFound));
            }
            else
            if (sType == "MO_CNT-ELEM-REF_T") {
              e.m_VAR_CRITERION.Add(MO_CNT_ELEM_REF_T.FromXml(s, out VAR_CRITERIONKindFound));
            }
            else
            if (sType == "MO_IF-ELEM-REF_T") {
              e.m_VAR_CRITERION.Add(MO_IF_ELEM_REF_T.FromXml(s, out VAR_CRITERIONKindFound));
            }
            else
            if (sType == "MO_CIP-CONFIGURATION_T") {
              e.m_VAR_CRITERION.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out VAR_CRITERIONKindFound));
            }
            else
            if (sType == "MO_CONFIGURATION-BASE-VALUE_T") {
              e.m_VAR_CRITERION.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out VAR_CRITERIONKindFound));
            }
            else
            if (sType == "MO_CONFIGURATION-VALUE_T") {
              e.m_VAR_CRITERION.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out VAR_CRITERIONKindFound));
            }
            else
            if (sType == "MO_CONTAINER-SPECIFIC-VALUE_T") {
              e.m_VAR_CRITERION.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out VAR_CRITERIONKindFound));
            }
            else
            if (sType == "MO_DATA-VARIANT-CONFIG_T") {
              e.m_VAR_CRITERION.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out VAR_CRITERIONKindFound));
            }
            else
            if (sType == "MO_DATA-VARIANT_T") {
              e.m_VAR_CRITERION.Add(MO_DATA_VARIANT_T.FromXml(s, out VAR_CRITERIONKindFound));
            }
            else
            if (sType == "MO_CRITERION-VALUE_T") {
              e.m_VAR_CRITERION.Add(MO_CRITERION_VALUE_T.FromXml(s, out VAR_CRITERIONKindFound));
            }
            else
            if (sType == "MO_ENUM-TYPE-REF_T") {
              e.m_VAR_CRITERION.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out VAR_CRITERIONKindFound));
            }
            else
            if (sType == "CONNECTION-POINT-REF_T") {
              e.m_VAR_CRITERION.Add(CONNECTION_POINT_REF_T.FromXml(s, out VAR_CRITERIONKindFound));
            }
            else
            if (sType == "RASTER-SETUP_T") {
              e.m_VAR_CRITERION.Add(RASTER_SETUP_T.FromXml(s, out VAR_CRITERIONKindFound));
            }
            if (VAR_CRITERIONKindFound) {
              s.Ensure(16);
              if (*(uint *)(s.m_aw + s.m_dwIdx)-(u)'<'-((u)'/'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 2)-(u)'V'-((u)'A'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 4)-(u)'R'-((u)'-'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 6)-(u)'C'-((u)'R'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 8)-(u)'I'-((u)'T'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 10)-(u)'E'-((u)'R'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 12)-(u)'I'-((u)'O'<<16) != 0 ||
                  *(s.m_aw + (s.m_dwIdx + 14)) != 'N')
                s.SkipUnknownElements("VAR-CRITERION");
              // Skips the 15 characters of "</VAR-CRITERION".
              s.m_dwIdx += 15;
              #pragma warning disable 1718 // comparison made to same variable
              if (*(s.m_aw + s.m_dwIdx) == '>') { // start of element-content
                ++(s.m_dwIdx);
              }
              else {
                s.CloseTag();
              }
              s.SkipWhitespace();
            } else {
              s.SkipWhitespace();
            }
          }
          if (e.m_VAR_CRITERION != null)
            e.m_VAR_CRITERION.TrimExcess();
          s.m_nTOS--;
          s.m_nTOS++;
          s.m_asTagStack[s.m_nTOS] = "SYMBOL-LINK";
          s.Ensure(13);
          // Optional child read by SW_SYMBOL_LINK_T.FromXml, with no type dispatch. The 'K' at
          // offset 11 is tested on its own after the packed reads at offsets 1-9.
          if (*(s.m_aw + s.m_dwIdx) == '<' &&
              *(s.m_aw + (s.m_dwIdx + 3)) == 'M' &&
              *(uint *)(s.m_aw + s.m_dwIdx + 1)-(u)'S'-((u)'Y'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 3)-(u)'M'-((u)'B'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 5)-(u)'O'-((u)'L'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 7)-(u)'-'-((u)'L'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 9)-(u)'I'-((u)'N'<<16) == 0 &&
              *(s.m_aw + (s.m_dwIdx + 11)) == 'K' &&
              s.bIsEndOfName(12u)) {
            s.m_dwIdx += 12;
            bool SYMBOL_LINKFound;
            e.m_SYMBOL_LINK = MELRELOR.SW_SYMBOL_LINK_T.FromXml(s, out SYMBOL_LINKFound);
            if (SYMBOL_LINKFound) {
              s.Ensure(14);
              if (*(uint *)(s.m_aw + s.m_dwIdx)-(u)'<'-((u)'/'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 2)-(u)'S'-((u)'Y'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 4)-(u)'M'-((u)'B'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 6)-(u)'O'-((u)'L'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 8)-(u)'-'-((u)'L'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 10)-(u)'I'-((u)'N'<<16) != 0 ||
                  *(s.m_aw + (s.m_dwIdx + 12)) != 'K')
                s.SkipUnknownElements("SYMBOL-LINK");
              // Skips the 13 characters of "</SYMBOL-LINK".
              s.m_dwIdx += 13;
              #pragma warning restore
              if (*(s.m_aw + s.m_dwIdx) == '>') { // start of element-content
                ++(s.m_dwIdx);
              }
              else {
                s.CloseTag();
              }
              s.SkipWhitespace();
            } else {
              s.SkipWhitespace();
            }
          }
          s.m_nTOS--;
          s.m_nTOS++;
          s.m_asTagStack[s.m_nTOS] = "MC-NAME";
          // 9 characters: the 8 of "<MC-NAME" plus the character that bIsEndOfName checks.
          s.Ensure(9);
          #pragma warning disable 1718 // comparison made to same variable
          if (*(s.m_aw + s.m_dwIdx) == '<' &&
              *(s.m_aw + (s.m_dwIdx + 3)) == '-' &&
              *(uint *)(s.m_aw + s.m_dwIdx + 1)-(u)'M'-((u)'C'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 3)-(u)'-'-((u)'N'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 5)-(u)'A'-((u)'M'<<16) == 0 &&
              *(s.m_aw + (s.m_dwIdx + 7)) == 'E' &&
              s.bIsEndOfName(8u)) {
            // Past the name, SkipAttributes and GetString read the text content in the same way as
            // CONF-UNIT.
            s.m_dwIdx += 8;
            s.SkipAttributes();
            e.m_MC_NAME = s.GetString();
            s.Ensure(10);
            if (*(uint *)(s.m_aw + s.m_dwIdx)-(u)'<'-((u)'/'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 2)-(u)'M'-((u)'C'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 4)-(u)'-'-((u)'N'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 6)-(u)'A'-((u)'M'<<16) != 0 ||
                *(s.m_aw + (s.m_dwIdx + 8)) != 'E')
              s.SkipUnknownElements("MC-NAME");
            // Skips the 9 characters of "</MC-NAME".
            s.m_dwIdx += 9;
            #pragma warning restore
            if (*(s.m_aw + s.m_dwIdx) == '>') { // start of element-content
              ++(s.m_dwIdx);
            }
            else {
              s.CloseTag();
            }
            s.SkipWhitespace();
          }
          s.m_nTOS--;
          s.m_nTOS++;
          s.m_asTagStack[s.m_nTOS] = "DEF-FILE";
          s.Ensure(10);
          // "DEF-FILE" has an even length, so the four packed reads at offsets 1-7 cover it
          // completely and no separate last-character test is needed.
          if (*(s.m_aw + s.m_dwIdx) == '<' &&
              *(s.m_aw + (s.m_dwIdx + 3)) == 'F' &&
              *(uint *)(s.m_aw + s.m_dwIdx + 1)-(u)'D'-((u)'E'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 3)-(u)'F'-((u)'-'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 5)-(u)'F'-((u)'I'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 7)-(u)'L'-((u)'E'<<16) == 0 &&
              s.bIsEndOfName(9u)) {
            s.m_dwIdx += 9;
            s.SkipAttributes();
            e.m_DEF_FILE = s.GetString();
            s.Ensure(11);
            if (*(uint *)(s.m_aw + s.m_dwIdx)-(u)'<'-((u)'/'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 2)-(u)'D'-((u)'E'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 4)-(u)'F'-((u)'-'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 6)-(u)'F'-((u)'I'<<16) != 0 ||
                *(uint *)(s.m_aw + s.m_dwIdx + 8)-(u)'L'-((u)'E'<<16) != 0)
              s.SkipUnknownElements("DEF-FILE");
            // Skips the 10 characters of "</DEF-FILE"; the five packed reads above covered exactly
            // these.
            s.m_dwIdx += 10;
            if (*(s.m_aw + s.m_dwIdx) == '>') { // start of element-content
              ++(s.m_dwIdx);
            }
            else {
              s.CloseTag();
            }
            s.SkipWhitespace();
          }
          s.m_nTOS--;
          s.m_nTOS++;
          s.m_asTagStack[s.m_nTOS] = "DATATYPE-REF";
          s.Ensure(14);
          // Last child section. Ensure(14) covers the 13 characters of "<DATATYPE-REF" plus the
          // character that bIsEndOfName checks.
          if (*(s.m_aw + s.m_dwIdx) == '<' &&
              *(s.m_aw + (s.m_dwIdx + 3)) == 'T' &&
              *(uint *)(s.m_aw + s.m_dwIdx + 1)-(u)'D'-((u)'A'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 3)-(u)'T'-((u)'A'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 5)-(u)'T'-((u)'Y'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 7)-(u)'P'-((u)'E'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 9)-(u)'-'-((u)'R'<<16) == 0 &&
              *(uint *)(s.m_aw + s.m_dwIdx + 11)-(u)'E'-((u)'F'<<16) == 0 &&
              s.bIsEndOfName(13u)) {
            s.m_dwIdx += 13;
            // An unmatched type name leaves m_DATATYPE_REF null, and the end tag is still matched
            // because this flag stays true.
            bool DATATYPE_REFKindFound = true;
            string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
            if (sType == "DDX_REF_T") {
              e.m_DATATYPE_REF = DDX_REF_T.FromXml(s, out DATATYPE_REFKindFound);
            }
            else
            if (sType == "MO_CT_T") {
              e.m_DATATYPE_REF = MO_CT_T.FromXml(s, out DATATYPE_REFKindFound);
            }
            else
            if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
              e.m_DATATYPE_REF = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out DATATYPE_REFKindFound);
            }
            else
            if (sType == "MO_ACTION-MEMBER-T") {
              e.m_DATATYPE_REF = MO_ACTION_MEMBER_T.FromXml(s, out DATATYPE_REFKindFound);
            }
            else
            if (sType == "MO_CNT-ELEM-REF_T") {
              e.m_DATATYPE_REF = MO_CNT_ELEM_REF_T.FromXml(s, out DATATYPE_REFKindFound);
            }
            else
            if (sType == "MO_CIP-CONFIGURATION_T") {
              e.m_DATATYPE_REF = MO_CIP_CONFIGURATION_T.FromXml(s, out DATATYPE_REFKindFound);
            }
            else
            if (sType == "MO_CONFIGURATION-BASE-VALUE_T") {
              e.m_DATATYPE_REF = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out DATATYPE_REFKindFound);
            }
            else
            if (sType == "MO_DATA-VARIANT-CONFIG_T") {
              e.m_DATATYPE_REF = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out DATATYPE_REFKindFound);
            }
            else
            if (sType == "MO_DATA-VARIANT_T") {
              e.m_DATATYPE_REF = MO_DATA_VARIANT_T.FromXml(s, out DATATYPE_REFKindFound);
            }
            else
            if (sType == "MO_CRITERION-VALUE_T") {
              e.m_DATATYPE_REF = MO_CRITERION_VALUE_T.FromXml(s, out DATATYPE_REFKindFound);
            }
            else
            if (sType == "MO_ENUM-TYPE-REF_T") {
              e.m_DATATYPE_REF = MO_ENUM_TYPE_REF_T.FromXml(s, out DATATYPE_REFKindFound);
            }
            else
            if (sType == "CONNECTION-POINT-REF_T") {
              e.m_DATATYPE_REF = CONNECTION_POINT_REF_T.FromXml(s, out DATATYPE_REFKindFound);
            }
            else
            if (sType == "RASTER-SETUP_T") {
              e.m_DATATYPE_REF = RASTER_SETUP_T.FromXml(s, out DATATYPE_REFKindFound);
            }
            #pragma warning restore
            if (DATATYPE_REFKindFound) {
              s.Ensure(15);
              if (*(uint *)(s.m_aw + s.m_dwIdx)-(u)'<'-((u)'/'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 2)-(u)'D'-((u)'A'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 4)-(u)'T'-((u)'A'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 6)-(u)'T'-((u)'Y'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 8)-(u)'P'-((u)'E'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 10)-(u)'-'-((u)'R'<<16) != 0 ||
                  *(uint *)(s.m_aw + s.m_dwIdx + 12)-(u)'E'-((u)'F'<<16) != 0)
                s.SkipUnknownElements("DATATYPE-REF");
              // Skips the 14 characters of "</DATATYPE-REF".
              s.m_dwIdx += 14;
              if (*(s.m_aw + s.m_dwIdx) == '>') { // start of element-content
                ++(s.m_dwIdx);
              }
              else {
                s.CloseTag();
              }
              s.SkipWhitespace();
            } else {
              s.SkipWhitespace();
            }
          }
          // Releases the slot the child sections used, returning the tag stack to the depth it had
          // on entry. Any content left after this point is left for the caller, which matches this
          // element's end tag.
          s.m_nTOS--;
        }
        // For the self-closing form, or when only SHORT-NAME was present, every unread child field
        // is still null and every list is still null.
        return e;
      }
    }
  }
}
