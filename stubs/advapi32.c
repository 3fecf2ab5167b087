/* Stand-in for advapi32.dll on Linux/Mono: the Windows event log. RegisterEventSourceA hands out a small
 * handle for the source name, ReportEventA writes the event's strings to standard error, and
 * DeregisterEventSource frees the handle. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>

#if defined(__i386__)
#define WINAPI __attribute__((stdcall))
#else
#define WINAPI
#endif
#define MAX_SOURCES 64

static char *g_aSources[MAX_SOURCES];
static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;

WINAPI int RegisterEventSourceA(const char *lpUNCServerName, const char *lpSourceName)
{
    int i;
    if (lpSourceName == NULL) return 0;
    pthread_mutex_lock(&g_lock);
    for (i = 0; i < MAX_SOURCES && g_aSources[i] != NULL; i++) ;
    if (i < MAX_SOURCES) g_aSources[i] = strdup(lpSourceName);
    pthread_mutex_unlock(&g_lock);
    return i < MAX_SOURCES ? i + 1 : 0;
}

WINAPI int DeregisterEventSource(int hEventLog)
{
    int ok = 0;
    pthread_mutex_lock(&g_lock);
    if (hEventLog >= 1 && hEventLog <= MAX_SOURCES && g_aSources[hEventLog - 1] != NULL)
    {
        free(g_aSources[hEventLog - 1]);
        g_aSources[hEventLog - 1] = NULL;
        ok = 1;
    }
    pthread_mutex_unlock(&g_lock);
    return ok;
}

/* wType: 1 error, 2 warning, 4 information */
WINAPI int ReportEventA(int hEventLog, unsigned short wType, unsigned short wCategory, unsigned dwEventID,
                        void *lpUserSid, unsigned short wNumStrings, unsigned dwDataSize, const char **lpStrings,
                        void *lpRawData)
{
    const char *pType = wType == 1 ? "error" : wType == 2 ? "warning" : "information";
    int i;
    pthread_mutex_lock(&g_lock);
    if (hEventLog < 1 || hEventLog > MAX_SOURCES || g_aSources[hEventLog - 1] == NULL)
    {
        pthread_mutex_unlock(&g_lock);
        return 0;
    }
    fprintf(stderr, "%s: %s %u:", g_aSources[hEventLog - 1], pType, dwEventID);
    for (i = 0; i < wNumStrings && lpStrings != NULL; i++)
        fprintf(stderr, " %s", lpStrings[i] ? lpStrings[i] : "");
    fprintf(stderr, "\n");
    pthread_mutex_unlock(&g_lock);
    return 1;
}
