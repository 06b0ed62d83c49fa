/*
 * Declares kernel32 functions and flag values for opening, reading, writing and closing files
 * through raw handles, and for allocating and freeing memory on the process heap.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace XmlHelper
{
	public static class Win32
	{
		/// <summary>
		/// Share flags are bits OR-ed into dwShareMode, for example read plus write gives 0x3.
		/// </summary>
		internal const uint FILE_SHARE_READ = 0x00000001;
		internal const uint FILE_SHARE_WRITE = 0x00000002;
		internal const uint FILE_SHARE_DELETE = 0x00000004;
		/// <summary>
		/// Creation dispositions are single values, not bits, so pass exactly one.
		/// </summary>
		internal const uint CREATE_ALWAYS = 0x00000002;
		internal const uint OPEN_EXISTING = 0x00000003;
		internal const uint GENERIC_READ = 0x80000000;
		internal const uint GENERIC_WRITE = 0x40000000;
		internal const uint FILE_FLAG_SEQUENTIAL_SCAN = 0x08000000;

		/// <summary>
		/// Failure returns INVALID_HANDLE_VALUE (-1), not zero; SetLastError lets
		/// Marshal.GetLastWin32Error report why.
		/// </summary>
		[DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern IntPtr CreateFileW(string pFileName, uint dwDesiredAccess,
			uint dwShareMode, IntPtr pSecurityAttributes, uint dwCreationDisposition,
			uint dwFlagsAndAttributes, IntPtr hTemplateFile);

		/// <summary>
		/// Nonzero means success; fewer bytes than requested can come back, and zero signals end of
		/// file.
		/// </summary>
		[DllImport("kernel32.dll", SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int ReadFile(IntPtr handle, IntPtr pBuf, uint dwNumberOfBytesToRead,
			out uint dwNumberOfBytesRead, IntPtr pOverlapped);

		[DllImport("kernel32.dll", SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int WriteFile(IntPtr handle, IntPtr pBuf, uint dwNumberOfBytesToWrite,
			out uint dwNumberOfBytesWritten, IntPtr pOverlapped);

		[DllImport("kernel32.dll", SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int CloseHandle(IntPtr handle);

		[DllImport("kernel32.dll")]
		[SuppressUnmanagedCodeSecurity]
		internal static extern IntPtr GetProcessHeap();

		[DllImport("kernel32.dll")]
		[SuppressUnmanagedCodeSecurity]
		internal static extern IntPtr HeapAlloc(IntPtr hHeap, uint dwFlags, uint dwSize);

		/// <summary>
		/// Free memory only with the same process heap handle used to allocate it.
		/// </summary>
		[DllImport("kernel32.dll")]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int HeapFree(IntPtr hHeap, uint dwFlags, IntPtr pMem);
	}
}
