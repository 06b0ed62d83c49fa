/*
 * kernel32.c - a stand-in for the Windows API (kernel32.dll) under Mono on Linux.
 *
 * It is not part of the product. MELRELOR/src/XmlHelper/Win32.cs P/Invokes kernel32.dll;
 * on Linux the build compiles this file into libkernel32.so and DDXLowLevel.dll.config maps
 * kernel32.dll to it for Mono (see kernel32.targets). It has exactly the entry points Win32.cs
 * declares.
 *
 * Files: XmlStreamWriter wraps the CreateFileW handle in a SafeFileHandle and a FileStream, and
 * Mono accepts only handles from its own file layer (a handle is the file descriptor, registered
 * in Mono's handle table). So CreateFileW and CloseHandle go through Mono's System.IO.MonoIO.Open
 * and Close; ReadFile and WriteFile read and write the descriptor. The heap functions use malloc.
 *
 * Last error: under Mono, Marshal.GetLastWin32Error() after a SetLastError=true call is the errno
 * the call left, so a failing call puts the Win32 error code in errno.
 */
#include <errno.h>
#include <stdint.h>
#include <stdlib.h>
#include <sys/stat.h>
#include <unistd.h>

/* The few Mono embedding functions used; the mono executable exports them. */
typedef struct _MonoObject MonoObject;
extern void *mono_get_corlib(void);
extern void *mono_domain_get(void);
extern void *mono_class_from_name(void *image, const char *name_space, const char *name);
extern void *mono_method_desc_new(const char *name, int include_namespace);
extern void *mono_method_desc_search_in_class(void *desc, void *klass);
extern void mono_method_desc_free(void *desc);
extern MonoObject *mono_runtime_invoke(void *method, void *obj, void **params, MonoObject **exc);
extern void *mono_string_new_utf16(void *domain, const uint16_t *text, int32_t len);
extern void *mono_object_unbox(MonoObject *obj);

#define INVALID_HANDLE_VALUE ((intptr_t)-1)
#define ERROR_ACCESS_DENIED 5
#define ERROR_INVALID_HANDLE 6
#define ERROR_GEN_FAILURE 31
#define ERROR_DISK_FULL 112

int32_t CloseHandle(intptr_t handle);

static void *monoio_method(const char *desc_text)
{
	void *klass = mono_class_from_name(mono_get_corlib(), "System.IO", "MonoIO");
	void *desc = mono_method_desc_new(desc_text, 1);
	void *m = klass ? mono_method_desc_search_in_class(desc, klass) : NULL;
	mono_method_desc_free(desc);
	return m;
}

static void set_last_error_from_errno(void)
{
	errno = errno == EBADF ? ERROR_INVALID_HANDLE : errno == ENOSPC ? ERROR_DISK_FULL : ERROR_GEN_FAILURE;
}

intptr_t GetProcessHeap(void)
{
	return 1; /* any non-zero value; HeapAlloc and HeapFree ignore it */
}

void *HeapAlloc(intptr_t hHeap, uint32_t dwFlags, uint32_t dwSize)
{
	(void)hHeap; (void)dwFlags;
	return malloc(dwSize ? dwSize : 1);
}

int32_t HeapFree(intptr_t hHeap, uint32_t dwFlags, void *pMem)
{
	(void)hHeap; (void)dwFlags;
	free(pMem);
	return 1;
}

/* The Win32 values map one to one onto .NET's: CREATE_ALWAYS/OPEN_EXISTING are FileMode
 * Create/Open, FILE_SHARE_* are FileShare, FILE_FLAG_SEQUENTIAL_SCAN is FileOptions.SequentialScan;
 * GENERIC_READ/GENERIC_WRITE become FileAccess Read (1) / Write (2). */
