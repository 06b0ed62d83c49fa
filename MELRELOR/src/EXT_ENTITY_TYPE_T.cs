/*
 * Lists eight entity type values, Online through Fix_Axis, numbered zero to seven.
 */
using XmlHelper;

namespace MELRELOR
{
	public enum EXT_ENTITY_TYPE_T
	{
		Online,
		Parameter,
		Curve,
		Map,
		Cuboid,
		Com_Axis,
		Std_Axis,
		Fix_Axis,
	}
}
