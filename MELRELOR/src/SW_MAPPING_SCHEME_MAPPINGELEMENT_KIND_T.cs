using XmlHelper;

namespace MELRELOR
{
	public enum SW_MAPPING_SCHEME_MAPPINGELEMENT_KIND_T
	{
        /// <summary>
        /// Values follow declaration order. cMember is 12 and reserved is 13, so new kinds belong
        /// before or after these by intent.
        /// </summary>
        values,
        axisSize,
        axisValues,
        axisSize_axisValues,
        axisOnline,
        axisOffset,
        axisShift,
        axisDistance,
        byteMapFactor,
        axisInterpolationResult,
        finalInterpolationResult,
        identification,
        ///<summary>
        ///[ASAM-2.0.0]Element is a member of a struct.
        ///</summary>
        cMember,
        ///<summary>
        ///[ASAM-2.0.0]Not used
        ///</summary>
        reserved,
	}
}
