/* Stand-in for kernel32.dll (Win32 base services) on Linux/Mono, with only the functions the suite calls:
 * - GetPrivateProfileStringW/A: reads INI files with Win32 semantics (case-insensitive section and key, default
 *   when missing, 16-bit WCHAR, `\` turned into `/`, path components matched without regard to case);
 * - semaphores, events and mutexes over pthreads, handed out as small integer handles (WaitForSingleObject,
 *   ReleaseSemaphore, SetEvent, ResetEvent, ReleaseMutex, CloseHandle);
 * - GetTickCount, Sleep, file-time/system-time/time-zone conversions over libc, GetSystemTimes from /proc/stat;
 * - MultiByteToWideChar, OutputDebugStringW/A (to standard error), GetFileAttributesW, CreateDirectoryW,
 *   InterlockedIncrement/Decrement, FreeLibrary. */
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>
#include <errno.h>
#include <sched.h>
#include <unistd.h>
#include <dirent.h>
#include <sys/stat.h>

#if defined(__i386__)
#define WINAPI __attribute__((stdcall))
#else
#define WINAPI
#endif
typedef unsigned short WCHAR;

typedef struct { unsigned dwLowDateTime, dwHighDateTime; } FILETIME;
typedef struct { unsigned short wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds; } SYSTEMTIME;
typedef struct
{
    int Bias;
    WCHAR StandardName[32];
    SYSTEMTIME StandardDate;
    int StandardBias;
    WCHAR DaylightName[32];
    SYSTEMTIME DaylightDate;
    int DaylightBias;
} TIME_ZONE_INFORMATION;

/* ---------------------------------------------------------------- text helpers */

/* UTF-8 (a byte that is no valid UTF-8 counts as Latin-1) to 16-bit WCHAR; returns the WCHAR count */
static int Utf8ToWide(const unsigned char *s, int n, WCHAR *d)
{
    int i = 0, k = 0;
    while (i < n)
    {
        unsigned c = s[i];
        if (c >= 0xC2 && c < 0xE0 && i + 1 < n && (s[i + 1] & 0xC0) == 0x80)
        {
            c = ((c & 0x1F) << 6) | (s[i + 1] & 0x3F); i += 2;
        }
        else if (c >= 0xE0 && c < 0xF0 && i + 2 < n && (s[i + 1] & 0xC0) == 0x80 && (s[i + 2] & 0xC0) == 0x80)
        {
            c = ((c & 0x0F) << 12) | ((s[i + 1] & 0x3F) << 6) | (s[i + 2] & 0x3F); i += 3;
        }
        else
            i++;
        if (d) d[k] = (WCHAR)c;
        k++;
    }
    return k;
}

/* 16-bit WCHAR to UTF-8; returns the byte count */
static int WideToUtf8(const WCHAR *s, int n, char *d)
{
    int i, k = 0;
    for (i = 0; i < n; i++)
    {
        unsigned c = s[i];
        if (c < 0x80) { if (d) d[k] = (char)c; k++; }
        else if (c < 0x800) { if (d) { d[k] = (char)(0xC0 | (c >> 6)); d[k + 1] = (char)(0x80 | (c & 0x3F)); } k += 2; }
        else { if (d) { d[k] = (char)(0xE0 | (c >> 12)); d[k + 1] = (char)(0x80 | ((c >> 6) & 0x3F)); d[k + 2] = (char)(0x80 | (c & 0x3F)); } k += 3; }
    }
    return k;
}

static int WideLen(const WCHAR *s) { int n = 0; while (s[n]) n++; return n; }

static WCHAR Fold(WCHAR c)
{
    if ((c >= 'a' && c <= 'z') || (c >= 0xE0 && c <= 0xFE && c != 0xF7)) return c - 32;
    return c;
}

/* a WCHAR string as a malloc'ed UTF-8 path with `\` turned into `/` */
static char *WidePath(const WCHAR *w)
{
    int n = WideLen(w), k, i;
    char *p = malloc(n * 3 + 1);
    k = WideToUtf8(w, n, p);
    p[k] = 0;
    for (i = 0; i < k; i++) if (p[i] == '\\') p[i] = '/';
    return p;
}

/* when a path does not exist as written, look each component up without regard to case (Windows file names);
 * the path is changed in place where a matching name is found */
