using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;


namespace XmlHelper
{
	/// <summary>
	/// This class is used for efficient reading of XML files by the generated FromXml methods.
	/// The whole file is read once (CreateFileW/ReadFile) and decoded into one UTF-16 window on
	/// the process heap (m_aw). The window is followed by zero padding, so callers may look
	/// ahead past the end of the data after Ensure() without reading foreign memory; a zero unit
	/// matches no XML character. The callers compare characters in the window themselves and
	/// move the cursor m_dwIdx; this class reads values, skips markup and reports errors with a
	/// line number.
	/// </summary>
	public class XmlScanner : IDisposable
	{
		// Zero units kept after the data. Requests of Ensure() beyond this grow the padding.
		private const uint PaddingInChars = 0x0400;
		// Depth of the tag stack. The callers write it without a bounds check.
		private const int TagStackSize = 0x0400;
		// The XML declaration is searched for the encoding in this many characters.
		private const int DeclarationSearchSize = 0x0200;
		// First size of the byte buffer the file is read into; it doubles while the file is longer.
		private const uint ReadBufSize = 0x0001_0000;
		// Files of this size or more are not read; each byte may become one UTF-16 unit of 2 bytes.
		private const uint MaxFileSize = 0x4000_0000;

		unsafe public char* m_aw = null;
		public uint m_dwIdx = 0;
		public int m_nTOS = 0;
		public string[] m_asTagStack = null;
		public string m_sCurAttr = null;

		// Number of decoded UTF-16 units; m_aw[m_cwData] is the first padding unit.
		private uint m_cwData = 0;
		// Number of UTF-16 units allocated: data plus padding.
		private uint m_cwAlloc = 0;
		private IntPtr m_ipMem = IntPtr.Zero;
		private bool m_bDisposed = false;

		/// <summary>
		/// Open the file, decode it and position the scanner on the attribute list of the root
		/// element, i.e. just after "&lt;sRootTag". The root element is the bottom of the tag stack.
		/// </summary>
		/// <param name="sPathName">Path and file name.</param>
		/// <param name="sRootTag">Expected name of the root element.</param>
		unsafe public XmlScanner(string sPathName, string sRootTag)
		{
			IntPtr ipFile = IntPtr.Zero;
			try
			{
				uint cbFile;
				ipFile = _ipReadFile(sPathName, out cbFile);
				if (cbFile == 0 || cbFile >= MaxFileSize)
				{
					throw new XmlScanException(Error.InvalidInputFile);
				}
				_DecodeFile((byte*)ipFile.ToPointer(), cbFile);

				m_asTagStack = new string[TagStackSize];
				m_nTOS = 0;
				m_sCurAttr = null;

				// Prolog: XML declaration, processing instructions, comments, whitespace:
				m_dwIdx = 0;
				SkipWhitespace();

				// Root element:
				Ensure(sRootTag.Length + 2);
				if (m_aw[m_dwIdx] != '<' || !_bIsTag(sRootTag, m_dwIdx + 1))
				{
					throw new XmlScanException(Error.InvalidInputFile, _dwGetLine());
				}
				m_dwIdx += (uint)sRootTag.Length + 1;
				m_asTagStack[m_nTOS] = sRootTag;
			}
			catch
			{
				Dispose();
				throw;
			}
			finally
			{
				// The bytes are decoded; only the window is kept.
				if (ipFile != IntPtr.Zero)
				{
					Win32.HeapFree(Win32.GetProcessHeap(), 0, ipFile);
				}
			}
		} // XmlScanner()

		// Destructor:
		~XmlScanner()
		{
			Dispose(false);
		} // ~XmlScanner()

		unsafe private void Dispose(bool bDisposing)
		{
			if (!m_bDisposed)
			{
				// The window is unmanaged, so it is freed on both the Dispose path and the
				// finalizer path.
				if (m_ipMem != IntPtr.Zero)
				{
					Win32.HeapFree(Win32.GetProcessHeap(), 0, m_ipMem);

					// invalidate:
					m_ipMem = IntPtr.Zero;
					m_aw = null;
					m_cwData = 0;
					m_cwAlloc = 0;
				}
			}
			m_bDisposed = true;
		} // Dispose(bool)

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		} // Dispose()

		#region reading and decoding

