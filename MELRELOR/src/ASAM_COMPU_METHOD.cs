/*
 * Converts one ASAM-COMPU-METHOD XML element to an object and back. ToXml writes the ID attribute,
 * the OID attribute when it is set, and then each non-null child in a fixed order, handing nested
 * elements to their own types' ToXml along with the tag name to use. FromXml reads the attributes
 * and then expects the children in that same order. It calls each child type's FromXml and
 * consumes the matching end tag. Both methods work directly on the buffer and index of
 * XmlStreamWriter or XmlScanner, and every character test or write is preceded by an Ensure large
 * enough to cover it.
 */
#pragma warning disable
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using XmlHelper;
namespace MELRELOR
{
   /// <summary>Example usage: &lt;ASAM-COMPU-METHOD ID="FRAME-IDENTIFIER"&gt;&lt;SHORT-NAME&gt;FRAME_IDENTIFIER&lt;/SHORT-NAME&gt;&lt;LONG-NAME&gt;Frame identifier value conversion&lt;/LONG-NAME&gt;&lt;ASAM-UNIT-REF ID-REF="frame-identifier-unit"/&gt;&lt;ASAM-DATA-CONSTR-REF ID-REF="identifier-list"/&gt;&lt;ASAM-PHYS-CONSTR&gt;&lt;SCALE ID="RANGE"&gt;&lt;LIMIT INTERVAL-TYPE="CLOSED"&gt;4&lt;/LIMIT&gt;&lt;LIMIT INTERVAL-TYPE="CLOSED"&gt;11&lt;/LIMIT&gt;&lt;/SCALE&gt;&lt;SCALE OID="0x8946BDAA" ID="SCALE" LVAR-ID="LVAR-SCALE"&gt;&lt;UPPER-LIMIT INTERVAL-TYPE="CLOSED"&gt;42399&lt;/UPPER-LIMIT&gt;&lt;RESTRICTIONS&gt;SUPPLIER-SPECIFIC&lt;/RESTRICTIONS&gt;&lt;/SCALE&gt;&lt;/ASAM-PHYS-CONSTR&gt;&lt;ASAM-INTERNAL-CONSTR&gt;&lt;SCALE ID="RANGE"&gt;&lt;UPPER-LIMIT INTERVAL-TYPE="CLOSED"&gt;23&lt;/UPPER-LIMIT&gt;&lt;/SCALE&gt;&lt;SCALE ID="SCALE"&gt;&lt;LOWER-LIMIT INTERVAL-TYPE="CLOSED"&gt;42400&lt;/LOWER-LIMIT&gt;&lt;/SCALE&gt;&lt;/ASAM-INTERNAL-CONSTR&gt;&lt;ASAM-COMPU-INTERNAL-TO-PHYS&gt;&lt;COMPU-SCALE&gt;&lt;SHORT-LABEL&gt;0-22&lt;/SHORT-LABEL&gt;&lt;LOWER-LIMIT&gt;0&lt;/LOWER-LIMIT&gt;&lt;UPPER-LIMIT&gt;22&lt;/UPPER-LIMIT&gt;&lt;COMPU-RATIONAL-COEFFS&gt;&lt;COMPU-NUMERATOR&gt;&lt;V&gt;2.0&lt;/V&gt;&lt;V&gt;3.0&lt;/V&gt;&lt;/COMPU-NUMERATOR&gt;&lt;COMPU-DENOMINATOR&gt;&lt;V&gt;1.0&lt;/V&gt;&lt;/COMPU-DENOMINATOR&gt;&lt;/COMPU-RATIONAL-COEFFS&gt;&lt;/COMPU-SCALE&gt;&lt;COMPU-SCALE&gt;&lt;SHORT-LABEL&gt;23-42400&lt;/SHORT-LABEL&gt;&lt;LOWER-LIMIT&gt;23&lt;/LOWER-LIMIT&gt;&lt;UPPER-LIMIT&gt;42400&lt;/UPPER-LIMIT&gt;&lt;COMPU-RATIONAL-COEFFS&gt;&lt;COMPU-NUMERATOR&gt;&lt;V&gt;3.0&lt;/V&gt;&lt;V&gt;5.0&lt;/V&gt;&lt;/COMPU-NUMERATOR&gt;&lt;COMPU-DENOMINATOR&gt;&lt;V&gt;1.0&lt;/V&gt;&lt;/COMPU-DENOMINATOR&gt;&lt;/COMPU-RATIONAL-COEFFS&gt;&lt;/COMPU-SCALE&gt;&lt;COMPU-SCALE&gt;&lt;SHORT-LABEL&gt;42401-42799&lt;/SHORT-LABEL&gt;&lt;LOWER-LIMIT&gt;42401&lt;/LOWER-LIMIT&gt;&lt;UPPER-LIMIT&gt;42799&lt;/UPPER-LIMIT&gt;&lt;COMPU-RATIONAL-COEFFS&gt;&lt;COMPU-NUMERATOR&gt;&lt;V&gt;1.0&lt;/V&gt;&lt;V&gt;1.0&lt;/V&gt;&lt;/COMPU-NUMERATOR&gt;&lt;COMPU-DENOMINATOR&gt;&lt;V&gt;1.0&lt;/V&gt;&lt;/COMPU-DENOMINATOR&gt;&lt;/COMPU-RATIONAL-COEFFS&gt;&lt;/COMPU-SCALE&gt;&lt;COMPU-SCALE&gt;&lt;SHORT-LABEL&gt;42800-65535&lt;/SHORT-LABEL&gt;&lt;LOWER-LIMIT&gt;42800&lt;/LOWER-LIMIT&gt;&lt;UPPER-LIMIT&gt;65535&lt;/UPPER-LIMIT&gt;&lt;COMPU-RATIONAL-COEFFS&gt;&lt;COMPU-NUMERATOR&gt;&lt;V&gt;2.0&lt;/V&gt;&lt;V&gt;3.0&lt;/V&gt;&lt;/COMPU-NUMERATOR&gt;&lt;COMPU-DENOMINATOR&gt;&lt;V&gt;1.0&lt;/V&gt;&lt;/COMPU-DENOMINATOR&gt;&lt;/COMPU-RATIONAL-COEFFS&gt;&lt;/COMPU-SCALE&gt;&lt;/ASAM-COMPU-INTERNAL-TO-PHYS&gt;&lt;ASAM-COMPU-PHYS-TO-INTERNAL&gt;&lt;COMPU-SCALE&gt;&lt;SHORT-LABEL&gt;int-0-22&lt;/SHORT-LABEL&gt;&lt;LOWER-LIMIT&gt;0&lt;/LOWER-LIMIT&gt;&lt;UPPER-LIMIT&gt;22&lt;/UPPER-LIMIT&gt;&lt;COMPU-RATIONAL-COEFFS&gt;&lt;COMPU-NUMERATOR&gt;&lt;V&gt;-0.5000&lt;/V&gt;&lt;V&gt;1.5000&lt;/V&gt;&lt;/COMPU-NUMERATOR&gt;&lt;COMPU-DENOMINATOR&gt;&lt;V&gt;1.0&lt;/V&gt;&lt;/COMPU-DENOMINATOR&gt;&lt;/COMPU-RATIONAL-COEFFS&gt;&lt;/COMPU-SCALE&gt;&lt;COMPU-SCALE&gt;&lt;SHORT-LABEL&gt;int-42400-42799-type_01&lt;/SHORT-LABEL&gt;&lt;LOWER-LIMIT&gt;42400&lt;/LOWER-LIMIT&gt;&lt;UPPER-LIMIT&gt;42799&lt;/UPPER-LIMIT&gt;&lt;COMPU-RATIONAL-COEFFS&gt;&lt;COMPU-NUMERATOR&gt;&lt;V&gt;0.0&lt;/V&gt;&lt;V&gt;1.0&lt;/V&gt;&lt;/COMPU-NUMERATOR&gt;&lt;COMPU-DENOMINATOR&gt;&lt;V&gt;1.0&lt;/V&gt;&lt;/COMPU-DENOMINATOR&gt;&lt;/COMPU-RATIONAL-COEFFS&gt;&lt;/COMPU-SCALE&gt;&lt;COMPU-SCALE&gt;&lt;SHORT-LABEL&gt;int-42400-42799-type_02&lt;/SHORT-LABEL&gt;&lt;LOWER-LIMIT&gt;42400&lt;/LOWER-LIMIT&gt;&lt;UPPER-LIMIT&gt;42799&lt;/UPPER-LIMIT&gt;&lt;COMPU-RATIONAL-COEFFS&gt;&lt;COMPU-NUMERATOR&gt;&lt;V&gt;1.0&lt;/V&gt;&lt;V&gt;0.0&lt;/V&gt;&lt;/COMPU-NUMERATOR&gt;&lt;COMPU-DENOMINATOR&gt;&lt;V&gt;1.0&lt;/V&gt;&lt;/COMPU-DENOMINATOR&gt;&lt;/COMPU-RATIONAL-COEFFS&gt;&lt;/COMPU-SCALE&gt;&lt;COMPU-SCALE&gt;&lt;SHORT-LABEL&gt;int-42800-65535&lt;/SHORT-LABEL&gt;&lt;LOWER-LIMIT&gt;42800&lt;/LOWER-LIMIT&gt;&lt;UPPER-LIMIT&gt;65535&lt;/UPPER-LIMIT&gt;&lt;COMPU-RATIONAL-COEFFS&gt;&lt;COMPU-NUMERATOR&gt;&lt;V&gt;0.5&lt;/V&gt;&lt;V&gt;-1.0&lt;/V&gt;&lt;/COMPU-NUMERATOR&gt;&lt;COMPU-DENOMINATOR&gt;&lt;V&gt;1.0&lt;/V&gt;&lt;/COMPU-DENOMINATOR&gt;&lt;/COMPU-RATIONAL-COEFFS&gt;&lt;/COMPU-SCALE&gt;&lt;/ASAM-COMPU-PHYS-TO-INTERNAL&gt;&lt;/ASAM-COMPU-METHOD&gt;</summary>
	public class ASAM_COMPU_METHOD
	{
		/// <summary>
		/// ID and OID are the element's attributes, and the other fields are its child elements.
		/// Every property below reads or writes its field directly, with no checks or copying.
		/// </summary>
		protected System.String m_ID;
		protected System.String m_OID;
		/// <summary>
		/// FromXml throws if SHORT-NAME or CATEGORY is missing at its turn. ToXml, however, skips
		/// any of these fields that are null, including these two.
		/// </summary>
		protected SHORT_NAME m_SHORT_NAME;
		/// <summary>
		/// LONG_NAME, DESC, ASAM_ADMIN_DATA and every field after CATEGORY are optional. FromXml
		/// leaves each one null when its start tag is not found at its expected position.
		/// </summary>
		protected LONG_NAME m_LONG_NAME;
		protected DESC m_DESC;
		protected ASAM_ADMIN_DATA m_ASAM_ADMIN_DATA;
		/// <summary>
		/// CATEGORY is held as plain text rather than as a child type. Both methods handle its tag
		/// inline instead of delegating to another class.
		/// </summary>
		protected System.String m_CATEGORY;
		protected ASAM_UNIT_REF m_ASAM_UNIT_REF;
		protected ASAM_DATA_CONSTR_REF m_ASAM_DATA_CONSTR_REF;
		protected ASAM_PHYS_CONSTR m_ASAM_PHYS_CONSTR;
		protected ASAM_INTERNAL_CONSTR m_ASAM_INTERNAL_CONSTR;
		protected ASAM_COMPU_INTERNAL_TO_PHYS m_ASAM_COMPU_INTERNAL_TO_PHYS;
		protected ASAM_COMPU_PHYS_TO_INTERNAL m_ASAM_COMPU_PHYS_TO_INTERNAL;

