/*
 * Converts between this object and an XML element that carries a required ID attribute, an
 * optional OID attribute and up to ten child elements in one fixed order. ToXml writes the start
 * tag, has each non-null child write itself under its tag name, and then closes the element.
 * FromXml reads the same layout by comparing raw UTF-16 characters in the scanner buffer, and
 * hands each child to that child type's own FromXml. Both methods use the same child order, so a
 * child that ToXml writes is found at the matching slot by FromXml.
 */
using System;
using XmlHelper;

namespace MELRELOR {
/// <summary>
/// Each property reads or writes its field directly, with no checks. A null child field is simply
/// left out when writing, and a child the reader does not find stays null.
/// </summary>
public class ASAM_DATA_OBJECT_PROP {
 protected String  m_ID;
 protected String  m_OID;
 /// <summary>
 /// FromXml requires this child: it throws when no SHORT-NAME start tag is present, but only if the
 /// element had content to scan.
 /// </summary>
 protected SHORT_NAME  m_SHORT_NAME;
 protected LONG_NAME  m_LONG_NAME;
 protected DESC  m_DESC;
 protected ASAM_ADMIN_DATA  m_ASAM_ADMIN_DATA;
 /// <summary>
 /// Unlike the other children, CATEGORY is held as plain text and written inline, not through a
 /// child type's ToXml.
 /// </summary>
 protected String  m_CATEGORY;
 protected ASAM_COMPU_METHOD  m_ASAM_COMPU_METHOD;
 protected ASAM_COMPU_METHOD_REF  m_ASAM_COMPU_METHOD_REF;
 protected ASAM_INTERNAL_CONSTRS  m_ASAM_INTERNAL_CONSTRS;
 protected ASAM_PHYS_CONSTRS  m_ASAM_PHYS_CONSTRS;
 protected ASAM_UNIT_REF  m_ASAM_UNIT_REF;
 public String  ID { get { return m_ID; } set { m_ID = value; } }
 public String  OID { get { return m_OID; } set { m_OID = value; } }
 public SHORT_NAME  SHORT_NAME { get { return m_SHORT_NAME; } set { m_SHORT_NAME = value; } }
 public LONG_NAME  LONG_NAME { get { return m_LONG_NAME; } set { m_LONG_NAME = value; } }
 public DESC  DESC { get { return m_DESC; } set { m_DESC = value; } }
 public ASAM_ADMIN_DATA  ASAM_ADMIN_DATA { get { return m_ASAM_ADMIN_DATA; } set { m_ASAM_ADMIN_DATA = value; } }
 public String  CATEGORY { get { return m_CATEGORY; } set { m_CATEGORY = value; } }
 public ASAM_COMPU_METHOD  ASAM_COMPU_METHOD { get { return m_ASAM_COMPU_METHOD; } set { m_ASAM_COMPU_METHOD = value; } }
 public ASAM_COMPU_METHOD_REF  ASAM_COMPU_METHOD_REF { get { return m_ASAM_COMPU_METHOD_REF; } set { m_ASAM_COMPU_METHOD_REF = value; } }
 public ASAM_INTERNAL_CONSTRS  ASAM_INTERNAL_CONSTRS { get { return m_ASAM_INTERNAL_CONSTRS; } set { m_ASAM_INTERNAL_CONSTRS = value; } }
 public ASAM_PHYS_CONSTRS  ASAM_PHYS_CONSTRS { get { return m_ASAM_PHYS_CONSTRS; } set { m_ASAM_PHYS_CONSTRS = value; } }
 public ASAM_UNIT_REF  ASAM_UNIT_REF { get { return m_ASAM_UNIT_REF; } set { m_ASAM_UNIT_REF = value; } }
 /// <summary>
 /// Writes the start tag with its attributes, then each non-null child in the fixed order, then the
 /// end tag, each followed by CR LF. The element name comes from sTag, so the same object can be
 /// written under whatever tag the caller chooses.
 /// </summary>
 internal unsafe void ToXml(XmlStreamWriter sbXml, String sTag) {
  // Reserves room for the start tag: fixed punctuation, the tag name, and up to eight output
  // characters per ID or OID character. For example, tag "ASAM-DATA-OBJECT-PROP" (21 chars), ID
  // "A1" and no OID give 5+21+6+16+7+0 = 55.
  int iLgN = 5 + sTag.Length + 6 + (m_ID != null ? m_ID.Length * 8 : 0) + 7 + (m_OID != null ? m_OID.Length * 8 : 0);
  // The Ensure calls reserve the space before the InternalAppend calls that follow them.
  sbXml.Ensure((uint)iLgN);
  // The ID attribute is written whether or not m_ID is set, whereas OID below is emitted only when
  // non-null.
  sbXml.InternalAppend('<'); sbXml.InternalAppend(sTag); sbXml.InternalAppend(" ID=\"");
  sbXml.EncodeAppend(m_ID); sbXml.InternalAppend('"');
  if (m_OID != null) {
   sbXml.InternalAppend(" OID=\"");
   sbXml.EncodeAppend(m_OID); sbXml.InternalAppend('"');
  }
  // The start tag ends with '>' even when no child follows, so the writer never produces a
  // self-closing "/>" form.
  sbXml.InternalAppend('>', '\r', '\n');
  // Children are written in the same order that FromXml expects; reordering these lines would
  // produce output that FromXml no longer matches at the expected slots.
  if (m_SHORT_NAME != null) { m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME"); }
  if (m_LONG_NAME != null) { m_LONG_NAME.ToXml(sbXml, "LONG-NAME"); }
  if (m_DESC != null) { m_DESC.ToXml(sbXml, "DESC"); }
  if (m_ASAM_ADMIN_DATA != null) { m_ASAM_ADMIN_DATA.ToXml(sbXml, "ASAM-ADMIN-DATA"); }
  // CATEGORY goes through Append rather than InternalAppend, so it does not depend on the Ensure
  // reserve above.
  if (m_CATEGORY != null) {
   sbXml.Append("<CATEGORY>"); sbXml.EncodeAppend(m_CATEGORY); sbXml.Append("</CATEGORY>\r\n");
  }
  if (m_ASAM_COMPU_METHOD != null) { m_ASAM_COMPU_METHOD.ToXml(sbXml, "ASAM-COMPU-METHOD"); }
  if (m_ASAM_COMPU_METHOD_REF != null) { m_ASAM_COMPU_METHOD_REF.ToXml(sbXml, "ASAM-COMPU-METHOD-REF"); }
  if (m_ASAM_INTERNAL_CONSTRS != null) { m_ASAM_INTERNAL_CONSTRS.ToXml(sbXml, "ASAM-INTERNAL-CONSTRS"); }
  if (m_ASAM_PHYS_CONSTRS != null) { m_ASAM_PHYS_CONSTRS.ToXml(sbXml, "ASAM-PHYS-CONSTRS"); }
  if (m_ASAM_UNIT_REF != null) { m_ASAM_UNIT_REF.ToXml(sbXml, "ASAM-UNIT-REF"); }
  // Exactly the closing tag's length: '<', '/', the tag, '>', CR and LF give 2 + len + 3 = 5 + len
  // characters, e.g. 26 for a 21-character tag.
  sbXml.Ensure((uint)(5 + sTag.Length));
  sbXml.InternalAppend('<', '/'); sbXml.InternalAppend(sTag); sbXml.InternalAppend('>', '\r', '\n');
 }
 /// <summary>
 /// Called with the scanner positioned just after the element name. bScanEndTag tells the caller
 /// whether content was read and a closing tag must follow. The same flag is what this method gets
 /// from its own children through bFound.
 /// </summary>
 internal unsafe static ASAM_DATA_OBJECT_PROP FromXml(XmlScanner s, out bool bScanEndTag) {
  ASAM_DATA_OBJECT_PROP  aInst = new ASAM_DATA_OBJECT_PROP();
  // These flags reject a repeated ID or OID attribute and let the method require ID after the
  // loop.
  bool bID = false; bool bOID = false;
  // Each pass either consumes one attribute or stops at '>' or "/>". Any other attribute name is
  // skipped, so unknown attributes do not cause errors.
  while (true) { // loop for attributes
   s.SkipWhitespace();
   // Four characters cover the longest pattern tested here, "OID=".
   s.Ensure(4);
   // m_sCurAttr stays set while the value is read and is reset to null when the loop ends.
   s.m_sCurAttr = "ID";
   // Reads two UTF-16 characters as one uint, with the first character in the low 16 bits, and
   // then checks that the third character is '='. "ID=" matches, but "IDREF=" fails on the third
   // character and falls through to the other branches.
   if ((*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) == ('I' | 'D' << 16) && *(ushort*)((byte*)s.m_aw + ((ulong)s.m_dwIdx+2) * 2) == '=')) {
    // Skips over "ID=" so that GetAttrString starts at the quoted value.
    s.m_dwIdx += 3;
    if (bID) { throw new XmlScanException(Error.AttributeAlreadyDefined, "ID"); }
    aInst.m_ID = s.GetAttrString(); bID = true;
   }
   else {
    s.m_sCurAttr = "OID";
    // Each uint difference is zero only when both characters of its pair match, so OR-ing the two
    // differences gives zero only for the full "OID=" prefix.
    if ((*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == 'O' && (*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) - ('O' | 'I' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) - ('D' | '=' << 16)) == 0u)) {
     // Skips the four characters of "OID=".
     s.m_dwIdx += 4;
     if (bOID) { throw new XmlScanException(Error.AttributeAlreadyDefined, "OID"); }
     aInst.m_OID = s.GetAttrString(); bOID = true;
    }
    else if ((*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>' || *(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '/' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx+1) * 2) == '>')) { break; }
    else { s.SkipAttribute(); } // skip unknown attribute
   }
  }
  // Clears the current attribute name once the start tag's attributes are done.
  s.m_sCurAttr = null;
  // Only ID is mandatory. A missing OID leaves m_OID null, and ToXml then omits that attribute.
  if (!(bID)) { throw new XmlScanException(Error.MissingAttributeInClass, "ASAM-DATA-OBJECT-PROP"); }
  // '>' means the element has content. Otherwise bCloseTag decides, and a false result skips all
  // child parsing, so every child field stays null.
  bScanEndTag = true;
  // Consumes the '>' so that child matching begins right after the start tag.
  if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') { s.m_dwIdx++; }
  else { bScanEndTag = s.bCloseTag(); }
  s.SkipWhitespace();
  // From here on, children are matched strictly in order. A child that appears earlier than its
  // slot is not recognised, and parsing stops at whatever element is unmatched after the last
  // slot, returning with the scanner positioned there.
  if (bScanEndTag) {
   // The tag stack holds the name of the child being read. It is pushed before each child and
   // popped after it, so its depth returns to where it started.
   s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
   // Twelve characters are "<SHORT-NAME" (11) plus the one character that bIsEndOfName inspects.
   s.Ensure(12);
   // The '<' and 'S' checks reject most other tags before the pairwise compare. bIsEndOfName(11)
   // then ensures the name ends there, so a longer name with the same prefix does not match.
   if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) == 'S' && (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) - ('S' | 'H' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2) - ('O' | 'R' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2) - ('T' | '-' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2) - ('N' | 'A' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 9) * 2) - ('M' | 'E' << 16)) == 0 && s.bIsEndOfName(11)
   ) {
    // Moves past "<SHORT-NAME" so that the child's FromXml begins at its attributes.
    s.m_dwIdx += 11;
    bool bFound;
    // The child parses its own attributes and content and reports through bFound whether a closing
    // tag still has to be consumed.
    aInst.m_SHORT_NAME = SHORT_NAME.FromXml(s, out bFound);
    if (bFound) {
     // Thirteen characters are "</SHORT-NAME" (12) plus the following character that is checked
     // for '>'.
     s.Ensure(13);
     // When the closing tag is not next, SkipUnknownElements is given the child name and runs
     // before the index is advanced past the closing tag.
     if ((*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) - ('<' | '/' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) - ('S' | 'H' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2) - ('O' | 'R' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2) - ('T' | '-' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2) - ('N' | 'A' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 10) * 2) - ('M' | 'E' << 16)) != 0) { s.SkipUnknownElements("SHORT-NAME"); }
     // Skips "</SHORT-NAME". The next character is either '>' or something CloseTag handles.
     s.m_dwIdx += 12;
     if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') { s.m_dwIdx++; } else { s.CloseTag(); }
     s.SkipWhitespace();
    } else {
     // The child reported no closing tag, so only the whitespace before the next sibling is
     // skipped.
     s.SkipWhitespace();
    }
   } else { throw new XmlScanException(Error.ElementNotOptional, "SHORT-NAME"); }
   // Pops SHORT-NAME; the following push reuses the same stack slot for the next child.
   s.m_nTOS--;
   s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
   s.Ensure(11);
   // LONG-NAME is optional. If it is absent, nothing is consumed and the scanner stays at the same
   // tag for the DESC test. The odd-length name ends with a single ushort compare on 'E'.
   if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) == 'L' && (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) - ('L' | 'O' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2) - ('N' | 'G' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2) - ('-' | 'N' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2) - ('A' | 'M' << 16) | *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 9) * 2) - 'E') == 0 && s.bIsEndOfName(10)
   ) {
    s.m_dwIdx += 10;
    bool bFound;
    aInst.m_LONG_NAME = LONG_NAME.FromXml(s, out bFound);
    if (bFound) {
     s.Ensure(12);
     // Same pattern as SHORT-NAME: "</LONG-NAME" is 11 characters and is checked within an Ensure
     // of 12.
     if ((*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) - ('<' | '/' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) - ('L' | 'O' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2) - ('N' | 'G' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2) - ('-' | 'N' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2) - ('A' | 'M' << 16) | *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 10) * 2) - 'E') != 0) { s.SkipUnknownElements("LONG-NAME"); }
     s.m_dwIdx += 11;
     if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') { s.m_dwIdx++; } else { s.CloseTag(); }
     s.SkipWhitespace();
    } else {
     s.SkipWhitespace();
    }
   }
   s.m_nTOS--;
   s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "DESC";
   s.Ensure(6);
   // "<DESC" is five characters, and bIsEndOfName(5) keeps longer names that start with DESC from
   // matching.
   if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) == 'D' && (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) - ('D' | 'E' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2) - ('S' | 'C' << 16)) == 0 && s.bIsEndOfName(5)
   ) {
    s.m_dwIdx += 5;
    bool bFound;
    aInst.m_DESC = DESC.FromXml(s, out bFound);
    if (bFound) {
     s.Ensure(7);
     if ((*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) - ('<' | '/' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) - ('D' | 'E' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2) - ('S' | 'C' << 16)) != 0) { s.SkipUnknownElements("DESC"); }
     s.m_dwIdx += 6;
     if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') { s.m_dwIdx++; } else { s.CloseTag(); }
     s.SkipWhitespace();
    } else {
     s.SkipWhitespace();
    }
   }
   s.m_nTOS--;
   s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "ASAM-ADMIN-DATA";
   s.Ensure(17);
   // "<ASAM-ADMIN-DATA" is 16 characters, compared as seven pairs plus a final single character.
   if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) == 'A' && (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) - ('A' | 'S' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2) - ('A' | 'M' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2) - ('-' | 'A' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2) - ('D' | 'M' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 9) * 2) - ('I' | 'N' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 11) * 2) - ('-' | 'D' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 13) * 2) - ('A' | 'T' << 16) | *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 15) * 2) - 'A') == 0 && s.bIsEndOfName(16)
   ) {
    s.m_dwIdx += 16;
    bool bFound;
    aInst.m_ASAM_ADMIN_DATA = ASAM_ADMIN_DATA.FromXml(s, out bFound);
    if (bFound) {
     s.Ensure(18);
     if ((*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) - ('<' | '/' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) - ('A' | 'S' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2) - ('A' | 'M' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2) - ('-' | 'A' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2) - ('D' | 'M' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 10) * 2) - ('I' | 'N' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 12) * 2) - ('-' | 'D' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 14) * 2) - ('A' | 'T' << 16) | *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 16) * 2) - 'A') != 0) { s.SkipUnknownElements("ASAM-ADMIN-DATA"); }
     s.m_dwIdx += 17;
     if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') { s.m_dwIdx++; } else { s.CloseTag(); }
     s.SkipWhitespace();
    } else {
     s.SkipWhitespace();
    }
   }
   s.m_nTOS--;
   // CATEGORY is read inline, not through a child type, because it holds only text.
   s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "CATEGORY";
   s.Ensure(10);
   // "<CATEGORY" is nine characters. The Ensure(10) also covers the character that bIsEndOfName(9)
   // checks.
   if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) == 'C' && (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) - ('C' | 'A' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2) - ('T' | 'E' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2) - ('G' | 'O' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2) - ('R' | 'Y' << 16)) == 0 && s.bIsEndOfName(9)
   ) {
    s.m_dwIdx += 9;
    // Any attributes on CATEGORY are skipped, not stored.
    s.SkipAttributes();
    // GetString reads the element text. Unlike the other children, there is no found flag here, so
    // a closing tag is always expected afterwards.
    aInst.m_CATEGORY = s.GetString();
    s.Ensure(11);
    // "</CATEGORY" is 10 characters, compared as five pairs within an Ensure of 11.
    if ((*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) - ('<' | '/' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) - ('C' | 'A' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2) - ('T' | 'E' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2) - ('G' | 'O' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2) - ('R' | 'Y' << 16)) != 0) { s.SkipUnknownElements("CATEGORY"); }
    s.m_dwIdx += 10;
    if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') { s.m_dwIdx++; } else { s.CloseTag(); }
    s.SkipWhitespace();
   }
   s.m_nTOS--;
   s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "ASAM-COMPU-METHOD";
   s.Ensure(19);
   // "<ASAM-COMPU-METHOD" is 18 characters. This test runs before COMPU-METHOD-REF, and
   // bIsEndOfName(18) stops it from matching the longer "-REF" name.
   if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) == 'A' && (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) - ('A' | 'S' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2) - ('A' | 'M' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2) - ('-' | 'C' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2) - ('O' | 'M' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 9) * 2) - ('P' | 'U' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 11) * 2) - ('-' | 'M' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 13) * 2) - ('E' | 'T' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 15) * 2) - ('H' | 'O' << 16) | *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 17) * 2) - 'D') == 0 && s.bIsEndOfName(18)
   ) {
    s.m_dwIdx += 18;
    bool bFound;
    aInst.m_ASAM_COMPU_METHOD = ASAM_COMPU_METHOD.FromXml(s, out bFound);
    if (bFound) {
     s.Ensure(20);
     if ((*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) - ('<' | '/' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) - ('A' | 'S' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2) - ('A' | 'M' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2) - ('-' | 'C' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2) - ('O' | 'M' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 10) * 2) - ('P' | 'U' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 12) * 2) - ('-' | 'M' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 14) * 2) - ('E' | 'T' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 16) * 2) - ('H' | 'O' << 16) | *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 18) * 2) - 'D') != 0) { s.SkipUnknownElements("ASAM-COMPU-METHOD"); }
     s.m_dwIdx += 19;
     if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') { s.m_dwIdx++; } else { s.CloseTag(); }
     s.SkipWhitespace();
    } else {
     s.SkipWhitespace();
    }
   }
   s.m_nTOS--;
   // The "-REF" element has its own slot right after ASAM-COMPU-METHOD, and a document may contain
   // either one or both.
   s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "ASAM-COMPU-METHOD-REF";
   s.Ensure(23);
   // "<ASAM-COMPU-METHOD-REF" is 22 characters, so Ensure(23) covers it plus the name-end
   // character.
   if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) == 'A' && (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) - ('A' | 'S' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2) - ('A' | 'M' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2) - ('-' | 'C' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2) - ('O' | 'M' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 9) * 2) - ('P' | 'U' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 11) * 2) - ('-' | 'M' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 13) * 2) - ('E' | 'T' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 15) * 2) - ('H' | 'O' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 17) * 2) - ('D' | '-' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 19) * 2) - ('R' | 'E' << 16) | *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 21) * 2) - 'F') == 0 && s.bIsEndOfName(22)
   ) {
    s.m_dwIdx += 22;
    bool bFound;
    aInst.m_ASAM_COMPU_METHOD_REF = ASAM_COMPU_METHOD_REF.FromXml(s, out bFound);
    if (bFound) {
     s.Ensure(24);
     if ((*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) - ('<' | '/' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) - ('A' | 'S' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2) - ('A' | 'M' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2) - ('-' | 'C' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2) - ('O' | 'M' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 10) * 2) - ('P' | 'U' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 12) * 2) - ('-' | 'M' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 14) * 2) - ('E' | 'T' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 16) * 2) - ('H' | 'O' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 18) * 2) - ('D' | '-' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 20) * 2) - ('R' | 'E' << 16) | *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 22) * 2) - 'F') != 0) { s.SkipUnknownElements("ASAM-COMPU-METHOD-REF"); }
     s.m_dwIdx += 23;
     if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') { s.m_dwIdx++; } else { s.CloseTag(); }
     s.SkipWhitespace();
    } else {
     s.SkipWhitespace();
    }
   }
   s.m_nTOS--;
   s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "ASAM-INTERNAL-CONSTRS";
   s.Ensure(23);
   // "<ASAM-INTERNAL-CONSTRS" is also 22 characters, compared as ten pairs plus a final 'S'.
   if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) == 'A' && (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) - ('A' | 'S' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2) - ('A' | 'M' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2) - ('-' | 'I' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2) - ('N' | 'T' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 9) * 2) - ('E' | 'R' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 11) * 2) - ('N' | 'A' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 13) * 2) - ('L' | '-' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 15) * 2) - ('C' | 'O' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 17) * 2) - ('N' | 'S' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 19) * 2) - ('T' | 'R' << 16) | *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 21) * 2) - 'S') == 0 && s.bIsEndOfName(22)
   ) {
    s.m_dwIdx += 22;
    bool bFound;
    aInst.m_ASAM_INTERNAL_CONSTRS = ASAM_INTERNAL_CONSTRS.FromXml(s, out bFound);
    if (bFound) {
     s.Ensure(24);
     if ((*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) - ('<' | '/' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) - ('A' | 'S' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2) - ('A' | 'M' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2) - ('-' | 'I' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2) - ('N' | 'T' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 10) * 2) - ('E' | 'R' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 12) * 2) - ('N' | 'A' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 14) * 2) - ('L' | '-' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 16) * 2) - ('C' | 'O' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 18) * 2) - ('N' | 'S' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 20) * 2) - ('T' | 'R' << 16) | *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 22) * 2) - 'S') != 0) { s.SkipUnknownElements("ASAM-INTERNAL-CONSTRS"); }
     s.m_dwIdx += 23;
     if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') { s.m_dwIdx++; } else { s.CloseTag(); }
     s.SkipWhitespace();
    } else {
     s.SkipWhitespace();
    }
   }
   s.m_nTOS--;
   s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "ASAM-PHYS-CONSTRS";
   s.Ensure(19);
   // "<ASAM-PHYS-CONSTRS" is 18 characters, compared as eight pairs plus a final 'S'.
   if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) == 'A' && (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) - ('A' | 'S' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2) - ('A' | 'M' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2) - ('-' | 'P' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2) - ('H' | 'Y' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 9) * 2) - ('S' | '-' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 11) * 2) - ('C' | 'O' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 13) * 2) - ('N' | 'S' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 15) * 2) - ('T' | 'R' << 16) | *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 17) * 2) - 'S') == 0 && s.bIsEndOfName(18)
   ) {
    s.m_dwIdx += 18;
    bool bFound;
    aInst.m_ASAM_PHYS_CONSTRS = ASAM_PHYS_CONSTRS.FromXml(s, out bFound);
    if (bFound) {
     s.Ensure(20);
     if ((*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) - ('<' | '/' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) - ('A' | 'S' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2) - ('A' | 'M' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2) - ('-' | 'P' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2) - ('H' | 'Y' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 10) * 2) - ('S' | '-' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 12) * 2) - ('C' | 'O' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 14) * 2) - ('N' | 'S' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 16) * 2) - ('T' | 'R' << 16) | *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 18) * 2) - 'S') != 0) { s.SkipUnknownElements("ASAM-PHYS-CONSTRS"); }
     s.m_dwIdx += 19;
     if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') { s.m_dwIdx++; } else { s.CloseTag(); }
     s.SkipWhitespace();
    } else {
     s.SkipWhitespace();
    }
   }
   s.m_nTOS--;
   s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "ASAM-UNIT-REF";
   s.Ensure(15);
   // "<ASAM-UNIT-REF" is 14 characters and is the last child slot. Anything after it is left for
   // the caller to handle.
   if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '<' && *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) == 'A' && (*(uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2) - ('A' | 'S' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2) - ('A' | 'M' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2) - ('-' | 'U' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2) - ('N' | 'I' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 9) * 2) - ('T' | '-' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 11) * 2) - ('R' | 'E' << 16) | *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 13) * 2) - 'F') == 0 && s.bIsEndOfName(14)
   ) {
    s.m_dwIdx += 14;
    bool bFound;
    aInst.m_ASAM_UNIT_REF = ASAM_UNIT_REF.FromXml(s, out bFound);
    if (bFound) {
     s.Ensure(16);
     if ((*(uint*)((byte*)s.m_aw + s.m_dwIdx * 2) - ('<' | '/' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2) - ('A' | 'S' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2) - ('A' | 'M' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2) - ('-' | 'U' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2) - ('N' | 'I' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 10) * 2) - ('T' | '-' << 16) | *(uint*)((byte*)s.m_aw + (s.m_dwIdx + 12) * 2) - ('R' | 'E' << 16) | *(ushort*)((byte*)s.m_aw + (s.m_dwIdx + 14) * 2) - 'F') != 0) { s.SkipUnknownElements("ASAM-UNIT-REF"); }
     // Skips "</ASAM-UNIT-REF" (15 characters) before consuming '>' or calling CloseTag.
     s.m_dwIdx += 15;
     if (*(ushort*)((byte*)s.m_aw + s.m_dwIdx * 2) == '>') { s.m_dwIdx++; } else { s.CloseTag(); }
     s.SkipWhitespace();
    } else {
     s.SkipWhitespace();
    }
   }
   // Pops the last child name, so the tag stack is back at the depth it had on entry.
   s.m_nTOS--;
  }
  // On the self-closing path, the instance carries only its attributes, and bScanEndTag reports
  // that no closing tag was scanned.
  return aInst;
 }

} // class ASAM_DATA_OBJECT_PROP
} // namespace MELRELOR
