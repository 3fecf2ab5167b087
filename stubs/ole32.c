/* Stand-in for ole32.dll on Linux/Mono: COM needs no set-up here, so CoInitialize(Ex) and
 * CoUninitialize only report success. */
#if defined(__i386__)
#define WINAPI __attribute__((stdcall))
#else
#define WINAPI
#endif

WINAPI int CoInitialize(void *pvReserved) { return 0; }
WINAPI int CoInitializeEx(void *pvReserved, unsigned dwCoInit) { return 0; }
WINAPI void CoUninitialize(void) { }
