using XmlHelper;

namespace MELRELOR
{
	/// <summary>
	/// i.e. the definition of which GM-I variant is used, this would
	/// be responsible for the machine-type definition...
	/// </summary>
	public enum SW_MAPPING_SCHEME_DATA_TYPE_KIND_T
	{
        /// <summary>
        /// Values follow declaration order, from GMType 0 to builtinType 5.
        /// </summary>
        GMType,
        GMIIType,
        ZFType,
        SiefuzzyType,
        level1Type,
        builtinType,
	}
}
