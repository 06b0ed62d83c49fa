using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.IO;

using SafeHandlesNamespace = Microsoft.Win32.SafeHandles;


namespace XmlHelper
{
	/// <summary>
	/// This class is used for efficient writing of XML files. In order to minimize
	/// the number of OS level file I/O operations this class buffers into memory 
	/// (524288 characters by default) and only writes to file when the buffer fills up,
	/// or when closing.
	/// </summary>
	public class XmlStreamWriter : IDisposable
	{
		private const int DefaultBufSize = 0x0008_0000;
		unsafe internal ushort* m_pwBase = null;
		unsafe internal ushort* m_pwCur = null;
		unsafe internal ushort* m_pwEnd = null;
		internal uint m_dwBufSizeInChars = 0;
		internal string m_sPathName = null;
		internal SafeHandlesNamespace.SafeFileHandle m_hFile = null;
		internal System.IO.Stream m_streamOut = null;
		internal byte [] m_byOutBuf = null;
		internal Encoding m_encoding;
		internal IntPtr m_ipMem = IntPtr.Zero;
		private bool m_bDisposed = false;
		private char[] m_acHexTab = {'0','1','2','3','4','5','6','7','8','9','a','b','c','d','e','f' };

		private void _AppendEncoding()
		{
			if (m_encoding == Encoding.Latin1)
			{
				this.AppendLine(@"<?xml version=""1.0"" encoding=""ISO-8859-1""?>");
			}
			else if (m_encoding == Encoding.Utf8)
			{
				this.AppendLine(@"<?xml version=""1.0"" encoding=""UTF-8""?>");
			}
			else if (m_encoding == Encoding.Unicode)
			{
				// Stored as one UTF-16 unit, this comes out as the byte-order mark when the
				// Unicode encoding is used. It must precede the declaration.
				this.Append('\uFeFF' /* this makes it a little-endian file. */);
				this.AppendLine(@"<?xml version=""1.0"" encoding=""ISO-10646-UCS-2""?>");
			}
			else
			{
				this.AppendLine(@"<?xml version=""1.0""?>");
			}
		}

		/// <summary>
		/// Create an XmlStreamWriter that will write the file using the specified encoding.
		/// </summary>
		/// <param name="sPathName">Path and file name.</param>
		/// <param name="encoding">Encoding.</param>
		/// <returns>The writer.</returns>
		public static XmlStreamWriter CreateXmlWriter(string sPathName, Encoding encoding)
		{
			XmlStreamWriter xsw = new XmlStreamWriter(sPathName, DefaultBufSize, encoding);
			xsw._AppendEncoding();
			return xsw;
		}

		/// <summary>
		/// Create an XmlStreamWriter that will write the XML to the specified stream using the specified encoding.
		/// </summary>
		/// <param name="stream">The Stream.</param>
		/// <param name="encoding">Encoding.</param>
		/// <returns>The writer.</returns>
		public static XmlStreamWriter CreateXmlWriter(System.IO.Stream stream, Encoding encoding)
		{
			XmlStreamWriter xsw = new XmlStreamWriter(stream, DefaultBufSize, encoding);
			xsw._AppendEncoding();
			return xsw;
		}

		// Constructor:
		unsafe private XmlStreamWriter(uint dwBufferSize, Encoding encoding)
		{
			m_dwBufSizeInChars = dwBufferSize;
			m_encoding = encoding;

			// allocate buffer:
			m_ipMem = Win32.HeapAlloc( Win32.GetProcessHeap(), 0, dwBufferSize * 2);
			if (m_ipMem == IntPtr.Zero)
			{
				throw new OutOfMemoryException();
			}
			m_pwBase = (ushort*)m_ipMem.ToPointer();
			m_pwCur = m_pwBase;
			// m_pwEnd points one past the last unit. The buffer is full when m_pwCur equals it.
			m_pwEnd = (ushort*)((byte*)m_pwBase + (dwBufferSize * 2ul));
		} // XmlStreamWriter()

