/*
 * Serializes one SERVICE_T element to XML and parses it back from an XmlScanner, in a fixed child
 * order that both directions share. ToXml writes the opening tag with an ID attribute and then the
 * children in this order: SHORT-NAME, LONG-NAME, DESC, ASAM-SDGS, CHANGE-REQUEST, CATEGORY,
 * RETURN-VALUE, ARGUMENTS, ACCESSED-SERVICE, ACCESSED-OBJECT. Each non-null child writes itself
 * through its own ToXml. FromXml reads attributes until the end of the start tag, then matches
 * each child name in place in the scanner buffer and delegates to that child type's FromXml.
 * Absent optional children stay null, which ToXml treats as "write nothing".
 */
using System;
using System.Collections.Generic;

using XmlHelper;


//	Schema item name: SERVICE_T
namespace MELRELOR
{
	// Complex Type
	//
	public class SERVICE_T : BASE_T
	{
		/// <summary>
		/// Enum value; FromXml requires a CATEGORY element, and ToXml always writes one, even when
		/// the value has no label.
		/// </summary>
		protected	SERVICE_CATEGORY_T					m_CATEGORY;
		/// <summary>
		/// Optional single child; null means the element was absent and is skipped on output.
		/// </summary>
		protected	SERVICE_RETURN_VALUE_T				m_RETURN_VALUE;
		/// <summary>
		/// The lists below stay null until FromXml meets their first element, so null means zero
		/// occurrences; ToXml skips null entries inside a list.
		/// </summary>
		protected	List<SERVICE_ARGUMENT_T>			m_ARGUMENTS;
		/// <summary>
		/// Declared as DDX_REF_T but may hold any of the derived types that FromXml's type switch
		/// creates.
		/// </summary>
		protected	List<DDX_REF_T>						m_ACCESSED_SERVICE;
		protected	List<SERVICE_ACCESSED_OBJECT_T>		m_ACCESSED_OBJECT;


//---------------------------------------------
// Property
		public SERVICE_CATEGORY_T CATEGORY
		{
			get	{ return m_CATEGORY; }
			set	{ m_CATEGORY = value; }
		}

		public SERVICE_RETURN_VALUE_T RETURN_VALUE
		{
			get	{ return m_RETURN_VALUE; }
			set	{ m_RETURN_VALUE = value; }
		}

		public List<SERVICE_ARGUMENT_T> ARGUMENTS
		{
			// The getters and setters hand out and store the list reference itself, so changes
			// made through a returned list change this object.
			get	{ return m_ARGUMENTS; }
			set	{ m_ARGUMENTS = value; }
		}

		public List<DDX_REF_T> ACCESSED_SERVICE
		{
			get	{ return m_ACCESSED_SERVICE; }
			set	{ m_ACCESSED_SERVICE = value; }
		}

		public List<SERVICE_ACCESSED_OBJECT_T> ACCESSED_OBJECT
		{
			get	{ return m_ACCESSED_OBJECT; }
			set	{ m_ACCESSED_OBJECT = value; }
		}

//---------------------------------------------
// XML Creator
		internal override void ToXml(
			XmlStreamWriter sbXml,
			string sTag,
			string sType )			// null or Type

