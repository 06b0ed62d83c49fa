/*
 * Maps one MO_CRITERION-VALUE_T XML element to an object and back. The element carries the ID-REF
 * attribute inherited from DDX_REF_T, an optional int VALUE, and any number of CONTEXT children
 * held as DDX_ML_STRING_T. ToXml writes the start tag, then VALUE only when VALUESpecified is set,
 * then each non-null CONTEXT, then the end tag. FromXml is entered with the shared XmlScanner just
 * past the element name. It reads the attributes, then the children in fixed order (VALUE before
 * CONTEXT), moving the scanner's cursor and tag stack as it goes.
 */
using System.Xml;
using System.Collections.Generic;

using XmlHelper;


namespace MELRELOR
{
// Class definition for element MO_CRITERION-VALUE_T 

/// <summary>MO_CRITERION-VALUE_T</summary>
/// <remarks> Inherits from:
/// <see cref="DDX_REF_T"/>
/// </remarks>
public class MO_CRITERION_VALUE_T : DDX_REF_T
{
	#region Members

	/// <summary>VALUE</summary>
	/// <remarks>
	/// Minimum Occurrences : 0
	/// Maximum Occurrences : 1
	/// </remarks>	
	protected int		m_VALUE;
	/// <summary>
	/// Set by the VALUE setter and by FromXml when a VALUE element is read. ToXml writes VALUE only
	/// when this is true, so a default 0 is not written unless this flag is set.
	/// </summary>
	protected bool		m_VALUESpecified;

	/// <summary>CONTEXT</summary>
	/// <remarks>
	/// Minimum Occurrences : 0
	/// Maximum Occurrences : unbounded
	/// </remarks>	
	protected List<DDX_ML_STRING_T>	m_CONTEXT;

	#endregion

	#region Properties

	/// <summary>VALUE</summary>
	public int VALUE
	{
		get{ return m_VALUE; }
		set{ m_VALUE = value; m_VALUESpecified = true;}
	}

	/// <summary>VALUE</summary>
	public bool VALUESpecified
	{
		get{ return m_VALUESpecified; }
		set{ m_VALUESpecified = value;}
	}

	/// <summary>CONTEXT</summary>
	public List<DDX_ML_STRING_T> CONTEXT
	{
		get{ return m_CONTEXT; }
		set{ m_CONTEXT = value; }
	}

	#endregion


	#region ToXml