		/// <summary>
		/// ID is the only attribute FromXml requires: parsing throws when it is absent. ToXml
		/// writes it without a null check.
		/// </summary>
		public System.String ID
		{
			get
			{
				return m_ID;
			}

			set
			{
				m_ID = value;
			}
		}

		/// <summary>
		/// OID is optional in both directions. ToXml leaves the attribute out entirely when this is
		/// null.
		/// </summary>
		public System.String OID
		{
			get
			{
				return m_OID;
			}

			set
			{
				m_OID = value;
			}
		}

		public SHORT_NAME SHORT_NAME
		{
			get
			{
				return m_SHORT_NAME;
			}

			set
			{
				m_SHORT_NAME = value;
			}
		}

		public LONG_NAME LONG_NAME
		{
			get
			{
				return m_LONG_NAME;
			}

			set
			{
				m_LONG_NAME = value;
			}
		}

		public DESC DESC
		{
			get
			{
				return m_DESC;
			}

			set
			{
				m_DESC = value;
			}
		}

		public ASAM_ADMIN_DATA ASAM_ADMIN_DATA
		{
			get
			{
				return m_ASAM_ADMIN_DATA;
			}

			set
			{
				m_ASAM_ADMIN_DATA = value;
			}
		}

		/// <summary>
		/// When reading, this text comes from the element content through GetString. When writing,
		/// it is passed through EncodeAppend between literal CATEGORY tags.
		/// </summary>
		public System.String CATEGORY
		{
			get
			{
				return m_CATEGORY;
			}

			set
			{
				m_CATEGORY = value;
			}
		}

		public ASAM_UNIT_REF ASAM_UNIT_REF
		{
			get
			{
				return m_ASAM_UNIT_REF;
			}

			set
			{
				m_ASAM_UNIT_REF = value;
			}
		}

		public ASAM_DATA_CONSTR_REF ASAM_DATA_CONSTR_REF
		{
			get
			{
				return m_ASAM_DATA_CONSTR_REF;
			}

			set
			{
				m_ASAM_DATA_CONSTR_REF = value;
			}
		}

		public ASAM_PHYS_CONSTR ASAM_PHYS_CONSTR
		{
			get
			{
				return m_ASAM_PHYS_CONSTR;
			}

			set
			{
				m_ASAM_PHYS_CONSTR = value;
			}
		}

		public ASAM_INTERNAL_CONSTR ASAM_INTERNAL_CONSTR
		{
			get
			{
				return m_ASAM_INTERNAL_CONSTR;
			}

			set
			{
				m_ASAM_INTERNAL_CONSTR = value;
			}
		}

		public ASAM_COMPU_INTERNAL_TO_PHYS ASAM_COMPU_INTERNAL_TO_PHYS
		{
			get
			{
				return m_ASAM_COMPU_INTERNAL_TO_PHYS;
			}

			set
			{
				m_ASAM_COMPU_INTERNAL_TO_PHYS = value;
			}
		}

		public ASAM_COMPU_PHYS_TO_INTERNAL ASAM_COMPU_PHYS_TO_INTERNAL
		{
			get
			{
				return m_ASAM_COMPU_PHYS_TO_INTERNAL;
			}

			set
			{
				m_ASAM_COMPU_PHYS_TO_INTERNAL = value;
			}
		}

		#region Serialization

