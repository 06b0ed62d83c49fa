/*
 * Lists the six arithmetic operator values, ADD through NEG, numbered zero to five.
 */
using XmlHelper;

namespace MELRELOR
{
	public enum ARITHMETIC_OPERATOR_T
	{
		ADD,
		SUB,
		MUL,
		DIV,
		MOD,
		NEG,
	}
}