		/// <summary>
		/// Read the whole file into a block on the process heap, which the caller frees.
		/// </summary>
		/// <param name="sPathName">Path and file name.</param>
		/// <param name="cbFile">Number of bytes read.</param>
		/// <returns>The block.</returns>
		unsafe private static IntPtr _ipReadFile(string sPathName, out uint cbFile)
		{
			// open the file:
			IntPtr hFile = Win32.CreateFileW(sPathName, Win32.GENERIC_READ, Win32.FILE_SHARE_READ,
				IntPtr.Zero, Win32.OPEN_EXISTING, Win32.FILE_FLAG_SEQUENTIAL_SCAN, IntPtr.Zero);
			if (hFile == new IntPtr(-1) /*INVALID_HANDLE_VALUE*/)
			{
				int err = Marshal.GetLastWin32Error();
				throw new Win32Exception(err, @"Error opening file: " + sPathName);
			}

			IntPtr ipMem = IntPtr.Zero;
			try
			{
				uint cbAlloc = ReadBufSize;
				ipMem = _ipHeapAlloc(cbAlloc);
				cbFile = 0;
				// ReadFile succeeds with a zero count at the end of the file:
				for (;;)
				{
					if (cbFile == cbAlloc)
					{
						// Full: move to a block twice the size.
						if (cbAlloc >= MaxFileSize)
						{
							break;
						}
						IntPtr ipNew = _ipHeapAlloc(cbAlloc * 2);
						Buffer.MemoryCopy(ipMem.ToPointer(), ipNew.ToPointer(), cbAlloc * 2ul, cbFile);
						Win32.HeapFree(Win32.GetProcessHeap(), 0, ipMem);
						ipMem = ipNew;
						cbAlloc *= 2;
					}
					uint cbRead;
					IntPtr ipDest = (IntPtr)((byte*)ipMem.ToPointer() + cbFile);
					if (Win32.ReadFile(hFile, ipDest, cbAlloc - cbFile, out cbRead, IntPtr.Zero) == 0)
					{
						int err = Marshal.GetLastWin32Error();
						throw new Win32Exception(err, @"Error reading file: " + sPathName);
					}
					if (cbRead == 0)
					{
						break;
					}
					cbFile += cbRead;
				} // for
				IntPtr ipResult = ipMem;
				ipMem = IntPtr.Zero;
				return ipResult;
			}
			finally
			{
				if (ipMem != IntPtr.Zero)
				{
					Win32.HeapFree(Win32.GetProcessHeap(), 0, ipMem);
				}
				Win32.CloseHandle(hFile);
			}
		} // _ipReadFile()

		private static IntPtr _ipHeapAlloc(uint cb)
		{
			IntPtr ipMem = Win32.HeapAlloc(Win32.GetProcessHeap(), 0, cb);
			if (ipMem == IntPtr.Zero)
			{
				throw new OutOfMemoryException();
			}
			return ipMem;
		} // _ipHeapAlloc()

		/// <summary>
		/// Find the encoding from the byte-order mark and the XML declaration, and decode the
		/// file into the window. A file without a byte-order mark and without an encoding in its
		/// declaration is UTF-8.
		/// </summary>
		unsafe private void _DecodeFile(byte* aby, uint cb)
		{
			Encoding encoding = Encoding.Unknown;
			uint ibData = 0;
			if (cb >= 3 && aby[0] == 0xEF && aby[1] == 0xBB && aby[2] == 0xBF)
			{
				encoding = Encoding.Utf8;
				ibData = 3;
			}
			else if (cb >= 2 && aby[0] == 0xFF && aby[1] == 0xFE)
			{
				encoding = Encoding.Unicode;
				ibData = 2;
			}
			else if (cb >= 2 && aby[0] == 0xFE && aby[1] == 0xFF)
			{
				encoding = Encoding.UnicodeBE;
				ibData = 2;
			}
			else if (cb >= 2 && aby[0] == (byte)'<' && aby[1] == 0)
			{
				// UTF-16 without byte-order mark:
				encoding = Encoding.Unicode;
			}
			else if (cb >= 2 && aby[0] == 0 && aby[1] == (byte)'<')
			{
				encoding = Encoding.UnicodeBE;
			}

			if (encoding == Encoding.Unicode || encoding == Encoding.UnicodeBE)
			{
				_Decode(aby + ibData, cb - ibData, encoding);
				int cwHead = (int)Math.Min(m_cwData, (uint)DeclarationSearchSize);
				string sName = _sGetDeclaredEncoding(new string(m_aw, 0, cwHead));
				if (sName != null)
				{
					Encoding encDeclared = _encodingFromName(sName);
					if (encDeclared == Encoding.Unknown)
					{
						throw new XmlScanException(Error.UnsupportedCharacterEncoding, 1);
					}
					if (encDeclared != Encoding.Unicode)
					{
						throw new XmlScanException(Error.BomEncodingMismatch, 1);
					}
				}
			}
			else
			{
				// 8-bit encodings: the declaration is ASCII, so it can be read from the bytes.
				int cbHead = (int)Math.Min(cb - ibData, (uint)DeclarationSearchSize);
				char[] acHead = new char[cbHead];
				for (uint i = 0; i < cbHead; i++)
				{
					acHead[i] = (char)aby[ibData + i];
				}
				string sName = _sGetDeclaredEncoding(new string(acHead));
				Encoding encDeclared = Encoding.Utf8;
				if (sName != null)
				{
					encDeclared = _encodingFromName(sName);
					if (encDeclared == Encoding.Unknown)
					{
						throw new XmlScanException(Error.UnsupportedCharacterEncoding, 1);
					}
				}
				// A 16-bit encoding needs its byte-order mark; a UTF-8 byte-order mark needs UTF-8:
				if (encDeclared == Encoding.Unicode || (encoding == Encoding.Utf8 && encDeclared != Encoding.Utf8))
				{
					throw new XmlScanException(Error.BomEncodingMismatch, 1);
				}
				_Decode(aby + ibData, cb - ibData, encDeclared);
			}
		} // _DecodeFile()

		/// <summary>
		/// Map the name given by the attribute 'encoding' to the encoding. Both 16-bit names map
		/// to Unicode; the byte order comes from the byte-order mark.
		/// </summary>
		private static Encoding _encodingFromName(string sName)
		{
			switch (sName.ToUpperInvariant())
			{
				case "UTF-8":
					return Encoding.Utf8;
				case "ISO-8859-1":
					return Encoding.Latin1;
				case "ISO-10646-UCS-2":
				case "UTF-16":
					return Encoding.Unicode;
				default:
					return Encoding.Unknown;
			}
		} // _encodingFromName()

