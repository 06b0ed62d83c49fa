/*
 * Converts one XML element, with a required ID attribute and a fixed sequence of child elements,
 * to and from an SW_VAR_CRITERION_T object. ToXml writes the inherited entity children
 * (SHORT-NAME, LONG-NAME, DESC, ASAM-SDGS, CONF-UNIT) and then this type's own children to an
 * XmlStreamWriter. FromXml reads them back from an XmlScanner in that same order, matching tag
 * names directly against the scanner's character buffer. Both directions depend on the shared
 * order, because FromXml looks for each expected child only at its own position. VAR-CRITERION-ID
 * is written only when its Specified flag is set, and the two reference children can carry an
 * xsi:type that selects a derived reader.
 */
using System;
using System.Collections.Generic;

namespace MELRELOR
{
    /// <summary>
    /// Extends the inherited entity fields with a list of criterion values, two references and an
    /// optional numeric ID; base members such as m_ID and m_SHORT_NAME are read and written here
    /// directly.
    /// </summary>
    public class SW_VAR_CRITERION_T : SW_ENTITY_T
	{
		/// <summary>
		/// Null when no CRITERION-VALUE element was read or set; FromXml creates the list on the
		/// first match, so an absent element leaves null rather than an empty list, and ToXml
		/// writes nothing for null.
		/// </summary>
		protected System.Collections.Generic.List<SW_CRITERION_VALUE_T> m_CRITERION_VALUE;
		/// <summary>
		/// Declared as DDX_REF_T, but FromXml may store any of the derived types chosen by the
		/// element's xsi:type.
		/// </summary>
		protected DDX_REF_T m_VAR_MEASUREMENT;
		protected DDX_REF_T m_VAR_SEL_CHARACTERISTIC;
		/// <summary>
		/// Written by ToXml only when m_VAR_CRITERION_IDSpecified is true, so the default 0 is
		/// never emitted unless a value was assigned or read.
		/// </summary>
		protected uint m_VAR_CRITERION_ID;
		protected bool m_VAR_CRITERION_IDSpecified;

		public List<SW_CRITERION_VALUE_T> CRITERION_VALUE
		{
			get { return m_CRITERION_VALUE; }
			set { this.m_CRITERION_VALUE = value; }
		}

		public DDX_REF_T VAR_MEASUREMENT
		{
			get { return m_VAR_MEASUREMENT; }
			set { this.m_VAR_MEASUREMENT = value; }
		}

		public DDX_REF_T VAR_SEL_CHARACTERISTIC
		{
			get { return m_VAR_SEL_CHARACTERISTIC; }
			set { this.m_VAR_SEL_CHARACTERISTIC = value; }
		}

		public uint VAR_CRITERION_ID
		{
			get { return m_VAR_CRITERION_ID; }
			// Assigning any value, 0 included, marks the ID as present so that ToXml will write
			// it.
			set { this.m_VAR_CRITERION_ID = value; this.m_VAR_CRITERION_IDSpecified = true; }
		}

		public bool VAR_CRITERION_IDSpecified
		{
			get { return m_VAR_CRITERION_IDSpecified; }
			// Clearing this after assigning the ID keeps the value but suppresses the
			// VAR-CRITERION-ID element in ToXml.
			set { m_VAR_CRITERION_IDSpecified = value; }
		}

		/// <summary>
		/// Writes the start tag with the ID attribute, then each non-null child in the order
		/// FromXml expects, then the end tag; sTag names the element and sType is the type the
		/// caller declared for it.
		/// </summary>
		internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
		{
			// Lower bound of buffer space for the start tag, reserved before the InternalAppend
			// calls that follow; for an sTag of length 10 and an ID of length 4 it is 5 + 10 + 6 +
			// 32 + 18 + 12 = 83, and a null ID adds 0.
			uint dwMin = (uint)(5 + sTag.Length + 6 + (this.m_ID != null ? this.m_ID.Length * 8 : 0) + 18 + 12);
			sbXml.Ensure(dwMin);
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			// The xsi:type attribute is emitted only when the caller's declared type differs from
			// this type's XML name, so a reader expecting a base type can choose this one.
			if (sType != "SW_VAR-CRITERION_T")
			{
				sbXml.InternalAppend(" xsi:type=\"SW_VAR-CRITERION_T\"");
			}
			sbXml.InternalAppend(" ID=\"");
			sbXml.EncodeAppend(this.m_ID);
			sbXml.InternalAppend('"');
			sbXml.InternalAppend('>', '\r', '\n');
			// Inherited children come first, in the order FromXml reads them; null members and
			// null list entries are skipped rather than written as empty elements.
			if (this.m_SHORT_NAME != null)
			{
    			this.m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
			}
			if (this.m_LONG_NAME != null)
			{
				foreach (LONG_NAME o in this.m_LONG_NAME)
				{
				    if (o != null) o.ToXml(sbXml, "LONG-NAME");
				}
			}
			if (this.m_DESC != null)
			{
				foreach (DESC o in this.m_DESC)
				{
				    if (o != null) o.ToXml(sbXml, "DESC");
				}
			}
			if (this.m_ASAM_SDGS != null)
			{
    			this.m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
			}
			if (this.m_CONF_UNIT != null)
			{
				// CONF-UNIT is plain text passed through EncodeAppend, with no nested object.
				sbXml.Append("<CONF-UNIT>");
				sbXml.EncodeAppend(this.m_CONF_UNIT);
				sbXml.Append("</CONF-UNIT>\r\n");
			}
			if (this.m_CRITERION_VALUE != null)
			{
				foreach (SW_CRITERION_VALUE_T o in this.m_CRITERION_VALUE)
				{
				    // Each entry gets the declared type name, so the entry itself decides whether
				    // it needs an xsi:type attribute.
				    if (o != null) o.ToXml(sbXml, "CRITERION-VALUE", "SW_CRITERION-VALUE_T");
				}
			}
			if (this.m_VAR_MEASUREMENT != null)
			{
    			this.m_VAR_MEASUREMENT.ToXml(sbXml, "VAR-MEASUREMENT", "DDX_REF_T");
			}
			if (this.m_VAR_SEL_CHARACTERISTIC != null)
			{
    			this.m_VAR_SEL_CHARACTERISTIC.ToXml(sbXml, "VAR-SEL-CHARACTERISTIC", "DDX_REF_T");
			}
			// Tests the flag, not the value, so an ID of 0 is written when it was set and an unset
			// ID is omitted.
			if (this.m_VAR_CRITERION_IDSpecified)
			{
				sbXml.Append("<VAR-CRITERION-ID>");
				sbXml.Append(this.m_VAR_CRITERION_ID);
				sbXml.Append("</VAR-CRITERION-ID>\r\n");
			}
			// Room for the end tag is reserved separately, because the child writes above may have
			// used up the space from the first Ensure.
			sbXml.Ensure((uint)(5 + sTag.Length));
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}

