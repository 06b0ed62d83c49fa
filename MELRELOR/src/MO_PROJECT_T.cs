/*
 * Writes a project object as XML and reads one back from a character scanner. ToXml emits the
 * attributes and then every child in a fixed order, from SHORT-NAME through
 * CUSTOMER-INTERFACE-PROJECT. The static FromXml walks the same order, so whatever ToXml writes is
 * laid out the way FromXml expects to meet it. FromXml matches each element name by comparing raw
 * buffer contents at the scanner's index rather than reading a name token. While it looks for each
 * child it pushes that child's name on the scanner's tag stack and pops it afterwards.
 * Reference-typed children are first resolved to a concrete class through GetXmlType, and that
 * class's FromXml then builds the child.
 */
using System;
using System.Collections.Generic;
using System.Text;
using XmlHelper;


namespace MELRELOR
{
    /// <summary>
    /// Uses the fields declared in MO_CONFIGURABLE_COLLECTION_T and its bases and adds three lists.
    /// For every list, null means no such child was present: FromXml creates a list only when it
    /// meets the first matching element, and ToXml skips any list that is null.
    /// </summary>
    public class MO_PROJECT_T : MO_CONFIGURABLE_COLLECTION_T
	{
		// List/elements
		protected List<MO_DATA_VARIANT_CONFIG_T> m_DATA_VARIANT_CONFIG;
		/// <summary>
		/// Holds the DATA-VARIANT children. It is parsed only after all DATA-VARIANT-CONFIG
		/// children, and its items are read through MO_DATA_VARIANT_T.FromXml directly, without a
		/// type lookup.
		/// </summary>
		protected List<MO_DATA_VARIANT_T> m_DATA_VARIANT;
		/// <summary>
		/// Declared as DDX_REF_T, but FromXml may fill it with any class from its type chain,
		/// chosen by the xsi:type that GetXmlType reports for each element.
		/// </summary>
		protected List<DDX_REF_T> m_CUSTOMER_INTERFACE_PROJECT;

        /// <summary>
        /// The properties hand out and accept the list objects themselves. A caller that edits a
        /// returned list changes what the next ToXml writes, and assigning null drops that element
        /// group from the output.
        /// </summary>
        public List<MO_DATA_VARIANT_CONFIG_T> DATA_VARIANT_CONFIG { get => m_DATA_VARIANT_CONFIG; set => m_DATA_VARIANT_CONFIG = value; }
        public List<MO_DATA_VARIANT_T> DATA_VARIANT { get => m_DATA_VARIANT; set => m_DATA_VARIANT = value; }
        public List<DDX_REF_T> CUSTOMER_INTERFACE_PROJECT { get => m_CUSTOMER_INTERFACE_PROJECT; set => m_CUSTOMER_INTERFACE_PROJECT = value; }

        // Methods

        internal override void ToXml(XmlStreamWriter sbXml, String sTag, String sType)
        {
			// Reserves buffer room before the InternalAppend calls that write the start tag. The
			// size is a fixed allowance plus the tag length, plus eight per character of UUID and
			// ID. For example, a 7-character tag, a null UUID and a 4-character ID give
			// 5+7+8+30+9+30+8+0+6+32+12+12 = 159. sTag must not be null, because its Length is
			// read here and again for the closing tag.
			sbXml.Ensure((uint)(5 + sTag.Length + 8 + 30 + 9 + 30 + 8 + ((m_UUID == null) ? 0 : m_UUID.Length*8) + 6 + ((m_ID == null) ? 0 : m_ID.Length*8) + 12 + 12));

			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);

            // The xsi:type attribute is written only when the caller's declared slot type is
            // something other than this class. The reader of that slot then knows to build a
            // MO_PROJECT_T rather than the declared type.
            if(sType != "MO_PROJECT_T")
			{
				sbXml.InternalAppend(" xsi:type=\"MO_PROJECT_T\"");
			}

			// DDID is a numeric value guarded by a Specified flag. FromXml sets that flag when it
			// reads the attribute, so a round trip keeps an absent DDID absent.
			if(m_DDIDSpecified)
			{
				sbXml.InternalAppend(" DDID=\"");
				sbXml.InternalAppend(m_DDID);
				sbXml.InternalAppend('"');
			}

			// DDVID follows the same flag rule as DDID.
			if(m_DDVIDSpecified)
			{
				sbXml.InternalAppend(" DDVID=\"");
				sbXml.InternalAppend(m_DDVID);
				sbXml.InternalAppend('"');
			}
			// UUID is written only when non-null and goes through EncodeAppend, as the other
			// string values do. The numeric DDID and DDVID are appended directly.
			if(m_UUID != null)
			{
				sbXml.InternalAppend(" UUID=\"");
				sbXml.EncodeAppend(m_UUID);
				sbXml.InternalAppend('"');
			}
			// ID is written on every call, whatever its value, because FromXml throws when the ID
			// attribute is missing. The start tag is then closed with a line break.
			sbXml.InternalAppend(" ID=\""); sbXml.EncodeAppend(m_ID); sbXml.InternalAppend('"');sbXml.InternalAppend('>', '\r', '\n');

			// SHORT-NAME is skipped here when null, yet FromXml throws ElementNotOptional when it
			// is absent. An object without one writes output that this class cannot read back.
			if(m_SHORT_NAME != null)
			{
				m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
			}

			// Every list child is written in list order, and null entries inside a list are passed
			// over silently, not written as empty elements.
			if(m_LONG_NAME != null)
			{
				foreach(LONG_NAME item in m_LONG_NAME)
				{
					if(item != null)
					{
						item.ToXml(sbXml, "LONG-NAME");
					}
				}
			}

			if(m_DESC != null)
			{
				foreach(DESC item in m_DESC)
				{
					if(item != null)
					{
						item.ToXml(sbXml, "DESC");
					}
				}
			}

			// STA is passed DDX_REF_T as its slot type, the same default that FromXml gives
			// GetXmlType. STA, CBY, UBY and PRE_STA share this pattern of optional single
			// references.
			if(m_STA != null)
			{
			    m_STA.ToXml(sbXml, "STA", "DDX_REF_T");
			}
			// VER and REV are plain integers, so they are written on every call with no null test.
			// FromXml likewise demands both and throws ElementNotOptional if either is absent.
			sbXml.Append("<VER>"); sbXml.Append(m_VER); sbXml.Append("</VER>\r\n");
			sbXml.Append("<REV>"); sbXml.Append(m_REV); sbXml.Append("</REV>\r\n");
			if(m_CBY != null)
			{
			    m_CBY.ToXml(sbXml, "CBY", "DDX_REF_T");
			}
			// CTM and UTM are strings escaped through EncodeAppend. On the reading side they come
			// back through GetString.
			if(m_CTM != null)
			{
				sbXml.Append("<CTM>"); sbXml.EncodeAppend(m_CTM); sbXml.Append("</CTM>\r\n");
			}

			if(m_UBY != null)
			{
			    m_UBY.ToXml(sbXml, "UBY", "DDX_REF_T");
			}
			if(m_UTM != null)
			{
				sbXml.Append("<UTM>"); sbXml.EncodeAppend(m_UTM); sbXml.Append("</UTM>\r\n");
			}

			// The element name written here uses an underscore, and FromXml matches that same
			// underscore spelling.
			if(m_PRE_STA != null)
			{
			    m_PRE_STA.ToXml(sbXml, "PRE_STA", "DDX_REF_T");
			}

			// REM entries are multilingual string objects, and each one writes its own element
			// under the REM tag.
			if(m_REM != null)
			{
				foreach(DDX_ML_STRING_T item in m_REM)
				{
					if(item != null)
					{
                        item.ToXml(sbXml, "REM");
					}
				}
			}

			// ASAM-SDGS is a single optional child; FromXml stores at most one of them.
			if(m_ASAM_SDGS != null)
			{
				m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
			}

			// CT items are written with MO_CT_T as their slot type, which matches FromXml reading
			// each CT with MO_CT_T.FromXml.
			if (m_CT != null)
			{
				foreach (MO_CT_T item in m_CT)
				{
			        if (item != null)
					{
			            item.ToXml(sbXml, "CT", "MO_CT_T");
					}
				}
			}

			// VAR is an integer, so m_VARSpecified decides whether it is written. FromXml sets
			// that flag whenever it reads a VAR element.
			if(m_VARSpecified)
			{
				sbXml.Append("<VAR>"); sbXml.Append(m_VAR); sbXml.Append("</VAR>\r\n");
			}

			// LINE, LEVEL and REQUESTOR are optional strings, each written only when non-null.
			if(m_LINE != null)
			{
				sbXml.Append("<LINE>"); sbXml.EncodeAppend(m_LINE); sbXml.Append("</LINE>\r\n");
			}

			if(m_LEVEL != null)
			{
				sbXml.Append("<LEVEL>"); sbXml.EncodeAppend(m_LEVEL); sbXml.Append("</LEVEL>\r\n");
			}

			if(m_REQUESTOR != null)
			{
				sbXml.Append("<REQUESTOR>"); sbXml.EncodeAppend(m_REQUESTOR); sbXml.Append("</REQUESTOR>\r\n");
			}

			// The next four lists hold references that may be subclasses. Each is written under
			// its own element name with DDX_REF_T as the slot type.
			if (m_CHANGE_REQUEST != null)
			{
				foreach (DDX_REF_T item in m_CHANGE_REQUEST)
				{
			        if (item != null)
					{
			            item.ToXml(sbXml, "CHANGE-REQUEST", "DDX_REF_T");
					}
				}
			}

			if (m_CONTAINER != null)
			{
				foreach (DDX_REF_T item in m_CONTAINER)
				{
			        if (item != null)
					{
			            item.ToXml(sbXml, "CONTAINER", "DDX_REF_T");
					}
				}
			}

			if (m_COMPOSITION != null)
			{
				foreach (DDX_REF_T item in m_COMPOSITION)
				{
			        if (item != null)
					{
			            item.ToXml(sbXml, "COMPOSITION", "DDX_REF_T");
					}
				}
			}

			if (m_CONFIG_PACKAGE != null)
			{
				foreach (DDX_REF_T item in m_CONFIG_PACKAGE)
				{
			        if (item != null)
					{
			            item.ToXml(sbXml, "CONFIG-PACKAGE", "DDX_REF_T");
					}
				}
			}

			// The slot type passed here is the hyphenated XML type name, not the C# class name.
			// This follows the spelling the reader's GetXmlType comparisons use.
			if (m_CONFIGURATION != null)
			{
				foreach (MO_CONFIGURATION_VALUE_T item in m_CONFIGURATION)
				{
			        if (item != null)
					{
			            item.ToXml(sbXml, "CONFIGURATION", "MO_CONFIGURATION-VALUE_T");
					}
				}
			}

            // These three groups belong to this class and come last. FromXml reads them in this
            // same order after CONFIGURATION.
            if (m_DATA_VARIANT_CONFIG != null)
			{
				foreach (MO_DATA_VARIANT_CONFIG_T item in m_DATA_VARIANT_CONFIG)
				{
			        if (item != null)
					{
			            item.ToXml(sbXml, "DATA-VARIANT-CONFIG", "MO_DATA-VARIANT-CONFIG_T");
					}
				}
			}