		/// <summary>
		/// Return the value of the attribute 'encoding' of the XML declaration at the start of
		/// sHead, or null if there is no declaration or it has no encoding.
		/// </summary>
		private static string _sGetDeclaredEncoding(string sHead)
		{
			if (sHead.Length < 6 || !sHead.StartsWith("<?xml", StringComparison.Ordinal) || !_bIsBlank(sHead[5]))
			{
				return null;
			}
			int iEnd = sHead.IndexOf("?>", StringComparison.Ordinal);
			if (iEnd < 0)
			{
				iEnd = sHead.Length;
			}
			int i = sHead.IndexOf("encoding", 5, iEnd - 5, StringComparison.Ordinal);
			if (i < 0)
			{
				return null;
			}
			i += 8;
			while (i < iEnd && _bIsBlank(sHead[i]))
			{
				i++;
			}
			if (i >= iEnd || sHead[i] != '=')
			{
				throw new XmlScanException(Error.EqualOpExpected, 1);
			}
			i++;
			while (i < iEnd && _bIsBlank(sHead[i]))
			{
				i++;
			}
			if (i >= iEnd || (sHead[i] != '"' && sHead[i] != '\''))
			{
				throw new XmlScanException(Error.HochkommaExpected, 1);
			}
			int iClose = sHead.IndexOf(sHead[i], i + 1);
			if (iClose < 0 || iClose > iEnd)
			{
				throw new XmlScanException(Error.UnexpectedEndOfFile, 1);
			}
			return sHead.Substring(i + 1, iClose - i - 1);
		} // _sGetDeclaredEncoding()

		/// <summary>
		/// Allocate the window and decode the bytes into it. The padding after the data is
		/// zeroed.
		/// </summary>
		unsafe private void _Decode(byte* pby, uint cb, Encoding encoding)
		{
			bool b16Bit = (encoding == Encoding.Unicode || encoding == Encoding.UnicodeBE);
			// Latin1 and UTF-8 give at most one unit per byte:
			uint cwMax = b16Bit ? cb / 2 : cb;
			_Alloc(cwMax + PaddingInChars);

			{
				byte* pbyEnd = pby + cb;
				ushort* pw = (ushort*)m_aw;
				if (encoding == Encoding.Latin1)
				{
					for (; pby < pbyEnd; pby++)
					{
						*pw = *pby;
						pw++;
					}
				}
				else if (encoding == Encoding.Utf8)
				{
					while (pby < pbyEnd)
					{
						uint h = *pby;
						if (h <= 0x7F)
						{
							pby++;
						}
						else if (h >= 0xC2 && h <= 0xDF)
						{
							// 0x80 - 0x7FF:
							if (pby + 1 >= pbyEnd || (pby[1] & 0xC0) != 0x80)
							{
								_ThrowDecodeError(pw, Error.InvalidUtf8Character);
							}
							h = ((h & 0x1F) << 6) | (uint)(pby[1] & 0x3F);
							pby += 2;
						}
						else if (h >= 0xE0 && h <= 0xEF)
						{
							// 0x800 - 0xFFFF; surrogates written one by one (as XmlStreamWriter
							// does) decode to the same UTF-16 units:
							if (pby + 2 >= pbyEnd || (pby[1] & 0xC0) != 0x80 || (pby[2] & 0xC0) != 0x80)
							{
								_ThrowDecodeError(pw, Error.InvalidUtf8Character);
							}
							h = ((h & 0x0F) << 12) | ((uint)(pby[1] & 0x3F) << 6) | (uint)(pby[2] & 0x3F);
							if (h < 0x800)
							{
								_ThrowDecodeError(pw, Error.InvalidUtf8Character);
							}
							pby += 3;
						}
						else if (h >= 0xF0 && h <= 0xF4)
						{
							// 4-byte sequences lie outside the UTF-16 range of a single unit:
							_ThrowDecodeError(pw, Error.UnsupportedUtf8Character);
						}
						else
						{
							_ThrowDecodeError(pw, Error.InvalidUtf8Character);
						}
						*pw = (ushort)h;
						pw++;
					} // while
				}
				else
				{
					// An odd last byte is reported after the complete units are decoded:
					pbyEnd = pby + (cb & ~1u);
					if (encoding == Encoding.Unicode)
					{
						for (; pby < pbyEnd; pby += 2)
						{
							*pw = (ushort)(pby[0] | (pby[1] << 8));
							pw++;
						}
					}
					else
					{
						for (; pby < pbyEnd; pby += 2)
						{
							*pw = (ushort)((pby[0] << 8) | pby[1]);
							pw++;
						}
					}
					if ((cb & 1) != 0)
					{
						_ThrowDecodeError(pw, Error.UnexpectedEndOfFile);
					}
				}
				m_cwData = (uint)(pw - (ushort*)m_aw);
			}

			// Zero the padding:
			for (uint dw = m_cwData; dw < m_cwAlloc; dw++)
			{
				m_aw[dw] = '\0';
			}
		} // _Decode()

		/// <summary>
		/// Throw a decoding error; the line is counted in the units decoded so far.
		/// </summary>
		unsafe private void _ThrowDecodeError(ushort* pwCur, Error error)
		{
			m_cwData = (uint)(pwCur - (ushort*)m_aw);
			m_dwIdx = m_cwData;
			throw new XmlScanException(error, _dwGetLine());
		} // _ThrowDecodeError()

		unsafe private void _Alloc(uint cwAlloc)
		{
			m_ipMem = _ipHeapAlloc(cwAlloc * 2);
			m_aw = (char*)m_ipMem.ToPointer();
			m_cwAlloc = cwAlloc;
		} // _Alloc()

