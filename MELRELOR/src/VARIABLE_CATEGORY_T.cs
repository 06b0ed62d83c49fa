using XmlHelper;

namespace MELRELOR
{
	/// <summary>
	/// Category of variables.
	/// </summary>
	public enum VARIABLE_CATEGORY_T
	{
		///<summary>
		///The category of the variable depends on the carrier object.
		///</summary>
		CARRIER,
		///<summary>
		///The variable contains an array of scalar values.
		///</summary>
		VAL_BLK,
		///<summary>
		///The variable contains a '\n'-terminated string of characters.
		///</summary>
		ASCII,
	}
}
