using System;
using XmlHelper;

namespace ZenteLor
{
	/// <summary>
	/// Has the same members as MELRELOR.MEM_ATTR_T, but it is a separate type.
	/// </summary>
	public enum Location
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
