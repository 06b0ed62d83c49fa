/*
 * Two deposit values: ABSOLUTE is zero and DIFFERENCE is one.
 */
using XmlHelper;

namespace MELRELOR
{
	public enum DEPOSIT_T
	{
		ABSOLUTE,
		DIFFERENCE,
	}
}
