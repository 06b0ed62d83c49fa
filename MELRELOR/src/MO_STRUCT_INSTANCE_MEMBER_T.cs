/*
 * Holds one struct-instance member and converts it to and from XML text. ToXml writes an element
 * carrying the inherited DDID, DDVID, UUID and ID attributes, then either one DD-ELEMENT data
 * child or a run of nested MEMBER children, then an optional INVALID-VALUE child. FromXml reads
 * the same layout back through an XmlScanner, matching names by comparing raw 16-bit buffer slots
 * at the cursor, and calls itself for each nested member. Both sides use the child order
 * DD-ELEMENT, MEMBER, INVALID-VALUE, and the reader only finds children in that order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using XmlHelper;

namespace MELRELOR
{
public class MO_STRUCT_INSTANCE_MEMBER_T : MO_ROOT_T
{
    /// <summary>
    /// Holds either a MO_STRUCT_INSTANCE_MEMBER_DATA_T or a List of MO_STRUCT_INSTANCE_MEMBER_T;
    /// ToXml writes no choice child for any other value, and FromXml stores only one of the two.
    /// </summary>
    public object Choice
    {
        get { return this.m_Choice; }
        set { this.m_Choice = value; }
    }

    public double INVALID_VALUE
    {
        get { return this.m_INVALID_VALUE; }
        // Setting the value also marks it as specified, so ToXml will emit INVALID-VALUE; clearing
        // INVALID_VALUESpecified afterwards suppresses the child without resetting the number.
        set
        {
            this.m_INVALID_VALUE = value;
            this.INVALID_VALUESpecified = true;
        }
    }

    public bool INVALID_VALUESpecified
    {
        get { return this.m_INVALID_VALUESpecified; }
        set { this.m_INVALID_VALUESpecified = value; }
    }

    //=============================================================
    // Serializer
    //=============================================================
    internal override void ToXml(XmlStreamWriter sbXml, string sTag, string sType)
    {
        // Pre-sizes the writer for the start tag and its attributes, budgeting UUID and ID at
        // eight slots per character. Example: tag MEMBER, no UUID and a two-character ID give
        // 5+6+38+39+8+22+27+12 = 157.
        uint ulLength = 5 + (uint)sTag.Length +
                        8 + 30 +  // " DDID=\"" + ULONG_MAX + '"'
                        9 + 30 +  // " DDVID=\"" + ULONG_MAX + '"'
                        8 + (m_UUID != null ? (uint)(m_UUID.Length * 8) : 0) + // " UUID=\"" + UUID + '"'
                        6 + (m_ID != null ? (uint)(m_ID.Length * 8) : 0) + // " ID=\"" + ID + '"'
                        27 + // xsi:type=\"MO_STRUCT-INSTANCE-MEMBER_T\"
                        12; // ">\r\n" + 5 (Tag)
        sbXml.Ensure(ulLength);

        sbXml.InternalAppend('<');
        sbXml.InternalAppend(sTag);

        // xsi:type is written only when the caller's declared type name differs from this class's
        // own XML name, so it appears only where this object is written in place of another
        // declared type.
        if (sType != "MO_STRUCT-INSTANCE-MEMBER_T")
        {
            sbXml.InternalAppend(" xsi:type=\"MO_STRUCT-INSTANCE-MEMBER_T\"");
        }

        // DDID and DDVID are emitted only when their Specified flags are set, which FromXml sets
        // when it reads them.
        if (m_DDIDSpecified)
        {
            sbXml.InternalAppend(" DDID=\"");
            sbXml.InternalAppend(m_DDID);
            sbXml.InternalAppend('\"');
        }

        if (m_DDVIDSpecified)
        {
            sbXml.InternalAppend(" DDVID=\"");
            sbXml.InternalAppend(m_DDVID);
            sbXml.InternalAppend('\"');
        }

        if (m_UUID != null)
        {
            sbXml.InternalAppend(" UUID=\"");
            sbXml.EncodeAppend(m_UUID);
            sbXml.InternalAppend('\"');
        }

        // ID is written unconditionally, matching FromXml, which throws MissingAttributeInClass
        // when ID is absent.
        sbXml.InternalAppend(" ID=\"");
        sbXml.EncodeAppend(m_ID);
        sbXml.InternalAppend('\"');

        sbXml.InternalAppend('>', '\r', '\n');

        // Only one of the two tests can succeed, since m_Choice holds a single object; a null
        // entry inside a member list is skipped by the null-conditional call.
        MO_STRUCT_INSTANCE_MEMBER_DATA_T cValue1 = m_Choice as MO_STRUCT_INSTANCE_MEMBER_DATA_T;
        if (cValue1 != null)
            cValue1.ToXml(sbXml, "DD-ELEMENT", "MO_STRUCT-INSTANCE-MEMBER-DATA_T");

        List<MO_STRUCT_INSTANCE_MEMBER_T> cValue2 = m_Choice as List<MO_STRUCT_INSTANCE_MEMBER_T>;
        if (cValue2 != null)
        {
            foreach (MO_STRUCT_INSTANCE_MEMBER_T cMO_STRUCT_INSTANCE_MEMBER in cValue2)
            {
                cMO_STRUCT_INSTANCE_MEMBER?.ToXml(sbXml, "MEMBER", "MO_STRUCT-INSTANCE-MEMBER_T");
            }
        }

        // XmlConvert writes the double in XML Schema form, independent of the current culture.
        if (m_INVALID_VALUESpecified)
        {
            sbXml.Append("<INVALID-VALUE>");
            sbXml.Append(System.Xml.XmlConvert.ToString(m_INVALID_VALUE));
            sbXml.Append("</INVALID-VALUE>\r\n");
        }

        // The closing tag gets its own Ensure because the child serializers in between may have
        // used up the earlier reserve.
        sbXml.Ensure((uint)(5 + sTag.Length));
        sbXml.InternalAppend('<', '/');
        sbXml.InternalAppend(sTag);
        sbXml.InternalAppend('>', '\r', '\n');
    }


    //=============================================================
    // DeSerializer
    //=============================================================
    [SuppressMessage("Microsoft.Compiler", "CA1502:AvoidExcessiveComplexity")]
    internal static new unsafe MO_STRUCT_INSTANCE_MEMBER_T FromXml(XmlScanner s, out bool bScanEndTag)
    {
        // Called with the cursor just after the element name; the loop recognises DDID, DDVID,
        // UUID and ID, throws AttributeAlreadyDefined on a repeat, hands any other attribute to
        // SkipAttribute, and stops at '>' or '/>'.
        MO_STRUCT_INSTANCE_MEMBER_T obj = new MO_STRUCT_INSTANCE_MEMBER_T();

        // These flags only detect repeated attributes; the object's own Specified flags for DDID
        // and DDVID are set separately.
        bool bDDID = false;
        bool bDDVID = false;
        bool bUUID = false;
        bool bID = false;

        while (true)
        {
            s.SkipWhitespace();
            // Six slots cover the widest test below, the DDVID read at offsets 4 and 5.
            s.Ensure(6);

            // m_sCurAttr is set before each test so the scanner holds the name of the attribute
            // being matched; it is cleared once the loop ends.
            s.m_sCurAttr = "DDID";
            // The first slot is tested alone before the 32-bit reads, each of which covers two
            // adjacent slots; the name must be followed directly by '=' with no space.
            if (
              ( * (UInt16*)& s.m_aw[ s.m_dwIdx + 0 ] == 'D' &&
                * (UInt32*)& s.m_aw[ s.m_dwIdx + 0 ] == 0x00440044 &&
                * (UInt32*)& s.m_aw[ s.m_dwIdx + 2 ] == 0x00440049 &&
                * (UInt16*)& s.m_aw[ s.m_dwIdx + 4 ] == '='   ))
            {
                // Moves past the four-character name and its '=' so GetAttrUInt64 starts at the
                // quoted value.
                s.m_dwIdx += 5;
                if (bDDID)
                    throw new XmlScanException(Error.AttributeAlreadyDefined, "DDID");
                else
                    obj.m_DDID = s.GetAttrUInt64();

                obj.m_DDIDSpecified = true;
                bDDID = true;
                continue;
            }

            s.m_sCurAttr = "DDVID";
            if(
              ( * (UInt16*)& s.m_aw[ s.m_dwIdx + 0 ] == 'D' &&
                * (UInt32*)& s.m_aw[ s.m_dwIdx + 0 ] == 0x00440044 &&
                * (UInt32*)& s.m_aw[ s.m_dwIdx + 2 ] == 0x00490056 &&
                * (UInt32*)& s.m_aw[ s.m_dwIdx + 4 ] == 0x003D0044   ))
            {
                s.m_dwIdx += 6;
                if (bDDVID)
                    throw new XmlScanException(Error.AttributeAlreadyDefined, "DDVID");
                else
                    obj.m_DDVID = s.GetAttrUInt64();

                obj.m_DDVIDSpecified = true;
                bDDVID = true;
                continue;
            }

            s.m_sCurAttr = "UUID";
            if(
              ( * (UInt16*)& s.m_aw[ s.m_dwIdx + 0 ] == 'U' &&
                * (UInt32*)& s.m_aw[ s.m_dwIdx + 0 ] == 0x00550055 &&
                * (UInt32*)& s.m_aw[ s.m_dwIdx + 2 ] == 0x00440049 &&
                * (UInt16*)& s.m_aw[ s.m_dwIdx + 4 ] == '='   ))
            {
                s.m_dwIdx += 5;
                if (bUUID)
                    throw new XmlScanException(Error.AttributeAlreadyDefined, "UUID");
                else
                    obj.m_UUID = s.GetAttrString();

                bUUID = true;
                continue;
            }

            s.m_sCurAttr = "ID";
            // ID needs only three slots, two characters and '=', so the cursor advances by 3.
            if(
              ( * (UInt32*)& s.m_aw[ s.m_dwIdx + 0 ] == 0x00440049 &&
                * (UInt16*)& s.m_aw[ s.m_dwIdx + 2 ] == '='   ))
            {
                s.m_dwIdx += 3;
                if (bID)
                    throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
                else
                    obj.m_ID = s.GetAttrString();

                bID = true;
                continue;
            }


            // Ends the loop at '>' or '/>'; anything else unrecognised is passed to SkipAttribute
            // and the loop tries again.
            if ( * (UInt16*)& s.m_aw[ s.m_dwIdx ] == '>' ||
                (* (UInt16*)& s.m_aw[ s.m_dwIdx ] == '/' && * (UInt16*)& s.m_aw[ s.m_dwIdx+1 ] == '>' ))
                break;

            s.SkipAttribute();
        }

        s.m_sCurAttr = null;

        // ID is the only attribute this reader requires.
        if (!bID)
            throw new XmlScanException(Error.MissingAttributeInClass, "MO_STRUCT-INSTANCE-MEMBER_T");

        // bScanEndTag tells the caller whether a separate end tag follows: a plain '>' means yes,
        // otherwise bCloseTag's result decides, and when it is false no children are read and
        // Choice stays null.
        bScanEndTag = true;

        if (*(UInt16*)&s.m_aw[s.m_dwIdx] == '>')
        {
            s.m_dwIdx++;
        }
        else
        {
            bScanEndTag = s.bCloseTag();
        }

        s.SkipWhitespace();
        if (bScanEndTag)
        {
            Object cValue1 = null;
            // Each child section pushes its expected tag name on the scanner's tag stack and pops
            // it afterwards, so m_nTOS returns to its entry value.
            s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "DD-ELEMENT";
            {
                // DD-ELEMENT is optional and read at most once; bIsEndOfName keeps a longer tag
                // sharing the same prefix from matching.
                s.Ensure(12);
                if (
                  (* (UInt16*)& s.m_aw[ s.m_dwIdx + 0 ] == '<' &&
                    * (UInt16*)& s.m_aw[ s.m_dwIdx + 1 ] == 'D' &&
                    * (UInt32*)& s.m_aw[ s.m_dwIdx + 1 ] == 0x00440044 &&
                    * (UInt32*)& s.m_aw[ s.m_dwIdx + 3 ] == 0x0045002D &&
                    * (UInt32*)& s.m_aw[ s.m_dwIdx + 5 ] == 0x0045004C &&
                    * (UInt32*)& s.m_aw[ s.m_dwIdx + 7 ] == 0x0045004D &&
                    * (UInt32*)& s.m_aw[ s.m_dwIdx + 9 ] == 0x0054004E &&
                    s.bIsEndOfName(11)))
                {
                    s.m_dwIdx += 11;
                    if (cValue1 != null)
                        throw new XmlScanException(Error.ChoiceMemberAlreadyAssigned, "DD-ELEMENT");
                    cValue1 = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bool bScanElementEndTag);
                    // When the child had content, its end tag is checked here; a mismatch goes to
                    // SkipUnknownElements before the cursor moves past the twelve slots of
                    // '</DD-ELEMENT', and CloseTag handles anything between the name and '>'.
                    if (bScanElementEndTag)
                    {
                        s.Ensure(13);

                        if (* (UInt32*)& s.m_aw[ s.m_dwIdx ] != 0x002F003C || // "</"
                            * (UInt32*)& s.m_aw[ s.m_dwIdx + 2 ] != 0x00440044 ||
                            * (UInt32*)& s.m_aw[ s.m_dwIdx + 4 ] != 0x0045002D ||
                            * (UInt32*)& s.m_aw[ s.m_dwIdx + 6 ] != 0x0045004C ||
                            * (UInt32*)& s.m_aw[ s.m_dwIdx + 8 ] != 0x0045004D ||
                            * (UInt32*)& s.m_aw[ s.m_dwIdx + 10 ] != 0x0054004E )
                        {
                            s.SkipUnknownElements("DD-ELEMENT");
                        }

                        s.m_dwIdx += 12;
                        if (*(UInt16*)&s.m_aw[s.m_dwIdx] == '>')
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
            }

            s.m_nTOS--;

            List<MO_STRUCT_INSTANCE_MEMBER_T> cValue2 = null;
            s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "MEMBER";
            // Collects consecutive MEMBER children in document order, each parsed by a recursive
            // FromXml; the loop ends at the first child that is not a MEMBER.
            for (; ;)
            {
                s.Ensure(8);

                if (!(*(UInt16*)&s.m_aw[s.m_dwIdx + 0] == '<' &&
                      * (UInt16*)& s.m_aw[ s.m_dwIdx + 1 ] == 'M' &&
                      * (UInt32*)& s.m_aw[ s.m_dwIdx + 1 ] == 0x0045004D &&
                      * (UInt32*)& s.m_aw[ s.m_dwIdx + 3 ] == 0x0042004D &&
                      * (UInt32*)& s.m_aw[ s.m_dwIdx + 5 ] == 0x00520045 &&
                      s.bIsEndOfName(7)
                   ))
                {
                    break;
                }
                s.m_dwIdx += 7;
                // A MEMBER after a DD-ELEMENT is rejected, since the two are alternatives of one
                // choice.
                if (cValue1 != null)
                    throw new XmlScanException(Error.ChoiceMemberAlreadyAssigned, "MEMBER");
                // The list is created lazily, so an element with no MEMBER children leaves cValue2
                // null rather than empty.
                if (cValue2 == null) cValue2 = new List<MO_STRUCT_INSTANCE_MEMBER_T>();
                cValue2.Add(MO_STRUCT_INSTANCE_MEMBER_T.FromXml(s, out bool bScanMemberEndTag));
                if (bScanMemberEndTag)
                {
                    s.Ensure(9);

                    if (* (UInt32*)& s.m_aw[ s.m_dwIdx ] != 0x002F003C || // "</"
                        * (UInt32*)& s.m_aw[ s.m_dwIdx + 2 ] != 0x0045004D ||
                        * (UInt32*)& s.m_aw[ s.m_dwIdx + 4 ] != 0x0042004D ||
                        * (UInt32*)& s.m_aw[ s.m_dwIdx + 6 ] != 0x00520045)
                    {
                        s.SkipUnknownElements("MEMBER");
                    }

                    s.m_dwIdx += 8;
                    if (*(UInt16*)&s.m_aw[s.m_dwIdx] == '>')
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

            // Trims spare list capacity once all members have been read.
            if (cValue2 is List<MO_STRUCT_INSTANCE_MEMBER_T> cList2_tmp) cList2_tmp.TrimExcess();

            s.m_nTOS--;
                // The list, when present, becomes the choice value; content with neither
                // DD-ELEMENT nor MEMBER throws ChoiceNotOptionalInClass.
                if (cValue2 != null)
                    cValue1 = cValue2;
            

                if (cValue1 == null)
                    throw new XmlScanException(Error.ChoiceNotOptionalInClass, "MO_STRUCT-INSTANCE-MEMBER_T");

            obj.m_Choice = cValue1;
            // INVALID-VALUE is optional and must come after the choice; attributes on it are
            // skipped, its text is read as a double, and reading it sets the Specified flag.
            s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "INVALID-VALUE";
            {
                s.Ensure(15);
                if (
                  (* (UInt16*)& s.m_aw[ s.m_dwIdx + 0 ] == '<' &&
                    * (UInt16*)& s.m_aw[ s.m_dwIdx + 1 ] == 'I' &&
                    * (UInt32*)& s.m_aw[ s.m_dwIdx + 1 ] == 0x004E0049 &&
                    * (UInt32*)& s.m_aw[ s.m_dwIdx + 3 ] == 0x00410056 &&
                    * (UInt32*)& s.m_aw[ s.m_dwIdx + 5 ] == 0x0049004C &&
                    * (UInt32*)& s.m_aw[ s.m_dwIdx + 7 ] == 0x002D0044 &&
                    * (UInt32*)& s.m_aw[ s.m_dwIdx + 9 ] == 0x00410056 &&
                    * (UInt32*)& s.m_aw[ s.m_dwIdx + 11 ] == 0x0055004C &&
                    * (UInt16*)& s.m_aw[ s.m_dwIdx + 13 ] == 'E' && s.bIsEndOfName(14)))
                {
                    s.m_dwIdx += 14;
                    s.SkipAttributes();
                    obj.m_INVALID_VALUE = s.GetDouble();

                    obj.m_INVALID_VALUESpecified = true;
                    s.Ensure(16);

                    if (* (UInt32*)& s.m_aw[ s.m_dwIdx ] != 0x002F003C || // "</"
                        * (UInt32*)& s.m_aw[ s.m_dwIdx + 2 ] != 0x004E0049 ||
                        * (UInt32*)& s.m_aw[ s.m_dwIdx + 4 ] != 0x00410056 ||
                        * (UInt32*)& s.m_aw[ s.m_dwIdx + 6 ] != 0x0049004C ||
                        * (UInt32*)& s.m_aw[ s.m_dwIdx + 8 ] != 0x002D0044 ||
                        * (UInt32*)& s.m_aw[ s.m_dwIdx + 10 ] != 0x00410056 ||
                        * (UInt32*)& s.m_aw[ s.m_dwIdx + 12 ] != 0x0055004C ||
                        * (UInt16*)& s.m_aw[ s.m_dwIdx + 14 ] != 'E')
                    {
                        s.SkipUnknownElements("INVALID-VALUE");
                    }

                    // Fifteen slots cover '</' and the thirteen-character name.
                    s.m_dwIdx += 15;
                    if (*(UInt16*)&s.m_aw[s.m_dwIdx] == '>')
                    {
                        s.m_dwIdx++;
                    }
                    else
                    {
                        s.CloseTag();
                    }
                    s.SkipWhitespace();
                }
            }

            s.m_nTOS--;
        }

        // For a self-closing element, obj comes back with only its attributes set.
        return obj;
    }

    /// <summary>
    /// A new instance has a null Choice and INVALID_VALUE 0 with Specified false, so it serializes
    /// no INVALID-VALUE child.
    /// </summary>
    public MO_STRUCT_INSTANCE_MEMBER_T() {}
        protected Object m_Choice = null;
        protected double m_INVALID_VALUE = default;
        protected bool m_INVALID_VALUESpecified = false;
    }
}
