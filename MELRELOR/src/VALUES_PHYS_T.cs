/*
 * Reads and writes an ordered sequence of mixed physical values, each entry a referenced element
 * written as VF, a string written as VT or a double written as V. ToXml emits the enclosing tag
 * named by the caller, then each entry in list order. FromXml reads those child elements in any
 * interleaving until the next element is none of the three. Choice stays null when no child is
 * read, and ToXml then writes an empty element.
 */
using System.Text;
using System.Collections.Generic;
using System.Xml;
using XmlHelper;

namespace MELRELOR
{
	public class VALUES_PHYS_T
	{

		/// <summary>
		/// Entries may be a DDX_REF_T, a string or a double; ToXml writes nothing for an object of
		/// any other type.
		/// </summary>
		protected List<object> m_Choice;
		public List<object> Choice 
		{
			get { return m_Choice; }
			set { m_Choice =  value; }
		}




		#region XML Save Methodes 
		internal void ToXml(XmlHelper.XmlStreamWriter sbXml, string sTag)
		{
			// Reserves room for the tag plus five characters. With a 4-character tag that is 9,
			// which covers the 8-character opening form and exactly fills the 9-character closing
			// form below.
			sbXml.Ensure((uint)(5+sTag.Length));
			sbXml.InternalAppend('<');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>','\r','\n');
			if (m_Choice!=null)
				foreach (object o in m_Choice)
				{
					{
						DDX_REF_T val = o as DDX_REF_T;
						if (val!=null)
							val.ToXml(sbXml, "VF", "DDX_REF_T");
					}
					if (o is string)
					{
						string val = (string)o;
						sbXml.Append("<VT>");
						sbXml.EncodeAppend(val);
						sbXml.Append("</VT>\r\n");;
					}
					if (o is double)
					{
						double val = (double)o;
						sbXml.Append("<V>");
						// XmlConvert formats with the invariant culture, so the written number
						// does not depend on the current locale.
						sbXml.Append(XmlConvert.ToString(val));
						sbXml.Append("</V>\r\n");;
					}
				}
			sbXml.Ensure((uint)(5+sTag.Length));
			sbXml.InternalAppend('<','/');
			sbXml.InternalAppend(sTag);
			sbXml.InternalAppend('>','\r','\n');
		}
		#endregion

