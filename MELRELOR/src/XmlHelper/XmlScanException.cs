/*
 * Turns an Error code, up to two text arguments and an optional line number into the exception's
 * message text. Each constructor picks one of three message tables by how many text arguments it
 * receives (none, one or two) and fills the chosen template with String.Format. Constructors that
 * take a line number add " (Line: n)" to the end. The code is kept for ErrorCode, and the finished
 * text is returned by the overridden Message, since no message is passed to the base Exception.
 */
using System;

namespace XmlHelper
{
    /// <summary>
    /// Carries both the Error code and its formatted text; neither changes after a constructor
    /// returns.
    /// </summary>
    public class XmlScanException : Exception
    {
        /// <summary>
        /// Set by every constructor and exposed unchanged through ErrorCode.
        /// </summary>
        private Error m_error;
        /// <summary>
        /// Fully built text, including any line suffix; returned as is by Message.
        /// </summary>
        private string m_sMsg;

        /// <summary>
        /// Table for codes that need no argument. None of its strings holds a format placeholder,
        /// so the constructors use them directly or append to them. A code that belongs to another
        /// table lands in default: Error.EndTagMismatch passed to the one-parameter constructor
        /// yields just "Unspecified error".
        /// </summary>
        private string _sGetErrorString0(Error error)
        {
            switch (error)
            {
                case Error.InvalidInputFile:
                    return "Invalid input file";
                case Error.BomEncodingMismatch:
                    return "The byte order mark and the value specified by the attribute 'encoding' don't match";
                case Error.UnsupportedCharacterEncoding:
                    return "The character encoding of the XML file is not supported";
                case Error.UnsupportedUtf8Character:
                    return
                        "Unsupported UTF8 character; the current implementation does not support the complete character set of UTF8";
                case Error.InvalidUtf8Character:
                    return "The input stream contains characters that are not valid according to UTF8 specification";
                case Error.InternalErrorLatin1Encoding:
                    return "Internal error while trying to encode data structure with Latin1 charset";
                case Error.EqualOpExpected:
                    return "The character '=' is missing at an attribute value";
                case Error.HochkommaExpected:
                    return "One of the characters ' or \" is missing to start an attribute value";
                case Error.InvalidCommentEnd:
                    return
                        "When the characters '--' are placed within an comment, '>' must directly following to terminate the comment";
                case Error.UnexpectedEndOfFile:
                    return "Unexpected end of file";
                case Error.InvalidETagFormat:
                    return "Invalid end tag format";
                case Error.InvalidStartTagFormat:
                    return "Invalid start tag format";
                case Error.InvalidHexCharRef:
                    return "A hexadecimally defined character reference has an invalid value";
                case Error.HexExpected:
                    return "A hex digit is expected in a character reference";
                case Error.InvalidDecimalCharRef:
                    return "A decimally defined character reference has an invalid value";
                case Error.DecimalExpected:
                    return "A decimal digit is expected in a character reference";
                case Error.UnsupportedReference:
                    return "The specified reference is not supported";
                case Error.InvalidReference:
                    return "The reference must be terminated by a ';' character";
                case Error.InvalidBoolean:
                    return "The attribute or element value is not a valid boolean value";
                case Error.InvalidCommentStart:
                    return
                        "When the character sequence '<!' is detected, a CDATA section or a valid comment is expected";
                case Error.ElementUnexpected:
                    return "Detected an unexpected element";
                case Error.Overflow:
                    return "Detected an overflow of a numeric value";
                default:
                    return "Unspecified error";
            }
        }

        /// <summary>
        /// Templates with a single {0} filled from s1. The default keeps {0} so the argument stays
        /// visible: an unlisted code with "abc" gives "Unspecified error (abc)".
        /// </summary>
        private string _sGetErrorString1(Error error)
        {
            switch (error)
            {
                case Error.EndTagMismatch:
                    return "There is a mismatch for the end tag for '{0}'";
                case Error.MissingAttributeInClass:
                    return "A required attribute is missing in an object of type {0}";
                case Error.ElementNotOptional:
                    return "The element {0} is not optional but is missing";
                case Error.TypeNotFound:
                    return "The specified type '{0}' within an xsi:type attribute is not part of the schema";
                case Error.ChoiceMemberAlreadyAssigned:
                    return "Detected member '{0}' within a choice but already another element was defined";
                case Error.ChoiceNotOptionalInClass:
                    return "There must be a member for the choice within an object of type {0}";
                case Error.AttributeAlreadyDefined:
                    return "The attribute {0} is already defined within the current element";
                default:
                    return "Unspecified error ({0})";
            }
        }

        /// <summary>
        /// Templates use {0} and {1}, filled from s1 and s2 in that order. The enum template shows
        /// s2 first, so s1 "Color" and s2 "Blu" give "The string 'Blu' is not a valid enum value
        /// for 'Color'".
        /// </summary>
        private string _sGetErrorString2(Error error)
        {
            switch (error)
            {
                case Error.InvalidEnumValueString:
                    return "The string '{1}' is not a valid enum value for '{0}'";
                default:
                    return "Unspecified error ({0}, {1})";
            }
        }

        public XmlScanException(Error error)
        {
            m_error = error;
            m_sMsg = _sGetErrorString0(error);
        }

        public XmlScanException(Error error, uint nLine)
        {
            m_error = error;
            m_sMsg = _sGetErrorString0(error) + String.Format(" (Line: {0})", nLine.ToString());
        }

        public XmlScanException(Error error, string s1)
        {
            m_error = error;
            m_sMsg = String.Format(_sGetErrorString1(error), s1);
        }

        /// <summary>
        /// Formats in two passes. The second pass only wraps the finished text, so braces inside s1
        /// are never read as placeholders. For example, EndTagMismatch, "item" and 12 give "There
        /// is a mismatch for the end tag for 'item' (Line: 12)".
        /// </summary>
        public XmlScanException(Error error, string s1, uint nLine)
        {
            m_error = error;
            string sMsg = String.Format(_sGetErrorString1(error), s1);
            m_sMsg = String.Format("{0} (Line: {1})", sMsg, nLine);
        }

        /// <summary>
        /// Uses table 2. Codes from the other tables fall through to "Unspecified error ({0},
        /// {1})", which shows both strings.
        /// </summary>
        public XmlScanException(Error error, string s1, string s2)
        {
            m_error = error;
            m_sMsg = String.Format(_sGetErrorString2(error), s1, s2);
        }

        public XmlScanException(Error error, string s1, string s2, uint nLine)
        {
            m_error = error;
            string sMsg = String.Format(_sGetErrorString2(error), s1, s2);
            m_sMsg = String.Format("{0} (Line: {1})", sMsg, nLine);
        }


        /// <summary>
        /// Lets handlers branch on the code without parsing the message text.
        /// </summary>
        public Error ErrorCode => m_error;

        /// <summary>
        /// Overridden because the base Exception received no message. Without this override,
        /// Message would return the framework's generic text instead of m_sMsg.
        /// </summary>
        public override string Message => m_sMsg;
    }
}
