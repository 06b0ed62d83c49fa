using System.Text;
using XmlHelper;

namespace MELRELOR
{
	/// <summary>
	/// Base type description. Its children must appear in the same order in which ToXml writes
	/// them.
	/// </summary>
	public class ASAM_MCD_BASE_TYPE_DEF
	{
		///<summary>
		///The BASE-TYPE-SIZE element gives the size of a data type in bits, without 
		///padding bits to align individual elements. The value of BASE-TYPE-SIZE is 
		///less than or equal to the value of MAX-BASE-TYPE-SIZE. BASE-TYPE-SIZE and 
		///MAX-BASE-TYPE-SIZE are directly related to BASE-TYPE-ENCODING. 
		///</summary>
		protected ulong m_BASE_TYPE_SIZE;
		/// <summary>
		/// Assigning a value here also sets BASE_TYPE_SIZESpecified. To omit the element
		/// afterwards, clear the flag.
		/// </summary>
		public ulong BASE_TYPE_SIZE 
		{
			get { return m_BASE_TYPE_SIZE; }
			set
			{
				m_BASE_TYPE_SIZE = value;
				m_BASE_TYPE_SIZESpecified = true;
			}
		}
		///<summary>
		///Indicates whether optional child element BASE_TYPE_SIZE has been assigned a value.
		///</summary>
		protected bool m_BASE_TYPE_SIZESpecified;
		///<summary>
		///Indicates whether optional child element BASE_TYPE_SIZE has been assigned a value.
		///</summary>
		public bool BASE_TYPE_SIZESpecified 
		{
			get { return m_BASE_TYPE_SIZESpecified; }
			set
			{
				m_BASE_TYPE_SIZESpecified = value;
			}
		}

		///<summary>
		///The MAX-BASE-TYPE-SIZE element gives the maximum size of a data type in bits, 
		///without padding bits to align individual elements. The value of BASE-TYPE-SIZE 
		///is less than or equal to the value of MAX-BASE-TYPE-SIZE. The MAX-BASE-TYPE-SIZE 
		///is directly related to BASE-TYPE-ENCODING and specifies the maximum size of the encoding. 
		///</summary>
		protected ulong m_MAX_BASE_TYPE_SIZE;
		/// <summary>
		/// Assigning a value here also sets MAX_BASE_TYPE_SIZESpecified.
		/// </summary>
		public ulong MAX_BASE_TYPE_SIZE 
		{
			get { return m_MAX_BASE_TYPE_SIZE; }
			set
			{
				m_MAX_BASE_TYPE_SIZE = value;
				m_MAX_BASE_TYPE_SIZESpecified = true;
			}
		}
		///<summary>
		///Indicates whether optional child element MAX_BASE_TYPE_SIZE has been assigned a value.
		///</summary>
		protected bool m_MAX_BASE_TYPE_SIZESpecified;
		///<summary>
		///Indicates whether optional child element MAX_BASE_TYPE_SIZE has been assigned a value.
		///</summary>
		public bool MAX_BASE_TYPE_SIZESpecified 
		{
			get { return m_MAX_BASE_TYPE_SIZESpecified; }
			set
			{
				m_MAX_BASE_TYPE_SIZESpecified = value;
			}
		}

		///<summary>
		///The BASE-TYPE-ENCODING element defines the encoding of a data type. 
		///Wording should be chosen in accordance with AUTOSAR. 
		///Not all encoding schemes may be supported by the tool. 
		///</summary>
		protected string m_BASE_TYPE_ENCODING;
		public string BASE_TYPE_ENCODING 
		{
			get { return m_BASE_TYPE_ENCODING; }
			set { m_BASE_TYPE_ENCODING =  value; }
		}

		///<summary>
		///The MEM-ALIGNMENT element gives the alignment of a data type within memory 
		///in bits. For example, it indicates whether the data type is 8 bit, 16 bit 
		///or 32 bit aligned. If not explicitly specified, it is assumed to be equal 
		///to the BASE-TYPE-SIZE. 
		///</summary>
		protected string m_MEM_ALIGNMENT;
		public string MEM_ALIGNMENT 
		{
			get { return m_MEM_ALIGNMENT; }
			set { m_MEM_ALIGNMENT =  value; }
		}

