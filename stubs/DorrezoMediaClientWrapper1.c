/* Stand-in for the vendor video SDK: DorrezoMediaClientWrapper1.dll (VSC* system connection, VLV* live viewer,
 * VPV* playback viewer, VVDS* video display, VCLS* client configuration, VCMS* CMS configuration, VSM* screenshots,
 * VJS* joystick), DorrezoWatchdogClientWrapper1.dll (VWCS*) and DorrezoAudioFilePlayerWrapper2.dll (VAFP*); map all
 * three DLL names to this library. Only the functions the suite calls, written from their callers.
 *
 * The video server is a plain text file named by the environment variable STUB_SERVER (sample: stubs/server.txt):
 * server name and version, users with passwords and permissions, cameras, alarm inputs/outputs, recorded events.
 * Open/log-on checks user and password against it; the address must be this machine (localhost/127.0.0.1, or the
 * connection's local flag set) and the port its control port, else 11 (not reachable); 101 unknown user, 102 wrong
 * password, 105 no permission for the camera, 106 configuration held by another connection. Each handle keeps its
 * state (PTZ position, manual mode, alarm outputs, the configuration file it hands out). The configuration access
 * holder and the stored configuration are kept beside the server file (<server file>.access, <server file>.cfg), as
 * the server keeps them for every process that connects. A thread
 * of its own delivers computed RGB24 test frames (320x240, 5 per second) and notifications to the callbacks
 * registered with VSCSetNotifyCallback, VLVSetCallbacks, VPVSetCallbacks and VJSSetCallback (registration functions
 * of this stand-in: the native layer that registered them is not part of the suite). Display functions accept frames without drawing them. Client and
 * CMS configuration live in plain files under the installed path (STUB_INSTALLED_PATH, else the folder of
 * STUB_SERVER). Licence activation always refuses. */
#include <errno.h>
#include <pthread.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>
#include <unistd.h>

#if defined(__i386__)
#define API __attribute__((stdcall))
#else
#define API
#endif
typedef unsigned char BOOL8;          /* C# bool argument marshalled as U1; bool results are returned as int 0/1 */
typedef struct { int left, top, right, bottom; } RECT;
typedef struct { int x, y; } POINT;

#define FRAME_W 320
#define FRAME_H 240
#define EPOCH_TICKS 116444736000000000LL   /* FILETIME of 1970-01-01 */

/* ---------------------------------------------------------------- callbacks into managed code */

#if defined(__i386__)
/* Calls fn with n 4-byte argument words and restores the stack afterwards, so the callee may be cdecl or
 * stdcall (Mono's delegate thunks use either, depending on the delegate's declaration). */
__asm__(".text\n.p2align 4\n.type CallAny,@function\nCallAny:\n"
        "  push %ebp\n  mov %esp,%ebp\n  push %esi\n  push %edi\n"
        "  mov 12(%ebp),%esi\n  mov 16(%ebp),%ecx\n"
        "  lea 0(,%ecx,4),%eax\n  sub %eax,%esp\n  and $-16,%esp\n"
        "  mov %esp,%edi\n  cld\n  rep movsl\n"
        "  call *8(%ebp)\n"
        "  lea -8(%ebp),%esp\n  pop %edi\n  pop %esi\n  pop %ebp\n  ret\n"
        ".size CallAny,.-CallAny\n");
extern void CallAny(void *fn, const int *args, int n) __attribute__((cdecl));
#else
/* one calling convention (armhf): the callback shapes called with their own types */
static void CallAny(void *fn, const int *a, int n)
{
    if (n == 3)
        ((void (*)(int, int, int))fn)(a[0], a[1], a[2]);
    else if (n == 7)
        ((void (*)(int, int, int, int, unsigned char, int, int))fn)(a[0], a[1], a[2], a[3], (unsigned char)a[4], a[5], a[6]);
    else if (n == 8)
        ((void (*)(int, int, int, int, int, unsigned char, int, int))fn)(a[0], a[1], a[2], a[3], a[4], (unsigned char)a[5],
                                                                         a[6], a[7]);
    else if (n == 13)
        ((void (*)(int, int, int, int, int, int, int, long long, long long, int, int))fn)(
            a[0], a[1], a[2], a[3], a[4], a[5], a[6], (long long)(((unsigned long long)(unsigned)a[8] << 32) | (unsigned)a[7]),
            (long long)(((unsigned long long)(unsigned)a[10] << 32) | (unsigned)a[9]), a[11], a[12]);
}
#endif

/* ---------------------------------------------------------------- the server file */

typedef struct { char name[64], pwd[64]; unsigned global, cams, camRights; } USER;
typedef struct { char name[64]; int bPtz; int nPresets; char presets[16][32]; int status; } CAMERA;
typedef struct { char name[64]; int type; } PIN;
typedef struct { long long utc; int cam; int evt; int sub; int duration; char text[64]; int cam2; } EVENT;

static struct
{
    int bLoaded;
    char path[512], name[128], version[32], dir[512];
    int ctrlPort, streamPort;
    USER users[32]; int nUsers;
    CAMERA cams[64]; int nCams;
    PIN in[32], out[32]; int nIn, nOut;
    unsigned inStates, outStates;
    EVENT ev[256]; int nEv;
    char cfgStore[512];               /* the server's configuration file (copied on save), beside the server file */
    char cfgAccess[512];              /* the file naming the configuration access holder, beside the server file */
} S;

static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;

static void Put(char *dst, int len, const char *src)
{
    if (dst == NULL || len <= 0) return;
    snprintf(dst, len, "%s", src ? src : "");
}

static char *NextField(char **pp)
{
    char *s = *pp, *bar;
    if (s == NULL) return "";
    bar = strchr(s, '|');
    if (bar) { *bar = 0; *pp = bar + 1; } else *pp = NULL;
    return s;
}

static long long ParseUtc(const char *s)
{
    struct tm tm;
    memset(&tm, 0, sizeof(tm));
    if (sscanf(s, "%d-%d-%d %d:%d:%d", &tm.tm_year, &tm.tm_mon, &tm.tm_mday, &tm.tm_hour, &tm.tm_min, &tm.tm_sec) < 3)
        return 0;
    tm.tm_year -= 1900; tm.tm_mon -= 1;
    return (long long)timegm(&tm) * 10000000LL + EPOCH_TICKS;
}

/* one event line, after its kind */
static void ReadEvent(char *p)
{
    EVENT *e = &S.ev[S.nEv++];
    e->utc = ParseUtc(NextField(&p));
    e->cam = atoi(NextField(&p));
    e->evt = atoi(NextField(&p));
    e->sub = atoi(NextField(&p));
    e->duration = atoi(NextField(&p));
    Put(e->text, sizeof(e->text), NextField(&p));
    e->cam2 = p ? atoi(NextField(&p)) : -1;   /* optional 8th field: second camera of the event */
}

/* reads the server file; again whenever STUB_SERVER names another file (a test may switch servers) */
static void LoadServer(void)
{
    const char *path = getenv("STUB_SERVER");
    char line[1024], *slash;
    FILE *f;
    if (path == NULL) path = "server.txt";
    if (S.bLoaded && strcmp(S.path, path) == 0) return;
    memset(&S, 0, sizeof(S));
    S.bLoaded = 1;
    Put(S.path, sizeof(S.path), path);
    snprintf(S.cfgStore, sizeof(S.cfgStore), "%.500s.cfg", path);
    snprintf(S.cfgAccess, sizeof(S.cfgAccess), "%.500s.access", path);
    strcpy(S.name, "Server");
    strcpy(S.version, "2.7.6");
    S.ctrlPort = 5000; S.streamPort = 5001;
    Put(S.dir, sizeof(S.dir), path);
    slash = strrchr(S.dir, '/');
    if (slash) *slash = 0; else strcpy(S.dir, ".");
    f = fopen(path, "r");
    if (f == NULL) { fprintf(stderr, "stub server: cannot read %s\n", path); return; }
    while (fgets(line, sizeof(line), f))
    {
        char *p = line, *kind;
        line[strcspn(line, "\r\n")] = 0;
        if (line[0] == '#' || line[0] == 0) continue;
        kind = NextField(&p);
        if (!strcmp(kind, "server"))
        {
            Put(S.name, sizeof(S.name), NextField(&p));
            Put(S.version, sizeof(S.version), NextField(&p));
            if (p) S.ctrlPort = atoi(NextField(&p));
            if (p) S.streamPort = atoi(NextField(&p));
        }
        else if (!strcmp(kind, "user") && S.nUsers < 32)
        {
            USER *u = &S.users[S.nUsers++];
            Put(u->name, sizeof(u->name), NextField(&p));
            Put(u->pwd, sizeof(u->pwd), NextField(&p));
            u->global = (unsigned)strtoul(NextField(&p), NULL, 16);
            u->cams = (unsigned)strtoul(NextField(&p), NULL, 16);
            u->camRights = p ? (unsigned)strtoul(NextField(&p), NULL, 16) : 0xFFFFFFFFu;
        }
        else if (!strcmp(kind, "camera") && S.nCams < 64)
        {
            CAMERA *c = &S.cams[S.nCams++];
            char *presets, *tok, *save = NULL;
            Put(c->name, sizeof(c->name), NextField(&p));
            c->bPtz = !strcasecmp(NextField(&p), "ptz");
            presets = NextField(&p);
            for (tok = strtok_r(presets, ",", &save); tok && c->nPresets < 16; tok = strtok_r(NULL, ",", &save))
                Put(c->presets[c->nPresets++], 32, tok);
            c->status = p ? atoi(NextField(&p)) : 0;   /* optional 5th field: the camera's status */
        }
        else if (!strcmp(kind, "input") && S.nIn < 32)
            Put(S.in[S.nIn++].name, 64, NextField(&p));
        else if (!strcmp(kind, "output") && S.nOut < 32)
        {
            Put(S.out[S.nOut].name, 64, NextField(&p));
            S.out[S.nOut++].type = atoi(NextField(&p));
        }
        else if (!strcmp(kind, "event") && S.nEv < 256)
            ReadEvent(p);
        else if (!strcmp(kind, "config"))
        {
            const char *c = NextField(&p);
            if (c[0] == '/') Put(S.cfgStore, sizeof(S.cfgStore), c);
            else snprintf(S.cfgStore, sizeof(S.cfgStore), "%.250s/%.250s", S.dir, c);
        }
    }
    fclose(f);
}

/* camera type as the dialogs number it: 0 none, 1 PTZ, 2 fixed */
static int CamType(const CAMERA *c) { return c == NULL ? 0 : c->bPtz ? 1 : 2; }

static USER *FindUser(const char *name)
{
    int i;
    for (i = 0; i < S.nUsers; i++) if (!strcasecmp(S.users[i].name, name)) return &S.users[i];
    return NULL;
}

static int IsLocalAddress(const char *a)
{
    return !strcasecmp(a, "localhost") || !strcmp(a, "127.0.0.1");
}

/* ---------------------------------------------------------------- handles */

enum { K_FREE, K_VSC, K_VLV, K_VPV, K_VVDS, K_VCLS, K_VCMS, K_VSM, K_VJS, K_VWCS, K_VAFP };

typedef struct { char *data; int size; } BLOB;
typedef struct { BLOB group; BLOB servers[64]; int nServers; BLOB cameras[256]; int nCameras; } GROUP;

typedef struct
{
    int kind;
    /* connection (VSC, VLV, VPV) */
    char addr[64], user[64], pwd[64];
    int port, cam, bLocal;
    int bOpen;
    USER *pUser;
    int nNextEvent;                   /* next recorded event to hand out as notification */
    void *pfnVideo, *pfnNotify, *pCtx;
    int nPos, bWithPos;               /* nPos handed to the frame callback (VPV always, VLV when bWithPos) */
    char cfgFile[512];
    int bCfgAccess;                   /* was given configuration access: hears (13) when another takes it */
    /* live viewer */
    float pan, tilt, zoom;
    int bManual;
    /* playback viewer */
    long long playTime;
    int nPlaySpeed;                   /* 0 paused, else direction and speed */
    int bFrameDue;                    /* one frame to show after a seek, also while paused */
    int nExportState;                 /* 0 none, 1 creating */
    long long exportStart, exportStop, exportPos, exportSize;
    int nExportQuality, nExportResolution;
    char exportFile[512];
    char logFile[512];
    struct timespec logBegin;         /* the log download takes a second: Continue reports the percent */
    /* video display */
    int hwnd[64], nWnd;
    /* client / CMS configuration */
    char file[512];
    BLOB servers[256]; int nServers;
    GROUP *groups[64]; int nGroups;
    char settings[10][520];           /* SET_* values as written in the file */
    /* screenshot */
    unsigned char *frame; int fw, fh; double zoomFactor;
    unsigned char *zoomed; int outW, outH;  /* the zoomed frame at the screenshot format's size */
    int cx, cy;
    /* audio player */
    int bPlaying;
    int bInCallback;
} OBJ;

enum { SET_VERSION, SET_PORT, SET_LOCAL, SET_AUTOLOGON, SET_IMAGEPATH, SET_VIDEOPATH, SET_ALWAYSONTOP, SET_MODE,
       SET_WINDOW, SET_USER, SET_COUNT };
static const char *g_aSetNames[SET_COUNT] = { "version", "port", "localmode", "autologon", "imagepath", "videopath",
                                              "alwaysontop", "interfacemode", "window", "user" };

#define MAX_OBJ 512
static OBJ *g_aObj[MAX_OBJ];

