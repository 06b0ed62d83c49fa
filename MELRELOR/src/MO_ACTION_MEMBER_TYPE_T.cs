using XmlHelper;

namespace MELRELOR
{
	/// <summary>
	/// IN is 0, so an unassigned member direction reads IN.
	/// </summary>
	public enum MO_ACTION_MEMBER_TYPE_T
	{
		///<summary>
		///Input parameter.
		///</summary>
		IN,
		///<summary>
		///Output parameter.
		///</summary>
		OUT,
		///<summary>
		///Input and output parameter.
		///</summary>
		INOUT,
	}
}