static void ResolvePathCase(char *path)
{
    char *p, *slash;
    struct stat st;
    if (stat(path, &st) == 0) return;
    p = (path[0] == '/') ? path + 1 : path;
    while (*p)
    {
        char save, *dirpath;
        DIR *dir;
        struct dirent *de;
        slash = strchr(p, '/');
        save = slash ? *slash : 0;
        if (slash) *slash = 0;
        if (stat(path, &st) != 0)
        {
            if (p == path) dirpath = ".";
            else if (p == path + 1) dirpath = "/";
            else { p[-1] = 0; dirpath = path; }
            dir = opendir(dirpath);
            if (p != path && p != path + 1) p[-1] = '/';
            if (dir)
            {
                while ((de = readdir(dir)) != NULL)
                    if (strlen(de->d_name) == strlen(p) && strcasecmp(de->d_name, p) == 0)
                    {
                        memcpy(p, de->d_name, strlen(p));
                        break;
                    }
                closedir(dir);
            }
        }
        if (!slash) break;
        *slash = save;
        p = slash + 1;
    }
}

/* ---------------------------------------------------------------- INI files */

/* reads a whole INI file as WCHARs (UTF-16LE with BOM, else UTF-8/Latin-1); NULL when missing */
static WCHAR *LoadIniFile(const WCHAR *lpFileName, int *pnLen)
{
    char *path = WidePath(lpFileName);
    FILE *f;
    unsigned char *raw;
    long n;
    WCHAR *w;
    ResolvePathCase(path);
    f = fopen(path, "rb");
    free(path);
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    n = ftell(f);
    fseek(f, 0, SEEK_SET);
    raw = malloc(n + 2);
    n = (long)fread(raw, 1, n, f);
    fclose(f);
    if (n >= 2 && raw[0] == 0xFF && raw[1] == 0xFE)
    {
        int i;
        w = malloc((n / 2 + 1) * sizeof(WCHAR));
        for (i = 1; i < n / 2; i++) w[i - 1] = (WCHAR)(raw[2 * i] | (raw[2 * i + 1] << 8));
        *pnLen = (int)(n / 2 - 1);
    }
    else
    {
        int skip = (n >= 3 && raw[0] == 0xEF && raw[1] == 0xBB && raw[2] == 0xBF) ? 3 : 0;
        w = malloc((n + 1) * sizeof(WCHAR));
        *pnLen = Utf8ToWide(raw + skip, (int)n - skip, w);
    }
    free(raw);
    return w;
}

static int IsBlank(WCHAR c) { return c == ' ' || c == '\t' || c == '\r' || c == '\n'; }

static int SameName(const WCHAR *a, int na, const WCHAR *b)
{
    int i, nb = WideLen(b);
    while (nb > 0 && IsBlank(b[nb - 1])) nb--;
    while (nb > 0 && IsBlank(*b)) { b++; nb--; }
    if (na != nb) return 0;
    for (i = 0; i < na; i++) if (Fold(a[i]) != Fold(b[i])) return 0;
    return 1;
}

/* appends one name to a double-null-terminated list; returns 0 once the buffer is full */
static int AppendName(WCHAR *buf, unsigned nSize, unsigned *pnPos, const WCHAR *s, int n)
{
    if (*pnPos + n + 2 > nSize)
    {
        int nFit = (int)nSize - 2 - (int)*pnPos;
        if (nFit > 0) { memcpy(buf + *pnPos, s, nFit * sizeof(WCHAR)); *pnPos += nFit; }
        return 0;
    }
    memcpy(buf + *pnPos, s, n * sizeof(WCHAR));
    *pnPos += n;
    buf[(*pnPos)++] = 0;
    return 1;
}

static unsigned CopyResult(WCHAR *buf, unsigned nSize, const WCHAR *s, int n)
{
    if (nSize == 0) return 0;
    if ((unsigned)n >= nSize) n = nSize - 1;
    memcpy(buf, s, n * sizeof(WCHAR));
    buf[n] = 0;
    return n;
}