static int NewObj(int kind)
{
    int i;
    pthread_mutex_lock(&g_lock);
    LoadServer();
    for (i = 0; i < MAX_OBJ && g_aObj[i]; i++) ;
    if (i < MAX_OBJ)
    {
        g_aObj[i] = calloc(1, sizeof(OBJ));
        g_aObj[i]->kind = kind;
        g_aObj[i]->zoomFactor = 1.0;
    }
    pthread_mutex_unlock(&g_lock);
    return i < MAX_OBJ ? i + 1 : 0;
}

/* the object of a handle, of the given kind; NULL for anything else */
static OBJ *Get(int h, int kind)
{
    OBJ *o = (h >= 1 && h <= MAX_OBJ) ? g_aObj[h - 1] : NULL;
    return (o && o->kind == kind) ? o : NULL;
}

static void FreeBlob(BLOB *b) { free(b->data); b->data = NULL; b->size = 0; }
static void SetBlob(BLOB *b, const void *p, int size)
{
    FreeBlob(b);
    b->data = malloc(size);
    memcpy(b->data, p, size);
    b->size = size;
}

static void ClearConfig(OBJ *o)
{
    int i, j;
    for (i = 0; i < o->nServers; i++) FreeBlob(&o->servers[i]);
    o->nServers = 0;
    for (i = 0; i < o->nGroups; i++)
    {
        FreeBlob(&o->groups[i]->group);
        for (j = 0; j < o->groups[i]->nServers; j++) FreeBlob(&o->groups[i]->servers[j]);
        for (j = 0; j < o->groups[i]->nCameras; j++) FreeBlob(&o->groups[i]->cameras[j]);
        free(o->groups[i]);
    }
    o->nGroups = 0;
}

static pthread_t g_thread;
static int g_bThread;
static void StartThread(void);

/* configuration access has one holder among all processes that open the server file: the file beside it
 * "<server file>.access" names it as "<pid> <handle>"; a holder whose process has ended or whose connection is
 * closed holds nothing. (lock held) The holder: its handle when it is a connection of this process, -1 when it
 * is one of another process, 0 when none holds. */
static int CfgHolder(void)
{
    int pid = 0, h = 0;
    FILE *f;
    if ((f = fopen(S.cfgAccess, "r")) == NULL) return 0;
    if (fscanf(f, "%d %d", &pid, &h) != 2) pid = 0;
    fclose(f);
    if (pid == (int)getpid()) return Get(h, K_VSC) && Get(h, K_VSC)->bOpen ? h : 0;
    return pid > 0 && (kill(pid, 0) == 0 || errno == EPERM) ? -1 : 0;
}

/* (lock held) makes connection h of this process the holder (0: none) */
static void SetCfgHolder(int h)
{
    FILE *f;
    if (h == 0) unlink(S.cfgAccess);
    else if ((f = fopen(S.cfgAccess, "w")) != NULL) { fprintf(f, "%d %d\n", (int)getpid(), h); fclose(f); }
}

/* (lock held) the delivery thread watches the holder, so that h hears (13) when another connection takes it */
static int GrantCfgAccess(int h)
{
    SetCfgHolder(h);
    Get(h, K_VSC)->bCfgAccess = 1;
    StartThread();
    return 0;
}

static void ReleaseCfgAccess(OBJ *o, int h)
{
    if (CfgHolder() == h) SetCfgHolder(0);
    o->bCfgAccess = 0;
}

/* (lock held) lets a callback in progress on this handle return first, for at most half a second: a callback that
 * waits for the closing thread (a synchronous Invoke onto the UI thread) must not deadlock the close */
static OBJ *WaitCallback(int h, int kind)
{
    int n = 0;
    OBJ *o = Get(h, kind);
    if (g_bThread && pthread_equal(pthread_self(), g_thread)) return o;
    while (o && o->bInCallback && n++ < 500)
    {
        pthread_mutex_unlock(&g_lock);
        usleep(1000);
        pthread_mutex_lock(&g_lock);
        o = Get(h, kind);
    }
    return o;
}

/* frees an object once no callback runs on it (see WaitCallback) */
static int DeleteObj(int h, int kind)
{
    OBJ *o;
    pthread_mutex_lock(&g_lock);
    o = WaitCallback(h, kind);
    if (o)
    {
        ReleaseCfgAccess(o, h);
        ClearConfig(o);
        free(o->frame);
        free(o->zoomed);
        free(o);
        g_aObj[h - 1] = NULL;
    }
    pthread_mutex_unlock(&g_lock);
    return o != NULL;
}

#define LOCKED(type, expr) { type r_; pthread_mutex_lock(&g_lock); r_ = (expr); pthread_mutex_unlock(&g_lock); return r_; }

/* ---------------------------------------------------------------- delivery thread */

static unsigned g_nFrame;

/* a test picture: checkerboard in the camera's colours with a bar that moves each frame (a recorded frame: each 200 ms
 * of its time, so that a time of the recording always shows the same picture) */
static void FillTestFrame(unsigned char *p, int cam, unsigned n)
{
    int x, y, bar = (int)(n * 8 % FRAME_W);
    unsigned char r = (unsigned char)(40 + cam * 50), g = (unsigned char)(90 + cam * 30);
    unsigned char b = (unsigned char)(160 - cam * 20);
    for (y = 0; y < FRAME_H; y++)
        for (x = 0; x < FRAME_W; x++, p += 3)
        {
            int on = (x >= bar && x < bar + 16) || ((x / 40 + y / 40) & 1);
            p[0] = on ? 255 - r : r; p[1] = on ? 255 - g : g; p[2] = on ? 255 - b : b;
        }
}

static void DeliverNotifications(void);
static void WatchCfgAccess(void);
static int g_nQueueCount;

static void *DeliveryThread(void *arg)
{
    static unsigned char frame[FRAME_W * FRAME_H * 3];
    unsigned nTick;
    for (nTick = 1;; nTick++)
    {
        int i;
        usleep(50000);
        DeliverNotifications();
        WatchCfgAccess();
        /* ends once no handle has a callback and nothing is queued (StartThread, always under the lock, starts a new
         * one): a thread that has called into Mono keeps the runtime from exiting while it lives */
        pthread_mutex_lock(&g_lock);
        for (i = 0; i < MAX_OBJ && !(g_aObj[i] && (g_aObj[i]->pfnVideo || g_aObj[i]->pfnNotify)); i++) ;
        if (i == MAX_OBJ && g_nQueueCount == 0) { g_bThread = 0; pthread_mutex_unlock(&g_lock); return arg; }
        pthread_mutex_unlock(&g_lock);
        if (nTick % 4) continue;
        g_nFrame++;
        for (i = 0; i < MAX_OBJ; i++)
        {
            OBJ *o;
            void *fn = NULL, *ctx;
            int args[13], n = 0, cam;
            unsigned nPicture = g_nFrame;
            long long utc = 0;
            pthread_mutex_lock(&g_lock);
            o = g_aObj[i];
            if (o && o->bOpen && o->pfnVideo &&
                (o->kind == K_VLV || (o->kind == K_VPV && (o->nPlaySpeed || o->bFrameDue || o->nExportState == 1))))
            {
                fn = o->pfnVideo; ctx = o->pCtx; cam = o->cam;
                if (o->kind == K_VPV)
                {
                    /* an export runs through its range in five frames, 10 s of video a frame at most (status 1
                     * creating, 2 done; an empty or reversed range writes nothing and ends as 3, empty selection),
                     * else playback moves by the speed times 200 ms a frame */
                    int status = 0;
                    long long size = 0;
                    if (o->nExportState == 1)
                    {
                        long long step = (o->exportStop - o->exportStart) / 5;
                        if (step > 100000000LL) step = 100000000LL;   /* at most 10 s of video a frame */
                        utc = o->exportPos;
                        o->exportPos += step > 0 ? step : 1;
                        size = o->exportSize += 51200;
                        status = 1;
                        if (utc >= o->exportStop)
                        {
                            FILE *f = o->exportStop > o->exportStart ? fopen(o->exportFile, "wb") : NULL;
                            if (f) { fprintf(f, "stub export of camera %d, quality %d, resolution %d\n", o->cam + 1, o->nExportQuality, o->nExportResolution); fclose(f); }
                            status = o->exportStop > o->exportStart ? 2 : 3;
                            o->nExportState = 0;
                        }
                    }
                    else
                    {
                        o->playTime += (long long)o->nPlaySpeed * 2000000LL;
                        utc = o->playTime;
                        o->bFrameDue = 0;
                    }
                    args[n++] = (int)ctx; args[n++] = o->nPos; args[n++] = (int)frame; args[n++] = FRAME_W;
                    args[n++] = FRAME_H; args[n++] = 0; args[n++] = status;
                    args[n++] = (int)size; args[n++] = (int)(size >> 32);
                    args[n++] = (int)utc; args[n++] = (int)(utc >> 32);
                    args[n++] = 0; args[n++] = 0;
                    nPicture = (unsigned)(utc / 2000000);
                }
                else
                {
                    args[n++] = (int)ctx;
                    if (o->bWithPos) args[n++] = o->nPos;
                    /* live video carries one detected object: a green box (colour 3) at 100,60-180,140 */
                    static const unsigned char aObject[10] = { 3, 0, 100, 0, 60, 0, 180, 0, 140, 0 };
                    args[n++] = (int)frame; args[n++] = FRAME_W; args[n++] = FRAME_H;
                    args[n++] = 0; args[n++] = (int)aObject; args[n++] = 1;
                }
                o->bInCallback = 1;
            }
            pthread_mutex_unlock(&g_lock);
            if (fn == NULL) continue;
            FillTestFrame(frame, cam, nPicture);
            CallAny(fn, args, n);
            pthread_mutex_lock(&g_lock);
            if (g_aObj[i] == o) o->bInCallback = 0;
            pthread_mutex_unlock(&g_lock);
        }
    }
    return arg;
}

static void StartThread(void)
{
    if (!g_bThread) { g_bThread = 1; pthread_create(&g_thread, NULL, DeliveryThread, NULL); pthread_detach(g_thread); }
}

/* notifications wait in a queue for the delivery thread, so no callback runs inside the caller's SDK call */
static struct { int h; unsigned type, sub; } g_aQueue[256];
static int g_nQueueHead, g_nQueueCount;

static void Notify(int h, unsigned type, unsigned sub)
{
    pthread_mutex_lock(&g_lock);
    if (g_nQueueCount < 256)
    {
        int n = (g_nQueueHead + g_nQueueCount++) % 256;
        g_aQueue[n].h = h; g_aQueue[n].type = type; g_aQueue[n].sub = sub;
    }
    StartThread();
    pthread_mutex_unlock(&g_lock);
}

/* (delivery thread) hands the queued notifications to the notify callbacks of their handles */
static void DeliverNotifications(void)
{
    for (;;)
    {
        OBJ *o = NULL;
        void *fn = NULL;
        int args[3], h;
        pthread_mutex_lock(&g_lock);
        if (g_nQueueCount == 0) { pthread_mutex_unlock(&g_lock); return; }
        h = g_aQueue[g_nQueueHead].h;
        args[1] = (int)g_aQueue[g_nQueueHead].type;
        args[2] = (int)g_aQueue[g_nQueueHead].sub;
        g_nQueueHead = (g_nQueueHead + 1) % 256;
        g_nQueueCount--;
        o = (h >= 1 && h <= MAX_OBJ) ? g_aObj[h - 1] : NULL;
        if (o && o->pfnNotify && o->kind != K_VJS) { fn = o->pfnNotify; args[0] = (int)o->pCtx; o->bInCallback = 1; }
        pthread_mutex_unlock(&g_lock);
        if (fn == NULL) continue;
        CallAny(fn, args, 3);
        pthread_mutex_lock(&g_lock);
        if (g_aObj[h - 1] == o) o->bInCallback = 0;
        pthread_mutex_unlock(&g_lock);
    }
}

/* (delivery thread) a connection whose configuration access another connection, of any process, took over hears
 * of it: notification 13 (the holder is read only while a connection of this process was given access) */
static void WatchCfgAccess(void)
{
    int i, n = 0, handles[MAX_OBJ], holder = -2;
    pthread_mutex_lock(&g_lock);
    for (i = 0; i < MAX_OBJ; i++)
    {
        if (g_aObj[i] == NULL || !g_aObj[i]->bCfgAccess) continue;
        if (holder == -2) holder = CfgHolder();
        if (holder != i + 1) { g_aObj[i]->bCfgAccess = 0; handles[n++] = i + 1; }
    }
    pthread_mutex_unlock(&g_lock);
    for (i = 0; i < n; i++) Notify(handles[i], 13, 0);
}

/* ---------------------------------------------------------------- connection (shared by VSC, VLV, VPV) */

/* bLocal (the first flag of the Set*ConnectionInfo calls) names the server on this machine, whatever the address */
static void SetConnection(OBJ *o, int bLocal, const char *ip, int port, int cam, const char *user, const char *pwd)
{
    if (o == NULL) return;
    o->bLocal = bLocal;
    Put(o->addr, sizeof(o->addr), ip);
    Put(o->user, sizeof(o->user), user);
    Put(o->pwd, sizeof(o->pwd), pwd);
    o->port = port;
    o->cam = cam;
}

/* log-on against the server file: 0, 11 (not this machine or not its control port), 101 (user), 102 (password),
 * 105 (camera) */
static int OpenConnection(int h, int kind)
{
    OBJ *o;
    int ret;
    pthread_mutex_lock(&g_lock);
    LoadServer();
    o = Get(h, kind);
    if (o == NULL) ret = -1;
    else if (!o->bLocal && !IsLocalAddress(o->addr)) ret = 11;
    else if (o->port != S.ctrlPort) ret = 11;
    else if ((o->pUser = FindUser(o->user)) == NULL) ret = 101;
    else if (strcmp(o->pUser->pwd, o->pwd) != 0) ret = 102;
    else if (kind != K_VSC && (o->cam < 0 || o->cam >= S.nCams)) ret = 105;
    else if (kind != K_VSC && o->cam < 32 && !(o->pUser->cams & (1u << o->cam))) ret = 105;
    else { ret = 0; o->bOpen = 1; }
    if (ret == 0 && kind != K_VSC) StartThread();
    if (ret == 0 && kind == K_VPV)
    {
        if (o->playTime == 0) o->playTime = S.nEv ? S.ev[0].utc : EPOCH_TICKS;
        o->bFrameDue = 1;
    }
    pthread_mutex_unlock(&g_lock);
    return ret;
}

