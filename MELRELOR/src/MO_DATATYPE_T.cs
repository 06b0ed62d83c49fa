using MELRELOR;
using XmlHelper;

namespace MELRELOR {
	/// <remarks/>
	public class MO_DATATYPE_T : MO_BASE_T {
		/// <summary>
		/// Holds the LONG-NAME child; FromXml throws ElementNotOptional when a non-self-closing
		/// element lacks it, while ToXml skips it when null, so it must be set for the written
		/// element to read back through this class.
		/// </summary>
		protected LONG_NAME m_LONG_NAME;
		/// <summary>
		/// Required by FromXml in the same way as LONG_NAME, and filled through the xsi:type
		/// dispatch, so it may hold any of the derived reference classes named in FromXml rather
		/// than a plain DDX_REF_T.
		/// </summary>
		protected DDX_REF_T m_BASE_TYPE_REF;
		/// <summary>
		/// Typed to the concrete enum-reference class: FromXml fills it by calling
		/// MO_ENUM_TYPE_REF_T.FromXml directly, with no GetXmlType dispatch, and ToXml passes that
		/// class's XML type name instead of DDX_REF_T's.
		/// </summary>
		protected MO_ENUM_TYPE_REF_T m_ENUM_TYPE_REF;
		/// <summary>
		/// This and the other DDX_REF_T fields below are optional children; each is written only
		/// when non-null and, when read, may receive a derived reference object chosen from the
		/// name GetXmlType returns.
		/// </summary>
		protected DDX_REF_T m_COMPU_METHOD_REF;
		protected DDX_REF_T m_UNIT_REF;
		protected DDX_REF_T m_DISPLAY_FORMAT_REF;
		protected DDX_REF_T m_SCALE_REF;
		/// <summary>
		/// Value of the FROM-EXTERNAL-SOURCE child; a bool cannot be null, so whether it is written
		/// depends on the flag below, not on this value.
		/// </summary>
		protected bool m_FROM_EXTERNAL_SOURCE;
		/// <summary>
		/// Set by the FROM_EXTERNAL_SOURCE setter and by FromXml when the element is read; ToXml
		/// writes FROM-EXTERNAL-SOURCE only while this is true, so leaving it false suppresses the
		/// element even if the value field holds true.
		/// </summary>
		protected bool m_FROM_EXTERNAL_SOURCESpecified;
		protected DDX_REF_T m_DT_CATALOGUE_REF;
		/// <remarks/>
		public LONG_NAME LONG_NAME {
			get {
				return m_LONG_NAME;
			}
			set {
				m_LONG_NAME = value;
			}
		}

		/// <remarks/>
		public DDX_REF_T BASE_TYPE_REF {
			get {
				return m_BASE_TYPE_REF;
			}
			set {
				m_BASE_TYPE_REF = value;
			}
		}

		/// <remarks/>
		public MO_ENUM_TYPE_REF_T ENUM_TYPE_REF {
			get {
				return m_ENUM_TYPE_REF;
			}
			set {
				m_ENUM_TYPE_REF = value;
			}
		}

		/// <remarks/>
		public DDX_REF_T COMPU_METHOD_REF {
			get {
				return m_COMPU_METHOD_REF;
			}
			set {
				m_COMPU_METHOD_REF = value;
			}
		}

		/// <remarks/>
		public DDX_REF_T UNIT_REF {
			get {
				return m_UNIT_REF;
			}
			set {
				m_UNIT_REF = value;
			}
		}

		/// <remarks/>
		public DDX_REF_T DISPLAY_FORMAT_REF {
			get {
				return m_DISPLAY_FORMAT_REF;
			}
			set {
				m_DISPLAY_FORMAT_REF = value;
			}
		}
		
		/// <remarks/>
		public DDX_REF_T SCALE_REF {
			get {
				return m_SCALE_REF;
			}
			set {
				m_SCALE_REF = value;
			}
		}

		/// <remarks/>
		public bool FROM_EXTERNAL_SOURCE {
			get {
				return m_FROM_EXTERNAL_SOURCE;
			}
			set {
				m_FROM_EXTERNAL_SOURCE = value;
				// Assigning any value, false included, also marks it as specified, so the element
				// will be written with that value.
				m_FROM_EXTERNAL_SOURCESpecified = true;
			}
		}

		/// <remarks/>
		public bool FROM_EXTERNAL_SOURCESpecified {
			get {
				return m_FROM_EXTERNAL_SOURCESpecified;
			}
			set {
				// Setting this to false suppresses the FROM-EXTERNAL-SOURCE element on output
				// without clearing the stored value; setting it to true writes whatever the value
				// field already holds, false if it was never assigned.
				m_FROM_EXTERNAL_SOURCESpecified = value;
			}
		}

		/// <remarks/>
		public DDX_REF_T DT_CATALOGUE_REF {
			get {
				return m_DT_CATALOGUE_REF;
			}
			set {
				m_DT_CATALOGUE_REF = value;
			}
		}


#region Serialize
		/// <summary>
		/// Line-ending characters appended after each start and end tag written through
		/// InternalAppend; the text children written with Append use end constants that already
		/// carry the CR LF pair.
		/// </summary>
		const char cLF = (char)0x0A;
		const char cCR = (char)0x0D;

