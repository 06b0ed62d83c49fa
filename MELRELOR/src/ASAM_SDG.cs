/*
 * Writes and parses a small XML tree: a group (ASAM_SDG) holds an optional caption and any mix of
 * SD values and nested groups, and ASAM_SDGS is a container of groups. Each class writes itself
 * through ToXml on a shared XmlStreamWriter and hands each child to that child's own ToXml along
 * with the tag name. Parsing is recursive descent over a shared XmlScanner. Each FromXml starts
 * with the cursor just past its element name, reads the attributes, closes the start tag and
 * matches child start tags by comparing 16-bit units at m_aw + m_dwIdx. It returns a flag that
 * tells the caller whether the caller still has to consume the end tag.
 */
using System;
using System.Collections.Generic;
using System.Text;
using XmlHelper;
namespace MELRELOR
{
	/// <summary>
	/// Caption of a group. It carries an optional ID attribute and the child elements SHORT-NAME,
	/// LONG-NAME and DESC, in that fixed order.
	/// </summary>
	public class SDG_CAPTION
	{
		protected String m_ID;
		public String ID { get { return m_ID; } set { m_ID=value; } }
		
		protected SHORT_NAME m_SHORT_NAME;
		public SHORT_NAME SHORT_NAME { get { return m_SHORT_NAME; } set { m_SHORT_NAME=value; } }
		
		protected LONG_NAME m_LONG_NAME;
		public LONG_NAME LONG_NAME { get { return m_LONG_NAME; } set { m_LONG_NAME=value; } }
		
		protected DESC m_DESC;
		public DESC DESC { get { return m_DESC; } set { m_DESC=value; } }
		
		#region Xml_Serializer
		/// <summary>
		/// Each child writes itself and reserves its own space, so this method reserves room only
		/// for its own start tag, ID attribute and end tag.
		/// </summary>
		internal void ToXml(XmlStreamWriter sbXml, String sTag)
		{
			// The first term covers the start tag: '<', the tag, '>' and CRLF, which is tag length
			// plus 4, within 5 plus the tag length. The second term covers ` ID="` and the closing
			// quote (6 units), plus eight units per character of the ID for EncodeAppend. Example:
			// tag "SDG-CAPTION" (11) with ID "x1" gives 16 + 6 + 16 = 38.
			int iNeeded = (5 + sTag.Length)
							+ (6 + (m_ID != null ? m_ID.Length * 8 : 0));
			sbXml.Ensure((uint)iNeeded);
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			
			if (m_ID != null) {
				sbXml.InternalAppend(" ID=\"");
				sbXml.EncodeAppend(m_ID);
				sbXml.InternalAppend('"');
			}
			// The start tag ends with CRLF because child elements follow on their own lines.
			sbXml.InternalAppend('>', '\r', '\n');
			
			if (m_SHORT_NAME != null) {
				m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
			}
			
			if (m_LONG_NAME != null) {
				m_LONG_NAME.ToXml(sbXml, "LONG-NAME");
			}
			
			if (m_DESC != null) {
				m_DESC.ToXml(sbXml, "DESC");
			}
			
			
			// The end tag '<', '/', tag, '>', CRLF needs exactly 5 plus the tag length units, so
			// the reservation is made again after the children have written.
			sbXml.Ensure((uint)(5 + sTag.Length));
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}
		