static void CloseConnection(int h, int kind)
{
    OBJ *o;
    pthread_mutex_lock(&g_lock);
    o = WaitCallback(h, kind);
    if (o)
    {
        ReleaseCfgAccess(o, h);
        o->bOpen = 0;
        o->nPlaySpeed = 0;
    }
    pthread_mutex_unlock(&g_lock);
}

static BOOL8 IsOpen(int h, int kind) LOCKED(BOOL8, Get(h, kind) && Get(h, kind)->bOpen)

static OBJ *OpenObj(int h, int kind) { OBJ *o = Get(h, kind); return (o && o->bOpen) ? o : NULL; }

/* ================================================================ VSC: system connection */

API int VSCCreate(void) { return NewObj(K_VSC); }
API int VSCDelete(int h) { return (BOOL8)DeleteObj(h, K_VSC); }
API void VSCSetNotifyCallback(int h, void *pfnNotify, void *pContext)
{
    OBJ *o;
    pthread_mutex_lock(&g_lock);
    if ((o = Get(h, K_VSC)) != NULL) { o->pfnNotify = pfnNotify; o->pCtx = pContext; }
    pthread_mutex_unlock(&g_lock);
}
API void VSCSetConnectionInfo(int h, BOOL8 ts, const char *ip, int port, const char *user, const char *pwd,
                              BOOL8 sysPermissions, BOOL8 includeTaskbar)
{
    pthread_mutex_lock(&g_lock);
    SetConnection(Get(h, K_VSC), ts != 0, ip, port, 0, user, pwd);
    pthread_mutex_unlock(&g_lock);
}
API void VSCGetConnectionInfo(int h, BOOL8 *ts, char *ip, int ipLen, int *port, char *user, int userLen, char *pwd,
                              int pwdLen)
{
    OBJ *o;
    pthread_mutex_lock(&g_lock);
    if ((o = Get(h, K_VSC)) != NULL)
    {
        if (ts) *ts = (BOOL8)o->bLocal;
        Put(ip, ipLen, o->addr);
        if (port) *port = o->port;
        Put(user, userLen, o->user);
        Put(pwd, pwdLen, o->pwd);
    }
    pthread_mutex_unlock(&g_lock);
}
API int VSCOpen(int h) { return OpenConnection(h, K_VSC); }
API void VSCClose(int h) { CloseConnection(h, K_VSC); }
API int VSCbIsConnected(int h) { return IsOpen(h, K_VSC); }

API int VSCRequestServerInfo(int h, char *pInfo)
{
    OBJ *o;
    int ret = -1;
    pthread_mutex_lock(&g_lock);
    if ((o = OpenObj(h, K_VSC)) != NULL && pInfo)
    {
        memset(pInfo, 0, 256);
        Put(pInfo, 32, S.version);
        Put(pInfo + 32, 224, S.name);
        ret = 0;
    }
    pthread_mutex_unlock(&g_lock);
    return ret;
}
API int VSCRequestServerDetails(int h, char *buf, int len)
    LOCKED(int, OpenObj(h, K_VSC) ? (snprintf(buf, len, "%s %s, %d cameras", S.name, S.version, S.nCams), 0) : -1)

API int VSCGetCameraCount(int h) LOCKED(int, OpenObj(h, K_VSC) ? S.nCams : 0)
API int VSCGetLastEnabledCamera(int h) LOCKED(int, OpenObj(h, K_VSC) ? S.nCams - 1 : -1)
API int VSCGetCameraType(int h, int cam) LOCKED(int, OpenObj(h, K_VSC) && cam >= 0 && cam < S.nCams ? CamType(&S.cams[cam]) : 0)
API int VSCGetCamera(int h, int cam, char *name, int len, BOOL8 *pEnabled, BOOL8 *pAbsolute, int *pType, BOOL8 *pPresets)
{
    BOOL8 ok = 0;
    pthread_mutex_lock(&g_lock);
    if (OpenObj(h, K_VSC) && cam >= 0 && cam < S.nCams)
    {
        Put(name, len, S.cams[cam].name);
        if (pEnabled) *pEnabled = 1;
        if (pAbsolute) *pAbsolute = (BOOL8)S.cams[cam].bPtz;
        if (pType) *pType = CamType(&S.cams[cam]);
        if (pPresets) *pPresets = S.cams[cam].nPresets > 0;
        ok = 1;
    }
    pthread_mutex_unlock(&g_lock);
    return ok;
}
API int VSCGetPresetCount(int h, int cam) LOCKED(int, OpenObj(h, K_VSC) && cam >= 0 && cam < S.nCams ? S.cams[cam].nPresets : 0)
API int VSCGetPreset(int h, int cam, int n, char *name, int len)
    LOCKED(BOOL8, OpenObj(h, K_VSC) && cam >= 0 && cam < S.nCams && n >= 0 && n < S.cams[cam].nPresets
                      ? (Put(name, len, S.cams[cam].presets[n]), 1) : 0)
API unsigned VSCGetGlobalPermissions(int h) LOCKED(unsigned, OpenObj(h, K_VSC) ? OpenObj(h, K_VSC)->pUser->global : 0)
API unsigned VSCGetCameraPermissions(int h, int cam)
    LOCKED(unsigned, OpenObj(h, K_VSC) && cam >= 0 && cam < 32 ? ((OpenObj(h, K_VSC)->pUser->cams >> cam) & 1 ? OpenObj(h, K_VSC)->pUser->camRights : 0) : 0)

API int VSCGetAlarmInputCount(int h) LOCKED(int, OpenObj(h, K_VSC) ? S.nIn : 0)
API int VSCGetAlarmOutputCount(int h) LOCKED(int, OpenObj(h, K_VSC) ? S.nOut : 0)
API int VSCGetAlarmInputName(int h, int n, char *name, int len)
    LOCKED(BOOL8, OpenObj(h, K_VSC) && n >= 0 && n < S.nIn ? (Put(name, len, S.in[n].name), 1) : 0)
API int VSCGetAlarmOutputName(int h, int n, char *name, int len)
    LOCKED(BOOL8, OpenObj(h, K_VSC) && n >= 0 && n < S.nOut ? (Put(name, len, S.out[n].name), 1) : 0)
API int VSCGetAlarmOutputType(int h, int n) LOCKED(int, OpenObj(h, K_VSC) && n >= 0 && n < S.nOut ? S.out[n].type : 0)
API int VSCGetAlarmPinStates(int h, unsigned *pOutputs, unsigned *pOutputsHigh, unsigned *pInputs, unsigned *pInputsHigh)
{
    int ok = 0;
    pthread_mutex_lock(&g_lock);
    if (OpenObj(h, K_VSC))
    {
        if (pOutputs) *pOutputs = S.outStates;
        if (pOutputsHigh) *pOutputsHigh = 0;
        if (pInputs) *pInputs = S.inStates;
        if (pInputsHigh) *pInputsHigh = 0;
        ok = 1;
    }
    pthread_mutex_unlock(&g_lock);
    return ok;
}
/* sets alarm pin nPin of type nType (0 output, else input) on or off; every open connection's notify callback
 * hears of it (type 23, sub type = pin) */
API int VSCSetAlarmPinState(int h, int nPin, int nType, BOOL8 bState)
{
    int i, ret = -1, handles[MAX_OBJ], n = 0;
    pthread_mutex_lock(&g_lock);
    if (OpenObj(h, K_VSC) && nPin >= 0 && nPin < 32 && nPin < (nType ? S.nIn : S.nOut))
    {
        unsigned *p = nType ? &S.inStates : &S.outStates;
        *p = bState ? (*p | (1u << nPin)) : (*p & ~(1u << nPin));
        ret = 0;
        for (i = 0; i < MAX_OBJ; i++) if (g_aObj[i] && g_aObj[i]->kind == K_VSC && g_aObj[i]->bOpen) handles[n++] = i + 1;
    }
    pthread_mutex_unlock(&g_lock);
    for (i = 0; i < n; i++) Notify(handles[i], 23, (unsigned)nPin);
    return ret;
}

/* (lock held) the server file's event lines as they are now: an event line added to the file while clients are
 * connected is handed to each of them as a new notification (lines are taken as appended) */
static void ReloadEvents(void)
{
    char line[1024];
    FILE *f = fopen(S.path, "r");
    if (f == NULL) return;
    S.nEv = 0;
    while (fgets(line, sizeof(line), f))
    {
        char *p = line;
        line[strcspn(line, "\r\n")] = 0;
        if (!strcmp(NextField(&p), "event") && S.nEv < 256) ReadEvent(p);
    }
    fclose(f);
}

/* hands out the server file's recorded events once each, oldest first; layout as the notification client reads it:
 * +0 FILETIME (UTC), +8 int64 event bit mask, +16 sub event, +20 camera, +24 second camera (-1 unless the event line has an 8th field), +28 duration (s),
 * +32 pre-buffer (s) */
API int VSCGetLastNotification(int h, char *p)
{
    OBJ *o;
    BOOL8 ok = 0;
    pthread_mutex_lock(&g_lock);
    ReloadEvents();
    if ((o = OpenObj(h, K_VSC)) != NULL && p && o->nNextEvent < S.nEv)
    {
        EVENT *e = &S.ev[o->nNextEvent++];
        long long mask = 1LL << (e->evt & 63);
        memset(p, 0, 40);
        memcpy(p, &e->utc, 8);
        memcpy(p + 8, &mask, 8);
        *(int *)(p + 16) = e->sub;
        *(int *)(p + 20) = e->cam;
        *(int *)(p + 24) = e->cam2;
        *(int *)(p + 28) = e->duration;
        *(int *)(p + 32) = 5;
        ok = 1;
    }
    pthread_mutex_unlock(&g_lock);
    return ok;
}

API unsigned VSCGetServerBandwidth(int h) LOCKED(unsigned, OpenObj(h, K_VSC) ? 1000u * (unsigned)S.nCams : 0)
API int VSCEnableBandwidthTransmission(int h, BOOL8 b) LOCKED(BOOL8, OpenObj(h, K_VSC) != NULL)
API int VSCGetCameraBandwidth(int h, int cam, char *p)
    LOCKED(BOOL8, OpenObj(h, K_VSC) && p && cam >= 0 && cam < S.nCams ? (memset(p, 0, 64), *(int *)p = 1000, 1) : 0)

/* (lock held) access for h unless another connection holds it (106) */
static int RequestCfgAccess(int h)
{
    int holder = CfgHolder();
    return holder != 0 && holder != h ? 106 : GrantCfgAccess(h);
}

/* configuration access: one holder (see CfgHolder); forcing takes it over, and the former holder hears of it */
API int VSCRequestCfgAccess(int h, BOOL8 bWizard) LOCKED(int, !OpenObj(h, K_VSC) ? -1 : RequestCfgAccess(h))
API int VSCRequestCfgAccessForce(int h, BOOL8 bWizard) LOCKED(int, !OpenObj(h, K_VSC) ? -1 : GrantCfgAccess(h))
API int VSCReleaseCfgAccess(int h) LOCKED(int, !OpenObj(h, K_VSC) ? -1 : (ReleaseCfgAccess(OpenObj(h, K_VSC), h), 0))

static int CopyFile(const char *from, const char *to)
{
    FILE *in = from[0] ? fopen(from, "rb") : NULL, *out = fopen(to, "wb");
    char buf[4096];
    size_t n;
    if (out == NULL) { if (in) fclose(in); return 0; }
    while (in && (n = fread(buf, 1, sizeof(buf), in)) > 0) fwrite(buf, 1, n, out);
    if (in) fclose(in);
    fclose(out);
    return 1;
}

/* the server's configuration file is copied to a file of this connection (VSCGetCfgFile names it) */
API int VSCRequestCfgFull(int h)
{
    OBJ *o;
    int ret = -1;
    pthread_mutex_lock(&g_lock);
    if ((o = OpenObj(h, K_VSC)) != NULL)
    {
        if (CfgHolder() != h) ret = 106;
        else
        {
            snprintf(o->cfgFile, sizeof(o->cfgFile), "/tmp/stubcfg-%d-%d.cfg", (int)getpid(), h);
            ret = CopyFile(S.cfgStore, o->cfgFile) ? 0 : -1;
        }
    }
    pthread_mutex_unlock(&g_lock);
    return ret;
}
API int VSCGetCfgFile(int h, char *name, int len)
    LOCKED(BOOL8, OpenObj(h, K_VSC) && OpenObj(h, K_VSC)->cfgFile[0] ? (Put(name, len, OpenObj(h, K_VSC)->cfgFile), 1) : 0)
/* stores the given file as the server's configuration (the file beside the server file, read by the next process) */
API int VSCRequestCfgFullSave(int h, const char *file, int nControlPort, int nStreamPort)
{
    int ret = -1;
    pthread_mutex_lock(&g_lock);
    if (OpenObj(h, K_VSC))
    {
        if (CfgHolder() != h) ret = 106;
        else if (CopyFile(file ? file : "", S.cfgStore))
        {
            if (nControlPort) S.ctrlPort = nControlPort;
            if (nStreamPort) S.streamPort = nStreamPort;
            ret = 0;
        }
    }
    pthread_mutex_unlock(&g_lock);
    return ret;
}
API int VSCGetCfgPorts(int h, int *pCtrl, int *pStream)
    LOCKED(BOOL8, OpenObj(h, K_VSC) ? ((pCtrl ? *pCtrl = S.ctrlPort : 0), (pStream ? *pStream = S.streamPort : 0), 1) : 0)

