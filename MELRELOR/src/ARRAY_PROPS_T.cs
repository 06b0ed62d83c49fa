/*
 * Holds the ARRAYSIZE and A-ELEM children of an element and converts them to and from XML text.
 * ToXml writes the opening tag, then every non-null ARRAYSIZE item, then every non-null A-ELEM
 * item, then the closing tag. FromXml reads the same children in the same order from an
 * XmlScanner, and uses the type name the scanner reports to pick the class for each A-ELEM. Both
 * lists stay null until a first item is read.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using XmlHelper;

namespace MELRELOR
{
	/// <summary>
	/// ARRAY_PROPS_T Structure.
	/// </summary>
	public class ARRAY_PROPS_T
	{
		#region Members

		/// <summary>
		/// ARRAYSIZE Member.
		/// </summary>
		protected System.Collections.Generic.List<V_VF_T> m_ARRAYSIZE = null;
		/// <summary>
		/// A_ELEM Member.
		/// </summary>
		/// <remarks>
		/// The "A_ELEM" child is referenced in a series and has <see cref="TypeArrays.aTypesARRAY_ELEM_T"/>.
		/// </remarks>
		protected System.Collections.Generic.List<ARRAY_ELEM_T> m_A_ELEM = null;

		#region Properties

		/// <summary>
		/// Gets or sets ARRAYSIZE.
		/// </summary>
		public System.Collections.Generic.List<V_VF_T> ARRAYSIZE
		{
			get { return m_ARRAYSIZE; }
			set { m_ARRAYSIZE = value; }
		}
		/// <summary>
		/// Gets or sets A_ELEM.
		/// </summary>
		public System.Collections.Generic.List<ARRAY_ELEM_T> A_ELEM
		{
			get { return m_A_ELEM; }
			set { m_A_ELEM = value; }
		}

		#endregion

		#endregion

		internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
		{
			// Reserves 5 + tag length characters, which covers '<', the tag, '>' and CR LF (tag
			// length + 4); for an 11-character tag that is 16.
			int nLen = 5 + sTag.Length;

			sbXml.Ensure((uint)nLen);

			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
			if (null != m_ARRAYSIZE)
			{
				foreach (V_VF_T v in m_ARRAYSIZE)
				{
					// Null entries are skipped, so a list holding only nulls produces an element
					// with no children.
					if (null != v) v.ToXml(sbXml, "ARRAYSIZE");
				}
			}
			if (null != m_A_ELEM)
			{
				foreach (ARRAY_ELEM_T v in m_A_ELEM)
				{
					if (null != v) v.ToXml(sbXml, "A-ELEM", "ARRAY-ELEM_T");
				}
			}
			// The children may have used up the first reservation, so room for '</', the tag, '>'
			// and CR LF is reserved again.
			sbXml.Ensure((uint)(5 + sTag.Length));
			sbXml.InternalAppend('<', '/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>', '\r', '\n');
		}

		/// <summary>
		/// Expects the scanner's cursor just past the element name. bScanEndTag reports whether the
		/// element has content and a separate end tag; when it does, the caller consumes that end
		/// tag, as the loops below do for each child.
		/// </summary>
		static unsafe internal ARRAY_PROPS_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
		{
			ARRAY_PROPS_T Obj = new ARRAY_PROPS_T();

			// Close the Tag (if not already closed)
			bScanEndTag = true;
			// A bare '>' ends the start tag at once. Otherwise attributes are skipped and the
			// scanner reports whether the tag closed with content; if it did not, no children are
			// read and both lists stay null.
			if (*((UInt16*)(s.m_aw + s.m_dwIdx)) == ((UInt16)'>'))
			{
				s.m_dwIdx += 1;
			}
			else
				bScanEndTag = s.bSkipAttributesAndCloseTag();

			s.SkipWhitespace();

			// Parse child elements
			if (bScanEndTag)
			{
				// Push tag
				s.m_nTOS += 1;
				// The top of the tag stack names the child being looked for; the pop and push
				// further down replace it with "A-ELEM" before the second loop.
				s.m_asTagStack[s.m_nTOS] = "ARRAYSIZE";

				for (; ; )
				{
					s.Ensure(11);
					// Each UInt32 read takes two UTF-16 characters, with the first in the low 16
					// bits on a little-endian machine, so "AR" at positions 1 and 2 equals ('R' <<
					// 16) | 'A'. bIsEndOfName(10) keeps a longer name that starts with ARRAYSIZE
					// from matching.
					if (
							*((UInt16*)(s.m_aw + s.m_dwIdx)) == ((UInt16)'<') &&
							(*((UInt16*)(s.m_aw + s.m_dwIdx + 2)) == ((UInt16)'R')) &&
							(*((UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 1))) == ((((UInt32)'R') << 16) | ((UInt32)'A'))) &&
							(*((UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 3))) == ((((UInt32)'A') << 16) | ((UInt32)'R'))) &&
							(*((UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 5))) == ((((UInt32)'S') << 16) | ((UInt32)'Y'))) &&
							(*((UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 7))) == ((((UInt32)'Z') << 16) | ((UInt32)'I'))) &&
							(*((UInt16*)(s.m_aw + s.m_dwIdx + 9)) == ((UInt16)'E')) &&
							s.bIsEndOfName(10)
						)
					{
						s.m_dwIdx += 10;
						if (null == Obj.m_ARRAYSIZE)
							Obj.m_ARRAYSIZE = new System.Collections.Generic.List<V_VF_T>();
						bool bScanEndTag_ARRAYSIZE;
						Obj.m_ARRAYSIZE.Add(V_VF_T.FromXml(s, out bScanEndTag_ARRAYSIZE));
						// After a child with content, the cursor should be on "</ARRAYSIZE" (11
						// characters, 12 with the '>' checked after it). Anything else goes to
						// SkipUnknownElements before those 11 characters are stepped over.
						if (bScanEndTag_ARRAYSIZE)
						{
							s.Ensure(12);
							if (((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx))) != ((((UInt32)'/') << 16) | ((UInt32)'<'))) ||
									((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 2))) != ((((UInt32)'R') << 16) | ((UInt32)'A'))) ||
									((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 4))) != ((((UInt32)'A') << 16) | ((UInt32)'R'))) ||
									((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 6))) != ((((UInt32)'S') << 16) | ((UInt32)'Y'))) ||
									((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 8))) != ((((UInt32)'Z') << 16) | ((UInt32)'I'))) ||
									(*((UInt16*)(s.m_aw + s.m_dwIdx + 10)) != ((UInt16)'E'))
								)
								s.SkipUnknownElements("ARRAYSIZE");
							s.m_dwIdx += 11;
							// Close the Tag (if not already closed)
							if (*((UInt16*)(s.m_aw + s.m_dwIdx)) == ((UInt16)'>'))
							{
								s.m_dwIdx += 1;
							}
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
				// A list is created only when its first child is read, so an element with no
				// ARRAYSIZE leaves the property null; TrimExcess drops unused capacity.
				if (null != Obj.m_ARRAYSIZE)
					Obj.m_ARRAYSIZE.TrimExcess();

				// Pop Tag
				s.m_nTOS -= 1;
				s.m_nTOS += 1;
				s.m_asTagStack[s.m_nTOS] = "A-ELEM";

				for (; ; )
				{
					s.Ensure(8);
					if (
							*((UInt16*)(s.m_aw + s.m_dwIdx)) == ((UInt16)'<') &&
							*((UInt16*)(s.m_aw + s.m_dwIdx + 2)) == ((UInt16)'-') &&
							(*((UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 1))) == ((((UInt32)'-') << 16) | ((UInt32)'A'))) &&
							(*((UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 3))) == ((((UInt32)'L') << 16) | ((UInt32)'E'))) &&
							(*((UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 5))) == ((((UInt32)'M') << 16) | ((UInt32)'E'))) &&
							s.bIsEndOfName(7)
						)
					{
						s.m_dwIdx += 7;
						if (null == Obj.m_A_ELEM)
							Obj.m_A_ELEM = new System.Collections.Generic.List<ARRAY_ELEM_T>();
						bool bScanEndTag_A_ELEM = true;
						string sXmlType_A_ELEM = s.GetXmlType("ARRAY-ELEM_T", TypeArrays.aTypesARRAY_ELEM_T);
						// GetXmlType chooses the class that parses the item. If the name is none
						// of the three listed, nothing is added, and bScanEndTag_A_ELEM keeps its
						// initial true, so the end-tag check below still runs.
						if (sXmlType_A_ELEM == "ARRAY-ELEM_T")
							Obj.m_A_ELEM.Add(MELRELOR.ARRAY_ELEM_T.FromXml(s, out bScanEndTag_A_ELEM));
						else 
						if (sXmlType_A_ELEM == "AXIS-ARRAY-ELEM_T")
							Obj.m_A_ELEM.Add((MELRELOR.ARRAY_ELEM_T)MELRELOR.AXIS_ARRAY_ELEM_T.FromXml(s, out bScanEndTag_A_ELEM));
						else 
						if (sXmlType_A_ELEM == "VARIABLE-MEMBER_T")
							Obj.m_A_ELEM.Add((MELRELOR.ARRAY_ELEM_T)MELRELOR.VARIABLE_MEMBER_T.FromXml(s, out bScanEndTag_A_ELEM));
						if (bScanEndTag_A_ELEM)
						{
							s.Ensure(9);
							if (((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx))) != ((((UInt32)'/') << 16) | ((UInt32)'<'))) ||
									((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 2))) != ((((UInt32)'-') << 16) | ((UInt32)'A'))) ||
									((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 4))) != ((((UInt32)'L') << 16) | ((UInt32)'E'))) ||
									((*(UInt32*)((UInt16*)(s.m_aw + s.m_dwIdx + 6))) != ((((UInt32)'M') << 16) | ((UInt32)'E')))
								)
								s.SkipUnknownElements("A-ELEM");
							s.m_dwIdx += 8;
							// Close the Tag (if not already closed)
							if (*((UInt16*)(s.m_aw + s.m_dwIdx)) == ((UInt16)'>'))
							{
								s.m_dwIdx += 1;
							}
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
				if (null != Obj.m_A_ELEM)
					Obj.m_A_ELEM.TrimExcess();

				// Pop tag
				s.m_nTOS -= 1;
			}

			// Anything after the run of A-ELEM elements, including an ARRAYSIZE that comes late,
			// is not consumed here and stays at the cursor for the caller.
			return Obj;
		}
	}
}
