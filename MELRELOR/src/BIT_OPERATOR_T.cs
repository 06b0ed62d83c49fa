/*
 * Lists six bitwise and shift operator values, BIT_AND through SHIFT_RIGHT, in declared order.
 */
using XmlHelper;

namespace MELRELOR
{
	public enum BIT_OPERATOR_T
	{
		BIT_AND,
		BIT_OR,
		BIT_XOR,
		BIT_NOT,
		SHIFT_LEFT,
		SHIFT_RIGHT,
	}
}
