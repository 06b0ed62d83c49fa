using XmlHelper;

namespace MELRELOR
{
	public enum MEM_PRG_TYPE_T
	{
		/// <summary>
		/// CODE is 0 and DATA is 1, which is the reverse of ZenteLor.ProgramType.
		/// </summary>
		CODE,
		DATA,
		OFFLINE_DATA,
		VARIABLES,
		SERAM,
		RESERVED,
		CALIBRATION_VARIABLES,
		EXCLUDE_FROM_FLASH,
	}
}
