using XmlHelper;

namespace MELRELOR
{
	/// <summary>
	/// AND, OR and NOT are 0 to 2 here, but 6 to 8 in OPERATOR_T.
	/// </summary>
	public enum LOGICAL_OPERATOR_T
	{
		///<summary>
		///Logical AND. 
		///</summary>
		AND,
		///<summary>
		///Logical OR. 
		///</summary>
		OR,
		///<summary>
		///Logical NOT. 
		///</summary>
		NOT,
	}
}
