using XmlHelper;

namespace MELRELOR
{
	/// <summary>
	/// EEPROM here is 5, while MEM_TYPE_T.EEPROM is 1. They are unrelated types.
	/// </summary>
	public enum EXT_VARIABLE_TYPE_T
	{
		Normal,
		Diag_Idx,
		NVData,
		WriteOnly,
		///<summary>
		///Status in ETK.
		///</summary>
		WriteOnly_ETK,
		EEPROM,
		VirtualMeasurement,
	}
}
