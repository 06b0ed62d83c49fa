using XmlHelper;

namespace MELRELOR
{
	/// <summary>
	/// VALIDITY and ZenteLor.DEFAULT_VALIDITY have the same members, but they are distinct types.
	/// </summary>
	public enum DEFAULT_VALIDITY
	{
		VALID,
		NOT_VALID,
		NOT_DEFINED,
		NOT_AVAILABLE,
	}
}
