using XmlHelper;

namespace MELRELOR
{
	public enum MEM_TYPE_T
	{
		/// <summary>
		/// REGISTER is kept in place, so FLASH keeps the value 5.
		/// </summary>
		RAM,
		EEPROM,
		EPROM,
		ROM,
		///<summary>
		///Not implemented for a long time ...
		///</summary>
		REGISTER,
		FLASH,
	}
}
