/*
 * Interval kinds OPEN, CLOSED and INFINITE, numbered zero through two.
 */
using XmlHelper;

namespace MELRELOR
{
	public enum INTERVAL_TYPE
	{
		OPEN,
		CLOSED,
		INFINITE,
	}
}