		#endregion

		#region buffer and lexical helpers

		/// <summary>
		/// Ensure that the indicated number of CHARACTERs from m_dwIdx on can be read; positions
		/// past the end of the data read as zero. If the window has to grow, m_aw changes, so
		/// callers read m_aw again after Ensure.
		/// </summary>
		/// <param name="dwChars">The number of CHARACTERs.</param>
		unsafe public void Ensure(uint dwChars)
		{
			if ((ulong)m_dwIdx + dwChars > m_cwAlloc)
			{
				uint cwNew = checked(m_dwIdx + dwChars + PaddingInChars);
				IntPtr ipNew = _ipHeapAlloc(checked(cwNew * 2));
				Buffer.MemoryCopy(m_ipMem.ToPointer(), ipNew.ToPointer(), cwNew * 2ul, m_cwAlloc * 2ul);
				Win32.HeapFree(Win32.GetProcessHeap(), 0, m_ipMem);
				m_ipMem = ipNew;
				m_aw = (char*)m_ipMem.ToPointer();
				for (uint dw = m_cwAlloc; dw < cwNew; dw++)
				{
					m_aw[dw] = '\0';
				}
				m_cwAlloc = cwNew;
			}
		} // Ensure(uint)

		public void Ensure(int nChars)
		{
			if (nChars > 0)
			{
				Ensure((uint)nChars);
			}
		} // Ensure(int)

		private static bool _bIsBlank(char w)
		{
			return w == ' ' || w == '\t' || w == '\r' || w == '\n';
		} // _bIsBlank()

		/// <summary>
		/// Skip space, tab, CR and LF (inside tags).
		/// </summary>
		unsafe private void _SkipBlanks()
		{
			while (m_dwIdx < m_cwData && _bIsBlank(m_aw[m_dwIdx]))
			{
				m_dwIdx++;
			}
		} // _SkipBlanks()

		unsafe private bool _bIsAt(string sText)
		{
			Ensure(sText.Length);
			for (int i = 0; i < sText.Length; i++)
			{
				if (m_aw[m_dwIdx + (uint)i] != sText[i])
				{
					return false;
				}
			}
			return true;
		} // _bIsAt()

		/// <summary>
		/// Return the error at the current line.
		/// </summary>
		private XmlScanException _Error(Error error)
		{
			if (m_dwIdx >= m_cwData)
			{
				error = Error.UnexpectedEndOfFile;
			}
			return new XmlScanException(error, _dwGetLine());
		} // _Error()

		/// <summary>
		/// Count the line of m_dwIdx (the first line is 1).
		/// </summary>
		unsafe private uint _dwGetLine()
		{
			uint dwEnd = Math.Min(m_dwIdx, m_cwData);
			uint dwLine = 1;
			for (uint dw = 0; dw < dwEnd; dw++)
			{
				char w = m_aw[dw];
				if (w == '\n' || (w == '\r' && m_aw[dw + 1] != '\n'))
				{
					dwLine++;
				}
			}
			return dwLine;
		} // _dwGetLine()

		/// <summary>
		/// Skip whitespace, comments and processing instructions between elements (and the
		/// whitespace before an attribute). Stops at the end of the data without error.
		/// </summary>
		unsafe public void SkipWhitespace()
		{
			for (;;)
			{
				_SkipBlanks();
				if (m_aw[m_dwIdx] != '<' || m_dwIdx >= m_cwData)
				{
					return;
				}
				char w1 = m_aw[m_dwIdx + 1];
				if (w1 == '?')
				{
					_SkipProcessingInstruction();
				}
				else if (w1 == '!')
				{
					if (_bIsAt("<![CDATA["))
					{
						// text, left to the caller:
						return;
					}
					if (!_bIsAt("<!--"))
					{
						throw _Error(Error.InvalidCommentStart);
					}
					_SkipComment();
				}
				else
				{
					return;
				}
			}
		} // SkipWhitespace()

		/// <summary>
		/// Skip "&lt;!-- ... --&gt;"; "--" must end the comment.
		/// </summary>
		unsafe private void _SkipComment()
		{
			m_dwIdx += 4;
			for (;;)
			{
				if (m_dwIdx >= m_cwData)
				{
					throw _Error(Error.UnexpectedEndOfFile);
				}
				if (m_aw[m_dwIdx] == '-' && m_aw[m_dwIdx + 1] == '-')
				{
					m_dwIdx += 2;
					if (m_aw[m_dwIdx] != '>')
					{
						throw _Error(Error.InvalidCommentEnd);
					}
					m_dwIdx++;
					return;
				}
				m_dwIdx++;
			}
		} // _SkipComment()

		/// <summary>
		/// Skip "&lt;? ... ?&gt;" (the XML declaration too).
		/// </summary>
		unsafe private void _SkipProcessingInstruction()
		{
			m_dwIdx += 2;
			for (;;)
			{
				if (m_dwIdx >= m_cwData)
				{
					throw _Error(Error.UnexpectedEndOfFile);
				}
				if (m_aw[m_dwIdx] == '?' && m_aw[m_dwIdx + 1] == '>')
				{
					m_dwIdx += 2;
					return;
				}
				m_dwIdx++;
			}
		} // _SkipProcessingInstruction()

