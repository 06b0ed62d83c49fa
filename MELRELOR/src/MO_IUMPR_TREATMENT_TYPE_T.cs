using XmlHelper;

namespace MELRELOR
{
	/// <summary>
	///  New enumeration for configuration of monitor IUMPR behaviour.
	///
	///  0 - IUMPR not supported / not needed
	///  1 - API call without qualification by condition variable
	///  2 - API call qualified by condition variable
	///  3 - Protocol-based access via DTC handler        
	///               
	/// </summary>
	public enum MO_IUMPR_TREATMENT_TYPE_T
	{
		/// <summary>
		/// Declaration order matches the numbering in the summary: NoIUMPR is 0 and CENTRAL is 3.
		/// </summary>
		NoIUMPR,
		API_without_Condition,
		API_with_Condition,
		CENTRAL,
	}
}