/* the configuration lists of the server: one video source, protocol, brand and calibration each */
API int VSCGetCfgVideoSourceCount(int h) LOCKED(int, OpenObj(h, K_VSC) ? 1 : 0)
API int VSCGetCfgVideoSource(int h, int n, char *name, int len) LOCKED(BOOL8, OpenObj(h, K_VSC) && n == 0 ? (Put(name, len, "Analog"), 1) : 0)
API int VSCGetCfgProtocolCount(int h) LOCKED(int, OpenObj(h, K_VSC) ? 1 : 0)
API int VSCGetCfgProtocol(int h, int n, char *name, int len, BOOL8 *pPtz)
    LOCKED(BOOL8, OpenObj(h, K_VSC) && n == 0 ? (Put(name, len, "Pelco-D"), (pPtz ? *pPtz = 1 : 0), 1) : 0)
API int VSCGetCfgBrandCount(int h) LOCKED(int, OpenObj(h, K_VSC) ? 1 : 0)
API int VSCGetCfgBrand(int h, int n, char *name, int len, BOOL8 *pFlag)
    LOCKED(BOOL8, OpenObj(h, K_VSC) && n == 0 ? (Put(name, len, "Generic"), (pFlag ? *pFlag = 0 : 0), 1) : 0)
API int VSCGetCfgCalibrationCount(int h) LOCKED(int, OpenObj(h, K_VSC) ? 1 : 0)
API int VSCGetCfgCalibration(int h, int n, char *name, int len, int *p1, short *p2, int *p3, int *p4, int *p5)
{
    BOOL8 ok = 0;
    pthread_mutex_lock(&g_lock);
    if (OpenObj(h, K_VSC) && n == 0)
    {
        Put(name, len, "Default");
        if (p1) *p1 = 0;
        if (p2) *p2 = 0;
        if (p3) *p3 = 0;
        if (p4) *p4 = 0;
        if (p5) *p5 = 0;
        ok = 1;
    }
    pthread_mutex_unlock(&g_lock);
    return ok;
}
API int VSCRequestSupportedRecordRes(int h, int cam, char *p)
    LOCKED(int, OpenObj(h, K_VSC) && p ? (memset(p, 0, 256), *(int *)p = 1, *(int *)(p + 4) = FRAME_W, *(int *)(p + 8) = FRAME_H, 0) : -1)

/* changes of the server's devices are accepted */
API int VSCChangePtzSettings(int h, int a1, BOOL8 a2, int a3, int a4, int a5, int a6, int a7, int a8, int a9, int a10,
                             int a11, int a12, int a13, char *a14, int a15, char *a16, char *a17, int a18, int a19,
                             int a20, int a21) LOCKED(int, OpenObj(h, K_VSC) ? 0 : -1)
API int VSCChangeVideoSource(int h, int a1, int a2, int a3, char *a4, short a5, char *a6, char *a7, int a8, int a9,
                             int a10, int a11, int a12) LOCKED(int, OpenObj(h, K_VSC) ? 0 : -1)
API int VSCVideoAdjust(int h, int cam, BOOL8 b1, int v1, BOOL8 b2, int v2, BOOL8 b3, int v3) LOCKED(int, OpenObj(h, K_VSC) ? 0 : -1)
API int VSCPtzPresetStore(int h, int cam, int preset) LOCKED(int, OpenObj(h, K_VSC) ? 0 : -1)
API int VSCPtzPresetTest(int h, int cam, int preset, float pan, float tilt, float zoom) LOCKED(int, OpenObj(h, K_VSC) ? 0 : -1)
API int VSCPtzTourTestStart(int h, int cam, BOOL8 bSteps, int nCount, int *pPresets) LOCKED(int, OpenObj(h, K_VSC) ? 0 : -1)
API int VSCPtzTourTestStop(int h, int cam) LOCKED(int, OpenObj(h, K_VSC) ? 0 : -1)
API int VSCTestWatchdog(int h) LOCKED(int, OpenObj(h, K_VSC) ? 0 : -1)
API int VSCTestMotionDetector(int h, int cam, BOOL8 b, unsigned char *p1, unsigned char *p2) LOCKED(int, OpenObj(h, K_VSC) ? 0 : -1)

/* licence: no certificate, no licence information, every activation or removal refused */
API int VSCRequestFirstCertificate(int h, char *buf, int len, int *p) { Put(buf, len, ""); return -1; }
API int VSCRequestNextCertificate(int h, char *buf, int len, int *p) { Put(buf, len, ""); return -1; }
API int VSCRequestLicenseInfo(int h, char *pLicense, char *pReg)
{
    if (pLicense) memset(pLicense, 0, 1024);
    if (pReg) memset(pReg, 0, 1024);
    return -1;
}
API int VSCGetCfgLicenseInfo(int h, char *pLicense) { if (pLicense) memset(pLicense, 0, 1024); return 0; }
API int VSCRequestLicenseUpdate(int h, int n, char *a, char *b, int m) { return -1; }
API int VSCRequestActivateOnline(int h, char *a1, BOOL8 b, char *a3, char *a4, char *a5, char *a6, char *a7, char *a8,
                                 char *a9, char *a10, char *a11, char *a12, char *a13) { return -1; }
API int VSCRequestActivateByPhone(int h, char *a, char *b, char *c) { return -1; }
API int VSCRequestRemoveOnline(int h, char *a) { return -1; }
API int VSCRequestRemoveByPhone(int h, char *a, char *b, char *c, char *d, int e) { return -1; }

/* ================================================================ VLV: live viewer */

API int VLVCreate(void) { return NewObj(K_VLV); }
API int VLVDelete(int h) { return (BOOL8)DeleteObj(h, K_VLV); }
/* registers the frame callback (ctx, RGB24 buffer, width, height, bool black, objects, object count) and the
 * notification callback (ctx, type, sub type) */
static void SetLiveCallbacks(int h, void *pfnVideo, void *pfnNotify, void *pContext, int nPos, int bWithPos)
{
    OBJ *o;
    pthread_mutex_lock(&g_lock);
    if ((o = Get(h, K_VLV)) != NULL)
    {
        o->pfnVideo = pfnVideo; o->pfnNotify = pfnNotify; o->pCtx = pContext;
        o->nPos = nPos; o->bWithPos = bWithPos;
    }
    pthread_mutex_unlock(&g_lock);
}
API void VLVSetCallbacks(int h, void *pfnVideo, void *pfnNotify, void *pContext)
{
    SetLiveCallbacks(h, pfnVideo, pfnNotify, pContext, 0, 0);
}
/* the same with nPos handed to the frame callback after the context:
 * (ctx, nPos, RGB24 buffer, width, height, bool black, objects, object count) */
API void VLVSetCallbacksPos(int h, void *pfnVideo, void *pfnNotify, void *pContext, int nPos)
{
    SetLiveCallbacks(h, pfnVideo, pfnNotify, pContext, nPos, 1);
}
API void VLVSetConnectionInfo(int h, BOOL8 ts, const char *ip, int port, int cam, const char *user, const char *pwd)
{
    pthread_mutex_lock(&g_lock);
    SetConnection(Get(h, K_VLV), ts != 0, ip, port, cam, user, pwd);
    pthread_mutex_unlock(&g_lock);
}
API int VLVOpen(int h) { return OpenConnection(h, K_VLV); }
API void VLVClose(int h) { CloseConnection(h, K_VLV); }
API void VLVPrepareClose(int h) { }
API void VLVAbortOpen(int h) { CloseConnection(h, K_VLV); }
API int VLVbIsConnected(int h) { return IsOpen(h, K_VLV); }

static CAMERA *LiveCam(int h)
{
    OBJ *o = OpenObj(h, K_VLV);
    return o ? &S.cams[o->cam] : NULL;
}
API int VLVGetCameraType(int h) LOCKED(int, CamType(LiveCam(h)))
API int VLVGetCameraName(int h, char *name, int len) LOCKED(BOOL8, LiveCam(h) ? (Put(name, len, LiveCam(h)->name), 1) : 0)
API int VLVGetCameraAbsoluteMode(int h) LOCKED(BOOL8, LiveCam(h) ? (BOOL8)LiveCam(h)->bPtz : 0)
API int VLVGetCameraUnidirectional(int h) LOCKED(BOOL8, 0)
API int VLVbUseCameraPresets(int h) LOCKED(BOOL8, LiveCam(h) ? LiveCam(h)->nPresets > 0 : 0)
API int VLVGetPresetCount(int h) LOCKED(int, LiveCam(h) ? LiveCam(h)->nPresets : 0)
API int VLVGetPresetName(int h, int n, char *name, int len)
    LOCKED(BOOL8, LiveCam(h) && n >= 0 && n < LiveCam(h)->nPresets ? (Put(name, len, LiveCam(h)->presets[n]), 1) : 0)
/* status: two 16-bit words (4 bytes, as the main client copies them): the camera's status of the server file
 * (numbered as the main client numbers connection states), 0 */
API int VLVGetCameraStatus(int h, unsigned short *p) LOCKED(int, LiveCam(h) && p ? (p[0] = (unsigned short)LiveCam(h)->status, p[1] = 0, 1) : 0)
API int VLVGetManualMode(int h) LOCKED(BOOL8, OpenObj(h, K_VLV) ? (BOOL8)OpenObj(h, K_VLV)->bManual : 0)
/* PTZ set-up of a PTZ camera: protocol 0 and calibration 0 of the server's lists (VSCGetCfgProtocol/Calibration) */
API int VLVGetPtzInfo(int h, int *pProtocol, char *protocolName, int protocolLen, int *pCalibration, char *calibrationName,
                      int calibrationLen, int *pCalibrationFlags, short *pTiltCorrection)
{
    int ok = 0;
    pthread_mutex_lock(&g_lock);
    if (LiveCam(h) && LiveCam(h)->bPtz)
    {
        if (pProtocol) *pProtocol = 0;
        Put(protocolName, protocolLen, "Pelco-D");
        if (pCalibration) *pCalibration = 0;
        Put(calibrationName, calibrationLen, "Default");
        if (pCalibrationFlags) *pCalibrationFlags = 0;
        if (pTiltCorrection) *pTiltCorrection = 0;
        ok = 1;
    }
    pthread_mutex_unlock(&g_lock);
    return ok;
}
API int VLVGetPtzPosition(int h, float *pan, float *tilt, float *zoom, BOOL8 cached)
{
    OBJ *o;
    BOOL8 ok = 0;
    pthread_mutex_lock(&g_lock);
    if ((o = OpenObj(h, K_VLV)) != NULL && S.cams[o->cam].bPtz)
    {
        if (pan) *pan = o->pan;
        if (tilt) *tilt = o->tilt;
        if (zoom) *zoom = o->zoom;
        ok = 1;
    }
    pthread_mutex_unlock(&g_lock);
    return ok;
}
/* positions and degrees are the same numbers here */
API int VLVGetPtzPositionEx(int h, float *pan, float *tilt, float *zoom, float *panDegrees, float *tiltDegrees, BOOL8 cached)
{
    float p = 0, t = 0, z = 0;
    int ok = VLVGetPtzPosition(h, &p, &t, &z, cached);
    if (ok && pan) *pan = p;
    if (ok && tilt) *tilt = t;
    if (ok && zoom) *zoom = z;
    if (ok && panDegrees) *panDegrees = p;
    if (ok && tiltDegrees) *tiltDegrees = t;
    return ok;
}

/* moves the PTZ state of a PTZ camera (pan 0..360 degrees, tilt -90..90, zoom 0..100 as the PTZ panel gives them)
 * and tells the viewer (notification 21, position changed) */
static void MovePtz(int h, float pan, float tilt, float zoom, int bAbsolute)
{
    OBJ *o;
    int moved = 0;
    pthread_mutex_lock(&g_lock);
    if ((o = OpenObj(h, K_VLV)) != NULL && S.cams[o->cam].bPtz)
    {
        if (bAbsolute) { o->pan = pan; o->tilt = tilt; o->zoom = zoom; }
        else { o->pan += pan; o->tilt += tilt; o->zoom += zoom; }
        while (o->pan >= 360.0f) o->pan -= 360.0f;
        while (o->pan < 0.0f) o->pan += 360.0f;
        if (o->tilt < -90.0f) o->tilt = -90.0f;
        if (o->tilt > 90.0f) o->tilt = 90.0f;
        if (o->zoom < 0.0f) o->zoom = 0.0f;
        if (o->zoom > 100.0f) o->zoom = 100.0f;
        moved = 1;
    }
    pthread_mutex_unlock(&g_lock);
    if (moved) Notify(h, 21, 0);
}
API void VLVPtzAbsoluteMove(int h, float pan, float tilt, float zoom, BOOL8 bPan, BOOL8 bTilt, BOOL8 bZoom)
{
    OBJ *o;
    float p = pan, t = tilt, z = zoom;
    pthread_mutex_lock(&g_lock);
    if ((o = OpenObj(h, K_VLV)) != NULL) { if (!bPan) p = o->pan; if (!bTilt) t = o->tilt; if (!bZoom) z = o->zoom; }
    pthread_mutex_unlock(&g_lock);
    MovePtz(h, p, t, z, 1);
}
API void VLVPtzAbsoluteMoveWorldCoord(int h, int n, float pan, float tilt, float zoom, BOOL8 b1, BOOL8 b2, BOOL8 b3)
{
    VLVPtzAbsoluteMove(h, pan, tilt, zoom, b1, b2, b3);
}
/* a rectangle (x1, y1)-(x2, y2) drawn on an image of nImageWidth x nImageHeight (track type 5): centre the view on
 * it and zoom in by its size (a rectangle of a pixel or less only centres); track type 10 is the mouse wheel (x1 its
 * delta) */