		/// <summary>
		/// Skip "&lt;![CDATA[ ... ]]&gt;" and append its text to sb (if not null).
		/// </summary>
		unsafe private void _ReadCData(StringBuilder sb)
		{
			m_dwIdx += 9;
			uint dwStart = m_dwIdx;
			for (;;)
			{
				if (m_dwIdx >= m_cwData)
				{
					throw _Error(Error.UnexpectedEndOfFile);
				}
				if (m_aw[m_dwIdx] == ']' && m_aw[m_dwIdx + 1] == ']' && m_aw[m_dwIdx + 2] == '>')
				{
					if (sb != null)
					{
						sb.Append(new string(m_aw, (int)dwStart, (int)(m_dwIdx - dwStart)));
					}
					m_dwIdx += 3;
					return;
				}
				m_dwIdx++;
			}
		} // _ReadCData()

		/// <summary>
		/// Markup starting with "&lt;!" inside content: skip a comment or read a CDATA section.
		/// </summary>
		unsafe private void _ReadDeclaration(StringBuilder sb)
		{
			if (_bIsAt("<!--"))
			{
				_SkipComment();
			}
			else if (_bIsAt("<![CDATA["))
			{
				_ReadCData(sb);
			}
			else
			{
				throw _Error(Error.InvalidCommentStart);
			}
		} // _ReadDeclaration()

		/// <summary>
		/// Return the name at dwIdx: it ends at whitespace, '&gt;', '/', '=', '&lt;', a quote or
		/// the end of the data.
		/// </summary>
		unsafe private string _sGetName(uint dwIdx)
		{
			uint dw = dwIdx;
			while (dw < m_cwData)
			{
				char w = m_aw[dw];
				if (_bIsBlank(w) || w == '>' || w == '/' || w == '=' || w == '<' || w == '"' || w == '\'')
				{
					break;
				}
				dw++;
			}
			return new string(m_aw, (int)dwIdx, (int)(dw - dwIdx));
		} // _sGetName()

		#endregion

		#region tags

		/// <summary>
		/// True if the character at m_dwIdx + dwOffset ends a name: whitespace, '&gt;' or '/'.
		/// </summary>
		unsafe public bool bIsEndOfName(uint dwOffset)
		{
			char w = m_aw[m_dwIdx + dwOffset];
			return _bIsBlank(w) || w == '>' || w == '/';
		} // bIsEndOfName()

		/// <summary>
		/// True if sTag stands at dwIdx and the name ends after it. The cursor is not moved.
		/// </summary>
		unsafe public bool _bIsTag(string sTag, uint dwIdx)
		{
			uint cw = (uint)sTag.Length;
			for (uint dw = 0; dw < cw; dw++)
			{
				if (m_aw[dwIdx + dw] != sTag[(int)dw])
				{
					return false;
				}
			}
			char w = m_aw[dwIdx + cw];
			return _bIsBlank(w) || w == '>' || w == '/';
		} // _bIsTag()

		public void PushTag(string sTag)
		{
			m_asTagStack[++m_nTOS] = sTag;
		} // PushTag()

		public void PopTag()
		{
			m_nTOS--;
		} // PopTag()

		public void StackPush(string sTag)
		{
			PushTag(sTag);
		} // StackPush()

		public void StackPop()
		{
			PopTag();
		} // StackPop()

		/// <summary>
		/// Close a start tag after its attributes: "&gt;" gives true (content follows),
		/// "/&gt;" gives false (empty element).
		/// </summary>
		unsafe public bool bCloseTag()
		{
			_SkipBlanks();
			if (m_aw[m_dwIdx] == '>')
			{
				m_dwIdx++;
				return true;
			}
			if (m_aw[m_dwIdx] == '/' && m_aw[m_dwIdx + 1] == '>')
			{
				m_dwIdx += 2;
				return false;
			}
			throw _Error(Error.InvalidStartTagFormat);
		} // bCloseTag()

		/// <summary>
		/// Skip all attributes, then close the start tag as bCloseTag() does.
		/// </summary>
		unsafe public bool bSkipAttributesAndCloseTag()
		{
			for (;;)
			{
				_SkipBlanks();
				char w = m_aw[m_dwIdx];
				if (w == '>' || (w == '/' && m_aw[m_dwIdx + 1] == '>'))
				{
					return bCloseTag();
				}
				SkipAttribute();
			}
		} // bSkipAttributesAndCloseTag()

		/// <summary>
		/// Skip all attributes and the '&gt;' of the start tag of an element with simple
		/// content. An empty element ("/&gt;") has no content to read, so it is an error here.
		/// </summary>
		unsafe public void SkipAttributes()
		{
			if (!bSkipAttributesAndCloseTag())
			{
				m_dwIdx -= 2;
				throw _Error(Error.InvalidStartTagFormat);
			}
		} // SkipAttributes()

		/// <summary>
		/// Skip one attribute: name, '=', and the quoted value (whitespace allowed around '=').
		/// </summary>
		unsafe public void SkipAttribute()
		{
			string sName = _sGetName(m_dwIdx);
			if (sName.Length == 0)
			{
				throw _Error(Error.InvalidStartTagFormat);
			}
			m_dwIdx += (uint)sName.Length;
			_SkipBlanks();
			if (m_aw[m_dwIdx] != '=')
			{
				throw _Error(Error.EqualOpExpected);
			}
			m_dwIdx++;
			_SkipBlanks();
			char wQuote = m_aw[m_dwIdx];
			if (wQuote != '"' && wQuote != '\'')
			{
				throw _Error(Error.HochkommaExpected);
			}
			m_dwIdx++;
			while (m_aw[m_dwIdx] != wQuote)
			{
				if (m_dwIdx >= m_cwData)
				{
					throw _Error(Error.UnexpectedEndOfFile);
				}
				m_dwIdx++;
			}
			m_dwIdx++;
		} // SkipAttribute()