		private XmlStreamWriter(System.IO.Stream stream, uint dwBufferSize, Encoding encoding)
			:
			this(dwBufferSize, encoding)
		{
			m_streamOut = stream;
			// The byte buffer's size caps the chunk sizes used by _WriteData for each encoding.
			m_byOutBuf = new byte[m_dwBufSizeInChars];
		} // XmlStreamWriter()

		// Constructor-- pass the file name and buffer size:
		unsafe private XmlStreamWriter(string sPathName, uint dwBufferSize, Encoding encoding)
			:
			this(dwBufferSize, encoding)
		{
			m_sPathName = sPathName;

			// open the file:
			IntPtr hFile = Win32.CreateFileW(m_sPathName, Win32.GENERIC_WRITE, Win32.FILE_SHARE_READ,
				IntPtr.Zero, Win32.CREATE_ALWAYS, 0, IntPtr.Zero);
			m_hFile = new SafeHandlesNamespace.SafeFileHandle(hFile, true);
			if (m_hFile.IsInvalid)
			{
				int err = Marshal.GetLastWin32Error();
				Win32.HeapFree( Win32.GetProcessHeap(), 0, m_ipMem );
				m_ipMem = IntPtr.Zero;
				m_pwBase = null;
				m_pwCur = null;
				// Marking the object disposed here stops the finalizer from flushing or freeing
				// the heap block a second time.
				m_bDisposed = true;
				throw new Win32Exception(err, @"Error creating file: " + m_sPathName );
			} // if
			m_streamOut = new FileStream(m_hFile, FileAccess.Write);
			m_byOutBuf = new byte[m_dwBufSizeInChars];
		} // XmlStreamWriter()

		// Destructor:
		~XmlStreamWriter()
		{
			Dispose(false);
		} // ~XmlStreamWriter()

		unsafe private void Dispose(bool bDisposing)
		{
			if( !m_bDisposed )
			{
				// If caller called Dispose:
				if( bDisposing )
				{
					// This also disposes a stream passed in by the caller.
					m_streamOut.Dispose();
					if (m_hFile != null)
					{
						m_hFile.Dispose();
					}
				}

				// The heap block is unmanaged, so it is freed on both the Dispose path and the
				// finalizer path.
				if( m_ipMem != IntPtr.Zero )
				{
					Win32.HeapFree(Win32.GetProcessHeap(), 0, m_ipMem);
					
					// invalidate:
					m_ipMem = IntPtr.Zero;
					m_pwBase = null;
					m_pwCur = null;
				}
			}
			m_bDisposed = true;
		} // Dispose(bool)

		public void Dispose()
		{
			try
			{
				// Flush content to file. Only here: the finalizer must not touch the stream,
				// which may already be finalized.
				if( !m_bDisposed )
				{
					_WriteData();
				}
			}
			finally
			{
				// Release also when the flush throws:
				Dispose(true);
				GC.SuppressFinalize(this);
			}
		} // Dispose()

