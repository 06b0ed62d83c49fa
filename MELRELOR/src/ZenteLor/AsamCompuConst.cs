/*
 * Holds an ordered mix of numeric and text values and converts it to and from XML. ToXml writes
 * each double as a V element and each string as a VT element inside the caller's tag. FromXml
 * reads those elements back in document order, starting from an XmlScanner whose cursor sits just
 * past the opening tag name, and rejects a body that holds no values.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Text;

using XmlHelper;

namespace ZenteLor
{
	public class AsamCompuConst
	{
		/// <summary>
		/// ToXml writes only double and string entries, so an entry of any other type produces no
		/// output.
		/// </summary>
		protected List<object> m_Choice; // ref optional
		///<summary>ref optional
		///</summary>
		public List<object> Choice
		{
			get { return m_Choice; }
			set { m_Choice = value; }
		}
		internal void ToXml(XmlStreamWriter sbXml, string sTag)
		{
			// Ensure reserves room up front because the InternalAppend calls that follow write
			// without growing the buffer. The opening tag needs the tag length plus four
			// characters, and five leaves one spare.
			uint dwNeeded = 5 + (uint)sTag.Length;
			sbXml.Ensure(dwNeeded); sbXml.InternalAppend('<'); sbXml.InternalAppend(sTag); sbXml.InternalAppend('>','\r','\n');
			if (this.m_Choice!=null)
			{
				foreach(Object o in this.m_Choice)
				{
					if (o is double)
					{
						double d = (double)o;
						sbXml.Append("<V>");
						sbXml.Append(XmlConvert.ToString(d));
						sbXml.Append("</V>\r\n");
					}
					if (o is string)
					{
						string s = (string)o;
						sbXml.Append("<VT>");
						sbXml.EncodeAppend(s);
						sbXml.Append("</VT>\r\n");
					}
				}
			}
			dwNeeded = 5 + (uint)sTag.Length;
			sbXml.Ensure(dwNeeded); sbXml.InternalAppend('<','/'); sbXml.InternalAppend(sTag); sbXml.InternalAppend('>','\r','\n');
		}
		/// <summary>
		/// bScanEndTag stays true when the start tag ends with a bare '&gt;'. Otherwise it takes
		/// the result of bSkipAttributesAndCloseTag, and the caller uses it to decide whether to
		/// match the end tag.
		/// </summary>
		internal static unsafe AsamCompuConst FromXml(XmlScanner s, out bool bScanEndTag)
		{
			AsamCompuConst o=new AsamCompuConst();
			bScanEndTag=true;
			if (s.m_aw[s.m_dwIdx]=='>')
			{
				s.m_dwIdx++;
			}
			else
			{
				bScanEndTag=s.bSkipAttributesAndCloseTag();
			}
			s.SkipWhitespace();
			// required 0..N binary or of Ref Choice
			while(true)
			{
				// Reset on every pass, so each iteration accepts at most one value. A VT that
				// follows a V is left for the next pass.
				object oChoice=null;
				// The name pushed here is the element being tried, and it is popped once the
				// attempt finishes, matched or not.
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS]="V";
				s.Ensure(3);
				if (((s.m_aw[s.m_dwIdx+0]=='<')&&
				      (s.m_aw[s.m_dwIdx+1]=='V'))&&
				      (s.bIsEndOfName(2)))
				{
					s.m_dwIdx+=2;
					s.SkipAttributes();
					if (oChoice!=null)
					{
						throw( new XmlScanException(Error.ChoiceMemberAlreadyAssigned,"V"));
					}
					oChoice=s.GetDouble();
					s.Ensure(4);
					// The end tag is checked at the cursor, and SkipUnknownElements runs only on a
					// mismatch. The cursor then moves three characters forward in both cases.
					if ((*(UInt32*)(s.m_aw+s.m_dwIdx+0)!=3080252)||
					      (s.m_aw[s.m_dwIdx+2]!='V'))
					{
						s.SkipUnknownElements("V");
					}
					s.m_dwIdx+=3;
					if (s.m_aw[s.m_dwIdx]=='>')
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
				s.m_nTOS++;
				s.m_asTagStack[s.m_nTOS]="VT";
				s.Ensure(4);
				// The oChoice==null test stops a VT from being read in the same pass as a V, so
				// for "<V>1</V><VT>a</VT>" the VT becomes the next list entry.
				if ((oChoice==null)&&((s.m_aw[s.m_dwIdx+0]=='<')&&
				      (*(UInt32*)(s.m_aw+s.m_dwIdx+1)==5505110))&&
				      (s.bIsEndOfName(3)))
				{
					s.m_dwIdx+=3;
					s.SkipAttributes();
					if (oChoice!=null)
					{
						throw( new XmlScanException(Error.ChoiceMemberAlreadyAssigned,"VT"));
					}
					oChoice=s.GetString();
					s.Ensure(5);
					if ((*(UInt32*)(s.m_aw+s.m_dwIdx+0)!=3080252)||
					      (*(UInt32*)(s.m_aw+s.m_dwIdx+2)!=5505110))
					{
						s.SkipUnknownElements("VT");
					}
					s.m_dwIdx+=4;
					if (s.m_aw[s.m_dwIdx]=='>')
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
				// A pass that matches neither element ends the list, so parsing stops at the first
				// child that is neither V nor VT.
				if (oChoice==null)
				{
					break;
				}
				else
				{
					if (o.m_Choice==null)
					{
						o.m_Choice=new List<object>();
					}
					o.m_Choice.Add(oChoice);
				}
			}
			// An empty body, or one whose first child is something else, throws, so a returned
			// object always has at least one value.
			if (o.m_Choice==null)
			{
				throw(new XmlScanException(Error.ChoiceNotOptionalInClass, "AsamCompuConst"));
			}
			o.m_Choice.TrimExcess();
			return o;
		}
	}
}
