/*
 * Converts a record of four references to and from XML, writing through XmlStreamWriter and
 * reading with XmlScanner directly over its raw UTF-16 char buffer. ToXml writes an open tag, then
 * each non-null child in a fixed order, then a close tag. FromXml expects the children in that
 * same order and reads them only while the parent element still has content. For each child it
 * pushes the child's element name on the scanner's tag stack, matches the open tag, builds the
 * value from the type name the scanner reports, consumes the close tag and pops the stack. The
 * scanner index is shared state that each step leaves just past what it consumed, so the steps
 * cannot be reordered independently.
 */
namespace MELRELOR
{
using XmlHelper;

/// <summary>
/// All four fields are declared DDX_REF_T, yet FromXml assigns instances of several other classes
/// to them, so those classes must derive from DDX_REF_T for this to compile.
/// </summary>
public class MO_DATA_DEF_PROPS_T
 {
	/// <summary>
	/// A field stays null when its child element is absent from the input, and ToXml writes nothing
	/// for a null field.
	/// </summary>
	protected DDX_REF_T m_CONVERSION;
	protected DDX_REF_T m_BASE_TYPE;
	protected DDX_REF_T m_DISPLAY_FORMAT;
	protected DDX_REF_T m_UNIT;

	public DDX_REF_T CONVERSION { get { return this.m_CONVERSION; } set { this.m_CONVERSION = value; } }
	public DDX_REF_T BASE_TYPE { get { return this.m_BASE_TYPE; } set { this.m_BASE_TYPE = value; } }
	public DDX_REF_T DISPLAY_FORMAT { get { return this.m_DISPLAY_FORMAT; } set { this.m_DISPLAY_FORMAT = value; } }
	public DDX_REF_T UNIT { get { return this.m_UNIT; } set { this.m_UNIT = value; } }

	/// <summary>
	/// Emits an open tag named sTag, the non-null children, then the matching close tag, each tag
	/// followed by CRLF; the children write their own tags via their ToXml.
	/// </summary>
	unsafe internal void ToXml(XmlStreamWriter sbXml, string sTag)
	 {
		// Reserves room before the unchecked InternalAppend calls. With sTag "PROPS" this is 5 + 5
		// = 10 chars, and the open tag uses 1 + 5 + 3 = 9 of them.
		uint dwLen = (uint)(5 + sTag.Length);
		sbXml.Ensure(dwLen);
		sbXml.InternalAppend('<');
		sbXml.InternalAppend(sTag); // must be unique
		sbXml.InternalAppend('>', '\r', '\n');
		// Children are written in the same order FromXml reads them; FromXml checks only one
		// position per child, so writing them in another order would break reading.
		if (m_CONVERSION != null)
			m_CONVERSION.ToXml(sbXml, "CONVERSION", "DDX_REF_T");
		if (m_BASE_TYPE != null)
			m_BASE_TYPE.ToXml(sbXml, "BASE-TYPE", "DDX_REF_T");
		if (m_DISPLAY_FORMAT != null)
			m_DISPLAY_FORMAT.ToXml(sbXml, "DISPLAY-FORMAT", "DDX_REF_T");
		if (m_UNIT != null)
			m_UNIT.ToXml(sbXml, "UNIT", "DDX_REF_T");
		// The close tag needs exactly 2 + sTag.Length + 3 chars, which equals this reservation.
		dwLen = (uint)(5 + sTag.Length);
		sbXml.Ensure(dwLen);
		sbXml.InternalAppend('<', '/');
		sbXml.InternalAppend(sTag); // must be unique
		sbXml.InternalAppend('>', '\r', '\n');
	 }

