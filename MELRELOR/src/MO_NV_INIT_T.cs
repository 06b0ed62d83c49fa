/*
 * Two choices: initialisation after flashing, or no initialisation after flashing.
 */
using XmlHelper;

namespace MELRELOR
{
	public enum MO_NV_INIT_T
	{
		InitialisationAfterFlashing,
		NoInitialisationAfterFlashing,
	}
}
