/* Stand-in for user32.dll (Win32 window functions) on Linux/Mono.
 * Native code cannot reach Mono's WinForms windows, so these are plain stand-ins that return what
 * the callers need: PostMessage and SetWindowPos report success, GetScrollInfo leaves the caller's
 * struct as it is (position 0) and fails, GetWindow hands back the window it was given and
 * GetSystemMetrics gives the X screen size (1280x1024 when no display answers). */
#include <dlfcn.h>
#include <stdlib.h>

#if defined(__i386__)
#define WINAPI __attribute__((stdcall))
#else
#define WINAPI
#endif

WINAPI int PostMessageW(int hWnd, unsigned msg, int wParam, int lParam) { return 1; }
WINAPI int PostMessageA(int hWnd, unsigned msg, int wParam, int lParam) { return 1; }
WINAPI int PostMessage(int hWnd, unsigned msg, int wParam, int lParam) { return 1; }

WINAPI int GetScrollInfo(int hWnd, int nBar, void *lpsi) { return 0; }

WINAPI int SetWindowPos(int hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, unsigned flags) { return 1; }

WINAPI int GetWindow(int hWnd, unsigned uCmd) { return hWnd; }

WINAPI int SetForegroundWindow(int hWnd) { return 1; }

static int s_nScreen[2];

/* asks the X server once for the size of the default screen */
static void LoadScreenSize(void)
{
    void *hX = dlopen("libX11.so.6", RTLD_LAZY);
    s_nScreen[0] = 1280;
    s_nScreen[1] = 1024;
    if (hX != NULL && getenv("DISPLAY") != NULL)
    {
        void *(*pOpen)(const char *) = (void *(*)(const char *))dlsym(hX, "XOpenDisplay");
        int (*pDefault)(void *) = (int (*)(void *))dlsym(hX, "XDefaultScreen");
        int (*pWidth)(void *, int) = (int (*)(void *, int))dlsym(hX, "XDisplayWidth");
        int (*pHeight)(void *, int) = (int (*)(void *, int))dlsym(hX, "XDisplayHeight");
        int (*pClose)(void *) = (int (*)(void *))dlsym(hX, "XCloseDisplay");
        void *pDisplay = (pOpen && pDefault && pWidth && pHeight && pClose) ? pOpen(NULL) : NULL;
        if (pDisplay != NULL)
        {
            s_nScreen[0] = pWidth(pDisplay, pDefault(pDisplay));
            s_nScreen[1] = pHeight(pDisplay, pDefault(pDisplay));
            pClose(pDisplay);
        }
    }
}

/* SM_CXSCREEN 0, SM_CYSCREEN 1, SM_CXMAXIMIZED 61, SM_CYMAXIMIZED 62, SM_REMOTESESSION 0x1000 (never) */
WINAPI int GetSystemMetrics(int nIndex)
{
    if (s_nScreen[0] == 0)
        LoadScreenSize();
    switch (nIndex)
    {
    case 0: case 61: return s_nScreen[0];
    case 1: case 62: return s_nScreen[1];
    default: return 0;
    }
}
