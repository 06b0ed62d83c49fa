using XmlHelper;

namespace MELRELOR
{
	/// <summary>
	/// Data type reference with an optional bit field width.
	/// </summary>
	public class DATATYPE_REF
	{

		protected DDX_REF_T m_REF;
		public DDX_REF_T REF 
		{
			get { return m_REF; }
			set { m_REF =  value; }
		}

		///<summary>
		///The value of this element indicates the bit width of the bit data object in case 
		///that the referenced data type defines multiple bit data objects. 
		///
		///If this element is not present the bit width would be given by the bit width of 
		///the attached bit data object. 
		///</summary>
		protected byte m_BIT_FIELD_WIDTH;
		public byte BIT_FIELD_WIDTH 
		{
			get { return m_BIT_FIELD_WIDTH; }
			set
			{
				m_BIT_FIELD_WIDTH = value;
				m_BIT_FIELD_WIDTHSpecified = true;
			}
		}
		///<summary>
		///Indicates whether optional child element BIT_FIELD_WIDTH has been assigned a value.
		///</summary>
		protected bool m_BIT_FIELD_WIDTHSpecified;
		///<summary>
		///Indicates whether optional child element BIT_FIELD_WIDTH has been assigned a value.
		///</summary>
		protected bool BIT_FIELD_WIDTHSpecified 
		{
			get { return m_BIT_FIELD_WIDTHSpecified; }
			set
			{
				m_BIT_FIELD_WIDTHSpecified = value;
			}
		}




		#region XML Save Methodes 
		internal void ToXml(XmlHelper.XmlStreamWriter sbXml)
		{

			if (m_REF!=null)
				m_REF.ToXml(sbXml, "DATATYPE-REF", "DDX_REF_T");

			if (m_BIT_FIELD_WIDTHSpecified)
			{
				sbXml.Append("<BIT-FIELD-WIDTH>");
				// The byte is widened to uint before it is appended.
				sbXml.Append((uint)m_BIT_FIELD_WIDTH);
				sbXml.Append("</BIT-FIELD-WIDTH>\r\n");;
			}

		}
		#endregion
		#region XML Load Methodes
		/// <summary>
		/// DATATYPE-REF is required. Without it the method returns null before consuming anything,
		/// and BIT-FIELD-WIDTH is never looked for.
		/// </summary>
		internal static unsafe DATATYPE_REF FromXml(XmlHelper.XmlScanner s)
		{
			DATATYPE_REF instance =
				new DATATYPE_REF();

			// Inside this method, DATATYPE_REF names this string constant, not the class. Its
			// length is 12, hence Ensure(14).
			const string DATATYPE_REF = "DATATYPE-REF";
			s.PushTag(DATATYPE_REF);
			s.Ensure(14);
			if (*(ushort*)(s.m_aw + s.m_dwIdx) == 60 && 
				*(ushort*)(s.m_aw + s.m_dwIdx + 1) == 68 &&
				s._bIsTag(DATATYPE_REF, s.m_dwIdx + 1))
			{
				s.m_dwIdx += (uint)(DATATYPE_REF.Length + 1);
				bool bScanEnd;
				instance.m_REF = MELRELOR.DDX_REF_T.FromXml(s, out bScanEnd);
				// The closing tag is read only when DDX_REF_T.FromXml leaves it unread.
				if (bScanEnd)
					s._CloseTag(DATATYPE_REF);
			}
			else
			{
				s.PopTag();
				return null;
			}
			s.PopTag();

			const string BIT_FIELD_WIDTH = "BIT-FIELD-WIDTH";
			s.PushTag(BIT_FIELD_WIDTH);
			s.Ensure(17);
			if (*(ushort*)(s.m_aw + s.m_dwIdx) == 60 && 
				*(ushort*)(s.m_aw + s.m_dwIdx + 1) == 66 &&
				s._bIsTag(BIT_FIELD_WIDTH, s.m_dwIdx + 1))
			{
				s.m_dwIdx += (uint)(BIT_FIELD_WIDTH.Length + 1);
				s.SkipAttributes();
				// The width is read as a single byte, so it can only hold values from 0 to 255.
				instance.m_BIT_FIELD_WIDTH = s.GetUInt8();
				instance.m_BIT_FIELD_WIDTHSpecified = true;
				s._CloseTag(BIT_FIELD_WIDTH);
			}
			s.PopTag();

			return instance;
		}
		#endregion
	}
}
