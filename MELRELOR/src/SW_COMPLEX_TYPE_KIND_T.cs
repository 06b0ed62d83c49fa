using XmlHelper;

namespace MELRELOR
{
	/// <summary>
	/// The type (e.g. STRUCT, UNION, ENUM) of this complex.
	/// </summary>
	public enum SW_COMPLEX_TYPE_KIND_T
	{
		/// <summary>
		/// STRUCT is 0. CLASS comes last at 3, so the earlier members keep their values.
		/// </summary>
		STRUCT,
		UNION,
		ENUM,
		///<summary>
		///[ASAM-2.0.0]LS only.
		///</summary>
		CLASS,
	}
}
