using System;
using XmlHelper;

namespace MELRELOR
{
	/// <summary>
	/// Has the same members as ZenteLor.Location, but it is a separate type. Convert between them by
	/// name.
	/// </summary>
	public enum MEM_ATTR_T
	{
		///<summary>
		///Memory is located inside the ECU.
		///</summary>
		INTERN,
		///<summary>
		///Memory is located out of the ECU.
		///</summary>
		EXTERN,
	}
}