		/// <summary>
		/// This writes the current buffer contents to the file.
		/// </summary>
		unsafe private void _WriteData()
		{
			if (m_encoding == Encoding.Latin1)
			{
				// If buffer crosses a 32-bit boundary, we have to make sure the tail
				// is zeroed out or we will write bogus data.
				fixed (byte* pAnsiBuf = m_byOutBuf)
				{
					// Zero up to three units after the text so the four-at-a-time loop below sees
					// zeros rather than stale buffer content.
					ushort* pw = m_pwCur;
					if ((ulong)pw < (ulong)m_pwEnd)
					{
						*pw = 0;
						pw++;
						if ((ulong)pw < (ulong)m_pwEnd)
						{
							*pw = 0;
							pw++;
							if ((ulong)pw < (ulong)m_pwEnd)
							{
								*pw = 0;
							}
						}
					}
					byte* pAnsi = pAnsiBuf;
					// Reads four UTF-16 units per pass as two 32-bit words, so it may read up to
					// three units past m_pwCur. The zeroed tail above keeps those reads from
					// tripping the high-byte check. The write below counts only the real
					// characters, one byte each.
					for (ushort* pSrc = m_pwBase; (ulong)pSrc < (ulong)m_pwCur; pSrc += 4)
					{
						uint dwAnsiH = *(uint*)(pSrc);
						// On little-endian memory each 32-bit word holds two units with their high
						// bytes at 0xFF00_FF00. Any unit of 0x100 or more throws. Example: "AB"
						// reads as 0x0042_0041, which gives bytes 0x41 and 0x42.
						if ((dwAnsiH & 0xFF00_FF00) != 0)
						{
							throw new XmlScanException(Error.InternalErrorLatin1Encoding);
						}
						pAnsi[0] = (byte)(dwAnsiH);
						pAnsi[1] = (byte)(dwAnsiH >> 16);
						dwAnsiH = *(uint*)(pSrc + 2);
						if ((dwAnsiH & 0xFF00_FF00) != 0)
						{
							throw new XmlScanException(Error.InternalErrorLatin1Encoding);
						}
						pAnsi[2] = (byte)(dwAnsiH);
						pAnsi[3] = (byte)(dwAnsiH >> 16);
						pAnsi += 4;
					}//for()
					m_streamOut.Write(m_byOutBuf, 0, (int)(m_pwCur - m_pwBase));
				}
			}
			else if (m_encoding == Encoding.Utf8)
			{
				fixed (byte* pUtf8Buf = m_byOutBuf)
				{
					int charsRemaining = (int)(m_pwCur - m_pwBase);
					// Each UTF-16 unit becomes at most 3 UTF-8 bytes, and m_byOutBuf holds
					// m_dwBufSizeInChars bytes. Chunks of a third therefore always fit. Example:
					// 524288 / 3 = 174762 units, at most 524286 bytes. pw keeps advancing across
					// chunks.
					int charsToConvert = Math.Min(charsRemaining, (int)(m_dwBufSizeInChars / 3));
					ushort* pw = m_pwBase;
					while (charsToConvert > 0)
					{
						byte* pUtf8 = pUtf8Buf;
						// Convert:
						for (int i = 0; i < charsToConvert; i ++)
						{
							ushort h = *pw;
							if (h <= 0x7F)
							{
								*pUtf8 = (byte)(h);
								pUtf8 ++;
							}
							else if (h <= 0x7FF)
							{
								*pUtf8 = (byte)((h >> 6) | 0xC0);
								pUtf8[1] = (byte)((h & 0x3F) | 0x80);
								pUtf8 += 2;
							}
							else
							{
								// 0x800 - 0xFFFF:
								*pUtf8 = (byte)((h >> 12) | 0xE0);
								pUtf8[1] = (byte)((h >> 6 & 0x3F) | 0x80);
								pUtf8[2] = (byte)((h & 0x3F) | 0x80);
								pUtf8 += 3;
							} // else
							pw++;
						} // for
						// Write:
						m_streamOut.Write(m_byOutBuf, 0, (int)((ulong)pUtf8 - (ulong)pUtf8Buf));
						charsRemaining -= charsToConvert;
						charsToConvert = Math.Min(charsRemaining, (int)(m_dwBufSizeInChars / 3));
					}//while()
				}//fixed()
			}
			else if (m_encoding == Encoding.Unicode)
			{
				fixed (byte* pAnsiBuf = m_byOutBuf)
				{
					int charsRemaining = (int)(m_pwCur - m_pwBase);
					// m_byOutBuf holds half as many UTF-16 units as the character buffer. Because
					// the character buffer never holds more than m_dwBufSizeInChars units, two
					// passes always cover everything. Example: 524288 units are written as 262144
					// + 262144.
					int charsToConvert = Math.Min(charsRemaining, (int)(m_dwBufSizeInChars / 2));
					ushort* pwOut = (ushort*)pAnsiBuf;
					ushort* pwIn = m_pwBase;
					for (int i = 0; i < charsToConvert; i++)
					{
						*pwOut = *pwIn;
						pwOut++;
						pwIn++;
					}
					m_streamOut.Write(m_byOutBuf, 0, charsToConvert * 2);

					// Deal with remaining characters:
					charsRemaining -= charsToConvert;
					if (charsRemaining > 0)
					{
						pwOut = (ushort*)pAnsiBuf;
						for (int i = 0; i < charsRemaining; i++)
						{
							*pwOut = *pwIn;
							pwOut++;
							pwIn++;
						}
						m_streamOut.Write(m_byOutBuf, 0, charsRemaining * 2 );
					}
				}
			}
			// The buffer is now empty. Appends start again from the base.
			m_pwCur = m_pwBase;
		} // _WriteData()

