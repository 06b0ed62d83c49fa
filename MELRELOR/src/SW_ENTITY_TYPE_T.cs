using XmlHelper;

namespace MELRELOR
{
	/// <summary>
	/// Member names are lower case. cBase and cPointer come last, as 4 and 5, so online through
	/// axis keep the values 0 to 3.
	/// </summary>
	public enum SW_ENTITY_TYPE_T
	{
		///<summary>
		///This StimulusEntity is an online variable.
		///</summary>
		online,
		///<summary>
		///This StimulusEntity is a parameter.
		///</summary>
		parameter,
		///<summary>
		///This StimulusEntity is a characteristic map.
		///</summary>
		map,
		///<summary>
		///This StimulusEntity is a characteristic axis.
		///</summary>
		axis,
		///<summary>
		///[ASAM-2.0.0]This StimulusEntity is a struct that is internally implemented
		///as a base class.
		///</summary>
		cBase,
		///<summary>
		///[ASAM-2.0.0]This StimulusEntity is a struct that is internally implemented
		///as a pointer (as a member of a class.)
		///</summary>
		cPointer,
	}
}
