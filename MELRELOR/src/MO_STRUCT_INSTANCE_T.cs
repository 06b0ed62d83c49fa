using System.Xml.Serialization;

namespace MELRELOR
{
	[System.Diagnostics.DebuggerStepThrough()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class MO_STRUCT_INSTANCE_T : MO_ENTITY_T
	{
		protected DDX_REF_T m_STRUCT_TYPE;
		protected System.Collections.Generic.List<MO_STRUCT_INSTANCE_MEMBER_T> m_MEMBER;
		protected MO_MEMORY_ALLOCATION_T m_MEMORY_ALLOCATION;
		protected bool m_MEMORY_ALLOCATIONSpecified;
		protected DATA_DEF_PROPS_T m_DATA_DEF_PROPS;
		protected DDX_REF_T m_TASK;
		protected System.Collections.Generic.List<DDX_REF_T> m_ASSIGNED_TASK;
		protected DDX_REF_T m_MEMORY_SECTION;
		protected VISIBILITY_T m_VISIBILITY;
		protected bool m_VISIBILITYSpecified;
		protected System.Collections.Generic.List<V_VF_T> m_ARRAYSIZE;
		protected System.Collections.Generic.List<DDX_REF_T> m_CHANGE_REQUEST;
		protected DDX_REF_T m_CONSISTENCY_GROUP;
		protected bool m_FROM_EXTERNAL_SOURCE;
		protected bool m_FROM_EXTERNAL_SOURCESpecified;
		protected MO_ACCESS_MODE_T m_ACCESS_MODE;

		public DDX_REF_T STRUCT_TYPE
		{
			get { return m_STRUCT_TYPE; }
			set { m_STRUCT_TYPE = value; }
		}

		public System.Collections.Generic.List<MO_STRUCT_INSTANCE_MEMBER_T> MEMBER
		{
			get { return m_MEMBER; }
			set { m_MEMBER = value; }
		}

		public MO_MEMORY_ALLOCATION_T MEMORY_ALLOCATION
		{
			get { return m_MEMORY_ALLOCATION; }
			set
			{
				m_MEMORY_ALLOCATION = value;
				m_MEMORY_ALLOCATIONSpecified = true;
			}
		}

		public bool MEMORY_ALLOCATIONSpecified
		{
			get { return m_MEMORY_ALLOCATIONSpecified; }
			set { m_MEMORY_ALLOCATIONSpecified = value; }
		}

		public DATA_DEF_PROPS_T DATA_DEF_PROPS
		{
			get { return m_DATA_DEF_PROPS; }
			set { m_DATA_DEF_PROPS = value; }
		}

		public DDX_REF_T TASK
		{
			get { return m_TASK; }
			set { m_TASK = value; }
		}

		public System.Collections.Generic.List<DDX_REF_T> ASSIGNED_TASK
		{
			get { return m_ASSIGNED_TASK; }
			set { m_ASSIGNED_TASK = value; }
		}

		public DDX_REF_T MEMORY_SECTION
		{
			get { return m_MEMORY_SECTION; }
			set { m_MEMORY_SECTION = value; }
		}

		public VISIBILITY_T VISIBILITY
		{
			get { return m_VISIBILITY; }
			set
			{
				m_VISIBILITY = value;
				m_VISIBILITYSpecified = true;
			}
		}

		public bool VISIBILITYSpecified
		{
			get { return m_VISIBILITYSpecified; }
			set { m_VISIBILITYSpecified = value; }
		}

		public System.Collections.Generic.List<V_VF_T> ARRAYSIZE
		{
			get { return m_ARRAYSIZE; }
			set { m_ARRAYSIZE = value; }
		}

		public System.Collections.Generic.List<DDX_REF_T> CHANGE_REQUEST
		{
			get { return m_CHANGE_REQUEST; }
			set { m_CHANGE_REQUEST = value; }
		}

		public DDX_REF_T CONSISTENCY_GROUP
		{
			get { return m_CONSISTENCY_GROUP; }
			set { m_CONSISTENCY_GROUP = value; }
		}

		public bool FROM_EXTERNAL_SOURCE
		{
			get { return m_FROM_EXTERNAL_SOURCE; }
			set
			{
				m_FROM_EXTERNAL_SOURCE = value;
				m_FROM_EXTERNAL_SOURCESpecified = true;
			}
		}

		public bool FROM_EXTERNAL_SOURCESpecified
		{
			get { return m_FROM_EXTERNAL_SOURCESpecified; }
			set { m_FROM_EXTERNAL_SOURCESpecified = value; }
		}

		public MO_ACCESS_MODE_T ACCESS_MODE
		{
			get { return m_ACCESS_MODE; }
			set { m_ACCESS_MODE = value; }
		}

		internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
		{
			// The size estimate is worst case: eight buffer units are allowed per char of UUID and
			// ID, enough for the longest entity EncodeAppend may produce. Example: an ID of 10
			// chars and no UUID gives 5 + len(sTag) + 38 + 39 + 8 + 6 + 80 + 32. Only this opening
			// tag is covered; children use Append, which reserves its own space.
			int iPuf = 5 + sTag.Length	// sizeof open/close tags
				+ 8 + 30		// sizeof( ' xsi:type' ' = ' '"MO_STRUCT-INSTANCE_T"' ' )  
				+ 9 + 30		// sizeof( ' DDID' ' = ' '"4294967295"' ' )  
				+ 8 + (m_UUID != null ? m_UUID.Length * 8 : 0) // sizeof( ' UUID' ' = ' '"..."' ' )  
				+ 6 + (m_ID != null ? m_ID.Length * 8 : 0) // sizeof( ' ID' ' = ' '"..."' ' )
				+ 20
				+ 12; // Allow for next tag
			// InternalAppend writes without checking capacity, so every InternalAppend in the
			// opening tag relies on this single Ensure.
			sbXml.Ensure( (uint)iPuf ); // Stay within buffer
			sbXml.InternalAppend( '<' );
			sbXml.InternalAppend( sTag ); // Open tag

			// The xsi:type attribute is left out when the caller already expects this exact type,
			// so it appears only when the element stands in a slot declared for a base type.
			if (sType != "MO_STRUCT-INSTANCE_T")
				sbXml.InternalAppend( " xsi:type=\"MO_STRUCT-INSTANCE_T\"" );

			if (m_DDIDSpecified)
			{
				sbXml.InternalAppend( " DDID=\"" );
				sbXml.InternalAppend( m_DDID );
				sbXml.InternalAppend( '\"' );
			}

			if (m_DDVIDSpecified)
			{
				sbXml.InternalAppend( " DDVID=\"" );
				sbXml.InternalAppend( m_DDVID );
				sbXml.InternalAppend( '\"' );
			}

			if (m_UUID != null)
			{
				sbXml.InternalAppend( " UUID=\"" );
				sbXml.EncodeAppend( m_UUID );
				sbXml.InternalAppend( '\"' );
			}

			// ID is always written, even when null, because the reader rejects an element without
			// it.
			sbXml.InternalAppend( " ID=\"" );
			sbXml.EncodeAppend( m_ID );
			sbXml.InternalAppend( '\"' );

			// Child elements are written in the same order FromXml expects them; reordering any
			// block here makes the output unreadable by FromXml.
			sbXml.InternalAppend( '>', '\r', '\n' );

			if (m_SHORT_NAME != null)
				m_SHORT_NAME.ToXml( sbXml, "SHORT-NAME"); // Call this element's ToXml() method

			if (m_LONG_NAME != null)
				foreach (LONG_NAME elem in m_LONG_NAME)
					if (elem != null)
						elem.ToXml( sbXml, "LONG-NAME"); // Call this element's ToXml() method

			if (m_DESC != null)
				foreach (DESC elem in m_DESC)
					if (elem != null)
						elem.ToXml( sbXml, "DESC"); // Call this element's ToXml() method

			if (m_STA != null)
				m_STA.ToXml( sbXml, "STA", "DDX_REF_T"); // Call this element's ToXml() method

			// VER and REV are value types and are always written, matching their mandatory status
			// in FromXml.
			sbXml.Append( "<VER>" );
			sbXml.Append( m_VER );
			sbXml.Append( "</VER>\r\n" );

			sbXml.Append( "<REV>" );
			sbXml.Append( m_REV );
			sbXml.Append( "</REV>\r\n" );

			if (m_CBY != null)
				m_CBY.ToXml( sbXml, "CBY", "DDX_REF_T"); // Call this element's ToXml() method

			if (m_CTM != null)
			{
				sbXml.Append( "<CTM>" );
				sbXml.EncodeAppend( m_CTM );
				sbXml.Append( "</CTM>\r\n" );
			}

			if (m_UBY != null)
				m_UBY.ToXml( sbXml, "UBY", "DDX_REF_T"); // Call this element's ToXml() method

			if (m_UTM != null)
			{
				sbXml.Append( "<UTM>" );
				sbXml.EncodeAppend( m_UTM );
				sbXml.Append( "</UTM>\r\n" );
			}

			if (m_PRE_STA != null)
				m_PRE_STA.ToXml( sbXml, "PRE_STA", "DDX_REF_T"); // Call this element's ToXml() method

			if (m_REM != null)
				foreach (DDX_ML_STRING_T elem in m_REM)
					if (elem != null)
						elem.ToXml( sbXml, "REM"); // Call this element's ToXml() method

			if (m_ASAM_SDGS != null)
				m_ASAM_SDGS.ToXml( sbXml, "ASAM-SDGS"); // Call this element's ToXml() method

			if (m_CT != null)
				foreach (MO_CT_T elem in m_CT)
					if (elem != null)
						elem.ToXml( sbXml, "CT", "MO_CT_T"); // Call this element's ToXml() method

			if (m_STRUCT_TYPE != null)
				m_STRUCT_TYPE.ToXml( sbXml, "STRUCT-TYPE", "DDX_REF_T"); // Call this element's ToXml() method

			if (m_MEMBER != null)
				foreach (MO_STRUCT_INSTANCE_MEMBER_T elem in m_MEMBER)
					if (elem != null)
						elem.ToXml( sbXml, "MEMBER", "MO_STRUCT-INSTANCE-MEMBER_T"); // Call this element's ToXml() method

			// The element is driven by the Specified flag, not by the value, so a default enum
			// value is still written once the property setter has been used.
			if (m_MEMORY_ALLOCATIONSpecified) {
				sbXml.Append( "<MEMORY-ALLOCATION>" );
				// A value outside the label table still produces the element, but with empty
				// content.
				if ((int)m_MEMORY_ALLOCATION < 5) // Make sure not out of bounds
					sbXml.Append( EnumLabels.aMO_MEMORY_ALLOCATION_T[(int)m_MEMORY_ALLOCATION] );
				sbXml.Append( "</MEMORY-ALLOCATION>\r\n" );
			}

			if (m_DATA_DEF_PROPS != null)
				m_DATA_DEF_PROPS.ToXml( sbXml, "DATA-DEF-PROPS"); // Call this element's ToXml() method

			if (m_TASK != null)
				m_TASK.ToXml( sbXml, "TASK", "DDX_REF_T"); // Call this element's ToXml() method

			if (m_ASSIGNED_TASK != null)
				foreach (DDX_REF_T elem in m_ASSIGNED_TASK)
					if (elem != null)
						elem.ToXml( sbXml, "ASSIGNED-TASK", "DDX_REF_T"); // Call this element's ToXml() method

			if (m_MEMORY_SECTION != null)
				m_MEMORY_SECTION.ToXml( sbXml, "MEMORY-SECTION", "DDX_REF_T"); // Call this element's ToXml() method

			if (m_VISIBILITYSpecified) {
				sbXml.Append( "<VISIBILITY>" );
				// Same rule as MEMORY-ALLOCATION: out-of-range values give an empty VISIBILITY
				// element.
				if ((int)m_VISIBILITY < 3) // Make sure not out of bounds
					sbXml.Append( EnumLabels.aVISIBILITY_T[(int)m_VISIBILITY] );
				sbXml.Append( "</VISIBILITY>\r\n" );
			}

			if (m_ARRAYSIZE != null)
				foreach (V_VF_T elem in m_ARRAYSIZE)
					if (elem != null)
						elem.ToXml( sbXml, "ARRAYSIZE"); // Call this element's ToXml() method

			if (m_CHANGE_REQUEST != null)
				foreach (DDX_REF_T elem in m_CHANGE_REQUEST)
					if (elem != null)
						elem.ToXml( sbXml, "CHANGE-REQUEST", "DDX_REF_T"); // Call this element's ToXml() method

			if (m_CONSISTENCY_GROUP != null)
				m_CONSISTENCY_GROUP.ToXml( sbXml, "CONSISTENCY-GROUP", "DDX_REF_T"); // Call this element's ToXml() method

			// Written as the literal text true or false only when the flag was set through the
			// property or by FromXml.
			if (m_FROM_EXTERNAL_SOURCESpecified) {
				sbXml.Append( "<FROM-EXTERNAL-SOURCE>" );
				if (m_FROM_EXTERNAL_SOURCE)
					sbXml.Append( "true" );
				else
					sbXml.Append( "false" );
				sbXml.Append( "</FROM-EXTERNAL-SOURCE>\r\n" );
			}

			if (m_ACCESS_MODE != null)
				m_ACCESS_MODE.ToXml( sbXml, "ACCESS-MODE"); // Call this element's ToXml() method

			// Close off and return
			sbXml.Ensure( 5 + (uint)sTag.Length );
			sbXml.InternalAppend( '<', '/' );
			sbXml.InternalAppend( sTag );
			sbXml.InternalAppend( '>', '\r', '\n' ); // Close tag
		}

		/// <summary>
		/// Parses one MO_STRUCT-INSTANCE_T element whose opening tag name the caller has already
		/// consumed. Child elements are recognised only in the fixed order handled below; an
		/// element that appears out of that order is not picked up by its block. bScanEndTag
		/// returns false when the element was written self-closing, so the caller must not look for
		/// a closing tag.
		/// </summary>
		internal static new unsafe MO_STRUCT_INSTANCE_T FromXml(XmlHelper.XmlScanner s, /* returns */ out bool bScanEndTag)
		{
			MO_STRUCT_INSTANCE_T aTarget = new MO_STRUCT_INSTANCE_T(); // New instance to return
			bool bDDIDFound = false;
			bool bDDVIDFound = false;
			bool bUUIDFound = false;
			bool bIDFound = false;

			// First parse any attributes
			while (true)
			{
				s.SkipWhitespace();

				// Six chars cover the longest attribute prefix tested here, "DDVID=", so the
				// unaligned reads below stay inside the buffer.
				s.Ensure( 6 );	// Ensure sufficient data in buffer

				// *** Check DDID" attribute ***
				s.m_sCurAttr = "DDID";
				// Each uint read takes two UTF-16 chars at once; on a little-endian machine the
				// lower address holds the low half, so ('D' << 16) + 'D' stands for the pair "DD".
				// XOR gives zero for a matching pair, and OR-ing all the XORs gives zero only if
				// every position matches, which avoids a branch per character.
				if (
					(s.m_aw[s.m_dwIdx] == 'D') &&
					((*(uint*)(s.m_aw + s.m_dwIdx) ^ (('D' << 16) + 'D')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('D' << 16) + 'I')) |
						((uint)s.m_aw[s.m_dwIdx + 4] ^ '=')) == 0)
				{
					// Moves past the five chars of "DDID=", leaving the index on the opening quote
					// for GetAttrUInt64.
					s.m_dwIdx += 5;

					// Check for double attribute
					if (bDDIDFound) 
						throw new XmlHelper.XmlScanException( XmlHelper.Error.AttributeAlreadyDefined, "DDID" );
				
					// A repeated DDID throws before the new value is stored, so the first value is
					// never overwritten.
					aTarget.m_DDID =  s.GetAttrUInt64();
					aTarget.m_DDIDSpecified = true;
					bDDIDFound = true;
				}
				else
				{
					// *** Check DDVID" attribute ***
					s.m_sCurAttr = "DDVID";
					// This test runs only after the DDID test has failed, because "DDID=" and
					// "DDVID" share their first two chars and the four-char DDID test has to fail
					// first.
					if (
						(s.m_aw[s.m_dwIdx] == 'D') &&
						((*(uint*)(s.m_aw + s.m_dwIdx) ^ (('D' << 16) + 'D')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('I' << 16) + 'V')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ (('=' << 16) + 'D'))) == 0)
					{
						// Moves past the six chars of "DDVID=".
						s.m_dwIdx += 6;

						// Check for double attribute
						if (bDDVIDFound) 
							throw new XmlHelper.XmlScanException( XmlHelper.Error.AttributeAlreadyDefined, "DDVID" );
				
						aTarget.m_DDVID =  s.GetAttrUInt64();
						aTarget.m_DDVIDSpecified = true;
						bDDVIDFound = true;
					}
					else
					{
						// *** Check UUID" attribute ***
						s.m_sCurAttr = "UUID";
						if (
							(s.m_aw[s.m_dwIdx] == 'U') &&
							((*(uint*)(s.m_aw + s.m_dwIdx) ^ (('U' << 16) + 'U')) |
								(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('D' << 16) + 'I')) |
								((uint)s.m_aw[s.m_dwIdx + 4] ^ '=')) == 0)
						{
							s.m_dwIdx += 5;

							// Check for double attribute
							if (bUUIDFound) 
								throw new XmlHelper.XmlScanException( XmlHelper.Error.AttributeAlreadyDefined, "UUID" );
				
							aTarget.m_UUID = s.GetAttrString();
							bUUIDFound = true;
						}
						else
						{
							// *** Check ID" attribute ***
							s.m_sCurAttr = "ID";
							// Only two chars and '=' are compared, so a name that merely ends in
							// "ID" is not matched here, because each attribute test starts at the
							// first char of the name after whitespace is skipped.
							if (
								(*(uint*)(s.m_aw + s.m_dwIdx) == (('D' << 16) + 'I')) &&
								(s.m_aw[s.m_dwIdx + 2] == '='))
							{
								s.m_dwIdx += 3;

								// Check for double attribute
								if (bIDFound) 
									throw new XmlHelper.XmlScanException( XmlHelper.Error.AttributeAlreadyDefined, "ID" );
				
								aTarget.m_ID =  s.GetAttrString();
								bIDFound = true;
							}
							else
							{
								// Check for empty element
								if ( (s.m_aw[s.m_dwIdx] == '>') || ((s.m_aw[s.m_dwIdx] == '/') && (s.m_aw[s.m_dwIdx + 1] == '>')) )
									break;

								// Not valid so skip it
								s.SkipAttribute();

							} // End of else check for ID" attribute
						} // End of else check for UUID attribute
					} // End of else check for DDVID" attribute
				} // End of else check for DDID" attribute
			}; // End of while scanning attributes
			// Cleared so that later errors are not reported against the last attribute tried.
			s.m_sCurAttr = null;

