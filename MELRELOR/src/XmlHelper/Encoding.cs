/*
 * Selects the character encoding that XmlStreamWriter.CreateXmlWriter uses when DDXRoot writes a
 * file.
 */
namespace XmlHelper
{
	public enum Encoding
	{
		Unknown,
		Latin1,
		Utf8,
		Unicode,
		UnicodeBE,
	}
}