		#region XML Load Methodes
		/// <summary>
		/// Expects the scanner just past the outer element name. bScanEndTag tells the caller
		/// whether it must still consume the closing tag, as DDXRoot does for DDX.
		/// </summary>
		internal static unsafe VALUES_PHYS_T FromXml(XmlHelper.XmlScanner s, out bool bScanEndTag)
		{
			VALUES_PHYS_T instance = new VALUES_PHYS_T();
			bScanEndTag = true;

			// If the start tag closes at once, that character is consumed. Otherwise attributes
			// are skipped, and a false result skips the loop and leaves Choice null.
			if (*(ushort*)(s.m_aw + s.m_dwIdx) == 62)
				s.m_dwIdx += 1;
			else
				bScanEndTag = s.bSkipAttributesAndCloseTag();

			s.SkipWhitespace();
			if (bScanEndTag)
			do
			{
				object o = null;

				{
					// The tag stack is raised by hand for each candidate child and lowered after
					// the check, whether or not the child matched.
					s.m_nTOS++;
					s.m_asTagStack[s.m_nTOS] = "VF";
					s.Ensure(4);
					if (*(ushort*)(s.m_aw + s.m_dwIdx) == 60 && 
						*(uint*)(s.m_aw + s.m_dwIdx + 1) == 4587606 &&
						s.bIsEndOfName(3))
					{
						s.m_dwIdx += 3;

						if (o != null)
							throw new XmlScanException(XmlHelper.Error.ChoiceMemberAlreadyAssigned, "VF");

						bool bScanEnd = true;
						// The xsi type, which defaults to DDX_REF_T, selects the class that reads
						// the element.
						string xsitype = s.GetXmlType("DDX_REF_T", TypeArrays.aTypesDDX_REF_T);
						if (xsitype == "DDX_REF_T")
							o = MELRELOR.DDX_REF_T.FromXml(s, out bScanEnd);
						else if (xsitype == "MO_CT_T")
							o = MELRELOR.MO_CT_T.FromXml(s, out bScanEnd);
						else if (xsitype == "MO_STRUCT-INSTANCE-MEMBER-DATA_T")
							o = MELRELOR.MO_STRUCT_INSTANCE_MEMBER_DATA_T.FromXml(s, out bScanEnd);
						else if (xsitype == "MO_ACTION-MEMBER-T")
							o = MELRELOR.MO_ACTION_MEMBER_T.FromXml(s, out bScanEnd);
						else if (xsitype == "MO_CNT-ELEM-REF_T")
							o = MELRELOR.MO_CNT_ELEM_REF_T.FromXml(s, out bScanEnd);
						else if (xsitype == "MO_CIP-CONFIGURATION_T")
							o = MELRELOR.MO_CIP_CONFIGURATION_T.FromXml(s, out bScanEnd);
						else if (xsitype == "MO_CONFIGURATION-BASE-VALUE_T")
							o = MELRELOR.MO_CONFIGURATION_BASE_VALUE_T.FromXml(s, out bScanEnd);
						else if (xsitype == "MO_DATA-VARIANT-CONFIG_T")
							o = MELRELOR.MO_DATA_VARIANT_CONFIG_T.FromXml(s, out bScanEnd);
						else if (xsitype == "MO_DATA-VARIANT_T")
							o = MELRELOR.MO_DATA_VARIANT_T.FromXml(s, out bScanEnd);
						else if (xsitype == "MO_CRITERION-VALUE_T")
							o = MELRELOR.MO_CRITERION_VALUE_T.FromXml(s, out bScanEnd);
						else if (xsitype == "MO_ENUM-TYPE-REF_T")
							o = MELRELOR.MO_ENUM_TYPE_REF_T.FromXml(s, out bScanEnd);
						else if (xsitype == "CONNECTION-POINT-REF_T")
							o = MELRELOR.CONNECTION_POINT_REF_T.FromXml(s, out bScanEnd);
						else if (xsitype == "RASTER-SETUP_T")
							o = MELRELOR.RASTER_SETUP_T.FromXml(s, out bScanEnd);

						// When the reader left the end tag unconsumed, anything before the closing
						// VF is skipped and then the end tag is stepped over.
						if (bScanEnd)
						{
							s.Ensure(5);
							if (*(uint*)(s.m_aw + s.m_dwIdx) != 3080252 || *(uint*)(s.m_aw + s.m_dwIdx + 2) != 4587606)
								s.SkipUnknownElements("VF");
							s.m_dwIdx += 4;
							if (*(ushort*)(s.m_aw + s.m_dwIdx) == 62)
								s.m_dwIdx += 1;
							else
								s.CloseTag();
							s.SkipWhitespace();
						}
						else
							s.SkipWhitespace();
					}
					s.m_nTOS--;
				}
				// VF is tried first, then VT, then V, so each pass consumes at most one child.
				if (o == null)
				{
					s.m_nTOS++;
					s.m_asTagStack[s.m_nTOS] = "VT";
					s.Ensure(4);
					if (*(ushort*)(s.m_aw + s.m_dwIdx) == 60 && 
						*(uint*)(s.m_aw + s.m_dwIdx + 1) == 5505110 &&
						s.bIsEndOfName(3))
					{
						s.m_dwIdx += 3;
						s.SkipAttributes();
						if (o != null)
							throw new XmlScanException(XmlHelper.Error.ChoiceMemberAlreadyAssigned, "VT");
						o = s.GetString();
						s.Ensure(5);
						if (*(uint*)(s.m_aw + s.m_dwIdx) != 3080252 || *(uint*)(s.m_aw + s.m_dwIdx + 2) != 5505110)
							s.SkipUnknownElements("VT");
						s.m_dwIdx += 4;
						if (*(ushort*)(s.m_aw + s.m_dwIdx) == 62)
							s.m_dwIdx += 1;
						else
							s.CloseTag();
						s.SkipWhitespace();
					}
					s.m_nTOS--;
				}
				if (o == null)
				{
					s.m_nTOS++;
					s.m_asTagStack[s.m_nTOS] = "V";
					s.Ensure(3);
					if (*(ushort*)(s.m_aw + s.m_dwIdx) == 60 && 
						*(ushort*)(s.m_aw + s.m_dwIdx + 1) == 86 &&
						s.bIsEndOfName(2))
					{
						s.m_dwIdx += 2;
						s.SkipAttributes();
						if (o != null)
							throw new XmlScanException(XmlHelper.Error.ChoiceMemberAlreadyAssigned, "V");
						o = s.GetDouble();
						s.Ensure(4);
						if (*(uint*)(s.m_aw + s.m_dwIdx) != 3080252 || *(ushort*)(s.m_aw + s.m_dwIdx + 2) != 86)
							s.SkipUnknownElements("V");
						s.m_dwIdx += 3;
						if (*(ushort*)(s.m_aw + s.m_dwIdx) == 62)
							s.m_dwIdx += 1;
						else
							s.CloseTag();
						s.SkipWhitespace();
					}
					s.m_nTOS--;
				}
				// The first child that is none of the three ends the loop and is left for the
				// caller.
				if (o == null)
					break;

				// The list is created only on the first entry, so Choice stays null for an empty
				// element.
				if (instance.m_Choice == null)
					instance.m_Choice = new List<object>();
				instance.m_Choice.Add(o);
			} while(true);
			// Drops spare capacity, since this method does not grow the list again.
			if (instance.m_Choice != null)
				instance.m_Choice.TrimExcess();

			return instance;
		}
		#endregion
	}
}