		/// <summary>
		/// Ensure buffer room for the indicated number of CHARACTERs.
		/// </summary>
		/// <param name="dwChars">The number of CHARACTERs.</param>
		unsafe internal void Ensure(uint dwChars)
		{
			// The byte distance shifted right by one gives free room in UTF-16 units.
			if(  ((ulong)m_pwEnd - (ulong)m_pwCur) >> 1 < dwChars)
			{
				_WriteData();
			}
		} // Ensure(uint)

		/// <summary>
		/// Append a character to the buffer WITHOUT REGARD TO BUFFER BOUNDS!
		/// o Remember to call Ensure() first to guarantee there is room!
		/// </summary>
		/// <param name="c">The character.</param>
		unsafe internal void InternalAppend(char c)
		{
			*m_pwCur = c;
			m_pwCur ++;
		} // InternalAppend(char)

		unsafe internal void InternalAppend(char c1, char c2)
		{
			ushort* pw = m_pwCur ;
			pw[0] = (ushort)(c1);
			pw[1] = (ushort)(c2);
			pw += 2;
			m_pwCur = pw;
		} // InternalAppend(char,char2)

		unsafe internal void InternalAppend(char c1, char c2, char c3)
		{
			ushort* pw = m_pwCur ;
			pw[0] = (ushort)(c1);
			pw[1] = (ushort)(c2);
			pw[2] = (ushort)(c3);
			pw += 3;
			m_pwCur = pw;
		} // InternalAppend(char,char2,char3)

		unsafe internal void InternalAppend(char c1, char c2, char c3, char c4)
		{
			ushort* pw = m_pwCur ;
			pw[0] = (ushort)(c1);
			pw[1] = (ushort)(c2);
			pw[2] = (ushort)(c3);
			pw[3] = (ushort)(c4);
			pw += 4;
			m_pwCur = pw;
		} // InternalAppend(char,char2,char3,char4)

		unsafe internal void InternalAppend(string s)
		{
			uint cwSrc = (uint)s.Length;
			fixed( char * pwSrc = s )
			{
				ushort* pw = m_pwCur ;
				ushort* pwS = (ushort*)pwSrc;
				for( uint dw = 0; dw < cwSrc; dw ++ )
				{
					pw[ dw ] = pwS[ dw ] ;
				}
				pw += cwSrc;
				m_pwCur = pw;
			}
		} // InternalAppend(string)

		/// <summary>
		/// Append a character to the buffer.
		/// </summary>
		/// <param name="c">The character.</param>
		unsafe internal void Append(char c)
		{
			// Only a completely full buffer forces a flush for a single character.
			if (m_pwEnd == m_pwCur)
			{
				_WriteData();
			}
			*m_pwCur = c;
			m_pwCur++;
		} // Append(char)

