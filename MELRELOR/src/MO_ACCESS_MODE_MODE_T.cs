using XmlHelper;

namespace MELRELOR
{
	/// <summary>
	/// Newly created for SA1/SA2
	/// </summary>
	public enum MO_ACCESS_MODE_MODE_T
	{
		///<summary>
		///used for RDE_INTERFACE
		///</summary>
		EXPLICIT,
		///<summary>
		///used for RESOURCES
		///</summary>
		IMPLICIT,
		///<summary>
		///used for RDE_INTERFACE
		///</summary>
		QUEUED,
	}
}
