/*
 * Program types where DATA is zero and CODE is one, the reverse of MEM_PRG_TYPE_T.
 */
using XmlHelper;

namespace ZenteLor
{
	public enum ProgramType
	{
		DATA,
		CODE,
		RESERVED,
		RAM,
	}
}