		/// <summary>
		/// Consume the rest of an end tag after "&lt;/NAME": whitespace and '&gt;'.
		/// </summary>
		unsafe public void CloseTag()
		{
			_SkipBlanks();
			if (m_aw[m_dwIdx] != '>')
			{
				throw _Error(Error.InvalidETagFormat);
			}
			m_dwIdx++;
		} // CloseTag()

		/// <summary>
		/// Consume the end tag of sTag, skipping unread content before it, and the whitespace
		/// after it.
		/// </summary>
		unsafe public void _CloseTag(string sTag)
		{
			Ensure(sTag.Length + 3);
			if (m_aw[m_dwIdx] != '<' || m_aw[m_dwIdx + 1] != '/' || !_bIsTag(sTag, m_dwIdx + 2))
			{
				SkipUnknownElements(sTag);
			}
			m_dwIdx += (uint)sTag.Length + 2;
			if (m_aw[m_dwIdx] == '>')
			{
				m_dwIdx++;
			}
			else
			{
				CloseTag();
			}
			SkipWhitespace();
		} // _CloseTag()

		/// <summary>
		/// Skip text, comments and whole unknown elements up to the end tag of sTag. The cursor
		/// stops on the '&lt;' of "&lt;/sTag". Any other end tag is an EndTagMismatch.
		/// </summary>
		unsafe public void SkipUnknownElements(string sTag)
		{
			// names of the unknown elements entered:
			Stack<string> stackOpen = new Stack<string>();
			for (;;)
			{
				if (m_dwIdx >= m_cwData)
				{
					throw _Error(Error.UnexpectedEndOfFile);
				}
				if (m_aw[m_dwIdx] != '<')
				{
					m_dwIdx++;
					continue;
				}
				char w1 = m_aw[m_dwIdx + 1];
				if (w1 == '/')
				{
					string sName = _sGetName(m_dwIdx + 2);
					if (stackOpen.Count == 0)
					{
						if (sName == sTag)
						{
							return;
						}
						throw new XmlScanException(Error.EndTagMismatch, sTag, _dwGetLine());
					}
					string sOpen = stackOpen.Pop();
					if (sName != sOpen)
					{
						throw new XmlScanException(Error.EndTagMismatch, sOpen, _dwGetLine());
					}
					m_dwIdx += (uint)sName.Length + 2;
					CloseTag();
				}
				else if (w1 == '!')
				{
					_ReadDeclaration(null);
				}
				else if (w1 == '?')
				{
					_SkipProcessingInstruction();
				}
				else
				{
					// start tag of an unknown element:
					string sName = _sGetName(m_dwIdx + 1);
					if (sName.Length == 0)
					{
						throw _Error(Error.InvalidStartTagFormat);
					}
					m_dwIdx += (uint)sName.Length + 1;
					if (bSkipAttributesAndCloseTag())
					{
						stackOpen.Push(sName);
					}
				}
			} // for
		} // SkipUnknownElements()

		/// <summary>
		/// Look ahead in the attribute list at the cursor for xsi:type without consuming it.
		/// Return its value, which must be one of asAllowedTypes, or sDeclaredType if there is
		/// no xsi:type.
		/// </summary>
		unsafe public string GetXmlType(string sDeclaredType, string[] asAllowedTypes)
		{
			string sType = null;
			uint dwStart = m_dwIdx;
			try
			{
				for (;;)
				{
					_SkipBlanks();
					char w = m_aw[m_dwIdx];
					if (w == '>' || (w == '/' && m_aw[m_dwIdx + 1] == '>') || m_dwIdx >= m_cwData)
					{
						break;
					}
					if (_sGetName(m_dwIdx) == "xsi:type")
					{
						m_dwIdx += 8;
						_SkipBlanks();
						if (m_aw[m_dwIdx] != '=')
						{
							throw _Error(Error.EqualOpExpected);
						}
						m_dwIdx++;
						_SkipBlanks();
						sType = GetAttrString();
						break;
					}
					SkipAttribute();
				}
			}
			finally
			{
				m_dwIdx = dwStart;
			}
			if (sType == null || sType == sDeclaredType)
			{
				return sDeclaredType;
			}
			foreach (string sAllowed in asAllowedTypes)
			{
				if (sAllowed == sType)
				{
					return sAllowed;
				}
			}
			throw new XmlScanException(Error.TypeNotFound, sType, _dwGetLine());
		} // GetXmlType()

		#endregion

		#region text and values