		/// <summary>
		/// Attribute added to the start tag when ToXml is asked for an XML type name other than
		/// this class's own, so the element states its concrete type in the standard xsi:type form.
		/// </summary>
		const string ki_sCenter           = " xsi:type=\"MO_DATATYPE_T\"";
		/// <summary>
		/// Closing tags of the simple text children include the CR LF pair, so each written child
		/// ends its own output line.
		/// </summary>
		const string ki_sEndVer           = "</VER>\r\n";
		const string ki_sEndRev           = "</REV>\r\n";
		const string ki_sStaTag           = "STA";
		const string ki_sVerTag           = "VER";
		const string ki_sVerTagStart      = "<VER>";
		const string ki_sRevTag           = "REV";
		const string ki_sRevTagStart      = "<REV>";
		const string ki_sCbyTag           = "CBY";
		const string ki_sCtmTag           = "CTM";
		const string ki_sCtmTagStart      = "<CTM>";
		const string ki_sEndCtm           = "</CTM>\r\n";
		const string ki_sUbyTag           = "UBY";
		const string ki_sUtmTag           = "UTM";
		const string ki_sUtmTagStart      = "<UTM>";
		const string ki_sEndUtm           = "</UTM>\r\n";
		const string ki_sPre_staTag       = "PRE_STA";
		const string ki_sRemTag           = "REM";
		const string ki_sAsam_sdgsTag     = "ASAM-SDGS";
		const string ki_sLong_nameTag     = "LONG-NAME";
		const string ki_sBase_type_refTag = "BASE-TYPE-REF";
		const string ki_sEnum_type_refTag = "ENUM-TYPE-REF";
		const string ki_sCompu_method_refTag = "COMPU-METHOD-REF";
		const string ki_sUnit_refTag      = "UNIT-REF";
		const string ki_sDisplay_format_refTag = "DISPLAY-FORMAT-REF";
		const string ki_sScale_refTag     = "SCALE-REF";
		const string ki_sFrom_external_sourceTag = "FROM-EXTERNAL-SOURCE";
		const string ki_sFrom_external_sourceTagStart = "<FROM-EXTERNAL-SOURCE>";
		const string ki_sEndFrom_external_source = "</FROM-EXTERNAL-SOURCE>\r\n";
		const string ki_sDt_catalogue_refTag = "DT-CATALOGUE-REF";
		/// <summary>
		/// XML type names passed as sType to child ToXml calls; the enum reference uses its own
		/// hyphenated name, which equals the string FromXml compares GetXmlType results against,
		/// not the C# class name.
		/// </summary>
		const string ki_sTypeDDX_REF_T    = "DDX_REF_T";
		const string ki_sTypeMO_ENUM_TYPE_REF_T = "MO_ENUM-TYPE-REF_T";
		// "</" as two UTF-16 characters
		const uint ki_dwEndTagStart       = 0x002F003Cu;
		/// <summary>
		/// Appends this object as one element named sTag; sType is the XML type the caller expects
		/// in that slot and decides whether xsi:type is emitted. Children follow the order FromXml
		/// reads them in, so reordering them here without changing FromXml breaks reading back.
		/// </summary>
		internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
		{
			// Capacity estimate for the start tag in characters, with the UUID and ID lengths
			// counted eight times each. Example: a 10-character sTag, no UUID and a 3-character ID
			// give 5+10+8+30+9+30+8+0+6+24+13+12 = 155; a 36-character UUID adds 288, for 443.
			int iLenToAppend = 
				5 + sTag.Length + 8 + 30 + 9 
				+ 30 + 8 + ((m_UUID!=null)?(m_UUID.Length*8):0)
				+ 6 + ((m_ID!=null)?(m_ID.Length*8):0) + 13 + 12;

			// One reservation covers the whole start tag, which is then written with
			// InternalAppend; any attribute added below needs its room added to the estimate
			// above.
			sbXml.Ensure((uint) iLenToAppend);
			sbXml.InternalAppend('<'); 
			sbXml.InternalAppend(sTag);
			// Compared by string value with this class's own name: when a caller writes this
			// object where a different type is expected, the xsi:type attribute names
			// MO_DATATYPE_T.
			if (sType != "MO_DATATYPE_T") sbXml.InternalAppend(MO_DATATYPE_T.ki_sCenter);
			// DDID and DDVID are value types, so their Specified flags, which FromXml sets when
			// the attribute was present, decide whether they appear; UUID appears only when
			// non-null.
			if (m_DDIDSpecified)
			{
				sbXml.InternalAppend(" DDID=\""); 
				sbXml.InternalAppend(m_DDID);
				sbXml.InternalAppend('"');
			}
			if (m_DDVIDSpecified)
			{
				sbXml.InternalAppend(" DDVID=\""); 
				sbXml.InternalAppend(m_DDVID);
				sbXml.InternalAppend('"');
			}
			if (m_UUID!=null)
			{
				sbXml.InternalAppend(" UUID=\""); 
				sbXml.EncodeAppend( m_UUID); 
				sbXml.InternalAppend('"');
			}
			// The ID attribute is written unconditionally, matching FromXml, which throws
			// MissingAttributeInClass when ID is absent.
			sbXml.InternalAppend(" ID=\""); 
			sbXml.EncodeAppend( m_ID); 
			sbXml.InternalAppend('"');
			// Closes the start tag and ends the output line, so the first child begins on a fresh
			// line.
			sbXml.InternalAppend('>', cCR, cLF);
			// STA is optional here but required by FromXml; it is written with DDX_REF_T as the
			// expected type, the same base name FromXml hands to GetXmlType when reading STA back.
			if (m_STA!=null)
			{
				m_STA.ToXml(sbXml, MO_DATATYPE_T.ki_sStaTag, MO_DATATYPE_T.ki_sTypeDDX_REF_T);
			}
			// VER and REV are ints and are written on every call, mirroring FromXml, which
			// requires both.
			sbXml.Append( MO_DATATYPE_T.ki_sVerTagStart);
			sbXml.Append( m_VER);
			sbXml.Append( MO_DATATYPE_T.ki_sEndVer);
			sbXml.Append( MO_DATATYPE_T.ki_sRevTagStart);
			sbXml.Append( m_REV);
			sbXml.Append( MO_DATATYPE_T.ki_sEndRev);
			if (m_CBY != null)
			{
				m_CBY.ToXml(sbXml, MO_DATATYPE_T.ki_sCbyTag, MO_DATATYPE_T.ki_sTypeDDX_REF_T);
			}
			// CTM is free text, so it goes through EncodeAppend rather than the plain Append used
			// for the numeric VER and REV.
			if (m_CTM != null)
			{
				// text data
				sbXml.Append(MO_DATATYPE_T.ki_sCtmTagStart);
				sbXml.EncodeAppend(m_CTM);
				sbXml.Append(MO_DATATYPE_T.ki_sEndCtm);
			}
			if (m_UBY != null)
			{
				m_UBY.ToXml(sbXml, MO_DATATYPE_T.ki_sUbyTag, MO_DATATYPE_T.ki_sTypeDDX_REF_T);
			}
			if (m_UTM != null)
			{
				// text data
				sbXml.Append(MO_DATATYPE_T.ki_sUtmTagStart);
				sbXml.EncodeAppend(m_UTM);
				sbXml.Append(MO_DATATYPE_T.ki_sEndUtm);
			}
			if (m_PRE_STA != null)
			{
				m_PRE_STA.ToXml(sbXml, MO_DATATYPE_T.ki_sPre_staTag, MO_DATATYPE_T.ki_sTypeDDX_REF_T);
			}
			// REM is a list that is null when no REM was read or set, or holds several entries;
			// each non-null entry becomes its own REM element, in list order.
			if (m_REM!=null)
			{
				foreach(DDX_ML_STRING_T _item in m_REM)
				{
					// Null entries are skipped rather than written as empty elements.
					if (_item != null) 
						_item.ToXml(sbXml, MO_DATATYPE_T.ki_sRemTag);
				}
			}
			if (m_ASAM_SDGS != null)
			{
				m_ASAM_SDGS.ToXml(sbXml, MO_DATATYPE_T.ki_sAsam_sdgsTag);
			}
			// FromXml requires LONG-NAME and BASE-TYPE-REF, so both must be set for the written
			// element to read back through it.
			if (m_LONG_NAME != null)
			{
				m_LONG_NAME.ToXml(sbXml, MO_DATATYPE_T.ki_sLong_nameTag);
			}
			if (m_BASE_TYPE_REF != null)
			{
				m_BASE_TYPE_REF.ToXml(sbXml, MO_DATATYPE_T.ki_sBase_type_refTag, MO_DATATYPE_T.ki_sTypeDDX_REF_T);
			}
			if (m_ENUM_TYPE_REF != null)
			{
				// The enum reference is the one reference child written with its own XML type name
				// instead of DDX_REF_T, matching how FromXml reads it without type dispatch.
				m_ENUM_TYPE_REF.ToXml(sbXml, MO_DATATYPE_T.ki_sEnum_type_refTag, MO_DATATYPE_T.ki_sTypeMO_ENUM_TYPE_REF_T);
			}
			if (m_COMPU_METHOD_REF != null)
			{
				m_COMPU_METHOD_REF.ToXml(sbXml, MO_DATATYPE_T.ki_sCompu_method_refTag, MO_DATATYPE_T.ki_sTypeDDX_REF_T);
			}
			if (m_UNIT_REF != null)
			{
				m_UNIT_REF.ToXml(sbXml, MO_DATATYPE_T.ki_sUnit_refTag, MO_DATATYPE_T.ki_sTypeDDX_REF_T);
			}
			if (m_DISPLAY_FORMAT_REF != null)
			{
				m_DISPLAY_FORMAT_REF.ToXml(sbXml, MO_DATATYPE_T.ki_sDisplay_format_refTag, MO_DATATYPE_T.ki_sTypeDDX_REF_T);
			}
			if (m_SCALE_REF != null)
			{
				m_SCALE_REF.ToXml(sbXml, MO_DATATYPE_T.ki_sScale_refTag, MO_DATATYPE_T.ki_sTypeDDX_REF_T);
			}
			// Gated on the Specified flag rather than the value, so a false that was assigned or
			// read is still written, as the lowercase literal true or false.
			if (m_FROM_EXTERNAL_SOURCESpecified)
			{
				sbXml.Append(MO_DATATYPE_T.ki_sFrom_external_sourceTagStart);
				if (m_FROM_EXTERNAL_SOURCE) sbXml.Append("true");
				else sbXml.Append("false");
				sbXml.Append(MO_DATATYPE_T.ki_sEndFrom_external_source);
			}
			if (m_DT_CATALOGUE_REF != null)
			{
				m_DT_CATALOGUE_REF.ToXml(sbXml, MO_DATATYPE_T.ki_sDt_catalogue_refTag, MO_DATATYPE_T.ki_sTypeDDX_REF_T);
			}
			// The end tag needs '<' and '/' (2), the tag, then '>' plus CR LF (3): for a
			// 10-character tag that is 5 + 10 = 15 characters.
			sbXml.Ensure(5u + (uint) sTag.Length);
			sbXml.InternalAppend( '<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', cCR, cLF);
		}
#endregion
#region Deserialize
		/// <remarks/>
		internal static unsafe MO_DATATYPE_T FromXml(XmlScanner s, out bool bScanEndTag)
		{
			// Parses one MO_DATATYPE_T element with the scanner positioned just after its tag
			// name, as the child calls below also arrange: attributes first, then, unless the
			// start tag was self-closing, the children in fixed order.
			MO_DATATYPE_T result = new MO_DATATYPE_T();

			// Names used in errors and type matching; the hyphenated ones are XML type names,
			// compared as strings with what GetXmlType returns.
			const string ki_sDtMO_DATATYPE_T = "MO_DATATYPE_T";

			// Base reference type and the derived type names that GetXmlType results are compared
			// against for DDX_REF_T-typed children; each of these twelve names has a branch in
			// every dispatch chain below.
			const string ki_sDtDDX_REF_T = "DDX_REF_T";
			const string ki_sDtMO_CT_T = "MO_CT_T";
			const string ki_sDtMO_ACTION_MEMBER_T = "MO_ACTION-MEMBER-T";
			const string ki_sDtMO_CNT_ELEM_REF_T = "MO_CNT-ELEM-REF_T";
			const string ki_sDtMO_CIP_CONFIGURATION_T = "MO_CIP-CONFIGURATION_T";
			const string ki_sDtMO_CONFIGURATION_BASE_VALUE_T = "MO_CONFIGURATION-BASE-VALUE_T";
			const string ki_sDtMO_DATA_VARIANT_CONFIG_T = "MO_DATA-VARIANT-CONFIG_T";
			const string ki_sDtMO_DATA_VARIANT_T = "MO_DATA-VARIANT_T";
			const string ki_sDtMO_CRITERION_VALUE_T = "MO_CRITERION-VALUE_T";
			const string ki_sDtMO_ENUM_TYPE_REF_T = "MO_ENUM-TYPE-REF_T";
			const string ki_sDtCONNECTION_POINT_REF_T = "CONNECTION-POINT-REF_T";
			const string ki_sDtRASTER_SETUP_T = "RASTER-SETUP_T";
			// One flag per known attribute, so a repeated attribute throws AttributeAlreadyDefined
			// instead of overwriting the earlier value.
			bool bDDIDEncountered = false;
			bool bDDVIDEncountered = false;
			bool bUUIDEncountered = false;
			bool bIDEncountered = false;


			#region Attributes
			// Reads attributes in any order until the start tag closes; each pass tests DDID,
			// DDVID, UUID and ID in turn and hands any other attribute to SkipAttribute.
			for (; ; )
			{
				// Whitespace between attributes is skipped first so the raw compares start on a
				// name character.
				s.SkipWhitespace();
				// Six characters cover the longest test, DDVID plus its separator; the others read
				// five (DDID, UUID), three (ID) or two (the close test).
				s.Ensure(6);
				// m_sCurAttr names the attribute under test and is reset to null once the loop
				// ends. Each test checks one character cheaply, then XORs 32-bit reads of
				// character pairs with expected values and ORs the results, so zero means the name
				// and the separator after it all matched; m_dwIdx counts characters, hence the
				// shift by one to get a byte offset.
				s.m_sCurAttr = "DDID";
				// Att: DDID
				if(*((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx<<1))) == 0x44
					&& 0 == ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx<<1))) ^ 0x00440044u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+2)<<1))) ^ 0x00440049u)
					| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+4)<<1))) ^ 0x3Du)))
				{
					// Four name characters plus the separator: the index moves past them to the
					// value, which GetAttrUInt64 parses.
					s.m_dwIdx += 5;
					// The duplicate check comes after the match, so the second occurrence is the
					// one reported.
					if (bDDIDEncountered) throw new XmlScanException(Error.AttributeAlreadyDefined, "DDID");
					// The Specified flag records presence, since a parsed 0 and an absent DDID
					// hold the same value; ToXml reads this flag.
					result.m_DDID = s.GetAttrUInt64();
					result.m_DDIDSpecified = true;
					bDDIDEncountered = true;
				} // if Att: DDID
				else //  if Att: DDID
				{
					// DDID and DDVID share their first two characters; for DDVID the DDID test
					// fails on the next character pair, so control reaches this test.
					s.m_sCurAttr = "DDVID";
					// Att: DDVID
					if(*((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx<<1))) == 0x44
						&& 0 == ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx<<1))) ^ 0x00440044u)
						| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+2)<<1))) ^ 0x00490056u)
						| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+4)<<1))) ^ 0x003D0044u)))
					{
						// Five name characters plus the separator, hence 6.
						s.m_dwIdx += 6;
						if (bDDVIDEncountered) throw new XmlScanException(Error.AttributeAlreadyDefined, "DDVID");
						result.m_DDVID = s.GetAttrUInt64();
						result.m_DDVIDSpecified = true;
						bDDVIDEncountered = true;
					} // if Att: DDVID
					else //  if Att: DDVID
					{
						s.m_sCurAttr = "UUID";
						// Att: UUID
						if(*((ushort*)(((byte*)s.m_aw) + (s.m_dwIdx<<1))) == 0x55
							&& 0 == ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx<<1))) ^ 0x00550055u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+2)<<1))) ^ 0x00440049u)
							| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+4)<<1))) ^ 0x3Du)))
						{
							// UUID is kept as the attribute string as GetAttrString returns it,
							// with no format check here.
							s.m_dwIdx += 5;
							if (bUUIDEncountered) throw new XmlScanException(Error.AttributeAlreadyDefined, "UUID");
							result.m_UUID = s.GetAttrString();
							bUUIDEncountered = true;
						} // if Att: UUID
						else //  if Att: UUID
						{
							// The two-character ID needs its separator right after the name, so an
							// attribute such as IDX is not taken for ID.
							s.m_sCurAttr = "ID";
							// Att: ID
							if(*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx<<1))) == 0x00440049u
								&& *((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+2)<<1))) == 0x3D)
							{
								// Two name characters plus the separator.
								s.m_dwIdx += 3;
								if (bIDEncountered) throw new XmlScanException(Error.AttributeAlreadyDefined, "ID");
								result.m_ID = s.GetAttrString();
								bIDEncountered = true;
							} // if Att: ID
							else //  if Att: ID
							{
								// No known attribute matched: the end of the start tag, plain or
								// self-closing (the IsCloseTag case), ends the loop, and anything
								// else is skipped as an unknown attribute.
								if((*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1)))) == 0x3e)|| 
									((*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1)))) == 0x2F)&&(*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1)))) == 0x3E))
								{
									break;
								} // if IsCloseTag
								else
									s.SkipAttribute();
							} //  if Att: ID
						} //  if Att: UUID
					} //  if Att: DDVID
				} //  if Att: DDID
			}
			s.m_sCurAttr = null;

			// ID is the only required attribute; DDID, DDVID and UUID may be absent, leaving their
			// flags false and UUID unset.
			if (!bIDEncountered) throw new XmlScanException(Error.MissingAttributeInClass, ki_sDtMO_DATATYPE_T);

			// checking end tag close '>'
			bScanEndTag = true;
			// A plain '>' means children and an end tag follow, so bScanEndTag stays true;
			// otherwise bCloseTag handles the rest of the close and its result decides, false
			// meaning the self-closing form with no end tag for the caller to consume.
			if (*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1)))) == (ushort)'>') s.m_dwIdx++;
			else bScanEndTag = s.bCloseTag();

			// Skips whitespace so the first child test starts at the next '<'.
			s.SkipWhitespace();
			#endregion

			#region Child Elements
			// A self-closing element has no children, so none of the checks below run for it and
			// the required STA, VER, REV, LONG_NAME and BASE_TYPE_REF are left unread.
			if (bScanEndTag)
			{
				// m_nTOS indexes the scanner's tag stack; pushing each child's name before reading
				// it and popping afterwards keeps the stack top naming the element being scanned.
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = MO_DATATYPE_T.ki_sStaTag;

				// Element STA
				s.Ensure(5);
				//  Elem STA
				if(*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1))))== 0x3c
					&& (*((ushort*)((((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))))) == (ushort)'S'
					&& 0 == ((*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))) ^ 0x00540053u)
					| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+3)<<1))) ^ 0x41u))
					&& s.bIsEndOfName(4u))
				{
					// Five characters were ensured for this test: '<', three name characters, and
					// the one bIsEndOfName(4) inspects to reject longer names sharing the prefix,
					// such as STAX; the index then moves 4, past '<STA', to the child's
					// attributes.
					s.m_dwIdx += 4;
					// handle properly derivations and substitution groups
					bool bElementTagClosed = true;

                    // GetXmlType is given DDX_REF_T's name and TypeArrays.aTypesDDX_REF_T; the
                    // string it returns is matched against the names declared at the top of this
                    // method to choose which FromXml builds the object.
                    string type = s.GetXmlType(ki_sDtDDX_REF_T, TypeArrays.aTypesDDX_REF_T);
					// Each branch assigns the same field, so the object's runtime class follows
					// the XML type GetXmlType reported; the comparisons are ordinal string
					// equality against the constants.
					if (type == ki_sDtDDX_REF_T)		result.m_STA
						= DDX_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CT_T)		result.m_STA
						= MO_CT_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_ACTION_MEMBER_T)		result.m_STA
						= MO_ACTION_MEMBER_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CNT_ELEM_REF_T)		result.m_STA
						= MO_CNT_ELEM_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CIP_CONFIGURATION_T)		result.m_STA
						= MO_CIP_CONFIGURATION_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CONFIGURATION_BASE_VALUE_T)		result.m_STA
						= MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_DATA_VARIANT_CONFIG_T)		result.m_STA
						= MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_DATA_VARIANT_T)		result.m_STA
						= MO_DATA_VARIANT_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CRITERION_VALUE_T)		result.m_STA
						= MO_CRITERION_VALUE_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_ENUM_TYPE_REF_T)		result.m_STA
						= MO_ENUM_TYPE_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtCONNECTION_POINT_REF_T)		result.m_STA
						= CONNECTION_POINT_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtRASTER_SETUP_T)		result.m_STA
						= RASTER_SETUP_T.FromXml(s, out bElementTagClosed);

					// A child that had a separate end tag reports true and its end tag is consumed
					// here; a self-closing child reports false and only whitespace remains to
					// skip.
					if (bElementTagClosed)
					{
						// Six characters: '<', '/', three name characters and the one after them
						// checked for '>'.
						s.Ensure(6);

						// The first 32-bit read is compared with ki_dwEndTagStart, whose low half
						// holds the '<' and high half the '/' of its comment, and the next reads
						// with the start-tag name pairs shifted by one; any differing character
						// leaves a nonzero OR.
						if(0 != ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx<<1))) ^ MO_DATATYPE_T.ki_dwEndTagStart)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+2)<<1))) ^ 0x00540053u)
							| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+4)<<1))) ^ 0x41u)))
						{
							// Not at the expected end tag, so SkipUnknownElements is handed the
							// tag name; the unconditional advance that follows relies on the index
							// then sitting at </STA.
							s.SkipUnknownElements(MO_DATATYPE_T.ki_sStaTag);
						}
						// Moves past '</STA' (5 characters); a '>' right after is stepped over,
						// and anything else is left to CloseTag.
						s.m_dwIdx += 5;
						if (*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1)))) == (ushort)'>') s.m_dwIdx++;
						else s.CloseTag();
						s.SkipWhitespace();
					}
					else  s.SkipWhitespace();
				} // if elem STA found
				else {throw new XmlScanException(Error.ElementNotOptional, MO_DATATYPE_T.ki_sStaTag);}
				// The decrement and increment leave the depth unchanged; the same stack slot is
				// reused for the next child's name.
				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = MO_DATATYPE_T.ki_sVerTag;

				// Element VER
				s.Ensure(5);
				//  Elem VER
				if(*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1))))== 0x3c
					&& (*((ushort*)((((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))))) == (ushort)'V'
					&& 0 == ((*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))) ^ 0x00450056u)
					| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+3)<<1))) ^ 0x52u))
					&& s.bIsEndOfName(4u))
				{
					// VER is read after any attributes on it are skipped.
					s.m_dwIdx += 4;
					s.SkipAttributes();
					// GetInt32 reads the element content as an int; the end-tag test below expects
					// the index to sit at </VER> afterwards.
					result.m_VER = s.GetInt32();

					s.Ensure(6);
					if(0 != ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx<<1))) ^ MO_DATATYPE_T.ki_dwEndTagStart)
						| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+2)<<1))) ^ 0x00450056u)
						| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+4)<<1))) ^ 0x52u)))
					{
						// Anything between the number and </VER> is handed to SkipUnknownElements.
						s.SkipUnknownElements(MO_DATATYPE_T.ki_sVerTag);
					}
					s.m_dwIdx += 5;
					if (*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1)))) == (ushort)'>') s.m_dwIdx++;
					else s.CloseTag();
					s.SkipWhitespace();
				}
				else {throw new XmlScanException(Error.ElementNotOptional, MO_DATATYPE_T.ki_sVerTag);}

				// Element REV
				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = MO_DATATYPE_T.ki_sRevTag;

				s.Ensure(5);
				//  Elem REV
				if(*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1))))== 0x3c
					&& (*((ushort*)((((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))))) == (ushort)'R'
					&& 0 == ((*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))) ^ 0x00450052u)
					| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+3)<<1))) ^ 0x56u))
					&& s.bIsEndOfName(4u))
				{
					s.m_dwIdx += 4;
					s.SkipAttributes();
					// Same layout as VER: REV is required, read as an int, and its absence throws
					// ElementNotOptional naming REV.
					result.m_REV = s.GetInt32();

					s.Ensure(6);
					if(0 != ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx<<1))) ^ MO_DATATYPE_T.ki_dwEndTagStart)
						| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+2)<<1))) ^ 0x00450052u)
						| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+4)<<1))) ^ 0x56u)))
					{
						s.SkipUnknownElements(MO_DATATYPE_T.ki_sRevTag);
					}
					s.m_dwIdx += 5;
					if (*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1)))) == (ushort)'>') s.m_dwIdx++;
					else s.CloseTag();
					s.SkipWhitespace();
				}
				else { throw new XmlScanException(Error.ElementNotOptional, MO_DATATYPE_T.ki_sRevTag); }

				// Element CBY is optional, enter if tag found
				s.m_nTOS--;
				s.m_nTOS++;
				// CBY, UBY and PRE_STA are optional reference children read with the same dispatch
				// as STA; when the next element is not CBY nothing is consumed and the tests
				// continue with CTM at the same position.
				s.m_asTagStack[s.m_nTOS] = MO_DATATYPE_T.ki_sCbyTag;

				s.Ensure(5);
				//  Elem CBY
				if(*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1))))== 0x3c
					&& (*((ushort*)((((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))))) == (ushort)'C'
					&& 0 == ((*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))) ^ 0x00420043u)
					| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+3)<<1))) ^ 0x59u))
					&& s.bIsEndOfName(4u))
				{
					s.m_dwIdx += 4;
					// handle properly derivations and substitution groups
					bool bElementTagClosed = true;

                    string type = s.GetXmlType(ki_sDtDDX_REF_T, TypeArrays.aTypesDDX_REF_T);
					if (type == ki_sDtDDX_REF_T)		result.m_CBY
						= DDX_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CT_T)		result.m_CBY
						= MO_CT_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_ACTION_MEMBER_T)		result.m_CBY
						= MO_ACTION_MEMBER_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CNT_ELEM_REF_T)		result.m_CBY
						= MO_CNT_ELEM_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CIP_CONFIGURATION_T)		result.m_CBY
						= MO_CIP_CONFIGURATION_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CONFIGURATION_BASE_VALUE_T)		result.m_CBY
						= MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_DATA_VARIANT_CONFIG_T)		result.m_CBY
						= MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_DATA_VARIANT_T)		result.m_CBY
						= MO_DATA_VARIANT_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CRITERION_VALUE_T)		result.m_CBY
						= MO_CRITERION_VALUE_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_ENUM_TYPE_REF_T)		result.m_CBY
						= MO_ENUM_TYPE_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtCONNECTION_POINT_REF_T)		result.m_CBY
						= CONNECTION_POINT_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtRASTER_SETUP_T)		result.m_CBY
						= RASTER_SETUP_T.FromXml(s, out bElementTagClosed);

					if (bElementTagClosed)
					{
						s.Ensure(6);
						if(0 != ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx<<1))) ^ MO_DATATYPE_T.ki_dwEndTagStart)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+2)<<1))) ^ 0x00420043u)
							| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+4)<<1))) ^ 0x59u)))
						{
							s.SkipUnknownElements(MO_DATATYPE_T.ki_sCbyTag);
						}
						s.m_dwIdx += 5;
						if (*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1)))) == (ushort)'>') s.m_dwIdx++;
						else s.CloseTag();
						s.SkipWhitespace();
					}
					else  s.SkipWhitespace();
				} // if elem CBY found
				// The pop runs whether or not CBY was found, keeping the depth balanced for the
				// next push.
				s.m_nTOS--;

				// Element CTM is optional, enter if tag found
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = MO_DATATYPE_T.ki_sCtmTag;

				s.Ensure(5);
				//  Elem CTM
				if(*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1))))== 0x3c
					&& (*((ushort*)((((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))))) == (ushort)'C'
					&& 0 == ((*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))) ^ 0x00540043u)
					| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+3)<<1))) ^ 0x4Du))
					&& s.bIsEndOfName(4u))
				{
					s.m_dwIdx += 4;
					s.SkipAttributes();
					// CTM is text read by GetString, the counterpart of the EncodeAppend in ToXml;
					// it stays null when absent, and ToXml then omits it.
					result.m_CTM = s.GetString();
					s.Ensure(6);
					if(0 != ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx<<1))) ^ MO_DATATYPE_T.ki_dwEndTagStart)
						| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+2)<<1))) ^ 0x00540043u)
						| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+4)<<1))) ^ 0x4Du)))
					{
						s.SkipUnknownElements(MO_DATATYPE_T.ki_sCtmTag);
					}
					s.m_dwIdx += 5;
					if (*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1)))) == (ushort)'>') s.m_dwIdx++;
					else s.CloseTag();
					s.SkipWhitespace();
				}

				// Element UBY is optional, enter if tag found
				s.m_nTOS--;
				s.m_nTOS++;
				// UBY uses the same reference dispatch and end-tag handling as CBY.
				s.m_asTagStack[s.m_nTOS] = MO_DATATYPE_T.ki_sUbyTag;

				s.Ensure(5);
				//  Elem UBY
				if(*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1))))== 0x3c
					&& (*((ushort*)((((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))))) == (ushort)'U'
					&& 0 == ((*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))) ^ 0x00420055u)
					| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+3)<<1))) ^ 0x59u))
					&& s.bIsEndOfName(4u))
				{
					s.m_dwIdx += 4;
					// handle properly derivations and substitution groups
					bool bElementTagClosed = true;

                    string type = s.GetXmlType(ki_sDtDDX_REF_T, TypeArrays.aTypesDDX_REF_T);
					if (type == ki_sDtDDX_REF_T)		result.m_UBY
						= DDX_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CT_T)		result.m_UBY
						= MO_CT_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_ACTION_MEMBER_T)		result.m_UBY
						= MO_ACTION_MEMBER_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CNT_ELEM_REF_T)		result.m_UBY
						= MO_CNT_ELEM_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CIP_CONFIGURATION_T)		result.m_UBY
						= MO_CIP_CONFIGURATION_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CONFIGURATION_BASE_VALUE_T)		result.m_UBY
						= MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_DATA_VARIANT_CONFIG_T)		result.m_UBY
						= MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_DATA_VARIANT_T)		result.m_UBY
						= MO_DATA_VARIANT_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CRITERION_VALUE_T)		result.m_UBY
						= MO_CRITERION_VALUE_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_ENUM_TYPE_REF_T)		result.m_UBY
						= MO_ENUM_TYPE_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtCONNECTION_POINT_REF_T)		result.m_UBY
						= CONNECTION_POINT_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtRASTER_SETUP_T)		result.m_UBY
						= RASTER_SETUP_T.FromXml(s, out bElementTagClosed);

					if (bElementTagClosed)
					{
						s.Ensure(6);
						if(0 != ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx<<1))) ^ MO_DATATYPE_T.ki_dwEndTagStart)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+2)<<1))) ^ 0x00420055u)
							| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+4)<<1))) ^ 0x59u)))
						{
							s.SkipUnknownElements(MO_DATATYPE_T.ki_sUbyTag);
						}
						s.m_dwIdx += 5;
						if (*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1)))) == (ushort)'>') s.m_dwIdx++;
						else s.CloseTag();
						s.SkipWhitespace();
					}
					else  s.SkipWhitespace();
				} // if elem UBY found
				s.m_nTOS--;

				// Element UTM is optional, enter if tag found
				s.m_nTOS++;
				// UTM mirrors CTM: optional text, null when absent.
				s.m_asTagStack[s.m_nTOS] = MO_DATATYPE_T.ki_sUtmTag;

				s.Ensure(5);
				//  Elem UTM
				if(*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1))))== 0x3c
					&& (*((ushort*)((((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))))) == (ushort)'U'
					&& 0 == ((*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))) ^ 0x00540055u)
					| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+3)<<1))) ^ 0x4Du))
					&& s.bIsEndOfName(4u))
				{
					s.m_dwIdx += 4;
					s.SkipAttributes();
					result.m_UTM = s.GetString();
					s.Ensure(6);
					if(0 != ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx<<1))) ^ MO_DATATYPE_T.ki_dwEndTagStart)
						| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+2)<<1))) ^ 0x00540055u)
						| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+4)<<1))) ^ 0x4Du)))
					{
						s.SkipUnknownElements(MO_DATATYPE_T.ki_sUtmTag);
					}
					s.m_dwIdx += 5;
					if (*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1)))) == (ushort)'>') s.m_dwIdx++;
					else s.CloseTag();
					s.SkipWhitespace();
				}

				// Element PRE_STA is optional, enter if tag found
				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = MO_DATATYPE_T.ki_sPre_staTag;

				// PRE_STA is seven characters, so the start test needs 9: '<', the name and the
				// character bIsEndOfName(8) checks.
				s.Ensure(9);
				//  Elem PRE_STA
				if(*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1))))== 0x3c
					&& (*((ushort*)((((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))))) == (ushort)'P'
					&& 0 == ((*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))) ^ 0x00520050u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+3)<<1))) ^ 0x005F0045u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+5)<<1))) ^ 0x00540053u)
					| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+7)<<1))) ^ 0x41u))
					&& s.bIsEndOfName(8u))
				{
					// Past '<PRE_STA' (8 characters) to the attributes.
					s.m_dwIdx += 8;
					// handle properly derivations and substitution groups
					bool bElementTagClosed = true;

                    string type = s.GetXmlType(ki_sDtDDX_REF_T, TypeArrays.aTypesDDX_REF_T);
					if (type == ki_sDtDDX_REF_T)		result.m_PRE_STA
						= DDX_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CT_T)		result.m_PRE_STA
						= MO_CT_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_ACTION_MEMBER_T)		result.m_PRE_STA
						= MO_ACTION_MEMBER_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CNT_ELEM_REF_T)		result.m_PRE_STA
						= MO_CNT_ELEM_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CIP_CONFIGURATION_T)		result.m_PRE_STA
						= MO_CIP_CONFIGURATION_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CONFIGURATION_BASE_VALUE_T)		result.m_PRE_STA
						= MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_DATA_VARIANT_CONFIG_T)		result.m_PRE_STA
						= MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_DATA_VARIANT_T)		result.m_PRE_STA
						= MO_DATA_VARIANT_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CRITERION_VALUE_T)		result.m_PRE_STA
						= MO_CRITERION_VALUE_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_ENUM_TYPE_REF_T)		result.m_PRE_STA
						= MO_ENUM_TYPE_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtCONNECTION_POINT_REF_T)		result.m_PRE_STA
						= CONNECTION_POINT_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtRASTER_SETUP_T)		result.m_PRE_STA
						= RASTER_SETUP_T.FromXml(s, out bElementTagClosed);

					if (bElementTagClosed)
					{
						// The end-tag test reads '</', the seven name characters and one more: 10.
						s.Ensure(10);
						if(0 != ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx<<1))) ^ MO_DATATYPE_T.ki_dwEndTagStart)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+2)<<1))) ^ 0x00520050u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+4)<<1))) ^ 0x005F0045u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+6)<<1))) ^ 0x00540053u)
							| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+8)<<1))) ^ 0x41u)))
						{
							s.SkipUnknownElements(MO_DATATYPE_T.ki_sPre_staTag);
						}
						// Past '</PRE_STA' (9 characters).
						s.m_dwIdx += 9;
						if (*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1)))) == (ushort)'>') s.m_dwIdx++;
						else s.CloseTag();
						s.SkipWhitespace();
					}
					else  s.SkipWhitespace();
				} // if elem PRE_STA found
				s.m_nTOS--;

				// Element REM is optional, max occurences: unbounded
				s.m_nTOS++;
				// REM may repeat without limit; one stack push covers the whole run of REM
				// elements.
				s.m_asTagStack[s.m_nTOS] = MO_DATATYPE_T.ki_sRemTag;

				// Each pass reads one REM element and the loop stops at the first following
				// element that is not REM, so all REM entries must be contiguous.
				for (;;)
				{
					s.Ensure(5);
					//  Elem REM
					if(*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1))))== 0x3c
						&& (*((ushort*)((((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))))) == (ushort)'R'
						&& 0 == ((*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))) ^ 0x00450052u)
						| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+3)<<1))) ^ 0x4Du))
						&& s.bIsEndOfName(4u))
					{
						s.m_dwIdx += 4;

						// The list is created only on the first REM, so m_REM stays null when
						// there are none and ToXml skips the whole block.
						if (result.m_REM == null) { result.m_REM = new System.Collections.Generic.List<DDX_ML_STRING_T>(); }
					
						// deserialize element into class
						bool bElementTagClosed;
						// REM entries are read straight into DDX_ML_STRING_T, with no type
						// dispatch.
						result.m_REM.Add(DDX_ML_STRING_T.FromXml(s, out bElementTagClosed));
						if (bElementTagClosed)
						{
							s.Ensure(6);
							if(0 != ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx<<1))) ^ MO_DATATYPE_T.ki_dwEndTagStart)
								| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+2)<<1))) ^ 0x00450052u)
								| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+4)<<1))) ^ 0x4Du)))
							{
								s.SkipUnknownElements(MO_DATATYPE_T.ki_sRemTag);
							}
							s.m_dwIdx += 5;
							if (*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1)))) == (ushort)'>') s.m_dwIdx++;
							else s.CloseTag();
							s.SkipWhitespace();
						}
						else  s.SkipWhitespace();
					} // end if elem REM found
					else break;
				} // loop for elements of type MO_DATATYPE_T::REM
				// Drops spare list capacity once the run of REM elements is complete.
				if (result.m_REM != null) result.m_REM.TrimExcess();
					// Balances the push made before the REM loop.
					s.m_nTOS--;

				// Element ASAM-SDGS is optional, enter if tag found
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = MO_DATATYPE_T.ki_sAsam_sdgsTag;

				// ASAM-SDGS is nine characters: 11 for the start test and 12 for the end test,
				// with advances of 10 and 11.
				s.Ensure(11);
				//  Elem ASAM-SDGS
				if(*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1))))== 0x3c
					&& (*((ushort*)((((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))))) == (ushort)'A'
					&& 0 == ((*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))) ^ 0x00530041u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+3)<<1))) ^ 0x004D0041u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+5)<<1))) ^ 0x0053002Du)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+7)<<1))) ^ 0x00470044u)
					| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+9)<<1))) ^ 0x53u))
					&& s.bIsEndOfName(10u))
				{
					s.m_dwIdx += 10;
					// deserialize element into class
					bool bElementTagClosed;
					// Read directly as ASAM_SDGS, with no type dispatch; optional and left null
					// when absent.
					result.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bElementTagClosed);
					if (bElementTagClosed)
					{
						s.Ensure(12);
						if(0 != ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx<<1))) ^ MO_DATATYPE_T.ki_dwEndTagStart)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+2)<<1))) ^ 0x00530041u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+4)<<1))) ^ 0x004D0041u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+6)<<1))) ^ 0x0053002Du)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+8)<<1))) ^ 0x00470044u)
							| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+10)<<1))) ^ 0x53u)))
						{
							s.SkipUnknownElements(MO_DATATYPE_T.ki_sAsam_sdgsTag);
						}
						s.m_dwIdx += 11;
						if (*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1)))) == (ushort)'>') s.m_dwIdx++;
						else s.CloseTag();
						s.SkipWhitespace();
					}
					else  s.SkipWhitespace();
				} // if elem ASAM-SDGS found
				s.m_nTOS--;
				s.m_nTOS++;
				// LONG-NAME is required: when the next element is anything else,
				// ElementNotOptional is thrown naming it.
				s.m_asTagStack[s.m_nTOS] = MO_DATATYPE_T.ki_sLong_nameTag;

				s.Ensure(11);
				//  Elem LONG-NAME
				if(*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1))))== 0x3c
					&& (*((ushort*)((((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))))) == (ushort)'L'
					&& 0 == ((*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))) ^ 0x004F004Cu)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+3)<<1))) ^ 0x0047004Eu)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+5)<<1))) ^ 0x004E002Du)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+7)<<1))) ^ 0x004D0041u)
					| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+9)<<1))) ^ 0x45u))
					&& s.bIsEndOfName(10u))
				{
					s.m_dwIdx += 10;
					// deserialize element into class
					bool bElementTagClosed;
					// The namespace prefix names the type rather than this class's property of the
					// same name.
					result.m_LONG_NAME = MELRELOR.LONG_NAME.FromXml(s, out bElementTagClosed);
					if (bElementTagClosed)
					{
						s.Ensure(12);
						if(0 != ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx<<1))) ^ MO_DATATYPE_T.ki_dwEndTagStart)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+2)<<1))) ^ 0x004F004Cu)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+4)<<1))) ^ 0x0047004Eu)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+6)<<1))) ^ 0x004E002Du)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+8)<<1))) ^ 0x004D0041u)
							| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+10)<<1))) ^ 0x45u)))
						{
							s.SkipUnknownElements(MO_DATATYPE_T.ki_sLong_nameTag);
						}
						s.m_dwIdx += 11;
						if (*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1)))) == (ushort)'>') s.m_dwIdx++;
						else s.CloseTag();
						s.SkipWhitespace();
					}
					else  s.SkipWhitespace();
				} // if elem LONG-NAME found
				else {throw new XmlScanException(Error.ElementNotOptional, MO_DATATYPE_T.ki_sLong_nameTag);}
				s.m_nTOS--;
				s.m_nTOS++;
				// BASE-TYPE-REF is required and read with type dispatch; 13 name characters, so 15
				// for the start test and 16 for the end test.
				s.m_asTagStack[s.m_nTOS] = MO_DATATYPE_T.ki_sBase_type_refTag;

				s.Ensure(15);
				//  Elem BASE-TYPE-REF
				if(*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1))))== 0x3c
					&& (*((ushort*)((((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))))) == (ushort)'B'
					&& 0 == ((*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))) ^ 0x00410042u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+3)<<1))) ^ 0x00450053u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+5)<<1))) ^ 0x0054002Du)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+7)<<1))) ^ 0x00500059u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+9)<<1))) ^ 0x002D0045u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+11)<<1))) ^ 0x00450052u)
					| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+13)<<1))) ^ 0x46u))
					&& s.bIsEndOfName(14u))
				{
					s.m_dwIdx += 14;
					// handle properly derivations and substitution groups
					bool bElementTagClosed = true;

                    // Same GetXmlType dispatch as STA, here filling m_BASE_TYPE_REF.
                    string type = s.GetXmlType(ki_sDtDDX_REF_T, TypeArrays.aTypesDDX_REF_T);
					if (type == ki_sDtDDX_REF_T)		result.m_BASE_TYPE_REF
						= DDX_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CT_T)		result.m_BASE_TYPE_REF
						= MO_CT_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_ACTION_MEMBER_T)		result.m_BASE_TYPE_REF
						= MO_ACTION_MEMBER_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CNT_ELEM_REF_T)		result.m_BASE_TYPE_REF
						= MO_CNT_ELEM_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CIP_CONFIGURATION_T)		result.m_BASE_TYPE_REF
						= MO_CIP_CONFIGURATION_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CONFIGURATION_BASE_VALUE_T)		result.m_BASE_TYPE_REF
						= MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_DATA_VARIANT_CONFIG_T)		result.m_BASE_TYPE_REF
						= MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_DATA_VARIANT_T)		result.m_BASE_TYPE_REF
						= MO_DATA_VARIANT_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CRITERION_VALUE_T)		result.m_BASE_TYPE_REF
						= MO_CRITERION_VALUE_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_ENUM_TYPE_REF_T)		result.m_BASE_TYPE_REF
						= MO_ENUM_TYPE_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtCONNECTION_POINT_REF_T)		result.m_BASE_TYPE_REF
						= CONNECTION_POINT_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtRASTER_SETUP_T)		result.m_BASE_TYPE_REF
						= RASTER_SETUP_T.FromXml(s, out bElementTagClosed);

					if (bElementTagClosed)
					{
						s.Ensure(16);
						if(0 != ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx<<1))) ^ MO_DATATYPE_T.ki_dwEndTagStart)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+2)<<1))) ^ 0x00410042u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+4)<<1))) ^ 0x00450053u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+6)<<1))) ^ 0x0054002Du)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+8)<<1))) ^ 0x00500059u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+10)<<1))) ^ 0x002D0045u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+12)<<1))) ^ 0x00450052u)
							| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+14)<<1))) ^ 0x46u)))
						{
							s.SkipUnknownElements(MO_DATATYPE_T.ki_sBase_type_refTag);
						}
						s.m_dwIdx += 15;
						if (*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1)))) == (ushort)'>') s.m_dwIdx++;
						else s.CloseTag();
						s.SkipWhitespace();
					}
					else  s.SkipWhitespace();
				} // if elem BASE-TYPE-REF found
				else {throw new XmlScanException(Error.ElementNotOptional, MO_DATATYPE_T.ki_sBase_type_refTag);}
				s.m_nTOS--;
				s.m_nTOS++;
				// ENUM-TYPE-REF is optional and takes no type dispatch.
				s.m_asTagStack[s.m_nTOS] = MO_DATATYPE_T.ki_sEnum_type_refTag;

				s.Ensure(15);
				//  Elem ENUM-TYPE-REF
				if(*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1))))== 0x3c
					&& (*((ushort*)((((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))))) == (ushort)'E'
					&& 0 == ((*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))) ^ 0x004E0045u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+3)<<1))) ^ 0x004D0055u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+5)<<1))) ^ 0x0054002Du)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+7)<<1))) ^ 0x00500059u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+9)<<1))) ^ 0x002D0045u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+11)<<1))) ^ 0x00450052u)
					| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+13)<<1))) ^ 0x46u))
					&& s.bIsEndOfName(14u))
				{
					s.m_dwIdx += 14;
					// deserialize element into class
					bool bElementTagClosed;
					// Built directly as MO_ENUM_TYPE_REF_T, matching the field's declared type.
					result.m_ENUM_TYPE_REF = MO_ENUM_TYPE_REF_T.FromXml(s, out bElementTagClosed);
					if (bElementTagClosed)
					{
						s.Ensure(16);
						if(0 != ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx<<1))) ^ MO_DATATYPE_T.ki_dwEndTagStart)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+2)<<1))) ^ 0x004E0045u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+4)<<1))) ^ 0x004D0055u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+6)<<1))) ^ 0x0054002Du)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+8)<<1))) ^ 0x00500059u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+10)<<1))) ^ 0x002D0045u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+12)<<1))) ^ 0x00450052u)
							| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+14)<<1))) ^ 0x46u)))
						{
							s.SkipUnknownElements(MO_DATATYPE_T.ki_sEnum_type_refTag);
						}
						s.m_dwIdx += 15;
						if (*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1)))) == (ushort)'>') s.m_dwIdx++;
						else s.CloseTag();
						s.SkipWhitespace();
					}
					else  s.SkipWhitespace();
				} // if elem ENUM-TYPE-REF found
				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = MO_DATATYPE_T.ki_sCompu_method_refTag;

				// COMPU-METHOD-REF is 16 characters: 18 for the start test and 19 for the end
				// test.
				s.Ensure(18);
				//  Elem COMPU-METHOD-REF
				if(*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1))))== 0x3c
					&& (*((ushort*)((((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))))) == (ushort)'C'
					&& 0 == ((*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))) ^ 0x004F0043u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+3)<<1))) ^ 0x0050004Du)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+5)<<1))) ^ 0x002D0055u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+7)<<1))) ^ 0x0045004Du)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+9)<<1))) ^ 0x00480054u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+11)<<1))) ^ 0x0044004Fu)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+13)<<1))) ^ 0x0052002Du)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+15)<<1))) ^ 0x00460045u))
					&& s.bIsEndOfName(17u))
				{
					// Past '<COMPU-METHOD-REF' (17 characters).
					s.m_dwIdx += 17;
					// handle properly derivations and substitution groups
					bool bElementTagClosed = true;

                    string type = s.GetXmlType(ki_sDtDDX_REF_T, TypeArrays.aTypesDDX_REF_T);
					if (type == ki_sDtDDX_REF_T)		result.m_COMPU_METHOD_REF
						= DDX_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CT_T)		result.m_COMPU_METHOD_REF
						= MO_CT_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_ACTION_MEMBER_T)		result.m_COMPU_METHOD_REF
						= MO_ACTION_MEMBER_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CNT_ELEM_REF_T)		result.m_COMPU_METHOD_REF
						= MO_CNT_ELEM_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CIP_CONFIGURATION_T)		result.m_COMPU_METHOD_REF
						= MO_CIP_CONFIGURATION_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CONFIGURATION_BASE_VALUE_T)		result.m_COMPU_METHOD_REF
						= MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_DATA_VARIANT_CONFIG_T)		result.m_COMPU_METHOD_REF
						= MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_DATA_VARIANT_T)		result.m_COMPU_METHOD_REF
						= MO_DATA_VARIANT_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CRITERION_VALUE_T)		result.m_COMPU_METHOD_REF
						= MO_CRITERION_VALUE_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_ENUM_TYPE_REF_T)		result.m_COMPU_METHOD_REF
						= MO_ENUM_TYPE_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtCONNECTION_POINT_REF_T)		result.m_COMPU_METHOD_REF
						= CONNECTION_POINT_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtRASTER_SETUP_T)		result.m_COMPU_METHOD_REF
						= RASTER_SETUP_T.FromXml(s, out bElementTagClosed);

					if (bElementTagClosed)
					{
						s.Ensure(19);
						if(0 != ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx<<1))) ^ MO_DATATYPE_T.ki_dwEndTagStart)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+2)<<1))) ^ 0x004F0043u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+4)<<1))) ^ 0x0050004Du)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+6)<<1))) ^ 0x002D0055u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+8)<<1))) ^ 0x0045004Du)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+10)<<1))) ^ 0x00480054u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+12)<<1))) ^ 0x0044004Fu)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+14)<<1))) ^ 0x0052002Du)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+16)<<1))) ^ 0x00460045u)))
						{
							s.SkipUnknownElements(MO_DATATYPE_T.ki_sCompu_method_refTag);
						}
						s.m_dwIdx += 18;
						if (*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1)))) == (ushort)'>') s.m_dwIdx++;
						else s.CloseTag();
						s.SkipWhitespace();
					}
					else  s.SkipWhitespace();
				} // if elem COMPU-METHOD-REF found
				s.m_nTOS--;
				s.m_nTOS++;
				// UNIT-REF is 8 characters: Ensure 10 and 11, with advances of 9 and 10.
				s.m_asTagStack[s.m_nTOS] = MO_DATATYPE_T.ki_sUnit_refTag;

				s.Ensure(10);
				//  Elem UNIT-REF
				if(*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1))))== 0x3c
					&& (*((ushort*)((((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))))) == (ushort)'U'
					&& 0 == ((*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))) ^ 0x004E0055u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+3)<<1))) ^ 0x00540049u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+5)<<1))) ^ 0x0052002Du)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+7)<<1))) ^ 0x00460045u))
					&& s.bIsEndOfName(9u))
				{
					s.m_dwIdx += 9;
					// handle properly derivations and substitution groups
					bool bElementTagClosed = true;

                    string type = s.GetXmlType(ki_sDtDDX_REF_T, TypeArrays.aTypesDDX_REF_T);
					if (type == ki_sDtDDX_REF_T)		result.m_UNIT_REF
						= DDX_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CT_T)		result.m_UNIT_REF
						= MO_CT_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_ACTION_MEMBER_T)		result.m_UNIT_REF
						= MO_ACTION_MEMBER_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CNT_ELEM_REF_T)		result.m_UNIT_REF
						= MO_CNT_ELEM_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CIP_CONFIGURATION_T)		result.m_UNIT_REF
						= MO_CIP_CONFIGURATION_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CONFIGURATION_BASE_VALUE_T)		result.m_UNIT_REF
						= MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_DATA_VARIANT_CONFIG_T)		result.m_UNIT_REF
						= MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_DATA_VARIANT_T)		result.m_UNIT_REF
						= MO_DATA_VARIANT_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CRITERION_VALUE_T)		result.m_UNIT_REF
						= MO_CRITERION_VALUE_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_ENUM_TYPE_REF_T)		result.m_UNIT_REF
						= MO_ENUM_TYPE_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtCONNECTION_POINT_REF_T)		result.m_UNIT_REF
						= CONNECTION_POINT_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtRASTER_SETUP_T)		result.m_UNIT_REF
						= RASTER_SETUP_T.FromXml(s, out bElementTagClosed);

					if (bElementTagClosed)
					{
						s.Ensure(11);
						if(0 != ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx<<1))) ^ MO_DATATYPE_T.ki_dwEndTagStart)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+2)<<1))) ^ 0x004E0055u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+4)<<1))) ^ 0x00540049u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+6)<<1))) ^ 0x0052002Du)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+8)<<1))) ^ 0x00460045u)))
						{
							s.SkipUnknownElements(MO_DATATYPE_T.ki_sUnit_refTag);
						}
						s.m_dwIdx += 10;
						if (*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1)))) == (ushort)'>') s.m_dwIdx++;
						else s.CloseTag();
						s.SkipWhitespace();
					}
					else  s.SkipWhitespace();
				} // if elem UNIT-REF found
				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = MO_DATATYPE_T.ki_sDisplay_format_refTag;

				// DISPLAY-FORMAT-REF is 18 characters, so the start test reads 20 and the end test
				// 21.
				s.Ensure(20);
				//  Elem DISPLAY-FORMAT-REF
				if(*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1))))== 0x3c
					&& (*((ushort*)((((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))))) == (ushort)'D'
					&& 0 == ((*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))) ^ 0x00490044u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+3)<<1))) ^ 0x00500053u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+5)<<1))) ^ 0x0041004Cu)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+7)<<1))) ^ 0x002D0059u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+9)<<1))) ^ 0x004F0046u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+11)<<1))) ^ 0x004D0052u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+13)<<1))) ^ 0x00540041u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+15)<<1))) ^ 0x0052002Du)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+17)<<1))) ^ 0x00460045u))
					&& s.bIsEndOfName(19u))
				{
					s.m_dwIdx += 19;
					// handle properly derivations and substitution groups
					bool bElementTagClosed = true;

                    string type = s.GetXmlType(ki_sDtDDX_REF_T, TypeArrays.aTypesDDX_REF_T);
					if (type == ki_sDtDDX_REF_T)		result.m_DISPLAY_FORMAT_REF
						= DDX_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CT_T)		result.m_DISPLAY_FORMAT_REF
						= MO_CT_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_ACTION_MEMBER_T)		result.m_DISPLAY_FORMAT_REF
						= MO_ACTION_MEMBER_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CNT_ELEM_REF_T)		result.m_DISPLAY_FORMAT_REF
						= MO_CNT_ELEM_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CIP_CONFIGURATION_T)		result.m_DISPLAY_FORMAT_REF
						= MO_CIP_CONFIGURATION_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CONFIGURATION_BASE_VALUE_T)		result.m_DISPLAY_FORMAT_REF
						= MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_DATA_VARIANT_CONFIG_T)		result.m_DISPLAY_FORMAT_REF
						= MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_DATA_VARIANT_T)		result.m_DISPLAY_FORMAT_REF
						= MO_DATA_VARIANT_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CRITERION_VALUE_T)		result.m_DISPLAY_FORMAT_REF
						= MO_CRITERION_VALUE_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_ENUM_TYPE_REF_T)		result.m_DISPLAY_FORMAT_REF
						= MO_ENUM_TYPE_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtCONNECTION_POINT_REF_T)		result.m_DISPLAY_FORMAT_REF
						= CONNECTION_POINT_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtRASTER_SETUP_T)		result.m_DISPLAY_FORMAT_REF
						= RASTER_SETUP_T.FromXml(s, out bElementTagClosed);

					if (bElementTagClosed)
					{
						s.Ensure(21);
						if(0 != ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx<<1))) ^ MO_DATATYPE_T.ki_dwEndTagStart)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+2)<<1))) ^ 0x00490044u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+4)<<1))) ^ 0x00500053u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+6)<<1))) ^ 0x0041004Cu)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+8)<<1))) ^ 0x002D0059u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+10)<<1))) ^ 0x004F0046u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+12)<<1))) ^ 0x004D0052u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+14)<<1))) ^ 0x00540041u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+16)<<1))) ^ 0x0052002Du)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+18)<<1))) ^ 0x00460045u)))
						{
							s.SkipUnknownElements(MO_DATATYPE_T.ki_sDisplay_format_refTag);
						}
						s.m_dwIdx += 20;
						if (*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1)))) == (ushort)'>') s.m_dwIdx++;
						else s.CloseTag();
						s.SkipWhitespace();
					}
					else  s.SkipWhitespace();
				} // if elem DISPLAY-FORMAT-REF found
				s.m_nTOS--;
				s.m_nTOS++;
				// SCALE-REF is 9 characters; an optional reference with type dispatch like the
				// others.
				s.m_asTagStack[s.m_nTOS] = MO_DATATYPE_T.ki_sScale_refTag;

				s.Ensure(11);
				//  Elem SCALE-REF
				if(*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1))))== 0x3c
					&& (*((ushort*)((((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))))) == (ushort)'S'
					&& 0 == ((*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))) ^ 0x00430053u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+3)<<1))) ^ 0x004C0041u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+5)<<1))) ^ 0x002D0045u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+7)<<1))) ^ 0x00450052u)
					| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+9)<<1))) ^ 0x46u))
					&& s.bIsEndOfName(10u))
				{
					s.m_dwIdx += 10;
					// handle properly derivations and substitution groups
					bool bElementTagClosed = true;

                    string type = s.GetXmlType(ki_sDtDDX_REF_T, TypeArrays.aTypesDDX_REF_T);
					if (type == ki_sDtDDX_REF_T)		result.m_SCALE_REF
						= DDX_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CT_T)		result.m_SCALE_REF
						= MO_CT_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_ACTION_MEMBER_T)		result.m_SCALE_REF
						= MO_ACTION_MEMBER_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CNT_ELEM_REF_T)		result.m_SCALE_REF
						= MO_CNT_ELEM_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CIP_CONFIGURATION_T)		result.m_SCALE_REF
						= MO_CIP_CONFIGURATION_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CONFIGURATION_BASE_VALUE_T)		result.m_SCALE_REF
						= MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_DATA_VARIANT_CONFIG_T)		result.m_SCALE_REF
						= MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_DATA_VARIANT_T)		result.m_SCALE_REF
						= MO_DATA_VARIANT_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CRITERION_VALUE_T)		result.m_SCALE_REF
						= MO_CRITERION_VALUE_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_ENUM_TYPE_REF_T)		result.m_SCALE_REF
						= MO_ENUM_TYPE_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtCONNECTION_POINT_REF_T)		result.m_SCALE_REF
						= CONNECTION_POINT_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtRASTER_SETUP_T)		result.m_SCALE_REF
						= RASTER_SETUP_T.FromXml(s, out bElementTagClosed);

					if (bElementTagClosed)
					{
						s.Ensure(12);
						if(0 != ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx<<1))) ^ MO_DATATYPE_T.ki_dwEndTagStart)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+2)<<1))) ^ 0x00430053u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+4)<<1))) ^ 0x004C0041u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+6)<<1))) ^ 0x002D0045u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+8)<<1))) ^ 0x00450052u)
							| (*((ushort*)(((byte*)s.m_aw) + ((s.m_dwIdx+10)<<1))) ^ 0x46u)))
						{
							s.SkipUnknownElements(MO_DATATYPE_T.ki_sScale_refTag);
						}
						s.m_dwIdx += 11;
						if (*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1)))) == (ushort)'>') s.m_dwIdx++;
						else s.CloseTag();
						s.SkipWhitespace();
					}
					else  s.SkipWhitespace();
				} // if elem SCALE-REF found
				s.m_nTOS--;

				// Element FROM_EXTERNAL_SOURCE is optional, enter if tag found
				s.m_nTOS++;
				// FROM-EXTERNAL-SOURCE is a boolean text element 20 characters long: 22 for the
				// start test, 23 for the end test.
				s.m_asTagStack[s.m_nTOS] = MO_DATATYPE_T.ki_sFrom_external_sourceTag;

				s.Ensure(22);
				//  Elem FROM-EXTERNAL-SOURCE
				if(*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1))))== 0x3c
					&& (*((ushort*)((((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))))) == (ushort)'F'
					&& 0 == ((*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))) ^ 0x00520046u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+3)<<1))) ^ 0x004D004Fu)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+5)<<1))) ^ 0x0045002Du)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+7)<<1))) ^ 0x00540058u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+9)<<1))) ^ 0x00520045u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+11)<<1))) ^ 0x0041004Eu)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+13)<<1))) ^ 0x002D004Cu)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+15)<<1))) ^ 0x004F0053u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+17)<<1))) ^ 0x00520055u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+19)<<1))) ^ 0x00450043u))
					&& s.bIsEndOfName(21u))
				{
					s.m_dwIdx += 21;
					s.SkipAttributes();

					// GetBoolean parses the element text, the counterpart of the true or false
					// literal ToXml writes.
					result.m_FROM_EXTERNAL_SOURCE = s.GetBoolean();
					// Marks presence so ToXml writes the value back even when it is false.
					result.m_FROM_EXTERNAL_SOURCESpecified = true;
					s.Ensure(23);
					if(0 != ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx<<1))) ^ MO_DATATYPE_T.ki_dwEndTagStart)
						| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+2)<<1))) ^ 0x00520046u)
						| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+4)<<1))) ^ 0x004D004Fu)
						| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+6)<<1))) ^ 0x0045002Du)
						| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+8)<<1))) ^ 0x00540058u)
						| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+10)<<1))) ^ 0x00520045u)
						| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+12)<<1))) ^ 0x0041004Eu)
						| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+14)<<1))) ^ 0x002D004Cu)
						| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+16)<<1))) ^ 0x004F0053u)
						| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+18)<<1))) ^ 0x00520055u)
						| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+20)<<1))) ^ 0x00450043u)))
					{
						s.SkipUnknownElements(MO_DATATYPE_T.ki_sFrom_external_sourceTag);
					}
					// Past '</FROM-EXTERNAL-SOURCE' (22 characters).
					s.m_dwIdx += 22;
					if (*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1)))) == (ushort)'>') s.m_dwIdx++;
					else s.CloseTag();
					s.SkipWhitespace();
				}
				s.m_nTOS--;
				s.m_nTOS++;
				// DT-CATALOGUE-REF is the last child tested; anything after it is left for the
				// caller, which expects this element's end tag there.
				s.m_asTagStack[s.m_nTOS] = MO_DATATYPE_T.ki_sDt_catalogue_refTag;

				s.Ensure(18);
				//  Elem DT-CATALOGUE-REF
				if(*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1))))== 0x3c
					&& (*((ushort*)((((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))))) == (ushort)'D'
					&& 0 == ((*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+1)<<1))) ^ 0x00540044u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+3)<<1))) ^ 0x0043002Du)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+5)<<1))) ^ 0x00540041u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+7)<<1))) ^ 0x004C0041u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+9)<<1))) ^ 0x0047004Fu)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+11)<<1))) ^ 0x00450055u)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+13)<<1))) ^ 0x0052002Du)
					| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+15)<<1))) ^ 0x00460045u))
					&& s.bIsEndOfName(17u))
				{
					s.m_dwIdx += 17;
					// handle properly derivations and substitution groups
					bool bElementTagClosed = true;

                    // Same dispatch as the other DDX_REF_T children.
                    string type = s.GetXmlType(ki_sDtDDX_REF_T, TypeArrays.aTypesDDX_REF_T);
					if (type == ki_sDtDDX_REF_T)		result.m_DT_CATALOGUE_REF
						= DDX_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CT_T)		result.m_DT_CATALOGUE_REF
						= MO_CT_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_ACTION_MEMBER_T)		result.m_DT_CATALOGUE_REF
						= MO_ACTION_MEMBER_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CNT_ELEM_REF_T)		result.m_DT_CATALOGUE_REF
						= MO_CNT_ELEM_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CIP_CONFIGURATION_T)		result.m_DT_CATALOGUE_REF
						= MO_CIP_CONFIGURATION_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CONFIGURATION_BASE_VALUE_T)		result.m_DT_CATALOGUE_REF
						= MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_DATA_VARIANT_CONFIG_T)		result.m_DT_CATALOGUE_REF
						= MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_DATA_VARIANT_T)		result.m_DT_CATALOGUE_REF
						= MO_DATA_VARIANT_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_CRITERION_VALUE_T)		result.m_DT_CATALOGUE_REF
						= MO_CRITERION_VALUE_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtMO_ENUM_TYPE_REF_T)		result.m_DT_CATALOGUE_REF
						= MO_ENUM_TYPE_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtCONNECTION_POINT_REF_T)		result.m_DT_CATALOGUE_REF
						= CONNECTION_POINT_REF_T.FromXml(s, out bElementTagClosed);
					else if (type == ki_sDtRASTER_SETUP_T)		result.m_DT_CATALOGUE_REF
						= RASTER_SETUP_T.FromXml(s, out bElementTagClosed);

					if (bElementTagClosed)
					{
						s.Ensure(19);
						if(0 != ((*((uint*)(((byte*)s.m_aw) + (s.m_dwIdx<<1))) ^ MO_DATATYPE_T.ki_dwEndTagStart)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+2)<<1))) ^ 0x00540044u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+4)<<1))) ^ 0x0043002Du)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+6)<<1))) ^ 0x00540041u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+8)<<1))) ^ 0x004C0041u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+10)<<1))) ^ 0x0047004Fu)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+12)<<1))) ^ 0x00450055u)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+14)<<1))) ^ 0x0052002Du)
							| (*((uint*)(((byte*)s.m_aw) + ((s.m_dwIdx+16)<<1))) ^ 0x00460045u)))
						{
							s.SkipUnknownElements(MO_DATATYPE_T.ki_sDt_catalogue_refTag);
						}
						s.m_dwIdx += 18;
						if (*((ushort*)((((byte*)s.m_aw) + (s.m_dwIdx<<1)))) == (ushort)'>') s.m_dwIdx++;
						else s.CloseTag();
						s.SkipWhitespace();
					}
					else  s.SkipWhitespace();
				} // if elem DT-CATALOGUE-REF found
				// The final pop restores the stack depth the caller had before this element's
				// children.
				s.m_nTOS--;
			}
			#endregion
			// The index is left just after the last child and its whitespace, at this element's
			// end tag when bScanEndTag is true; the caller consumes it, as this method does for
			// its own children.
			return result;
		} // FromXml
#endregion
	}
}
