/*
 * Holds one criterion value, made of an inherited ID and naming fields plus a list of
 * forbidden-combination references and an optional VALUE, and converts it to and from XML. ToXml
 * writes the element with its ID attribute and then the children in a fixed order, skipping null
 * members. FromXml reads with a forward scanner that compares characters in the shared buffer m_aw
 * at the cursor m_dwIdx. It expects the children in that same order, checking each child name once
 * in turn, so an element out of sequence ends parsing of this element's content. Each child
 * section pushes its name on the scanner's tag stack and pops it when done.
 */
using System.Collections.Generic;
//
// LowLevel DDX classes for the class SW_CRITERION_VALUE_T
//
namespace MELRELOR
{
	//
	// SW_CRITERION_VALUE_T 
	//
    public class SW_CRITERION_VALUE_T : SW_ENTITY_T
    {
		//
		// Members
		//
		protected List<DDX_REF_T> m_FORBIDDEN_COMB;
		/// <summary>
		/// References read from FORBIDDEN-COMB elements; null until at least one is parsed, and may
		/// hold subclass instances of DDX_REF_T.
		/// </summary>
		public List<DDX_REF_T> FORBIDDEN_COMB
		{
			get { return m_FORBIDDEN_COMB; }
			set { m_FORBIDDEN_COMB = value;}
		}
		/// <summary>
		/// Optional VALUE child; stays null when the element is absent.
		/// </summary>
		protected SW_CRITERION_VALUE_VALUE_T m_VALUE;
		public SW_CRITERION_VALUE_VALUE_T VALUE
		{
			get { return m_VALUE; }
			set { m_VALUE = value;}
		}
		//
		// ToXml
		//
		internal override void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag, string sType)
		{
	        // Reserves room for the opening tag and ID attribute before the unchecked
	        // InternalAppend calls that follow.
	        sbXml.Ensure((uint)(5 + sTag.Length + 6 + (m_ID != null ? m_ID.Length*8 : 0) + 20 + 12));

	        sbXml.InternalAppend('<');
            sbXml.InternalAppend(sTag);
            // The xsi:type attribute is written only when the caller's declared type differs from
            // this class, so a reader of a base-typed slot can pick the concrete type.
            if (sType != "SW_CRITERION-VALUE_T")
            {
                sbXml.InternalAppend(" xsi:type=\"SW_CRITERION-VALUE_T\"");
            }
            sbXml.InternalAppend(" ID=\"");
            sbXml.EncodeAppend(m_ID);
            sbXml.InternalAppend('"');

            // Children follow on their own lines in the order FromXml expects: SHORT-NAME,
            // LONG-NAME, DESC, ASAM-SDGS, CONF-UNIT, FORBIDDEN-COMB, VALUE.
            sbXml.InternalAppend('>', '\r', '\n');
            if (m_SHORT_NAME != null)
            {
                m_SHORT_NAME.ToXml(sbXml, "SHORT-NAME");
            }
            if (m_LONG_NAME != null)
            {
                // Null entries in the list are skipped rather than written as empty elements.
                foreach(LONG_NAME obj in m_LONG_NAME)
                {
                    if (obj != null)
                    {
                        obj.ToXml(sbXml, "LONG-NAME");
                    }
                }
            }
            if (m_DESC != null)
            {
                foreach(DESC obj in m_DESC)
                {
                    if (obj != null)
                    {
                        obj.ToXml(sbXml, "DESC");
                    }
                }
            }
            if (m_ASAM_SDGS != null)
            {
                m_ASAM_SDGS.ToXml(sbXml, "ASAM-SDGS");
            }
            // CONF-UNIT is a plain string, so it is written inline instead of through a child
            // object's ToXml.
            if (m_CONF_UNIT != null)
            {
                sbXml.Append("<CONF-UNIT>");
                sbXml.EncodeAppend(m_CONF_UNIT);
                sbXml.Append("</CONF-UNIT>\r\n");
            }
            if (m_FORBIDDEN_COMB != null)
            {
                foreach(DDX_REF_T obj in m_FORBIDDEN_COMB)
                {
                    if (obj != null)
                    {
                        // Each reference is written with declared type DDX_REF_T, so a subclass
                        // entry gets its own xsi:type attribute and can be told apart on reading.
                        obj.ToXml(sbXml, "FORBIDDEN-COMB", "DDX_REF_T");
                    }
                }
            }
            if (m_VALUE != null)
            {
                m_VALUE.ToXml(sbXml, "VALUE");
            }
            // The closing tag needs 5 characters plus the tag name: '<', '/', '>', CR and LF; for
            // tag "X" that is 6.
            sbXml.Ensure((uint)(5 + sTag.Length));
            sbXml.InternalAppend('<', '/');
            sbXml.InternalAppend(sTag);
            sbXml.InternalAppend('>', '\r', '\n');
        }
		//
		// FromXml
		//
		internal static unsafe SW_CRITERION_VALUE_T/*!*/FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
		{
			// The scanner has already consumed "<tag"; parsing starts at the attributes.
			SW_CRITERION_VALUE_T/*!*/obj = new SW_CRITERION_VALUE_T();
			
			// Parse attributes
			bool bIdFound = false;
			for (; ;)
			{
				// Each pass looks at the next attribute: ID is captured, the end of the start tag
				// stops the loop, and any other attribute is skipped.
				s.SkipWhitespace();
				// Three characters are needed so "ID=" can be compared without reading past the
				// loaded buffer.
				s.Ensure(3);
				// Names the current attribute so the duplicate-ID exception can report it.
				s.m_sCurAttr = "ID";
				if ((s.m_aw[s.m_dwIdx + 0] == 'I') && (s.m_aw[s.m_dwIdx + 1] == 'D') && (s.m_aw[s.m_dwIdx + 2] == '='))
				{
					s.m_dwIdx += 3;
					// A second ID on the same element is rejected instead of silently overwriting
					// the first.
					if (bIdFound) 
					{
						throw new XmlHelper.XmlScanException(XmlHelper.Error.AttributeAlreadyDefined, s.m_sCurAttr); 
					}
					obj.m_ID = s.GetAttrString();
					bIdFound = true;
				}
				else if ((s.m_aw[s.m_dwIdx + 0] == '>') || ((s.m_aw[s.m_dwIdx + 0] == '/') && (s.m_aw[s.m_dwIdx + 1] == '>')))
				{
					break;
				}
				else
				{
					s.SkipAttribute();
				}
			}
			s.m_sCurAttr = null;

			// ID is mandatory; an element without it fails parsing.
			if (!bIdFound)
			{
				throw new XmlHelper.XmlScanException(XmlHelper.Error.MissingAttributeInClass, "SW_CRITERION-VALUE_T");
			}
			
			// bScanEndTag tells the caller whether content and an end tag follow; it becomes false
			// only through bCloseTag on the non-'>' path.
			bScanEndTag = true;
			if (s.m_aw[s.m_dwIdx] == '>')
			{
				s.m_dwIdx++;
			}
			else
			{
				bScanEndTag = s.bCloseTag();
			}
			s.SkipWhitespace();
			// A self-closing element has no children, so every child field stays null.
			if (bScanEndTag)
			{
				//
				// SHORT-NAME
				//
		        s.m_nTOS++;
		        // Pushes the expected child name onto the scanner's tag stack; it is popped once
		        // this section finishes.
		        s.m_asTagStack[s.m_nTOS] = "SHORT-NAME";
				// Eleven characters for "<SHORT-NAME" plus one so bIsEndOfName can check that the
				// name ends there, which rejects a longer name sharing the prefix.
				s.Ensure(11 + 1);
				// Search for desired start element.
				// Next Start Element.
				if ((s.m_aw[s.m_dwIdx + 0] == '<') && (s.m_aw[s.m_dwIdx + 1] == 'S') && (s.m_aw[s.m_dwIdx + 2] == 'H') && (s.m_aw[s.m_dwIdx + 3] == 'O') && (s.m_aw[s.m_dwIdx + 4] == 'R') && (s.m_aw[s.m_dwIdx + 5] == 'T') && (s.m_aw[s.m_dwIdx + 6] == '-') && (s.m_aw[s.m_dwIdx + 7] == 'N') && (s.m_aw[s.m_dwIdx + 8] == 'A') && (s.m_aw[s.m_dwIdx + 9] == 'M') && (s.m_aw[s.m_dwIdx + 10] == 'E') && s.bIsEndOfName((uint)11))
				{
					// Element <SHORT-NAME> has been found
					s.m_dwIdx += 11;
					// The child parser reports whether its own end tag still has to be consumed
					// here.
					bool bScanEndTagShortName;
					obj.m_SHORT_NAME = MELRELOR.SHORT_NAME.FromXml(s, out bScanEndTagShortName);
					if (bScanEndTagShortName)
					{
						// Twelve characters for "</SHORT-NAME" plus one for the following '>'
						// test.
						s.Ensure(13); 
						if ((s.m_aw[s.m_dwIdx + 0] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'S') || (s.m_aw[s.m_dwIdx + 3] != 'H') || (s.m_aw[s.m_dwIdx + 4] != 'O') || (s.m_aw[s.m_dwIdx + 5] != 'R') || (s.m_aw[s.m_dwIdx + 6] != 'T') || (s.m_aw[s.m_dwIdx + 7] != '-') || (s.m_aw[s.m_dwIdx + 8] != 'N') || (s.m_aw[s.m_dwIdx + 9] != 'A') || (s.m_aw[s.m_dwIdx + 10] != 'M') || (s.m_aw[s.m_dwIdx + 11] != 'E')) 
						{ 
							// Called when something other than the end tag sits at the cursor; the
							// step past the 12 characters after it relies on the cursor then
							// resting on that end tag.
							s.SkipUnknownElements("SHORT-NAME"); 
						}
						s.m_dwIdx += 12;
						if (s.m_aw[s.m_dwIdx] == '>') 
						{
							s.m_dwIdx++;
						}
						else 
						{ 
							// When the '>' does not follow the name directly, CloseTag finishes
							// the end tag.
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
					// SHORT-NAME is the only required child; without it the whole element fails.
					throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "SHORT-NAME");
				}
				s.m_nTOS--;
				//
				// LONG-NAME
				//
		        s.m_nTOS++;
		        s.m_asTagStack[s.m_nTOS] = "LONG-NAME";
				// LONG-NAME may repeat; the loop ends at the first following element with another
				// name.
				while (true)
				{
					s.Ensure(10 + 1);
					// Search for desired start elements.
					// Next Start Element.
					if ((s.m_aw[s.m_dwIdx + 0] == '<') && (s.m_aw[s.m_dwIdx + 1] == 'L') && (s.m_aw[s.m_dwIdx + 2] == 'O') && (s.m_aw[s.m_dwIdx + 3] == 'N') && (s.m_aw[s.m_dwIdx + 4] == 'G') && (s.m_aw[s.m_dwIdx + 5] == '-') && (s.m_aw[s.m_dwIdx + 6] == 'N') && (s.m_aw[s.m_dwIdx + 7] == 'A') && (s.m_aw[s.m_dwIdx + 8] == 'M') && (s.m_aw[s.m_dwIdx + 9] == 'E') && s.bIsEndOfName((uint)10))
					{
						// Element <LONG-NAME> has been found.
						s.m_dwIdx += 10;
						// The list is created only on the first match, so an element with no
						// LONG-NAME leaves the field null and ToXml writes none.
						if (obj.m_LONG_NAME == null) 
						{ 
							obj.m_LONG_NAME = new List<LONG_NAME>(); 
						}
						
						bool bScanEndTagLongName;
						obj.m_LONG_NAME.Add(MELRELOR.LONG_NAME.FromXml(s, out bScanEndTagLongName));
						if (bScanEndTagLongName)
						{
							s.Ensure(12); 
							if ((s.m_aw[s.m_dwIdx + 0] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'L') || (s.m_aw[s.m_dwIdx + 3] != 'O') || (s.m_aw[s.m_dwIdx + 4] != 'N') || (s.m_aw[s.m_dwIdx + 5] != 'G') || (s.m_aw[s.m_dwIdx + 6] != '-') || (s.m_aw[s.m_dwIdx + 7] != 'N') || (s.m_aw[s.m_dwIdx + 8] != 'A') || (s.m_aw[s.m_dwIdx + 9] != 'M') || (s.m_aw[s.m_dwIdx + 10] != 'E')) 
							{
								s.SkipUnknownElements("LONG-NAME"); 
							}
							s.m_dwIdx += 11;
							if (s.m_aw[s.m_dwIdx] == '>') 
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
							s.SkipWhitespace(); 
						}
						
					}
					else
					{
						break;
					}
				}
				// Drops spare list capacity once the list's final size is known.
				if (obj.m_LONG_NAME != null) { obj.m_LONG_NAME.TrimExcess(); }
				s.m_nTOS--;
				//
				// DESC
				//
		        s.m_nTOS++;
		        s.m_asTagStack[s.m_nTOS] = "DESC";
				// Same repeated pattern as LONG-NAME: "<DESC" is 5 characters plus one for the
				// end-of-name check, and "</DESC" is 6.
				while (true)
				{
					s.Ensure(5 + 1);
					// Search for desired start elements.
					// Next Start Element.
					if ((s.m_aw[s.m_dwIdx + 0] == '<') && (s.m_aw[s.m_dwIdx + 1] == 'D') && (s.m_aw[s.m_dwIdx + 2] == 'E') && (s.m_aw[s.m_dwIdx + 3] == 'S') && (s.m_aw[s.m_dwIdx + 4] == 'C') && s.bIsEndOfName((uint)5))
					{
						// Element <DESC> has been found.
						s.m_dwIdx += 5;
						if (obj.m_DESC == null) 
						{ 
							obj.m_DESC = new List<DESC>(); 
						}
						
						bool bScanEndTagDesc;
						obj.m_DESC.Add(MELRELOR.DESC.FromXml(s, out bScanEndTagDesc));
						if (bScanEndTagDesc)
						{
							s.Ensure(7); 
							if ((s.m_aw[s.m_dwIdx + 0] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'D') || (s.m_aw[s.m_dwIdx + 3] != 'E') || (s.m_aw[s.m_dwIdx + 4] != 'S') || (s.m_aw[s.m_dwIdx + 5] != 'C')) 
							{
								s.SkipUnknownElements("DESC"); 
							}
							s.m_dwIdx += 6;
							if (s.m_aw[s.m_dwIdx] == '>') 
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
							s.SkipWhitespace(); 
						}
						
					}
					else
					{
						break;
					}
				}
				if (obj.m_DESC != null) { obj.m_DESC.TrimExcess(); }
				s.m_nTOS--;
				//
				// ASAM-SDGS
				//
		        s.m_nTOS++;
		        s.m_asTagStack[s.m_nTOS] = "ASAM-SDGS";
				// ASAM-SDGS is optional: if absent, nothing is consumed and parsing moves on to
				// CONF-UNIT.
				s.Ensure(10 + 1);
				// Search for desired start element.
				// Next Start Element.
				if ((s.m_aw[s.m_dwIdx + 0] == '<') && (s.m_aw[s.m_dwIdx + 1] == 'A') && (s.m_aw[s.m_dwIdx + 2] == 'S') && (s.m_aw[s.m_dwIdx + 3] == 'A') && (s.m_aw[s.m_dwIdx + 4] == 'M') && (s.m_aw[s.m_dwIdx + 5] == '-') && (s.m_aw[s.m_dwIdx + 6] == 'S') && (s.m_aw[s.m_dwIdx + 7] == 'D') && (s.m_aw[s.m_dwIdx + 8] == 'G') && (s.m_aw[s.m_dwIdx + 9] == 'S') && s.bIsEndOfName((uint)10))
				{
					// Element <ASAM-SDGS> has been found
					s.m_dwIdx += 10;
					bool bScanEndTagAsamSdgs;
					obj.m_ASAM_SDGS = MELRELOR.ASAM_SDGS.FromXml(s, out bScanEndTagAsamSdgs);
					if (bScanEndTagAsamSdgs)
					{
						s.Ensure(12); 
						if ((s.m_aw[s.m_dwIdx + 0] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'A') || (s.m_aw[s.m_dwIdx + 3] != 'S') || (s.m_aw[s.m_dwIdx + 4] != 'A') || (s.m_aw[s.m_dwIdx + 5] != 'M') || (s.m_aw[s.m_dwIdx + 6] != '-') || (s.m_aw[s.m_dwIdx + 7] != 'S') || (s.m_aw[s.m_dwIdx + 8] != 'D') || (s.m_aw[s.m_dwIdx + 9] != 'G') || (s.m_aw[s.m_dwIdx + 10] != 'S')) 
						{
							s.SkipUnknownElements("ASAM-SDGS"); 
						}
						s.m_dwIdx += 11;
						if (s.m_aw[s.m_dwIdx] == '>') 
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
						s.SkipWhitespace(); 
					}
				}
				s.m_nTOS--;
				//
				// CONF-UNIT
				//
		        s.m_nTOS++;
		        s.m_asTagStack[s.m_nTOS] = "CONF-UNIT";
				// CONF-UNIT is optional; "<CONF-UNIT" is 10 characters plus one for the
				// end-of-name check.
				s.Ensure(10 + 1);
				// Search for desired start element.
				// Next Start Element.
				if ((s.m_aw[s.m_dwIdx + 0] == '<') && (s.m_aw[s.m_dwIdx + 1] == 'C') && (s.m_aw[s.m_dwIdx + 2] == 'O') && (s.m_aw[s.m_dwIdx + 3] == 'N') && (s.m_aw[s.m_dwIdx + 4] == 'F') && (s.m_aw[s.m_dwIdx + 5] == '-') && (s.m_aw[s.m_dwIdx + 6] == 'U') && (s.m_aw[s.m_dwIdx + 7] == 'N') && (s.m_aw[s.m_dwIdx + 8] == 'I') && (s.m_aw[s.m_dwIdx + 9] == 'T') && s.bIsEndOfName((uint)10))
				{
					// Element <CONF-UNIT> has been found
					s.m_dwIdx += 10;
					// Any attributes on CONF-UNIT are ignored, and its text content becomes the
					// string value.
					s.SkipAttributes();
					obj.m_CONF_UNIT = s.GetString();
					// Unlike the object children, there is no end-tag flag here, so the code goes
					// straight on to match "</CONF-UNIT".
					s.Ensure(12); 
					if ((s.m_aw[s.m_dwIdx + 0] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'C') || (s.m_aw[s.m_dwIdx + 3] != 'O') || (s.m_aw[s.m_dwIdx + 4] != 'N') || (s.m_aw[s.m_dwIdx + 5] != 'F') || (s.m_aw[s.m_dwIdx + 6] != '-') || (s.m_aw[s.m_dwIdx + 7] != 'U') || (s.m_aw[s.m_dwIdx + 8] != 'N') || (s.m_aw[s.m_dwIdx + 9] != 'I') || (s.m_aw[s.m_dwIdx + 10] != 'T')) 
					{
						s.SkipUnknownElements("CONF-UNIT"); 
					}
					s.m_dwIdx += 11;
					if (s.m_aw[s.m_dwIdx] == '>') 
					{
						s.m_dwIdx++;
					}
					else 
					{
						s.CloseTag(); 
					}
					s.SkipWhitespace();
				}
				s.m_nTOS--;
				//
				// FORBIDDEN-COMB
				//
		        s.m_nTOS++;
		        s.m_asTagStack[s.m_nTOS] = "FORBIDDEN-COMB";
				while (true)
				{
					// "<FORBIDDEN-COMB" is 15 characters plus one for the end-of-name check.
					s.Ensure(15 + 1);
					// Search for desired start elements.
					// Next Start Element.
					if ((s.m_aw[s.m_dwIdx + 0] == '<') && (s.m_aw[s.m_dwIdx + 1] == 'F') && (s.m_aw[s.m_dwIdx + 2] == 'O') && (s.m_aw[s.m_dwIdx + 3] == 'R') && (s.m_aw[s.m_dwIdx + 4] == 'B') && (s.m_aw[s.m_dwIdx + 5] == 'I') && (s.m_aw[s.m_dwIdx + 6] == 'D') && (s.m_aw[s.m_dwIdx + 7] == 'D') && (s.m_aw[s.m_dwIdx + 8] == 'E') && (s.m_aw[s.m_dwIdx + 9] == 'N') && (s.m_aw[s.m_dwIdx + 10] == '-') && (s.m_aw[s.m_dwIdx + 11] == 'C') && (s.m_aw[s.m_dwIdx + 12] == 'O') && (s.m_aw[s.m_dwIdx + 13] == 'M') && (s.m_aw[s.m_dwIdx + 14] == 'B') && s.bIsEndOfName((uint)15))
					{
						// Element <FORBIDDEN-COMB> has been found.
						s.m_dwIdx += 15;
						// Created lazily, as for LONG-NAME, so an element with no FORBIDDEN-COMB
						// keeps a null list.
						if (obj.m_FORBIDDEN_COMB == null) 
						{ 
							obj.m_FORBIDDEN_COMB = new List<DDX_REF_T>(); 
						}
						
						// Initialised to true because the out argument is assigned only in the
						// branch that runs.
						bool bScanEndTagForbiddenComb = true;
						// Resolves the concrete type, with DDX_REF_T as the default and
						// TypeArrays.aTypesDDX_REF_T as the allowed names; the branches below call
						// the matching FromXml and store the result as DDX_REF_T.
						string sType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
						if (sType == "DDX_REF_T")
						{
							 // Plain DDX_REF_T, as written by ToXml when no xsi:type attribute is
							 // present.
							 obj.m_FORBIDDEN_COMB.Add(DDX_REF_T.FromXml(s, out bScanEndTagForbiddenComb)); 
						}
						else if (sType == "MO_CT_T")
						{
							 // Subclass types parse themselves and are cast back to the list's
							 // element type; the order of the checks does not matter because each
							 // compares the full name.
							 obj.m_FORBIDDEN_COMB.Add((DDX_REF_T)MO_CT_T.FromXml(s, out bScanEndTagForbiddenComb)); 
						}
						else if (sType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
						{
							 obj.m_FORBIDDEN_COMB.Add((DDX_REF_T)MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTagForbiddenComb)); 
						}
						else if (sType == "MO_ACTION-MEMBER-T")
						{
							 obj.m_FORBIDDEN_COMB.Add((DDX_REF_T)MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTagForbiddenComb)); 
						}
						else if (sType == "MO_CNT-ELEM-REF_T")
						{
							 obj.m_FORBIDDEN_COMB.Add((DDX_REF_T)MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTagForbiddenComb)); 
						}
						else if (sType == "MO_IF-ELEM-REF_T")
						{
							 obj.m_FORBIDDEN_COMB.Add((DDX_REF_T)MO_IF_ELEM_REF_T.FromXml(s, out bScanEndTagForbiddenComb)); 
						}
						else if (sType == "MO_CIP-CONFIGURATION_T")
						{
							 obj.m_FORBIDDEN_COMB.Add((DDX_REF_T)MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTagForbiddenComb)); 
						}
						else if (sType == "MO_CONFIGURATION-BASE-VALUE_T")
						{
							 obj.m_FORBIDDEN_COMB.Add((DDX_REF_T)MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTagForbiddenComb)); 
						}
						else if (sType == "MO_CONFIGURATION-VALUE_T")
						{
							 obj.m_FORBIDDEN_COMB.Add((DDX_REF_T)MO_CONFIGURATION_VALUE_T.FromXml(s, out bScanEndTagForbiddenComb)); 
						}
						else if (sType == "MO_CONTAINER-SPECIFIC-VALUE_T")
						{
							 obj.m_FORBIDDEN_COMB.Add((DDX_REF_T)MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bScanEndTagForbiddenComb)); 
						}
						else if (sType == "MO_DATA-VARIANT-CONFIG_T")
						{
							 obj.m_FORBIDDEN_COMB.Add((DDX_REF_T)MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTagForbiddenComb)); 
						}
						else if (sType == "MO_DATA-VARIANT_T")
						{
							 obj.m_FORBIDDEN_COMB.Add((DDX_REF_T)MO_DATA_VARIANT_T.FromXml(s, out bScanEndTagForbiddenComb)); 
						}
						else if (sType == "MO_CRITERION-VALUE_T")
						{
							 obj.m_FORBIDDEN_COMB.Add((DDX_REF_T)MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTagForbiddenComb)); 
						}
						else if (sType == "MO_ENUM-TYPE-REF_T")
						{
							 obj.m_FORBIDDEN_COMB.Add((DDX_REF_T)MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTagForbiddenComb)); 
						}
						else if (sType == "CONNECTION-POINT-REF_T")
						{
							 obj.m_FORBIDDEN_COMB.Add((DDX_REF_T)CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTagForbiddenComb)); 
						}
						else if (sType == "RASTER-SETUP_T")
						{
							 obj.m_FORBIDDEN_COMB.Add((DDX_REF_T)RASTER_SETUP_T.FromXml(s, out bScanEndTagForbiddenComb)); 
						}

						// The end-tag handling is shared by all type branches because every one
						// uses the same element name.
						if (bScanEndTagForbiddenComb)
						{
							// Sixteen characters for "</FORBIDDEN-COMB" plus one for the '>' test.
							s.Ensure(17); 
							if ((s.m_aw[s.m_dwIdx + 0] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'F') || (s.m_aw[s.m_dwIdx + 3] != 'O') || (s.m_aw[s.m_dwIdx + 4] != 'R') || (s.m_aw[s.m_dwIdx + 5] != 'B') || (s.m_aw[s.m_dwIdx + 6] != 'I') || (s.m_aw[s.m_dwIdx + 7] != 'D') || (s.m_aw[s.m_dwIdx + 8] != 'D') || (s.m_aw[s.m_dwIdx + 9] != 'E') || (s.m_aw[s.m_dwIdx + 10] != 'N') || (s.m_aw[s.m_dwIdx + 11] != '-') || (s.m_aw[s.m_dwIdx + 12] != 'C') || (s.m_aw[s.m_dwIdx + 13] != 'O') || (s.m_aw[s.m_dwIdx + 14] != 'M') || (s.m_aw[s.m_dwIdx + 15] != 'B')) 
							{
								s.SkipUnknownElements("FORBIDDEN-COMB"); 
							}
							s.m_dwIdx += 16;
							if (s.m_aw[s.m_dwIdx] == '>') 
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
							s.SkipWhitespace(); 
						}
						
					}
					else
					{
						break;
					}
				}
				// Trims only when at least one reference was read; otherwise the list stays null.
				if (obj.m_FORBIDDEN_COMB != null) { obj.m_FORBIDDEN_COMB.TrimExcess(); }
				s.m_nTOS--;
				//
				// VALUE
				//
		        s.m_nTOS++;
		        s.m_asTagStack[s.m_nTOS] = "VALUE";
				// VALUE is the last optional child; "<VALUE" is 6 characters plus one for the
				// end-of-name check.
				s.Ensure(6 + 1);
				// Search for desired start element.
				// Next Start Element.
				if ((s.m_aw[s.m_dwIdx + 0] == '<') && (s.m_aw[s.m_dwIdx + 1] == 'V') && (s.m_aw[s.m_dwIdx + 2] == 'A') && (s.m_aw[s.m_dwIdx + 3] == 'L') && (s.m_aw[s.m_dwIdx + 4] == 'U') && (s.m_aw[s.m_dwIdx + 5] == 'E') && s.bIsEndOfName((uint)6))
				{
					// Element <VALUE> has been found
					s.m_dwIdx += 6;
					bool bScanEndTagValue;
					obj.m_VALUE = SW_CRITERION_VALUE_VALUE_T.FromXml(s, out bScanEndTagValue);
					if (bScanEndTagValue)
					{
						// Seven characters for "</VALUE" plus one for the '>' test.
						s.Ensure(8); 
						if ((s.m_aw[s.m_dwIdx + 0] != '<') || (s.m_aw[s.m_dwIdx + 1] != '/') || (s.m_aw[s.m_dwIdx + 2] != 'V') || (s.m_aw[s.m_dwIdx + 3] != 'A') || (s.m_aw[s.m_dwIdx + 4] != 'L') || (s.m_aw[s.m_dwIdx + 5] != 'U') || (s.m_aw[s.m_dwIdx + 6] != 'E')) 
						{ 
							s.SkipUnknownElements("VALUE"); 
						}
						s.m_dwIdx += 7;
						if (s.m_aw[s.m_dwIdx] == '>') 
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
						s.SkipWhitespace(); 
					}
				}
				// Pops the last child name, leaving the scanner's stack depth as it was on entry.
				s.m_nTOS--;
			}
			// The caller consumes this element's own end tag when bScanEndTag is true; any
			// unmatched element at the cursor is left for the caller.
			return(obj);
		}
	}
}