		/// <summary>
		/// Decode the reference at the cursor ('&amp;') and append it to sb: the predefined
		/// entities and decimal or hexadecimal character references.
		/// </summary>
		unsafe private void _AppendReference(StringBuilder sb)
		{
			uint dw = m_dwIdx + 1;
			if (m_aw[dw] == '#')
			{
				dw++;
				bool bHex = false;
				if (m_aw[dw] == 'x')
				{
					bHex = true;
					dw++;
				}
				uint dwVal = 0;
				uint cDigits = 0;
				for (;; dw++, cDigits++)
				{
					char w = m_aw[dw];
					uint dwDigit;
					if (w >= '0' && w <= '9')
					{
						dwDigit = (uint)(w - '0');
					}
					else if (bHex && w >= 'a' && w <= 'f')
					{
						dwDigit = (uint)(w - 'a' + 10);
					}
					else if (bHex && w >= 'A' && w <= 'F')
					{
						dwDigit = (uint)(w - 'A' + 10);
					}
					else
					{
						break;
					}
					// Stop accumulating beyond the largest code point; the value is invalid then.
					if (dwVal <= 0x10FFFF)
					{
						dwVal = dwVal * (bHex ? 16u : 10u) + dwDigit;
					}
				}
				if (cDigits == 0)
				{
					throw _Error(bHex ? Error.HexExpected : Error.DecimalExpected);
				}
				if (m_aw[dw] != ';')
				{
					throw _Error(Error.InvalidReference);
				}
				if (dwVal == 0 || dwVal > 0x10FFFF || (dwVal >= 0xD800 && dwVal <= 0xDFFF))
				{
					throw _Error(bHex ? Error.InvalidHexCharRef : Error.InvalidDecimalCharRef);
				}
				if (dwVal <= 0xFFFF)
				{
					sb.Append((char)dwVal);
				}
				else
				{
					sb.Append(char.ConvertFromUtf32((int)dwVal));
				}
			}
			else
			{
				uint dwName = dw;
				for (; dw < m_cwData; dw++)
				{
					char w = m_aw[dw];
					if (!char.IsLetterOrDigit(w) && w != '-' && w != '_' && w != '.' && w != ':')
					{
						break;
					}
				}
				if (m_aw[dw] != ';')
				{
					throw _Error(Error.InvalidReference);
				}
				switch (new string(m_aw, (int)dwName, (int)(dw - dwName)))
				{
					case "lt":
						sb.Append('<');
						break;
					case "gt":
						sb.Append('>');
						break;
					case "amp":
						sb.Append('&');
						break;
					case "quot":
						sb.Append('"');
						break;
					case "apos":
						sb.Append('\'');
						break;
					default:
						throw _Error(Error.UnsupportedReference);
				}
			}
			// past ';':
			m_dwIdx = dw + 1;
		} // _AppendReference()

		/// <summary>
		/// Read the text content up to the next element tag; the cursor stays on its '&lt;'.
		/// References are decoded, CDATA sections are taken as they are, comments and
		/// processing instructions are left out.
		/// </summary>
		unsafe public string GetString()
		{
			StringBuilder sb = null;
			uint dwStart = m_dwIdx;
			for (;;)
			{
				if (m_dwIdx >= m_cwData)
				{
					throw _Error(Error.UnexpectedEndOfFile);
				}
				char w = m_aw[m_dwIdx];
				if (w != '<' && w != '&')
				{
					m_dwIdx++;
					continue;
				}
				char w1 = m_aw[m_dwIdx + 1];
				if (w == '<' && w1 != '!' && w1 != '?')
				{
					break;
				}
				// Text up to here:
				if (sb == null)
				{
					sb = new StringBuilder();
				}
				sb.Append(new string(m_aw, (int)dwStart, (int)(m_dwIdx - dwStart)));
				if (w == '&')
				{
					_AppendReference(sb);
				}
				else if (w1 == '!')
				{
					_ReadDeclaration(sb);
				}
				else
				{
					_SkipProcessingInstruction();
				}
				dwStart = m_dwIdx;
			} // for
			string sText = new string(m_aw, (int)dwStart, (int)(m_dwIdx - dwStart));
			if (sb == null)
			{
				return sText;
			}
			sb.Append(sText);
			return sb.ToString();
		} // GetString()

		/// <summary>
		/// Read the quoted attribute value at the cursor and decode its references. The cursor
		/// moves past the closing quote.
		/// </summary>
		unsafe public string GetAttrString()
		{
			char wQuote = m_aw[m_dwIdx];
			if (wQuote != '"' && wQuote != '\'')
			{
				throw _Error(Error.HochkommaExpected);
			}
			m_dwIdx++;
			StringBuilder sb = null;
			uint dwStart = m_dwIdx;
			for (;;)
			{
				if (m_dwIdx >= m_cwData)
				{
					throw _Error(Error.UnexpectedEndOfFile);
				}
				char w = m_aw[m_dwIdx];
				if (w == wQuote)
				{
					break;
				}
				if (w == '&')
				{
					if (sb == null)
					{
						sb = new StringBuilder();
					}
					sb.Append(new string(m_aw, (int)dwStart, (int)(m_dwIdx - dwStart)));
					_AppendReference(sb);
					dwStart = m_dwIdx;
					continue;
				}
				m_dwIdx++;
			} // for
			string sText = new string(m_aw, (int)dwStart, (int)(m_dwIdx - dwStart));
			// past the closing quote:
			m_dwIdx++;
			if (sb == null)
			{
				return sText;
			}
			sb.Append(sText);
			return sb.ToString();
		} // GetAttrString()

		/// <summary>
		/// Parse an optionally signed decimal number surrounded by whitespace; return its
		/// magnitude.
		/// </summary>
		private ulong _ulParseDigits(string sText, out bool bNegative)
		{
			int i = 0;
			int n = sText.Length;
			while (i < n && _bIsBlank(sText[i]))
			{
				i++;
			}
			while (n > i && _bIsBlank(sText[n - 1]))
			{
				n--;
			}
			bNegative = false;
			if (i < n && (sText[i] == '-' || sText[i] == '+'))
			{
				bNegative = (sText[i] == '-');
				i++;
			}
			if (i >= n)
			{
				throw _Error(Error.DecimalExpected);
			}
			ulong ulVal = 0;
			for (; i < n; i++)
			{
				uint dwDigit = (uint)(sText[i] - '0');
				if (dwDigit > 9)
				{
					throw _Error(Error.DecimalExpected);
				}
				if (ulVal > (ulong.MaxValue - dwDigit) / 10)
				{
					throw _Error(Error.Overflow);
				}
				ulVal = ulVal * 10 + dwDigit;
			}
			return ulVal;
		} // _ulParseDigits()

