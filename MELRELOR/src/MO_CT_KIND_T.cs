using XmlHelper;

namespace MELRELOR
{
	/// <summary>
	/// CSADP is 0 and therefore the default. Declaration order fixes the values from CSADP 0 to
	/// INFO 4, so new kinds belong at the end.
	/// </summary>
	public enum MO_CT_KIND_T
	{
		///<summary>
		///Input data for CSADP elements.
		///</summary>
		CSADP,
		///<summary>
		///Input data for elements with access_do = EXT
		///</summary>
		DO_EXT,
		///<summary>
		///If different domains have consistent memory data from a same communication
		///point, to denote this kind of communication point this enumerate is added.
		///[updated for sa2]
		///</summary>
		GENERAL,
		///<summary>
		///CNTs will be processed in post build phase.
		///[updated for sa2]
		///</summary>
		CNT,
		///<summary>
		///The base address and size of all proprietary “INFO” blocks will be processed #
		///in the post build phase.
		///[updated for sa2]
		///</summary>
		INFO,
	}
}