		/// <summary>
		///  Append the indicated string-- avoid calls to this method if the text may contain
		///  characters that require HTML encoding!
		/// </summary>
		/// <param name="s">The string to append.</param>
		unsafe internal void Append(string s)
		{
			int l = s.Length;
			// Require a little extra room just in case of overwrite overflow:
			if ( (int)(((ulong)m_pwEnd - (ulong)m_pwCur)  >> 1) - 1 < l)
			{
				_WriteData();

				// Strings larger than the buffer are appended in pieces:
				int nMax = (int)m_dwBufSizeInChars - 1;
				if (nMax < l)
				{
					for (int i = 0; i < l; i += nMax)
					{
						Append(s.Substring(i, Math.Min(nMax, l - i)));
					}
					return;
				}
			}

			fixed (char* pS = s)
			{
				ushort* pwCur = m_pwCur;
				ushort* pws = (ushort* )pS;
				// Copies two characters per 32-bit move. For an odd length the last move also
				// copies the string's terminating null into the slot after the text. The pointer
				// then advances by the real length, so the extra unit is overwritten later. This
				// is why one spare unit of room is required.
				for (; l >= 8; l -= 8)
				{
					*((int*)(pwCur)) = *((int*)(pws));
					*((int*)(pwCur + 2)) = *((int*)(pws + 2));
					*((int*)(pwCur + 4)) = *((int*)(pws + 4));
					*((int*)(pwCur + 6)) = *((int*)(pws + 6));
					pwCur += 8; pws += 8;
				}
				if (l >= 1)
				{
					*((int*)(pwCur)) = *((int*)(pws));
					if (l >= 3)
					{
						*((int*)(pwCur + 2)) = *((int*)(pws + 2));
						if (l >= 5)
						{
							*((int*)(pwCur + 4)) = *((int*)(pws + 4));
							if (l >= 7)
							{
								*((int*)(pwCur + 6)) = *((int*)(pws + 6));
							}
						}
					}
				}
				pwCur += l;
				m_pwCur = pwCur;
			}
		} // Append(string)

		/// <summary>
		/// Append the indicated string, and terminate with a CR/LF.
		/// </summary>
		/// <param name="s">The string to append.</param>
		unsafe internal void AppendLine(string s)
		{
			uint cwSrc2 = (uint)s.Length;

			// Make sure room:
			if (((ulong)m_pwEnd - (ulong)m_pwCur) >> 1 < (ulong)cwSrc2 + 2)
			{
				_WriteData();

				// Strings larger than the buffer are appended in pieces:
				if ((ulong)m_dwBufSizeInChars < (ulong)cwSrc2 + 2)
				{
					Append(s);
					Ensure(2);
					InternalAppend((char)0x0D, (char)0x0A);
					return;
				}
			}

			fixed (char* pwSrc = s)
			{
				ushort* pw1 = m_pwCur;
				ushort* pw2 = (ushort*)pwSrc;

				for (uint dw = 0; dw < cwSrc2; dw++)
				{
					pw1[dw] = pw2[dw];
				}
				// Append CR, LF:
				pw1[cwSrc2] = 0x0D;
				pw1[cwSrc2 + 1] = 0x0A;
				pw1 += cwSrc2 + 2;
				m_pwCur = pw1;
			}
		} // AppendLine(string)

