/*
 * Lists six comparison operator values, EQU through GEQ, numbered zero to five.
 */
using XmlHelper;

namespace MELRELOR
{
	public enum COMPARISON_OPERATOR_T
	{
		EQU,
		NEQ,
		LSS,
		LSQ,
		GTR,
		GEQ,
	}
}
