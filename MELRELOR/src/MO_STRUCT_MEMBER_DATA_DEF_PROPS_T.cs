/*
 * Converts two XML element types to objects and back: a property group holding three optional
 * DDX_REF_T references, and a DDX_REF_T subclass that adds a required ID-REF attribute and two
 * optional property groups. Each ToXml writes a start tag, then its non-null children in a fixed
 * order, then the end tag, reserving buffer room with Ensure before the raw appends. Each FromXml
 * moves the shared XmlScanner cursor (m_aw, m_dwIdx) forward and compares characters in place with
 * unsafe uint reads. While a child is examined, its expected name sits on m_asTagStack. A
 * reference child may itself carry xsi:type MO_STRUCT-INSTANCE-MEMBER-DATA_T, so the two readers
 * can recurse into each other.
 */
namespace MELRELOR
{
	///<summary>The 'MO_STRUCT-MEMBER-DATA-DEF-PROPS_T' element.</summary>
	public class MO_STRUCT_MEMBER_DATA_DEF_PROPS_T
	{
		///<summary>The 'CONVERSION' element.</summary>
		protected DDX_REF_T m_CONVERSION;
		///<summary>The 'DISPLAY-FORMAT' element.</summary>
		protected DDX_REF_T m_DISPLAY_FORMAT;
		///<summary>The 'UNIT' element.</summary>
		protected DDX_REF_T m_UNIT;
		///<summary>
		///Get/Set the 'CONVERSION' element.
		///</summary>
		///<value>The 'CONVERSION' element.</value>
		public DDX_REF_T CONVERSION
		{
			get
			{
				return(this.m_CONVERSION);
			}
			set
			{
				this.m_CONVERSION = value;
			}
		}
		///<summary>
		///Get/Set the 'DISPLAY-FORMAT' element.
		///</summary>
		///<value>The 'DISPLAY-FORMAT' element.</value>
		public DDX_REF_T DISPLAY_FORMAT
		{
			get
			{
				return(this.m_DISPLAY_FORMAT);
			}
			set
			{
				this.m_DISPLAY_FORMAT = value;
			}
		}
		///<summary>
		///Get/Set the 'UNIT' element.
		///</summary>
		///<value>The 'UNIT' element.</value>
		public DDX_REF_T UNIT
		{
			get
			{
				return(this.m_UNIT);
			}
			set
			{
				this.m_UNIT = value;
			}
		}
		////<summary>
		///Output this object as XML.
		///</summary>
		///<param name="sbXml">The stream to print to.</param>
		///<param name="sTag">The start element name of the class.</param>
		internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
		{
			// The start tag takes '<', the tag and three more characters, which is tag length plus
			// 4, so 5 plus the tag length is enough; for sTag "UNIT" that reserves 9.
			int nCapacity = 5 + sTag.Length;
			sbXml.Ensure((uint)nCapacity);
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
			// Only non-null children are written, in the order CONVERSION, DISPLAY-FORMAT, UNIT,
			// which is the order FromXml looks for them. A child that appears earlier in that list
			// but later in the input is not picked up by FromXml. Passing "DDX_REF_T" as the type
			// lets a subclass instance add its own xsi:type attribute, which GetXmlType uses when
			// the document is read back.
			if(this.m_CONVERSION != null)
				this.m_CONVERSION.ToXml(sbXml, "CONVERSION", "DDX_REF_T");
			if(this.m_DISPLAY_FORMAT != null)
				this.m_DISPLAY_FORMAT.ToXml(sbXml, "DISPLAY-FORMAT", "DDX_REF_T");
			if(this.m_UNIT != null)
				this.m_UNIT.ToXml(sbXml, "UNIT", "DDX_REF_T");
			// The end tag adds '/' and so needs exactly tag length plus 5, for example 9 for
			// "UNIT".
			nCapacity = 5 + sTag.Length;
			sbXml.Ensure((uint)nCapacity);
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}
		////<summary>
		///Gets an object of this class from XML.
		///</summary>
		///<param name="s">The instance that scanns the XML tokens.</param>
		///<param name="bScanEndTag">Is end tag within this instance to be scanned.</param>
		///<returns>The new instance.</returns>
		internal static unsafe MO_STRUCT_MEMBER_DATA_DEF_PROPS_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
		{
			// The element name has already been consumed by the caller, so the cursor sits on '>'
			// or on the attribute list. All three children are optional and are tried once each in
			// a fixed order; any child that is not found keeps its null default.
			MO_STRUCT_MEMBER_DATA_DEF_PROPS_T objRVal = new MO_STRUCT_MEMBER_DATA_DEF_PROPS_T();
			bScanEndTag = true;
			// A plain '>' means there are content and an end tag to scan. Otherwise
			// bSkipAttributesAndCloseTag passes over attributes, and its result is returned
			// through bScanEndTag so the caller knows whether to look for an end tag.
			if(s.m_aw[s.m_dwIdx] == '>')
				s.m_dwIdx++;
			else
				bScanEndTag = s.bSkipAttributesAndCloseTag();
			s.SkipWhitespace();
			// When bScanEndTag is false, no children are scanned and the object comes back with
			// all three references null.
			if(bScanEndTag) {
				// The expected child name is pushed onto the tag stack before the match is tried,
				// and popped after it.
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "CONVERSION";
				// The count equals the furthest offset the match below reads plus one: uint reads
				// reach offset 10 and bIsEndOfName looks at offset 11.
				s.Ensure(12);
				// The '<' and one character are tested directly, then two UTF-16 code units are
				// compared per uint read. bIsEndOfName then rejects a longer name that merely
				// starts the same way.
				if(s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'C' &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x4F0043) == 0 &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x56004E) == 0 &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x520045) == 0 &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ 0x490053) == 0 &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ 0x4E004F) == 0 &&
					s.bIsEndOfName(11)) {
					// Moves past '<' plus the 10 characters of the name on the tag stack, leaving
					// the cursor on the attributes or on '>'.
					s.m_dwIdx += 11;
					bool bScanChildEndTag = true;
					// GetXmlType yields "DDX_REF_T" unless an xsi:type says otherwise, and the
					// chain then calls the matching subclass reader. If a name matches none of the
					// branches, m_CONVERSION stays null and bScanChildEndTag stays true, so an end
					// tag is still expected.
					string sXsiType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					if(sXsiType == "DDX_REF_T")
						objRVal.m_CONVERSION = DDX_REF_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_CT_T")
						objRVal.m_CONVERSION = MO_CT_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
						objRVal.m_CONVERSION = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_ACTION-MEMBER-T")
						objRVal.m_CONVERSION = MO_ACTION_MEMBER_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_CNT-ELEM-REF_T")
						objRVal.m_CONVERSION = MO_CNT_ELEM_REF_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_CIP-CONFIGURATION_T")
						objRVal.m_CONVERSION = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_CONFIGURATION-BASE-VALUE_T")
						objRVal.m_CONVERSION = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_DATA-VARIANT-CONFIG_T")
						objRVal.m_CONVERSION = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_DATA-VARIANT_T")
						objRVal.m_CONVERSION = MO_DATA_VARIANT_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_CRITERION-VALUE_T")
						objRVal.m_CONVERSION = MO_CRITERION_VALUE_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_ENUM-TYPE-REF_T")
						objRVal.m_CONVERSION = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "CONNECTION-POINT-REF_T")
						objRVal.m_CONVERSION = CONNECTION_POINT_REF_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "RASTER-SETUP_T")
						objRVal.m_CONVERSION = RASTER_SETUP_T.FromXml(s, out bScanChildEndTag);
					// Only a child that reported content is followed by a separate end tag here; a
					// self-closed child reports false and only whitespace is skipped.
					if(bScanChildEndTag) {
						s.Ensure(13);
						// If the end tag at the cursor does not match, SkipUnknownElements is
						// called with the child name. The advance by 12 that follows happens in
						// both cases, so the cursor must end up at the start of that end tag
						// either way.
						if((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x2F003C) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x4F0043) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x56004E) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x520045) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ 0x490053) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ 0x4E004F) != 0)
							s.SkipUnknownElements("CONVERSION");
						// The value 12 is '</' plus the 10-character name. After the name, either
						// '>' follows at once or CloseTag deals with what remains of the tag.
						s.m_dwIdx += 12;
						if(s.m_aw[s.m_dwIdx] == '>')
							s.m_dwIdx++;
						else
							s.CloseTag();
						s.SkipWhitespace();
					} else
						s.SkipWhitespace();
				}
				// This pop and push reuse the same stack slot, so the depth stays one above the
				// parent's while the next child name replaces the previous one.
				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "DISPLAY-FORMAT";
				// The DISPLAY-FORMAT name on the stack has 14 characters, so the opening match
				// runs to offset 15 and Ensure asks for 16.
				s.Ensure(16);
				if(s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'D' &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x490044) == 0 &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x500053) == 0 &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x41004C) == 0 &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ 0x2D0059) == 0 &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ 0x4F0046) == 0 &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 11) ^ 0x4D0052) == 0 &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 13) ^ 0x540041) == 0 &&
					s.bIsEndOfName(15)) {
					s.m_dwIdx += 15;
					bool bScanChildEndTag = true;
					// The same dispatch as for CONVERSION, with the same subclass list and the
					// same null result for an unlisted type name.
					string sXsiType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					if(sXsiType == "DDX_REF_T")
						objRVal.m_DISPLAY_FORMAT = DDX_REF_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_CT_T")
						objRVal.m_DISPLAY_FORMAT = MO_CT_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
						objRVal.m_DISPLAY_FORMAT = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_ACTION-MEMBER-T")
						objRVal.m_DISPLAY_FORMAT = MO_ACTION_MEMBER_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_CNT-ELEM-REF_T")
						objRVal.m_DISPLAY_FORMAT = MO_CNT_ELEM_REF_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_CIP-CONFIGURATION_T")
						objRVal.m_DISPLAY_FORMAT = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_CONFIGURATION-BASE-VALUE_T")
						objRVal.m_DISPLAY_FORMAT = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_DATA-VARIANT-CONFIG_T")
						objRVal.m_DISPLAY_FORMAT = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_DATA-VARIANT_T")
						objRVal.m_DISPLAY_FORMAT = MO_DATA_VARIANT_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_CRITERION-VALUE_T")
						objRVal.m_DISPLAY_FORMAT = MO_CRITERION_VALUE_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_ENUM-TYPE-REF_T")
						objRVal.m_DISPLAY_FORMAT = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "CONNECTION-POINT-REF_T")
						objRVal.m_DISPLAY_FORMAT = CONNECTION_POINT_REF_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "RASTER-SETUP_T")
						objRVal.m_DISPLAY_FORMAT = RASTER_SETUP_T.FromXml(s, out bScanChildEndTag);
					if(bScanChildEndTag) {
						s.Ensure(17);
						// The end-tag check covers '</' plus the 14 name characters; the
						// unconditional advance of 16 relies on the cursor being at that end tag
						// afterwards.
						if((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x2F003C) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x490044) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x500053) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x41004C) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ 0x2D0059) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ 0x4F0046) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 12) ^ 0x4D0052) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 14) ^ 0x540041) != 0)
							s.SkipUnknownElements("DISPLAY-FORMAT");
						s.m_dwIdx += 16;
						if(s.m_aw[s.m_dwIdx] == '>')
							s.m_dwIdx++;
						else
							s.CloseTag();
						s.SkipWhitespace();
					} else
						s.SkipWhitespace();
				}
				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "UNIT";
				// UNIT has 4 characters, so the opening match reads up to offset 5 and Ensure asks
				// for 6.
				s.Ensure(6);
				if(s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'U' &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x4E0055) == 0 &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x540049) == 0 &&
					s.bIsEndOfName(5)) {
					s.m_dwIdx += 5;
					bool bScanChildEndTag = true;
					string sXsiType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					if(sXsiType == "DDX_REF_T")
						objRVal.m_UNIT = DDX_REF_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_CT_T")
						objRVal.m_UNIT = MO_CT_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
						objRVal.m_UNIT = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_ACTION-MEMBER-T")
						objRVal.m_UNIT = MO_ACTION_MEMBER_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_CNT-ELEM-REF_T")
						objRVal.m_UNIT = MO_CNT_ELEM_REF_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_CIP-CONFIGURATION_T")
						objRVal.m_UNIT = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_CONFIGURATION-BASE-VALUE_T")
						objRVal.m_UNIT = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_DATA-VARIANT-CONFIG_T")
						objRVal.m_UNIT = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_DATA-VARIANT_T")
						objRVal.m_UNIT = MO_DATA_VARIANT_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_CRITERION-VALUE_T")
						objRVal.m_UNIT = MO_CRITERION_VALUE_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "MO_ENUM-TYPE-REF_T")
						objRVal.m_UNIT = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "CONNECTION-POINT-REF_T")
						objRVal.m_UNIT = CONNECTION_POINT_REF_T.FromXml(s, out bScanChildEndTag);
					else if(sXsiType == "RASTER-SETUP_T")
						objRVal.m_UNIT = RASTER_SETUP_T.FromXml(s, out bScanChildEndTag);
					if(bScanChildEndTag) {
						s.Ensure(7);
						// Three uint reads cover the six code units of '</' plus the 4-character
						// name, which is the 6 skipped below.
						if((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x2F003C) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x4E0055) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x540049) != 0)
							s.SkipUnknownElements("UNIT");
						s.m_dwIdx += 6;
						if(s.m_aw[s.m_dwIdx] == '>')
							s.m_dwIdx++;
						else
							s.CloseTag();
						s.SkipWhitespace();
					} else
						s.SkipWhitespace();
				}
				// This pop brings the tag stack back to the depth it had when the method was
				// entered.
				s.m_nTOS--;
			}
			// The caller reads bScanEndTag to decide whether this element's own end tag still
			// follows.
			return(objRVal);
		}
	}
	///<summary>The 'MO_STRUCT-INSTANCE-MEMBER-DATA_T' element.</summary>
	public class MO_STRUCT_INSTANCE_MEMBER_DATA_T : DDX_REF_T
	{
		///<summary>The 'SIM-DATA-DEF-PROPS' element.</summary>
		protected MO_STRUCT_MEMBER_DATA_DEF_PROPS_T m_SIM_DATA_DEF_PROPS;
		///<summary>The 'SW-DATA-DEF-PROPS' element.</summary>
		protected MO_STRUCT_MEMBER_DATA_DEF_PROPS_T m_SW_DATA_DEF_PROPS;
		///<summary>
		///Get/Set the 'SIM-DATA-DEF-PROPS' element.
		///</summary>
		///<value>The 'SIM-DATA-DEF-PROPS' element.</value>
		public MO_STRUCT_MEMBER_DATA_DEF_PROPS_T SIM_DATA_DEF_PROPS
		{
			get
			{
				return(this.m_SIM_DATA_DEF_PROPS);
			}
			set
			{
				this.m_SIM_DATA_DEF_PROPS = value;
			}
		}
		///<summary>
		///Get/Set the 'SW-DATA-DEF-PROPS' element.
		///</summary>
		///<value>The 'SW-DATA-DEF-PROPS' element.</value>
		public MO_STRUCT_MEMBER_DATA_DEF_PROPS_T SW_DATA_DEF_PROPS
		{
			get
			{
				return(this.m_SW_DATA_DEF_PROPS);
			}
			set
			{
				this.m_SW_DATA_DEF_PROPS = value;
			}
		}
		////<summary>
		///Output this object as XML.
		///</summary>
		///<param name="sbXml">The stream to print to.</param>
		///<param name="sTag">The start element name of the class.</param>
		///<param name="sType">The type of the class.</param>
		internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
		{
			// The total is 5 for the start and end framing, the tag length, and 10 for the ID-REF
			// prefix of 9 characters plus its closing quote. It adds 8 per ID_REF character as
			// room for EncodeAppend output, with none when ID_REF is null. The last 31 + 1 + 12
			// make 44, the length of the xsi:type attribute text. For tag "UNIT" and a 3-character
			// ID_REF: 5 + 4 + 10 + 24 + 44 = 87.
			int nCapacity = 5 + sTag.Length + 10 + (this.m_ID_REF == null ? 0 : this.m_ID_REF.Length * 8) +  31 + 1 + 12;
			sbXml.Ensure((uint)nCapacity);
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			// The xsi:type attribute is written only when the slot's declared type differs, so a
			// reader reaching this element through a DDX_REF_T slot can dispatch to this subclass.
			if(sType != "MO_STRUCT-INSTANCE-MEMBER-DATA_T") {
				sbXml.InternalAppend(" xsi:type=\"MO_STRUCT-INSTANCE-MEMBER-DATA_T\"");
			}
			// ID-REF is written every time, even when m_ID_REF is null, because FromXml throws if
			// the attribute is missing.
			sbXml.InternalAppend(" ID-REF=\"");
			sbXml.EncodeAppend(this.m_ID_REF);
			sbXml.InternalAppend('"');
			sbXml.InternalAppend('>', '\r', '\n');
			// The two property groups are written in the order FromXml looks for them, and only
			// when non-null.
			if(this.m_SIM_DATA_DEF_PROPS != null)
				this.m_SIM_DATA_DEF_PROPS.ToXml(sbXml, "SIM-DATA-DEF-PROPS");
			if(this.m_SW_DATA_DEF_PROPS != null)
				this.m_SW_DATA_DEF_PROPS.ToXml(sbXml, "SW-DATA-DEF-PROPS");
			nCapacity = 5 + sTag.Length;
			sbXml.Ensure((uint)nCapacity);
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}
		////<summary>
		///Gets an object of this class from XML.
		///</summary>
		///<param name="s">The instance that scanns the XML tokens.</param>
		///<param name="bScanEndTag">Is end tag within this instance to be scanned.</param>
		///<returns>The new instance.</returns>
		internal static unsafe MO_STRUCT_INSTANCE_MEMBER_DATA_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
		{
			// Unlike the property-group reader, this reader has to parse attributes itself,
			// because ID-REF is required.
			MO_STRUCT_INSTANCE_MEMBER_DATA_T objRVal = new MO_STRUCT_INSTANCE_MEMBER_DATA_T();
			// This flag catches both a repeated ID-REF and a missing one.
			bool bAttributeIDRDefined = false;
			for(;;) {
				s.SkipWhitespace();
				// Up to seven code units are read: the attribute name held in m_sCurAttr plus the
				// character after it.
				s.Ensure(7);
				s.m_sCurAttr = "ID-REF";
				// A first-character test avoids the uint reads for most attributes. The three uint
				// XORs and the seventh code unit are OR-ed together, so the whole match holds only
				// when every part is zero.
				if(s.m_aw[s.m_dwIdx] == 'I' &&
					(((*(uint*)(s.m_aw + s.m_dwIdx + 0) ^ 0x440049) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x52002D) |
					(*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x460045)) |
					(uint)(s.m_aw[s.m_dwIdx + 6] ^ 0x3d)) == 0) {
					s.m_dwIdx += 7;
					// A second ID-REF throws, so the attribute can be set only once.
					if(bAttributeIDRDefined)
						throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID-REF");
					objRVal.m_ID_REF = s.GetAttrString();
					bAttributeIDRDefined = true;
				} else if(s.m_aw[s.m_dwIdx] == '>' || (s.m_aw[s.m_dwIdx] == '/' && s.m_aw[s.m_dwIdx + 1] == '>'))
					break;
				else
					s.SkipAttribute();
			}
			// m_sCurAttr names the attribute under test only while attributes are being scanned.
			s.m_sCurAttr = null;
			if(!bAttributeIDRDefined)
				throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "MO_STRUCT-INSTANCE-MEMBER-DATA_T");
			bScanEndTag = true;
			// The attribute loop stops on '>' or '/>'. '>' means there is content; otherwise
			// bCloseTag decides whether this element has an end tag still to scan.
			if(s.m_aw[s.m_dwIdx] == '>')
				s.m_dwIdx++;
			else
				bScanEndTag = s.bCloseTag();
			s.SkipWhitespace();
			if(bScanEndTag) {
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "SIM-DATA-DEF-PROPS";
				s.Ensure(20);
				// The code unit at offset 2 is tested first as a quick reject. The uint reads
				// start at offset 1 and are followed by bIsEndOfName at 19, which is '<' plus the
				// 18 characters of the name on the stack.
				if(s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 2] == 'I' &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x490053) == 0 &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x2D004D) == 0 &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x410044) == 0 &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ 0x410054) == 0 &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ 0x44002D) == 0 &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 11) ^ 0x460045) == 0 &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 13) ^ 0x50002D) == 0 &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 15) ^ 0x4F0052) == 0 &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 17) ^ 0x530050) == 0 &&
					s.bIsEndOfName(19)) {
					s.m_dwIdx += 19;
					bool bScanChildEndTag;
					// No xsi:type lookup is done for this slot, because the property-group type
					// has no subclasses in its reader.
					objRVal.m_SIM_DATA_DEF_PROPS = MO_STRUCT_MEMBER_DATA_DEF_PROPS_T.FromXml(s, out bScanChildEndTag);
					if(bScanChildEndTag) {
						s.Ensure(21);
						// The end tag has '</' plus 18 characters, which is 20 code units and fits
						// the Ensure(21) above; the skip of 20 afterwards is unconditional.
						if((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x2F003C) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x490053) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x2D004D) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x410044) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ 0x410054) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ 0x44002D) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 12) ^ 0x460045) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 14) ^ 0x50002D) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 16) ^ 0x4F0052) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 18) ^ 0x530050) != 0)
							s.SkipUnknownElements("SIM-DATA-DEF-PROPS");
						s.m_dwIdx += 20;
						if(s.m_aw[s.m_dwIdx] == '>')
							s.m_dwIdx++;
						else
							s.CloseTag();
						s.SkipWhitespace();
					} else
						s.SkipWhitespace();
				}
				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "SW-DATA-DEF-PROPS";
				s.Ensure(19);
				// This name has an odd length of 17, so eight uint reads cover offsets 1 to 16 and
				// a single char test checks offset 17 before bIsEndOfName(18).
				if(s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 2] == 'W' &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x570053) == 0 &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x44002D) == 0 &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x540041) == 0 &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ 0x2D0041) == 0 &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ 0x450044) == 0 &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 11) ^ 0x2D0046) == 0 &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 13) ^ 0x520050) == 0 &&
					(*(uint*)(s.m_aw + s.m_dwIdx + 15) ^ 0x50004F) == 0 &&
					s.m_aw[s.m_dwIdx + 17] == 'S' &&
					s.bIsEndOfName(18)) {
					s.m_dwIdx += 18;
					bool bScanChildEndTag;
					objRVal.m_SW_DATA_DEF_PROPS = MO_STRUCT_MEMBER_DATA_DEF_PROPS_T.FromXml(s, out bScanChildEndTag);
					if(bScanChildEndTag) {
						s.Ensure(20);
						// The end tag is 19 code units: nine uint reads from offset 0 and a single
						// char test at offset 18, matching the advance of 19 below.
						if((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x2F003C) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x570053) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x44002D) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x540041) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ 0x2D0041) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ 0x450044) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 12) ^ 0x2D0046) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 14) ^ 0x520050) != 0 ||
							(*(uint*)(s.m_aw + s.m_dwIdx + 16) ^ 0x50004F) != 0 ||
							s.m_aw[s.m_dwIdx + 18] != 'S')
							s.SkipUnknownElements("SW-DATA-DEF-PROPS");
						s.m_dwIdx += 19;
						if(s.m_aw[s.m_dwIdx] == '>')
							s.m_dwIdx++;
						else
							s.CloseTag();
						s.SkipWhitespace();
					} else
						s.SkipWhitespace();
				}
				// The final pop leaves the tag stack at the depth it had on entry, ready for the
				// caller's own end-tag handling.
				s.m_nTOS--;
			}
			// ID-REF is set on the returned object, while either property group may still be null.
			return(objRVal);
		}
	}
}
