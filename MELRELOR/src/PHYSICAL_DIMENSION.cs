/*
 * Converts a physical-dimension record to and from XML: it holds an ID, an optional OID, three
 * optional name and description children, and seven optional floating-point exponents. Each
 * exponent has a companion "Specified" flag that its setter raises and that decides whether ToXml
 * writes the element at all. FromXml scans raw characters through unsafe pointer reads on the
 * shared XmlHelper.XmlScanner, first the attributes and then the child elements. It expects the
 * children in the same fixed order that ToXml writes them, and it pushes and pops each child's
 * name on the scanner's tag stack as it goes.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace MELRELOR
{
	/// <summary>
	/// Holds one record. Reference members are null until they are set or read, the exponents start
	/// at 0.0, and every Specified flag starts false.
	/// </summary>
	public class PHYSICAL_DIMENSION
	{
		/// <summary>
		/// Written as an attribute by every ToXml call; FromXml throws if the start tag lacks it.
		/// </summary>
		protected System.String m_ID;
		/// <summary>
		/// Optional attribute: ToXml writes it only when non-null, and FromXml leaves it null when
		/// absent.
		/// </summary>
		protected System.String m_OID = null;
		protected SHORT_NAME m_SHORT_NAME;
		protected LONG_NAME m_LONG_NAME;
		protected DESC m_DESC;
		/// <summary>
		/// Each exponent below is paired with a Specified flag, because a double has no null to
		/// mark "absent"; 0.0 and "not given" are told apart only by the flag.
		/// </summary>
		protected System.Double m_LENGTH_EXP;
		protected System.Boolean m_LENGTH_EXPSpecified;
		protected System.Double m_MASS_EXP;
		protected System.Boolean m_MASS_EXPSpecified;
		protected System.Double m_TIME_EXP;
		protected System.Boolean m_TIME_EXPSpecified;
		protected System.Double m_CURRENT_EXP;
		protected System.Boolean m_CURRENT_EXPSpecified;
		protected System.Double m_TEMPERATURE_EXP;
		protected System.Boolean m_TEMPERATURE_EXPSpecified;
		protected System.Double m_MOLAR_AMOUNT_EXP;
		protected System.Boolean m_MOLAR_AMOUNT_EXPSpecified;
		protected System.Double m_LUMINOUS_INTENSITY_EXP;
		protected System.Boolean m_LUMINOUS_INTENSITY_EXPSpecified;
		public PHYSICAL_DIMENSION() {}
		public System.String ID
		{
			get { return m_ID; }
			set { m_ID = value; }
		}
		public System.String OID
		{
			get { return m_OID; }
			set { m_OID = value; }
		}
		public SHORT_NAME SHORT_NAME
		{
			get { return m_SHORT_NAME; }
			set { m_SHORT_NAME = value; }
		}
		public LONG_NAME LONG_NAME
		{
			get { return m_LONG_NAME; }
			set { m_LONG_NAME = value; }
		}
		public DESC DESC
		{
			get { return m_DESC; }
			set { m_DESC = value; }
		}
		/// <summary>
		/// Assigning any value, 0.0 included, marks the exponent as present, so a later ToXml
		/// writes it. For example, MASS_EXP = 0 leads to a MASS-EXP element with text 0.
		/// </summary>
		public System.Double LENGTH_EXP
		{
			get { return m_LENGTH_EXP; }
			set { m_LENGTH_EXP = value; m_LENGTH_EXPSpecified = true; }
		}

		/// <summary>
		/// Setting this to false hides the exponent from ToXml without changing the stored number;
		/// setting it to true writes whatever number is stored, 0.0 if none was set.
		/// </summary>
		public System.Boolean LENGTH_EXPSpecified
		{
			get { return m_LENGTH_EXPSpecified; }
			set { m_LENGTH_EXPSpecified = value; }
		}
		public System.Double MASS_EXP
		{
			get { return m_MASS_EXP; }
			set { m_MASS_EXP = value; m_MASS_EXPSpecified = true; }
		}

		public System.Boolean MASS_EXPSpecified
		{
			get { return m_MASS_EXPSpecified; }
			set { m_MASS_EXPSpecified = value; }
		}
		public System.Double TIME_EXP
		{
			get { return m_TIME_EXP; }
			set { m_TIME_EXP = value; m_TIME_EXPSpecified = true; }
		}

		public System.Boolean TIME_EXPSpecified
		{
			get { return m_TIME_EXPSpecified; }
			set { m_TIME_EXPSpecified = value; }
		}
		public System.Double CURRENT_EXP
		{
			get { return m_CURRENT_EXP; }
			set { m_CURRENT_EXP = value; m_CURRENT_EXPSpecified = true; }
		}

		public System.Boolean CURRENT_EXPSpecified
		{
			get { return m_CURRENT_EXPSpecified; }
			set { m_CURRENT_EXPSpecified = value; }
		}
		public System.Double TEMPERATURE_EXP
		{
			get { return m_TEMPERATURE_EXP; }
			set { m_TEMPERATURE_EXP = value; m_TEMPERATURE_EXPSpecified = true; }
		}

		public System.Boolean TEMPERATURE_EXPSpecified
		{
			get { return m_TEMPERATURE_EXPSpecified; }
			set { m_TEMPERATURE_EXPSpecified = value; }
		}
		public System.Double MOLAR_AMOUNT_EXP
		{
			get { return m_MOLAR_AMOUNT_EXP; }
			set { m_MOLAR_AMOUNT_EXP = value; m_MOLAR_AMOUNT_EXPSpecified = true; }
		}

		public System.Boolean MOLAR_AMOUNT_EXPSpecified
		{
			get { return m_MOLAR_AMOUNT_EXPSpecified; }
			set { m_MOLAR_AMOUNT_EXPSpecified = value; }
		}
		public System.Double LUMINOUS_INTENSITY_EXP
		{
			get { return m_LUMINOUS_INTENSITY_EXP; }
			set { m_LUMINOUS_INTENSITY_EXP = value; m_LUMINOUS_INTENSITY_EXPSpecified = true; }
		}

		public System.Boolean LUMINOUS_INTENSITY_EXPSpecified
		{
			get { return m_LUMINOUS_INTENSITY_EXPSpecified; }
			set { m_LUMINOUS_INTENSITY_EXPSpecified = value; }
		}
		#region XML Serialization

		/// <summary>
		/// Appends this record as an element named sTag, followed by CRLF. The start tag and its
		/// attributes come first, then the non-null children, then the exponents whose flags are
		/// set, each on its own line, and finally the end tag. The order of these children matches
		/// the order FromXml expects.
		/// </summary>
		internal void ToXml( XmlHelper.XmlStreamWriter sbXml, string sTag )
		{
			// Reserves room before the InternalAppend calls below. The 6 and 7 are the lengths of
			// the ID and OID attribute texts, each with its closing quote, and each ID or OID
			// character is counted eight times. For example, with sTag "PHYSICAL-DIMENSION" (18
			// characters), ID "d1" and no OID: 5+18+6+16+7+0 = 52.
			sbXml.Ensure( (uint)( ( 5 + sTag.Length ) + 6 + ( ( m_ID != null ) ? ( m_ID.Length * 8 ) : 0 ) + 7 + ( ( m_OID != null ) ? ( m_OID.Length * 8 ) : 0 ) ) );
			sbXml.InternalAppend( '<' );
			sbXml.InternalAppend( sTag );
			sbXml.InternalAppend( " ID=\"" );
			sbXml.EncodeAppend( m_ID );
			sbXml.InternalAppend( '\"' );
			// With no OID set, the attribute is left out entirely, not written as an empty value.
			if( m_OID != null )
			{
				sbXml.InternalAppend( " OID=\"" );
				sbXml.EncodeAppend( m_OID );
				sbXml.InternalAppend( '\"' );
			}
			// The start tag closes with '>' and CRLF, so each child begins on a new line.
			sbXml.InternalAppend( '>', '\r', '\n' );
			// Each child writes itself through its own ToXml under the given tag name. Null
			// children are skipped, which matches FromXml treating LONG-NAME and DESC as optional.
			if( m_SHORT_NAME != null ) { m_SHORT_NAME.ToXml( sbXml, "SHORT-NAME" ); }
			if( m_LONG_NAME != null ) { m_LONG_NAME.ToXml( sbXml, "LONG-NAME" ); }
			if( m_DESC != null ) { m_DESC.ToXml( sbXml, "DESC" ); }
			// XmlConvert.ToString formats the double independently of the current culture, so the
			// decimal point is always '.'. These element writes use Append, with no Ensure before
			// them as the InternalAppend calls have.
			if( m_LENGTH_EXPSpecified ) { sbXml.Append("<LENGTH-EXP>"); sbXml.Append(System.Xml.XmlConvert.ToString(m_LENGTH_EXP)); sbXml.Append("</LENGTH-EXP>\r\n"); }
			if( m_MASS_EXPSpecified ) { sbXml.Append("<MASS-EXP>"); sbXml.Append(System.Xml.XmlConvert.ToString(m_MASS_EXP)); sbXml.Append("</MASS-EXP>\r\n"); }
			if( m_TIME_EXPSpecified ) { sbXml.Append("<TIME-EXP>"); sbXml.Append(System.Xml.XmlConvert.ToString(m_TIME_EXP)); sbXml.Append("</TIME-EXP>\r\n"); }
			if( m_CURRENT_EXPSpecified ) { sbXml.Append("<CURRENT-EXP>"); sbXml.Append(System.Xml.XmlConvert.ToString(m_CURRENT_EXP)); sbXml.Append("</CURRENT-EXP>\r\n"); }
			if( m_TEMPERATURE_EXPSpecified ) { sbXml.Append("<TEMPERATURE-EXP>"); sbXml.Append(System.Xml.XmlConvert.ToString(m_TEMPERATURE_EXP)); sbXml.Append("</TEMPERATURE-EXP>\r\n"); }
			if( m_MOLAR_AMOUNT_EXPSpecified ) { sbXml.Append("<MOLAR-AMOUNT-EXP>"); sbXml.Append(System.Xml.XmlConvert.ToString(m_MOLAR_AMOUNT_EXP)); sbXml.Append("</MOLAR-AMOUNT-EXP>\r\n"); }
			if( m_LUMINOUS_INTENSITY_EXPSpecified ) { sbXml.Append("<LUMINOUS-INTENSITY-EXP>"); sbXml.Append(System.Xml.XmlConvert.ToString(m_LUMINOUS_INTENSITY_EXP)); sbXml.Append("</LUMINOUS-INTENSITY-EXP>\r\n"); }
			// Exactly the closing text: "</" (2) + the tag + ">" CR LF (3) = 5 + sTag.Length.
			sbXml.Ensure( (uint)( 5 + sTag.Length ) );
			sbXml.InternalAppend( '<', '/' );
			sbXml.InternalAppend( sTag );
			sbXml.InternalAppend( '>', '\r', '\n' );
		}

		/// <summary>
		/// Builds a record from the scanner, whose position must sit just after the element name in
		/// the start tag. On return, bScanEndTag tells the caller whether it must still consume
		/// this element's end tag, as this method does itself for its SHORT-NAME, LONG-NAME and
		/// DESC children. The record returned is always new, and only what the input gives is
		/// filled in.
		/// </summary>
		internal static PHYSICAL_DIMENSION FromXml( XmlHelper.XmlScanner s, out bool bScanEndTag )
		{
			PHYSICAL_DIMENSION cls = new PHYSICAL_DIMENSION();

			// Used to reject a repeated attribute and, for ID, to require one.
			Boolean bFoundID = false;
			Boolean bFoundOID = false;
			unsafe
			{
				// Reads attributes one at a time until the start tag ends. Whitespace is skipped
				// before each test, so the match checks always begin at the name.
				while( true )
				{
					s.SkipWhitespace();
					// Four characters cover the widest read in this loop, the OID test's 32-bit
					// read at offset 2.
					s.Ensure(4);
					// Names the attribute being tested at the moment; it is cleared once the loop
					// ends.
					s.m_sCurAttr = "ID";
					// Only if the text matches is the index moved past the attribute name and '=';
					// GetAttrString then reads the quoted value.
					if ( ((*((UInt32*)(s.m_aw + s.m_dwIdx))) == 0x00440049u) && ((*((UInt16*)(s.m_aw + (s.m_dwIdx+2)))) == 0x3D00u >> 8) ) { // "ID="
						s.m_dwIdx += 3;
						// A second ID throws instead of overwriting the first.
						if ( bFoundID ) { throw new XmlHelper.XmlScanException( XmlHelper.Error.AttributeAlreadyDefined, "ID" ); }
						cls.m_ID = s.GetAttrString();
						bFoundID = true;
						continue;
					}
					s.m_sCurAttr = "OID";
					// The 16-bit test at the start is a cheap first-character filter; the two
					// 32-bit reads then cover all four characters.
					if ( ((*((UInt16*)(s.m_aw + s.m_dwIdx)))==0x004Fu)&&(((*((UInt32*)(s.m_aw + s.m_dwIdx)))==0x0049004Fu)&&((*((UInt32*)(s.m_aw + (s.m_dwIdx+2))))==0x003D0044u)) ) { // "OID="
						s.m_dwIdx += 4;
						if ( bFoundOID ) { throw new XmlHelper.XmlScanException( XmlHelper.Error.AttributeAlreadyDefined, "OID" ); }
						cls.m_OID = s.GetAttrString();
						bFoundOID = true;
						continue;
					}
					// Both ways a start tag can end stop the loop without consuming anything; the
					// code below decides which ending it was.
					if ( (*((UInt16*)(s.m_aw + s.m_dwIdx))) == 0x3Eu ) { break; } // ">"
					if ( ((*((UInt16*)(s.m_aw + s.m_dwIdx))) == 0x2Fu) && ((*((UInt16*)(s.m_aw + (s.m_dwIdx+1)))) == 0x3Eu) ) { break; } // "/>"
					// Any attribute other than ID and OID is passed over without being stored, so
					// unknown attributes do not cause an error.
					s.SkipAttribute();
				}
				s.m_sCurAttr = null;
				// ID is checked only after all attributes are read, so it may appear before or
				// after OID and unknown attributes.
				if( !bFoundID ){ throw new XmlHelper.XmlScanException( XmlHelper.Error.MissingAttributeInClass, "PHYSICAL-DIMENSION" ); }
				
				// After a plain '>', the element has content and an end tag. Otherwise the result
				// of bCloseTag decides whether children are scanned.
				bScanEndTag = true;
				if( (*((UInt16*)(s.m_aw+s.m_dwIdx))) == 0x3Eu ) { s.m_dwIdx++; }
				else  { bScanEndTag = s.bCloseTag(); }

				s.SkipWhitespace();

				// When this is false, no children are read and the record keeps only its
				// attributes.
				if( bScanEndTag )
				{
					// Each child slot pushes its name onto the scanner's tag stack and pops it
					// after the slot is done, whether or not the child was found.
					s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
					// This is 12, one more than the 11 characters of the name, so the position
					// bIsEndOfName(11) examines lies inside the ensured range.
					s.Ensure(12);
					// "<SHORT-NAME"
					if((*((UInt16*)(s.m_aw+s.m_dwIdx)))==0x3Cu && (*((UInt16*)(s.m_aw+(s.m_dwIdx+4))))==0x52u &&
							(((*((UInt32*)(s.m_aw+(s.m_dwIdx+1))))==0x00480053u)&&((*((UInt32*)(s.m_aw+(s.m_dwIdx+3))))==0x0052004Fu)&&
							((*((UInt32*)(s.m_aw+(s.m_dwIdx+5))))==0x002D0054u)&&((*((UInt32*)(s.m_aw+(s.m_dwIdx+7))))==0x0041004Eu)&&
							((*((UInt32*)(s.m_aw+(s.m_dwIdx+9))))==0x0045004Du)) &&
							s.bIsEndOfName(11) ) {
						// Moves past the name so that the child's FromXml starts at its
						// attributes, just as this method does.
						s.m_dwIdx+=11;

						bool bScanEnd_SHORT_NAME;
						cls.m_SHORT_NAME = SHORT_NAME.FromXml( s, out bScanEnd_SHORT_NAME);
						
						// The child reports through this flag whether its own end tag still has to
						// be consumed here.
						if( bScanEnd_SHORT_NAME ) {
							// Thirteen covers the twelve-character end-tag prefix plus the '>'
							// tested after it.
							s.Ensure(13);
							// Skip unknown elements:
							if(((*((UInt32*)(s.m_aw+s.m_dwIdx)))!=0x002F003Cu)||
								 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+2))))!=0x00480053u)||((*((UInt32*)(s.m_aw+(s.m_dwIdx+4))))!=0x0052004Fu)||
								 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+6))))!=0x002D0054u)||((*((UInt32*)(s.m_aw+(s.m_dwIdx+8))))!=0x0041004Eu)||
								 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+10))))!=0x0045004Du))
								s.SkipUnknownElements("SHORT-NAME"); // "</SHORT-NAME>"
							s.m_dwIdx+=12; // 12 == ("</SHORT-NAME".Length)
							// A '>' right after the name is consumed here; anything else goes
							// through CloseTag.
							if((*((UInt16*)(s.m_aw+s.m_dwIdx)))==0x3Eu){ s.m_dwIdx++; } else { s.CloseTag(); }
							s.SkipWhitespace();
						}
						else { s.SkipWhitespace(); }
					} else {
						// SHORT-NAME is the one required child: if the text here is not that tag,
						// parsing fails, even when later children are present.
						throw new XmlHelper.XmlScanException( XmlHelper.Error.ElementNotOptional, "SHORT-NAME" );
					}
					// Pops SHORT-NAME. The next line pushes LONG-NAME at the same depth, so the
					// stack never holds two sibling names at once.
					s.m_nTOS--;
					// LONG-NAME is optional: when the text does not match, nothing is consumed and
					// the next slot tests the same position.
					s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
					s.Ensure(11);
					// "<LONG-NAME"
					if((*((UInt16*)(s.m_aw+s.m_dwIdx)))==0x3Cu && (*((UInt16*)(s.m_aw+(s.m_dwIdx+4))))==0x47u &&
							(((*((UInt32*)(s.m_aw+(s.m_dwIdx+1))))==0x004F004Cu)&&((*((UInt32*)(s.m_aw+(s.m_dwIdx+3))))==0x0047004Eu)&&
							((*((UInt32*)(s.m_aw+(s.m_dwIdx+5))))==0x004E002Du)&&((*((UInt32*)(s.m_aw+(s.m_dwIdx+7))))==0x004D0041u)&&
							((*((UInt16*)(s.m_aw+(s.m_dwIdx+9))))==0x45u)) &&
							s.bIsEndOfName(10) ) {
						s.m_dwIdx+=10;

						bool bScanEnd_LONG_NAME;
						cls.m_LONG_NAME = LONG_NAME.FromXml( s, out bScanEnd_LONG_NAME);
						
						if( bScanEnd_LONG_NAME ) {
							s.Ensure(12);
							// Skip unknown elements:
							if(((*((UInt32*)(s.m_aw+s.m_dwIdx)))!=0x002F003Cu)||
								 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+2))))!=0x004F004Cu)||((*((UInt32*)(s.m_aw+(s.m_dwIdx+4))))!=0x0047004Eu)||
								 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+6))))!=0x004E002Du)||((*((UInt32*)(s.m_aw+(s.m_dwIdx+8))))!=0x004D0041u)||
								 ((*((UInt16*)(s.m_aw+(s.m_dwIdx+10))))!=0x45u))
								s.SkipUnknownElements("LONG-NAME"); // "</LONG-NAME>"
							s.m_dwIdx+=11; // 11 == ("</LONG-NAME".Length)
							if((*((UInt16*)(s.m_aw+s.m_dwIdx)))==0x3Eu){ s.m_dwIdx++; } else { s.CloseTag(); }
							s.SkipWhitespace();
						}
						else { s.SkipWhitespace(); }
					}
					s.m_nTOS--;
					// Same optional-child handling as LONG-NAME. Because the slots are tested
					// strictly in order, a child that appears ahead of its slot is not matched
					// there.
					s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "DESC";
					s.Ensure(6);
					// "<DESC"
					if((*((UInt16*)(s.m_aw+s.m_dwIdx)))==0x3Cu && (*((UInt16*)(s.m_aw+(s.m_dwIdx+4))))==0x43u &&
							(((*((UInt32*)(s.m_aw+(s.m_dwIdx+1))))==0x00450044u)&&((*((UInt32*)(s.m_aw+(s.m_dwIdx+3))))==0x00430053u)) &&
							s.bIsEndOfName(5) ) {
						s.m_dwIdx+=5;

						bool bScanEnd_DESC;
						cls.m_DESC = DESC.FromXml( s, out bScanEnd_DESC);
						
						if( bScanEnd_DESC ) {
							s.Ensure(7);
							// Skip unknown elements:
							if(((*((UInt32*)(s.m_aw+s.m_dwIdx)))!=0x002F003Cu)||
								 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+2))))!=0x00450044u)||((*((UInt32*)(s.m_aw+(s.m_dwIdx+4))))!=0x00430053u))
								s.SkipUnknownElements("DESC"); // "</DESC>"
							s.m_dwIdx+=6; // 6 == ("</DESC".Length)
							if((*((UInt16*)(s.m_aw+s.m_dwIdx)))==0x3Eu){ s.m_dwIdx++; } else { s.CloseTag(); }
							s.SkipWhitespace();
						}
						else { s.SkipWhitespace(); }
					}
					s.m_nTOS--;
					// The exponent slots differ from the children above: the scanner reads the
					// number directly, with no nested FromXml and no end-tag flag, so an end tag
					// is always expected afterwards.
					s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "LENGTH-EXP";
					s.Ensure(12);
					// "<LENGTH-EXP"
					if((*((UInt16*)(s.m_aw+s.m_dwIdx)))==0x3Cu && (*((UInt16*)(s.m_aw+(s.m_dwIdx+4))))==0x47u &&
							(((*((UInt32*)(s.m_aw+(s.m_dwIdx+1))))==0x0045004Cu)&&((*((UInt32*)(s.m_aw+(s.m_dwIdx+3))))==0x0047004Eu)&&
							((*((UInt32*)(s.m_aw+(s.m_dwIdx+5))))==0x00480054u)&&((*((UInt32*)(s.m_aw+(s.m_dwIdx+7))))==0x0045002Du)&&
							((*((UInt32*)(s.m_aw+(s.m_dwIdx+9))))==0x00500058u)) &&
							s.bIsEndOfName(11) ) {
						s.m_dwIdx+=11;
						// Attributes on an exponent element are skipped, not stored.
						s.SkipAttributes(); // Skip unrecognized attributes
						// The flag is raised only after GetDouble returns; if the value is read,
						// the exponent counts as present even when it is 0.0.
						cls.m_LENGTH_EXP = s.GetDouble();
						cls.m_LENGTH_EXPSpecified = true;
						s.Ensure(13);
						// Skip unknown elements:
						if(((*((UInt32*)(s.m_aw+s.m_dwIdx)))!=0x002F003Cu)||
							 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+2))))!=0x0045004Cu)||((*((UInt32*)(s.m_aw+(s.m_dwIdx+4))))!=0x0047004Eu)||
							 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+6))))!=0x00480054u)||((*((UInt32*)(s.m_aw+(s.m_dwIdx+8))))!=0x0045002Du)||
							 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+10))))!=0x00500058u))
							s.SkipUnknownElements("LENGTH-EXP"); // "</LENGTH-EXP>"
						// The index moves past the twelve-character end-tag prefix; the '>' is
						// handled on the next line.
						s.m_dwIdx+=12; // 12 == ("</LENGTH-EXP".Length)
						if((*((UInt16*)(s.m_aw+s.m_dwIdx)))==0x3Eu){ s.m_dwIdx++; } else { s.CloseTag(); }
						s.SkipWhitespace();
					}
					s.m_nTOS--;
					s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "MASS-EXP";
					// Each exponent slot ensures one character more than its start-tag text, for
					// the end-of-name check.
					s.Ensure(10);
					// "<MASS-EXP"
					if((*((UInt16*)(s.m_aw+s.m_dwIdx)))==0x3Cu && (*((UInt16*)(s.m_aw+(s.m_dwIdx+4))))==0x53u &&
							(((*((UInt32*)(s.m_aw+(s.m_dwIdx+1))))==0x0041004Du)&&((*((UInt32*)(s.m_aw+(s.m_dwIdx+3))))==0x00530053u)&&
							((*((UInt32*)(s.m_aw+(s.m_dwIdx+5))))==0x0045002Du)&&((*((UInt32*)(s.m_aw+(s.m_dwIdx+7))))==0x00500058u)) &&
							s.bIsEndOfName(9) ) {
						s.m_dwIdx+=9;
						s.SkipAttributes(); // Skip unrecognized attributes
						cls.m_MASS_EXP = s.GetDouble();
						cls.m_MASS_EXPSpecified = true;
						// The end-tag checks below ensure one character more than the prefix they
						// advance past, for the '>' test.
						s.Ensure(11);
						// Skip unknown elements:
						if(((*((UInt32*)(s.m_aw+s.m_dwIdx)))!=0x002F003Cu)||
							 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+2))))!=0x0041004Du)||((*((UInt32*)(s.m_aw+(s.m_dwIdx+4))))!=0x00530053u)||
							 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+6))))!=0x0045002Du)||((*((UInt32*)(s.m_aw+(s.m_dwIdx+8))))!=0x00500058u))
							s.SkipUnknownElements("MASS-EXP"); // "</MASS-EXP>"
						s.m_dwIdx+=10; // 10 == ("</MASS-EXP".Length)
						if((*((UInt16*)(s.m_aw+s.m_dwIdx)))==0x3Eu){ s.m_dwIdx++; } else { s.CloseTag(); }
						s.SkipWhitespace();
					}
					s.m_nTOS--;
					s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "TIME-EXP";
					s.Ensure(10);
					// "<TIME-EXP"
					if((*((UInt16*)(s.m_aw+s.m_dwIdx)))==0x3Cu && (*((UInt16*)(s.m_aw+(s.m_dwIdx+4))))==0x45u &&
							(((*((UInt32*)(s.m_aw+(s.m_dwIdx+1))))==0x00490054u)&&((*((UInt32*)(s.m_aw+(s.m_dwIdx+3))))==0x0045004Du)&&
							((*((UInt32*)(s.m_aw+(s.m_dwIdx+5))))==0x0045002Du)&&((*((UInt32*)(s.m_aw+(s.m_dwIdx+7))))==0x00500058u)) &&
							s.bIsEndOfName(9) ) {
						s.m_dwIdx+=9;
						s.SkipAttributes(); // Skip unrecognized attributes
						cls.m_TIME_EXP = s.GetDouble();
						cls.m_TIME_EXPSpecified = true;
						s.Ensure(11);
						// Skip unknown elements:
						if(((*((UInt32*)(s.m_aw+s.m_dwIdx)))!=0x002F003Cu)||
							 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+2))))!=0x00490054u)||((*((UInt32*)(s.m_aw+(s.m_dwIdx+4))))!=0x0045004Du)||
							 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+6))))!=0x0045002Du)||((*((UInt32*)(s.m_aw+(s.m_dwIdx+8))))!=0x00500058u))
							s.SkipUnknownElements("TIME-EXP"); // "</TIME-EXP>"
						s.m_dwIdx+=10; // 10 == ("</TIME-EXP".Length)
						if((*((UInt16*)(s.m_aw+s.m_dwIdx)))==0x3Eu){ s.m_dwIdx++; } else { s.CloseTag(); }
						s.SkipWhitespace();
					}
					s.m_nTOS--;
					s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "CURRENT-EXP";
					s.Ensure(13);
					// "<CURRENT-EXP"
					if((*((UInt16*)(s.m_aw+s.m_dwIdx)))==0x3Cu && (*((UInt16*)(s.m_aw+(s.m_dwIdx+4))))==0x52u &&
							(((*((UInt32*)(s.m_aw+(s.m_dwIdx+1))))==0x00550043u)&&((*((UInt32*)(s.m_aw+(s.m_dwIdx+3))))==0x00520052u)&&
							((*((UInt32*)(s.m_aw+(s.m_dwIdx+5))))==0x004E0045u)&&((*((UInt32*)(s.m_aw+(s.m_dwIdx+7))))==0x002D0054u)&&
							((*((UInt32*)(s.m_aw+(s.m_dwIdx+9))))==0x00580045u)&&((*((UInt16*)(s.m_aw+(s.m_dwIdx+11))))==0x50u)) &&
							s.bIsEndOfName(12) ) {
						s.m_dwIdx+=12;
						s.SkipAttributes(); // Skip unrecognized attributes
						cls.m_CURRENT_EXP = s.GetDouble();
						cls.m_CURRENT_EXPSpecified = true;
						s.Ensure(14);
						// Skip unknown elements:
						if(((*((UInt32*)(s.m_aw+s.m_dwIdx)))!=0x002F003Cu)||
							 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+2))))!=0x00550043u)||((*((UInt32*)(s.m_aw+(s.m_dwIdx+4))))!=0x00520052u)||
							 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+6))))!=0x004E0045u)||((*((UInt32*)(s.m_aw+(s.m_dwIdx+8))))!=0x002D0054u)||
							 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+10))))!=0x00580045u)||((*((UInt16*)(s.m_aw+(s.m_dwIdx+12))))!=0x50u))
							s.SkipUnknownElements("CURRENT-EXP"); // "</CURRENT-EXP>"
						s.m_dwIdx+=13; // 13 == ("</CURRENT-EXP".Length)
						if((*((UInt16*)(s.m_aw+s.m_dwIdx)))==0x3Eu){ s.m_dwIdx++; } else { s.CloseTag(); }
						s.SkipWhitespace();
					}
					s.m_nTOS--;
					s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "TEMPERATURE-EXP";
					// The name "TEMPERATURE-EXP" has 15 characters, so the tag text
					// "<TEMPERATURE-EXP" has 16; Ensure(17) leaves room for bIsEndOfName(16).
					s.Ensure(17);
					// "<TEMPERATURE-EXP"
					if((*((UInt16*)(s.m_aw+s.m_dwIdx)))==0x3Cu && (*((UInt16*)(s.m_aw+(s.m_dwIdx+4))))==0x50u &&
							(((*((UInt32*)(s.m_aw+(s.m_dwIdx+1))))==0x00450054u)&&((*((UInt32*)(s.m_aw+(s.m_dwIdx+3))))==0x0050004Du)&&
							((*((UInt32*)(s.m_aw+(s.m_dwIdx+5))))==0x00520045u)&&((*((UInt32*)(s.m_aw+(s.m_dwIdx+7))))==0x00540041u)&&
							((*((UInt32*)(s.m_aw+(s.m_dwIdx+9))))==0x00520055u)&&((*((UInt32*)(s.m_aw+(s.m_dwIdx+11))))==0x002D0045u)&&
							((*((UInt32*)(s.m_aw+(s.m_dwIdx+13))))==0x00580045u)&&((*((UInt16*)(s.m_aw+(s.m_dwIdx+15))))==0x50u)) &&
							s.bIsEndOfName(16) ) {
						s.m_dwIdx+=16;
						s.SkipAttributes(); // Skip unrecognized attributes
						cls.m_TEMPERATURE_EXP = s.GetDouble();
						cls.m_TEMPERATURE_EXPSpecified = true;
						s.Ensure(18);
						// Skip unknown elements:
						if(((*((UInt32*)(s.m_aw+s.m_dwIdx)))!=0x002F003Cu)||
							 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+2))))!=0x00450054u)||((*((UInt32*)(s.m_aw+(s.m_dwIdx+4))))!=0x0050004Du)||
							 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+6))))!=0x00520045u)||((*((UInt32*)(s.m_aw+(s.m_dwIdx+8))))!=0x00540041u)||
							 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+10))))!=0x00520055u)||((*((UInt32*)(s.m_aw+(s.m_dwIdx+12))))!=0x002D0045u)||
							 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+14))))!=0x00580045u)||((*((UInt16*)(s.m_aw+(s.m_dwIdx+16))))!=0x50u))
							s.SkipUnknownElements("TEMPERATURE-EXP"); // "</TEMPERATURE-EXP>"
						s.m_dwIdx+=17; // 17 == ("</TEMPERATURE-EXP".Length)
						if((*((UInt16*)(s.m_aw+s.m_dwIdx)))==0x3Eu){ s.m_dwIdx++; } else { s.CloseTag(); }
						s.SkipWhitespace();
					}
					s.m_nTOS--;
					s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "MOLAR-AMOUNT-EXP";
					s.Ensure(18);
					// "<MOLAR-AMOUNT-EXP"
					if((*((UInt16*)(s.m_aw+s.m_dwIdx)))==0x3Cu && (*((UInt16*)(s.m_aw+(s.m_dwIdx+4))))==0x41u &&
							(((*((UInt32*)(s.m_aw+(s.m_dwIdx+1))))==0x004F004Du)&&((*((UInt32*)(s.m_aw+(s.m_dwIdx+3))))==0x0041004Cu)&&
							((*((UInt32*)(s.m_aw+(s.m_dwIdx+5))))==0x002D0052u)&&((*((UInt32*)(s.m_aw+(s.m_dwIdx+7))))==0x004D0041u)&&
							((*((UInt32*)(s.m_aw+(s.m_dwIdx+9))))==0x0055004Fu)&&((*((UInt32*)(s.m_aw+(s.m_dwIdx+11))))==0x0054004Eu)&&
							((*((UInt32*)(s.m_aw+(s.m_dwIdx+13))))==0x0045002Du)&&((*((UInt32*)(s.m_aw+(s.m_dwIdx+15))))==0x00500058u)) &&
							s.bIsEndOfName(17) ) {
						s.m_dwIdx+=17;
						s.SkipAttributes(); // Skip unrecognized attributes
						cls.m_MOLAR_AMOUNT_EXP = s.GetDouble();
						cls.m_MOLAR_AMOUNT_EXPSpecified = true;
						s.Ensure(19);
						// Skip unknown elements:
						if(((*((UInt32*)(s.m_aw+s.m_dwIdx)))!=0x002F003Cu)||
							 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+2))))!=0x004F004Du)||((*((UInt32*)(s.m_aw+(s.m_dwIdx+4))))!=0x0041004Cu)||
							 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+6))))!=0x002D0052u)||((*((UInt32*)(s.m_aw+(s.m_dwIdx+8))))!=0x004D0041u)||
							 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+10))))!=0x0055004Fu)||((*((UInt32*)(s.m_aw+(s.m_dwIdx+12))))!=0x0054004Eu)||
							 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+14))))!=0x0045002Du)||((*((UInt32*)(s.m_aw+(s.m_dwIdx+16))))!=0x00500058u))
							s.SkipUnknownElements("MOLAR-AMOUNT-EXP"); // "</MOLAR-AMOUNT-EXP>"
						s.m_dwIdx+=18; // 18 == ("</MOLAR-AMOUNT-EXP".Length)
						if((*((UInt16*)(s.m_aw+s.m_dwIdx)))==0x3Eu){ s.m_dwIdx++; } else { s.CloseTag(); }
						s.SkipWhitespace();
					}
					s.m_nTOS--;
					s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "LUMINOUS-INTENSITY-EXP";
					// This is the longest tag text here at 23 characters, so this slot's reads
					// reach the furthest and ensure 24 and then 25 characters.
					s.Ensure(24);
					// "<LUMINOUS-INTENSITY-EXP"
					if((*((UInt16*)(s.m_aw+s.m_dwIdx)))==0x3Cu && (*((UInt16*)(s.m_aw+(s.m_dwIdx+4))))==0x49u &&
							(((*((UInt32*)(s.m_aw+(s.m_dwIdx+1))))==0x0055004Cu)&&((*((UInt32*)(s.m_aw+(s.m_dwIdx+3))))==0x0049004Du)&&
							((*((UInt32*)(s.m_aw+(s.m_dwIdx+5))))==0x004F004Eu)&&((*((UInt32*)(s.m_aw+(s.m_dwIdx+7))))==0x00530055u)&&
							((*((UInt32*)(s.m_aw+(s.m_dwIdx+9))))==0x0049002Du)&&((*((UInt32*)(s.m_aw+(s.m_dwIdx+11))))==0x0054004Eu)&&
							((*((UInt32*)(s.m_aw+(s.m_dwIdx+13))))==0x004E0045u)&&((*((UInt32*)(s.m_aw+(s.m_dwIdx+15))))==0x00490053u)&&
							((*((UInt32*)(s.m_aw+(s.m_dwIdx+17))))==0x00590054u)&&((*((UInt32*)(s.m_aw+(s.m_dwIdx+19))))==0x0045002Du)&&
							((*((UInt32*)(s.m_aw+(s.m_dwIdx+21))))==0x00500058u)) &&
							s.bIsEndOfName(23) ) {
						s.m_dwIdx+=23;
						s.SkipAttributes(); // Skip unrecognized attributes
						cls.m_LUMINOUS_INTENSITY_EXP = s.GetDouble();
						cls.m_LUMINOUS_INTENSITY_EXPSpecified = true;
						s.Ensure(25);
						// Skip unknown elements:
						if(((*((UInt32*)(s.m_aw+s.m_dwIdx)))!=0x002F003Cu)||
							 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+2))))!=0x0055004Cu)||((*((UInt32*)(s.m_aw+(s.m_dwIdx+4))))!=0x0049004Du)||
							 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+6))))!=0x004F004Eu)||((*((UInt32*)(s.m_aw+(s.m_dwIdx+8))))!=0x00530055u)||
							 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+10))))!=0x0049002Du)||((*((UInt32*)(s.m_aw+(s.m_dwIdx+12))))!=0x0054004Eu)||
							 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+14))))!=0x004E0045u)||((*((UInt32*)(s.m_aw+(s.m_dwIdx+16))))!=0x00490053u)||
							 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+18))))!=0x00590054u)||((*((UInt32*)(s.m_aw+(s.m_dwIdx+20))))!=0x0045002Du)||
							 ((*((UInt32*)(s.m_aw+(s.m_dwIdx+22))))!=0x00500058u))
							s.SkipUnknownElements("LUMINOUS-INTENSITY-EXP"); // "</LUMINOUS-INTENSITY-EXP>"
						s.m_dwIdx+=24; // 24 == ("</LUMINOUS-INTENSITY-EXP".Length)
						if((*((UInt16*)(s.m_aw+s.m_dwIdx)))==0x3Eu){ s.m_dwIdx++; } else { s.CloseTag(); }
						s.SkipWhitespace();
					}
					// Pops the last slot, so the stack depth returns to its value on entry.
					s.m_nTOS--;
				} // if( bScanEndTag ) { ... }

				// The scanner now sits after the last recognized child and its whitespace, ready
				// for the caller to deal with this element's end tag.
				return cls;
			} // unsafe
		} // PHYSICAL_DIMENSION FromXml()
		#endregion
	}
}
