/*
 * Writes a CODE-SYNTAX_T element to XML and reads one back. The child elements go in a fixed
 * order: SHORT-NAME, then LONG-NAME items, DESC items, ASAM-SDGS and CHANGE-REQUEST items. ToXml
 * writes the start tag with its ID, lets each non-null child write itself, then closes the tag.
 * FromXml reads the attributes and then each child group in that same order, pushing the group's
 * tag name on the scanner's tag stack while it parses and popping it afterwards. Tag names are
 * matched two UTF-16 characters at a time through 32-bit reads, with the first character in the
 * low 16 bits.
 */
using System;
using System.Collections.Generic;

using XmlHelper;

namespace MELRELOR {
		/// <summary>
		/// Adds the CODE-SYNTAX_T element layout (ID attribute plus five child groups) on top of
		/// BASE_T.
		/// </summary>
		public class CODE_SYNTAX_T: BASE_T {

		internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType) {
			// Buffer size reserved for the start tag. The 5 covers '<', the closing quote, '>' and
			// CRLF, and 13+12 covers the 25 characters of the optional xsi:type text. The ID
			// length is multiplied by 8 to leave room for its encoded form. For example, an
			// 11-character tag and a 4-character ID give 5+11+6+32+13+12 = 79.
			int dwLen = 5
							+sTag.Length		// element tag
							+6							// string literal " ID=\"": 6
							+(null != m_ID ? m_ID.Length*8 : 0)
							+13
							+12;

			sbXml.Ensure((uint) dwLen);

			sbXml.InternalAppend('<');

			sbXml.InternalAppend(sTag);
			// The xsi:type attribute is written only when the slot's declared type differs from
			// this class, so a reader can tell the concrete type.
			if("CODE-SYNTAX_T" != sType) {
				sbXml.InternalAppend(" xsi:type=\"CODE-SYNTAX_T\"");
			}
			sbXml.InternalAppend(" ID=\"");
			// The ID goes through EncodeAppend instead of InternalAppend so that its characters
			// are escaped for an attribute value.
			sbXml.EncodeAppend(m_ID);
			sbXml.InternalAppend('\"');
			sbXml.InternalAppend('>', '\r', '\n');

 		// Children are written in the order FromXml expects them; null fields and null list
 		// entries are left out.
 		if (null != m_SHORT_NAME) {
			m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
		}

		if (null != m_LONG_NAME) {
			foreach (LONG_NAME ix in m_LONG_NAME) { 
				if (null != ix) {
					ix.ToXml(sbXml, "LONG-NAME");
				}
			}
		}

		if (null != m_DESC) {
			foreach (DESC ix in m_DESC) { 
				if (null != ix) {
					ix.ToXml(sbXml, "DESC");
				}
			}
		}

		if (null != m_ASAM_SDGS) {
			m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
		}

		if (null != m_CHANGE_REQUEST) {
			foreach (DDX_REF_T ix in m_CHANGE_REQUEST) { 
				if (null != ix) {
					// Passes the list's declared type so that each item's ToXml can compare it
					// with its own type, as this method does with sType.
					ix.ToXml(sbXml, "CHANGE-REQUEST", "DDX_REF_T");
				}
			}
		}

			// A fresh reservation is needed because the children may have used up the earlier one:
			// '<', '/', the tag, '>' and CRLF make 5 plus the tag length.
			sbXml.Ensure((uint) (5+sTag.Length));

			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}

