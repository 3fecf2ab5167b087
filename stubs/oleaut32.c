/* Stand-in for oleaut32.dll on Linux/Mono: VARIANT initialisation and copying (VariantInit, VariantClear,
 * VariantCopy) with BSTRs (SysAllocStringLen, SysFreeString) laid out as Win32 does: a 4-byte byte count
 * before 16-bit characters. */
#include <stdlib.h>
#include <string.h>

#if defined(__i386__)
#define WINAPI __attribute__((stdcall))
#else
#define WINAPI
#endif
#define VT_BSTR 8

typedef unsigned short WCHAR;
typedef struct { unsigned short vt, r1, r2, r3; union { WCHAR *bstrVal; long long llVal; } u; } VARIANT;

WINAPI WCHAR *SysAllocStringLen(const WCHAR *s, unsigned n)
{
    unsigned *p = malloc(4 + n * 2 + 2);
    if (p == NULL) return NULL;
    *p = n * 2;
    if (s) memcpy(p + 1, s, n * 2);
    else memset(p + 1, 0, n * 2);
    ((WCHAR *)(p + 1))[n] = 0;
    return (WCHAR *)(p + 1);
}

WINAPI void SysFreeString(WCHAR *s)
{
    if (s) free((unsigned *)s - 1);
}

WINAPI void VariantInit(VARIANT *v)
{
    v->vt = 0;   /* VT_EMPTY */
}

WINAPI int VariantClear(VARIANT *v)
{
    if (v->vt == VT_BSTR) SysFreeString(v->u.bstrVal);
    memset(v, 0, sizeof(*v));
    return 0;
}

WINAPI int VariantCopy(VARIANT *dest, const VARIANT *src)
{
    VARIANT tmp = *src;
    if (dest == src) return 0;
    if (tmp.vt == VT_BSTR && tmp.u.bstrVal)
        tmp.u.bstrVal = SysAllocStringLen(tmp.u.bstrVal, ((unsigned *)src->u.bstrVal)[-1] / 2);
    VariantClear(dest);
    *dest = tmp;
    return 0;
}
