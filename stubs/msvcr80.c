/* Stand-in for MSVCR80.dll (the Visual C++ 2005 C runtime) on Linux/Mono. Map MSVCR80 to this library:
 * what glibc has (memcpy, memset, strlen, strcmp, strcpy, strrchr, tolower, abort ...) is found through this
 * library's dependency on glibc; written here is only what glibc lacks or has otherwise: the secure *_s
 * functions, 16-bit wchar_t string functions, operator new/delete, _invalid_parameter_noinfo and the
 * pointer-encoding and exit helpers of the runtime start-up, and comsupp's _com_issue_error. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <errno.h>

typedef unsigned short WCHAR;

/* the default invalid-parameter handler ends the process */
void _invalid_parameter_noinfo(void)
{
    fprintf(stderr, "MSVCR80: invalid parameter\n");
    abort();
}

int strcpy_s(char *dest, unsigned size, const char *src)
{
    size_t n;
    if (dest == NULL || size == 0) return EINVAL;
    if (src == NULL) { dest[0] = 0; return EINVAL; }
    n = strlen(src);
    if (n >= size) { dest[0] = 0; return ERANGE; }
    memcpy(dest, src, n + 1);
    return 0;
}

int strcat_s(char *dest, unsigned size, const char *src)
{
    size_t d, n;
    if (dest == NULL || size == 0) return EINVAL;
    if (src == NULL) { dest[0] = 0; return EINVAL; }
    d = strnlen(dest, size);
    if (d == size) { dest[0] = 0; return EINVAL; }
    n = strlen(src);
    if (d + n >= size) { dest[0] = 0; return ERANGE; }
    memcpy(dest + d, src, n + 1);
    return 0;
}

unsigned wcslen(const WCHAR *s)
{
    unsigned n = 0;
    while (s[n]) n++;
    return n;
}

int wcscpy_s(WCHAR *dest, unsigned size, const WCHAR *src)
{
    unsigned n;
    if (dest == NULL || size == 0) return EINVAL;
    if (src == NULL) { dest[0] = 0; return EINVAL; }
    n = wcslen(src);
    if (n >= size) { dest[0] = 0; return ERANGE; }
    memcpy(dest, src, (n + 1) * sizeof(WCHAR));
    return 0;
}

int wcscat_s(WCHAR *dest, unsigned size, const WCHAR *src)
{
    unsigned d = 0, n;
    if (dest == NULL || size == 0) return EINVAL;
    if (src == NULL) { dest[0] = 0; return EINVAL; }
    while (d < size && dest[d]) d++;
    if (d == size) { dest[0] = 0; return EINVAL; }
    n = wcslen(src);
    if (d + n >= size) { dest[0] = 0; return ERANGE; }
    memcpy(dest + d, src, (n + 1) * sizeof(WCHAR));
    return 0;
}

int memmove_s(void *dest, unsigned destSize, const void *src, unsigned count)
{
    if (count == 0) return 0;
    if (dest == NULL || src == NULL) return EINVAL;
    if (destSize < count) return ERANGE;
    memmove(dest, src, count);
    return 0;
}

int memcpy_s(void *dest, unsigned destSize, const void *src, unsigned count)
{
    if (count == 0) return 0;
    if (dest == NULL) return EINVAL;
    if (src == NULL || destSize < count) { memset(dest, 0, destSize); return src == NULL ? EINVAL : ERANGE; }
    memcpy(dest, src, count);
    return 0;
}

/* operator new / operator delete (a second argument, as placement delete passes it, is ignored) */
void *new(unsigned size)
{
    void *p = malloc(size ? size : 1);
    if (p == NULL) { fprintf(stderr, "MSVCR80: out of memory\n"); abort(); }
    return p;
}

void delete(void *p)
{
    free(p);
}

/* run-time start-up helpers: pointers are kept unencoded */
void *_encode_pointer(void *p) { return p; }
void *_decode_pointer(void *p) { return p; }
void *_encoded_null(void) { return NULL; }

void _amsg_exit(int code)
{
    fprintf(stderr, "MSVCR80: runtime error R60%02d\n", code);
    _Exit(255);
}

void _cexit(void)
{
    fflush(NULL);
}

void terminate(void)
{
    abort();
}

/* comsupp's _com_issue_error throws a _com_error; C cannot throw, so the failure ends the process */
void _com_issue_error(int hr)
{
    fprintf(stderr, "MSVCR80: COM error 0x%08x\n", (unsigned)hr);
    abort();
}