static unsigned ProfileString(const WCHAR *lpAppName, const WCHAR *lpKeyName, const WCHAR *lpDefault,
                              WCHAR *lpReturnedString, unsigned nSize, const WCHAR *lpFileName)
{
    int nLen = 0, i = 0, bInSection = 0, bFull = 0;
    unsigned nPos = 0;
    WCHAR *text = lpFileName ? LoadIniFile(lpFileName, &nLen) : NULL;
    if (lpReturnedString == NULL || nSize == 0) { free(text); return 0; }
    while (text && i < nLen && !bFull)
    {
        int b = i, e, q, nb, ne, kb, ke, vb, ve;
        while (i < nLen && text[i] != '\n') i++;
        e = i++;
        while (b < e && IsBlank(text[b])) b++;
        while (e > b && IsBlank(text[e - 1])) e--;
        if (b == e) continue;
        if (text[b] == '[')
        {
            for (q = b + 1; q < e && text[q] != ']'; q++)
                ;
            nb = b + 1;
            ne = q;
            while (nb < ne && IsBlank(text[nb])) nb++;
            while (ne > nb && IsBlank(text[ne - 1])) ne--;
            if (lpAppName == NULL)
                bFull = !AppendName(lpReturnedString, nSize, &nPos, text + nb, ne - nb);
            else
                bInSection = SameName(text + nb, ne - nb, lpAppName);
            continue;
        }
        if (!bInSection || lpAppName == NULL) continue;
        for (q = b; q < e && text[q] != '='; q++)
            ;
        kb = b; ke = q; vb = q + 1; ve = e;
        while (ke > kb && IsBlank(text[ke - 1])) ke--;
        if (lpKeyName == NULL)
        {
            bFull = !AppendName(lpReturnedString, nSize, &nPos, text + kb, ke - kb);
            continue;
        }
        if (q == e || !SameName(text + kb, ke - kb, lpKeyName)) continue;
        while (vb < ve && IsBlank(text[vb])) vb++;
        if (ve - vb >= 2 && (text[vb] == '"' || text[vb] == '\'') && text[ve - 1] == text[vb]) { vb++; ve--; }
        nPos = CopyResult(lpReturnedString, nSize, text + vb, ve - vb);
        free(text);
        return nPos;
    }
    free(text);
    if (lpAppName == NULL || lpKeyName == NULL)
    {
        /* name lists end with two nulls; a list cut short returns nSize - 2 */
        if (nSize < 2) { lpReturnedString[0] = 0; return 0; }
        if (nPos == 0) { lpReturnedString[0] = lpReturnedString[1] = 0; return 0; }
        if (bFull) { lpReturnedString[nSize - 2] = lpReturnedString[nSize - 1] = 0; return nSize - 2; }
        lpReturnedString[nPos] = 0;
        return nPos;
    }
    {
        static const WCHAR empty[1] = { 0 };
        const WCHAR *d = lpDefault ? lpDefault : empty;
        int n = WideLen(d);
        while (n > 0 && d[n - 1] == ' ') n--;
        return CopyResult(lpReturnedString, nSize, d, n);
    }
}

WINAPI unsigned GetPrivateProfileStringW(const WCHAR *lpAppName, const WCHAR *lpKeyName, const WCHAR *lpDefault,
                                         WCHAR *lpReturnedString, unsigned nSize, const WCHAR *lpFileName)
{
    return ProfileString(lpAppName, lpKeyName, lpDefault, lpReturnedString, nSize, lpFileName);
}

static WCHAR *AnsiToWide(const char *s)
{
    WCHAR *w;
    int n;
    if (s == NULL) return NULL;
    n = (int)strlen(s);
    w = malloc((n + 1) * sizeof(WCHAR));
    w[Utf8ToWide((const unsigned char *)s, n, w)] = 0;
    return w;
}

/* the ANSI form hands back UTF-8 (what Mono's new string(sbyte*) reads) */
WINAPI unsigned GetPrivateProfileStringA(const char *lpAppName, const char *lpKeyName, const char *lpDefault,
                                         char *lpReturnedString, unsigned nSize, const char *lpFileName)
{
    WCHAR *app = AnsiToWide(lpAppName), *key = AnsiToWide(lpKeyName), *def = AnsiToWide(lpDefault);
    WCHAR *file = AnsiToWide(lpFileName), *buf = malloc((nSize + 2) * sizeof(WCHAR));
    unsigned n = ProfileString(app, key, def, buf, nSize, file), nOut = 0;
    if (nSize > 0)
    {
        int bList = (lpAppName == NULL || lpKeyName == NULL);
        char *tmp = malloc(n * 3 + 2);
        int k = WideToUtf8(buf, (int)n, tmp);
        int nRoom = (int)nSize - (bList ? 2 : 1);
        if (nRoom < 0) nRoom = 0;
        if (k > nRoom)
        {
            k = nRoom;
            while (k > 0 && ((unsigned char)tmp[k] & 0xC0) == 0x80) k--;
        }
        memcpy(lpReturnedString, tmp, k);
        lpReturnedString[k] = 0;
        if (bList && (unsigned)k + 1 < nSize) lpReturnedString[k + 1] = 0;
        nOut = (unsigned)k;
        free(tmp);
    }
    free(app); free(key); free(def); free(file); free(buf);
    return nOut;
}

/* ---------------------------------------------------------------- synchronisation objects */

