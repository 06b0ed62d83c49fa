/*
 * INTERN and EXTERN, the same member names as Location, in a distinct type.
 */
using XmlHelper;

namespace ZenteLor
{
	public enum PrgType
	{
		INTERN,
		EXTERN,
	}
}
