using XmlHelper;

namespace MELRELOR
{
	/// <summary>
	/// ConstantMemory is 0 and therefore the value of an unassigned field. Reordering the members
	/// changes that default.
	/// </summary>
	public enum MO_MEMORY_ALLOCATION_T
	{
		///<summary>
		///[CT_MEMORY_ALLOCATION_..]
		///</summary>
		ConstantMemory,
		///<summary>
		///[CT_MEMORY_ALLOCATION_..]
		///</summary>
		PerInstanceParameter,
		///<summary>
		///[CT_MEMORY_ALLOCATION_..]
		///</summary>
		SharedParameter,
		///<summary>
		///[CT_MEMORY_ALLOCATION_..]
		///</summary>
		StaticMemory,
		///<summary>
		///[CT_MEMORY_ALLOCATION_..]
		///</summary>
		PerInstanceMemory,
	}
}
