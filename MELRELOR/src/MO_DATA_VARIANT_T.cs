/*
 * Maps one MO_DATA-VARIANT_T XML element to an object and back. The element holds the ID-REF
 * attribute from DDX_REF_T and a list of VAR-SEL-VARIABLE children, each typed as DDX_REF_T or one
 * of several derived classes. ToXml writes every non-null child with expected type "DDX_REF_T", so
 * derived children add their own xsi:type. FromXml works on the shared XmlScanner positioned after
 * the element name. For each child it asks GetXmlType for a type name and dispatches to that
 * class's FromXml, recursing into itself for nested MO_DATA-VARIANT_T children. The scanner cursor
 * m_dwIdx and the tag stack m_nTOS/m_asTagStack are advanced in place.
 */
using System.Xml;
using System.Collections.Generic;

using XmlHelper;


namespace MELRELOR
{
// Class definition for element MO_DATA-VARIANT_T 

/// <summary>MO_DATA-VARIANT_T</summary>
/// <remarks> Inherits from:
/// <see cref="DDX_REF_T"/>
/// </remarks>
public class MO_DATA_VARIANT_T : DDX_REF_T
{
	#region Members

	/// <summary>VAR-SEL-VARIABLE</summary>
	/// <remarks>
	/// Minimum Occurrences : 1
	/// Maximum Occurrences : unbounded
	/// </remarks>	
	protected List<DDX_REF_T>	m_VAR_SEL_VARIABLE;

	#endregion

	#region Properties

	/// <summary>VAR-SEL-VARIABLE</summary>
	public List<DDX_REF_T> VAR_SEL_VARIABLE
	{
		get{ return m_VAR_SEL_VARIABLE; }
		set{ m_VAR_SEL_VARIABLE = value; }
	}

	#endregion


	#region ToXml


	/// <summary>Create Xml from MO_DATA_VARIANT_T object</summary>
	/// <param name="sbXml">Xml text being built</param>
	/// <param name="sTag">Element's XML tag</param>
	/// <param name="sType">Value for xsi:type</param>
	internal override void	ToXml(XmlStreamWriter sbXml, string sTag, string sType)
	{
		int		iLen;

		// Give an initial estimated memory requirement
		iLen = 5 + sTag.Length + 10 +
			   (m_ID_REF != null ? m_ID_REF.Length * 8 : 0) + 17 +
			   12;

		// For a 3-char tag and a 10-char ID_REF the estimate is 5+3+10+80+17+12 = 127.
		sbXml.Ensure((uint)iLen);

		sbXml.InternalAppend('<');
		sbXml.InternalAppend(sTag);
		// Written only when the parent passed a different expected type, such as the "DDX_REF_T"
		// this class passes for its own children below.
		if(sType != "MO_DATA-VARIANT_T")
			sbXml.InternalAppend(" xsi:type=\"MO_DATA-VARIANT_T\"");
		sbXml.InternalAppend(" ID-REF=\"");
		sbXml.EncodeAppend(m_ID_REF);
		sbXml.InternalAppend('\"');
		sbXml.InternalAppend('>', '\r', '\n');

		if(m_VAR_SEL_VARIABLE != null)
		{
			for(int i = 0; i < m_VAR_SEL_VARIABLE.Count; i++)
			{
				// Passing "DDX_REF_T" makes a derived child write xsi:type. MO_CRITERION_VALUE_T,
				// for one, sees that this differs from "MO_CRITERION-VALUE_T" and emits the
				// attribute.
				if(m_VAR_SEL_VARIABLE[i] != null)
					m_VAR_SEL_VARIABLE[i].ToXml(sbXml, "VAR-SEL-VARIABLE", "DDX_REF_T");
			}
		}

		sbXml.Ensure((uint)(5 + sTag.Length));
		sbXml.InternalAppend('<', '/');
		sbXml.InternalAppend(sTag);
		sbXml.InternalAppend('>', '\r', '\n');
	}

	#endregion


	#region FromXml