		private long _lParseSigned(string sText, long lMin, long lMax)
		{
			bool bNegative;
			ulong ulVal = _ulParseDigits(sText, out bNegative);
			if (bNegative)
			{
				// The magnitude of lMin is one more than that of lMax:
				if (ulVal > (ulong)(-(lMin + 1)) + 1)
				{
					throw _Error(Error.Overflow);
				}
				return unchecked((long)(0ul - ulVal));
			}
			if (ulVal > (ulong)lMax)
			{
				throw _Error(Error.Overflow);
			}
			return (long)ulVal;
		} // _lParseSigned()

		private ulong _ulParseUnsigned(string sText, ulong ulMax)
		{
			bool bNegative;
			ulong ulVal = _ulParseDigits(sText, out bNegative);
			if ((bNegative && ulVal != 0) || ulVal > ulMax)
			{
				throw _Error(Error.Overflow);
			}
			return ulVal;
		} // _ulParseUnsigned()

		private bool _bParseBoolean(string sText)
		{
			switch (sText.Trim(' ', '\t', '\r', '\n'))
			{
				case "true":
				case "1":
					return true;
				case "false":
				case "0":
					return false;
				default:
					throw _Error(Error.InvalidBoolean);
			}
		} // _bParseBoolean()

		private DateTime _dtParse(string sText)
		{
			try
			{
				return XmlConvert.ToDateTime(sText, XmlDateTimeSerializationMode.RoundtripKind);
			}
			catch (FormatException)
			{
				throw _Error(Error.DecimalExpected);
			}
		} // _dtParse()

		/// <summary>
		/// Return the index of the (trimmed) text in asLabels. Empty text gives asLabels.Length,
		/// the value that the writers put out as an empty element.
		/// </summary>
		private int _nParseEnum(string sText, string[] asLabels, string sName)
		{
			string sLabel = sText.Trim(' ', '\t', '\r', '\n');
			int n = Array.IndexOf(asLabels, sLabel);
			if (n >= 0)
			{
				return n;
			}
			if (sLabel.Length == 0)
			{
				return asLabels.Length;
			}
			throw new XmlScanException(Error.InvalidEnumValueString, sName, sText, _dwGetLine());
		} // _nParseEnum()

		public int GetInt32()
		{
			return (int)_lParseSigned(GetString(), int.MinValue, int.MaxValue);
		} // GetInt32()

		public long GetInt64()
		{
			return _lParseSigned(GetString(), long.MinValue, long.MaxValue);
		} // GetInt64()

		public uint GetUInt32()
		{
			return (uint)_ulParseUnsigned(GetString(), uint.MaxValue);
		} // GetUInt32()

		public ulong GetUInt64()
		{
			return _ulParseUnsigned(GetString(), ulong.MaxValue);
		} // GetUInt64()

		public byte GetUInt8()
		{
			return (byte)_ulParseUnsigned(GetString(), byte.MaxValue);
		} // GetUInt8()

		public bool GetBoolean()
		{
			return _bParseBoolean(GetString());
		} // GetBoolean()

		/// <summary>
		/// The invariant XML format, including INF, -INF and NaN.
		/// </summary>
		public double GetDouble()
		{
			string sText = GetString();
			try
			{
				return XmlConvert.ToDouble(sText);
			}
			catch (FormatException)
			{
				throw _Error(Error.DecimalExpected);
			}
			catch (OverflowException)
			{
				throw _Error(Error.Overflow);
			}
		} // GetDouble()

		public float GetSingle()
		{
			string sText = GetString();
			try
			{
				return XmlConvert.ToSingle(sText);
			}
			catch (FormatException)
			{
				throw _Error(Error.DecimalExpected);
			}
			catch (OverflowException)
			{
				throw _Error(Error.Overflow);
			}
		} // GetSingle()

		public DateTime GetDate()
		{
			return _dtParse(GetString());
		} // GetDate()

		public Uri GetUri()
		{
			return new Uri(GetString(), UriKind.RelativeOrAbsolute);
		} // GetUri()

		public int GetEnumValue(string[] asLabels)
		{
			return _nParseEnum(GetString(), asLabels, m_asTagStack[m_nTOS]);
		} // GetEnumValue()

		public ulong GetAttrUInt64()
		{
			return _ulParseUnsigned(GetAttrString(), ulong.MaxValue);
		} // GetAttrUInt64()

		public int GetAttrInt32()
		{
			return (int)_lParseSigned(GetAttrString(), int.MinValue, int.MaxValue);
		} // GetAttrInt32()

		public bool GetAttrBoolean()
		{
			return _bParseBoolean(GetAttrString());
		} // GetAttrBoolean()

		public DateTime GetAttrDate()
		{
			return _dtParse(GetAttrString());
		} // GetAttrDate()

		public int GetAttrEnumValue(string[] asLabels)
		{
			return _nParseEnum(GetAttrString(), asLabels, m_sCurAttr);
		} // GetAttrEnumValue()

		#endregion

	} // class XmlScanner
} // namespace XmlHelper
