/*
 * Error codes passed to XmlScanException by the readers. VALUES_PHYS_T.FromXml can raise
 * ChoiceMemberAlreadyAssigned. ASAM_MCD_BASE_TYPE_DEF.FromXml raises ElementNotOptional when
 * BASE-TYPE-ENCODING is missing after a size was read.
 */
namespace XmlHelper
{
	public enum Error
	{
		InvalidInputFile,
		BomEncodingMismatch,
		UnsupportedCharacterEncoding,
		UnsupportedUtf8Character,
		InvalidUtf8Character,
		InternalErrorLatin1Encoding,
		EndTagMismatch,
		InvalidEnumValueString,
		MissingAttributeInClass,
		ElementNotOptional,
		EqualOpExpected,
		HochkommaExpected,
		TypeNotFound,
		InvalidCommentEnd,
		UnexpectedEndOfFile,
		InvalidETagFormat,
		InvalidStartTagFormat,
		InvalidHexCharRef,
		HexExpected,
		InvalidDecimalCharRef,
		DecimalExpected,
		UnsupportedReference,
		InvalidReference,
		InvalidBoolean,
		InvalidCommentStart,
		ElementUnexpected,
		Overflow,
		ChoiceMemberAlreadyAssigned,
		ChoiceNotOptionalInClass,
		AttributeAlreadyDefined,
	}
}