			if (m_DATA_VARIANT != null)
			{
				foreach (MO_DATA_VARIANT_T item in m_DATA_VARIANT)
				{
			        if (item != null)
					{
			            item.ToXml(sbXml, "DATA-VARIANT", "MO_DATA-VARIANT_T");
					}
				}
			}

			if (m_CUSTOMER_INTERFACE_PROJECT != null)
			{
				foreach (DDX_REF_T item in m_CUSTOMER_INTERFACE_PROJECT)
				{
			        if (item != null)
					{
			            item.ToXml(sbXml, "CUSTOMER-INTERFACE-PROJECT", "DDX_REF_T");
					}
				}
			}


			// The closing tag needs 5 plus the tag length. For a 7-character tag that is 12,
			// covering the slash, the brackets and the line break.
			sbXml.Ensure((uint)(5 + sTag.Length));
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}



		/// <summary>
		/// Parses the attributes and children of one start tag into a new MO_PROJECT_T. The scanner
		/// must stand just past the element name, since attribute parsing begins at once. On
		/// return, bScanEndTag is true when the element had content and the caller still has to
		/// consume its closing tag. It is false when the start tag closed the element itself.
		/// </summary>
		internal static unsafe MO_PROJECT_T FromXml(XmlScanner s, out Boolean bScanEndTag)
		{
			// Every field not matched below keeps its default: null for references and lists,
			// false for the Specified flags.
			MO_PROJECT_T t = new MO_PROJECT_T();

			// Handle attributes
			Boolean bDDID = false;
			// These flags record which attributes have already been seen, so a repeated attribute
			// throws AttributeAlreadyDefined instead of overwriting the earlier value.
			Boolean bDDVID = false;
			Boolean bUUID = false;
			Boolean bID = false;
			// Each pass skips whitespace and tries the four known attribute names at the current
			// index. It stops only on the end of the start tag, and any other attribute is
			// skipped.
			for(;;)
			{
				s.SkipWhitespace();
				// Makes the scanner provide enough characters for the widest comparison below, the
				// one that reads six characters for DDVID=.
				s.Ensure(6);
				// The name of the attribute under test is stored on the scanner before each test.
				// It is reset to null once the loop ends.
				s.m_sCurAttr = "DDID";
				// The match includes the equals sign directly after the name. A space before the
				// equals sign, or a longer name that starts the same way, fails every test and
				// falls through to SkipAttribute.
				if(s.m_aw[s.m_dwIdx] == 0x44 &&
				   (((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) == 0x00440044 &&
				   (((UInt32*)(s.m_aw + s.m_dwIdx + 2))[0]) == 0x00440049 &&
				   s.m_aw[s.m_dwIdx + 4] == 0x3d)
				{
					// Steps past the four-letter name and the equals sign, so GetAttrUInt64 starts
					// at the quoted value.
					s.m_dwIdx += 5;
					if(bDDID)
					{
						throw new XmlScanException(Error.AttributeAlreadyDefined, "DDID");
					}
					// The Specified flag is set together with the value, which is what lets ToXml
					// later tell an explicit zero from an absent attribute.
					t.m_DDID = s.GetAttrUInt64();
					t.m_DDIDSpecified = true;
					bDDID = true;
					continue;
				}
				s.m_sCurAttr = "DDVID";
				// DDVID is tested only after DDID has failed. The equals-sign check keeps DDID=
				// from matching here, and the final comparison checks the last name character and
				// the equals sign together.
				if(s.m_aw[s.m_dwIdx] == 0x44 &&
				   (((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) == 0x00440044 &&
				   (((UInt32*)(s.m_aw + s.m_dwIdx + 2))[0]) == 0x00490056 &&
				   (((UInt32*)(s.m_aw + s.m_dwIdx + 4))[0]) == 0x003d0044)
				{
					s.m_dwIdx += 6;
					if(bDDVID)
					{
						throw new XmlScanException(Error.AttributeAlreadyDefined, "DDVID");
					}
					t.m_DDVID = s.GetAttrUInt64();
					t.m_DDVIDSpecified = true;
					bDDVID = true;
					continue;
				}
				s.m_sCurAttr = "UUID";
				// UUID is kept as text through GetAttrString and is not checked for any format.
				if(s.m_aw[s.m_dwIdx] == 0x55 &&
				   (((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) == 0x00550055 &&
				   (((UInt32*)(s.m_aw + s.m_dwIdx + 2))[0]) == 0x00440049 &&
				   s.m_aw[s.m_dwIdx + 4] == 0x3d)
				{
					s.m_dwIdx += 5;
					if(bUUID)
					{
						throw new XmlScanException(Error.AttributeAlreadyDefined, "UUID");
					}
					t.m_UUID = s.GetAttrString();
					bUUID = true;
					continue;
				}
				s.m_sCurAttr = "ID";
				// ID is the shortest name, only two characters and the equals sign. Because
				// SkipWhitespace leaves the index at the start of an attribute name, names such as
				// UUID or DDID cannot reach this test partway through.
				if((((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) == 0x00440049 && s.m_aw[s.m_dwIdx + 2] == 0x3d)
				{
					s.m_dwIdx += 3;
					if(bID)
					{
						throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
					}
					t.m_ID = s.GetAttrString();
					bID = true;
					continue;
				}
				// Ends the loop at either a plain end of tag or the two-character self-closing
				// form. The index is left pointing at it for the code below.
				if(s.m_aw[s.m_dwIdx] == 0x3e || (s.m_aw[s.m_dwIdx] == 0x2f && s.m_aw[s.m_dwIdx + 1] == 0x3e))
				{
					break;
				}
				// Skips an attribute with any other name, so unknown attributes are tolerated and
				// ignored.
				s.SkipAttribute();
			}
			s.m_sCurAttr = null;
			// ID is the only required attribute. DDID, DDVID and UUID may all be absent.
			if(!bID)
			{
				throw new XmlScanException(Error.MissingAttributeInClass, "MO_PROJECT_T");
			}

			// Scan '>'
			bScanEndTag = true;
			// A plain end of tag means content follows and the closing tag is still to come. Any
			// other form goes to bCloseTag, whose result decides whether the children below are
			// parsed at all.
			if (s.m_aw[s.m_dwIdx] == '>')
			{
				++s.m_dwIdx;
			}
			else
			{
				bScanEndTag = s.bCloseTag();
			}
			// Whitespace between the start tag and the first child is skipped here, and after
			// every child further down.
			s.SkipWhitespace();

			/*
			 * MO_PROJECT_T
			 */
			if(bScanEndTag)
			{
				// Each child slot pushes its name on the scanner's tag stack and pops it when
				// done, so the name on top is always the one being looked for. The blocks run
				// strictly in order, and each looks only at the current index. An element out of
				// sequence is therefore never matched by its own block.
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
				s.Ensure(12);
	            // SHORT-NAME must be the first child: the start bracket, the name and
	            // bIsEndOfName(11) must all hold. Otherwise the else branch throws
	            // ElementNotOptional.
	            if (
                    s.m_aw[s.m_dwIdx] == 0x3c && 
                    s.m_aw[s.m_dwIdx + 3] == 0x4f && 
                    (((UInt32*)(s.m_aw + s.m_dwIdx + 1))[0]) == 0x00480053 &&
				    (((UInt32*)(s.m_aw + s.m_dwIdx + 3))[0]) == 0x0052004f &&
				    (((UInt32*)(s.m_aw + s.m_dwIdx + 5))[0]) == 0x002d0054 &&
				    (((UInt32*)(s.m_aw + s.m_dwIdx + 7))[0]) == 0x0041004e &&
				    (((UInt32*)(s.m_aw + s.m_dwIdx + 9))[0]) == 0x0045004d &&
				    s.bIsEndOfName(11))
				{
		            // Skips the bracket and the 10-letter name. SHORT_NAME.FromXml then parses
		            // that child's attributes and content, and reports whether a closing tag
		            // follows.
		            s.m_dwIdx += 11;
					Boolean bScan_SHORT_NAME;
					t.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bScan_SHORT_NAME);
					// When the child has a closing tag, the code checks that the text at the index
					// is the slash form of the same name. If it is not, SkipUnknownElements
					// consumes foreign content first, and then the bracket, slash and name are
					// skipped.
					if(bScan_SHORT_NAME)
					{
						s.Ensure(13);
						if (
			                (((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) != 0x002f003c ||
			                (((UInt32*)(s.m_aw + s.m_dwIdx + 2))[0]) != 0x00480053 ||
				            (((UInt32*)(s.m_aw + s.m_dwIdx + 4))[0]) != 0x0052004f ||
				            (((UInt32*)(s.m_aw + s.m_dwIdx + 6))[0]) != 0x002d0054 ||
				            (((UInt32*)(s.m_aw + s.m_dwIdx + 8))[0]) != 0x0041004e ||
				            (((UInt32*)(s.m_aw + s.m_dwIdx + 10))[0]) != 0x0045004d)
						{
							s.SkipUnknownElements("SHORT-NAME");
						}
						// Advances past the two-character opener and the 10-letter name. A
						// single-character test then either steps over the terminator or hands the
						// rest of the closing tag to CloseTag.
						s.m_dwIdx += 12;
						if (s.m_aw[s.m_dwIdx] == 0x3e)
						{
							++s.m_dwIdx;
						}
						else
						{
							s.CloseTag();
						}
						s.SkipWhitespace();
					}
					else
					{
						// A false result means the child closed itself, so there is no closing tag
						// to read and only the whitespace is skipped.
						s.SkipWhitespace();
					}
				}
			    else
				{
			        throw new XmlScanException(Error.ElementNotOptional, "SHORT-NAME");
				}
				s.m_nTOS--;

				// LONG-NAME may repeat, or be absent. The loop adds one parsed item per matching
				// start tag and breaks at the first element with another name.
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
				while(true)
				{
					s.Ensure(11);
		            if (
                        s.m_aw[s.m_dwIdx] == 0x3c && 
                        s.m_aw[s.m_dwIdx + 3] == 0x4e && 
                        (((UInt32*)(s.m_aw + s.m_dwIdx + 1))[0]) == 0x004f004c &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 3))[0]) == 0x0047004e &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 5))[0]) == 0x004e002d &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 7))[0]) == 0x004d0041 &&
					    s.m_aw[s.m_dwIdx + 9] == 0x45 &&
					    s.bIsEndOfName(10))
					{
			            s.m_dwIdx += 10;
						// The list is created only on the first match, so an element with no
						// LONG-NAME children leaves the field null.
						if(t.m_LONG_NAME == null)
						{
			                t.m_LONG_NAME = new List<LONG_NAME>();
						}
						Boolean bScan_LONG_NAME;
						t.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bScan_LONG_NAME));
						if(bScan_LONG_NAME)
						{
							s.Ensure(12);
							if (
				                (((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) != 0x002f003c ||
				                (((UInt32*)(s.m_aw + s.m_dwIdx + 2))[0]) != 0x004f004c ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 4))[0]) != 0x0047004e ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 6))[0]) != 0x004e002d ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 8))[0]) != 0x004d0041 ||
					            s.m_aw[s.m_dwIdx + 10] != 0x45)
							{
								s.SkipUnknownElements("LONG-NAME");
							}
							// Closing-tag arithmetic: the slash form is one character longer than
							// the opening match, so this skip is 11 where the start tag needed 10.
							s.m_dwIdx += 11;
							if (s.m_aw[s.m_dwIdx] == 0x3e)
							{
								++s.m_dwIdx;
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
						continue;
					}
					break;
				}
				// TrimExcess shrinks the list's capacity to its count once no more items can be
				// added.
				if(t.m_LONG_NAME != null)
				{
					t.m_LONG_NAME.TrimExcess();
				}
				s.m_nTOS--;

				s.m_nTOS++;
				// DESC follows the same repeated pattern as LONG-NAME: zero or more entries, each
				// parsed by DESC.FromXml.
				s.m_asTagStack[s.m_nTOS] = "DESC";
				while(true)
				{
					s.Ensure(6);
		            if (
                        s.m_aw[s.m_dwIdx] == 0x3c && 
                        s.m_aw[s.m_dwIdx + 3] == 0x53 && 
                        (((UInt32*)(s.m_aw + s.m_dwIdx + 1))[0]) == 0x00450044 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 3))[0]) == 0x00430053 &&
					    s.bIsEndOfName(5))
					{
			            s.m_dwIdx += 5;
						if(t.m_DESC == null)
						{
			                t.m_DESC = new List<DESC>();
						}
						Boolean bScan_DESC;
						t.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bScan_DESC));
						if(bScan_DESC)
						{
							s.Ensure(7);
							if (
				                (((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) != 0x002f003c ||
				                (((UInt32*)(s.m_aw + s.m_dwIdx + 2))[0]) != 0x00450044 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 4))[0]) != 0x00430053)
							{
								s.SkipUnknownElements("DESC");
							}
							s.m_dwIdx += 6;
							if (s.m_aw[s.m_dwIdx] == 0x3e)
							{
								++s.m_dwIdx;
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
						continue;
					}
					break;
				}
				if(t.m_DESC != null)
				{
					t.m_DESC.TrimExcess();
				}
				s.m_nTOS--;

				s.m_nTOS++;
				// STA is required. After the name is matched, its concrete class depends on an
				// xsi:type attribute rather than on the element name.
				s.m_asTagStack[s.m_nTOS] = "STA";
				s.Ensure(5);
    		    if (
                    s.m_aw[s.m_dwIdx] == 0x3c && 
                    s.m_aw[s.m_dwIdx + 3] == 0x41 &&
                    (((UInt32*)(s.m_aw + s.m_dwIdx + 1))[0]) == 0x00540053 &&
				    s.bIsEndOfName(4))
				{
		            s.m_dwIdx += 4;
					Boolean bScan_STA = true;
					// GetXmlType is given DDX_REF_T as the type to use when no xsi:type is
					// present, along with the list of names accepted for this slot. The chain
					// below then calls the FromXml of the matching class.
					String strXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					if(strXmlType == "DDX_REF_T")
					{
					    t.m_STA = DDX_REF_T.FromXml(s, out bScan_STA);
					}
					else if(strXmlType == "MO_CT_T")
					{
					    t.m_STA = MO_CT_T.FromXml(s, out bScan_STA);
					}
					else if(strXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
					{
					    t.m_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScan_STA);
					}
					else if(strXmlType == "MO_ACTION-MEMBER-T")
					{
					    t.m_STA = MO_ACTION_MEMBER_T.FromXml(s, out bScan_STA);
					}
					else if(strXmlType == "MO_CNT-ELEM-REF_T")
					{
					    t.m_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bScan_STA);
					}
					else if(strXmlType == "MO_CIP-CONFIGURATION_T")
					{
					    t.m_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bScan_STA);
					}
					else if(strXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
					{
					    t.m_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScan_STA);
					}
					else if(strXmlType == "MO_DATA-VARIANT-CONFIG_T")
					{
					    t.m_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScan_STA);
					}
					else if(strXmlType == "MO_DATA-VARIANT_T")
					{
					    t.m_STA = MO_DATA_VARIANT_T.FromXml(s, out bScan_STA);
					}
					else if(strXmlType == "MO_CRITERION-VALUE_T")
					{
					    t.m_STA = MO_CRITERION_VALUE_T.FromXml(s, out bScan_STA);
					}
					else if(strXmlType == "MO_ENUM-TYPE-REF_T")
					{
					    t.m_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bScan_STA);
					}
					else if(strXmlType == "CONNECTION-POINT-REF_T")
					{
					    t.m_STA = CONNECTION_POINT_REF_T.FromXml(s, out bScan_STA);
					}
					else if(strXmlType == "RASTER-SETUP_T")
					{
					    t.m_STA = RASTER_SETUP_T.FromXml(s, out bScan_STA);
					}
					// bScan_STA starts as true, so a type name missing from the chain leaves m_STA
					// unassigned and still goes on to scan the closing tag.
					if(bScan_STA == true)
					{
						s.Ensure(6);
						if ((((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) != 0x002f003c ||
							(((UInt32*)(s.m_aw + s.m_dwIdx + 2))[0]) != 0x00540053 ||
							s.m_aw[s.m_dwIdx + 4] != 0x41)
						{
							s.SkipUnknownElements("STA");
						}
						s.m_dwIdx += 5;
						if (s.m_aw[s.m_dwIdx] == 0x3e)
						{
							++s.m_dwIdx;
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
			        // A missing STA stops parsing with ElementNotOptional, as a missing
			        // SHORT-NAME, VER or REV does.
			        throw new XmlScanException(Error.ElementNotOptional, "STA");
				}
				s.m_nTOS--;

				s.m_nTOS++;
				// VER is a leaf: SkipAttributes drops any attributes on it, GetInt32 reads its
				// text, and the closing tag is checked the same way as for the complex children.
				s.m_asTagStack[s.m_nTOS] = "VER";
				s.Ensure(5);
    		    if (
                    s.m_aw[s.m_dwIdx] == 0x3c && 
                    s.m_aw[s.m_dwIdx + 3] == 0x52 && 
                    (((UInt32*)(s.m_aw + s.m_dwIdx + 1))[0]) == 0x00450056 &&
				    s.bIsEndOfName(4))
				{
		            s.m_dwIdx += 4;
		            s.SkipAttributes();
					t.m_VER = s.GetInt32();
					s.Ensure(6);
					if ((((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) != 0x002f003c ||
						(((UInt32*)(s.m_aw + s.m_dwIdx + 2))[0]) != 0x00450056 ||
						s.m_aw[s.m_dwIdx + 4] != 0x52)
					{
						s.SkipUnknownElements("VER");
					}
					s.m_dwIdx += 5;
					if (s.m_aw[s.m_dwIdx] == 0x3e)
					{
						++s.m_dwIdx;
					}
					else
					{
						s.CloseTag();
					}
					s.SkipWhitespace();
				}
			    else
				{
			        throw new XmlScanException(Error.ElementNotOptional, "VER");
				}
				s.m_nTOS--;

				s.m_nTOS++;
				// REV mirrors VER and is also required.
				s.m_asTagStack[s.m_nTOS] = "REV";
				s.Ensure(5);
    		    if (
                    s.m_aw[s.m_dwIdx] == 0x3c && 
                    s.m_aw[s.m_dwIdx + 3] == 0x56 && 
                    (((UInt32*)(s.m_aw + s.m_dwIdx + 1))[0]) == 0x00450052 &&
				    s.bIsEndOfName(4))
				{
		            s.m_dwIdx += 4;
		            s.SkipAttributes();
					t.m_REV = s.GetInt32();
					s.Ensure(6);
					if ((((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) != 0x002f003c ||
						(((UInt32*)(s.m_aw + s.m_dwIdx + 2))[0]) != 0x00450052 ||
						s.m_aw[s.m_dwIdx + 4] != 0x56)
					{
						s.SkipUnknownElements("REV");
					}
					s.m_dwIdx += 5;
					if (s.m_aw[s.m_dwIdx] == 0x3e)
					{
						++s.m_dwIdx;
					}
					else
					{
						s.CloseTag();
					}
					s.SkipWhitespace();
				}
			    else
				{
			        throw new XmlScanException(Error.ElementNotOptional, "REV");
				}
				s.m_nTOS--;

				s.m_nTOS++;
				// CBY is optional: unlike STA, there is no else branch, so when the name does not
				// match, only the tag stack entry is pushed and popped. The type chain is the same
				// one used for STA.
				s.m_asTagStack[s.m_nTOS] = "CBY";
				s.Ensure(5);
    		    if (
                    s.m_aw[s.m_dwIdx] == 0x3c && 
                    s.m_aw[s.m_dwIdx + 3] == 0x59 && 
                    (((UInt32*)(s.m_aw + s.m_dwIdx + 1))[0]) == 0x00420043 &&
				    s.bIsEndOfName(4))
				{
		            s.m_dwIdx += 4;
					Boolean bScan_CBY = true;
					String strXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					if(strXmlType == "DDX_REF_T")
					{
					    t.m_CBY = DDX_REF_T.FromXml(s, out bScan_CBY);
					}
					else if(strXmlType == "MO_CT_T")
					{
					    t.m_CBY = MO_CT_T.FromXml(s, out bScan_CBY);
					}
					else if(strXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
					{
					    t.m_CBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScan_CBY);
					}
					else if(strXmlType == "MO_ACTION-MEMBER-T")
					{
					    t.m_CBY = MO_ACTION_MEMBER_T.FromXml(s, out bScan_CBY);
					}
					else if(strXmlType == "MO_CNT-ELEM-REF_T")
					{
					    t.m_CBY = MO_CNT_ELEM_REF_T.FromXml(s, out bScan_CBY);
					}
					else if(strXmlType == "MO_CIP-CONFIGURATION_T")
					{
					    t.m_CBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bScan_CBY);
					}
					else if(strXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
					{
					    t.m_CBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScan_CBY);
					}
					else if(strXmlType == "MO_DATA-VARIANT-CONFIG_T")
					{
					    t.m_CBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScan_CBY);
					}
					else if(strXmlType == "MO_DATA-VARIANT_T")
					{
					    t.m_CBY = MO_DATA_VARIANT_T.FromXml(s, out bScan_CBY);
					}
					else if(strXmlType == "MO_CRITERION-VALUE_T")
					{
					    t.m_CBY = MO_CRITERION_VALUE_T.FromXml(s, out bScan_CBY);
					}
					else if(strXmlType == "MO_ENUM-TYPE-REF_T")
					{
					    t.m_CBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bScan_CBY);
					}
					else if(strXmlType == "CONNECTION-POINT-REF_T")
					{
					    t.m_CBY = CONNECTION_POINT_REF_T.FromXml(s, out bScan_CBY);
					}
					else if(strXmlType == "RASTER-SETUP_T")
					{
					    t.m_CBY = RASTER_SETUP_T.FromXml(s, out bScan_CBY);
					}
					if(bScan_CBY == true)
					{
						s.Ensure(6);
						if ((((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) != 0x002f003c ||
							(((UInt32*)(s.m_aw + s.m_dwIdx + 2))[0]) != 0x00420043 ||
							s.m_aw[s.m_dwIdx + 4] != 0x59)
						{
							s.SkipUnknownElements("CBY");
						}
						s.m_dwIdx += 5;
						if (s.m_aw[s.m_dwIdx] == 0x3e)
						{
							++s.m_dwIdx;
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
				// CTM is an optional string leaf read with GetString. When absent, m_CTM stays
				// null and ToXml omits it.
				s.m_asTagStack[s.m_nTOS] = "CTM";
				s.Ensure(5);
    		    if (
                    s.m_aw[s.m_dwIdx] == 0x3c && 
                    s.m_aw[s.m_dwIdx + 3] == 0x4d && 
                    (((UInt32*)(s.m_aw + s.m_dwIdx + 1))[0]) == 0x00540043 &&
				    s.bIsEndOfName(4))
				{
		            s.m_dwIdx += 4;
		            s.SkipAttributes();
					t.m_CTM = s.GetString();
					s.Ensure(6);
					if ((((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) != 0x002f003c ||
						(((UInt32*)(s.m_aw + s.m_dwIdx + 2))[0]) != 0x00540043 ||
						s.m_aw[s.m_dwIdx + 4] != 0x4d)
					{
						s.SkipUnknownElements("CTM");
					}
					s.m_dwIdx += 5;
					if (s.m_aw[s.m_dwIdx] == 0x3e)
					{
						++s.m_dwIdx;
					}
					else
					{
						s.CloseTag();
					}
					s.SkipWhitespace();
				}

				s.m_nTOS--;

				s.m_nTOS++;
				// UBY repeats the CBY handling: optional, and resolved through the same type
				// chain.
				s.m_asTagStack[s.m_nTOS] = "UBY";
				s.Ensure(5);
    		    if (
                    s.m_aw[s.m_dwIdx] == 0x3c && 
                    s.m_aw[s.m_dwIdx + 3] == 0x59 && 
                    (((UInt32*)(s.m_aw + s.m_dwIdx + 1))[0]) == 0x00420055 &&
				    s.bIsEndOfName(4))
				{
		            s.m_dwIdx += 4;
					Boolean bScan_UBY = true;
					String strXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					if(strXmlType == "DDX_REF_T")
					{
					    t.m_UBY = DDX_REF_T.FromXml(s, out bScan_UBY);
					}
					else if(strXmlType == "MO_CT_T")
					{
					    t.m_UBY = MO_CT_T.FromXml(s, out bScan_UBY);
					}
					else if(strXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
					{
					    t.m_UBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScan_UBY);
					}
					else if(strXmlType == "MO_ACTION-MEMBER-T")
					{
					    t.m_UBY = MO_ACTION_MEMBER_T.FromXml(s, out bScan_UBY);
					}
					else if(strXmlType == "MO_CNT-ELEM-REF_T")
					{
					    t.m_UBY = MO_CNT_ELEM_REF_T.FromXml(s, out bScan_UBY);
					}
					else if(strXmlType == "MO_CIP-CONFIGURATION_T")
					{
					    t.m_UBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bScan_UBY);
					}
					else if(strXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
					{
					    t.m_UBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScan_UBY);
					}
					else if(strXmlType == "MO_DATA-VARIANT-CONFIG_T")
					{
					    t.m_UBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScan_UBY);
					}
					else if(strXmlType == "MO_DATA-VARIANT_T")
					{
					    t.m_UBY = MO_DATA_VARIANT_T.FromXml(s, out bScan_UBY);
					}
					else if(strXmlType == "MO_CRITERION-VALUE_T")
					{
					    t.m_UBY = MO_CRITERION_VALUE_T.FromXml(s, out bScan_UBY);
					}
					else if(strXmlType == "MO_ENUM-TYPE-REF_T")
					{
					    t.m_UBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bScan_UBY);
					}
					else if(strXmlType == "CONNECTION-POINT-REF_T")
					{
					    t.m_UBY = CONNECTION_POINT_REF_T.FromXml(s, out bScan_UBY);
					}
					else if(strXmlType == "RASTER-SETUP_T")
					{
					    t.m_UBY = RASTER_SETUP_T.FromXml(s, out bScan_UBY);
					}
					if(bScan_UBY == true)
					{
						s.Ensure(6);
						if ((((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) != 0x002f003c ||
							(((UInt32*)(s.m_aw + s.m_dwIdx + 2))[0]) != 0x00420055 ||
							s.m_aw[s.m_dwIdx + 4] != 0x59)
						{
							s.SkipUnknownElements("UBY");
						}
						s.m_dwIdx += 5;
						if (s.m_aw[s.m_dwIdx] == 0x3e)
						{
							++s.m_dwIdx;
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
				// UTM is the optional string counterpart of CTM.
				s.m_asTagStack[s.m_nTOS] = "UTM";
				s.Ensure(5);
    		    if (
                    s.m_aw[s.m_dwIdx] == 0x3c && 
                    s.m_aw[s.m_dwIdx + 3] == 0x4d && 
                    (((UInt32*)(s.m_aw + s.m_dwIdx + 1))[0]) == 0x00540055 &&
				    s.bIsEndOfName(4))
				{
		            s.m_dwIdx += 4;
		            s.SkipAttributes();
					t.m_UTM = s.GetString();
					s.Ensure(6);
					if ((((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) != 0x002f003c ||
						(((UInt32*)(s.m_aw + s.m_dwIdx + 2))[0]) != 0x00540055 ||
						s.m_aw[s.m_dwIdx + 4] != 0x4d)
					{
						s.SkipUnknownElements("UTM");
					}
					s.m_dwIdx += 5;
					if (s.m_aw[s.m_dwIdx] == 0x3e)
					{
						++s.m_dwIdx;
					}
					else
					{
						s.CloseTag();
					}
					s.SkipWhitespace();
				}

				s.m_nTOS--;

				s.m_nTOS++;
				// PRE_STA is matched with its underscore spelling over eight characters. It is
				// optional and uses the same reference type chain as STA.
				s.m_asTagStack[s.m_nTOS] = "PRE_STA";
				s.Ensure(9);
    		    if (
                    s.m_aw[s.m_dwIdx] == 0x3c && 
                    s.m_aw[s.m_dwIdx + 3] == 0x45 && 
                    (((UInt32*)(s.m_aw + s.m_dwIdx + 1))[0]) == 0x00520050 &&
				    (((UInt32*)(s.m_aw + s.m_dwIdx + 3))[0]) == 0x005f0045 &&
				    (((UInt32*)(s.m_aw + s.m_dwIdx + 5))[0]) == 0x00540053 &&
				    s.m_aw[s.m_dwIdx + 7] == 0x41 &&
				    s.bIsEndOfName(8))
				{
		            s.m_dwIdx += 8;
					Boolean bScan_PRE_STA = true;
					String strXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					if(strXmlType == "DDX_REF_T")
					{
					    t.m_PRE_STA = DDX_REF_T.FromXml(s, out bScan_PRE_STA);
					}
					else if(strXmlType == "MO_CT_T")
					{
					    t.m_PRE_STA = MO_CT_T.FromXml(s, out bScan_PRE_STA);
					}
					else if(strXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
					{
					    t.m_PRE_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScan_PRE_STA);
					}
					else if(strXmlType == "MO_ACTION-MEMBER-T")
					{
					    t.m_PRE_STA = MO_ACTION_MEMBER_T.FromXml(s, out bScan_PRE_STA);
					}
					else if(strXmlType == "MO_CNT-ELEM-REF_T")
					{
					    t.m_PRE_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bScan_PRE_STA);
					}
					else if(strXmlType == "MO_CIP-CONFIGURATION_T")
					{
					    t.m_PRE_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bScan_PRE_STA);
					}
					else if(strXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
					{
					    t.m_PRE_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScan_PRE_STA);
					}
					else if(strXmlType == "MO_DATA-VARIANT-CONFIG_T")
					{
					    t.m_PRE_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScan_PRE_STA);
					}
					else if(strXmlType == "MO_DATA-VARIANT_T")
					{
					    t.m_PRE_STA = MO_DATA_VARIANT_T.FromXml(s, out bScan_PRE_STA);
					}
					else if(strXmlType == "MO_CRITERION-VALUE_T")
					{
					    t.m_PRE_STA = MO_CRITERION_VALUE_T.FromXml(s, out bScan_PRE_STA);
					}
					else if(strXmlType == "MO_ENUM-TYPE-REF_T")
					{
					    t.m_PRE_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bScan_PRE_STA);
					}
					else if(strXmlType == "CONNECTION-POINT-REF_T")
					{
					    t.m_PRE_STA = CONNECTION_POINT_REF_T.FromXml(s, out bScan_PRE_STA);
					}
					else if(strXmlType == "RASTER-SETUP_T")
					{
					    t.m_PRE_STA = RASTER_SETUP_T.FromXml(s, out bScan_PRE_STA);
					}
					if(bScan_PRE_STA == true)
					{
						s.Ensure(10);
						if (
				            (((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) != 0x002f003c ||
				            (((UInt32*)(s.m_aw + s.m_dwIdx + 2))[0]) != 0x00520050 ||
					        (((UInt32*)(s.m_aw + s.m_dwIdx + 4))[0]) != 0x005f0045 ||
					        (((UInt32*)(s.m_aw + s.m_dwIdx + 6))[0]) != 0x00540053 ||
					        s.m_aw[s.m_dwIdx + 8] != 0x41)
						{
							s.SkipUnknownElements("PRE_STA");
						}
						s.m_dwIdx += 9;
						if (s.m_aw[s.m_dwIdx] == 0x3e)
						{
							++s.m_dwIdx;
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
				// REM may repeat. Each entry is a multilingual string parsed by
				// DDX_ML_STRING_T.FromXml and appended in document order.
				s.m_asTagStack[s.m_nTOS] = "REM";
				while(true)
				{
					s.Ensure(5);
		            if (
                        s.m_aw[s.m_dwIdx] == 0x3c && 
                        s.m_aw[s.m_dwIdx + 3] == 0x4d && 
                        (((UInt32*)(s.m_aw + s.m_dwIdx + 1))[0]) == 0x00450052 &&
					    s.bIsEndOfName(4))
					{
			            s.m_dwIdx += 4;
						if(t.m_REM == null)
						{
			                t.m_REM = new List<DDX_ML_STRING_T>();
						}
						Boolean bScan_REM;
						t.m_REM.Add(DDX_ML_STRING_T.FromXml(s, out bScan_REM));
						if(bScan_REM)
						{
							s.Ensure(6);
							if (
				                (((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) != 0x002f003c ||
				                (((UInt32*)(s.m_aw + s.m_dwIdx + 2))[0]) != 0x00450052 ||
					            s.m_aw[s.m_dwIdx + 4] != 0x4d)
							{
								s.SkipUnknownElements("REM");
							}
							s.m_dwIdx += 5;
							if (s.m_aw[s.m_dwIdx] == 0x3e)
							{
								++s.m_dwIdx;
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
						continue;
					}
					break;
				}
				if(t.m_REM != null)
				{
					t.m_REM.TrimExcess();
				}
				s.m_nTOS--;

				s.m_nTOS++;
				// ASAM-SDGS is optional and single: at most one is read, and a second one in a row
				// would not be matched here.
				s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
				s.Ensure(11);
    		    if (
                    s.m_aw[s.m_dwIdx] == 0x3c && 
                    s.m_aw[s.m_dwIdx + 3] == 0x41 && 
                    (((UInt32*)(s.m_aw + s.m_dwIdx + 1))[0]) == 0x00530041 &&
				    (((UInt32*)(s.m_aw + s.m_dwIdx + 3))[0]) == 0x004d0041 &&
				    (((UInt32*)(s.m_aw + s.m_dwIdx + 5))[0]) == 0x0053002d &&
				    (((UInt32*)(s.m_aw + s.m_dwIdx + 7))[0]) == 0x00470044 &&
				    s.m_aw[s.m_dwIdx + 9] == 0x53 &&
				    s.bIsEndOfName(10))
				{
		            s.m_dwIdx += 10;
					Boolean bScan_ASAM_SDGS;
					t.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bScan_ASAM_SDGS);
					if(bScan_ASAM_SDGS)
					{
						s.Ensure(12);
						if (
				            (((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) != 0x002f003c ||
				            (((UInt32*)(s.m_aw + s.m_dwIdx + 2))[0]) != 0x00530041 ||
					        (((UInt32*)(s.m_aw + s.m_dwIdx + 4))[0]) != 0x004d0041 ||
					        (((UInt32*)(s.m_aw + s.m_dwIdx + 6))[0]) != 0x0053002d ||
					        (((UInt32*)(s.m_aw + s.m_dwIdx + 8))[0]) != 0x00470044 ||
					        s.m_aw[s.m_dwIdx + 10] != 0x53)
						{
							s.SkipUnknownElements("ASAM-SDGS");
						}
						s.m_dwIdx += 11;
						if (s.m_aw[s.m_dwIdx] == 0x3e)
						{
							++s.m_dwIdx;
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
				// CT has a two-letter name, so only four characters are needed: the bracket, the
				// name, and the character after it for bIsEndOfName(3).
				s.m_asTagStack[s.m_nTOS] = "CT";
				while(true)
				{
					s.Ensure(4);
		            if (
                        s.m_aw[s.m_dwIdx] == 0x3c && 
                        (((UInt32*)(s.m_aw + s.m_dwIdx + 1))[0]) == 0x00540043 &&
					    s.bIsEndOfName(3))
					{
			            s.m_dwIdx += 3;
						if(t.m_CT == null)
						{
			                t.m_CT = new List<MO_CT_T>();
						}
						Boolean bScan_CT;
						t.m_CT.Add(MO_CT_T.FromXml(s, out bScan_CT));
						if(bScan_CT)
						{
							s.Ensure(5);
							if (
				                (((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) != 0x002f003c ||
				                (((UInt32*)(s.m_aw + s.m_dwIdx + 2))[0]) != 0x00540043)
							{
								s.SkipUnknownElements("CT");
							}
							s.m_dwIdx += 4;
							if (s.m_aw[s.m_dwIdx] == 0x3e)
							{
								++s.m_dwIdx;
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
						continue;
					}
					break;
				}
				if(t.m_CT != null)
				{
					t.m_CT.TrimExcess();
				}
				s.m_nTOS--;

				s.m_nTOS++;
				// VAR sets m_VARSpecified next to the value. When the element is absent, the flag
				// stays false and ToXml leaves VAR out.
				s.m_asTagStack[s.m_nTOS] = "VAR";
				s.Ensure(5);
    		    if (
                    s.m_aw[s.m_dwIdx] == 0x3c && 
                    s.m_aw[s.m_dwIdx + 3] == 0x52 && 
                    (((UInt32*)(s.m_aw + s.m_dwIdx + 1))[0]) == 0x00410056 &&
				    s.bIsEndOfName(4))
				{
		            s.m_dwIdx += 4;
		            s.SkipAttributes();
					t.m_VAR = s.GetInt32();
					t.m_VARSpecified = true;
					s.Ensure(6);
					if ((((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) != 0x002f003c ||
						(((UInt32*)(s.m_aw + s.m_dwIdx + 2))[0]) != 0x00410056 ||
						s.m_aw[s.m_dwIdx + 4] != 0x52)
					{
						s.SkipUnknownElements("VAR");
					}
					s.m_dwIdx += 5;
					if (s.m_aw[s.m_dwIdx] == 0x3e)
					{
						++s.m_dwIdx;
					}
					else
					{
						s.CloseTag();
					}
					s.SkipWhitespace();
				}

				s.m_nTOS--;

				s.m_nTOS++;
				// LINE, LEVEL and REQUESTOR come next as three optional string leaves, each read
				// with SkipAttributes and GetString.
				s.m_asTagStack[s.m_nTOS] = "LINE";
				s.Ensure(6);
    		    if (
                    s.m_aw[s.m_dwIdx] == 0x3c && 
                    s.m_aw[s.m_dwIdx + 3] == 0x4e && 
                    (((UInt32*)(s.m_aw + s.m_dwIdx + 1))[0]) == 0x0049004c &&
				    (((UInt32*)(s.m_aw + s.m_dwIdx + 3))[0]) == 0x0045004e &&
				    s.bIsEndOfName(5))
				{
		            s.m_dwIdx += 5;
		            s.SkipAttributes();
					t.m_LINE = s.GetString();
					s.Ensure(7);
					if ((((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) != 0x002f003c ||
						(((UInt32*)(s.m_aw + s.m_dwIdx + 2))[0]) != 0x0049004c ||
						(((UInt32*)(s.m_aw + s.m_dwIdx + 4))[0]) != 0x0045004e)
					{
						s.SkipUnknownElements("LINE");
					}
					s.m_dwIdx += 6;
					if (s.m_aw[s.m_dwIdx] == 0x3e)
					{
						++s.m_dwIdx;
					}
					else
					{
						s.CloseTag();
					}
					s.SkipWhitespace();
				}

				s.m_nTOS--;

				s.m_nTOS++;
				// LEVEL is matched with a pair comparison followed by a single-character
				// comparison, because its name has an odd length.
				s.m_asTagStack[s.m_nTOS] = "LEVEL";
				s.Ensure(7);
    		    if (
                    s.m_aw[s.m_dwIdx] == 0x3c && 
                    s.m_aw[s.m_dwIdx + 3] == 0x56 && 
                    (((UInt32*)(s.m_aw + s.m_dwIdx + 1))[0]) == 0x0045004c &&
				    (((UInt32*)(s.m_aw + s.m_dwIdx + 3))[0]) == 0x00450056 &&
				    s.m_aw[s.m_dwIdx + 5] == 0x4c &&
				    s.bIsEndOfName(6))
				{
		            s.m_dwIdx += 6;
		            s.SkipAttributes();
					t.m_LEVEL = s.GetString();
					s.Ensure(8);
					if ((((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) != 0x002f003c ||
						(((UInt32*)(s.m_aw + s.m_dwIdx + 2))[0]) != 0x0045004c ||
						(((UInt32*)(s.m_aw + s.m_dwIdx + 4))[0]) != 0x00450056 ||
						s.m_aw[s.m_dwIdx + 6] != 0x4c)
					{
						s.SkipUnknownElements("LEVEL");
					}
					s.m_dwIdx += 7;
					if (s.m_aw[s.m_dwIdx] == 0x3e)
					{
						++s.m_dwIdx;
					}
					else
					{
						s.CloseTag();
					}
					s.SkipWhitespace();
				}

		        s.m_nTOS--;

				s.m_nTOS++;
				// REQUESTOR needs 11 characters for the bracket and its nine letters, plus one for
				// the end-of-name test.
				s.m_asTagStack[s.m_nTOS] = "REQUESTOR";
				s.Ensure(11);
    		    if (
                    s.m_aw[s.m_dwIdx] == 0x3c && 
                    s.m_aw[s.m_dwIdx + 3] == 0x51 && 
                    (((UInt32*)(s.m_aw + s.m_dwIdx + 1))[0]) == 0x00450052 &&
				    (((UInt32*)(s.m_aw + s.m_dwIdx + 3))[0]) == 0x00550051 &&
				    (((UInt32*)(s.m_aw + s.m_dwIdx + 5))[0]) == 0x00530045 &&
				    (((UInt32*)(s.m_aw + s.m_dwIdx + 7))[0]) == 0x004f0054 &&
				    s.m_aw[s.m_dwIdx + 9] == 0x52 &&
				    s.bIsEndOfName(10))
				{
		            s.m_dwIdx += 10;
		            s.SkipAttributes();
					t.m_REQUESTOR = s.GetString();
					s.Ensure(12);
					if ((((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) != 0x002f003c ||
						(((UInt32*)(s.m_aw + s.m_dwIdx + 2))[0]) != 0x00450052 ||
						(((UInt32*)(s.m_aw + s.m_dwIdx + 4))[0]) != 0x00550051 ||
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 6))[0]) != 0x00530045 ||
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 8))[0]) != 0x004f0054 ||
					    s.m_aw[s.m_dwIdx + 10] != 0x52)
					{
						s.SkipUnknownElements("REQUESTOR");
					}
					s.m_dwIdx += 11;
					if (s.m_aw[s.m_dwIdx] == 0x3e)
					{
						++s.m_dwIdx;
					}
					else
					{
						s.CloseTag();
					}
					s.SkipWhitespace();
				}

				s.m_nTOS--;

				s.m_nTOS++;
				// CHANGE-REQUEST may repeat. Its type chain is longer than the one for STA and
				// also accepts the IF-ELEM-REF, CONFIGURATION-VALUE and CONTAINER-SPECIFIC-VALUE
				// classes.
				s.m_asTagStack[s.m_nTOS] = "CHANGE-REQUEST";
				while(true)
				{
					s.Ensure(16);
		            if (
                        s.m_aw[s.m_dwIdx] == 0x3c && 
                        s.m_aw[s.m_dwIdx + 3] == 0x41 && 
                        (((UInt32*)(s.m_aw + s.m_dwIdx + 1))[0]) == 0x00480043 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 3))[0]) == 0x004e0041 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 5))[0]) == 0x00450047 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 7))[0]) == 0x0052002d &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 9))[0]) == 0x00510045 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 11))[0]) == 0x00450055 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 13))[0]) == 0x00540053 &&
					    s.bIsEndOfName(15))
					{
			            s.m_dwIdx += 15;
						if(t.m_CHANGE_REQUEST == null)
						{
					        t.m_CHANGE_REQUEST = new List<DDX_REF_T>();
						}
						// The flag starts true, and Add runs only inside a matched branch. A type
						// name outside the chain adds nothing to the list but still scans the
						// closing tag.
						Boolean bScan_CHANGE_REQUEST = true;
						String strXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
						if(strXmlType == "DDX_REF_T")
						{
							t.m_CHANGE_REQUEST.Add(DDX_REF_T.FromXml(s, out bScan_CHANGE_REQUEST));
						}
						else if(strXmlType == "MO_CT_T")
						{
							t.m_CHANGE_REQUEST.Add(MO_CT_T.FromXml(s, out bScan_CHANGE_REQUEST));
						}
						else if(strXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
						{
							t.m_CHANGE_REQUEST.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScan_CHANGE_REQUEST));
						}
						else if(strXmlType == "MO_ACTION-MEMBER-T")
						{
							t.m_CHANGE_REQUEST.Add(MO_ACTION_MEMBER_T.FromXml(s, out bScan_CHANGE_REQUEST));
						}
						else if(strXmlType == "MO_CNT-ELEM-REF_T")
						{
							t.m_CHANGE_REQUEST.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bScan_CHANGE_REQUEST));
						}
						else if(strXmlType == "MO_IF-ELEM-REF_T")
						{
							t.m_CHANGE_REQUEST.Add(MO_IF_ELEM_REF_T.FromXml(s, out bScan_CHANGE_REQUEST));
						}
						else if(strXmlType == "MO_CIP-CONFIGURATION_T")
						{
							t.m_CHANGE_REQUEST.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bScan_CHANGE_REQUEST));
						}
						else if(strXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
						{
							t.m_CHANGE_REQUEST.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScan_CHANGE_REQUEST));
						}
						else if(strXmlType == "MO_CONFIGURATION-VALUE_T")
						{
							t.m_CHANGE_REQUEST.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bScan_CHANGE_REQUEST));
						}
						else if(strXmlType == "MO_CONTAINER-SPECIFIC-VALUE_T")
						{
							t.m_CHANGE_REQUEST.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScan_CHANGE_REQUEST));
						}
						else if(strXmlType == "MO_DATA-VARIANT-CONFIG_T")
						{
							t.m_CHANGE_REQUEST.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScan_CHANGE_REQUEST));
						}
						else if(strXmlType == "MO_DATA-VARIANT_T")
						{
							t.m_CHANGE_REQUEST.Add(MO_DATA_VARIANT_T.FromXml(s, out bScan_CHANGE_REQUEST));
						}
						else if(strXmlType == "MO_CRITERION-VALUE_T")
						{
							t.m_CHANGE_REQUEST.Add(MO_CRITERION_VALUE_T.FromXml(s, out bScan_CHANGE_REQUEST));
						}
						else if(strXmlType == "MO_ENUM-TYPE-REF_T")
						{
							t.m_CHANGE_REQUEST.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bScan_CHANGE_REQUEST));
						}
						else if(strXmlType == "CONNECTION-POINT-REF_T")
						{
							t.m_CHANGE_REQUEST.Add(CONNECTION_POINT_REF_T.FromXml(s, out bScan_CHANGE_REQUEST));
						}
						else if(strXmlType == "RASTER-SETUP_T")
						{
							t.m_CHANGE_REQUEST.Add(RASTER_SETUP_T.FromXml(s, out bScan_CHANGE_REQUEST));
						}
						if(bScan_CHANGE_REQUEST == true)
						{
							s.Ensure(17);
							if (
				                (((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) != 0x002f003c ||
				                (((UInt32*)(s.m_aw + s.m_dwIdx + 2))[0]) != 0x00480043 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 4))[0]) != 0x004e0041 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 6))[0]) != 0x00450047 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 8))[0]) != 0x0052002d ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 10))[0]) != 0x00510045 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 12))[0]) != 0x00450055 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 14))[0]) != 0x00540053)
							{
								s.SkipUnknownElements("CHANGE-REQUEST");
							}
							s.m_dwIdx += 16;
							if (s.m_aw[s.m_dwIdx] == 0x3e)
							{
								++s.m_dwIdx;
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
						continue;
					}
					break;
				}
				if(t.m_CHANGE_REQUEST != null)
				{
					t.m_CHANGE_REQUEST.TrimExcess();
				}
				s.m_nTOS--;

				s.m_nTOS++;
				// CONTAINER is a repeated reference list read with the same extended type chain as
				// CHANGE-REQUEST.
				s.m_asTagStack[s.m_nTOS] = "CONTAINER";
				while(true)
				{
					s.Ensure(11);
		            if (
                        s.m_aw[s.m_dwIdx] == 0x3c && 
                        s.m_aw[s.m_dwIdx + 3] == 0x4e && 
                        (((UInt32*)(s.m_aw + s.m_dwIdx + 1))[0]) == 0x004f0043 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 3))[0]) == 0x0054004e &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 5))[0]) == 0x00490041 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 7))[0]) == 0x0045004e &&
					    s.m_aw[s.m_dwIdx + 9] == 0x52 &&
					    s.bIsEndOfName(10))
					{
			            s.m_dwIdx += 10;
						if(t.m_CONTAINER == null)
						{
					        t.m_CONTAINER = new List<DDX_REF_T>();
						}
						Boolean bScan_CONTAINER = true;
						String strXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
						if(strXmlType == "DDX_REF_T")
						{
							t.m_CONTAINER.Add(DDX_REF_T.FromXml(s, out bScan_CONTAINER));
						}
						else if(strXmlType == "MO_CT_T")
						{
							t.m_CONTAINER.Add(MO_CT_T.FromXml(s, out bScan_CONTAINER));
						}
						else if(strXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
						{
							t.m_CONTAINER.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScan_CONTAINER));
						}
						else if(strXmlType == "MO_ACTION-MEMBER-T")
						{
							t.m_CONTAINER.Add(MO_ACTION_MEMBER_T.FromXml(s, out bScan_CONTAINER));
						}
						else if(strXmlType == "MO_CNT-ELEM-REF_T")
						{
							t.m_CONTAINER.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bScan_CONTAINER));
						}
						else if(strXmlType == "MO_IF-ELEM-REF_T")
						{
							t.m_CONTAINER.Add(MO_IF_ELEM_REF_T.FromXml(s, out bScan_CONTAINER));
						}
						else if(strXmlType == "MO_CIP-CONFIGURATION_T")
						{
							t.m_CONTAINER.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bScan_CONTAINER));
						}
						else if(strXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
						{
							t.m_CONTAINER.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScan_CONTAINER));
						}
						else if(strXmlType == "MO_CONFIGURATION-VALUE_T")
						{
							t.m_CONTAINER.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bScan_CONTAINER));
						}
						else if(strXmlType == "MO_CONTAINER-SPECIFIC-VALUE_T")
						{
							t.m_CONTAINER.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScan_CONTAINER));
						}
						else if(strXmlType == "MO_DATA-VARIANT-CONFIG_T")
						{
							t.m_CONTAINER.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScan_CONTAINER));
						}
						else if(strXmlType == "MO_DATA-VARIANT_T")
						{
							t.m_CONTAINER.Add(MO_DATA_VARIANT_T.FromXml(s, out bScan_CONTAINER));
						}
						else if(strXmlType == "MO_CRITERION-VALUE_T")
						{
							t.m_CONTAINER.Add(MO_CRITERION_VALUE_T.FromXml(s, out bScan_CONTAINER));
						}
						else if(strXmlType == "MO_ENUM-TYPE-REF_T")
						{
							t.m_CONTAINER.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bScan_CONTAINER));
						}
						else if(strXmlType == "CONNECTION-POINT-REF_T")
						{
							t.m_CONTAINER.Add(CONNECTION_POINT_REF_T.FromXml(s, out bScan_CONTAINER));
						}
						else if(strXmlType == "RASTER-SETUP_T")
						{
							t.m_CONTAINER.Add(RASTER_SETUP_T.FromXml(s, out bScan_CONTAINER));
						}
						if(bScan_CONTAINER == true)
						{
							s.Ensure(12);
							if (
				                (((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) != 0x002f003c ||
				                (((UInt32*)(s.m_aw + s.m_dwIdx + 2))[0]) != 0x004f0043 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 4))[0]) != 0x0054004e ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 6))[0]) != 0x00490041 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 8))[0]) != 0x0045004e ||
					            s.m_aw[s.m_dwIdx + 10] != 0x52)
							{
								s.SkipUnknownElements("CONTAINER");
							}
							s.m_dwIdx += 11;
							if (s.m_aw[s.m_dwIdx] == 0x3e)
							{
								++s.m_dwIdx;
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
						continue;
					}
					break;
				}
				if(t.m_CONTAINER != null)
				{
					t.m_CONTAINER.TrimExcess();
				}
				s.m_nTOS--;

				s.m_nTOS++;
				// COMPOSITION needs 13 characters: the bracket, the 11-letter name, and one for
				// bIsEndOfName(12).
				s.m_asTagStack[s.m_nTOS] = "COMPOSITION";
				while(true)
				{
					s.Ensure(13);
		            if (
                        s.m_aw[s.m_dwIdx] == 0x3c && 
                        s.m_aw[s.m_dwIdx + 3] == 0x4d && 
                        (((UInt32*)(s.m_aw + s.m_dwIdx + 1))[0]) == 0x004f0043 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 3))[0]) == 0x0050004d &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 5))[0]) == 0x0053004f &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 7))[0]) == 0x00540049 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 9))[0]) == 0x004f0049 &&
					    s.m_aw[s.m_dwIdx + 11] == 0x4e &&
					    s.bIsEndOfName(12))
					{
			            s.m_dwIdx += 12;
						if(t.m_COMPOSITION == null)
						{
					        t.m_COMPOSITION = new List<DDX_REF_T>();
						}
						Boolean bScan_COMPOSITION = true;
						String strXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
						if(strXmlType == "DDX_REF_T")
						{
							t.m_COMPOSITION.Add(DDX_REF_T.FromXml(s, out bScan_COMPOSITION));
						}
						else if(strXmlType == "MO_CT_T")
						{
							t.m_COMPOSITION.Add(MO_CT_T.FromXml(s, out bScan_COMPOSITION));
						}
						else if(strXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
						{
							t.m_COMPOSITION.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScan_COMPOSITION));
						}
						else if(strXmlType == "MO_ACTION-MEMBER-T")
						{
							t.m_COMPOSITION.Add(MO_ACTION_MEMBER_T.FromXml(s, out bScan_COMPOSITION));
						}
						else if(strXmlType == "MO_CNT-ELEM-REF_T")
						{
							t.m_COMPOSITION.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bScan_COMPOSITION));
						}
						else if(strXmlType == "MO_IF-ELEM-REF_T")
						{
							t.m_COMPOSITION.Add(MO_IF_ELEM_REF_T.FromXml(s, out bScan_COMPOSITION));
						}
						else if(strXmlType == "MO_CIP-CONFIGURATION_T")
						{
							t.m_COMPOSITION.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bScan_COMPOSITION));
						}
						else if(strXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
						{
							t.m_COMPOSITION.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScan_COMPOSITION));
						}
						else if(strXmlType == "MO_CONFIGURATION-VALUE_T")
						{
							t.m_COMPOSITION.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bScan_COMPOSITION));
						}
						else if(strXmlType == "MO_CONTAINER-SPECIFIC-VALUE_T")
						{
							t.m_COMPOSITION.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScan_COMPOSITION));
						}
						else if(strXmlType == "MO_DATA-VARIANT-CONFIG_T")
						{
							t.m_COMPOSITION.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScan_COMPOSITION));
						}
						else if(strXmlType == "MO_DATA-VARIANT_T")
						{
							t.m_COMPOSITION.Add(MO_DATA_VARIANT_T.FromXml(s, out bScan_COMPOSITION));
						}
						else if(strXmlType == "MO_CRITERION-VALUE_T")
						{
							t.m_COMPOSITION.Add(MO_CRITERION_VALUE_T.FromXml(s, out bScan_COMPOSITION));
						}
						else if(strXmlType == "MO_ENUM-TYPE-REF_T")
						{
							t.m_COMPOSITION.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bScan_COMPOSITION));
						}
						else if(strXmlType == "CONNECTION-POINT-REF_T")
						{
							t.m_COMPOSITION.Add(CONNECTION_POINT_REF_T.FromXml(s, out bScan_COMPOSITION));
						}
						else if(strXmlType == "RASTER-SETUP_T")
						{
							t.m_COMPOSITION.Add(RASTER_SETUP_T.FromXml(s, out bScan_COMPOSITION));
						}
						if(bScan_COMPOSITION == true)
						{
							s.Ensure(14);
							if (
				                (((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) != 0x002f003c ||
				                (((UInt32*)(s.m_aw + s.m_dwIdx + 2))[0]) != 0x004f0043 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 4))[0]) != 0x0050004d ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 6))[0]) != 0x0053004f ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 8))[0]) != 0x00540049 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 10))[0]) != 0x004f0049 ||
					            s.m_aw[s.m_dwIdx + 12] != 0x4e)
							{
								s.SkipUnknownElements("COMPOSITION");
							}
							s.m_dwIdx += 13;
							if (s.m_aw[s.m_dwIdx] == 0x3e)
							{
								++s.m_dwIdx;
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
						continue;
					}
					break;
				}
				if(t.m_COMPOSITION != null)
				{
					t.m_COMPOSITION.TrimExcess();
				}
				s.m_nTOS--;

				s.m_nTOS++;
				// CONFIG-PACKAGE is another repeated reference list. Its 14-letter name plus the
				// bracket gives the 15-character skip.
				s.m_asTagStack[s.m_nTOS] = "CONFIG-PACKAGE";
				while(true)
				{
					s.Ensure(16);
		            if (
                        s.m_aw[s.m_dwIdx] == 0x3c && 
                        s.m_aw[s.m_dwIdx + 3] == 0x4e && 
                        (((UInt32*)(s.m_aw + s.m_dwIdx + 1))[0]) == 0x004f0043 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 3))[0]) == 0x0046004e &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 5))[0]) == 0x00470049 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 7))[0]) == 0x0050002d &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 9))[0]) == 0x00430041 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 11))[0]) == 0x0041004b &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 13))[0]) == 0x00450047 &&
					    s.bIsEndOfName(15))
					{
			            s.m_dwIdx += 15;
						if(t.m_CONFIG_PACKAGE == null)
						{
					        t.m_CONFIG_PACKAGE = new List<DDX_REF_T>();
						}
						Boolean bScan_CONFIG_PACKAGE = true;
						String strXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
						if(strXmlType == "DDX_REF_T")
						{
							t.m_CONFIG_PACKAGE.Add(DDX_REF_T.FromXml(s, out bScan_CONFIG_PACKAGE));
						}
						else if(strXmlType == "MO_CT_T")
						{
							t.m_CONFIG_PACKAGE.Add(MO_CT_T.FromXml(s, out bScan_CONFIG_PACKAGE));
						}
						else if(strXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
						{
							t.m_CONFIG_PACKAGE.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScan_CONFIG_PACKAGE));
						}
						else if(strXmlType == "MO_ACTION-MEMBER-T")
						{
							t.m_CONFIG_PACKAGE.Add(MO_ACTION_MEMBER_T.FromXml(s, out bScan_CONFIG_PACKAGE));
						}
						else if(strXmlType == "MO_CNT-ELEM-REF_T")
						{
							t.m_CONFIG_PACKAGE.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bScan_CONFIG_PACKAGE));
						}
						else if(strXmlType == "MO_IF-ELEM-REF_T")
						{
							t.m_CONFIG_PACKAGE.Add(MO_IF_ELEM_REF_T.FromXml(s, out bScan_CONFIG_PACKAGE));
						}
						else if(strXmlType == "MO_CIP-CONFIGURATION_T")
						{
							t.m_CONFIG_PACKAGE.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bScan_CONFIG_PACKAGE));
						}
						else if(strXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
						{
							t.m_CONFIG_PACKAGE.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScan_CONFIG_PACKAGE));
						}
						else if(strXmlType == "MO_CONFIGURATION-VALUE_T")
						{
							t.m_CONFIG_PACKAGE.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bScan_CONFIG_PACKAGE));
						}
						else if(strXmlType == "MO_CONTAINER-SPECIFIC-VALUE_T")
						{
							t.m_CONFIG_PACKAGE.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScan_CONFIG_PACKAGE));
						}
						else if(strXmlType == "MO_DATA-VARIANT-CONFIG_T")
						{
							t.m_CONFIG_PACKAGE.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScan_CONFIG_PACKAGE));
						}
						else if(strXmlType == "MO_DATA-VARIANT_T")
						{
							t.m_CONFIG_PACKAGE.Add(MO_DATA_VARIANT_T.FromXml(s, out bScan_CONFIG_PACKAGE));
						}
						else if(strXmlType == "MO_CRITERION-VALUE_T")
						{
							t.m_CONFIG_PACKAGE.Add(MO_CRITERION_VALUE_T.FromXml(s, out bScan_CONFIG_PACKAGE));
						}
						else if(strXmlType == "MO_ENUM-TYPE-REF_T")
						{
							t.m_CONFIG_PACKAGE.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bScan_CONFIG_PACKAGE));
						}
						else if(strXmlType == "CONNECTION-POINT-REF_T")
						{
							t.m_CONFIG_PACKAGE.Add(CONNECTION_POINT_REF_T.FromXml(s, out bScan_CONFIG_PACKAGE));
						}
						else if(strXmlType == "RASTER-SETUP_T")
						{
							t.m_CONFIG_PACKAGE.Add(RASTER_SETUP_T.FromXml(s, out bScan_CONFIG_PACKAGE));
						}
						if(bScan_CONFIG_PACKAGE == true)
						{
							s.Ensure(17);
							if (
				                (((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) != 0x002f003c ||
				                (((UInt32*)(s.m_aw + s.m_dwIdx + 2))[0]) != 0x004f0043 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 4))[0]) != 0x0046004e ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 6))[0]) != 0x00470049 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 8))[0]) != 0x0050002d ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 10))[0]) != 0x00430041 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 12))[0]) != 0x0041004b ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 14))[0]) != 0x00450047)
							{
								s.SkipUnknownElements("CONFIG-PACKAGE");
							}
							s.m_dwIdx += 16;
							if (s.m_aw[s.m_dwIdx] == 0x3e)
							{
								++s.m_dwIdx;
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
						continue;
					}
					break;
				}
				if(t.m_CONFIG_PACKAGE != null)
				{
					t.m_CONFIG_PACKAGE.TrimExcess();
				}
				s.m_nTOS--;

				s.m_nTOS++;
				// CONFIGURATION items are read with MO_CONFIGURATION_VALUE_T.FromXml directly,
				// with no xsi:type lookup, so every item here has that one class.
				s.m_asTagStack[s.m_nTOS] = "CONFIGURATION";
				while(true)
				{
					s.Ensure(15);
		            if (
                        s.m_aw[s.m_dwIdx] == 0x3c && 
                        s.m_aw[s.m_dwIdx + 3] == 0x4e && 
                        (((UInt32*)(s.m_aw + s.m_dwIdx + 1))[0]) == 0x004f0043 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 3))[0]) == 0x0046004e &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 5))[0]) == 0x00470049 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 7))[0]) == 0x00520055 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 9))[0]) == 0x00540041 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 11))[0]) == 0x004f0049 &&
					    s.m_aw[s.m_dwIdx + 13] == 0x4e &&
					    s.bIsEndOfName(14))
					{
			            s.m_dwIdx += 14;
						if(t.m_CONFIGURATION == null)
						{
			                t.m_CONFIGURATION = new List<MO_CONFIGURATION_VALUE_T>();
						}
						Boolean bScan_CONFIGURATION;
						t.m_CONFIGURATION.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bScan_CONFIGURATION));
						if(bScan_CONFIGURATION)
						{
							s.Ensure(16);
							if (
				                (((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) != 0x002f003c ||
				                (((UInt32*)(s.m_aw + s.m_dwIdx + 2))[0]) != 0x004f0043 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 4))[0]) != 0x0046004e ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 6))[0]) != 0x00470049 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 8))[0]) != 0x00520055 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 10))[0]) != 0x00540041 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 12))[0]) != 0x004f0049 ||
					            s.m_aw[s.m_dwIdx + 14] != 0x4e)
							{
								s.SkipUnknownElements("CONFIGURATION");
							}
							s.m_dwIdx += 15;
							if (s.m_aw[s.m_dwIdx] == 0x3e)
							{
								++s.m_dwIdx;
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
						continue;
					}
					break;
				}
				if(t.m_CONFIGURATION != null)
				{
					t.m_CONFIGURATION.TrimExcess();
				}
				s.m_nTOS--;

				s.m_nTOS++;
				// DATA-VARIANT-CONFIG comes before DATA-VARIANT, and the order matters because one
				// name begins with the other. Here the longer name is matched in full before any
				// item is read.
				s.m_asTagStack[s.m_nTOS] = "DATA-VARIANT-CONFIG";
				while(true)
				{
					s.Ensure(21);
		            if (
                        s.m_aw[s.m_dwIdx] == 0x3c && 
                        s.m_aw[s.m_dwIdx + 3] == 0x54 && 
                        (((UInt32*)(s.m_aw + s.m_dwIdx + 1))[0]) == 0x00410044 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 3))[0]) == 0x00410054 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 5))[0]) == 0x0056002d &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 7))[0]) == 0x00520041 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 9))[0]) == 0x00410049 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 11))[0]) == 0x0054004e &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 13))[0]) == 0x0043002d &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 15))[0]) == 0x004e004f &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 17))[0]) == 0x00490046 &&
					    s.m_aw[s.m_dwIdx + 19] == 0x47 &&
					    s.bIsEndOfName(20))
					{
			            s.m_dwIdx += 20;
						if(t.m_DATA_VARIANT_CONFIG == null)
						{
			                t.m_DATA_VARIANT_CONFIG = new List<MO_DATA_VARIANT_CONFIG_T>();
						}
						Boolean bScan_DATA_VARIANT_CONFIG;
						t.m_DATA_VARIANT_CONFIG.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScan_DATA_VARIANT_CONFIG));
						if(bScan_DATA_VARIANT_CONFIG)
						{
							s.Ensure(22);
							if (
				                (((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) != 0x002f003c ||
				                (((UInt32*)(s.m_aw + s.m_dwIdx + 2))[0]) != 0x00410044 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 4))[0]) != 0x00410054 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 6))[0]) != 0x0056002d ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 8))[0]) != 0x00520041 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 10))[0]) != 0x00410049 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 12))[0]) != 0x0054004e ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 14))[0]) != 0x0043002d ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 16))[0]) != 0x004e004f ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 18))[0]) != 0x00490046 ||
					            s.m_aw[s.m_dwIdx + 20] != 0x47)
							{
								s.SkipUnknownElements("DATA-VARIANT-CONFIG");
							}
							s.m_dwIdx += 21;
							if (s.m_aw[s.m_dwIdx] == 0x3e)
							{
								++s.m_dwIdx;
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
						continue;
					}
					break;
				}
				if(t.m_DATA_VARIANT_CONFIG != null)
				{
					t.m_DATA_VARIANT_CONFIG.TrimExcess();
				}
				s.m_nTOS--;

				s.m_nTOS++;
				// This start-tag comparison also holds for the first 13 characters of a
				// DATA-VARIANT-CONFIG tag. The bIsEndOfName(13) test is what keeps such a tag from
				// being taken as DATA-VARIANT.
				s.m_asTagStack[s.m_nTOS] = "DATA-VARIANT";
				while(true)
				{
					s.Ensure(14);
		            if (
                        s.m_aw[s.m_dwIdx] == 0x3c && 
                        s.m_aw[s.m_dwIdx + 3] == 0x54 && 
                        (((UInt32*)(s.m_aw + s.m_dwIdx + 1))[0]) == 0x00410044 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 3))[0]) == 0x00410054 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 5))[0]) == 0x0056002d &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 7))[0]) == 0x00520041 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 9))[0]) == 0x00410049 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 11))[0]) == 0x0054004e &&
					    s.bIsEndOfName(13))
					{
			            s.m_dwIdx += 13;
						if(t.m_DATA_VARIANT == null)
						{
			                t.m_DATA_VARIANT = new List<MO_DATA_VARIANT_T>();
						}
						Boolean bScan_DATA_VARIANT;
						t.m_DATA_VARIANT.Add(MO_DATA_VARIANT_T.FromXml(s, out bScan_DATA_VARIANT));
						if(bScan_DATA_VARIANT)
						{
							s.Ensure(15);
							if (
				                (((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) != 0x002f003c ||
				                (((UInt32*)(s.m_aw + s.m_dwIdx + 2))[0]) != 0x00410044 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 4))[0]) != 0x00410054 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 6))[0]) != 0x0056002d ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 8))[0]) != 0x00520041 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 10))[0]) != 0x00410049 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 12))[0]) != 0x0054004e)
							{
								s.SkipUnknownElements("DATA-VARIANT");
							}
							s.m_dwIdx += 14;
							if (s.m_aw[s.m_dwIdx] == 0x3e)
							{
								++s.m_dwIdx;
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
						continue;
					}
					break;
				}
				if(t.m_DATA_VARIANT != null)
				{
					t.m_DATA_VARIANT.TrimExcess();
				}
				s.m_nTOS--;

				s.m_nTOS++;
				// CUSTOMER-INTERFACE-PROJECT is the last child slot and the longest name. Its 26
				// letters plus the bracket give the skip of 27, and Ensure(28) adds room for the
				// end-of-name test.
				s.m_asTagStack[s.m_nTOS] = "CUSTOMER-INTERFACE-PROJECT";
				while(true)
				{
					s.Ensure(28);
		            if (
                        s.m_aw[s.m_dwIdx] == 0x3c && 
                        s.m_aw[s.m_dwIdx + 3] == 0x53 && 
                        (((UInt32*)(s.m_aw + s.m_dwIdx + 1))[0]) == 0x00550043 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 3))[0]) == 0x00540053 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 5))[0]) == 0x004d004f &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 7))[0]) == 0x00520045 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 9))[0]) == 0x0049002d &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 11))[0]) == 0x0054004e &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 13))[0]) == 0x00520045 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 15))[0]) == 0x00410046 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 17))[0]) == 0x00450043 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 19))[0]) == 0x0050002d &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 21))[0]) == 0x004f0052 &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 23))[0]) == 0x0045004a &&
					    (((UInt32*)(s.m_aw + s.m_dwIdx + 25))[0]) == 0x00540043 &&
					    s.bIsEndOfName(27))
					{
			            s.m_dwIdx += 27;
						if(t.m_CUSTOMER_INTERFACE_PROJECT == null)
						{
					        t.m_CUSTOMER_INTERFACE_PROJECT = new List<DDX_REF_T>();
						}
						Boolean bScan_CUSTOMER_INTERFACE_PROJECT = true;
						// The same extended type chain as CHANGE-REQUEST is used here, so each
						// reference in this list can be a different concrete class.
						String strXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
						if(strXmlType == "DDX_REF_T")
						{
							t.m_CUSTOMER_INTERFACE_PROJECT.Add(DDX_REF_T.FromXml(s, out bScan_CUSTOMER_INTERFACE_PROJECT));
						}
						else if(strXmlType == "MO_CT_T")
						{
							t.m_CUSTOMER_INTERFACE_PROJECT.Add(MO_CT_T.FromXml(s, out bScan_CUSTOMER_INTERFACE_PROJECT));
						}
						else if(strXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
						{
							t.m_CUSTOMER_INTERFACE_PROJECT.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScan_CUSTOMER_INTERFACE_PROJECT));
						}
						else if(strXmlType == "MO_ACTION-MEMBER-T")
						{
							t.m_CUSTOMER_INTERFACE_PROJECT.Add(MO_ACTION_MEMBER_T.FromXml(s, out bScan_CUSTOMER_INTERFACE_PROJECT));
						}
						else if(strXmlType == "MO_CNT-ELEM-REF_T")
						{
							t.m_CUSTOMER_INTERFACE_PROJECT.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bScan_CUSTOMER_INTERFACE_PROJECT));
						}
						else if(strXmlType == "MO_IF-ELEM-REF_T")
						{
							t.m_CUSTOMER_INTERFACE_PROJECT.Add(MO_IF_ELEM_REF_T.FromXml(s, out bScan_CUSTOMER_INTERFACE_PROJECT));
						}
						else if(strXmlType == "MO_CIP-CONFIGURATION_T")
						{
							t.m_CUSTOMER_INTERFACE_PROJECT.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bScan_CUSTOMER_INTERFACE_PROJECT));
						}
						else if(strXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
						{
							t.m_CUSTOMER_INTERFACE_PROJECT.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScan_CUSTOMER_INTERFACE_PROJECT));
						}
						else if(strXmlType == "MO_CONFIGURATION-VALUE_T")
						{
							t.m_CUSTOMER_INTERFACE_PROJECT.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bScan_CUSTOMER_INTERFACE_PROJECT));
						}
						else if(strXmlType == "MO_CONTAINER-SPECIFIC-VALUE_T")
						{
							t.m_CUSTOMER_INTERFACE_PROJECT.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScan_CUSTOMER_INTERFACE_PROJECT));
						}
						else if(strXmlType == "MO_DATA-VARIANT-CONFIG_T")
						{
							t.m_CUSTOMER_INTERFACE_PROJECT.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScan_CUSTOMER_INTERFACE_PROJECT));
						}
						else if(strXmlType == "MO_DATA-VARIANT_T")
						{
							t.m_CUSTOMER_INTERFACE_PROJECT.Add(MO_DATA_VARIANT_T.FromXml(s, out bScan_CUSTOMER_INTERFACE_PROJECT));
						}
						else if(strXmlType == "MO_CRITERION-VALUE_T")
						{
							t.m_CUSTOMER_INTERFACE_PROJECT.Add(MO_CRITERION_VALUE_T.FromXml(s, out bScan_CUSTOMER_INTERFACE_PROJECT));
						}
						else if(strXmlType == "MO_ENUM-TYPE-REF_T")
						{
							t.m_CUSTOMER_INTERFACE_PROJECT.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bScan_CUSTOMER_INTERFACE_PROJECT));
						}
						else if(strXmlType == "CONNECTION-POINT-REF_T")
						{
							t.m_CUSTOMER_INTERFACE_PROJECT.Add(CONNECTION_POINT_REF_T.FromXml(s, out bScan_CUSTOMER_INTERFACE_PROJECT));
						}
						else if(strXmlType == "RASTER-SETUP_T")
						{
							t.m_CUSTOMER_INTERFACE_PROJECT.Add(RASTER_SETUP_T.FromXml(s, out bScan_CUSTOMER_INTERFACE_PROJECT));
						}
						if(bScan_CUSTOMER_INTERFACE_PROJECT == true)
						{
							s.Ensure(29);
							if (
				                (((UInt32*)(s.m_aw + s.m_dwIdx + 0))[0]) != 0x002f003c ||
				                (((UInt32*)(s.m_aw + s.m_dwIdx + 2))[0]) != 0x00550043 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 4))[0]) != 0x00540053 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 6))[0]) != 0x004d004f ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 8))[0]) != 0x00520045 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 10))[0]) != 0x0049002d ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 12))[0]) != 0x0054004e ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 14))[0]) != 0x00520045 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 16))[0]) != 0x00410046 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 18))[0]) != 0x00450043 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 20))[0]) != 0x0050002d ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 22))[0]) != 0x004f0052 ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 24))[0]) != 0x0045004a ||
					            (((UInt32*)(s.m_aw + s.m_dwIdx + 26))[0]) != 0x00540043)
							{
								s.SkipUnknownElements("CUSTOMER-INTERFACE-PROJECT");
							}
							s.m_dwIdx += 28;
							if (s.m_aw[s.m_dwIdx] == 0x3e)
							{
								++s.m_dwIdx;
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
						continue;
					}
					break;
				}
				if(t.m_CUSTOMER_INTERFACE_PROJECT != null)
				{
					t.m_CUSTOMER_INTERFACE_PROJECT.TrimExcess();
				}
				s.m_nTOS--;
			}
			// The object is returned with only the elements matched in sequence filled in.
			// Anything left at the scanner index, such as an out-of-order child or the element's
			// own closing tag, is left for the caller, which bScanEndTag tells whether that
			// closing tag is still to come.
			return t;
		}
	}
}