		/// <summary>
		/// Appends the element under the tag name sTag, followed by CR LF, and then asks each
		/// present child to append itself. The parent decides the tag text, so every child call
		/// passes its own literal name.
		/// </summary>
		internal unsafe void ToXml(XmlStreamWriter sbXml, String sTag )
		{
			// Pre-expand the buffer for the basic element and its attributes.
			int nExpand = 5 + sTag.Length + 6 + (m_ID == null ? 0 : m_ID.Length * 8) +  7 + (m_OID == null ? 0 : m_OID.Length * 8);
			// Worked example: for sTag "ASAM-COMPU-METHOD" (17 characters), an ID of
			// "FRAME-IDENTIFIER" (16 characters) and a null OID, nExpand = 5 + 17 + 6 + 128 + 7 +
			// 0 = 163. Each ID or OID character is budgeted eight slots, and the remaining fixed
			// terms cover the punctuation and attribute text written below.
			sbXml.Ensure( (uint)nExpand );
 
			// <ASAM-COMPU-METHOD.
			sbXml.InternalAppend( '<' );
			// The same sTag is reused for the end tag, so the opening and closing names always
			// match whatever the caller passed.
			sbXml.InternalAppend( sTag );
 
			// Add ID.
			sbXml.InternalAppend( " ID=\"" );
			// ID is written with no null check. This mirrors FromXml, which refuses input that has
			// no ID attribute.
			sbXml.EncodeAppend( m_ID );
			sbXml.InternalAppend( '\"' );

			// Add OID.
			if (m_OID != null)
			{
				// This branch runs only when OID is non-null. A round trip of an element without
				// OID therefore produces no empty OID attribute.
				sbXml.InternalAppend( " OID=\"" );
				sbXml.EncodeAppend( m_OID );
				sbXml.InternalAppend( '\"' );
			}

			// Close the tag.
			sbXml.InternalAppend( '>', (char)13, (char)10 );

			// Add members.
			if (m_SHORT_NAME != null)
			{
				// Children are written in exactly the order FromXml checks for them. FromXml tests
				// each tag only once, at its turn, so changing this order would cause later
				// elements to be missed when the output is read back.
				m_SHORT_NAME.ToXml( sbXml, "SHORT-NAME" );
			}
 
			if (m_LONG_NAME != null)
			{
				m_LONG_NAME.ToXml( sbXml, "LONG-NAME" );
			}
 
			if (m_DESC != null)
			{
				m_DESC.ToXml( sbXml, "DESC" );
			}
 
			if (m_ASAM_ADMIN_DATA != null)
			{
				m_ASAM_ADMIN_DATA.ToXml( sbXml, "ASAM-ADMIN-DATA" );
			}
 
			if (m_CATEGORY != null)
			{
				// CATEGORY has no class of its own, so its start tag, encoded text and end tag
				// with CR LF are written here. These use Append, not InternalAppend, and no Ensure
				// is made for them.
				sbXml.Append( "<CATEGORY>" );
				sbXml.EncodeAppend( m_CATEGORY );
				sbXml.Append( "</CATEGORY>\r\n" );
			}
 
			if (m_ASAM_UNIT_REF != null)
			{
				m_ASAM_UNIT_REF.ToXml( sbXml, "ASAM-UNIT-REF" );
			}
 
			if (m_ASAM_DATA_CONSTR_REF != null)
			{
				m_ASAM_DATA_CONSTR_REF.ToXml( sbXml, "ASAM-DATA-CONSTR-REF" );
			}
 
			if (m_ASAM_PHYS_CONSTR != null)
			{
				m_ASAM_PHYS_CONSTR.ToXml( sbXml, "ASAM-PHYS-CONSTR" );
			}
 
			if (m_ASAM_INTERNAL_CONSTR != null)
			{
				m_ASAM_INTERNAL_CONSTR.ToXml( sbXml, "ASAM-INTERNAL-CONSTR" );
			}
 
			if (m_ASAM_COMPU_INTERNAL_TO_PHYS != null)
			{
				m_ASAM_COMPU_INTERNAL_TO_PHYS.ToXml( sbXml, "ASAM-COMPU-INTERNAL-TO-PHYS" );
			}
 
			if (m_ASAM_COMPU_PHYS_TO_INTERNAL != null)
			{
				m_ASAM_COMPU_PHYS_TO_INTERNAL.ToXml( sbXml, "ASAM-COMPU-PHYS-TO-INTERNAL" );
			}
 
			// </ASAM-COMPU-METHOD>\r\n.
			sbXml.Ensure( (uint)(5 + sTag.Length) );
			// The Ensure just above reserves 5 + sTag.Length slots, which is exactly '<', '/', the
			// tag, '>', CR and LF. For "ASAM-COMPU-METHOD" that is 22.
			sbXml.InternalAppend( '<', '/' );
			sbXml.InternalAppend( sTag );
			sbXml.InternalAppend( '>', (char)13, (char)10 );
		}