			// Check all mandatory attributes were found
			if (!bIDFound)
				throw new XmlHelper.XmlScanException( XmlHelper.Error.MissingAttributeInClass, "MO_STRUCT-INSTANCE_T" );
		
			// bCloseTag consumes "/>" and returns false for a self-closing element, and in that
			// case every child block below is skipped and the object is returned with only its
			// attributes set.
			bScanEndTag = true;		// Assume true except where a simple element is found e.g. <TAL>value</TAL>
			if (s.m_aw[s.m_dwIdx] == '>')
				s.m_dwIdx++;		// Move onto next character after '>'
			else
				bScanEndTag = s.bCloseTag(); // Empty element found
		

			s.SkipWhitespace();
			if (bScanEndTag)
			{

			// *** Check SHORT-NAME element ***
			s.m_nTOS++; // Allow for next token on tag stack
			s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";

			// Twelve chars cover '<' plus the eleven chars of "SHORT-NAME" and the one after it
			// that bIsEndOfName tests.
			s.Ensure( 12 );	// Ensure sufficient data in buffer

			// The first two chars are compared singly to reject most other tags cheaply, then the
			// packed pairs start at offset 1 so that the name is checked from its first letter.
			if (
				(s.m_aw[s.m_dwIdx] == '<') &&
				(s.m_aw[s.m_dwIdx + 1] == 'S') &&
				((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ (('H' << 16) + 'S')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ (('R' << 16) + 'O')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ (('-' << 16) + 'T')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ (('A' << 16) + 'N')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ (('E' << 16) + 'M'))) == 0 &&
				s.bIsEndOfName( 11 ))
			{
				s.m_dwIdx += 11;	// Skip over tag name

				bool bSHORT_NAMEScanEndTag = true;
				// Call this type's FromXml() method
				aTarget.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, /* returns */ out bSHORT_NAMEScanEndTag);

				// Check end tag was found
				if (bSHORT_NAMEScanEndTag)
				{
					// Thirteen chars cover "</SHORT-NAME" and the following char tested for '>'.
					s.Ensure( 13 );	// Ensure sufficient data in buffer

					// Check it was the correct tag
					if ((
						(*(uint*)(s.m_aw + s.m_dwIdx) ^ (('/' << 16) + '<')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('H' << 16) + 'S')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ (('R' << 16) + 'O')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ (('-' << 16) + 'T')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ (('A' << 16) + 'N')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ (('E' << 16) + 'M'))) != 0)
						s.SkipUnknownElements("SHORT-NAME"); 

					// Moves past "</SHORT-NAME"; a '>' directly after is consumed here, otherwise
					// CloseTag handles whitespace before '>'.
					s.m_dwIdx += 12;
					if (s.m_aw[s.m_dwIdx] == '>')
						s.m_dwIdx++;
					else
						s.CloseTag();
					
					s.SkipWhitespace();
				} // End of if check end tag found
				else
					s.SkipWhitespace();

			}
			else
				// Check that element should be present  
				throw new XmlHelper.XmlScanException( XmlHelper.Error.ElementNotOptional, "SHORT-NAME" );
			s.m_nTOS--; // Return to previous state on tag stack

			// *** Check LONG-NAME element ***
			s.m_nTOS++; // Allow for next token on tag stack
			s.m_asTagStack[s.m_nTOS] = "LONG-NAME";

			// Repeating element: the loop runs until the next tag is not LONG-NAME, and the list
			// is created only on the first match so an element with no LONG-NAME keeps a null
			// list.
			do
			{
				s.Ensure( 11 );	// Ensure sufficient data in buffer

				if (
					(s.m_aw[s.m_dwIdx] == '<') &&
					(s.m_aw[s.m_dwIdx + 1] == 'L') &&
					((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ (('O' << 16) + 'L')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ (('G' << 16) + 'N')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ (('N' << 16) + '-')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ (('M' << 16) + 'A')) |
						((uint)s.m_aw[s.m_dwIdx + 9] ^ 'E')) == 0 &&
					s.bIsEndOfName( 10 ))
				{
					s.m_dwIdx += 10;	// Skip over tag name

					if (aTarget.m_LONG_NAME == null)
						aTarget.m_LONG_NAME = new System.Collections.Generic.List<LONG_NAME>();

					bool bLONG_NAMEScanEndTag = true;
					// Call this type's FromXml() method
					aTarget.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, /* returns */ out bLONG_NAMEScanEndTag));

					// Check end tag was found
					if (bLONG_NAMEScanEndTag)
					{
						s.Ensure( 12 );	// Ensure sufficient data in buffer

						// Check it was the correct tag
						if ((
							(*(uint*)(s.m_aw + s.m_dwIdx) ^ (('/' << 16) + '<')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('O' << 16) + 'L')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ (('G' << 16) + 'N')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ (('N' << 16) + '-')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ (('M' << 16) + 'A')) |
							((uint)s.m_aw[s.m_dwIdx + 10] ^ 'E')) != 0)
							s.SkipUnknownElements("LONG-NAME"); 

						s.m_dwIdx += 11;
						if (s.m_aw[s.m_dwIdx] == '>')
							s.m_dwIdx++;
						else
							s.CloseTag();
						
						s.SkipWhitespace();
					} // End of if check end tag found
					else
						s.SkipWhitespace();

				} // End of if tag found
				else
					break;
			} 
			while (true);

			// The list stops growing once the loop ends, so spare capacity is released.
			if (aTarget.m_LONG_NAME != null) // Conserve memory
				aTarget.m_LONG_NAME.TrimExcess();

			s.m_nTOS--; // Return to previous state on tag stack

			// *** Check DESC element ***
			s.m_nTOS++; // Allow for next token on tag stack
			s.m_asTagStack[s.m_nTOS] = "DESC";

			// DESC repeats the LONG-NAME pattern: zero or more, null list when none.
			do
			{
				s.Ensure( 6 );	// Ensure sufficient data in buffer

				if (
					(s.m_aw[s.m_dwIdx] == '<') &&
					(s.m_aw[s.m_dwIdx + 1] == 'D') &&
					((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ (('E' << 16) + 'D')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ (('C' << 16) + 'S'))) == 0 &&
					s.bIsEndOfName( 5 ))
				{
					s.m_dwIdx += 5;	// Skip over tag name

					if (aTarget.m_DESC == null)
						aTarget.m_DESC = new System.Collections.Generic.List<DESC>();

					bool bDESCScanEndTag = true;
					// Call this type's FromXml() method
					aTarget.m_DESC.Add(MELRELOR.DESC.FromXml(s, /* returns */ out bDESCScanEndTag));

					// Check end tag was found
					if (bDESCScanEndTag)
					{
						s.Ensure( 7 );	// Ensure sufficient data in buffer

						// Check it was the correct tag
						if ((
							(*(uint*)(s.m_aw + s.m_dwIdx) ^ (('/' << 16) + '<')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('E' << 16) + 'D')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ (('C' << 16) + 'S'))) != 0)
							s.SkipUnknownElements("DESC"); 

						s.m_dwIdx += 6;
						if (s.m_aw[s.m_dwIdx] == '>')
							s.m_dwIdx++;
						else
							s.CloseTag();
						
						s.SkipWhitespace();
					} // End of if check end tag found
					else
						s.SkipWhitespace();

				} // End of if tag found
				else
					break;
			} 
			while (true);

			if (aTarget.m_DESC != null) // Conserve memory
				aTarget.m_DESC.TrimExcess();

			s.m_nTOS--; // Return to previous state on tag stack

			// *** Check STA element ***
			s.m_nTOS++; // Allow for next token on tag stack
			s.m_asTagStack[s.m_nTOS] = "STA";

			// Five chars cover '<', "STA" and the char tested by bIsEndOfName.
			s.Ensure( 5 );	// Ensure sufficient data in buffer

			if (
				(s.m_aw[s.m_dwIdx] == '<') &&
				(s.m_aw[s.m_dwIdx + 1] == 'S') &&
				((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ (('T' << 16) + 'S')) |
					((uint)s.m_aw[s.m_dwIdx + 3] ^ 'A')) == 0 &&
				s.bIsEndOfName( 4 ))
			{
				s.m_dwIdx += 4;	// Skip over tag name

				bool bSTAScanEndTag = true;

					// Used for derived class
					string sTypeOverride = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					// A type name not listed in this chain leaves m_STA null and bSTAScanEndTag
					// true, so the closing-tag check below then runs on whatever content follows.
					if (sTypeOverride == "DDX_REF_T") {
						aTarget.m_STA = DDX_REF_T.FromXml( s, out bSTAScanEndTag );
					} else if (sTypeOverride == "MO_CT_T") {
						aTarget.m_STA = MO_CT_T.FromXml( s, out bSTAScanEndTag );
					} else if (sTypeOverride == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
						aTarget.m_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml( s, out bSTAScanEndTag );
					} else if (sTypeOverride == "MO_ACTION-MEMBER-T") {
						aTarget.m_STA = MO_ACTION_MEMBER_T.FromXml( s, out bSTAScanEndTag );
					} else if (sTypeOverride == "MO_CNT-ELEM-REF_T") {
						aTarget.m_STA = MO_CNT_ELEM_REF_T.FromXml( s, out bSTAScanEndTag );
					} else if (sTypeOverride == "MO_CIP-CONFIGURATION_T") {
						aTarget.m_STA = MO_CIP_CONFIGURATION_T.FromXml( s, out bSTAScanEndTag );
					} else if (sTypeOverride == "MO_CONFIGURATION-BASE-VALUE_T") {
						aTarget.m_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml( s, out bSTAScanEndTag );
					} else if (sTypeOverride == "MO_DATA-VARIANT-CONFIG_T") {
						aTarget.m_STA = MO_DATA_VARIANT_CONFIG_T.FromXml( s, out bSTAScanEndTag );
					} else if (sTypeOverride == "MO_DATA-VARIANT_T") {
						aTarget.m_STA = MO_DATA_VARIANT_T.FromXml( s, out bSTAScanEndTag );
					} else if (sTypeOverride == "MO_CRITERION-VALUE_T") {
						aTarget.m_STA = MO_CRITERION_VALUE_T.FromXml( s, out bSTAScanEndTag );
					} else if (sTypeOverride == "MO_ENUM-TYPE-REF_T") {
						aTarget.m_STA = MO_ENUM_TYPE_REF_T.FromXml( s, out bSTAScanEndTag );
					} else if (sTypeOverride == "CONNECTION-POINT-REF_T") {
						aTarget.m_STA = CONNECTION_POINT_REF_T.FromXml( s, out bSTAScanEndTag );
					} else if (sTypeOverride == "RASTER-SETUP_T") {
						aTarget.m_STA = RASTER_SETUP_T.FromXml( s, out bSTAScanEndTag );
					}

				// Check end tag was found
				if (bSTAScanEndTag)
				{
					s.Ensure( 6 );	// Ensure sufficient data in buffer

					// Check it was the correct tag
					if ((
						(*(uint*)(s.m_aw + s.m_dwIdx) ^ (('/' << 16) + '<')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('T' << 16) + 'S')) |
						((uint)s.m_aw[s.m_dwIdx + 4] ^ 'A')) != 0)
						s.SkipUnknownElements("STA"); 

					s.m_dwIdx += 5;
					if (s.m_aw[s.m_dwIdx] == '>')
						s.m_dwIdx++;
					else
						s.CloseTag();
					
					s.SkipWhitespace();
				} // End of if check end tag found
				else
					s.SkipWhitespace();

			}
			else
				// Check that element should be present  
				throw new XmlHelper.XmlScanException( XmlHelper.Error.ElementNotOptional, "STA" );

			s.m_nTOS--; // Return to previous state on tag stack

			// *** Check VER element ***
			s.m_nTOS++; // Allow for next token on tag stack
			s.m_asTagStack[s.m_nTOS] = "VER";

			s.Ensure( 5 );	// Ensure sufficient data in buffer

			if (
				(s.m_aw[s.m_dwIdx] == '<') &&
				(s.m_aw[s.m_dwIdx + 1] == 'V') &&
				((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ (('E' << 16) + 'V')) |
					((uint)s.m_aw[s.m_dwIdx + 3] ^ 'R')) == 0 &&
				s.bIsEndOfName( 4 ))
			{
				s.m_dwIdx += 4;	// Skip over tag name

				// Attributes on a simple element like VER are skipped; only the text content is
				// read.
				s.SkipAttributes();

				// GetInt32 is expected to leave the index on the "</" of the closing tag, which
				// the packed check below assumes.
				aTarget.m_VER = s.GetInt32();
				s.Ensure( 6 );	// Ensure sufficient data in buffer

				// Check it was the correct tag
				if ((
					(*(uint*)(s.m_aw + s.m_dwIdx) ^ (('/' << 16) + '<')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('E' << 16) + 'V')) |
					((uint)s.m_aw[s.m_dwIdx + 4] ^ 'R')) != 0)
					s.SkipUnknownElements("VER"); 

				s.m_dwIdx += 5;
				if (s.m_aw[s.m_dwIdx] == '>')
					s.m_dwIdx++;
				else
					s.CloseTag();
				
				s.SkipWhitespace();
			}
			else
				// Check that element should be present  
				throw new XmlHelper.XmlScanException( XmlHelper.Error.ElementNotOptional, "VER" );

			s.m_nTOS--; // Return to previous state on tag stack

			// *** Check REV element ***
			s.m_nTOS++; // Allow for next token on tag stack
			s.m_asTagStack[s.m_nTOS] = "REV";

			s.Ensure( 5 );	// Ensure sufficient data in buffer

			if (
				(s.m_aw[s.m_dwIdx] == '<') &&
				(s.m_aw[s.m_dwIdx + 1] == 'R') &&
				((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ (('E' << 16) + 'R')) |
					((uint)s.m_aw[s.m_dwIdx + 3] ^ 'V')) == 0 &&
				s.bIsEndOfName( 4 ))
			{
				s.m_dwIdx += 4;	// Skip over tag name

				s.SkipAttributes();

				aTarget.m_REV = s.GetInt32();
				s.Ensure( 6 );	// Ensure sufficient data in buffer

				// Check it was the correct tag
				if ((
					(*(uint*)(s.m_aw + s.m_dwIdx) ^ (('/' << 16) + '<')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('E' << 16) + 'R')) |
					((uint)s.m_aw[s.m_dwIdx + 4] ^ 'V')) != 0)
					s.SkipUnknownElements("REV"); 

				s.m_dwIdx += 5;
				if (s.m_aw[s.m_dwIdx] == '>')
					s.m_dwIdx++;
				else
					s.CloseTag();
				
				s.SkipWhitespace();
			}
			else
				// Check that element should be present  
				throw new XmlHelper.XmlScanException( XmlHelper.Error.ElementNotOptional, "REV" );

			s.m_nTOS--; // Return to previous state on tag stack

			// *** Check CBY element ***
			s.m_nTOS++; // Allow for next token on tag stack
			s.m_asTagStack[s.m_nTOS] = "CBY";

			// CBY is optional: when absent, the tag stack is still popped and the scan moves on to
			// CTM.
			s.Ensure( 5 );	// Ensure sufficient data in buffer

			if (
				(s.m_aw[s.m_dwIdx] == '<') &&
				(s.m_aw[s.m_dwIdx + 1] == 'C') &&
				((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ (('B' << 16) + 'C')) |
					((uint)s.m_aw[s.m_dwIdx + 3] ^ 'Y')) == 0 &&
				s.bIsEndOfName( 4 ))
			{
				s.m_dwIdx += 4;	// Skip over tag name

				bool bCBYScanEndTag = true;

					// Used for derived class
					string sTypeOverride = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					if (sTypeOverride == "DDX_REF_T") {
						aTarget.m_CBY = DDX_REF_T.FromXml( s, out bCBYScanEndTag );
					} else if (sTypeOverride == "MO_CT_T") {
						aTarget.m_CBY = MO_CT_T.FromXml( s, out bCBYScanEndTag );
					} else if (sTypeOverride == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
						aTarget.m_CBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml( s, out bCBYScanEndTag );
					} else if (sTypeOverride == "MO_ACTION-MEMBER-T") {
						aTarget.m_CBY = MO_ACTION_MEMBER_T.FromXml( s, out bCBYScanEndTag );
					} else if (sTypeOverride == "MO_CNT-ELEM-REF_T") {
						aTarget.m_CBY = MO_CNT_ELEM_REF_T.FromXml( s, out bCBYScanEndTag );
					} else if (sTypeOverride == "MO_CIP-CONFIGURATION_T") {
						aTarget.m_CBY = MO_CIP_CONFIGURATION_T.FromXml( s, out bCBYScanEndTag );
					} else if (sTypeOverride == "MO_CONFIGURATION-BASE-VALUE_T") {
						aTarget.m_CBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml( s, out bCBYScanEndTag );
					} else if (sTypeOverride == "MO_DATA-VARIANT-CONFIG_T") {
						aTarget.m_CBY = MO_DATA_VARIANT_CONFIG_T.FromXml( s, out bCBYScanEndTag );
					} else if (sTypeOverride == "MO_DATA-VARIANT_T") {
						aTarget.m_CBY = MO_DATA_VARIANT_T.FromXml( s, out bCBYScanEndTag );
					} else if (sTypeOverride == "MO_CRITERION-VALUE_T") {
						aTarget.m_CBY = MO_CRITERION_VALUE_T.FromXml( s, out bCBYScanEndTag );
					} else if (sTypeOverride == "MO_ENUM-TYPE-REF_T") {
						aTarget.m_CBY = MO_ENUM_TYPE_REF_T.FromXml( s, out bCBYScanEndTag );
					} else if (sTypeOverride == "CONNECTION-POINT-REF_T") {
						aTarget.m_CBY = CONNECTION_POINT_REF_T.FromXml( s, out bCBYScanEndTag );
					} else if (sTypeOverride == "RASTER-SETUP_T") {
						aTarget.m_CBY = RASTER_SETUP_T.FromXml( s, out bCBYScanEndTag );
					}

				if (bCBYScanEndTag)
				{
					s.Ensure( 6 );	// Ensure sufficient data in buffer

					// Check it was the correct tag
					if ((
						(*(uint*)(s.m_aw + s.m_dwIdx) ^ (('/' << 16) + '<')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('B' << 16) + 'C')) |
						((uint)s.m_aw[s.m_dwIdx + 4] ^ 'Y')) != 0)
						s.SkipUnknownElements("CBY"); 

					s.m_dwIdx += 5;
					if (s.m_aw[s.m_dwIdx] == '>')
						s.m_dwIdx++;
					else
						s.CloseTag();
					
					s.SkipWhitespace();
				} // End of if check end tag found
				else
					s.SkipWhitespace();

			}
			s.m_nTOS--; // Return to previous state on tag stack

			// *** Check CTM element ***
			s.m_nTOS++; // Allow for next token on tag stack
			s.m_asTagStack[s.m_nTOS] = "CTM";

			s.Ensure( 5 );	// Ensure sufficient data in buffer

			if (
				(s.m_aw[s.m_dwIdx] == '<') &&
				(s.m_aw[s.m_dwIdx + 1] == 'C') &&
				((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ (('T' << 16) + 'C')) |
					((uint)s.m_aw[s.m_dwIdx + 3] ^ 'M')) == 0 &&
				s.bIsEndOfName( 4 ))
			{
				s.m_dwIdx += 4;	// Skip over tag name

				s.SkipAttributes();

				// The timestamp is kept as text exactly as read; no date parsing takes place.
				aTarget.m_CTM = s.GetString();
				s.Ensure( 6 );	// Ensure sufficient data in buffer

				// Check it was the correct tag
				if ((
					(*(uint*)(s.m_aw + s.m_dwIdx) ^ (('/' << 16) + '<')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('T' << 16) + 'C')) |
					((uint)s.m_aw[s.m_dwIdx + 4] ^ 'M')) != 0)
					s.SkipUnknownElements("CTM"); 

				s.m_dwIdx += 5;
				if (s.m_aw[s.m_dwIdx] == '>')
					s.m_dwIdx++;
				else
					s.CloseTag();
				
				s.SkipWhitespace();
			}
			s.m_nTOS--; // Return to previous state on tag stack

			// *** Check UBY element ***
			s.m_nTOS++; // Allow for next token on tag stack
			s.m_asTagStack[s.m_nTOS] = "UBY";

			s.Ensure( 5 );	// Ensure sufficient data in buffer

			if (
				(s.m_aw[s.m_dwIdx] == '<') &&
				(s.m_aw[s.m_dwIdx + 1] == 'U') &&
				((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ (('B' << 16) + 'U')) |
					((uint)s.m_aw[s.m_dwIdx + 3] ^ 'Y')) == 0 &&
				s.bIsEndOfName( 4 ))
			{
				s.m_dwIdx += 4;	// Skip over tag name

				bool bUBYScanEndTag = true;

					// Used for derived class
					string sTypeOverride = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					if (sTypeOverride == "DDX_REF_T") {
						aTarget.m_UBY = DDX_REF_T.FromXml( s, out bUBYScanEndTag );
					} else if (sTypeOverride == "MO_CT_T") {
						aTarget.m_UBY = MO_CT_T.FromXml( s, out bUBYScanEndTag );
					} else if (sTypeOverride == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
						aTarget.m_UBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml( s, out bUBYScanEndTag );
					} else if (sTypeOverride == "MO_ACTION-MEMBER-T") {
						aTarget.m_UBY = MO_ACTION_MEMBER_T.FromXml( s, out bUBYScanEndTag );
					} else if (sTypeOverride == "MO_CNT-ELEM-REF_T") {
						aTarget.m_UBY = MO_CNT_ELEM_REF_T.FromXml( s, out bUBYScanEndTag );
					} else if (sTypeOverride == "MO_CIP-CONFIGURATION_T") {
						aTarget.m_UBY = MO_CIP_CONFIGURATION_T.FromXml( s, out bUBYScanEndTag );
					} else if (sTypeOverride == "MO_CONFIGURATION-BASE-VALUE_T") {
						aTarget.m_UBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml( s, out bUBYScanEndTag );
					} else if (sTypeOverride == "MO_DATA-VARIANT-CONFIG_T") {
						aTarget.m_UBY = MO_DATA_VARIANT_CONFIG_T.FromXml( s, out bUBYScanEndTag );
					} else if (sTypeOverride == "MO_DATA-VARIANT_T") {
						aTarget.m_UBY = MO_DATA_VARIANT_T.FromXml( s, out bUBYScanEndTag );
					} else if (sTypeOverride == "MO_CRITERION-VALUE_T") {
						aTarget.m_UBY = MO_CRITERION_VALUE_T.FromXml( s, out bUBYScanEndTag );
					} else if (sTypeOverride == "MO_ENUM-TYPE-REF_T") {
						aTarget.m_UBY = MO_ENUM_TYPE_REF_T.FromXml( s, out bUBYScanEndTag );
					} else if (sTypeOverride == "CONNECTION-POINT-REF_T") {
						aTarget.m_UBY = CONNECTION_POINT_REF_T.FromXml( s, out bUBYScanEndTag );
					} else if (sTypeOverride == "RASTER-SETUP_T") {
						aTarget.m_UBY = RASTER_SETUP_T.FromXml( s, out bUBYScanEndTag );
					}

				if (bUBYScanEndTag)
				{
					s.Ensure( 6 );	// Ensure sufficient data in buffer

					// Check it was the correct tag
					if ((
						(*(uint*)(s.m_aw + s.m_dwIdx) ^ (('/' << 16) + '<')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('B' << 16) + 'U')) |
						((uint)s.m_aw[s.m_dwIdx + 4] ^ 'Y')) != 0)
						s.SkipUnknownElements("UBY"); 

					s.m_dwIdx += 5;
					if (s.m_aw[s.m_dwIdx] == '>')
						s.m_dwIdx++;
					else
						s.CloseTag();
					
					s.SkipWhitespace();
				} // End of if check end tag found
				else
					s.SkipWhitespace();

			}
			s.m_nTOS--; // Return to previous state on tag stack

			// *** Check UTM element ***
			s.m_nTOS++; // Allow for next token on tag stack
			s.m_asTagStack[s.m_nTOS] = "UTM";

			s.Ensure( 5 );	// Ensure sufficient data in buffer

			if (
				(s.m_aw[s.m_dwIdx] == '<') &&
				(s.m_aw[s.m_dwIdx + 1] == 'U') &&
				((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ (('T' << 16) + 'U')) |
					((uint)s.m_aw[s.m_dwIdx + 3] ^ 'M')) == 0 &&
				s.bIsEndOfName( 4 ))
			{
				s.m_dwIdx += 4;	// Skip over tag name

				s.SkipAttributes();

				aTarget.m_UTM = s.GetString();
				s.Ensure( 6 );	// Ensure sufficient data in buffer

				// Check it was the correct tag
				if ((
					(*(uint*)(s.m_aw + s.m_dwIdx) ^ (('/' << 16) + '<')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('T' << 16) + 'U')) |
					((uint)s.m_aw[s.m_dwIdx + 4] ^ 'M')) != 0)
					s.SkipUnknownElements("UTM"); 

				s.m_dwIdx += 5;
				if (s.m_aw[s.m_dwIdx] == '>')
					s.m_dwIdx++;
				else
					s.CloseTag();
				
				s.SkipWhitespace();
			}
			s.m_nTOS--; // Return to previous state on tag stack

			// *** Check PRE_STA element ***
			s.m_nTOS++; // Allow for next token on tag stack
			s.m_asTagStack[s.m_nTOS] = "PRE_STA";

			// Nine chars cover '<', "PRE_STA" and the char after it.
			s.Ensure( 9 );	// Ensure sufficient data in buffer

			if (
				(s.m_aw[s.m_dwIdx] == '<') &&
				(s.m_aw[s.m_dwIdx + 1] == 'P') &&
				((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ (('R' << 16) + 'P')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ (('_' << 16) + 'E')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ (('T' << 16) + 'S')) |
					((uint)s.m_aw[s.m_dwIdx + 7] ^ 'A')) == 0 &&
				s.bIsEndOfName( 8 ))
			{
				s.m_dwIdx += 8;	// Skip over tag name

				bool bPRE_STAScanEndTag = true;

					// Used for derived class
					string sTypeOverride = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					if (sTypeOverride == "DDX_REF_T") {
						aTarget.m_PRE_STA = DDX_REF_T.FromXml( s, out bPRE_STAScanEndTag );
					} else if (sTypeOverride == "MO_CT_T") {
						aTarget.m_PRE_STA = MO_CT_T.FromXml( s, out bPRE_STAScanEndTag );
					} else if (sTypeOverride == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
						aTarget.m_PRE_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml( s, out bPRE_STAScanEndTag );
					} else if (sTypeOverride == "MO_ACTION-MEMBER-T") {
						aTarget.m_PRE_STA = MO_ACTION_MEMBER_T.FromXml( s, out bPRE_STAScanEndTag );
					} else if (sTypeOverride == "MO_CNT-ELEM-REF_T") {
						aTarget.m_PRE_STA = MO_CNT_ELEM_REF_T.FromXml( s, out bPRE_STAScanEndTag );
					} else if (sTypeOverride == "MO_CIP-CONFIGURATION_T") {
						aTarget.m_PRE_STA = MO_CIP_CONFIGURATION_T.FromXml( s, out bPRE_STAScanEndTag );
					} else if (sTypeOverride == "MO_CONFIGURATION-BASE-VALUE_T") {
						aTarget.m_PRE_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml( s, out bPRE_STAScanEndTag );
					} else if (sTypeOverride == "MO_DATA-VARIANT-CONFIG_T") {
						aTarget.m_PRE_STA = MO_DATA_VARIANT_CONFIG_T.FromXml( s, out bPRE_STAScanEndTag );
					} else if (sTypeOverride == "MO_DATA-VARIANT_T") {
						aTarget.m_PRE_STA = MO_DATA_VARIANT_T.FromXml( s, out bPRE_STAScanEndTag );
					} else if (sTypeOverride == "MO_CRITERION-VALUE_T") {
						aTarget.m_PRE_STA = MO_CRITERION_VALUE_T.FromXml( s, out bPRE_STAScanEndTag );
					} else if (sTypeOverride == "MO_ENUM-TYPE-REF_T") {
						aTarget.m_PRE_STA = MO_ENUM_TYPE_REF_T.FromXml( s, out bPRE_STAScanEndTag );
					} else if (sTypeOverride == "CONNECTION-POINT-REF_T") {
						aTarget.m_PRE_STA = CONNECTION_POINT_REF_T.FromXml( s, out bPRE_STAScanEndTag );
					} else if (sTypeOverride == "RASTER-SETUP_T") {
						aTarget.m_PRE_STA = RASTER_SETUP_T.FromXml( s, out bPRE_STAScanEndTag );
					}

				if (bPRE_STAScanEndTag)
				{
					s.Ensure( 10 );	// Ensure sufficient data in buffer

					// Check it was the correct tag
					if ((
						(*(uint*)(s.m_aw + s.m_dwIdx) ^ (('/' << 16) + '<')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('R' << 16) + 'P')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ (('_' << 16) + 'E')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ (('T' << 16) + 'S')) |
						((uint)s.m_aw[s.m_dwIdx + 8] ^ 'A')) != 0)
						s.SkipUnknownElements("PRE_STA"); 

					s.m_dwIdx += 9;
					if (s.m_aw[s.m_dwIdx] == '>')
						s.m_dwIdx++;
					else
						s.CloseTag();
					
					s.SkipWhitespace();
				} // End of if check end tag found
				else
					s.SkipWhitespace();

			}
			s.m_nTOS--; // Return to previous state on tag stack

			// *** Check REM element ***
			s.m_nTOS++; // Allow for next token on tag stack
			s.m_asTagStack[s.m_nTOS] = "REM";

			// REM is repeating, in the same way as LONG-NAME and DESC.
			do
			{
				s.Ensure( 5 );	// Ensure sufficient data in buffer

				if (
					(s.m_aw[s.m_dwIdx] == '<') &&
					(s.m_aw[s.m_dwIdx + 1] == 'R') &&
					((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ (('E' << 16) + 'R')) |
						((uint)s.m_aw[s.m_dwIdx + 3] ^ 'M')) == 0 &&
					s.bIsEndOfName( 4 ))
				{
					s.m_dwIdx += 4;	// Skip over tag name

					if (aTarget.m_REM == null)
						aTarget.m_REM = new System.Collections.Generic.List<DDX_ML_STRING_T>();

					bool bREMScanEndTag = true;
					// Call this type's FromXml() method
					aTarget.m_REM.Add(DDX_ML_STRING_T.FromXml(s, /* returns */ out bREMScanEndTag));

					// Check end tag was found
					if (bREMScanEndTag)
					{
						s.Ensure( 6 );	// Ensure sufficient data in buffer

						// Check it was the correct tag
						if ((
							(*(uint*)(s.m_aw + s.m_dwIdx) ^ (('/' << 16) + '<')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('E' << 16) + 'R')) |
							((uint)s.m_aw[s.m_dwIdx + 4] ^ 'M')) != 0)
							s.SkipUnknownElements("REM"); 

						s.m_dwIdx += 5;
						if (s.m_aw[s.m_dwIdx] == '>')
							s.m_dwIdx++;
						else
							s.CloseTag();
						
						s.SkipWhitespace();
					} // End of if check end tag found
					else
						s.SkipWhitespace();

				} // End of if tag found
				else
					break;
			} 
			while (true);

			if (aTarget.m_REM != null) // Conserve memory
				aTarget.m_REM.TrimExcess();

			s.m_nTOS--; // Return to previous state on tag stack

			// *** Check ASAM-SDGS element ***
			s.m_nTOS++; // Allow for next token on tag stack
			s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";

			s.Ensure( 11 );	// Ensure sufficient data in buffer

			if (
				(s.m_aw[s.m_dwIdx] == '<') &&
				(s.m_aw[s.m_dwIdx + 1] == 'A') &&
				((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ (('S' << 16) + 'A')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ (('M' << 16) + 'A')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ (('S' << 16) + '-')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ (('G' << 16) + 'D')) |
					((uint)s.m_aw[s.m_dwIdx + 9] ^ 'S')) == 0 &&
				s.bIsEndOfName( 10 ))
			{
				s.m_dwIdx += 10;	// Skip over tag name

				bool bASAM_SDGSScanEndTag = true;
				// Call this type's FromXml() method
				aTarget.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, /* returns */ out bASAM_SDGSScanEndTag);

				// Check end tag was found
				if (bASAM_SDGSScanEndTag)
				{
					s.Ensure( 12 );	// Ensure sufficient data in buffer

					// Check it was the correct tag
					if ((
						(*(uint*)(s.m_aw + s.m_dwIdx) ^ (('/' << 16) + '<')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('S' << 16) + 'A')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ (('M' << 16) + 'A')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ (('S' << 16) + '-')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ (('G' << 16) + 'D')) |
						((uint)s.m_aw[s.m_dwIdx + 10] ^ 'S')) != 0)
						s.SkipUnknownElements("ASAM-SDGS"); 

					s.m_dwIdx += 11;
					if (s.m_aw[s.m_dwIdx] == '>')
						s.m_dwIdx++;
					else
						s.CloseTag();
					
					s.SkipWhitespace();
				} // End of if check end tag found
				else
					s.SkipWhitespace();

			}
			s.m_nTOS--; // Return to previous state on tag stack

			// *** Check CT element ***
			s.m_nTOS++; // Allow for next token on tag stack
			s.m_asTagStack[s.m_nTOS] = "CT";

			do
			{
				// Four chars are enough for '<', "CT" and the end-of-name char; one packed read
				// covers both name letters.
				s.Ensure( 4 );	// Ensure sufficient data in buffer

				if (
					(s.m_aw[s.m_dwIdx] == '<') &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 1) == (('T' << 16) + 'C')) &&
					s.bIsEndOfName( 3 ))
				{
					s.m_dwIdx += 3;	// Skip over tag name

					if (aTarget.m_CT == null)
						aTarget.m_CT = new System.Collections.Generic.List<MO_CT_T>();

					bool bCTScanEndTag = true;
					// Call this type's FromXml() method
					aTarget.m_CT.Add(MO_CT_T.FromXml(s, /* returns */ out bCTScanEndTag));

					// Check end tag was found
					if (bCTScanEndTag)
					{
						s.Ensure( 5 );	// Ensure sufficient data in buffer

						// Check it was the correct tag
						if ((
							(*(uint*)(s.m_aw + s.m_dwIdx) ^ (('/' << 16) + '<')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('T' << 16) + 'C'))) != 0)
							s.SkipUnknownElements("CT"); 

						s.m_dwIdx += 4;
						if (s.m_aw[s.m_dwIdx] == '>')
							s.m_dwIdx++;
						else
							s.CloseTag();
						
						s.SkipWhitespace();
					} // End of if check end tag found
					else
						s.SkipWhitespace();

				} // End of if tag found
				else
					break;
			} 
			while (true);

			if (aTarget.m_CT != null) // Conserve memory
				aTarget.m_CT.TrimExcess();

			s.m_nTOS--; // Return to previous state on tag stack

			// *** Check STRUCT-TYPE element ***
			s.m_nTOS++; // Allow for next token on tag stack
			s.m_asTagStack[s.m_nTOS] = "STRUCT-TYPE";

			// STRUCT-TYPE is mandatory, unlike the other reference children that follow.
			s.Ensure( 13 );	// Ensure sufficient data in buffer

			if (
				(s.m_aw[s.m_dwIdx] == '<') &&
				(s.m_aw[s.m_dwIdx + 1] == 'S') &&
				((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ (('T' << 16) + 'S')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ (('U' << 16) + 'R')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ (('T' << 16) + 'C')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ (('T' << 16) + '-')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ (('P' << 16) + 'Y')) |
					((uint)s.m_aw[s.m_dwIdx + 11] ^ 'E')) == 0 &&
				s.bIsEndOfName( 12 ))
			{
				s.m_dwIdx += 12;	// Skip over tag name

				bool bSTRUCT_TYPEScanEndTag = true;

					// Used for derived class
					string sTypeOverride = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					if (sTypeOverride == "DDX_REF_T") {
						aTarget.m_STRUCT_TYPE = DDX_REF_T.FromXml( s, out bSTRUCT_TYPEScanEndTag );
					} else if (sTypeOverride == "MO_CT_T") {
						aTarget.m_STRUCT_TYPE = MO_CT_T.FromXml( s, out bSTRUCT_TYPEScanEndTag );
					} else if (sTypeOverride == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
						aTarget.m_STRUCT_TYPE = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml( s, out bSTRUCT_TYPEScanEndTag );
					} else if (sTypeOverride == "MO_ACTION-MEMBER-T") {
						aTarget.m_STRUCT_TYPE = MO_ACTION_MEMBER_T.FromXml( s, out bSTRUCT_TYPEScanEndTag );
					} else if (sTypeOverride == "MO_CNT-ELEM-REF_T") {
						aTarget.m_STRUCT_TYPE = MO_CNT_ELEM_REF_T.FromXml( s, out bSTRUCT_TYPEScanEndTag );
					} else if (sTypeOverride == "MO_CIP-CONFIGURATION_T") {
						aTarget.m_STRUCT_TYPE = MO_CIP_CONFIGURATION_T.FromXml( s, out bSTRUCT_TYPEScanEndTag );
					} else if (sTypeOverride == "MO_CONFIGURATION-BASE-VALUE_T") {
						aTarget.m_STRUCT_TYPE = MO_CONFIGURATION_BASE_VALUE_T.FromXml( s, out bSTRUCT_TYPEScanEndTag );
					} else if (sTypeOverride == "MO_DATA-VARIANT-CONFIG_T") {
						aTarget.m_STRUCT_TYPE = MO_DATA_VARIANT_CONFIG_T.FromXml( s, out bSTRUCT_TYPEScanEndTag );
					} else if (sTypeOverride == "MO_DATA-VARIANT_T") {
						aTarget.m_STRUCT_TYPE = MO_DATA_VARIANT_T.FromXml( s, out bSTRUCT_TYPEScanEndTag );
					} else if (sTypeOverride == "MO_CRITERION-VALUE_T") {
						aTarget.m_STRUCT_TYPE = MO_CRITERION_VALUE_T.FromXml( s, out bSTRUCT_TYPEScanEndTag );
					} else if (sTypeOverride == "MO_ENUM-TYPE-REF_T") {
						aTarget.m_STRUCT_TYPE = MO_ENUM_TYPE_REF_T.FromXml( s, out bSTRUCT_TYPEScanEndTag );
					} else if (sTypeOverride == "CONNECTION-POINT-REF_T") {
						aTarget.m_STRUCT_TYPE = CONNECTION_POINT_REF_T.FromXml( s, out bSTRUCT_TYPEScanEndTag );
					} else if (sTypeOverride == "RASTER-SETUP_T") {
						aTarget.m_STRUCT_TYPE = RASTER_SETUP_T.FromXml( s, out bSTRUCT_TYPEScanEndTag );
					}

				if (bSTRUCT_TYPEScanEndTag)
				{
					s.Ensure( 14 );	// Ensure sufficient data in buffer

					// Check it was the correct tag
					if ((
						(*(uint*)(s.m_aw + s.m_dwIdx) ^ (('/' << 16) + '<')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('T' << 16) + 'S')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ (('U' << 16) + 'R')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ (('T' << 16) + 'C')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ (('T' << 16) + '-')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ (('P' << 16) + 'Y')) |
						((uint)s.m_aw[s.m_dwIdx + 12] ^ 'E')) != 0)
						s.SkipUnknownElements("STRUCT-TYPE"); 

					s.m_dwIdx += 13;
					if (s.m_aw[s.m_dwIdx] == '>')
						s.m_dwIdx++;
					else
						s.CloseTag();
					
					s.SkipWhitespace();
				} // End of if check end tag found
				else
					s.SkipWhitespace();

			}
			else
				// Check that element should be present  
				throw new XmlHelper.XmlScanException( XmlHelper.Error.ElementNotOptional, "STRUCT-TYPE" );

			s.m_nTOS--; // Return to previous state on tag stack

			// *** Check MEMBER element ***
			s.m_nTOS++; // Allow for next token on tag stack
			s.m_asTagStack[s.m_nTOS] = "MEMBER";

			// MEMBER is repeating; each entry is parsed by MO_STRUCT_INSTANCE_MEMBER_T itself.
			do
			{
				s.Ensure( 8 );	// Ensure sufficient data in buffer

				if (
					(s.m_aw[s.m_dwIdx] == '<') &&
					(s.m_aw[s.m_dwIdx + 1] == 'M') &&
					((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ (('E' << 16) + 'M')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ (('B' << 16) + 'M')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ (('R' << 16) + 'E'))) == 0 &&
					s.bIsEndOfName( 7 ))
				{
					s.m_dwIdx += 7;	// Skip over tag name

					if (aTarget.m_MEMBER == null)
						aTarget.m_MEMBER = new System.Collections.Generic.List<MO_STRUCT_INSTANCE_MEMBER_T>();

					bool bMEMBERScanEndTag = true;
					// Call this type's FromXml() method
					aTarget.m_MEMBER.Add(MO_STRUCT_INSTANCE_MEMBER_T.FromXml(s, /* returns */ out bMEMBERScanEndTag));

					// Check end tag was found
					if (bMEMBERScanEndTag)
					{
						s.Ensure( 9 );	// Ensure sufficient data in buffer

						// Check it was the correct tag
						if ((
							(*(uint*)(s.m_aw + s.m_dwIdx) ^ (('/' << 16) + '<')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('E' << 16) + 'M')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ (('B' << 16) + 'M')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ (('R' << 16) + 'E'))) != 0)
							s.SkipUnknownElements("MEMBER"); 

						s.m_dwIdx += 8;
						if (s.m_aw[s.m_dwIdx] == '>')
							s.m_dwIdx++;
						else
							s.CloseTag();
						
						s.SkipWhitespace();
					} // End of if check end tag found
					else
						s.SkipWhitespace();

				} // End of if tag found
				else
					break;
			} 
			while (true);

			if (aTarget.m_MEMBER != null) // Conserve memory
				aTarget.m_MEMBER.TrimExcess();

			s.m_nTOS--; // Return to previous state on tag stack

			// *** Check MEMORY-ALLOCATION element ***
			s.m_nTOS++; // Allow for next token on tag stack
			s.m_asTagStack[s.m_nTOS] = "MEMORY-ALLOCATION";

			s.Ensure( 19 );	// Ensure sufficient data in buffer

			if (
				(s.m_aw[s.m_dwIdx] == '<') &&
				(s.m_aw[s.m_dwIdx + 1] == 'M') &&
				((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ (('E' << 16) + 'M')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ (('O' << 16) + 'M')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ (('Y' << 16) + 'R')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ (('A' << 16) + '-')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ (('L' << 16) + 'L')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 11) ^ (('C' << 16) + 'O')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 13) ^ (('T' << 16) + 'A')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 15) ^ (('O' << 16) + 'I')) |
					((uint)s.m_aw[s.m_dwIdx + 17] ^ 'N')) == 0 &&
				s.bIsEndOfName( 18 ))
			{
				s.m_dwIdx += 18;	// Skip over tag name

				s.SkipAttributes();
				// GetEnumValue maps the element text to an index in the label table, and that
				// index becomes the enum value; ToXml reverses the mapping with the same table.
				aTarget.m_MEMORY_ALLOCATION = (MO_MEMORY_ALLOCATION_T)s.GetEnumValue(EnumLabels.aMO_MEMORY_ALLOCATION_T);
				// Set directly on the field so the flag matches what the property setter would do.
				aTarget.m_MEMORY_ALLOCATIONSpecified = true;

				s.Ensure( 20 );	// Ensure sufficient data in buffer

				// Check it was the correct tag
				if ((
					(*(uint*)(s.m_aw + s.m_dwIdx) ^ (('/' << 16) + '<')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('E' << 16) + 'M')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ (('O' << 16) + 'M')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ (('Y' << 16) + 'R')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ (('A' << 16) + '-')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ (('L' << 16) + 'L')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 12) ^ (('C' << 16) + 'O')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 14) ^ (('T' << 16) + 'A')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 16) ^ (('O' << 16) + 'I')) |
					((uint)s.m_aw[s.m_dwIdx + 18] ^ 'N')) != 0)
					s.SkipUnknownElements("MEMORY-ALLOCATION"); 

				s.m_dwIdx += 19;
				if (s.m_aw[s.m_dwIdx] == '>')
					s.m_dwIdx++;
				else
					s.CloseTag();
				
				s.SkipWhitespace();
			}
			s.m_nTOS--; // Return to previous state on tag stack

			// *** Check DATA-DEF-PROPS element ***
			s.m_nTOS++; // Allow for next token on tag stack
			s.m_asTagStack[s.m_nTOS] = "DATA-DEF-PROPS";

			s.Ensure( 16 );	// Ensure sufficient data in buffer

			// DATA-DEF-PROPS is mandatory.
			if (
				(s.m_aw[s.m_dwIdx] == '<') &&
				(s.m_aw[s.m_dwIdx + 1] == 'D') &&
				((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ (('A' << 16) + 'D')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ (('A' << 16) + 'T')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ (('D' << 16) + '-')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ (('F' << 16) + 'E')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ (('P' << 16) + '-')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 11) ^ (('O' << 16) + 'R')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 13) ^ (('S' << 16) + 'P'))) == 0 &&
				s.bIsEndOfName( 15 ))
			{
				s.m_dwIdx += 15;	// Skip over tag name

				bool bDATA_DEF_PROPSScanEndTag = true;
				// Call this type's FromXml() method
				aTarget.m_DATA_DEF_PROPS = DATA_DEF_PROPS_T.FromXml(s, /* returns */ out bDATA_DEF_PROPSScanEndTag);

				// Check end tag was found
				if (bDATA_DEF_PROPSScanEndTag)
				{
					s.Ensure( 17 );	// Ensure sufficient data in buffer

					// Check it was the correct tag
					if ((
						(*(uint*)(s.m_aw + s.m_dwIdx) ^ (('/' << 16) + '<')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('A' << 16) + 'D')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ (('A' << 16) + 'T')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ (('D' << 16) + '-')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ (('F' << 16) + 'E')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ (('P' << 16) + '-')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 12) ^ (('O' << 16) + 'R')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 14) ^ (('S' << 16) + 'P'))) != 0)
						s.SkipUnknownElements("DATA-DEF-PROPS"); 

					s.m_dwIdx += 16;
					if (s.m_aw[s.m_dwIdx] == '>')
						s.m_dwIdx++;
					else
						s.CloseTag();
					
					s.SkipWhitespace();
				} // End of if check end tag found
				else
					s.SkipWhitespace();

			}
			else
				// Check that element should be present  
				throw new XmlHelper.XmlScanException( XmlHelper.Error.ElementNotOptional, "DATA-DEF-PROPS" );

			s.m_nTOS--; // Return to previous state on tag stack

			// *** Check TASK element ***
			s.m_nTOS++; // Allow for next token on tag stack
			s.m_asTagStack[s.m_nTOS] = "TASK";

			s.Ensure( 6 );	// Ensure sufficient data in buffer

			if (
				(s.m_aw[s.m_dwIdx] == '<') &&
				(s.m_aw[s.m_dwIdx + 1] == 'T') &&
				((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ (('A' << 16) + 'T')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ (('K' << 16) + 'S'))) == 0 &&
				s.bIsEndOfName( 5 ))
			{
				s.m_dwIdx += 5;	// Skip over tag name

				bool bTASKScanEndTag = true;

					// Used for derived class
					string sTypeOverride = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					if (sTypeOverride == "DDX_REF_T") {
						aTarget.m_TASK = DDX_REF_T.FromXml( s, out bTASKScanEndTag );
					} else if (sTypeOverride == "MO_CT_T") {
						aTarget.m_TASK = MO_CT_T.FromXml( s, out bTASKScanEndTag );
					} else if (sTypeOverride == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
						aTarget.m_TASK = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml( s, out bTASKScanEndTag );
					} else if (sTypeOverride == "MO_ACTION-MEMBER-T") {
						aTarget.m_TASK = MO_ACTION_MEMBER_T.FromXml( s, out bTASKScanEndTag );
					} else if (sTypeOverride == "MO_CNT-ELEM-REF_T") {
						aTarget.m_TASK = MO_CNT_ELEM_REF_T.FromXml( s, out bTASKScanEndTag );
					} else if (sTypeOverride == "MO_CIP-CONFIGURATION_T") {
						aTarget.m_TASK = MO_CIP_CONFIGURATION_T.FromXml( s, out bTASKScanEndTag );
					} else if (sTypeOverride == "MO_CONFIGURATION-BASE-VALUE_T") {
						aTarget.m_TASK = MO_CONFIGURATION_BASE_VALUE_T.FromXml( s, out bTASKScanEndTag );
					} else if (sTypeOverride == "MO_DATA-VARIANT-CONFIG_T") {
						aTarget.m_TASK = MO_DATA_VARIANT_CONFIG_T.FromXml( s, out bTASKScanEndTag );
					} else if (sTypeOverride == "MO_DATA-VARIANT_T") {
						aTarget.m_TASK = MO_DATA_VARIANT_T.FromXml( s, out bTASKScanEndTag );
					} else if (sTypeOverride == "MO_CRITERION-VALUE_T") {
						aTarget.m_TASK = MO_CRITERION_VALUE_T.FromXml( s, out bTASKScanEndTag );
					} else if (sTypeOverride == "MO_ENUM-TYPE-REF_T") {
						aTarget.m_TASK = MO_ENUM_TYPE_REF_T.FromXml( s, out bTASKScanEndTag );
					} else if (sTypeOverride == "CONNECTION-POINT-REF_T") {
						aTarget.m_TASK = CONNECTION_POINT_REF_T.FromXml( s, out bTASKScanEndTag );
					} else if (sTypeOverride == "RASTER-SETUP_T") {
						aTarget.m_TASK = RASTER_SETUP_T.FromXml( s, out bTASKScanEndTag );
					}

				if (bTASKScanEndTag)
				{
					s.Ensure( 7 );	// Ensure sufficient data in buffer

					// Check it was the correct tag
					if ((
						(*(uint*)(s.m_aw + s.m_dwIdx) ^ (('/' << 16) + '<')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('A' << 16) + 'T')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ (('K' << 16) + 'S'))) != 0)
						s.SkipUnknownElements("TASK"); 

					s.m_dwIdx += 6;
					if (s.m_aw[s.m_dwIdx] == '>')
						s.m_dwIdx++;
					else
						s.CloseTag();
					
					s.SkipWhitespace();
				} // End of if check end tag found
				else
					s.SkipWhitespace();

			}
			s.m_nTOS--; // Return to previous state on tag stack

			// *** Check ASSIGNED-TASK element ***
			s.m_nTOS++; // Allow for next token on tag stack
			s.m_asTagStack[s.m_nTOS] = "ASSIGNED-TASK";

			do
			{
				s.Ensure( 15 );	// Ensure sufficient data in buffer

				if (
					(s.m_aw[s.m_dwIdx] == '<') &&
					(s.m_aw[s.m_dwIdx + 1] == 'A') &&
					((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ (('S' << 16) + 'A')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ (('I' << 16) + 'S')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ (('N' << 16) + 'G')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ (('D' << 16) + 'E')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ (('T' << 16) + '-')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 11) ^ (('S' << 16) + 'A')) |
						((uint)s.m_aw[s.m_dwIdx + 13] ^ 'K')) == 0 &&
					s.bIsEndOfName( 14 ))
				{
					s.m_dwIdx += 14;	// Skip over tag name

					if (aTarget.m_ASSIGNED_TASK == null)
						aTarget.m_ASSIGNED_TASK = new System.Collections.Generic.List<DDX_REF_T>();

					bool bASSIGNED_TASKScanEndTag = true;

						// Used for derived class
						string sTypeOverride = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
						// An unlisted type name adds nothing to the list, but the closing-tag
						// check still runs.
						if (sTypeOverride == "DDX_REF_T") {
							aTarget.m_ASSIGNED_TASK.Add( DDX_REF_T.FromXml( s, out bASSIGNED_TASKScanEndTag ) );
						} else if (sTypeOverride == "MO_CT_T") {
							aTarget.m_ASSIGNED_TASK.Add( MO_CT_T.FromXml( s, out bASSIGNED_TASKScanEndTag ) );
						} else if (sTypeOverride == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
							aTarget.m_ASSIGNED_TASK.Add( MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml( s, out bASSIGNED_TASKScanEndTag ) );
						} else if (sTypeOverride == "MO_ACTION-MEMBER-T") {
							aTarget.m_ASSIGNED_TASK.Add( MO_ACTION_MEMBER_T.FromXml( s, out bASSIGNED_TASKScanEndTag ) );
						} else if (sTypeOverride == "MO_CNT-ELEM-REF_T") {
							aTarget.m_ASSIGNED_TASK.Add( MO_CNT_ELEM_REF_T.FromXml( s, out bASSIGNED_TASKScanEndTag ) );
						} else if (sTypeOverride == "MO_IF-ELEM-REF_T") {
							aTarget.m_ASSIGNED_TASK.Add( MO_IF_ELEM_REF_T.FromXml( s, out bASSIGNED_TASKScanEndTag ) );
						} else if (sTypeOverride == "MO_CIP-CONFIGURATION_T") {
							aTarget.m_ASSIGNED_TASK.Add( MO_CIP_CONFIGURATION_T.FromXml( s, out bASSIGNED_TASKScanEndTag ) );
						} else if (sTypeOverride == "MO_CONFIGURATION-BASE-VALUE_T") {
							aTarget.m_ASSIGNED_TASK.Add( MO_CONFIGURATION_BASE_VALUE_T.FromXml( s, out bASSIGNED_TASKScanEndTag ) );
						} else if (sTypeOverride == "MO_CONFIGURATION-VALUE_T") {
							aTarget.m_ASSIGNED_TASK.Add( MO_CONFIGURATION_VALUE_T.FromXml( s, out bASSIGNED_TASKScanEndTag ) );
						} else if (sTypeOverride == "MO_CONTAINER-SPECIFIC-VALUE_T") {
							aTarget.m_ASSIGNED_TASK.Add( MO_CONTAINER_SPECIFIC_VALUE_T.FromXml( s, out bASSIGNED_TASKScanEndTag ) );
						} else if (sTypeOverride == "MO_DATA-VARIANT-CONFIG_T") {
							aTarget.m_ASSIGNED_TASK.Add( MO_DATA_VARIANT_CONFIG_T.FromXml( s, out bASSIGNED_TASKScanEndTag ) );
						} else if (sTypeOverride == "MO_DATA-VARIANT_T") {
							aTarget.m_ASSIGNED_TASK.Add( MO_DATA_VARIANT_T.FromXml( s, out bASSIGNED_TASKScanEndTag ) );
						} else if (sTypeOverride == "MO_CRITERION-VALUE_T") {
							aTarget.m_ASSIGNED_TASK.Add( MO_CRITERION_VALUE_T.FromXml( s, out bASSIGNED_TASKScanEndTag ) );
						} else if (sTypeOverride == "MO_ENUM-TYPE-REF_T") {
							aTarget.m_ASSIGNED_TASK.Add( MO_ENUM_TYPE_REF_T.FromXml( s, out bASSIGNED_TASKScanEndTag ) );
						} else if (sTypeOverride == "CONNECTION-POINT-REF_T") {
							aTarget.m_ASSIGNED_TASK.Add( CONNECTION_POINT_REF_T.FromXml( s, out bASSIGNED_TASKScanEndTag ) );
						} else if (sTypeOverride == "RASTER-SETUP_T") {
							aTarget.m_ASSIGNED_TASK.Add( RASTER_SETUP_T.FromXml( s, out bASSIGNED_TASKScanEndTag ) );
						}

					// Check end tag was found
					if (bASSIGNED_TASKScanEndTag)
					{
						s.Ensure( 16 );	// Ensure sufficient data in buffer

						// Check it was the correct tag
						if ((
							(*(uint*)(s.m_aw + s.m_dwIdx) ^ (('/' << 16) + '<')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('S' << 16) + 'A')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ (('I' << 16) + 'S')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ (('N' << 16) + 'G')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ (('D' << 16) + 'E')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ (('T' << 16) + '-')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 12) ^ (('S' << 16) + 'A')) |
							((uint)s.m_aw[s.m_dwIdx + 14] ^ 'K')) != 0)
							s.SkipUnknownElements("ASSIGNED-TASK"); 

						s.m_dwIdx += 15;
						if (s.m_aw[s.m_dwIdx] == '>')
							s.m_dwIdx++;
						else
							s.CloseTag();
						
						s.SkipWhitespace();
					} // End of if check end tag found
					else
						s.SkipWhitespace();

				} // End of if tag found
				else
					break;
			} 
			while (true);

			if (aTarget.m_ASSIGNED_TASK != null) // Conserve memory
				aTarget.m_ASSIGNED_TASK.TrimExcess();

			s.m_nTOS--; // Return to previous state on tag stack

			// *** Check MEMORY-SECTION element ***
			s.m_nTOS++; // Allow for next token on tag stack
			s.m_asTagStack[s.m_nTOS] = "MEMORY-SECTION";

			s.Ensure( 16 );	// Ensure sufficient data in buffer

			if (
				(s.m_aw[s.m_dwIdx] == '<') &&
				(s.m_aw[s.m_dwIdx + 1] == 'M') &&
				((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ (('E' << 16) + 'M')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ (('O' << 16) + 'M')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ (('Y' << 16) + 'R')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ (('S' << 16) + '-')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ (('C' << 16) + 'E')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 11) ^ (('I' << 16) + 'T')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 13) ^ (('N' << 16) + 'O'))) == 0 &&
				s.bIsEndOfName( 15 ))
			{
				s.m_dwIdx += 15;	// Skip over tag name

				bool bMEMORY_SECTIONScanEndTag = true;

					// Used for derived class
					string sTypeOverride = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					if (sTypeOverride == "DDX_REF_T") {
						aTarget.m_MEMORY_SECTION = DDX_REF_T.FromXml( s, out bMEMORY_SECTIONScanEndTag );
					} else if (sTypeOverride == "MO_CT_T") {
						aTarget.m_MEMORY_SECTION = MO_CT_T.FromXml( s, out bMEMORY_SECTIONScanEndTag );
					} else if (sTypeOverride == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
						aTarget.m_MEMORY_SECTION = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml( s, out bMEMORY_SECTIONScanEndTag );
					} else if (sTypeOverride == "MO_ACTION-MEMBER-T") {
						aTarget.m_MEMORY_SECTION = MO_ACTION_MEMBER_T.FromXml( s, out bMEMORY_SECTIONScanEndTag );
					} else if (sTypeOverride == "MO_CNT-ELEM-REF_T") {
						aTarget.m_MEMORY_SECTION = MO_CNT_ELEM_REF_T.FromXml( s, out bMEMORY_SECTIONScanEndTag );
					} else if (sTypeOverride == "MO_CIP-CONFIGURATION_T") {
						aTarget.m_MEMORY_SECTION = MO_CIP_CONFIGURATION_T.FromXml( s, out bMEMORY_SECTIONScanEndTag );
					} else if (sTypeOverride == "MO_CONFIGURATION-BASE-VALUE_T") {
						aTarget.m_MEMORY_SECTION = MO_CONFIGURATION_BASE_VALUE_T.FromXml( s, out bMEMORY_SECTIONScanEndTag );
					} else if (sTypeOverride == "MO_DATA-VARIANT-CONFIG_T") {
						aTarget.m_MEMORY_SECTION = MO_DATA_VARIANT_CONFIG_T.FromXml( s, out bMEMORY_SECTIONScanEndTag );
					} else if (sTypeOverride == "MO_DATA-VARIANT_T") {
						aTarget.m_MEMORY_SECTION = MO_DATA_VARIANT_T.FromXml( s, out bMEMORY_SECTIONScanEndTag );
					} else if (sTypeOverride == "MO_CRITERION-VALUE_T") {
						aTarget.m_MEMORY_SECTION = MO_CRITERION_VALUE_T.FromXml( s, out bMEMORY_SECTIONScanEndTag );
					} else if (sTypeOverride == "MO_ENUM-TYPE-REF_T") {
						aTarget.m_MEMORY_SECTION = MO_ENUM_TYPE_REF_T.FromXml( s, out bMEMORY_SECTIONScanEndTag );
					} else if (sTypeOverride == "CONNECTION-POINT-REF_T") {
						aTarget.m_MEMORY_SECTION = CONNECTION_POINT_REF_T.FromXml( s, out bMEMORY_SECTIONScanEndTag );
					} else if (sTypeOverride == "RASTER-SETUP_T") {
						aTarget.m_MEMORY_SECTION = RASTER_SETUP_T.FromXml( s, out bMEMORY_SECTIONScanEndTag );
					}

				if (bMEMORY_SECTIONScanEndTag)
				{
					s.Ensure( 17 );	// Ensure sufficient data in buffer

					// Check it was the correct tag
					if ((
						(*(uint*)(s.m_aw + s.m_dwIdx) ^ (('/' << 16) + '<')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('E' << 16) + 'M')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ (('O' << 16) + 'M')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ (('Y' << 16) + 'R')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ (('S' << 16) + '-')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ (('C' << 16) + 'E')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 12) ^ (('I' << 16) + 'T')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 14) ^ (('N' << 16) + 'O'))) != 0)
						s.SkipUnknownElements("MEMORY-SECTION"); 

					s.m_dwIdx += 16;
					if (s.m_aw[s.m_dwIdx] == '>')
						s.m_dwIdx++;
					else
						s.CloseTag();
					
					s.SkipWhitespace();
				} // End of if check end tag found
				else
					s.SkipWhitespace();

			}
			s.m_nTOS--; // Return to previous state on tag stack

			// *** Check VISIBILITY element ***
			s.m_nTOS++; // Allow for next token on tag stack
			s.m_asTagStack[s.m_nTOS] = "VISIBILITY";

			s.Ensure( 12 );	// Ensure sufficient data in buffer

			if (
				(s.m_aw[s.m_dwIdx] == '<') &&
				(s.m_aw[s.m_dwIdx + 1] == 'V') &&
				((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ (('I' << 16) + 'V')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ (('I' << 16) + 'S')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ (('I' << 16) + 'B')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ (('I' << 16) + 'L')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ (('Y' << 16) + 'T'))) == 0 &&
				s.bIsEndOfName( 11 ))
			{
				s.m_dwIdx += 11;	// Skip over tag name

				s.SkipAttributes();
				aTarget.m_VISIBILITY = (VISIBILITY_T)s.GetEnumValue(EnumLabels.aVISIBILITY_T);
				aTarget.m_VISIBILITYSpecified = true;

				s.Ensure( 13 );	// Ensure sufficient data in buffer

				// Check it was the correct tag
				if ((
					(*(uint*)(s.m_aw + s.m_dwIdx) ^ (('/' << 16) + '<')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('I' << 16) + 'V')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ (('I' << 16) + 'S')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ (('I' << 16) + 'B')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ (('I' << 16) + 'L')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ (('Y' << 16) + 'T'))) != 0)
					s.SkipUnknownElements("VISIBILITY"); 

				s.m_dwIdx += 12;
				if (s.m_aw[s.m_dwIdx] == '>')
					s.m_dwIdx++;
				else
					s.CloseTag();
				
				s.SkipWhitespace();
			}
			s.m_nTOS--; // Return to previous state on tag stack

			// *** Check ARRAYSIZE element ***
			s.m_nTOS++; // Allow for next token on tag stack
			s.m_asTagStack[s.m_nTOS] = "ARRAYSIZE";

			do
			{
				s.Ensure( 11 );	// Ensure sufficient data in buffer

				if (
					(s.m_aw[s.m_dwIdx] == '<') &&
					(s.m_aw[s.m_dwIdx + 1] == 'A') &&
					((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ (('R' << 16) + 'A')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ (('A' << 16) + 'R')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ (('S' << 16) + 'Y')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ (('Z' << 16) + 'I')) |
						((uint)s.m_aw[s.m_dwIdx + 9] ^ 'E')) == 0 &&
					s.bIsEndOfName( 10 ))
				{
					s.m_dwIdx += 10;	// Skip over tag name

					if (aTarget.m_ARRAYSIZE == null)
						aTarget.m_ARRAYSIZE = new System.Collections.Generic.List<V_VF_T>();

					bool bARRAYSIZEScanEndTag = true;
					// Call this type's FromXml() method
					aTarget.m_ARRAYSIZE.Add(V_VF_T.FromXml(s, /* returns */ out bARRAYSIZEScanEndTag));

					// Check end tag was found
					if (bARRAYSIZEScanEndTag)
					{
						s.Ensure( 12 );	// Ensure sufficient data in buffer

						// Check it was the correct tag
						if ((
							(*(uint*)(s.m_aw + s.m_dwIdx) ^ (('/' << 16) + '<')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('R' << 16) + 'A')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ (('A' << 16) + 'R')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ (('S' << 16) + 'Y')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ (('Z' << 16) + 'I')) |
							((uint)s.m_aw[s.m_dwIdx + 10] ^ 'E')) != 0)
							s.SkipUnknownElements("ARRAYSIZE"); 

						s.m_dwIdx += 11;
						if (s.m_aw[s.m_dwIdx] == '>')
							s.m_dwIdx++;
						else
							s.CloseTag();
						
						s.SkipWhitespace();
					} // End of if check end tag found
					else
						s.SkipWhitespace();

				} // End of if tag found
				else
					break;
			} 
			while (true);

			if (aTarget.m_ARRAYSIZE != null) // Conserve memory
				aTarget.m_ARRAYSIZE.TrimExcess();

			s.m_nTOS--; // Return to previous state on tag stack

			// *** Check CHANGE-REQUEST element ***
			s.m_nTOS++; // Allow for next token on tag stack
			s.m_asTagStack[s.m_nTOS] = "CHANGE-REQUEST";

			do
			{
				s.Ensure( 16 );	// Ensure sufficient data in buffer

				if (
					(s.m_aw[s.m_dwIdx] == '<') &&
					(s.m_aw[s.m_dwIdx + 1] == 'C') &&
					((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ (('H' << 16) + 'C')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ (('N' << 16) + 'A')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ (('E' << 16) + 'G')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ (('R' << 16) + '-')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ (('Q' << 16) + 'E')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 11) ^ (('E' << 16) + 'U')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 13) ^ (('T' << 16) + 'S'))) == 0 &&
					s.bIsEndOfName( 15 ))
				{
					s.m_dwIdx += 15;	// Skip over tag name

					if (aTarget.m_CHANGE_REQUEST == null)
						aTarget.m_CHANGE_REQUEST = new System.Collections.Generic.List<DDX_REF_T>();

					bool bCHANGE_REQUESTScanEndTag = true;

						// Used for derived class
						string sTypeOverride = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
						if (sTypeOverride == "DDX_REF_T") {
							aTarget.m_CHANGE_REQUEST.Add( DDX_REF_T.FromXml( s, out bCHANGE_REQUESTScanEndTag ) );
						} else if (sTypeOverride == "MO_CT_T") {
							aTarget.m_CHANGE_REQUEST.Add( MO_CT_T.FromXml( s, out bCHANGE_REQUESTScanEndTag ) );
						} else if (sTypeOverride == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
							aTarget.m_CHANGE_REQUEST.Add( MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml( s, out bCHANGE_REQUESTScanEndTag ) );
						} else if (sTypeOverride == "MO_ACTION-MEMBER-T") {
							aTarget.m_CHANGE_REQUEST.Add( MO_ACTION_MEMBER_T.FromXml( s, out bCHANGE_REQUESTScanEndTag ) );
						} else if (sTypeOverride == "MO_CNT-ELEM-REF_T") {
							aTarget.m_CHANGE_REQUEST.Add( MO_CNT_ELEM_REF_T.FromXml( s, out bCHANGE_REQUESTScanEndTag ) );
						} else if (sTypeOverride == "MO_IF-ELEM-REF_T") {
							aTarget.m_CHANGE_REQUEST.Add( MO_IF_ELEM_REF_T.FromXml( s, out bCHANGE_REQUESTScanEndTag ) );
						} else if (sTypeOverride == "MO_CIP-CONFIGURATION_T") {
							aTarget.m_CHANGE_REQUEST.Add( MO_CIP_CONFIGURATION_T.FromXml( s, out bCHANGE_REQUESTScanEndTag ) );
						} else if (sTypeOverride == "MO_CONFIGURATION-BASE-VALUE_T") {
							aTarget.m_CHANGE_REQUEST.Add( MO_CONFIGURATION_BASE_VALUE_T.FromXml( s, out bCHANGE_REQUESTScanEndTag ) );
						} else if (sTypeOverride == "MO_CONFIGURATION-VALUE_T") {
							aTarget.m_CHANGE_REQUEST.Add( MO_CONFIGURATION_VALUE_T.FromXml( s, out bCHANGE_REQUESTScanEndTag ) );
						} else if (sTypeOverride == "MO_CONTAINER-SPECIFIC-VALUE_T") {
							aTarget.m_CHANGE_REQUEST.Add( MO_CONTAINER_SPECIFIC_VALUE_T.FromXml( s, out bCHANGE_REQUESTScanEndTag ) );
						} else if (sTypeOverride == "MO_DATA-VARIANT-CONFIG_T") {
							aTarget.m_CHANGE_REQUEST.Add( MO_DATA_VARIANT_CONFIG_T.FromXml( s, out bCHANGE_REQUESTScanEndTag ) );
						} else if (sTypeOverride == "MO_DATA-VARIANT_T") {
							aTarget.m_CHANGE_REQUEST.Add( MO_DATA_VARIANT_T.FromXml( s, out bCHANGE_REQUESTScanEndTag ) );
						} else if (sTypeOverride == "MO_CRITERION-VALUE_T") {
							aTarget.m_CHANGE_REQUEST.Add( MO_CRITERION_VALUE_T.FromXml( s, out bCHANGE_REQUESTScanEndTag ) );
						} else if (sTypeOverride == "MO_ENUM-TYPE-REF_T") {
							aTarget.m_CHANGE_REQUEST.Add( MO_ENUM_TYPE_REF_T.FromXml( s, out bCHANGE_REQUESTScanEndTag ) );
						} else if (sTypeOverride == "CONNECTION-POINT-REF_T") {
							aTarget.m_CHANGE_REQUEST.Add( CONNECTION_POINT_REF_T.FromXml( s, out bCHANGE_REQUESTScanEndTag ) );
						} else if (sTypeOverride == "RASTER-SETUP_T") {
							aTarget.m_CHANGE_REQUEST.Add( RASTER_SETUP_T.FromXml( s, out bCHANGE_REQUESTScanEndTag ) );
						}

					// Check end tag was found
					if (bCHANGE_REQUESTScanEndTag)
					{
						s.Ensure( 17 );	// Ensure sufficient data in buffer

						// Check it was the correct tag
						if ((
							(*(uint*)(s.m_aw + s.m_dwIdx) ^ (('/' << 16) + '<')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('H' << 16) + 'C')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ (('N' << 16) + 'A')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ (('E' << 16) + 'G')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ (('R' << 16) + '-')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ (('Q' << 16) + 'E')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 12) ^ (('E' << 16) + 'U')) |
							(*(uint*)(s.m_aw + s.m_dwIdx + 14) ^ (('T' << 16) + 'S'))) != 0)
							s.SkipUnknownElements("CHANGE-REQUEST"); 

						s.m_dwIdx += 16;
						if (s.m_aw[s.m_dwIdx] == '>')
							s.m_dwIdx++;
						else
							s.CloseTag();
						
						s.SkipWhitespace();
					} // End of if check end tag found
					else
						s.SkipWhitespace();

				} // End of if tag found
				else
					break;
			} 
			while (true);

			if (aTarget.m_CHANGE_REQUEST != null) // Conserve memory
				aTarget.m_CHANGE_REQUEST.TrimExcess();

			s.m_nTOS--; // Return to previous state on tag stack

			// *** Check CONSISTENCY-GROUP element ***
			s.m_nTOS++; // Allow for next token on tag stack
			s.m_asTagStack[s.m_nTOS] = "CONSISTENCY-GROUP";

			s.Ensure( 19 );	// Ensure sufficient data in buffer

			if (
				(s.m_aw[s.m_dwIdx] == '<') &&
				(s.m_aw[s.m_dwIdx + 1] == 'C') &&
				((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ (('O' << 16) + 'C')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ (('S' << 16) + 'N')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ (('S' << 16) + 'I')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ (('E' << 16) + 'T')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ (('C' << 16) + 'N')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 11) ^ (('-' << 16) + 'Y')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 13) ^ (('R' << 16) + 'G')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 15) ^ (('U' << 16) + 'O')) |
					((uint)s.m_aw[s.m_dwIdx + 17] ^ 'P')) == 0 &&
				s.bIsEndOfName( 18 ))
			{
				s.m_dwIdx += 18;	// Skip over tag name

				bool bCONSISTENCY_GROUPScanEndTag = true;

					// Used for derived class
					string sTypeOverride = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					if (sTypeOverride == "DDX_REF_T") {
						aTarget.m_CONSISTENCY_GROUP = DDX_REF_T.FromXml( s, out bCONSISTENCY_GROUPScanEndTag );
					} else if (sTypeOverride == "MO_CT_T") {
						aTarget.m_CONSISTENCY_GROUP = MO_CT_T.FromXml( s, out bCONSISTENCY_GROUPScanEndTag );
					} else if (sTypeOverride == "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
						aTarget.m_CONSISTENCY_GROUP = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml( s, out bCONSISTENCY_GROUPScanEndTag );
					} else if (sTypeOverride == "MO_ACTION-MEMBER-T") {
						aTarget.m_CONSISTENCY_GROUP = MO_ACTION_MEMBER_T.FromXml( s, out bCONSISTENCY_GROUPScanEndTag );
					} else if (sTypeOverride == "MO_CNT-ELEM-REF_T") {
						aTarget.m_CONSISTENCY_GROUP = MO_CNT_ELEM_REF_T.FromXml( s, out bCONSISTENCY_GROUPScanEndTag );
					} else if (sTypeOverride == "MO_CIP-CONFIGURATION_T") {
						aTarget.m_CONSISTENCY_GROUP = MO_CIP_CONFIGURATION_T.FromXml( s, out bCONSISTENCY_GROUPScanEndTag );
					} else if (sTypeOverride == "MO_CONFIGURATION-BASE-VALUE_T") {
						aTarget.m_CONSISTENCY_GROUP = MO_CONFIGURATION_BASE_VALUE_T.FromXml( s, out bCONSISTENCY_GROUPScanEndTag );
					} else if (sTypeOverride == "MO_DATA-VARIANT-CONFIG_T") {
						aTarget.m_CONSISTENCY_GROUP = MO_DATA_VARIANT_CONFIG_T.FromXml( s, out bCONSISTENCY_GROUPScanEndTag );
					} else if (sTypeOverride == "MO_DATA-VARIANT_T") {
						aTarget.m_CONSISTENCY_GROUP = MO_DATA_VARIANT_T.FromXml( s, out bCONSISTENCY_GROUPScanEndTag );
					} else if (sTypeOverride == "MO_CRITERION-VALUE_T") {
						aTarget.m_CONSISTENCY_GROUP = MO_CRITERION_VALUE_T.FromXml( s, out bCONSISTENCY_GROUPScanEndTag );
					} else if (sTypeOverride == "MO_ENUM-TYPE-REF_T") {
						aTarget.m_CONSISTENCY_GROUP = MO_ENUM_TYPE_REF_T.FromXml( s, out bCONSISTENCY_GROUPScanEndTag );
					} else if (sTypeOverride == "CONNECTION-POINT-REF_T") {
						aTarget.m_CONSISTENCY_GROUP = CONNECTION_POINT_REF_T.FromXml( s, out bCONSISTENCY_GROUPScanEndTag );
					} else if (sTypeOverride == "RASTER-SETUP_T") {
						aTarget.m_CONSISTENCY_GROUP = RASTER_SETUP_T.FromXml( s, out bCONSISTENCY_GROUPScanEndTag );
					}

				if (bCONSISTENCY_GROUPScanEndTag)
				{
					s.Ensure( 20 );	// Ensure sufficient data in buffer

					// Check it was the correct tag
					if ((
						(*(uint*)(s.m_aw + s.m_dwIdx) ^ (('/' << 16) + '<')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('O' << 16) + 'C')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ (('S' << 16) + 'N')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ (('S' << 16) + 'I')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ (('E' << 16) + 'T')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ (('C' << 16) + 'N')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 12) ^ (('-' << 16) + 'Y')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 14) ^ (('R' << 16) + 'G')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 16) ^ (('U' << 16) + 'O')) |
						((uint)s.m_aw[s.m_dwIdx + 18] ^ 'P')) != 0)
						s.SkipUnknownElements("CONSISTENCY-GROUP"); 

					s.m_dwIdx += 19;
					if (s.m_aw[s.m_dwIdx] == '>')
						s.m_dwIdx++;
					else
						s.CloseTag();
					
					s.SkipWhitespace();
				} // End of if check end tag found
				else
					s.SkipWhitespace();

			}
			s.m_nTOS--; // Return to previous state on tag stack

			// *** Check FROM-EXTERNAL-SOURCE element ***
			s.m_nTOS++; // Allow for next token on tag stack
			s.m_asTagStack[s.m_nTOS] = "FROM-EXTERNAL-SOURCE";

			s.Ensure( 22 );	// Ensure sufficient data in buffer

			if (
				(s.m_aw[s.m_dwIdx] == '<') &&
				(s.m_aw[s.m_dwIdx + 1] == 'F') &&
				((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ (('R' << 16) + 'F')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ (('M' << 16) + 'O')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ (('E' << 16) + '-')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ (('T' << 16) + 'X')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ (('R' << 16) + 'E')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 11) ^ (('A' << 16) + 'N')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 13) ^ (('-' << 16) + 'L')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 15) ^ (('O' << 16) + 'S')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 17) ^ (('R' << 16) + 'U')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 19) ^ (('E' << 16) + 'C'))) == 0 &&
				s.bIsEndOfName( 21 ))
			{
				s.m_dwIdx += 21;	// Skip over tag name

				s.SkipAttributes();
				// The flag is only set when the element is present, so ToXml writes
				// FROM-EXTERNAL-SOURCE back only if it was read.
				aTarget.m_FROM_EXTERNAL_SOURCE = s.GetBoolean();
				aTarget.m_FROM_EXTERNAL_SOURCESpecified = true;

				s.Ensure( 23 );	// Ensure sufficient data in buffer

				// Check it was the correct tag
				if ((
					(*(uint*)(s.m_aw + s.m_dwIdx) ^ (('/' << 16) + '<')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('R' << 16) + 'F')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ (('M' << 16) + 'O')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ (('E' << 16) + '-')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ (('T' << 16) + 'X')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ (('R' << 16) + 'E')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 12) ^ (('A' << 16) + 'N')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 14) ^ (('-' << 16) + 'L')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 16) ^ (('O' << 16) + 'S')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 18) ^ (('R' << 16) + 'U')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 20) ^ (('E' << 16) + 'C'))) != 0)
					s.SkipUnknownElements("FROM-EXTERNAL-SOURCE"); 

				s.m_dwIdx += 22;
				if (s.m_aw[s.m_dwIdx] == '>')
					s.m_dwIdx++;
				else
					s.CloseTag();
				
				s.SkipWhitespace();
			}
			s.m_nTOS--; // Return to previous state on tag stack

			// *** Check ACCESS-MODE element ***
			s.m_nTOS++; // Allow for next token on tag stack
			s.m_asTagStack[s.m_nTOS] = "ACCESS-MODE";

			s.Ensure( 13 );	// Ensure sufficient data in buffer

			if (
				(s.m_aw[s.m_dwIdx] == '<') &&
				(s.m_aw[s.m_dwIdx + 1] == 'A') &&
				((*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ (('C' << 16) + 'A')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ (('E' << 16) + 'C')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ (('S' << 16) + 'S')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ (('M' << 16) + '-')) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ (('D' << 16) + 'O')) |
					((uint)s.m_aw[s.m_dwIdx + 11] ^ 'E')) == 0 &&
				s.bIsEndOfName( 12 ))
			{
				s.m_dwIdx += 12;	// Skip over tag name

				bool bACCESS_MODEScanEndTag = true;
				// Call this type's FromXml() method
				aTarget.m_ACCESS_MODE = MO_ACCESS_MODE_T.FromXml(s, /* returns */ out bACCESS_MODEScanEndTag);

				// Check end tag was found
				if (bACCESS_MODEScanEndTag)
				{
					s.Ensure( 14 );	// Ensure sufficient data in buffer

					// Check it was the correct tag
					if ((
						(*(uint*)(s.m_aw + s.m_dwIdx) ^ (('/' << 16) + '<')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ (('C' << 16) + 'A')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ (('E' << 16) + 'C')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ (('S' << 16) + 'S')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ (('M' << 16) + '-')) |
						(*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ (('D' << 16) + 'O')) |
						((uint)s.m_aw[s.m_dwIdx + 12] ^ 'E')) != 0)
						s.SkipUnknownElements("ACCESS-MODE"); 

					s.m_dwIdx += 13;
					if (s.m_aw[s.m_dwIdx] == '>')
						s.m_dwIdx++;
					else
						s.CloseTag();
					
					s.SkipWhitespace();
				} // End of if check end tag found
				else
					s.SkipWhitespace();

			}
			// Last child in the fixed order; anything after it is left for the caller's
			// closing-tag check.
			s.m_nTOS--; // Return to previous state on tag stack
			}

			// The object is returned even when optional children are missing; those fields stay
			// null or keep their Specified flags false.
			return aTarget;
		}

	}
}