	/// <summary>
	/// Attributes are read as in MO_CRITERION_VALUE_T: ID-REF must appear exactly once, unknown
	/// attributes are skipped, and the loop ends at '&gt;' or '/&gt;'.
	/// </summary>
	static unsafe new internal MO_DATA_VARIANT_T	FromXml(XmlScanner s, out bool bScanEndTag)
	{
		MO_DATA_VARIANT_T	Obj = new MO_DATA_VARIANT_T();
		bool				bIsIDREFPresent = false;

		// Process attributes
		for(;;)
		{
			s.SkipWhitespace();
			s.Ensure(7);

			s.m_sCurAttr = "ID-REF";

			if((s.m_aw[s.m_dwIdx+0] == 'I') &&
			   ((*(uint*)&s.m_aw[s.m_dwIdx+0] - ('I' | ('D' << 16))) |
				(*(uint*)&s.m_aw[s.m_dwIdx+2] - ('-' | ('R' << 16))) |
				(*(uint*)&s.m_aw[s.m_dwIdx+4] - ('E' | ('F' << 16))) |
				(uint)(s.m_aw[s.m_dwIdx+6] - '=')) == 0)
			{
				s.m_dwIdx += 7;

				if(bIsIDREFPresent)
					throw new XmlScanException(Error.AttributeAlreadyDefined, "ID-REF");

				Obj.m_ID_REF = s.GetAttrString();

				bIsIDREFPresent = true;
			}
			else if(s.m_aw[s.m_dwIdx+0] == '>' ||
				   (s.m_aw[s.m_dwIdx+0] == '/' && s.m_aw[s.m_dwIdx+1] == '>'))
				break;
			else
				s.SkipAttribute();
		}

		s.m_sCurAttr = null;

		if(!bIsIDREFPresent)
			throw new XmlScanException(Error.MissingAttributeInClass, "MO_DATA-VARIANT_T");

		// True after a plain '>'; otherwise bCloseTag decides. When false the element has no
		// children and the list stays null.
		bScanEndTag = true;

		if(s.m_aw[s.m_dwIdx] == '>')
			s.m_dwIdx++;
		else
			bScanEndTag = s.bCloseTag();

		s.SkipWhitespace();

		if(bScanEndTag)
		{
			string		sXmlType;

			// One stack entry names VAR-SEL-VARIABLE for the whole loop and is popped once after
			// it.
			s.m_nTOS++;
			s.m_asTagStack[s.m_nTOS] = "VAR-SEL-VARIABLE";

			for(;;)
			{
				// 18 chars cover "<VAR-SEL-VARIABLE" (17) plus the char that bIsEndOfName(17)
				// inspects.
				s.Ensure(18);

				// The reads start at index 1, so the 16 chars after '<' are checked two at a time
				// in eight 32-bit comparisons.
				if(s.m_aw[s.m_dwIdx+0] == '<' &&
				   s.m_aw[s.m_dwIdx+1] == 'V' &&
				  ((*(uint*)&s.m_aw[s.m_dwIdx+ 1] - ('V' | ('A' << 16))) |
				   (*(uint*)&s.m_aw[s.m_dwIdx+ 3] - ('R' | ('-' << 16))) |
				   (*(uint*)&s.m_aw[s.m_dwIdx+ 5] - ('S' | ('E' << 16))) |
				   (*(uint*)&s.m_aw[s.m_dwIdx+ 7] - ('L' | ('-' << 16))) |
				   (*(uint*)&s.m_aw[s.m_dwIdx+ 9] - ('V' | ('A' << 16))) |
				   (*(uint*)&s.m_aw[s.m_dwIdx+11] - ('R' | ('I' << 16))) |
				   (*(uint*)&s.m_aw[s.m_dwIdx+13] - ('A' | ('B' << 16))) |
				   (*(uint*)&s.m_aw[s.m_dwIdx+15] - ('L' | ('E' << 16)))) == 0 &&
				   s.bIsEndOfName(17))
				{
					s.m_dwIdx += 17;

					// Created on the first match, so a parse that finds no VAR-SEL-VARIABLE leaves
					// the list null.
					if(Obj.m_VAR_SEL_VARIABLE == null)
						Obj.m_VAR_SEL_VARIABLE = new List<DDX_REF_T>();

					// Starts true, so if no branch below matches sXmlType and assigns it, the
					// closing-tag path still runs.
					bool			bChildScanEndTag = true;

					// GetXmlType is given "DDX_REF_T" and TypeArrays.aTypesDDX_REF_T. The chain
					// below maps each hyphenated type name it may return to the class with
					// underscores, for example "MO_CNT-ELEM-REF_T" to MO_CNT_ELEM_REF_T.
					sXmlType = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
					if(sXmlType == "DDX_REF_T")
						Obj.m_VAR_SEL_VARIABLE.Add(DDX_REF_T.FromXml(s, out bChildScanEndTag));
					else if(sXmlType == "MO_CT_T")
						Obj.m_VAR_SEL_VARIABLE.Add(MO_CT_T.FromXml(s, out bChildScanEndTag));
					else if(sXmlType == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
						Obj.m_VAR_SEL_VARIABLE.Add(MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bChildScanEndTag));
					else if(sXmlType == "MO_ACTION-MEMBER-T")
						Obj.m_VAR_SEL_VARIABLE.Add(MO_ACTION_MEMBER_T.FromXml(s, out bChildScanEndTag));
					else if(sXmlType == "MO_CNT-ELEM-REF_T")
						Obj.m_VAR_SEL_VARIABLE.Add(MO_CNT_ELEM_REF_T.FromXml(s, out bChildScanEndTag));
					else if(sXmlType == "MO_IF-ELEM-REF_T")
						Obj.m_VAR_SEL_VARIABLE.Add(MO_IF_ELEM_REF_T.FromXml(s, out bChildScanEndTag));
					else if(sXmlType == "MO_CIP-CONFIGURATION_T")
						Obj.m_VAR_SEL_VARIABLE.Add(MO_CIP_CONFIGURATION_T.FromXml(s, out bChildScanEndTag));
					else if(sXmlType == "MO_CONFIGURATION-BASE-VALUE_T")
						Obj.m_VAR_SEL_VARIABLE.Add(MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bChildScanEndTag));
					else if(sXmlType == "MO_CONFIGURATION-VALUE_T")
						Obj.m_VAR_SEL_VARIABLE.Add(MO_CONFIGURATION_VALUE_T.FromXml(s, out bChildScanEndTag));
					else if(sXmlType == "MO_CONTAINER-SPECIFIC-VALUE_T")
						Obj.m_VAR_SEL_VARIABLE.Add(MO_CONTAINER_SPECIFIC_VALUE_T.FromXml(s, out bChildScanEndTag));
					else if(sXmlType == "MO_DATA-VARIANT-CONFIG_T")
						Obj.m_VAR_SEL_VARIABLE.Add(MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bChildScanEndTag));
					else if(sXmlType == "MO_DATA-VARIANT_T")
						Obj.m_VAR_SEL_VARIABLE.Add(MO_DATA_VARIANT_T.FromXml(s, out bChildScanEndTag));
					else if(sXmlType == "MO_CRITERION-VALUE_T")
						Obj.m_VAR_SEL_VARIABLE.Add(MO_CRITERION_VALUE_T.FromXml(s, out bChildScanEndTag));
					else if(sXmlType == "MO_ENUM-TYPE-REF_T")
						Obj.m_VAR_SEL_VARIABLE.Add(MO_ENUM_TYPE_REF_T.FromXml(s, out bChildScanEndTag));
					else if(sXmlType == "CONNECTION-POINT-REF_T")
						Obj.m_VAR_SEL_VARIABLE.Add(CONNECTION_POINT_REF_T.FromXml(s, out bChildScanEndTag));
					else if(sXmlType == "RASTER-SETUP_T")
						Obj.m_VAR_SEL_VARIABLE.Add(RASTER_SETUP_T.FromXml(s, out bChildScanEndTag));

					// A false result means the child had no separate closing tag, so only the
					// whitespace is skipped.
					if(!bChildScanEndTag)
						s.SkipWhitespace();
					else
					{
						// 19 chars cover "</VAR-SEL-VARIABLE" (18) plus the char checked for '>'
						// after the jump.
						s.Ensure(19);

						// Compares the 18-char closing tag two chars per 32-bit read from index 0.
						// Any nonzero difference sends the scanner through SkipUnknownElements
						// before the 18-char jump.
						if(((*(uint*)&s.m_aw[s.m_dwIdx+ 0] - ('<' | ('/' << 16))) |
							(*(uint*)&s.m_aw[s.m_dwIdx+ 2] - ('V' | ('A' << 16))) |
							(*(uint*)&s.m_aw[s.m_dwIdx+ 4] - ('R' | ('-' << 16))) |
							(*(uint*)&s.m_aw[s.m_dwIdx+ 6] - ('S' | ('E' << 16))) |
							(*(uint*)&s.m_aw[s.m_dwIdx+ 8] - ('L' | ('-' << 16))) |
							(*(uint*)&s.m_aw[s.m_dwIdx+10] - ('V' | ('A' << 16))) |
							(*(uint*)&s.m_aw[s.m_dwIdx+12] - ('R' | ('I' << 16))) |
							(*(uint*)&s.m_aw[s.m_dwIdx+14] - ('A' | ('B' << 16))) |
							(*(uint*)&s.m_aw[s.m_dwIdx+16] - ('L' | ('E' << 16)))) != 0)
						{
							s.SkipUnknownElements("VAR-SEL-VARIABLE");
						}

						s.m_dwIdx += 18;

						if(s.m_aw[s.m_dwIdx] == '>')
							s.m_dwIdx++;
						else
							s.CloseTag();

						s.SkipWhitespace();
					}
				}
				else
					break;
			}

			// TrimExcess runs only when at least one child was read, releasing capacity left over
			// from growth in the loop.
			if(Obj.m_VAR_SEL_VARIABLE != null)
				Obj.m_VAR_SEL_VARIABLE.TrimExcess();

			s.m_nTOS--;
		}


		return Obj;
	}

	#endregion
}

} // Namespace MELRELOR