#define MAX_HANDLES 4096
enum { OBJ_FREE, OBJ_SEMAPHORE, OBJ_EVENT, OBJ_MUTEX };
typedef struct
{
    int nType;
    int nCount;         /* semaphore count, event signalled flag, mutex recursion */
    int nMax;           /* semaphore maximum; event: manual reset */
    pthread_t owner;    /* mutex owner while nCount > 0 */
} KOBJECT;

static KOBJECT g_aObjects[MAX_HANDLES];
static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t g_changed;
static pthread_once_t g_once = PTHREAD_ONCE_INIT;

static void InitCond(void)
{
    pthread_condattr_t a;
    pthread_condattr_init(&a);
    pthread_condattr_setclock(&a, CLOCK_MONOTONIC);
    pthread_cond_init(&g_changed, &a);
}

static int NewObject(int nType, int nCount, int nMax, int bOwned)
{
    int i;
    pthread_once(&g_once, InitCond);
    pthread_mutex_lock(&g_lock);
    for (i = 0; i < MAX_HANDLES && g_aObjects[i].nType != OBJ_FREE; i++) ;
    if (i < MAX_HANDLES)
    {
        g_aObjects[i].nType = nType;
        g_aObjects[i].nCount = nCount;
        g_aObjects[i].nMax = nMax;
        if (bOwned) g_aObjects[i].owner = pthread_self();
    }
    pthread_mutex_unlock(&g_lock);
    return i < MAX_HANDLES ? i + 1 : 0;
}

/* the object behind a handle (call with g_lock held); NULL for an unknown handle */
static KOBJECT *Lookup(int h)
{
    if (h < 1 || h > MAX_HANDLES || g_aObjects[h - 1].nType == OBJ_FREE) return NULL;
    return &g_aObjects[h - 1];
}

WINAPI int CreateSemaphoreW(void *lpAttributes, int lInitialCount, int lMaximumCount, const WCHAR *lpName)
{
    if (lMaximumCount <= 0 || lInitialCount < 0 || lInitialCount > lMaximumCount) return 0;
    return NewObject(OBJ_SEMAPHORE, lInitialCount, lMaximumCount, 0);
}
WINAPI int CreateSemaphoreA(void *a, int i, int m, const char *n) { return CreateSemaphoreW(a, i, m, NULL); }

WINAPI int CreateEventW(void *lpAttributes, int bManualReset, int bInitialState, const WCHAR *lpName)
{
    return NewObject(OBJ_EVENT, bInitialState != 0, bManualReset != 0, 0);
}
WINAPI int CreateEventA(void *a, int m, int i, const char *n) { return CreateEventW(a, m, i, NULL); }

WINAPI int CreateMutexW(void *lpAttributes, int bInitialOwner, const WCHAR *lpName)
{
    return NewObject(OBJ_MUTEX, bInitialOwner != 0, 0, bInitialOwner != 0);
}
WINAPI int CreateMutexA(void *a, int o, const char *n) { return CreateMutexW(a, o, NULL); }

WINAPI int ReleaseSemaphore(int hSemaphore, int lReleaseCount, int *lpPreviousCount)
{
    int ok = 0;
    KOBJECT *o;
    pthread_mutex_lock(&g_lock);
    o = Lookup(hSemaphore);
    if (o && o->nType == OBJ_SEMAPHORE && lReleaseCount > 0 && o->nCount + lReleaseCount <= o->nMax)
    {
        if (lpPreviousCount) *lpPreviousCount = o->nCount;
        o->nCount += lReleaseCount;
        ok = 1;
        pthread_cond_broadcast(&g_changed);
    }
    pthread_mutex_unlock(&g_lock);
    return ok;
}

static int SetEventState(int hEvent, int bSignalled)
{
    int ok = 0;
    KOBJECT *o;
    pthread_mutex_lock(&g_lock);
    o = Lookup(hEvent);
    if (o && o->nType == OBJ_EVENT)
    {
        o->nCount = bSignalled;
        ok = 1;
        if (bSignalled) pthread_cond_broadcast(&g_changed);
    }
    pthread_mutex_unlock(&g_lock);
    return ok;
}
WINAPI int SetEvent(int hEvent) { return SetEventState(hEvent, 1); }
WINAPI int ResetEvent(int hEvent) { return SetEventState(hEvent, 0); }

WINAPI int ReleaseMutex(int hMutex)
{
    int ok = 0;
    KOBJECT *o;
    pthread_mutex_lock(&g_lock);
    o = Lookup(hMutex);
    if (o && o->nType == OBJ_MUTEX && o->nCount > 0 && pthread_equal(o->owner, pthread_self()))
    {
        if (--o->nCount == 0) pthread_cond_broadcast(&g_changed);
        ok = 1;
    }
    pthread_mutex_unlock(&g_lock);
    return ok;
}