		///<summary>
		///The element BYTE-ORDER defines the order of transmission of the bytes in the base 
		///type. MOST-SIGNIFICANT-BYTE-FIRST indicates that the most significant byte of the 
		///base type is to be transferred first (big endian, Intel). MOST-SIGNIFICANT-BYTE-LAST 
		///indicates that the least significant byte of the base type is to be transferred 
		///first (little endian, Motorola). Note: A language binding is always valid for a 
		///whole DDX including all change levels.
		///
		///The base type has to be in the same order as the CPU (Motorola only supports MSB 
		///order). It is necessary to include the byte-order to be able to substitute the 
		///right byte in case of bit data objects 
		///</summary>
		protected MELRELOR.BYTE_ORDER m_BYTE_ORDER;
		public MELRELOR.BYTE_ORDER BYTE_ORDER 
		{
			get { return m_BYTE_ORDER; }
			set { m_BYTE_ORDER =  value; }
		}




		#region XML Save Methodes 
		/// <summary>
		/// The elements are written in a fixed order because FromXml reads them only in that order.
		/// Elements that are unset are left out.
		/// </summary>
		internal void ToXml(XmlHelper.XmlStreamWriter sbXml)
		{

			if (m_BASE_TYPE_SIZESpecified)
			{
				sbXml.Append("<BASE-TYPE-SIZE>");
				sbXml.Append(m_BASE_TYPE_SIZE);
				sbXml.Append("</BASE-TYPE-SIZE>\r\n");;
			}

			if (m_MAX_BASE_TYPE_SIZESpecified)
			{
				sbXml.Append("<MAX-BASE-TYPE-SIZE>");
				sbXml.Append(m_MAX_BASE_TYPE_SIZE);
				sbXml.Append("</MAX-BASE-TYPE-SIZE>\r\n");;
			}

			// Strings go through EncodeAppend, while the numeric sizes above are appended
			// directly.
			if (m_BASE_TYPE_ENCODING != null)
			{
				sbXml.Append("<BASE-TYPE-ENCODING>");
				sbXml.EncodeAppend(m_BASE_TYPE_ENCODING);
				sbXml.Append("</BASE-TYPE-ENCODING>\r\n");
			}

			if (m_MEM_ALIGNMENT != null)
			{
				sbXml.Append("<MEM-ALIGNMENT>");
				sbXml.EncodeAppend(m_MEM_ALIGNMENT);
				sbXml.Append("</MEM-ALIGNMENT>\r\n");
			}

			if (m_BYTE_ORDER!=null)
				m_BYTE_ORDER.ToXml(sbXml, "BYTE-ORDER");

		}
		#endregion
		#region XML Load Methodes
		/// <summary>
		/// Returns null when BASE-TYPE-ENCODING is absent and no size has been read. In that case
		/// nothing has been consumed.
		/// </summary>
		internal static unsafe ASAM_MCD_BASE_TYPE_DEF FromXml(XmlHelper.XmlScanner s)
		{
			ASAM_MCD_BASE_TYPE_DEF instance =
				new ASAM_MCD_BASE_TYPE_DEF();

			const string BASE_TYPE_SIZE = "BASE-TYPE-SIZE";
			s.PushTag(BASE_TYPE_SIZE);
			// The Ensure count is the name length plus two: 14 + 2 = 16. Keep the two in step if
			// the name changes.
			s.Ensure(16);
			if (*(ushort*)(s.m_aw + s.m_dwIdx) == 60 && 
				*(ushort*)(s.m_aw + s.m_dwIdx + 1) == 66 &&
				s._bIsTag(BASE_TYPE_SIZE, s.m_dwIdx + 1))
			{
				// This skips the opening bracket and the name: 14 + 1 = 15 characters.
				s.m_dwIdx += (uint)(BASE_TYPE_SIZE.Length + 1);
				s.SkipAttributes();
				instance.m_BASE_TYPE_SIZE = s.GetUInt64();
				instance.m_BASE_TYPE_SIZESpecified = true;
				s._CloseTag(BASE_TYPE_SIZE);
			}
			s.PopTag();

			const string MAX_BASE_TYPE_SIZE = "MAX-BASE-TYPE-SIZE";
			s.PushTag(MAX_BASE_TYPE_SIZE);
			s.Ensure(20);
			if (*(ushort*)(s.m_aw + s.m_dwIdx) == 60 && 
				*(ushort*)(s.m_aw + s.m_dwIdx + 1) == 77 &&
				s._bIsTag(MAX_BASE_TYPE_SIZE, s.m_dwIdx + 1))
			{
				s.m_dwIdx += (uint)(MAX_BASE_TYPE_SIZE.Length + 1);
				s.SkipAttributes();
				instance.m_MAX_BASE_TYPE_SIZE = s.GetUInt64();
				instance.m_MAX_BASE_TYPE_SIZESpecified = true;
				s._CloseTag(MAX_BASE_TYPE_SIZE);
			}
			s.PopTag();

			const string BASE_TYPE_ENCODING = "BASE-TYPE-ENCODING";
			s.PushTag(BASE_TYPE_ENCODING);
			s.Ensure(20);
			if (*(ushort*)(s.m_aw + s.m_dwIdx) == 60 && 
				*(ushort*)(s.m_aw + s.m_dwIdx + 1) == 66 &&
				s._bIsTag(BASE_TYPE_ENCODING, s.m_dwIdx + 1))
			{
				s.m_dwIdx += (uint)(BASE_TYPE_ENCODING.Length + 1);
				s.SkipAttributes();
				instance.m_BASE_TYPE_ENCODING = s.GetString();
				s._CloseTag(BASE_TYPE_ENCODING);
			}
			else
			{
				// Once either size has been read, BASE-TYPE-ENCODING becomes mandatory. Without
				// any size, the whole definition is treated as absent.
				if (instance.m_BASE_TYPE_SIZESpecified
				|| instance.m_MAX_BASE_TYPE_SIZESpecified)
					throw new XmlScanException(XmlHelper.Error.ElementNotOptional, BASE_TYPE_ENCODING);
				// The tag is popped before the early return so that the scanner's tag stack stays
				// balanced.
				s.PopTag();
				return null;
			}
			s.PopTag();

			const string MEM_ALIGNMENT = "MEM-ALIGNMENT";
			s.PushTag(MEM_ALIGNMENT);
			s.Ensure(15);
			if (*(ushort*)(s.m_aw + s.m_dwIdx) == 60 && 
				*(ushort*)(s.m_aw + s.m_dwIdx + 1) == 77 &&
				s._bIsTag(MEM_ALIGNMENT, s.m_dwIdx + 1))
			{
				s.m_dwIdx += (uint)(MEM_ALIGNMENT.Length + 1);
				s.SkipAttributes();
				instance.m_MEM_ALIGNMENT = s.GetString();
				s._CloseTag(MEM_ALIGNMENT);
			}
			s.PopTag();

			const string BYTE_ORDER = "BYTE-ORDER";
			s.PushTag(BYTE_ORDER);
			s.Ensure(12);
			if (*(ushort*)(s.m_aw + s.m_dwIdx) == 60 && 
				*(ushort*)(s.m_aw + s.m_dwIdx + 1) == 66 &&
				s._bIsTag(BYTE_ORDER, s.m_dwIdx + 1))
			{
				s.m_dwIdx += (uint)(BYTE_ORDER.Length + 1);
				// SkipAttributes is not called here, because BYTE_ORDER.FromXml receives the
				// cursor right after the name.
				bool bScanEnd = true;
				instance.m_BYTE_ORDER = MELRELOR.BYTE_ORDER.FromXml(s, out bScanEnd);
				if (bScanEnd)
					s._CloseTag(BYTE_ORDER);

			}
			s.PopTag();

			return instance;
		}
		#endregion
	}
}
