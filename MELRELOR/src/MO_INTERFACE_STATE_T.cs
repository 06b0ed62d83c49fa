using XmlHelper;

namespace MELRELOR
{
	/// <summary>
	/// Newly created for SA1/SA2
	/// </summary>
	public enum MO_INTERFACE_STATE_T
	{
		///<summary>
		///Not used and not initialized.
		///</summary>
		Inactive,
		/// <summary>
		/// Inactive is 0, so a default-initialised state reads Inactive.
		/// </summary>
		Active,
		///<summary>
		///Included for completeness. It cannot be associated with debug variables because
		///these have no value at system start.
		///</summary>
		Deprecated,
	}
}