#define WAIT_OBJECT_0 0u
#define WAIT_TIMEOUT 0x102u
#define WAIT_FAILED 0xFFFFFFFFu
#define INFINITE 0xFFFFFFFFu

WINAPI unsigned WaitForSingleObject(int hHandle, unsigned dwMilliseconds)
{
    struct timespec until;
    unsigned ret = WAIT_TIMEOUT;
    pthread_once(&g_once, InitCond);
    clock_gettime(CLOCK_MONOTONIC, &until);
    until.tv_sec += dwMilliseconds / 1000;
    until.tv_nsec += (long)(dwMilliseconds % 1000) * 1000000L;
    if (until.tv_nsec >= 1000000000L) { until.tv_sec++; until.tv_nsec -= 1000000000L; }
    pthread_mutex_lock(&g_lock);
    for (;;)
    {
        KOBJECT *o = Lookup(hHandle);
        if (o == NULL) { ret = WAIT_FAILED; break; }
        if (o->nType == OBJ_SEMAPHORE && o->nCount > 0) { o->nCount--; ret = WAIT_OBJECT_0; break; }
        if (o->nType == OBJ_EVENT && o->nCount) { if (!o->nMax) o->nCount = 0; ret = WAIT_OBJECT_0; break; }
        if (o->nType == OBJ_MUTEX && (o->nCount == 0 || pthread_equal(o->owner, pthread_self())))
        {
            o->owner = pthread_self();
            o->nCount++;
            ret = WAIT_OBJECT_0;
            break;
        }
        if (dwMilliseconds == 0) break;
        if (dwMilliseconds == INFINITE) pthread_cond_wait(&g_changed, &g_lock);
        else if (pthread_cond_timedwait(&g_changed, &g_lock, &until) == ETIMEDOUT) break;
    }
    pthread_mutex_unlock(&g_lock);
    return ret;
}

WINAPI int CloseHandle(int hObject)
{
    int ok = 0;
    KOBJECT *o;
    pthread_mutex_lock(&g_lock);
    o = Lookup(hObject);
    if (o) { o->nType = OBJ_FREE; ok = 1; }
    pthread_mutex_unlock(&g_lock);
    return ok;
}

WINAPI int InterlockedIncrement(volatile int *p) { return __sync_add_and_fetch(p, 1); }
WINAPI int InterlockedDecrement(volatile int *p) { return __sync_sub_and_fetch(p, 1); }

/* ---------------------------------------------------------------- time */

WINAPI unsigned GetTickCount(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (unsigned)((unsigned long long)ts.tv_sec * 1000u + ts.tv_nsec / 1000000);
}

WINAPI void Sleep(unsigned dwMilliseconds)
{
    struct timespec ts;
    if (dwMilliseconds == 0) { sched_yield(); return; }
    ts.tv_sec = dwMilliseconds / 1000;
    ts.tv_nsec = (long)(dwMilliseconds % 1000) * 1000000L;
    while (nanosleep(&ts, &ts) != 0 && errno == EINTR) ;
}

#define TICKS_PER_SEC 10000000LL
#define EPOCH_DIFF 11644473600LL   /* seconds from 1601-01-01 to 1970-01-01 */

/* days since 1970-01-01 of a civil date (proleptic Gregorian) */
static long long DaysFromCivil(int y, int m, int d)
{
    int era, yoe, doy, doe;
    y -= m <= 2;
    era = (y >= 0 ? y : y - 399) / 400;
    yoe = y - era * 400;
    doy = (153 * (m + (m > 2 ? -3 : 9)) + 2) / 5 + d - 1;
    doe = yoe * 365 + yoe / 4 - yoe / 100 + doy;
    return (long long)era * 146097 + doe - 719468;
}

static void CivilFromDays(long long z, int *py, int *pm, int *pd)
{
    long long era, doe, yoe, y, doy, mp;
    z += 719468;
    era = (z >= 0 ? z : z - 146096) / 146097;
    doe = z - era * 146097;
    yoe = (doe - doe / 1460 + doe / 36524 - doe / 146096) / 365;
    y = yoe + era * 400;
    doy = doe - (365 * yoe + yoe / 4 - yoe / 100);
    mp = (5 * doy + 2) / 153;
    *pd = (int)(doy - (153 * mp + 2) / 5 + 1);
    *pm = (int)(mp < 10 ? mp + 3 : mp - 9);
    *py = (int)(y + (*pm <= 2));
}

