/*
 * Puts the arithmetic, logical, bit and comparison operator names in one enum, so a shared name
 * such as AND has a different number here.
 */
using XmlHelper;

namespace MELRELOR
{
	public enum OPERATOR_T
	{
		ADD,
		SUB,
		MUL,
		DIV,
		MOD,
		NEG,
		AND,
		OR,
		NOT,
		BIT_AND,
		BIT_OR,
		BIT_XOR,
		BIT_NOT,
		SHIFT_LEFT,
		SHIFT_RIGHT,
		EQU,
		NEQ,
		LSS,
		LSQ,
		GTR,
		GEQ,
	}
}
