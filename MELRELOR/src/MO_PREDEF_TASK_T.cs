/*
 * Converts a predefined-task entity to and from a hand-built XML text form, using the XmlHelper
 * writer and scanner rather than reflection-based serialization. ToXml writes the start tag with
 * the DDID, DDVID, UUID and ID attributes, then the SHORT-NAME, LONG-NAME, DESC and TIME-PERIOD
 * children, then the end tag. FromXml reads the same shape back by comparing characters in the
 * scanner's buffer at its current index. The attributes may come in any order, but the child
 * elements must come in the order that ToXml writes them. Both methods advance a shared cursor:
 * the writer's buffer or the scanner's index. Each child's own ToXml or FromXml is expected to
 * leave that cursor just past what it handled.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using XmlHelper;

namespace MELRELOR
{
    /// <summary>
    /// Adds only the TIME-PERIOD reference to the identity and naming fields it inherits. Those
    /// inherited fields are the m_DDID, m_DDVID, m_UUID, m_ID, m_SHORT_NAME, m_LONG_NAME and m_DESC
    /// members used below.
    /// </summary>
    public class MO_PREDEF_TASK_T : MO_SIMPLE_ENTITY_T
    {
        /// <summary>
        /// Declared as the base reference type, so it can hold any of the derived kinds that
        /// FromXml selects from the xsi:type value. ToXml writes it only when it is non-null, while
        /// FromXml requires the element to be present.
        /// </summary>
        protected DDX_REF_T m_TIME_PERIOD;

        /// <summary>
        /// Plain pass-through property with no checks, so assigning null here makes ToXml leave
        /// TIME-PERIOD out of the output.
        /// </summary>
        public DDX_REF_T TIME_PERIOD
        {
            get { return this.m_TIME_PERIOD; }
            set { this.m_TIME_PERIOD = value; }
        }

        /// <summary>
        /// sType is the type name the caller expects for this tag. An xsi:type attribute is written
        /// only when it differs from this class's own XML name, so a reader can pick the derived
        /// type.
        /// </summary>
        internal override void ToXml (XmlStreamWriter sbXml, string sTag,
                                      string sType)
        {
            // Estimates the largest start tag so the writer can reserve space once before the
            // unchecked InternalAppend calls. For example, with sTag "TASK", no UUID and ID "T1":
            // 5+4+38+39+8+0+(6+16)+28 = 144. The 16 and 12 in the last term add up to the 28
            // characters of the xsi:type attribute.
            uint dwMaxLen = (uint)(5 /* '<sTag>' with the proper '/' */
              + sTag.Length
              + 8 + 30 /* ' DDID="V"' */
              + 9 + 30 /* ' DDVID="V"' */
              + 8 + (this.m_UUID != null ? (this.m_UUID.Length * 8) : 0) /* ' UUID="V"' */
              + 6 + (this.m_ID != null ? (this.m_ID.Length * 8) : 0) /* ' ID="V"' */
              + 16 + 12 /* ' xsi:type="NAME"' attribute */
              );

            // Must come before the InternalAppend calls. The EncodeAppend calls get eight units
            // per string character in the estimate above, which leaves room for escaped
            // characters.
            sbXml.Ensure((uint)dwMaxLen);

            sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // Writes xsi:type only when the declared type differs, so a tag already typed as this
            // class carries no redundant attribute.
            if (sType != "MO_PREDEF-TASK_T")
            {
                sbXml.InternalAppend(" xsi:type=\"MO_PREDEF-TASK_T\"");
            }

            // DDID is written only when its Specified flag is set, so a zero value that was never
            // set is not output. FromXml sets the flag only when it reads the attribute, so a
            // value that was never read is not written back out either.
            if (this.m_DDIDSpecified)
            {
                sbXml.InternalAppend(" DDID=\"");
                sbXml.InternalAppend(this.m_DDID);
                sbXml.InternalAppend('\"');
            }

            if (this.m_DDVIDSpecified)
            {
                sbXml.InternalAppend(" DDVID=\"");
                sbXml.InternalAppend(this.m_DDVID);
                sbXml.InternalAppend('\"');
            }

            // UUID is optional and is passed through EncodeAppend because it is free text. The
            // numeric DDID and DDVID values need no escaping.
            if (this.m_UUID != null)
            {
                sbXml.InternalAppend(" UUID=\"");
                sbXml.EncodeAppend(this.m_UUID);
                sbXml.InternalAppend('\"');
            }

            // ID is written unconditionally, which matches FromXml's rule that ID is mandatory.
            sbXml.InternalAppend(" ID=\"");
            sbXml.EncodeAppend(this.m_ID);
            sbXml.InternalAppend('\"');

            // The start tag ends with a CR LF pair, so each child element starts on its own line.
            sbXml.InternalAppend('>', '\x0D', '\x0A');

            // Children are written in the fixed order SHORT-NAME, LONG-NAME*, DESC*, TIME-PERIOD.
            // FromXml accepts only this order, so reordering these blocks would break reading the
            // output back.
            if (this.m_SHORT_NAME != null)
            {
                this.m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
            }

            // A null list and an empty list both produce no LONG-NAME elements.
            if (this.m_LONG_NAME != null)
            {
                for (int i = 0; i < this.m_LONG_NAME.Count; i++)
                {
                    // Null entries in the list are skipped, so the output count can be lower than
                    // Count.
                    if (this.m_LONG_NAME[i] != null)
                    {
                        this.m_LONG_NAME[i].ToXml(sbXml, "LONG-NAME");
                    }
                }
            }

            if (this.m_DESC != null)
            {
                for (int i = 0; i < this.m_DESC.Count; i++)
                {
                    if (this.m_DESC[i] != null)
                    {
                        this.m_DESC[i].ToXml(sbXml, "DESC");
                    }
                }
            }

            // Passes the declared type "DDX_REF_T". A derived instance's own ToXml can then add
            // its xsi:type, which FromXml uses to pick the matching subclass.
            if (this.m_TIME_PERIOD != null)
            {
                this.m_TIME_PERIOD.ToXml(sbXml, "TIME-PERIOD", "DDX_REF_T");
            }

            // The end tag "</TASK>" plus CR LF is 2+4+1+2 = 9 characters, which matches 5 +
            // sTag.Length for that tag.
            dwMaxLen = (uint)(5 /* '</sTag>\n' */
                + sTag.Length);
            sbXml.Ensure((uint)dwMaxLen);
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\x0D', '\x0A');
        }

        /// <summary>
        /// Expects the scanner positioned just after the element name in the start tag. On return,
        /// bScanEndTag is true when the element has content and its end tag remains for the caller
        /// to consume. It is false for a singleton tag. Errors are raised as XmlScanException.
        /// </summary>
        internal new static unsafe MO_PREDEF_TASK_T FromXml (XmlScanner s,
                                                             out bool bScanEndTag)
        {
            MO_PREDEF_TASK_T dxoDDX = new MO_PREDEF_TASK_T();

            // These flags detect duplicate attributes and let the missing-ID check run after the
            // loop.
            bool bDDIDFound = false;
            bool bDDVIDFound = false;
            bool bUUIDFound = false;
            bool bIDFound = false;

            {
                // Scan all attributes
                for (; ;)
                {
                    // Each pass skips whitespace, then reserves six characters: enough for the
                    // longest prefix tested, "DDVID=".
                    s.SkipWhitespace();
                    s.Ensure(6);
                    // Set to the attribute being tested before each comparison, and cleared once
                    // the attribute loop ends.
                    s.m_sCurAttr = "DDID";

                    // The name must be followed directly by '=', so "DDID =" with a space or a
                    // longer name such as "DDIDX=" does not match here. Such text falls through to
                    // SkipAttribute.
                    if (s.m_aw[s.m_dwIdx + 0] == 'D'
                      && s.m_aw[s.m_dwIdx + 0 + 1] == 'D'
                      && s.m_aw[s.m_dwIdx + 0 + 2] == 'I'
                      && s.m_aw[s.m_dwIdx + 0 + 3] == 'D'
                      && s.m_aw[s.m_dwIdx + 0 + 4] == '=')
                    {
                        // Moves past "DDID=" (5 characters) so the scanner's value reader starts
                        // at the opening quote.
                        s.m_dwIdx += 5;

                        // The check comes after the name has been consumed, so the exception
                        // reports the duplicate at the scanner position of its value.
                        if (bDDIDFound)
                        {
                            throw new XmlScanException(Error.AttributeAlreadyDefined,
                                "DDID");
                        }
                        // Parsed as an unsigned 64-bit number, and the Specified flag is set so
                        // ToXml writes it back.
                        dxoDDX.m_DDID = s.GetAttrUInt64();
                        dxoDDX.m_DDIDSpecified = true;

                        bDDIDFound = true;
                    }
                    else
                    {
                        s.m_sCurAttr = "DDVID";

                        // DDVID is tested only after DDID fails. The two share the prefix "DD",
                        // and the third character ('I' versus 'V') tells them apart.
                        if (s.m_aw[s.m_dwIdx + 0] == 'D'
                          && s.m_aw[s.m_dwIdx + 0 + 1] == 'D'
                          && s.m_aw[s.m_dwIdx + 0 + 2] == 'V'
                          && s.m_aw[s.m_dwIdx + 0 + 3] == 'I'
                          && s.m_aw[s.m_dwIdx + 0 + 4] == 'D'
                          && s.m_aw[s.m_dwIdx + 0 + 5] == '=')
                        {
                            s.m_dwIdx += 6;

                            if (bDDVIDFound)
                            {
                                throw new XmlScanException(Error.AttributeAlreadyDefined,
                                    "DDVID");
                            }
                            dxoDDX.m_DDVID = s.GetAttrUInt64();
                            dxoDDX.m_DDVIDSpecified = true;

                            bDDVIDFound = true;
                        }
                        else
                        {
                            s.m_sCurAttr = "UUID";

                            // UUID is kept as a string with no format check here.
                            if (s.m_aw[s.m_dwIdx + 0] == 'U'
                              && s.m_aw[s.m_dwIdx + 0 + 1] == 'U'
                              && s.m_aw[s.m_dwIdx + 0 + 2] == 'I'
                              && s.m_aw[s.m_dwIdx + 0 + 3] == 'D'
                              && s.m_aw[s.m_dwIdx + 0 + 4] == '=')
                            {
                                s.m_dwIdx += 5;

                                if (bUUIDFound)
                                {
                                    throw new XmlScanException(Error.AttributeAlreadyDefined,
                                        "UUID");
                                }
                                dxoDDX.m_UUID = s.GetAttrString();

                                bUUIDFound = true;
                            }
                            else
                            {
                                s.m_sCurAttr = "ID";

                                // Only "ID=" matches. Other attributes whose names end in "ID",
                                // such as DDID, were already consumed by the earlier branches.
                                if (s.m_aw[s.m_dwIdx + 0 + 0] == 'I'
                                  && s.m_aw[s.m_dwIdx + 0 + 1] == 'D'
                                  && s.m_aw[s.m_dwIdx + 0 + 2] == '=')
                                {
                                    s.m_dwIdx += 3;

                                    if (bIDFound)
                                    {
                                        throw new XmlScanException(Error.AttributeAlreadyDefined,
                                            "ID");
                                    }
                                    dxoDDX.m_ID = s.GetAttrString();

                                    bIDFound = true;
                                }
                                else
                                {
                                    // '>' or "/>" ends the attribute list. Any other attribute
                                    // name is skipped and ignored, so unknown attributes are
                                    // tolerated rather than rejected.
                                    if (s.m_aw[s.m_dwIdx + 0 + 0] == '>'
                                      || (s.m_aw[s.m_dwIdx + 0 + 0] == '/' &&
                                          s.m_aw[s.m_dwIdx + 0 + 1] == '>'))
                                    {
                                        // Start of tag content or singleton tag
                                        break;
                                    }
                                    else
                                    {
                                        // Skip everything up to the next white space
                                        s.SkipAttribute();
                                    }
                                }
                            }
                        }
                    }
                }
                // Cleared so later errors are not reported against a stale attribute name.
                s.m_sCurAttr = null;
            }

            // ID is the only mandatory attribute. DDID, DDVID and UUID may be absent.
            if (!bIDFound)
            {
                throw new XmlScanException(Error.MissingAttributeInClass,
                    "MO_PREDEF-TASK_T");
            }

            // A plain '>' means content follows. Otherwise the scanner's bCloseTag decides, and
            // its result becomes bScanEndTag.
            bScanEndTag = true;
            if (s.m_aw[s.m_dwIdx] == '>')
            {
                s.m_dwIdx++;
            }
            else
            {
                bScanEndTag = s.bCloseTag();
            }

            // Child matching below compares the buffer directly against '<', so leading whitespace
            // must be gone first.
            s.SkipWhitespace();

            {
                // When the tag was a singleton, none of the children are read. The required
                // SHORT-NAME and TIME-PERIOD are then not enforced, and the object keeps only its
                // attributes.
                if (bScanEndTag)				// ie not a singleton tag
                {
                    // Pushes the expected child name onto the scanner's tag stack, and it is
                    // popped after this child is handled. The push and the pop must stay balanced
                    // across every branch that does not throw.
                    s.m_nTOS++;
                    s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
                    // Reserves 12 characters: the 11 of "<SHORT-NAME" plus one more for
                    // bIsEndOfName(11).
                    s.Ensure(12);

                    // bIsEndOfName stops a longer tag name that begins with SHORT-NAME from being
                    // taken as this element.
                    if (s.m_aw[s.m_dwIdx + 0] == '<'
                      && s.m_aw[s.m_dwIdx + 0 + 1] == 'S'
                      && s.m_aw[s.m_dwIdx + 0 + 1 + 1] == 'H'
                      && s.m_aw[s.m_dwIdx + 0 + 1 + 2] == 'O'
                      && s.m_aw[s.m_dwIdx + 0 + 1 + 3] == 'R'
                      && s.m_aw[s.m_dwIdx + 0 + 1 + 4] == 'T'
                      && s.m_aw[s.m_dwIdx + 0 + 1 + 5] == '-'
                      && s.m_aw[s.m_dwIdx + 0 + 1 + 6] == 'N'
                      && s.m_aw[s.m_dwIdx + 0 + 1 + 7] == 'A'
                      && s.m_aw[s.m_dwIdx + 0 + 1 + 8] == 'M'
                      && s.m_aw[s.m_dwIdx + 0 + 1 + 9] == 'E'
                      && s.bIsEndOfName(11))
                    {
                        // Moves past "<SHORT-NAME" so the child's FromXml starts at its
                        // attributes.
                        s.m_dwIdx += 11;


                        bool bFlag;
                        // bFlag reports whether the child had content. If it did, the child's end
                        // tag is consumed here and not in the child's own FromXml.
                        dxoDDX.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s,
                            out bFlag);
                        if (bFlag)
                        {
                            // Reserves 13 characters: the 12 of "</SHORT-NAME" plus one for the
                            // '>' check that follows.
                            s.Ensure(13);
                            // If the text is not the expected end tag, the scanner's
                            // SkipUnknownElements is called for SHORT-NAME before the fixed-width
                            // advance below.
                            if (s.m_aw[s.m_dwIdx + 0 + 0] != '<' ||
                                s.m_aw[s.m_dwIdx + 0 + 1] != '/' ||
                                s.m_aw[s.m_dwIdx + 0 + 1 + 1] != 'S' ||
                                s.m_aw[s.m_dwIdx + 0 + 1 + 2] != 'H' ||
                                s.m_aw[s.m_dwIdx + 0 + 1 + 3] != 'O' ||
                                s.m_aw[s.m_dwIdx + 0 + 1 + 4] != 'R' ||
                                s.m_aw[s.m_dwIdx + 0 + 1 + 5] != 'T' ||
                                s.m_aw[s.m_dwIdx + 0 + 1 + 6] != '-' ||
                                s.m_aw[s.m_dwIdx + 0 + 1 + 7] != 'N' ||
                                s.m_aw[s.m_dwIdx + 0 + 1 + 8] != 'A' ||
                                s.m_aw[s.m_dwIdx + 0 + 1 + 9] != 'M' ||
                                s.m_aw[s.m_dwIdx + 0 + 1 + 10] != 'E'
                                )
                            {
                                s.SkipUnknownElements("SHORT-NAME");
                            }
                            // Moves past "</SHORT-NAME" (12 characters). A '>' is consumed
                            // directly, and anything else goes to CloseTag.
                            s.m_dwIdx += 12;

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
                            // A singleton child has no end tag, so only whitespace is skipped
                            // before the next sibling.
                            s.SkipWhitespace();
                        }
                    }
                    else
                    {
                        // SHORT-NAME is required as the first child of a non-singleton element, so
                        // any other first child raises an error.
                        throw new XmlScanException(Error.ElementNotOptional,
                            "SHORT-NAME");
                    }
                    s.m_nTOS--;

                    {
                        // LONG-NAME is optional and may repeat. The loop stops at the first child
                        // that is not a LONG-NAME.
                        s.m_nTOS++;
                        s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
                        for (; ;)
                        {
                            // Reserves 11 characters: the 10 of "<LONG-NAME" plus one for the
                            // bIsEndOfName(10) check.
                            s.Ensure(11);

                            if (s.m_aw[s.m_dwIdx + 0] == '<'
                              && s.m_aw[s.m_dwIdx + 0 + 1] == 'L'
                              && s.m_aw[s.m_dwIdx + 0 + 1 + 1] == 'O'
                              && s.m_aw[s.m_dwIdx + 0 + 1 + 2] == 'N'
                              && s.m_aw[s.m_dwIdx + 0 + 1 + 3] == 'G'
                              && s.m_aw[s.m_dwIdx + 0 + 1 + 4] == '-'
                              && s.m_aw[s.m_dwIdx + 0 + 1 + 5] == 'N'
                              && s.m_aw[s.m_dwIdx + 0 + 1 + 6] == 'A'
                              && s.m_aw[s.m_dwIdx + 0 + 1 + 7] == 'M'
                              && s.m_aw[s.m_dwIdx + 0 + 1 + 8] == 'E'
                              && s.bIsEndOfName(10))
                            {
                                s.m_dwIdx += 10;

                                // The list is created only on the first match, so a task without
                                // LONG-NAME keeps null, which ToXml also treats as having none.
                                if (dxoDDX.m_LONG_NAME == null)
                                {
                                    dxoDDX.m_LONG_NAME = new List<LONG_NAME>();
                                }
                                bool bFlag;
                                // The value returned by the child's FromXml is added directly to
                                // the list.
                                dxoDDX.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s,
                                  out bFlag));
                                if (bFlag)
                                {
                                    // Reserves 12 characters: the 11 of "</LONG-NAME" plus the '>'
                                    // check. The advance below skips those same 11 characters.
                                    s.Ensure(12);
                                    if (s.m_aw[s.m_dwIdx + 0 + 0] != '<' ||
                                        s.m_aw[s.m_dwIdx + 0 + 1] != '/' ||
                                        s.m_aw[s.m_dwIdx + 0 + 1 + 1] != 'L' ||
                                        s.m_aw[s.m_dwIdx + 0 + 1 + 2] != 'O' ||
                                        s.m_aw[s.m_dwIdx + 0 + 1 + 3] != 'N' ||
                                        s.m_aw[s.m_dwIdx + 0 + 1 + 4] != 'G' ||
                                        s.m_aw[s.m_dwIdx + 0 + 1 + 5] != '-' ||
                                        s.m_aw[s.m_dwIdx + 0 + 1 + 6] != 'N' ||
                                        s.m_aw[s.m_dwIdx + 0 + 1 + 7] != 'A' ||
                                        s.m_aw[s.m_dwIdx + 0 + 1 + 8] != 'M' ||
                                        s.m_aw[s.m_dwIdx + 0 + 1 + 9] != 'E')
                                    {
                                        s.SkipUnknownElements("LONG-NAME");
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
                            else
                            {
                                // A non-matching child is left in place for the DESC section that
                                // follows.
                                break;
                            }
                        }
                        // Shrinks the list's capacity to its element count once no more items will
                        // be added.
                        if (dxoDDX.m_LONG_NAME != null)
                        {
                            dxoDDX.m_LONG_NAME.TrimExcess();
                        }
                        s.m_nTOS--;
                    }

                    {
                        // Same pattern as LONG-NAME: zero or more DESC elements, created lazily
                        // and trimmed afterwards.
                        s.m_nTOS++;
                        s.m_asTagStack[s.m_nTOS] = "DESC";
                        for (; ;)
                        {
                            // Reserves 6 characters: the 5 of "<DESC" plus one for
                            // bIsEndOfName(5).
                            s.Ensure(6);

                            if (s.m_aw[s.m_dwIdx + 0] == '<'
                              && s.m_aw[s.m_dwIdx + 0 + 1] == 'D'
                              && s.m_aw[s.m_dwIdx + 0 + 1 + 1] == 'E'
                              && s.m_aw[s.m_dwIdx + 0 + 1 + 2] == 'S'
                              && s.m_aw[s.m_dwIdx + 0 + 1 + 3] == 'C'
                              && s.bIsEndOfName(5))
                            {
                                // Moves past "<DESC" (5 characters) before calling the child's
                                // FromXml.
                                s.m_dwIdx += 5;

                                if (dxoDDX.m_DESC == null)
                                {
                                    dxoDDX.m_DESC = new List<DESC>();
                                }
                                bool bFlag;
                                dxoDDX.m_DESC.Add(MELRELOR.DESC.FromXml(s,
                                  out bFlag));
                                if (bFlag)
                                {
                                    // Reserves 7 characters: the 6 of "</DESC" plus the '>' check.
                                    s.Ensure(7);
                                    if (s.m_aw[s.m_dwIdx + 0 + 0] != '<' ||
                                        s.m_aw[s.m_dwIdx + 0 + 1] != '/' ||
                                        s.m_aw[s.m_dwIdx + 0 + 1 + 1] != 'D' ||
                                        s.m_aw[s.m_dwIdx + 0 + 1 + 2] != 'E' ||
                                        s.m_aw[s.m_dwIdx + 0 + 1 + 3] != 'S' ||
                                        s.m_aw[s.m_dwIdx + 0 + 1 + 4] != 'C')
                                    {
                                        s.SkipUnknownElements("DESC");
                                    }
                                    // Moves past the 6 characters of "</DESC".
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
                            else
                            {
                                break;
                            }
                        }
                        if (dxoDDX.m_DESC != null)
                        {
                            dxoDDX.m_DESC.TrimExcess();
                        }
                        s.m_nTOS--;
                    }

                    {
                        // TIME-PERIOD is required after any DESC elements. It is handled like
                        // SHORT-NAME, except that its concrete class is chosen from the xsi:type
                        // value.
                        s.m_nTOS++;
                        s.m_asTagStack[s.m_nTOS] = "TIME-PERIOD";
                        // Reserves 13 characters: the 12 of "<TIME-PERIOD" plus one for
                        // bIsEndOfName(12).
                        s.Ensure(13);

                        if (s.m_aw[s.m_dwIdx + 0] == '<'
                          && s.m_aw[s.m_dwIdx + 0 + 1] == 'T'
                          && s.m_aw[s.m_dwIdx + 0 + 1 + 1] == 'I'
                          && s.m_aw[s.m_dwIdx + 0 + 1 + 2] == 'M'
                          && s.m_aw[s.m_dwIdx + 0 + 1 + 3] == 'E'
                          && s.m_aw[s.m_dwIdx + 0 + 1 + 4] == '-'
                          && s.m_aw[s.m_dwIdx + 0 + 1 + 5] == 'P'
                          && s.m_aw[s.m_dwIdx + 0 + 1 + 6] == 'E'
                          && s.m_aw[s.m_dwIdx + 0 + 1 + 7] == 'R'
                          && s.m_aw[s.m_dwIdx + 0 + 1 + 8] == 'I'
                          && s.m_aw[s.m_dwIdx + 0 + 1 + 9] == 'O'
                          && s.m_aw[s.m_dwIdx + 0 + 1 + 10] == 'D'
                          && s.bIsEndOfName(12))
                        {
                            // Moves past "<TIME-PERIOD" (12 characters), leaving the scanner at
                            // the element's attributes, where GetXmlType reads the type.
                            s.m_dwIdx += 12;
                            // Starts as true, so when the type name matches none of the branches,
                            // no value is assigned and the end tag is still expected.
                            bool bFlag = true;
                            // The default is "DDX_REF_T", and the allowed names come from
                            // TypeArrays.aTypesDDX_REF_T. The string returned selects which
                            // subclass's FromXml parses the element.
                            string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
                            if (sType == "DDX_REF_T")
                            {
                                dxoDDX.m_TIME_PERIOD = DDX_REF_T.FromXml(s, out bFlag);
                            }
                            else if (sType == "MO_CT_T")
                            {
                                dxoDDX.m_TIME_PERIOD = MO_CT_T.FromXml(s, out bFlag);
                            }
                            else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
                            {
                                dxoDDX.m_TIME_PERIOD = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bFlag);
                            }
                            else if (sType == "MO_ACTION-MEMBER-T")
                            {
                                dxoDDX.m_TIME_PERIOD = MO_ACTION_MEMBER_T.FromXml(s, out bFlag);
                            }
                            else if (sType == "MO_CNT-ELEM-REF_T")
                            {
                                dxoDDX.m_TIME_PERIOD = MO_CNT_ELEM_REF_T.FromXml(s, out bFlag);
                            }
                            else if (sType == "MO_CIP-CONFIGURATION_T")
                            {
                                dxoDDX.m_TIME_PERIOD = MO_CIP_CONFIGURATION_T.FromXml(s, out bFlag);
                            }
                            else if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
                            {
                                dxoDDX.m_TIME_PERIOD = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bFlag);
                            }
                            else if (sType == "MO_DATA-VARIANT-CONFIG_T")
                            {
                                dxoDDX.m_TIME_PERIOD = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bFlag);
                            }
                            else if (sType == "MO_DATA-VARIANT_T")
                            {
                                dxoDDX.m_TIME_PERIOD = MO_DATA_VARIANT_T.FromXml(s, out bFlag);
                            }
                            else if (sType == "MO_CRITERION-VALUE_T")
                            {
                                dxoDDX.m_TIME_PERIOD = MO_CRITERION_VALUE_T.FromXml(s, out bFlag);
                            }
                            else if (sType == "MO_ENUM-TYPE-REF_T")
                            {
                                dxoDDX.m_TIME_PERIOD = MO_ENUM_TYPE_REF_T.FromXml(s, out bFlag);
                            }
                            else if (sType == "CONNECTION-POINT-REF_T")
                            {
                                dxoDDX.m_TIME_PERIOD = CONNECTION_POINT_REF_T.FromXml(s, out bFlag);
                            }
                            else if (sType == "RASTER-SETUP_T")
                            {
                                dxoDDX.m_TIME_PERIOD = RASTER_SETUP_T.FromXml(s, out bFlag);
                            }
                            // bFlag comes from whichever FromXml branch ran, or stays true when
                            // none did.
                            if (bFlag)
                            {
                                // Reserves 14 characters: the 13 of "</TIME-PERIOD" plus the '>'
                                // check.
                                s.Ensure(14);
                                if (s.m_aw[s.m_dwIdx + 0 + 0] != '<' ||
                                    s.m_aw[s.m_dwIdx + 0 + 1] != '/' ||
                                    s.m_aw[s.m_dwIdx + 0 + 1 + 1] != 'T' ||
                                    s.m_aw[s.m_dwIdx + 0 + 1 + 2] != 'I' ||
                                    s.m_aw[s.m_dwIdx + 0 + 1 + 3] != 'M' ||
                                    s.m_aw[s.m_dwIdx + 0 + 1 + 4] != 'E' ||
                                    s.m_aw[s.m_dwIdx + 0 + 1 + 5] != '-' ||
                                    s.m_aw[s.m_dwIdx + 0 + 1 + 6] != 'P' ||
                                    s.m_aw[s.m_dwIdx + 0 + 1 + 7] != 'E' ||
                                    s.m_aw[s.m_dwIdx + 0 + 1 + 8] != 'R' ||
                                    s.m_aw[s.m_dwIdx + 0 + 1 + 9] != 'I' ||
                                    s.m_aw[s.m_dwIdx + 0 + 1 + 10] != 'O' ||
                                    s.m_aw[s.m_dwIdx + 0 + 1 + 11] != 'D'
                                    )
                                {
                                    s.SkipUnknownElements("TIME-PERIOD");
                                }
                                // Moves past the 13 characters of "</TIME-PERIOD".
                                s.m_dwIdx += 13;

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
                            // TIME-PERIOD is required, so any other element or the parent's end
                            // tag here raises an error.
                            throw new XmlScanException(Error.ElementNotOptional,
                                "TIME-PERIOD");
                        }
                        // Pops the last child name. Any children after TIME-PERIOD are left for
                        // the caller, whose end-tag check then sees them.
                        s.m_nTOS--;
                    }
                }
            }

            // The parent's end tag is not consumed here. The caller handles it when bScanEndTag is
            // true.
            return dxoDDX;
        }
    }
}
