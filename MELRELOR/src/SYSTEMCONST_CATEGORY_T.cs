using XmlHelper;

namespace MELRELOR
{
	/// <summary>
	/// ADJUSTABLE is 0, so an unassigned category reads ADJUSTABLE.
	/// </summary>
	public enum SYSTEMCONST_CATEGORY_T
	{
		///<summary>
		///Value may be changed.
		///</summary>
		ADJUSTABLE,
		///<summary>
		///Value is fixed and may not be changed.
		///</summary>
		FIXED,
		///<summary>
		///Value depends on the value of other parameters.
		///</summary>
		DEPENDENT,
	}
}