		/// <summary>
		///  HTML-encodes the supplied text and appends the encoded result to
		///  the file's buffer.
		/// </summary>
		/// <param name="s">The string to encode and append.</param>
		unsafe internal void EncodeAppend(string s)
		{
			int l = s.Length;
			// Require room for the worst-case-- each character becomes 8
			// characters, 7 + the extra needed to write the last output character:
			if ((long)(((ulong)m_pwEnd - (ulong)m_pwCur )>> 1) - 1 < (long)l * 8 )
			{
				_WriteData();

				// Strings larger than the buffer allows are encoded in pieces:
				int nMax = ((int)m_dwBufSizeInChars - 1) / 8;
				if (nMax < l)
				{
					for (int i = 0; i < l; )
					{
						int n = Math.Min(nMax, l - i);
						// Keep a surrogate pair within one piece:
						if ((n < l - i) && (n > 1) && char.IsHighSurrogate(s[i + n - 1]))
						{
							n--;
						}
						EncodeAppend(s.Substring(i, n));
						i += n;
					}
					return;
				}
			}

			fixed (char* pwSrc = s)
			{
				ushort* pw = m_pwCur;
				char* pwSrc2 = pwSrc;
				while(  l > 0)
				{
					char w = *pwSrc2;
					if (w == '<')
					{
						pw[0] = 0x26 /* 38 == &*/;
						pw[1] = (ushort)'l';
						pw[2] = (ushort)'t';
						pw[3] = 0x3B /* 59 == ;*/;
						pw += 4;
					} // if
					else if (w == '>')
					{
						pw[0] = 0x26 /* 38 == &*/;
						pw[1] = (ushort)'g';
						pw[2] = (ushort)'t';
						pw[3] = 0x3B /* 59 == ;*/;
						pw += 4;
					} // else if
					else if (w == '\"')
					{
						pw[0] = 0x26 /* 38 == &*/;
						pw[1] = (ushort)'q';
						pw[2] = (ushort)'u';
						pw[3] = (ushort)'o';
						pw[4] = (ushort)'t';
						pw[5] = 0x3B /* 59 == ;*/;
						pw += 6;
					} // else if
					else if (w == '\'')
					{
						pw[0] = 0x26 /* 38 == &*/;
						pw[1] = (ushort)'a';
						pw[2] = (ushort)'p';
						pw[3] = (ushort)'o';
						pw[4] = (ushort)'s';
						pw[5] = 0x3B /* 59 == ;*/;
						pw += 6;
					} // else if
					else if (w == '&')
					{
						pw[0] = 0x26 /* 38 == &*/;
						pw[1] = (ushort)'a';
						pw[2] = (ushort)'m';
						pw[3] = (ushort)'p';
						pw[4] = 0x3B /* 59 == ;*/;
						pw += 5;
					} // else if
					else if ((m_encoding == Encoding.Latin1) && char.IsHighSurrogate(w) && (l > 1) && char.IsLowSurrogate(pwSrc2[1]))
					{
						// surrogate pair for Latin1-only stream; one reference for the code point:
						int cp = char.ConvertToUtf32(w, pwSrc2[1]);
						pw[0] = (ushort)'&';
						pw[1] = (ushort)'#';
						pw[2] = (ushort)'x';
						pw += 3;
						for (int nShift = (cp >= 0x10_0000) ? 20 : 16; nShift >= 0; nShift -= 4)
						{
							*pw = Convert.ToUInt16(m_acHexTab[cp >> nShift & 0x0F]);
							pw++;
						}
						*pw = (ushort)';';
						pw++;
						pwSrc2++;
						l--;
					}
					else if ( (w >= 0x100) && (m_encoding == Encoding.Latin1))
					{
						// multi-byte char for Latin1-only stream;
						// must treat as & # x <hex> ;
						pw[0] = (ushort)'&';
						pw[1] = (ushort)'#';
						pw[2] = (ushort)'x';
						// The top nibble needs no mask because a char is 16 bits.
						pw[3] = Convert.ToUInt16(m_acHexTab[w >> 12]);
						pw[4] = Convert.ToUInt16(m_acHexTab[w >> 8 & 0x0F]);
						pw[5] = Convert.ToUInt16(m_acHexTab[w >> 4 & 0x0F]);
						pw[6] = Convert.ToUInt16(m_acHexTab[w & 0x0F]);
						pw[7] = (ushort)';';
						pw += 8;
					} // else
					else
					{
						*pw = ( (ushort)(w));
						pw++;
					}
					pwSrc2++;
				l--;
				} // while()
				m_pwCur = pw;
			} // fixed
		} // EncodeAppend(string)