API void VLVPtzWindowMove(int h, int nTrackType, int x1, int y1, int x2, int y2, int nImageWidth, int nImageHeight)
{
    int w = x2 > x1 ? x2 - x1 : x1 - x2;
    float dz = w > 1 ? (float)nImageWidth / w : 1.0f;
    static int s_nDrag[4096][4];   /* mouse drag (7 press at x1,y1 in an image w x h, 8 moved to x1,y1, 9 released) */
    if (nTrackType == 10) { MovePtz(h, 0.0f, 0.0f, x1 > 0 ? 5.0f : -5.0f, 0); return; }   /* mouse wheel: zoom step */
    if (nTrackType == 7 && h > 0 && h < 4096) { s_nDrag[h][0] = x1; s_nDrag[h][1] = y1; s_nDrag[h][2] = nImageWidth; s_nDrag[h][3] = nImageHeight; return; }
    if (nTrackType == 8 && h > 0 && h < 4096 && s_nDrag[h][2] > 0 && s_nDrag[h][3] > 0)
    { MovePtz(h, (x1 - s_nDrag[h][0]) * 60.0f / s_nDrag[h][2], -(y1 - s_nDrag[h][1]) * 45.0f / s_nDrag[h][3], 0.0f, 0); s_nDrag[h][0] = x1; s_nDrag[h][1] = y1; return; }
    if (nTrackType == 9 || nTrackType == 8) { if (h > 0 && h < 4096) s_nDrag[h][2] = 0; return; }
    if (nImageWidth <= 0 || nImageHeight <= 0) return;
    MovePtz(h, ((x1 + x2) / 2.0f / nImageWidth - 0.5f) * 60.0f, -((y1 + y2) / 2.0f / nImageHeight - 0.5f) * 45.0f,
            (dz - 1.0f) * 10.0f, 0);
}
API void VLVPtzFixedWindowMove(int h, int a1, int a2, int a3, float f4, float f5, float f6, float f7, float f8, float f9,
                               float f10, float f11, float f12, float f13, float f14, float f15, float f16, float f17,
                               float f18, int a19, int a20) { MovePtz(h, 0, 0, 0, 0); }
API void VLVCallPreset(int h, int n) { MovePtz(h, (float)(n * 45 % 360), 0.0f, 0.0f, 1); }
/* direction as the PTZ rosace numbers its zones: 0 up, 1 up-right, 2 right, 3 down-right, 4 down, 5 down-left,
 * 6 left, 7 up-left, 8 zoom in, 9 zoom out; one step of 5 degrees (or 5 zoom steps of 0..100) per call */
API void VLVManualPtzStart(int h, unsigned char dir)
{
    static const signed char aPan[10] = { 0, 1, 1, 1, 0, -1, -1, -1, 0, 0 }, aTilt[10] = { 1, 1, 0, -1, -1, -1, 0, 1, 0, 0 };
    if (dir > 9) return;
    MovePtz(h, aPan[dir] * 5.0f, aTilt[dir] * 5.0f, dir == 8 ? 5.0f : dir == 9 ? -5.0f : 0.0f, 0);
}
API void VLVManualPtzStop(int h) { }
API void VLVJoystickPtzMove(int h, int x, int y, int z) { MovePtz(h, x / 100.0f, y / 100.0f, z / 100.0f, 0); }
API void VLVJoystickPtzStop(int h) { }
API void VLVCameraLens(int h, int cmd) { }
API void VLVOsdMenu(int h, int cmd) { }
API void VLVSelectPreferedResolution(int h, int n) { }
API void VLVSetGeneralWizardMode(int h, BOOL8 b) { }
/* manual mode of the camera (notification 24) */
API void VLVSetManualMode(int h, BOOL8 b)
{
    OBJ *o;
    pthread_mutex_lock(&g_lock);
    if ((o = OpenObj(h, K_VLV)) != NULL) o->bManual = b != 0;
    pthread_mutex_unlock(&g_lock);
    if (o) Notify(h, 24, b != 0);
}

/* ================================================================ VPV: playback viewer */

API int VPVCreate(void) { return NewObj(K_VPV); }
API int VPVDelete(int h) { return (BOOL8)DeleteObj(h, K_VPV); }
/* registers the frame callback (ctx, nPos, RGB24 buffer, width, height, frame flags, export status (1 running,
 * 2 done, 3 empty selection), int64 export file size, int64 frame time (FILETIME UTC), objects, object count), the
 * notification callback (ctx, type, sub type) and the position handed back as nPos */
API void VPVSetCallbacks(int h, void *pfnVideo, void *pfnNotify, void *pContext, int nPos)
{
    OBJ *o;
    pthread_mutex_lock(&g_lock);
    if ((o = Get(h, K_VPV)) != NULL) { o->pfnVideo = pfnVideo; o->pfnNotify = pfnNotify; o->pCtx = pContext; o->nPos = nPos; }
    pthread_mutex_unlock(&g_lock);
}
API void VPVSetConnectionInfo(int h, BOOL8 ts, const char *ip, int port, int cam, const char *user, const char *pwd)
{
    pthread_mutex_lock(&g_lock);
    SetConnection(Get(h, K_VPV), ts != 0, ip, port, cam, user, pwd);
    pthread_mutex_unlock(&g_lock);
}
API int VPVOpen(int h) { return OpenConnection(h, K_VPV); }
API void VPVClose(int h) { CloseConnection(h, K_VPV); }
API int VPVbIsConnected(int h) { return IsOpen(h, K_VPV); }
API int VPVGetCameraType(int h) LOCKED(int, OpenObj(h, K_VPV) ? CamType(&S.cams[OpenObj(h, K_VPV)->cam]) : 0)
API void VPVGetCameraName(int h, char *name, int len)
{
    pthread_mutex_lock(&g_lock);
    Put(name, len, OpenObj(h, K_VPV) ? S.cams[OpenObj(h, K_VPV)->cam].name : "");
    pthread_mutex_unlock(&g_lock);
}
API int VPVGetServerInfo(int h, char *p)
    LOCKED(BOOL8, OpenObj(h, K_VPV) && p ? (memset(p, 0, 256), Put(p, 32, S.version), Put(p + 32, 224, S.name), 1) : 0)
API void VPVPlaybackAbsolute(int h, long long t)
{
    pthread_mutex_lock(&g_lock);
    if (OpenObj(h, K_VPV)) { OpenObj(h, K_VPV)->playTime = t; OpenObj(h, K_VPV)->bFrameDue = 1; }
    pthread_mutex_unlock(&g_lock);
}
/* navigation as the playback form sends it: 1 play, 2 pause, 3 forward at nSpeed, 4 backward at nSpeed,
 * 5 next (+30 s), 6 previous (-30 s) */
API void VPVPlaybackNavigate(int h, int cmd, int speed)
{
    OBJ *o;
    pthread_mutex_lock(&g_lock);
    if ((o = OpenObj(h, K_VPV)) != NULL)
    {
        if (cmd == 1) o->nPlaySpeed = 1;
        else if (cmd == 2) o->nPlaySpeed = 0;
        else if (cmd == 3) o->nPlaySpeed = speed;
        else if (cmd == 4) o->nPlaySpeed = -speed;
        else if (cmd == 5) { o->playTime += 300000000LL; o->bFrameDue = 1; }
        else if (cmd == 6) { o->playTime -= 300000000LL; o->bFrameDue = 1; }
    }
    pthread_mutex_unlock(&g_lock);
}
API void VPVSyncStart(int h, long long t)
{
    pthread_mutex_lock(&g_lock);
    if (OpenObj(h, K_VPV)) { OpenObj(h, K_VPV)->playTime = t; OpenObj(h, K_VPV)->nPlaySpeed = 1; }
    pthread_mutex_unlock(&g_lock);
}
API void VPVSyncStop(int h)
{
    pthread_mutex_lock(&g_lock);
    if (OpenObj(h, K_VPV)) OpenObj(h, K_VPV)->nPlaySpeed = 0;
    pthread_mutex_unlock(&g_lock);
}
API void VPVSetSyncTime(int h, long long t) { VPVPlaybackAbsolute(h, t); }
/* export of [start, stop] (FILETIME UTC) into a file: run by the delivery thread, reported through the frame callback */
API void VPVExportStart(int h, long long start, long long stop, const char *file, BOOL8 b1, BOOL8 b2, int n1, int n2)
{
    OBJ *o;
    pthread_mutex_lock(&g_lock);
    if ((o = OpenObj(h, K_VPV)) != NULL && file)
    {
        Put(o->exportFile, sizeof(o->exportFile), file);
        o->exportStart = o->exportPos = start;
        o->exportStop = stop;
        o->nExportQuality = n1; o->nExportResolution = n2;
        o->exportSize = 0;
        o->nExportState = 1;
        StartThread();
    }
    pthread_mutex_unlock(&g_lock);
}
API void VPVExportStop(int h)
{
    pthread_mutex_lock(&g_lock);
    if (OpenObj(h, K_VPV)) OpenObj(h, K_VPV)->nExportState = 0;
    pthread_mutex_unlock(&g_lock);
}

/* the event log of the UTC day holding `t`, as a "VSTLOGFILE 004" file: "HH:MM:SS +0000 Cnn ALARM  EVTnn SUBnn text";
 * the log numbers an event one above its bit of the event mask (bit 1 signal lost is EVT02, bit 6 motion EVT07) */
static int WriteLogFile(OBJ *o, long long t)
{
    long long day = (t - EPOCH_TICKS) / 10000000LL / 86400, i;
    FILE *f;
    snprintf(o->logFile, sizeof(o->logFile), "/tmp/stublog-%d-%lld.log", (int)getpid(), day);
    f = fopen(o->logFile, "w");
    if (f == NULL) return -1;
    fprintf(f, "VSTLOGFILE 004\n");
    for (i = 0; i < S.nEv; i++)
    {
        long long secs = (S.ev[i].utc - EPOCH_TICKS) / 10000000LL;
        if (secs / 86400 != day) continue;
        fprintf(f, "%02lld:%02lld:%02lld +0000 C%02d ALARM  EVT%02d SUB%02d %s\n", secs % 86400 / 3600, secs % 3600 / 60,
                secs % 60, S.ev[i].cam + 1, (S.ev[i].evt + 1) % 100, S.ev[i].sub % 100, S.ev[i].text);
    }
    fclose(f);
    return 0;
}
API int VPVRequestLogFile(int h, long long t, char *file, int len, BOOL8 b)
{
    OBJ *o;
    int ret = -1;
    pthread_mutex_lock(&g_lock);
    if ((o = OpenObj(h, K_VPV)) != NULL && (ret = WriteLogFile(o, t)) == 0) Put(file, len, o->logFile);
    pthread_mutex_unlock(&g_lock);
    return ret;
}
API int VPVRequestLogFileBegin(int h, long long t, int *pProgress)
{
    OBJ *o;
    int ret = -1;
    pthread_mutex_lock(&g_lock);
    if ((o = OpenObj(h, K_VPV)) != NULL && (ret = WriteLogFile(o, t)) == 0 && pProgress) *pProgress = 0;
    if (o) clock_gettime(CLOCK_MONOTONIC, &o->logBegin);
    pthread_mutex_unlock(&g_lock);
    return ret;
}
static int LogProgress(OBJ *o)
{
    struct timespec now;
    long long ms;
    clock_gettime(CLOCK_MONOTONIC, &now);
    ms = (now.tv_sec - o->logBegin.tv_sec) * 1000LL + (now.tv_nsec - o->logBegin.tv_nsec) / 1000000;
    return ms >= 1000 ? 100 : (int)(ms / 10);
}
API int VPVRequestLogFileContinue(int h, int *pProgress) LOCKED(int, OpenObj(h, K_VPV) ? ((pProgress ? *pProgress = LogProgress(OpenObj(h, K_VPV)) : 0), 0) : -1)
API int VPVRequestLogFileDone(int h, char *file, int len)
    LOCKED(int, OpenObj(h, K_VPV) && OpenObj(h, K_VPV)->logFile[0] ? (Put(file, len, OpenObj(h, K_VPV)->logFile), 0) : -1)

/* ================================================================ VVDS: video display (frames accepted, not drawn) */

