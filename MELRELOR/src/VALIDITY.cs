/*
 * Same members as DEFAULT_VALIDITY, but a separate type that does not convert implicitly.
 */
using XmlHelper;

namespace MELRELOR
{
	public enum VALIDITY
	{
		VALID,
		NOT_VALID,
		NOT_DEFINED,
		NOT_AVAILABLE,
	}
}