		{
			// Reserves room for the opening tag before the InternalAppend calls: the ID length is
			// scaled by 8, and the fixed terms cover the brackets, the attribute text and the line
			// break.
			sbXml.Ensure((uint)(5 + sTag.Length + 6 + (m_ID==null ? 0 : m_ID.Length*8) + 9 + 12));
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			// xsi:type is written whenever the caller's expected type differs from this one,
			// including when sType is null.
			if (sType != "SERVICE_T")
			{
				sbXml.InternalAppend(" xsi:type=\"SERVICE_T\"");
			}
			sbXml.InternalAppend(" ID=\"");
			// ID goes through EncodeAppend, unlike the literal tag text, so its characters are
			// escaped for an attribute value.
			sbXml.EncodeAppend(m_ID);
			sbXml.InternalAppend('"');
			sbXml.InternalAppend('>', '\r','\n');
			if (m_SHORT_NAME != null)
			{
				m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
			}
			if (m_LONG_NAME != null)
			{
				foreach (LONG_NAME p_LONG_NAME in m_LONG_NAME)
				{
					if (p_LONG_NAME != null)
					{
						p_LONG_NAME.ToXml(sbXml, "LONG-NAME");
					}
				}

			}
			if (m_DESC != null)
			{
				foreach (DESC p_DESC in m_DESC)
				{
					if (p_DESC != null)
					{
						p_DESC.ToXml(sbXml, "DESC");
					}
				}

			}
			if (m_ASAM_SDGS != null)
			{
				m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
			}
			if (m_CHANGE_REQUEST != null)
			{
				foreach (DDX_REF_T p_CHANGE_REQUEST in m_CHANGE_REQUEST)
				{
					if (p_CHANGE_REQUEST != null)
					{
						// The expected-type argument lets each referenced object add xsi:type only
						// when it is a subtype of DDX_REF_T.
						p_CHANGE_REQUEST.ToXml(sbXml, "CHANGE-REQUEST", "DDX_REF_T");
					}
				}

			}
			 // CATEGORY is written unconditionally because FromXml throws ElementNotOptional when
			 // it is missing.
			 sbXml.Append("<CATEGORY>");
			// Only enum values 0 and 1 have a label in aSERVICE_CATEGORY_T; a value of 2 or more
			// produces an empty CATEGORY element.
			if ((int)m_CATEGORY < 2) {
				sbXml.Append(EnumLabels.aSERVICE_CATEGORY_T[(int)m_CATEGORY]);
			}
			sbXml.Append("</CATEGORY>\r\n");
			if (m_RETURN_VALUE != null)
			{
				m_RETURN_VALUE.ToXml(sbXml, "RETURN-VALUE");
			}
			if (m_ARGUMENTS != null)
			{
				foreach (SERVICE_ARGUMENT_T p_ARGUMENTS in m_ARGUMENTS)
				{
					if (p_ARGUMENTS != null)
					{
						p_ARGUMENTS.ToXml(sbXml, "ARGUMENTS");
					}
				}

			}
			if (m_ACCESSED_SERVICE != null)
			{
				foreach (DDX_REF_T p_ACCESSED_SERVICE in m_ACCESSED_SERVICE)
				{
					if (p_ACCESSED_SERVICE != null)
					{
						p_ACCESSED_SERVICE.ToXml(sbXml, "ACCESSED-SERVICE", "DDX_REF_T");
					}
				}

			}
			if (m_ACCESSED_OBJECT != null)
			{
				foreach (SERVICE_ACCESSED_OBJECT_T p_ACCESSED_OBJECT in m_ACCESSED_OBJECT)
				{
					if (p_ACCESSED_OBJECT != null)
					{
						// The expected type passed here is the element's own type name, so a plain
						// SERVICE_ACCESSED_OBJECT_T can omit xsi:type.
						p_ACCESSED_OBJECT.ToXml(sbXml, "ACCESSED-OBJECT", "SERVICE-ACCESSED-OBJECT_T");
					}
				}

			}
			// Reserves again for the closing tag, as was done for the opening tag, before the
			// InternalAppend calls.
			sbXml.Ensure((uint)(5 + sTag.Length));
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r','\n');
		}

//---------------------------------------------
// XML Scanner
		internal static unsafe SERVICE_T FromXml( XmlScanner s, out bool bScanEndTag )
		{
			// On entry the scanner sits just past the start-tag name; FromXml consumes attributes,
			// then children, and leaves the closing tag of this element to the caller.
			SERVICE_T	ThisClass = new SERVICE_T();
			bool b_ID_Is_Set = false;
			// Reads attributes one by one until the start tag ends; every unknown attribute is
			// skipped.
			while (true)
			{
				s.SkipWhitespace();
				// Guarantees three positions are readable, because the ID test reads three
				// positions beyond the index.
				s.Ensure(3);
				// m_sCurAttr names the attribute being read and is cleared after the loop.
				s.m_sCurAttr = "ID";
				// The ID test compares a packed 32-bit read plus the following 16-bit unit against
				// constants and only then advances by three positions.
				if ( (*(uint*)(s.m_aw + s.m_dwIdx) == 4456521 && *(ushort*)(s.m_aw + s.m_dwIdx + 2) == '=') )
				{
					s.m_dwIdx += 3;
					// A repeated ID attribute is an error instead of a silent overwrite.
					if (b_ID_Is_Set)
					{
						throw new XmlScanException( Error.AttributeAlreadyDefined, "ID" );
					}
					ThisClass.m_ID = s.GetAttrString();
					b_ID_Is_Set   = true;
				}
				else if ( *(ushort*)(s.m_aw + s.m_dwIdx) == '>'  ||  *(ushort*)(s.m_aw + s.m_dwIdx) == '/'  &&  *(ushort*)(s.m_aw + s.m_dwIdx + 1) == '>' )
				{
					break;
				}
				else
				{
					s.SkipAttribute();
				}
			}

			s.m_sCurAttr = null;

			// ID is mandatory; a start tag without it throws even if every other attribute is
			// present.
			if (!b_ID_Is_Set)
			{
				throw new XmlScanException( Error.MissingAttributeInClass, "SERVICE_T" );
			}

			// bScanEndTag tells the caller whether a separate closing tag must still be consumed;
			// for '>' it stays true, otherwise bCloseTag decides.
			bScanEndTag = true;
			if ( *(ushort*)(s.m_aw + s.m_dwIdx) == '>' )
			{
				s.m_dwIdx += 1;
			}
			else
			{
				bScanEndTag = s.bCloseTag();
			}

			s.SkipWhitespace();

			// Children are parsed only when the element has content; for an empty element every
			// child stays at its default, which includes a null SHORT-NAME.
			if (bScanEndTag)
			{
				// Each child pushes its name on the tag stack; the later pairs of decrement and
				// increment reuse the same slot, and the final decrement restores the depth held
				// on entry.
				s.m_nTOS ++;
				s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
				// Twelve positions cover '<', the ten name characters and one more for the
				// bIsEndOfName check.
				s.Ensure(12);
				// The name is matched by testing one character first for a cheap reject, then
				// ORing the XOR of several overlapping 32-bit reads with constants; the result is
				// zero only if every read matches exactly. bIsEndOfName stops a longer name that
				// shares this prefix from matching.
				if ( *(ushort*)(s.m_aw + s.m_dwIdx)      == '<'  &&  
					 *(ushort*)(s.m_aw + s.m_dwIdx + 2)  == 'H'  &&
					((*(uint*)(s.m_aw + s.m_dwIdx + 1)  ^ 0x480053)  | 
					(*(uint*)(s.m_aw + s.m_dwIdx + 3)   ^ 0x52004F)  | 
					(*(uint*)(s.m_aw + s.m_dwIdx + 5)   ^ 0x2D0054)  | 
					(*(uint*)(s.m_aw + s.m_dwIdx + 7)   ^ 0x41004E)  | 
					(*(uint*)(s.m_aw + s.m_dwIdx + 9)   ^ 0x45004D)) == 0  && 
					s.bIsEndOfName(11) )
				{
					// Skips '<' plus the ten-character name, which leaves the attributes for the
					// child parser.
					s.m_dwIdx += 11;
					bool b;
					ThisClass.m_SHORT_NAME = SHORT_NAME.FromXml(s, out b );
					// b is the child's own bScanEndTag: when true, the closing tag is consumed
					// here; when false, the child closed itself with '/>'.
					if (b)
					{
						// The closing tag is "</" plus ten characters, which gives 12 positions,
						// and one more for the '>' test after the advance.
						s.Ensure(13);
						if ( ((*(uint*)(s.m_aw + s.m_dwIdx)  ^ 0x2F003C)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 2)   ^ 0x480053)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 4)   ^ 0x52004F)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 6)   ^ 0x2D0054)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 8)   ^ 0x41004E)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 10)  ^ 0x45004D)) != 0 )
						{
							// If the expected closing tag is not next, unrecognized elements are
							// skipped until it is reached, so the advance by 12 below lands past
							// it.
							s.SkipUnknownElements("SHORT-NAME");
						}
						s.m_dwIdx += 12;
						// A '>' directly after the name is consumed here; otherwise CloseTag
						// handles what lies between the name and the end of the tag.
						if ( *(ushort*)(s.m_aw + s.m_dwIdx) == '>' )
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
				else
				{
					// SHORT-NAME is required as the first child; any other element here makes the
					// parse fail.
					throw new XmlScanException(Error.ElementNotOptional, "SHORT-NAME" );
				}
				s.m_nTOS --;
				s.m_nTOS ++;
				s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
				// Repeated element: the loop runs once per consecutive LONG-NAME and ends at the
				// first element with another name, which the next section then tests.
				while (true)
				{
					s.Ensure(11);
					if ( *(ushort*)(s.m_aw + s.m_dwIdx)      != '<'  ||  
						 *(ushort*)(s.m_aw + s.m_dwIdx + 2)  != 'O'  ||
						((*(uint*)(s.m_aw + s.m_dwIdx + 1)  ^ 0x4F004C)  | 
						(*(uint*)(s.m_aw + s.m_dwIdx + 3)   ^ 0x47004E)  | 
						(*(uint*)(s.m_aw + s.m_dwIdx + 5)   ^ 0x4E002D)  | 
						(*(uint*)(s.m_aw + s.m_dwIdx + 7)   ^ 0x4D0041)  | 
						(*(ushort*)(s.m_aw + s.m_dwIdx + 9) ^ 0x45u)) != 0  || 
						!s.bIsEndOfName(10) )
					{
						break;
					}
					s.m_dwIdx += 10;
					if (ThisClass.m_LONG_NAME == null)
					{
						// Created lazily so that a service without LONG-NAME keeps a null list,
						// which ToXml skips.
						ThisClass.m_LONG_NAME = new List<LONG_NAME>();
					}
					bool b;
					ThisClass.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out b));
					if (b)
					{
						s.Ensure(12);
						if ( ((*(uint*)(s.m_aw + s.m_dwIdx)   ^ 0x2F003C)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 2)    ^ 0x4F004C)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 4)    ^ 0x47004E)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 6)    ^ 0x4E002D)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 8)    ^ 0x4D0041)  | 
							(*(ushort*)(s.m_aw + s.m_dwIdx + 10) ^ 0x45u)) != 0 )
						{
							s.SkipUnknownElements("LONG-NAME");
						}
						s.m_dwIdx += 11;
						if ( *(ushort*)(s.m_aw + s.m_dwIdx) == '>' )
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
				// Once the loop is done no more items are added, so spare list capacity is
				// released.
				if (ThisClass.m_LONG_NAME != null)
				{
					ThisClass.m_LONG_NAME.TrimExcess();
				}
				s.m_nTOS --;
				s.m_nTOS ++;
				s.m_asTagStack[s.m_nTOS] = "DESC";
				while (true)
				{
					s.Ensure(6);
					// DESC is four characters, so two 32-bit reads starting at position 1 cover
					// the name, and bIsEndOfName(5) checks the position after it.
					if ( *(ushort*)(s.m_aw + s.m_dwIdx)  != '<'  ||  *(ushort*)(s.m_aw + s.m_dwIdx + 2)  != 'E'  || 
						((*(uint*)(s.m_aw + s.m_dwIdx + 1)  ^ 0x450044)  |
						(*(uint*)(s.m_aw + s.m_dwIdx + 3)  ^ 0x430053)) != 0  || !s.bIsEndOfName(5) )
					{
						break;
					}
					s.m_dwIdx += 5;
					if (ThisClass.m_DESC == null)
					{
						ThisClass.m_DESC = new List<DESC>();
					}
					bool b;
					ThisClass.m_DESC.Add(MELRELOR.DESC.FromXml(s, out b));
					if (b)
					{
						s.Ensure(7);
						if ( ((*(uint*)(s.m_aw + s.m_dwIdx)  ^ 0x2F003C)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 2)   ^ 0x450044)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 4)   ^ 0x430053)) != 0 )
						{
							s.SkipUnknownElements("DESC");
						}
						// Six positions: "</" plus the four-character name.
						s.m_dwIdx += 6;
						if ( *(ushort*)(s.m_aw + s.m_dwIdx) == '>' )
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
				if (ThisClass.m_DESC != null)
				{
					ThisClass.m_DESC.TrimExcess();
				}
				s.m_nTOS --;
				s.m_nTOS ++;
				s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
				s.Ensure(11);
				// ASAM-SDGS is optional and single: when it does not match, the field stays null
				// and parsing moves on without an error.
				if ( *(ushort*)(s.m_aw + s.m_dwIdx)      == '<'  &&  
					 *(ushort*)(s.m_aw + s.m_dwIdx + 2)  == 'S'  &&
					((*(uint*)(s.m_aw + s.m_dwIdx + 1)  ^ 0x530041)  | 
					(*(uint*)(s.m_aw + s.m_dwIdx + 3)   ^ 0x4D0041)  | 
					(*(uint*)(s.m_aw + s.m_dwIdx + 5)   ^ 0x53002D)  | 
					(*(uint*)(s.m_aw + s.m_dwIdx + 7)   ^ 0x470044)  | 
					(*(ushort*)(s.m_aw + s.m_dwIdx + 9) ^ 0x53u)) == 0 && 
					 s.bIsEndOfName(10) )
				{
					s.m_dwIdx += 10;
					bool b;
					ThisClass.m_ASAM_SDGS = ASAM_SDGS.FromXml(s, out b );
					if (b)
					{
						s.Ensure(12);
						if ( ((*(uint*)(s.m_aw + s.m_dwIdx)   ^ 0x2F003C)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 2)    ^ 0x530041)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 4)    ^ 0x4D0041)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 6)    ^ 0x53002D)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 8)    ^ 0x470044)  | 
							(*(ushort*)(s.m_aw + s.m_dwIdx + 10) ^ 0x53u)) != 0 )
						{
							s.SkipUnknownElements("ASAM-SDGS");
						}
						s.m_dwIdx += 11;
						if ( *(ushort*)(s.m_aw + s.m_dwIdx) == '>' )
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
				s.m_nTOS --;
				s.m_nTOS ++;
				s.m_asTagStack[s.m_nTOS] = "CHANGE-REQUEST";
				// CHANGE-REQUEST entries are polymorphic references; the loop handles each one by
				// asking the scanner for its concrete type.
				while (true)
				{
					s.Ensure(16);
					if ( *(ushort*)(s.m_aw + s.m_dwIdx)   != '<'   ||   *(ushort*)(s.m_aw + s.m_dwIdx + 2)   != 'H'   ||  
						((*(uint*)(s.m_aw + s.m_dwIdx + 1)  ^ 0x480043)  | 
						(*(uint*)(s.m_aw + s.m_dwIdx + 3)   ^ 0x4E0041)  | 
						(*(uint*)(s.m_aw + s.m_dwIdx + 5)   ^ 0x450047)  | 
						(*(uint*)(s.m_aw + s.m_dwIdx + 7)   ^ 0x52002D)  | 
						(*(uint*)(s.m_aw + s.m_dwIdx + 9)   ^ 0x510045)  | 
						(*(uint*)(s.m_aw + s.m_dwIdx + 11)  ^ 0x450055)  | 
						(*(uint*)(s.m_aw + s.m_dwIdx + 13)  ^ 0x540053)) != 0  || !s.bIsEndOfName(15) )
					{
						break;
					}
					s.m_dwIdx += 15;
					if (ThisClass.m_CHANGE_REQUEST == null)
					{
						ThisClass.m_CHANGE_REQUEST = new List<DDX_REF_T>();
					}
					// b starts as true because it is assigned only inside a matching case, and C#
					// needs it definitely assigned before the test after the switch.
					bool b = true;
					// GetXmlType gets the default type name and the list of types allowed for this
					// element; its result selects which FromXml builds the entry, and every result
					// is stored as a DDX_REF_T.
					switch (s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T))
					{
					case "DDX_REF_T":
						ThisClass.m_CHANGE_REQUEST.Add(DDX_REF_T.FromXml(s, out b));
						break;
					case "MO_CT_T":
						ThisClass.m_CHANGE_REQUEST.Add(MO_CT_T.FromXml(s, out b));
						break;
					case "MO_ACTION-MEMBER-T":
						ThisClass.m_CHANGE_REQUEST.Add(MO_ACTION_MEMBER_T.FromXml(s, out b));
						break;
					case "MO_CNT-ELEM-REF_T":
						ThisClass.m_CHANGE_REQUEST.Add(MO_CNT_ELEM_REF_T.FromXml(s, out b));
						break;
					case "MO_IF-ELEM-REF_T":
						ThisClass.m_CHANGE_REQUEST.Add(MO_IF_ELEM_REF_T.FromXml(s, out b));
						break;
					case "MO_CIP-CONFIGURATION_T":
						ThisClass.m_CHANGE_REQUEST.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out b));
						break;
					case "MO_CONFIGURATION-BASE-VALUE_T":
						ThisClass.m_CHANGE_REQUEST.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out b));
						break;
					case "MO_CONFIGURATION-VALUE_T":
						ThisClass.m_CHANGE_REQUEST.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out b));
						break;
					case "MO_CONTAINER-SPECIFIC-VALUE_T":
						ThisClass.m_CHANGE_REQUEST.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out b));
						break;
					case "MO_DATA-VARIANT-CONFIG_T":
						ThisClass.m_CHANGE_REQUEST.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out b));
						break;
					case "MO_DATA-VARIANT_T":
						ThisClass.m_CHANGE_REQUEST.Add(MO_DATA_VARIANT_T.FromXml(s, out b));
						break;
					case "MO_CRITERION-VALUE_T":
						ThisClass.m_CHANGE_REQUEST.Add(MO_CRITERION_VALUE_T.FromXml(s, out b));
						break;
					case "MO_ENUM-TYPE-REF_T":
						ThisClass.m_CHANGE_REQUEST.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out b));
						break;
					case "SERVICE-ACCESSED-OBJECT_T":
						ThisClass.m_CHANGE_REQUEST.Add(SERVICE_ACCESSED_OBJECT_T.FromXml(s, out b));
						break;
					case "CONNECTION-POINT-REF_T":
						ThisClass.m_CHANGE_REQUEST.Add(CONNECTION_POINT_REF_T.FromXml(s, out b));
						break;
					case "RASTER-SETUP_T":
						ThisClass.m_CHANGE_REQUEST.Add(RASTER_SETUP_T.FromXml(s, out b));
						break;
					}
					// The closing-tag handling is the same for every concrete type, because the
					// element name is the one this loop matched.
					if (b)
					{
						// 17 positions: "</" plus the fifteen-character name, and one for the '>'
						// test.
						s.Ensure(17);
						if ( ((*(uint*)(s.m_aw + s.m_dwIdx)   ^ 0x2F003C)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 2)    ^ 0x480043)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 4)    ^ 0x4E0041)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 6)    ^ 0x450047)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 8)    ^ 0x52002D)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 10)   ^ 0x510045)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 12)   ^ 0x450055)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 14)   ^ 0x540053)) != 0 )
						{
							s.SkipUnknownElements("CHANGE-REQUEST");
						}
						s.m_dwIdx += 16;
						if ( *(ushort*)(s.m_aw + s.m_dwIdx) == '>' )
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
				if (ThisClass.m_CHANGE_REQUEST != null)
				{
					ThisClass.m_CHANGE_REQUEST.TrimExcess();
				}
				s.m_nTOS --;
				s.m_nTOS ++;
				// CATEGORY is required and holds text only, so it is read in place instead of
				// through a child parser.
				s.m_asTagStack[s.m_nTOS] = "CATEGORY";
				s.Ensure(10);
				if ( *(ushort*)(s.m_aw + s.m_dwIdx)      == '<'  &&  
					 *(ushort*)(s.m_aw + s.m_dwIdx + 2)  == 'A'  &&
					((*(uint*)(s.m_aw + s.m_dwIdx + 1)  ^ 0x410043)  | 
					(*(uint*)(s.m_aw + s.m_dwIdx + 3)   ^ 0x450054)  | 
					(*(uint*)(s.m_aw + s.m_dwIdx + 5)   ^ 0x4F0047)  | 
					(*(uint*)(s.m_aw + s.m_dwIdx + 7)   ^ 0x590052)) == 0 && 
					 s.bIsEndOfName(9) )
				{
					s.m_dwIdx += 9;
					// Any attributes on CATEGORY are skipped, and the element text is then mapped
					// to an enum index through the same label table that ToXml uses.
					s.SkipAttributes();
					ThisClass.m_CATEGORY = (SERVICE_CATEGORY_T)s.GetEnumValue(EnumLabels.aSERVICE_CATEGORY_T);
					// An end tag is always expected here, because this path has no self-closing
					// form; "</CATEGORY" takes ten positions, plus one.
					s.Ensure(11);
					if ( ((*(uint*)(s.m_aw + s.m_dwIdx)  ^ 0x2F003C)  | 
						(*(uint*)(s.m_aw + s.m_dwIdx + 2)   ^ 0x410043)  | 
						(*(uint*)(s.m_aw + s.m_dwIdx + 4)   ^ 0x450054)  | 
						(*(uint*)(s.m_aw + s.m_dwIdx + 6)   ^ 0x4F0047)  | 
						(*(uint*)(s.m_aw + s.m_dwIdx + 8)   ^ 0x590052)) != 0 )
					{
						s.SkipUnknownElements("CATEGORY");
					}
					s.m_dwIdx += 10;
					if ( *(ushort*)(s.m_aw + s.m_dwIdx) == '>' )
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
					// A missing CATEGORY fails the whole element even though the field has a
					// default value.
					throw new XmlScanException(Error.ElementNotOptional, "CATEGORY" );
				}
				s.m_nTOS --;
				s.m_nTOS ++;
				// RETURN-VALUE is optional; when it is absent the field keeps its null default.
				s.m_asTagStack[s.m_nTOS] = "RETURN-VALUE";
				s.Ensure(14);
				if ( *(ushort*)(s.m_aw + s.m_dwIdx)      == '<'  &&  
					 *(ushort*)(s.m_aw + s.m_dwIdx + 2)  == 'E'  &&
					((*(uint*)(s.m_aw + s.m_dwIdx + 1)  ^ 0x450052)  | 
					(*(uint*)(s.m_aw + s.m_dwIdx + 3)   ^ 0x550054)  | 
					(*(uint*)(s.m_aw + s.m_dwIdx + 5)   ^ 0x4E0052)  | 
					(*(uint*)(s.m_aw + s.m_dwIdx + 7)   ^ 0x56002D)  | 
					(*(uint*)(s.m_aw + s.m_dwIdx + 9)   ^ 0x4C0041)  | 
					(*(uint*)(s.m_aw + s.m_dwIdx + 11)  ^ 0x450055)) == 0 && 
					 s.bIsEndOfName(13) )
				{
					s.m_dwIdx += 13;
					bool b;
					// The field is set before its closing tag is checked, so if a later step
					// throws, the partly built object is simply dropped along with ThisClass.
					ThisClass.m_RETURN_VALUE = SERVICE_RETURN_VALUE_T.FromXml(s, out b );
					if (b)
					{
						s.Ensure(15);
						if ( ((*(uint*)(s.m_aw + s.m_dwIdx)  ^ 0x2F003C)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 2)   ^ 0x450052)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 4)   ^ 0x550054)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 6)   ^ 0x4E0052)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 8)   ^ 0x56002D)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 10)  ^ 0x4C0041)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 12)  ^ 0x450055)) != 0 )
						{
							s.SkipUnknownElements("RETURN-VALUE");
						}
						s.m_dwIdx += 14;
						if ( *(ushort*)(s.m_aw + s.m_dwIdx) == '>' )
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
				s.m_nTOS --;
				s.m_nTOS ++;
				s.m_asTagStack[s.m_nTOS] = "ARGUMENTS";
				// ARGUMENTS repeats like LONG-NAME; the order in which the elements appear is kept
				// in the list.
				while (true)
				{
					s.Ensure(11);
					if ( *(ushort*)(s.m_aw + s.m_dwIdx)      != '<'  ||  
						 *(ushort*)(s.m_aw + s.m_dwIdx + 2)  != 'R'  ||
						((*(uint*)(s.m_aw + s.m_dwIdx + 1)  ^ 0x520041)  | 
						(*(uint*)(s.m_aw + s.m_dwIdx + 3)   ^ 0x550047)  | 
						(*(uint*)(s.m_aw + s.m_dwIdx + 5)   ^ 0x45004D)  | 
						(*(uint*)(s.m_aw + s.m_dwIdx + 7)   ^ 0x54004E)  | 
						(*(ushort*)(s.m_aw + s.m_dwIdx + 9) ^ 0x53u)) != 0  || 
						!s.bIsEndOfName(10) )
					{
						break;
					}
					s.m_dwIdx += 10;
					if (ThisClass.m_ARGUMENTS == null)
					{
						// Left null when there are no ARGUMENTS, so an empty list and a missing
						// list are the same to ToXml only when they are never created.
						ThisClass.m_ARGUMENTS = new List<SERVICE_ARGUMENT_T>();
					}
					bool b;
					ThisClass.m_ARGUMENTS.Add(SERVICE_ARGUMENT_T.FromXml(s, out b));
					if (b)
					{
						s.Ensure(12);
						if ( ((*(uint*)(s.m_aw + s.m_dwIdx)   ^ 0x2F003C)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 2)    ^ 0x520041)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 4)    ^ 0x550047)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 6)    ^ 0x45004D)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 8)    ^ 0x54004E)  | 
							(*(ushort*)(s.m_aw + s.m_dwIdx + 10) ^ 0x53u)) != 0 )
						{
							s.SkipUnknownElements("ARGUMENTS");
						}
						s.m_dwIdx += 11;
						if ( *(ushort*)(s.m_aw + s.m_dwIdx) == '>' )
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
				if (ThisClass.m_ARGUMENTS != null)
				{
					ThisClass.m_ARGUMENTS.TrimExcess();
				}
				s.m_nTOS --;
				s.m_nTOS ++;
				s.m_asTagStack[s.m_nTOS] = "ACCESSED-SERVICE";
				// ACCESSED-SERVICE uses the same polymorphic dispatch as CHANGE-REQUEST, with the
				// same allowed type list.
				while (true)
				{
					s.Ensure(18);
					if ( *(ushort*)(s.m_aw + s.m_dwIdx)   != '<'   ||   *(ushort*)(s.m_aw + s.m_dwIdx + 2)   != 'C'   ||  
						((*(uint*)(s.m_aw + s.m_dwIdx + 1)  ^ 0x430041)  | 
						(*(uint*)(s.m_aw + s.m_dwIdx + 3)   ^ 0x450043)  | 
						(*(uint*)(s.m_aw + s.m_dwIdx + 5)   ^ 0x530053)  | 
						(*(uint*)(s.m_aw + s.m_dwIdx + 7)   ^ 0x440045)  | 
						(*(uint*)(s.m_aw + s.m_dwIdx + 9)   ^ 0x53002D)  | 
						(*(uint*)(s.m_aw + s.m_dwIdx + 11)  ^ 0x520045)  | 
						(*(uint*)(s.m_aw + s.m_dwIdx + 13)  ^ 0x490056)  | 
						(*(uint*)(s.m_aw + s.m_dwIdx + 15)  ^ 0x450043)) != 0  || !s.bIsEndOfName(17) )
					{
						break;
					}
					s.m_dwIdx += 17;
					if (ThisClass.m_ACCESSED_SERVICE == null)
					{
						ThisClass.m_ACCESSED_SERVICE = new List<DDX_REF_T>();
					}
					// Initialized for the same reason as in the CHANGE-REQUEST loop: it is
					// assigned only inside a case.
					bool b = true;
					switch (s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T))
					{
					case "DDX_REF_T":
						ThisClass.m_ACCESSED_SERVICE.Add(DDX_REF_T.FromXml(s, out b));
						break;
					case "MO_CT_T":
						ThisClass.m_ACCESSED_SERVICE.Add(MO_CT_T.FromXml(s, out b));
						break;
					case "MO_ACTION-MEMBER-T":
						ThisClass.m_ACCESSED_SERVICE.Add(MO_ACTION_MEMBER_T.FromXml(s, out b));
						break;
					case "MO_CNT-ELEM-REF_T":
						ThisClass.m_ACCESSED_SERVICE.Add(MO_CNT_ELEM_REF_T.FromXml(s, out b));
						break;
					case "MO_IF-ELEM-REF_T":
						ThisClass.m_ACCESSED_SERVICE.Add(MO_IF_ELEM_REF_T.FromXml(s, out b));
						break;
					case "MO_CIP-CONFIGURATION_T":
						ThisClass.m_ACCESSED_SERVICE.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out b));
						break;
					case "MO_CONFIGURATION-BASE-VALUE_T":
						ThisClass.m_ACCESSED_SERVICE.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out b));
						break;
					case "MO_CONFIGURATION-VALUE_T":
						ThisClass.m_ACCESSED_SERVICE.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out b));
						break;
					case "MO_CONTAINER-SPECIFIC-VALUE_T":
						ThisClass.m_ACCESSED_SERVICE.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out b));
						break;
					case "MO_DATA-VARIANT-CONFIG_T":
						ThisClass.m_ACCESSED_SERVICE.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out b));
						break;
					case "MO_DATA-VARIANT_T":
						ThisClass.m_ACCESSED_SERVICE.Add(MO_DATA_VARIANT_T.FromXml(s, out b));
						break;
					case "MO_CRITERION-VALUE_T":
						ThisClass.m_ACCESSED_SERVICE.Add(MO_CRITERION_VALUE_T.FromXml(s, out b));
						break;
					case "MO_ENUM-TYPE-REF_T":
						ThisClass.m_ACCESSED_SERVICE.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out b));
						break;
					case "SERVICE-ACCESSED-OBJECT_T":
						ThisClass.m_ACCESSED_SERVICE.Add(SERVICE_ACCESSED_OBJECT_T.FromXml(s, out b));
						break;
					case "CONNECTION-POINT-REF_T":
						ThisClass.m_ACCESSED_SERVICE.Add(CONNECTION_POINT_REF_T.FromXml(s, out b));
						break;
					case "RASTER-SETUP_T":
						ThisClass.m_ACCESSED_SERVICE.Add(RASTER_SETUP_T.FromXml(s, out b));
						break;
					}
					if (b)
					{
						s.Ensure(19);
						if ( ((*(uint*)(s.m_aw + s.m_dwIdx)   ^ 0x2F003C)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 2)    ^ 0x430041)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 4)    ^ 0x450043)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 6)    ^ 0x530053)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 8)    ^ 0x440045)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 10)   ^ 0x53002D)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 12)   ^ 0x520045)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 14)   ^ 0x490056)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 16)   ^ 0x450043)) != 0 )
						{
							s.SkipUnknownElements("ACCESSED-SERVICE");
						}
						s.m_dwIdx += 18;
						if ( *(ushort*)(s.m_aw + s.m_dwIdx) == '>' )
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
				if (ThisClass.m_ACCESSED_SERVICE != null)
				{
					ThisClass.m_ACCESSED_SERVICE.TrimExcess();
				}
				s.m_nTOS --;
				s.m_nTOS ++;
				s.m_asTagStack[s.m_nTOS] = "ACCESSED-OBJECT";
				// ACCESSED-OBJECT is the last child; its entries are always built as
				// SERVICE_ACCESSED_OBJECT_T, with no type dispatch.
				while (true)
				{
					// 17 positions: '<', the sixteen-character name that ends with a 16-bit
					// compare, and one for bIsEndOfName(16).
					s.Ensure(17);
					if ( *(ushort*)(s.m_aw + s.m_dwIdx)      != '<'  ||  
						 *(ushort*)(s.m_aw + s.m_dwIdx + 2)  != 'C'  ||
						((*(uint*)(s.m_aw + s.m_dwIdx + 1)   ^ 0x430041)  | 
						(*(uint*)(s.m_aw + s.m_dwIdx + 3)    ^ 0x450043)  | 
						(*(uint*)(s.m_aw + s.m_dwIdx + 5)    ^ 0x530053)  | 
						(*(uint*)(s.m_aw + s.m_dwIdx + 7)    ^ 0x440045)  | 
						(*(uint*)(s.m_aw + s.m_dwIdx + 9)    ^ 0x4F002D)  | 
						(*(uint*)(s.m_aw + s.m_dwIdx + 11)   ^ 0x4A0042)  | 
						(*(uint*)(s.m_aw + s.m_dwIdx + 13)   ^ 0x430045)  | 
						(*(ushort*)(s.m_aw + s.m_dwIdx + 15) ^ 0x54u)) != 0  || 
						!s.bIsEndOfName(16) )
					{
						break;
					}
					s.m_dwIdx += 16;
					if (ThisClass.m_ACCESSED_OBJECT == null)
					{
						ThisClass.m_ACCESSED_OBJECT = new List<SERVICE_ACCESSED_OBJECT_T>();
					}
					bool b;
					ThisClass.m_ACCESSED_OBJECT.Add(SERVICE_ACCESSED_OBJECT_T.FromXml(s, out b));
					if (b)
					{
						// 18 positions: "</" plus the sixteen characters, which the advance by 17
						// passes over before the '>' test.
						s.Ensure(18);
						if ( ((*(uint*)(s.m_aw + s.m_dwIdx)   ^ 0x2F003C)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 2)    ^ 0x430041)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 4)    ^ 0x450043)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 6)    ^ 0x530053)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 8)    ^ 0x440045)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 10)   ^ 0x4F002D)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 12)   ^ 0x4A0042)  | 
							(*(uint*)(s.m_aw + s.m_dwIdx + 14)   ^ 0x430045)  | 
							(*(ushort*)(s.m_aw + s.m_dwIdx + 16) ^ 0x54u)) != 0 )
						{
							s.SkipUnknownElements("ACCESSED-OBJECT");
						}
						s.m_dwIdx += 17;
						if ( *(ushort*)(s.m_aw + s.m_dwIdx) == '>' )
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
				if (ThisClass.m_ACCESSED_OBJECT != null)
				{
					ThisClass.m_ACCESSED_OBJECT.TrimExcess();
				}
				// Pops the slot that the children shared, so the tag stack is back at the depth it
				// had on entry before control returns to the caller.
				s.m_nTOS --;
			}

			// Any element that follows and is not one of these children is left unread for the
			// caller, which then expects this element's closing tag.
			return ThisClass;
		}
	}
}
