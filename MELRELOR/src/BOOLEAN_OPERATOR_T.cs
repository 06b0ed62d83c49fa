using XmlHelper;

namespace MELRELOR
{
	/// <summary>
	/// AND is 0 here but 6 in OPERATOR_T. Never convert between them by value.
	/// </summary>
	public enum BOOLEAN_OPERATOR_T
	{
		///<summary>
		///Logical AND. 
		///</summary>
		AND,
		///<summary>
		///Logical OR. 
		///</summary>
		OR,
	}
}