API int VVDSCreate(void) { return NewObj(K_VVDS); }
API int VVDSDelete(int h) { return (BOOL8)DeleteObj(h, K_VVDS); }
static int AddWnd(int h, int hwnd)
{
    OBJ *o = Get(h, K_VVDS);
    if (o == NULL || o->nWnd >= 64) return -1;
    o->hwnd[o->nWnd] = hwnd;
    return o->nWnd++;
}
API int VVDSAdd(int h, int hwnd) LOCKED(int, AddWnd(h, hwnd))
API int VVDSCreateWindow(int h, int hwndParent, int x, int y, int w, int hh) LOCKED(int, AddWnd(h, hwndParent))
API int VVDSGetWndCount(int h) LOCKED(int, Get(h, K_VVDS) ? Get(h, K_VVDS)->nWnd : 0)
API int VVDSGetHwnd(int h, int n) LOCKED(int, Get(h, K_VVDS) && n >= 0 && n < Get(h, K_VVDS)->nWnd ? Get(h, K_VVDS)->hwnd[n] : 0)
static int RemoveWnd(OBJ *o, int n)
{
    if (o == NULL || n < 0 || n >= o->nWnd) return 0;
    memmove(o->hwnd + n, o->hwnd + n + 1, (o->nWnd - n - 1) * sizeof(int));
    o->nWnd--;
    return 1;
}
API int VVDSRemove(int h, int n) LOCKED(BOOL8, (BOOL8)RemoveWnd(Get(h, K_VVDS), n))
API int VVDSRemoveByHandle(int h, int hwnd)
{
    OBJ *o;
    int i, ok = 0;
    pthread_mutex_lock(&g_lock);
    if ((o = Get(h, K_VVDS)) != NULL)
        for (i = 0; i < o->nWnd; i++) if (o->hwnd[i] == hwnd) { ok = RemoveWnd(o, i); break; }
    pthread_mutex_unlock(&g_lock);
    return (BOOL8)ok;
}
API int VVDSRemoveAll(int h) LOCKED(BOOL8, Get(h, K_VVDS) ? (Get(h, K_VVDS)->nWnd = 0, 1) : 0)
API int VVDSPrepareRemoveAll(int h) LOCKED(BOOL8, Get(h, K_VVDS) != NULL)
API int VVDSDrawRGB16(int h, unsigned char *p, int w, int hh, int a, int b, int c, int d) LOCKED(int, Get(h, K_VVDS) ? 0 : -1)
API int VVDSDrawRGB24(int h, unsigned char *p, int w, int hh, int a, int b, int c, int d) LOCKED(int, Get(h, K_VVDS) ? 0 : -1)
API int VVDSDrawRGB32(int h, unsigned char *p, int w, int hh, int a, int b, int c, int d) LOCKED(int, Get(h, K_VVDS) ? 0 : -1)
API int VVDSDrawYV12B(int h, unsigned char *p, int w, int hh, int a, int b, int c, int d) LOCKED(int, Get(h, K_VVDS) ? 0 : -1)
API int VVDSFillWithBlack(int h) LOCKED(int, Get(h, K_VVDS) ? 0 : -1)
API int VVDSResize(int h, int x, int y, int w, int hh) LOCKED(BOOL8, Get(h, K_VVDS) != NULL)
API int VVDSResize2(int h, int n, int x, int y, int w, int hh) LOCKED(BOOL8, Get(h, K_VVDS) != NULL)
API void VVDSResizeAll(int h) { }
API void VVDSSetVisible(int h, int n, BOOL8 b) { }
API int VVDSSetDrawMode(int h, BOOL8 bDate, BOOL8 bOsd) LOCKED(BOOL8, Get(h, K_VVDS) != NULL)
API int VVDSSetDrawMode2(int h, int n, BOOL8 bDate, BOOL8 bOsd) LOCKED(BOOL8, Get(h, K_VVDS) != NULL)
API int VVDSEnableHardwareAcceleration(int h, BOOL8 b) LOCKED(BOOL8, Get(h, K_VVDS) != NULL)
API int VVDSEnableHardwareAcceleration2(int h, int n, BOOL8 b) LOCKED(BOOL8, Get(h, K_VVDS) != NULL)
API int VVDSEnableSkipFrameWhenClipping(int h, BOOL8 b) LOCKED(BOOL8, Get(h, K_VVDS) != NULL)
API int VVDSEnableSkipFrameWhenClipping2(int h, int n, BOOL8 b) LOCKED(BOOL8, Get(h, K_VVDS) != NULL)
API int VVDSIsDirectDrawAvailable(int h) { return 0; }
API int VVDSIsDirectDrawAvailable2(int h, int n) { return 0; }
/* window geometry is not known natively: an empty rectangle at the origin */
API int VVDSGetClientRect(int h, RECT *r) LOCKED(BOOL8, Get(h, K_VVDS) && r ? (memset(r, 0, sizeof(*r)), 1) : 0)
API int VVDSGetClientRect2(int h, int n, RECT *r) { return VVDSGetClientRect(h, r); }
API int VVDSGetWindowRect(int h, RECT *r) { return VVDSGetClientRect(h, r); }
API int VVDSGetWindowRect2(int h, int n, RECT *r) { return VVDSGetClientRect(h, r); }
API int VVDSClientToScreen(int h, POINT *p) LOCKED(BOOL8, Get(h, K_VVDS) != NULL)
API int VVDSClientToScreen2(int h, int n, POINT *p) LOCKED(BOOL8, Get(h, K_VVDS) != NULL)

/* ================================================================ VCLS / VCMS: client and CMS configuration files */

/* server records: VCLS (1032 bytes) name +0, local +256 (byte), address +257, port +516, user +520, password +776;
 * VCMS (1028 bytes) name +0, address +256, port +512, user +516, password +772 */
#define CLS_SERVER 1032
#define CMS_SERVER 1028
#define GROUP_SIZE 1032
#define GROUP_ENTRY 8
#define GROUP_SERVER 516   /* group server: server index +0, user +4, password +260 */

static void HexOut(FILE *f, const BLOB *b)
{
    int i;
    for (i = 0; i < b->size; i++) fprintf(f, "%02x", (unsigned char)b->data[i]);
}
static void HexIn(BLOB *b, const char *s, int size)
{
    int i;
    char *p = calloc(1, size);
    for (i = 0; i < size && s[2 * i] && s[2 * i + 1]; i++) { unsigned v; sscanf(s + 2 * i, "%2x", &v); p[i] = (char)v; }
    SetBlob(b, p, size);
    free(p);
}

static void InstalledPath(char *buf, int len)
{
    const char *p = getenv("STUB_INSTALLED_PATH");
    LoadServer();
    Put(buf, len, p ? p : S.dir);
}

static int SaveConfig(OBJ *o)
{
    int i, j, bCls = o->kind == K_VCLS;
    FILE *f = o->file[0] ? fopen(o->file, "w") : NULL;
    if (f == NULL) return 0;
    fprintf(f, "# %s configuration of the stand-in SDK\n", bCls ? "client" : "CMS");
    for (i = 0; i < SET_COUNT; i++) if (o->settings[i][0]) fprintf(f, "%s=%s\n", g_aSetNames[i], o->settings[i]);
    for (i = 0; i < o->nServers; i++)
    {
        const char *d = o->servers[i].data;
        if (bCls) fprintf(f, "server=%.255s|%d|%.255s|%d|%.255s|%.255s\n", d, d[256], d + 257, *(int *)(d + 516), d + 520, d + 776);
        else fprintf(f, "server=%.255s|0|%.255s|%d|%.255s|%.255s\n", d, d + 256, *(int *)(d + 512), d + 516, d + 772);
    }
    for (i = 0; i < o->nGroups; i++)
    {
        GROUP *g = o->groups[i];
        fprintf(f, "group="); HexOut(f, &g->group); fprintf(f, "\n");
        for (j = 0; j < g->nServers; j++) { fprintf(f, "groupserver="); HexOut(f, &g->servers[j]); fprintf(f, "\n"); }
        for (j = 0; j < g->nCameras; j++) { fprintf(f, "groupcamera="); HexOut(f, &g->cameras[j]); fprintf(f, "\n"); }
    }
    fclose(f);
    return 1;
}

static int LoadConfig(OBJ *o)
{
    char line[4096];
    FILE *f = o->file[0] ? fopen(o->file, "r") : NULL;
    int i, bCls = o->kind == K_VCLS;
    if (f == NULL) return 0;
    ClearConfig(o);
    memset(o->settings, 0, sizeof(o->settings));
    while (fgets(line, sizeof(line), f))
    {
        char *eq = strchr(line, '='), *v;
        line[strcspn(line, "\r\n")] = 0;
        if (line[0] == '#' || eq == NULL) continue;
        *eq = 0;
        v = eq + 1;
        for (i = 0; i < SET_COUNT; i++) if (!strcmp(line, g_aSetNames[i])) Put(o->settings[i], sizeof(o->settings[i]), v);
        if (!strcmp(line, "server") && o->nServers < 256)
        {
            char rec[CLS_SERVER], *p = v, *name, *local, *addr, *port, *user;
            memset(rec, 0, sizeof(rec));
            name = NextField(&p); local = NextField(&p); addr = NextField(&p); port = NextField(&p); user = NextField(&p);
            Put(rec, 256, name);
            if (bCls)
            {
                rec[256] = (char)atoi(local);
                Put(rec + 257, 256, addr); *(int *)(rec + 516) = atoi(port); Put(rec + 520, 256, user); Put(rec + 776, 256, NextField(&p));
            }
            else { Put(rec + 256, 256, addr); *(int *)(rec + 512) = atoi(port); Put(rec + 516, 256, user); Put(rec + 772, 256, NextField(&p)); }
            SetBlob(&o->servers[o->nServers++], rec, bCls ? CLS_SERVER : CMS_SERVER);
        }
        else if (!strcmp(line, "group") && o->nGroups < 64)
        {
            o->groups[o->nGroups] = calloc(1, sizeof(GROUP));
            HexIn(&o->groups[o->nGroups++]->group, v, GROUP_SIZE);
        }
        else if (!strcmp(line, "groupserver") && o->nGroups && o->groups[o->nGroups - 1]->nServers < 64)
        {
            GROUP *g = o->groups[o->nGroups - 1];
            HexIn(&g->servers[g->nServers++], v, GROUP_SERVER);
        }
        else if (!strcmp(line, "groupcamera") && o->nGroups && o->groups[o->nGroups - 1]->nCameras < 256)
        {
            GROUP *g = o->groups[o->nGroups - 1];
            HexIn(&g->cameras[g->nCameras++], v, GROUP_ENTRY);
        }
    }
    fclose(f);
    return 1;
}

static int CopyConfig(OBJ *from, OBJ *to)
{
    int i, j;
    if (from == NULL || to == NULL) return 0;
    ClearConfig(to);
    memcpy(to->settings, from->settings, sizeof(to->settings));
    for (i = 0; i < from->nServers; i++) SetBlob(&to->servers[i], from->servers[i].data, from->servers[i].size);
    to->nServers = from->nServers;
    for (i = 0; i < from->nGroups; i++)
    {
        GROUP *g = calloc(1, sizeof(GROUP)), *s = from->groups[i];
        SetBlob(&g->group, s->group.data, s->group.size);
        for (j = 0; j < s->nServers; j++) SetBlob(&g->servers[j], s->servers[j].data, s->servers[j].size);
        for (j = 0; j < s->nCameras; j++) SetBlob(&g->cameras[j], s->cameras[j].data, s->cameras[j].size);
        g->nServers = s->nServers; g->nCameras = s->nCameras;
        to->groups[i] = g;
    }
    to->nGroups = from->nGroups;
    return 1;
}

static int GetBlobAt(BLOB *list, int n, int count, void *p)
{
    if (n < 0 || n >= count || p == NULL) return 0;
    memcpy(p, list[n].data, list[n].size);
    return 1;
}
static int AddBlob(BLOB *list, int *pCount, int max, const void *p, int size)
{
    if (*pCount >= max || p == NULL) return 0;
    memset(&list[*pCount], 0, sizeof(BLOB));
    SetBlob(&list[(*pCount)++], p, size);
    return 1;
}
static int RemoveBlobAt(BLOB *list, int *pCount, int n)
{
    if (n < 0 || n >= *pCount) return 0;
    FreeBlob(&list[n]);
    memmove(list + n, list + n + 1, (*pCount - n - 1) * sizeof(BLOB));
    (*pCount)--;
    return 1;
}
static int SwapBlobs(BLOB *list, int count, int a, int b)
{
    BLOB t;
    if (a < 0 || b < 0 || a >= count || b >= count) return 0;
    t = list[a]; list[a] = list[b]; list[b] = t;
    return 1;
}
static int ClearBlobs(BLOB *list, int *pCount)
{
    while (*pCount) RemoveBlobAt(list, pCount, 0);
    return 1;
}
static GROUP *GroupAt(OBJ *o, int n) { return (o && n >= 0 && n < o->nGroups) ? o->groups[n] : NULL; }

static int ReadSetting(int h, int kind, int nSet, char *buf, int len)
{
    OBJ *o = Get(h, kind);
    if (o == NULL || o->settings[nSet][0] == 0) return 0;
    Put(buf, len, o->settings[nSet]);
    return 1;
}
static int WriteSetting(int h, int kind, int nSet, const char *v)
{
    OBJ *o = Get(h, kind);
    if (o == NULL) return 0;
    Put(o->settings[nSet], sizeof(o->settings[nSet]), v);
    return 1;
}
static int ReadWindow(int h, int kind, int *pMon, RECT *r, int *pState, int *pExtra)
{
    int m = 0, s = 0, e = 0;
    RECT rc = { 0, 0, 0, 0 };
    OBJ *o = Get(h, kind);
    if (o == NULL || sscanf(o->settings[SET_WINDOW], "%d %d %d %d %d %d %d", &m, &rc.left, &rc.top, &rc.right, &rc.bottom, &s, &e) < 5)
        return 0;
    if (pMon) *pMon = m;
    if (r) *r = rc;
    if (pState) *pState = s;
    if (pExtra) *pExtra = e;
    return 1;
}
static int WriteWindow(int h, int kind, int nMon, const RECT *r, int nState, int nExtra)
{
    char v[128];
    if (r == NULL) return 0;
    snprintf(v, sizeof(v), "%d %d %d %d %d %d %d", nMon, r->left, r->top, r->right, r->bottom, nState, nExtra);
    return WriteSetting(h, kind, SET_WINDOW, v);
}

/* ---------------------------------------------------------------- VCLS */

#define CLS Get(h, K_VCLS)
#define GRP GroupAt(Get(h, K_VCLS), n)

