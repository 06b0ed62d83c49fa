/*
 * Visibility states VISIBLE, INVISIBLE and UNDEFINED, numbered zero to two.
 */
using XmlHelper;

namespace MELRELOR
{
	public enum VISIBILITY_T
	{
		VISIBLE,
		INVISIBLE,
		UNDEFINED,
	}
}
