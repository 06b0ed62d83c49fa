/*
 * Defines MO_COMPOSITION_T, which derives from MO_COLLECTION_T and adds a composition short name,
 * a base composition, lists of container, composition, interface-element and action references, an
 * external-source flag and an activation condition. It converts all of this, including the
 * inherited attributes and elements, to and from XML by hand. ToXml writes attributes and then
 * child elements in one fixed order. FromXml accepts attributes in any order but checks child
 * elements once each in that same order, so any change to one method needs the matching change in
 * the other. ToXml appends to an XmlStreamWriter after reserving room. FromXml moves an index
 * through the scanner's character buffer and compares names with raw 32-bit reads.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using System;
using System.Runtime.CompilerServices;

namespace MELRELOR
{
	/// <summary>
	/// State is held in protected fields behind plain get/set properties. Fields used below but not
	/// declared here, such as m_ID, m_UUID, m_DDID, m_SHORT_NAME, m_VER and m_CT, are inherited and
	/// go through the same ToXml/FromXml path as the fields declared here.
	/// </summary>
	public class MO_COMPOSITION_T : MO_COLLECTION_T
	{
		/// <summary>
		/// Written as CMP-SHORT-NAME text only when non-null. FromXml leaves it null when the
		/// element is absent, so null and "no element" mean the same thing on both sides.
		/// </summary>
		protected System.String m_CMP_SHORT_NAME;
		/// <summary>
		/// Same presence rule as m_CMP_SHORT_NAME: null omits BASE-COMPOSITION on writing, and an
		/// absent element leaves null on reading.
		/// </summary>
		protected System.String m_BASE_COMPOSITION;
		/// <summary>
		/// FromXml creates this list only on the first CONTAINER element it matches. Input with no
		/// CONTAINER therefore yields null, not an empty list. ToXml writes nothing for either null
		/// or an empty list, so an empty list reads back as null.
		/// </summary>
		protected System.Collections.Generic.List<DDX_REF_T> m_CONTAINER;
		/// <summary>
		/// Items are typed DDX_REF_T, but when read they can be any of the subtypes chosen through
		/// xsi:type in FromXml. The XML element name stays COMPOSITION whatever the item's class.
		/// </summary>
		protected System.Collections.Generic.List<DDX_REF_T> m_COMPOSITION;
		/// <summary>
		/// INPUT, OUTPUT and LOCAL items are parsed only as MO_IF_ELEM_REF_T. FromXml does no
		/// xsi:type dispatch for these three lists, unlike the DDX_REF_T lists.
		/// </summary>
		protected System.Collections.Generic.List<MELRELOR.MO_IF_ELEM_REF_T> m_INPUT;
		protected System.Collections.Generic.List<MELRELOR.MO_IF_ELEM_REF_T> m_OUTPUT;
		protected System.Collections.Generic.List<MELRELOR.MO_IF_ELEM_REF_T> m_LOCAL;
		/// <summary>
		/// The three action lists use the same xsi:type dispatch and lazy creation as CONTAINER and
		/// COMPOSITION.
		/// </summary>
		protected System.Collections.Generic.List<DDX_REF_T> m_IN_ACTION;
		protected System.Collections.Generic.List<DDX_REF_T> m_OUT_ACTION;
		protected System.Collections.Generic.List<DDX_REF_T> m_LOCAL_ACTION;
		/// <summary>
		/// Value of FROM-EXTERNAL-SOURCE. It only counts while m_FROM_EXTERNAL_SOURCESpecified is
		/// true, because false is also the default of an unset bool and could not otherwise be told
		/// apart from "not given".
		/// </summary>
		protected System.Boolean m_FROM_EXTERNAL_SOURCE;
		/// <summary>
		/// Decides whether ToXml writes FROM-EXTERNAL-SOURCE. FromXml sets it when the element is
		/// present, and the FROM_EXTERNAL_SOURCE property setter sets it on every assignment.
		/// </summary>
		protected System.Boolean m_FROM_EXTERNAL_SOURCESpecified;
		/// <summary>
		/// Read as MO_CODE_CONDITIONAL_T or MO_CODE_VARIANT_T, depending on the type name
		/// GetXmlType returns. It stays null when ACTIVATION is absent, and a null value is not
		/// written.
		/// </summary>
		protected MO_CODE_CONDITIONAL_T m_ACTIVATION;

		/// <summary>
		/// These properties return and replace the field references directly. A list obtained
		/// through them is the same instance ToXml iterates, so changes made through it are
		/// serialized.
		/// </summary>
		public System.String CMP_SHORT_NAME { get { return m_CMP_SHORT_NAME; } set { m_CMP_SHORT_NAME = value;  } }
		public System.String BASE_COMPOSITION { get { return m_BASE_COMPOSITION; } set { m_BASE_COMPOSITION = value;  } }
		public System.Collections.Generic.List<DDX_REF_T> CONTAINER { get { return m_CONTAINER; } set { m_CONTAINER = value;  } }
		public System.Collections.Generic.List<DDX_REF_T> COMPOSITION { get { return m_COMPOSITION; } set { m_COMPOSITION = value;  } }
		public System.Collections.Generic.List<MELRELOR.MO_IF_ELEM_REF_T> INPUT { get { return m_INPUT; } set { m_INPUT = value;  } }
		public System.Collections.Generic.List<MELRELOR.MO_IF_ELEM_REF_T> OUTPUT { get { return m_OUTPUT; } set { m_OUTPUT = value;  } }
		public System.Collections.Generic.List<MELRELOR.MO_IF_ELEM_REF_T> LOCAL { get { return m_LOCAL; } set { m_LOCAL = value;  } }
		public System.Collections.Generic.List<DDX_REF_T> IN_ACTION { get { return m_IN_ACTION; } set { m_IN_ACTION = value;  } }
		public System.Collections.Generic.List<DDX_REF_T> OUT_ACTION { get { return m_OUT_ACTION; } set { m_OUT_ACTION = value;  } }
		public System.Collections.Generic.List<DDX_REF_T> LOCAL_ACTION { get { return m_LOCAL_ACTION; } set { m_LOCAL_ACTION = value;  } }
		/// <summary>
		/// Any assignment, even false, marks the value as specified, so the element is then written
		/// as false rather than left out. To suppress it again, clear FROM_EXTERNAL_SOURCESpecified
		/// after assigning.
		/// </summary>
		public System.Boolean FROM_EXTERNAL_SOURCE { get { return m_FROM_EXTERNAL_SOURCE; } set { m_FROM_EXTERNAL_SOURCE = value; m_FROM_EXTERNAL_SOURCESpecified = true; } }
		/// <summary>
		/// Setting this to true without ever assigning FROM_EXTERNAL_SOURCE writes the field's
		/// current value, which is false for a freshly constructed object.
		/// </summary>
		public System.Boolean FROM_EXTERNAL_SOURCESpecified { get { return m_FROM_EXTERNAL_SOURCESpecified; } set { m_FROM_EXTERNAL_SOURCESpecified = value;  } }
		public MO_CODE_CONDITIONAL_T ACTIVATION { get { return m_ACTIVATION; } set { m_ACTIVATION = value;  } }

		// Serialize to XML using low level methods that are much faster than reflection.
		// It is able to serialize all padding whitespace - everything that must round trip.

		internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, 
									System.String sTag,
									System.String sType)
		{
			// Ensure that the string builder has enough room for this structure -- presumed to be slightly larger 
			// than the minimum required to serialize in order to eliminate reallocs.

			uint dwNeed = (uint)5			// openning <
						+ (uint)sTag.Length	// tag name
						+ 8					// tag closing 
						+ 30				// xsi:type
						+ 9					// DDID="uint64"
						+ 30				// DDVID="uint64"
						+ 8					// UUID="
						+ (uint)((null != m_UUID) ? (m_UUID.Length * 8) : 0) 
						+ 6					// closing "
						+ 6					// ID="
						+ (uint)((null != m_ID) ? (m_ID.Length * 8) : 0)
						+ (uint)16			// padding to ensure we have enough space for any little text closing this object
						+ (uint)12;			// safety margin used by various function calls
						
			// The reserve covers the start tag and its attributes: fixed counts per attribute plus
			// eight output characters for each UUID and ID character. Example: tag COMPOSITION (11
			// characters), no UUID and a 10-character ID gives 5+11+8+30+9+30+8+0+6+6+80+16+12 =
			// 221. Child elements are written later through Append and the children's own ToXml
			// calls.
			sbXml.Ensure(dwNeed);
			// The element name comes from the caller's sTag, not from this class. The same object
			// can therefore be written under CONTAINER, COMPOSITION or any other name its parent
			// chooses.
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			{	// added as value of attribute xsi:type="..."
				// xsi:type is added only when the caller's declared type differs from this class's
				// own name. This is the case when the parent slot is declared as a base type but
				// holds a MO_COMPOSITION_T, and it lets a reader of that slot pick this class from
				// the attribute.
				if(sType != "MO_COMPOSITION_T")
					sbXml.InternalAppend(" xsi:type=" + '"' + "MO_COMPOSITION_T" + '"');
			}
			// DDID and DDVID are value types, so their Specified flags decide whether they appear.
			// FromXml sets these flags only when it reads the matching attribute.
			if(m_DDIDSpecified)
			{
				sbXml.InternalAppend(" DDID=\"");
				// Numbers are appended as they are. String values such as UUID and ID go through
				// EncodeAppend instead.
				sbXml.InternalAppend(m_DDID);
				sbXml.InternalAppend('"');
			}
			if(m_DDVIDSpecified)
			{
				sbXml.InternalAppend(" DDVID=\"");
				sbXml.InternalAppend(m_DDVID);
				sbXml.InternalAppend('"');
			}
			// UUID is optional and omitted when null. ID, written just after, has no such check,
			// matching FromXml, which throws MissingAttributeInClass for a start tag without ID.
			if(null != m_UUID)
			{
				sbXml.InternalAppend(" UUID=\"");
				sbXml.EncodeAppend(m_UUID);
				sbXml.InternalAppend('"');
			}
			sbXml.InternalAppend(" ID=\"");
			sbXml.EncodeAppend(m_ID);
			sbXml.InternalAppend('"');
			// The start tag always ends with '>' and CR LF. This method never produces a
			// self-closing '/>' form, even when no child element follows.
			sbXml.InternalAppend('>', '\r', '\n');
			// Inherited elements come first, in the same order FromXml checks them. Because
			// FromXml looks for each child name only once, at one point in the sequence, moving a
			// block here means the element is no longer picked up on reading.
			if(null != m_SHORT_NAME)
				m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
			// Null entries inside a repeated list are skipped, so the number of LONG-NAME elements
			// written can be smaller than the list's Count. The same holds for every list loop
			// below.
			if(null != m_LONG_NAME)
				foreach (LONG_NAME e in m_LONG_NAME)
					if(null != e)
						e.ToXml(sbXml, "LONG-NAME");
			if(null != m_DESC)
				foreach (DESC e in m_DESC)
					if(null != e)
						e.ToXml(sbXml, "DESC");
			// FromXml treats STA as required and throws ElementNotOptional when it is absent. A
			// composition must have m_STA set to be read back by this class, and likewise
			// m_SHORT_NAME above.
			if(null != m_STA)
				m_STA.ToXml(sbXml, "STA", "DDX_REF_T");
			// VER and REV are ints written unconditionally, zero included. FromXml requires both,
			// so every element written here carries them.
			sbXml.Append("<VER>");
			sbXml.Append(m_VER);
			sbXml.Append("</VER>\r\n");
			sbXml.Append("<REV>");
			// Append is used for everything after the start tag, while the start and end tags
			// themselves are built with InternalAppend after an explicit Ensure.
			sbXml.Append(m_REV);
			sbXml.Append("</REV>\r\n");
			// CBY and UBY are optional on both sides. Null simply omits the element, and FromXml
			// accepts their absence.
			if(null != m_CBY)
				m_CBY.ToXml(sbXml, "CBY", "DDX_REF_T");
			// CTM and UTM are handled as free text: written through EncodeAppend and read back
			// with GetString, with no date parsing in this class.
			if(null != m_CTM)
			{
				sbXml.Append("<CTM>");
				sbXml.EncodeAppend(m_CTM);
				sbXml.Append("</CTM>\r\n");
			}
			if(null != m_UBY)
				m_UBY.ToXml(sbXml, "UBY", "DDX_REF_T");
			if(null != m_UTM)
			{
				sbXml.Append("<UTM>");
				sbXml.EncodeAppend(m_UTM);
				sbXml.Append("</UTM>\r\n");
			}
			// The element name PRE_STA is spelled with an underscore, and FromXml matches that
			// exact spelling, so the two sides must be kept in step if it changes.
			if(null != m_PRE_STA)
				m_PRE_STA.ToXml(sbXml, "PRE_STA", "DDX_REF_T");
			// REM entries are written as DDX_ML_STRING_T without a declared type argument. FromXml
			// reads them only as DDX_ML_STRING_T.
			if(null != m_REM)
				foreach (DDX_ML_STRING_T e in m_REM)
					if(null != e)
						e.ToXml(sbXml, "REM");
			// ASAM-SDGS is a single optional child, written only when present.
			if(null != m_ASAM_SDGS)
				m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
			// Each CT entry is written with MO_CT_T as its declared type, matching FromXml, which
			// parses CT children only with MO_CT_T.FromXml.
			if(null != m_CT)
				foreach (MO_CT_T e in m_CT)
					if(null != e)
						e.ToXml(sbXml, "CT", "MO_CT_T");
			// VAR, unlike VER and REV, is written only when flagged. FromXml sets m_VARSpecified
			// when it reads a VAR, so a VAR of 0 survives a round trip while an absent VAR stays
			// absent.
			if(m_VARSpecified)
			{
				sbXml.Append("<VAR>");
				sbXml.Append(m_VAR);
				sbXml.Append("</VAR>\r\n");
			}
			// LINE, LEVEL and REQUESTOR are optional strings with the same null-means-absent rule.
			if(null != m_LINE)
			{
				sbXml.Append("<LINE>");
				sbXml.EncodeAppend(m_LINE);
				sbXml.Append("</LINE>\r\n");
			}
			if(null != m_LEVEL)
			{
				sbXml.Append("<LEVEL>");
				sbXml.EncodeAppend(m_LEVEL);
				sbXml.Append("</LEVEL>\r\n");
			}
			if(null != m_REQUESTOR)
			{
				sbXml.Append("<REQUESTOR>");
				sbXml.EncodeAppend(m_REQUESTOR);
				sbXml.Append("</REQUESTOR>\r\n");
			}
			// Each CHANGE-REQUEST item is written with DDX_REF_T as its declared type, so a
			// subtype item can carry an xsi:type that FromXml's dispatch uses to choose the parser
			// again.
			if(null != m_CHANGE_REQUEST)
				foreach (DDX_REF_T e in m_CHANGE_REQUEST)
					if(null != e)
						e.ToXml(sbXml, "CHANGE-REQUEST", "DDX_REF_T");
			// From here on the elements belong to this class. They follow every inherited element,
			// in the order FromXml's remaining blocks expect.
			if(null != m_CMP_SHORT_NAME)
			{
				sbXml.Append("<CMP-SHORT-NAME>");
				sbXml.EncodeAppend(m_CMP_SHORT_NAME);
				sbXml.Append("</CMP-SHORT-NAME>\r\n");
			}
			if(null != m_BASE_COMPOSITION)
			{
				sbXml.Append("<BASE-COMPOSITION>");
				sbXml.EncodeAppend(m_BASE_COMPOSITION);
				sbXml.Append("</BASE-COMPOSITION>\r\n");
			}
			// CONTAINER and COMPOSITION items are written under the list's element name with
			// declared type DDX_REF_T, whatever their actual class.
			if(null != m_CONTAINER)
				foreach (DDX_REF_T e in m_CONTAINER)
					if(null != e)
						e.ToXml(sbXml, "CONTAINER", "DDX_REF_T");
			if(null != m_COMPOSITION)
				foreach (DDX_REF_T e in m_COMPOSITION)
					if(null != e)
						e.ToXml(sbXml, "COMPOSITION", "DDX_REF_T");
			// The declared type for INPUT, OUTPUT and LOCAL uses the hyphenated XML spelling
			// MO_IF-ELEM-REF_T, while the C# class name uses underscores. The strings compared in
			// FromXml use the hyphenated form as well.
			if(null != m_INPUT)
				foreach (MO_IF_ELEM_REF_T e in m_INPUT)
					if(null != e)
						e.ToXml(sbXml, "INPUT", "MO_IF-ELEM-REF_T");
			if(null != m_OUTPUT)
				foreach (MO_IF_ELEM_REF_T e in m_OUTPUT)
					if(null != e)
						e.ToXml(sbXml, "OUTPUT", "MO_IF-ELEM-REF_T");
			if(null != m_LOCAL)
				foreach (MO_IF_ELEM_REF_T e in m_LOCAL)
					if(null != e)
						e.ToXml(sbXml, "LOCAL", "MO_IF-ELEM-REF_T");
			// The three action lists share the write pattern of CONTAINER, each under its own
			// element name.
			if(null != m_IN_ACTION)
				foreach (DDX_REF_T e in m_IN_ACTION)
					if(null != e)
						e.ToXml(sbXml, "IN-ACTION", "DDX_REF_T");
			if(null != m_OUT_ACTION)
				foreach (DDX_REF_T e in m_OUT_ACTION)
					if(null != e)
						e.ToXml(sbXml, "OUT-ACTION", "DDX_REF_T");
			if(null != m_LOCAL_ACTION)
				foreach (DDX_REF_T e in m_LOCAL_ACTION)
					if(null != e)
						e.ToXml(sbXml, "LOCAL-ACTION", "DDX_REF_T");
			// Written only when the Specified flag is set, so a plain false field with no flag
			// produces no element.
			if(m_FROM_EXTERNAL_SOURCESpecified)
			{
				sbXml.Append("<FROM-EXTERNAL-SOURCE>");
				// The lowercase words true and false are the lexical forms of xsd:boolean.
				sbXml.Append((m_FROM_EXTERNAL_SOURCE) ? "true" : "false");
				sbXml.Append("</FROM-EXTERNAL-SOURCE>\r\n");
			}
			// ACTIVATION is declared as MO_CODE-CONDITIONAL_T, so an MO_CODE_VARIANT_T value can
			// be told apart on reading, where FromXml accepts exactly these two type names.
			if(null != m_ACTIVATION)
				m_ACTIVATION.ToXml(sbXml, "ACTIVATION", "MO_CODE-CONDITIONAL_T");
			
			// Add the closing tag.  Ensure first. Though this is the flat method, it still has the
			// children appended and a token tail. So we still need to do the ensure typically.
			
			sbXml.Ensure((uint)(5 + sTag.Length));
			// The closing tag repeats the caller's sTag, so start and end names always match. The
			// 5 reserved characters cover '<', '/', '>', CR and LF, for example 5 + 11 = 16 for
			// COMPOSITION.
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}
	
		/// <summary>
		/// Builds a new MO_COMPOSITION_T from a scanner positioned just past the element name of
		/// its start tag, the same position this method hands to each child parser after skipping
		/// '&lt;' and the child's name. It reads attributes, then child elements in fixed order,
		/// and returns with the scanner where the parent compares the closing tag. bScanEndTag
		/// tells the caller whether a closing tag still has to be consumed. The method is unsafe
		/// because names are compared through uint pointers into the scanner's char buffer m_aw.
		/// </summary>
		unsafe internal static MO_COMPOSITION_T FromXml(XmlHelper.XmlScanner s,
														out bool bScanEndTag)
		{
			// Fields for absent optional elements keep their defaults: null for references and
			// lists, false for flags, 0 for numbers.
			MO_COMPOSITION_T t = new MO_COMPOSITION_T();

			// Get the attributes

			bool bHaveDDID = false;
			// One flag per known attribute catches a repeat of the same attribute in one start
			// tag, which throws AttributeAlreadyDefined. bHaveID also drives the
			// required-attribute check after the loop.
			bool bHaveDDVID = false;
			bool bHaveUUID = false;
			bool bHaveID = false;
			
			// Each pass handles one attribute. A known attribute is parsed in place and the loop
			// continues. A '>' or '/>' ends the loop, and anything else is skipped. Attributes may
			// therefore come in any order, and unknown ones do not stop parsing.
			while(true)
			{
				s.SkipWhitespace();
				// Six characters is the longest prefix compared in this loop: DDVID followed by
				// '='. They are requested here, before any of the raw reads below.
				s.Ensure(6);

				////////////////// DDID

				s.m_sCurAttr = "DDID";
				// A first-character test rejects most attributes quickly. Then two uint reads,
				// each covering two UTF-16 characters, and one single-character test are XORed
				// with the expected values and ORed together. The sum is zero only when all five
				// characters match, the name and '='. Requiring '=' at offset 4 keeps DDVID from
				// being taken as DDID.
				if(('D' == s.m_aw[s.m_dwIdx])
				&& (0 == (
				           (*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x00440044) 
				         | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00440049) 
				         | (s.m_aw[s.m_dwIdx+4] ^ '=')
				        )
				  )
				)
				{
					// Skips the four letters and '=' (4 + 1 = 5 characters), leaving the scanner
					// at the quoted value for GetAttrUInt64.
					s.m_dwIdx += 5;
					if(bHaveDDID)
						throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DDID");
					t.m_DDID = s.GetAttrUInt64();
					// Setting this flag is what makes ToXml write DDID back out. Without it, the
					// parsed value would be kept but never serialized.
					t.m_DDIDSpecified = true;
					bHaveDDID = true;
					continue;
				}

				////////////////// DDVID

				s.m_sCurAttr = "DDVID";
				// Three uint reads compare six characters, the five letters and '='. A DDID
				// attribute fails this test at the fifth character, and it has already been
				// consumed above in any case.
				if(('D' == s.m_aw[s.m_dwIdx])
				&& (0 == (
				           (*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x00440044)
				         | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00490056)
				         | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x003D0044)
				        )
				  )
				)
				{
					// Five letters plus '=' gives the 6-character advance to the quoted value.
					s.m_dwIdx += 6;
					if(bHaveDDVID)
						throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "DDVID");
					// As with DDID, the Specified flag set next is what makes ToXml include DDVID.
					t.m_DDVID = s.GetAttrUInt64();
					t.m_DDVIDSpecified = true;
					bHaveDDVID = true;
					continue;
				}

				////////////////// UUID

				s.m_sCurAttr = "UUID";
				// Same structure as the DDID test, with a different first character, so each
				// attribute costs only one character comparison in the tests it does not match.
				if(('U' == s.m_aw[s.m_dwIdx])
				&& (0 == (
				          (*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x00550055)
				        | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00440049)
				        | (s.m_aw[s.m_dwIdx+4] ^ '=')
				        )
				  )
				)
				{
					s.m_dwIdx += 5;
					if(bHaveUUID)
						throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "UUID");
					// UUID keeps the raw attribute string as returned by GetAttrString. No format
					// check is made here.
					t.m_UUID = s.GetAttrString();
					bHaveUUID = true;
					continue;
				}

				////////////////// ID

				s.m_sCurAttr = "ID";
				// ID needs one uint read for its two letters, plus '=' at offset 2. That '=' test
				// keeps a longer attribute name beginning with the same two letters from matching.
				if((*(uint*)(s.m_aw + s.m_dwIdx) == 0x00440049)
				&& ('=' == s.m_aw[s.m_dwIdx+2])
				)
				{
					// Two letters plus '=' gives the 3-character advance.
					s.m_dwIdx += 3;
					if(bHaveID)	// .. (we already parsed this attribute value
						throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, "ID");
					t.m_ID = s.GetAttrString();
					bHaveID = true;
					continue;
				}

				// Terminator, tags or unknown attribute should break out everything

				if(('>' == s.m_aw[s.m_dwIdx]) || (('/' == s.m_aw[s.m_dwIdx]) && ('>' == s.m_aw[s.m_dwIdx+1])))
					break;

				// Any attribute not recognized above is passed over. After the loop, a start tag
				// without ID throws MissingAttributeInClass with the class name; ID is the only
				// attribute this method requires.
				s.SkipAttribute();
			}

			// Clear current Attribute name (for exceptions) 

			s.m_sCurAttr = null; 

			// Ensure that all required attribute were found.

			if(!bHaveID)
				throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "MO_COMPOSITION_T");

			// Consume trailing '>'

			bScanEndTag = true;
			// bScanEndTag starts true and stays true when the start tag ends with '>', which is
			// consumed here. Otherwise the loop stopped at '/>', and bCloseTag's result decides
			// both the flag returned to the caller and whether any children are scanned below.
			if ('>' == s.m_aw[s.m_dwIdx])
				++s.m_dwIdx;
			else
				bScanEndTag = s.bCloseTag();

			// Skip any trailing whitespace

			s.SkipWhitespace();

			// Now process all children nodes ...

			if(bScanEndTag)
			{
				// Parse child node ...

				/////// Check for SHORT_NAME

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";

				// Each child name is checked once, in the order ToXml writes it. Every block
				// pushes its element name onto m_asTagStack at m_nTOS before looking and pops it
				// afterwards, so the depth is balanced between blocks. SHORT-NAME is required.
				// Ensure(12) covers '<', the 10-character name and the character after it.
				s.Ensure(12);
				// This pattern is used for every opening tag. It checks '<' at offset 0 and a
				// quick test of one name character, then compares the full name two characters per
				// uint at offsets 1, 3, 5, 7 and 9, and finally calls bIsEndOfName at the offset
				// just past the name (1 + 10 = 11).
				if((s.m_aw[s.m_dwIdx] == '<') 
				&& (s.m_aw[s.m_dwIdx+3] == 'O')
				&& (0 == (
						  (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x00480053)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x0052004F)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x002D0054)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ 0x0041004E)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ 0x0045004D)
					    )
				  )
				&& s.bIsEndOfName(11)
				)
				{
					// Advances only past '<' and the name. The child's own FromXml reads its
					// attributes and the rest of its start tag.
					s.m_dwIdx += 11;

					bool bHaveChildTagClose;
					// The child reports through bHaveChildTagClose whether its closing tag still
					// follows, in the same way this method reports through bScanEndTag.
					t.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bHaveChildTagClose);
					if(bHaveChildTagClose)
					{
						// The expected text '</SHORT-NAME' is 2 + 10 = 12 characters, and
						// Ensure(13) leaves room for the '>' after it. On a mismatch,
						// SkipUnknownElements is called with the name before the index moves on.
						s.Ensure(13);
						if(((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C)
						 | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00480053)
						 | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x0052004F)
						 | (*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x002D0054)
						 | (*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ 0x0041004E)
						 | (*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ 0x0045004D)) != 0)
							s.SkipUnknownElements("SHORT-NAME");
						// Moving by 12 passes '</' and the name. An adjacent '>' is consumed
						// directly; otherwise CloseTag deals with the rest of the end tag.
						s.m_dwIdx += 12;	// </SHORT-NAME>
						if ('>' == s.m_aw[s.m_dwIdx])
							++s.m_dwIdx;
						else
							s.CloseTag();
						s.SkipWhitespace();
					}
					else
					{
						// A child that closed itself leaves only whitespace to skip before the
						// next sibling.
						s.SkipWhitespace();
					}
				}
				else
				{
					// SHORT-NAME is mandatory at this exact position. If the first child is
					// anything else, ElementNotOptional is thrown, even if a SHORT-NAME appears
					// later.
					throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "SHORT-NAME");
				}
				s.m_nTOS--;

				/////// Check for LONG_NAME

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
				// This is a repeated element. The loop keeps matching LONG-NAME at the current
				// position and stops at the first other tag, so all LONG-NAME entries must be
				// contiguous. Ensure(11) covers '<', the 9-character name and one more character.
				while(true)
				{
					s.Ensure(11);
					if((s.m_aw[s.m_dwIdx] == '<') 
					&& (s.m_aw[s.m_dwIdx+3] == 'N')
					&& (0 == (
							  (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x004F004C)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x0047004E)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x004E002D)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ 0x004D0041)
							| (s.m_aw[s.m_dwIdx+9] ^ 'E')
						    )
					  )
					&& s.bIsEndOfName(10)
					)
					{
						s.m_dwIdx += 10;

						// The list is created only on the first match, so zero LONG-NAME elements
						// leave m_LONG_NAME null.
						if(null == t.m_LONG_NAME) t.m_LONG_NAME = new List<LONG_NAME>();
						bool bHaveChildTagClose;
						t.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bHaveChildTagClose));
						if(bHaveChildTagClose)
						{
							// '</LONG-NAME' is 2 + 9 = 11 characters, and Ensure(12) adds one for
							// '>'.
							s.Ensure(12);
							if(   ((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C) 
								| (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x004F004C)
								| (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x0047004E)
								| (*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x004E002D)
								| (*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ 0x004D0041)
								| (s.m_aw[s.m_dwIdx+10] ^ 'E')
								)
							 != 0)
								s.SkipUnknownElements("LONG-NAME");
							s.m_dwIdx += 11;	// </LONG-NAME>
							if ('>' == s.m_aw[s.m_dwIdx])
								++s.m_dwIdx;
							else
								s.CloseTag();
							s.SkipWhitespace();
						}
						else
						{
							s.SkipWhitespace();
						}
					}
					else
					{
						break;
					}
				}
				// Prune excess memory that we didn't need because we didn't know the exact size in advance.
				if(null != t.m_LONG_NAME) t.m_LONG_NAME.TrimExcess();
				s.m_nTOS--;

				/////// Check for DESC

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "DESC";
				// DESC has four letters. Two uint reads at offsets 1 and 3 cover them, and
				// bIsEndOfName(5) looks at the character just past them.
				while(true)
				{
					s.Ensure(6);
					if((s.m_aw[s.m_dwIdx] == '<') 
					&& (s.m_aw[s.m_dwIdx+3] == 'S')
					&& (0 == (
							 (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x00450044)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x00430053)
							)
						)
					&& s.bIsEndOfName(5)
					)
					{
						s.m_dwIdx += 5;

						if(null == t.m_DESC) t.m_DESC = new List<MELRELOR.DESC>();
						bool bHaveChildTagClose;
						t.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bHaveChildTagClose));
						if(bHaveChildTagClose)
						{
							s.Ensure(7);
							if(   ((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C) 
								| (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00450044)
								| (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x00430053)
								)
							 != 0)
								s.SkipUnknownElements("DESC");
							// '</DESC' is 2 + 4 = 6 characters, the same advance as in the comment
							// beside it.
							s.m_dwIdx += 6;	// </DESC>
							if ('>' == s.m_aw[s.m_dwIdx])
								++s.m_dwIdx;
							else
								s.CloseTag();
							s.SkipWhitespace();
						}
						else
						{
							s.SkipWhitespace();
						}
					}
					else
					{
						break;
					}
				}
				// Prune excess memory that we didn't need because we didn't know the exact size in advance.
				if(null != t.m_DESC) t.m_DESC.TrimExcess();
				s.m_nTOS--;

				/////// Check for STA

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "STA";

				// STA is required. Ensure(5) covers '<', three letters and the character after
				// them.
				s.Ensure(5);
				if((s.m_aw[s.m_dwIdx] == '<') 
				&& (s.m_aw[s.m_dwIdx+3] == 'A')
				&& (0 == (
						 (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x00540053)
						| (s.m_aw[s.m_dwIdx+3] ^ 'A')
				    )
				)
				&& s.bIsEndOfName(4)
				)
				{
					s.m_dwIdx += 4;

					// Starts as true. If the type name returned below matches none of the
					// branches, no parser runs, m_STA stays null, and the scanner still goes on to
					// the closing-tag check.
					bool bHaveChildTagClose = true;
					// GetXmlType is given DDX_REF_T as the declared type and the type list
					// TypeArrays.aTypesDDX_REF_T. The name it returns, in hyphenated XML spelling,
					// selects which class's FromXml parses this element. This block accepts 13
					// type names.
					string s_ChildValueType_STA = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					if(s_ChildValueType_STA == "DDX_REF_T")
						t.m_STA = DDX_REF_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_STA == "MO_CT_T")
						t.m_STA = MO_CT_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_STA == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
						t.m_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_STA == "MO_ACTION-MEMBER-T")
						t.m_STA = MO_ACTION_MEMBER_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_STA == "MO_CNT-ELEM-REF_T")
						t.m_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_STA == "MO_CIP-CONFIGURATION_T")
						t.m_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_STA == "MO_CONFIGURATION-BASE-VALUE_T")
						t.m_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_STA == "MO_DATA-VARIANT-CONFIG_T")
						t.m_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_STA == "MO_DATA-VARIANT_T")
						t.m_STA = MO_DATA_VARIANT_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_STA == "MO_CRITERION-VALUE_T")
						t.m_STA = MO_CRITERION_VALUE_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_STA == "MO_ENUM-TYPE-REF_T")
						t.m_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_STA == "CONNECTION-POINT-REF_T")
						t.m_STA = CONNECTION_POINT_REF_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_STA == "RASTER-SETUP_T")
						t.m_STA = RASTER_SETUP_T.FromXml(s, out bHaveChildTagClose);
					// '</STA' is 5 characters. Ensure(6) adds room for '>', and a mismatch goes
					// through SkipUnknownElements before the 5-character advance.
					if(bHaveChildTagClose)
					{
						s.Ensure(6);
						if(((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C) 
						 | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00540053)
						 | (s.m_aw[s.m_dwIdx+4] ^ 'A')) != 0)
							s.SkipUnknownElements("STA");
						s.m_dwIdx += 5;	// </STA>
						if ('>' == s.m_aw[s.m_dwIdx])
							++s.m_dwIdx;
						else
							s.CloseTag();
						s.SkipWhitespace();
					}
					else
					{
						s.SkipWhitespace();
					}
				}
				else
				{
					// STA is mandatory, so its absence at this position stops parsing with
					// ElementNotOptional.
					throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "STA");
				}
				s.m_nTOS--;

				/////// Check for VER

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "VER";

				// VER is required and holds only an integer. SkipAttributes passes over any
				// attributes, then GetInt32 reads the text content, and '</VER' (5 characters) is
				// compared next.
				s.Ensure(5);
				if((s.m_aw[s.m_dwIdx] == '<') 
				&& (s.m_aw[s.m_dwIdx+3] == 'R')
				&& (0 == (
						 (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x00450056)
						| (s.m_aw[s.m_dwIdx+3] ^ 'R')
				    )
				)
				&& s.bIsEndOfName(4)
				)
				{
					s.m_dwIdx += 4;

					s.SkipAttributes();
					// No Specified flag is set, because ToXml writes VER unconditionally.
					t.m_VER = s.GetInt32();

					// Ensure(6) covers the 5 characters of '</VER' plus the '>'.
					s.Ensure(6);
					if(((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C) 
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00450056)
					 | (s.m_aw[s.m_dwIdx+4] ^ 'R')) != 0)
						s.SkipUnknownElements("VER");
					s.m_dwIdx += 5;	// </VER>
					if ('>' == s.m_aw[s.m_dwIdx])
						++s.m_dwIdx;
					else
						s.CloseTag();
					s.SkipWhitespace();
				}
				else
				{
					// A composition without VER at this position is rejected with
					// ElementNotOptional.
					throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "VER");
				}
				s.m_nTOS--;

				/////// Check for REV

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "REV";

				// REV follows the VER pattern exactly: required, integer text content, and a
				// 5-character closing prefix.
				s.Ensure(5);
				if((s.m_aw[s.m_dwIdx] == '<') 
				&& (s.m_aw[s.m_dwIdx+3] == 'V')
				&& (0 == (
						 (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x00450052)
						| (s.m_aw[s.m_dwIdx+3] ^ 'V')
				    )
				)
				&& s.bIsEndOfName(4)
				)
				{
					s.m_dwIdx += 4;

					s.SkipAttributes();
					t.m_REV = s.GetInt32();

					s.Ensure(6);
					if(((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C) 
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00450052)
					 | (s.m_aw[s.m_dwIdx+4] ^ 'V')) != 0)
						s.SkipUnknownElements("REV");
					s.m_dwIdx += 5;	// </REV>
					if ('>' == s.m_aw[s.m_dwIdx])
						++s.m_dwIdx;
					else
						s.CloseTag();
					s.SkipWhitespace();
				}
				else
				{
					// REV is mandatory, just as VER is.
					throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "REV");
				}
				s.m_nTOS--;

				/////// Check for CBY

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "CBY";

				// Unlike STA, an absent CBY throws nothing. The block just pops its name and the
				// next check runs at the same position.
				s.Ensure(5);
				if((s.m_aw[s.m_dwIdx] == '<') 
				&& (s.m_aw[s.m_dwIdx+3] == 'Y')
				&& (0 == (
						 (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x00420043)
						| (s.m_aw[s.m_dwIdx+3] ^ 'Y')
				    )
				)
				&& s.bIsEndOfName(4)
				)
				{
					s.m_dwIdx += 4;

					bool bHaveChildTagClose = true;
					// Same 13-name dispatch as STA. An unknown type name leaves m_CBY null.
					string s_ChildValueType_CBY = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					if(s_ChildValueType_CBY == "DDX_REF_T")
						t.m_CBY = DDX_REF_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_CBY == "MO_CT_T")
						t.m_CBY = MO_CT_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_CBY == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
						t.m_CBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_CBY == "MO_ACTION-MEMBER-T")
						t.m_CBY = MO_ACTION_MEMBER_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_CBY == "MO_CNT-ELEM-REF_T")
						t.m_CBY = MO_CNT_ELEM_REF_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_CBY == "MO_CIP-CONFIGURATION_T")
						t.m_CBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_CBY == "MO_CONFIGURATION-BASE-VALUE_T")
						t.m_CBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_CBY == "MO_DATA-VARIANT-CONFIG_T")
						t.m_CBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_CBY == "MO_DATA-VARIANT_T")
						t.m_CBY = MO_DATA_VARIANT_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_CBY == "MO_CRITERION-VALUE_T")
						t.m_CBY = MO_CRITERION_VALUE_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_CBY == "MO_ENUM-TYPE-REF_T")
						t.m_CBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_CBY == "CONNECTION-POINT-REF_T")
						t.m_CBY = CONNECTION_POINT_REF_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_CBY == "RASTER-SETUP_T")
						t.m_CBY = RASTER_SETUP_T.FromXml(s, out bHaveChildTagClose);
					if(bHaveChildTagClose)
					{
						s.Ensure(6);
						if(((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C) 
						 | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00420043)
						 | (s.m_aw[s.m_dwIdx+4] ^ 'Y')) != 0)
							s.SkipUnknownElements("CBY");
						s.m_dwIdx += 5;	// </CBY>
						if ('>' == s.m_aw[s.m_dwIdx])
							++s.m_dwIdx;
						else
							s.CloseTag();
						s.SkipWhitespace();
					}
					else
					{
						s.SkipWhitespace();
					}
				}
				s.m_nTOS--;

				/////// Check for CTM

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "CTM";

				// CTM is optional text. When it is absent the scanner does not move, and the UBY
				// check sees the same position.
				s.Ensure(5);
				if((s.m_aw[s.m_dwIdx] == '<') 
				&& (s.m_aw[s.m_dwIdx+3] == 'M')
				&& (0 == (
						 (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x00540043)
						| (s.m_aw[s.m_dwIdx+3] ^ 'M')
				    )
				)
				&& s.bIsEndOfName(4)
				)
				{
					s.m_dwIdx += 4;

					s.SkipAttributes();
					// GetString reads the text content; the closing '</CTM' is checked after it.
					t.m_CTM = s.GetString();

					s.Ensure(6);
					if(((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C) 
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00540043)
					 | (s.m_aw[s.m_dwIdx+4] ^ 'M')) != 0)
						s.SkipUnknownElements("CTM");
					s.m_dwIdx += 5;	// </CTM>
					if ('>' == s.m_aw[s.m_dwIdx])
						++s.m_dwIdx;
					else
						s.CloseTag();
					s.SkipWhitespace();
				}
				s.m_nTOS--;

				/////// Check for UBY

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "UBY";

				// UBY follows the CBY pattern: an optional reference with the same xsi:type
				// dispatch.
				s.Ensure(5);
				if((s.m_aw[s.m_dwIdx] == '<') 
				&& (s.m_aw[s.m_dwIdx+3] == 'Y')
				&& (0 == (
						 (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x00420055)
						| (s.m_aw[s.m_dwIdx+3] ^ 'Y')
				    )
				)
				&& s.bIsEndOfName(4)
				)
				{
					s.m_dwIdx += 4;

					bool bHaveChildTagClose = true;
					string s_ChildValueType_UBY = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					if(s_ChildValueType_UBY == "DDX_REF_T")
						t.m_UBY = DDX_REF_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_UBY == "MO_CT_T")
						t.m_UBY = MO_CT_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_UBY == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
						t.m_UBY = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_UBY == "MO_ACTION-MEMBER-T")
						t.m_UBY = MO_ACTION_MEMBER_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_UBY == "MO_CNT-ELEM-REF_T")
						t.m_UBY = MO_CNT_ELEM_REF_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_UBY == "MO_CIP-CONFIGURATION_T")
						t.m_UBY = MO_CIP_CONFIGURATION_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_UBY == "MO_CONFIGURATION-BASE-VALUE_T")
						t.m_UBY = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_UBY == "MO_DATA-VARIANT-CONFIG_T")
						t.m_UBY = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_UBY == "MO_DATA-VARIANT_T")
						t.m_UBY = MO_DATA_VARIANT_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_UBY == "MO_CRITERION-VALUE_T")
						t.m_UBY = MO_CRITERION_VALUE_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_UBY == "MO_ENUM-TYPE-REF_T")
						t.m_UBY = MO_ENUM_TYPE_REF_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_UBY == "CONNECTION-POINT-REF_T")
						t.m_UBY = CONNECTION_POINT_REF_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_UBY == "RASTER-SETUP_T")
						t.m_UBY = RASTER_SETUP_T.FromXml(s, out bHaveChildTagClose);
					if(bHaveChildTagClose)
					{
						s.Ensure(6);
						if(((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C) 
						 | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00420055)
						 | (s.m_aw[s.m_dwIdx+4] ^ 'Y')) != 0)
							s.SkipUnknownElements("UBY");
						s.m_dwIdx += 5;	// </UBY>
						if ('>' == s.m_aw[s.m_dwIdx])
							++s.m_dwIdx;
						else
							s.CloseTag();
						s.SkipWhitespace();
					}
					else
					{
						s.SkipWhitespace();
					}
				}
				s.m_nTOS--;

				/////// Check for UTM

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "UTM";

				// UTM follows the CTM pattern: optional text read with GetString.
				s.Ensure(5);
				if((s.m_aw[s.m_dwIdx] == '<') 
				&& (s.m_aw[s.m_dwIdx+3] == 'M')
				&& (0 == (
						 (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x00540055)
						| (s.m_aw[s.m_dwIdx+3] ^ 'M')
				    )
				)
				&& s.bIsEndOfName(4)
				)
				{
					s.m_dwIdx += 4;

					s.SkipAttributes();
					t.m_UTM = s.GetString();

					s.Ensure(6);
					if(((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C) 
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00540055)
					 | (s.m_aw[s.m_dwIdx+4] ^ 'M')) != 0)
						s.SkipUnknownElements("UTM");
					s.m_dwIdx += 5;	// </UTM>
					if ('>' == s.m_aw[s.m_dwIdx])
						++s.m_dwIdx;
					else
						s.CloseTag();
					s.SkipWhitespace();
				}
				s.m_nTOS--;

				/////// Check for PRE_STA

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "PRE_STA";

				// PRE_STA is matched with its underscore spelling, exactly as ToXml writes it.
				// Ensure(9) covers '<', the 7-character name and one more character.
				s.Ensure(9);
				if((s.m_aw[s.m_dwIdx] == '<') 
				&& (s.m_aw[s.m_dwIdx+3] == 'E')
				&& (0 == (
						 (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x00520050)
					    | (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x005F0045)
					    | (*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x00540053)
					    | (s.m_aw[s.m_dwIdx+7] ^ 'A')
				    )
				)
				&& s.bIsEndOfName(8)
				)
				{
					s.m_dwIdx += 8;

					bool bHaveChildTagClose = true;
					// Same 13-name dispatch as STA, CBY and UBY.
					string s_ChildValueType_PRE_STA = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					if(s_ChildValueType_PRE_STA == "DDX_REF_T")
						t.m_PRE_STA = DDX_REF_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_PRE_STA == "MO_CT_T")
						t.m_PRE_STA = MO_CT_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_PRE_STA == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
						t.m_PRE_STA = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_PRE_STA == "MO_ACTION-MEMBER-T")
						t.m_PRE_STA = MO_ACTION_MEMBER_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_PRE_STA == "MO_CNT-ELEM-REF_T")
						t.m_PRE_STA = MO_CNT_ELEM_REF_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_PRE_STA == "MO_CIP-CONFIGURATION_T")
						t.m_PRE_STA = MO_CIP_CONFIGURATION_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_PRE_STA == "MO_CONFIGURATION-BASE-VALUE_T")
						t.m_PRE_STA = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_PRE_STA == "MO_DATA-VARIANT-CONFIG_T")
						t.m_PRE_STA = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_PRE_STA == "MO_DATA-VARIANT_T")
						t.m_PRE_STA = MO_DATA_VARIANT_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_PRE_STA == "MO_CRITERION-VALUE_T")
						t.m_PRE_STA = MO_CRITERION_VALUE_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_PRE_STA == "MO_ENUM-TYPE-REF_T")
						t.m_PRE_STA = MO_ENUM_TYPE_REF_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_PRE_STA == "CONNECTION-POINT-REF_T")
						t.m_PRE_STA = CONNECTION_POINT_REF_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_PRE_STA == "RASTER-SETUP_T")
						t.m_PRE_STA = RASTER_SETUP_T.FromXml(s, out bHaveChildTagClose);
					if(bHaveChildTagClose)
					{
						s.Ensure(10);
						// '</PRE_STA' is 2 + 7 = 9 characters, with Ensure(10) leaving room for
						// '>'.
						if(((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C) 
						 | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00520050)
					 	 | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x005F0045)
					 	 | (*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x00540053)
					 	 | (s.m_aw[s.m_dwIdx+8] ^ 'A')) != 0)
							s.SkipUnknownElements("PRE_STA");
						s.m_dwIdx += 9;	// </PRE_STA>
						if ('>' == s.m_aw[s.m_dwIdx])
							++s.m_dwIdx;
						else
							s.CloseTag();
						s.SkipWhitespace();
					}
					else
					{
						s.SkipWhitespace();
					}
				}
				s.m_nTOS--;

				/////// Check for REM

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "REM";
				// REM repeats like LONG-NAME. Entries must be contiguous, and the list is created
				// on first match.
				while(true)
				{
					s.Ensure(5);
					if((s.m_aw[s.m_dwIdx] == '<') 
					&& (s.m_aw[s.m_dwIdx+3] == 'M')
					&& (0 == (
							 (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x00450052)
							| (s.m_aw[s.m_dwIdx+3] ^ 'M')
						    )
						)
					&& s.bIsEndOfName(4)
					)
					{
						s.m_dwIdx += 4;

						if(null == t.m_REM) t.m_REM = new List<DDX_ML_STRING_T>();
						bool bHaveChildTagClose;
						// REM entries are always parsed as DDX_ML_STRING_T. There is no xsi:type
						// lookup for them.
						t.m_REM.Add(DDX_ML_STRING_T.FromXml(s, out bHaveChildTagClose));
						if(bHaveChildTagClose)
						{
							s.Ensure(6);
							if(((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C) 
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00450052)
							 | (s.m_aw[s.m_dwIdx+4] ^ 'M')) != 0)
								s.SkipUnknownElements("REM");
							s.m_dwIdx += 5;	// </REM>
							if ('>' == s.m_aw[s.m_dwIdx])
								++s.m_dwIdx;
							else
								s.CloseTag();
							s.SkipWhitespace();
						}
						else
						{
							s.SkipWhitespace();
						}
					}
					else
					{
						break;
					}
				}
				// Prune excess memory that we didn't need because we didn't know the exact size in advance.
				if(null != t.m_REM) t.m_REM.TrimExcess();
				s.m_nTOS--;

				/////// Check for ASAM_SDGS

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";

				// ASAM-SDGS is a single optional child. Ensure(11) covers '<', the 9-character
				// name and one more character.
				s.Ensure(11);
				if((s.m_aw[s.m_dwIdx] == '<') 
				&& (s.m_aw[s.m_dwIdx+3] == 'A')
				&& (0 == (
						 (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x00530041)
					    | (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x004D0041)
					    | (*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x0053002D)
					    | (*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ 0x00470044)
					    | (s.m_aw[s.m_dwIdx+9] ^ 'S')
				    )
				)
				&& s.bIsEndOfName(10)
				)
				{
					s.m_dwIdx += 10;

					bool bHaveChildTagClose;
					t.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bHaveChildTagClose);
					if(bHaveChildTagClose)
					{
						// '</ASAM-SDGS' is 2 + 9 = 11 characters, and Ensure(12) adds one for '>'.
						s.Ensure(12);
						if(((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C) 
						 | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00530041)
						 | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x004D0041)
						 | (*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x0053002D)
						 | (*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ 0x00470044)
						 | (s.m_aw[s.m_dwIdx+10] ^ 'S')) != 0)
							s.SkipUnknownElements("ASAM-SDGS");
						s.m_dwIdx += 11;	// </ASAM-SDGS>
						if ('>' == s.m_aw[s.m_dwIdx])
							++s.m_dwIdx;
						else
							s.CloseTag();
						s.SkipWhitespace();
					}
					else
					{
						s.SkipWhitespace();
					}
				}
				s.m_nTOS--;

				/////// Check for CT

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "CT";
				// CT is two letters, so a single uint equality replaces the XOR chain used for
				// longer names.
				while(true)
				{
					s.Ensure(4);
					if((s.m_aw[s.m_dwIdx] == '<') 
					&& (*(uint*)(s.m_aw + s.m_dwIdx + 1) == 0x00540043)
					&& s.bIsEndOfName(3)
					)
					{
						s.m_dwIdx += 3;

						if(null == t.m_CT) t.m_CT = new List<MELRELOR.MO_CT_T>();
						bool bHaveChildTagClose;
						// CT children are parsed only with MO_CT_T.FromXml, matching the declared
						// type ToXml passes.
						t.m_CT.Add(MELRELOR.MO_CT_T.FromXml(s, out bHaveChildTagClose));
						if(bHaveChildTagClose)
						{
							s.Ensure(5);
							// '</CT' is 4 characters, tested as two uint equalities. Ensure(5)
							// adds room for '>'.
							if((*(uint*)(s.m_aw + s.m_dwIdx) != 0x002F003C) 
							 || (*(uint*)(s.m_aw + s.m_dwIdx + 2) != 0x00540043))
								s.SkipUnknownElements("CT");
							s.m_dwIdx += 4;	// </CT>
							if ('>' == s.m_aw[s.m_dwIdx])
								++s.m_dwIdx;
							else
								s.CloseTag();
							s.SkipWhitespace();
						}
						else
						{
							s.SkipWhitespace();
						}
					}
					else
					{
						break;
					}
				}
				// Prune excess memory that we didn't need because we didn't know the exact size in advance.
				if(null != t.m_CT) t.m_CT.TrimExcess();
				s.m_nTOS--;

				/////// Check for VAR

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "VAR";

				// VAR is optional. Ensure(5) covers '<', the 3-character name and the character
				// after it.
				s.Ensure(5);
				if((s.m_aw[s.m_dwIdx] == '<') 
				&& (s.m_aw[s.m_dwIdx+3] == 'R')
				&& (0 == (
						 (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x00410056)
						| (s.m_aw[s.m_dwIdx+3] ^ 'R')
				    )
				)
				&& s.bIsEndOfName(4)
				)
				{
					s.m_dwIdx += 4;

					s.SkipAttributes();
					t.m_VAR = s.GetInt32();
					// The flag lets ToXml write VAR back out. A VAR of 0 read from input is kept,
					// while an absent VAR stays unwritten.
					t.m_VARSpecified = true;

					s.Ensure(6);
					if(((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C) 
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00410056)
					 | (s.m_aw[s.m_dwIdx+4] ^ 'R')) != 0)
						s.SkipUnknownElements("VAR");
					s.m_dwIdx += 5;	// </VAR>
					if ('>' == s.m_aw[s.m_dwIdx])
						++s.m_dwIdx;
					else
						s.CloseTag();
					s.SkipWhitespace();
				}
				s.m_nTOS--;

				/////// Check for LINE

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "LINE";

				// LINE is optional text. Ensure(6) covers '<', four letters and one more
				// character.
				s.Ensure(6);
				if((s.m_aw[s.m_dwIdx] == '<') 
				&& (s.m_aw[s.m_dwIdx+3] == 'N')
				&& (0 == (
						 (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x0049004C)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x0045004E)
				    )
				)
				&& s.bIsEndOfName(5)
				)
				{
					s.m_dwIdx += 5;

					s.SkipAttributes();
					t.m_LINE = s.GetString();

					s.Ensure(7);
					if(((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C) 
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x0049004C)
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x0045004E)) != 0)
						s.SkipUnknownElements("LINE");
					// '</LINE' is 2 + 4 = 6 characters.
					s.m_dwIdx += 6;	// </LINE>
					if ('>' == s.m_aw[s.m_dwIdx])
						++s.m_dwIdx;
					else
						s.CloseTag();
					s.SkipWhitespace();
				}
				s.m_nTOS--;

				/////// Check for LEVEL

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "LEVEL";

				// LEVEL is optional text. Ensure(7) covers '<', five letters and one more
				// character.
				s.Ensure(7);
				if((s.m_aw[s.m_dwIdx] == '<') 
				&& (s.m_aw[s.m_dwIdx+3] == 'V')
				&& (0 == (
						 (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x0045004C)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x00450056)
						| (s.m_aw[s.m_dwIdx+5] ^ 'L')
				    )
				)
				&& s.bIsEndOfName(6)
				)
				{
					s.m_dwIdx += 6;

					s.SkipAttributes();
					t.m_LEVEL = s.GetString();

					s.Ensure(8);
					if(((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C) 
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x0045004C)
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x00450056)
					 | (s.m_aw[s.m_dwIdx+6] ^ 'L')) != 0)
						s.SkipUnknownElements("LEVEL");
					s.m_dwIdx += 7;	// </LEVEL>
					if ('>' == s.m_aw[s.m_dwIdx])
						++s.m_dwIdx;
					else
						s.CloseTag();
					s.SkipWhitespace();
				}
				s.m_nTOS--;

				/////// Check for REQUESTOR

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "REQUESTOR";

				// REQUESTOR is optional text. Ensure(11) covers '<', the 9-character name and one
				// more character.
				s.Ensure(11);
				if((s.m_aw[s.m_dwIdx] == '<') 
				&& (s.m_aw[s.m_dwIdx+3] == 'Q')
				&& (0 == (
						 (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x00450052)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x00550051)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x00530045)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ 0x004F0054)
						| (s.m_aw[s.m_dwIdx+9] ^ 'R')
				    )
				)
				&& s.bIsEndOfName(10)
				)
				{
					s.m_dwIdx += 10;

					s.SkipAttributes();
					t.m_REQUESTOR = s.GetString();

					s.Ensure(12);
					if(((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C) 
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00450052)
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x00550051)
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x00530045)
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ 0x004F0054)
					 | (s.m_aw[s.m_dwIdx+10] ^ 'R')) != 0)
						s.SkipUnknownElements("REQUESTOR");
					// '</REQUESTOR' is 2 + 9 = 11 characters.
					s.m_dwIdx += 11;	// </REQUESTOR>
					if ('>' == s.m_aw[s.m_dwIdx])
						++s.m_dwIdx;
					else
						s.CloseTag();
					s.SkipWhitespace();
				}
				s.m_nTOS--;

				/////// Check for CHANGE_REQUEST

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "CHANGE-REQUEST";
				// CHANGE-REQUEST repeats. Ensure(16) covers '<', the 14-character name and one
				// more character, and seven uint reads at odd offsets 1 to 13 compare the name.
				while(true)
				{
					s.Ensure(16);
					if((s.m_aw[s.m_dwIdx] == '<') 
					&& (s.m_aw[s.m_dwIdx+3] == 'A')
					&& (0 == (
							 (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x00480043)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x004E0041)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x00450047)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ 0x0052002D)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ 0x00510045)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 11) ^ 0x00450055)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 13) ^ 0x00540053)
					    )
					  )
					&& s.bIsEndOfName(15)
					)
					{
						s.m_dwIdx += 15;

						if(null == t.m_CHANGE_REQUEST) t.m_CHANGE_REQUEST = new List<DDX_REF_T>();
						bool bHaveChildTagClose = true;
						// This dispatch accepts 16 type names, the 13 of the single-reference
						// blocks plus MO_IF-ELEM-REF_T, MO_CONFIGURATION-VALUE_T and
						// MO_CONTAINER-SPECIFIC-VALUE_T. If no branch matches, nothing is added to
						// the list for that element.
						string s_ChildValueType_CHANGE_REQUEST = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
						if(s_ChildValueType_CHANGE_REQUEST == "DDX_REF_T")
							t.m_CHANGE_REQUEST.Add(DDX_REF_T.FromXml(s,                       out bHaveChildTagClose));
						else if(s_ChildValueType_CHANGE_REQUEST == "MO_CT_T")
							t.m_CHANGE_REQUEST.Add(MO_CT_T.FromXml(s,                         out bHaveChildTagClose));
						else if(s_ChildValueType_CHANGE_REQUEST == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
							t.m_CHANGE_REQUEST.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,out bHaveChildTagClose));
						else if(s_ChildValueType_CHANGE_REQUEST == "MO_ACTION-MEMBER-T")
							t.m_CHANGE_REQUEST.Add(MO_ACTION_MEMBER_T.FromXml(s,              out bHaveChildTagClose));
						else if(s_ChildValueType_CHANGE_REQUEST == "MO_CNT-ELEM-REF_T")
							t.m_CHANGE_REQUEST.Add(MO_CNT_ELEM_REF_T.FromXml(s,               out bHaveChildTagClose));
						else if(s_ChildValueType_CHANGE_REQUEST == "MO_IF-ELEM-REF_T")
							t.m_CHANGE_REQUEST.Add(MO_IF_ELEM_REF_T.FromXml(s,                out bHaveChildTagClose));
						else if(s_ChildValueType_CHANGE_REQUEST == "MO_CIP-CONFIGURATION_T")
							t.m_CHANGE_REQUEST.Add(MO_CIP_CONFIGURATION_T.FromXml(s,          out bHaveChildTagClose));
						else if(s_ChildValueType_CHANGE_REQUEST == "MO_CONFIGURATION-BASE-VALUE_T")
							t.m_CHANGE_REQUEST.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,   out bHaveChildTagClose));
						else if(s_ChildValueType_CHANGE_REQUEST == "MO_CONFIGURATION-VALUE_T")
							t.m_CHANGE_REQUEST.Add(MO_CONFIGURATION_VALUE_T.FromXml(s,        out bHaveChildTagClose));
						else if(s_ChildValueType_CHANGE_REQUEST == "MO_CONTAINER-SPECIFIC-VALUE_T")
							t.m_CHANGE_REQUEST.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s,   out bHaveChildTagClose));
						else if(s_ChildValueType_CHANGE_REQUEST == "MO_DATA-VARIANT-CONFIG_T")
							t.m_CHANGE_REQUEST.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s,        out bHaveChildTagClose));
						else if(s_ChildValueType_CHANGE_REQUEST == "MO_DATA-VARIANT_T")
							t.m_CHANGE_REQUEST.Add(MO_DATA_VARIANT_T.FromXml(s,               out bHaveChildTagClose));
						else if(s_ChildValueType_CHANGE_REQUEST == "MO_CRITERION-VALUE_T")
							t.m_CHANGE_REQUEST.Add(MO_CRITERION_VALUE_T.FromXml(s,            out bHaveChildTagClose));
						else if(s_ChildValueType_CHANGE_REQUEST == "MO_ENUM-TYPE-REF_T")
							t.m_CHANGE_REQUEST.Add(MO_ENUM_TYPE_REF_T.FromXml(s,              out bHaveChildTagClose));
						else if(s_ChildValueType_CHANGE_REQUEST == "CONNECTION-POINT-REF_T")
							t.m_CHANGE_REQUEST.Add(CONNECTION_POINT_REF_T.FromXml(s,          out bHaveChildTagClose));
						else if(s_ChildValueType_CHANGE_REQUEST == "RASTER-SETUP_T")
							t.m_CHANGE_REQUEST.Add(RASTER_SETUP_T.FromXml(s,                  out bHaveChildTagClose));
						if(bHaveChildTagClose)
						{
							s.Ensure(17);
							if(((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C) 
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00480043)
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x004E0041)
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x00450047)
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ 0x0052002D)
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ 0x00510045)
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 12) ^ 0x00450055)
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 14) ^ 0x00540053)) != 0)
								s.SkipUnknownElements("CHANGE-REQUEST");
							// '</CHANGE-REQUEST' is 2 + 14 = 16 characters, and Ensure(17) adds
							// one for '>'.
							s.m_dwIdx += 16;	// </CHANGE-REQUEST>
							if ('>' == s.m_aw[s.m_dwIdx])
								++s.m_dwIdx;
							else
								s.CloseTag();
							s.SkipWhitespace();
						}
						else
						{
							s.SkipWhitespace();
						}
					}
					else
					{
						break;
					}
				}
				// Prune excess memory that we didn't need because we didn't know the exact size in advance.
				if(null != t.m_CHANGE_REQUEST) t.m_CHANGE_REQUEST.TrimExcess();
				// This is the last inherited element. The blocks below read the fields declared in
				// this class.
				s.m_nTOS--;

				/////// Check for CMP_SHORT_NAME

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "CMP-SHORT-NAME";

				// CMP-SHORT-NAME is 14 characters, so Ensure(16) = 1 + 14 + 1 and bIsEndOfName(15)
				// looks just past the name.
				s.Ensure(16);
				if((s.m_aw[s.m_dwIdx] == '<') 
				&& (s.m_aw[s.m_dwIdx+3] == 'P')
				&& (0 == (
						 (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x004D0043)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x002D0050)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x00480053)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ 0x0052004F)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ 0x002D0054)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 11) ^ 0x0041004E)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 13) ^ 0x0045004D)
				    )
				)
				&& s.bIsEndOfName(15)
				)
				{
					s.m_dwIdx += 15;

					s.SkipAttributes();
					// GetString text is stored as is. A null result is not checked here.
					t.m_CMP_SHORT_NAME = s.GetString();

					s.Ensure(17);
					if(((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C) 
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x004D0043)
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x002D0050)
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x00480053)
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ 0x0052004F)
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ 0x002D0054)
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 12) ^ 0x0041004E)
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 14) ^ 0x0045004D)) != 0)
						s.SkipUnknownElements("CMP-SHORT-NAME");
					// '</CMP-SHORT-NAME' is 2 + 14 = 16 characters, with Ensure(17) leaving room
					// for '>'.
					s.m_dwIdx += 16;	// </CMP-SHORT-NAME>
					if ('>' == s.m_aw[s.m_dwIdx])
						++s.m_dwIdx;
					else
						s.CloseTag();
					s.SkipWhitespace();
				}
				s.m_nTOS--;

				/////// Check for BASE_COMPOSITION

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "BASE-COMPOSITION";

				// BASE-COMPOSITION is 16 characters, so Ensure(18) = 1 + 16 + 1 and
				// bIsEndOfName(17) looks just past the name.
				s.Ensure(18);
				if((s.m_aw[s.m_dwIdx] == '<') 
				&& (s.m_aw[s.m_dwIdx+3] == 'S')
				&& (0 == (
						 (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x00410042)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x00450053)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x0043002D)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ 0x004D004F)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ 0x004F0050)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 11) ^ 0x00490053)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 13) ^ 0x00490054)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 15) ^ 0x004E004F)
				    )
				)
				&& s.bIsEndOfName(17)
				)
				{
					s.m_dwIdx += 17;

					s.SkipAttributes();
					t.m_BASE_COMPOSITION = s.GetString();

					s.Ensure(19);
					if(((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C) 
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00410042)
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x00450053)
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x0043002D)
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ 0x004D004F)
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ 0x004F0050)
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 12) ^ 0x00490053)
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 14) ^ 0x00490054)
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 16) ^ 0x004E004F)) != 0)
						s.SkipUnknownElements("BASE-COMPOSITION");
					// '</BASE-COMPOSITION' is 2 + 16 = 18 characters.
					s.m_dwIdx += 18;	// </BASE-COMPOSITION>
					if ('>' == s.m_aw[s.m_dwIdx])
						++s.m_dwIdx;
					else
						s.CloseTag();
					s.SkipWhitespace();
				}
				s.m_nTOS--;

				/////// Check for CONTAINER

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "CONTAINER";
				// CONTAINER repeats. Ensure(11) covers '<', the 9-character name and one more
				// character.
				while(true)
				{
					s.Ensure(11);
					if((s.m_aw[s.m_dwIdx] == '<') 
					&& (s.m_aw[s.m_dwIdx+3] == 'N')
					&& (0 == (
							 (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x004F0043)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x0054004E)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x00490041)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ 0x0045004E)
							| (s.m_aw[s.m_dwIdx+9] ^ 'R')
					    )
					  )
					&& s.bIsEndOfName(10)
					)
					{
						s.m_dwIdx += 10;

						if(null == t.m_CONTAINER) t.m_CONTAINER = new List<DDX_REF_T>();
						bool bHaveChildTagClose = true;
						// Same 16-name dispatch as CHANGE-REQUEST. Each parsed item is appended to
						// m_CONTAINER in document order.
						string s_ChildValueType_CONTAINER = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
						if(s_ChildValueType_CONTAINER == "DDX_REF_T")
							t.m_CONTAINER.Add(DDX_REF_T.FromXml(s,                       out bHaveChildTagClose));
						else if(s_ChildValueType_CONTAINER == "MO_CT_T")
							t.m_CONTAINER.Add(MO_CT_T.FromXml(s,                         out bHaveChildTagClose));
						else if(s_ChildValueType_CONTAINER == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
							t.m_CONTAINER.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,out bHaveChildTagClose));
						else if(s_ChildValueType_CONTAINER == "MO_ACTION-MEMBER-T")
							t.m_CONTAINER.Add(MO_ACTION_MEMBER_T.FromXml(s,              out bHaveChildTagClose));
						else if(s_ChildValueType_CONTAINER == "MO_CNT-ELEM-REF_T")
							t.m_CONTAINER.Add(MO_CNT_ELEM_REF_T.FromXml(s,               out bHaveChildTagClose));
						else if(s_ChildValueType_CONTAINER == "MO_IF-ELEM-REF_T")
							t.m_CONTAINER.Add(MO_IF_ELEM_REF_T.FromXml(s,                out bHaveChildTagClose));
						else if(s_ChildValueType_CONTAINER == "MO_CIP-CONFIGURATION_T")
							t.m_CONTAINER.Add(MO_CIP_CONFIGURATION_T.FromXml(s,          out bHaveChildTagClose));
						else if(s_ChildValueType_CONTAINER == "MO_CONFIGURATION-BASE-VALUE_T")
							t.m_CONTAINER.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,   out bHaveChildTagClose));
						else if(s_ChildValueType_CONTAINER == "MO_CONFIGURATION-VALUE_T")
							t.m_CONTAINER.Add(MO_CONFIGURATION_VALUE_T.FromXml(s,        out bHaveChildTagClose));
						else if(s_ChildValueType_CONTAINER == "MO_CONTAINER-SPECIFIC-VALUE_T")
							t.m_CONTAINER.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s,   out bHaveChildTagClose));
						else if(s_ChildValueType_CONTAINER == "MO_DATA-VARIANT-CONFIG_T")
							t.m_CONTAINER.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s,        out bHaveChildTagClose));
						else if(s_ChildValueType_CONTAINER == "MO_DATA-VARIANT_T")
							t.m_CONTAINER.Add(MO_DATA_VARIANT_T.FromXml(s,               out bHaveChildTagClose));
						else if(s_ChildValueType_CONTAINER == "MO_CRITERION-VALUE_T")
							t.m_CONTAINER.Add(MO_CRITERION_VALUE_T.FromXml(s,            out bHaveChildTagClose));
						else if(s_ChildValueType_CONTAINER == "MO_ENUM-TYPE-REF_T")
							t.m_CONTAINER.Add(MO_ENUM_TYPE_REF_T.FromXml(s,              out bHaveChildTagClose));
						else if(s_ChildValueType_CONTAINER == "CONNECTION-POINT-REF_T")
							t.m_CONTAINER.Add(CONNECTION_POINT_REF_T.FromXml(s,          out bHaveChildTagClose));
						else if(s_ChildValueType_CONTAINER == "RASTER-SETUP_T")
							t.m_CONTAINER.Add(RASTER_SETUP_T.FromXml(s,                  out bHaveChildTagClose));
						if(bHaveChildTagClose)
						{
							s.Ensure(12);
							if(((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C) 
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x004F0043)
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x0054004E)
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x00490041)
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ 0x0045004E)
							 | (s.m_aw[s.m_dwIdx+10] ^ 'R')) != 0)
								s.SkipUnknownElements("CONTAINER");
							// '</CONTAINER' is 2 + 9 = 11 characters.
							s.m_dwIdx += 11;	// </CONTAINER>
							if ('>' == s.m_aw[s.m_dwIdx])
								++s.m_dwIdx;
							else
								s.CloseTag();
							s.SkipWhitespace();
						}
						else
						{
							s.SkipWhitespace();
						}
					}
					else
					{
						break;
					}
				}
				// Prune excess memory that we didn't need because we didn't know the exact size in advance.
				if(null != t.m_CONTAINER) t.m_CONTAINER.TrimExcess();
				s.m_nTOS--;

				/////// Check for COMPOSITION

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "COMPOSITION";
				// COMPOSITION repeats. Ensure(13) covers '<', the 11-character name and one more
				// character.
				while(true)
				{
					s.Ensure(13);
					if((s.m_aw[s.m_dwIdx] == '<') 
					&& (s.m_aw[s.m_dwIdx+3] == 'M')
					&& (0 == (
							 (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x004F0043)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x0050004D)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x0053004F)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ 0x00540049)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ 0x004F0049)
							| (s.m_aw[s.m_dwIdx+11] ^ 'N')
					    )
					  )
					&& s.bIsEndOfName(12)
					)
					{
						s.m_dwIdx += 12;

						if(null == t.m_COMPOSITION) t.m_COMPOSITION = new List<DDX_REF_T>();
						bool bHaveChildTagClose = true;
						// Same 16-name dispatch; the item's class comes from xsi:type, not from
						// the element name.
						string s_ChildValueType_COMPOSITION = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
						if(s_ChildValueType_COMPOSITION == "DDX_REF_T")
							t.m_COMPOSITION.Add(DDX_REF_T.FromXml(s,                       out bHaveChildTagClose));
						else if(s_ChildValueType_COMPOSITION == "MO_CT_T")
							t.m_COMPOSITION.Add(MO_CT_T.FromXml(s,                         out bHaveChildTagClose));
						else if(s_ChildValueType_COMPOSITION == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
							t.m_COMPOSITION.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,out bHaveChildTagClose));
						else if(s_ChildValueType_COMPOSITION == "MO_ACTION-MEMBER-T")
							t.m_COMPOSITION.Add(MO_ACTION_MEMBER_T.FromXml(s,              out bHaveChildTagClose));
						else if(s_ChildValueType_COMPOSITION == "MO_CNT-ELEM-REF_T")
							t.m_COMPOSITION.Add(MO_CNT_ELEM_REF_T.FromXml(s,               out bHaveChildTagClose));
						else if(s_ChildValueType_COMPOSITION == "MO_IF-ELEM-REF_T")
							t.m_COMPOSITION.Add(MO_IF_ELEM_REF_T.FromXml(s,                out bHaveChildTagClose));
						else if(s_ChildValueType_COMPOSITION == "MO_CIP-CONFIGURATION_T")
							t.m_COMPOSITION.Add(MO_CIP_CONFIGURATION_T.FromXml(s,          out bHaveChildTagClose));
						else if(s_ChildValueType_COMPOSITION == "MO_CONFIGURATION-BASE-VALUE_T")
							t.m_COMPOSITION.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,   out bHaveChildTagClose));
						else if(s_ChildValueType_COMPOSITION == "MO_CONFIGURATION-VALUE_T")
							t.m_COMPOSITION.Add(MO_CONFIGURATION_VALUE_T.FromXml(s,        out bHaveChildTagClose));
						else if(s_ChildValueType_COMPOSITION == "MO_CONTAINER-SPECIFIC-VALUE_T")
							t.m_COMPOSITION.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s,   out bHaveChildTagClose));
						else if(s_ChildValueType_COMPOSITION == "MO_DATA-VARIANT-CONFIG_T")
							t.m_COMPOSITION.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s,        out bHaveChildTagClose));
						else if(s_ChildValueType_COMPOSITION == "MO_DATA-VARIANT_T")
							t.m_COMPOSITION.Add(MO_DATA_VARIANT_T.FromXml(s,               out bHaveChildTagClose));
						else if(s_ChildValueType_COMPOSITION == "MO_CRITERION-VALUE_T")
							t.m_COMPOSITION.Add(MO_CRITERION_VALUE_T.FromXml(s,            out bHaveChildTagClose));
						else if(s_ChildValueType_COMPOSITION == "MO_ENUM-TYPE-REF_T")
							t.m_COMPOSITION.Add(MO_ENUM_TYPE_REF_T.FromXml(s,              out bHaveChildTagClose));
						else if(s_ChildValueType_COMPOSITION == "CONNECTION-POINT-REF_T")
							t.m_COMPOSITION.Add(CONNECTION_POINT_REF_T.FromXml(s,          out bHaveChildTagClose));
						else if(s_ChildValueType_COMPOSITION == "RASTER-SETUP_T")
							t.m_COMPOSITION.Add(RASTER_SETUP_T.FromXml(s,                  out bHaveChildTagClose));
						if(bHaveChildTagClose)
						{
							s.Ensure(14);
							if(((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C) 
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x004F0043)
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x0050004D)
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x0053004F)
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ 0x00540049)
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ 0x004F0049)
							 | (s.m_aw[s.m_dwIdx+12] ^ 'N')) != 0)
								s.SkipUnknownElements("COMPOSITION");
							// '</COMPOSITION' is 2 + 11 = 13 characters.
							s.m_dwIdx += 13;	// </COMPOSITION>
							if ('>' == s.m_aw[s.m_dwIdx])
								++s.m_dwIdx;
							else
								s.CloseTag();
							s.SkipWhitespace();
						}
						else
						{
							s.SkipWhitespace();
						}
					}
					else
					{
						break;
					}
				}
				// Prune excess memory that we didn't need because we didn't know the exact size in advance.
				if(null != t.m_COMPOSITION) t.m_COMPOSITION.TrimExcess();
				s.m_nTOS--;

				/////// Check for INPUT

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "INPUT";
				// INPUT repeats. Ensure(7) covers '<', five letters and one more character.
				while(true)
				{
					s.Ensure(7);
					if((s.m_aw[s.m_dwIdx] == '<') 
					&& (s.m_aw[s.m_dwIdx+3] == 'P')
					&& (0 == (
							 (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x004E0049)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x00550050)
							| (s.m_aw[s.m_dwIdx+5] ^ 'T')
					    )
					  )
					&& s.bIsEndOfName(6)
					)
					{
						s.m_dwIdx += 6;

						if(null == t.m_INPUT) t.m_INPUT = new List<MELRELOR.MO_IF_ELEM_REF_T>();
						bool bHaveChildTagClose;
						// INPUT items go straight to MO_IF_ELEM_REF_T.FromXml; no GetXmlType call
						// is made.
						t.m_INPUT.Add(MELRELOR.MO_IF_ELEM_REF_T.FromXml(s, out bHaveChildTagClose));
						if(bHaveChildTagClose)
						{
							s.Ensure(8);
							if(((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C) 
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x004E0049)
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x00550050)
							 | (s.m_aw[s.m_dwIdx+6] ^ 'T')) != 0)
								s.SkipUnknownElements("INPUT");
							// '</INPUT' is 2 + 5 = 7 characters.
							s.m_dwIdx += 7;	// </INPUT>
							if ('>' == s.m_aw[s.m_dwIdx])
								++s.m_dwIdx;
							else
								s.CloseTag();
							s.SkipWhitespace();
						}
						else
						{
							s.SkipWhitespace();
						}
					}
					else
					{
						break;
					}
				}
				// Prune excess memory that we didn't need because we didn't know the exact size in advance.
				if(null != t.m_INPUT) t.m_INPUT.TrimExcess();
				s.m_nTOS--;

				/////// Check for OUTPUT

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "OUTPUT";
				// OUTPUT repeats. Ensure(8) covers '<', six letters and one more character.
				while(true)
				{
					s.Ensure(8);
					if((s.m_aw[s.m_dwIdx] == '<') 
					&& (s.m_aw[s.m_dwIdx+3] == 'T')
					&& (0 == (
							 (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x0055004F)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x00500054)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x00540055)
					    )
					  )
					&& s.bIsEndOfName(7)
					)
					{
						s.m_dwIdx += 7;

						if(null == t.m_OUTPUT) t.m_OUTPUT = new List<MELRELOR.MO_IF_ELEM_REF_T>();
						bool bHaveChildTagClose;
						t.m_OUTPUT.Add(MELRELOR.MO_IF_ELEM_REF_T.FromXml(s, out bHaveChildTagClose));
						if(bHaveChildTagClose)
						{
							s.Ensure(9);
							if(((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C) 
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x0055004F)
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x00500054)
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x00540055)) != 0)
								s.SkipUnknownElements("OUTPUT");
							// '</OUTPUT' is 2 + 6 = 8 characters.
							s.m_dwIdx += 8;	// </OUTPUT>
							if ('>' == s.m_aw[s.m_dwIdx])
								++s.m_dwIdx;
							else
								s.CloseTag();
							s.SkipWhitespace();
						}
						else
						{
							s.SkipWhitespace();
						}
					}
					else
					{
						break;
					}
				}
				// Prune excess memory that we didn't need because we didn't know the exact size in advance.
				if(null != t.m_OUTPUT) t.m_OUTPUT.TrimExcess();
				s.m_nTOS--;

				/////// Check for LOCAL

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "LOCAL";
				// The LOCAL-ACTION tag shares these first five letters. bIsEndOfName(6) looks at
				// the character after them, '-' in that case, and is the only test here that can
				// tell LOCAL from LOCAL-ACTION, so this loop can stop and leave that tag for its
				// own block.
				while(true)
				{
					s.Ensure(7);
					if((s.m_aw[s.m_dwIdx] == '<') 
					&& (s.m_aw[s.m_dwIdx+3] == 'C')
					&& (0 == (
							 (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x004F004C)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x00410043)
							| (s.m_aw[s.m_dwIdx+5] ^ 'L')
					    )
					  )
					&& s.bIsEndOfName(6)
					)
					{
						s.m_dwIdx += 6;

						if(null == t.m_LOCAL) t.m_LOCAL = new List<MELRELOR.MO_IF_ELEM_REF_T>();
						bool bHaveChildTagClose;
						t.m_LOCAL.Add(MELRELOR.MO_IF_ELEM_REF_T.FromXml(s, out bHaveChildTagClose));
						if(bHaveChildTagClose)
						{
							s.Ensure(8);
							if(((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C) 
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x004F004C)
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x00410043)
							 | (s.m_aw[s.m_dwIdx+6] ^ 'L')) != 0)
								s.SkipUnknownElements("LOCAL");
							// '</LOCAL' is 2 + 5 = 7 characters.
							s.m_dwIdx += 7;	// </LOCAL>
							if ('>' == s.m_aw[s.m_dwIdx])
								++s.m_dwIdx;
							else
								s.CloseTag();
							s.SkipWhitespace();
						}
						else
						{
							s.SkipWhitespace();
						}
					}
					else
					{
						break;
					}
				}
				// Prune excess memory that we didn't need because we didn't know the exact size in advance.
				if(null != t.m_LOCAL) t.m_LOCAL.TrimExcess();
				s.m_nTOS--;

				/////// Check for IN_ACTION

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "IN-ACTION";
				// IN-ACTION repeats. Ensure(11) covers '<', the 9-character name and one more
				// character.
				while(true)
				{
					s.Ensure(11);
					if((s.m_aw[s.m_dwIdx] == '<') 
					&& (s.m_aw[s.m_dwIdx+3] == '-')
					&& (0 == (
							 (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x004E0049)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x0041002D)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x00540043)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ 0x004F0049)
							| (s.m_aw[s.m_dwIdx+9] ^ 'N')
					    )
					  )
					&& s.bIsEndOfName(10)
					)
					{
						s.m_dwIdx += 10;

						if(null == t.m_IN_ACTION) t.m_IN_ACTION = new List<DDX_REF_T>();
						bool bHaveChildTagClose = true;
						string s_ChildValueType_IN_ACTION = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
						if(s_ChildValueType_IN_ACTION == "DDX_REF_T")
							t.m_IN_ACTION.Add(DDX_REF_T.FromXml(s,                       out bHaveChildTagClose));
						else if(s_ChildValueType_IN_ACTION == "MO_CT_T")
							t.m_IN_ACTION.Add(MO_CT_T.FromXml(s,                         out bHaveChildTagClose));
						else if(s_ChildValueType_IN_ACTION == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
							t.m_IN_ACTION.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,out bHaveChildTagClose));
						else if(s_ChildValueType_IN_ACTION == "MO_ACTION-MEMBER-T")
							t.m_IN_ACTION.Add(MO_ACTION_MEMBER_T.FromXml(s,              out bHaveChildTagClose));
						else if(s_ChildValueType_IN_ACTION == "MO_CNT-ELEM-REF_T")
							t.m_IN_ACTION.Add(MO_CNT_ELEM_REF_T.FromXml(s,               out bHaveChildTagClose));
						else if(s_ChildValueType_IN_ACTION == "MO_IF-ELEM-REF_T")
							t.m_IN_ACTION.Add(MO_IF_ELEM_REF_T.FromXml(s,                out bHaveChildTagClose));
						else if(s_ChildValueType_IN_ACTION == "MO_CIP-CONFIGURATION_T")
							t.m_IN_ACTION.Add(MO_CIP_CONFIGURATION_T.FromXml(s,          out bHaveChildTagClose));
						else if(s_ChildValueType_IN_ACTION == "MO_CONFIGURATION-BASE-VALUE_T")
							t.m_IN_ACTION.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,   out bHaveChildTagClose));
						else if(s_ChildValueType_IN_ACTION == "MO_CONFIGURATION-VALUE_T")
							t.m_IN_ACTION.Add(MO_CONFIGURATION_VALUE_T.FromXml(s,        out bHaveChildTagClose));
						else if(s_ChildValueType_IN_ACTION == "MO_CONTAINER-SPECIFIC-VALUE_T")
							t.m_IN_ACTION.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s,   out bHaveChildTagClose));
						else if(s_ChildValueType_IN_ACTION == "MO_DATA-VARIANT-CONFIG_T")
							t.m_IN_ACTION.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s,        out bHaveChildTagClose));
						else if(s_ChildValueType_IN_ACTION == "MO_DATA-VARIANT_T")
							t.m_IN_ACTION.Add(MO_DATA_VARIANT_T.FromXml(s,               out bHaveChildTagClose));
						else if(s_ChildValueType_IN_ACTION == "MO_CRITERION-VALUE_T")
							t.m_IN_ACTION.Add(MO_CRITERION_VALUE_T.FromXml(s,            out bHaveChildTagClose));
						else if(s_ChildValueType_IN_ACTION == "MO_ENUM-TYPE-REF_T")
							t.m_IN_ACTION.Add(MO_ENUM_TYPE_REF_T.FromXml(s,              out bHaveChildTagClose));
						else if(s_ChildValueType_IN_ACTION == "CONNECTION-POINT-REF_T")
							t.m_IN_ACTION.Add(CONNECTION_POINT_REF_T.FromXml(s,          out bHaveChildTagClose));
						else if(s_ChildValueType_IN_ACTION == "RASTER-SETUP_T")
							t.m_IN_ACTION.Add(RASTER_SETUP_T.FromXml(s,                  out bHaveChildTagClose));
						if(bHaveChildTagClose)
						{
							s.Ensure(12);
							if(((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C) 
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x004E0049)
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x0041002D)
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x00540043)
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ 0x004F0049)
							 | (s.m_aw[s.m_dwIdx+10] ^ 'N')) != 0)
								s.SkipUnknownElements("IN-ACTION");
							// '</IN-ACTION' is 2 + 9 = 11 characters.
							s.m_dwIdx += 11;	// </IN-ACTION>
							if ('>' == s.m_aw[s.m_dwIdx])
								++s.m_dwIdx;
							else
								s.CloseTag();
							s.SkipWhitespace();
						}
						else
						{
							s.SkipWhitespace();
						}
					}
					else
					{
						break;
					}
				}
				// Prune excess memory that we didn't need because we didn't know the exact size in advance.
				if(null != t.m_IN_ACTION) t.m_IN_ACTION.TrimExcess();
				s.m_nTOS--;

				/////// Check for OUT_ACTION

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "OUT-ACTION";
				// OUT-ACTION repeats. Ensure(12) covers '<', the 10-character name and one more
				// character.
				while(true)
				{
					s.Ensure(12);
					if((s.m_aw[s.m_dwIdx] == '<') 
					&& (s.m_aw[s.m_dwIdx+3] == 'T')
					&& (0 == (
							 (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x0055004F)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x002D0054)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x00430041)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ 0x00490054)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ 0x004E004F)
					    )
					  )
					&& s.bIsEndOfName(11)
					)
					{
						s.m_dwIdx += 11;

						if(null == t.m_OUT_ACTION) t.m_OUT_ACTION = new List<DDX_REF_T>();
						bool bHaveChildTagClose = true;
						string s_ChildValueType_OUT_ACTION = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
						if(s_ChildValueType_OUT_ACTION == "DDX_REF_T")
							t.m_OUT_ACTION.Add(DDX_REF_T.FromXml(s,                       out bHaveChildTagClose));
						else if(s_ChildValueType_OUT_ACTION == "MO_CT_T")
							t.m_OUT_ACTION.Add(MO_CT_T.FromXml(s,                         out bHaveChildTagClose));
						else if(s_ChildValueType_OUT_ACTION == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
							t.m_OUT_ACTION.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,out bHaveChildTagClose));
						else if(s_ChildValueType_OUT_ACTION == "MO_ACTION-MEMBER-T")
							t.m_OUT_ACTION.Add(MO_ACTION_MEMBER_T.FromXml(s,              out bHaveChildTagClose));
						else if(s_ChildValueType_OUT_ACTION == "MO_CNT-ELEM-REF_T")
							t.m_OUT_ACTION.Add(MO_CNT_ELEM_REF_T.FromXml(s,               out bHaveChildTagClose));
						else if(s_ChildValueType_OUT_ACTION == "MO_IF-ELEM-REF_T")
							t.m_OUT_ACTION.Add(MO_IF_ELEM_REF_T.FromXml(s,                out bHaveChildTagClose));
						else if(s_ChildValueType_OUT_ACTION == "MO_CIP-CONFIGURATION_T")
							t.m_OUT_ACTION.Add(MO_CIP_CONFIGURATION_T.FromXml(s,          out bHaveChildTagClose));
						else if(s_ChildValueType_OUT_ACTION == "MO_CONFIGURATION-BASE-VALUE_T")
							t.m_OUT_ACTION.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,   out bHaveChildTagClose));
						else if(s_ChildValueType_OUT_ACTION == "MO_CONFIGURATION-VALUE_T")
							t.m_OUT_ACTION.Add(MO_CONFIGURATION_VALUE_T.FromXml(s,        out bHaveChildTagClose));
						else if(s_ChildValueType_OUT_ACTION == "MO_CONTAINER-SPECIFIC-VALUE_T")
							t.m_OUT_ACTION.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s,   out bHaveChildTagClose));
						else if(s_ChildValueType_OUT_ACTION == "MO_DATA-VARIANT-CONFIG_T")
							t.m_OUT_ACTION.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s,        out bHaveChildTagClose));
						else if(s_ChildValueType_OUT_ACTION == "MO_DATA-VARIANT_T")
							t.m_OUT_ACTION.Add(MO_DATA_VARIANT_T.FromXml(s,               out bHaveChildTagClose));
						else if(s_ChildValueType_OUT_ACTION == "MO_CRITERION-VALUE_T")
							t.m_OUT_ACTION.Add(MO_CRITERION_VALUE_T.FromXml(s,            out bHaveChildTagClose));
						else if(s_ChildValueType_OUT_ACTION == "MO_ENUM-TYPE-REF_T")
							t.m_OUT_ACTION.Add(MO_ENUM_TYPE_REF_T.FromXml(s,              out bHaveChildTagClose));
						else if(s_ChildValueType_OUT_ACTION == "CONNECTION-POINT-REF_T")
							t.m_OUT_ACTION.Add(CONNECTION_POINT_REF_T.FromXml(s,          out bHaveChildTagClose));
						else if(s_ChildValueType_OUT_ACTION == "RASTER-SETUP_T")
							t.m_OUT_ACTION.Add(RASTER_SETUP_T.FromXml(s,                  out bHaveChildTagClose));
						if(bHaveChildTagClose)
						{
							s.Ensure(13);
							if(((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C) 
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x0055004F)
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x002D0054)
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x00430041)
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ 0x00490054)
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ 0x004E004F)) != 0)
								s.SkipUnknownElements("OUT-ACTION");
							// '</OUT-ACTION' is 2 + 10 = 12 characters.
							s.m_dwIdx += 12;	// </OUT-ACTION>
							if ('>' == s.m_aw[s.m_dwIdx])
								++s.m_dwIdx;
							else
								s.CloseTag();
							s.SkipWhitespace();
						}
						else
						{
							s.SkipWhitespace();
						}
					}
					else
					{
						break;
					}
				}
				// Prune excess memory that we didn't need because we didn't know the exact size in advance.
				if(null != t.m_OUT_ACTION) t.m_OUT_ACTION.TrimExcess();
				s.m_nTOS--;

				/////// Check for LOCAL_ACTION

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "LOCAL-ACTION";
				// LOCAL-ACTION repeats. Ensure(14) covers '<', the 12-character name and one more
				// character.
				while(true)
				{
					s.Ensure(14);
					if((s.m_aw[s.m_dwIdx] == '<') 
					&& (s.m_aw[s.m_dwIdx+3] == 'C')
					&& (0 == (
							 (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x004F004C)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x00410043)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x002D004C)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ 0x00430041)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ 0x00490054)
							| (*(uint*)(s.m_aw + s.m_dwIdx + 11) ^ 0x004E004F)
					    )
					  )
					&& s.bIsEndOfName(13)
					)
					{
						s.m_dwIdx += 13;

						if(null == t.m_LOCAL_ACTION) t.m_LOCAL_ACTION = new List<DDX_REF_T>();
						bool bHaveChildTagClose = true;
						string s_ChildValueType_LOCAL_ACTION = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
						if(s_ChildValueType_LOCAL_ACTION == "DDX_REF_T")
							t.m_LOCAL_ACTION.Add(DDX_REF_T.FromXml(s,                       out bHaveChildTagClose));
						else if(s_ChildValueType_LOCAL_ACTION == "MO_CT_T")
							t.m_LOCAL_ACTION.Add(MO_CT_T.FromXml(s,                         out bHaveChildTagClose));
						else if(s_ChildValueType_LOCAL_ACTION == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
							t.m_LOCAL_ACTION.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s,out bHaveChildTagClose));
						else if(s_ChildValueType_LOCAL_ACTION == "MO_ACTION-MEMBER-T")
							t.m_LOCAL_ACTION.Add(MO_ACTION_MEMBER_T.FromXml(s,              out bHaveChildTagClose));
						else if(s_ChildValueType_LOCAL_ACTION == "MO_CNT-ELEM-REF_T")
							t.m_LOCAL_ACTION.Add(MO_CNT_ELEM_REF_T.FromXml(s,               out bHaveChildTagClose));
						else if(s_ChildValueType_LOCAL_ACTION == "MO_IF-ELEM-REF_T")
							t.m_LOCAL_ACTION.Add(MO_IF_ELEM_REF_T.FromXml(s,                out bHaveChildTagClose));
						else if(s_ChildValueType_LOCAL_ACTION == "MO_CIP-CONFIGURATION_T")
							t.m_LOCAL_ACTION.Add(MO_CIP_CONFIGURATION_T.FromXml(s,          out bHaveChildTagClose));
						else if(s_ChildValueType_LOCAL_ACTION == "MO_CONFIGURATION-BASE-VALUE_T")
							t.m_LOCAL_ACTION.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s,   out bHaveChildTagClose));
						else if(s_ChildValueType_LOCAL_ACTION == "MO_CONFIGURATION-VALUE_T")
							t.m_LOCAL_ACTION.Add(MO_CONFIGURATION_VALUE_T.FromXml(s,        out bHaveChildTagClose));
						else if(s_ChildValueType_LOCAL_ACTION == "MO_CONTAINER-SPECIFIC-VALUE_T")
							t.m_LOCAL_ACTION.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s,   out bHaveChildTagClose));
						else if(s_ChildValueType_LOCAL_ACTION == "MO_DATA-VARIANT-CONFIG_T")
							t.m_LOCAL_ACTION.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s,        out bHaveChildTagClose));
						else if(s_ChildValueType_LOCAL_ACTION == "MO_DATA-VARIANT_T")
							t.m_LOCAL_ACTION.Add(MO_DATA_VARIANT_T.FromXml(s,               out bHaveChildTagClose));
						else if(s_ChildValueType_LOCAL_ACTION == "MO_CRITERION-VALUE_T")
							t.m_LOCAL_ACTION.Add(MO_CRITERION_VALUE_T.FromXml(s,            out bHaveChildTagClose));
						else if(s_ChildValueType_LOCAL_ACTION == "MO_ENUM-TYPE-REF_T")
							t.m_LOCAL_ACTION.Add(MO_ENUM_TYPE_REF_T.FromXml(s,              out bHaveChildTagClose));
						else if(s_ChildValueType_LOCAL_ACTION == "CONNECTION-POINT-REF_T")
							t.m_LOCAL_ACTION.Add(CONNECTION_POINT_REF_T.FromXml(s,          out bHaveChildTagClose));
						else if(s_ChildValueType_LOCAL_ACTION == "RASTER-SETUP_T")
							t.m_LOCAL_ACTION.Add(RASTER_SETUP_T.FromXml(s,                  out bHaveChildTagClose));
						if(bHaveChildTagClose)
						{
							s.Ensure(15);
							if(((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C) 
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x004F004C)
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x00410043)
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x002D004C)
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ 0x00430041)
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ 0x00490054)
							 | (*(uint*)(s.m_aw + s.m_dwIdx + 12) ^ 0x004E004F)) != 0)
								s.SkipUnknownElements("LOCAL-ACTION");
							// '</LOCAL-ACTION' is 2 + 12 = 14 characters.
							s.m_dwIdx += 14;	// </LOCAL-ACTION>
							if ('>' == s.m_aw[s.m_dwIdx])
								++s.m_dwIdx;
							else
								s.CloseTag();
							s.SkipWhitespace();
						}
						else
						{
							s.SkipWhitespace();
						}
					}
					else
					{
						break;
					}
				}
				// Prune excess memory that we didn't need because we didn't know the exact size in advance.
				if(null != t.m_LOCAL_ACTION) t.m_LOCAL_ACTION.TrimExcess();
				s.m_nTOS--;

				/////// Check for FROM_EXTERNAL_SOURCE

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "FROM-EXTERNAL-SOURCE";

				// FROM-EXTERNAL-SOURCE is 20 characters. Ensure(22) = 1 + 20 + 1, and ten uint
				// reads at offsets 1 to 19 cover the name.
				s.Ensure(22);
				if((s.m_aw[s.m_dwIdx] == '<') 
				&& (s.m_aw[s.m_dwIdx+3] == 'O')
				&& (0 == (
						 (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x00520046)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x004D004F)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x0045002D)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ 0x00540058)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ 0x00520045)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 11) ^ 0x0041004E)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 13) ^ 0x002D004C)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 15) ^ 0x004F0053)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 17) ^ 0x00520055)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 19) ^ 0x00450043)
				    )
				)
				&& s.bIsEndOfName(21)
				)
				{
					s.m_dwIdx += 21;

					s.SkipAttributes();
					// GetBoolean reads the text content; the flag set next lets ToXml write the
					// value back, even when it is false.
					t.m_FROM_EXTERNAL_SOURCE = s.GetBoolean();
					t.m_FROM_EXTERNAL_SOURCESpecified = true;

					s.Ensure(23);
					if(((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C) 
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00520046)
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x004D004F)
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x0045002D)
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ 0x00540058)
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ 0x00520045)
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 12) ^ 0x0041004E)
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 14) ^ 0x002D004C)
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 16) ^ 0x004F0053)
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 18) ^ 0x00520055)
					 | (*(uint*)(s.m_aw + s.m_dwIdx + 20) ^ 0x00450043)) != 0)
						s.SkipUnknownElements("FROM-EXTERNAL-SOURCE");
					// '</FROM-EXTERNAL-SOURCE' is 2 + 20 = 22 characters, with Ensure(23) leaving
					// room for '>'.
					s.m_dwIdx += 22;	// </FROM-EXTERNAL-SOURCE>
					if ('>' == s.m_aw[s.m_dwIdx])
						++s.m_dwIdx;
					else
						s.CloseTag();
					s.SkipWhitespace();
				}
				s.m_nTOS--;

				/////// Check for ACTIVATION

				s.m_nTOS++; s.m_asTagStack[s.m_nTOS] = "ACTIVATION";

				// ACTIVATION is 10 characters. Ensure(12) covers '<', the name and one more
				// character.
				s.Ensure(12);
				if((s.m_aw[s.m_dwIdx] == '<') 
				&& (s.m_aw[s.m_dwIdx+3] == 'T')
				&& (0 == (
						 (*(uint*)(s.m_aw + s.m_dwIdx + 1) ^ 0x00430041)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 3) ^ 0x00490054)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 5) ^ 0x00410056)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 7) ^ 0x00490054)
						| (*(uint*)(s.m_aw + s.m_dwIdx + 9) ^ 0x004E004F)
				    )
				)
				&& s.bIsEndOfName(11)
				)
				{
					s.m_dwIdx += 11;

					bool bHaveChildTagClose = true;
					// Only two type names are accepted here, MO_CODE-CONDITIONAL_T and
					// MO_CODE-VARIANT_T, looked up against TypeArrays.aTypesMO_CODE_CONDITIONAL_T.
					string s_ChildValueType_ACTIVATION = s.GetXmlType("MO_CODE-CONDITIONAL_T", TypeArrays.aTypesMO_CODE_CONDITIONAL_T);
					if(s_ChildValueType_ACTIVATION == "MO_CODE-CONDITIONAL_T")
						t.m_ACTIVATION = MO_CODE_CONDITIONAL_T.FromXml(s, out bHaveChildTagClose);
					else if(s_ChildValueType_ACTIVATION == "MO_CODE-VARIANT_T")
						t.m_ACTIVATION = MO_CODE_VARIANT_T.FromXml(s,     out bHaveChildTagClose);
					if(bHaveChildTagClose)
					{
						s.Ensure(13);
						if(((*(uint*)(s.m_aw + s.m_dwIdx) ^ 0x002F003C) 
						 | (*(uint*)(s.m_aw + s.m_dwIdx + 2) ^ 0x00430041)
						 | (*(uint*)(s.m_aw + s.m_dwIdx + 4) ^ 0x00490054)
						 | (*(uint*)(s.m_aw + s.m_dwIdx + 6) ^ 0x00410056)
						 | (*(uint*)(s.m_aw + s.m_dwIdx + 8) ^ 0x00490054)
						 | (*(uint*)(s.m_aw + s.m_dwIdx + 10) ^ 0x004E004F)) != 0)
							s.SkipUnknownElements("ACTIVATION");
						// '</ACTIVATION' is 2 + 10 = 12 characters.
						s.m_dwIdx += 12;	// </ACTIVATION>
						if ('>' == s.m_aw[s.m_dwIdx])
							++s.m_dwIdx;
						else
							s.CloseTag();
						s.SkipWhitespace();
					}
					else
					{
						s.SkipWhitespace();
					}
				}
				// Every block has popped the name it pushed, so m_nTOS is back to the value it had
				// on entry.
				s.m_nTOS--;

			}
			// For a start tag closed with '/>' where bCloseTag returned false, the children block
			// was skipped. The object then carries only its attributes, and the SHORT-NAME, STA,
			// VER and REV requirements were never checked.
			return t;
		}
	}
}