		/// <summary>
		/// Expects the scanner index to sit just past '&lt;' and the tag name, as this file's own
		/// calls to child FromXml methods arrange. Returns the filled object. Through bScanEndTag
		/// it reports whether the element has content, in which case the caller must consume the
		/// end tag; this file's own callers do so whenever that flag is true.
		/// </summary>
		internal static unsafe ASAM_COMPU_METHOD FromXml(XmlScanner s, out Boolean bScanEndTag)
		{
			// Create a new object.
			ASAM_COMPU_METHOD o = new ASAM_COMPU_METHOD();
 
			// Get the attributes if there are any.
			Boolean bID = false;
			// These flags record which attributes have already been seen, so that a repeated ID or
			// OID can be rejected.
			Boolean bOID = false;

			// Each pass consumes one attribute, or stops at the end of the start tag. Matching
			// compares exact characters, so a name must be followed directly by '='. Anything
			// else, including other attribute names, goes to SkipAttribute.
			while (true)
			{
				// Skip whitespace.
				s.SkipWhitespace();

				// Ensure at least four additional characters in buffer.
				s.Ensure( 4 );
				// This names on the scanner the attribute now being examined. It is updated before
				// each test and cleared after the loop.
				s.m_sCurAttr = "ID";
 
				// ID=  .
				if (s.m_aw[s.m_dwIdx+0] == 'I' && s.m_aw[s.m_dwIdx+1] == 'D' && s.m_aw[s.m_dwIdx+2] == '=')
				{
					// This steps over 'I', 'D' and '=' so that GetAttrString starts at the value.
					// The test cannot match "OID=", because that text begins with 'O'.
					s.m_dwIdx += 3;
					if (bID)
					{
						// A second ID in the same start tag is an error rather than an overwrite.
						throw new XmlScanException( Error.AttributeAlreadyDefined, "ID" );
					}
 
					// GetAttrString reads the value starting at the current index. The continue
					// then restarts the loop, with whitespace skipping and a fresh Ensure(4).
					o.m_ID = s.GetAttrString();
					bID = true;
					continue;
				}
 
				s.m_sCurAttr = "OID";
 
				// OID=  .
				if (s.m_aw[s.m_dwIdx+0] == 'O' && s.m_aw[s.m_dwIdx+1] == 'I' && s.m_aw[s.m_dwIdx+2] == 'D' && s.m_aw[s.m_dwIdx+3] == '=')
				{
					// This steps over the four characters of "OID=". Ensure(4) at the top of the
					// loop is sized for this longest test.
					s.m_dwIdx += 4;
					if (bOID)
					{
						throw new XmlScanException( Error.AttributeAlreadyDefined, "OID" );
					}
 
					o.m_OID = s.GetAttrString();
					bOID = true;
					continue;
				}
 
				// > or />.
				if (s.m_aw[s.m_dwIdx+0] == '>' || (s.m_aw[s.m_dwIdx+0] == '/' && s.m_aw[s.m_dwIdx+1] == '>'))
				{
					// The loop leaves the index on '>' or on the '/' of '/>', so the code after it
					// can tell which one ended the tag.
					break;
				}
 
				// Any other attribute is skipped so the loop keeps advancing. Unknown attributes
				// are therefore ignored rather than rejected.
				s.SkipAttribute();
			}

			// From here on no attribute is being read, so the scanner's current-attribute name is
			// cleared.
			s.m_sCurAttr = null;

			// Check for missing required attributes. 
			if (!bID) throw new XmlScanException( Error.MissingAttributeInClass, "ASAM-COMPU-METHOD" );

			// A plain '>' means content and an end tag follow. For '/>', bCloseTag decides the
			// flag. When it is false, no child parsing happens and the empty object is returned.
			bScanEndTag = true;

			// Close tag or skip it if we read '/>'.
			if (s.m_aw[s.m_dwIdx+0] == '>')
			{
				s.m_dwIdx++;
			}
			else
			{
				// This branch runs when the tag ended with '/'. bCloseTag's result replaces the
				// earlier true.
				bScanEndTag = s.bCloseTag();
			}
 
			// Whitespace between the start tag and the first child is skipped. The character tests
			// below expect '<' exactly at the index.
			s.SkipWhitespace();

			// Parse the members.
			if (bScanEndTag)
			{
				// Handle children.
				s.m_nTOS++;
				// One slot is pushed on the scanner's tag stack for the children. Each child
				// section overwrites that slot with the name it is looking for, and the slot is
				// popped after the last child.
				s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
 
				// <SHORT-NAME.
				s.Ensure( 12 );
				// Ensure(12) covers the 11 characters of "<SHORT-NAME" plus the one character that
				// bIsEndOfName(11) checks. That check stops a longer name starting with the same
				// letters from matching.
				if ((s.m_aw[s.m_dwIdx+0]=='<') && (s.m_aw[s.m_dwIdx+1]=='S') && (s.m_aw[s.m_dwIdx+2]=='H') && (s.m_aw[s.m_dwIdx+3]=='O') && (s.m_aw[s.m_dwIdx+4]=='R') && (s.m_aw[s.m_dwIdx+5]=='T') && (s.m_aw[s.m_dwIdx+6]=='-') && (s.m_aw[s.m_dwIdx+7]=='N') && (s.m_aw[s.m_dwIdx+8]=='A') && (s.m_aw[s.m_dwIdx+9]=='M') && (s.m_aw[s.m_dwIdx+10]=='E') && s.bIsEndOfName(11))
				{
					// Parse the child and its children (if any).
					s.m_dwIdx += 11;
					Boolean bTrash;
					// bTrash is the child's own bScanEndTag. It is true only when the child has
					// content and an end tag that must be consumed here.
					o.m_SHORT_NAME = SHORT_NAME.FromXml(s, out bTrash );
 
					if (bTrash)
					{
						// Check for closing tag.
						s.Ensure( 13 );
						// Ensure(13) covers the 12 characters of "</SHORT-NAME" and the character
						// after them, which is tested for '>' below. On a mismatch,
						// SkipUnknownElements is called, and the fixed step of 12 that follows
						// relies on the index being at this end tag.
						if ((s.m_aw[s.m_dwIdx+0]!='<') || (s.m_aw[s.m_dwIdx+1]!='/') || (s.m_aw[s.m_dwIdx+2]!='S') || (s.m_aw[s.m_dwIdx+3]!='H') || (s.m_aw[s.m_dwIdx+4]!='O') || (s.m_aw[s.m_dwIdx+5]!='R') || (s.m_aw[s.m_dwIdx+6]!='T') || (s.m_aw[s.m_dwIdx+7]!='-') || (s.m_aw[s.m_dwIdx+8]!='N') || (s.m_aw[s.m_dwIdx+9]!='A') || (s.m_aw[s.m_dwIdx+10]!='M') || (s.m_aw[s.m_dwIdx+11]!='E'))
						{
							// You end up here if the tag contains unknown elements.
							s.SkipUnknownElements("SHORT-NAME");
						}
						// Skip closing tag.
						s.m_dwIdx += 12;
						// A '>' directly after the name is consumed here. Anything else is left to
						// CloseTag to handle for the rest of the end tag.
						if (s.m_aw[s.m_dwIdx+0] == '>') 
						{
							s.m_dwIdx++;
						}
						else
						{
							// CloseTag finishes the end tag when '>' does not follow the name
							// immediately.
							s.CloseTag();
						}
						// Whitespace is skipped so that the next child's test starts on '<'.
						s.SkipWhitespace();
					}
					else
					{
						// Skip whitespace.
						s.SkipWhitespace();
					}
				}
				else
				{
					// None-optional element not found.
					throw new XmlScanException( Error.ElementNotOptional, "SHORT-NAME" );
				}

				// The decrement and increment cancel out, so the stack depth stays the same. Only
				// the top slot's name changes, to the next expected child.
				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
 
				// <LONG-NAME.
				s.Ensure( 11 );
				// LONG-NAME is optional. If its tag is not at the index, nothing is consumed and
				// the same position is tested for DESC next.
				if ((s.m_aw[s.m_dwIdx+0]=='<') && (s.m_aw[s.m_dwIdx+1]=='L') && (s.m_aw[s.m_dwIdx+2]=='O') && (s.m_aw[s.m_dwIdx+3]=='N') && (s.m_aw[s.m_dwIdx+4]=='G') && (s.m_aw[s.m_dwIdx+5]=='-') && (s.m_aw[s.m_dwIdx+6]=='N') && (s.m_aw[s.m_dwIdx+7]=='A') && (s.m_aw[s.m_dwIdx+8]=='M') && (s.m_aw[s.m_dwIdx+9]=='E') && s.bIsEndOfName(10))
				{
					// Parse the child and its children (if any).
					s.m_dwIdx += 10;
					Boolean bTrash;
					// This reuses the same pattern as SHORT-NAME: the flag returned by the child
					// decides whether "</LONG-NAME" is expected here.
					o.m_LONG_NAME = LONG_NAME.FromXml(s, out bTrash );
 
					if (bTrash)
					{
						// Check for closing tag.
						s.Ensure( 12 );
						// Ensure(12) covers the 11 characters of "</LONG-NAME" plus the following
						// character checked for '>'.
						if ((s.m_aw[s.m_dwIdx+0]!='<') || (s.m_aw[s.m_dwIdx+1]!='/') || (s.m_aw[s.m_dwIdx+2]!='L') || (s.m_aw[s.m_dwIdx+3]!='O') || (s.m_aw[s.m_dwIdx+4]!='N') || (s.m_aw[s.m_dwIdx+5]!='G') || (s.m_aw[s.m_dwIdx+6]!='-') || (s.m_aw[s.m_dwIdx+7]!='N') || (s.m_aw[s.m_dwIdx+8]!='A') || (s.m_aw[s.m_dwIdx+9]!='M') || (s.m_aw[s.m_dwIdx+10]!='E'))
						{
							// You end up here if the tag contains unknown elements.
							s.SkipUnknownElements("LONG-NAME");
						}
						// Skip closing tag.
						s.m_dwIdx += 11;
						if (s.m_aw[s.m_dwIdx+0] == '>') 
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
						// Skip whitespace.
						s.SkipWhitespace();
					}
				}

				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "DESC";
 
				// <DESC.
				s.Ensure( 6 );
				// Ensure(6) covers "<DESC" (5 characters) plus the delimiter that bIsEndOfName(5)
				// checks.
				if ((s.m_aw[s.m_dwIdx+0]=='<') && (s.m_aw[s.m_dwIdx+1]=='D') && (s.m_aw[s.m_dwIdx+2]=='E') && (s.m_aw[s.m_dwIdx+3]=='S') && (s.m_aw[s.m_dwIdx+4]=='C') && s.bIsEndOfName(5))
				{
					// Parse the child and its children (if any).
					s.m_dwIdx += 5;
					Boolean bTrash;
					o.m_DESC = DESC.FromXml(s, out bTrash );
 
					if (bTrash)
					{
						// Check for closing tag.
						s.Ensure( 7 );
						// Ensure(7) allows "</DESC" (6 characters) plus the next character.
						if ((s.m_aw[s.m_dwIdx+0]!='<') || (s.m_aw[s.m_dwIdx+1]!='/') || (s.m_aw[s.m_dwIdx+2]!='D') || (s.m_aw[s.m_dwIdx+3]!='E') || (s.m_aw[s.m_dwIdx+4]!='S') || (s.m_aw[s.m_dwIdx+5]!='C'))
						{
							// You end up here if the tag contains unknown elements.
							s.SkipUnknownElements("DESC");
						}
						// Skip closing tag.
						s.m_dwIdx += 6;
						if (s.m_aw[s.m_dwIdx+0] == '>') 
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
						// Skip whitespace.
						s.SkipWhitespace();
					}
				}

				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "ASAM-ADMIN-DATA";
 
				// <ASAM-ADMIN-DATA.
				s.Ensure( 17 );
				// Ensure(17) covers the 16 characters of "<ASAM-ADMIN-DATA" and the character
				// after them.
				if ((s.m_aw[s.m_dwIdx+0]=='<') && (s.m_aw[s.m_dwIdx+1]=='A') && (s.m_aw[s.m_dwIdx+2]=='S') && (s.m_aw[s.m_dwIdx+3]=='A') && (s.m_aw[s.m_dwIdx+4]=='M') && (s.m_aw[s.m_dwIdx+5]=='-') && (s.m_aw[s.m_dwIdx+6]=='A') && (s.m_aw[s.m_dwIdx+7]=='D') && (s.m_aw[s.m_dwIdx+8]=='M') && (s.m_aw[s.m_dwIdx+9]=='I') && (s.m_aw[s.m_dwIdx+10]=='N') && (s.m_aw[s.m_dwIdx+11]=='-') && (s.m_aw[s.m_dwIdx+12]=='D') && (s.m_aw[s.m_dwIdx+13]=='A') && (s.m_aw[s.m_dwIdx+14]=='T') && (s.m_aw[s.m_dwIdx+15]=='A') && s.bIsEndOfName(16))
				{
					// Parse the child and its children (if any).
					s.m_dwIdx += 16;
					Boolean bTrash;
					o.m_ASAM_ADMIN_DATA = ASAM_ADMIN_DATA.FromXml(s, out bTrash );
 
					if (bTrash)
					{
						// Check for closing tag.
						s.Ensure( 18 );
						// Ensure(18) covers the 17-character end tag "</ASAM-ADMIN-DATA" and the
						// following '>' test.
						if ((s.m_aw[s.m_dwIdx+0]!='<') || (s.m_aw[s.m_dwIdx+1]!='/') || (s.m_aw[s.m_dwIdx+2]!='A') || (s.m_aw[s.m_dwIdx+3]!='S') || (s.m_aw[s.m_dwIdx+4]!='A') || (s.m_aw[s.m_dwIdx+5]!='M') || (s.m_aw[s.m_dwIdx+6]!='-') || (s.m_aw[s.m_dwIdx+7]!='A') || (s.m_aw[s.m_dwIdx+8]!='D') || (s.m_aw[s.m_dwIdx+9]!='M') || (s.m_aw[s.m_dwIdx+10]!='I') || (s.m_aw[s.m_dwIdx+11]!='N') || (s.m_aw[s.m_dwIdx+12]!='-') || (s.m_aw[s.m_dwIdx+13]!='D') || (s.m_aw[s.m_dwIdx+14]!='A') || (s.m_aw[s.m_dwIdx+15]!='T') || (s.m_aw[s.m_dwIdx+16]!='A'))
						{
							// You end up here if the tag contains unknown elements.
							s.SkipUnknownElements("ASAM-ADMIN-DATA");
						}
						// Skip closing tag.
						s.m_dwIdx += 17;
						if (s.m_aw[s.m_dwIdx+0] == '>') 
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
						// Skip whitespace.
						s.SkipWhitespace();
					}
				}

				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "CATEGORY";
 
				// <CATEGORY.
				s.Ensure( 10 );
				// CATEGORY is required. If its tag is not at the index after the optional elements
				// before it, parsing throws ElementNotOptional.
				if ((s.m_aw[s.m_dwIdx+0]=='<') && (s.m_aw[s.m_dwIdx+1]=='C') && (s.m_aw[s.m_dwIdx+2]=='A') && (s.m_aw[s.m_dwIdx+3]=='T') && (s.m_aw[s.m_dwIdx+4]=='E') && (s.m_aw[s.m_dwIdx+5]=='G') && (s.m_aw[s.m_dwIdx+6]=='O') && (s.m_aw[s.m_dwIdx+7]=='R') && (s.m_aw[s.m_dwIdx+8]=='Y') && s.bIsEndOfName(9))
				{
					// Skip attributes.
					s.m_dwIdx += 9;
					// The start tag's attributes are discarded. Only the text content is kept.
					s.SkipAttributes();
					// GetString reads the element text. The index is expected to end at the start
					// of "</CATEGORY", which is checked next.
					o.m_CATEGORY = s.GetString();

					// Check for closing tag.
					s.Ensure( 11 );
					// Ensure(11) covers the 10 characters of "</CATEGORY" plus the character
					// tested for '>'. A mismatch means extra content, which SkipUnknownElements
					// steps over.
					if ((s.m_aw[s.m_dwIdx+0]!='<') || (s.m_aw[s.m_dwIdx+1]!='/') || (s.m_aw[s.m_dwIdx+2]!='C') || (s.m_aw[s.m_dwIdx+3]!='A') || (s.m_aw[s.m_dwIdx+4]!='T') || (s.m_aw[s.m_dwIdx+5]!='E') || (s.m_aw[s.m_dwIdx+6]!='G') || (s.m_aw[s.m_dwIdx+7]!='O') || (s.m_aw[s.m_dwIdx+8]!='R') || (s.m_aw[s.m_dwIdx+9]!='Y'))
					{
						// You end up here if the tag contains unknown elements.
						s.SkipUnknownElements("CATEGORY");
					}

					// Skip closing tag.
					s.m_dwIdx += 10;
					// As with the other children, a '>' right after the name is consumed here, and
					// otherwise CloseTag completes the end tag.
					if (s.m_aw[s.m_dwIdx+0] == '>') 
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
					// None-optional element not found.
					throw new XmlScanException( Error.ElementNotOptional, "CATEGORY" );
				}

				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "ASAM-UNIT-REF";
 
				// <ASAM-UNIT-REF.
				s.Ensure( 15 );
				// Ensure(15) covers "<ASAM-UNIT-REF" (14 characters) plus the delimiter check.
				if ((s.m_aw[s.m_dwIdx+0]=='<') && (s.m_aw[s.m_dwIdx+1]=='A') && (s.m_aw[s.m_dwIdx+2]=='S') && (s.m_aw[s.m_dwIdx+3]=='A') && (s.m_aw[s.m_dwIdx+4]=='M') && (s.m_aw[s.m_dwIdx+5]=='-') && (s.m_aw[s.m_dwIdx+6]=='U') && (s.m_aw[s.m_dwIdx+7]=='N') && (s.m_aw[s.m_dwIdx+8]=='I') && (s.m_aw[s.m_dwIdx+9]=='T') && (s.m_aw[s.m_dwIdx+10]=='-') && (s.m_aw[s.m_dwIdx+11]=='R') && (s.m_aw[s.m_dwIdx+12]=='E') && (s.m_aw[s.m_dwIdx+13]=='F') && s.bIsEndOfName(14))
				{
					// Parse the child and its children (if any).
					s.m_dwIdx += 14;
					Boolean bTrash;
					o.m_ASAM_UNIT_REF = ASAM_UNIT_REF.FromXml(s, out bTrash );
 
					if (bTrash)
					{
						// Check for closing tag.
						s.Ensure( 16 );
						// Ensure(16) covers the 15-character end tag "</ASAM-UNIT-REF" plus the
						// next character.
						if ((s.m_aw[s.m_dwIdx+0]!='<') || (s.m_aw[s.m_dwIdx+1]!='/') || (s.m_aw[s.m_dwIdx+2]!='A') || (s.m_aw[s.m_dwIdx+3]!='S') || (s.m_aw[s.m_dwIdx+4]!='A') || (s.m_aw[s.m_dwIdx+5]!='M') || (s.m_aw[s.m_dwIdx+6]!='-') || (s.m_aw[s.m_dwIdx+7]!='U') || (s.m_aw[s.m_dwIdx+8]!='N') || (s.m_aw[s.m_dwIdx+9]!='I') || (s.m_aw[s.m_dwIdx+10]!='T') || (s.m_aw[s.m_dwIdx+11]!='-') || (s.m_aw[s.m_dwIdx+12]!='R') || (s.m_aw[s.m_dwIdx+13]!='E') || (s.m_aw[s.m_dwIdx+14]!='F'))
						{
							// You end up here if the tag contains unknown elements.
							s.SkipUnknownElements("ASAM-UNIT-REF");
						}
						// Skip closing tag.
						s.m_dwIdx += 15;
						if (s.m_aw[s.m_dwIdx+0] == '>') 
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
						// Skip whitespace.
						s.SkipWhitespace();
					}
				}

				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "ASAM-DATA-CONSTR-REF";
 
				// <ASAM-DATA-CONSTR-REF.
				s.Ensure( 22 );
				// Ensure(22) covers "<ASAM-DATA-CONSTR-REF" (21 characters) plus the delimiter
				// check.
				if ((s.m_aw[s.m_dwIdx+0]=='<') && (s.m_aw[s.m_dwIdx+1]=='A') && (s.m_aw[s.m_dwIdx+2]=='S') && (s.m_aw[s.m_dwIdx+3]=='A') && (s.m_aw[s.m_dwIdx+4]=='M') && (s.m_aw[s.m_dwIdx+5]=='-') && (s.m_aw[s.m_dwIdx+6]=='D') && (s.m_aw[s.m_dwIdx+7]=='A') && (s.m_aw[s.m_dwIdx+8]=='T') && (s.m_aw[s.m_dwIdx+9]=='A') && (s.m_aw[s.m_dwIdx+10]=='-') && (s.m_aw[s.m_dwIdx+11]=='C') && (s.m_aw[s.m_dwIdx+12]=='O') && (s.m_aw[s.m_dwIdx+13]=='N') && (s.m_aw[s.m_dwIdx+14]=='S') && (s.m_aw[s.m_dwIdx+15]=='T') && (s.m_aw[s.m_dwIdx+16]=='R') && (s.m_aw[s.m_dwIdx+17]=='-') && (s.m_aw[s.m_dwIdx+18]=='R') && (s.m_aw[s.m_dwIdx+19]=='E') && (s.m_aw[s.m_dwIdx+20]=='F') && s.bIsEndOfName(21))
				{
					// Parse the child and its children (if any).
					s.m_dwIdx += 21;
					Boolean bTrash;
					o.m_ASAM_DATA_CONSTR_REF = ASAM_DATA_CONSTR_REF.FromXml(s, out bTrash );
 
					if (bTrash)
					{
						// Check for closing tag.
						s.Ensure( 23 );
						// Ensure(23) covers the 22-character "</ASAM-DATA-CONSTR-REF" plus the
						// next character.
						if ((s.m_aw[s.m_dwIdx+0]!='<') || (s.m_aw[s.m_dwIdx+1]!='/') || (s.m_aw[s.m_dwIdx+2]!='A') || (s.m_aw[s.m_dwIdx+3]!='S') || (s.m_aw[s.m_dwIdx+4]!='A') || (s.m_aw[s.m_dwIdx+5]!='M') || (s.m_aw[s.m_dwIdx+6]!='-') || (s.m_aw[s.m_dwIdx+7]!='D') || (s.m_aw[s.m_dwIdx+8]!='A') || (s.m_aw[s.m_dwIdx+9]!='T') || (s.m_aw[s.m_dwIdx+10]!='A') || (s.m_aw[s.m_dwIdx+11]!='-') || (s.m_aw[s.m_dwIdx+12]!='C') || (s.m_aw[s.m_dwIdx+13]!='O') || (s.m_aw[s.m_dwIdx+14]!='N') || (s.m_aw[s.m_dwIdx+15]!='S') || (s.m_aw[s.m_dwIdx+16]!='T') || (s.m_aw[s.m_dwIdx+17]!='R') || (s.m_aw[s.m_dwIdx+18]!='-') || (s.m_aw[s.m_dwIdx+19]!='R') || (s.m_aw[s.m_dwIdx+20]!='E') || (s.m_aw[s.m_dwIdx+21]!='F'))
						{
							// You end up here if the tag contains unknown elements.
							s.SkipUnknownElements("ASAM-DATA-CONSTR-REF");
						}
						// Skip closing tag.
						s.m_dwIdx += 22;
						if (s.m_aw[s.m_dwIdx+0] == '>') 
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
						// Skip whitespace.
						s.SkipWhitespace();
					}
				}

				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "ASAM-PHYS-CONSTR";
 
				// <ASAM-PHYS-CONSTR.
				s.Ensure( 18 );
				// Ensure(18) covers "<ASAM-PHYS-CONSTR" (17 characters) plus the delimiter check.
				if ((s.m_aw[s.m_dwIdx+0]=='<') && (s.m_aw[s.m_dwIdx+1]=='A') && (s.m_aw[s.m_dwIdx+2]=='S') && (s.m_aw[s.m_dwIdx+3]=='A') && (s.m_aw[s.m_dwIdx+4]=='M') && (s.m_aw[s.m_dwIdx+5]=='-') && (s.m_aw[s.m_dwIdx+6]=='P') && (s.m_aw[s.m_dwIdx+7]=='H') && (s.m_aw[s.m_dwIdx+8]=='Y') && (s.m_aw[s.m_dwIdx+9]=='S') && (s.m_aw[s.m_dwIdx+10]=='-') && (s.m_aw[s.m_dwIdx+11]=='C') && (s.m_aw[s.m_dwIdx+12]=='O') && (s.m_aw[s.m_dwIdx+13]=='N') && (s.m_aw[s.m_dwIdx+14]=='S') && (s.m_aw[s.m_dwIdx+15]=='T') && (s.m_aw[s.m_dwIdx+16]=='R') && s.bIsEndOfName(17))
				{
					// Parse the child and its children (if any).
					s.m_dwIdx += 17;
					Boolean bTrash;
					o.m_ASAM_PHYS_CONSTR = ASAM_PHYS_CONSTR.FromXml(s, out bTrash );
 
					if (bTrash)
					{
						// Check for closing tag.
						s.Ensure( 19 );
						// Ensure(19) covers the 18-character "</ASAM-PHYS-CONSTR" plus the next
						// character.
						if ((s.m_aw[s.m_dwIdx+0]!='<') || (s.m_aw[s.m_dwIdx+1]!='/') || (s.m_aw[s.m_dwIdx+2]!='A') || (s.m_aw[s.m_dwIdx+3]!='S') || (s.m_aw[s.m_dwIdx+4]!='A') || (s.m_aw[s.m_dwIdx+5]!='M') || (s.m_aw[s.m_dwIdx+6]!='-') || (s.m_aw[s.m_dwIdx+7]!='P') || (s.m_aw[s.m_dwIdx+8]!='H') || (s.m_aw[s.m_dwIdx+9]!='Y') || (s.m_aw[s.m_dwIdx+10]!='S') || (s.m_aw[s.m_dwIdx+11]!='-') || (s.m_aw[s.m_dwIdx+12]!='C') || (s.m_aw[s.m_dwIdx+13]!='O') || (s.m_aw[s.m_dwIdx+14]!='N') || (s.m_aw[s.m_dwIdx+15]!='S') || (s.m_aw[s.m_dwIdx+16]!='T') || (s.m_aw[s.m_dwIdx+17]!='R'))
						{
							// You end up here if the tag contains unknown elements.
							s.SkipUnknownElements("ASAM-PHYS-CONSTR");
						}
						// Skip closing tag.
						s.m_dwIdx += 18;
						if (s.m_aw[s.m_dwIdx+0] == '>') 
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
						// Skip whitespace.
						s.SkipWhitespace();
					}
				}

				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "ASAM-INTERNAL-CONSTR";
 
				// <ASAM-INTERNAL-CONSTR.
				s.Ensure( 22 );
				// Ensure(22) covers "<ASAM-INTERNAL-CONSTR" (21 characters) plus the delimiter
				// check.
				if ((s.m_aw[s.m_dwIdx+0]=='<') && (s.m_aw[s.m_dwIdx+1]=='A') && (s.m_aw[s.m_dwIdx+2]=='S') && (s.m_aw[s.m_dwIdx+3]=='A') && (s.m_aw[s.m_dwIdx+4]=='M') && (s.m_aw[s.m_dwIdx+5]=='-') && (s.m_aw[s.m_dwIdx+6]=='I') && (s.m_aw[s.m_dwIdx+7]=='N') && (s.m_aw[s.m_dwIdx+8]=='T') && (s.m_aw[s.m_dwIdx+9]=='E') && (s.m_aw[s.m_dwIdx+10]=='R') && (s.m_aw[s.m_dwIdx+11]=='N') && (s.m_aw[s.m_dwIdx+12]=='A') && (s.m_aw[s.m_dwIdx+13]=='L') && (s.m_aw[s.m_dwIdx+14]=='-') && (s.m_aw[s.m_dwIdx+15]=='C') && (s.m_aw[s.m_dwIdx+16]=='O') && (s.m_aw[s.m_dwIdx+17]=='N') && (s.m_aw[s.m_dwIdx+18]=='S') && (s.m_aw[s.m_dwIdx+19]=='T') && (s.m_aw[s.m_dwIdx+20]=='R') && s.bIsEndOfName(21))
				{
					// Parse the child and its children (if any).
					s.m_dwIdx += 21;
					Boolean bTrash;
					o.m_ASAM_INTERNAL_CONSTR = ASAM_INTERNAL_CONSTR.FromXml(s, out bTrash );
 
					if (bTrash)
					{
						// Check for closing tag.
						s.Ensure( 23 );
						// Ensure(23) covers the 22-character "</ASAM-INTERNAL-CONSTR" plus the
						// next character.
						if ((s.m_aw[s.m_dwIdx+0]!='<') || (s.m_aw[s.m_dwIdx+1]!='/') || (s.m_aw[s.m_dwIdx+2]!='A') || (s.m_aw[s.m_dwIdx+3]!='S') || (s.m_aw[s.m_dwIdx+4]!='A') || (s.m_aw[s.m_dwIdx+5]!='M') || (s.m_aw[s.m_dwIdx+6]!='-') || (s.m_aw[s.m_dwIdx+7]!='I') || (s.m_aw[s.m_dwIdx+8]!='N') || (s.m_aw[s.m_dwIdx+9]!='T') || (s.m_aw[s.m_dwIdx+10]!='E') || (s.m_aw[s.m_dwIdx+11]!='R') || (s.m_aw[s.m_dwIdx+12]!='N') || (s.m_aw[s.m_dwIdx+13]!='A') || (s.m_aw[s.m_dwIdx+14]!='L') || (s.m_aw[s.m_dwIdx+15]!='-') || (s.m_aw[s.m_dwIdx+16]!='C') || (s.m_aw[s.m_dwIdx+17]!='O') || (s.m_aw[s.m_dwIdx+18]!='N') || (s.m_aw[s.m_dwIdx+19]!='S') || (s.m_aw[s.m_dwIdx+20]!='T') || (s.m_aw[s.m_dwIdx+21]!='R'))
						{
							// You end up here if the tag contains unknown elements.
							s.SkipUnknownElements("ASAM-INTERNAL-CONSTR");
						}
						// Skip closing tag.
						s.m_dwIdx += 22;
						if (s.m_aw[s.m_dwIdx+0] == '>') 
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
						// Skip whitespace.
						s.SkipWhitespace();
					}
				}

				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "ASAM-COMPU-INTERNAL-TO-PHYS";
 
				// <ASAM-COMPU-INTERNAL-TO-PHYS.
				s.Ensure( 29 );
				// Ensure(29) covers "<ASAM-COMPU-INTERNAL-TO-PHYS" (28 characters) plus the
				// delimiter check.
				if ((s.m_aw[s.m_dwIdx+0]=='<') && (s.m_aw[s.m_dwIdx+1]=='A') && (s.m_aw[s.m_dwIdx+2]=='S') && (s.m_aw[s.m_dwIdx+3]=='A') && (s.m_aw[s.m_dwIdx+4]=='M') && (s.m_aw[s.m_dwIdx+5]=='-') && (s.m_aw[s.m_dwIdx+6]=='C') && (s.m_aw[s.m_dwIdx+7]=='O') && (s.m_aw[s.m_dwIdx+8]=='M') && (s.m_aw[s.m_dwIdx+9]=='P') && (s.m_aw[s.m_dwIdx+10]=='U') && (s.m_aw[s.m_dwIdx+11]=='-') && (s.m_aw[s.m_dwIdx+12]=='I') && (s.m_aw[s.m_dwIdx+13]=='N') && (s.m_aw[s.m_dwIdx+14]=='T') && (s.m_aw[s.m_dwIdx+15]=='E') && (s.m_aw[s.m_dwIdx+16]=='R') && (s.m_aw[s.m_dwIdx+17]=='N') && (s.m_aw[s.m_dwIdx+18]=='A') && (s.m_aw[s.m_dwIdx+19]=='L') && (s.m_aw[s.m_dwIdx+20]=='-') && (s.m_aw[s.m_dwIdx+21]=='T') && (s.m_aw[s.m_dwIdx+22]=='O') && (s.m_aw[s.m_dwIdx+23]=='-') && (s.m_aw[s.m_dwIdx+24]=='P') && (s.m_aw[s.m_dwIdx+25]=='H') && (s.m_aw[s.m_dwIdx+26]=='Y') && (s.m_aw[s.m_dwIdx+27]=='S') && s.bIsEndOfName(28))
				{
					// Parse the child and its children (if any).
					s.m_dwIdx += 28;
					Boolean bTrash;
					o.m_ASAM_COMPU_INTERNAL_TO_PHYS = ASAM_COMPU_INTERNAL_TO_PHYS.FromXml(s, out bTrash );
 
					if (bTrash)
					{
						// Check for closing tag.
						s.Ensure( 30 );
						// Ensure(30) covers the 29-character "</ASAM-COMPU-INTERNAL-TO-PHYS" plus
						// the character checked for '>'.
						if ((s.m_aw[s.m_dwIdx+0]!='<') || (s.m_aw[s.m_dwIdx+1]!='/') || (s.m_aw[s.m_dwIdx+2]!='A') || (s.m_aw[s.m_dwIdx+3]!='S') || (s.m_aw[s.m_dwIdx+4]!='A') || (s.m_aw[s.m_dwIdx+5]!='M') || (s.m_aw[s.m_dwIdx+6]!='-') || (s.m_aw[s.m_dwIdx+7]!='C') || (s.m_aw[s.m_dwIdx+8]!='O') || (s.m_aw[s.m_dwIdx+9]!='M') || (s.m_aw[s.m_dwIdx+10]!='P') || (s.m_aw[s.m_dwIdx+11]!='U') || (s.m_aw[s.m_dwIdx+12]!='-') || (s.m_aw[s.m_dwIdx+13]!='I') || (s.m_aw[s.m_dwIdx+14]!='N') || (s.m_aw[s.m_dwIdx+15]!='T') || (s.m_aw[s.m_dwIdx+16]!='E') || (s.m_aw[s.m_dwIdx+17]!='R') || (s.m_aw[s.m_dwIdx+18]!='N') || (s.m_aw[s.m_dwIdx+19]!='A') || (s.m_aw[s.m_dwIdx+20]!='L') || (s.m_aw[s.m_dwIdx+21]!='-') || (s.m_aw[s.m_dwIdx+22]!='T') || (s.m_aw[s.m_dwIdx+23]!='O') || (s.m_aw[s.m_dwIdx+24]!='-') || (s.m_aw[s.m_dwIdx+25]!='P') || (s.m_aw[s.m_dwIdx+26]!='H') || (s.m_aw[s.m_dwIdx+27]!='Y') || (s.m_aw[s.m_dwIdx+28]!='S'))
						{
							// You end up here if the tag contains unknown elements.
							s.SkipUnknownElements("ASAM-COMPU-INTERNAL-TO-PHYS");
						}
						// Skip closing tag.
						s.m_dwIdx += 29;
						if (s.m_aw[s.m_dwIdx+0] == '>') 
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
						// Skip whitespace.
						s.SkipWhitespace();
					}
				}

				s.m_nTOS--;
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS] = "ASAM-COMPU-PHYS-TO-INTERNAL";
 
				// <ASAM-COMPU-PHYS-TO-INTERNAL.
				s.Ensure( 29 );
				// This is the last child tested. Both conversion tags have the same length, so the
				// same Ensure(29) is used here.
				if ((s.m_aw[s.m_dwIdx+0]=='<') && (s.m_aw[s.m_dwIdx+1]=='A') && (s.m_aw[s.m_dwIdx+2]=='S') && (s.m_aw[s.m_dwIdx+3]=='A') && (s.m_aw[s.m_dwIdx+4]=='M') && (s.m_aw[s.m_dwIdx+5]=='-') && (s.m_aw[s.m_dwIdx+6]=='C') && (s.m_aw[s.m_dwIdx+7]=='O') && (s.m_aw[s.m_dwIdx+8]=='M') && (s.m_aw[s.m_dwIdx+9]=='P') && (s.m_aw[s.m_dwIdx+10]=='U') && (s.m_aw[s.m_dwIdx+11]=='-') && (s.m_aw[s.m_dwIdx+12]=='P') && (s.m_aw[s.m_dwIdx+13]=='H') && (s.m_aw[s.m_dwIdx+14]=='Y') && (s.m_aw[s.m_dwIdx+15]=='S') && (s.m_aw[s.m_dwIdx+16]=='-') && (s.m_aw[s.m_dwIdx+17]=='T') && (s.m_aw[s.m_dwIdx+18]=='O') && (s.m_aw[s.m_dwIdx+19]=='-') && (s.m_aw[s.m_dwIdx+20]=='I') && (s.m_aw[s.m_dwIdx+21]=='N') && (s.m_aw[s.m_dwIdx+22]=='T') && (s.m_aw[s.m_dwIdx+23]=='E') && (s.m_aw[s.m_dwIdx+24]=='R') && (s.m_aw[s.m_dwIdx+25]=='N') && (s.m_aw[s.m_dwIdx+26]=='A') && (s.m_aw[s.m_dwIdx+27]=='L') && s.bIsEndOfName(28))
				{
					// Parse the child and its children (if any).
					s.m_dwIdx += 28;
					Boolean bTrash;
					o.m_ASAM_COMPU_PHYS_TO_INTERNAL = ASAM_COMPU_PHYS_TO_INTERNAL.FromXml(s, out bTrash );
 
					if (bTrash)
					{
						// Check for closing tag.
						s.Ensure( 30 );
						// Ensure(30) covers the 29-character "</ASAM-COMPU-PHYS-TO-INTERNAL" plus
						// the next character.
						if ((s.m_aw[s.m_dwIdx+0]!='<') || (s.m_aw[s.m_dwIdx+1]!='/') || (s.m_aw[s.m_dwIdx+2]!='A') || (s.m_aw[s.m_dwIdx+3]!='S') || (s.m_aw[s.m_dwIdx+4]!='A') || (s.m_aw[s.m_dwIdx+5]!='M') || (s.m_aw[s.m_dwIdx+6]!='-') || (s.m_aw[s.m_dwIdx+7]!='C') || (s.m_aw[s.m_dwIdx+8]!='O') || (s.m_aw[s.m_dwIdx+9]!='M') || (s.m_aw[s.m_dwIdx+10]!='P') || (s.m_aw[s.m_dwIdx+11]!='U') || (s.m_aw[s.m_dwIdx+12]!='-') || (s.m_aw[s.m_dwIdx+13]!='P') || (s.m_aw[s.m_dwIdx+14]!='H') || (s.m_aw[s.m_dwIdx+15]!='Y') || (s.m_aw[s.m_dwIdx+16]!='S') || (s.m_aw[s.m_dwIdx+17]!='-') || (s.m_aw[s.m_dwIdx+18]!='T') || (s.m_aw[s.m_dwIdx+19]!='O') || (s.m_aw[s.m_dwIdx+20]!='-') || (s.m_aw[s.m_dwIdx+21]!='I') || (s.m_aw[s.m_dwIdx+22]!='N') || (s.m_aw[s.m_dwIdx+23]!='T') || (s.m_aw[s.m_dwIdx+24]!='E') || (s.m_aw[s.m_dwIdx+25]!='R') || (s.m_aw[s.m_dwIdx+26]!='N') || (s.m_aw[s.m_dwIdx+27]!='A') || (s.m_aw[s.m_dwIdx+28]!='L'))
						{
							// You end up here if the tag contains unknown elements.
							s.SkipUnknownElements("ASAM-COMPU-PHYS-TO-INTERNAL");
						}
						// Skip closing tag.
						s.m_dwIdx += 29;
						// After this end tag, whatever follows, normally this element's own end
						// tag, is left for the caller.
						if (s.m_aw[s.m_dwIdx+0] == '>') 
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
						// Skip whitespace.
						s.SkipWhitespace();
					}
				}

				// This pops the slot pushed before SHORT-NAME. The stack returns to the depth it
				// had when FromXml was entered.
				s.m_nTOS--;
			}
 
			// Return the new object.
			return o;
		}

		#endregion
	}
}
