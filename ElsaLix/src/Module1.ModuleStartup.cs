/*
 * Keeps the module's start-up and exit state in static fields and gives the start-up code small
 * helpers: a per-thread object slot, a started flag that InitializeModuleCore sets and
 * CleanupModule clears, an unload hook on the current AppDomain, and helpers that throw plain
 * Exceptions.
 */
using System;
using System.Runtime.InteropServices;

// C++/CLI module start-up state and helpers that Module1.cs's start-up code uses. Nothing in the
// client starts that code (no module initializer calls it); these only give it what it names.
internal unsafe partial class Module1
{
    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    internal static __enative_startup_state __native_startup_state;
    internal static delegate*<void>* __onexitbegin_app_domain;
    internal static delegate*<void>* __onexitend_app_domain;
    internal static uint __exit_list_size_app_domain;
    internal static delegate*<void>* atexitListBegin;
    internal static delegate*<void>* atexitListEnd;
    internal static uint atexitListSize;
    internal static RuntimeSupport.Progress.State backState, phaseState, peakState, windowState;
    internal static int exitHandled;
    internal static int moduleRefCount;
    internal static int pendingFlag;
    internal static std._Fac_node* facetListHead;
    internal static bool moduleStarted, nativeInitialized, perProcessInitialized, runtimeStarted, unloadPending;
    internal static void* tlsHandle;
    internal static int tlsRefCount;

    /// <summary>
    /// ThreadStatic gives each thread its own slot, so a value stored on one thread is not seen by
    /// GetTlsObject on another, and every new thread starts with null.
    /// </summary>
    [ThreadStatic] private static object s_oTlsValue;

    internal static object GetTlsObject() { return s_oTlsValue; }
    internal static void StoreTlsValue(object oValue) { s_oTlsValue = oValue; }
    /// <summary>
    /// Clears only the calling thread's slot.
    /// </summary>
    internal static void ReleaseTlsValue() { s_oTlsValue = null; }
    internal static bool HasNativeData() { return false; }
    internal static bool HasPerProcessData() { return false; }
    internal static void InitializeDefaultDomain() { }
    internal static void InitializeModuleCore(RuntimeSupport.LanguageSupport* b) { moduleStarted = true; }
    internal static void CleanupModule() { moduleStarted = false; }
    /// <summary>
    /// Handlers add up on DomainUnload, so registering the same handler twice makes it run twice.
    /// </summary>
    internal static void RegisterUnloadHandler(EventHandler handler) { AppDomain.CurrentDomain.DomainUnload += handler; }
    /// <summary>
    /// The thrown type is always System.Exception, so a catch of a narrower type misses it.
    /// </summary>
    internal static void ThrowModuleLoadException(string sMessage, Exception innerException) { throw new Exception(sMessage, innerException); }
    /// <summary>
    /// Takes only the message of exception and keeps innerException as the cause; a null exception
    /// throws NullReferenceException here instead.
    /// </summary>
    internal static void ReportAbnormalTermination(Exception exception, Exception innerException) { throw new Exception(exception.Message, innerException); }
    internal static void _app_exit_callback() { }
    internal static void _exit_callback() { }
    internal static int _atexit_m_appdomain(delegate*<void> pf) { return 0; }
    internal static void LockitConstruct(int nKind) { }
    internal static void LockitDestruct(int nKind) { }
    internal static void DestructFacetNode(std._Fac_node* b) { }
    internal static sbyte* GetBufferPointer(MessageBuffer* b) { return (sbyte*)b; }

    internal static void DisposeJoystickCallback(CJoystickCallback* b)
    {
        // The word at +0 of the callback is the holder's address; zero means no holder, and then
        // nothing is released.
        HandleHolder* holder = (HandleHolder*)*(int*)b;
        if (holder != null)
            ReleaseHandleHolder(holder, 1u);
    }
}
