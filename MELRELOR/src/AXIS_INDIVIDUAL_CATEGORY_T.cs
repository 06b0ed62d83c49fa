using XmlHelper;

namespace MELRELOR
{
	/// <summary>
	/// Category information specific for a particular axis.
	/// </summary>
	public enum AXIS_INDIVIDUAL_CATEGORY_T
	{
		///<summary>
		///Axis points are defined within the program.
		///</summary>
		EMBEDDED,
		///<summary>
		///The actual axis points are calculated.
		///</summary>
		VIRTUAL,
	}
}