	/// <summary>Create Xml from MO_CRITERION_VALUE_T object</summary>
	/// <param name="sbXml">Xml text being built</param>
	/// <param name="sTag">Element's XML tag</param>
	/// <param name="sType">Value for xsi:type</param>
	internal override void	ToXml(XmlStreamWriter sbXml, string sTag, string sType)
	{
		int		iLen;

		// Give an initial estimated memory requirement
		iLen = 5 + sTag.Length + 10 +
			   (m_ID_REF != null ? m_ID_REF.Length * 8 : 0) + 20 +
			   12;

		// The estimate grows with the ID_REF length times 8. For a 1-char tag and a 4-char ID_REF
		// it is 5+1+10+32+20+12 = 80.
		sbXml.Ensure((uint)iLen);

		sbXml.InternalAppend('<');
		sbXml.InternalAppend(sTag);
		// xsi:type is written only when the caller expected a different type. A parent passing
		// "DDX_REF_T" gets xsi:type="MO_CRITERION-VALUE_T" here.
		if(sType != "MO_CRITERION-VALUE_T")
			sbXml.InternalAppend(" xsi:type=\"MO_CRITERION-VALUE_T\"");
		sbXml.InternalAppend(" ID-REF=\"");
		sbXml.EncodeAppend(m_ID_REF);
		sbXml.InternalAppend('\"');
		sbXml.InternalAppend('>', '\r', '\n');

		if(m_VALUESpecified)
		{
			sbXml.Append("<VALUE>");
			sbXml.Append(m_VALUE);
			sbXml.Append("</VALUE>\r\n");
		}

		// A null list and an empty list both write no CONTEXT element, and null entries are
		// skipped.
		if(m_CONTEXT != null)
		{
			for(int i = 0; i < m_CONTEXT.Count; i++)
			{
				if(m_CONTEXT[i] != null)
					m_CONTEXT[i].ToXml(sbXml, "CONTEXT");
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
	/// Expects the scanner positioned after the element name. The bScanEndTag result tells the
	/// caller whether a closing tag must still be matched.
	/// </summary>
	static unsafe new internal MO_CRITERION_VALUE_T	FromXml(XmlScanner s, out bool bScanEndTag)
	{
		MO_CRITERION_VALUE_T	Obj = new MO_CRITERION_VALUE_T();
		bool				bIsIDREFPresent = false;

		// Process attributes
		for(;;)
		{
			s.SkipWhitespace();
			s.Ensure(7);

			s.m_sCurAttr = "ID-REF";

			// Each 32-bit read compares two UTF-16 chars at once. The ORed differences are zero
			// only when all seven chars spell ID-REF=.
			if((s.m_aw[s.m_dwIdx+0] == 'I') &&
			   ((*(uint*)&s.m_aw[s.m_dwIdx+0] - ('I' | ('D' << 16))) |
				(*(uint*)&s.m_aw[s.m_dwIdx+2] - ('-' | ('R' << 16))) |
				(*(uint*)&s.m_aw[s.m_dwIdx+4] - ('E' | ('F' << 16))) |
				(uint)(s.m_aw[s.m_dwIdx+6] - '=')) == 0)
			{
				s.m_dwIdx += 7;

				// A second ID-REF on the same element throws rather than overwriting the first.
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

		// ID-REF is required: reaching '>' or '/>' without having read it throws.
		if(!bIsIDREFPresent)
			throw new XmlScanException(Error.MissingAttributeInClass, "MO_CRITERION-VALUE_T");

		bScanEndTag = true;

		// After a plain '>' children follow. Otherwise bCloseTag's result decides, and when it is
		// false no children are read at all.
		if(s.m_aw[s.m_dwIdx] == '>')
			s.m_dwIdx++;
		else
			bScanEndTag = s.bCloseTag();

		s.SkipWhitespace();

		if(bScanEndTag)
		{
			// Each tag stack push names the child element being scanned and is matched by a pop
			// below.
			s.m_nTOS++;
			s.m_asTagStack[s.m_nTOS] = "VALUE";

			// m_VALUE is xs:int [0..1]
			s.Ensure(7);

			// bIsEndOfName(6) looks at the char after "<VALUE", so only a complete VALUE name
			// enters this branch. If VALUE is absent, VALUESpecified stays false.
			if(s.m_aw[s.m_dwIdx+0] == '<' &&
			   s.m_aw[s.m_dwIdx+1] == 'V' &&
			  ((*(uint*)&s.m_aw[s.m_dwIdx+ 1] - ('V' | ('A' << 16))) |
			   (*(uint*)&s.m_aw[s.m_dwIdx+ 3] - ('L' | ('U' << 16))) |
			   (uint)(s.m_aw[s.m_dwIdx+5] - 'E')) == 0 &&
			   s.bIsEndOfName(6))
			{
				s.m_dwIdx += 6;

				s.SkipAttributes();

				Obj.m_VALUE = s.GetInt32();
				Obj.m_VALUESpecified = true;

				s.Ensure(8);
				// If the text is not "</VALUE", SkipUnknownElements("VALUE") runs first. Both
				// ways, the next step jumps 7 chars over "</VALUE" and then consumes the '>'
				// directly or through CloseTag.
				if(((*(uint*)&s.m_aw[s.m_dwIdx+0] - ('<' | ('/' << 16))) |
					(*(uint*)&s.m_aw[s.m_dwIdx+2] - ('V' | ('A' << 16))) |
					(*(uint*)&s.m_aw[s.m_dwIdx+4] - ('L' | ('U' << 16))) |
					(uint)(s.m_aw[s.m_dwIdx+6] - 'E')) != 0)
				{
					s.SkipUnknownElements("VALUE");
				}

				s.m_dwIdx += 7;

				if(s.m_aw[s.m_dwIdx] == '>')
					s.m_dwIdx++;
				else
					s.CloseTag();

				s.SkipWhitespace();
			}

			s.m_nTOS--;

			s.m_nTOS++;
			s.m_asTagStack[s.m_nTOS] = "CONTEXT";

			// Reads consecutive CONTEXT elements until the next element has another name. The list
			// is created on the first match, so it stays null when there are none.
			for(;;)
			{
				s.Ensure(9);

				if(s.m_aw[s.m_dwIdx+0] == '<' &&
				   s.m_aw[s.m_dwIdx+1] == 'C' &&
				  ((*(uint*)&s.m_aw[s.m_dwIdx+ 1] - ('C' | ('O' << 16))) |
				   (*(uint*)&s.m_aw[s.m_dwIdx+ 3] - ('N' | ('T' << 16))) |
				   (*(uint*)&s.m_aw[s.m_dwIdx+ 5] - ('E' | ('X' << 16))) |
				   (uint)(s.m_aw[s.m_dwIdx+7] - 'T')) == 0 &&
				   s.bIsEndOfName(8))
				{
					s.m_dwIdx += 8;

					if(Obj.m_CONTEXT == null)
						Obj.m_CONTEXT = new List<DDX_ML_STRING_T>();

					bool			bChildScanEndTag;
					Obj.m_CONTEXT.Add(DDX_ML_STRING_T.FromXml(s, out bChildScanEndTag));

					// When the child reports false, no "</CONTEXT" is consumed, only the
					// whitespace that follows.
					if(bChildScanEndTag)
					{
						s.Ensure(10);

						if(((*(uint*)&s.m_aw[s.m_dwIdx+0] - ('<' | ('/' << 16))) |
							(*(uint*)&s.m_aw[s.m_dwIdx+2] - ('C' | ('O' << 16))) |
							(*(uint*)&s.m_aw[s.m_dwIdx+4] - ('N' | ('T' << 16))) |
							(*(uint*)&s.m_aw[s.m_dwIdx+6] - ('E' | ('X' << 16))) |
							(uint)(s.m_aw[s.m_dwIdx+8] - 'T')) != 0)
						{
							s.SkipUnknownElements("CONTEXT");
						}

						s.m_dwIdx += 9;

						if(s.m_aw[s.m_dwIdx] == '>')
							s.m_dwIdx++;
						else
							s.CloseTag();

						s.SkipWhitespace();
					}
					else
						s.SkipWhitespace();
				}
				else
					break;
			}

			// TrimExcess drops the spare capacity the list gained while growing in the loop.
			if(Obj.m_CONTEXT != null)
				Obj.m_CONTEXT.TrimExcess();

			s.m_nTOS--;
		}


		return Obj;
	}

	#endregion
}

} // Namespace MELRELOR
