/*
 * Serialises and parses two element types through a shared streaming writer and a pointer-based
 * scanner. ASAM_COMPU_METHOD_REF holds a required ID-REF attribute and optional text.
 * ASAM_COMPU_METHODS wraps a list whose items are written and read by ASAM_COMPU_METHOD's own
 * ToXml and FromXml. Each FromXml expects the scanner index m_dwIdx to sit just past the element
 * name. The bScanEndTag flag it returns tells the caller whether a closing tag still has to be
 * consumed. The list reader pushes the item name on m_asTagStack for the whole loop and pops it
 * afterwards.
 */
using System.Collections.Generic;

namespace MELRELOR
{
    public class ASAM_COMPU_METHOD_REF
    {
        protected string m_ID_REF;
        protected string m_Value;

        public string ID_REF
        {
            get { return m_ID_REF; }
            set { m_ID_REF = value; }
        }
        public string Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        /// <summary>
        /// Writes &lt;sTag ID-REF="..."&gt;value&lt;/sTag&gt; followed by CRLF. The first Ensure
        /// bound is 5 plus the tag length plus 10, plus 8 per ID_REF character: a 21-character tag
        /// and a 2-character ID give 5+21+10+16 = 52. The value is written only when non-null, so a
        /// null Value leaves an empty element.
        /// </summary>
        internal unsafe void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
        {
            // Build result XML string
            var u32MaxStrLen = 5 + sTag.Length + 10 + (m_ID_REF != null ? m_ID_REF.Length * 8 : 0);
            sbXml.Ensure((uint)u32MaxStrLen);
            // <Tag
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend(" ID-REF=\"");
            sbXml.EncodeAppend(m_ID_REF); sbXml.InternalAppend('\"');
            // Tag>
            sbXml.InternalAppend('>');
            if (m_Value != null)
                sbXml.EncodeAppend(m_Value);
            // The closing part, '</' plus the tag plus '>' plus CRLF, needs the tag length plus 5
            // characters, which is the bound requested here.
            sbXml.Ensure((uint)5 + (uint)sTag.Length);
            // Fixed Length String (5 Chars)
            // </Tag>
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        /// <summary>
        /// Reads the attributes and text of an element whose name has already been consumed.
        /// bScanEndTag tells the caller whether a closing tag follows and must be consumed there.
        /// </summary>
        internal static unsafe ASAM_COMPU_METHOD_REF FromXml(
            XmlHelper.XmlScanner s,
            out bool bScanEndTag)
        {
            ASAM_COMPU_METHOD_REF Item = new ASAM_COMPU_METHOD_REF();
            bool bHasAttr_REF = false;
            //ID-REF
            while (true)
            {
                // Each pass handles one attribute. Ensure(7) makes the next seven UTF-16
                // characters readable so the fixed-width comparisons below can read them.
                s.SkipWhitespace();
                s.Ensure(7);
                // m_sCurAttr holds this name while the attribute loop runs and is cleared once the
                // tag's attributes end.
                s.m_sCurAttr = "ID-REF";

                // ID-REF attribute
                if (*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 'I' &&
                    *((uint*)((byte*)s.m_aw + s.m_dwIdx * 2)) == 0x00440049 &&
                    *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2)) == 0x0052002D &&
                    *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2)) == 0x00460045 &&
                    *((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2)) == '=')
                {
                    // Skips the seven matched characters, the attribute name and '=', so
                    // GetAttrString starts at the value.
                    s.m_dwIdx += 7;
                    // A second ID-REF in the same tag throws instead of overwriting the first.
                    if (bHasAttr_REF)
                        throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID-REF");
                    Item.m_ID_REF = s.GetAttrString();
                    bHasAttr_REF = true;
                    continue;
                }

                // End of attributes
                if (*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == '>' ||
                    *((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == '/' && *((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2)) == '>')
                    break;
                // Any other attribute is skipped, so only ID-REF reaches the object.
                s.SkipAttribute();
            }
            s.m_sCurAttr = null;

            // ID-REF is required: an element whose attribute list ends without it throws
            // MissingAttributeInClass.
            if (!bHasAttr_REF)
                throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "ASAM-COMPU-METHOD-REF");
            // A plain '>' leaves the flag true. Otherwise the attribute loop stopped at '/>', and
            // bCloseTag supplies the flag.
            bScanEndTag = true;

            // End the tag
            if (*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == '>')
                s.m_dwIdx++;
            else
                bScanEndTag = s.bCloseTag();

            // When the flag is false, no text is read and Value stays null.
            if (bScanEndTag)
                Item.m_Value = s.GetString();