		/// <summary>
		/// Expects the scanner to sit just past the element's tag name. bScanEndTag reports whether
		/// an end tag still follows; callers in this file only match "&lt;/NAME" when it is true.
		/// </summary>
		internal unsafe new static CODE_SYNTAX_T FromXml
		(XmlHelper.XmlScanner s, out bool bScanEndTag) {

			CODE_SYNTAX_T t = new CODE_SYNTAX_T();

			// handle attributes
			bool bID_defined = false;

			// Reads attributes until '>' or "/>". Ensure(3) lets the "ID" and '=' test read three
			// characters; unknown attributes are skipped.
			while(true) {
				s.SkipWhitespace();
				s.Ensure(3);
				s.m_sCurAttr = "ID";
				// Matches only the exact text ID= with nothing in between, so a name such as IDX=
				// falls through to SkipAttribute.
				if(
						((UInt32*)(s.m_aw+s.m_dwIdx))[0] == (((UInt32) 'I')|((UInt32) 'D')<<16)
						&& s.m_aw[s.m_dwIdx+2] == '=') {
					s.m_dwIdx+=3;
					// A second ID attribute is rejected instead of overwriting the first.
					if(bID_defined) {
						throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
					} else {
						t.m_ID = s.GetAttrString();
						bID_defined=true;
					}
				} else if((s.m_aw[s.m_dwIdx])=='>'
						|| ((s.m_aw[s.m_dwIdx])=='/' && (s.m_aw[s.m_dwIdx+1])=='>')) {
					break;
				} else {
					s.SkipAttribute();
				}
			}
			s.m_sCurAttr = null;

			// ID is required, so an element without it fails here, before any child is read.
			if(!bID_defined) {
				throw new XmlScanException(Error.MissingAttributeInClass, "CODE-SYNTAX_T");
			}

			//end-of attributes handling
			// '<*...' or '*.../>'
			//handle element close tag
			bScanEndTag = true;
			// After '>', content follows and bScanEndTag stays true; otherwise bCloseTag decides,
			// and when it returns false no children are parsed.
			if((s.m_aw[s.m_dwIdx])=='>') {
				s.m_dwIdx++;
			} else {
				bScanEndTag = s.bCloseTag();
			}

			s.SkipWhitespace();

			//handle subelements
			if(bScanEndTag) {
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "SHORT-NAME"; //element is mandatory		

				// Twelve characters: '<', the 10-letter name and one more for bIsEndOfName. Each
				// pair's difference is ORed in, so the result is zero only when all five pairs
				// match.
				s.Ensure(12);
				if(
				((((UInt32*)(s.m_aw+s.m_dwIdx+1))[0]-((((UInt32) 'S') | ((UInt32) 'H')<<16)))

					| (((UInt32*)(s.m_aw+s.m_dwIdx+3))[0]-((((UInt32) 'O') | ((UInt32) 'R')<<16)))

					| (((UInt32*)(s.m_aw+s.m_dwIdx+5))[0]-((((UInt32) 'T') | ((UInt32) '-')<<16)))

					| (((UInt32*)(s.m_aw+s.m_dwIdx+7))[0]-((((UInt32) 'N') | ((UInt32) 'A')<<16)))

					| (((UInt32*)(s.m_aw+s.m_dwIdx+9))[0]-((((UInt32) 'M') | ((UInt32) 'E')<<16))))

					 == 0

				&& s.m_aw[s.m_dwIdx]=='<' && s.bIsEndOfName(11)
				) {
					// Steps past "<SHORT-NAME" (11 characters) so that the child's FromXml starts
					// at its attributes.
					s.m_dwIdx += 11;

					bool bScanNextElem;
					t.m_SHORT_NAME = SHORT_NAME.FromXml(s, out bScanNextElem);

					if(bScanNextElem) {
						// Thirteen characters: "</SHORT-NAME" plus the following '>'. On a
						// mismatch, SkipUnknownElements moves past the extra content first.
						s.Ensure(13);

						if (
						((((UInt32*)(s.m_aw+s.m_dwIdx))[0]-((((UInt32) '<') | ((UInt32) '/')<<16)))

							| (((UInt32*)(s.m_aw+s.m_dwIdx+2))[0]-((((UInt32) 'S') | ((UInt32) 'H')<<16)))

							| (((UInt32*)(s.m_aw+s.m_dwIdx+4))[0]-((((UInt32) 'O') | ((UInt32) 'R')<<16)))

							| (((UInt32*)(s.m_aw+s.m_dwIdx+6))[0]-((((UInt32) 'T') | ((UInt32) '-')<<16)))

							| (((UInt32*)(s.m_aw+s.m_dwIdx+8))[0]-((((UInt32) 'N') | ((UInt32) 'A')<<16)))

							| (((UInt32*)(s.m_aw+s.m_dwIdx+10))[0]-((((UInt32) 'M') | ((UInt32) 'E')<<16))))

							!= 0
						) {
							s.SkipUnknownElements("SHORT-NAME");
						}

						// Steps over "</SHORT-NAME" (12 characters), leaving '>' or whatever
						// CloseTag handles.
						s.m_dwIdx+=12;
						//Ensure() might fail, so do this again
						if(s.m_aw[s.m_dwIdx] == '>') { 
							s.m_dwIdx++;
						} else {
							s.CloseTag();
						}
						s.SkipWhitespace();

					} else {
						s.SkipWhitespace();
					}

				} else {
					// SHORT-NAME is required, so any other next element stops parsing.
					throw new XmlScanException(Error.ElementNotOptional, "SHORT-NAME");
				}

				s.m_nTOS--;

	 		// parse all subelements lists
				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "LONG-NAME";

				// Collects consecutive LONG-NAME elements. The 9-letter name is four pairs plus a
				// single 'E' compared as one character. Ensure(11) is '<', the 9 letters and the
				// end-of-name check.
				while(true) {

					s.Ensure(11);
					if(
					s.m_aw[s.m_dwIdx]=='<'

					&& ((((UInt32*)(s.m_aw+s.m_dwIdx+1))[0]-((((UInt32) 'L') | ((UInt32) 'O')<<16)))

						| (((UInt32*)(s.m_aw+s.m_dwIdx+3))[0]-((((UInt32) 'N') | ((UInt32) 'G')<<16)))

						| (((UInt32*)(s.m_aw+s.m_dwIdx+5))[0]-((((UInt32) '-') | ((UInt32) 'N')<<16)))

						| (((UInt32*)(s.m_aw+s.m_dwIdx+7))[0]-((((UInt32) 'A') | ((UInt32) 'M')<<16)))

						| (((UInt32) s.m_aw[s.m_dwIdx+9])-((UInt32) 'E')))

						 == 0

					&& s.bIsEndOfName(10)
					) {
						s.m_dwIdx += 10;

						// The list is created only when an item appears, so an element with no
						// LONG-NAME keeps a null field and ToXml writes nothing for it.
						if (null == t.m_LONG_NAME) {
							t.m_LONG_NAME = new List<LONG_NAME>();
						}
						bool bScanNextElem;
						t.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bScanNextElem));

						if(bScanNextElem) {
							s.Ensure(12);

							if(((((UInt32*)(s.m_aw+s.m_dwIdx))[0]-((((UInt32) '<') | ((UInt32) '/')<<16)))

								| (((UInt32*)(s.m_aw+s.m_dwIdx+2))[0]-((((UInt32) 'L') | ((UInt32) 'O')<<16)))

								| (((UInt32*)(s.m_aw+s.m_dwIdx+4))[0]-((((UInt32) 'N') | ((UInt32) 'G')<<16)))

								| (((UInt32*)(s.m_aw+s.m_dwIdx+6))[0]-((((UInt32) '-') | ((UInt32) 'N')<<16)))

								| (((UInt32*)(s.m_aw+s.m_dwIdx+8))[0]-((((UInt32) 'A') | ((UInt32) 'M')<<16)))

								| (((UInt32) s.m_aw[s.m_dwIdx+10])-((UInt32) 'E')))
								!=0) {
								s.SkipUnknownElements("LONG-NAME");
							}

							s.m_dwIdx+=11;
							//Ensure() might fail, so do this again
							if(s.m_aw[s.m_dwIdx] == '>') { 
								s.m_dwIdx++;
							} else {
								s.CloseTag();
							}
							s.SkipWhitespace();
						} else {
							s.SkipWhitespace();
						}
					} else {
						break;
					}
				} // end of all valid subelements processing, unknown elements are skipped
				if(null != t.m_LONG_NAME) {
					// Releases spare list capacity once all items are read.
					t.m_LONG_NAME.TrimExcess();
				}
				s.m_nTOS--;