API int VCLSCreate(void) { return NewObj(K_VCLS); }
API int VCLSDelete(int h) { return DeleteObj(h, K_VCLS); }
API int VCLSReadInstalledPath(int h, char *buf, int len) LOCKED(int, CLS ? (InstalledPath(buf, len), 1) : 0)
API void VCLSSetFilename(int h, const char *file)
{
    pthread_mutex_lock(&g_lock);
    if (CLS) Put(CLS->file, sizeof(CLS->file), file);
    pthread_mutex_unlock(&g_lock);
}
API void VCLSSetFilenameFromInstalledPath(int h, const char *path)
{
    pthread_mutex_lock(&g_lock);
    if (CLS) snprintf(CLS->file, sizeof(CLS->file), "%.500s/client.txt", path ? path : ".");
    pthread_mutex_unlock(&g_lock);
}
API int VCLSLoad(int h) LOCKED(int, CLS ? LoadConfig(CLS) : 0)
API int VCLSSave(int h) LOCKED(int, CLS ? SaveConfig(CLS) : 0)
API void VCLSClear(int h)
{
    pthread_mutex_lock(&g_lock);
    if (CLS) { ClearConfig(CLS); memset(CLS->settings, 0, sizeof(CLS->settings)); }
    pthread_mutex_unlock(&g_lock);
}
API int VCLSCopyConfigTo(int h, int hTo) LOCKED(int, CopyConfig(CLS, Get(hTo, K_VCLS)))
API int VCLSReadCurrentVersion(int h, char *buf, int len)
    LOCKED(int, CLS ? (ReadSetting(h, K_VCLS, SET_VERSION, buf, len) || (Put(buf, len, S.version), 1)) : 0)
API int VCLSReadServerPort(int h, int *p)
    LOCKED(int, CLS && p ? (*p = CLS->settings[SET_PORT][0] ? atoi(CLS->settings[SET_PORT]) : S.ctrlPort, 1) : 0)
API int VCLSReadLocalMode(int h, BOOL8 *p) LOCKED(int, CLS && p ? (*p = (BOOL8)atoi(CLS->settings[SET_LOCAL]), 1) : 0)
/* auto log-on: "enabled|server index|user|password" */
API int VCLSReadAutoLogon(int h, BOOL8 *pEnabled, int *pServer, char *user, char *pwd)
{
    int ok = 0;
    pthread_mutex_lock(&g_lock);
    if (CLS)
    {
        char v[520], *p = v, *f;
        Put(v, sizeof(v), CLS->settings[SET_AUTOLOGON]);
        f = NextField(&p); if (pEnabled) *pEnabled = (BOOL8)atoi(f);
        f = NextField(&p); if (pServer) *pServer = atoi(f);
        f = NextField(&p); if (user) strcpy(user, f);
        f = NextField(&p); if (pwd) strcpy(pwd, f);
        ok = 1;
    }
    pthread_mutex_unlock(&g_lock);
    return ok;
}
API int VCLSReadSaveImagePath(int h, char *buf, int len)
    LOCKED(int, CLS ? (ReadSetting(h, K_VCLS, SET_IMAGEPATH, buf, len) || (Put(buf, len, "/tmp"), 1)) : 0)
API int VCLSReadSaveVideoPath(int h, char *buf, int len)
    LOCKED(int, CLS ? (ReadSetting(h, K_VCLS, SET_VIDEOPATH, buf, len) || (Put(buf, len, "/tmp"), 1)) : 0)
API int VCLSWriteSaveImagePath(int h, const char *v) LOCKED(int, WriteSetting(h, K_VCLS, SET_IMAGEPATH, v))
API int VCLSWriteSaveVideoPath(int h, const char *v) LOCKED(int, WriteSetting(h, K_VCLS, SET_VIDEOPATH, v))
API int VCLSGetAlwaysOnTop(int h) LOCKED(int, CLS ? atoi(CLS->settings[SET_ALWAYSONTOP]) != 0 : 0)
API void VCLSSetAlwaysOnTop(int h, BOOL8 b)
{
    pthread_mutex_lock(&g_lock);
    WriteSetting(h, K_VCLS, SET_ALWAYSONTOP, b ? "1" : "0");
    pthread_mutex_unlock(&g_lock);
}
API int VCLSGetInterfaceMode(int h) LOCKED(int, CLS ? atoi(CLS->settings[SET_MODE]) : 0)
API void VCLSSetInterfaceMode(int h, int nMode)
{
    char v[16];
    snprintf(v, sizeof(v), "%d", nMode);
    pthread_mutex_lock(&g_lock);
    WriteSetting(h, K_VCLS, SET_MODE, v);
    pthread_mutex_unlock(&g_lock);
}
API void VCLSSetCurrentUser(int h, const char *user)
{
    pthread_mutex_lock(&g_lock);
    WriteSetting(h, K_VCLS, SET_USER, user);
    pthread_mutex_unlock(&g_lock);
}
API int VCLSReadLastWindowPosition(int h, int *pState, RECT *r, int *pSplit, int *pCam)
    LOCKED(int, ReadWindow(h, K_VCLS, pState, r, pSplit, pCam))
/* stored at once, like VCMSWriteLastWindowPosition: the client writes it at close and saves its configuration only from setup */
API int VCLSWriteLastWindowPosition(int h, int nState, RECT *r, int nSplit, int nCam)
    LOCKED(int, WriteWindow(h, K_VCLS, nState, r, nSplit, nCam) && SaveConfig(CLS))

API int VCLSGetServerCount(int h) LOCKED(int, CLS ? CLS->nServers : 0)
API int VCLSGetServer(int h, int n, void *p) LOCKED(int, CLS ? GetBlobAt(CLS->servers, n, CLS->nServers, p) : 0)
API void VCLSAddServer(int h, const void *p)
{
    pthread_mutex_lock(&g_lock);
    if (CLS) AddBlob(CLS->servers, &CLS->nServers, 256, p, CLS_SERVER);
    pthread_mutex_unlock(&g_lock);
}
API int VCLSSetServer(int h, int n, const void *p)
    LOCKED(int, CLS && p && n >= 0 && n < CLS->nServers ? (SetBlob(&CLS->servers[n], p, CLS_SERVER), 1) : 0)
API int VCLSDeleteServer(int h, int n) LOCKED(int, CLS ? RemoveBlobAt(CLS->servers, &CLS->nServers, n) : 0)
API int VCLSClearServers(int h) LOCKED(int, CLS ? ClearBlobs(CLS->servers, &CLS->nServers) : 0)

API int VCLSGetGroupCount(int h) LOCKED(int, CLS ? CLS->nGroups : 0)
API int VCLSGetGroup(int h, int n, void *p) LOCKED(int, GRP && p ? (memcpy(p, GRP->group.data, GROUP_SIZE), 1) : 0)
API int VCLSSetGroup(int h, int n, const void *p) LOCKED(int, GRP && p ? (SetBlob(&GRP->group, p, GROUP_SIZE), 1) : 0)
API int VCLSAddGroup(int h, const void *p)
{
    int ok = 0;
    pthread_mutex_lock(&g_lock);
    if (CLS && p && CLS->nGroups < 64)
    {
        CLS->groups[CLS->nGroups] = calloc(1, sizeof(GROUP));
        SetBlob(&CLS->groups[CLS->nGroups++]->group, p, GROUP_SIZE);
        ok = 1;
    }
    pthread_mutex_unlock(&g_lock);
    return ok;
}
static int DeleteGroup(OBJ *o, int n)
{
    GROUP *g = GroupAt(o, n);
    if (g == NULL) return 0;
    ClearBlobs(g->servers, &g->nServers);
    ClearBlobs(g->cameras, &g->nCameras);
    FreeBlob(&g->group);
    free(g);
    memmove(o->groups + n, o->groups + n + 1, (o->nGroups - n - 1) * sizeof(GROUP *));
    o->nGroups--;
    return 1;
}
API int VCLSDeleteGroup(int h, int n) LOCKED(int, DeleteGroup(CLS, n))
API int VCLSClearGroups(int h)
{
    int ok = 0;
    pthread_mutex_lock(&g_lock);
    if (CLS) { while (CLS->nGroups) DeleteGroup(CLS, 0); ok = 1; }
    pthread_mutex_unlock(&g_lock);
    return ok;
}

API int VCLSGetGroupServerCount(int h, int n) LOCKED(int, GRP ? GRP->nServers : 0)
API int VCLSGetGroupServerAt(int h, int n, int i, void *p) LOCKED(int, GRP ? GetBlobAt(GRP->servers, i, GRP->nServers, p) : 0)
API int VCLSAddGroupServer(int h, int n, const void *p) LOCKED(int, GRP ? AddBlob(GRP->servers, &GRP->nServers, 64, p, GROUP_SERVER) : 0)
API int VCLSReplaceGroupServerAt(int h, int n, int i, const void *p)
    LOCKED(int, GRP && p && i >= 0 && i < GRP->nServers ? (SetBlob(&GRP->servers[i], p, GROUP_SERVER), 1) : 0)
API int VCLSRemoveGroupServerAt(int h, int n, int i) LOCKED(int, GRP ? RemoveBlobAt(GRP->servers, &GRP->nServers, i) : 0)
API int VCLSSwapGroupServer(int h, int n, int a, int b) LOCKED(int, GRP ? SwapBlobs(GRP->servers, GRP->nServers, a, b) : 0)
API void VCLSClearGroupServerList(int h, int n)
{
    pthread_mutex_lock(&g_lock);
    if (GRP) ClearBlobs(GRP->servers, &GRP->nServers);
    pthread_mutex_unlock(&g_lock);
}
API int VCLSGetGroupCameraCount(int h, int n) LOCKED(int, GRP ? GRP->nCameras : 0)
API int VCLSGetGroupCameraAt(int h, int n, int i, void *p) LOCKED(int, GRP ? GetBlobAt(GRP->cameras, i, GRP->nCameras, p) : 0)
API int VCLSAddGroupCamera(int h, int n, const void *p) LOCKED(int, GRP ? AddBlob(GRP->cameras, &GRP->nCameras, 256, p, GROUP_ENTRY) : 0)
API int VCLSReplaceGroupCameraAt(int h, int n, int i, const void *p)
    LOCKED(int, GRP && p && i >= 0 && i < GRP->nCameras ? (SetBlob(&GRP->cameras[i], p, GROUP_ENTRY), 1) : 0)
API int VCLSRemoveGroupCameraAt(int h, int n, int i) LOCKED(int, GRP ? RemoveBlobAt(GRP->cameras, &GRP->nCameras, i) : 0)
API int VCLSSwapGroupCamera(int h, int n, int a, int b) LOCKED(int, GRP ? SwapBlobs(GRP->cameras, GRP->nCameras, a, b) : 0)
API void VCLSClearGroupCameraList(int h, int n)
{
    pthread_mutex_lock(&g_lock);
    if (GRP) ClearBlobs(GRP->cameras, &GRP->nCameras);
    pthread_mutex_unlock(&g_lock);
}

/* ---------------------------------------------------------------- VCMS */

#define CMS Get(h, K_VCMS)

API int VCMSCreate(void) { return NewObj(K_VCMS); }
API int VCMSDelete(int h) { return DeleteObj(h, K_VCMS); }
API int VCMSReadInstalledPath(int h, char *buf, int len) LOCKED(int, CMS ? (InstalledPath(buf, len), 1) : 0)
API void VCMSSetFilename(int h, const char *file)
{
    pthread_mutex_lock(&g_lock);
    if (CMS) Put(CMS->file, sizeof(CMS->file), file);
    pthread_mutex_unlock(&g_lock);
}
API void VCMSSetFilenameFromInstalledPath(int h, const char *path)
{
    pthread_mutex_lock(&g_lock);
    if (CMS) snprintf(CMS->file, sizeof(CMS->file), "%.500s/cms.txt", path ? path : ".");
    pthread_mutex_unlock(&g_lock);
}
API int VCMSLoad(int h) LOCKED(int, CMS ? LoadConfig(CMS) : 0)
API int VCMSSave(int h) LOCKED(int, CMS ? SaveConfig(CMS) : 0)
API void VCMSClear(int h)
{
    pthread_mutex_lock(&g_lock);
    if (CMS) { ClearConfig(CMS); memset(CMS->settings, 0, sizeof(CMS->settings)); }
    pthread_mutex_unlock(&g_lock);
}
API int VCMSCopyConfigTo(int h, int hTo) LOCKED(int, CopyConfig(CMS, Get(hTo, K_VCMS)))
API int VCMSReadCurrentVersion(int h, char *buf, int len)
    LOCKED(int, CMS ? (ReadSetting(h, K_VCMS, SET_VERSION, buf, len) || (Put(buf, len, S.version), 1)) : 0)
API int VCMSReadLastWindowPosition(int h, int *pState, RECT *r) LOCKED(int, ReadWindow(h, K_VCMS, pState, r, NULL, NULL))
/* the notification client writes its window position on closing and saves nothing after it: written to the file at once */
API int VCMSWriteLastWindowPosition(int h, int nState, RECT *r) LOCKED(int, WriteWindow(h, K_VCMS, nState, r, 0, 0) && SaveConfig(CMS))
API int VCMSGetServerCount(int h) LOCKED(int, CMS ? CMS->nServers : 0)
API int VCMSGetServer(int h, int n, void *p) LOCKED(int, CMS ? GetBlobAt(CMS->servers, n, CMS->nServers, p) : 0)
API void VCMSAddServer(int h, const void *p)
{
    pthread_mutex_lock(&g_lock);
    if (CMS) AddBlob(CMS->servers, &CMS->nServers, 256, p, CMS_SERVER);
    pthread_mutex_unlock(&g_lock);
}
API int VCMSClearServers(int h) LOCKED(int, CMS ? ClearBlobs(CMS->servers, &CMS->nServers) : 0)

/* ================================================================ VSM: screenshots */

