using XmlHelper;

namespace ZenteLor
{
	public enum DEFAULT_VALIDITY
	{
		/// <summary>
		/// Has the same members as MELRELOR.DEFAULT_VALIDITY, but it is a separate type.
		/// </summary>
		VALID,
		NOT_VALID,
		NOT_DEFINED,
		NOT_AVAILABLE,
	}
}
