using XmlHelper;

namespace MELRELOR
{
	/// <summary>
	/// RefArray is 0, so it is the value of an unassigned kind.
	/// </summary>
	public enum SW_DATASPACE_KIND_T
	{
		///<summary>
		///[ASAM-2.0.0]The dataspace is defined to use an array of references.
		///</summary>
		RefArray,
		///<summary>
		///[ASAM-2.0.0]The dataspace reflects a base class.
		///</summary>
		DSBase,
		///<summary>
		///[ASAM-2.0.0]The dataspace is a clone copy of another
		///dataspace (usually a base class.)
		///</summary>
		DSDuplicate,
	}
}