API int VSMCreate(void) { return NewObj(K_VSM); }
API int VSMDelete(int h) { return (BOOL8)DeleteObj(h, K_VSM); }
static void SetFrame(OBJ *o, const unsigned char *p, int w, int hh)
{
    if (o == NULL || p == NULL || w <= 0 || hh <= 0) return;
    free(o->frame);
    o->frame = malloc((size_t)w * hh * 3);
    memcpy(o->frame, p, (size_t)w * hh * 3);
    if (o->fw != w || o->fh != hh) { o->cx = w / 2; o->cy = hh / 2; }   /* the zoom stays on the next frame */
    o->fw = w; o->fh = hh;
}
/* the original frame is RGB24; the zoomed frame is the same buffer (zoom is kept as a factor only) */
API void VSMSetOriginalFrame(int h, unsigned char *p, int w, int hh, void *pTime, void *pList, int a, int b)
{ pthread_mutex_lock(&g_lock); SetFrame(Get(h, K_VSM), p, w, hh); pthread_mutex_unlock(&g_lock); }
API void VSMSetOriginalFrame2(int h, unsigned char *p, int w, int hh, long long t, void *pRects, int n, int a, int b)
{ pthread_mutex_lock(&g_lock); SetFrame(Get(h, K_VSM), p, w, hh); pthread_mutex_unlock(&g_lock); }
API void VSMSetAsBlack(int h)
{
    OBJ *o;
    pthread_mutex_lock(&g_lock);
    if ((o = Get(h, K_VSM)) != NULL && o->frame) memset(o->frame, 0, (size_t)o->fw * o->fh * 3);
    pthread_mutex_unlock(&g_lock);
}
API unsigned char *VSMGetOriginalFrame(int h, int *pw, int *ph)
{
    OBJ *o;
    unsigned char *p = NULL;
    pthread_mutex_lock(&g_lock);
    if ((o = Get(h, K_VSM)) != NULL && o->frame) { if (pw) *pw = o->fw; if (ph) *ph = o->fh; p = o->frame; }
    pthread_mutex_unlock(&g_lock);
    return p;
}
/* the part of the original around the centre point at the zoom factor, scaled to the screenshot format (the
 * original size until VSMSetScreenshotFormat) */
static void ZoomedPart(OBJ *o, int *x0, int *y0, int *cw, int *ch)
{
    double z = o->zoomFactor < 1.0 ? 1.0 : o->zoomFactor;
    *cw = (int)(o->fw / z); *ch = (int)(o->fh / z); *x0 = o->cx - *cw / 2; *y0 = o->cy - *ch / 2;
    if (*x0 > o->fw - *cw) *x0 = o->fw - *cw;
    if (*y0 > o->fh - *ch) *y0 = o->fh - *ch;
    if (*x0 < 0) *x0 = 0;
    if (*y0 < 0) *y0 = 0;
}
static unsigned char *ZoomedFrame(OBJ *o, int *pw, int *ph)
{
    int w = o->outW > 0 ? o->outW : o->fw, hh = o->outH > 0 ? o->outH : o->fh, x, y, x0, y0, cw, ch;
    ZoomedPart(o, &x0, &y0, &cw, &ch);
    free(o->zoomed);
    o->zoomed = malloc((size_t)w * hh * 3);
    for (y = 0; y < hh; y++)
        for (x = 0; x < w; x++)
            memcpy(o->zoomed + ((size_t)y * w + x) * 3, o->frame + ((size_t)(y0 + y * ch / hh) * o->fw + x0 + x * cw / w) * 3, 3);
    *pw = w; *ph = hh;
    return o->zoomed;
}
API unsigned char *VSMGetZoomedFrame(int h, int *pw, int *ph)
{
    OBJ *o;
    unsigned char *p = NULL;
    int w, hh;
    pthread_mutex_lock(&g_lock);
    if ((o = Get(h, K_VSM)) != NULL && o->frame) { p = ZoomedFrame(o, &w, &hh); if (pw) *pw = w; if (ph) *ph = hh; }
    pthread_mutex_unlock(&g_lock);
    return p;
}
/* saves the zoomed frame as a 24-bit BMP file */
API int VSMSaveFile(int h, const char *file)
{
    OBJ *o;
    BOOL8 ok = 0;
    pthread_mutex_lock(&g_lock);
    if ((o = Get(h, K_VSM)) != NULL && o->frame && file)
    {
        FILE *f = fopen(file, "wb");
        int fw, fh;
        unsigned char *frame = ZoomedFrame(o, &fw, &fh);
        if (f)
        {
            int row = (fw * 3 + 3) & ~3, y, x;
            unsigned hdr[13] = { 0 };
            unsigned char *line = calloc(1, row);
            hdr[0] = 54 + row * fh; hdr[2] = 54; hdr[3] = 40; hdr[4] = fw; hdr[5] = fh; hdr[6] = 1 | (24 << 16);
            hdr[8] = row * fh;
            fwrite("BM", 1, 2, f);
            fwrite(hdr, 4, 13, f);
            for (y = fh - 1; y >= 0; y--)
            {
                const unsigned char *s = frame + (size_t)y * fw * 3;
                for (x = 0; x < fw; x++) { line[x * 3] = s[x * 3 + 2]; line[x * 3 + 1] = s[x * 3 + 1]; line[x * 3 + 2] = s[x * 3]; }
                fwrite(line, 1, row, f);
            }
            free(line);
            fclose(f);
            ok = 1;
        }
    }
    pthread_mutex_unlock(&g_lock);
    return ok;
}
/* loads a 24-bit BMP file as written by VSMSaveFile */
API int VSMLoadFile(int h, const char *file)
{
    OBJ *o;
    BOOL8 ok = 0;
    FILE *f = file ? fopen(file, "rb") : NULL;
    unsigned char head[54];
    pthread_mutex_lock(&g_lock);
    if ((o = Get(h, K_VSM)) != NULL && f && fread(head, 1, 54, f) == 54 && head[0] == 'B' && head[1] == 'M')
    {
        int w = *(int *)(head + 18), hh = *(int *)(head + 22), row = (w * 3 + 3) & ~3, y, x;
        if (w > 0 && hh > 0 && w < 10000 && hh < 10000 && head[28] == 24)
        {
            unsigned char *p = malloc((size_t)w * hh * 3), *line = malloc(row);
            fseek(f, *(int *)(head + 10), SEEK_SET);
            for (y = hh - 1; y >= 0 && fread(line, 1, row, f) == (size_t)row; y--)
                for (x = 0; x < w; x++) { p[(y * w + x) * 3] = line[x * 3 + 2]; p[(y * w + x) * 3 + 1] = line[x * 3 + 1]; p[(y * w + x) * 3 + 2] = line[x * 3]; }
            SetFrame(o, p, w, hh);
            free(p); free(line);
            ok = 1;
        }
    }
    pthread_mutex_unlock(&g_lock);
    if (f) fclose(f);
    return ok;
}
static void Zoom(int h, double factor, int bAbsolute)
{
    OBJ *o;
    pthread_mutex_lock(&g_lock);
    if ((o = Get(h, K_VSM)) != NULL) { o->zoomFactor = bAbsolute ? factor : o->zoomFactor * factor; if (o->zoomFactor < 1.0) o->zoomFactor = 1.0; }
    pthread_mutex_unlock(&g_lock);
}
API void VSMZoomIn(int h) { Zoom(h, 1.25, 0); }
API void VSMZoomOut(int h) { Zoom(h, 0.8, 0); }
API void VSMZoomTo(int h, double f) { Zoom(h, f, 1); }
static void MoveCenter(int h, int dx, int dy)
{
    OBJ *o;
    pthread_mutex_lock(&g_lock);
    if ((o = Get(h, K_VSM)) != NULL)
    {
        o->cx += dx; o->cy += dy;
        if (o->cx < 0) o->cx = 0;
        if (o->cy < 0) o->cy = 0;
        if (o->cx > o->fw) o->cx = o->fw;
        if (o->cy > o->fh) o->cy = o->fh;
    }
    pthread_mutex_unlock(&g_lock);
}
API void VSMMoveLeft(int h) { MoveCenter(h, -8, 0); }
API void VSMMoveRight(int h) { MoveCenter(h, 8, 0); }
API void VSMMoveUp(int h) { MoveCenter(h, 0, -8); }
API void VSMMoveDown(int h) { MoveCenter(h, 0, 8); }
/* centres the zoomed part on a point or a rectangle of the original or of the zoomed frame (the screenshot format's
 * size); a rectangle is zoomed to, so that the zoomed part (in the original's proportions) just holds it */
static void ZoomTo(int h, int x1, int y1, int x2, int y2, int bZoomed)
{
    OBJ *o;
    pthread_mutex_lock(&g_lock);
    if ((o = Get(h, K_VSM)) != NULL && o->frame)
    {
        if (bZoomed)
        {
            int x0, y0, cw, ch, w = o->outW > 0 ? o->outW : o->fw, hh = o->outH > 0 ? o->outH : o->fh;
            ZoomedPart(o, &x0, &y0, &cw, &ch);
            x1 = x0 + x1 * cw / w; x2 = x0 + x2 * cw / w; y1 = y0 + y1 * ch / hh; y2 = y0 + y2 * ch / hh;
        }
        o->cx = (x1 + x2) / 2; o->cy = (y1 + y2) / 2;
        if (x1 != x2 && y1 != y2)
        {
            double zx = (double)o->fw / abs(x2 - x1), zy = (double)o->fh / abs(y2 - y1);
            o->zoomFactor = zx < zy ? zx : zy;
            if (o->zoomFactor < 1.0) o->zoomFactor = 1.0;
        }
    }
    pthread_mutex_unlock(&g_lock);
}
API void VSMSetCenterPointFromOriginal(int h, int x, int y) { ZoomTo(h, x, y, x, y, 0); }
API void VSMSetCenterPointFromZoomed(int h, int x, int y) { ZoomTo(h, x, y, x, y, 1); }
API void VSMSetZoomRectFromOriginal(int h, int x1, int y1, int x2, int y2) { ZoomTo(h, x1, y1, x2, y2, 0); }
API void VSMSetZoomRectFromZoomed(int h, int x1, int y1, int x2, int y2) { ZoomTo(h, x1, y1, x2, y2, 1); }
API void VSMSetMinMaxZoomFactor(int h, double f, int n) { }
API void VSMAutoCenter(int h, BOOL8 b) { }
API void VSMIncludeColorRects(int h, BOOL8 b) { }
API void VSMIncludeTimestamp(int h, BOOL8 b) { }
API void VSMPreventBorder(int h, BOOL8 b) { }
API void VSMPreviewWithCompression(int h, BOOL8 b) { }
API void VSMSetScreenshotFormat(int h, int w, int hh, int nQuality)
{
    OBJ *o;
    pthread_mutex_lock(&g_lock);
    if ((o = Get(h, K_VSM)) != NULL) { o->outW = w; o->outH = hh; }
    pthread_mutex_unlock(&g_lock);
}

/* ================================================================ VJS: joystick (none attached) */

API int VJSCreate(void) { return NewObj(K_VJS); }
API int VJSDelete(int h) { return (BOOL8)DeleteObj(h, K_VJS); }
/* registers the joystick callback (ctx, event, param1, param2, param3); no joystick ever sends events */
API void VJSSetCallback(int h, void *pfn, void *pContext)
{
    OBJ *o;
    pthread_mutex_lock(&g_lock);
    if ((o = Get(h, K_VJS)) != NULL) { o->pfnNotify = pfn; o->pCtx = pContext; }
    pthread_mutex_unlock(&g_lock);
}
API int VJSStart(int h, int hwnd) { return 0; }
API void VJSStop(int h) { }

/* ================================================================ VWCS: watchdog client (DorrezoWatchdogClientWrapper1) */

API int VWCSCreate(void) { return NewObj(K_VWCS); }
API int VWCSDelete(int h) { return (BOOL8)DeleteObj(h, K_VWCS); }
/* registering, triggering and testing the watchdog succeed; nothing watches */
API int VWCSRegister(int h, const char *a, const char *b, const char *c, unsigned timeout) { return 1; }
API int VWCSUnregister(int h) { return 1; }
API void VWCSTrigger(int h) { }
API int VWCSTestWatchdog(int h) { return 1; }

/* ================================================================ VAFP: audio file player (DorrezoAudioFilePlayerWrapper2) */

/* no sound output: a readable file opens and counts as playing from Play/Restart until Pause/Stop/Close */
API int VAFPCreate(void) { return NewObj(K_VAFP); }
API int VAFPDelete(int h) { return (BOOL8)DeleteObj(h, K_VAFP); }
static BOOL8 SetPlaying(int h, int bOpen, int bPlaying)
{
    OBJ *o;
    BOOL8 ok = 0;
    pthread_mutex_lock(&g_lock);
    if ((o = Get(h, K_VAFP)) != NULL && (o->bOpen || bOpen))
    {
        if (bOpen >= 0) o->bOpen = bOpen;
        o->bPlaying = bPlaying;
        ok = 1;
    }
    pthread_mutex_unlock(&g_lock);
    return ok;
}
API int VAFPOpen(int h, const char *file) { return file && access(file, R_OK) == 0 ? SetPlaying(h, 1, 0) : 0; }
API void VAFPClose(int h) { SetPlaying(h, 0, 0); }
API int VAFPPlay(int h) { return SetPlaying(h, -1, 1); }
API int VAFPRestart(int h) { return SetPlaying(h, -1, 1); }
API int VAFPPause(int h) { return SetPlaying(h, -1, 0); }
API int VAFPStop(int h) { return SetPlaying(h, -1, 0); }
API int VAFPbIsPlaying(int h) LOCKED(BOOL8, Get(h, K_VAFP) ? (BOOL8)Get(h, K_VAFP)->bPlaying : 0)