static int DaysInMonth(int y, int m)
{
    static const int d[12] = { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
    return (m == 2 && ((y % 4 == 0 && y % 100 != 0) || y % 400 == 0)) ? 29 : d[m - 1];
}

/* SYSTEMTIME <-> 100 ns ticks since 1601 */
static int SysToTicks(const SYSTEMTIME *st, long long *pTicks)
{
    if (st->wYear < 1601 || st->wYear > 30827 || st->wMonth < 1 || st->wMonth > 12 || st->wDay < 1 ||
        st->wDay > DaysInMonth(st->wYear, st->wMonth) || st->wHour > 23 || st->wMinute > 59 || st->wSecond > 59 ||
        st->wMilliseconds > 999)
        return 0;
    *pTicks = ((DaysFromCivil(st->wYear, st->wMonth, st->wDay) * 86400LL + st->wHour * 3600 + st->wMinute * 60 +
                st->wSecond + EPOCH_DIFF) * 1000 + st->wMilliseconds) * 10000;
    return 1;
}

static void TicksToSys(long long t, SYSTEMTIME *st)
{
    long long ms = t / 10000, secs = ms / 1000 - EPOCH_DIFF, days, rem;
    int y, m, d;
    days = secs >= 0 ? secs / 86400 : (secs - 86399) / 86400;
    rem = secs - days * 86400;
    CivilFromDays(days, &y, &m, &d);
    st->wYear = y; st->wMonth = m; st->wDay = d;
    st->wDayOfWeek = (unsigned short)(((days % 7) + 11) % 7);   /* 1970-01-01 was a Thursday */
    st->wHour = rem / 3600; st->wMinute = (rem / 60) % 60; st->wSecond = rem % 60;
    st->wMilliseconds = ms % 1000;
}

static long long FtTicks(const FILETIME *ft) { return ((long long)ft->dwHighDateTime << 32) | ft->dwLowDateTime; }
static void SetFt(FILETIME *ft, long long t) { ft->dwLowDateTime = (unsigned)t; ft->dwHighDateTime = (unsigned)(t >> 32); }

WINAPI int SystemTimeToFileTime(const SYSTEMTIME *lpSystemTime, FILETIME *lpFileTime)
{
    long long t;
    if (!SysToTicks(lpSystemTime, &t)) return 0;
    SetFt(lpFileTime, t);
    return 1;
}

WINAPI int FileTimeToSystemTime(const FILETIME *lpFileTime, SYSTEMTIME *lpSystemTime)
{
    long long t = FtTicks(lpFileTime);
    if (t < 0) return 0;
    TicksToSys(t, lpSystemTime);
    return 1;
}

WINAPI int CompareFileTime(const FILETIME *a, const FILETIME *b)
{
    unsigned long long x = (unsigned long long)FtTicks(a), y = (unsigned long long)FtTicks(b);
    return x < y ? -1 : x > y ? 1 : 0;
}

WINAPI void GetSystemTimeAsFileTime(FILETIME *lpSystemTimeAsFileTime)
{
    struct timespec ts;
    clock_gettime(CLOCK_REALTIME, &ts);
    SetFt(lpSystemTimeAsFileTime, ((long long)ts.tv_sec + EPOCH_DIFF) * TICKS_PER_SEC + ts.tv_nsec / 100);
}

/* the moment (ticks, in the local clock the rule is written in) a transition rule of a TZI falls on in year y */
static long long TransitionTicks(const SYSTEMTIME *r, int y)
{
    SYSTEMTIME st = *r;
    long long t;
    if (r->wYear == 0)
    {
        /* wDay-th (5 = last) wDayOfWeek of wMonth */
        int first = (int)(((DaysFromCivil(y, r->wMonth, 1) % 7) + 11) % 7);
        int d = 1 + (r->wDayOfWeek - first + 7) % 7 + (r->wDay - 1) * 7;
        while (d > DaysInMonth(y, r->wMonth)) d -= 7;
        st.wDay = d;
    }
    st.wYear = y;
    st.wDayOfWeek = 0;
    if (!SysToTicks(&st, &t)) return 0;
    return t;
}

/* whether `t` (ticks, UTC when bUtc, else local standard/daylight time as a wall clock) is in daylight time */
static int IsDaylight(const TIME_ZONE_INFORMATION *tz, long long t, int bUtc)
{
    SYSTEMTIME st;
    long long dstStart, dstEnd, minute = 60 * TICKS_PER_SEC;
    if (tz->DaylightDate.wMonth == 0 || tz->StandardDate.wMonth == 0) return 0;
    TicksToSys(bUtc ? t - (long long)tz->Bias * minute : t, &st);
    dstStart = TransitionTicks(&tz->DaylightDate, st.wYear);
    dstEnd = TransitionTicks(&tz->StandardDate, st.wYear);
    if (bUtc)
    {
        dstStart += (long long)(tz->Bias + tz->StandardBias) * minute;
        dstEnd += (long long)(tz->Bias + tz->DaylightBias) * minute;
    }
    if (dstStart < dstEnd) return t >= dstStart && t < dstEnd;
    return !(t >= dstEnd && t < dstStart);
}

WINAPI unsigned GetTimeZoneInformation(TIME_ZONE_INFORMATION *tzi);

WINAPI int SystemTimeToTzSpecificLocalTime(const TIME_ZONE_INFORMATION *lpTimeZone, const SYSTEMTIME *lpUniversalTime,
                                           SYSTEMTIME *lpLocalTime)
{
    TIME_ZONE_INFORMATION own;
    long long t;
    int bias;
    if (lpTimeZone == NULL) { GetTimeZoneInformation(&own); lpTimeZone = &own; }
    if (!SysToTicks(lpUniversalTime, &t)) return 0;
    bias = lpTimeZone->Bias + (IsDaylight(lpTimeZone, t, 1) ? lpTimeZone->DaylightBias : lpTimeZone->StandardBias);
    TicksToSys(t - (long long)bias * 60 * TICKS_PER_SEC, lpLocalTime);
    return 1;
}

WINAPI int TzSpecificLocalTimeToSystemTime(const TIME_ZONE_INFORMATION *lpTimeZone, const SYSTEMTIME *lpLocalTime,
                                           SYSTEMTIME *lpUniversalTime)
{
    TIME_ZONE_INFORMATION own;
    long long t;
    int bias;
    if (lpTimeZone == NULL) { GetTimeZoneInformation(&own); lpTimeZone = &own; }
    if (!SysToTicks(lpLocalTime, &t)) return 0;
    bias = lpTimeZone->Bias + (IsDaylight(lpTimeZone, t, 0) ? lpTimeZone->DaylightBias : lpTimeZone->StandardBias);
    TicksToSys(t + (long long)bias * 60 * TICKS_PER_SEC, lpUniversalTime);
    return 1;
}

/* the wall-clock moment of a libc transition at `t` (seconds since 1970), shown at offset `off`, as a TZI rule */
static void RuleFromTransition(time_t t, long off, SYSTEMTIME *r)
{
    SYSTEMTIME st;
    TicksToSys(((long long)t + off + EPOCH_DIFF) * TICKS_PER_SEC, &st);
    memset(r, 0, sizeof(*r));
    r->wMonth = st.wMonth;
    r->wDayOfWeek = st.wDayOfWeek;
    r->wDay = st.wDay + 7 > DaysInMonth(st.wYear, st.wMonth) ? 5 : (st.wDay - 1) / 7 + 1;
    r->wHour = st.wHour;
    r->wMinute = st.wMinute;
}

/* the current libc time zone (TZ) as Win32 describes it; rules are read from this year's transitions */
WINAPI unsigned GetTimeZoneInformation(TIME_ZONE_INFORMATION *tzi)
{
    time_t now = time(NULL), t, start;
    struct tm tm, prev;
    long offStd, offDst = 0;
    int i, bHasDst = 0;
    tzset();
    memset(tzi, 0, sizeof(*tzi));
    localtime_r(&now, &tm);
    tm.tm_mon = 0; tm.tm_mday = 1; tm.tm_hour = 0; tm.tm_min = 0; tm.tm_sec = 0; tm.tm_isdst = -1;
    start = mktime(&tm);
    localtime_r(&start, &prev);
    offStd = prev.tm_isdst > 0 ? 0 : prev.tm_gmtoff;
    for (t = start + 3600; t < start + 366 * 86400; t += 3600)
    {
        localtime_r(&t, &tm);
        if (tm.tm_isdst > 0) { bHasDst = 1; offDst = tm.tm_gmtoff; }
        else offStd = tm.tm_gmtoff;
        if ((tm.tm_isdst > 0) != (prev.tm_isdst > 0))
        {
            time_t lo = t - 3600, hi = t, mid;
            struct tm m;
            while (hi - lo > 1)
            {
                mid = lo + (hi - lo) / 2;
                localtime_r(&mid, &m);
                if ((m.tm_isdst > 0) == (prev.tm_isdst > 0)) lo = mid; else hi = mid;
            }
            if (tm.tm_isdst > 0) RuleFromTransition(hi, prev.tm_gmtoff, &tzi->DaylightDate);
            else RuleFromTransition(hi, prev.tm_gmtoff, &tzi->StandardDate);
        }
        prev = tm;
    }
    tzi->Bias = (int)(-offStd / 60);
    tzi->DaylightBias = bHasDst ? (int)(-(offDst - offStd) / 60) : 0;
    for (i = 0; i < 31 && tzname[0][i]; i++) tzi->StandardName[i] = (unsigned char)tzname[0][i];
    for (i = 0; i < 31 && tzname[1][i]; i++) tzi->DaylightName[i] = (unsigned char)tzname[1][i];
    if (!bHasDst) { memset(&tzi->StandardDate, 0, sizeof(SYSTEMTIME)); return 0; }
    localtime_r(&now, &tm);
    return tm.tm_isdst > 0 ? 2 : 1;
}

/* idle, kernel (idle included, as Win32 counts it) and user time of all processors from /proc/stat */
WINAPI int GetSystemTimes(FILETIME *lpIdleTime, FILETIME *lpKernelTime, FILETIME *lpUserTime)
{
    unsigned long long user = 0, nice = 0, sys = 0, idle = 0, iowait = 0, irq = 0, softirq = 0;
    long long hz = sysconf(_SC_CLK_TCK), unit;
    FILE *f = fopen("/proc/stat", "r");
    if (!f) return 0;
    if (fscanf(f, "cpu %llu %llu %llu %llu %llu %llu %llu", &user, &nice, &sys, &idle, &iowait, &irq, &softirq) < 4)
    {
        fclose(f);
        return 0;
    }
    fclose(f);
    unit = TICKS_PER_SEC / (hz > 0 ? hz : 100);
    if (lpIdleTime) SetFt(lpIdleTime, (long long)(idle + iowait) * unit);
    if (lpKernelTime) SetFt(lpKernelTime, (long long)(sys + irq + softirq + idle + iowait) * unit);
    if (lpUserTime) SetFt(lpUserTime, (long long)(user + nice) * unit);
    return 1;
}

/* ---------------------------------------------------------------- strings, files, debug output */

/* every code page is read as UTF-8 (what the managed side writes), a stray byte as Latin-1 */
WINAPI int MultiByteToWideChar(unsigned CodePage, unsigned dwFlags, const char *lpMultiByteStr, int cbMultiByte,
                               WCHAR *lpWideCharStr, int cchWideChar)
{
    int n;
    if (lpMultiByteStr == NULL || cbMultiByte == 0) return 0;
    if (cbMultiByte < 0) cbMultiByte = (int)strlen(lpMultiByteStr) + 1;
    n = Utf8ToWide((const unsigned char *)lpMultiByteStr, cbMultiByte, NULL);
    if (cchWideChar == 0) return n;
    if (n > cchWideChar) return 0;
    Utf8ToWide((const unsigned char *)lpMultiByteStr, cbMultiByte, lpWideCharStr);
    return n;
}

WINAPI void OutputDebugStringW(const WCHAR *lpOutputString)
{
    char *s;
    int n;
    if (lpOutputString == NULL) return;
    n = WideLen(lpOutputString);
    s = malloc(n * 3 + 1);
    s[WideToUtf8(lpOutputString, n, s)] = 0;
    fprintf(stderr, "%s", s);
    free(s);
}

WINAPI void OutputDebugStringA(const char *lpOutputString)
{
    if (lpOutputString) fprintf(stderr, "%s", lpOutputString);
}

WINAPI unsigned GetFileAttributesW(const WCHAR *lpFileName)
{
    struct stat st;
    char *path = WidePath(lpFileName);
    unsigned ret;
    ResolvePathCase(path);
    if (stat(path, &st) != 0) ret = 0xFFFFFFFFu;                  /* INVALID_FILE_ATTRIBUTES */
    else ret = S_ISDIR(st.st_mode) ? 0x10u : 0x80u;               /* DIRECTORY : NORMAL */
    free(path);
    return ret;
}

WINAPI int CreateDirectoryW(const WCHAR *lpPathName, void *lpSecurityAttributes)
{
    char *path = WidePath(lpPathName);
    int ok;
    ResolvePathCase(path);
    ok = mkdir(path, 0777) == 0;
    free(path);
    return ok;
}

/* the dialog module is loaded by managed code (DESIGN.md); nothing native to free */
WINAPI int FreeLibrary(int hLibModule) { return 1; }
