/*
 * Connection transforms NoTransformation, LogicalNot and OnesComplement, numbered zero to two.
 */
using XmlHelper;

namespace MELRELOR
{
	public enum SIMPLE_CONNECTION_TRANSFORM_TYPE_T
	{
		NoTransformation,
		LogicalNot,
		OnesComplement,
	}
}