            return Item;
        }
    }

    /// <summary>
    /// The item list stays null until parsing finds the first item.
    /// </summary>
    public class ASAM_COMPU_METHODS
    {
        protected List<ASAM_COMPU_METHOD> m_ASAM_COMPU_METHOD;

        public List<ASAM_COMPU_METHOD> ASAM_COMPU_METHOD
        {
            get { return m_ASAM_COMPU_METHOD; }
            set { m_ASAM_COMPU_METHOD = value; }
        }

        /// <summary>
        /// A null or empty list writes a self-closed wrapper element; null entries are skipped and
        /// never written.
        /// </summary>
        internal unsafe void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
        {
            if (m_ASAM_COMPU_METHOD == null || m_ASAM_COMPU_METHOD.Count == 0)
            {
                sbXml.Ensure((uint)(5 + sTag.Length));
                sbXml.InternalAppend('<');
                sbXml.InternalAppend(sTag);
                sbXml.InternalAppend('/', '>', '\r', '\n');
                return;
            }
            // Build result XML string
            var u32MaxStrLen = 5 + sTag.Length;
            sbXml.Ensure((uint)u32MaxStrLen);
            // Fixed Length String (5 Chars)
            // <Tag
            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // Tag>
            sbXml.InternalAppend('>', '\r', '\n');
            if (m_ASAM_COMPU_METHOD != null)
                foreach (ASAM_COMPU_METHOD Datum in m_ASAM_COMPU_METHOD)
                    if (Datum != null)
                        Datum.ToXml(sbXml, "ASAM-COMPU-METHOD");
            // Fixed Length String (5 Chars)
            // </Tag>
            sbXml.Ensure((uint)5 + (uint)sTag.Length);
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }

        /// <summary>
        /// Consumes the wrapper's opening tag, then reads consecutive item elements until the next
        /// element is not an item. When the wrapper has content, at least one item is required.
        /// </summary>
        internal static unsafe ASAM_COMPU_METHODS FromXml(
            XmlHelper.XmlScanner s, out bool bScanEndTag)
        {
            ASAM_COMPU_METHODS Item = new ASAM_COMPU_METHODS();

            // End the tag
            bScanEndTag = true;
            if (*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == '>')
                s.m_dwIdx++; // happy path
            else
                bScanEndTag = s.bSkipAttributesAndCloseTag();  // unhappy path

            s.SkipWhitespace();

            if (bScanEndTag)
            {
                // The item name is pushed for the whole loop and popped at the end, so the stack
                // depth on return equals the depth on entry.
                s.m_nTOS++;
                s.m_asTagStack[s.m_nTOS] = "ASAM-COMPU-METHOD";
                //List
                while (true)
                {
                    // Nineteen characters are made readable: '<', the 17-character item name, and
                    // the character after it that bIsEndOfName(18) inspects.
                    s.Ensure(19);
                    if (*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) != '<' ||
                        *((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2)) != 'A' ||
                        *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 1) * 2)) != 0x00530041 ||
                        *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 3) * 2)) != 0x004D0041 ||
                        *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 5) * 2)) != 0x0043002D ||
                        *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 7) * 2)) != 0x004D004F ||
                        *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 9) * 2)) != 0x00550050 ||
                        *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 11) * 2)) != 0x004D002D ||
                        *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 13) * 2)) != 0x00540045 ||
                        *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 15) * 2)) != 0x004F0048 ||
                        *((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 17) * 2)) != 'D' ||
                        !s.bIsEndOfName(18))
                        break;

                    // Advances past '<' and the 17-character name, leaving the index at the item's
                    // attributes for its FromXml.
                    s.m_dwIdx += 18;
                    if (Item.m_ASAM_COMPU_METHOD == null)
                        Item.m_ASAM_COMPU_METHOD = new List<ASAM_COMPU_METHOD>();

                    bool bItemEndTag;
                    Item.m_ASAM_COMPU_METHOD.Add(MELRELOR.ASAM_COMPU_METHOD.FromXml(s, out bItemEndTag));
                    if (bItemEndTag)
                    {
                        // Twenty characters cover '</', the 17-character name and the character
                        // after it that is tested for '>'.
                        s.Ensure(20);
                        if (*((uint*)((byte*)s.m_aw + (s.m_dwIdx + 0) * 2)) != 0x002F003C ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 2) * 2)) != 0x00530041 ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 4) * 2)) != 0x004D0041 ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 6) * 2)) != 0x0043002D ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 8) * 2)) != 0x004D004F ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 10) * 2)) != 0x00550050 ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 12) * 2)) != 0x004D002D ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 14) * 2)) != 0x00540045 ||
                            *((uint*)((byte*)s.m_aw + (s.m_dwIdx + 16) * 2)) != 0x004F0048 ||
                            *((ushort*)((byte*)s.m_aw + (s.m_dwIdx + 18) * 2)) != 'D')
                        {
                            // When the next closing tag does not match, SkipUnknownElements is
                            // called with the item name before the index moves on.
                            s.SkipUnknownElements("ASAM-COMPU-METHOD");
                        }
                        // Skips '</' and the 17-character name. The '>' or any remaining text of
                        // the tag is consumed just below.
                        s.m_dwIdx += 19;
                        // End the tag
                        if (*((ushort*)((byte*)s.m_aw + s.m_dwIdx * 2)) == '>')
                            s.m_dwIdx++;
                        else
                            s.CloseTag();
                        s.SkipWhitespace();
                    }
                    else
                        s.SkipWhitespace();
                }
                // The loop exits at the first element that is not an item, so a null list means a
                // wrapper with content but no item, which throws. Otherwise TrimExcess drops the
                // list's spare capacity.
                if (Item.m_ASAM_COMPU_METHOD != null)
                    Item.m_ASAM_COMPU_METHOD.TrimExcess();
                else
                    throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "ASAM-COMPU-METHOD");

                s.m_nTOS--;
            }

            return Item;
        }
    }
}
