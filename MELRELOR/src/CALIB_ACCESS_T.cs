using XmlHelper;

namespace MELRELOR
{
	/// <summary>
	/// NOT_ACCESSIBLE is 0, so it is the value of an unassigned field.
	/// </summary>
	public enum CALIB_ACCESS_T
	{
		///<summary>
		///The parameter is not accessible (e.g. due to DEPENDENT relationship).
		///</summary>
		NOT_ACCESSIBLE,
		READ_ONLY,
		READ_WRITE,
	}
}