	/// <summary>
	/// Expects the scanner index to sit just after this element's name, as the child branches below
	/// arrange before calling a child's FromXml. Returns the new object and reports through
	/// bScanEndTag whether the caller must still consume this element's close tag.
	/// </summary>
	static unsafe internal MO_DATA_DEF_PROPS_T FromXml(XmlScanner s, out bool bScanEndTag)
 {
	MO_DATA_DEF_PROPS_T oParent = new MO_DATA_DEF_PROPS_T();

	bScanEndTag = true;
	 {
		// A '>' here means the start tag has no attributes. Otherwise the scanner skips the
		// attributes and closes the tag, and its result decides whether content and an end tag
		// follow.
		if (s.m_aw[s.m_dwIdx] == '>')
			 {
				++s.m_dwIdx;
			 }
		else
			bScanEndTag = s.bSkipAttributesAndCloseTag();

		// Whitespace between tags is skipped so that the next compare starts at a '<'.
		s.SkipWhitespace();
	 }

	// When the element had no content, all four children are skipped and the object is returned
	// with every field null.
	if (bScanEndTag)
  {
    // The pushed name stays on the tag stack while this child is parsed and is popped afterwards,
    // which keeps the depth balanced for the next child.
    s.m_nTOS++;
    s.m_asTagStack[s.m_nTOS] = "CONVERSION";
	    // The compare below reads index offsets 0 through 11; offset 11 is the char bIsEndOfName
	    // examines after the name.
	    s.Ensure(12); // ensure enough chars in buffer for tag compare
		    // Matches '<' and the first letter singly, then compares two chars at a time as one
		    // 32-bit read; on little-endian hardware the second char sits in the high 16 bits of
		    // each constant. bIsEndOfName rejects a longer name that merely starts the same way.
		    // This child is required: a mismatch reaches the else branch and throws
		    // ElementNotOptional.
		    if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'C' &&
		         (    *(uint*)(s.m_aw + s.m_dwIdx +  1) == 0x004F0043 &&  *(uint*)(s.m_aw + s.m_dwIdx +  3) == 0x0056004E &&  *(uint*)(s.m_aw + s.m_dwIdx +  5) == 0x00520045 &&  *(uint*)(s.m_aw + s.m_dwIdx +  7) == 0x00490053 &&  *(uint*)(s.m_aw + s.m_dwIdx +  9) == 0x004E004F) && s.bIsEndOfName(11))
		      {
		            s.m_dwIdx += 11; // move to current pos at end of tag otherwise subsequent tag compare
		                             // using same buffer offset checks wrong chars as they are too early in buffer

	        bool bScanEndTag_CONVERSION = true;
	        // Gets the element's type name, passing "DDX_REF_T" and the allowed type list. Each
	        // known name selects that class's FromXml. A name matching none of the branches leaves
	        // the field null and the flag true, so the close tag is still expected.
	        string sTypeCONVERSION = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
	        if (sTypeCONVERSION ==  "DDX_REF_T")
	    		 oParent.m_CONVERSION = DDX_REF_T.FromXml(s, out bScanEndTag_CONVERSION);
	        else if (sTypeCONVERSION ==  "MO_CT_T")
	    		 oParent.m_CONVERSION = MO_CT_T.FromXml(s, out bScanEndTag_CONVERSION);
	        else if (sTypeCONVERSION ==  "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
	    		 oParent.m_CONVERSION = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_CONVERSION);
	        else if (sTypeCONVERSION ==  "MO_ACTION-MEMBER-T")
	    		 oParent.m_CONVERSION = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_CONVERSION);
	        else if (sTypeCONVERSION ==  "MO_CNT-ELEM-REF_T")
	    		 oParent.m_CONVERSION = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_CONVERSION);
	        else if (sTypeCONVERSION ==  "MO_CIP-CONFIGURATION_T")
	    		 oParent.m_CONVERSION = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_CONVERSION);
	        else if (sTypeCONVERSION ==  "MO_CONFIGURATION-BASE-VALUE_T")
	    		 oParent.m_CONVERSION = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_CONVERSION);
	        else if (sTypeCONVERSION ==  "MO_DATA-VARIANT-CONFIG_T")
	    		 oParent.m_CONVERSION = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_CONVERSION);
	        else if (sTypeCONVERSION ==  "MO_DATA-VARIANT_T")
	    		 oParent.m_CONVERSION = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_CONVERSION);
	        else if (sTypeCONVERSION ==  "MO_CRITERION-VALUE_T")
	    		 oParent.m_CONVERSION = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_CONVERSION);
	        else if (sTypeCONVERSION ==  "MO_ENUM-TYPE-REF_T")
	    		 oParent.m_CONVERSION = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_CONVERSION);
	        else if (sTypeCONVERSION ==  "CONNECTION-POINT-REF_T")
	    		 oParent.m_CONVERSION = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_CONVERSION);
	        else if (sTypeCONVERSION ==  "RASTER-SETUP_T")
	    		 oParent.m_CONVERSION = RASTER_SETUP_T.FromXml(s, out bScanEndTag_CONVERSION);

	        // The flag comes from the child's FromXml. False means the child had no content, so it
	        // has no close tag to consume.
	        if (bScanEndTag_CONVERSION)
	         {
                // The close tag is 12 chars; the 13th is ensured so that the '>' test after the
                // advance can read it.
                s.Ensure(13); // ensure enough chars in buffer for tag compare
                if (!      (*(uint*)(s.m_aw + s.m_dwIdx) == 0x002F003C &&  *(uint*)(s.m_aw + s.m_dwIdx +  2) == 0x004F0043 &&  *(uint*)(s.m_aw + s.m_dwIdx +  4) == 0x0056004E &&  *(uint*)(s.m_aw + s.m_dwIdx +  6) == 0x00520045 &&  *(uint*)(s.m_aw + s.m_dwIdx +  8) == 0x00490053 &&  *(uint*)(s.m_aw + s.m_dwIdx + 10) == 0x004E004F))
                    {
                            // After this call the code advances 12 chars without checking them
                            // again, so it relies on the index being at this close tag.
                            s.SkipUnknownElements("CONVERSION");
	                    }

	            s.m_dwIdx += 12; // skip tag name

	            // A '>' directly after the name ends the close tag; anything else, such as
	            // whitespace, is left to CloseTag.
	            if (s.m_aw[s.m_dwIdx] == '>')
	                s.m_dwIdx++;
	               else
	               s.CloseTag();

	            s.SkipWhitespace();
	         }
		    else
		    {
	            // No close tag to consume, only the whitespace before the next sibling.
	            s.SkipWhitespace();
		        }
		      }
		    else
                throw new XmlHelper.XmlScanException(XmlHelper.Error.ElementNotOptional, "CONVERSION");

	    // Pops the name pushed above, so the stack depth is the same on entry and exit of this
	    // block.
	    s.m_nTOS--;
	} // if (bScanEndTag)

 // Unlike the previous child, this one and the two after it are optional. A failed open-tag match
 // consumes nothing, so the same position is tried for the next child.
 if (bScanEndTag)
  {
    s.m_nTOS++;
    s.m_asTagStack[s.m_nTOS] = "BASE-TYPE";
	    s.Ensure(11); // ensure enough chars in buffer for tag compare
	        // The name has an odd number of chars after its first letter, so the last one is
	        // compared as a single char rather than as part of a 32-bit read.
	        if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'B' &&
	             (    *(uint*)(s.m_aw + s.m_dwIdx +  1) == 0x00410042 &&  *(uint*)(s.m_aw + s.m_dwIdx +  3) == 0x00450053 &&  *(uint*)(s.m_aw + s.m_dwIdx +  5) == 0x0054002D &&  *(uint*)(s.m_aw + s.m_dwIdx +  7) == 0x00500059 &&  s.m_aw[s.m_dwIdx +  9] ==  0x0045) && s.bIsEndOfName(10))
	          {
	                s.m_dwIdx += 10; // move to current pos at end of tag otherwise subsequent tag compare
	                                 // using same buffer offset checks wrong chars as they are too early in buffer

	        bool bScanEndTag_BASE_TYPE = true;
	        string sTypeBASE_TYPE = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
	        if (sTypeBASE_TYPE ==  "DDX_REF_T")
	    		 oParent.m_BASE_TYPE = DDX_REF_T.FromXml(s, out bScanEndTag_BASE_TYPE);
	        else if (sTypeBASE_TYPE ==  "MO_CT_T")
	    		 oParent.m_BASE_TYPE = MO_CT_T.FromXml(s, out bScanEndTag_BASE_TYPE);
	        else if (sTypeBASE_TYPE ==  "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
	    		 oParent.m_BASE_TYPE = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_BASE_TYPE);
	        else if (sTypeBASE_TYPE ==  "MO_ACTION-MEMBER-T")
	    		 oParent.m_BASE_TYPE = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_BASE_TYPE);
	        else if (sTypeBASE_TYPE ==  "MO_CNT-ELEM-REF_T")
	    		 oParent.m_BASE_TYPE = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_BASE_TYPE);
	        else if (sTypeBASE_TYPE ==  "MO_CIP-CONFIGURATION_T")
	    		 oParent.m_BASE_TYPE = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_BASE_TYPE);
	        else if (sTypeBASE_TYPE ==  "MO_CONFIGURATION-BASE-VALUE_T")
	    		 oParent.m_BASE_TYPE = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_BASE_TYPE);
	        else if (sTypeBASE_TYPE ==  "MO_DATA-VARIANT-CONFIG_T")
	    		 oParent.m_BASE_TYPE = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_BASE_TYPE);
	        else if (sTypeBASE_TYPE ==  "MO_DATA-VARIANT_T")
	    		 oParent.m_BASE_TYPE = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_BASE_TYPE);
	        else if (sTypeBASE_TYPE ==  "MO_CRITERION-VALUE_T")
	    		 oParent.m_BASE_TYPE = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_BASE_TYPE);
	        else if (sTypeBASE_TYPE ==  "MO_ENUM-TYPE-REF_T")
	    		 oParent.m_BASE_TYPE = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_BASE_TYPE);
	        else if (sTypeBASE_TYPE ==  "CONNECTION-POINT-REF_T")
	    		 oParent.m_BASE_TYPE = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_BASE_TYPE);
	        else if (sTypeBASE_TYPE ==  "RASTER-SETUP_T")
	    		 oParent.m_BASE_TYPE = RASTER_SETUP_T.FromXml(s, out bScanEndTag_BASE_TYPE);

	        if (bScanEndTag_BASE_TYPE)
	         {
                // The close-tag compare covers offsets 0 through 10; offset 11 is ensured for the
                // '>' test that follows the advance.
                s.Ensure(12); // ensure enough chars in buffer for tag compare
                if (!      (*(uint*)(s.m_aw + s.m_dwIdx) == 0x002F003C &&  *(uint*)(s.m_aw + s.m_dwIdx +  2) == 0x00410042 &&  *(uint*)(s.m_aw + s.m_dwIdx +  4) == 0x00450053 &&  *(uint*)(s.m_aw + s.m_dwIdx +  6) == 0x0054002D &&  *(uint*)(s.m_aw + s.m_dwIdx +  8) == 0x00500059 &&  s.m_aw[s.m_dwIdx + 10] ==  0x0045))
                    {
                            s.SkipUnknownElements("BASE-TYPE");
	                    }

	            // 11 = two chars for '</' plus the nine-char name, which leaves the index at the
	            // char after the name.
	            s.m_dwIdx += 11; // skip tag name

	            if (s.m_aw[s.m_dwIdx] == '>')
	                s.m_dwIdx++;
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
	} // if (bScanEndTag)

 if (bScanEndTag)
  {
    s.m_nTOS++;
    s.m_asTagStack[s.m_nTOS] = "DISPLAY-FORMAT";
	    // The open-tag compare reads offsets 0 through 15, where offset 15 is the end-of-name
	    // check.
	    s.Ensure(16); // ensure enough chars in buffer for tag compare
		    if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'D' &&
		         (    *(uint*)(s.m_aw + s.m_dwIdx +  1) == 0x00490044 &&  *(uint*)(s.m_aw + s.m_dwIdx +  3) == 0x00500053 &&  *(uint*)(s.m_aw + s.m_dwIdx +  5) == 0x0041004C &&  *(uint*)(s.m_aw + s.m_dwIdx +  7) == 0x002D0059 &&  *(uint*)(s.m_aw + s.m_dwIdx +  9) == 0x004F0046 &&  *(uint*)(s.m_aw + s.m_dwIdx + 11) == 0x004D0052 &&  *(uint*)(s.m_aw + s.m_dwIdx + 13) == 0x00540041) && s.bIsEndOfName(15))
		      {
		            s.m_dwIdx += 15; // move to current pos at end of tag otherwise subsequent tag compare
		                             // using same buffer offset checks wrong chars as they are too early in buffer

	        bool bScanEndTag_DISPLAY_FORMAT = true;
	        // Same dispatch as for the previous children: the allowed type list and the default
	        // name are the same for all four fields.
	        string sTypeDISPLAY_FORMAT = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
	        if (sTypeDISPLAY_FORMAT ==  "DDX_REF_T")
	    		 oParent.m_DISPLAY_FORMAT = DDX_REF_T.FromXml(s, out bScanEndTag_DISPLAY_FORMAT);
	        else if (sTypeDISPLAY_FORMAT ==  "MO_CT_T")
	    		 oParent.m_DISPLAY_FORMAT = MO_CT_T.FromXml(s, out bScanEndTag_DISPLAY_FORMAT);
	        else if (sTypeDISPLAY_FORMAT ==  "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
	    		 oParent.m_DISPLAY_FORMAT = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_DISPLAY_FORMAT);
	        else if (sTypeDISPLAY_FORMAT ==  "MO_ACTION-MEMBER-T")
	    		 oParent.m_DISPLAY_FORMAT = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_DISPLAY_FORMAT);
	        else if (sTypeDISPLAY_FORMAT ==  "MO_CNT-ELEM-REF_T")
	    		 oParent.m_DISPLAY_FORMAT = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_DISPLAY_FORMAT);
	        else if (sTypeDISPLAY_FORMAT ==  "MO_CIP-CONFIGURATION_T")
	    		 oParent.m_DISPLAY_FORMAT = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_DISPLAY_FORMAT);
	        else if (sTypeDISPLAY_FORMAT ==  "MO_CONFIGURATION-BASE-VALUE_T")
	    		 oParent.m_DISPLAY_FORMAT = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_DISPLAY_FORMAT);
	        else if (sTypeDISPLAY_FORMAT ==  "MO_DATA-VARIANT-CONFIG_T")
	    		 oParent.m_DISPLAY_FORMAT = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_DISPLAY_FORMAT);
	        else if (sTypeDISPLAY_FORMAT ==  "MO_DATA-VARIANT_T")
	    		 oParent.m_DISPLAY_FORMAT = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_DISPLAY_FORMAT);
	        else if (sTypeDISPLAY_FORMAT ==  "MO_CRITERION-VALUE_T")
	    		 oParent.m_DISPLAY_FORMAT = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_DISPLAY_FORMAT);
	        else if (sTypeDISPLAY_FORMAT ==  "MO_ENUM-TYPE-REF_T")
	    		 oParent.m_DISPLAY_FORMAT = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_DISPLAY_FORMAT);
	        else if (sTypeDISPLAY_FORMAT ==  "CONNECTION-POINT-REF_T")
	    		 oParent.m_DISPLAY_FORMAT = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_DISPLAY_FORMAT);
	        else if (sTypeDISPLAY_FORMAT ==  "RASTER-SETUP_T")
	    		 oParent.m_DISPLAY_FORMAT = RASTER_SETUP_T.FromXml(s, out bScanEndTag_DISPLAY_FORMAT);

	        if (bScanEndTag_DISPLAY_FORMAT)
	         {
                // 16 chars of close tag plus one for the '>' test that follows.
                s.Ensure(17); // ensure enough chars in buffer for tag compare
                if (!      (*(uint*)(s.m_aw + s.m_dwIdx) == 0x002F003C &&  *(uint*)(s.m_aw + s.m_dwIdx +  2) == 0x00490044 &&  *(uint*)(s.m_aw + s.m_dwIdx +  4) == 0x00500053 &&  *(uint*)(s.m_aw + s.m_dwIdx +  6) == 0x0041004C &&  *(uint*)(s.m_aw + s.m_dwIdx +  8) == 0x002D0059 &&  *(uint*)(s.m_aw + s.m_dwIdx + 10) == 0x004F0046 &&  *(uint*)(s.m_aw + s.m_dwIdx + 12) == 0x004D0052 &&  *(uint*)(s.m_aw + s.m_dwIdx + 14) == 0x00540041))
                    {
                            s.SkipUnknownElements("DISPLAY-FORMAT");
	                    }

	            s.m_dwIdx += 16; // skip tag name

	            if (s.m_aw[s.m_dwIdx] == '>')
	                s.m_dwIdx++;
	               else
	               s.CloseTag();

	            s.SkipWhitespace();
	         }
		    else
		    {
	            s.SkipWhitespace();
		        }
		      }

	    // The pop balances the push above even when the element was absent and nothing was
	    // consumed.
	    s.m_nTOS--;
	} // if (bScanEndTag)

 if (bScanEndTag)
  {
    s.m_nTOS++;
    s.m_asTagStack[s.m_nTOS] = "UNIT";
	    // Offsets 0 through 5 are read: '<', four name chars and the end-of-name check.
	    s.Ensure(6); // ensure enough chars in buffer for tag compare
	        if (s.m_aw[s.m_dwIdx] == '<' && s.m_aw[s.m_dwIdx + 1] == 'U' &&
	             (    *(uint*)(s.m_aw + s.m_dwIdx +  1) == 0x004E0055 &&  *(uint*)(s.m_aw + s.m_dwIdx +  3) == 0x00540049) && s.bIsEndOfName(5))
	          {
	                // The child's FromXml needs the index right after the name, as this method
	                // itself does on entry.
	                s.m_dwIdx += 5; // move to current pos at end of tag otherwise subsequent tag compare
	                                 // using same buffer offset checks wrong chars as they are too early in buffer

	        bool bScanEndTag_UNIT = true;
	        string sTypeUNIT = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
	        if (sTypeUNIT ==  "DDX_REF_T")
	    		 oParent.m_UNIT = DDX_REF_T.FromXml(s, out bScanEndTag_UNIT);
	        else if (sTypeUNIT ==  "MO_CT_T")
	    		 oParent.m_UNIT = MO_CT_T.FromXml(s, out bScanEndTag_UNIT);
	        else if (sTypeUNIT ==  "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
	    		 oParent.m_UNIT = MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEndTag_UNIT);
	        else if (sTypeUNIT ==  "MO_ACTION-MEMBER-T")
	    		 oParent.m_UNIT = MO_ACTION_MEMBER_T.FromXml(s, out bScanEndTag_UNIT);
	        else if (sTypeUNIT ==  "MO_CNT-ELEM-REF_T")
	    		 oParent.m_UNIT = MO_CNT_ELEM_REF_T.FromXml(s, out bScanEndTag_UNIT);
	        else if (sTypeUNIT ==  "MO_CIP-CONFIGURATION_T")
	    		 oParent.m_UNIT = MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEndTag_UNIT);
	        else if (sTypeUNIT ==  "MO_CONFIGURATION-BASE-VALUE_T")
	    		 oParent.m_UNIT = MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEndTag_UNIT);
	        else if (sTypeUNIT ==  "MO_DATA-VARIANT-CONFIG_T")
	    		 oParent.m_UNIT = MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEndTag_UNIT);
	        else if (sTypeUNIT ==  "MO_DATA-VARIANT_T")
	    		 oParent.m_UNIT = MO_DATA_VARIANT_T.FromXml(s, out bScanEndTag_UNIT);
	        else if (sTypeUNIT ==  "MO_CRITERION-VALUE_T")
	    		 oParent.m_UNIT = MO_CRITERION_VALUE_T.FromXml(s, out bScanEndTag_UNIT);
	        else if (sTypeUNIT ==  "MO_ENUM-TYPE-REF_T")
	    		 oParent.m_UNIT = MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEndTag_UNIT);
	        else if (sTypeUNIT ==  "CONNECTION-POINT-REF_T")
	    		 oParent.m_UNIT = CONNECTION_POINT_REF_T.FromXml(s, out bScanEndTag_UNIT);
	        else if (sTypeUNIT ==  "RASTER-SETUP_T")
	    		 oParent.m_UNIT = RASTER_SETUP_T.FromXml(s, out bScanEndTag_UNIT);

	        if (bScanEndTag_UNIT)
	         {
                // 6 chars of close tag plus one for the '>' test.
                s.Ensure(7); // ensure enough chars in buffer for tag compare
                if (!      (*(uint*)(s.m_aw + s.m_dwIdx) == 0x002F003C &&  *(uint*)(s.m_aw + s.m_dwIdx +  2) == 0x004E0055 &&  *(uint*)(s.m_aw + s.m_dwIdx +  4) == 0x00540049))
                    {
                            s.SkipUnknownElements("UNIT");
	                    }

	            // Leaves the index at the char after the name, where the '>' test below looks.
	            s.m_dwIdx += 6; // skip tag name

	            if (s.m_aw[s.m_dwIdx] == '>')
	                s.m_dwIdx++;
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
	} // if (bScanEndTag)
		// The returned object may have any of the four fields null. Absence of the first child
		// throws instead of returning, unless the whole element had no content.
		return oParent;
	} // FromXML()
} // class MO_DATA_DEF_PROPS_T

}
