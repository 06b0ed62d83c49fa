using XmlHelper;

namespace MELRELOR
{
///<summary>
///The BYTE_ORDER element defines the order of transmission of the bytes in the base type. 
///MOST_SIGNIFICANT_BYTE_FIRST indicates that the most significant byte of the base type 
///is to be transferred first (big endian, Intel). MOST_SIGNIFICANT_BYTE_LAST indicates 
///that the least significant byte of the base type is to be transferred first (little 
///endian, Motorola). Note: A language binding is always valid for a whole DDX including all change levels.
///</summary>
	public enum TYPE
	{
		/// <summary>
		/// MOST_SIGNIFICANT_BYTE_FIRST is 0, so a default-initialised TYPE value means most
		/// significant byte first.
		/// </summary>
		MOST_SIGNIFICANT_BYTE_FIRST,
		MOST_SIGNIFICANT_BYTE_LAST,
	}
}
