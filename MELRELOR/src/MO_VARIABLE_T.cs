/*
 * Holds the settings of a variable node on top of what MO_INSTR_T provides, as protected fields
 * behind public properties. Value-type settings come in pairs with a Specified flag. Assigning the
 * value through its property also raises the flag, and ToXml writes an element only while that
 * flag is set. Reference settings and the PROVIDING_INFO list have no flag: null is what marks
 * them absent. FromXml writes the fields directly rather than through these setters, and sets each
 * flag itself.
 */
using System.Collections.Generic;
namespace MELRELOR
{
	public partial class MO_VARIABLE_T : MO_INSTR_T
	{
	
		#region Fields
		/// <summary>
		/// The bit position is a byte, so its range is 0 to 255. It needs its own flag because the
		/// default 0 could not otherwise be told apart from an explicit 0.
		/// </summary>
		protected byte m_BIT_POSITION;
		protected bool m_BIT_POSITIONSpecified;
		/// <summary>
		/// This has no Specified flag, so a null criterion is simply not written.
		/// </summary>
		protected SW_VAR_CRITERION_T m_VAR_CRITERION;
		protected bool m_TRIPLE_SECURED;
		protected bool m_TRIPLE_SECUREDSpecified;
		/// <summary>
		/// A double with its own flag, because 0.0 is a valid setting and so cannot stand for
		/// "unset".
		/// </summary>
		protected double m_INVALID_VALUE;
		protected bool m_INVALID_VALUESpecified;
		protected MO_NV_INIT_T m_NV_INIT;
		protected bool m_NV_INITSpecified;
		/// <summary>
		/// Several DDX_REF_T references follow, and each may hold a subclass. The reader picks that
		/// subclass from the XML type, and the writer declares DDX_REF_T for the slot.
		/// </summary>
		protected DDX_REF_T m_CONSISTENCY_GROUP;
		protected bool m_RESET_SAFE;
		protected bool m_RESET_SAFESpecified;
		protected bool m_SAFETY_RELEVANT;
		protected bool m_SAFETY_RELEVANTSpecified;
		protected MO_DIAGIDX_TYPE_T m_DIAGIDX_TYPE;
		protected bool m_DIAGIDX_TYPESpecified;
		protected bool m_IS_SUSPECTED_FREEZE_FRAME_REQ;
		protected bool m_IS_SUSPECTED_FREEZE_FRAME_REQSpecified;
		protected DDX_REF_T m_DEBOUNCING_METHOD;
		protected DDX_REF_T m_UASID;
		protected MO_IUMPR_TREATMENT_TYPE_T m_IUMPR_TREATMENT;
		protected bool m_IUMPR_TREATMENTSpecified;
		/// <summary>
		/// Each string becomes one PROVIDING-INFO element. Null means none; an empty list also
		/// writes nothing.
		/// </summary>
		protected List<string> m_PROVIDING_INFO;
		protected DDX_REF_T m_FAULTSYMPTOM;
		#endregion
		#region Properties
		public byte BIT_POSITION
		{
			get
			{
				return m_BIT_POSITION;
			}
			set
			{
				m_BIT_POSITION = value;
				// Raising the flag here is what makes a value assigned through the property appear
				// in the XML. Writing m_BIT_POSITION directly, as FromXml does, leaves the flag to
				// the caller.
				BIT_POSITIONSpecified = true;
			}
		}
		/// <summary>
		/// Setting this to false after a value was assigned drops the element from the output. The
		/// stored value is kept.
		/// </summary>
		public bool BIT_POSITIONSpecified
		{
			get
			{
				return m_BIT_POSITIONSpecified;
			}
			set
			{
				m_BIT_POSITIONSpecified = value;
			}
		}
		public SW_VAR_CRITERION_T VAR_CRITERION
		{
			get
			{
				return m_VAR_CRITERION;
			}
			set
			{
				m_VAR_CRITERION = value;
			}
		}
		public bool TRIPLE_SECURED
		{
			get
			{
				return m_TRIPLE_SECURED;
			}
			set
			{
				m_TRIPLE_SECURED = value;
				TRIPLE_SECUREDSpecified = true;
			}
		}
		public bool TRIPLE_SECUREDSpecified
		{
			get
			{
				return m_TRIPLE_SECUREDSpecified;
			}
			set
			{
				m_TRIPLE_SECUREDSpecified = value;
			}
		}
		public double INVALID_VALUE
		{
			get
			{
				return m_INVALID_VALUE;
			}
			set
			{
				m_INVALID_VALUE = value;
				INVALID_VALUESpecified = true;
			}
		}
		public bool INVALID_VALUESpecified
		{
			get
			{
				return m_INVALID_VALUESpecified;
			}
			set
			{
				m_INVALID_VALUESpecified = value;
			}
		}
		public MO_NV_INIT_T NV_INIT
		{
			get
			{
				return m_NV_INIT;
			}
			set
			{
				m_NV_INIT = value;
				NV_INITSpecified = true;
			}
		}
		public bool NV_INITSpecified
		{
			get
			{
				return m_NV_INITSpecified;
			}
			set
			{
				m_NV_INITSpecified = value;
			}
		}
		public DDX_REF_T CONSISTENCY_GROUP
		{
			get
			{
				return m_CONSISTENCY_GROUP;
			}
			set
			{
				m_CONSISTENCY_GROUP = value;
			}
		}
		public bool RESET_SAFE
		{
			get
			{
				return m_RESET_SAFE;
			}
			set
			{
				m_RESET_SAFE = value;
				RESET_SAFESpecified = true;
			}
		}
		public bool RESET_SAFESpecified
		{
			get
			{
				return m_RESET_SAFESpecified;
			}
			set
			{
				m_RESET_SAFESpecified = value;
			}
		}
		public bool SAFETY_RELEVANT
		{
			get
			{
				return m_SAFETY_RELEVANT;
			}
			set
			{
				m_SAFETY_RELEVANT = value;
				SAFETY_RELEVANTSpecified = true;
			}
		}
		public bool SAFETY_RELEVANTSpecified
		{
			get
			{
				return m_SAFETY_RELEVANTSpecified;
			}
			set
			{
				m_SAFETY_RELEVANTSpecified = value;
			}
		}
		public MO_DIAGIDX_TYPE_T DIAGIDX_TYPE
		{
			get
			{
				return m_DIAGIDX_TYPE;
			}
			set
			{
				m_DIAGIDX_TYPE = value;
				DIAGIDX_TYPESpecified = true;
			}
		}
		public bool DIAGIDX_TYPESpecified
		{
			get
			{
				return m_DIAGIDX_TYPESpecified;
			}
			set
			{
				m_DIAGIDX_TYPESpecified = value;
			}
		}
		public bool IS_SUSPECTED_FREEZE_FRAME_REQ
		{
			get
			{
				return m_IS_SUSPECTED_FREEZE_FRAME_REQ;
			}
			set
			{
				m_IS_SUSPECTED_FREEZE_FRAME_REQ = value;
				IS_SUSPECTED_FREEZE_FRAME_REQSpecified = true;
			}
		}
		public bool IS_SUSPECTED_FREEZE_FRAME_REQSpecified
		{
			get
			{
				return m_IS_SUSPECTED_FREEZE_FRAME_REQSpecified;
			}
			set
			{
				m_IS_SUSPECTED_FREEZE_FRAME_REQSpecified = value;
			}
		}
		public DDX_REF_T DEBOUNCING_METHOD
		{
			get
			{
				return m_DEBOUNCING_METHOD;
			}
			set
			{
				m_DEBOUNCING_METHOD = value;
			}
		}
		public DDX_REF_T UASID
		{
			get
			{
				return m_UASID;
			}
			set
			{
				m_UASID = value;
			}
		}
		public MO_IUMPR_TREATMENT_TYPE_T IUMPR_TREATMENT
		{
			get
			{
				return m_IUMPR_TREATMENT;
			}
			set
			{
				m_IUMPR_TREATMENT = value;
				IUMPR_TREATMENTSpecified = true;
			}
		}
		public bool IUMPR_TREATMENTSpecified
		{
			get
			{
				return m_IUMPR_TREATMENTSpecified;
			}
			set
			{
				m_IUMPR_TREATMENTSpecified = value;
			}
		}
		/// <summary>
		/// The setter stores the caller's list reference as is. Later changes to that list show up
		/// in the next ToXml.
		/// </summary>
		public List<string> PROVIDING_INFO
		{
			get
			{
				return m_PROVIDING_INFO;
			}
			set
			{
				m_PROVIDING_INFO = value;
			}
		}
		public DDX_REF_T FAULTSYMPTOM
		{
			get
			{
				return m_FAULTSYMPTOM;
			}
			set
			{
				m_FAULTSYMPTOM = value;
			}
		}
		#endregion
		#region Constructor
		#endregion
	}
}