		/// <summary>
		/// Parses an element whose start-tag name the caller has already consumed: attributes
		/// first, then the children unless the start tag was self-closing. bScanEndTag tells the
		/// caller whether it still has to match this element's end tag.
		/// </summary>
		internal static unsafe SW_VAR_CRITERION_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
		{
			SW_VAR_CRITERION_T obj = new SW_VAR_CRITERION_T();
			bool bFound;
			char* pwC;
			// Read all attributes
			for (bFound = false;;)
			{
				// Loops over attributes until the start tag ends; ID is captured and any other
				// attribute is skipped.
				s.SkipWhitespace();
				// Make sure there are enough code units in the input buffer to match
				// anything
				s.Ensure(3);
				// Check for attributes
				s.m_sCurAttr = "ID";
				pwC = (char*)s.m_aw;
				// Compares buffered code units two at a time against the attribute name and the
				// character after it; Ensure(3) guarantees those three units are present before
				// the unchecked pointer reads.
				if (*(UInt32*)(pwC + s.m_dwIdx) == (UInt32)(0x440049) && *(UInt16*)(pwC + s.m_dwIdx + 2) == (UInt16)(0x3d))
				{
					s.m_dwIdx += 3;
					// A second ID in the same start tag raises an error instead of overwriting the
					// first.
					if (bFound)
					{
						throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");
					}
					obj.m_ID = s.GetAttrString();
					bFound = true;
					continue;
				}
				if (*(UInt16*)(pwC + s.m_dwIdx) == (UInt16)(0x3e) || *(UInt16*)(pwC + s.m_dwIdx) == (UInt16)(0x2f) && *(UInt16*)(pwC + s.m_dwIdx + 1) == (UInt16)(0x3e))
				{
					// ">" or "/>"
					break;
				}
				// Unknown attributes are skipped, so extra attributes do not fail the parse.
				s.SkipAttribute();
			}
			s.m_sCurAttr = null;
			// ID is required; an element without it is rejected before any child is read.
			if (!bFound)
			{
				throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "SW_VAR-CRITERION_T");
			}
			// Stays true for ">" so that the children are parsed; for "/>" bCloseTag returns
			// false, the child block is skipped, and every field other than ID keeps its default
			// of null or 0.
			bScanEndTag = true;
			if (((char*)s.m_aw)[s.m_dwIdx] == '>')
			{
				s.m_dwIdx += 1;
			}
			else
			{
				// bScanEndTag becomes false if there is "/>" instead of ">"
				bScanEndTag = s.bCloseTag();
			}
			s.SkipWhitespace();
			// If the element has content
			if (bScanEndTag)
			{
				// Pushes the expected child name onto the scanner's tag stack; each later section
				// pops and pushes again, so the top slot always names the child being looked for.
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
				// 12 units cover the opening character, the ten-character name and one more for
				// bIsEndOfName(11).
				s.Ensure(12);
				// Start element
				// Match tag name token
				pwC = (char*)s.m_aw;
				// Subtracts each expected two-unit chunk and ORs the differences, so the name
				// matches only when the result is zero; bIsEndOfName rejects a longer name that
				// merely begins with this one.
				if (*(UInt16*)(pwC + s.m_dwIdx) == (UInt16)(0x3c) && *(UInt16*)(pwC + s.m_dwIdx + 4) == (UInt16)(0x52) && (*(UInt32*)(pwC + s.m_dwIdx + 1) - (UInt32)(0x480053) | *(UInt32*)(pwC + s.m_dwIdx + 3) - (UInt32)(0x52004f) | *(UInt32*)(pwC + s.m_dwIdx + 5) - (UInt32)(0x2d0054) | *(UInt32*)(pwC + s.m_dwIdx + 7) - (UInt32)(0x41004e) | *(UInt32*)(pwC + s.m_dwIdx + 9) - (UInt32)(0x45004d)) == (UInt32)(0) && s.bIsEndOfName(11))
				{
					s.m_dwIdx += 11;
					bool bNeedsScanEndTag;
					// The child's reader reports whether it saw content and therefore whether an
					// end tag follows.
					obj.m_SHORT_NAME = SHORT_NAME.FromXml(s, out bNeedsScanEndTag);
					if (bNeedsScanEndTag)
					{
						s.Ensure(13);
						// Match tag name token
						pwC = (char*)s.m_aw;
						// If the next tag is not this child's end tag, SkipUnknownElements is
						// called with the child name before the fixed-length advance below.
						if ((*(UInt32*)(pwC + s.m_dwIdx) - (UInt32)(0x2f003c) | *(UInt32*)(pwC + s.m_dwIdx + 2) - (UInt32)(0x480053) | *(UInt32*)(pwC + s.m_dwIdx + 4) - (UInt32)(0x52004f) | *(UInt32*)(pwC + s.m_dwIdx + 6) - (UInt32)(0x2d0054) | *(UInt32*)(pwC + s.m_dwIdx + 8) - (UInt32)(0x41004e) | *(UInt32*)(pwC + s.m_dwIdx + 10) - (UInt32)(0x45004d)) != (UInt32)(0))
						{
							s.SkipUnknownElements("SHORT-NAME");
						}
						// 12 units are the two end-tag opening characters plus the ten-character
						// name; when ">" follows at once it is stepped over, otherwise CloseTag is
						// called to finish the end tag.
						s.m_dwIdx += 12;
						// Off the end of the element. Now skip the ">" of the end tag.
						if (((char*)s.m_aw)[s.m_dwIdx] == '>')
						{
							s.m_dwIdx += 1;
						}
						else
						{
							s.CloseTag();
						}
						// Whitespace is consumed after every child so that the next match starts
						// directly at a tag.
						s.SkipWhitespace();
					}
					else
					{
						s.SkipWhitespace();
					}
				}
				else
				{
					// SHORT-NAME is the only required child; any other start tag at this point
					// aborts the parse.
					throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "SHORT-NAME");
				}
				// A pop followed by a push replaces the top of the tag stack with the next
				// expected child name.
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
				// array element
				// Read array element
				for (;;)
				{
					// 11 units are the opening character, the nine-character name and one for
					// bIsEndOfName(10).
					s.Ensure(11);
					// Start element
					// Match tag name token
					pwC = (char*)s.m_aw;
					// Any mismatch ends the repeated section, so zero or more LONG-NAME elements
					// are accepted and the first other tag is left for the next section.
					if (*(UInt16*)(pwC + s.m_dwIdx) != (UInt16)(0x3c) || *(UInt16*)(pwC + s.m_dwIdx + 4) != (UInt16)(0x47) || ((int)(*(UInt32*)(pwC + s.m_dwIdx + 1) - (UInt32)(0x4f004c) | *(UInt32*)(pwC + s.m_dwIdx + 3) - (UInt32)(0x47004e) | *(UInt32*)(pwC + s.m_dwIdx + 5) - (UInt32)(0x4e002d) | *(UInt32*)(pwC + s.m_dwIdx + 7) - (UInt32)(0x4d0041)) | *(UInt16*)(pwC + s.m_dwIdx + 9) - 0x45) != 0 || !s.bIsEndOfName(10))
					{
						break;
					}
					s.m_dwIdx += 10;
					// The list is created only on the first match, so when there are no LONG-NAME
					// elements the field stays null.
					if (obj.m_LONG_NAME == null)
					{
						obj.m_LONG_NAME = new List<LONG_NAME>();
					}
					bool bNeedsScanEndTag2;
					((List<LONG_NAME>)(obj.m_LONG_NAME)).Add(MELRELOR.LONG_NAME.FromXml(s, out bNeedsScanEndTag2));
					if (bNeedsScanEndTag2)
					{
						s.Ensure(12);
						// Match tag name token
						pwC = (char*)s.m_aw;
						if (((int)(*(UInt32*)(pwC + s.m_dwIdx) - (UInt32)(0x2f003c) | *(UInt32*)(pwC + s.m_dwIdx + 2) - (UInt32)(0x4f004c) | *(UInt32*)(pwC + s.m_dwIdx + 4) - (UInt32)(0x47004e) | *(UInt32*)(pwC + s.m_dwIdx + 6) - (UInt32)(0x4e002d) | *(UInt32*)(pwC + s.m_dwIdx + 8) - (UInt32)(0x4d0041)) | *(UInt16*)(pwC + s.m_dwIdx + 10) - 0x45) != 0)
						{
							s.SkipUnknownElements("LONG-NAME");
						}
						s.m_dwIdx += 11;
						// Off the end of the element. Now skip the ">" of the end tag.
						if (((char*)s.m_aw)[s.m_dwIdx] == '>')
						{
							s.m_dwIdx += 1;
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
				// TrimExcess drops spare list capacity once the run of elements is complete.
				if (obj.m_LONG_NAME != null)
				{
					((List<LONG_NAME>)(obj.m_LONG_NAME)).TrimExcess();
				}
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "DESC";
				// array element
				// Read array element
				for (;;)
				{
					s.Ensure(6);
					// Start element
					// Match tag name token
					pwC = (char*)s.m_aw;
					// Same repeated pattern as LONG-NAME for the four-character DESC, so 6 units
					// are needed.
					if (*(UInt16*)(pwC + s.m_dwIdx) != (UInt16)(0x3c) || *(UInt16*)(pwC + s.m_dwIdx + 4) != (UInt16)(0x43) || (*(UInt32*)(pwC + s.m_dwIdx + 1) - (UInt32)(0x450044) | *(UInt32*)(pwC + s.m_dwIdx + 3) - (UInt32)(0x430053)) != (UInt32)(0) || !s.bIsEndOfName(5))
					{
						break;
					}
					s.m_dwIdx += 5;
					if (obj.m_DESC == null)
					{
						obj.m_DESC = new List<DESC>();
					}
					bool bNeedsScanEndTag2;
					((List<DESC>)(obj.m_DESC)).Add(MELRELOR.DESC.FromXml(s, out bNeedsScanEndTag2));
					if (bNeedsScanEndTag2)
					{
						s.Ensure(7);
						// Match tag name token
						pwC = (char*)s.m_aw;
						if ((*(UInt32*)(pwC + s.m_dwIdx) - (UInt32)(0x2f003c) | *(UInt32*)(pwC + s.m_dwIdx + 2) - (UInt32)(0x450044) | *(UInt32*)(pwC + s.m_dwIdx + 4) - (UInt32)(0x430053)) != (UInt32)(0))
						{
							s.SkipUnknownElements("DESC");
						}
						s.m_dwIdx += 6;
						// Off the end of the element. Now skip the ">" of the end tag.
						if (((char*)s.m_aw)[s.m_dwIdx] == '>')
						{
							s.m_dwIdx += 1;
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
				if (obj.m_DESC != null)
				{
					((List<DESC>)(obj.m_DESC)).TrimExcess();
				}
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
				s.Ensure(11);
				// Start element
				// Match tag name token
				pwC = (char*)s.m_aw;
				// ASAM-SDGS is optional: on a mismatch the block is skipped without error and the
				// field stays null.
				if (*(UInt16*)(pwC + s.m_dwIdx) == (UInt16)(0x3c) && *(UInt16*)(pwC + s.m_dwIdx + 4) == (UInt16)(0x4d) && ((int)(*(UInt32*)(pwC + s.m_dwIdx + 1) - (UInt32)(0x530041) | *(UInt32*)(pwC + s.m_dwIdx + 3) - (UInt32)(0x4d0041) | *(UInt32*)(pwC + s.m_dwIdx + 5) - (UInt32)(0x53002d) | *(UInt32*)(pwC + s.m_dwIdx + 7) - (UInt32)(0x470044)) | *(UInt16*)(pwC + s.m_dwIdx + 9) - 0x53) == 0 && s.bIsEndOfName(10))
				{
					s.m_dwIdx += 10;
					bool bNeedsScanEndTag;
					obj.m_ASAM_SDGS = ASAM_SDGS.FromXml(s, out bNeedsScanEndTag);
					if (bNeedsScanEndTag)
					{
						s.Ensure(12);
						// Match tag name token
						pwC = (char*)s.m_aw;
						if (((int)(*(UInt32*)(pwC + s.m_dwIdx) - (UInt32)(0x2f003c) | *(UInt32*)(pwC + s.m_dwIdx + 2) - (UInt32)(0x530041) | *(UInt32*)(pwC + s.m_dwIdx + 4) - (UInt32)(0x4d0041) | *(UInt32*)(pwC + s.m_dwIdx + 6) - (UInt32)(0x53002d) | *(UInt32*)(pwC + s.m_dwIdx + 8) - (UInt32)(0x470044)) | *(UInt16*)(pwC + s.m_dwIdx + 10) - 0x53) != 0)
						{
							s.SkipUnknownElements("ASAM-SDGS");
						}
						s.m_dwIdx += 11;
						// Off the end of the element. Now skip the ">" of the end tag.
						if (((char*)s.m_aw)[s.m_dwIdx] == '>')
						{
							s.m_dwIdx += 1;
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
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "CONF-UNIT";
				s.Ensure(11);
				// Start element
				// Match tag name token
				pwC = (char*)s.m_aw;
				// CONF-UNIT attributes are skipped and its text becomes the string value; its end
				// tag is matched here directly, since no child reader is involved.
				if (*(UInt16*)(pwC + s.m_dwIdx) == (UInt16)(0x3c) && *(UInt16*)(pwC + s.m_dwIdx + 4) == (UInt16)(0x46) && ((int)(*(UInt32*)(pwC + s.m_dwIdx + 1) - (UInt32)(0x4f0043) | *(UInt32*)(pwC + s.m_dwIdx + 3) - (UInt32)(0x46004e) | *(UInt32*)(pwC + s.m_dwIdx + 5) - (UInt32)(0x55002d) | *(UInt32*)(pwC + s.m_dwIdx + 7) - (UInt32)(0x49004e)) | *(UInt16*)(pwC + s.m_dwIdx + 9) - 0x54) == 0 && s.bIsEndOfName(10))
				{
					s.m_dwIdx += 10;
					// Process attributes
					s.SkipAttributes();
					// get the string value
					obj.m_CONF_UNIT = s.GetString();
					s.Ensure(12);
					// Match tag name token
					pwC = (char*)s.m_aw;
					if (((int)(*(UInt32*)(pwC + s.m_dwIdx) - (UInt32)(0x2f003c) | *(UInt32*)(pwC + s.m_dwIdx + 2) - (UInt32)(0x4f0043) | *(UInt32*)(pwC + s.m_dwIdx + 4) - (UInt32)(0x46004e) | *(UInt32*)(pwC + s.m_dwIdx + 6) - (UInt32)(0x55002d) | *(UInt32*)(pwC + s.m_dwIdx + 8) - (UInt32)(0x49004e)) | *(UInt16*)(pwC + s.m_dwIdx + 10) - 0x54) != 0)
					{
						s.SkipUnknownElements("CONF-UNIT");
					}
					s.m_dwIdx += 11;
// Off the end of the element. Now skip the ">" of the end tag.
					if (((char*)s.m_aw)[s.m_dwIdx] == '>')
					{
						s.m_dwIdx += 1;
					}
					else
					{
						s.CloseTag();
					}
					s.SkipWhitespace();
				}
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "CRITERION-VALUE";
				// array element
				// Read array element
				for (;;)
				{
					s.Ensure(17);
					// Start element
					// Match tag name token
					pwC = (char*)s.m_aw;
					// Repeated CRITERION-VALUE children are handled like LONG-NAME; 17 units are
					// the opening character, the fifteen-character name and one for
					// bIsEndOfName(16).
					if (*(UInt16*)(pwC + s.m_dwIdx) != (UInt16)(0x3c) || *(UInt16*)(pwC + s.m_dwIdx + 4) != (UInt16)(0x54) || ((int)(*(UInt32*)(pwC + s.m_dwIdx + 1) - (UInt32)(0x520043) | *(UInt32*)(pwC + s.m_dwIdx + 3) - (UInt32)(0x540049) | *(UInt32*)(pwC + s.m_dwIdx + 5) - (UInt32)(0x520045) | *(UInt32*)(pwC + s.m_dwIdx + 7) - (UInt32)(0x4f0049) | *(UInt32*)(pwC + s.m_dwIdx + 9) - (UInt32)(0x2d004e) | *(UInt32*)(pwC + s.m_dwIdx + 11) - (UInt32)(0x410056) | *(UInt32*)(pwC + s.m_dwIdx + 13) - (UInt32)(0x55004c)) | *(UInt16*)(pwC + s.m_dwIdx + 15) - 0x45) != 0 || !s.bIsEndOfName(16))
					{
						break;
					}
					s.m_dwIdx += 16;
					if (obj.m_CRITERION_VALUE == null)
					{
						obj.m_CRITERION_VALUE = new List<SW_CRITERION_VALUE_T>();
					}
					bool bNeedsScanEndTag2;
					((List<SW_CRITERION_VALUE_T>)(obj.m_CRITERION_VALUE)).Add(SW_CRITERION_VALUE_T.FromXml(s, out bNeedsScanEndTag2));
					if (bNeedsScanEndTag2)
					{
						s.Ensure(18);
						// Match tag name token
						pwC = (char*)s.m_aw;
						if (((int)(*(UInt32*)(pwC + s.m_dwIdx) - (UInt32)(0x2f003c) | *(UInt32*)(pwC + s.m_dwIdx + 2) - (UInt32)(0x520043) | *(UInt32*)(pwC + s.m_dwIdx + 4) - (UInt32)(0x540049) | *(UInt32*)(pwC + s.m_dwIdx + 6) - (UInt32)(0x520045) | *(UInt32*)(pwC + s.m_dwIdx + 8) - (UInt32)(0x4f0049) | *(UInt32*)(pwC + s.m_dwIdx + 10) - (UInt32)(0x2d004e) | *(UInt32*)(pwC + s.m_dwIdx + 12) - (UInt32)(0x410056) | *(UInt32*)(pwC + s.m_dwIdx + 14) - (UInt32)(0x55004c)) | *(UInt16*)(pwC + s.m_dwIdx + 16) - 0x45) != 0)
						{
							s.SkipUnknownElements("CRITERION-VALUE");
						}
						s.m_dwIdx += 17;
// Off the end of the element. Now skip the ">" of the end tag.
						if (((char*)s.m_aw)[s.m_dwIdx] == '>')
						{
							s.m_dwIdx += 1;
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
				if (obj.m_CRITERION_VALUE != null)
				{
					((List<SW_CRITERION_VALUE_T>)(obj.m_CRITERION_VALUE)).TrimExcess();
				}
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "VAR-MEASUREMENT";
				s.Ensure(17);
				// Start element
				// Match tag name token
				pwC = (char*)s.m_aw;
				if (*(UInt16*)(pwC + s.m_dwIdx) == (UInt16)(0x3c) && *(UInt16*)(pwC + s.m_dwIdx + 4) == (UInt16)(0x2d) && ((int)(*(UInt32*)(pwC + s.m_dwIdx + 1) - (UInt32)(0x410056) | *(UInt32*)(pwC + s.m_dwIdx + 3) - (UInt32)(0x2d0052) | *(UInt32*)(pwC + s.m_dwIdx + 5) - (UInt32)(0x45004d) | *(UInt32*)(pwC + s.m_dwIdx + 7) - (UInt32)(0x530041) | *(UInt32*)(pwC + s.m_dwIdx + 9) - (UInt32)(0x520055) | *(UInt32*)(pwC + s.m_dwIdx + 11) - (UInt32)(0x4d0045) | *(UInt32*)(pwC + s.m_dwIdx + 13) - (UInt32)(0x4e0045)) | *(UInt16*)(pwC + s.m_dwIdx + 15) - 0x54) == 0 && s.bIsEndOfName(16))
				{
					s.m_dwIdx += 16;
					// Starts true, so if no case below matches, the field stays null and the end
					// tag is still matched afterwards.
					bool DDX_REF_T_TYPE_bNeedsScanEndTag = true;
					// GetXmlType is given DDX_REF_T and the allowed type list, and its result
					// selects the reader; each reader's object is stored in the base-typed field.
					switch (s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T))
					{
						case "DDX_REF_T":
							obj.m_VAR_MEASUREMENT = DDX_REF_T.FromXml(s, out DDX_REF_T_TYPE_bNeedsScanEndTag);
							break;
						case "MO_CT_T":
							obj.m_VAR_MEASUREMENT = MO_CT_T.FromXml(s, out DDX_REF_T_TYPE_bNeedsScanEndTag);
							break;
						case "MO_STRUCT-INSTANCE-MEMBER-DATA_T":
							obj.m_VAR_MEASUREMENT = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out DDX_REF_T_TYPE_bNeedsScanEndTag);
							break;
						case "MO_ACTION-MEMBER-T":
							obj.m_VAR_MEASUREMENT = MO_ACTION_MEMBER_T.FromXml(s, out DDX_REF_T_TYPE_bNeedsScanEndTag);
							break;
						case "MO_CNT-ELEM-REF_T":
							obj.m_VAR_MEASUREMENT = MO_CNT_ELEM_REF_T.FromXml(s, out DDX_REF_T_TYPE_bNeedsScanEndTag);
							break;
						case "MO_CIP-CONFIGURATION_T":
							obj.m_VAR_MEASUREMENT = MO_CIP_CONFIGURATION_T.FromXml(s, out DDX_REF_T_TYPE_bNeedsScanEndTag);
							break;
						case "MO_CONFIGURATION-BASE-VALUE_T":
							obj.m_VAR_MEASUREMENT = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out DDX_REF_T_TYPE_bNeedsScanEndTag);
							break;
						case "MO_DATA-VARIANT-CONFIG_T":
							obj.m_VAR_MEASUREMENT = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out DDX_REF_T_TYPE_bNeedsScanEndTag);
							break;
						case "MO_DATA-VARIANT_T":
							obj.m_VAR_MEASUREMENT = MO_DATA_VARIANT_T.FromXml(s, out DDX_REF_T_TYPE_bNeedsScanEndTag);
							break;
						case "MO_CRITERION-VALUE_T":
							obj.m_VAR_MEASUREMENT = MO_CRITERION_VALUE_T.FromXml(s, out DDX_REF_T_TYPE_bNeedsScanEndTag);
							break;
						case "MO_ENUM-TYPE-REF_T":
							obj.m_VAR_MEASUREMENT = MO_ENUM_TYPE_REF_T.FromXml(s, out DDX_REF_T_TYPE_bNeedsScanEndTag);
							break;
						case "CONNECTION-POINT-REF_T":
							obj.m_VAR_MEASUREMENT = CONNECTION_POINT_REF_T.FromXml(s, out DDX_REF_T_TYPE_bNeedsScanEndTag);
							break;
						case "RASTER-SETUP_T":
							obj.m_VAR_MEASUREMENT = RASTER_SETUP_T.FromXml(s, out DDX_REF_T_TYPE_bNeedsScanEndTag);
							break;
					}
					if (DDX_REF_T_TYPE_bNeedsScanEndTag)
					{
						s.Ensure(18);
						// Match tag name token
						pwC = (char*)s.m_aw;
						if (((int)(*(UInt32*)(pwC + s.m_dwIdx) - (UInt32)(0x2f003c) | *(UInt32*)(pwC + s.m_dwIdx + 2) - (UInt32)(0x410056) | *(UInt32*)(pwC + s.m_dwIdx + 4) - (UInt32)(0x2d0052) | *(UInt32*)(pwC + s.m_dwIdx + 6) - (UInt32)(0x45004d) | *(UInt32*)(pwC + s.m_dwIdx + 8) - (UInt32)(0x530041) | *(UInt32*)(pwC + s.m_dwIdx + 10) - (UInt32)(0x520055) | *(UInt32*)(pwC + s.m_dwIdx + 12) - (UInt32)(0x4d0045) | *(UInt32*)(pwC + s.m_dwIdx + 14) - (UInt32)(0x4e0045)) | *(UInt16*)(pwC + s.m_dwIdx + 16) - 0x54) != 0)
						{
							s.SkipUnknownElements("VAR-MEASUREMENT");
						}
						s.m_dwIdx += 17;
// Off the end of the element. Now skip the ">" of the end tag.
						if (((char*)s.m_aw)[s.m_dwIdx] == '>')
						{
							s.m_dwIdx += 1;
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
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "VAR-SEL-CHARACTERISTIC";
				// 24 units are the opening character, the 22-character name and one for
				// bIsEndOfName(23).
				s.Ensure(24);
				// Start element
				// Match tag name token
				pwC = (char*)s.m_aw;
				if (*(UInt16*)(pwC + s.m_dwIdx) == (UInt16)(0x3c) && *(UInt16*)(pwC + s.m_dwIdx + 4) == (UInt16)(0x2d) && (*(UInt32*)(pwC + s.m_dwIdx + 1) - (UInt32)(0x410056) | *(UInt32*)(pwC + s.m_dwIdx + 3) - (UInt32)(0x2d0052) | *(UInt32*)(pwC + s.m_dwIdx + 5) - (UInt32)(0x450053) | *(UInt32*)(pwC + s.m_dwIdx + 7) - (UInt32)(0x2d004c) | *(UInt32*)(pwC + s.m_dwIdx + 9) - (UInt32)(0x480043) | *(UInt32*)(pwC + s.m_dwIdx + 11) - (UInt32)(0x520041) | *(UInt32*)(pwC + s.m_dwIdx + 13) - (UInt32)(0x430041) | *(UInt32*)(pwC + s.m_dwIdx + 15) - (UInt32)(0x450054) | *(UInt32*)(pwC + s.m_dwIdx + 17) - (UInt32)(0x490052) | *(UInt32*)(pwC + s.m_dwIdx + 19) - (UInt32)(0x540053) | *(UInt32*)(pwC + s.m_dwIdx + 21) - (UInt32)(0x430049)) == (UInt32)(0) && s.bIsEndOfName(23))
				{
					s.m_dwIdx += 23;
					bool DDX_REF_T_TYPE_bNeedsScanEndTag2 = true;
					// Same type dispatch as VAR-MEASUREMENT, with its own end-tag flag.
					switch (s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T))
					{
						case "DDX_REF_T":
							obj.m_VAR_SEL_CHARACTERISTIC = DDX_REF_T.FromXml(s, out DDX_REF_T_TYPE_bNeedsScanEndTag2);
							break;
						case "MO_CT_T":
							obj.m_VAR_SEL_CHARACTERISTIC = MO_CT_T.FromXml(s, out DDX_REF_T_TYPE_bNeedsScanEndTag2);
							break;
						case "MO_STRUCT-INSTANCE-MEMBER-DATA_T":
							obj.m_VAR_SEL_CHARACTERISTIC = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out DDX_REF_T_TYPE_bNeedsScanEndTag2);
							break;
						case "MO_ACTION-MEMBER-T":
							obj.m_VAR_SEL_CHARACTERISTIC = MO_ACTION_MEMBER_T.FromXml(s, out DDX_REF_T_TYPE_bNeedsScanEndTag2);
							break;
						case "MO_CNT-ELEM-REF_T":
							obj.m_VAR_SEL_CHARACTERISTIC = MO_CNT_ELEM_REF_T.FromXml(s, out DDX_REF_T_TYPE_bNeedsScanEndTag2);
							break;
						case "MO_CIP-CONFIGURATION_T":
							obj.m_VAR_SEL_CHARACTERISTIC = MO_CIP_CONFIGURATION_T.FromXml(s, out DDX_REF_T_TYPE_bNeedsScanEndTag2);
							break;
						case "MO_CONFIGURATION-BASE-VALUE_T":
							obj.m_VAR_SEL_CHARACTERISTIC = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out DDX_REF_T_TYPE_bNeedsScanEndTag2);
							break;
						case "MO_DATA-VARIANT-CONFIG_T":
							obj.m_VAR_SEL_CHARACTERISTIC = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out DDX_REF_T_TYPE_bNeedsScanEndTag2);
							break;
						case "MO_DATA-VARIANT_T":
							obj.m_VAR_SEL_CHARACTERISTIC = MO_DATA_VARIANT_T.FromXml(s, out DDX_REF_T_TYPE_bNeedsScanEndTag2);
							break;
						case "MO_CRITERION-VALUE_T":
							obj.m_VAR_SEL_CHARACTERISTIC = MO_CRITERION_VALUE_T.FromXml(s, out DDX_REF_T_TYPE_bNeedsScanEndTag2);
							break;
						case "MO_ENUM-TYPE-REF_T":
							obj.m_VAR_SEL_CHARACTERISTIC = MO_ENUM_TYPE_REF_T.FromXml(s, out DDX_REF_T_TYPE_bNeedsScanEndTag2);
							break;
						case "CONNECTION-POINT-REF_T":
							obj.m_VAR_SEL_CHARACTERISTIC = CONNECTION_POINT_REF_T.FromXml(s, out DDX_REF_T_TYPE_bNeedsScanEndTag2);
							break;
						case "RASTER-SETUP_T":
							obj.m_VAR_SEL_CHARACTERISTIC = RASTER_SETUP_T.FromXml(s, out DDX_REF_T_TYPE_bNeedsScanEndTag2);
							break;
					}
					if (DDX_REF_T_TYPE_bNeedsScanEndTag2)
					{
						s.Ensure(25);
						// Match tag name token
						pwC = (char*)s.m_aw;
						if ((*(UInt32*)(pwC + s.m_dwIdx) - (UInt32)(0x2f003c) | *(UInt32*)(pwC + s.m_dwIdx + 2) - (UInt32)(0x410056) | *(UInt32*)(pwC + s.m_dwIdx + 4) - (UInt32)(0x2d0052) | *(UInt32*)(pwC + s.m_dwIdx + 6) - (UInt32)(0x450053) | *(UInt32*)(pwC + s.m_dwIdx + 8) - (UInt32)(0x2d004c) | *(UInt32*)(pwC + s.m_dwIdx + 10) - (UInt32)(0x480043) | *(UInt32*)(pwC + s.m_dwIdx + 12) - (UInt32)(0x520041) | *(UInt32*)(pwC + s.m_dwIdx + 14) - (UInt32)(0x430041) | *(UInt32*)(pwC + s.m_dwIdx + 16) - (UInt32)(0x450054) | *(UInt32*)(pwC + s.m_dwIdx + 18) - (UInt32)(0x490052) | *(UInt32*)(pwC + s.m_dwIdx + 20) - (UInt32)(0x540053) | *(UInt32*)(pwC + s.m_dwIdx + 22) - (UInt32)(0x430049)) != (UInt32)(0))
						{
							s.SkipUnknownElements("VAR-SEL-CHARACTERISTIC");
						}
						s.m_dwIdx += 24;
// Off the end of the element. Now skip the ">" of the end tag.
						if (((char*)s.m_aw)[s.m_dwIdx] == '>')
						{
							s.m_dwIdx += 1;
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
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "VAR-CRITERION-ID";
				s.Ensure(18);
				// Start element
				// Match tag name token
				pwC = (char*)s.m_aw;
				// VAR-CRITERION-ID is optional; when it is absent the Specified flag stays false
				// and ToXml will omit the element.
				if (*(UInt16*)(pwC + s.m_dwIdx) == (UInt16)(0x3c) && *(UInt16*)(pwC + s.m_dwIdx + 4) == (UInt16)(0x2d) && (*(UInt32*)(pwC + s.m_dwIdx + 1) - (UInt32)(0x410056) | *(UInt32*)(pwC + s.m_dwIdx + 3) - (UInt32)(0x2d0052) | *(UInt32*)(pwC + s.m_dwIdx + 5) - (UInt32)(0x520043) | *(UInt32*)(pwC + s.m_dwIdx + 7) - (UInt32)(0x540049) | *(UInt32*)(pwC + s.m_dwIdx + 9) - (UInt32)(0x520045) | *(UInt32*)(pwC + s.m_dwIdx + 11) - (UInt32)(0x4f0049) | *(UInt32*)(pwC + s.m_dwIdx + 13) - (UInt32)(0x2d004e) | *(UInt32*)(pwC + s.m_dwIdx + 15) - (UInt32)(0x440049)) == (UInt32)(0) && s.bIsEndOfName(17))
				{
					s.m_dwIdx += 17;
// Process attributes
					s.SkipAttributes();
					// get the numeric value
					obj.m_VAR_CRITERION_ID = s.GetUInt32();
					// Set directly on the field, matching what the property setter does, so a
					// value of 0 read from input still counts as present.
					obj.m_VAR_CRITERION_IDSpecified = true;
					s.Ensure(19);
					// Match tag name token
					pwC = (char*)s.m_aw;
					if ((*(UInt32*)(pwC + s.m_dwIdx) - (UInt32)(0x2f003c) | *(UInt32*)(pwC + s.m_dwIdx + 2) - (UInt32)(0x410056) | *(UInt32*)(pwC + s.m_dwIdx + 4) - (UInt32)(0x2d0052) | *(UInt32*)(pwC + s.m_dwIdx + 6) - (UInt32)(0x520043) | *(UInt32*)(pwC + s.m_dwIdx + 8) - (UInt32)(0x540049) | *(UInt32*)(pwC + s.m_dwIdx + 10) - (UInt32)(0x520045) | *(UInt32*)(pwC + s.m_dwIdx + 12) - (UInt32)(0x4f0049) | *(UInt32*)(pwC + s.m_dwIdx + 14) - (UInt32)(0x2d004e) | *(UInt32*)(pwC + s.m_dwIdx + 16) - (UInt32)(0x440049)) != (UInt32)(0))
					{
						s.SkipUnknownElements("VAR-CRITERION-ID");
					}
					s.m_dwIdx += 18;
// Off the end of the element. Now skip the ">" of the end tag.
					if (((char*)s.m_aw)[s.m_dwIdx] == '>')
					{
						s.m_dwIdx += 1;
					}
					else
					{
						s.CloseTag();
					}
					s.SkipWhitespace();
				}
				// The final pop returns the tag stack to the depth it had before the child section
				// began.
				s.m_nTOS -= 1;
			}
			// The object is returned even when optional children are missing; this method's own
			// checks reject only a missing or duplicate ID and a missing SHORT-NAME.
			return obj;
		}
	}
}