	 		// parse all subelements lists
				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "DESC";

				while(true) {

					// Six characters: '<', "DESC" and the end-of-name check.
					s.Ensure(6);
					if(
					s.m_aw[s.m_dwIdx]=='<'

					&& ((((UInt32*)(s.m_aw+s.m_dwIdx+1))[0]-((((UInt32) 'D') | ((UInt32) 'E')<<16)))

						| (((UInt32*)(s.m_aw+s.m_dwIdx+3))[0]-((((UInt32) 'S') | ((UInt32) 'C')<<16))))

						 == 0

					&& s.bIsEndOfName(5)
					) {
						s.m_dwIdx += 5;

						if (null == t.m_DESC) {
							t.m_DESC = new List<DESC>();
						}
						bool bScanNextElem;
						t.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bScanNextElem));

						if(bScanNextElem) {
							s.Ensure(7);

							if(((((UInt32*)(s.m_aw+s.m_dwIdx))[0]-((((UInt32) '<') | ((UInt32) '/')<<16)))

								| (((UInt32*)(s.m_aw+s.m_dwIdx+2))[0]-((((UInt32) 'D') | ((UInt32) 'E')<<16)))

								| (((UInt32*)(s.m_aw+s.m_dwIdx+4))[0]-((((UInt32) 'S') | ((UInt32) 'C')<<16))))

								!=0) {
								s.SkipUnknownElements("DESC");
							}

							s.m_dwIdx+=6;
							//Ensure() might fail, so do this again
							if(s.m_aw[s.m_dwIdx] == '>') { 
								s.m_dwIdx++;
							} else {
								s.CloseTag();
							}
							s.SkipWhitespace();
						} else {
							s.SkipWhitespace();
						}
					} else {
						break;
					}
				} // end of all valid subelements processing, unknown elements are skipped
				if(null != t.m_DESC) {
					t.m_DESC.TrimExcess();
				}
				s.m_nTOS--;

				// ASAM-SDGS is optional: if the next element is not ASAM-SDGS, the field stays
				// null and no error is raised.
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS"; //element is optional	

				s.Ensure(11);
				if(
				s.m_aw[s.m_dwIdx]=='<'

				&& ((((UInt32*)(s.m_aw+s.m_dwIdx+1))[0]-((((UInt32) 'A') | ((UInt32) 'S')<<16)))

					| (((UInt32*)(s.m_aw+s.m_dwIdx+3))[0]-((((UInt32) 'A') | ((UInt32) 'M')<<16)))

					| (((UInt32*)(s.m_aw+s.m_dwIdx+5))[0]-((((UInt32) '-') | ((UInt32) 'S')<<16)))

					| (((UInt32*)(s.m_aw+s.m_dwIdx+7))[0]-((((UInt32) 'D') | ((UInt32) 'G')<<16)))

					| (((UInt32) s.m_aw[s.m_dwIdx+9])-((UInt32) 'S')))

					 == 0

				&& s.bIsEndOfName(10)
				) {
					s.m_dwIdx += 10;

					bool bScanNextElem;
					t.m_ASAM_SDGS = ASAM_SDGS.FromXml(s, out bScanNextElem);

					if(bScanNextElem) {
						s.Ensure(12);

						if(((((UInt32*)(s.m_aw+s.m_dwIdx))[0]-((((UInt32) '<') | ((UInt32) '/')<<16)))

							| (((UInt32*)(s.m_aw+s.m_dwIdx+2))[0]-((((UInt32) 'A') | ((UInt32) 'S')<<16)))

							| (((UInt32*)(s.m_aw+s.m_dwIdx+4))[0]-((((UInt32) 'A') | ((UInt32) 'M')<<16)))

							| (((UInt32*)(s.m_aw+s.m_dwIdx+6))[0]-((((UInt32) '-') | ((UInt32) 'S')<<16)))

							| (((UInt32*)(s.m_aw+s.m_dwIdx+8))[0]-((((UInt32) 'D') | ((UInt32) 'G')<<16)))

							| (((UInt32) s.m_aw[s.m_dwIdx+10])-((UInt32) 'S')))

							!=0) {
							s.SkipUnknownElements("ASAM-SDGS");
						}

						s.m_dwIdx+=11;
						//Ensure() might fail, so do this again
						if(s.m_aw[s.m_dwIdx] == '>') { 
							s.m_dwIdx++;
						} else {
							s.CloseTag();
						}
						s.SkipWhitespace();
					} else {
						s.SkipWhitespace();
					}
				}
				s.m_nTOS--;

	 		// parse all subelements lists
				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "CHANGE-REQUEST";

				while(true) {

					// Sixteen characters: '<', the 14-letter "CHANGE-REQUEST" (seven pairs) and
					// the end-of-name check.
					s.Ensure(16);
					if(
					s.m_aw[s.m_dwIdx]=='<'

					&& ((((UInt32*)(s.m_aw+s.m_dwIdx+1))[0]-((((UInt32) 'C') | ((UInt32) 'H')<<16)))

						| (((UInt32*)(s.m_aw+s.m_dwIdx+3))[0]-((((UInt32) 'A') | ((UInt32) 'N')<<16)))

						| (((UInt32*)(s.m_aw+s.m_dwIdx+5))[0]-((((UInt32) 'G') | ((UInt32) 'E')<<16)))

						| (((UInt32*)(s.m_aw+s.m_dwIdx+7))[0]-((((UInt32) '-') | ((UInt32) 'R')<<16)))

						| (((UInt32*)(s.m_aw+s.m_dwIdx+9))[0]-((((UInt32) 'E') | ((UInt32) 'Q')<<16)))

						| (((UInt32*)(s.m_aw+s.m_dwIdx+11))[0]-((((UInt32) 'U') | ((UInt32) 'E')<<16)))

						| (((UInt32*)(s.m_aw+s.m_dwIdx+13))[0]-((((UInt32) 'S') | ((UInt32) 'T')<<16))))
						==0

					&& s.bIsEndOfName(15)
					) {
						s.m_dwIdx += 15;

						if (null == t.m_CHANGE_REQUEST) {
							t.m_CHANGE_REQUEST = new List<DDX_REF_T>();
						}
						// Starts as true so that it is assigned even when GetXmlType returns a
						// name that no branch handles. In that case no item is added, but the
						// end-tag handling below still runs.
						bool bScanNextElem = true;
						// Picks the concrete type, with "DDX_REF_T" as the default and
						// TypeArrays.aTypesDDX_REF_T as the allowed set. Each branch calls that
						// type's FromXml and stores the result as a DDX_REF_T.
						string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);

						if("DDX_REF_T" == sType) {
							t.m_CHANGE_REQUEST.Add(DDX_REF_T.FromXml(s, out bScanNextElem));
						} else if("MO_CT_T" == sType) {
							t.m_CHANGE_REQUEST.Add((DDX_REF_T)MO_CT_T.FromXml(s, out bScanNextElem));
						} else if("MO_STRUCT-INSTANCE-MEMBER-DATA_T" == sType) {
							t.m_CHANGE_REQUEST.Add((DDX_REF_T)MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanNextElem));
						} else if("MO_ACTION-MEMBER-T" == sType) {
							t.m_CHANGE_REQUEST.Add((DDX_REF_T)MO_ACTION_MEMBER_T.FromXml(s, out bScanNextElem));
						} else if("MO_CNT-ELEM-REF_T" == sType) {
							t.m_CHANGE_REQUEST.Add((DDX_REF_T)MO_CNT_ELEM_REF_T.FromXml(s, out bScanNextElem));
						} else if("MO_IF-ELEM-REF_T" == sType) {
							t.m_CHANGE_REQUEST.Add((DDX_REF_T)MO_IF_ELEM_REF_T.FromXml(s, out bScanNextElem));
						} else if("MO_CIP-CONFIGURATION_T" == sType) {
							t.m_CHANGE_REQUEST.Add((DDX_REF_T)MO_CIP_CONFIGURATION_T.FromXml(s, out bScanNextElem));
						} else if("MO_CONFIGURATION-BASE-VALUE_T" == sType) {
							t.m_CHANGE_REQUEST.Add((DDX_REF_T)MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanNextElem));
						} else if("MO_CONFIGURATION-VALUE_T" == sType) {
							t.m_CHANGE_REQUEST.Add((DDX_REF_T)MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanNextElem));
						} else if("MO_CONTAINER-SPECIFIC-VALUE_T" == sType) {
							t.m_CHANGE_REQUEST.Add((DDX_REF_T)MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanNextElem));
						} else if("MO_DATA-VARIANT-CONFIG_T" == sType) {
							t.m_CHANGE_REQUEST.Add((DDX_REF_T)MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanNextElem));
						} else if("MO_DATA-VARIANT_T" == sType) {
							t.m_CHANGE_REQUEST.Add((DDX_REF_T)MO_DATA_VARIANT_T.FromXml(s, out bScanNextElem));
						} else if("MO_CRITERION-VALUE_T" == sType) {
							t.m_CHANGE_REQUEST.Add((DDX_REF_T)MO_CRITERION_VALUE_T.FromXml(s, out bScanNextElem));
						} else if("MO_ENUM-TYPE-REF_T" == sType) {
							t.m_CHANGE_REQUEST.Add((DDX_REF_T)MO_ENUM_TYPE_REF_T.FromXml(s, out bScanNextElem));
						} else if("CONNECTION-POINT-REF_T" == sType) {
							t.m_CHANGE_REQUEST.Add((DDX_REF_T)CONNECTION_POINT_REF_T.FromXml(s, out bScanNextElem));
						} else if("RASTER-SETUP_T" == sType) {
							t.m_CHANGE_REQUEST.Add((DDX_REF_T)RASTER_SETUP_T.FromXml(s, out bScanNextElem));
						}

						if(bScanNextElem) {
							// Seventeen characters: "</CHANGE-REQUEST" plus '>'.
							s.Ensure(17);

							if(((((UInt32*)(s.m_aw+s.m_dwIdx))[0]-((((UInt32) '<') | ((UInt32) '/')<<16)))

								| (((UInt32*)(s.m_aw+s.m_dwIdx+2))[0]-((((UInt32) 'C') | ((UInt32) 'H')<<16)))

								| (((UInt32*)(s.m_aw+s.m_dwIdx+4))[0]-((((UInt32) 'A') | ((UInt32) 'N')<<16)))

								| (((UInt32*)(s.m_aw+s.m_dwIdx+6))[0]-((((UInt32) 'G') | ((UInt32) 'E')<<16)))

								| (((UInt32*)(s.m_aw+s.m_dwIdx+8))[0]-((((UInt32) '-') | ((UInt32) 'R')<<16)))

								| (((UInt32*)(s.m_aw+s.m_dwIdx+10))[0]-((((UInt32) 'E') | ((UInt32) 'Q')<<16)))

								| (((UInt32*)(s.m_aw+s.m_dwIdx+12))[0]-((((UInt32) 'U') | ((UInt32) 'E')<<16)))

								| (((UInt32*)(s.m_aw+s.m_dwIdx+14))[0]-((((UInt32) 'S') | ((UInt32) 'T')<<16))))
								!=0) {
								s.SkipUnknownElements("CHANGE-REQUEST");
							}

							// Steps over the 16 characters of "</CHANGE-REQUEST".
							s.m_dwIdx+=16;
							//Ensure() might fail, so do this again
							if(s.m_aw[s.m_dwIdx] == '>') { 
								s.m_dwIdx++;
							} else {
								s.CloseTag();
							}
							s.SkipWhitespace();
						} else {
							s.SkipWhitespace();
						}
					} else {
						break;
					}
				} // end of all valid subelements processing, unknown elements are skipped
				if(null != t.m_CHANGE_REQUEST) {
					t.m_CHANGE_REQUEST.TrimExcess();
				}
				s.m_nTOS--;
			}	// end of subelements handling
			// If the start tag was self-closing, the result carries only the ID and every child
			// field is null.
			return t;
		}
	}
	
	
}
