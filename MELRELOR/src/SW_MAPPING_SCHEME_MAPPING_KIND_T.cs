/*
 * Lists six mapping kinds, axisDefine through structDataVariant, numbered zero to five.
 */
using XmlHelper;

namespace MELRELOR
{
	public enum SW_MAPPING_SCHEME_MAPPING_KIND_T
	{
		axisDefine,
		axisDefineV,
		structMemberDefine,
		structMemberDefineViaPtr,
		logicalBitDefine,
		structDataVariant,
	}
}
