/*
 * Lists seven monotony values, from INCREASING to NOT_MONOTONOUS, in declared order.
 */
using XmlHelper;

namespace MELRELOR
{
	public enum MONOTONY_T
	{
		INCREASING,
		DECREASING,
		STRICTLY_INCREASING,
		STRICTLY_DECREASING,
		MONOTONOUS,
		STRICTLY_MONOTONOUS,
		NOT_MONOTONOUS,
	}
}