intptr_t CreateFileW(const uint16_t *pFileName, uint32_t dwDesiredAccess, uint32_t dwShareMode,
	void *pSecurityAttributes, uint32_t dwCreationDisposition, uint32_t dwFlagsAndAttributes,
	intptr_t hTemplateFile)
{
	static void *open_method;
	int32_t len = 0, access, share = (int32_t)dwShareMode, mode = (int32_t)dwCreationDisposition;
	int32_t options = (int32_t)(dwFlagsAndAttributes & 0x08000000u), error = 0;
	void *args[6];
	MonoObject *res, *exc = NULL;
	(void)pSecurityAttributes; (void)hTemplateFile;

	if (!open_method)
		open_method = monoio_method("System.IO.MonoIO:Open(string,System.IO.FileMode,System.IO.FileAccess,"
			"System.IO.FileShare,System.IO.FileOptions,System.IO.MonoIOError&)");
	if (!open_method || !pFileName) { errno = ERROR_GEN_FAILURE; return INVALID_HANDLE_VALUE; }
	access = (dwDesiredAccess & 0x80000000u ? 1 : 0) | (dwDesiredAccess & 0x40000000u ? 2 : 0);
	while (pFileName[len]) len++;
	args[0] = mono_string_new_utf16(mono_domain_get(), pFileName, len);
	args[1] = &mode; args[2] = &access; args[3] = &share; args[4] = &options; args[5] = &error;
	res = mono_runtime_invoke(open_method, NULL, args, &exc);
	if (exc || !res) { errno = ERROR_GEN_FAILURE; return INVALID_HANDLE_VALUE; }
	intptr_t h = *(intptr_t *)mono_object_unbox(res);
	struct stat st;
	if (h == INVALID_HANDLE_VALUE) { errno = error; return h; } /* MonoIOError values are Win32 codes */
	if (fstat((int)h, &st) == 0 && S_ISDIR(st.st_mode)) { /* Windows does not open a directory */
		CloseHandle(h);
		errno = ERROR_ACCESS_DENIED;
		return INVALID_HANDLE_VALUE;
	}
	return h;
}

int32_t ReadFile(intptr_t handle, void *pBuf, uint32_t dwNumberOfBytesToRead,
	uint32_t *dwNumberOfBytesRead, void *pOverlapped)
{
	ssize_t r;
	(void)pOverlapped;
	do r = read((int)handle, pBuf, dwNumberOfBytesToRead); while (r < 0 && errno == EINTR);
	*dwNumberOfBytesRead = r < 0 ? 0 : (uint32_t)r; /* 0 at end of file, with success */
	if (r < 0) { set_last_error_from_errno(); return 0; }
	return 1;
}

int32_t WriteFile(intptr_t handle, const void *pBuf, uint32_t dwNumberOfBytesToWrite,
	uint32_t *dwNumberOfBytesWritten, void *pOverlapped)
{
	uint32_t done = 0;
	(void)pOverlapped;
	while (done < dwNumberOfBytesToWrite) {
		ssize_t w = write((int)handle, (const char *)pBuf + done, dwNumberOfBytesToWrite - done);
		if (w < 0 && errno == EINTR) continue;
		if (w < 0) { *dwNumberOfBytesWritten = done; set_last_error_from_errno(); return 0; }
		done += (uint32_t)w;
	}
	*dwNumberOfBytesWritten = done;
	return 1;
}

int32_t CloseHandle(intptr_t handle)
{
	static void *close_method;
	int32_t error = 0;
	void *args[2] = { &handle, &error };
	MonoObject *res, *exc = NULL;

	if (!close_method)
		close_method = monoio_method("System.IO.MonoIO:Close(intptr,System.IO.MonoIOError&)");
	if (!close_method) { errno = ERROR_GEN_FAILURE; return 0; }
	res = mono_runtime_invoke(close_method, NULL, args, &exc);
	if (exc || !res) { errno = ERROR_GEN_FAILURE; return 0; }
	if (!*(uint8_t *)mono_object_unbox(res)) { errno = error; return 0; }
	return 1;
}
