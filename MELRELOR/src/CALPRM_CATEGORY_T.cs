using XmlHelper;

namespace MELRELOR
{
	/// <summary>
	/// Category values of a calibration object.
	/// </summary>
	public enum CALPRM_CATEGORY_T
	{
		/// <summary>
		/// PARAM is 0, so it is the value of a default-initialised field.
		/// </summary>
		PARAM,
		VAL_BLK,
		ASCII,
		CURVE,
		MAP,
		CUBOID,
		ACTION_PARAM,
	}
}
