using XmlHelper;

namespace MELRELOR
{
	/// <summary>
	///  New enumeration for simple configurations of diagnostic index variables.
	///  noDfc - Saving of permanent DTCs not supported
	///  noFid - Saving of emission relevant DTCs not supported
	///  noSrv6 - Service $06 not supported
	/// </summary>
	public enum MO_DIAGIDX_TYPE_T
	{
        /// <summary>
        /// Names are lower camel case. Values follow declaration order, from noDfc 0 to noSrv6 2.
        /// </summary>
        noDfc,
        noFid,
        noSrv6,
	}
}