		/// <summary>
		/// The cursor must sit just past "&lt;SDG-CAPTION". bScanEndTag comes back true when the
		/// start tag was closed normally and the caller must still consume the end tag. It comes
		/// back false when bCloseTag reports that no end tag follows.
		/// </summary>
		internal static SDG_CAPTION FromXml(XmlScanner s, out bool bScanEndTag)
		{
			unsafe
			{
				SDG_CAPTION _this = new SDG_CAPTION();
				// Tracks whether ID was already read, so that a repeated ID attribute raises
				// AttributeAlreadyDefined instead of silently overwriting the first value.
				bool _ID_Seen = false;
				
				//Loop for Attributes
				while (true)
				{
					// Ensure(3) covers the widest read below: one 32-bit read of two units plus
					// one 16-bit read of the third unit. m_sCurAttr names the attribute being
					// tried for the scanner's own use.
					s.SkipWhitespace();
					s.Ensure(3);
					s.m_sCurAttr = "ID";
					if (*((UInt32*)(s.m_aw + s.m_dwIdx)) == 0x00440049u && *((UInt16*)(s.m_aw + (s.m_dwIdx + 2))) == 0x003D)
					{
						s.m_dwIdx += 3;
						if (_ID_Seen) //See if it has been seen twice
							throw new XmlScanException(Error.AttributeAlreadyDefined, "ID"); //Yes
						
						// m_dwIdx has already moved past the name and the following unit, so
						// GetAttrString starts at the quoted value.
						_this.m_ID = s.GetAttrString();
						_ID_Seen = true;
					}
					
					else
					if (*((UInt16*)(s.m_aw + s.m_dwIdx)) == 0x003E || (*((UInt16*)(s.m_aw + s.m_dwIdx)) == 0x002F && *((UInt16*)(s.m_aw + (s.m_dwIdx + 1))) == 0x003E))
					{
						// The cursor is on the end of the start tag, either a plain close or a
						// self-closing pair. It is left in place for the close step below.
						break;
					}
					else
					{
						// Attributes other than ID are consumed and dropped, so unknown attributes
						// do not stop the parse.
						s.SkipAttribute();
					}
				}
				// Clears the current attribute once attribute scanning is over.
				s.m_sCurAttr = null;
				
				//Close the starting tag
				bScanEndTag = true;
				// A plain close is consumed directly. Any other ending goes to bCloseTag, whose
				// result decides whether content and an end tag follow.
				if (*((UInt16*)(s.m_aw + s.m_dwIdx)) == ('>')) {
					s.m_dwIdx++;
				}
				else
				{
					bScanEndTag = s.bCloseTag();
				}
				
				// Skips whitespace so that the first child comparison starts on the '<'.
				s.SkipWhitespace();
				if (bScanEndTag)
				{
					// Pushes the expected child name onto the tag stack before trying to match it.
					// Every branch below pops it again, so the depth is the same after each child.
					s.m_nTOS++;
					s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
					// Ensure(12) covers the match below. The unit at +1 is checked alone, the
					// 32-bit reads at +1 to +9 reach unit +10, and bIsEndOfName checks unit 11.
					s.Ensure(12);
					// Subtract-and-OR idiom: the OR is zero only if every 32-bit read equals its
					// constant. This makes the name check one branch, and bIsEndOfName rejects
					// longer names that share the prefix.
					if ( *((UInt16*)(s.m_aw + s.m_dwIdx)) == ('<')
						&& *((UInt16*)(s.m_aw + (s.m_dwIdx + 1))) == ('S')
						&&
						((
						*((UInt32*)(s.m_aw + (s.m_dwIdx + 1))) - 0x00480053u
						|
						*((UInt32*)(s.m_aw + (s.m_dwIdx + 3))) - 0x0052004Fu
						|
						*((UInt32*)(s.m_aw + (s.m_dwIdx + 5))) - 0x002D0054u
						|
						*((UInt32*)(s.m_aw + (s.m_dwIdx + 7))) - 0x0041004Eu
						|
						*((UInt32*)(s.m_aw + (s.m_dwIdx + 9))) - 0x0045004Du
						)
						== 0
						)
						&& s.bIsEndOfName(11))
					{
						// Advances past '<' and the 10-unit name, so the child parser starts at
						// its attributes as its contract requires.
						s.m_dwIdx += 11;
						
						
						bool _bScanEndTag;
						_this.m_SHORT_NAME = SHORT_NAME.FromXml(s, out _bScanEndTag);
						
						//Scan what is left of End-Tag
						if (_bScanEndTag)
						{
							//Check Wether it is a valid End-Element, if not, this must be a sub element which we are not hat so skip it
							s.Ensure(13);
							// Ensure(13) covers reads up to unit 11 and the unit at +12 that is
							// checked after the jump. If the cursor is not on the expected end
							// tag, the content before it is taken as unknown sub-elements and
							// skipped.
							if (
								(*((UInt32*)(s.m_aw + s.m_dwIdx)) - 0x002F003Cu
								|
								*((UInt32*)(s.m_aw + (s.m_dwIdx + 2))) - 0x00480053u
								|
								*((UInt32*)(s.m_aw + (s.m_dwIdx + 4))) - 0x0052004Fu
								|
								*((UInt32*)(s.m_aw + (s.m_dwIdx + 6))) - 0x002D0054u
								|
								*((UInt32*)(s.m_aw + (s.m_dwIdx + 8))) - 0x0041004Eu
								|
								*((UInt32*)(s.m_aw + (s.m_dwIdx + 10))) - 0x0045004Du)
								!=
								0
								)
							{
								// After the unknown elements are skipped, the code assumes the
								// cursor is on the end tag and jumps 12 units past '</' and the
								// name.
								s.SkipUnknownElements("SHORT-NAME");
							}
							
							// Whatever follows the end-tag name, other than an immediate '>', is
							// left to CloseTag to consume.
							s.m_dwIdx += 12;
							if (*((UInt16*)(s.m_aw + s.m_dwIdx)) == ('>')) {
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
						// SHORT-NAME is required. When the first child is anything else, parsing
						// stops with ElementNotOptional.
						throw new XmlScanException(Error.ElementNotOptional, "SHORT-NAME");
					}
					// The pop and push together leave the depth unchanged and replace the expected
					// name with the next child's.
					s.m_nTOS--;
					s.m_nTOS++;
					s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
					s.Ensure(11);
					if ( *((UInt16*)(s.m_aw + s.m_dwIdx)) == ('<')
						&& *((UInt16*)(s.m_aw + (s.m_dwIdx + 1))) == ('L')
						&&
						(
						(
						*((UInt32*)(s.m_aw + (s.m_dwIdx + 1))) - 0x004F004Cu
						|
						*((UInt32*)(s.m_aw + (s.m_dwIdx + 3))) - 0x0047004Eu
						|
						*((UInt32*)(s.m_aw + (s.m_dwIdx + 5))) - 0x004E002Du
						|
						*((UInt32*)(s.m_aw + (s.m_dwIdx + 7))) - 0x004D0041u
						)
						| *((UInt16*)(s.m_aw + (s.m_dwIdx + 9))) - 0x0045
						)
						== 0
						&& s.bIsEndOfName(10))
					{
						s.m_dwIdx += 10;
						
						
						bool _bScanEndTag;
						_this.m_LONG_NAME = LONG_NAME.FromXml(s, out _bScanEndTag);
						
						//Scan what is left of End-Tag
						if (_bScanEndTag)
						{
							//Check Wether it is a valid End-Element, if not, this must be a sub element which we are not hat so skip it
							s.Ensure(12);
							if (
								(
								(
								*((UInt32*)(s.m_aw + s.m_dwIdx)) - 0x002F003Cu
								|
								*((UInt32*)(s.m_aw + (s.m_dwIdx + 2))) - 0x004F004Cu
								|
								*((UInt32*)(s.m_aw + (s.m_dwIdx + 4))) - 0x0047004Eu
								|
								*((UInt32*)(s.m_aw + (s.m_dwIdx + 6))) - 0x004E002Du
								|
								*((UInt32*)(s.m_aw + (s.m_dwIdx + 8))) - 0x004D0041u
								)
								| *((UInt16*)(s.m_aw + (s.m_dwIdx + 10))) - 0x0045
								)
								!=
								0
								)
							{
								s.SkipUnknownElements("LONG-NAME");
							}
							
							s.m_dwIdx += 11;
							if (*((UInt16*)(s.m_aw + s.m_dwIdx)) == ('>')) {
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
					// LONG-NAME is optional: if it does not match, nothing is consumed and DESC is
					// tried at the same position.
					s.m_nTOS--;
					s.m_nTOS++;
					s.m_asTagStack[s.m_nTOS] = "DESC";
					s.Ensure(6);
					if ( *((UInt16*)(s.m_aw + s.m_dwIdx)) == ('<')
						&& *((UInt16*)(s.m_aw + (s.m_dwIdx + 1))) == ('D')
						&&
						((
						*((UInt32*)(s.m_aw + (s.m_dwIdx + 1))) - 0x00450044u
						|
						*((UInt32*)(s.m_aw + (s.m_dwIdx + 3))) - 0x00430053u
						)
						== 0
						)
						&& s.bIsEndOfName(5))
					{
						s.m_dwIdx += 5;
						
						
						bool _bScanEndTag;
						_this.m_DESC = DESC.FromXml(s, out _bScanEndTag);
						
						//Scan what is left of End-Tag
						if (_bScanEndTag)
						{
							//Check Wether it is a valid End-Element, if not, this must be a sub element which we are not hat so skip it
							s.Ensure(7);
							if (
								(*((UInt32*)(s.m_aw + s.m_dwIdx)) - 0x002F003Cu
								|
								*((UInt32*)(s.m_aw + (s.m_dwIdx + 2))) - 0x00450044u
								|
								*((UInt32*)(s.m_aw + (s.m_dwIdx + 4))) - 0x00430053u)
								!=
								0
								)
							{
								s.SkipUnknownElements("DESC");
							}
							
							s.m_dwIdx += 6;
							if (*((UInt16*)(s.m_aw + s.m_dwIdx)) == ('>')) {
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
					// Children are matched only in this order, and each at most once. An
					// out-of-order or extra element is left where it is, and the caller's end-tag
					// check passes it to SkipUnknownElements.
					s.m_nTOS--;
				}
				// When bScanEndTag is false the object holds only its attributes, because no child
				// parsing took place.
				return _this;
			}
		}
		#endregion Xml_Serializer
	}
}
namespace MELRELOR
{
	/// <summary>
	/// Text element with optional SI and TI attributes whose character content is kept in Value.
	/// </summary>
	public class SD
	{
		protected String m_SI;
		public String SI { get { return m_SI; } set { m_SI=value; } }
		
		protected String m_TI;
		public String TI { get { return m_TI; } set { m_TI=value; } }
		
		protected String m_Value;
		public String Value { get { return m_Value; } set { m_Value=value; } }
		
		#region Xml_Serializer
		/// <summary>
		/// Writes the value between the tags on one line, with no CRLF after '&gt;'. This differs
		/// from the container elements.
		/// </summary>
		internal void ToXml(XmlStreamWriter sbXml, String sTag)
		{
			// Each present attribute costs 6 units for its name, the equals sign and the quotes,
			// plus eight per character. Example: tag "SD" with SI "ab" and no TI gives 7 + 22 + 6
			// = 35.
			int iNeeded = (5 + sTag.Length)
							+ (6 + (m_SI != null ? m_SI.Length * 8 : 0))
							+ (6 + (m_TI != null ? m_TI.Length * 8 : 0));
			sbXml.Ensure((uint)iNeeded);
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			
			if (m_SI != null) {
				sbXml.InternalAppend(" SI=\"");
				sbXml.EncodeAppend(m_SI);
				sbXml.InternalAppend('"');
			}
			
			if (m_TI != null) {
				sbXml.InternalAppend(" TI=\"");
				sbXml.EncodeAppend(m_TI);
				sbXml.InternalAppend('"');
			}
			sbXml.InternalAppend('>');
			
			// The value is encoded after the start tag is written. A null Value produces an empty
			// element with separate start and end tags.
			if (m_Value != null) {
				sbXml.EncodeAppend(m_Value);
			}
			
			sbXml.Ensure((uint)(5 + sTag.Length));
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}
		
		/// <summary>
		/// The method reads SI and TI in any order, each at most once, and skips other attributes.
		/// It reads the text only when the start tag was not self-closing, and leaves the cursor at
		/// the end tag for the caller.
		/// </summary>
		internal static SD FromXml(XmlScanner s, out bool bScanEndTag)
		{
			unsafe
			{
				SD _this = new SD();
				bool _SI_Seen = false;
				bool _TI_Seen = false;
				
				//Loop for Attributes
				while (true)
				{
					s.SkipWhitespace();
					s.Ensure(3);
					// Each attribute check first sets m_sCurAttr to the name it is about to try,
					// so the value always names the current candidate.
					s.m_sCurAttr = "SI";
					if (*((UInt32*)(s.m_aw + s.m_dwIdx)) == 0x00490053u && *((UInt16*)(s.m_aw + (s.m_dwIdx + 2))) == 0x003D)
					{
						s.m_dwIdx += 3;
						if (_SI_Seen) //See if it has been seen twice
							throw new XmlScanException(Error.AttributeAlreadyDefined, "SI"); //Yes
						
						_this.m_SI = s.GetAttrString();
						_SI_Seen = true;
					}
					
					else
					{
						// TI is tried only after SI fails to match. The close test and
						// SkipAttribute are reached only when neither name matches.
						s.m_sCurAttr = "TI";
						if (*((UInt32*)(s.m_aw + s.m_dwIdx)) == 0x00490054u && *((UInt16*)(s.m_aw + (s.m_dwIdx + 2))) == 0x003D)
						{
							s.m_dwIdx += 3;
							if (_TI_Seen) //See if it has been seen twice
								throw new XmlScanException(Error.AttributeAlreadyDefined, "TI"); //Yes
							
							_this.m_TI = s.GetAttrString();
							_TI_Seen = true;
						}
						
						else
						if (*((UInt16*)(s.m_aw + s.m_dwIdx)) == 0x003E || (*((UInt16*)(s.m_aw + s.m_dwIdx)) == 0x002F && *((UInt16*)(s.m_aw + (s.m_dwIdx + 1))) == 0x003E))
						{
							break;
						}
						else
						{
							s.SkipAttribute();
						}
					}
				}
				s.m_sCurAttr = null;
				
				//Close the starting tag
				bScanEndTag = true;
				if (*((UInt16*)(s.m_aw + s.m_dwIdx)) == ('>')) {
					s.m_dwIdx++;
				}
				else
				{
					bScanEndTag = s.bCloseTag();
				}
				
				// GetString reads the character content up to the end tag. In the self-closing
				// case Value stays null.
				if (bScanEndTag)
					_this.m_Value = s.GetString();
				
				return _this;
			}
		}
		#endregion Xml_Serializer
	}
}
namespace MELRELOR
{
	/// <summary>
	/// Group element: an optional SDG-CAPTION followed by any number of SD and nested ASAM-SDG
	/// elements in any order, which are kept together in Choice.
	/// </summary>
	public class ASAM_SDG
	{
		protected SDG_CAPTION m_SDG_CAPTION;
		public SDG_CAPTION SDG_CAPTION { get { return m_SDG_CAPTION; } set { m_SDG_CAPTION=value; } }
		
		/// <summary>
		/// Holds SD and ASAM_SDG objects in document order. ToXml writes only items of those two
		/// types.
		/// </summary>
		protected List<Object> m_Choice;
		public List<Object> Choice { get { return m_Choice; } set { m_Choice=value; } }
		
		#region Xml_Serializer
		internal void ToXml(XmlStreamWriter sbXml, String sTag)
		{
			int iNeeded = (5 + sTag.Length);
			sbXml.Ensure((uint)iNeeded);
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
			
			if (m_SDG_CAPTION != null) {
				m_SDG_CAPTION.ToXml(sbXml, "SDG-CAPTION");
			}
			
			if (m_Choice != null) {
				// Items that are neither SD nor ASAM_SDG match no cast and write nothing. Null
				// items are skipped in the same way.
				foreach(Object _Item in m_Choice) {
					SD _Item_object = (_Item as SD);
					if (_Item_object != null)
					{
						_Item_object.ToXml(sbXml, "SD");
					}
					ASAM_SDG _Item_object_2 = (_Item as ASAM_SDG);
					if (_Item_object_2 != null)
					{
						_Item_object_2.ToXml(sbXml, "ASAM-SDG");
					}
					
				}
			}
			
			
			sbXml.Ensure((uint)(5 + sTag.Length));
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}
		
		/// <summary>
		/// A group has no attributes of interest, so bSkipAttributesAndCloseTag drops them all. The
		/// caption is optional here, and after it comes a loop over the mixed SD and ASAM-SDG
		/// children.
		/// </summary>
		internal static ASAM_SDG FromXml(XmlScanner s, out bool bScanEndTag)
		{
			unsafe
			{
				ASAM_SDG _this = new ASAM_SDG();
				
				//Close the starting tag
				bScanEndTag = true;
				if (*((UInt16*)(s.m_aw + s.m_dwIdx)) == ('>')) {
					s.m_dwIdx++;
				}
				else
				{
					bScanEndTag = s.bSkipAttributesAndCloseTag();
				}
				
				s.SkipWhitespace();
				if (bScanEndTag)
				{
					s.m_nTOS++;
					s.m_asTagStack[s.m_nTOS] = "SDG-CAPTION";
					// Ensure(13) covers the 32-bit reads up to unit 10, the 16-bit read at +11 and
					// bIsEndOfName(12) for '<' plus the 12-unit name.
					s.Ensure(13);
					if ( *((UInt16*)(s.m_aw + s.m_dwIdx)) == ('<')
						&& *((UInt16*)(s.m_aw + (s.m_dwIdx + 1))) == ('S')
						&&
						(
						(
						*((UInt32*)(s.m_aw + (s.m_dwIdx + 1))) - 0x00440053u
						|
						*((UInt32*)(s.m_aw + (s.m_dwIdx + 3))) - 0x002D0047u
						|
						*((UInt32*)(s.m_aw + (s.m_dwIdx + 5))) - 0x00410043u
						|
						*((UInt32*)(s.m_aw + (s.m_dwIdx + 7))) - 0x00540050u
						|
						*((UInt32*)(s.m_aw + (s.m_dwIdx + 9))) - 0x004F0049u
						)
						| *((UInt16*)(s.m_aw + (s.m_dwIdx + 11))) - 0x004E
						)
						== 0
						&& s.bIsEndOfName(12))
					{
						s.m_dwIdx += 12;
						
						
						bool _bScanEndTag;
						_this.m_SDG_CAPTION = SDG_CAPTION.FromXml(s, out _bScanEndTag);
						
						//Scan what is left of End-Tag
						if (_bScanEndTag)
						{
							//Check Wether it is a valid End-Element, if not, this must be a sub element which we are not hat so skip it
							s.Ensure(14);
							if (
								(
								(
								*((UInt32*)(s.m_aw + s.m_dwIdx)) - 0x002F003Cu
								|
								*((UInt32*)(s.m_aw + (s.m_dwIdx + 2))) - 0x00440053u
								|
								*((UInt32*)(s.m_aw + (s.m_dwIdx + 4))) - 0x002D0047u
								|
								*((UInt32*)(s.m_aw + (s.m_dwIdx + 6))) - 0x00410043u
								|
								*((UInt32*)(s.m_aw + (s.m_dwIdx + 8))) - 0x00540050u
								|
								*((UInt32*)(s.m_aw + (s.m_dwIdx + 10))) - 0x004F0049u
								)
								| *((UInt16*)(s.m_aw + (s.m_dwIdx + 12))) - 0x004E
								)
								!=
								0
								)
							{
								s.SkipUnknownElements("SDG-CAPTION");
							}
							
							s.m_dwIdx += 13;
							if (*((UInt16*)(s.m_aw + s.m_dwIdx)) == ('>')) {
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
					s.m_nTOS--;
					// Each pass reads at most one child. The loop ends on the first position where
					// neither an SD nor an ASAM-SDG start tag matches.
					while (true)
					{
						// _Item is reset each pass, so a null value after both tries means no
						// known child is at the cursor.
						Object _Item = null;
						s.m_nTOS++;
						s.m_asTagStack[s.m_nTOS] = "SD";
						s.Ensure(4);
						// A single 32-bit read after the '<' covers the two-unit name.
						// bIsEndOfName(3) rejects longer names that begin the same way.
						if ( *((UInt16*)(s.m_aw + s.m_dwIdx)) == ('<')
							&&
							(
							*((UInt32*)(s.m_aw + (s.m_dwIdx + 1))) - 0x00440053u
							)
							== 0
							&& s.bIsEndOfName(3))
						{
							s.m_dwIdx += 3;
							
							if (_Item != null) //Reading member which was already assigned a value
								throw new XmlScanException(Error.ChoiceMemberAlreadyAssigned, "SD");
							
							bool _bScanEndTag;
							_Item = SD.FromXml(s, out _bScanEndTag);
							
							//Scan what is left of End-Tag
							if (_bScanEndTag)
							{
								//Check Wether it is a valid End-Element, if not, this must be a sub element which we are not hat so skip it
								s.Ensure(5);
								if (
									*((UInt32*)(s.m_aw + s.m_dwIdx)) != 0x002F003Cu
									|
									*((UInt32*)(s.m_aw + (s.m_dwIdx + 2))) != 0x00440053u
									)
								{
									s.SkipUnknownElements("SD");
								}
								
								s.m_dwIdx += 4;
								if (*((UInt16*)(s.m_aw + s.m_dwIdx)) == ('>')) {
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
						s.m_nTOS--;
						// A nested group is tried only when SD did not match at this position.
						if (_Item == null)
						{
							s.m_nTOS++;
							s.m_asTagStack[s.m_nTOS] = "ASAM-SDG";
							s.Ensure(10);
							if ( *((UInt16*)(s.m_aw + s.m_dwIdx)) == ('<')
								&& *((UInt16*)(s.m_aw + (s.m_dwIdx + 1))) == ('A')
								&&
								((
								*((UInt32*)(s.m_aw + (s.m_dwIdx + 1))) - 0x00530041u
								|
								*((UInt32*)(s.m_aw + (s.m_dwIdx + 3))) - 0x004D0041u
								|
								*((UInt32*)(s.m_aw + (s.m_dwIdx + 5))) - 0x0053002Du
								|
								*((UInt32*)(s.m_aw + (s.m_dwIdx + 7))) - 0x00470044u
								)
								== 0
								)
								&& s.bIsEndOfName(9))
							{
								s.m_dwIdx += 9;
								
								if (_Item != null) //Reading member which was already assigned a value
									throw new XmlScanException(Error.ChoiceMemberAlreadyAssigned, "ASAM-SDG");
								
								bool _bScanEndTag;
								// Recursive call to this same method for a nested group. Nesting
								// depth is limited only by the input and the tag stack.
								_Item = FromXml(s, out _bScanEndTag);
								
								//Scan what is left of End-Tag
								if (_bScanEndTag)
								{
									//Check Wether it is a valid End-Element, if not, this must be a sub element which we are not hat so skip it
									s.Ensure(11);
									if (
										(*((UInt32*)(s.m_aw + s.m_dwIdx)) - 0x002F003Cu
										|
										*((UInt32*)(s.m_aw + (s.m_dwIdx + 2))) - 0x00530041u
										|
										*((UInt32*)(s.m_aw + (s.m_dwIdx + 4))) - 0x004D0041u
										|
										*((UInt32*)(s.m_aw + (s.m_dwIdx + 6))) - 0x0053002Du
										|
										*((UInt32*)(s.m_aw + (s.m_dwIdx + 8))) - 0x00470044u)
										!=
										0
										)
									{
										s.SkipUnknownElements("ASAM-SDG");
									}
									
									s.m_dwIdx += 10;
									if (*((UInt16*)(s.m_aw + s.m_dwIdx)) == ('>')) {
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
							s.m_nTOS--;
						}
						// Stopping here leaves the cursor on the unmatched element, so the
						// caller's end-tag check can skip it or consume the group's end tag.
						if (_Item == null)
							break;
						
						if (_this.m_Choice == null)
							_this.m_Choice = new List<Object>();
						_this.m_Choice.Add(_Item);
					}
					
					// TrimExcess shrinks the list to its final count once no more items will be
					// added. The list stays null when no children were read.
					if (_this.m_Choice != null)
						_this.m_Choice.TrimExcess();
				}
				return _this;
			}
		}
		#endregion Xml_Serializer
	}
}
namespace MELRELOR
{
	/// <summary>
	/// Container that holds one or more ASAM-SDG groups.
	/// </summary>
	public class ASAM_SDGS
	{
		protected List<ASAM_SDG> m_ASAM_SDG;
		public List<ASAM_SDG> ASAM_SDG { get { return m_ASAM_SDG; } set { m_ASAM_SDG=value; } }
		
		#region Xml_Serializer
		internal void ToXml(XmlStreamWriter sbXml, String sTag)
		{
			int iNeeded = (5 + sTag.Length);
			// A null or empty list is written as a self-closing tag. When read back, that tag
			// yields an object with a null list and no error, because the required-element check
			// runs only when content follows.
			if (m_ASAM_SDG == null || m_ASAM_SDG.Count == 0) {
				sbXml.Ensure((uint)iNeeded);
				sbXml.InternalAppend('<');
				sbXml.InternalAppend(sTag);
				sbXml.InternalAppend('/', '>', '\r', '\n');
				return;
			}
			sbXml.Ensure((uint)iNeeded);
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
			
			if (m_ASAM_SDG != null) {
				foreach (ASAM_SDG _Item in m_ASAM_SDG) {
					if (_Item != null) {
						_Item.ToXml(sbXml, "ASAM-SDG");
					}
				}
			}
			
			sbXml.Ensure((uint)(5 + sTag.Length));
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}
		
		/// <summary>
		/// This parser skips all attributes. When the start tag is not self-closing it requires at
		/// least one ASAM-SDG child and reads consecutive ones until another element or the end tag
		/// appears.
		/// </summary>
		internal static ASAM_SDGS FromXml(XmlScanner s, out bool bScanEndTag)
		{
			unsafe
			{
				ASAM_SDGS _this = new ASAM_SDGS();
				//Close the starting tag
				bScanEndTag = true;
				if (*((UInt16*)(s.m_aw + s.m_dwIdx)) == ('>')) {
					s.m_dwIdx++;
				}
				else
				{
					bScanEndTag = s.bSkipAttributesAndCloseTag();
				}
				
				s.SkipWhitespace();
				if (bScanEndTag)
				{
					s.m_nTOS++;
					// One push covers the whole loop, because every child has the same expected
					// name. It is popped once after the loop.
					s.m_asTagStack[s.m_nTOS] = "ASAM-SDG";
					while (true)
					{
						s.Ensure(10);
						// The loop ends when the next start tag is not an ASAM-SDG. Ensure(10)
						// covers '<', the 9-unit name and the unit that bIsEndOfName(9) checks.
						if (!(
							*((UInt16*)(s.m_aw + s.m_dwIdx)) == ('<')
							&& *((UInt16*)(s.m_aw + (s.m_dwIdx + 1))) == ('A')
							&&
							((
							*((UInt32*)(s.m_aw + (s.m_dwIdx + 1))) - 0x00530041u
							|
							*((UInt32*)(s.m_aw + (s.m_dwIdx + 3))) - 0x004D0041u
							|
							*((UInt32*)(s.m_aw + (s.m_dwIdx + 5))) - 0x0053002Du
							|
							*((UInt32*)(s.m_aw + (s.m_dwIdx + 7))) - 0x00470044u
							)
							== 0
							)
							&& s.bIsEndOfName(9)))
							break;
						s.m_dwIdx += 9;
						
						
						if (_this.m_ASAM_SDG == null)
							_this.m_ASAM_SDG = new List<ASAM_SDG>();
						
						bool _bScanEndTag;
						// The type name is written in full because the ASAM_SDG property of this
						// class, a List, would otherwise bind in place of the type.
						_this.m_ASAM_SDG.Add(MELRELOR.ASAM_SDG.FromXml(s, out _bScanEndTag));
						
						//Scan what is left of End-Tag
						if (_bScanEndTag)
						{
							//Check Wether it is a valid End-Element, if not, this must be a sub element which we are not hat so skip it
							s.Ensure(11);
							if (
								(*((UInt32*)(s.m_aw + s.m_dwIdx)) - 0x002F003Cu
								|
								*((UInt32*)(s.m_aw + (s.m_dwIdx + 2))) - 0x00530041u
								|
								*((UInt32*)(s.m_aw + (s.m_dwIdx + 4))) - 0x004D0041u
								|
								*((UInt32*)(s.m_aw + (s.m_dwIdx + 6))) - 0x0053002Du
								|
								*((UInt32*)(s.m_aw + (s.m_dwIdx + 8))) - 0x00470044u)
								!=
								0
								)
							{
								s.SkipUnknownElements("ASAM-SDG");
							}
							
							s.m_dwIdx += 10;
							if (*((UInt16*)(s.m_aw + s.m_dwIdx)) == ('>')) {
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
					
					// Ending the loop with no item read means the required child was absent, which
					// raises ElementNotOptional.
					if (_this.m_ASAM_SDG != null)
						_this.m_ASAM_SDG.TrimExcess();
					else
						throw new XmlScanException(Error.ElementNotOptional, "ASAM-SDG");
					s.m_nTOS--;
				}
				return _this;
			}
		}
		#endregion Xml_Serializer
	}
}