		/// <summary>
		/// Append the indicated Int32 WITHOUT REGARD TO BUFFER BOUNDS!  
		/// o Remember to call Ensure() first to guarantee there is room!
		/// </summary>
		/// <param name="nVal">The Int32.</param>
		unsafe internal void InternalAppend(int nVal)
		{
			// Special-case zero:
			if (nVal == 0)
			{
				*m_pwCur = (ushort)'0';
				m_pwCur++;
			}
			else
			{
				// Convert sign to boolean:
				bool bSign = false;
				if (nVal < 0)
				{
					// For int.MinValue the unchecked negation stays int.MinValue. The cast to uint
					// below still yields 2147483648, so the digits come out right.
					nVal = -nVal;
					bSign = true;
				} // if
				uint dwVal = (uint)nVal;
				// buffer to accumulate digits:
				// (includes room for '-' just in case.)
				char *pach = stackalloc char[12];
				// Accmulate digits in reverse order:
				int i = 0;
				for (; dwVal >= 10; i++)
				{
					uint div = dwVal / 10;
					*((ushort*)(pach + i)) = (ushort)(dwVal - (div * 10) + 0x30);
					dwVal = div;
				} // for
				*((ushort*)(pach + i)) = (ushort)(dwVal + 0x30);
				i++;
				// Special-case sign:
				if (bSign)
				{
					pach[i] = '-';
					i++;
				} // if
				// Digits were stored lowest first. Reading them backwards restores the normal
				// order. Example: -305 is stored as '5','0','3','-'.
				ushort* pw = m_pwCur;
				while (i > 0)
				{
					i--;
					*pw = pach[i];
					pw++;
				} // while
				m_pwCur = pw;
			}
		} // InternalAppend(int)

		/// <summary>
		/// Append the indicated UInt32 WITHOUT REGARD TO BUFFER BOUNDS!  
		/// o Remember to call Ensure() first to guarantee there is room!
		/// </summary>
		/// <param name="dwVal">The UInt32.</param>
		unsafe internal void InternalAppend(uint dwVal)
		{
			// Special-case zero:
			if (dwVal == 0)
			{
				*m_pwCur = (ushort)'0';
				m_pwCur++;
				return;
			}

			// buffer to accumulate digits:
			char* pach = stackalloc char[12];
			int i = 0;
			for (; dwVal >= 10; i++)
			{
				uint div = dwVal / 10;
				*((ushort*)(pach + i)) = (ushort)(dwVal - (div * 10) + 0x30);
				dwVal = div;
			} // for
			*((ushort*)(pach + i)) = (ushort)(dwVal + 0x30);
			i++;

			ushort* pw = m_pwCur;
			while (i > 0)
			{
				i--;
				*pw = pach[i];
				pw++;
			} // while
			m_pwCur = pw;
		} // InternalAppend(uint)

		internal void InternalAppend(long lVal)
		{
			// Are we in the 32-bit range?
			if ((lVal >= int.MinValue) && (lVal <= int.MaxValue))
			{
				InternalAppend((int)(lVal));
			}
			else
			{
				// This path copies without a bounds check. Append(long) reserves 24 units, which
				// covers the 20 characters of long.MinValue.
				InternalAppend(lVal.ToString());
			}
		} // InternalAppend(long)

		internal void InternalAppend(ulong ulVal)
		{
			// Are we in the 32-bit range?
			if (ulVal <= uint.MaxValue)
			{
				InternalAppend((uint)(ulVal));
			}
			else
			{
				InternalAppend(ulVal.ToString());
			}
		} // InternalAppend(ulong)

		// Append 32-bit signed integer:
		internal void Append(int nVal)
		{
			// The longest int text is 11 characters ("-2147483648").
			Ensure(12);
			InternalAppend(nVal);
		} // Append(int)

		// Append 32-bit unsigned integer:
		internal void Append(uint dwVal)
		{
			Ensure(12);
			InternalAppend(dwVal);
		} // Append(uint)

		// Append 64-bit signed integer:
		internal void Append(long lVal)
		{
			Ensure(24);
			InternalAppend(lVal);
		} // Append(long)

		// Append 64-bit unsigned integer:
		internal void Append(ulong ulVal)
		{
			Ensure(24);
			InternalAppend(ulVal);
		} // Append(ulong)

	} // class XmlStreamWriter
} // namespace XmlHelper
